/*
 * Drives the program's forms end to end, the way a user does, under Ui.Run. Most tests build a
 * temporary project with Project.Make and start the program on it with Project.Start, talking to a
 * StandIn on its port. WrongAnswerTests instead starts the program on a local TcpListener whose
 * replies are scripted. A test usually opens a page with app.Explore, fills its controls or calls
 * its private handlers through Ui.Call, writes to the controller, and checks what the StandIn saw.
 * It then reads the data back and checks the controls, and finally asserts that app.Errors is
 * empty. Tests share state through the static Form1 fields and Dialogs.Messages, MessageAnswer and
 * Handlers, so each test sets what it relies on before the call that uses it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using MaxTool.Simulatiemodule;

namespace MaxTool.Tests
{
    /// <summary>
    /// A project folder as a user keeps it: config.xml names the modules and their types,
    /// outputnames.xml the outputs and their groups. The program opens it at start
    /// (startproject 1) and saves into it (autosave 1). The program reads a project file through
    /// XElement.Load(folder + "\" + file), which Mono resolves into the folder, and writes it
    /// through a FileStream on the same name, which without MONO_IOMAP is a file next to the folder.
    /// After the start the configuration is sent to the controller, as a user does first.
    /// </summary>
    static class Project
    {
        // Module letter, type; then outputs as (module, output 0-based, name, group).
        static readonly object[][] Modules = { new object[] { 'A', 0 }, new object[] { 'B', 1 }, new object[] { 'C', 5 }, new object[] { 'D', 7 }, new object[] { 'E', 8 } };
        /// <summary>
        /// Each entry is indexed as module * 12 + output among the 216 outputs Make writes, so
        /// "Detector hal" (module 2, output 0) is output 24 and "IR bureau" (module 4, output 1) is
        /// output 49.
        /// </summary>
        static readonly object[][] Outputs =
        {
            new object[] { 0, 0, "Lamp keuken", 2 }, new object[] { 0, 1, "Lamp living", 2 },
            new object[] { 1, 0, "Spots", 25 },
            new object[] { 2, 0, "Detector hal", 100 }, new object[] { 2, 1, "Detector garage", 100 },
            new object[] { 4, 0, "IR salon", 160 }, new object[] { 4, 1, "IR bureau", 160 },
        };

        public static string Make()
        {
            // A fresh GUID in the folder name keeps tests that run one after another from seeing
            // each other's saved files.
            string path = Path.Combine(Path.GetTempPath(), "maxtool-project-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            var config = new XElement("config.xml", new XAttribute("version", "1.0"));
            // Eighteen modules are written in all; the five from Modules come first, and every
            // slot after them gets the filler '*' with type 42.
            for (int i = 0; i < 18; i++)
            {
                var m = i < Modules.Length ? Modules[i] : new object[] { '*', 42 };
                config.Add(new XElement("module", new XElement("adres", m[0]), new XElement("type", m[1])));
            }
            config.Save(Path.Combine(path, "config.xml"));
            var outputs = new XElement("modules", new XAttribute("version", "1.0"));
            // Every output of all 18 modules gets an element, 12 per module. The position in the
            // file is what places an output, not a number stored in it.
            for (int i = 0; i < 216; i++)
            {
                // Finds the named output at index i, or null. An unnamed output is called by its
                // module letter and 1-based number, e.g. i = 30 gives 'A' + 2 = 'C' and 30 % 12 +
                // 1 = 7, so "C7"; it gets group 255.
                var o = Outputs.FirstOrDefault(x => (int)x[0] * 12 + (int)x[1] == i);
                outputs.Add(new XElement("output",
                    new XElement("description", o != null ? (string)o[2] : (char)('A' + i / 12) + (i % 12 + 1).ToString()),
                    new XElement("groupe", o != null ? o[3] : 255)));
            }
            outputs.Save(Path.Combine(path, "outputnames.xml"));
            return path;
        }

        public static XElement Saved(string path, string name)
        {
            // Joins folder and name with a backslash, just as the program does when it writes, so
            // the test reads back whichever file the program's write produced.
            using (var f = System.IO.File.OpenRead(path + "\\" + name)) return XElement.Load(f);
        }

        /// <summary>Starts the program on the stand-in's port with the project opened at start.</summary>
        public static App Start(StandIn standIn, string path)
        {
            // The lambda edits the settings element before the program reads it: it sets the
            // project folder, opens that project at start and saves into it automatically.
            var app = App.Start(standIn.Port, s =>
            {
                s.Element("path").Value = path;
                s.Element("startproject").Value = "1";
                s.Element("autosave").Value = "1";
            });
            Ui.Click(app.Form, "WriteConfigTSButton");   // the controller learns the modules (A0)
            // Waits up to 10000 for the program to finish the configuration job; the test fails
            // here if the controller never answers.
            Assert.True(app.WaitIdle(10000));
            // Drops the messages raised during the start, so a later assertion on Dialogs.Messages
            // only sees messages that the test itself caused.
            Dialogs.Messages.Clear();
            return app;
        }

        public static void Pick(ListControl list, string text)
        {
            // Reads the offered entries as strings, from a ListBox or else a ComboBox; any other
            // ListControl makes the cast throw. The same text is what a user would see.
            var items = (list is ListBox ? ((ListBox)list).Items : (System.Collections.IList)((ComboBox)list).Items).Cast<object>().Select(x => x.ToString()).ToList();
            int i = items.IndexOf(text);
            // The failure message lists every offered entry, separated by '|', so a missing group
            // or name shows what the list held at that moment.
            Assert.True(i >= 0, "'" + text + "' is not offered: " + string.Join("|", items));
            list.SelectedIndex = i;
            // Lets the program's SelectedIndexChanged handlers and any messages they post run
            // before the next pick.
            Application.DoEvents();
        }

        public static Dbi.WinControl.NodeDoubleClickEventArgs DoubleClick(Dbi.WinControl.dbiNodeItem item)
        {
            // NodeDoubleClickEventArgs has only an internal constructor, so reflection with
            // NonPublic builds one for the given row, always with Column 0.
            return (Dbi.WinControl.NodeDoubleClickEventArgs)Activator.CreateInstance(typeof(Dbi.WinControl.NodeDoubleClickEventArgs),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { item, 0 }, null);
        }

        public static void Cleanup(string path)
        {
            // A folder still held open makes the recursive delete throw IOException. That
            // exception is swallowed, so cleanup never fails a test that has already passed.
            try { Directory.Delete(path, true); } catch (IOException) { }
        }
    }

    public class DallasTests
    {
        /// <summary>
        /// Fetches the overview grid of a DallasKnoppen page by its field name on each call, so
        /// every helper sees the grid the page holds at that moment.
        /// </summary>
        static DataGridView Grid(object dk) { return Ui.Get<DataGridView>(dk, "dgvOverzicht"); }

        /// <summary>
        /// Clicks the action cell (column 6) of a key's row, which opens that key's choice lists,
        /// then picks group, name and action in that order. Each Pick asserts that its text is
        /// offered when it is picked.
        /// </summary>
        static void Action(object dk, int row, string groep, string naam, string actie)
        {
            Ui.Call(dk, "dgvOverzicht_CellClick", Grid(dk), new DataGridViewCellEventArgs(6, row));
            Project.Pick(Ui.Get<ListBox>(dk, "lbGroep"), groep);
            Project.Pick(Ui.Get<ListBox>(dk, "lbOmschrijving"), naam);
            Project.Pick(Ui.Get<ListBox>(dk, "lbActie"), actie);
        }

        /// <summary>
        /// A Max temperature scene is switched with the codes of its actions (Uit 0, Aan 1,
        /// Toggle 2), as the other scene groups are, and the grid names the action again.
        /// </summary>
        [Fact]
        public void AKeyGivenAMaxTemperatureSceneKeepsItsActionCode()
        {
            // Ui.Run runs the body on the UI thread the forms need; the app is disposed at the end
            // of the using block even when an assertion fails.
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    // Scene 0's number is set to 0 before the page is opened, so the scene picked
                    // below is that one.
                    Form1.MaxTempsferenVars[0].Nr = 0;
                    app.Explore(0, 2);
                    var dk = Ui.Get<Dallas.DallasKnoppen>(app.Form, "DallasKnoppen");
                    // Gives key row 0 an ID, so VulGegevens lists a row that the action cell can
                    // be clicked on.
                    Form1.DallasButtonVars[0].ID = "0102030405060708";
                    Ui.Call(dk, "VulGegevens");
                    Ui.Call(dk, "dgvOverzicht_CellClick", Grid(dk), new DataGridViewCellEventArgs(6, 0));
                    Project.Pick(Ui.Get<ListBox>(dk, "lbGroep"), "Max Tempsferen");
                    var scene = Ui.Get<ListBox>(dk, "lbOmschrijving");
                    // Takes the first scene by index rather than by text, since its text is not
                    // fixed by this test.
                    scene.SelectedIndex = 0;
                    Project.Pick(Ui.Get<ListBox>(dk, "lbActie"), "Aan");
                    // "Aan" must be stored as action code 1, the same code it has in the other
                    // scene groups.
                    Assert.Equal(1, Form1.DallasButtonVars[0].Actie1);
                    Ui.Call(dk, "VulGegevens");
                    // After a refresh the grid turns code 1 back into "Aan" in column 5 of row 0.
                    Assert.Equal("Aan", Grid(dk)[5, 0].Value);

                    // Opening the key's panel again changes nothing, and a click on the column's
                    // header opens nothing.
                    Form1.EditVars[24].Max = 0;
                    // EditVars[24].Max is reset to 0 just above, so a second click on the same
                    // key's action cell must leave it at 0, meaning nothing was marked edited.
                    Ui.Call(dk, "dgvOverzicht_CellClick", Grid(dk), new DataGridViewCellEventArgs(6, 0));
                    Assert.Equal(0, Form1.EditVars[24].Max);
                    // Row -1 is the header row of a DataGridView; the call only has to finish
                    // without opening a panel or throwing.
                    Ui.Call(dk, "dgvOverzicht_CellClick", Grid(dk), new DataGridViewCellEventArgs(6, -1));
                }
            });
        }

        [Fact]
        public void KeysAreScannedNamedGivenActionsCompactedWrittenReadAndSaved()
        {
            // The project is made outside Ui.Run, so that Cleanup at the end runs after the app
            // and the StandIn are disposed.
            string path = Project.Make();
            using (var standIn = new StandIn())
                Ui.Run(() =>
                {
                    using (var app = Project.Start(standIn, path))
                    {
                        app.Explore(0, 2);
                        var dk = Ui.Get<Dallas.DallasKnoppen>(app.Form, "DallasKnoppen");
                        var g = Grid(dk);
                        var strip = Ui.Get<ToolStrip>(dk, "tsStrip2");   // "Tweede functie" sits after "Eerste functie"
                        // Items 3 and 4 of the strip must not overlap; the right edge of item 3
                        // has to be at or left of the left edge of item 4.
                        Assert.True(strip.Items[4].Bounds.Left >= strip.Items[3].Bounds.Right);

                        // The scan must reach the controller first: the StandIn logs the scan
                        // start before any key is typed.
                        Ui.Click(dk, "tsBtnScanStart");
                        Assert.True(Ui.PumpUntil(() => standIn.Saw("d5 scan started")));
                        // The first key is sent twice among the four, so three distinct keys
                        // should end up in rows 0 to 2.
                        foreach (var key in new[] { "0102030405060708", "1112131415161718", "0102030405060708", "2122232425262728" })
                            standIn.Type("key " + key);
                        // Waits until the third distinct key reaches row 2; row 3 staying empty
                        // then shows that the repeated key was not added again.
                        Assert.True(Ui.PumpUntil(() => (string)g[2, 2].Value == "2122232425262728"));
                        Assert.Equal("", g[2, 3].Value);   // the key touched twice has one row
                        Ui.Click(dk, "tsBtnScanStop");
                        Assert.True(app.WaitIdle(10000));

                        Ui.Enter(g, 1, 0, "Voordeur");
                        Ui.Enter(g, 1, 1, "Garage");
                        Ui.Enter(g, 1, 2, "Achterdeur");
                        Action(dk, 0, "Groep 3", "Lamp keuken", "Toggle");
                        Action(dk, 2, "Dimmer 6", "Spots", "Dim 50%");
                        // Switches the grid to the second function, so the next Action on row 0
                        // sets that key's second function instead of its first.
                        Ui.Click(dk, "ts2deFunctie");
                        Action(dk, 0, "Groep 3", "Lamp living", "Aan");

                        // The delete asks for confirmation, and Dialogs answers Yes to it.
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        g.ClearSelection();
                        g.Rows[1].Selected = true;
                        Ui.Click(dk, "tsBtnWis");
                        // After the delete, the rows below move up: "Achterdeur" moves from row 2
                        // to row 1, which is what compacted means here.
                        Assert.True(Ui.PumpUntil(() => (string)g[1, 1].Value == "Achterdeur", 10000));

                        Ui.Click(dk, "WriteMax");
                        Assert.True(app.WaitIdle());
                        // The StandIn reports how many Dallas records it received in one write.
                        Assert.True(standIn.Saw("D4 write: 3 record(s)"));

                        // Changes a name in the grid only, without writing it, so the read below
                        // must bring back "Voordeur" from the controller.
                        Ui.Enter(g, 1, 0, "Anders");
                        Ui.Click(dk, "ReadMax");
                        Assert.True(app.WaitIdle());
                        // A name comes back padded to 16 characters, so the trailing spaces are
                        // trimmed before comparing.
                        Assert.Equal("Voordeur", ((string)g[1, 0].Value).TrimEnd());   // read back padded to 16
                        // The grid still shows the second function here, so column 4 of row 0
                        // holds that function's output name.
                        Assert.Equal("Lamp living", g[4, 0].Value);
                        Ui.Click(dk, "ts1steFunctie");
                        Assert.Equal("Toggle", g[5, 0].Value);
                        Assert.Equal("Dim 50%", g[5, 1].Value);
                        // Row 2 is empty after the delete, so only two key rows are left.
                        Assert.Equal("", g[2, 2].Value);

                        // Autosave wrote dallasbutton.xml into the project, and the second element
                        // holds the key that moved up into row 1.
                        var saved = Project.Saved(path, "dallasbutton.xml").Elements().ToList();
                        Assert.Equal("2122232425262728", saved[1].Element("id").Value);
                        Assert.Equal("66", saved[1].Element("adres1").Value);

                        // Points the settings at a port where nothing listens, so the next scan
                        // cannot connect.
                        Form1.SettingsVars[0].IPPort = StandIn.FreePort();               // no controller there: the scan says so and ends
                        Ui.Click(dk, "tsBtnScanStart");
                        // The scan has to report that it has no connection and end, leaving no
                        // code pending in Form1.code.
                        Assert.Equal("Geen verbinding met Max200!", Dialogs.Messages.Last());
                        Assert.Equal("", Form1.code);
                        Assert.Empty(app.Errors);
                    }
                });
            Project.Cleanup(path);
        }
    }

    public class AlarmTests
    {
        /// <summary>
        /// Picks group, name and action in one of the detail panels; part names the panel ("Open"
        /// or "Dicht"), e.g. "cmbOpenGroep".
        /// </summary>
        static void Open(object au, string groep, string naam, string actie, string part)
        {
            Project.Pick(Ui.Get<ComboBox>(au, "cmb" + part + "Groep"), groep);
            Project.Pick(Ui.Get<ComboBox>(au, "cmb" + part + "Omschrijving"), naam);
            Project.Pick(Ui.Get<ComboBox>(au, "cmb" + part + "Actie"), actie);
        }

        [Fact]
        public void DetectorActionsAndConditionsAreWrittenAndReadAsModuleData()
        {
            string path = Project.Make();
            using (var standIn = new StandIn())
                Ui.Run(() =>
                {
                    using (var app = Project.Start(standIn, path))
                    {
                        app.Explore(1, "Detectoren");
                        var au = Ui.Get<Alarmmodule.AlarmUser>(app.Form, "AlarmUser");
                        // dbiTabs counts tabs from 1, so 2 selects the second page, the detail
                        // page; setting it raises TabChange.
                        Ui.Get<Dbi.WinControl.Tabs.dbiTabs>(au, "dbiTabs").SelectedIndex = 2;
                        var ruimte = Ui.Get<ComboBox>(au, "cmbRuimte");
                        Project.Pick(ruimte, "Detector hal");
                        // Choosing a detector before any read gives the message that the data has
                        // not been read in yet.
                        Assert.Contains(Dialogs.Messages, m => m.StartsWith("Gegevens zijn nog niet ingelezen"));

                        Ui.Click(au, "ReadMax");
                        Assert.True(app.WaitIdle());
                        // The detector is picked again after the read, so the detail panels show
                        // the data just loaded.
                        Project.Pick(ruimte, "Detector hal");
                        Open(au, "Groep 3", "Lamp keuken", "Aan", "Open");
                        Open(au, "Groep 3", "Lamp keuken", "Uit", "Dicht");
                        Project.Pick(Ui.Get<ComboBox>(au, "cmbLichtsterkte"), "40");
                        Project.Pick(Ui.Get<ComboBox>(au, "cmbP1Start"), "18");
                        var stop = Ui.Get<ComboBox>(au, "cmbP1Stop");
                        // 10 is before the start hour of 18; the page puts the stop box back to no
                        // choice.
                        stop.SelectedIndex = 10;                    // 10h, before the start: refused
                        Assert.Equal(-1, stop.SelectedIndex);
                        Project.Pick(stop, "23");
                        // Calls the radio button's handler directly; the sender and event args are
                        // null because the handler is not given any.
                        Ui.Call(au, "rdbOf_MouseClick", null, null);
                        Project.Pick(Ui.Get<ComboBox>(au, "cmbVertraging"), "5");
                        Ui.Get<CheckBox>(au, "chbAanUit").Checked = true;

                        Project.Pick(ruimte, "Detector garage");
                        Open(au, "Dimmer 6", "Spots", "Dim 50%", "Open");
                        Ui.Get<CheckBox>(au, "chbConditie").Checked = true;
                        Ui.Get<CheckBox>(au, "chbDirect").Checked = true;

                        Ui.Click(au, "WriteMax");
                        // Module data is written in many steps, hence the long wait of 90000.
                        Assert.True(app.WaitIdle(90000));
                        // The StandIn logs how many bytes of module C it stored; 293 is the size
                        // this test expects for the detector data.
                        Assert.True(standIn.Saw("M0 module C: 293 byte(s) stored"));

                        Project.Pick(ruimte, "Detector hal");
                        // Changes the delay without writing it, so the read below must restore 5
                        // minutes, as the overview checks show.
                        Project.Pick(Ui.Get<ComboBox>(au, "cmbVertraging"), "9");
                        Ui.Click(au, "ReadMax");
                        Assert.True(app.WaitIdle());
                        // Tab 1 is the overview page; its list is rebuilt from the data just read.
                        Ui.Get<Dbi.WinControl.Tabs.dbiTabs>(au, "dbiTabs").SelectedIndex = 1;
                        var list = Ui.Get<Dbi.WinControl.List.dbiList>(au, "dbiListOverzicht");
                        // Top-level rows are detectors and their child rows are its actions; cell
                        // 1 holds the action and cell 2 the condition.
                        var hal = list.Items[0];
                        Assert.Equal("Detector hal", hal.Text);
                        Assert.Equal("Groep 3 / Lamp keuken / Aan", hal.Nodes[0].GetCellText(1));
                        Assert.Equal("P1: 18H-23H  OF 40%", hal.Nodes[0].GetCellText(2));
                        Assert.Equal("Groep 3 / Lamp keuken / Uit", hal.Nodes[1].GetCellText(1));
                        Assert.Equal("Na een vertraging van 5min.", hal.Nodes[1].GetCellText(2));
                        Assert.Equal("Dimmer 6 / Spots / Dim 50%", list.Items[1].Nodes[0].GetCellText(1));
                        Assert.Equal(" Geen conditie ", list.Items[1].Nodes[0].GetCellText(2));
                        Assert.Equal("Onmiddelijk", list.Items[1].Nodes[1].GetCellText(2));

                        // Detail edits after the overview was rebuilt still go to the picked detector,
                        // and a cleared trigger group marks the module edited.
                        var tabs = Ui.Get<Dbi.WinControl.Tabs.dbiTabs>(au, "dbiTabs");
                        // Each assignment differs from the current tab, so each one raises
                        // TabChange; the setter returns without an event when the value is
                        // unchanged.
                        tabs.SelectedIndex = 2;
                        Project.Pick(ruimte, "Detector hal");
                        // Index 0 clears the open trigger group. The module is then marked edited,
                        // so ModKnoppen of EditModVars[2] becomes 1.
                        Ui.Get<ComboBox>(au, "cmbOpenGroep").SelectedIndex = 0;
                        Assert.Equal(1, Form1.EditModVars[2].ModKnoppen);
                        // Switching to the overview and back rebuilds the list, and the following
                        // edit must still go to "Detector hal".
                        tabs.SelectedIndex = 1;
                        tabs.SelectedIndex = 2;
                        Ui.Get<CheckBox>(au, "chbAanUit").Checked = false;
                        tabs.SelectedIndex = 1;
                        // An edited detector shows IndianRed in the overview after the switch back
                        // to tab 1.
                        Assert.Equal(System.Drawing.Color.IndianRed, list.Items[0].BackColor);
                        Assert.Empty(app.Errors);
                    }
                });
            Project.Cleanup(path);
        }
    }

    public class SimulationTests
    {
        /// <summary>
        /// Registers a handler for the "frmAddItem" dialog before clicking btnAdd. The handler
        /// fills the dialog's group and name and clicks OK.
        /// </summary>
        static void Add(SimuUser su, string groep, string naam)
        {
            Dialogs.Handlers["frmAddItem"] = f =>
            {
                Project.Pick(Ui.Get<ComboBox>(f, "cmbGroep"), groep);
                Project.Pick(Ui.Get<ComboBox>(f, "cmbOmschrijving"), naam);
                Ui.Click(f, "btnOK");
            };
            Ui.Click(su, "btnAdd");
        }

        [Fact]
        public void OutputsAndConditionsAreWrittenAndReadAsModuleData()
        {
            string path = Project.Make();
            using (var standIn = new StandIn())
                Ui.Run(() =>
                {
                    using (var app = Project.Start(standIn, path))
                    {
                        app.Explore(1, "Simulatie");
                        var su = Ui.Get<SimuUser>(app.Form, "SimuUser");
                        // Opening the page before any read gives the message that the data has not
                        // been read in yet.
                        Assert.Contains(Dialogs.Messages, m => m.StartsWith("Gegevens zijn nog niet ingelezen"));
                        Ui.Click(su, "ReadMax");
                        Assert.True(app.WaitIdle());
                        Ui.Pump(200);
                        var list = Ui.Get<Dbi.WinControl.List.dbiList>(su, "dbiListOverzicht");
                        Add(su, "Groep 3", "Lamp keuken");
                        Add(su, "Dimmer 6", "Spots");
                        Add(su, "Groep 3", "Lamp living");
                        // The double-click on a row asks a question, and Dialogs answers Yes to
                        // it.
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        // Calls the list's double-click handler with args built by
                        // Project.DoubleClick for the first row, as a double-click on it would.
                        Ui.Call(su, "dbiListOverzicht_NodeDoubleClick", list, Project.DoubleClick(list.Items[0]));
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbLichtsterkte"), "30");
                        // 6 is before P1's start, so the page puts P2's start back to "-", as the
                        // next assert checks.
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbP2Start"), "6");   // before P1: put back to "-"
                        Assert.Equal("-", Ui.Get<ComboBox>(su, "cmbP2Start").Text);
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbP1Start"), "19");
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbP1Stop"), "23");
                        Ui.Call(su, "rdbOf_MouseClick", null, null);
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbGevoeligheid"), "Laag");

                        Ui.Click(su, "WriteMax");
                        Assert.True(app.WaitIdle(60000));
                        // The StandIn logs the bytes it stored for module D; 185 is the size this
                        // test expects.
                        Assert.True(standIn.Saw("M0 module D: 185 byte(s) stored"));

                        // Adds a row and changes the sensitivity without writing, so the read
                        // below must undo both.
                        Add(su, "Groep 3", "Lamp keuken");
                        Project.Pick(Ui.Get<ComboBox>(su, "cmbGevoeligheid"), "Hoog");
                        Ui.Click(su, "ReadMax");
                        Assert.True(app.WaitIdle());
                        Ui.Pump(200);
                        // FullPath joins a row's cells with ';', padded to the list's column
                        // count. Only two rows come back, numbered 1 and 2; "Lamp keuken" is not
                        // among them.
                        Assert.Equal(new[] { "1;Dimmer 6;Spots", "2;Groep 3;Lamp living" }, Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].FullPath));
                        Assert.Equal("30", Ui.Get<ComboBox>(su, "cmbLichtsterkte").Text);
                        Assert.Equal("19", Ui.Get<ComboBox>(su, "cmbP1Start").Text);
                        Assert.Equal("23", Ui.Get<ComboBox>(su, "cmbP1Stop").Text);
                        Assert.True(Ui.Get<RadioButton>(su, "rdbOf").Checked);
                        Assert.Equal("Laag", Ui.Get<ComboBox>(su, "cmbGevoeligheid").Text);
                        Assert.Empty(app.Errors);
                    }
                });
            Project.Cleanup(path);
        }
    }

    public class IrTests
    {
        /// <summary>
        /// Clicks column 4 of a key's row to open its choice boxes, picks group, name and action,
        /// then saves the key with SaveTSButton.
        /// </summary>
        static void Map(object ir, int key, string groep, string naam, string actie)
        {
            Ui.Call(ir, "dgvOverzicht_CellClick", Ui.Get<DataGridView>(ir, "dgvOverzicht"), new DataGridViewCellEventArgs(4, key));
            Project.Pick(Ui.Get<ComboBox>(ir, "cmbGroep"), groep);
            Project.Pick(Ui.Get<ComboBox>(ir, "cmbOmschrijving"), naam);
            Project.Pick(Ui.Get<ComboBox>(ir, "cmbActie"), actie);
            Ui.Click(ir, "SaveTSButton");
        }

        /// <summary>
        /// Returns cells 1 to 3 of a key's row (group, name, action) as strings, for comparing
        /// whole rows.
        /// </summary>
        static string[] Row(DataGridView g, int key) { return new[] { (string)g[1, key].Value, (string)g[2, key].Value, (string)g[3, key].Value }; }

        [Fact]
        public void RemoteKeysAreMappedWrittenAndReadAsModuleData()
        {
            string path = Project.Make();
            using (var standIn = new StandIn())
                Ui.Run(() =>
                {
                    using (var app = Project.Start(standIn, path))
                    {
                        app.Explore(1, "I.R.");
                        var ir = Ui.Get<IRmodule.IrUser>(app.Form, "IrUser");
                        var g = Ui.Get<DataGridView>(ir, "dgvOverzicht");
                        var ruimte = Ui.Get<ComboBox>(ir, "cmbRuimte");
                        Project.Pick(ruimte, "IR salon");
                        Assert.Contains(Dialogs.Messages, m => m.StartsWith("Gegevens zijn nog niet ingelezen"));
                        // Writing stays disabled until the data has been read in once.
                        Assert.False(Ui.Get<ToolStripButton>(ir, "WriteMax").Enabled);
                        Ui.Click(ir, "ReadMax");
                        Assert.True(app.WaitIdle());

                        Project.Pick(ruimte, "IR salon");
                        Map(ir, 0, "Groep 3", "Lamp keuken", "Toggle");
                        Map(ir, 10, "Dimmer 6", "Spots", "Dim 30%");
                        Map(ir, 5, "Groep 3", "Lamp living", "Uit");
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        // Column 5 of key row 5 wipes that key, after the Yes answer set just
                        // above; Row(g, 5) is later expected empty.
                        Ui.Call(ir, "dgvOverzicht_CellClick", g, new DataGridViewCellEventArgs(5, 5));
                        Ui.Call(ir, "dgvOverzicht_CellClick", g, new DataGridViewCellEventArgs(5, -1));   // the column's header wipes nothing
                        Project.Pick(ruimte, "IR bureau");
                        // Key 12 is set on the second room, so the write below has data for both
                        // rooms.
                        Map(ir, 12, "Groep 3", "Lamp living", "Aan");

                        Ui.Click(ir, "WriteMax");
                        Assert.True(app.WaitIdle(120000));
                        // 509 is the byte count this test expects the StandIn to log for module E
                        // after writing both rooms.
                        Assert.True(standIn.Saw("M0 module E: 509 byte(s) stored"));

                        Project.Pick(ruimte, "IR bureau");
                        // An unwritten change to key 12 that the read below must undo, bringing
                        // back "Aan".
                        Map(ir, 12, "Groep 3", "Lamp keuken", "Uit");
                        Ui.Click(ir, "ReadMax");
                        Assert.True(app.WaitIdle());
                        Project.Pick(ruimte, "IR bureau");
                        Assert.Equal(new[] { "Groep 3", "Lamp living", "Aan" }, Row(g, 12));
                        // Key 0 was only mapped in the other room, so in "IR bureau" it stays
                        // empty.
                        Assert.Equal("", g[1, 0].Value);
                        Project.Pick(ruimte, "IR salon");
                        Assert.Equal(new[] { "Groep 3", "Lamp keuken", "Toggle" }, Row(g, 0));
                        Assert.Equal(new[] { "Dimmer 6", "Spots", "Dim 30%" }, Row(g, 10));
                        Assert.Equal(new[] { "", "", "" }, Row(g, 5));
                        Assert.Empty(app.Errors);
                    }
                });
            Project.Cleanup(path);
        }
    }

    public class ArtSoundTests
    {
        [Fact]
        public void RoomsAndPresetsAreNamedSavedAndZonesAreSwitched()
        {
            string path = Project.Make();
            using (var standIn = new StandIn())
                Ui.Run(() =>
                {
                    using (var app = Project.Start(standIn, path))
                    {
                        // Opens the configuration page, whose btnArtSoundConfig opens the
                        // ArtConfig form.
                        app.Explore(0, "Configuratie");
                        Ui.Click(app.Form, "btnArtSoundConfig");
                        var config = Ui.Get<ArtSound.ArtConfig>(app.Form, "ArtConfig");
                        var rooms = Ui.Get<DataGridView>(config, "dgvRuimte");
                        var presets = Ui.Get<DataGridView>(config, "dgvPreset");
                        Ui.Enter(presets, 1, 0, "Radio 1");
                        Ui.Enter(presets, 1, 1, "CD");
                        // Closing and reopening lets the room grid's source column offer the
                        // preset names just entered.
                        Ui.Click(config, "btnExit");
                        Ui.Click(app.Form, "btnArtSoundConfig");    // the source list now names the presets
                        // The form is fetched again because reopening gives a new ArtConfig
                        // instance.
                        config = Ui.Get<ArtSound.ArtConfig>(app.Form, "ArtConfig");
                        rooms = Ui.Get<DataGridView>(config, "dgvRuimte");
                        Ui.Enter(rooms, 1, 0, "Keuken");
                        Ui.Enter(rooms, 2, 0, "35");
                        Ui.Enter(rooms, 3, 0, "2 - CD");
                        Ui.Enter(rooms, 1, 1, "Living");
                        // A single space counts as blank and is stored as "-".
                        Ui.Enter(rooms, 1, 2, " ");                     // a blank name is stored as "-"
                        Assert.Equal("-", rooms[1, 2].Value);
                        Ui.Click(config, "btnExit");
                        // btnExit closes and disposes the configuration form.
                        Assert.True(config.IsDisposed);
                        Ui.Click(app.Form, "saveToolStripMenuItem");
                        var names = Project.Saved(path, "artsound.xml").Elements("nr").Select(n => n.Element("name").Value).ToList();
                        // In artsound.xml the room names come first and then the presets, so four
                        // room slots are followed by "Radio 1" and "CD". Rooms left unnamed are
                        // saved as "-".
                        Assert.Equal(new[] { "Keuken", "Living", "-", "-", "Radio 1", "CD" }, names.Take(6));
                        // Elements 11 and 12 hold the first room's default volume and its source;
                        // the source entered as "2 - CD" is saved as "2".
                        Assert.Equal(new[] { "35", "2" }, names.Skip(11).Take(2));

                        app.Explore(3, "Audio");
                        var audio = Ui.Get<ArtSound.ArtUser>(app.Form, "ArtUser");
                        var on = Ui.Get<Button[]>(audio, "BtnOn");
                        var vol = Ui.Get<ListBox[]>(audio, "LbVol");
                        var bron = Ui.Get<ListBox[]>(audio, "LbBron");
                        // Room 1 has no default volume, so switching it on must send no code at
                        // all.
                        on[1].PerformClick();                       // no default volume: nothing is sent
                        Assert.Equal("", Form1.code);
                        on[0].PerformClick();
                        Assert.True(app.WaitIdle(10000));
                        // Switching room 0 on sends three C3 commands to address 160, the last
                        // with the converted default volume of 35.
                        Assert.True(Ui.PumpUntil(() => standIn.Saw("C3 address 160, bytes 33 2")));
                        Assert.True(standIn.Saw("C3 address 160, bytes 1 0"));
                        Assert.True(standIn.Saw("C3 address 160, bytes 32 " + Form1.ConversieVars[35].To));
                        // The asserts pair index 7 with volume 35 here and index 10 with volume 50
                        // below, five per step.
                        Assert.Equal(7, vol[0].SelectedIndex);
                        Assert.Equal("CD", bron[0].Text);
                        // Moving the volume list sends a C1 command with the converted value for
                        // index 10, that is ConversieVars[50].
                        vol[0].SelectedIndex = 10;
                        Assert.True(app.WaitIdle(10000));
                        Assert.True(Ui.PumpUntil(() => standIn.Saw("C1 address 160, bytes 32 " + Form1.ConversieVars[50].To)));
                        bron[0].SelectedIndex = 0;
                        Assert.True(app.WaitIdle(10000));
                        Assert.True(Ui.PumpUntil(() => standIn.Saw("C1 address 160, bytes 33 1")));
                        Ui.Get<Button[]>(audio, "BtnOff")[0].PerformClick();
                        Assert.True(app.WaitIdle(10000));
                        Assert.True(Ui.PumpUntil(() => standIn.Saw("C1 address 160, bytes 0 0")));
                        // Only room 0 was switched, so nothing may reach the next address.
                        Assert.False(standIn.Saw("address 161"));
                        Assert.Empty(app.Errors);
                    }
                });
            Project.Cleanup(path);
        }
    }

    /// <summary>
    /// A controller that answers wrongly: a Dallas record acknowledged with a wrong checksum, and
    /// module data that ends in two 238 in a row. Each job must say so and end.
    /// </summary>
    public class WrongAnswerTests
    {
        /// <summary>
        /// Builds a 32-byte reply of 0xFF whose first byte is b.
        /// </summary>
        static byte[] Frame(byte b) { var f = Enumerable.Repeat((byte)0xFF, 32).ToArray(); f[0] = b; return f; }

        /// <summary>
        /// Accepts connections until the listener is stopped, which makes AcceptSocket throw and
        /// ends the loop. Each connection gets its own background thread so that a job can open
        /// several.
        /// </summary>
        static void Peer(System.Net.Sockets.TcpListener l)
        {
            try
            {
                while (true)
                {
                    var s = l.AcceptSocket();
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            var intro = new byte[16];
                            // Reads exactly 16 bytes, since a Receive can return fewer than asked.
                            for (int got = 0; got < 16;) got += s.Receive(intro, got, 16 - got, System.Net.Sockets.SocketFlags.None);
                            // A Dallas write (a 'D' at byte 1) sends a 64-byte record and gets
                            // back a frame whose first byte is 0, a checksum that cannot match.
                            if (intro[1] == 'D') { var rec = new byte[64]; for (int got = 0; got < 64;) got += s.Receive(rec, got, 64 - got, System.Net.Sockets.SocketFlags.None); s.Send(Frame(0)); }
                            // A module read (an 'm' at byte 1) gets four frames whose first bytes
                            // are 170, 7, 238 and 238, so the answer ends in two 238 in a row.
                            if (intro[1] == 'm') foreach (byte b in new byte[] { 170, 7, 238, 238 }) s.Send(Frame(b));
                            // Waits for one more message, or for the program to close the
                            // connection, before closing the socket.
                            s.Receive(new byte[16]);
                        }
                        catch (System.Net.Sockets.SocketException) { }
                        s.Close();
                    }) { IsBackground = true }.Start();
                }
            }
            catch (System.Net.Sockets.SocketException) { }
        }

        [Fact]
        public void AWrongChecksumOrTwo238EndTheJobWithAMessage()
        {
            // Port 0 lets the system pick a free port; the test reads it back from LocalEndpoint.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            new System.Threading.Thread(() => Peer(l)) { IsBackground = true }.Start();
            string path = Project.Make();
            try
            {
                Ui.Run(() =>
                {
                    // Autosave is left as it is, and the configuration is not written first,
                    // unlike in Project.Start.
                    using (var app = App.Start(((System.Net.IPEndPoint)l.LocalEndpoint).Port, s =>
                    {
                        s.Element("path").Value = path;
                        s.Element("startproject").Value = "1";
                    }))
                    {
                        app.Explore(0, 2);
                        var dk = Ui.Get<Dallas.DallasKnoppen>(app.Form, "DallasKnoppen");
                        Ui.Click(dk, "WriteMax");
                        Assert.True(app.WaitIdle(10000));
                        // The checksum error message must report the 0 that the peer sent.
                        Assert.Contains(Dialogs.Messages, m => m.StartsWith("CRC error !") && m.Contains("MAX CRC = 0"));
                        // The Dallas data is still marked edited, and the grid is enabled again
                        // once the job has ended.
                        Assert.Equal(1, Form1.EditVars[24].Max);
                        Assert.True(Ui.Get<DataGridView>(dk, "dgvOverzicht").Enabled);

                        app.Explore(1, "Detectoren");
                        var au = Ui.Get<Alarmmodule.AlarmUser>(app.Form, "AlarmUser");
                        Project.Pick(Ui.Get<ComboBox>(au, "cmbRuimte"), "Detector hal");
                        Ui.Click(au, "ReadMax");
                        Assert.True(app.WaitIdle(10000));
                        Assert.Contains("Ontvangen van gegevens niet gelukt !", Dialogs.Messages);
                        // The module data keeps the 7 the peer sent after 170, even though the
                        // read as a whole failed.
                        Assert.Equal(7, Form1.ModGegevens[2, 0]);
                        Assert.Empty(app.Errors);
                    }
                });
            }
            finally { l.Stop(); Project.Cleanup(path); }
        }
    }
}

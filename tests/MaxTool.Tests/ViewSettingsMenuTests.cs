/*
 * Tests the View and Settings menus of the main form. Each test starts the app and clicks menu
 * items or sends key shortcuts through the Ui and Menus helpers. Dialogs are answered through
 * Dialogs.Handlers, keyed by form type name. Results are checked in Form1's static tables, in
 * settings read with Menus.Setting and in the XML files on disk. Every test ends by requiring
 * app.Errors to be empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>The View and Settings menus.</summary>
    public class ViewSettingsMenuTests
    {
        [Fact]
        public void XmlViewerShowsATableAndSavesAnEditBackToItsFile()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    // Save As into a fresh folder gives a project path, so the viewer's project
                    // tables have a file to save to.
                    string proj = Menus.Folder(app, "proj");
                    Menus.AnswerFolder(proj);
                    Ui.Click(app.Form, "saveAsToolStripMenuItem");

                    Ui.Click(app.Form, "xMLFilesToolStripMenuItem");
                    var viewer = Ui.Get<XMLViewer>(app.Form, "xmlviewform");
                    Assert.True(viewer.Visible);
                    var grid = Ui.Get<DataGridView>(viewer, "dgvVars");
                    Ui.Click(viewer, "rbDescriptionSferen");
                    // The description table always shows 100 rows.
                    Assert.Equal(100, grid.Rows.Count);
                    // The edit goes through BeginEdit, EditingControl and EndEdit, so the new
                    // value passes the grid's own edit path before saving.
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "Avond";
                    grid.EndEdit();
                    Ui.Click(viewer, "btnSave");

                    Assert.Equal("Avond", Form1.DescriptionSferenVars[2].Name);
                    // One save updates both the static array and the third "nr" element of
                    // descriptionsferen.xml.
                    Assert.Equal("Avond", XElement.Load(Path.Combine(proj, "descriptionsferen.xml")).Elements("nr").ElementAt(2).Element("name").Value);

                    Ui.Click(viewer, "rbArtsoundVars");
                    // Choosing another table reloads the same grid with that table's rows.
                    Assert.Equal("Aux input", grid.Rows[10].Cells[0].Value);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void XmlViewerSavesConversionOnlyWithThePasswordAndProjectTablesOnlyWithAProject()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    Ui.Click(app.Form, "xMLFilesToolStripMenuItem");
                    var viewer = Ui.Get<XMLViewer>(app.Form, "xmlviewform");
                    var grid = Ui.Get<DataGridView>(viewer, "dgvVars");
                    var password = Ui.Get<TextBox>(viewer, "txbPaswoord");
                    string conversion = Path.Combine(app.Folder, "conversion.xml");
                    // The file text is kept so a rejected save can be shown to leave it byte for
                    // byte unchanged.
                    string before = File.ReadAllText(conversion);

                    Ui.Click(viewer, "rbConversieVars");
                    grid.Rows[0].Cells[2].Value = 77;
                    password.Text = "geheim";
                    // With this password the viewer does not write conversion.xml.
                    Ui.Click(viewer, "btnSave");
                    Assert.Equal(before, File.ReadAllText(conversion));
                    password.Text = "<admin-password>";
                    Ui.Click(viewer, "btnSave");
                    // With the accepted password the first "conv" element's "to" becomes 77.
                    Assert.Equal("77", XElement.Load(conversion).Elements("conv").First().Element("to").Value);

                    // Settings need no password; a project table is not saved while no project is loaded.
                    password.Text = "";
                    Ui.Click(viewer, "rbSettingsVars");
                    // The settings edit is written even though the description table is shown when
                    // Save is clicked. No project is loaded, so no descriptionsferen.xml appears
                    // under a "-" folder.
                    grid.Rows[0].Cells[2].Value = 250;
                    Ui.Click(viewer, "rbDescriptionSferen");
                    Ui.Click(viewer, "btnSave");
                    Assert.Equal("250", Menus.Setting(app, "delay"));
                    Assert.False(File.Exists(Path.Combine(app.Folder, "-", "descriptionsferen.xml")));
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void AltVShowsTheChangeFlagsOfEveryTableAndModule()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    // Three change flags are set directly: a table flag in EditVars and a module
                    // flag in EditModVars[17].
                    Form1.EditVars[4].Max = 1;
                    Form1.EditVars[25].File = 1;
                    Form1.EditModVars[17].ModKnoppen = 1;

                    Menus.Key(app, Keys.Alt | Keys.V);

                    var edit = Ui.Get<Edit>(app.Form, "Editform");
                    Assert.True(edit.Visible);
                    var flags = edit.dgvEdit.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).ToList();
                    // The grid lists 14 tables, each with its name and two flag columns; the flags
                    // that were set appear as True.
                    Assert.Equal(14, flags.Count);
                    Assert.Contains("Sferen True False", flags);
                    Assert.Equal("Temperatuur False True", flags[13]);
                    // Row 17 of the detail grid mirrors EditModVars[17], whose ModKnoppen flag was
                    // set.
                    Assert.Equal("R False True", edit.dgvEditDetail.Rows[17].Cells[0].Value + " " + edit.dgvEditDetail.Rows[17].Cells[1].Value + " " + edit.dgvEditDetail.Rows[17].Cells[2].Value);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ComPortAndLanDialogsStoreTheChoiceInSettingsAndSwitchTheTransport()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                using (var app = App.Start(standIn.Port, s => s.Element("ipadres").Value = "127.0.0.2"))
                {
                    bool stayed = false;
                    // BeginInvoke runs the script once the modal dialog is showing. An invalid
                    // port name raises a message and leaves the dialog open, then COM3 is
                    // accepted.
                    Dialogs.Handlers["Compoort"] = f => f.BeginInvoke(new Action(() =>
                    {
                        var port = Ui.Get<ComboBox>(f, "cmbPoort");
                        port.Text = "poort drie";
                        Ui.Click(f, "btnOK");
                        stayed = f.Visible;
                        port.Text = "COM3";
                        Ui.Click(f, "btnOK");
                    }));
                    Ui.Click(app.Form, "mnuSettingsComPort");
                    Assert.Equal(new[] { "Ongeldige com poort !" }, Dialogs.Messages);
                    Assert.True(stayed);
                    // Only the number of "COM3" is stored as poort, and com "0" selects the serial
                    // transport.
                    Assert.Equal("3", Menus.Setting(app, "poort"));
                    Assert.Equal("0", Menus.Setting(app, "com"));
                    Assert.Equal("COM3", Ui.Get<System.IO.Ports.SerialPort>(app.Form, "sp").PortName);
                    Assert.True(Ui.Get<ToolStripMenuItem>(app.Form, "mnuComPort").Checked);

                    Dialogs.Handlers["LanPort"] = f =>
                    {
                        // The port field is disabled: the dialog keeps the port of settings.xml.
                        Assert.False(Ui.Get<TextBox>(f, "txbIPPort").Enabled);
                        Ui.Get<TextBox>(f, "txbIPAdres").Text = "127.0.0.1";
                        Ui.Click(f, "btnOK");
                    };
                    Ui.Click(app.Form, "mnuSettingsLan");
                    Assert.Equal("127.0.0.1", Menus.Setting(app, "ipadres"));
                    Assert.Equal(standIn.Port.ToString(), Menus.Setting(app, "ipport"));
                    // com switches to "1" once LAN is chosen.
                    Assert.Equal("1", Menus.Setting(app, "com"));
                    Assert.True(Ui.Get<ToolStripMenuItem>(app.Form, "mnuLan").Checked);

                    Ui.Click(app.Form, "ReadConfigTSButton");
                    Assert.True(app.WaitIdle(20000));
                    Assert.True(Ui.PumpUntil(() => standIn.Saw("a0 read")));
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void LanguageSwitchesTheTextsAndIsKeptForTheNextStart()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
                    Ui.Click(app.Form, "mnuFrancais");
                    Assert.Equal("Paramètres", bar.Lists[0].Title);
                    Assert.Equal("Type de module", Ui.Get<DataGridView>(app.Form, "dgvConfigModules").Columns[1].HeaderText);
                    // taal holds the language choice: "2" after French, "1" after Dutch.
                    Assert.Equal("2", Menus.Setting(app, "taal"));

                    // Restart builds a new main form, so the explorer bar is fetched again before
                    // the title is checked.
                    Menus.Restart(app);
                    bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
                    Assert.Equal("Paramètres", bar.Lists[0].Title);
                    Assert.True(Ui.Get<ToolStripMenuItem>(app.Form, "mnuFrancais").Checked);

                    Ui.Click(app.Form, "mnuNederlands");
                    Assert.Equal("Instellingen", bar.Lists[0].Title);
                    Assert.Equal("1", Menus.Setting(app, "taal"));
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void OptionsOpenTheProjectAndTouchAtTheNextStartAndAutoSaveBeforeASend()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                using (var app = App.Start(standIn.Port))
                {
                    string proj = Menus.Folder(app, "proj");
                    // Module A is set before Save As, so the project starts with it.
                    Form1.ConfigVars[0].Adres = 'A';
                    Form1.ConfigVars[0].Type = 0;
                    Menus.AnswerFolder(proj);
                    Ui.Click(app.Form, "saveAsToolStripMenuItem");
                    Dialogs.Handlers["Options"] = f =>
                    {
                        Ui.Get<CheckBox>(f, "chbProject").Checked = true;
                        Ui.Get<CheckBox>(f, "chbTouch").Checked = true;
                        Ui.Get<CheckBox>(f, "chbAutoSave").Checked = true;
                        Ui.Click(f, "btnOK");
                    };
                    Ui.Click(app.Form, "mnuOptions");
                    Assert.Equal(new[] { "1", "1", "1" }, new[] { "startproject", "starttouch", "autosave" }.Select(n => Menus.Setting(app, n)));
                    // After these options the status label is LimeGreen.
                    Assert.Equal(Color.LimeGreen, Ui.Get<ToolStripStatusLabel>(app.Form, "tsMaxTool").BackColor);

                    bool touch = false;
                    // The Touch handler only records that the panel opened and closes it, so the
                    // restart can finish.
                    Dialogs.Handlers["Touch"] = f => { touch = true; f.Close(); };
                    Menus.Restart(app);
                    Assert.True(touch);
                    Assert.EndsWith("Path: " + proj, app.Form.Text);
                    Assert.Equal('A', Form1.ConfigVars[0].Adres);

                    // With autosave on, sending the configuration first writes config.xml, which
                    // now holds module B as the second "module" element.
                    Form1.ConfigVars[1].Adres = 'B';
                    Form1.ConfigVars[1].Type = 1;
                    Ui.Click(app.Form, "WriteConfigTSButton");
                    Assert.True(app.WaitIdle(20000));
                    Assert.Equal("B", XElement.Load(Path.Combine(proj, "config.xml")).Elements("module").ElementAt(1).Element("adres").Value);
                    Assert.True(Ui.PumpUntil(() => standIn.Saw("A0 write")));
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void EveryMenuItemOpensItsDialogOrPageWithoutAnError()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    var opened = new List<string>();
                    // Each expected dialog is recorded by type name and closed at once, so the
                    // menu clicks never block.
                    Action<Form> close = f => { opened.Add(f.GetType().Name); f.Close(); };
                    foreach (var name in new[] { "DialogForm", "Compoort", "LanPort", "Options", "Eeprom", "Exit" }) Dialogs.Handlers[name] = close;
                    foreach (var item in new[] { "mnuNew", "OpenToolStripMenuItem", "saveAsToolStripMenuItem", "xMLFilesToolStripMenuItem",
                        "mnuComPort", "mnuSettingsComPort", "mnuLan", "mnuSettingsLan", "mnuFrancais", "mnuNederlands", "mnuOptions", "mnuReset" })
                        Ui.Click(app.Form, item);
                    Menus.Key(app, Keys.Alt | Keys.V);
                    Menus.Key(app, Keys.Alt | Keys.E);
                    // A change flag is set before Exit, so the exit item opens the Exit dialog.
                    // Closing that dialog leaves the main form open.
                    Form1.EditVars[0].Max = 1;
                    Ui.Click(app.Form, "exitToolStripMenuItem");

                    // The order follows the order of the clicks; two of them open a DialogForm.
                    Assert.Equal(new[] { "DialogForm", "DialogForm", "Compoort", "LanPort", "Options", "Eeprom", "Exit" }, opened);
                    Assert.True(Ui.Get<XMLViewer>(app.Form, "xmlviewform").Visible);
                    Assert.True(Ui.Get<Edit>(app.Form, "Editform").Visible);
                    Assert.False(app.Form.IsDisposed);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

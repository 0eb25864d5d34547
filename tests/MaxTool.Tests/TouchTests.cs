using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbi.WinControl.Button;
using Dbi.WinControl.ExplorerBar;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// User › Touch: the touch panel set up (TouchSetup, TouchSetupB), then used to switch an
    /// output (C1) and to show and set a room temperature (t1, C1) over LAN; the touch data are
    /// saved into the project.
    /// </summary>
    public class TouchTests
    {
        /// <summary>
        /// Selects a setup button through its click handler, then sets the group, description and
        /// action combos for that button.
        /// </summary>
        static void Pick(Form setup, int button, string group, string description, int action)
        {
            Ui.Call(setup, "b_Click", Ui.Get<dbiButton[]>(setup, "myButtons")[button], EventArgs.Empty);
            var s = (TouchSetup)setup;
            s.cmbKnopGroep.SelectedItem = group;
            s.cmbKnopOmschr.SelectedItem = description;
            s.cmbKnopActie.SelectedIndex = action;
        }

        /// <summary>
        /// Text is set first, then the box's _KeyUp handler is called directly, so the form takes
        /// the text as after a typed key.
        /// </summary>
        static void Type(Form f, string box, string text)
        {
            var tb = Ui.Get<TextBox>(f, box);
            tb.Text = text;
            Ui.Call(f, box + "_KeyUp", tb, new KeyEventArgs(Keys.End));
        }

        [Fact]
        public void PanelSetUpSwitchesAnOutputAndSetsARoomTemperature()
        {
            Ui.Run(() =>
            {
                using (var ctl = new StandIn())
                using (var app = App.Start(ctl.Port))
                {
                    // The test points the project path at this folder and sets projectload; the
                    // touch files expected there are read at the end.
                    string project = Path.Combine(app.Folder, "project");
                    Directory.CreateDirectory(project);
                    Form1.SettingsVars[0].Path = project;
                    Form1.projectload = 1;
                    // This 16×16 bitmap is the file the file dialog answers with, and it is
                    // expected copied into the project's Images folder.
                    string icon = Path.Combine(app.Folder, "lamp.png");
                    using (var bmp = new Bitmap(16, 16)) bmp.Save(icon);
                    Form1.ConfigVars[0].Adres = 'A'; Form1.ConfigVars[0].Type = 0;     // relay module
                    Form1.ConfigVars[1].Adres = 'B'; Form1.ConfigVars[1].Type = 2;     // temperature module
                    Form1.UitgangVars[0].Omschrijving = "Lamp living"; Form1.UitgangVars[0].Groep = 0;
                    // Index 12 is output 0 of module B, which the touch record reads back as
                    // address 66 and output 0.
                    Form1.UitgangVars[12].Omschrijving = "Temp living"; Form1.UitgangVars[12].Groep = 40;
                    ctl.Type("temp B 1 19");

                    Form touch = null;
                    // One handler answers both file and colour dialogs. The colour 0, 128, 255 is
                    // expected stored as "000,128,255".
                    Dialogs.Handlers["DialogForm"] = d => Modal.Later(d, () => Modal.Answer(d, icon, Color.FromArgb(0, 128, 255)));
                    Dialogs.Handlers["TouchSetup"] = s => Modal.Later(s, () =>
                    {
                        Ui.Call(s, "dbiExplorerBar_ItemClick", null, new ItemClickEventArgs { ListIndex = 0, ItemIndex = 0 });
                        Type(s, "tbListNaam", "Beneden");
                        Type(s, "tbItemNaam", "Living");
                        string other = Form1.TouchVars[99].Text;
                        Type(s, "tbKnopTekst", "Lamp");                                  // no button chosen yet: no button takes it
                        Assert.Equal(other, Form1.TouchVars[99].Text);
                        Ui.Call(s, "picItemIcoon_Click", null, EventArgs.Empty);
                        Pick(s, 0, "Groep 1", "Lamp living", 2);                        // Toggle
                        Type(s, "tbKnopTekst", "Lamp");
                        // Action index 16 is expected back as Actie 21 with Type 2, while the
                        // lamp's index 2 stays Actie 2 with Type 0.
                        Pick(s, 1, "Temperatuur 1", "Temp living", 16);                // Set 21°C
                        // Cancel closes the setup, yet the records asserted after the panel closes
                        // hold what was picked.
                        Ui.Click(s, "btnCancel");
                    });
                    Dialogs.Handlers["TouchSetupB"] = b => Modal.Later(b, () =>
                    {
                        Ui.Call(b, "colorButBackColor_Click", null, EventArgs.Empty);
                        Ui.Click(b, "btnOK");
                    });
                    Dialogs.Handlers["Touch"] = t => Modal.Later(t, () =>
                    {
                        touch = t;
                        Ui.Call(t, "Touch_MouseClick", t, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                        // btnSetupKnoppen and btnSetupKleuren open TouchSetup and TouchSetupB,
                        // which the handlers above answer.
                        Ui.Call(t, "lblSetup_Click", null, EventArgs.Empty);
                        Ui.Click(t, "btnSetupKnoppen");
                        Ui.Click(t, "btnSetupKleuren");
                        Ui.Click(t, "btnExit");
                        Assert.NotNull(Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(t, "dbiExplorerBar").Lists[0].Items[0].Image);

                        var buttons = Ui.Get<dbiButton[]>(t, "myButtons");
                        Ui.Call(t, "b_Click", buttons[0], EventArgs.Empty);
                        // Output index 0 is logged as output 1, and the lamp's action 2 is sent
                        // unchanged.
                        Assert.True(Ui.PumpUntil(() => ctl.Saw("C1 module A output 1, action 2")));
                        var value = Ui.Get<dbiButton[]>(t, "lblVal")[1];
                        Assert.True(Ui.PumpUntil(() => value.Text == "19°C"));
                        Ui.Call(t, "lplus_MouseUp", Ui.Get<dbiButton[]>(t, "lblPlus")[1], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // The + on the temperature button sends one more than the shown 19, so
                        // action 20.
                        Assert.True(Ui.PumpUntil(() => ctl.Saw("C1 module B output 1, action 20")));
                        Assert.True(app.WaitIdle());
                        Ui.Call(t, "lplus_MouseUp", Ui.Get<dbiButton[]>(t, "lblPlus")[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        Assert.Equal("", Form1.code);                                    // + on a button without a slider leaves the panel free
                        lock (ctl.Lines) ctl.Lines.Clear();
                        // The expected action is taken from Val[1] before the click.
                        int set = ((Touch)t).Val[1] + 1;
                        Ui.Call(t, "lplus_MouseUp", Ui.Get<dbiButton[]>(t, "lblPlus")[1], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        Ui.Call(t, "dbiExplorerBar_ListClick", null, new ListClickEventArgs { ListIndex = 1 });   // within the second
                        Assert.True(Ui.PumpUntil(() => ctl.Saw("C1 module B output 1, action " + set)));
                        Assert.True(app.WaitIdle());
                        // The double-click is expected to close the panel, and afterwards the
                        // panel may be either disposed or hidden.
                        Ui.Call(t, "Touch_MouseDoubleClick", t, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                    });
                    // Explore(3, 0) opens the panel modally, so every step above runs inside this
                    // call and any failure is rethrown after it.
                    Modal.Failure = null;
                    app.Explore(3, 0);
                    if (Modal.Failure != null) throw Modal.Failure;

                    Assert.NotNull(touch);
                    Assert.True(touch.IsDisposed || !touch.Visible);
                    var t0 = Form1.TouchVars[0];
                    Assert.Equal(new object[] { "Beneden", "Living", "lamp.png", 65, 0, 2, 0, "Lamp" },
                                 new object[] { t0.MenuGroep, t0.MenuItem, t0.MenuIcon, (int)t0.Adres, (int)t0.Uitgang, (int)t0.Actie, (int)t0.Type, t0.Text });
                    var t1 = Form1.TouchVars[1];
                    Assert.Equal(new object[] { 66, 0, 21, 2, "Temp living" }, new object[] { (int)t1.Adres, (int)t1.Uitgang, (int)t1.Actie, (int)t1.Type, t1.Text });
                    Assert.Equal("000,128,255", Form1.TSVars[0].ButBackColor);
                    // Both files are read by fixed names from the project folder.
                    string items = File.ReadAllText(project + "\\touchitems.xml"), look = File.ReadAllText(project + "\\touchconfig.xml");
                    Assert.Contains("Lamp", items);
                    Assert.Contains("lamp.png", items);
                    Assert.Contains("000,128,255", look);
                    Assert.True(File.Exists(project + "\\Images\\lamp.png"));
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

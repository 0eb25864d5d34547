/*
 * Drives the main form's configuration tables through the user interface against a StandIn
 * controller, and checks that each table survives a write, a new project and a read back. InDialog
 * registers a body per dialog type and raises the static dialogs counter when the body starts.
 * ClickCell compares that counter plus Dialogs.Messages before and after a CellClick handler to
 * tell whether a modal form or message box took the click. Exceptions inside dialog bodies go to
 * app.Errors instead of the test thread, so every test ends by asserting app.Errors is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// Instellingen > Configuratie (module grid, Configuratie dialog, group names) and Drukknoppen,
    /// each round-tripped through the controller stand-in and read back into a new project.
    /// </summary>
    public class TablesTests
    {
        /// <summary>Clicks a cell of a grid whose CellClick handler reads CurrentCell. The button is released on the
        /// grid unless the click opened a dialog, which then takes the release.</summary>
        static void ClickCell(object owner, DataGridView g, int row, int col)
        {
            // Takes a snapshot of how many dialogs and message boxes have appeared so far. If the
            // handler opens one, the sum grows and the grid gets no mouse-up. Example: with 2
            // dialogs and 1 message before, the handler shows Configuratie, the sum becomes 4
            // instead of 3, and the release is skipped.
            int modals = dialogs + Dialogs.Messages.Count;
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Ui.Call(g, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(col, row, 5, 5, mouse));
            // The handler reads CurrentCell rather than its event arguments, so the current cell
            // is moved before the handler is called.
            g.CurrentCell = g[col, row];
            // The handler is found by name as the grid's Name plus "_CellClick", so the grid name
            // must match a handler on owner.
            Ui.Call(owner, g.Name + "_CellClick", g, new DataGridViewCellEventArgs(col, row));
            if (dialogs + Dialogs.Messages.Count == modals) Ui.Call(g, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(col, row, 5, 5, mouse));
        }

        /// <summary>
        /// Static and never reset, so it is shared by every test in the class; ClickCell only
        /// compares values before and after a click.
        /// </summary>
        static int dialogs;

        /// <summary>Runs the body in the modal dialog of the given type once it is shown (after its handler returns, so
        /// the dialog's own message boxes are answered too); a failing body closes the dialog and lands in Errors.</summary>
        static void InDialog(App app, string type, Action<Form> body)
        {
            // Assigning by type replaces any earlier body for that dialog. BeginInvoke posts the
            // body, so it runs from the modal loop after the show handler has returned.
            Dialogs.Handlers[type] = f => f.BeginInvoke(new Action(() =>
            {
                // Counted before the body runs, so the ClickCell that opened this dialog sees the
                // change even when the body throws.
                dialogs++;
                // Closing the dialog on failure lets ShowDialog return instead of leaving the test
                // waiting on an open modal form.
                try { body(f); }
                catch (Exception e) { app.Errors.Add(e); f.Close(); }
            }));
        }

        [Fact]
        public void ConfigurationIsScannedWrittenItsOutputsNamedSentSwitchedAndReadBackIntoANewProject()
        {
            // The two bus lines give the scan two modules, which the grid shows as a Relaismodule
            // at A in row 0 and a Dimmodule at C in row 1.
            using (var s = new StandIn())
            {
                s.Type("bus A 0");
                s.Type("bus C 1");
                Ui.Run(() =>
                {
                    using (var app = App.Start(s.Port))
                    {
                        app.Explore(0, 0);
                        var grid = Ui.Get<DataGridView>(app.Form, "dgvConfigModules");
                        Ui.Click(app.Form, "ScanConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        Assert.Equal("Relaismodule", grid[1, 0].Value);
                        Assert.Equal('A', grid[2, 0].Value);
                        Assert.Equal("Dimmodule", grid[1, 1].Value);
                        Assert.Equal('C', grid[2, 1].Value);
                        Ui.Click(app.Form, "WriteConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        Assert.True(s.Saw("A0 write: 1 record(s) stored at A0:0000-0023"));

                        var shown = new List<string>();
                        // One body serves every opening of Configuratie. The first opening edits
                        // names, writes them and switches an output; the second reads the names
                        // back and appends them after its title, so they land in shown[2].
                        InDialog(app, "Configuratie", f =>
                        {
                            shown.Add(f.Text);
                            var g = Ui.Get<DataGridView>(f, "dgvConfigModule");
                            if (shown.Count == 1)
                            {
                                Ui.Enter(g, 1, 0, "Hal");
                                Ui.Enter(g, 1, 1, "Eettafel");
                                Ui.Enter(g, 2, 1, "Dimmer 2");
                                Ui.Click(f, "WriteOutputTSOutputs");
                                // Form1.code is back to empty once a send has finished, so the
                                // switch job does not start while the write is still running.
                                Ui.PumpUntil(() => Form1.code == "", 10000);
                                // Column 4 of the second output row switches that output, which
                                // the StandIn log shows as module C output 2, action 1.
                                ClickCell(f, g, 1, 4);
                                Ui.PumpUntil(() => Form1.code == "", 10000);
                            }
                            else
                            {
                                Ui.Click(f, "ReadOutputTSOutputs");
                                Ui.PumpUntil(() => Form1.code == "", 10000);
                                shown.Add(g[1, 1].Value + "|" + g[2, 1].Value);
                            }
                            Ui.Click(f, "ExitOutputsTSConfig");
                        });
                        ClickCell(app.Form, grid, 2, 3);   // the "config" cell of an empty slot opens nothing
                        // Gives a dialog that would open late time to run before shown is checked
                        // as empty.
                        Ui.Pump(300);
                        Assert.Empty(shown);
                        ClickCell(app.Form, grid, 1, 3);
                        Assert.Equal("Configuratie Dimmodule C", shown[0]);
                        Assert.True(s.Saw("U1 write: 12 record(s) stored at A0:8180-823F"));
                        Assert.True(s.Saw("C1 module C output 2, action 1"));

                        // mnuNew leaves slot 0 without a module address ('*') and output entry 25
                        // with its default name, so the asserts after the read only pass if it
                        // restores them.
                        Ui.Click(app.Form, "mnuNew");
                        app.Explore(0, 0);
                        Assert.Equal('*', Form1.ConfigVars[0].Adres);
                        Assert.Equal("C2", Form1.UitgangVars[25].Omschrijving);
                        Ui.Click(app.Form, "ReadConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        Assert.Equal(new[] { "A0", "C1", "*42" }, Form1.ConfigVars.Take(3).Select(c => c.Adres + "" + c.Type));
                        ClickCell(app.Form, grid, 1, 3);
                        // The name comes back padded to 15 characters ("Eettafel" plus 7 spaces),
                        // and the group column shows "Dimmer 2" again.
                        Assert.Equal("Eettafel       |Dimmer 2", shown[2]);
                        // Entry 24 is the first output of the module in slot 1. Entry 25 is its
                        // second output, whose group picked as "Dimmer 2" is stored as the number
                        // 21.
                        Assert.Equal("Hal", Form1.UitgangVars[24].Omschrijving.TrimEnd());
                        Assert.Equal(21, Form1.UitgangVars[25].Groep);
                        Assert.Empty(app.Errors);
                    }
                });
            }
        }

        [Fact]
        public void GroupNamesAreEditedPerModuleTypeSentAndReadBackIntoANewProject()
        {
            using (var s = new StandIn())
            {
                Ui.Run(() =>
                {
                    using (var app = App.Start(s.Port))
                    {
                        app.Explore(0, 0);
                        var titles = new List<string>();
                        // Each type button opens Omschrijving with that type's names. The body
                        // records the title and row 0, and edits only the relay and dimmer names.
                        InDialog(app, "Omschrijving", f =>
                        {
                            var g = Ui.Get<DataGridView>(f, "dgvOmschrijving");
                            // The grid is filled after the dialog appears, so reading waits until
                            // both columns exist.
                            Ui.PumpUntil(() => g.Columns.Count == 2);
                            titles.Add(f.Text + ":" + g[0, 0].Value + ":" + g[1, 0].Value);
                            if (f.Text == "Relais groepen")
                            {
                                Ui.Enter(g, 1, 0, "Verlichting");
                                Ui.Enter(g, 1, 1, "Stopcontacten");
                                Ui.Enter(g, 1, 2, "");   // a blank name is kept as "-"
                            }
                            if (f.Text == "Dimmer groepen") Ui.Enter(g, 1, 0, "Dimmers hal");
                            Ui.Click(f, "btnClose");
                        });
                        // The nine clicks must yield the titles below in the same order, each with
                        // its default first name.
                        foreach (var b in new[] { "TypeRelais", "TypeDimmer", "TypeTemp", "TypeRelaisDC", "TypeAlarm",
                                                  "TypeAudio", "TypeSimulatie", "TypeIR", "TypeAmbiance" })
                            Ui.Click(app.Form, b);
                        Assert.Equal(new[] { "Relais groepen:1:Groep 1", "Dimmer groepen:1:Dimmer 1", "Temperatuur groepen:1:Temperatuur 1",
                                             "Relais DC groepen:1:Relais DC 1", "Alarm groepen:1:Alarm 1", "Audio groepen:1:Audio 1",
                                             "Simulatie groepen:1:Simulatie 1", "I.R. groepen:1:I.R. 1", "Ambiance groepen:1:Ambiance 1" }, titles);
                        Assert.Equal("-", Form1.GroepTypeVars[2].Groep);
                        Ui.Click(app.Form, "btnGroepenVersturen");
                        Assert.True(app.WaitIdle(30000));
                        Assert.True(s.Saw("G1 write: 240 record(s) stored at A0:4400-52FF"));

                        Ui.Click(app.Form, "mnuNew");
                        app.Explore(0, 0);
                        Assert.Equal("Groep 1", Form1.GroepTypeVars[0].Groep);
                        Ui.Click(app.Form, "btnGroepenInlezen");
                        Assert.True(app.WaitIdle(30000));
                        // The three edited relay names come back in order, and the untouched
                        // fourth keeps its default.
                        Assert.Equal(new[] { "Verlichting", "Stopcontacten", "-", "Groep 4" }, Form1.GroepTypeVars.Take(4).Select(v => v.Groep));
                        titles.Clear();
                        // Single checks that only the dimmer dialog opened and that it shows the
                        // dimmer name edited earlier.
                        Ui.Click(app.Form, "TypeDimmer");
                        Assert.Equal("Dimmer groepen:1:Dimmers hal", titles.Single());
                        Assert.Empty(app.Errors);
                    }
                });
            }
        }

        /// <summary>Opens the detail panel of a button row and picks group, output and action.</summary>
        static void Assign(App app, int row, string groep, string uitgang, string actie)
        {
            // Column 5 is the "Editeren" cell of each button row; clicking it opens the panel
            // whose three list boxes are set next.
            ClickCell(app.Form, Ui.Get<DataGridView>(app.Form, "dgvButton"), row, 5);
            Ui.Get<ListBox>(app.Form, "lbButtonGroep").SelectedItem = groep;
            Ui.Get<ListBox>(app.Form, "lbButtonOmschrijving").SelectedItem = uitgang;
            Ui.Get<ListBox>(app.Form, "lbButtonActie").SelectedItem = actie;
        }

        [Fact]
        public void PushButtonsOfTheControllerAndOfAModuleAreEditedWrittenAndReadBackIntoANewProject()
        {
            using (var s = new StandIn())
            {
                s.Type("bus A 0");
                s.Type("bus B 1");
                Ui.Run(() =>
                {
                    using (var app = App.Start(s.Port))
                    {
                        app.Explore(0, 1);   // with no project loaded
                        var g = Ui.Get<DataGridView>(app.Form, "dgvButton");
                        Assert.Equal(20, g.Rows.Count);
                        Assert.Equal("Editeren", g[5, 19].Value);

                        app.Explore(0, 0);
                        Ui.Click(app.Form, "ScanConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        Ui.Click(app.Form, "WriteConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        // Yes confirms the question asked by DefaultOutputTSOutputs. OK is
                        // restored right after so that later questions, such as the clear on
                        // button 2, are not confirmed.
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        InDialog(app, "Configuratie", f => { Ui.Click(f, "DefaultOutputTSOutputs"); Ui.Click(f, "ExitOutputsTSConfig"); });
                        ClickCell(app.Form, Ui.Get<DataGridView>(app.Form, "dgvConfigModules"), 0, 3);   // outputs A01..A12, Groep 1
                        Dialogs.MessageAnswer = DialogResult.OK;

                        app.Explore(0, 1);
                        var tabs = Ui.Get<Dbi.WinControl.Tabs.dbiTabs>(app.Form, "DbiTabsButton");
                        Assert.Equal(3, tabs.TabPages.Count);   // Max, Mod A, Mod B
                        Assign(app, 0, "Groep 1", "A01", "Aan");
                        Assign(app, 1, "Groep 1", "A02", "Toggle");
                        ClickCell(app.Form, g, 5, 6);   // "Wissen" on a button without action: nothing to clear
                        // So far the default question is the only message; the Wissen click asked
                        // nothing.
                        Assert.DoesNotContain(Dialogs.Messages, m => !m.StartsWith("Default"));
                        // Switches the grid to each button's second function, which row 0 then
                        // gets.
                        Ui.Click(app.Form, "ts2deFunctie");
                        Assign(app, 0, "Groep 1", "A03", "Uit");
                        var tijd = Ui.Get<ToolStripComboBox>(app.Form, "tscmbTijd2Functie");
                        tijd.SelectedIndex = 3;
                        // Setting SelectedIndex from code does not raise DropDownClosed, so the
                        // handler that takes the time is called by hand.
                        Ui.Call(app.Form, "tscmbTijd2Functie_DropDownClosed", tijd, EventArgs.Empty);
                        Assert.Equal(new object[] { "Groep 1", "A03", "Uit" }, new[] { g[2, 0].Value, g[3, 0].Value, g[4, 0].Value });
                        Ui.Click(app.Form, "WriteButtonTSButton");
                        Assert.True(app.WaitIdle(20000));
                        Assert.True(s.Saw("D0 write: 41 record(s) stored at A0:0100-0247"));

                        tabs.SelectedIndex = 3;   // Mod B: read it first, the program writes only a module it has read
                        Ui.Click(app.Form, "ReadButtonTSButton");
                        Assert.True(app.WaitIdle(20000));
                        Assign(app, 0, "Groep 1", "A04", "Aan");
                        Assign(app, 1, "Groep 1", "A05", "Uit");
                        Ui.Click(app.Form, "WriteButtonTSButton");
                        Assert.True(app.WaitIdle(40000));
                        Assert.True(s.Saw("M0 module B: 120 byte(s) stored"));
                        ClickCell(app.Form, g, 1, 6);   // "Wissen" on button 2, not confirmed
                        Assert.Equal("Functie wissen ?", Dialogs.Messages.Last());
                        // ModGegevens row 1 holds three bytes per button; byte 3, the address of
                        // button 2, keeps 65 because the clear was not confirmed.
                        Assert.Equal(65, Form1.ModGegevens[1, 3]);

                        Ui.Click(app.Form, "mnuNew");
                        app.Explore(0, 0);
                        Ui.Click(app.Form, "ReadConfigTSButton");
                        Assert.True(app.WaitIdle(10000));
                        app.Explore(0, 1);
                        Ui.Click(app.Form, "ReadButtonTSButton");
                        Assert.True(app.WaitIdle(20000));
                        // Gives address, output and action as one string. For example, "65,0,1" is
                        // A01 Aan: 65 is 'A', output 0 is A01, and action 1 is Aan.
                        Func<int, string> knop = i => Form1.DrukknopVars[i].Adres + "," + Form1.DrukknopVars[i].Uitgang + "," + Form1.DrukknopVars[i].Actie;
                        // Entries 0 and 1 are the first function of buttons 1 and 2, and entry 2
                        // is a button never assigned. Entry 20 is the second function of button 1,
                        // where A03 Uit gives 65,2,0.
                        Assert.Equal(new[] { "65,0,1", "65,1,2", "42,0,0", "65,2,0" }, new[] { knop(0), knop(1), knop(2), knop(20) });
                        Assert.Equal(98, Form1.DrukknopVars[40].Adres);
                        Assert.Equal("2 sec.", tijd.Text);
                        // The grid shows outputs shortened, so A01 appears as "A1".
                        Assert.Equal(new object[] { "A1", "Aan", "A2", "Toggle" }, new[] { g[3, 0].Value, g[4, 0].Value, g[3, 1].Value, g[4, 1].Value });
                        tabs.SelectedIndex = 3;
                        Ui.Click(app.Form, "ReadButtonTSButton");
                        Assert.True(app.WaitIdle(20000));
                        // Module B's bytes read back as 65,3,1 for A04 Aan and 65,4,0 for A05 Uit,
                        // followed by the same first byte as an unassigned controller button.
                        Assert.Equal(new byte[] { 65, 3, 1, 65, 4, 0, 42 }, Enumerable.Range(0, 7).Select(i => Form1.ModGegevens[1, i]));
                        Assert.Equal(new object[] { "A4", "Aan", "A5", "Uit" }, new[] { g[3, 0].Value, g[4, 0].Value, g[3, 1].Value, g[4, 1].Value });
                        Assert.Empty(app.Errors);
                    }
                });
            }
        }

        /// <summary>
        /// With the controller switched off a send reports that there is no connection, frees the
        /// program for the next job and keeps the table marked as still to be sent.
        /// </summary>
        [Fact]
        public void GroupNamesSentToAControllerThatIsOffAreReportedAndStayToBeSent()
        {
            // Nothing listens on a free port, so the send cannot connect.
            int port = StandIn.FreePort();
            Ui.Run(() =>
            {
                using (var app = App.Start(port))
                {
                    app.Explore(0, 0);
                    InDialog(app, "Omschrijving", f =>
                    {
                        var g = Ui.Get<DataGridView>(f, "dgvOmschrijving");
                        Ui.PumpUntil(() => g.Columns.Count == 2);
                        Ui.Enter(g, 1, 0, "Verlichting");
                        Ui.Click(f, "btnClose");
                    });
                    Ui.Click(app.Form, "TypeRelais");
                    Ui.Click(app.Form, "btnGroepenVersturen");
                    Assert.True(app.WaitIdle(10000));
                    Assert.Equal(new[] { "Geen verbinding met Max200!" }, Dialogs.Messages);
                    // Max stays 1, the mark that the group names are still to be sent.
                    Assert.Equal(1, Form1.EditVars[11].Max);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

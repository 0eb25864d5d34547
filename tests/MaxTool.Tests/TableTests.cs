/*
 * End-to-end tests of the table screens, driven through the program's own forms while it talks to
 * a StandIn server over TCP. Each job test builds a Project folder, opens the program on it and
 * edits a table through combos, check cells and dialogs. It then writes the table, reads the
 * controller's memory back with Peek to compare bytes, and uses File > New and the read buttons to
 * load the data into an empty project. Dialog answers are set up before the click that opens them,
 * through Dialogs.Handlers and Dialogs.MessageAnswer. The helpers at the end wrap the event calls
 * made by name and the raw read protocol.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Dbi.WinControl;
using Dbi.WinControl.List;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// Scenes, programmes, temperature scenes and the temperature schedule, each made on its
    /// screen, written to the controller stand-in, checked there, and read back into a new project.
    /// </summary>
    public class TableTests
    {
        // ------------------------------------------------------------------ the jobs

        [Fact]
        public void ScenesAreComposedNamedDeletedWrittenCalledAndReadBack()
        {
            // The StandIn and the Project are disposed only after Ui.Run returns, so the listener
            // and the folder last for the whole UI session.
            using (var standin = new StandIn())
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    using (var app = proj.Open(standin.Port))
                    {
                        var f = app.Form;
                        app.Explore(0, 3);
                        var outputs = Ui.Get<dbiList>(f, "dbiListSferen1");
                        var scenes = Ui.Get<dbiList>(f, "dbiListSferen2");
                        var pick = Ui.Get<ComboBox>(f, "cmbSfeerkeuze");
                        // The third name is only blanks, and the next assertion shows it stored as
                        // "-"; the trailing blanks of "Feest  " are dropped.
                        Names(f, "EditSferenBenaming", "Avond", "Feest  ", "   ");
                        Assert.Equal(new[] { "Avond", "Feest", "-" }, Form1.DescriptionSferenVars.Take(3).Select(n => n.Name));

                        // Scene 0: each Value call only registers the answer for the value dialog
                        // that the following Check opens, so every Value must come before its
                        // Check.
                        pick.SelectedIndex = 0;
                        Check(outputs, Row(outputs, "Hal"), 1);
                        Value("cmb1", 4); Check(outputs, Row(outputs, "Hal"), 7);              // off after 5 min
                        Value("cmb1", 4); Check(outputs, Row(outputs, "Living dim"), 1);       // 50 %
                        Value("cmb1", 29); Check(outputs, Row(outputs, "Living dim"), 9);      // light 30 %
                        // With btnCancel and nothing selected the dialog gives no value, and no
                        // row for this output appears among the expected scene 0 rows.
                        Value("cmb1", -1, "btnCancel"); Check(outputs, Row(outputs, "Eetkamer dim"), 1);
                        Assert.Equal("0", Row(outputs, "Eetkamer dim").GetCellText(1));        // no value, no "on"
                        // In scene 1 Keuken is ticked in column 2, and it ends up as the third
                        // expected row with action 0.
                        pick.SelectedIndex = 1;
                        Check(outputs, Row(outputs, "Keuken"), 2);
                        Value("cmb1", 17); Check(outputs, Row(outputs, "Living"), 1);          // 21 °C
                        // Scene nodes link a scene to another; node 0 is ticked and then timed,
                        // and the stored row keeps 2 as its action and 10 in Son.
                        Check(scenes, scenes.Items[0].Nodes[0], 1);
                        Value("cmb2", 9); Check(scenes, scenes.Items[0].Nodes[0], 2);          // after 10 s
                        Check(scenes, scenes.Items[0].Nodes[1], 1);                            // itself: refused
                        Assert.Equal("0", scenes.Items[0].Nodes[1].GetCellText(1));
                        pick.SelectedIndex = 2;
                        Check(outputs, Row(outputs, "Terras"), 1);
                        // Yes answers the delete confirmation; OK is put back so that later
                        // message boxes get the usual answer.
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        Ui.Click(f, "tsSfeerDelete");
                        Dialogs.MessageAnswer = DialogResult.OK;
                        pick.SelectedIndex = 1;
                        Assert.Equal("1", scenes.Items[0].Nodes[0].GetCellText(1));            // found again by its name

                        // Each write runs to the end before the next click, so the test waits for
                        // idle after every button.
                        Ui.Click(f, "WriteSferenTSButton"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "WriteSferenBenaming"); Assert.True(app.WaitIdle());
                        // Scene rows as Nr, Adres, Uitgang, Actie, Mon, Moff, Son, Soff and Ldr,
                        // the order used in the read-back check. Adres holds the module letter as
                        // a character code: 65 is A, 66 B, 67 C. For example, Hal off after 5
                        // minutes is scene 0, module A, output 0, action 1, Moff 5, and the dimmer
                        // row carries 50 as its action and 30 as Ldr.
                        var stored = new[]
                        {
                            "0 65 0 1 0 5 0 0 0", "0 66 0 50 0 0 0 0 30", "1 65 1 0 0 0 0 0 0", "1 67 0 21 0 0 0 0 0", "1 83 0 2 0 0 10 0 0"
                        };
                        // Reads six 16-byte scene records from address 0x20 0x00 and compares the
                        // first nine bytes of the first five; the deleted scene 2 leaves no row.
                        Assert.Equal(stored, Peek(standin.Port, "s0", 0xA0, 0x20, 0x00, 6, 16).Take(5).Select(r => Join(r, 9)));
                        // The names come back as three 16-byte ASCII records, with trailing blanks
                        // trimmed.
                        Assert.Equal(new[] { "Avond", "Feest", "-" }, Peek(standin.Port, "n0", 0xA0, 0x08, 0x00, 3, 16).Select(Text));

                        pick.SelectedIndex = 1;
                        // Call and reset act on the selected scene 1; PumpUntil keeps the UI
                        // running until the StandIn reports seeing both commands.
                        Ui.Click(f, "CallSferenTSButton"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "ResetTimersSferenTSButton"); Assert.True(app.WaitIdle());
                        Assert.True(Ui.PumpUntil(() => standin.Saw("S1 start scene, index 1") && standin.Saw("S2 reset scene timers")));

                        // File > New empties the tables, so everything checked next can only come
                        // from the controller.
                        Ui.Click(f, "mnuNew");
                        Ui.Click(f, "ReadSferenBenaming"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "ReadSferenTSButton"); Assert.True(app.WaitIdle());
                        Assert.Equal(stored, Form1.SferenVars.Take(5).Select(r => string.Join(" ", r.Nr, r.Adres, r.Uitgang, r.Actie, r.Mon, r.Moff, r.Son, r.Soff, r.Ldr)));
                        // Slot 5 reads back with Nr 255, which is also what the tests find in the
                        // slot after the last stored record of the other tables.
                        Assert.Equal(255, Form1.SferenVars[5].Nr);
                        // The scene picker is rebuilt from the read names, as number, dash and
                        // name.
                        Assert.Equal("2 - Feest", pick.Items[1].ToString().TrimEnd());
                        Assert.Empty(app.Errors);
                    }
                });
        }

        [Fact]
        public void ProgrammesAreCreatedEditedDeletedWrittenAndReadBack()
        {
            using (var standin = new StandIn())
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    using (var app = proj.Open(standin.Port))
                    {
                        var f = app.Form;
                        app.Explore(0, 4);
                        var list = Ui.Get<dbiList>(f, "dbiListProg");
                        // Only two names are entered; the rest keep what the editor showed.
                        Names(f, "EditProgBenaming", "Ochtend", "Nacht");

                        // The first programme switches Hal on at 07:30 and off at 07:00; the save
                        // refuses it because the end comes before the start, and moving the end to
                        // 08:15 lets it through.
                        Ui.Click(f, "NewProgTSButton");
                        Pick(f, "cmbProgGroep", "1 - Ochtend");
                        Pick(f, "cmbGroep1", "Groep 1"); Pick(f, "cmbOmschr1", "Hal"); Pick(f, "cmbActie1", "Aan"); Time(f, "dtpUur1", 7, 30);
                        Pick(f, "cmbGroep2", "Groep 1"); Pick(f, "cmbOmschr2", "Hal"); Pick(f, "cmbActie2", "Uit"); Time(f, "dtpUur2", 7, 0);
                        Pick(f, "cmbDag", "Weekdagen"); Ui.Get<RadioButton>(f, "rbDag").Checked = true;
                        Ui.Click(f, "SaveProgTSButton");
                        Assert.Equal("' Einduur ' moet steeds groter zijn dan ' Beginuur ' !", Dialogs.Messages.Last());
                        Time(f, "dtpUur2", 8, 15);
                        Ui.Click(f, "SaveProgTSButton");

                        Ui.Click(f, "NewProgTSButton");                                         // no end action
                        Pick(f, "cmbProgGroep", "2 - Nacht");
                        // A dimmer at 50 % with a 20 % light condition and a fixed date; no start
                        // time is set, and the first expected row shows 25 for both hours and 255
                        // as the end address.
                        Pick(f, "cmbGroep1", "Dimmer 1"); Pick(f, "cmbOmschr1", "Living dim"); Pick(f, "cmbActie1", "Dim 50%");
                        Ui.Get<CheckBox>(f, "chbLdr1").Checked = true; Ui.Get<RadioButton>(f, "rbLdr1min").Checked = true; Pick(f, "cmbLdr1", "20%");
                        Ui.Get<DateTimePicker>(f, "dtpDatum").Value = new DateTime(2026, 3, 5); Ui.Get<RadioButton>(f, "rbDate").Checked = true;
                        Ui.Click(f, "SaveProgTSButton");

                        // The third programme sets Living to 21 °C at 06:00 and back to basis at
                        // 22:00 every day.
                        Ui.Click(f, "NewProgTSButton");
                        Pick(f, "cmbProgGroep", "1 - Ochtend");
                        Pick(f, "cmbGroep1", "Temperatuur 1"); Pick(f, "cmbOmschr1", "Living"); Pick(f, "cmbActie1", "Set 21°C"); Time(f, "dtpUur1", 6, 0);
                        Pick(f, "cmbGroep2", "Temperatuur 1"); Pick(f, "cmbOmschr2", "Living"); Pick(f, "cmbActie2", "Basis"); Time(f, "dtpUur2", 22, 0);
                        Pick(f, "cmbDag", "Elke dag"); Ui.Get<RadioButton>(f, "rbDag").Checked = true;
                        Ui.Click(f, "SaveProgTSButton");
                        // Group 1 lists both of its programmes by output name; the dated one sits
                        // in the second group.
                        Assert.Equal(new[] { "Hal", "Living" }, Each(list.Items[0].Nodes).Select(n => n.GetCellText(1)));
                        DoubleClick(list, list.Items[1].Nodes[0]);                              // a dated one opens on its date
                        Assert.Equal(new DateTime(2026, 3, 5), Ui.Get<DateTimePicker>(f, "dtpDatum").Value.Date);

                        DoubleClick(list, list.Items[0].Nodes[1]);                              // edit: start at 06:45
                        Time(f, "dtpUur1", 6, 45);
                        Ui.Click(f, "SaveProgTSButton");
                        DoubleClick(list, list.Items[0].Nodes[0]);                              // delete the first
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        Ui.Click(f, "DeleteProgTSButton");
                        Dialogs.MessageAnswer = DialogResult.OK;

                        Ui.Click(f, "WriteProgTSButton"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "WriteProgBenaming"); Assert.True(app.WaitIdle());
                        // Programme records as the 21 fields joined on read-back, from Nr through
                        // the start part, date and end part to DW and On. The deleted Hal
                        // programme is gone. The edited Living one shows 6 45 as its start and 99
                        // as the basis action at 22 0.
                        var stored = new[]
                        {
                            "1 66 0 50 25 0 20 0 0 5 3 26 255 0 0 25 0 0 0 0 1",
                            "0 67 0 21 6 45 0 0 0 0 0 0 67 0 99 22 0 0 0 0 1",
                        };
                        // A third frame is read so that the slot after the two records can be
                        // checked to start with 255.
                        var frames = Peek(standin.Port, "p0", 0xA0, 0x60, 0x00, 3, 32);
                        Assert.Equal(stored, frames.Take(2).Select(r => Join(r, 21)));
                        Assert.Equal(255, frames[2][0]);
                        // Programme names start at address 0x0E 0x40, 16 bytes each.
                        Assert.Equal(new[] { "Ochtend", "Nacht" }, Peek(standin.Port, "n1", 0xA0, 0x0E, 0x40, 2, 16).Select(Text));

                        Ui.Click(f, "mnuNew");
                        Ui.Click(f, "ReadProgBenaming"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "ReadProgTSButton"); Assert.True(app.WaitIdle());
                        Assert.Equal(stored, Form1.ProgVars.Take(2).Select(r => string.Join(" ", r.Nr, r.Adres_S, r.Uitgang_S, r.Actie_S, r.H_S, r.M_S,
                            r.Lm_S, r.Lp_S, r.Tot, r.Day, r.Mo, r.Year, r.Adres_P, r.Uitgang_P, r.Actie_P, r.H_P, r.M_P, r.Lm_P, r.Lp_P, r.DW, r.On)));
                        // Names read back are padded with blanks, hence the TrimEnd.
                        Assert.Equal(new[] { "Ochtend", "Nacht" }, Form1.DescriptionProgVars.Take(2).Select(n => n.Name.TrimEnd()));
                        Assert.Empty(app.Errors);
                    }
                });
        }

        [Fact]
        public void TemperatureScenesAreEditedDeletedWrittenAndReadBack()
        {
            using (var standin = new StandIn())
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    using (var app = proj.Open(standin.Port))
                    {
                        var f = app.Form;
                        app.Explore(1, "Tempsferen");
                        var list = Ui.Get<dbiList>(f, "dbiListTempsferen");
                        Names(f, "EditTempsfeerBenaming", "Winter", "Zomer");
                        // Saving without minutes is refused, so the same scene is saved again once
                        // 60 is picked.
                        TempScene(f, "1 - Winter", "Living", "Set 19°C", null);
                        Assert.Equal("Gegevens niet correct ingevuld !", Dialogs.Messages.Last());  // no minutes
                        Pick(f, "cmbMinuten", "60");
                        Ui.Click(f, "SaveTempsfeerTSButton");
                        TempScene(f, "2 - Zomer", "Badkamer", "Basis", "120");
                        TempScene(f, "1 - Winter", "Slaapkamer", "Set 22°C", "30");
                        DoubleClick(list, list.Items[0].Nodes[0]);                              // edit: 90 minutes
                        Pick(f, "cmbMinuten", "90");
                        Ui.Click(f, "SaveTempsfeerTSButton");
                        DoubleClick(list, list.Items[0].Nodes[1]);                              // delete Slaapkamer
                        Dialogs.MessageAnswer = DialogResult.Yes;
                        Ui.Click(f, "DeleteTempsfeerTSButton");
                        Dialogs.MessageAnswer = DialogResult.OK;

                        Ui.Click(f, "WriteTempsfeerTSButton"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "WriteTempsfeerBenaming"); Assert.True(app.WaitIdle());
                        // Records of Nr, Adres, Uitgang, Actie and Min. The Living entry edited to
                        // 90 minutes stores 18 and the Badkamer entry with 120 stores 24, so one
                        // unit per 5 minutes; 19 is the set point and 99 the basis action.
                        var stored = new[] { "0 67 0 19 18", "1 67 2 99 24" };
                        // Only 6 bytes of each frame are kept; slot 2 must start with 255 because
                        // only two entries remain.
                        var frames = Peek(standin.Port, "t0", 0xA0, 0x40, 0x00, 3, 6);
                        Assert.Equal(stored, frames.Take(2).Select(r => Join(r, 5)));
                        Assert.Equal(255, frames[2][0]);
                        Assert.Equal(new[] { "Winter", "Zomer" }, Peek(standin.Port, "n2", 0xA0, 0x14, 0x80, 2, 16).Select(Text));

                        Ui.Click(f, "mnuNew");
                        Ui.Click(f, "ReadTempsfeerBenaming"); Assert.True(app.WaitIdle());
                        Ui.Click(f, "ReadTempsfeerTSButton"); Assert.True(app.WaitIdle());
                        Assert.Equal(stored, Form1.TempsferenVars.Take(2).Select(r => string.Join(" ", r.Nr, r.Adres, r.Uitgang, r.Actie, r.Min)));
                        // The list shows one group per temperature scene, titled by number and
                        // name.
                        Assert.Equal(new[] { "1 - Winter", "2 - Zomer" }, Each(list.Items).Select(n => n.Text.TrimEnd()));
                        Assert.Empty(app.Errors);
                    }
                });
        }

        /// <summary>
        /// The controller learns the module types from the configuration the program writes (A0);
        /// after File > New the configuration and the room names are read back (a0, u1) before the
        /// schedule (m0). Writing the 1008 module bytes takes the program about 100 s.
        /// </summary>
        [Fact]
        public void TemperatureScheduleIsEditedWrittenReadBackAndAsked()
        {
            using (var standin = new StandIn())
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    using (var app = proj.Open(standin.Port))
                    {
                        var f = app.Form;
                        app.Explore(0, 0);
                        Ui.Click(f, "WriteConfigTSButton"); Assert.True(app.WaitIdle());
                        // Module C sits in grid row 2, as in the Project config, and its output
                        // data are written from the module dialog.
                        Module(app, 2, "WriteOutputTSOutputs");
                        app.Explore(1, "Temperatuur");
                        var room = Ui.Get<ComboBox>(f, "cmbTempRuimte");
                        // The room combo lists the three output names of module C taken from the
                        // project.
                        Assert.Equal(new[] { "Living", "Slaapkamer", "Badkamer" }, room.Items.Cast<string>());
                        room.SelectedIndex = 0;
                        // Picking a room before any read only warns, and the write button stays
                        // disabled until the schedule has been read.
                        Assert.StartsWith("Gegevens zijn nog niet ingelezen van module !", Dialogs.Messages.Last());
                        Assert.False(Ui.Get<ToolStripButton>(f, "WriteTempTSButton").Enabled);
                        Ui.Click(f, "ReadTempTSButton"); Assert.True(app.WaitIdle());
                        // A typed console command makes the StandIn report 21 for module C output
                        // 1; switching rooms away and back again refreshes the label.
                        standin.Type("temp C 1 21");
                        Assert.True(Ui.PumpUntil(() => standin.Saw("t1 for module C")));
                        room.SelectedIndex = 1; Assert.True(app.WaitIdle());
                        room.SelectedIndex = 0; Assert.True(app.WaitIdle());
                        Assert.Equal("21°C", Ui.Get<Label>(f, "lblTempActueel").Text);

                        // tempform and its arrays Num1, Num2, Rb, Cmb and Ch are fetched by name
                        // through Ui.Get.
                        var temp = Ui.Get<object>(f, "tempform");
                        var ends = Ui.Get<DateTimePicker[]>(temp, "Num2");
                        Ui.Get<RadioButton[]>(temp, "Rb")[0].PerformClick();                     // Monday
                        // Monday's end times are set on pickers 4 down to 0 and then 5. The next
                        // assertion shows the stored row starting with picker 5's 06:30, then
                        // 08:00 up to 22:00, as hour and minute pairs.
                        foreach (var e in new[] { new[] { 4, 22, 0 }, new[] { 3, 18, 0 }, new[] { 2, 13, 30 }, new[] { 1, 12, 0 }, new[] { 0, 8, 0 }, new[] { 5, 6, 30 } })
                            ends[e[0]].Value = DateTime.Today.AddHours(e[1]).AddMinutes(e[2]);
                        Ui.Get<ComboBox[]>(temp, "Cmb")[0].SelectedIndex = 16;                   // 21 °C
                        Ui.Get<ComboBox[]>(temp, "Cmb")[1].SelectedIndex = 13;                   // 18 °C
                        Ui.Call(Ui.Get<CheckBox[]>(temp, "Ch")[1], "OnClick", EventArgs.Empty);  // copy to Tuesday
                        var monday = "6 30 8 0 12 0 13 30 18 0 22 0";
                        // Row 2 of ModGegevens holds module C's 1008 bytes: Monday's 12 values at
                        // 4 to 15 and the copied Tuesday at 16 to 27.
                        Assert.Equal(monday + " " + monday, string.Join(" ", Enumerable.Range(4, 24).Select(i => Form1.ModGegevens[2, i])));
                        // The two temperatures sit at 676 and 677 for Monday and again at 682 and
                        // 683 for Tuesday, with zeros between.
                        Assert.Equal("21 18 0 0 0 0 21 18", string.Join(" ", Enumerable.Range(676, 8).Select(i => Form1.ModGegevens[2, i])));

                        Ui.Get<ComboBox>(f, "cmbTempAfwijking").SelectedIndex = 15; Assert.True(app.WaitIdle());   // 20
                        Ui.Click(f, "btnTempBasis"); Assert.True(app.WaitIdle());
                        // The deviation sends action 20 to output 1 and the basis button sends
                        // action 99; the StandIn must have seen both.
                        Assert.True(Ui.PumpUntil(() => standin.Saw("C1 module C output 1, action 20") && standin.Saw("C1 module C output 1, action 99")));

                        // The wait is raised to 200 s to cover the long module write.
                        Ui.Click(f, "WriteTempTSButton"); Assert.True(app.WaitIdle(200000));
                        var written = Enumerable.Range(0, 1008).Select(i => Form1.ModGegevens[2, i]).ToArray();
                        // The module is addressed by its letter in the control byte. 1009 one-byte
                        // records come back: the first must be 170 and the rest must equal the
                        // bytes the program held.
                        var frames = Peek(standin.Port, "m0", 'C', 3, 243, 1009, 1);
                        Assert.Equal(170, frames[0][0]);
                        Assert.Equal(written, frames.Skip(1).Select(r => r[0]));

                        Ui.Click(f, "mnuNew");
                        app.Explore(0, 0);
                        Ui.Click(f, "ReadConfigTSButton"); Assert.True(app.WaitIdle());
                        Module(app, 2, "ReadOutputTSOutputs");
                        app.Explore(1, "Temperatuur");
                        room.SelectedIndex = 0;
                        Ui.Click(f, "ReadTempTSButton"); Assert.True(app.WaitIdle());
                        // The read fills ModGegevens row 2 with exactly the 1008 bytes that were
                        // written.
                        Assert.Equal(written, Enumerable.Range(0, 1008).Select(i => Form1.ModGegevens[2, i]));
                        room.SelectedIndex = 1; Assert.True(app.WaitIdle());
                        room.SelectedIndex = 0; Assert.True(app.WaitIdle());
                        Ui.Get<RadioButton[]>(temp, "Rb")[1].PerformClick();                     // Tuesday
                        // Tuesday's start pickers show the times of the Monday row that was copied
                        // to it.
                        Assert.Equal("06:30 08:00 12:00 13:30 18:00 22:00", string.Join(" ", Ui.Get<DateTimePicker[]>(temp, "Num1").Select(d => d.Text)));
                        Assert.Empty(app.Errors);
                    }
                }, 400);
        }

        // ------------------------------------------------------------------ rules and error paths

        /// <summary>
        /// An end action needs its description and action unless its group is "-"; a programme
        /// without either is refused with a message and not stored.
        /// </summary>
        [Fact]
        public void AProgrammeWithAnIncompleteEndActionIsRefused()
        {
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    // Port 1 is only passed on; this test sends nothing to the controller.
                    using (var app = proj.Open(1))
                    {
                        var f = app.Form;
                        app.Explore(0, 4);
                        Ui.Click(f, "NewProgTSButton");
                        // The end group is set but its description and action are left empty.
                        Pick(f, "cmbProgGroep", "1 - -");
                        Pick(f, "cmbGroep1", "Groep 1"); Pick(f, "cmbOmschr1", "Hal"); Pick(f, "cmbActie1", "Aan"); Time(f, "dtpUur1", 7, 30);
                        Pick(f, "cmbGroep2", "Groep 1");
                        Time(f, "dtpUur2", 8, 0);
                        Pick(f, "cmbDag", "Elke dag"); Ui.Get<RadioButton>(f, "rbDag").Checked = true;
                        Ui.Click(f, "SaveProgTSButton");
                        Assert.Equal("Gegevens voor ' Einde actie ' niet correct ingevuld !", Dialogs.Messages.Last());
                        // Slot 0 still reads 255, so nothing was stored.
                        Assert.Equal(255, Form1.ProgVars[0].Nr);
                        Assert.Empty(app.Errors);
                    }
                });
        }

        /// <summary>
        /// With no controller at the address, each table write says so, ends, and keeps the table
        /// marked as not sent.
        /// </summary>
        [Fact]
        public void TableWritesWithoutAControllerReportItAndEnd()
        {
            // With nothing listening on this port, every connection attempt fails.
            int free = StandIn.FreePort();
            using (var proj = new Project())
                Ui.Run(() =>
                {
                    using (var app = proj.Open(free))
                    {
                        var f = app.Form;
                        // Each write button is paired with the EditVars index whose Max it must
                        // leave as it was: 4 scenes, 5 programmes, 6 temperature scenes, 8 scene
                        // names.
                        foreach (var w in new[] { new { Button = "WriteSferenTSButton", Flag = 4 }, new { Button = "WriteProgTSButton", Flag = 5 },
                                                  new { Button = "WriteTempsfeerTSButton", Flag = 6 }, new { Button = "WriteSferenBenaming", Flag = 8 } })
                        {
                            Dialogs.Messages.Clear();
                            // Max is set to 1 beforehand, so the check after the failed write
                            // shows that the flag was not cleared.
                            Form1.EditVars[w.Flag].Max = 1;
                            Ui.Click(f, w.Button);
                            Assert.True(app.WaitIdle(10000), w.Button);
                            // Exactly one message per button, the connection failure, with no
                            // other dialog.
                            Assert.Equal(new[] { "Geen verbinding met Max200!" }, Dialogs.Messages);
                            Assert.Equal(1, Form1.EditVars[w.Flag].Max);
                        }
                        Assert.Empty(app.Errors);
                    }
                });
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>
        /// A project folder as the program saves one: modules A relay, B dimmer, C temperature,
        /// three named outputs each in the first group of their type, the group names and the audio
        /// zone names. The program opens it at start ("start with project").
        /// </summary>
        sealed class Project : IDisposable
        {
            /// <summary>
            /// A new GUID per instance gives each test its own folder under the temp path.
            /// </summary>
            readonly string dir = Path.Combine(Path.GetTempPath(), "maxtool-project-" + Guid.NewGuid().ToString("N"));

            public Project()
            {
                Directory.CreateDirectory(dir);
                // Names for the first three outputs of modules A, B and C.
                var names = new[] { new[] { "Hal", "Keuken", "Terras" }, new[] { "Living dim", "Eetkamer dim", "Bureau dim" }, new[] { "Living", "Slaapkamer", "Badkamer" } };
                // 18 module slots: A to C with types 0 to 2, and the rest "*" with type 42.
                Save("config.xml", Enumerable.Range(0, 18).Select(m => new XElement("module",
                    new XElement("adres", m < 3 ? ((char)('A' + m)).ToString() : "*"), new XElement("type", m < 3 ? m : 42))));
                // 216 outputs, 12 per module, where i / 12 is the module and i % 12 the output. i
                // = 13 gives module 1, output 1, named "Eetkamer dim" in group 20; i = 40 gives
                // module 3, output 4, named "D5" in group 255.
                Save("modules", Enumerable.Range(0, 216).Select(i => new XElement("output",
                    new XElement("description", i / 12 < 3 && i % 12 < 3 ? names[i / 12][i % 12] : (char)('A' + i / 12) + (i % 12 + 1).ToString()),
                    new XElement("groupe", i / 12 < 3 && i % 12 < 3 ? i / 12 * 20 : 255))), "outputnames.xml");
                File.Copy(Path.Combine(App.Bin, "groupetype.xml"), Path.Combine(dir, "groupetype.xml"));
                // Eleven names, written to artsound.xml.
                Save("artsound", new[] { "Zone living", "Zone keuken", "Zone bad", "Zone slaap", "Radio", "Jazz", "Pop", "Klassiek", "Nieuws", "Rock", "Aux" }
                    .Select(n => new XElement("nr", new XElement("name", n))), "artsound.xml");
            }

            /// <summary>
            /// Wraps the items in a root element with a version attribute; the file name defaults
            /// to the root name, so config.xml is both.
            /// </summary>
            void Save(string root, IEnumerable<XElement> items, string file = null)
            {
                new XElement(root, new XAttribute("version", "1.0"), items).Save(Path.Combine(dir, file ?? root));
            }

            public App Open(int port)
            {
                // The settings callback points the program at this folder and sets startproject to
                // 1, so the project loads at start.
                return App.Start(port, s => { s.Element("path").Value = dir; s.Element("startproject").Value = "1"; });
            }

            /// <summary>
            /// Deletes the folder with everything in it.
            /// </summary>
            public void Dispose() { Directory.Delete(dir, true); }
        }

        /// <summary>Edits the first names in the name editor that the menu item opens.</summary>
        static void Names(Form f, string item, params string[] names)
        {
            // The handler is registered before the click, so it runs when the name dialog opens;
            // it waits for the grid's two columns and writes into column 1 from row 0 on.
            Dialogs.Handlers["Omschrijving"] = w =>
            {
                var grid = Ui.Get<DataGridView>(w, "dgvOmschrijving");
                Ui.PumpUntil(() => grid.Columns.Count == 2);
                for (int i = 0; i < names.Length; i++)
                {
                    grid.CurrentCell = grid.Rows[i].Cells[1];
                    if (!grid.BeginEdit(true)) break;   // read-only: the names stay as they were
                    grid.EditingControl.Text = names[i];
                    grid.EndEdit();
                }
                Ui.Click(w, "btnClose");
            };
            Ui.Click(f, item);
        }

        /// <summary>What the value dialog of the next tick picks; -1 picks nothing.</summary>
        static void Value(string combo, int index, string button = "btnOK")
        {
            // Only registers the answer; the dialog itself is opened by the next Check.
            Dialogs.Handlers["SfeerWaarde"] = w =>
            {
                if (index >= 0) Ui.Get<ComboBox>(w, combo).SelectedIndex = index;
                Ui.Click(w, button);
            };
        }

        /// <summary>Ticks or unticks a check cell as a click on it does.</summary>
        static void Check(dbiList list, dbiNodeItem node, int column)
        {
            // "1" becomes "0" and anything else becomes "1", then the list's check handler is
            // raised for that cell.
            node.SetCellText(column, node.GetCellText(column) == "1" ? "0" : "1");
            Raise(list, "OnCheckClick", typeof(CheckEventArgs), node, column);
        }

        static void DoubleClick(dbiList list, dbiNodeItem node)
        {
            // Column 0 is passed because the event args take a node and a column.
            Raise(list, "OnNodeDoubleClick", typeof(NodeDoubleClickEventArgs), node, 0);
        }

        static void Raise(dbiList list, string method, Type args, dbiNodeItem node, int column)
        {
            // The args are built through a non-public constructor taking node and column and
            // handed to the named handler; DoEvents lets the UI work this queues run before the
            // test goes on.
            var e = Activator.CreateInstance(args, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { node, column }, null);
            Ui.Call(list, method, e);
            Application.DoEvents();
        }

        static dbiNodeItem Row(dbiList list, string text)
        {
            // Searches every node of every group; First throws when no node has that text, which
            // fails the test.
            return Each(list.Items).SelectMany(g => Each(g.Nodes)).First(n => n.Text == text);
        }

        static IEnumerable<dbiNodeItem> Each(dbiNodeCollection nodes)
        {
            // Walks the collection lazily by index, in list order.
            for (int i = 0; i < nodes.Count; i++) yield return nodes[i];
        }

        static void Pick(Form f, string combo, string text)
        {
            var c = Ui.Get<ComboBox>(f, combo);
            // FindStringExact gives -1 for a missing text, which leaves nothing selected and trips
            // the assert below, naming the combo and the text.
            c.SelectedIndex = c.FindStringExact(text);
            Assert.True(c.SelectedIndex >= 0, combo + " lacks " + text);
            // Runs queued UI messages so that the selection's effects are in place before the next
            // step.
            Application.DoEvents();
        }

        static void Time(Form f, string picker, int hour, int minute)
        {
            var d = Ui.Get<DateTimePicker>(f, picker);
            // The picker is ticked so its time counts; the date part comes from today, and only
            // hour and minute are set.
            d.Checked = true;
            d.Value = DateTime.Today.AddHours(hour).AddMinutes(minute);
        }

        static void TempScene(Form f, string scene, string room, string action, string minutes)
        {
            // With minutes null the minutes Pick is skipped, and the save shows the missing-data
            // message.
            Ui.Click(f, "NewTempsfeerTSButton");
            Pick(f, "cmbTempsferenGroep", scene);
            Pick(f, "cmbGroep", "Temperatuur 1"); Pick(f, "cmbOmschr", room); Pick(f, "cmbActie", action);
            if (minutes != null) Pick(f, "cmbMinuten", minutes);
            Ui.Click(f, "SaveTempsfeerTSButton");
        }

        /// <summary>
        /// Clicks the "config" cell of a module row, then the given button of the module dialog,
        /// and leaves the dialog. Mono raises CellClick while the mouse button is down, so the
        /// dialog opens before the release, which the grid then never sees.
        /// </summary>
        static void Module(App app, int row, string button)
        {
            var grid = Ui.Get<DataGridView>(app.Form, "dgvConfigModules");
            // The dialog handler clicks the button, waits until Form1.code is empty again, then
            // leaves through ExitOutputsTSConfig.
            Dialogs.Handlers["Configuratie"] = w =>
            {
                Ui.Click(w, button);
                Ui.PumpUntil(() => Form1.code == "");
                Ui.Click(w, "ExitOutputsTSConfig");
            };
            grid.Focus();
            // Column 3 is the config cell; enter, down and click are raised in the order a real
            // click gives them, and DoEvents lets the dialog open and run the handler.
            grid.CurrentCell = grid.Rows[row].Cells[3];
            Ui.Call(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(3, row));
            Ui.Call(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(3, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Ui.Call(grid, "OnCellClick", new DataGridViewCellEventArgs(3, row));
            Application.DoEvents();
        }

        /// <summary>
        /// Reads what the stand-in holds with a read command of the program's protocol: the first
        /// count records (one per frame) from the given control byte and address.
        /// </summary>
        static byte[][] Peek(int port, string code, int ctrl, int hi, int lo, int count, int size)
        {
            // A 5 s receive timeout makes a missing frame raise an error instead of hanging the
            // test.
            using (var c = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 })
            {
                var s = c.GetStream();
                // Intro layout: byte 0 is 0xED, bytes 1 and 2 the two-character code, byte 3 the
                // control byte, bytes 4 and 5 the address high and low, bytes 14 and 15 0xAF, and
                // all the rest 0xFF. For "s0" with 0xA0, 0x20, 0x00 the bytes begin ED 73 30 A0 20
                // 00.
                var intro = Enumerable.Repeat((byte)0xFF, 16).ToArray();
                intro[0] = 0xED; intro[1] = (byte)code[0]; intro[2] = (byte)code[1];
                intro[3] = (byte)ctrl; intro[4] = (byte)hi; intro[5] = (byte)lo; intro[14] = intro[15] = 0xAF;
                s.Write(intro, 0, 16);
                var records = new byte[count][];
                for (int r = 0; r < count; r++)
                {
                    var frame = new byte[32];
                    // Read may return part of a frame, so the loop fills all 32 bytes; only the
                    // first size bytes are kept.
                    for (int got = 0; got < 32;) got += s.Read(frame, got, 32 - got);
                    records[r] = frame.Take(size).ToArray();
                }
                return records;
            }
        }

        /// <summary>
        /// Joins the first n bytes as decimals, for example "0 65 0 1".
        /// </summary>
        static string Join(byte[] record, int n) { return string.Join(" ", record.Take(n)); }

        /// <summary>
        /// Decodes a name record as ASCII and drops the trailing blanks.
        /// </summary>
        static string Text(byte[] record) { return System.Text.Encoding.ASCII.GetString(record).TrimEnd(); }
    }
}

/*
 * Drives the TempUser grid and the modal dialogs it opens for sensor ids, the week schedule, a
 * valve and the pumps, with StandIn playing the controller where one is needed. Each dialog is
 * answered by a handler registered in Dialogs.Handlers before the click that shows it. The steps
 * run through Modal.Later, and Modal.Failure is rethrown after the modal call returns. The
 * round-trip test writes, overwrites Form1's static records by hand and reads back, so the asserts
 * after the read check restored values. Other tests feed status bytes straight into
 * TempFromMaxTonen, run an id scan against a port with no listener, and check which typed ids and
 * names are refused.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MaxTool.MaxTemp;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// Settings › Temperatuur: the Max heating rooms edited through the grid and its dialogs,
    /// written (T2), read back (t2) and their status read (t3) over LAN.
    /// </summary>
    public class TemperatureTests
    {
        /// <summary>Relay module A with two valve outputs in group 0 ("Groep 1").</summary>
        internal static void TwoValves()
        {
            // Module A, type 0, is a relay module. Its outputs 0 and 1 are the ones the valve and
            // pump dialogs pick later, and 'A' reads back as address 65.
            Form1.ConfigVars[0].Adres = 'A';
            Form1.ConfigVars[0].Type = 0;
            Form1.UitgangVars[0].Omschrijving = "Klep living";
            Form1.UitgangVars[0].Groep = 0;
            Form1.UitgangVars[1].Omschrijving = "Klep keuken";
            Form1.UitgangVars[1].Groep = 0;
        }

        [Fact]
        public void RoomsEditedInTheirDialogsAreWrittenAndReadBack()
        {
            Ui.Run(() =>
            {
                using (var ctl = new StandIn())
                using (var app = App.Start(ctl.Port))
                {
                    TwoValves();
                    Modal.Failure = null;
                    // Each wire line gives an id in hex and a channel. The asserts after the
                    // dialogs expect the first stored as the room's temperature id (0x28, 0xA1 …
                    // 0x07, channel 0) and the second as its led id (0x12, channel 1).
                    ctl.Type("wire 28A1B2C3D4E5F607 0");
                    ctl.Type("wire 12F0E1D2C3B4A596 1");
                    app.Explore(0, 5);
                    var tu = Ui.Get<TempUser>(app.Form, "TempUser");
                    var g = tu.dgvOverzicht;
                    // Enter takes column, row and text: column 1 is the name, 2 the group and 6
                    // the offset, whose "+0.5°C" is expected back as Afw 35.
                    Ui.Enter(g, 1, 0, "Living");
                    Ui.Enter(g, 2, 0, "Temperatuur 1");
                    Ui.Enter(g, 6, 0, "+0.5°C");
                    Ui.Enter(g, 1, 1, "Keuken");
                    Ui.Enter(g, 2, 1, "Temperatuur 2");

                    // Handlers are keyed by form name and set before the cell click that shows the
                    // form. Column 3 of row 0 opens the id dialog, which scans and accepts.
                    Dialogs.Handlers["frmID"] = f => Modal.Later(f, () =>
                    {
                        Ui.Click(f, "btnScan");
                        Ui.Click(f, "btnOK");
                    });
                    Ui.Call(tu, "dgvOverzicht_CellClick", g, new DataGridViewCellEventArgs(3, 0));

                    Dialogs.Handlers["frmInstelling"] = f => Modal.Later(f, () =>
                    {
                        var rb = Ui.Get<RadioButton[]>(f, "Rb");
                        Ui.Call(f, "rb_Click", rb[0], EventArgs.Empty);                 // Monday
                        // Num1[1] and Cmb[1] are Monday's second period, 09:30 and index 165,
                        // which are expected back as P2h 9, P2m 30 and T2 165.
                        Ui.Get<DateTimePicker[]>(f, "Num1")[1].Value = DateTime.Today.AddHours(9.5);
                        Ui.Get<ComboBox[]>(f, "Cmb")[1].SelectedIndex = 165;              // 21,5°C
                        // Ticking Tuesday and Keuken, then pressing btnCopy, copies Monday. The
                        // read-back values show the copy kept even though the dialog closes
                        // through btnCancel.
                        Ui.Call(f, "ch_Click", Ui.Get<CheckBox[]>(f, "Ch")[1], EventArgs.Empty);  // to Tuesday
                        var copy = Ui.Get<CheckedListBox>(f, "chlbCopy");
                        copy.SetItemChecked(copy.Items.IndexOf("Keuken"), true);             // a click checks, then selects
                        copy.SelectedIndex = copy.Items.IndexOf("Keuken");
                        Ui.Click(f, "btnCopy");
                        Ui.Click(f, "btnCancel");
                    });
                    Ui.Call(tu, "dgvOverzicht_CellClick", g, new DataGridViewCellEventArgs(4, 0));

                    Dialogs.Handlers["frmKlep"] = f => Modal.Later(f, () =>
                    {
                        Ui.Get<ComboBox>(f, "cmbGroep").SelectedItem = "Groep 1";
                        Ui.Get<ComboBox>(f, "cmbUitgang").SelectedItem = "Klep keuken";
                        Ui.Get<ComboBox>(f, "cmbPomp").SelectedIndex = 1;
                        Ui.Click(f, "btnOK");
                    });
                    // Column 5 of row 1 opens the valve dialog for Keuken. "Klep keuken" is output
                    // 1 of module A and reads back in TempKlepVars[1] as 65, 1; pump 1 lands in
                    // TempDivVars[1].Pomp.
                    Ui.Call(tu, "dgvOverzicht_CellClick", g, new DataGridViewCellEventArgs(5, 1));

                    Dialogs.Handlers["frmPompen"] = f => Modal.Later(f, () =>
                    {
                        Ui.Get<ComboBox>(f, "cmbGroepP1").SelectedItem = "Groep 1";
                        Ui.Get<ComboBox>(f, "cmbUitgangP1").SelectedItem = "Klep living";
                        Ui.Click(f, "btnOK");
                    });
                    // The pump dialog's "Klep living" is output 0 of module A and reads back in
                    // TempKlepVars[24].
                    Ui.Click(tu, "btnPompen");
                    Ui.Get<ComboBox>(tu, "cmbInterval").SelectedIndex = 9;
                    // The steps ran inside each dialog's own modal loop, so a failure in any of
                    // the four is only rethrown here.
                    if (Modal.Failure != null) throw Modal.Failure;

                    Assert.Equal(new byte[] { 0x28, 0xA1, 0x07, 0 }, new[] { Form1.TempIDVars[0].ID1, Form1.TempIDVars[0].ID2, Form1.TempIDVars[0].ID8, Form1.TempIDVars[0].Ch });
                    Assert.Equal(new byte[] { 0x12, 1 }, new[] { Form1.TempLedIDVars[0].ID1, Form1.TempLedIDVars[0].Ch });

                    Ui.Click(tu, "WriteMax");
                    Assert.True(app.WaitIdle());
                    Assert.True(ctl.Saw("T2 write: 416 record(s) stored at A2:0000-147F"));

                    // Each line spoils one value the write stored, and the read must restore all
                    // of them. This includes Keuken's Tuesday at index 7 + 1, with seven days per
                    // room.
                    Form1.TempOmsVars[1].Name = "x";
                    Form1.TempOmsVars[0].Group = 255;
                    Form1.TempIDVars[0].ID2 = 0;
                    Form1.TempDivVars[0].Afw = 30;
                    Form1.TempKlepVars[1].Adres = 255;
                    Form1.TempKlepVars[24].Adres = 255;
                    Form1.TempPeriodesVars[7 + 1].P2m = 0;
                    Form1.TempTempVars[7 + 1].T2 = 0;
                    Ui.Click(tu, "ReadMax");
                    Assert.True(app.WaitIdle());

                    Assert.Equal("Keuken         ", Form1.TempOmsVars[1].Name);   // read back padded to 15
                    Assert.Equal(41, Form1.TempOmsVars[1].Group);
                    Assert.Equal(40, Form1.TempOmsVars[0].Group);
                    Assert.Equal(0xA1, Form1.TempIDVars[0].ID2);
                    Assert.Equal(35, Form1.TempDivVars[0].Afw);
                    Assert.Equal(1, Form1.TempDivVars[1].Pomp);
                    Assert.Equal(new byte[] { 65, 1 }, new[] { Form1.TempKlepVars[1].Adres, Form1.TempKlepVars[1].Uitgang });
                    Assert.Equal(new byte[] { 65, 0 }, new[] { Form1.TempKlepVars[24].Adres, Form1.TempKlepVars[24].Uitgang });
                    // Record 27's address holds the interval, and 10 is the chosen index 9 plus
                    // one.
                    Assert.Equal(10, Form1.TempKlepVars[27].Adres);
                    // Monday of room 1 was copied to its Tuesday and to all days of room 2.
                    Assert.Equal(new byte[] { 9, 30, 165 }, new[] { Form1.TempPeriodesVars[1].P2h, Form1.TempPeriodesVars[1].P2m, Form1.TempTempVars[1].T2 });
                    Assert.Equal(new byte[] { 9, 30, 165 }, new[] { Form1.TempPeriodesVars[7 + 1].P2h, Form1.TempPeriodesVars[7 + 1].P2m, Form1.TempTempVars[7 + 1].T2 });
                    // The grid is refilled from the records read, so row 0 shows group 40 by name
                    // again.
                    Assert.Equal("Temperatuur 1", g.Rows[0].Cells[2].Value);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void StatusShowsEachRoomsTemperatureSetpointAndLed()
        {
            Ui.Run(() =>
            {
                using (var ctl = new StandIn())
                using (var app = App.Start(ctl.Port))
                {
                    ctl.Type("sensor 1 21.5");
                    ctl.Type("sensor 2 -3");
                    ctl.Type("setpoint 1 21");
                    Assert.True(Ui.PumpUntil(() => ctl.Saw("t3 room 1 setpoint")));
                    app.Explore(0, 5);
                    var tu = Ui.Get<TempUser>(app.Form, "TempUser");
                    Ui.Click(tu, "btnStatus");
                    Assert.True(app.WaitIdle());
                    var rows = tu.dgvOverzicht.Rows;
                    // A reading with a fraction shows one decimal after a comma, -3 shows none,
                    // and a room without a sensor shows "-". The setpoint 21 shows as "21,0°C".
                    Assert.Equal(new object[] { "21,5°C", "-3°C", "-" }, new[] { rows[0].Cells["actueel"].Value, rows[1].Cells["actueel"].Value, rows[2].Cells["actueel"].Value });
                    Assert.Equal(new object[] { "21,0°C", "-" }, new[] { rows[0].Cells["gevraagd"].Value, rows[1].Cells["gevraagd"].Value });
                    Assert.Equal("-", rows[0].Cells["led"].Value);
                    Assert.True(ctl.Saw("t3 room status read"));
                    Assert.Empty(app.Errors);
                }
            });
        }

        /// <summary>
        /// The status bytes 254, 253 and 252 of a sensor, and 85 whole degrees, are shown by name,
        /// not as a fraction.
        /// </summary>
        [Fact]
        public void SensorFaultStatesAreShownByName()
        {
            // No controller is needed, because TempFromMaxTonen is called directly with 24 rooms
            // of readings (two bytes each, so 48), setpoints and leds.
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    app.Explore(0, 5);
                    var tu = Ui.Get<TempUser>(app.Form, "TempUser");
                    var act = new int[48];
                    // Rooms 0 to 2 carry a status byte in the first byte of their pair. Room 3 has
                    // 85 in its second byte and shows the same text as 253.
                    act[0] = 254; act[2] = 253; act[4] = 252; act[6] = 5; act[7] = 85;
                    var led = Enumerable.Repeat(240, 24).ToArray();
                    // A led byte of 67 is shown as the char 'C', and 255 as "No Led config".
                    led[0] = 67; led[1] = 255;
                    Ui.Call(tu, "TempFromMaxTonen", act, Enumerable.Repeat(254, 24).ToArray(), led);
                    var rows = tu.dgvOverzicht.Rows;
                    Assert.Equal(new object[] { "No ID's on this 1-Wire", "Temp control not OK", "Wrong ID or Ch", "Temp control not OK" },
                                 Enumerable.Range(0, 4).Select(i => rows[i].Cells["actueel"].Value));
                    Assert.Equal(new object[] { 'C', "No Led config" }, new[] { rows[0].Cells["led"].Value, rows[1].Cells["led"].Value });
                }
            });
        }

        /// <summary>
        /// An id scan that finds no controller says so and clears the busy code, so later jobs run.
        /// </summary>
        [Fact]
        public void AnIdScanWithoutAControllerReportsItAndLeavesTheProgramFree()
        {
            // Nothing listens on a free port, so the scan inside the id dialog finds no
            // controller.
            int port = StandIn.FreePort();
            Ui.Run(() =>
            {
                using (var app = App.Start(port))
                {
                    app.Explore(0, 5);
                    var tu = Ui.Get<TempUser>(app.Form, "TempUser");
                    Dialogs.Handlers["frmID"] = f => Modal.Later(f, () =>
                    {
                        Ui.Click(f, "btnScan");
                        Ui.Click(f, "btnCancel");
                    });
                    Ui.Call(tu, "dgvOverzicht_CellClick", tu.dgvOverzicht, new DataGridViewCellEventArgs(3, 0));
                    Assert.Contains("Geen verbinding met Max200!", Dialogs.Messages);
                    // An empty Form1.code shows that the scan released the busy code after
                    // reporting.
                    Assert.Equal("", Form1.code);
                }
            });
        }

        /// <summary>
        /// A sensor id that is no hex number is refused with a message and not stored; a room name
        /// typed below an unnamed room is not kept, so the names stay filled from the top.
        /// </summary>
        [Fact]
        public void WrongIdsAndNamesWithAGapAboveAreNotStored()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    app.Explore(0, 5);
                    var tu = Ui.Get<TempUser>(app.Form, "TempUser");
                    bool keptOpen = false;
                    Dialogs.Handlers["frmID"] = f => Modal.Later(f, () =>
                    {
                        Ui.Enter(Ui.Get<DataGridView>(f, "dgvID"), 2, 0, "ZZ");
                        Ui.Click(f, "btnOK");
                        // DialogResult still None after OK shows the form refused to close on the
                        // bad id.
                        keptOpen = f.DialogResult == DialogResult.None;
                        Ui.Enter(Ui.Get<DataGridView>(f, "dgvID"), 1, 0, "");            // an emptied cell is refused too
                        Ui.Click(f, "btnOK");
                        Ui.Click(f, "btnCancel");
                    });
                    Ui.Call(tu, "dgvOverzicht_CellClick", tu.dgvOverzicht, new DataGridViewCellEventArgs(3, 0));
                    // Both refusals are shown from inside the modal steps, so the test pumps until
                    // each message has arrived.
                    Assert.True(Ui.PumpUntil(() => Dialogs.Messages.Count > 0));
                    Assert.True(Ui.PumpUntil(() => Dialogs.Messages.Count > 1));
                    Assert.Equal("ID nummer van Temperatuur niet correct !", Dialogs.Messages[0]);
                    Assert.Equal(Dialogs.Messages[0], Dialogs.Messages[1]);
                    // ID1 still 255 shows no part of the bad id was stored.
                    Assert.Equal(255, Form1.TempIDVars[0].ID1);
                    Assert.True(keptOpen);

                    // Rows 0 and 1 have no name, so a name on row 2 is dropped and the record
                    // keeps "-", while a name on row 0 is kept.
                    Ui.Enter(tu.dgvOverzicht, 1, 2, "Bureau");
                    Assert.Equal("-", Form1.TempOmsVars[2].Name);
                    Ui.Enter(tu.dgvOverzicht, 1, 0, "Living");
                    Assert.Equal("Living", Form1.TempOmsVars[0].Name);
                }
            });
        }
    }
}

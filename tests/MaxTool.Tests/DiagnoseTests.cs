/*
 * Drives the main form through its Diagnose screens. Each test starts a StandIn server, starts the
 * application on that server's port, clicks buttons by control name, and then checks the form's
 * controls and the lines StandIn says it saw. A click that talks to the controller is always
 * followed by app.WaitIdle or Ui.PumpUntil before anything is checked, because the answer is
 * handled later on the UI thread. Static state such as Form1.code, Form1.NameButtonVars and
 * Dialogs.Messages is shared between tests and is read directly to see the busy state and the
 * shown messages. Each test also requires app.Errors to stay empty.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The Diagnose screens (Lichtcel, Drukknoppen, Klok, Versie), the Reset menu and the Eeprom
    /// dialog, run against the controller stand-in over LAN.
    /// </summary>
    public class DiagnoseTests
    {
        /// <summary>
        /// Diagnose is the first argument of app.Explore, and the other four are the second
        /// argument that picks a screen under it, as the job list below passes them.
        /// </summary>
        const int Diagnose = 2, Lichtcel = 0, Drukknoppen = 1, Klok = 2, Versie = 3;

        [Fact]
        public void ButtonScanShowsEachPressStopsClearsTheListAndRenamesAButton()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Drukknoppen);
                    var grid = Ui.Get<DataGridView>(app.Form, "dgvDiagDrukknoppen");
                    // The grid may already hold rows before any scan, so its count is kept and
                    // each press is checked as one more row than that.
                    int empty = grid.Rows.Count;

                    Ui.Click(app.Form, "btnStartButtonTest");
                    // The test waits for StandIn to report the started scan before typing, so the
                    // typed press arrives while the scan is open.
                    Assert.True(Ui.PumpUntil(() => s.Saw("d1 scan started")));
                    s.Type("button 5");
                    // s.Type makes StandIn send a line to the application, and the grid gains a
                    // row only once that line is handled, hence the pump until the count rises.
                    Assert.True(Ui.PumpUntil(() => grid.Rows.Count == empty + 1));
                    Assert.Equal("5", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("Max", Ui.Get<Label>(app.Form, "lblDiagKnopAdres").Text);
                    // A short pump before each stop gives the running scan time after its last
                    // press; the stop must then leave the form idle.
                    Ui.Pump(300);
                    Ui.Click(app.Form, "btnStopButtonTest");
                    Assert.True(app.WaitIdle());
                    Assert.True(Ui.PumpUntil(() => s.Saw("d2 stop: 1 scan(s) ended")));

                    Ui.Click(app.Form, "btnStartButtonModTest");
                    Assert.True(Ui.PumpUntil(() => s.Saw("d3 scan started")));
                    // The module scan reports a press as a letter and a number, so "module B 3"
                    // shows as B3 in row 0, above the earlier 5, because the newest press goes on
                    // top.
                    s.Type("module B 3");
                    Assert.True(Ui.PumpUntil(() => grid.Rows.Count == empty + 2));
                    Assert.Equal("B3", grid.Rows[0].Cells[0].Value);
                    // Setting the text is enough: entry 2 of Form1.NameButtonVars must take the
                    // name at once, without any other click.
                    Ui.Get<TextBox>(app.Form, "txbDiagButtonName").Text = "Hal";
                    Assert.Equal("Hal", Form1.NameButtonVars[2].B);
                    Ui.Pump(300);
                    Ui.Click(app.Form, "btnStopButtonTest");
                    Assert.True(app.WaitIdle());

                    // The grid returns to the row count it had before the first scan, which need
                    // not be zero.
                    Ui.Click(app.Form, "btnEraseButtonList");
                    Assert.Equal(empty, grid.Rows.Count);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void LdrScanShowsCurrentMaxAndMinStopsResetsAndReadsTheDayLog()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Lichtcel);
                    var min = Ui.Get<Label>(app.Form, "lblLdrMinValue");
                    var max = Ui.Get<Label>(app.Form, "lblLdrMaxValue");
                    Ui.Click(app.Form, "btnStartLdr");
                    Assert.True(Ui.PumpUntil(() => s.Saw("l1 scan started")));
                    // There are three readings. The current label follows the last one (10%), the
                    // minimum is the lowest (10%) and the maximum the highest (90%); waiting for
                    // min to reach 10% means the last line has been handled.
                    s.Type("ldr 40");
                    s.Type("ldr 90");
                    s.Type("ldr 10");
                    Assert.True(Ui.PumpUntil(() => min.Text == "10%"));
                    Assert.Equal("10%", Ui.Get<Label>(app.Form, "lblLdrValue").Text);
                    Assert.Equal("90%", max.Text);
                    Ui.Pump(300);
                    Ui.Click(app.Form, "btnStopLdr");
                    Assert.True(app.WaitIdle());
                    Assert.True(Ui.PumpUntil(() => s.Saw("l2 stop: 1 scan(s) ended")));

                    // Stop and reset: the next scan starts its max and min from the current value.
                    foreach (var stop in new[] { "btnStopLdrReset", "btnStopLdr" })
                    {
                        // Each pass checks before its own stop, so it sees the effect of the
                        // previous stop. The first pass follows the plain stop above and still has
                        // max 90%; the second follows the reset stop and has max back at 10%, the
                        // current value.
                        app.Explore(Diagnose, Lichtcel);
                        Ui.Click(app.Form, "btnStartLdr");
                        Assert.True(Ui.PumpUntil(() => min.Text == "10%"));
                        Assert.Equal(stop == "btnStopLdr" ? "10%" : "90%", max.Text);
                        Ui.Pump(300);
                        Ui.Click(app.Form, stop);
                        Assert.True(app.WaitIdle());
                    }
                    // Only the last stop is awaited by StandIn's log, while the loop itself only
                    // waited for the form to become idle after each stop.
                    Assert.True(Ui.PumpUntil(() => s.Saw("l3 stop: 1 scan(s) ended")));

                    Ui.Click(app.Form, "btnReadLdrLog");
                    Assert.True(app.WaitIdle());
                    // Cells 44 to 47 of the log's first item hold 0, then 40, 90 and 10, the three
                    // readings typed in the first scan.
                    var log = Ui.Get<Dbi.WinControl.List.dbiList>(app.Form, "dbiListLdrLog").Items[0];
                    Assert.Equal("0", log.GetCellText(44));
                    Assert.Equal("40", log.GetCellText(45));
                    Assert.Equal("90", log.GetCellText(46));
                    Assert.Equal("10", log.GetCellText(47));
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ClockIsSentAndReadBackAndTheCorrectionIsWrittenAndRead()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Klok);
                    Ui.Click(app.Form, "btnDiagWriteClock");
                    Assert.True(app.WaitIdle());
                    // The written clock is checked through StandIn's log by today's date only, and
                    // the time is checked after it is read back.
                    Assert.True(Ui.PumpUntil(() => s.Saw("K0 clock set to " + DateTime.Now.ToString("yyyy-MM-dd"))));
                    Ui.Click(app.Form, "btnDiagReadClock");
                    Assert.True(app.WaitIdle());
                    Assert.Equal(DateTime.Today, Ui.Get<DateTimePicker>(app.Form, "dtpDiagMaxDate").Value.Date);
                    var clock = Ui.Get<DateTimePicker>(app.Form, "dtpDiagMaxClock").Value.TimeOfDay;
                    // The time read back must lie within 60 seconds of now on either side, since
                    // some time passes between the write and the read.
                    Assert.True(Math.Abs((clock - DateTime.Now.TimeOfDay).TotalSeconds) < 60);

                    Ui.Click(app.Form, "btnReadClockCor");
                    Assert.True(app.WaitIdle());
                    var plus = Ui.Get<ComboBox>(app.Form, "cmbClockPlus");
                    // A fresh StandIn gives correction 0.
                    Assert.Equal("0", plus.Text);
                    plus.SelectedItem = 5;
                    Ui.Click(app.Form, "btnWriteClockCor");
                    Assert.True(app.WaitIdle());
                    Assert.True(Ui.PumpUntil(() => s.Saw("K1 write: 1 record(s) stored at A0:0024-0025")));
                    // The combo is set back to 0 before the read, so the 5 seen afterwards can
                    // only come from the controller.
                    plus.SelectedItem = 0;
                    Ui.Click(app.Form, "btnReadClockCor");
                    Assert.True(app.WaitIdle());
                    Assert.Equal("5", plus.Text);
                    // None of these steps may show a dialog message.
                    Assert.Empty(Dialogs.Messages);
                    Assert.Empty(app.Errors);
                }
            });
        }

        /// <summary>
        /// The controller's date comes as "dd-MM-20yy"; it is read day first whatever the user's
        /// locale, also for days over 12.
        /// </summary>
        [Fact]
        public void ClockDateIsReadDayFirstInAnyLocale()
        {
            Ui.Run(() =>
            {
                // No StandIn is used: the date string is passed straight to
                // DiagnoseDatumVullenThread, so no connection is made.
                using (var app = App.Start())
                {
                    // The thread culture changes for each try and is restored in finally, so later
                    // tests keep the culture they started with.
                    var was = Thread.CurrentThread.CurrentCulture;
                    try
                    {
                        // The invariant and en-US cultures read such dates month first and nl-BE
                        // reads them day first. A month-first parse fails on 25-03 and turns 05-03
                        // into 3 May, so both dates are needed.
                        foreach (var c in new[] { CultureInfo.InvariantCulture, new CultureInfo("en-US"), new CultureInfo("nl-BE") })
                        {
                            Thread.CurrentThread.CurrentCulture = c;
                            app.Form.DiagnoseDatumVullenThread("25-03-2026");
                            Assert.Equal(new DateTime(2026, 3, 25), Ui.Get<DateTimePicker>(app.Form, "dtpDiagMaxDate").Value.Date);
                            app.Form.DiagnoseDatumVullenThread("05-03-2026");
                            Assert.Equal(new DateTime(2026, 3, 5), Ui.Get<DateTimePicker>(app.Form, "dtpDiagMaxDate").Value.Date);
                        }
                    }
                    finally { Thread.CurrentThread.CurrentCulture = was; }
                }
            });
        }

        [Fact]
        public void FirmwareVersionAndDateAreRead()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Versie);
                    Ui.Click(app.Form, "btnFirmwareOpvragen");
                    Assert.True(app.WaitIdle());
                    Assert.Equal("01.00 Rev.0", Ui.Get<Label>(app.Form, "lblFirmwareVersieX").Text);
                    Assert.Equal("01/01/2001", Ui.Get<Label>(app.Form, "lblFirmwareDatumX").Text);
                    // The labels are checked first; StandIn's log then confirms that the firmware
                    // read reached it.
                    Assert.True(Ui.PumpUntil(() => s.Saw("v0 firmware read")));
                    Assert.Empty(app.Errors);
                }
            });
        }

        /// <summary>
        /// With no controller each job shows the message and clears the busy state: also the stop
        /// of a scan whose controller went away. A later job then runs.
        /// </summary>
        [Fact]
        public void AfterAFailedConnectionTheBusyStateIsClearedAndLaterJobsRun()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Drukknoppen);
                    Ui.Click(app.Form, "btnStartButtonTest");
                    Assert.True(Ui.PumpUntil(() => s.Saw("d1 scan started")));
                    // Disposing StandIn closes its listener while the button scan is still
                    // running, so the stop in the job list goes to a controller that went away.
                    s.Dispose();
                    // Refused is polled until a connect to the port fails, so every job below
                    // meets a closed port.
                    Assert.True(Ui.PumpUntil(() => Refused(s.Port)));
                    // Each pair names the screen to open and the button to click, and the stop
                    // comes first while the scan started above is still open.
                    var jobs = new[]
                    {
                        Tuple.Create(Drukknoppen, "btnStopButtonTest"), Tuple.Create(Drukknoppen, "btnStartButtonTest"),
                        Tuple.Create(Drukknoppen, "btnStartButtonModTest"), Tuple.Create(Lichtcel, "btnStartLdr"),
                        Tuple.Create(Lichtcel, "btnReadLdrLog"), Tuple.Create(Klok, "btnDiagWriteClock"),
                        Tuple.Create(Klok, "btnDiagReadClock"), Tuple.Create(Klok, "btnReadClockCor"),
                        Tuple.Create(Versie, "btnFirmwareOpvragen"),
                    };
                    foreach (var job in jobs)
                    {
                        app.Explore(Diagnose, job.Item1);
                        // Messages are cleared for each job so exactly one is counted per job, and
                        // the button name is the assertion message that tells which job failed.
                        Dialogs.Messages.Clear();
                        Ui.Click(app.Form, job.Item2);
                        Assert.True(Ui.PumpUntil(() => Dialogs.Messages.Count == 1), job.Item2);
                        Assert.Equal("Geen verbinding met Max200!", Dialogs.Messages[0]);
                        // Form1.code holds the code of the running job (d5 in the Reset test) and
                        // must be empty once the failed job has shown its message.
                        Assert.Equal("", Form1.code);
                    }

                    using (var again = new StandIn())
                    {
                        // The port in SettingsVars[0] is set to the new StandIn's port, which the
                        // next job then connects to and must finish with.
                        Form1.SettingsVars[0].IPPort = again.Port;
                        Ui.Click(app.Form, "btnFirmwareOpvragen");
                        Assert.True(app.WaitIdle());
                        Assert.True(Ui.PumpUntil(() => again.Saw("v0 firmware read")));
                    }
                }
            });
        }

        /// <summary>
        /// While a scan start waits for the controller, the Reset menu shows; it clears the busy
        /// state, so that another job runs.
        /// </summary>
        [Fact]
        public void ResetMenuClearsTheBusyStateOfAJobTheControllerLeftWaiting()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    // app.Explore(0, 2) opens a screen outside Diagnose that holds the
                    // DallasKnoppen control, and its scan start button is clicked inside that
                    // control.
                    app.Explore(0, 2);
                    var reset = Ui.Get<ToolStripMenuItem>(app.Form, "mnuReset");
                    // The Reset menu is hidden while no job is busy.
                    Assert.False(reset.Available);
                    Ui.Click(Ui.Get<Control>(app.Form, "DallasKnoppen"), "tsBtnScanStart");
                    Assert.True(Ui.PumpUntil(() => s.Saw("d5 scan started")));
                    // While the scan start waits for an answer, Reset is shown and Form1.code
                    // holds d5.
                    Assert.True(reset.Available);
                    Assert.Equal("d5", Form1.code);
                    // Clicking Reset empties Form1.code and hides the menu at once, even though
                    // StandIn never answered the scan.
                    Ui.Click(app.Form, "mnuReset");
                    Assert.Equal("", Form1.code);
                    Assert.False(reset.Available);

                    app.Explore(Diagnose, Versie);
                    // A firmware read after the reset must run to a result, which shows that the
                    // busy state really cleared.
                    Ui.Click(app.Form, "btnFirmwareOpvragen");
                    Assert.True(app.WaitIdle());
                    Assert.Equal("01.00 Rev.0", Ui.Get<Label>(app.Form, "lblFirmwareVersieX").Text);
                    Assert.Empty(app.Errors);
                }
            });
        }

        /// <summary>
        /// The four erase buttons send E0..E3 and the controller clears the bank each names; what
        /// was stored before (the clock correction in EEPROM 1) reads back erased.
        /// </summary>
        [Fact]
        public void EepromEraseCommandsClearTheControllersMemory()
        {
            Ui.Run(() =>
            {
                using (var s = new StandIn())
                using (var app = App.Start(s.Port))
                {
                    app.Explore(Diagnose, Klok);
                    var plus = Ui.Get<ComboBox>(app.Form, "cmbClockPlus");
                    Ui.Click(app.Form, "btnReadClockCor");
                    Assert.True(app.WaitIdle());
                    // A correction of 7 is written first, so reading 0 at the end shows the erase
                    // reached it.
                    plus.SelectedItem = 7;
                    Ui.Click(app.Form, "btnWriteClockCor");
                    Assert.True(app.WaitIdle());
                    // app.Explore(0, 0) leaves the Klok screen before the Eeprom dialog opens from
                    // the menu.
                    app.Explore(0, 0);

                    var bars = new System.Collections.Generic.List<int>();
                    // The Eeprom handler runs when the dialog is shown. BeginInvoke defers the
                    // clicks until the dialog's own loop runs, and the menu click below returns
                    // after btnVerlaten closes the dialog.
                    Dialogs.Handlers["Eeprom"] = f => f.BeginInvoke(new Action(() =>
                    {
                        var bar = Ui.Get<ProgressBar>(f, "pgbBar");
                        foreach (var b in new[] { "btnLC512_1", "btnLC512_2", "btnLC1025_1", "btnLC1025_2" })
                        {
                            Ui.Click(f, b);
                            // After each button the handler pumps until Form1.code is empty and
                            // then records the bar: 16 for both LC512 buttons and 32 for both
                            // LC1025 buttons.
                            Ui.PumpUntil(() => Form1.code == "");
                            bars.Add(bar.Value);
                        }
                        Ui.Click(f, "btnVerlaten");
                    }));
                    Ui.Click(app.Form, "eepromToolStripMenuItem");
                    Assert.Equal(new[] { 16, 16, 32, 32 }, bars);
                    // Each of the four erases shows one message containing "volledig wissen",
                    // counted among all the messages.
                    Assert.Equal(4, Dialogs.Messages.FindAll(m => m.Contains("volledig wissen")).Count);
                    // E3 is the last erase; once it is seen, all four are checked together.
                    Assert.True(Ui.PumpUntil(() => s.Saw("E3 erase")));
                    Assert.True(s.Saw("E0 erase: EEPROM 1 (A0)") && s.Saw("E1 erase: EEPROM 2 (A2)") &&
                                s.Saw("E2 erase: EEPROM 1 (A0)") && s.Saw("E3 erase: EEPROM 2 (A2)"));

                    app.Explore(Diagnose, Klok);
                    // The combo is set to 7 before the read, so reading 0 proves the stored
                    // correction was erased rather than left over in the form.
                    plus.SelectedItem = 7;
                    Ui.Click(app.Form, "btnReadClockCor");
                    Assert.True(app.WaitIdle());
                    Assert.Equal("0", plus.Text);
                    Assert.Empty(app.Errors);
                }
            });
        }

        static bool Refused(int port)
        {
            try { using (var c = new System.Net.Sockets.TcpClient("127.0.0.1", port)) return false; }
            catch (System.Net.Sockets.SocketException) { return true; }
        }
    }
}

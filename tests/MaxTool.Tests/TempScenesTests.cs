using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbi.WinControl;
using MaxTool.MaxTemp;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// Settings › Tempsferen: the Max temperature scenes and their names edited, written (T4, N3)
    /// and read back (t4, n3) over LAN.
    /// </summary>
    public class TempScenesTests
    {
        /// <summary>
        /// Adds one scene row. Minutes 0 ticks chbMinuten, a positive count picks index minutes / 5
        /// - 1 (60 gives 11), and a negative count leaves the minutes unset.
        /// </summary>
        static void Scene(TempSferen ts, int scene, string group, string room, int action, int minutes)
        {
            Ui.Click(ts, "tsbNew");
            ts.cmbTempsferenGroep.SelectedIndex = scene;
            ts.cmbGroep.SelectedItem = group;
            ts.cmbOmschr.SelectedItem = room;
            Ui.Get<ComboBox>(ts, "cmbActie").SelectedIndex = action;
            if (minutes == 0) Ui.Get<CheckBox>(ts, "chbMinuten").Checked = true;
            else if (minutes > 0) ts.cmbMinuten.SelectedIndex = minutes / 5 - 1;
            Ui.Click(ts, "tsbApply");
        }

        [Fact]
        public void ScenesAndTheirNamesAreWrittenAndReadBack()
        {
            Ui.Run(() =>
            {
                using (var ctl = new StandIn())
                using (var app = App.Start(ctl.Port))
                {
                    // Rooms 0 and 1 get names and groups before the panel opens; groups 40 and 41
                    // are the ones offered as "Temperatuur 1" and "Temperatuur 2".
                    Form1.TempOmsVars[0].Name = "Living"; Form1.TempOmsVars[0].Group = 40;
                    Form1.TempOmsVars[1].Name = "Keuken"; Form1.TempOmsVars[1].Group = 41;
                    app.Explore(0, 6);
                    var ts = Ui.Get<TempSferen>(app.Form, "TempSferen");

                    Scene(ts, 0, "Temperatuur 1", "Living", 160, -1);         // no minutes chosen: refused
                    Assert.Equal(new[] { "Gegevens niet correct ingevuld !" }, Dialogs.Messages);
                    // Nr still 255 in the first scene record shows that the refused apply stored
                    // nothing.
                    Assert.Equal(255, Form1.MaxTempsferenVars[0].Nr);
                    ts.cmbMinuten.SelectedIndex = 11;
                    Ui.Click(ts, "tsbApply");                              // 21°C for 60 minutes
                    Scene(ts, 1, "Temperatuur 2", "Keuken", 251, -1);         // back to base
                    Scene(ts, 0, "Temperatuur 2", "Keuken", 180, 0);          // 23°C until the next period

                    // Double-click the Keuken row of scene 2 and change it to 19,5°C for 30 minutes.
                    var row = ts.dbiListTempsferen.Items[1].Nodes[0];
                    // The event arguments have no public constructor, so reflection builds them
                    // for the row and column 0.
                    var args = (NodeDoubleClickEventArgs)Activator.CreateInstance(typeof(NodeDoubleClickEventArgs),
                        BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { row, 0 }, null);
                    Ui.Call(ts, "dbiListTempsferen_NodeDoubleClick", ts.dbiListTempsferen, args);
                    Ui.Get<ComboBox>(ts, "cmbActie").SelectedIndex = 145;
                    ts.cmbMinuten.SelectedIndex = 5;
                    Ui.Click(ts, "tsbApply");

                    // Living of scene 1, set to base and back to 21°C, keeps its 60 minutes.
                    Ui.Call(ts, "dbiListTempsferen_NodeDoubleClick", ts.dbiListTempsferen, Project.DoubleClick(ts.dbiListTempsferen.Items[0].Nodes[0]));
                    Ui.Get<ComboBox>(ts, "cmbActie").SelectedIndex = 251;
                    Ui.Get<ComboBox>(ts, "cmbActie").SelectedIndex = 160;
                    Ui.Click(ts, "tsbApply");

                    Dialogs.Handlers["Omschrijving"] = f => Modal.Later(f, () =>
                    {
                        var grid = Ui.Get<DataGridView>(f, "dgvOmschrijving");
                        // The description grid is filled after the form shows, so the steps wait
                        // for its two columns before typing.
                        Ui.PumpUntil(() => grid.Columns.Count == 2);
                        Ui.Enter(grid, 1, 0, "Comfort");
                        Ui.Enter(grid, 1, 1, "Nacht");
                        Ui.Click(f, "btnClose");
                    });
                    // A failed step only closes the form, so Failure is cleared here and rethrown
                    // once the modal click returns.
                    Modal.Failure = null;
                    Ui.Click(ts, "EditTempsfeerBenaming");
                    if (Modal.Failure != null) throw Modal.Failure;
                    Assert.Equal("Comfort", Form1.DescriptionMaxTempsferenVars[0].Name);

                    Ui.Click(ts, "tsbWriteMax");
                    Ui.Click(ts, "WriteTempsfeerBenaming");
                    Assert.True(app.WaitIdle());
                    Assert.True(Ui.PumpUntil(() => ctl.Saw("N3 write")));
                    Assert.True(ctl.Saw("T4 write: 96 record(s) stored at A2:1800-1AFF"));
                    Assert.True(ctl.Saw("N3 write: 96 record(s) stored at A0:1800-1DFF"));

                    for (int i = 0; i < 3; i++) Form1.MaxTempsferenVars[i].Nr = 255;
                    Form1.DescriptionMaxTempsferenVars[0].Name = "-";
                    Ui.Click(ts, "tsbReadMax");
                    Ui.Click(ts, "ReadTempsfeerBenaming");
                    Assert.True(app.WaitIdle());

                    var m = Form1.MaxTempsferenVars;
                    // Min is expected as minutes / 5: 60 minutes give 12, 30 give 6, and the
                    // until-next-period scene gives 0.
                    Assert.Equal(new byte[] { 0, 0, 160, 12 }, new[] { m[0].Nr, m[0].Ruimte, m[0].Actie, m[0].Min });
                    Assert.Equal(new byte[] { 1, 1, 145, 6 }, new[] { m[1].Nr, m[1].Ruimte, m[1].Actie, m[1].Min });
                    Assert.Equal(new byte[] { 0, 1, 180, 0 }, new[] { m[2].Nr, m[2].Ruimte, m[2].Actie, m[2].Min });
                    Assert.Equal("Comfort         ", Form1.DescriptionMaxTempsferenVars[0].Name);   // read back padded to 16
                    var list = ts.dbiListTempsferen.Items;
                    // The list groups rows by scene, so three records make two items, the first
                    // titled Nr + 1 and its padded name.
                    Assert.Equal(2, list.Count);
                    Assert.Equal("1 - Comfort         ", list[0].Text);
                    Assert.Equal(new[] { "Temperatuur 1", "Living", "Set 21°C", "60" }, Enumerable.Range(0, 4).Select(c => list[0].Nodes[0].GetCellText(c)));
                    Assert.Equal(new[] { "Keuken", "Set 19,5°C", "30" }, Enumerable.Range(1, 3).Select(c => list[1].Nodes[0].GetCellText(c)));

                    // A serial port that does not open is reported, and Versturen returns.
                    Form1.SettingsVars[0].Com = 0;
                    // With Com 0 the serial port cannot open. Exactly one new message and an empty
                    // Form1.code show that the write gave up and released the busy code.
                    int shown = Dialogs.Messages.Count;
                    Ui.Click(ts, "tsbWriteMax");
                    Assert.Equal(shown + 1, Dialogs.Messages.Count);
                    Assert.Equal("", Form1.code);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

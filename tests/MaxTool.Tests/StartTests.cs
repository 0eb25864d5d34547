/*
 * Starts the program and checks the main window: it is visible, and its explorer bar holds exactly
 * four lists with the expected first title and item. The first settings record must have Com 1,
 * and no errors may be logged.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MaxTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsToTheMainWindowWithTheExplorerBarFilled()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
                    Assert.True(app.Form.Visible);
                    Assert.True(Ui.Has(() => bar.Lists[3]));
                    Assert.False(Ui.Has(() => bar.Lists[4]));
                    Assert.Equal("Instellingen", bar.Lists[0].Title);
                    Assert.Equal("Configuratie", bar.Lists[0].Items[0].Text);
                    Assert.Equal(1, Form1.SettingsVars[0].Com);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

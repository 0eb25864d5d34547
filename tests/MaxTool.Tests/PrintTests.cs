/*
 * Prints from the application's print buttons and reads the pages back as text to check titles,
 * rows and page numbers. Pages runs the print action, waits for a new PDF and for the printer
 * queue to empty, then splits the text at form feeds. Before each click, the print dialog or the
 * list preview is answered through Dialogs.Handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The print buttons, printed to the default printer: the CUPS PDF queue that .ci/run sets up.
    /// cups-pdf writes each job to ~/PDF; the pages are read back with pdftotext.
    /// </summary>
    public class PrintTests
    {
        static readonly string Out = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>Runs print, which must send one job to the printer, and returns the text of each page that came out.</summary>
        static string[] Pages(Action print)
        {
            Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "no printer: .ci/run sets up CUPS with the PDF queue");
            // PDFs already present are noted so that only a file added by this print counts, and
            // the list is empty when the folder does not exist yet.
            var before = Directory.Exists(Out) ? Directory.GetFiles(Out, "*.pdf") : new string[0];
            print();
            string pdf = null;
            // For up to 60000 ms, a new PDF must exist and lpstat -o PDF must print nothing,
            // meaning no job is still queued, so the file is complete before it is read.
            Assert.True(Ui.PumpUntil(() => Directory.Exists(Out) && (pdf = Directory.GetFiles(Out, "*.pdf").Except(before).FirstOrDefault()) != null
                && Run("lpstat", "-o PDF").Trim() == "", 60000), "no PDF came out");
            var text = Run("pdftotext", "\"" + pdf + "\" -");
            // pdftotext ends each page with a form feed, so the split gives one more piece than
            // there are pages. Take keeps as many pieces as there are form feeds, so "a\fb\f"
            // gives a and b.
            return text.Split('\f').Take(text.Count(c => c == '\f')).ToArray();
        }

        static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output is read to its end before WaitForExit.
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Mono's PrintDialog is a DialogForm: its OK prints to the printer it shows, the default.</summary>
        static void AnswerPrintDialog()
        {
            // The dialog's AcceptButton is clicked as its OK.
            Dialogs.Handlers["DialogForm"] = f => ((Button)f.AcceptButton).PerformClick();
        }

        /// <summary>The list preview of the Dbi stand-in: its Print button prints, then the preview is closed.</summary>
        static void PrintFromPreview()
        {
            Dialogs.Handlers["Form"] = f =>
            {
                // The first item of the preview's first ToolStrip prints, and the preview is then
                // closed so the print click returns.
                f.Controls.OfType<ToolStrip>().First().Items[0].PerformClick();
                f.Close();
            };
        }

        static App StartWithModules()
        {
            var app = App.Start();
            // Module A has type 0 and B has type 2, which print below as Relaismodule and
            // Temperatuurmodule.
            Form1.ConfigVars[0].Adres = 'A'; Form1.ConfigVars[0].Type = 0;
            Form1.ConfigVars[1].Adres = 'B'; Form1.ConfigVars[1].Type = 2;
            return app;
        }

        [Fact]
        public void ConfigGridPrintsTheModules()
        {
            Ui.Run(() =>
            {
                using (var app = StartWithModules())
                {
                    AnswerPrintDialog();
                    app.Explore(0, 0);
                    // The grid is filled from ConfigVars before printing, so the two modules
                    // appear.
                    app.Form.FilldgvConfigModules();
                    var pages = Pages(() => Ui.Click(app.Form, "PrintConfigTSButton"));
                    Assert.Single(pages);
                    Assert.Contains("Relaismodule", pages[0]);
                    Assert.Contains("Temperatuurmodule", pages[0]);
                    Assert.Contains("Pagina 1", pages[0]);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ConfiguratieDialogPrintsTheOutputsOfItsModule()
        {
            Ui.Run(() =>
            {
                using (var app = StartWithModules())
                {
                    AnswerPrintDialog();
                    // Print is clicked once the dialog runs its own loop, where the print dialog can be answered.
                    Dialogs.Handlers["Configuratie"] = f => f.BeginInvoke((Action)(() => { Ui.Click(f, "PrintOutputsTSConfig"); f.Close(); }));
                    app.Explore(0, 0);
                    app.Form.FilldgvConfigModules();
                    var dgv = Ui.Get<DataGridView>(app.Form, "dgvConfigModules");
                    dgv.CurrentCell = dgv.Rows[0].Cells[3];
                    // A click on column 3 of row 0 opens the Configuratie dialog for module A,
                    // whose outputs print, A12 among them.
                    var pages = Pages(() => Ui.Call(app.Form, "dgvConfigModules_CellClick", dgv, new DataGridViewCellEventArgs(3, 0)));
                    Assert.Single(pages);
                    Assert.Contains("Relaismodule A", pages[0]);
                    Assert.Contains("A12", pages[0]);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ButtonGridPrintsTwentyButtonsOnTwoPages()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    AnswerPrintDialog();
                    app.Explore(0, 1);
                    // The button rows split over two pages, with row 19 still on the first page
                    // and row 20 on the second.
                    var pages = Pages(() => Ui.Click(app.Form, "PrintButtonTSButton"));
                    Assert.Equal(2, pages.Length);
                    Assert.Contains("Eerste functie drukknoppen", pages[0]);
                    Assert.Contains("19", pages[0]);
                    Assert.Contains("20", pages[1]);
                    Assert.Contains("Pagina 2", pages[1]);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void SceneListPrintsFromItsPreview()
        {
            Ui.Run(() =>
            {
                using (var app = StartWithModules())
                {
                    PrintFromPreview();
                    // Scene 1 switches output A1, of the module's second group, on.
                    Form1.UitgangVars[0].Groep = 1;
                    // Adres 65 is the char code of 'A', and outputs count from 0 in the data but
                    // from 1 when printed, so Uitgang 0 prints as A1.
                    Form1.SferenVars[0].Nr = 0; Form1.SferenVars[0].Adres = 65; Form1.SferenVars[0].Uitgang = 0; Form1.SferenVars[0].Actie = 1;
                    app.Explore(0, 3);
                    Ui.Get<ComboBox>(app.Form, "cmbSfeerkeuze").SelectedIndex = 0;
                    var pages = Pages(() => Ui.Click(app.Form, "PrintSferenTSButton"));
                    Assert.Single(pages);
                    Assert.Contains("Sfeer: 1", pages[0]);
                    Assert.Contains("A1", pages[0]);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ProgrammeAndTemperatureSceneListsPrintFromTheirPreviews()
        {
            Ui.Run(() =>
            {
                using (var app = StartWithModules())
                {
                    PrintFromPreview();
                    // By the same rule, 65 with Uitgang_S 3 prints as A4, and 66 ('B') with
                    // Uitgang 4 prints as B5.
                    Form1.ProgVars[0].Nr = 0; Form1.ProgVars[0].Adres_S = 65; Form1.ProgVars[0].Uitgang_S = 3;
                    Form1.TempsferenVars[0].Nr = 0; Form1.TempsferenVars[0].Adres = 66; Form1.TempsferenVars[0].Uitgang = 4;
                    // A temperature module adds the temperature scenes to the explorer bar, as reading the configuration does.
                    app.Form.dbiExploreBarFirstDraw();
                    app.Explore(0, 4);
                    var prog = Pages(() => Ui.Click(app.Form, "PrintProgTSButton"));
                    // Explore(1, 0) opens the temperature scene screen that the redraw above
                    // added.
                    app.Explore(1, 0);
                    var temp = Pages(() => Ui.Click(app.Form, "PrintTempsfeerTSButton"));
                    Assert.Contains("Overzicht programmaties", prog[0]);
                    Assert.Contains("A4", prog[0]);
                    Assert.Contains("Overzicht temperatuur sferen", temp[0]);
                    Assert.Contains("B5", temp[0]);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void MaxTemperatureScenesPrintAtOnce()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    // Room 0 is named Living, so max temperature scene 0, with Ruimte 0, prints
                    // that name.
                    Form1.TempOmsVars[0].Name = "Living"; Form1.TempOmsVars[0].Group = 40;
                    Form1.MaxTempsferenVars[0].Nr = 0; Form1.MaxTempsferenVars[0].Ruimte = 0;
                    app.Explore(0, 6);
                    // The print button sits inside the TempSferen control, which is fetched as
                    // object and clicked within.
                    var pages = Pages(() => Ui.Click(Ui.Get<object>(app.Form, "TempSferen"), "tsbPrint"));
                    Assert.Single(pages);
                    Assert.Contains("Overzicht temperatuur sferen", pages[0]);
                    Assert.Contains("Living", pages[0]);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}

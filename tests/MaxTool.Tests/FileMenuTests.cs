/*
 * Checks the File menu by clicking its items on the main form. Afterwards it reads Form1's static
 * tables, the enabled state of Save, the window title and the files written into a project folder
 * under app.Folder. Folder and file dialogs are answered through Dialogs.Handlers, which Menus
 * fills before the click that opens the dialog; a handler replaces any earlier one under the same
 * key. Saved settings are read back from settings.xml in app.Folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>The File menu: new, save as, save, open, exit.</summary>
    public class FileMenuTests
    {
        [Fact]
        public void NewProjectPutsTheTablesBackToTheirDefaultsAndDisablesSave()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    // A project is saved first so that Save is enabled, which New must then turn
                    // off.
                    string proj = Menus.Folder(app, "proj");
                    Menus.AnswerFolder(proj);
                    Ui.Click(app.Form, "saveAsToolStripMenuItem");
                    var save = Ui.Get<ToolStripMenuItem>(app.Form, "saveToolStripMenuItem");
                    Assert.True(save.Enabled);
                    // These changes must return to their defaults after New: address '*',
                    // description A1 and an empty path.
                    Form1.ConfigVars[0].Adres = 'A';
                    Form1.ConfigVars[0].Type = 2;
                    Form1.UitgangVars[0].Omschrijving = "Keuken";

                    Ui.Click(app.Form, "mnuNew");

                    Assert.Equal('*', Form1.ConfigVars[0].Adres);
                    Assert.Equal("A1", Form1.UitgangVars[0].Omschrijving);
                    Assert.Equal("", Form1.SettingsVars[0].Path);
                    Assert.False(save.Enabled);
                    Assert.Equal("Max-Tool  v3.00 beta5", app.Form.Text);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void SaveAsWritesEveryTableIntoTheChosenFolderAndSaveWritesThereAgain()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    string proj = Menus.Folder(app, "proj");
                    Form1.ConfigVars[0].Adres = 'A';
                    Form1.ConfigVars[0].Type = 0;
                    // With cells 1022 and 1023 set to 0 and 2, A.MOD must hold exactly two lines,
                    // the 7 and 9 of the first two cells.
                    Form1.ModGegevens[0, 0] = 7;
                    Form1.ModGegevens[0, 1] = 9;
                    Form1.ModGegevens[0, 1022] = 0;
                    Form1.ModGegevens[0, 1023] = 2;
                    // AnswerFolder returns a function that is read after the click, because the
                    // proposed folder is known only once the dialog runs.
                    var proposed = Menus.AnswerFolder(proj);
                    string projects = Path.Combine(Application.StartupPath, "Projects");
                    // Whether Projects already existed is kept, so the test removes only a folder
                    // that the save created.
                    bool had = Directory.Exists(projects);

                    Ui.Click(app.Form, "saveAsToolStripMenuItem");

                    // At the first start (no project path yet) the dialog proposes <program folder>\Projects\ and creates it.
                    Assert.Equal(projects, proposed().Replace('\\', '/').TrimEnd('/'));
                    Assert.True(Directory.Exists(projects));
                    if (!had) Directory.Delete(projects);
                    var names = new[] { "config.xml", "outputnames.xml", "outputbuttonnames.xml", "buttons.xml", "sferen.xml",
                        "prog.xml", "tempsferen.xml", "descriptionsferen.xml", "descriptionprog.xml", "descriptiontempsferen.xml",
                        "descriptionmaxtempsferen.xml", "touchitems.xml", "touchconfig.xml", "zallanix.xml", "artsound.xml",
                        "groupetype.xml", "descriptionbutton.xml", "dallasbutton.xml", "tempID.xml", "templedID.xml",
                        "tempdiv.xml", "tempklep.xml", "tempperiodes.xml", "temptemp.xml", "tempoms.xml", "maxtempsferen.xml", "A.MOD" };
                    // The folder must hold exactly these 27 files, compared sorted so that order
                    // does not matter; A.MOD is named after module A's address.
                    Assert.Equal(names.OrderBy(n => n), Directory.GetFiles(proj).Select(Path.GetFileName).OrderBy(n => n));
                    Assert.Equal(new[] { "7", "9" }, File.ReadAllLines(Path.Combine(proj, "A.MOD")));
                    // Save As stores the chosen folder as the path setting.
                    Assert.Equal(proj, Menus.Setting(app, "path"));
                    Assert.True(Ui.Get<ToolStripMenuItem>(app.Form, "saveToolStripMenuItem").Enabled);

                    Form1.DescriptionSferenVars[3].Name = "Avond";
                    // Save writes to the stored folder with no dialog, so the fourth nr element of
                    // descriptionsferen.xml carries the new name.
                    Ui.Click(app.Form, "saveToolStripMenuItem");
                    Assert.Equal("Avond", XElement.Load(Path.Combine(proj, "descriptionsferen.xml")).Elements("nr").ElementAt(3).Element("name").Value);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void OpenProjectReadsASavedFolderBackIntoTheGridListsAndExplorerBar()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    string proj = Menus.Folder(app, "proj");
                    Form1.ConfigVars[0].Adres = 'A';
                    Form1.ConfigVars[0].Type = 2;
                    Form1.DescriptionSferenVars[0].Name = "Avond";
                    Form1.ModGegevens[0, 0] = 21;
                    Form1.ModGegevens[0, 1022] = 0;
                    Form1.ModGegevens[0, 1023] = 1;
                    Menus.AnswerFolder(proj);
                    Ui.Click(app.Form, "saveAsToolStripMenuItem");
                    Ui.Click(app.Form, "mnuNew");
                    // New resets the module data, and 255 in the first cell shows the saved 21 is
                    // gone before the project is opened.
                    Assert.Equal(255, Form1.ModGegevens[0, 0]);

                    // The user last clicked a module's "config" cell.
                    app.Explore(0, 0);
                    var grid = Ui.Get<DataGridView>(app.Form, "dgvConfigModules");
                    // The current cell and a mouse-down on column 3 leave the grid as a user's
                    // click on the config cell would.
                    grid.CurrentCell = grid.Rows[0].Cells[3];
                    Ui.Call(grid.CurrentCell, "OnMouseDown", new DataGridViewCellMouseEventArgs(3, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    // The dialog is answered with config.xml, yet the whole folder is read, as the
                    // sferen description and module data show.
                    Menus.AnswerOpen(Path.Combine(proj, "config.xml"));
                    Ui.Click(app.Form, "OpenToolStripMenuItem");

                    Assert.Empty(Dialogs.Messages);
                    // Type 2 shows as Temperatuurmodule, and such a module adds Temperatuur to the
                    // explorer bar's second list.
                    Assert.Equal("Temperatuurmodule", grid.Rows[0].Cells[1].Value);
                    Assert.Equal('A', grid.Rows[0].Cells[2].Value);
                    Assert.Equal("Avond", Form1.DescriptionSferenVars[0].Name);
                    Assert.Equal(21, Form1.ModGegevens[0, 0]);
                    var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
                    Assert.Equal("Temperatuur", bar.Lists[1].Items[1].Text);
                    Assert.True(Ui.Get<ToolStripMenuItem>(app.Form, "saveToolStripMenuItem").Enabled);
                    Assert.EndsWith("Path: " + proj, app.Form.Text);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void OpenProjectListsMissingFilesAndWarnsOfACorruptOne()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    string proj = Menus.Folder(app, "proj");
                    Form1.DescriptionSferenVars[0].Name = "Avond";
                    Menus.AnswerFolder(proj);
                    Ui.Click(app.Form, "saveAsToolStripMenuItem");
                    File.Delete(Path.Combine(proj, "prog.xml"));
                    File.Delete(Path.Combine(proj, "tempoms.xml"));
                    // config.xml is cut off inside an element, so it cannot be parsed.
                    File.WriteAllText(Path.Combine(proj, "config.xml"), "<config.xml version=\"1.0\"><module><adres>A");

                    // Opening through sferen.xml still reads the whole folder.
                    Menus.AnswerOpen(Path.Combine(proj, "sferen.xml"));
                    Ui.Click(app.Form, "OpenToolStripMenuItem");

                    // The two messages come in this order: the corrupt file, then the list of
                    // missing files. Config keeps its default '*' while the other tables still
                    // load.
                    Assert.Equal(new[] { "Bestand 'config.xml' is corrupt !",
                        "Opgelet ! \n\nVolgende XML bestanden zijn niet gevonden: \n\n prog.xml tempoms.xml" }, Dialogs.Messages);
                    Assert.Equal('*', Form1.ConfigVars[0].Adres);
                    Assert.Equal("Avond", Form1.DescriptionSferenVars[0].Name);
                    Assert.Empty(app.Errors);
                }
            });
        }

        [Fact]
        public void ExitShowsTheExitDialogOnlyAfterAChangeAndItsAnswersStayOrClose()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    var answers = new Queue<Action<Form>>();
                    var shown = new List<string>();
                    // Each time the dialog shows, the handler records the first cell of the grid's
                    // first row and plays the next queued answer, so three showings use three
                    // answers.
                    Dialogs.Handlers["Exit"] = f => { shown.Add(Ui.Get<DataGridView>(f, "dgvOverzicht").Rows[0].Cells[0].Value as string); answers.Dequeue()(f); };
                    // Setting EditVars[4].Max to 1 counts as a change, which makes the Exit dialog
                    // show with Sferen in its first row.
                    Form1.EditVars[4].Max = 1;

                    // "...Terug" on the row of the unsent scenes: the program stays open.
                    answers.Enqueue(f => Ui.Call(f, "dgvOverzicht_CellClick", f, new DataGridViewCellEventArgs(1, 0)));
                    Ui.Click(app.Form, "exitToolStripMenuItem");
                    Assert.False(app.Form.IsDisposed);

                    // Closing the dialog's window: stays open too.
                    answers.Enqueue(f => f.Close());
                    // Closing the main window goes through the same dialog as the menu item.
                    app.Form.Close();
                    Assert.False(app.Form.IsDisposed);

                    // "Toch afsluiten": the program closes, nothing is saved.
                    answers.Enqueue(f => Ui.Click(f, "btnAfsluiten"));
                    Ui.Click(app.Form, "exitToolStripMenuItem");
                    Assert.True(app.Form.IsDisposed);
                    Assert.Equal(new[] { "Sferen", "Sferen", "Sferen" }, shown);
                    Assert.Equal("", Menus.Setting(app, "path"));
                    Assert.Empty(app.Errors);
                }
                using (var app = App.Start())
                {
                    // Nothing changed: the window closes without the dialog.
                    Dialogs.Handlers["Exit"] = f => { throw new Exception("the Exit dialog was shown"); };
                    app.Form.Close();
                    Assert.True(app.Form.IsDisposed);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }

    /// <summary>Helpers of these tests: answering the folder and file dialogs as a user does.</summary>
    static class Menus
    {
        public static string Folder(App app, string name)
        {
            // Creates the named folder under app.Folder if it is missing and returns its full
            // path.
            string d = Path.Combine(app.Folder, name);
            Directory.CreateDirectory(d);
            return d;
        }

        public static string Setting(App app, string name)
        {
            // Reads the named child of the setting element in settings.xml; this fails if either
            // element is missing.
            return XElement.Load(Path.Combine(app.Folder, "settings.xml")).Element("setting").Element(name).Value;
        }

        /// <summary>A shortcut key pressed on the main window.</summary>
        public static void Key(App app, Keys keys)
        {
            // ProcessCmdKey gets a message whose wParam keeps only the key-code bits of keys,
            // while the full keys, modifiers included, goes as its second argument; DoEvents then
            // runs whatever the shortcut queued.
            Ui.Call(app.Form, "ProcessCmdKey", Message.Create(app.Form.Handle, 0x104, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero), keys);
            Application.DoEvents();
        }

        /// <summary>Closes the program and starts it again in the same working folder, as Program.Main does.</summary>
        public static void Restart(App app)
        {
            app.Form.Dispose();
            Application.DoEvents();
            // The old form is disposed and pumped, and Form1.code is cleared so no busy state
            // carries over. The new form then replaces Globals.glForm1 and app.Form, and the
            // explorer bar's first list marks it ready.
            Form1.code = "";
            Globals.glForm1 = new Form1();
            Globals.glForm1.Show();
            app.Form = Globals.glForm1;
            var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
            Assert.True(Ui.PumpUntil(() => Ui.Has(() => bar.Lists[0])));
        }

        /// <summary>
        /// The next folder dialog gets the folder typed in and OK; returns what the dialog proposed.
        /// </summary>
        public static Func<string> AnswerFolder(string folder)
        {
            // Both closures capture proposed: the handler writes it when the dialog runs and the
            // returned function reads it later, giving null if no dialog was shown.
            string proposed = null;
            Dialogs.Handlers["DialogForm"] = f =>
            {
                // The dialog form's owner field holds the FolderBrowserDialog, whose SelectedPath
                // is read, then replaced, before OK is clicked.
                var d = (FolderBrowserDialog)Ui.Get<CommonDialog>(f, "owner");
                proposed = d.SelectedPath;
                d.SelectedPath = folder;
                Ui.Click(d, "okButton");
            };
            return () => proposed;
        }

        /// <summary>The next file dialog gets the file name typed in and Open.</summary>
        public static void AnswerOpen(string file)
        {
            Dialogs.Handlers["DialogForm"] = f =>
            {
                var d = Ui.Get<CommonDialog>(f, "owner");
                // The full path goes into the file name box and openSaveButton confirms it.
                Ui.Get<ComboBox>(d, "fileNameComboBox").Text = file;
                Ui.Click(d, "openSaveButton");
            };
        }
    }
}

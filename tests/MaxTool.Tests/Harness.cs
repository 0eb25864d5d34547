using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using MaxTool;

namespace MaxTool.Tests
{
    /// <summary>
    /// Runs all WinForms work of the tests on one long-lived thread, as the program's own UI
    /// thread would.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread thread;

        static Ui()
        {
            thread = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body, int timeoutSeconds = 300)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.WaitOne(timeoutSeconds * 1000)) throw new TimeoutException("the UI thread did not finish the test");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Handles the window messages until cond holds; false when the time runs out.</summary>
        public static bool PumpUntil(Func<bool> cond, int timeoutMs = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms) { PumpUntil(() => false, ms); }

        /// <summary>False when the indexer throws ArgumentOutOfRangeException, as the code's collections do.</summary>
        public static bool Has(Func<object> item)
        {
            try { item(); return true; }
            catch (ArgumentOutOfRangeException) { return false; }
        }

        public static T Get<T>(object owner, string field)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            var m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) throw new MissingMethodException(owner.GetType().Name, method);
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Types into a text cell, or picks a combo cell's item, and leaves the cell.</summary>
        public static void Enter(DataGridView g, int col, int row, object value)
        {
            // Mono puts the current cell on the first one when the move gives the grid the focus.
            for (int i = 0; i < 2 && g.CurrentCell != g[col, row]; i++) g.CurrentCell = g[col, row];
            if (!g.IsCurrentCellInEditMode) g.BeginEdit(true);
            var cb = g.EditingControl as ComboBox;
            if (cb != null) cb.SelectedItem = value; else g.EditingControl.Text = (string)value;
            g.EndEdit();
            Application.DoEvents();
        }

        public static void Click(object owner, string field)
        {
            var c = Get<object>(owner, field);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else if (c is Button) ((Button)c).PerformClick();
            else Call(c, "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that the program opens while a test drives it: message boxes
    /// are recorded and closed; other forms go to the handler a test registered for their type.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly Dictionary<string, Action<Form>> Handlers = new Dictionary<string, Action<Form>>();
        public static DialogResult MessageAnswer = DialogResult.OK;
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static System.Windows.Forms.Timer timer;

        public static void Start()
        {
            Messages.Clear(); Handlers.Clear(); seen.Clear();
            MessageAnswer = DialogResult.OK;
            if (timer != null) return;
            timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Look();
            timer.Start();
        }

        static void Look()
        {
            seen.RemoveWhere(f => !f.Visible);   // a form the program shows again (a cached dialog) is answered again
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
                seen.Add(f);
                f.FormClosed += (s, e) => seen.Remove(f);   // a dialog the program keeps and shows again is handled again
                if (f.GetType().Name == "MessageBoxForm")
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = MessageAnswer;
                    continue;
                }
                Action<Form> handler;
                if (Handlers.TryGetValue(f.GetType().Name, out handler)) handler(f);
            }
        }
    }

    /// <summary>
    /// The program started as Program.Main starts it, from a working folder of its own that holds
    /// the shipped settings.xml, conversion.xml and groupetype.xml.
    /// </summary>
    public sealed class App : IDisposable
    {
        public Form1 Form;
        public string Folder;
        public readonly List<Exception> Errors = new List<Exception>();

        /// <summary>The test's output folder, which holds the program, its start files and the stand-in.</summary>
        public static string Bin { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>Starts the program; port is the LAN port written into its settings.xml.</summary>
        public static App Start(int port = 10001, Action<XElement> settings = null)
        {
            var app = new App();
            app.Folder = Path.Combine(Path.GetTempPath(), "maxtool-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(app.Folder);
            foreach (var name in new[] { "conversion.xml", "groupetype.xml", "settings.xml" })
                File.Copy(Path.Combine(Bin, name), Path.Combine(app.Folder, name));
            var s = XDocument.Load(Path.Combine(app.Folder, "settings.xml"));
            var setting = s.Root.Element("setting");
            setting.Element("ipport").Value = port.ToString();
            if (settings != null) settings(setting);
            s.Save(Path.Combine(app.Folder, "settings.xml"));
            Environment.CurrentDirectory = app.Folder;

            Dialogs.Start();
            Application.ThreadException += app.OnError;
            Form1.code = "";
            Globals.glForm1 = new Form1();
            Globals.glForm1.Show();
            app.Form = Globals.glForm1;
            var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(app.Form, "dbiExplorerBar");
            if (!Ui.PumpUntil(() => Ui.Has(() => bar.Lists[0]) || app.Form.IsDisposed))
                throw new Exception("the explorer bar was not filled");
            return app;
        }

        void OnError(object sender, ThreadExceptionEventArgs e) { Errors.Add(e.Exception); }

        /// <summary>Clicks an item of the explorer bar as a user does.</summary>
        public void Explore(int list, int item)
        {
            var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(Form, "dbiExplorerBar");
            Ui.Call(Form, "dbiExplorerBar_ItemClick", bar,
                new Dbi.WinControl.ExplorerBar.ItemClickEventArgs { ListIndex = list, ItemIndex = item });
            Application.DoEvents();
        }

        /// <summary>Clicks the item of the given explorer-bar list that shows this text.</summary>
        public void Explore(int list, string text)
        {
            var bar = Ui.Get<Dbi.WinControl.ExplorerBar.dbiExplorerBar>(Form, "dbiExplorerBar");
            int item = -1;
            for (int i = 0; Ui.Has(() => bar.Lists[list].Items[i]); i++)
                if (bar.Lists[list].Items[i].Text == text) item = i;
            if (item < 0) throw new Exception(text + " is not in explorer list " + list);
            Explore(list, item);
        }

        /// <summary>Waits until the running job has cleared the busy code.</summary>
        public bool WaitIdle(int timeoutMs = 60000) { return Ui.PumpUntil(() => Form1.code == "", timeoutMs); }

        public void Dispose()
        {
            Application.ThreadException -= OnError;
            if (!Form.IsDisposed) Form.Dispose();
            Application.DoEvents();
            Environment.CurrentDirectory = Path.GetTempPath();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>The controller stand-in of stubs/Controller, started as its own process.</summary>
    public sealed class StandIn : IDisposable
    {
        Process process;
        public readonly int Port;
        public readonly List<string> Lines = new List<string>();

        /// <summary>A port on 127.0.0.1 where nothing listens.</summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public StandIn()
        {
            Port = FreePort();
            var exe = Path.Combine(App.Bin, "ControllerStandIn.exe");
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + Path.Combine(App.Bin, "conversion.xml") + "\"")
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
                }
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!Ui.PumpUntil(() => Saw("listening"), 20000)) throw new Exception("the controller stand-in did not start: " + string.Join("\n", Lines));
        }

        public bool Saw(string text) { lock (Lines) return Lines.Any(x => x.Contains(text)); }

        /// <summary>Types a line on the stand-in's console.</summary>
        public void Type(string line) { process.StandardInput.WriteLine(line); process.StandardInput.Flush(); }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
            process.Dispose();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Runs the program's MainForm on its own UI thread, as Program.Main does, and lets a test act
    /// on it and on the dialogs and message boxes it opens.
    /// </summary>
    static class Ui
    {
        static readonly object Gate = new object();
        static MainForm form;
        /// <summary>Message boxes and file dialogs already answered: Mono may still list them as visible.</summary>
        static readonly List<Form> Answered = new List<Form>();

        /// <summary>The status text and mode the program started with.</summary>
        public static string StatusAtStart { get; private set; }
        public static AppMode ModeAtStart { get; private set; }

        public static MainForm Form
        {
            get
            {
                lock (Gate)
                {
                    if (form == null)
                    {
                        var started = new ManualResetEvent(false);
                        var thread = new Thread(() =>
                        {
                            var f = new MainForm();
                            f.Load += (s, e) => started.Set();
                            Application.Run(f);
                        }) { IsBackground = true };
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        Assert.True(started.WaitOne(30000), "MainForm did not load");
                        form = MainForm.mainForm;
                        StatusAtStart = form.connectionStatusLabel.Text;
                        ModeAtStart = MainForm.CarentAppMode;
                        // MainForm_Shown opens the 端末選択 dialog by itself.
                        Close(WaitDialog("端末選択"));
                    }
                    return form;
                }
            }
        }

        /// <summary>Runs f on the UI thread and returns its result (Mono wraps what it throws).</summary>
        public static T Run<T>(Func<T> f)
        {
            try
            {
                return (T)Form.Invoke(f);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void Run(Action a) => Run(() => { a(); return 0; });

        /// <summary>Starts a (modal) action on the UI thread without waiting for it.</summary>
        public static void Post(Action a) => Form.BeginInvoke(a);

        public static T Find<T>(Control parent, string name) where T : Control =>
            Run(() => (T)parent.Controls.Find(name, true).Single());

        public static void Click(Control parent, string name) => Post(() => ((Button)parent.Controls.Find(name, true).Single()).PerformClick());

        static List<Form> OpenForms() =>
            Run(() => Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible).ToList());

        static T WaitFor<T>(Func<T> probe, string what, int timeoutMs) where T : class
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                T found = probe();
                if (found != null) return found;
                Thread.Sleep(100);
            }
            throw new TimeoutException("waited for " + what);
        }

        public static DiarogForm WaitDialog(string title, int timeoutMs = 30000) =>
            WaitFor(() => OpenForms().OfType<DiarogForm>().FirstOrDefault(f => Run(() => f.Text) == title), "dialog " + title, timeoutMs);

        public static void WaitClosed(Form dialog, int timeoutMs = 60000) =>
            WaitFor(() => Run(() => dialog.IsDisposed || !dialog.Visible) ? dialog : null, "closing " + dialog.Name, timeoutMs);

        public static void Close(Form f) => Run(() => f.Dispose());

        /// <summary>
        /// Waits for a message box, closes it and returns "caption: text".
        /// </summary>
        public static string MessageBox(int timeoutMs = 60000)
        {
            Form box = WaitFor(() => OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && !Answered.Contains(f)), "message box", timeoutMs);
            Answered.Add(box);
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            string caption = box.Text;
            try
            {
                box.Invoke((Action)(() => box.Close()));
            }
            catch (InvalidOperationException)
            {
                Run(() => box.Close());
            }
            return caption + ": " + text;
        }

        /// <summary>Opens a dialog page as MainForm's buttons do, without waiting for it to close.</summary>
        public static DiarogForm Open(DialogPageIndex page, string title)
        {
            Post(() => new DiarogForm(page) { StartPosition = FormStartPosition.CenterParent }.ShowDialog());
            return WaitDialog(title);
        }

        /// <summary>Connects to a logger through the program's connect sequence.</summary>
        public static void Connect(Logger logger)
        {
            SerialController.PortName = logger.Port;
            WaitClosed(Open(DialogPageIndex.ConnectionSequence, "接続中..."));
        }

        /// <summary>Answers the open or save file dialog with a path (null cancels it).</summary>
        public static void PickFile(string path)
        {
            // A picker that was answered may still be listed.
            Form picker = WaitFor(() => OpenForms().LastOrDefault(f => f.GetType().Name == "DialogForm" && !Answered.Contains(f)), "file dialog", 30000);
            Answered.Add(picker);
            Run(() =>
            {
                var buttons = All(picker).OfType<Button>().ToList();
                if (path == null)
                {
                    buttons.Single(b => b.Text == "Cancel").PerformClick();
                    return;
                }
                All(picker).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                buttons.Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Texts of the visible labels in a dialog.</summary>
        public static string Labels(Control parent) =>
            Run(() => string.Join("|", All(parent).OfType<Label>().Where(l => l.Visible && l.Text != "").Select(l => l.Text)));

        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    /// <summary>
    /// A logger stand-in from stubs/ on a port link in the working folder, bridged by socat.
    /// </summary>
    sealed class Logger : IDisposable
    {
        readonly Process socat;
        readonly string errLog;
        public string Port { get; }

        public Logger(string port, string options = "")
        {
            Port = port;
            errLog = Path.GetFullPath(port + ".log");
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "LoggerStub.exe");
            socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,link={port},raw,echo=0 \"EXEC:mono {exe} --port {port} {options}\"")
            { UseShellExecute = false, RedirectStandardError = true });
            socat.ErrorDataReceived += (s, e) => { if (e.Data != null) File.AppendAllText(errLog, e.Data + "\n"); };
            socat.BeginErrorReadLine();
            var sw = Stopwatch.StartNew();
            while (!(File.Exists(port) && File.Exists(port + ".pnp")) && sw.ElapsedMilliseconds < 20000) Thread.Sleep(100);
            Assert.True(File.Exists(port), "socat made no link " + port);
        }

        /// <summary>What the stand-in wrote to standard error so far.</summary>
        public string Log => File.Exists(errLog) ? File.ReadAllText(errLog) : "";

        /// <summary>Stops the stand-in as a pulled cable would: socat removes the port link.</summary>
        public void Stop()
        {
            if (!socat.HasExited) Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(5000);
        }

        public void Dispose()
        {
            // The pulled-cable check would restart the test runner once the link is gone.
            if (MainForm.mainForm != null) Ui.Run(() => MainForm.serialPortCheckTimer.Stop());
            Stop();
            File.Delete(Port + ".pnp");
            File.Delete(errLog);
        }
    }
}

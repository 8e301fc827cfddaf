/*
 * Tests the connection side of the program through the Ui harness, which runs MainForm on its own
 * UI thread, against Logger processes that socat puts on port links in the working folder. The
 * device list comes from the .pnp rows published beside those links, and a row counts only while
 * its link exists. Other tests check what a successful connect leaves behind, what a logger that
 * no longer answers does, and that the port-check timer stops quietly while unconnected. The
 * pulled-cable test runs the program as a separate mono process on a fresh Xvfb display and drives
 * it with xdotool, because the program restarts itself. All tests share MainForm's and
 * SerialController's static state, so the check timer has to be stopped again; Logger.Dispose does
 * that.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Listing loggers, connecting, and noticing a pulled cable.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Reads the list box items on the UI thread, and Cast&lt;string&gt; assumes every item is
        /// a string.
        /// </summary>
        static string[] Items(Control dialog) => Ui.Run(() => Ui.Find<ListBox>(dialog, "childSelectListBox").Items.Cast<string>().ToArray());

        [Fact]
        public void DeviceListShowsOnlyLoggersAndRescansWithoutRepeats()
        {
            // The second logger is started with another vendor option, and the assertions below
            // expect the program to leave it out of the list.
            using (new Logger("COM21"))
            using (new Logger("COM22", "--vid 1234"))
            {
                DiarogForm dialog = Ui.Open(DialogPageIndex.ChildSelect, "端末選択");
                Assert.Equal(new[] { "USB Serial Port (COM21)" }, Items(dialog));
                // Click only posts the press, so the sleep gives the rescan time to finish; a
                // single entry afterwards shows the rescan replaced the list rather than appending
                // to it.
                Ui.Click(dialog, "recognitionButton");
                Thread.Sleep(500);
                Assert.Equal(new[] { "USB Serial Port (COM21)" }, Items(dialog));
                // With nothing selected, connecting must give an error box instead of starting the
                // sequence.
                Ui.Run(() => Ui.Find<ListBox>(dialog, "childSelectListBox").SelectedIndex = -1);
                Ui.Click(dialog, "connectChildButton");
                Assert.Equal("エラー: 接続するポートを選択してください", Ui.MessageBox());
                Ui.Click(dialog, "cancelButton");
                Ui.WaitClosed(dialog);
            }
        }

        [Fact]
        public void ConnectShowsSerialVersionAndModel()
        {
            // The --fw option sets the version the logger reports, which is below the 2.1 checked
            // further down.
            using (new Logger("COM23", "--fw 1.9"))
            {
                DiarogForm dialog = Ui.Open(DialogPageIndex.ChildSelect, "端末選択");
                // Selects the entry by its display text, so the text must match the list exactly.
                Ui.Run(() => Ui.Find<ListBox>(dialog, "childSelectListBox").SelectedItem = "USB Serial Port (COM23)");
                Ui.Click(dialog, "connectChildButton");
                Ui.WaitClosed(dialog);
                // The serial number and model in this text come from the logger's replies, and the
                // port comes from the selected entry.
                Assert.Equal("接続完了：BXE000010A0001(COM23)\nFwバージョン：1.9  型番：11S-BXE001-01", Ui.Run(() => Ui.Form.connectionStatusLabel.Text));
                Assert.Equal(AppMode.FwUpdateMode, MainForm.CarentAppMode);
                // Below 2.1 the offline period cannot be written.
                Assert.False(Ui.Run(() => Ui.Find<Button>(Ui.Form, "configImportButton").Enabled));
                // The timer is left running after a connect, and Logger.Dispose stops it before
                // the link goes away.
                Assert.True(Ui.Run(() => MainForm.serialPortCheckTimer.Enabled));
            }
        }

        [Fact]
        public void ConnectFailsWhenNothingAnswers()
        {
            using (var logger = new Logger("COM24"))
            {
                // The test opens the port itself, sends shutdown and waits for OK so that the
                // logger stops answering. It then closes the port so that the connect sequence can
                // open it.
                SerialController.PortName = logger.Port;
                SerialController.PortOpen();
                SerialController.PortWriteLine("shutdown");
                SerialController.PortRead("OK");
                SerialController.PortClose();
                // SerialController.PortName is already set, so the sequence page is opened
                // directly, without the device list.
                DiarogForm dialog = Ui.Open(DialogPageIndex.ConnectionSequence, "接続中...");
                // StartsWith is used because only the opening of the message is fixed.
                Assert.StartsWith("接続失敗: 正しいレスポンスを受け取れませんでした。", Ui.MessageBox());
                Ui.WaitClosed(dialog);
                Assert.Equal(AppMode.UnConnected, MainForm.CarentAppMode);
                Assert.Equal("未接続", Ui.Run(() => Ui.Form.connectionStatusLabel.Text));
            }
        }

        [Fact]
        public void NoDisconnectionIsReportedWhileUnconnected()
        {
            // Reading Ui.Form starts MainForm on first use, and that start-up must happen before
            // the lambda below.
            Assert.NotNull(Ui.Form);
            // As after the connect button: unconnected while the timer still runs, and the port gone.
            Ui.Run(() =>
            {
                // No logger is running on COM20, so the timer finds no port.
                SerialController.PortName = "COM20";
                Ui.Form.AppModeSelect(AppMode.UnConnected);
                MainForm.serialPortCheckTimer.Start();
            });
            // One second lets the timer tick; it must then have stopped itself, and no window
            // captioned 切断 may be open.
            Thread.Sleep(1000);
            Assert.False(Ui.Run(() => MainForm.serialPortCheckTimer.Enabled));
            Assert.DoesNotContain("切断", Ui.Run(() => Application.OpenForms.Cast<Form>().Select(f => f.Text).ToArray()));
        }

        /// <summary>
        /// The program itself, started as start.sh does, notices its logger going away. It runs as a
        /// process of its own, on a display of its own, because it restarts itself after the notice.
        /// </summary>
        [Fact]
        public void PulledCableIsNoticedAndTheProgramStartsAgain()
        {
            // Display numbers are taken from 90 upward, skipping any that already have an X socket
            // file.
            int display = 90;
            while (File.Exists("/tmp/.X11-unix/X" + display)) display++;
            Display = ":" + display;
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", Display + " -screen 0 1280x1024x24") { UseShellExecute = false, RedirectStandardError = true });
            // Logger makes its link relative to the current folder, and the program is started in
            // the same folder, so it finds the link and its .pnp row there.
            string folder = Path.GetFullPath("pulled");
            Directory.CreateDirectory(folder);
            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                using (var logger = new Logger("COM25"))
                {
                    // The program is started from the folder the tests were started in, since the
                    // current folder has just been changed.
                    var start = new ProcessStartInfo("mono", Path.Combine(previous, "assistant_tool_v2.exe")) { UseShellExecute = false, WorkingDirectory = folder };
                    start.EnvironmentVariables["DISPLAY"] = Display;
                    var program = Process.Start(start);
                    // Clicks at a fixed fraction of the dialog's size, 30% across and 93% down.
                    ClickIn(WaitWindow("端末選択"), 0.3, 0.93);
                    // WaitWindow matches the start of a window name, so the full status text need
                    // not be known.
                    WaitWindow("接続完了：BXE000010A0001(COM25)");
                    Thread.Sleep(1000);
                    // Killing socat removes the port link, so the port check finds the port gone.
                    logger.Stop();
                    // The message box 端末が切断されました。 is captioned 切断; its OK closes it.
                    ClickIn(WaitWindow("切断"), 0.5, 0.75);
                    // Application.Restart ends this process and starts a new one, which opens 端末選択 again.
                    Assert.True(program.WaitForExit(30000));
                    // The new process shows 端末選択, which proves the restart happened.
                    WaitWindow("端末選択");
                }
            }
            finally
            {
                // Restored before anything else so that later tests create their links and files
                // in the original folder.
                Directory.SetCurrentDirectory(previous);
                // The restarted program ends with its display.
                xvfb.Kill();
            }
        }

        /// <summary>
        /// Shared by the xdotool helpers, and set by the test before any of them is called.
        /// </summary>
        static string Display;

        static string Xdotool(params string[] args)
        {
            // Each argument is wrapped in single quotes so that names with spaces stay one
            // argument.
            var start = new ProcessStartInfo("xdotool", string.Join(" ", args.Select(a => "'" + a + "'"))) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["DISPLAY"] = Display;
            var p = Process.Start(start);
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // xdotool.
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }

        /// <summary>
        /// Lists every window name, joined with |, for the time-out message only.
        /// </summary>
        static string Names() =>
            string.Join("|", Xdotool("search", "--name", ".").Split('\n').Where(w => w != "").Select(w => Xdotool("getwindowname", w)));

        /// <summary>Waits for a visible window whose name starts so.</summary>
        static string WaitWindow(string name)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 60000)
            {
                // xdotool search prints one window id per line, and the first visible window whose
                // name starts with name is taken. The search is repeated every 500 ms for up to 60
                // s.
                string found = Xdotool("search", "--onlyvisible", "--name", ".").Split('\n').Where(w => w != "").FirstOrDefault(w => Xdotool("getwindowname", w).StartsWith(name));
                if (found != null) return found;
                Thread.Sleep(500);
            }
            throw new System.TimeoutException("window " + name + ": " + Names());
        }

        static void ClickIn(string window, double x, double y)
        {
            // The last line of getwindowgeometry reads like "Geometry: 400x300", which splits into
            // width 400 and height 300.
            string[] size = Xdotool("getwindowgeometry", window).Split('\n').Last().Split(':')[1].Trim().Split('x');
            // Fractions are scaled to pixels inside the window: 0.3 by 0.93 on a 400x300 window
            // clicks at 120, 279.
            Xdotool("mousemove", "--window", window, ((int)(int.Parse(size[0]) * x)).ToString(), ((int)(int.Parse(size[1]) * y)).ToString(), "click", "1");
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// The jobs that talk to a connected logger, each through its dialog against the logger stand-in.
    /// </summary>
    public class LoggerJobTests
    {
        /// <summary>
        /// Exported CSV files are read with this encoding, which matches the Japanese header text
        /// asserted below.
        /// </summary>
        static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift-JIS");

        /// <summary>Settings with light and temperature/humidity measured every 100 ms.</summary>
        static void SetUpMeasurement()
        {
            // Every control change goes through Ui.Run because WinForms controls must be touched
            // on the thread that created them.
            Ui.Run(() =>
            {
                // Axis, light and magnetic events are turned off and only light and
                // temperature/humidity are scheduled, the combination the logger's echoed config
                // line lists as [light tempHum].
                MainForm.axisSensor.scheduleMeasurCheckBox.Checked = false;
                MainForm.axisSensor.eventEnableCheckBox.Checked = false;
                MainForm.lightSensor.scheduleMeasurCheckBox.Checked = true;
                MainForm.lightSensor.eventEnableCheckBox.Checked = false;
                MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = true;
                MainForm.magneSensor.scheduleMeasurCheckBox.Checked = false;
                MainForm.magneSensor.eventEnableCheckBox.Checked = false;
                MainForm.mainForm.cyclicMeasureCheckBox.Checked = false;
                // With the 1000-record capacity asserted later, 1000 × 200 ms = 200 000 ms, which
                // is the "about 3 min 20 s" recording time the write-settings dialog reports.
                MainForm.mainForm.measureIntervalNumericUpDown.Value = 200;
            });
        }

        /// <summary>
        /// Confirms that the start-recording dialog reports success and a 1000-record capacity,
        /// then closes it and leaves the logger recording.
        /// </summary>
        static void StartRecording()
        {
            DiarogForm dialog = Ui.Open(DialogPageIndex.StartRecConfirm, "記録開始");
            Ui.Click(dialog, "startButton");
            string labels = WaitLabel(dialog, "記録開始しました。");
            Assert.Contains("記録開始しました。", labels);
            Assert.Contains("記録可能件数:1000件", labels);
            Ui.Close(dialog);
        }

        /// <summary>
        /// Only waits for the dialog to close by itself after the stop click; callers check
        /// logger.Log for the stop-rec command.
        /// </summary>
        static void StopRecording()
        {
            DiarogForm dialog = Ui.Open(DialogPageIndex.StopRecConfirm, "記録停止");
            Ui.Click(dialog, "stopButton");
            Ui.WaitClosed(dialog);
        }

        /// <summary>
        /// Polls every 200 ms, for up to 30 s, until the dialog's label text contains the given
        /// text. It then returns the labels as they stand, even on timeout, so the caller's
        /// Assert.Contains shows what was actually there.
        /// </summary>
        static string WaitLabel(Control dialog, string text)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!Ui.Labels(dialog).Contains(text) && sw.ElapsedMilliseconds < 30000) Thread.Sleep(200);
            return Ui.Labels(dialog);
        }

        [Fact]
        public void WriteSettingsInLoggerModeSendsClockAndSettings()
        {
            using (var logger = new Logger("COM11"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                // Logger mode is selected after the settings are made, so the config button writes
                // the operation settings rather than the communication settings it writes in
                // firmware-update mode.
                Ui.Run(() => MainForm.mainForm.AppModeSelect(AppMode.LoggerMode));
                Ui.Click(Ui.Form, "configImportButton");
                DiarogForm dialog = Ui.WaitDialog("動作設定書き込み");
                Ui.Click(dialog, "startButton");
                string labels = WaitLabel(dialog, "動作設定の書き込みが完了しました。");
                Assert.Contains("記録可能件数:1000件", labels);
                Assert.Contains("記録可能時間:約3分20秒", labels);
                Ui.Close(dialog);
                // The clock is sent before the settings; only the command prefix is checked
                // because the time value changes on every run.
                Assert.Contains("> set-clock \"", logger.Log);
                Assert.Contains("config: interval 200 ms, loop False, scheduled [light tempHum]", logger.Log);
            }
        }

        [Fact]
        public void WriteSettingsWithNothingSetFails()
        {
            using (var logger = new Logger("COM12"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                Ui.Run(() =>
                {
                    // With every scheduled and event box cleared, the encoder refuses the
                    // settings, so the dialog must fail before sending anything.
                    MainForm.lightSensor.scheduleMeasurCheckBox.Checked = false;
                    MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = false;
                    MainForm.mainForm.AppModeSelect(AppMode.LoggerMode);
                });
                Ui.Click(Ui.Form, "configImportButton");
                DiarogForm dialog = Ui.WaitDialog("動作設定書き込み");
                Ui.Click(dialog, "startButton");
                string box = Ui.MessageBox();
                Assert.StartsWith("動作設定書き込み失敗: 設定にエラーがあります。", box);
                Ui.WaitClosed(dialog);
                // Shows that the failure happened locally: no set-config command reached the
                // logger.
                Assert.DoesNotContain("set-config", logger.Log);

                // Starting to record fails the same way, and the port is closed afterwards.
                dialog = Ui.Open(DialogPageIndex.StartRecConfirm, "記録開始");
                Ui.Click(dialog, "startButton");
                Assert.StartsWith("記録開始失敗: 設定にエラーがあります。", Ui.MessageBox());
                Ui.WaitClosed(dialog);
                // The port is polled for up to 5 s rather than checked once, since it may close
                // some time after the message box.
                Assert.True(SpinWait.SpinUntil(() => !SerialController.Port.IsOpen, 5000), "the port stayed open");
            }
        }

        [Fact]
        public void OfflinePeriodIsWrittenInFirmwareUpdateMode()
        {
            using (var logger = new Logger("COM13"))
            {
                Ui.Connect(logger);
                // Right after connecting, an idle logger leaves the app in firmware-update mode,
                // where the config button writes the communication settings.
                Assert.Equal(AppMode.FwUpdateMode, MainForm.CarentAppMode);
                // The third offline-period entry is expected to go out as 15.
                Ui.Run(() => Ui.Find<ComboBox>(Ui.Form, "OffLineRecordPeriodComboBox").SelectedIndex = 2);
                Ui.Click(Ui.Form, "configImportButton");
                Assert.Equal("設定書き込み完了: 通信設定の書き込みが完了しました。", Ui.MessageBox());
                Assert.Contains("> set-offline-record-period 15", logger.Log);
                // A read-back follows the write.
                Assert.Contains("> get-offline-record-period", logger.Log);
                // Restored to the first entry so that later tests start from it.
                Ui.Run(() => Ui.Find<ComboBox>(Ui.Form, "OffLineRecordPeriodComboBox").SelectedIndex = 0);
            }
        }

        [Fact]
        public void StartThenStopRecording()
        {
            using (var logger = new Logger("COM14"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                StartRecording();
                Assert.Equal(AppMode.Logging, MainForm.CarentAppMode);
                Assert.Contains("> start-rec", logger.Log);

                StopRecording();
                Assert.Contains("> stop-rec", logger.Log);
                // The connect sequence ran again and found the logger idle.
                Assert.Equal(AppMode.FwUpdateMode, MainForm.CarentAppMode);

                // Opening the stop page on an idle logger shows the already-stopped message and
                // switches the app to logger mode.
                DiarogForm dialog = Ui.Open(DialogPageIndex.StopRecConfirm, "記録停止");
                Assert.Equal("ロガーはすでに停止されています。", Ui.Labels(dialog));
                Assert.Equal(AppMode.LoggerMode, MainForm.CarentAppMode);
                Ui.Close(dialog);
            }
        }

        [Fact]
        public void PowerOffShutsTheLoggerDown()
        {
            using (var logger = new Logger("COM15"))
            {
                Ui.Connect(logger);
                DiarogForm dialog = Ui.Open(DialogPageIndex.PowerOff, "電源OFF");
                // Opening the power-off page already puts the app in logger mode; after the click,
                // the mode must become unconnected.
                Assert.Equal(AppMode.LoggerMode, MainForm.CarentAppMode);
                Ui.Click(dialog, "powerOffButton");
                Ui.WaitClosed(dialog);
                Assert.Equal(AppMode.UnConnected, MainForm.CarentAppMode);
                Assert.Contains("logger is off", logger.Log);
            }
        }

        [Fact]
        public void SensorLogExportWritesEveryRecordNewestFirst()
        {
            using (var logger = new Logger("COM16"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                StartRecording();
                // Two seconds at a 200 ms interval gives 2000 / 200 = 10 measurement cycles,
                // matching the floor of 10 records asserted below.
                Thread.Sleep(2000);
                StopRecording();

                // The count is queried directly over the port to get a figure that is independent
                // of the export; the port is closed again before the export dialog runs.
                SerialController.PortOpen();
                SerialController.PortWriteLine("get-sensor-data-saved-count");
                // The first run of digits in the reply, read up to OK, is taken as the saved
                // count.
                int saved = int.Parse(Regex.Match(SerialController.PortRead("OK"), @"\d+").Value);
                SerialController.PortClose();

                string path = Path.GetFullPath("sensorlog.csv");
                // The file is deleted first so that a file left by an earlier run cannot satisfy
                // the checks.
                File.Delete(path);
                DiarogForm dialog = Ui.Open(DialogPageIndex.SensorLogExport, "センサログ出力");
                Ui.Click(dialog, "startButton");
                Ui.PickFile(path);
                Assert.Equal("出力完了: データの出力が完了しました。", Ui.MessageBox());
                Ui.WaitClosed(dialog);

                string[] lines = File.ReadAllLines(path, ShiftJis);
                File.Delete(path);
                // The header has 21 comma-separated columns.
                Assert.Equal(21, lines[0].Split(',').Length);
                Assert.StartsWith("\"年月日\",\"時刻\",\"センサー種類\"", lines[0]);
                Assert.True(saved >= 10, "records: " + saved);
                // There is one data row per saved record, below the single header line.
                Assert.Equal(saved, lines.Length - 1);
                // Date and time columns are joined and compared ordinally. This requires the first
                // row to be no earlier than the last, which holds for fixed-width quoted date and
                // time text.
                string[] newest = lines[1].Split(','), oldest = lines[saved].Split(',');
                Assert.True(string.CompareOrdinal(newest[0] + newest[1], oldest[0] + oldest[1]) >= 0);
                // Light and temperature/humidity are converted; acceleration and magnetism are empty.
                Assert.Equal(new[] { "\"OPT3001\"", "\"定期計測\"", "\"定期計測\"" }, newest.Skip(8).Take(3));
                // Columns 11, 15 and 16 hold the converted lux, temperature and humidity, and each
                // is checked against a fixed range.
                double lux = double.Parse(newest[11]), temp = double.Parse(newest[15]), hum = double.Parse(newest[16]);
                Assert.InRange(lux, 99, 501);
                Assert.InRange(temp, 18.9, 25.1);
                Assert.InRange(hum, 39, 61);
                // Concatenating the two fields gives "" only when both are empty.
                Assert.Equal("", newest[2] + newest[17]);
            }
        }

        [Fact]
        public void SensorLogImportPassesOverUnknownTagsAndEventCodes()
        {
            // The import runs with BgWorker set to null and against a freshly opened database.
            DataBaseController.BgWorker = null;
            DataBaseController.DataBaseOpen();
            try
            {
                // An acceleration event with an unknown code, then an unknown tag before a light record.
                var import = System.Threading.Tasks.Task.Run(() => DataBaseController.SensorDataAdd(
                    "20260801120000, 0130, 02, 00, 00\n20260801120001, 0500, 00, 00, 1234, 0200, 00, 00, C429, 00, 00\n"));
                Assert.True(import.Wait(10000), "the import did not end");
                // Splits on either line-ending style and drops blank lines, so only data rows are
                // counted.
                string[] rows = DataBaseController.ExportDataCreate().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // There are two rows: the unknown tag is passed over, but the light record after
                // it and the acceleration event before it both survive.
                Assert.Equal(2, rows.Length);
                // Rows come out newest first, so row 0 is the 12:00:01 light record.
                string[] light = rows[0].Split(',');
                Assert.Equal(new[] { "\"12:00:01\"", "", "\"OPT3001\"", "\"定期計測\"", "\"定期計測\"", "100" },
                    light.Skip(1).Take(2).Concat(light.Skip(8).Take(4)));
                // The acceleration event keeps its sensor and event columns, but the column after
                // them is empty for its unknown event code.
                Assert.Equal(new[] { "\"12:00:00\"", "\"ADXL343\"", "\"イベント発生\"", "" }, rows[1].Split(',').Skip(1).Take(4));
            }
            finally
            {
                // Closed in finally so a failing assertion does not leave the database open for
                // later tests.
                DataBaseController.DataBaseClose();
            }
        }

        [Fact]
        public void OperationLogExportWritesDeviceLineHeaderAndOneRowPerLogLine()
        {
            using (var logger = new Logger("COM17"))
            {
                Ui.Connect(logger);
                string path = Path.GetFullPath("operationlog.csv");
                File.Delete(path);
                DiarogForm dialog = Ui.Open(DialogPageIndex.OperationLogExport, "動作ログ出力");
                Ui.Click(dialog, "startButton");
                Ui.PickFile(path);
                Assert.Equal("動作ログ出力完了: 動作ログの出力が完了しました。", Ui.MessageBox());
                Ui.WaitClosed(dialog);

                string[] lines = File.ReadAllLines(path, ShiftJis);
                File.Delete(path);
                Assert.Matches(@"^\d{4}/\d\d/\d\d,\d\d:\d\d:\d\d,SC_BXE000010A0001,11S_BXE001-01,2\.1,20260801120000$", lines[0]);
                Assert.Equal("\"年月日\",\"時刻\",\"メインコード\",\"サブコード\"", lines[1]);
                // One row for each command the stand-in carried out before get-log, get-log included.
                int commands = Regex.Matches(logger.Log, "^> ", RegexOptions.Multiline).Count;
                // Two lines precede the data: the device line and the column header.
                Assert.Equal(commands, lines.Length - 2);
                // Data rows hold a quoted date and time, a two-digit hex main code and a sub code
                // of 00.
                Assert.Matches("^\"\\d{4}/\\d\\d/\\d\\d\",\"\\d\\d:\\d\\d:\\d\\d\",\"[0-9A-F]{2}\",\"00\"$", lines[2]);
            }
        }

        [Fact]
        public void EraseRemovesTheLoggersRecords()
        {
            using (var logger = new Logger("COM18"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                StartRecording();
                // One second of recording leaves records for the erase to remove.
                Thread.Sleep(1000);
                StopRecording();

                DiarogForm dialog = Ui.Open(DialogPageIndex.sensorLogErase, "センサログ消去");
                Ui.Click(dialog, "startButton");
                Assert.Equal("センサログ消去完了: センサログの消去が完了しました。", Ui.MessageBox());
                Ui.WaitClosed(dialog);
                Assert.Contains("> del-sensor-data", logger.Log);
                SerialController.PortOpen();
                SerialController.PortWriteLine("get-sensor-data-saved-count");
                string reply = SerialController.PortRead("OK");
                SerialController.PortClose();
                // The reply must begin with a zero count before OK.
                Assert.StartsWith("0\r\nOK", reply);
            }
        }

        /// <summary>
        /// The logger goes away while a dialog talks to it: each dialog reports it and closes the port.
        /// </summary>
        [Fact]
        public void EveryDialogClosesThePortWhenTheLoggerGoesAway()
        {
            Assert.NotNull(Ui.Form);
            var pages = new[]
            {
                DialogPageIndex.ConfigImport, DialogPageIndex.StartRecConfirm, DialogPageIndex.StopRecConfirm, DialogPageIndex.PowerOff,
                DialogPageIndex.SensorLogExport, DialogPageIndex.OperationLogExport, DialogPageIndex.sensorLogErase,
            };
            // Each page gets its own COM name, 41 to 47 for the seven pages, leaving 48 for the
            // export case after the loop.
            int port = 41;
            foreach (var page in pages)
            {
                using (var logger = new Logger("COM" + port++))
                {
                    // There is no Ui.Connect here: the port name is set directly, and the dialog
                    // opens the connection itself.
                    SerialController.PortName = logger.Port;
                    // Posted rather than run, because ShowDialog does not return until the dialog
                    // closes and the test must carry on while it is open.
                    Ui.Post(() => new DiarogForm(page) { StartPosition = FormStartPosition.CenterParent }.ShowDialog());
                    // Waits until the dialog has opened the port before pulling the logger away.
                    Assert.True(SpinWait.SpinUntil(() => SerialController.Port.IsOpen, 10000));
                    logger.Stop();
                    // By the time the error box appears, the port must already be closed.
                    Assert.StartsWith("エラー: ", Ui.MessageBox());
                    Assert.False(SerialController.Port.IsOpen, page + " left the port open");
                }
            }
            // The same during the operation log's export.
            using (var logger = new Logger("COM" + port))
            {
                SerialController.PortName = logger.Port;
                DiarogForm dialog = Ui.Open(DialogPageIndex.OperationLogExport, "動作ログ出力");
                Ui.Click(dialog, "startButton");
                // Choosing the file starts the export that is interrupted below.
                Ui.PickFile(Path.GetFullPath("gone.csv"));
                Assert.True(SpinWait.SpinUntil(() => SerialController.Port.IsOpen, 10000));
                logger.Stop();
                Assert.StartsWith("動作ログ出力失敗: ", Ui.MessageBox());
                Assert.False(SerialController.Port.IsOpen, "the export left the port open");
                Ui.WaitClosed(dialog);
            }
        }

        [Fact]
        public void EveryDialogRefusesABusyLogger()
        {
            using (var logger = new Logger("COM19"))
            {
                Ui.Connect(logger);
                SetUpMeasurement();
                StartRecording();
                var pages = new[]
                {
                    Tuple.Create(DialogPageIndex.ConfigImport, "動作設定書き込み"),
                    Tuple.Create(DialogPageIndex.StartRecConfirm, "記録開始"),
                    Tuple.Create(DialogPageIndex.PowerOff, "電源OFF"),
                    Tuple.Create(DialogPageIndex.SensorLogExport, "センサログ出力"),
                    Tuple.Create(DialogPageIndex.OperationLogExport, "動作ログ出力"),
                    Tuple.Create(DialogPageIndex.sensorLogErase, "センサログ消去"),
                };
                foreach (var page in pages)
                {
                    // The mode is reset before each page, so the later check shows that the dialog
                    // itself switched it to logging.
                    Ui.Run(() => MainForm.mainForm.AppModeSelect(AppMode.LoggerMode));
                    DiarogForm dialog = Ui.Open(page.Item1, page.Item2);
                    Assert.Equal("ロガーが動作しています。", Ui.Labels(dialog));
                    // Of the cancel, start and power-off buttons, exactly one stays visible and it
                    // reads OK, so a busy logger can only be acknowledged.
                    Assert.Equal(new[] { "OK" }, Ui.Run(() => dialog.Controls.Find("canceleButton", true).Concat(dialog.Controls.Find("startButton", true)).Concat(dialog.Controls.Find("powerOffButton", true))
                        .Where(b => b.Visible).Select(b => b.Text).ToArray()));
                    Assert.Equal(AppMode.Logging, MainForm.CarentAppMode);
                    Ui.Close(dialog);
                }
                Ui.Run(() => MainForm.mainForm.AppModeSelect(AppMode.FwUpdateMode));
                // The firmware-update button also refuses while the logger is recording.
                Ui.Click(Ui.Form, "fwUpdateButton");
                Assert.StartsWith("ロガー動作中: ロガー動作中です。", Ui.MessageBox());
                Assert.Equal(AppMode.Logging, MainForm.CarentAppMode);
                // The connect sequence meets a busy logger with the stop-recording page.
                SerialController.PortName = logger.Port;
                DiarogForm connect = Ui.Open(DialogPageIndex.ConnectionSequence, "接続中...");
                Ui.WaitDialog("記録停止");
                Ui.Close(connect);
            }
        }
    }
}

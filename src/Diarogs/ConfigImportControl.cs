/*
 * Writes the PC clock time and the encoded configuration to the logger over the serial port, then
 * reports how many records the logger can still hold. On load, it asks for the running mode; if
 * the reply contains BUSY, it puts the main form in logging mode and cuts the page down to a
 * message with an OK button. OK starts a BackgroundWorker that sends set-clock, set-config and
 * get-sensor-data-free-count in that order, reading an "OK" reply after each. All UI changes from
 * the worker go through Invoke, and DiarogForm.DialogUnclosable stays true from the start of the
 * write until the finally block clears it.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ConfigImportControl : UserControl
    {
        public ConfigImportControl()
        {
            InitializeComponent();
        }

        private void ConfigImportControl_Load(object sender, EventArgs e)
        {
            // ポートを開く
            try
            {
                // ダイアログ内からのフォーム終了を許可
                DiarogForm.DialogUnclosable = false;

                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");

                //ロガー動作モードを確認する
                SerialController.PortWriteLine("get-running-mode");
                // The port is closed before the reply is checked, so the later write opens its own
                // session; only "BUSY" in the reply changes the page.
                string portRead = SerialController.PortRead();
                SerialController.PortClose();

                if (portRead.Contains("BUSY"))
                {
                    // 表示を切り替え
                    // ロガー動作中メッセージボックス
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                    instructLabel1.Text = "ロガーが動作しています。";
                    instructLabel2.Text = string.Empty;
                    startButton.Visible = false;
                    canceleButton.Text = "OK";
                }
            }
            catch (Exception ex)
            {
                // The exception may come after PortOpen succeeded, so the port is closed here; the
                // dialog is then disposed because this page cannot go on without the logger.
                SerialController.PortClose();
                //ポートが開けなかった場合
                MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm?.Dispose();
            }
        }

        /// <summary>
        /// 動作設定書き込みボタンを押下
        /// BackgroundWorker起動
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            // ダイアログ内からのフォーム終了を禁止
            DiarogForm.DialogUnclosable = true;
            // The flag is set before the worker starts, so the dialog cannot be closed before
            // DoWork disables the buttons.
            configImportBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// キャンセルボタンを押下
        /// </summary>
        private void canceleButton_Click(object sender, EventArgs e)
        {
            this.ParentForm?.Dispose();
        }

        /// <summary>
        /// 別スレッドで実行
        /// 動作設定取込みと書き込み
        /// </summary>
        private void configImportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // プログレスバーを表示、読み込み中のラベルに更新
            this.Invoke(new MethodInvoker(() =>
            {
                // DoWork runs off the UI thread, so these control changes are sent to the UI
                // thread with Invoke.
                startButton.Enabled = false;
                canceleButton.Enabled = false;

                configImportProgressBar.Visible = true;
                instructLabel1.Text = "動作設定書き込み中...";
            }));
            // コンフィグの取込みと書き込みと書き込み
            try
            {
                SerialController.PortOpen();

                // 時刻時間をロガーの時計に書き込む
                SerialController.PortWriteLine("set-clock \"" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\"");
                SerialController.PortRead("OK");

                // The config is encoded and written on the UI thread, but its "OK" reply is
                // awaited back on the worker thread, so the wait does not block the UI.
                this.Invoke(new MethodInvoker(() =>
                {
                    // コンフィグの書き込み
                    SerialController.PortWriteLine("set-config \"" + ConfigTranslator.ConfigEncode() + "\"");
                }));
                SerialController.PortRead("OK");

                // センサーの空き容量を確認
                SerialController.PortWriteLine("get-sensor-data-free-count");
                // 最初に見つかる数値を取り出し
                int freeCount = int.Parse(Regex.Match(SerialController.PortRead("OK"), @"(|-)\d+").Value);
                // The free count is the first integer in the reply, with an optional leading
                // minus; a reply with no digits makes int.Parse throw, and the catch reports it.
                SerialController.PortClose();

                TimeSpan ts;
                // A count of zero or less skips the capacity time and clears the second label.
                if (freeCount > 0)
                {
                    // 記録時間
                    int ms = (int)(freeCount * MainForm.mainForm.measureIntervalNumericUpDown.Value % 1000);
                    // The interval is taken as milliseconds per record: 5000 records × 1500 gives
                    // 7,500,000 ms, so ss = 7500 and ms = 0, which is 2 hours 5 minutes.
                    int ss = (int)(freeCount * MainForm.mainForm.measureIntervalNumericUpDown.Value / 1000);
                    ts = new TimeSpan(0, 0, 0, ss, ms);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        configImportProgressBar.Visible = false;
                        startButton.Visible = false;
                        instructLabel1.Text = "動作設定の書き込みが完了しました。";
                        instructLabel2.Text = "記録可能件数:" + freeCount.ToString() + "件\n\n";

                        //定期計測あり
                        if (MainForm.mainForm.measureIntervalLimitLabel.Text != "（定期計測なし）")
                        {
                            // The time is shown only for periodic measurement, and the widest unit
                            // is picked by size: 2 h 5 min falls in the hours branch and shows
                            // hours, minutes and seconds.
                            if (ts.TotalDays >= 1)
                            {
                                instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"d'日と'h'時間'm'分's'秒'");
                            }
                            else if (ts.TotalDays < 1 && ts.TotalHours >= 1)
                            {
                                instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"h'時間'm'分's'秒'");
                            }
                            else
                            {
                                instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"m'分's'秒'");
                            }
                        }

                        canceleButton.Text = "OK";
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        configImportProgressBar.Visible = false;
                        startButton.Visible = false;
                        instructLabel1.Text = "動作設定の書き込みが完了しました。";
                        instructLabel2.Text = string.Empty;
                        canceleButton.Text = "OK";
                    }));
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The marquee is stopped so the bar no longer looks busy while the error box
                    // is up.
                    configImportProgressBar.MarqueeAnimationSpeed = 0;
                }));

                // Mono's Invoke wraps what ConfigEncode throws; the message shown is the original one.
                MessageBox.Show(ex.GetBaseException().Message, "動作設定書き込み失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ParentForm?.Dispose();
                }));
            }
            finally
            {
                // After an error the parent form, and with it this control, may already be
                // disposed, so Invoke is skipped and only the static flag is reset.
                if (!this.IsDisposed)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        DiarogForm.DialogUnclosable = false;
                        canceleButton.Enabled = true;
                    }));
                }
                else
                {
                    DiarogForm.DialogUnclosable = false;
                }

                // The port is closed again here to cover exceptions thrown before the earlier
                // close was reached.
                SerialController.PortClose();
            }
        }
    }
}

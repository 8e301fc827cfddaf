/*
 * Starts recording on the connected logger. Load runs the same BUSY running-mode check as the
 * export page, and the start button raises DialogUnclosable and launches the BackgroundWorker.
 * DoWork sends set-clock, set-config and get-sensor-data-free-count, then start-rec. It shows the
 * free record count and, when periodic measurement is set, an estimated recording time. Afterwards
 * the main form switches to Logging mode and the cancel button, relabelled OK, becomes the way
 * out.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// 記録開始ダイアログ　の動作部
    /// </summary>
    public partial class StartRecConfirmControl : UserControl
    {
        /// <summary>
        /// 記録開始ダイアログ　コンストラクタ
        /// </summary>
        public StartRecConfirmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartRecConfirmControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The page starts out closable; only a running start sequence blocks closing.
                DiarogForm.DialogUnclosable = false;

                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string runningMode = SerialController.PortRead();
                SerialController.PortClose();
                // With the logger already running, the page becomes a notice with no start button
                // and an OK button that closes it.
                if (runningMode.Contains("BUSY"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                    this.instructLabel1.Text = "ロガーが動作しています。";
                    this.instructLabel2.Text = string.Empty;
                    this.startButton.Visible = false;
                    this.canceleButton.Text = "OK";
                }
            }
            catch (Exception exc)
            {
                SerialController.PortClose();
                MessageBox.Show(exc.Message + "\n電源や接続状態を確認してください。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm?.Dispose();
            }
        }

        /// <summary>
        /// 開始ボタン押下時の処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>   
        #region ButtonEvents

        private void startButton_Click(object sender, EventArgs e)
        {
            // Raised on the UI thread before the worker starts, so the dialog cannot be closed
            // between the click and the first device command.
            DiarogForm.DialogUnclosable = true;
            this.startRecBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canceleButton_Click(object sender, EventArgs e)
        {
            this.ParentForm?.Dispose();
        }

        #endregion

        #region BackgroundWorkerEvents

        #region DoWork
        /// <summary>
        /// 　ロガー動作開始のメインメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startRecBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                startButton.Enabled = false;
                canceleButton.Enabled = false;
                this.startRecProgressBar.Visible = true;
                this.instructLabel1.Text = "記録開始中...";
            }));

            try
            {
                // After each command, PortRead("OK") runs before the next command is sent. The
                // clock is sent as the PC's local time in yyyyMMddHHmmss form. The free count is
                // parsed with (|-)\d+, which also accepts a leading minus, so a negative reply
                // parses and takes the no-free-count branch.
                SerialController.PortOpen();

                //時刻設定を送信
                SerialController.PortWriteLine("set-clock \"" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\"");

                //待機
                SerialController.PortRead("OK");

                //Config送信
                this.Invoke((MethodInvoker)(() => { SerialController.PortWriteLine("set-config \"" + ConfigTranslator.ConfigEncode() + "\""); }));

                //待機
                SerialController.PortRead("OK");

                //記録可能件数取得を送信
                SerialController.PortWriteLine("get-sensor-data-free-count");

                //返答の整数値を取得
                int freeCount = int.Parse(Regex.Match(SerialController.PortRead("OK"), @"(|-)\d+").Value);

                //記録可能件数がある場合は件数を表示
                if (freeCount > 0)
                {
                    //記録開始を送信
                    SerialController.PortWriteLine("start-rec");

                    //待機
                    SerialController.PortRead("OK");

                    //定期計測の秒数算出
                    int mSec = (int)(freeCount * MainForm.mainForm.measureIntervalNumericUpDown.Value % 1000);
                    // The interval is treated as milliseconds: 10000 records at 500 gives
                    // 5,000,000, so Sec = 5000 and mSec = 0, a TimeSpan of 1 hour 23 minutes 20
                    // seconds. A product beyond int range makes the cast throw OverflowException,
                    // which the catch below handles.
                    int Sec = (int)(freeCount * MainForm.mainForm.measureIntervalNumericUpDown.Value / 1000);
                    TimeSpan ts = new TimeSpan(0, 0, 0, Sec, mSec);
                    this.Invoke((MethodInvoker)(() =>
                    {
                        startRecProgressBar.Visible = false;
                        this.startButton.Visible = false;
                        this.instructLabel1.Text = "記録開始しました。";
                        this.instructLabel2.Text = "記録可能件数:" + freeCount.ToString() + "件\n\n";

                        //定期計測ありの場合は記録可能時間の表示あり
                        if (MainForm.mainForm.measureIntervalLimitLabel.Text != "（定期計測なし）")
                        {
                            // The largest non-zero unit picks the format: the example above has
                            // TotalHours of about 1.39 and prints 1時間23分20秒. Under an hour only
                            // minutes and seconds appear, and the h, m and s fields are not
                            // zero-padded.
                            if (ts.TotalDays >= 1)
                            {
                                this.instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"d'日と'h'時間'm'分's'秒'");
                            }
                            else if (ts.TotalDays < 1 && ts.TotalHours >= 1)
                            {
                                this.instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"h'時間'm'分's'秒'");
                            }
                            else
                            {
                                this.instructLabel2.Text += "記録可能時間:約" + ts.ToString(@"m'分's'秒'");
                            }
                        }
                        this.canceleButton.Text = "OK";
                    }));
                }
                else  //記録可能件数がない場合の表示
                {
                    //記録開始を送信
                    SerialController.PortWriteLine("start-rec");

                    //待機
                    SerialController.PortRead("OK");
                    // With no free records the device is still sent start-rec, and only the start
                    // message is shown.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        startRecProgressBar.Visible = false;
                        this.startButton.Visible = false;
                        this.instructLabel1.Text = "記録開始しました。";
                        this.instructLabel2.Text = string.Empty;
                        this.canceleButton.Text = "OK";
                    }));
                }
                SerialController.PortClose();

                //フォーム上部のRunning表示をLoggingに変更
                this.Invoke((MethodInvoker)(() =>
                {
                    // AppModeSelect is called on the UI thread through Invoke, like every other
                    // form access in DoWork.
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                }));
            }
            catch (Exception exc)
            {
                // Stops the marquee animation while the error box is shown.
                this.Invoke((MethodInvoker)(() => { startRecProgressBar.MarqueeAnimationSpeed = 0; }));

                // Mono's Invoke wraps what ConfigEncode throws; the message shown is the original one.
                MessageBox.Show(exc.GetBaseException().Message, "記録開始失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Invoke((MethodInvoker)(() => { this.ParentForm?.Dispose();  }));
            }
            finally
            {
                // The port is closed first: after a failure this control is disposed, and the
                // Invoke below then throws.
                SerialController.PortClose();
                this.Invoke((MethodInvoker)(() =>
                {
                    // After success this lowers the flag and re-enables the button now labelled
                    // OK, the only way left out of the page.
                    DiarogForm.DialogUnclosable = false;
                    canceleButton.Enabled = true;
                }));
            }
        }
        #endregion

        #endregion
    }
}

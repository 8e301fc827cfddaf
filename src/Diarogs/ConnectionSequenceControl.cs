/*
 * Connects to the device over the serial port on a background worker while a marquee bar runs,
 * then routes the dialog. Load locks the dialog, stops the port check timer and starts the worker.
 * The worker probes the prompt up to four times. It then either hands over to the firmware-broken
 * or stop-recording page, or reads the serial number, model number and firmware version into
 * MainForm for the firmware update mode. Unless a page hand-over disposed this control, the
 * finally block closes the port, applies the chosen mode and closes the dialog on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ConnectionSequenceControl : UserControl
    {
        public ConnectionSequenceControl()
        {
            InitializeComponent();
        }

        private void ConnectionSequenceControl_Load(object sender, EventArgs e)
        {
            // Keeps the dialog open while the port is in use; the timer is started again only when
            // the worker reaches a connected mode.
            DiarogForm.DialogUnclosable = true;
            MainForm.serialPortCheckTimer.Stop();
            connectionBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread, so controls and message boxes are reached through Invoke;
        /// mainMode stays UnConnected on every path except a successful Edge read.
        /// </summary>
        private void connectionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AppMode mainMode = AppMode.UnConnected;
            int retryCount;

            // 本処理
            try
            {
                // 通常・ファームウェア書き戻し接続 3回
                for (retryCount = 0; retryCount <= 3; retryCount++)
                {

                    // Attempts use retryCount 0 to 3, four in all, and each sends a bare newline
                    // to draw out the prompt; an exception from any port call ends the attempts at
                    // once.
                    SerialController.PortOpen();
                    SerialController.PortWriteLine("\n");

                    string prompt = SerialController.PortRead();
                    // Tested before the general prompt check below, since the bootloader prompt
                    // also contains '>'.
                    if (prompt.Contains("BL >"))
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwBroken);
                            // Disposing after the page switch makes IsDisposed true, so the
                            // finally block skips its cleanup and the dialog stays open on the new
                            // page.
                            this.Dispose(true);
                        }));
                        break;
                    }

                    if (Regex.IsMatch(prompt, @".*>"))
                    {
                        SerialController.PortWriteLine("get-running-mode");
                        string runningMode = SerialController.PortRead();
                        SerialController.PortClose();

                        // 録画中だったら 録画を停止しますか？
                        if (runningMode.Contains(@"BUSY"))
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.StopRecConfirm);
                                this.Dispose(true);
                            }));
                            break;
                        }


                        // それ以外でEdgeが引っかかったら接続できたことにして「ファームウェア更新モード」へ遷移する
                        if (runningMode.Contains(@"Edge"))
                        {
                            SerialController.PortOpen();
                            SerialController.PortWriteLine("get-childinfo");
                            string modelInfo = SerialController.PortRead("OK");

                            // Example: BXE12345AZ6789 in the reply becomes the serial number, and
                            // 11S_BXE123-X with a trailing carriage return becomes 11S-BXE123-X;
                            // no match gives an empty string.
                            MainForm.SerialNumber = Regex.Match(modelInfo, @"BXE\d{5}(\d|[ABC])(\d|[A-Z])\d{4}").Value;
                            MainForm.ModelNumber = Regex.Match(modelInfo, @"11S(-|_)BXE\d{3}(-.*|)").Value.Replace('_', '-').Replace("\r", "");

                            SerialController.PortWriteLine("get-fw-ver");
                            string firmVerStr = Regex.Match(SerialController.PortRead(), @"\d+\.\d+").Value;

                            // For a reply holding 1.23, major is 1 and minor is 23; when no
                            // version is found, int.Parse of the empty match throws and the catch
                            // block leaves the app unconnected.
                            MainForm.FwVerMeajor = int.Parse(Regex.Match(firmVerStr, @"\d+(?=\.)").Value);
                            MainForm.FwVerMinor = int.Parse(Regex.Match(firmVerStr, @"(?<=\.)\d+").Value);

                            SerialController.PortClose();

                            Invoke(new MethodInvoker(() =>
                            {
                                MainForm.mainForm.connectionStatusLabel.Text =
                                    $"接続完了：{MainForm.SerialNumber}({SerialController.PortName})\n" +
                                    $"Fwバージョン：{MainForm.FwVerString}  型番：{MainForm.ModelNumber}";
                            }));

                            mainMode = AppMode.FwUpdateMode;

                            break;
                        }

                        Invoke(new MethodInvoker(() =>
                        {
                            MessageBox.Show(
                               "エッジノードとの接続に失敗しました。" + "\r\n" +
                               "接続には下記の手順が必要です。" + "\r\n" +
                               "1.子機の電源を切り、PCと接続していることを確認してください。" + "\r\n" +
                               "2.電源ボタンを押し緑ランプ点灯中に、再度電源ボタンを押してください。" + "\r\n" +
                               "3.ランプが緑とオレンジの交互点滅になったことを確認してください。" + "\r\n" +
                               "4.このメッセージを閉じ、画面左上のボタンから接続を行ってください。" + "\r\n" +
                               "\r\n" +
                               "※（おくだけはおくだけ専用のアシスタントツールをご使用してください）",
                               "接続失敗", 
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }));

                        mainMode = AppMode.UnConnected;

                        break;
                    }

                    // Waits 0, 29, 58 and 87 ms after the first to fourth attempts that found no
                    // prompt.
                    System.Threading.Thread.Sleep(29 * retryCount);
                }

                // retryCount exceeds 3 only when no attempt ended in a break.
                if (retryCount > 3) throw new Exception($"正しいレスポンスを受け取れませんでした。\n電源や接続状態、選択したポート番号が正しいか確認してください。\n選択したポート：{SerialController.PortName}");
            }
            catch (Exception)
            {
                // Every exception, including the one thrown above, gets the same fixed message,
                // shown over a stopped and greyed bar.
                mainMode = AppMode.UnConnected;
                Invoke(new MethodInvoker(() =>
                {
                    connectionProgressBar.MarqueeAnimationSpeed = 0;
                    connectionProgressBar.ForeColor = Color.DarkGray;
                    MessageBox.Show(this, "正しいレスポンスを受け取れませんでした。\n電源や接続状態、選択したポート番号が正しいか確認してください。", "接続失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                // 後処理
                if (!this.IsDisposed)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        SerialController.PortClose();
                        // アプリーモード更新
                        MainForm.mainForm.AppModeSelect(mainMode);
                        // Only a connected mode restarts the timer stopped in Load.
                        if (mainMode != AppMode.UnConnected) MainForm.serialPortCheckTimer.Start();
                        // フォーム非表示
                        ParentForm?.Dispose();
                    }));
                }
            }
        }
    }
}

/*
 * Writes a firmware file to the device through its bootloader and waits for the new firmware to
 * start. Load asks for an .sgbl file and passes its path to the background worker, or closes the
 * dialog when the choice is cancelled. The worker checks the file, switches the device to upload
 * mode and sends the file over XMODEM-CRC in 1024-byte chunks while reporting progress. It then
 * starts the firmware and polls for its prompt, and the finally block closes the port and the
 * dialog on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwUpdateControl : UserControl
    {
        public FwUpdateControl()
        {
            InitializeComponent();
        }

        private void FwUpdateControl_Load(object sender, EventArgs e)
        {
            // ファイル選択後に処理を続行する
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "*.sgbl";
            ofd.Filter = "SGBLファイル(*.sgbl)|*.sgbl";
            ofd.FilterIndex = 1;
            ofd.Title = "ファイルを選択してください";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The worker receives the selected path as e.Argument.
                updateBackgroundWorker.RunWorkerAsync(ofd.FileName);
                return;
            }

            MessageBox.Show(@"ファームウェアアップデートを中止しました。", "アップデート中止", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DiarogForm.DialogUnclosable = false;
            // Load runs while Mono is still creating the dialog's window. Disposing it here makes
            // Mono raise Load again on the disposed page and leaves ShowDialog on a disposed form,
            // so the dialog is disposed once it has finished loading.
            BeginInvoke(new MethodInvoker(() => ParentForm?.Dispose()));
        }

        /// <summary>
        /// updateResult turns true only inside the polling loop; the stopwatch is stopped in the
        /// finally block.
        /// </summary>
        private void updateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = (BackgroundWorker)sender;
            bool updateResult = false;

            Stopwatch sw = new Stopwatch();

            try
            {
                // SGBLチェックを行い、正常にチェックが完了したファイルを読み込む
                byte[] checkedSgblFile = SgblChecker.SgblCheck((string)e.Argument);
                // A null result from the check stops the update before the port is opened.
                if (checkedSgblFile == null) throw new Exception("アップデートファイルを読み込めませんでした。");

                SerialController.PortOpen();
                // Each write waits for the expected reply before the next one: enter-btl until the
                // bootloader prompt, then "2" until "Begin Upload".
                SerialController.PortWriteLine("enter-btl");
                SerialController.PortRead("BL >");
                SerialController.PortWrite("2");
                SerialController.PortRead("Begin Upload");

                // XMODEMFullClassのインスタンス化
                XMODEM_FullDotNET xmf = new XMODEM_FullDotNET(SerialController.Port, XMODEM_FullDotNET.Variants.XModemCRC, 26, 4);
                xmf.NumCancellationBytesRequired = 3;
                xmf.NumCancellationBytesToSend = 3;

                xmf.Send(null);

                int pos = 0;//byte配列を扱う場合よく使うので注意
                int rest = checkedSgblFile.Length;
                byte[] sendBytes = new byte[1024];

                //データを分割して送る
                while (rest > 0)
                {
                    // Only the last chunk can be shorter, and it gets an array of exactly the
                    // remaining size so no bytes from the previous chunk are sent again. Example:
                    // 2500 bytes go out as 1024, 1024 and 452, reporting 40, 81 and 100 percent.
                    if (rest < 1024)
                    {
                        sendBytes = new byte[rest];
                    }
                    Array.Copy(checkedSgblFile, pos, sendBytes, 0, sendBytes.Length);
                    xmf.AddToOutboundPacket(sendBytes);

                    // Any termination reported during the transfer aborts the update.
                    if (xmf.TerminationReason != XMODEM_FullDotNET.EOTReason.None)
                    {
                        throw new Exception("ファームウェアのアップデートに失敗しました。");
                    }

                    pos += sendBytes.Length;
                    rest -= sendBytes.Length;

                    int progress = (pos * 100) / checkedSgblFile.Length;
                    bgw.ReportProgress(progress);
                }

                if (xmf.TerminationReason == XMODEM_FullDotNET.EOTReason.None)
                {
                    xmf.EndFile();
                }

                // After the upload a newline brings back the bootloader prompt, then "1" is sent,
                // and the page switches to an indeterminate bar while waiting.
                SerialController.PortRead("Serial Upload Complete");
                SerialController.PortWriteLine("\n");
                SerialController.PortRead("BL >");
                SerialController.PortWrite("1");

                Invoke(new MethodInvoker(() =>
                {
                    instructLabel1.Text = @"ファームウェア切替中";
                    updateProgressLabel.Visible = false;
                    updateProgressBar.Style = ProgressBarStyle.Marquee;
                }));

                // Polls about once a second for up to 40 seconds: the bootloader prompt fails the
                // update, a prompt matching okd.*> succeeds, and reaching the time limit is also
                // counted as success.
                var limitTime = 40000;
                sw.Start();
                while (sw.ElapsedMilliseconds <= limitTime)
                {
                    SerialController.PortWriteLine("\n");
                    string result = SerialController.PortRead();

                    System.Threading.Thread.Sleep(1000);

                    if (Regex.IsMatch(result, "BL >"))
                    {
                        throw new Exception("ファームウェアのアップデートに失敗しました。");
                    }

                    if (Regex.IsMatch(result, "okd.*>"))
                    {
                        updateResult = true;
                        break;
                    }

                    if (sw.ElapsedMilliseconds >= limitTime)
                    {
                        updateResult = true;
                        break;
                    }
                }

                Invoke(new MethodInvoker(() =>
                {
                    updateProgressBar.Style = ProgressBarStyle.Blocks;
                }));

                System.Threading.Thread.Sleep(750);
            }
            catch (Exception ex)
            {
                // The error is shown and updateResult stays false, so the finally block only
                // closes the dialog.
                Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "アップデートエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                sw.Stop();

                Invoke(new MethodInvoker(() =>
                {
                    // Runs after success and failure alike, so the port is closed and the dialog
                    // disposed on both paths.
                    SerialController.PortClose();

                    // ファームウェアチェックにより処理を分ける
                    if (updateResult == true)
                    {
                        MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
                        DiarogForm.DialogUnclosable = false;

                        // The box is shown while the dialog still stands: under Mono a box opened
                        // after its dialog is disposed stays modal but unseen.
                        MessageBox.Show("ファームウェアアップデートが完了しました。", "アップデート完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ParentForm?.Dispose();
                        return;
                    }
                    ParentForm?.Dispose();
                }));
            }
        }

        private void updateBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Any exception from setting the bar or the label is discarded.
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    updateProgressBar.Value = e.ProgressPercentage;
                    updateProgressLabel.Text = updateProgressBar.Value.ToString() + "%";
                    updateProgressBar.Refresh();
                }
                catch { }
            }));
        }
    }
}

/*
 * Stops a running logger. Load asks the device for its running mode; if the reply contains Logger,
 * the page reports that the logger is already stopped and leaves only an OK button. The stop
 * button sends stop-rec up to three times, on the UI thread. On OK the dialog switches to the
 * connection sequence page. Otherwise the main form drops to UnConnected and the dialog closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// 記録停止ダイアログ　の動作部
    /// </summary>
    public partial class StopRecConfirmControl : UserControl
    {
        /// <summary>
        /// 記録停止ダイアログ　コンストラクタ
        /// </summary>
        public StopRecConfirmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void StopRecConfirmControl_Load(object sender, EventArgs e)
        {
            try
            {
                DiarogForm.DialogUnclosable = false;

                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string runningMode = SerialController.PortRead();
                SerialController.PortClose();
                // Here the check is for Logger, not BUSY: that reply means recording has already
                // ended, so the main form goes back to LoggerMode.
                if (runningMode.Contains("Logger"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.LoggerMode);
                    this.instructLabel.Text = "ロガーはすでに停止されています。";
                    this.stopButton.Visible = false;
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
        /// 停止ボタン押下時の処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region ButtonEvents

        private void stopButton_Click(object sender, EventArgs e)
        {
            string sResult = string.Empty;
            // Raised before the serial exchange; after success it is still raised when the next
            // page is shown.
            DiarogForm.DialogUnclosable = true;
            try
            {
                SerialController.PortOpen();
                // Up to three attempts. After each reply without OK it sleeps 3 ms, then 6 ms,
                // then 9 ms, and sResult keeps the last reply.
                for (int retryCnt = 1; retryCnt <= 3; retryCnt++)
                {
                    //停止コマンドを送信
                    SerialController.PortWriteLine("stop-rec");

                    //送信結果受取
                    sResult = SerialController.PortRead();

                    if (sResult.Contains("OK")) { break; }

                    //失敗した場合は待機して再試行
                    Thread.Sleep(3*retryCnt);
                }
                SerialController.PortClose();

                // The parent must be a DiarogForm for this cast; it adds the connection sequence
                // page, and this control then disposes itself so only the new page remains.
                if (sResult.Contains("OK"))
                {
                    //接続シーケンス画面を表示
                    ((DiarogForm)this.ParentForm).ShowPage(DialogPageIndex.ConnectionSequence);

                    Dispose(true);
                }
                else
                {
                    // Throwing sends this failure into the same catch as port errors.
                    throw new Exception("ロガーの停止に失敗しました。");
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n電源や接続状態を確認の上、接続からやり直して下さい。", "ロガー停止失敗",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After any failure the main form is treated as disconnected and the dialog
                // closes.
                SerialController.PortClose();

                //メインフォームの記録開始・停止、ファームウェア更新ボタンを無効化
                MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
                this.ParentForm?.Dispose();
            }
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
    }
}

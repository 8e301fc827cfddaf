/*
 * Exports the sensor log from the connected device to a Shift-JIS CSV file. On load it asks the
 * device for its running mode and, if the reply contains BUSY, turns the page into a notice with
 * only an OK button. The OK button asks for a target path and passes it to the BackgroundWorker.
 * DoWork reads the saved record count and all records over the serial port, loads the text into
 * DataBaseController, writes a header plus the exported rows, and closes the dialog whether or not
 * it succeeded.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// センサログ出力ダイアログコントロール　の動作部
    /// </summary>
    public partial class SensorLogExportControl : UserControl
    {

        /// <summary>
        /// センサログ出力ダイアログ　コンストラクタ
        /// </summary>
        public SensorLogExportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorLogExportControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Lowered so the user can close this confirmation page; DoWork raises it again for
                // the export itself.
                DiarogForm.DialogUnclosable = false;

                // The port is held only for this one query and closed before waiting for the user;
                // DoWork opens it again.
                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string runningMode = SerialController.PortRead();
                SerialController.PortClose();
                // BUSY in the reply is taken to mean the logger is running: the main form switches
                // to Logging mode and the page keeps only the cancel button, relabelled OK.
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
        /// 各ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region ButtonEvents

        /// <summary>
        /// 読み込みﾎﾞﾀﾝ押下時の処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfDialog = new SaveFileDialog();

            string dateString = DateTime.Now.ToString("yyyyMMddHHmmss");

            sfDialog.FileName = dateString + "_センサログ.csv";
            sfDialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            sfDialog.FilterIndex = 1;
            sfDialog.Title = "保存先のファイルを選択してください";

            if (sfDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path reaches DoWork as the worker argument and is read back from
                // e.Argument.
                sensorLogExportBackgroundWorker.RunWorkerAsync(sfDialog.FileName);
            }
            else
            {
                // Cancelling the file dialog ends the whole dialog, not just this step.
                MessageBox.Show("センサログの出力を中止しました。", "センサログ出力中止",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        #region BackgroundWorkerEvnets

        /// <summary>
        /// センサデータ抽出のメインメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorLogExportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Raised from the worker thread so the dialog cannot be closed mid-export; the finally
            // block lowers it again.
            DiarogForm.DialogUnclosable = true;
            // Stores the running worker in DataBaseController's static BgWorker; reports made
            // through this worker arrive in the ProgressChanged handler below.
            DataBaseController.BgWorker = (BackgroundWorker)sender;
            string sensorData = string.Empty;

            // DoWork runs off the UI thread, so every control change here goes through Invoke.
            this.Invoke((MethodInvoker)(() =>
            {
                this.instructLabel1.Text = "センサログ出力中";
                this.sensorLogExportProgressLabel.Visible = true;
                this.sensorLogExportProgressBar.Visible = true;
                this.startButton.Enabled = false;
                this.canceleButton.Enabled = false;
            }));

            try
            {
                //子機から記録データ件数を取得
                SerialController.PortOpen();
                SerialController.PortWriteLine("get-sensor-data-saved-count");
                // Takes the first run of digits in the reply read up to OK; a reply with no digits
                // gives an empty match, int.Parse throws, and the catch handles it.
                int dataSavedCount = int.Parse(Regex.Match(SerialController.PortRead("OK"), @"\d+").Value);

                // The record count becomes the bar maximum, so progress values are record counts,
                // not percentages.
                this.Invoke((MethodInvoker)(() => { this.sensorLogExportProgressBar.Maximum = dataSavedCount; }));

                //子機のログデータ読み込み
                SerialController.PortWriteLine("get-sensor-data");
                string sResult;
                // Appends each reply chunk until the first empty read, which ends the transfer.
                while (true)
                {
                    //jsonの取得
                    sResult = SerialController.PortRead();
                    if (sResult == string.Empty) //返答がなくなったら終了
                    {
                        break;
                    }
                    sensorData += sResult;
                }

                // Before import, the regex removes each OK with at least one more character on its
                // line, plus the whole next line: "OK 5\nxyz\n" becomes "\n", because . matches no
                // newline. A bare OK at the end of a line is left in place.
                SerialController.PortClose();

                //Database接続
                DataBaseController.DataBaseOpen();

                //JSONをDBに取込
                DataBaseController.SensorDataAdd(Regex.Replace(sensorData, @"OK.+\n.+", ""));

                string path = (string)e.Argument;

                //同名のファイルがあれば削除
                if (System.IO.File.Exists(path))
                {
                    // File.OpenWrite does not truncate an existing file, so deleting it first
                    // keeps bytes from a longer old file out of the new CSV.
                    System.IO.File.Delete(path);
                }

                //Shift-JISでCSV出力
                using (FileStream fs = File.OpenWrite(path))
                {
                    // The header has 21 quoted columns: date and time, then groups of sensor type,
                    // trigger and event followed by the axis, illuminance, temperature and
                    // humidity, or detection values. The rows from ExportDataCreate are written
                    // below it unchanged.
                    string csvHeader = "\"年月日\",\"時刻\",\"センサー種類\",\"トリガ\",\"イベント\",\"X軸\",\"Y軸\",\"Z軸\",\"センサー種類\",\"トリガ\",\"イベント\",\"照度\",\"センサー種類\"," +
                                       "\"トリガ\",\"イベント\",\"温度\",\"湿度\",\"センサー種類\",\"トリガ\",\"イベント\",\"検出状態\"\r\n";

                    string csvData = DataBaseController.ExportDataCreate();

                    if (fs != null)
                    {
                        StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                        sw.Write(csvHeader + csvData);
                        sw.Close();
                        fs.Close();
                    }
                }
                DataBaseController.DataBaseClose();

                MessageBox.Show("データの出力が完了しました。", "出力完了",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                // Stops the marquee animation while the error box is shown.
                this.Invoke((MethodInvoker)(() => { this.sensorLogExportProgressBar.MarqueeAnimationSpeed = 0; }));

                MessageBox.Show(exc.Message + "\n電源や接続状態を確認の上リトライや再接続を行ってください。", "センサログ出力失敗",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and failure alike, so the port and database are closed and
                // the dialog is disposed whenever an export ends.
                SerialController.PortClose();
                DataBaseController.DataBaseClose();
                DiarogForm.DialogUnclosable = false;
                this.Invoke((MethodInvoker)(() => { this.ParentForm?.Dispose(); }));
            }
        }

        /// <summary>
        /// 　ProgressBarを進捗状態に応じて更新するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorLogExportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    // The first progress report switches the bar from the designer's marquee style
                    // to blocks, so the count becomes visible.
                    if (sensorLogExportProgressBar.Style != ProgressBarStyle.Blocks)
                    {
                        sensorLogExportProgressBar.Style = ProgressBarStyle.Blocks;
                    }
                    // The value here is a record count: 120 with Maximum 500 shows
                    // 処理中...(120/500). A value outside 0..Maximum throws
                    // ArgumentOutOfRangeException, which the empty catch drops, leaving the bar
                    // and label unchanged.
                    sensorLogExportProgressBar.Value = e.ProgressPercentage;
                    sensorLogExportProgressBar.Refresh();
                    sensorLogExportProgressLabel.Text = "処理中...(" + sensorLogExportProgressBar.Value.ToString()
                        + "/" + sensorLogExportProgressBar.Maximum.ToString() + ")";
                    sensorLogExportProgressLabel.Refresh();
                }
                catch { }
            }));
        }
        #endregion
    }
}

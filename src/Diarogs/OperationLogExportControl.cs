/*
 * Pulls the device's operation log over the serial link and writes it, with a device information
 * line, to a Shift-JIS CSV file. On load it asks the device for its running mode and sets the
 * application mode; if the logger is busy, the dialog is cut down to a single OK button. The start
 * button asks for a save path and passes it to a BackgroundWorker. In one port session the worker
 * queries child info, firmware version, build and the log, turns each log line into quoted CSV
 * fields and writes the file. Worker-thread UI changes go through Invoke, and the worker's finally
 * disposes the parent form and this control on success and on failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public class OperationLogExportControl : UserControl
    {
        #region プロパティ
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar exportProgressBar;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.ComponentModel.BackgroundWorker exportBackgroundWorker;
        private System.Windows.Forms.Label instructLabel2;
        #endregion

        #region コンストラクタ
        public OperationLogExportControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Asks for the running mode in a single open-write-read-close session and picks the app
        /// mode from the reply. BUSY is tested first, so a reply containing both BUSY and Logger
        /// counts as logging. A reply with neither, including an empty one, selects FwUpdateMode.
        /// </summary>
        private void OperationLogExportControl_Load(object sender, EventArgs e)
        {
            try
            {
                DiarogForm.DialogUnclosable = false;
                /**
                 * 子機モードではないことを確認するため、get-running-modeコマンドを使って実行モードを確認する。
                 */

                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string response = SerialController.PortRead();
                SerialController.PortClose();

                // A busy logger blocks the export: the prompt changes, the start button is hidden
                // and cancel is relabelled OK, so the only action left closes the dialog.
                if (response.Contains("BUSY"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                    instructLabel1.Text = "ロガーが動作しています。";
                    instructLabel2.Text = string.Empty;
                    startButton.Visible = false;
                    canceleButton.Text = "OK";
                }
                else if (response.Contains("Logger"))
                {
                    // Ready状態でLoggerモードならOK
                    MainForm.mainForm.AppModeSelect(AppMode.LoggerMode);
                }
                else
                {
                    MainForm.mainForm.AppModeSelect(AppMode.FwUpdateMode);

                }
            }
            catch (Exception ex)
            {
                // The port is closed again because the exception may have come after PortOpen. The
                // parent form is then disposed, so the step ends when the device did not answer.
                SerialController.PortClose();
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm?.Dispose();
            }
        }

        #region イベントハンドラ
        /// <summary>
        /// startButton Click時のコントロールです。
        /// エクスポートするか確認し、OKの場合、実際にエクスポートを開始します。
        /// キャンセルの場合、DiarogFormをDisposeします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog = new SaveFileDialog();
            string dateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            // The default name begins with the 14-digit local timestamp from the line above, so
            // each export suggests a new file name.
            dialog.FileName = dateTime + "_動作ログ.csv";
            dialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Title = "保存先のファイルを選択してください";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                instructLabel1.Text = "動作ログ出力中...";
                // Both buttons are disabled before the worker starts, so a second RunWorkerAsync,
                // which BackgroundWorker rejects while busy, cannot be triggered mid-export.
                startButton.Enabled = false;
                canceleButton.Enabled = false;
                exportProgressBar.Visible = true;
                // The chosen path reaches DoWork as e.Argument.
                exportBackgroundWorker.RunWorkerAsync(dialog.FileName);
            }
            else
            {
                MessageBox.Show("動作ログの出力を中止しました。", "動作ログ出力中止", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ParentForm?.Dispose();
            }
        }
        /// <summary>
        /// cancelButton Click時のコントロールです。
        /// DiarogFormをDisposeします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canceleButton_Click(object sender, EventArgs e)
        {
            this.ParentForm?.Dispose();
        }

        /// <summary>
        /// エクスポート用のbackgroundWorkerです。
        /// 機器情報と動作ログを取得し、CSVファイルに出力します。
        /// エクスポート成功時、エクスポート完了の旨をメッセージボックスに出力します。
        /// 失敗時はcatch文でエラーメッセージを出力します。
        /// エクスポート完了後、DiarogFormのDisposeを行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string exportFileName = (string)e.Argument;
            // deviceInfo becomes the first CSV line: export date and time, the child info fields,
            // the firmware version and the build number, ending in CRLF.
            string deviceInfo = DateTime.Now.ToString("yyyy/MM/dd,HH:mm:ss,");
            // Four quoted column names; each log row is reshaped below so that its first two
            // columns are date and time.
            string csvHeader = "\"年月日\",\"時刻\",\"メインコード\",\"サブコード\"" + "\r\n";

            DiarogForm.DialogUnclosable = true;
            try
            {
                // All four queries share one open port session, and each reply is read before the
                // next command is written.
                SerialController.PortOpen();
                SerialController.PortWriteLine("get-childinfo");
                string childInfo = SerialController.PortRead();
                // Line breaks become commas, runs of commas collapse to one, and the text from SC-
                // or SC_ up to the last OK is kept. For example, lines SC-100 and ABC followed by
                // a blank line and OK collapse to SC-100,ABC,OK and yield SC-100,ABC, whose
                // trailing comma separates it from the version.
                deviceInfo += Regex.Match(Regex.Replace(Regex.Replace(childInfo, "\r\n", ","), ",+", ","), "SC(-|_).+(?=OK)").Value;
                SerialController.PortWriteLine("get-fw-ver");
                string fwVersion = SerialController.PortRead();
                // Only the first digits-dot-digits run is kept, such as 1.23 from a longer reply;
                // with no match only the comma is added.
                deviceInfo += Regex.Match(fwVersion, @"\d+\.\d+").Value + ",";
                SerialController.PortWriteLine("get-build");
                string buildInfo = SerialController.PortRead();
                // The first 14 consecutive digits are taken; with no match the line still ends in
                // CRLF.
                deviceInfo += Regex.Match(buildInfo, @"\d{14}").Value + "\r\n";
                SerialController.PortWriteLine("get-log");
                string getLogTextTemp = SerialController.PortRead("OK");
                SerialController.PortClose();

                // Nothing is written unless the log reply contains OK; otherwise the catch reports
                // a bad response and no file is created.
                if (getLogTextTemp.Contains("OK"))
                {
                    // The greedy match keeps everything before the last OK in the reply, so the
                    // trailing status text is dropped.
                    string getLogText = Regex.Match(getLogTextTemp, "(.|\r|\n)*(?=OK)").Value;
                    using (StringReader strReader = new StringReader(getLogText))
                    {
                        using (FileStream file = File.Create(exportFileName))
                        {
                            // The StringReader already holds the extracted text, so the variable
                            // is reused to collect the CSV rows.
                            getLogText = string.Empty;
                            while (strReader.Peek() > -1)
                            {
                                string[] lineText = strReader.ReadLine().Replace(" ", "").Split(',');
                                DateTime dateTime;
                                // A first field in yyyyMMddHHmmss form is replaced by a date and a
                                // time joined with a comma. The join and re-split then turn that
                                // one field into two, giving separate date and time columns.
                                if (DateTime.TryParseExact(lineText[0], "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out dateTime))
                                {
                                    lineText.SetValue(dateTime.ToString("yyyy/MM/dd,HH:mm:ss"), 0);
                                    getLogText += "\"" + String.Join("\",\"", String.Join(",", lineText).Split(',')) + "\"" + "\r\n";
                                }
                                else
                                {
                                    // A first field that is not a 14-digit stamp stays under the
                                    // date column and a dash fills the time column. E1,5,6 is
                                    // written as the quoted fields E1, -, 5 and 6, and a blank
                                    // line gives an empty field and a dash.
                                    lineText.SetValue(lineText[0] + ",-", 0);
                                    getLogText += "\"" + String.Join("\",\"", String.Join(",", lineText).Split(',')) + "\"" + "\r\n";
                                }
                            }
                            if (file != null)
                            {
                                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(file, Encoding.GetEncoding("Shift-JIS"));
                                streamWriter.Write(deviceInfo + csvHeader + getLogText);
                                streamWriter.Close();
                                file.Close();
                            }
                        }
                    }
                    // Controls belong to the UI thread, so the marquee is stopped through Invoke
                    // before the completion message.
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        exportProgressBar.MarqueeAnimationSpeed = 0;
                    });
                    MessageBox.Show("動作ログの出力が完了しました。", "動作ログ出力完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    throw new Exception("正しいレスポンスを受け取れませんでした。");
                }
            }
            catch (Exception ex)
            {
                // The port may still be open from the session above when the exception occurred,
                // so it is closed here.
                SerialController.PortClose();
                this.Invoke((MethodInvoker)delegate ()
                {
                    exportProgressBar.MarqueeAnimationSpeed = 0;
                });
                MessageBox.Show(ex.Message + "\n電源や接続状態を確認の上リトライや再接続を行ってください。", "動作ログ出力失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and failure: the parent form and this control are disposed on
                // the UI thread, which ends the export step.
                this.Invoke((MethodInvoker)delegate ()
                {
                    this.ParentForm?.Dispose();
                    this.Dispose(true);
                });
            }
        }
        #endregion

        /// <summary>
        /// components is released only when Dispose is called with disposing true and the field has
        /// been assigned; the base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The marquee progress bar starts hidden, and only the worker's DoWork event is wired, so
        /// all completion handling sits inside DoWork.
        /// </summary>
        private void InitializeComponent()
        {
            this.exportProgressBar = new System.Windows.Forms.ProgressBar();
            this.canceleButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.exportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // exportProgressBar
            // 
            this.exportProgressBar.Location = new System.Drawing.Point(35, 162);
            this.exportProgressBar.Margin = new System.Windows.Forms.Padding(35, 0, 0, 25);
            this.exportProgressBar.MarqueeAnimationSpeed = 25;
            this.exportProgressBar.Name = "exportProgressBar";
            this.exportProgressBar.Size = new System.Drawing.Size(324, 23);
            this.exportProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.exportProgressBar.TabIndex = 14;
            this.exportProgressBar.Visible = false;
            // 
            // canceleButton
            // 
            this.canceleButton.Location = new System.Drawing.Point(248, 210);
            this.canceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.canceleButton.Name = "canceleButton";
            this.canceleButton.Size = new System.Drawing.Size(75, 23);
            this.canceleButton.TabIndex = 12;
            this.canceleButton.Text = "キャンセル";
            this.canceleButton.UseVisualStyleBackColor = true;
            this.canceleButton.Click += new System.EventHandler(this.canceleButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(71, 210);
            this.startButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 13;
            this.startButton.Text = "開始";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // instructLabel1
            // 
            this.instructLabel1.AutoSize = true;
            this.instructLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel1.Location = new System.Drawing.Point(18, 50);
            this.instructLabel1.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel1.Name = "instructLabel1";
            this.instructLabel1.Size = new System.Drawing.Size(220, 16);
            this.instructLabel1.TabIndex = 11;
            this.instructLabel1.Text = "動作ログの出力を開始しますか？";
            // 
            // exportBackgroundWorker
            // 
            this.exportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportBackgroundWorker_DoWork);
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.Location = new System.Drawing.Point(18, 82);
            this.instructLabel2.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(279, 16);
            this.instructLabel2.TabIndex = 15;
            this.instructLabel2.Text = "この操作には時間がかかる場合があります。";
            // 
            // OperationLogExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.exportProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.instructLabel1);
            this.Name = "OperationLogExportControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.OperationLogExportControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

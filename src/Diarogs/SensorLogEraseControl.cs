/*
 * Erases the sensor data stored on the device over the serial link. On load it asks for the
 * running mode, and only when the logger is busy does it blank the warning and cut the dialog down
 * to an OK button. Unlike the other steps, it leaves the app mode unchanged. The OK button sets
 * DiarogForm.DialogUnclosable and starts a BackgroundWorker that sends del-sensor-data, reports
 * the result and disposes the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public class SensorLogEraseControl : UserControl
    {
        #region プロパティ
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar sensorLogEraseProgressBar;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.ComponentModel.BackgroundWorker sensorLogEraseBackgroundWorker;
        private System.Windows.Forms.Label instructLabel4;
        private System.Windows.Forms.Label instructLabel3;
        private System.Windows.Forms.Label instructLabel2;
        #endregion

        #region コンストラクタ
        public SensorLogEraseControl()
        {
            InitializeComponent();
        }

        #endregion

        private void sensorLogEraseControl_Load(object sender, EventArgs e)
        {
            try
            {
                DiarogForm.DialogUnclosable = false;

                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string response = SerialController.PortRead();
                SerialController.PortClose();

                // Only BUSY is acted on; any other reply leaves the erase prompt in place. The
                // other three labels are emptied because they hold the rest of the split prompt
                // and the warning.
                if (response.Contains("BUSY"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                    instructLabel1.Text = "ロガーが動作しています。";
                    instructLabel2.Text = string.Empty;
                    instructLabel3.Text = string.Empty;
                    instructLabel4.Text = string.Empty;
                    startButton.Visible = false;
                    canceleButton.Text = "OK";
                }
            }
            catch (Exception ex)
            {
                // The port is closed because the failure may have followed PortOpen, and the
                // parent form is disposed so the step ends.
                SerialController.PortClose();
                MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm?.Dispose();
            }
        }

        #region イベントハンドラ
        /// <summary>
        /// startButton Click時のコントロールです。
        /// センサログ消去用のbackgroundWorkerを実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            DiarogForm.DialogUnclosable = true;
            sensorLogEraseBackgroundWorker.RunWorkerAsync();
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
        /// センサログ消去用のbackgroundWorkerです。
        /// センサログの消去を行います。
        /// 失敗時はcatch文でエラーメッセージを出力します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorLogEraseBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The buttons are disabled through Invoke before the port opens, so the step cannot be
            // cancelled or restarted while erasing.
            this.Invoke((MethodInvoker)delegate ()
            {
                startButton.Enabled = false;
                canceleButton.Enabled = false;
                sensorLogEraseProgressBar.Visible = true;
            });

            try
            {
                SerialController.PortOpen();
                SerialController.PortWriteLine("del-sensor-data");
                string eraseData = SerialController.PortRead("OK");
                SerialController.PortClose();

                // A reply without OK throws an exception with an empty message, so the failure box
                // shows only its fixed text.
                if (eraseData.Contains("OK"))
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        sensorLogEraseProgressBar.MarqueeAnimationSpeed = 0;
                    });
                    MessageBox.Show("センサログの消去が完了しました。", "センサログ消去完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    throw new Exception("");
                }
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)delegate ()
                {
                    sensorLogEraseProgressBar.MarqueeAnimationSpeed = 0;
                });
                MessageBox.Show("センサログの消去に失敗しました。\n" + ex.Message, "センサログ消去失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and failure: the port is closed and the parent form is
                // disposed on the UI thread.
                SerialController.PortClose();
                this.Invoke((MethodInvoker)delegate ()
                {
                    this.ParentForm?.Dispose();
                });
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true and the field has been assigned;
            // the base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The prompt is laid out as three labels on one line at x 18, 94 and 131, with the middle
        /// one bold red, and the warning label sits below them. The progress bar starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.sensorLogEraseProgressBar = new System.Windows.Forms.ProgressBar();
            this.canceleButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.sensorLogEraseBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.instructLabel4 = new System.Windows.Forms.Label();
            this.instructLabel3 = new System.Windows.Forms.Label();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // sensorLogEraseProgressBar
            // 
            this.sensorLogEraseProgressBar.Location = new System.Drawing.Point(35, 162);
            this.sensorLogEraseProgressBar.Margin = new System.Windows.Forms.Padding(35, 0, 0, 25);
            this.sensorLogEraseProgressBar.MarqueeAnimationSpeed = 25;
            this.sensorLogEraseProgressBar.Name = "sensorLogEraseProgressBar";
            this.sensorLogEraseProgressBar.Size = new System.Drawing.Size(324, 23);
            this.sensorLogEraseProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.sensorLogEraseProgressBar.TabIndex = 18;
            this.sensorLogEraseProgressBar.Visible = false;
            // 
            // canceleButton
            // 
            this.canceleButton.Location = new System.Drawing.Point(248, 210);
            this.canceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.canceleButton.Name = "canceleButton";
            this.canceleButton.Size = new System.Drawing.Size(75, 23);
            this.canceleButton.TabIndex = 16;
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
            this.startButton.TabIndex = 17;
            this.startButton.Text = "OK";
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
            this.instructLabel1.Size = new System.Drawing.Size(82, 16);
            this.instructLabel1.TabIndex = 15;
            this.instructLabel1.Text = "センサログを";
            // 
            // sensorLogEraseBackgroundWorker
            // 
            this.sensorLogEraseBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.sensorLogEraseBackgroundWorker_DoWork);
            // 
            // instructLabel4
            // 
            this.instructLabel4.AutoSize = true;
            this.instructLabel4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel4.Location = new System.Drawing.Point(18, 82);
            this.instructLabel4.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel4.Name = "instructLabel4";
            this.instructLabel4.Size = new System.Drawing.Size(289, 32);
            this.instructLabel4.TabIndex = 19;
            this.instructLabel4.Text = "この操作を行うと記録されているログが\r\n全て消去されます。";
            // 
            // instructLabel3
            // 
            this.instructLabel3.AutoSize = true;
            this.instructLabel3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel3.Location = new System.Drawing.Point(131, 50);
            this.instructLabel3.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel3.Name = "instructLabel3";
            this.instructLabel3.Size = new System.Drawing.Size(75, 16);
            this.instructLabel3.TabIndex = 20;
            this.instructLabel3.Text = "しますか？\r\n";
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.ForeColor = System.Drawing.Color.Red;
            this.instructLabel2.Location = new System.Drawing.Point(94, 50);
            this.instructLabel2.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(42, 16);
            this.instructLabel2.TabIndex = 21;
            this.instructLabel2.Text = "消去";
            // 
            // SensorLogEraseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instructLabel3);
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.instructLabel4);
            this.Controls.Add(this.sensorLogEraseProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.instructLabel1);
            this.Name = "SensorLogEraseControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.sensorLogEraseControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

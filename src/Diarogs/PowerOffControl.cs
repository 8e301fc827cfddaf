/*
 * Sends a shutdown command to the device over the serial link. Loading asks for the running mode
 * in its own port session and sets the app mode, cutting the dialog down to an OK button when the
 * logger is busy. The OK button sets DiarogForm.DialogUnclosable and starts a BackgroundWorker.
 * The worker updates the controls through Invoke, sends shutdown, switches the app to UnConnected
 * on an OK reply and disposes the parent form in every case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public class PowerOffControl : UserControl
    {
        #region プロパティ
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label instructLabel;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button powerOffButton;
        private System.Windows.Forms.ProgressBar powerOffProgressBar;
        private System.ComponentModel.BackgroundWorker powerOffBackgroundWorker;
        #endregion

        #region コンストラクタ
        public PowerOffControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 起動時の状態を確認するコントローラです。
        /// ロガーが動作中（BUSY）かどうかと実行モードを確認します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerOffControl_Load(object sender, EventArgs e)
        {
            try
            {
                DiarogForm.DialogUnclosable = false;

                // 子機モード時は電源OFFができない為、子機モードかどうかの確認が必要
                /**
                 * 子機モードではないことを確認するため、get-running-modeコマンドを使って実行モードを確認する。
                 */
                SerialController.PortOpen();
                SerialController.PortWriteLine("\n");
                SerialController.PortWriteLine("get-running-mode");
                string response = SerialController.PortRead();
                SerialController.PortClose();

                // BUSY is checked before Logger, so a reply holding both counts as logging; a
                // reply with neither selects FwUpdateMode.
                if (response.Contains("BUSY"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                    instructLabel.Text = "ロガーが動作しています。";
                    // With the logger busy, the power-off button is hidden and cancel becomes OK,
                    // leaving closing as the only action.
                    powerOffButton.Visible = false;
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
                // The port is closed because the failure may have followed PortOpen, and the
                // parent form is disposed so the step ends.
                SerialController.PortClose();
                MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm?.Dispose();
            }
        }
        #region イベントハンドラ
        /// <summary>
        /// powerOffButton Click時のコントロールです。
        /// powerOffBackgroundWorkerを実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void powerOffButton_Click(object sender, EventArgs e)
        {
            DiarogForm.DialogUnclosable = true;
            powerOffBackgroundWorker.RunWorkerAsync();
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
        /// 電源OFF用のbackgroundWorkerです。
        /// 子機の電源OFFコマンドを実行し、子機を電源OFFします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void powerOffBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The worker thread cannot touch controls directly, so the buttons, progress bar
                // and text are changed on the UI thread. Refresh repaints before the blocking
                // serial exchange begins.
                this.Invoke((MethodInvoker)delegate ()
                {
                    powerOffButton.Enabled = false;
                    canceleButton.Enabled = false;
                    powerOffProgressBar.Visible = true;
                    instructLabel.Text = "    電源をOFFしています。";
                    this.Refresh();
                });
                SerialController.PortOpen();
                SerialController.PortWriteLine("shutdown");
                string response = SerialController.PortRead();
                SerialController.PortClose();

                // Only a reply containing OK counts as success; the app mode switch is marshalled
                // to the UI thread.
                if (response.Contains("OK"))
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
                    });
                }
                else
                {
                    throw new Exception("電源OFFを試みましたが、正しいレスポンスを受け取れませんでした。");
                }
            }
            catch (Exception ex)
            {
                // Any other reply or serial error lands here: the marquee is stopped through
                // Invoke before the failure box is shown.
                this.Invoke((MethodInvoker)delegate ()
                {
                    powerOffProgressBar.MarqueeAnimationSpeed = 0;
                });
                MessageBox.Show(ex.Message + "\n電源を切れませんでした。", "電源OFF失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The port is closed and the parent form disposed whatever happened, so a failed
                // shutdown also ends the dialog.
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
        /// The progress bar starts hidden in marquee style and appears only once the worker runs;
        /// only DoWork is wired on the worker.
        /// </summary>
        private void InitializeComponent()
        {
            this.instructLabel = new System.Windows.Forms.Label();
            this.canceleButton = new System.Windows.Forms.Button();
            this.powerOffButton = new System.Windows.Forms.Button();
            this.powerOffProgressBar = new System.Windows.Forms.ProgressBar();
            this.powerOffBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // instructLabel
            // 
            this.instructLabel.AutoSize = true;
            this.instructLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel.Location = new System.Drawing.Point(18, 50);
            this.instructLabel.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel.Name = "instructLabel";
            this.instructLabel.Size = new System.Drawing.Size(256, 16);
            this.instructLabel.TabIndex = 2;
            this.instructLabel.Text = "電源をOFFしてよろしいですか？";
            // 
            // canceleButton
            // 
            this.canceleButton.Location = new System.Drawing.Point(248, 210);
            this.canceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.canceleButton.Name = "canceleButton";
            this.canceleButton.Size = new System.Drawing.Size(75, 23);
            this.canceleButton.TabIndex = 7;
            this.canceleButton.Text = "キャンセル";
            this.canceleButton.UseVisualStyleBackColor = true;
            this.canceleButton.Click += new System.EventHandler(this.canceleButton_Click);
            // 
            // powerOffButton
            // 
            this.powerOffButton.Location = new System.Drawing.Point(71, 210);
            this.powerOffButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.powerOffButton.Name = "powerOffButton";
            this.powerOffButton.Size = new System.Drawing.Size(75, 23);
            this.powerOffButton.TabIndex = 8;
            this.powerOffButton.Text = "OK";
            this.powerOffButton.UseVisualStyleBackColor = true;
            this.powerOffButton.Click += new System.EventHandler(this.powerOffButton_Click);
            // 
            // powerOffProgressBar
            // 
            this.powerOffProgressBar.Location = new System.Drawing.Point(35, 162);
            this.powerOffProgressBar.Margin = new System.Windows.Forms.Padding(35, 0, 0, 25);
            this.powerOffProgressBar.MarqueeAnimationSpeed = 25;
            this.powerOffProgressBar.Name = "powerOffProgressBar";
            this.powerOffProgressBar.Size = new System.Drawing.Size(324, 23);
            this.powerOffProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.powerOffProgressBar.TabIndex = 9;
            this.powerOffProgressBar.Visible = false;
            // 
            // powerOffBackgroundWorker
            // 
            this.powerOffBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.powerOffBackgroundWorker_DoWork);
            // 
            // PowerOffControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.powerOffProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.powerOffButton);
            this.Controls.Add(this.instructLabel);
            this.Name = "PowerOffControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.PowerOffControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

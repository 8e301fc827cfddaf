namespace assistant_tool_v2.Diarogs
{
    partial class SensorLogExportControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.sensorLogExportProgressBar = new System.Windows.Forms.ProgressBar();
            this.canceleButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.sensorLogExportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.sensorLogExportProgressLabel = new System.Windows.Forms.Label();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // sensorLogExportProgressBar
            // 
            this.sensorLogExportProgressBar.Location = new System.Drawing.Point(35, 162);
            this.sensorLogExportProgressBar.Margin = new System.Windows.Forms.Padding(35, 0, 0, 25);
            this.sensorLogExportProgressBar.MarqueeAnimationSpeed = 25;
            this.sensorLogExportProgressBar.Name = "sensorLogExportProgressBar";
            this.sensorLogExportProgressBar.Size = new System.Drawing.Size(324, 23);
            this.sensorLogExportProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.sensorLogExportProgressBar.TabIndex = 18;
            this.sensorLogExportProgressBar.Visible = false;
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
            this.instructLabel1.Size = new System.Drawing.Size(181, 16);
            this.instructLabel1.TabIndex = 15;
            this.instructLabel1.Text = "センサログを出力しますか？";
            // 
            // sensorLogExportBackgroundWorker
            // 
            this.sensorLogExportBackgroundWorker.WorkerReportsProgress = true;
            this.sensorLogExportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.sensorLogExportBackgroundWorker_DoWork);
            this.sensorLogExportBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.sensorLogExportBackgroundWorker_ProgressChanged);
            // 
            // sensorLogExportProgressLabel
            // 
            this.sensorLogExportProgressLabel.AutoSize = true;
            this.sensorLogExportProgressLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sensorLogExportProgressLabel.Location = new System.Drawing.Point(32, 147);
            this.sensorLogExportProgressLabel.Name = "sensorLogExportProgressLabel";
            this.sensorLogExportProgressLabel.Size = new System.Drawing.Size(118, 15);
            this.sensorLogExportProgressLabel.TabIndex = 19;
            this.sensorLogExportProgressLabel.Text = "ログデータ抽出中...";
            this.sensorLogExportProgressLabel.Visible = false;
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.Location = new System.Drawing.Point(18, 82);
            this.instructLabel2.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(362, 48);
            this.instructLabel2.TabIndex = 20;
            this.instructLabel2.Text = "この操作には最大10分程度かかり、中断は出来ません。\r\n\r\n出力中はPCから子機またはロガーを外さないでください。";
            // 
            // SensorLogExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.sensorLogExportProgressLabel);
            this.Controls.Add(this.sensorLogExportProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.instructLabel1);
            this.Name = "SensorLogExportControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.SensorLogExportControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar sensorLogExportProgressBar;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.ComponentModel.BackgroundWorker sensorLogExportBackgroundWorker;
        private System.Windows.Forms.Label sensorLogExportProgressLabel;
        private System.Windows.Forms.Label instructLabel2;
    }
}

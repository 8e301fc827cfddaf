namespace assistant_tool_v2.Diarogs
{
    partial class FwUpdateControl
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

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.updateProgressBar = new System.Windows.Forms.ProgressBar();
            this.updateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.updateProgressLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // instructLabel1
            // 
            this.instructLabel1.AutoSize = true;
            this.instructLabel1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel1.Location = new System.Drawing.Point(29, 93);
            this.instructLabel1.Name = "instructLabel1";
            this.instructLabel1.Size = new System.Drawing.Size(261, 24);
            this.instructLabel1.TabIndex = 1;
            this.instructLabel1.Text = "ファームウェアアップデート中";
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.ForeColor = System.Drawing.Color.Red;
            this.instructLabel2.Location = new System.Drawing.Point(29, 117);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(330, 24);
            this.instructLabel2.TabIndex = 2;
            this.instructLabel2.Text = "PCから端末を外さないでください。";
            // 
            // updateProgressBar
            // 
            this.updateProgressBar.Location = new System.Drawing.Point(15, 198);
            this.updateProgressBar.Margin = new System.Windows.Forms.Padding(15, 0, 15, 40);
            this.updateProgressBar.MarqueeAnimationSpeed = 25;
            this.updateProgressBar.Name = "updateProgressBar";
            this.updateProgressBar.Size = new System.Drawing.Size(364, 23);
            this.updateProgressBar.TabIndex = 3;
            // 
            // updateBackgroundWorker
            // 
            this.updateBackgroundWorker.WorkerReportsProgress = true;
            this.updateBackgroundWorker.WorkerSupportsCancellation = true;
            this.updateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateBackgroundWorker_DoWork);
            this.updateBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.updateBackgroundWorker_ProgressChanged);
            // 
            // updateProgressLabel
            // 
            this.updateProgressLabel.AutoSize = true;
            this.updateProgressLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.updateProgressLabel.Location = new System.Drawing.Point(12, 180);
            this.updateProgressLabel.Margin = new System.Windows.Forms.Padding(3);
            this.updateProgressLabel.Name = "updateProgressLabel";
            this.updateProgressLabel.Size = new System.Drawing.Size(23, 15);
            this.updateProgressLabel.TabIndex = 4;
            this.updateProgressLabel.Text = "0%";
            // 
            // FwUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.updateProgressLabel);
            this.Controls.Add(this.updateProgressBar);
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.instructLabel1);
            this.Name = "FwUpdateControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.FwUpdateControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label instructLabel1;
        private System.Windows.Forms.Label instructLabel2;
        private System.Windows.Forms.ProgressBar updateProgressBar;
        private System.ComponentModel.BackgroundWorker updateBackgroundWorker;
        private System.Windows.Forms.Label updateProgressLabel;
    }
}

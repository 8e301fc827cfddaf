namespace assistant_tool_v2.Diarogs
{
    partial class ConnectionSequenceControl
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
            this.statusLabel = new System.Windows.Forms.Label();
            this.connectionProgressBar = new System.Windows.Forms.ProgressBar();
            this.connectionBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusLabel.Location = new System.Drawing.Point(150, 100);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(150, 100, 3, 0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(97, 24);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "接続中...";
            // 
            // connectionProgressBar
            // 
            this.connectionProgressBar.Location = new System.Drawing.Point(15, 198);
            this.connectionProgressBar.Margin = new System.Windows.Forms.Padding(15, 0, 15, 40);
            this.connectionProgressBar.MarqueeAnimationSpeed = 25;
            this.connectionProgressBar.Name = "connectionProgressBar";
            this.connectionProgressBar.Size = new System.Drawing.Size(364, 23);
            this.connectionProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.connectionProgressBar.TabIndex = 1;
            // 
            // connectionBackgroundWorker
            // 
            this.connectionBackgroundWorker.WorkerReportsProgress = true;
            this.connectionBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.connectionBackgroundWorker_DoWork);
            // 
            // ConnectionSequenceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectionProgressBar);
            this.Controls.Add(this.statusLabel);
            this.Name = "ConnectionSequenceControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.ConnectionSequenceControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar connectionProgressBar;
        private System.ComponentModel.BackgroundWorker connectionBackgroundWorker;
    }
}

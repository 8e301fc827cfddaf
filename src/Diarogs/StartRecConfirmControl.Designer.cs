namespace assistant_tool_v2.Diarogs
{
    partial class StartRecConfirmControl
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
            this.canceleButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.startRecProgressBar = new System.Windows.Forms.ProgressBar();
            this.startRecBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // canceleButton
            // 
            this.canceleButton.Location = new System.Drawing.Point(228, 213);
            this.canceleButton.Margin = new System.Windows.Forms.Padding(80, 0, 0, 25);
            this.canceleButton.Name = "canceleButton";
            this.canceleButton.Size = new System.Drawing.Size(75, 23);
            this.canceleButton.TabIndex = 8;
            this.canceleButton.Text = "キャンセル";
            this.canceleButton.UseVisualStyleBackColor = true;
            this.canceleButton.Click += new System.EventHandler(this.canceleButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(73, 213);
            this.startButton.Margin = new System.Windows.Forms.Padding(80, 0, 0, 25);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 9;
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
            this.instructLabel1.Size = new System.Drawing.Size(151, 16);
            this.instructLabel1.TabIndex = 7;
            this.instructLabel1.Text = "記録を開始しますか？";
            // 
            // startRecProgressBar
            // 
            this.startRecProgressBar.Location = new System.Drawing.Point(35, 153);
            this.startRecProgressBar.MarqueeAnimationSpeed = 25;
            this.startRecProgressBar.Name = "startRecProgressBar";
            this.startRecProgressBar.Size = new System.Drawing.Size(324, 23);
            this.startRecProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.startRecProgressBar.TabIndex = 10;
            this.startRecProgressBar.Visible = false;
            // 
            // startRecBackgroundWorker
            // 
            this.startRecBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.startRecBackgroundWorker_DoWork);
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.Location = new System.Drawing.Point(18, 82);
            this.instructLabel2.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(289, 32);
            this.instructLabel2.TabIndex = 11;
            this.instructLabel2.Text = "この操作を行うと記録されているログが\r\n全て消去されます。";
            // 
            // StartRecConfirmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.startRecProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.instructLabel1);
            this.Name = "StartRecConfirmControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.StartRecConfirmControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.Windows.Forms.ProgressBar startRecProgressBar;
        private System.ComponentModel.BackgroundWorker startRecBackgroundWorker;
        private System.Windows.Forms.Label instructLabel2;
    }
}

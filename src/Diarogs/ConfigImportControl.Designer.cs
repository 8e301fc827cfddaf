namespace assistant_tool_v2.Diarogs
{
    partial class ConfigImportControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.configImportProgressBar = new System.Windows.Forms.ProgressBar();
            this.canceleButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.configImportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // configImportProgressBar
            // 
            this.configImportProgressBar.Location = new System.Drawing.Point(35, 162);
            this.configImportProgressBar.Margin = new System.Windows.Forms.Padding(35, 0, 0, 25);
            this.configImportProgressBar.MarqueeAnimationSpeed = 25;
            this.configImportProgressBar.Name = "configImportProgressBar";
            this.configImportProgressBar.Size = new System.Drawing.Size(324, 23);
            this.configImportProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.configImportProgressBar.TabIndex = 14;
            this.configImportProgressBar.Visible = false;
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
            this.instructLabel1.Size = new System.Drawing.Size(197, 16);
            this.instructLabel1.TabIndex = 11;
            this.instructLabel1.Text = "動作設定を書き込みますか？";
            // 
            // configImportBackgroundWorker
            // 
            this.configImportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.configImportBackgroundWorker_DoWork);
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.Location = new System.Drawing.Point(18, 82);
            this.instructLabel2.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(289, 32);
            this.instructLabel2.TabIndex = 15;
            this.instructLabel2.Text = "この操作を行うと記録されているログが\r\n全て消去されます。";
            // 
            // ConfigImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.configImportProgressBar);
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.instructLabel1);
            this.Name = "ConfigImportControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.ConfigImportControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar configImportProgressBar;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.ComponentModel.BackgroundWorker configImportBackgroundWorker;
        private System.Windows.Forms.Label instructLabel2;
    }
}

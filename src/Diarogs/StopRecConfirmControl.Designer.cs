namespace assistant_tool_v2.Diarogs
{
    partial class StopRecConfirmControl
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
            this.instructLabel = new System.Windows.Forms.Label();
            this.canceleButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // instructLabel
            // 
            this.instructLabel.AutoSize = true;
            this.instructLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel.Location = new System.Drawing.Point(18, 50);
            this.instructLabel.Margin = new System.Windows.Forms.Padding(50, 50, 0, 0);
            this.instructLabel.Name = "instructLabel";
            this.instructLabel.Size = new System.Drawing.Size(322, 112);
            this.instructLabel.TabIndex = 1;
            this.instructLabel.Text = "現在ロガー動作中です。\r\n\r\nロガーを停止してよろしいですか?\r\n\r\nロガーを停止すると設定の変更が可能になります。\r\n\r\n停止しない場合は「キャンセル」を押してください。";
            // 
            // canceleButton
            // 
            this.canceleButton.Location = new System.Drawing.Point(248, 210);
            this.canceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.canceleButton.Name = "canceleButton";
            this.canceleButton.Size = new System.Drawing.Size(75, 23);
            this.canceleButton.TabIndex = 6;
            this.canceleButton.Text = "キャンセル";
            this.canceleButton.UseVisualStyleBackColor = true;
            this.canceleButton.Click += new System.EventHandler(this.canceleButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(71, 210);
            this.stopButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 8;
            this.stopButton.Text = "停止";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // StopRecConfirmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.canceleButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.instructLabel);
            this.Name = "StopRecConfirmControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.StopRecConfirmControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label instructLabel;
        private System.Windows.Forms.Button canceleButton;
        private System.Windows.Forms.Button stopButton;
    }
}

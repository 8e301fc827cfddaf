namespace assistant_tool_v2.Diarogs
{
    partial class FwBrokenEnterSerial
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
            this.connectionCanceleButton = new System.Windows.Forms.Button();
            this.fwUpdateButton = new System.Windows.Forms.Button();
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.serialNumTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // connectionCanceleButton
            // 
            this.connectionCanceleButton.Location = new System.Drawing.Point(248, 210);
            this.connectionCanceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.connectionCanceleButton.Name = "connectionCanceleButton";
            this.connectionCanceleButton.Size = new System.Drawing.Size(75, 23);
            this.connectionCanceleButton.TabIndex = 5;
            this.connectionCanceleButton.Text = "接続中止";
            this.connectionCanceleButton.UseVisualStyleBackColor = true;
            this.connectionCanceleButton.Click += new System.EventHandler(this.ConnectionCanceleButton_Click);
            // 
            // fwUpdateButton
            // 
            this.fwUpdateButton.Location = new System.Drawing.Point(71, 210);
            this.fwUpdateButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.fwUpdateButton.Name = "fwUpdateButton";
            this.fwUpdateButton.Size = new System.Drawing.Size(75, 23);
            this.fwUpdateButton.TabIndex = 6;
            this.fwUpdateButton.Text = "修復";
            this.fwUpdateButton.UseVisualStyleBackColor = true;
            this.fwUpdateButton.Click += new System.EventHandler(this.FwUpdateButton_Click);
            // 
            // instructLabel1
            // 
            this.instructLabel1.AutoSize = true;
            this.instructLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel1.Location = new System.Drawing.Point(16, 62);
            this.instructLabel1.Name = "instructLabel1";
            this.instructLabel1.Size = new System.Drawing.Size(272, 32);
            this.instructLabel1.TabIndex = 7;
            this.instructLabel1.Text = "接続したい端末の型番を\r\n以下のテキストボックスに入力してください。";
            // 
            // serialNumTextBox
            // 
            this.serialNumTextBox.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.serialNumTextBox.Location = new System.Drawing.Point(43, 132);
            this.serialNumTextBox.Name = "serialNumTextBox";
            this.serialNumTextBox.Size = new System.Drawing.Size(302, 31);
            this.serialNumTextBox.TabIndex = 8;
            // 
            // FwBrokenEnterSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serialNumTextBox);
            this.Controls.Add(this.instructLabel1);
            this.Controls.Add(this.connectionCanceleButton);
            this.Controls.Add(this.fwUpdateButton);
            this.Name = "FwBrokenEnterSerial";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.FwBrokenEnterSerial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button connectionCanceleButton;
        private System.Windows.Forms.Button fwUpdateButton;
        private System.Windows.Forms.Label instructLabel1;
        private System.Windows.Forms.TextBox serialNumTextBox;
    }
}

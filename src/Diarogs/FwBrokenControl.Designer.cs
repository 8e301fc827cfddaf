namespace assistant_tool_v2.Diarogs
{
    partial class FwBrokenControl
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
            this.instructLabel3 = new System.Windows.Forms.Label();
            this.fwUpdateButton = new System.Windows.Forms.Button();
            this.connectionCanceleButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // instructLabel1
            // 
            this.instructLabel1.AutoSize = true;
            this.instructLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel1.Location = new System.Drawing.Point(18, 50);
            this.instructLabel1.Name = "instructLabel1";
            this.instructLabel1.Size = new System.Drawing.Size(276, 32);
            this.instructLabel1.TabIndex = 0;
            this.instructLabel1.Text = "ファームウェアが破損しています。\r\n以下の手順に従って作業を行ってください。";
            // 
            // instructLabel2
            // 
            this.instructLabel2.AutoSize = true;
            this.instructLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel2.Location = new System.Drawing.Point(18, 98);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(378, 32);
            this.instructLabel2.TabIndex = 1;
            this.instructLabel2.Text = "接続中の端末に対応しているアップデートファイルを取得し、\r\n修復を実行してください。";
            // 
            // instructLabel3
            // 
            this.instructLabel3.AutoSize = true;
            this.instructLabel3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel3.Location = new System.Drawing.Point(18, 146);
            this.instructLabel3.Name = "instructLabel3";
            this.instructLabel3.Size = new System.Drawing.Size(284, 32);
            this.instructLabel3.TabIndex = 2;
            this.instructLabel3.Text = "別の端末を使用する場合は接続を中止し、\r\n端末選択から接続して下さい。";
            // 
            // fwUpdateButton
            // 
            this.fwUpdateButton.Location = new System.Drawing.Point(71, 210);
            this.fwUpdateButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.fwUpdateButton.Name = "fwUpdateButton";
            this.fwUpdateButton.Size = new System.Drawing.Size(75, 23);
            this.fwUpdateButton.TabIndex = 4;
            this.fwUpdateButton.Text = "修復";
            this.fwUpdateButton.UseVisualStyleBackColor = true;
            this.fwUpdateButton.Click += new System.EventHandler(this.fwUpdateButton_Click);
            // 
            // connectionCanceleButton
            // 
            this.connectionCanceleButton.Location = new System.Drawing.Point(248, 210);
            this.connectionCanceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.connectionCanceleButton.Name = "connectionCanceleButton";
            this.connectionCanceleButton.Size = new System.Drawing.Size(75, 23);
            this.connectionCanceleButton.TabIndex = 3;
            this.connectionCanceleButton.Text = "接続中止";
            this.connectionCanceleButton.UseVisualStyleBackColor = true;
            this.connectionCanceleButton.Click += new System.EventHandler(this.connectionCanceleButton_Click);
            // 
            // FwBrokenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectionCanceleButton);
            this.Controls.Add(this.fwUpdateButton);
            this.Controls.Add(this.instructLabel3);
            this.Controls.Add(this.instructLabel2);
            this.Controls.Add(this.instructLabel1);
            this.Name = "FwBrokenControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label instructLabel1;
        private System.Windows.Forms.Label instructLabel2;
        private System.Windows.Forms.Label instructLabel3;
        private System.Windows.Forms.Button fwUpdateButton;
        private System.Windows.Forms.Button connectionCanceleButton;
    }
}

namespace assistant_tool_v2
{
    partial class MagneControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 定期計測チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox scheduleMeasurCheckBox;
        /// <summary>
        /// イベント有効チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox eventEnableCheckBox;
        private System.Windows.Forms.Label eventLabel;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleMeasurCheckBox = new System.Windows.Forms.CheckBox();
            this.eventLabel = new System.Windows.Forms.Label();
            this.eventEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // scheduleMeasurCheckBox
            // 
            this.scheduleMeasurCheckBox.AutoSize = true;
            this.scheduleMeasurCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scheduleMeasurCheckBox.Location = new System.Drawing.Point(50, 25);
            this.scheduleMeasurCheckBox.Margin = new System.Windows.Forms.Padding(50, 25, 0, 0);
            this.scheduleMeasurCheckBox.Name = "scheduleMeasurCheckBox";
            this.scheduleMeasurCheckBox.Size = new System.Drawing.Size(108, 23);
            this.scheduleMeasurCheckBox.TabIndex = 0;
            this.scheduleMeasurCheckBox.Text = "定期計測";
            this.scheduleMeasurCheckBox.UseVisualStyleBackColor = true;
            // 
            // eventLabel
            // 
            this.eventLabel.AutoSize = true;
            this.eventLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eventLabel.Location = new System.Drawing.Point(48, 90);
            this.eventLabel.Name = "eventLabel";
            this.eventLabel.Size = new System.Drawing.Size(110, 19);
            this.eventLabel.TabIndex = 1;
            this.eventLabel.Text = "イベント機能";
            // 
            // eventEnableCheckBox
            // 
            this.eventEnableCheckBox.AutoSize = true;
            this.eventEnableCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eventEnableCheckBox.Location = new System.Drawing.Point(285, 89);
            this.eventEnableCheckBox.Name = "eventEnableCheckBox";
            this.eventEnableCheckBox.Size = new System.Drawing.Size(68, 23);
            this.eventEnableCheckBox.TabIndex = 2;
            this.eventEnableCheckBox.Text = "有効";
            this.eventEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // MagneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scheduleMeasurCheckBox);
            this.Controls.Add(this.eventLabel);
            this.Controls.Add(this.eventEnableCheckBox);
            this.MaximumSize = new System.Drawing.Size(1000, 500);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "MagneControl";
            this.Size = new System.Drawing.Size(1000, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace assistant_tool_v2
{
    partial class LigthControl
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
        /// <summary>
        /// 検出開始しきい値NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown startLightThresholdNunericUpDown;
        /// <summary>
        /// 検出終了しきい値NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown endLightThresholdNunericUpDown;
        private System.Windows.Forms.Label eventLabel;
        private System.Windows.Forms.Label startLightThresholdLabel;
        private System.Windows.Forms.Label endLightThresholdLabel;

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
            this.startLightThresholdLabel = new System.Windows.Forms.Label();
            this.startLightThresholdNunericUpDown = new System.Windows.Forms.NumericUpDown();
            this.endLightThresholdLabel = new System.Windows.Forms.Label();
            this.endLightThresholdNunericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.startLightThresholdNunericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endLightThresholdNunericUpDown)).BeginInit();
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
            // startLightThresholdLabel
            // 
            this.startLightThresholdLabel.AutoSize = true;
            this.startLightThresholdLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.startLightThresholdLabel.Location = new System.Drawing.Point(48, 140);
            this.startLightThresholdLabel.Name = "startLightThresholdLabel";
            this.startLightThresholdLabel.Size = new System.Drawing.Size(198, 19);
            this.startLightThresholdLabel.TabIndex = 3;
            this.startLightThresholdLabel.Text = "検出開始しきい値(lx)";
            // 
            // startLightThresholdNunericUpDown
            // 
            this.startLightThresholdNunericUpDown.DecimalPlaces = 2;
            this.startLightThresholdNunericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.startLightThresholdNunericUpDown.Location = new System.Drawing.Point(285, 140);
            this.startLightThresholdNunericUpDown.Maximum = new decimal(new int[] {
            838656,
            0,
            0,
            65536});
            this.startLightThresholdNunericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.startLightThresholdNunericUpDown.Name = "startLightThresholdNunericUpDown";
            this.startLightThresholdNunericUpDown.Size = new System.Drawing.Size(120, 19);
            this.startLightThresholdNunericUpDown.TabIndex = 4;
            this.startLightThresholdNunericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // endLightThresholdLabel
            // 
            this.endLightThresholdLabel.AutoSize = true;
            this.endLightThresholdLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endLightThresholdLabel.Location = new System.Drawing.Point(48, 190);
            this.endLightThresholdLabel.Name = "endLightThresholdLabel";
            this.endLightThresholdLabel.Size = new System.Drawing.Size(198, 19);
            this.endLightThresholdLabel.TabIndex = 5;
            this.endLightThresholdLabel.Text = "検出終了しきい値(lx)";
            // 
            // endLightThresholdNunericUpDown
            // 
            this.endLightThresholdNunericUpDown.DecimalPlaces = 2;
            this.endLightThresholdNunericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.endLightThresholdNunericUpDown.Location = new System.Drawing.Point(285, 190);
            this.endLightThresholdNunericUpDown.Maximum = new decimal(new int[] {
            838656,
            0,
            0,
            65536});
            this.endLightThresholdNunericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.endLightThresholdNunericUpDown.Name = "endLightThresholdNunericUpDown";
            this.endLightThresholdNunericUpDown.Size = new System.Drawing.Size(120, 19);
            this.endLightThresholdNunericUpDown.TabIndex = 6;
            this.endLightThresholdNunericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // LigthControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scheduleMeasurCheckBox);
            this.Controls.Add(this.eventLabel);
            this.Controls.Add(this.eventEnableCheckBox);
            this.Controls.Add(this.startLightThresholdLabel);
            this.Controls.Add(this.startLightThresholdNunericUpDown);
            this.Controls.Add(this.endLightThresholdLabel);
            this.Controls.Add(this.endLightThresholdNunericUpDown);
            this.MaximumSize = new System.Drawing.Size(1000, 500);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "LigthControl";
            this.Size = new System.Drawing.Size(1000, 500);
            ((System.ComponentModel.ISupportInitialize)(this.startLightThresholdNunericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endLightThresholdNunericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

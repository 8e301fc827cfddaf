namespace assistant_tool_v2
{
    partial class AxisControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label tipsLabel;
        /// <summary>
        /// 定期計測チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox scheduleMeasurCheckBox;
        /// <summary>
        /// 自由落下検出しきい値NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown fallThresholdNumericUpDown;
        private System.Windows.Forms.Label fallTimeLabel;
        private System.Windows.Forms.Label fallThresholdLabel;
        /// <summary>
        /// 自由落下ラジオボタン
        /// </summary>
        public System.Windows.Forms.RadioButton freeFallRadioButton;
        /// <summary>
        /// タップ時間NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown tapTimeNumericUpDown;
        /// <summary>
        /// タップ衝撃閾値NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown tapThresholdNumericUpDown;
        /// <summary>
        /// Ｚ軸チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox axisZCheckBox;
        /// <summary>
        /// Ｙ軸チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox axisYCheckBox;
        /// <summary>
        /// Ｘ軸チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox axisXCheckBox;
        private System.Windows.Forms.Label enableAxisLabel;
        /// <summary>
        /// 自由落下時間NUD
        /// </summary>
        public System.Windows.Forms.NumericUpDown fallTimeNumericUpDown;
        private System.Windows.Forms.GroupBox freeFallGroupBox;
        private System.Windows.Forms.Label tapTimeLabel;
        private System.Windows.Forms.Label tapThresholdLabel;
        private System.Windows.Forms.Panel enableAxisPanel;
        private System.Windows.Forms.GroupBox tipsGroupBox;
        private System.Windows.Forms.ComboBox eventSampleComboBox;
        /// <summary>
        /// イベント有効チェックボックス
        /// </summary>
        public System.Windows.Forms.CheckBox eventEnableCheckBox;
        private System.Windows.Forms.Label eventSampleLabel;
        private System.Windows.Forms.Label eventLabel;
        private System.Windows.Forms.GroupBox singleTapGroupBox;
        /// <summary>
        /// シングルタップラジオボタン
        /// </summary>
        public System.Windows.Forms.RadioButton singleTapRadioButton;
        private System.Windows.Forms.GroupBox eventGroupBox;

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
            this.tipsLabel = new System.Windows.Forms.Label();
            this.scheduleMeasurCheckBox = new System.Windows.Forms.CheckBox();
            this.fallThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.fallTimeLabel = new System.Windows.Forms.Label();
            this.fallThresholdLabel = new System.Windows.Forms.Label();
            this.freeFallRadioButton = new System.Windows.Forms.RadioButton();
            this.tapTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tapThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.axisZCheckBox = new System.Windows.Forms.CheckBox();
            this.axisYCheckBox = new System.Windows.Forms.CheckBox();
            this.axisXCheckBox = new System.Windows.Forms.CheckBox();
            this.enableAxisLabel = new System.Windows.Forms.Label();
            this.fallTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.freeFallGroupBox = new System.Windows.Forms.GroupBox();
            this.tapTimeLabel = new System.Windows.Forms.Label();
            this.tapThresholdLabel = new System.Windows.Forms.Label();
            this.enableAxisPanel = new System.Windows.Forms.Panel();
            this.tipsGroupBox = new System.Windows.Forms.GroupBox();
            this.eventSampleComboBox = new System.Windows.Forms.ComboBox();
            this.eventEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.eventSampleLabel = new System.Windows.Forms.Label();
            this.eventLabel = new System.Windows.Forms.Label();
            this.singleTapGroupBox = new System.Windows.Forms.GroupBox();
            this.singleTapRadioButton = new System.Windows.Forms.RadioButton();
            this.eventGroupBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.fallThresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapThresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fallTimeNumericUpDown)).BeginInit();
            this.freeFallGroupBox.SuspendLayout();
            this.tipsGroupBox.SuspendLayout();
            this.singleTapGroupBox.SuspendLayout();
            this.eventGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tipsLabel
            // 
            this.tipsLabel.AutoSize = true;
            this.tipsLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tipsLabel.Location = new System.Drawing.Point(3, 19);
            this.tipsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tipsLabel.Name = "tipsLabel";
            this.tipsLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tipsLabel.Size = new System.Drawing.Size(84, 80);
            this.tipsLabel.TabIndex = 0;
            this.tipsLabel.Text = "説明が入る\r\n説明が入る\r\n説明が入る\r\n説明が入る\r\n説明が入る\r\n";
            this.tipsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scheduleMeasurCheckBox
            // 
            this.scheduleMeasurCheckBox.AutoSize = true;
            this.scheduleMeasurCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scheduleMeasurCheckBox.Location = new System.Drawing.Point(50, 25);
            this.scheduleMeasurCheckBox.Margin = new System.Windows.Forms.Padding(50, 25, 0, 0);
            this.scheduleMeasurCheckBox.Name = "scheduleMeasurCheckBox";
            this.scheduleMeasurCheckBox.Size = new System.Drawing.Size(108, 23);
            this.scheduleMeasurCheckBox.TabIndex = 8;
            this.scheduleMeasurCheckBox.Text = "定期計測";
            this.scheduleMeasurCheckBox.UseVisualStyleBackColor = true;
            // 
            // fallThresholdNumericUpDown
            // 
            this.fallThresholdNumericUpDown.DecimalPlaces = 1;
            this.fallThresholdNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.fallThresholdNumericUpDown.Location = new System.Drawing.Point(327, 27);
            this.fallThresholdNumericUpDown.Maximum = new decimal(new int[] {
            159375,
            0,
            0,
            65536});
            this.fallThresholdNumericUpDown.Minimum = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.fallThresholdNumericUpDown.Name = "fallThresholdNumericUpDown";
            this.fallThresholdNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.fallThresholdNumericUpDown.TabIndex = 5;
            this.fallThresholdNumericUpDown.Value = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.fallThresholdNumericUpDown.Enter += new System.EventHandler(this.fallThresholdNumericUpDown_Enter);
            this.fallThresholdNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.fallThresholdNumericUpDown_Validating);
            // 
            // fallTimeLabel
            // 
            this.fallTimeLabel.AutoSize = true;
            this.fallTimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fallTimeLabel.Location = new System.Drawing.Point(106, 59);
            this.fallTimeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.fallTimeLabel.Name = "fallTimeLabel";
            this.fallTimeLabel.Size = new System.Drawing.Size(168, 19);
            this.fallTimeLabel.TabIndex = 12;
            this.fallTimeLabel.Text = "落下経過時間(ms)";
            // 
            // fallThresholdLabel
            // 
            this.fallThresholdLabel.AutoSize = true;
            this.fallThresholdLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fallThresholdLabel.Location = new System.Drawing.Point(106, 27);
            this.fallThresholdLabel.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.fallThresholdLabel.Name = "fallThresholdLabel";
            this.fallThresholdLabel.Size = new System.Drawing.Size(195, 19);
            this.fallThresholdLabel.TabIndex = 11;
            this.fallThresholdLabel.Text = "落下検知しきい値(mg)";
            // 
            // freeFallRadioButton
            // 
            this.freeFallRadioButton.AutoSize = true;
            this.freeFallRadioButton.Checked = true;
            this.freeFallRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freeFallRadioButton.Location = new System.Drawing.Point(26, 25);
            this.freeFallRadioButton.Margin = new System.Windows.Forms.Padding(23, 26, 0, 0);
            this.freeFallRadioButton.Name = "freeFallRadioButton";
            this.freeFallRadioButton.Size = new System.Drawing.Size(67, 23);
            this.freeFallRadioButton.TabIndex = 4;
            this.freeFallRadioButton.TabStop = true;
            this.freeFallRadioButton.Text = "選択";
            this.freeFallRadioButton.UseVisualStyleBackColor = true;
            this.freeFallRadioButton.CheckedChanged += new System.EventHandler(this.freeFallRadioButton_CheckedChanged);
            this.freeFallRadioButton.Enter += new System.EventHandler(this.freeFallRadioButton_Enter);
            this.freeFallRadioButton.MouseEnter += new System.EventHandler(this.freeFallRadioButton_MouseEnter);
            this.freeFallRadioButton.MouseLeave += new System.EventHandler(this.freeFallRadioButton_MouseLeave);
            // 
            // tapTimeNumericUpDown
            // 
            this.tapTimeNumericUpDown.DecimalPlaces = 3;
            this.tapTimeNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            196608});
            this.tapTimeNumericUpDown.Location = new System.Drawing.Point(327, 59);
            this.tapTimeNumericUpDown.Maximum = new decimal(new int[] {
            159375,
            0,
            0,
            196608});
            this.tapTimeNumericUpDown.Minimum = new decimal(new int[] {
            625,
            0,
            0,
            196608});
            this.tapTimeNumericUpDown.Name = "tapTimeNumericUpDown";
            this.tapTimeNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.tapTimeNumericUpDown.TabIndex = 10;
            this.tapTimeNumericUpDown.Value = new decimal(new int[] {
            625,
            0,
            0,
            196608});
            this.tapTimeNumericUpDown.Enter += new System.EventHandler(this.tapTimeNumericUpDown_Enter);
            this.tapTimeNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.tapTimeNumericUpDown_Validating);
            // 
            // tapThresholdNumericUpDown
            // 
            this.tapThresholdNumericUpDown.DecimalPlaces = 1;
            this.tapThresholdNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.tapThresholdNumericUpDown.Location = new System.Drawing.Point(327, 27);
            this.tapThresholdNumericUpDown.Maximum = new decimal(new int[] {
            159375,
            0,
            0,
            65536});
            this.tapThresholdNumericUpDown.Minimum = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.tapThresholdNumericUpDown.Name = "tapThresholdNumericUpDown";
            this.tapThresholdNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.tapThresholdNumericUpDown.TabIndex = 9;
            this.tapThresholdNumericUpDown.Value = new decimal(new int[] {
            625,
            0,
            0,
            65536});
            this.tapThresholdNumericUpDown.Enter += new System.EventHandler(this.tapThresholdNumericUpDown_Enter);
            this.tapThresholdNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.tapThresholdNumericUpDown_Validating);
            // 
            // axisZCheckBox
            // 
            this.axisZCheckBox.AutoSize = true;
            this.axisZCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.axisZCheckBox.Location = new System.Drawing.Point(376, 90);
            this.axisZCheckBox.Margin = new System.Windows.Forms.Padding(27, 25, 0, 0);
            this.axisZCheckBox.Name = "axisZCheckBox";
            this.axisZCheckBox.Size = new System.Drawing.Size(40, 23);
            this.axisZCheckBox.TabIndex = 14;
            this.axisZCheckBox.Text = "Z";
            this.axisZCheckBox.UseVisualStyleBackColor = true;
            // 
            // axisYCheckBox
            // 
            this.axisYCheckBox.AutoSize = true;
            this.axisYCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.axisYCheckBox.Location = new System.Drawing.Point(309, 90);
            this.axisYCheckBox.Margin = new System.Windows.Forms.Padding(27, 25, 0, 0);
            this.axisYCheckBox.Name = "axisYCheckBox";
            this.axisYCheckBox.Size = new System.Drawing.Size(40, 23);
            this.axisYCheckBox.TabIndex = 13;
            this.axisYCheckBox.Text = "Y";
            this.axisYCheckBox.UseVisualStyleBackColor = true;
            // 
            // axisXCheckBox
            // 
            this.axisXCheckBox.AutoSize = true;
            this.axisXCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.axisXCheckBox.Location = new System.Drawing.Point(242, 90);
            this.axisXCheckBox.Margin = new System.Windows.Forms.Padding(27, 25, 0, 0);
            this.axisXCheckBox.Name = "axisXCheckBox";
            this.axisXCheckBox.Size = new System.Drawing.Size(40, 23);
            this.axisXCheckBox.TabIndex = 12;
            this.axisXCheckBox.Text = "X";
            this.axisXCheckBox.UseVisualStyleBackColor = true;
            // 
            // enableAxisLabel
            // 
            this.enableAxisLabel.AutoSize = true;
            this.enableAxisLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.enableAxisLabel.Location = new System.Drawing.Point(106, 91);
            this.enableAxisLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 11);
            this.enableAxisLabel.Name = "enableAxisLabel";
            this.enableAxisLabel.Size = new System.Drawing.Size(109, 19);
            this.enableAxisLabel.TabIndex = 19;
            this.enableAxisLabel.Text = "有効検知軸";
            // 
            // fallTimeNumericUpDown
            // 
            this.fallTimeNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fallTimeNumericUpDown.Location = new System.Drawing.Point(327, 59);
            this.fallTimeNumericUpDown.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            0});
            this.fallTimeNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fallTimeNumericUpDown.Name = "fallTimeNumericUpDown";
            this.fallTimeNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.fallTimeNumericUpDown.TabIndex = 6;
            this.fallTimeNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fallTimeNumericUpDown.Enter += new System.EventHandler(this.fallTimeNumericUpDown_Enter);
            this.fallTimeNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.fallTimeNumericUpDown_Validating);
            // 
            // freeFallGroupBox
            // 
            this.freeFallGroupBox.Controls.Add(this.fallTimeNumericUpDown);
            this.freeFallGroupBox.Controls.Add(this.fallThresholdNumericUpDown);
            this.freeFallGroupBox.Controls.Add(this.fallTimeLabel);
            this.freeFallGroupBox.Controls.Add(this.fallThresholdLabel);
            this.freeFallGroupBox.Controls.Add(this.freeFallRadioButton);
            this.freeFallGroupBox.Location = new System.Drawing.Point(30, 140);
            this.freeFallGroupBox.Margin = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.freeFallGroupBox.Name = "freeFallGroupBox";
            this.freeFallGroupBox.Size = new System.Drawing.Size(470, 100);
            this.freeFallGroupBox.TabIndex = 3;
            this.freeFallGroupBox.TabStop = false;
            this.freeFallGroupBox.Text = "自由落下";
            // 
            // tapTimeLabel
            // 
            this.tapTimeLabel.AutoSize = true;
            this.tapTimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tapTimeLabel.Location = new System.Drawing.Point(106, 59);
            this.tapTimeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tapTimeLabel.Name = "tapTimeLabel";
            this.tapTimeLabel.Size = new System.Drawing.Size(168, 19);
            this.tapTimeLabel.TabIndex = 16;
            this.tapTimeLabel.Text = "衝撃持続時間(ms)";
            // 
            // tapThresholdLabel
            // 
            this.tapThresholdLabel.AutoSize = true;
            this.tapThresholdLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tapThresholdLabel.Location = new System.Drawing.Point(106, 27);
            this.tapThresholdLabel.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.tapThresholdLabel.Name = "tapThresholdLabel";
            this.tapThresholdLabel.Size = new System.Drawing.Size(195, 19);
            this.tapThresholdLabel.TabIndex = 15;
            this.tapThresholdLabel.Text = "衝撃検知しきい値(mg)";
            // 
            // enableAxisPanel
            // 
            this.enableAxisPanel.Location = new System.Drawing.Point(233, 83);
            this.enableAxisPanel.Margin = new System.Windows.Forms.Padding(0);
            this.enableAxisPanel.Name = "enableAxisPanel";
            this.enableAxisPanel.Size = new System.Drawing.Size(191, 35);
            this.enableAxisPanel.TabIndex = 11;
            this.enableAxisPanel.Enter += new System.EventHandler(this.enableAxisPanel_Enter);
            this.enableAxisPanel.MouseEnter += new System.EventHandler(this.enableAxisPanel_MouseEnter);
            this.enableAxisPanel.MouseLeave += new System.EventHandler(this.enableAxisPanel_MouseLeave);
            // 
            // tipsGroupBox
            // 
            this.tipsGroupBox.Controls.Add(this.tipsLabel);
            this.tipsGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tipsGroupBox.Location = new System.Drawing.Point(580, 25);
            this.tipsGroupBox.Margin = new System.Windows.Forms.Padding(0, 50, 25, 0);
            this.tipsGroupBox.Name = "tipsGroupBox";
            this.tipsGroupBox.Size = new System.Drawing.Size(395, 118);
            this.tipsGroupBox.TabIndex = 10;
            this.tipsGroupBox.TabStop = false;
            this.tipsGroupBox.Text = "Tips";
            // 
            // eventSampleComboBox
            // 
            this.eventSampleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventSampleComboBox.FormattingEnabled = true;
            this.eventSampleComboBox.Items.AddRange(new object[] {
            "未選択",
            "自由落下 30cm",
            "自由落下 50cm",
            "シングルタップ 衝撃強度：弱",
            "シングルタップ 衝撃強度：中",
            "シングルタップ 衝撃強度：強"});
            this.eventSampleComboBox.Location = new System.Drawing.Point(213, 84);
            this.eventSampleComboBox.Name = "eventSampleComboBox";
            this.eventSampleComboBox.Size = new System.Drawing.Size(166, 20);
            this.eventSampleComboBox.TabIndex = 2;
            this.eventSampleComboBox.TextChanged += new System.EventHandler(this.eventSampleComboBox_TextChanged);
            // 
            // eventEnableCheckBox
            // 
            this.eventEnableCheckBox.AutoSize = true;
            this.eventEnableCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eventEnableCheckBox.Location = new System.Drawing.Point(263, 40);
            this.eventEnableCheckBox.Margin = new System.Windows.Forms.Padding(27, 25, 0, 0);
            this.eventEnableCheckBox.Name = "eventEnableCheckBox";
            this.eventEnableCheckBox.Size = new System.Drawing.Size(68, 23);
            this.eventEnableCheckBox.TabIndex = 1;
            this.eventEnableCheckBox.Text = "有効";
            this.eventEnableCheckBox.UseVisualStyleBackColor = true;
            this.eventEnableCheckBox.Enter += new System.EventHandler(this.eventEnableCheckBox_Enter);
            this.eventEnableCheckBox.MouseEnter += new System.EventHandler(this.eventEnableCheckBox_MouseEnter);
            this.eventEnableCheckBox.MouseLeave += new System.EventHandler(this.eventEnableCheckBox_MouseLeave);
            // 
            // eventSampleLabel
            // 
            this.eventSampleLabel.AutoSize = true;
            this.eventSampleLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eventSampleLabel.Location = new System.Drawing.Point(26, 85);
            this.eventSampleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 11);
            this.eventSampleLabel.Name = "eventSampleLabel";
            this.eventSampleLabel.Size = new System.Drawing.Size(134, 19);
            this.eventSampleLabel.TabIndex = 24;
            this.eventSampleLabel.Text = "イベントサンプル";
            // 
            // eventLabel
            // 
            this.eventLabel.AutoSize = true;
            this.eventLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eventLabel.Location = new System.Drawing.Point(26, 41);
            this.eventLabel.Margin = new System.Windows.Forms.Padding(23, 26, 0, 0);
            this.eventLabel.Name = "eventLabel";
            this.eventLabel.Size = new System.Drawing.Size(110, 19);
            this.eventLabel.TabIndex = 9;
            this.eventLabel.Text = "イベント機能";
            // 
            // singleTapGroupBox
            // 
            this.singleTapGroupBox.Controls.Add(this.tapTimeNumericUpDown);
            this.singleTapGroupBox.Controls.Add(this.tapThresholdNumericUpDown);
            this.singleTapGroupBox.Controls.Add(this.axisZCheckBox);
            this.singleTapGroupBox.Controls.Add(this.axisYCheckBox);
            this.singleTapGroupBox.Controls.Add(this.axisXCheckBox);
            this.singleTapGroupBox.Controls.Add(this.enableAxisLabel);
            this.singleTapGroupBox.Controls.Add(this.tapTimeLabel);
            this.singleTapGroupBox.Controls.Add(this.tapThresholdLabel);
            this.singleTapGroupBox.Controls.Add(this.singleTapRadioButton);
            this.singleTapGroupBox.Controls.Add(this.enableAxisPanel);
            this.singleTapGroupBox.Location = new System.Drawing.Point(30, 261);
            this.singleTapGroupBox.Name = "singleTapGroupBox";
            this.singleTapGroupBox.Size = new System.Drawing.Size(470, 132);
            this.singleTapGroupBox.TabIndex = 7;
            this.singleTapGroupBox.TabStop = false;
            this.singleTapGroupBox.Text = "シングルタップ";
            // 
            // singleTapRadioButton
            // 
            this.singleTapRadioButton.AutoSize = true;
            this.singleTapRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.singleTapRadioButton.Location = new System.Drawing.Point(26, 25);
            this.singleTapRadioButton.Margin = new System.Windows.Forms.Padding(23, 26, 0, 0);
            this.singleTapRadioButton.Name = "singleTapRadioButton";
            this.singleTapRadioButton.Size = new System.Drawing.Size(67, 23);
            this.singleTapRadioButton.TabIndex = 8;
            this.singleTapRadioButton.TabStop = true;
            this.singleTapRadioButton.Text = "選択";
            this.singleTapRadioButton.UseVisualStyleBackColor = true;
            this.singleTapRadioButton.CheckedChanged += new System.EventHandler(this.singleTapRadioButton_CheckedChanged);
            this.singleTapRadioButton.Enter += new System.EventHandler(this.singleTapRadioButton_Enter);
            this.singleTapRadioButton.MouseEnter += new System.EventHandler(this.singleTapRadioButton_MouseEnter);
            this.singleTapRadioButton.MouseLeave += new System.EventHandler(this.singleTapRadioButton_MouseLeave);
            // 
            // eventGroupBox
            // 
            this.eventGroupBox.Controls.Add(this.eventSampleComboBox);
            this.eventGroupBox.Controls.Add(this.eventEnableCheckBox);
            this.eventGroupBox.Controls.Add(this.eventSampleLabel);
            this.eventGroupBox.Controls.Add(this.eventLabel);
            this.eventGroupBox.Controls.Add(this.singleTapGroupBox);
            this.eventGroupBox.Controls.Add(this.freeFallGroupBox);
            this.eventGroupBox.Location = new System.Drawing.Point(22, 75);
            this.eventGroupBox.Margin = new System.Windows.Forms.Padding(20, 75, 0, 0);
            this.eventGroupBox.Name = "eventGroupBox";
            this.eventGroupBox.Size = new System.Drawing.Size(535, 414);
            this.eventGroupBox.TabIndex = 9;
            this.eventGroupBox.TabStop = false;
            this.eventGroupBox.Text = "イベント設定";
            // 
            // AxisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scheduleMeasurCheckBox);
            this.Controls.Add(this.tipsGroupBox);
            this.Controls.Add(this.eventGroupBox);
            this.MaximumSize = new System.Drawing.Size(1000, 500);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "AxisControl";
            this.Size = new System.Drawing.Size(1000, 500);
            this.Load += new System.EventHandler(this.AxisControl_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AxisControl_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.fallThresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapThresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fallTimeNumericUpDown)).EndInit();
            this.freeFallGroupBox.ResumeLayout(false);
            this.freeFallGroupBox.PerformLayout();
            this.tipsGroupBox.ResumeLayout(false);
            this.tipsGroupBox.PerformLayout();
            this.singleTapGroupBox.ResumeLayout(false);
            this.singleTapGroupBox.PerformLayout();
            this.eventGroupBox.ResumeLayout(false);
            this.eventGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

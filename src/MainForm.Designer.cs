namespace assistant_tool_v2
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.configImportButton = new System.Windows.Forms.Button();
            this.sensorTabControl = new System.Windows.Forms.TabControl();
            this.axisTabPage = new System.Windows.Forms.TabPage();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.lightTabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tempHumTabPage = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.magneTabPage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.CommunicationsettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.OffLineRecordPeriodComboBox = new System.Windows.Forms.ComboBox();
            this.OffLineRecordPeriodLabel = new System.Windows.Forms.Label();
            this.commonSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.measureIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cyclicMeasureCheckBox = new System.Windows.Forms.CheckBox();
            this.measureIntervalLimitLabel = new System.Windows.Forms.Label();
            this.measureIntervalLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fwUpdateButton = new System.Windows.Forms.Button();
            this.logExportButton = new System.Windows.Forms.Button();
            this.sensorLogEraseButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.powerOffButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.connectionStatusLabel = new System.Windows.Forms.Label();
            this.baseTableLayoutPanel.SuspendLayout();
            this.sensorTabControl.SuspendLayout();
            this.axisTabPage.SuspendLayout();
            this.lightTabPage.SuspendLayout();
            this.tempHumTabPage.SuspendLayout();
            this.magneTabPage.SuspendLayout();
            this.CommunicationsettingsGroupBox.SuspendLayout();
            this.commonSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureIntervalNumericUpDown)).BeginInit();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.sensorTabControl, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 3;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 526F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(1008, 800);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // configImportButton
            // 
            this.configImportButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.configImportButton.Image = global::assistant_tool_v2.Properties.Resources.configImport;
            this.configImportButton.Location = new System.Drawing.Point(313, 20);
            this.configImportButton.Margin = new System.Windows.Forms.Padding(0);
            this.configImportButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.configImportButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.configImportButton.Name = "configImportButton";
            this.configImportButton.Size = new System.Drawing.Size(64, 64);
            this.configImportButton.TabIndex = 1;
            this.toolTip.SetToolTip(this.configImportButton, "設定書き込み");
            this.configImportButton.UseVisualStyleBackColor = true;
            this.configImportButton.Click += new System.EventHandler(this.configImportButton_Click);
            // 
            // sensorTabControl
            // 
            this.sensorTabControl.Controls.Add(this.axisTabPage);
            this.sensorTabControl.Controls.Add(this.lightTabPage);
            this.sensorTabControl.Controls.Add(this.tempHumTabPage);
            this.sensorTabControl.Controls.Add(this.magneTabPage);
            this.sensorTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensorTabControl.ItemSize = new System.Drawing.Size(87, 18);
            this.sensorTabControl.Location = new System.Drawing.Point(0, 274);
            this.sensorTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.sensorTabControl.Name = "sensorTabControl";
            this.sensorTabControl.Padding = new System.Drawing.Point(0, 0);
            this.sensorTabControl.SelectedIndex = 0;
            this.sensorTabControl.Size = new System.Drawing.Size(1008, 526);
            this.sensorTabControl.TabIndex = 15;
            this.sensorTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.sensorTabControl_DrawItem);
            // 
            // axisTabPage
            // 
            this.axisTabPage.BackgroundImage = global::assistant_tool_v2.Properties.Resources.axis;
            this.axisTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.axisTabPage.Controls.Add(this.copyrightLabel);
            this.axisTabPage.Location = new System.Drawing.Point(4, 22);
            this.axisTabPage.Name = "axisTabPage";
            this.axisTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.axisTabPage.Size = new System.Drawing.Size(1000, 500);
            this.axisTabPage.TabIndex = 0;
            this.axisTabPage.Text = "加速度センサー";
            this.axisTabPage.UseVisualStyleBackColor = true;
            this.axisTabPage.Click += new System.EventHandler(this.axisTabPage_Click_1);
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.ForeColor = System.Drawing.Color.Gray;
            this.copyrightLabel.Location = new System.Drawing.Point(848, 485);
            this.copyrightLabel.Margin = new System.Windows.Forms.Padding(848, 485, 0, 0);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(149, 12);
            this.copyrightLabel.TabIndex = 2;
            this.copyrightLabel.Text = "© 2018 Northwind Labs";
            // 
            // lightTabPage
            // 
            this.lightTabPage.BackgroundImage = global::assistant_tool_v2.Properties.Resources.light;
            this.lightTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lightTabPage.Controls.Add(this.label1);
            this.lightTabPage.Location = new System.Drawing.Point(4, 22);
            this.lightTabPage.Name = "lightTabPage";
            this.lightTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.lightTabPage.Size = new System.Drawing.Size(1000, 500);
            this.lightTabPage.TabIndex = 1;
            this.lightTabPage.Text = "照度センサー";
            this.lightTabPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(848, 485);
            this.label1.Margin = new System.Windows.Forms.Padding(848, 485, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 3;
            // 
            // tempHumTabPage
            // 
            this.tempHumTabPage.BackgroundImage = global::assistant_tool_v2.Properties.Resources.tempHum;
            this.tempHumTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tempHumTabPage.Controls.Add(this.label2);
            this.tempHumTabPage.Location = new System.Drawing.Point(4, 22);
            this.tempHumTabPage.Name = "tempHumTabPage";
            this.tempHumTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tempHumTabPage.Size = new System.Drawing.Size(1000, 500);
            this.tempHumTabPage.TabIndex = 2;
            this.tempHumTabPage.Text = "温湿度センサー";
            this.tempHumTabPage.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(848, 485);
            this.label2.Margin = new System.Windows.Forms.Padding(848, 485, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 3;
            // 
            // magneTabPage
            // 
            this.magneTabPage.BackgroundImage = global::assistant_tool_v2.Properties.Resources.magne;
            this.magneTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.magneTabPage.Controls.Add(this.label3);
            this.magneTabPage.Location = new System.Drawing.Point(4, 22);
            this.magneTabPage.Name = "magneTabPage";
            this.magneTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.magneTabPage.Size = new System.Drawing.Size(1000, 500);
            this.magneTabPage.TabIndex = 3;
            this.magneTabPage.Text = "磁気センサー";
            this.magneTabPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(848, 485);
            this.label3.Margin = new System.Windows.Forms.Padding(848, 485, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 3;
            // 
            // CommunicationsettingsGroupBox
            // 
            this.CommunicationsettingsGroupBox.Controls.Add(this.OffLineRecordPeriodComboBox);
            this.CommunicationsettingsGroupBox.Controls.Add(this.OffLineRecordPeriodLabel);
            this.CommunicationsettingsGroupBox.Location = new System.Drawing.Point(496, 108);
            this.CommunicationsettingsGroupBox.Name = "CommunicationsettingsGroupBox";
            this.CommunicationsettingsGroupBox.Size = new System.Drawing.Size(485, 99);
            this.CommunicationsettingsGroupBox.TabIndex = 12;
            this.CommunicationsettingsGroupBox.TabStop = false;
            this.CommunicationsettingsGroupBox.Text = "通信設定";
            // 
            // OffLineRecordPeriodComboBox
            // 
            this.OffLineRecordPeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OffLineRecordPeriodComboBox.FormattingEnabled = true;
            this.OffLineRecordPeriodComboBox.Items.AddRange(new object[] {
            "60分",
            "30分",
            "15分",
            "10分"});
            this.OffLineRecordPeriodComboBox.Location = new System.Drawing.Point(244, 40);
            this.OffLineRecordPeriodComboBox.Name = "OffLineRecordPeriodComboBox";
            this.OffLineRecordPeriodComboBox.Size = new System.Drawing.Size(121, 20);
            this.OffLineRecordPeriodComboBox.TabIndex = 13;
            // 
            // OffLineRecordPeriodLabel
            // 
            this.OffLineRecordPeriodLabel.AutoSize = true;
            this.OffLineRecordPeriodLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OffLineRecordPeriodLabel.Location = new System.Drawing.Point(30, 41);
            this.OffLineRecordPeriodLabel.Margin = new System.Windows.Forms.Padding(27, 44, 0, 0);
            this.OffLineRecordPeriodLabel.Name = "OffLineRecordPeriodLabel";
            this.OffLineRecordPeriodLabel.Size = new System.Drawing.Size(211, 19);
            this.OffLineRecordPeriodLabel.TabIndex = 12;
            this.OffLineRecordPeriodLabel.Text = "オフラインデータ記録間隔";
            // 
            // commonSettingsGroupBox
            // 
            this.commonSettingsGroupBox.Controls.Add(this.measureIntervalNumericUpDown);
            this.commonSettingsGroupBox.Controls.Add(this.cyclicMeasureCheckBox);
            this.commonSettingsGroupBox.Controls.Add(this.measureIntervalLimitLabel);
            this.commonSettingsGroupBox.Controls.Add(this.measureIntervalLabel);
            this.commonSettingsGroupBox.Location = new System.Drawing.Point(496, 3);
            this.commonSettingsGroupBox.Name = "commonSettingsGroupBox";
            this.commonSettingsGroupBox.Size = new System.Drawing.Size(509, 99);
            this.commonSettingsGroupBox.TabIndex = 11;
            this.commonSettingsGroupBox.TabStop = false;
            this.commonSettingsGroupBox.Text = "一般設定";
            // 
            // measureIntervalNumericUpDown
            // 
            this.measureIntervalNumericUpDown.Location = new System.Drawing.Point(198, 56);
            this.measureIntervalNumericUpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.measureIntervalNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.measureIntervalNumericUpDown.Name = "measureIntervalNumericUpDown";
            this.measureIntervalNumericUpDown.Size = new System.Drawing.Size(90, 19);
            this.measureIntervalNumericUpDown.TabIndex = 13;
            this.measureIntervalNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cyclicMeasureCheckBox
            // 
            this.cyclicMeasureCheckBox.AutoSize = true;
            this.cyclicMeasureCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.cyclicMeasureCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cyclicMeasureCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cyclicMeasureCheckBox.Location = new System.Drawing.Point(37, 20);
            this.cyclicMeasureCheckBox.Name = "cyclicMeasureCheckBox";
            this.cyclicMeasureCheckBox.Size = new System.Drawing.Size(117, 23);
            this.cyclicMeasureCheckBox.TabIndex = 11;
            this.cyclicMeasureCheckBox.Text = "ループ記録";
            this.cyclicMeasureCheckBox.UseVisualStyleBackColor = false;
            // 
            // measureIntervalLimitLabel
            // 
            this.measureIntervalLimitLabel.AutoSize = true;
            this.measureIntervalLimitLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.measureIntervalLimitLabel.Location = new System.Drawing.Point(285, 56);
            this.measureIntervalLimitLabel.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.measureIntervalLimitLabel.Name = "measureIntervalLimitLabel";
            this.measureIntervalLimitLabel.Size = new System.Drawing.Size(221, 19);
            this.measureIntervalLimitLabel.TabIndex = 14;
            this.measureIntervalLimitLabel.Text = "（5～3600000msの範囲）";
            // 
            // measureIntervalLabel
            // 
            this.measureIntervalLabel.AutoSize = true;
            this.measureIntervalLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.measureIntervalLabel.Location = new System.Drawing.Point(33, 56);
            this.measureIntervalLabel.Margin = new System.Windows.Forms.Padding(27, 44, 0, 0);
            this.measureIntervalLabel.Name = "measureIntervalLabel";
            this.measureIntervalLabel.Size = new System.Drawing.Size(168, 19);
            this.measureIntervalLabel.TabIndex = 12;
            this.measureIntervalLabel.Text = "定期計測間隔(ms)";
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 10;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.Controls.Add(this.connectButton, 0, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.configImportButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.startButton, 2, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.stopButton, 3, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.powerOffButton, 4, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.exportButton, 5, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.logExportButton, 6, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.sensorLogEraseButton, 7, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.fwUpdateButton, 8, 0);
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(1008, 64);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // fwUpdateButton
            // 
            this.fwUpdateButton.Image = global::assistant_tool_v2.Properties.Resources.update;
            this.fwUpdateButton.Location = new System.Drawing.Point(192, 0);
            this.fwUpdateButton.Margin = new System.Windows.Forms.Padding(0);
            this.fwUpdateButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.fwUpdateButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.fwUpdateButton.Name = "fwUpdateButton";
            this.fwUpdateButton.Size = new System.Drawing.Size(64, 64);
            this.fwUpdateButton.TabIndex = 8;
            this.toolTip.SetToolTip(this.fwUpdateButton, "ファームウェアアップデート");
            this.fwUpdateButton.UseVisualStyleBackColor = true;
            this.fwUpdateButton.Click += new System.EventHandler(this.fwUpdateButton_Click);
            // 
            // logExportButton
            // 
            this.logExportButton.Image = global::assistant_tool_v2.Properties.Resources.logExport;
            this.logExportButton.Location = new System.Drawing.Point(128, 0);
            this.logExportButton.Margin = new System.Windows.Forms.Padding(0);
            this.logExportButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.logExportButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.logExportButton.Name = "logExportButton";
            this.logExportButton.Size = new System.Drawing.Size(64, 64);
            this.logExportButton.TabIndex = 6;
            this.toolTip.SetToolTip(this.logExportButton, "動作ログ出力");
            this.logExportButton.UseVisualStyleBackColor = true;
            this.logExportButton.Click += new System.EventHandler(this.logExportButton_Click);
            // 
            // sensorLogEraseButton
            // 
            this.sensorLogEraseButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sensorLogEraseButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sensorLogEraseButton.Image = global::assistant_tool_v2.Properties.Resources.sensorLogErase;
            this.sensorLogEraseButton.Location = new System.Drawing.Point(-116, -86);
            this.sensorLogEraseButton.Margin = new System.Windows.Forms.Padding(0);
            this.sensorLogEraseButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.sensorLogEraseButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.sensorLogEraseButton.Name = "sensorLogEraseButton";
            this.sensorLogEraseButton.Size = new System.Drawing.Size(64, 64);
            this.sensorLogEraseButton.TabIndex = 7;
            this.toolTip.SetToolTip(this.sensorLogEraseButton, "ログ消去");
            this.sensorLogEraseButton.UseVisualStyleBackColor = true;
            this.sensorLogEraseButton.Click += new System.EventHandler(this.sensorLogEraseButton_Click);
            // 
            // startButton
            // 
            this.startButton.Image = global::assistant_tool_v2.Properties.Resources.start;
            this.startButton.Location = new System.Drawing.Point(167, 35);
            this.startButton.Margin = new System.Windows.Forms.Padding(0);
            this.startButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.startButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(64, 64);
            this.startButton.TabIndex = 2;
            this.toolTip.SetToolTip(this.startButton, "動作設定書き込み＆ログ記録開始");
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Image = global::assistant_tool_v2.Properties.Resources.stop;
            this.stopButton.Location = new System.Drawing.Point(37, 1);
            this.stopButton.Margin = new System.Windows.Forms.Padding(0);
            this.stopButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.stopButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(64, 64);
            this.stopButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.stopButton, "ログ記録停止");
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // powerOffButton
            // 
            this.powerOffButton.Image = global::assistant_tool_v2.Properties.Resources.powerOff;
            this.powerOffButton.Location = new System.Drawing.Point(64, 0);
            this.powerOffButton.Margin = new System.Windows.Forms.Padding(0);
            this.powerOffButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.powerOffButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.powerOffButton.Name = "powerOffButton";
            this.powerOffButton.Size = new System.Drawing.Size(64, 64);
            this.powerOffButton.TabIndex = 4;
            this.toolTip.SetToolTip(this.powerOffButton, "電源Off");
            this.powerOffButton.UseVisualStyleBackColor = true;
            this.powerOffButton.Click += new System.EventHandler(this.powerOffButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Image = global::assistant_tool_v2.Properties.Resources.export;
            this.exportButton.Location = new System.Drawing.Point(444, 269);
            this.exportButton.Margin = new System.Windows.Forms.Padding(0);
            this.exportButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.exportButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(64, 64);
            this.exportButton.TabIndex = 5;
            this.toolTip.SetToolTip(this.exportButton, "ログ出力");
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.Image = global::assistant_tool_v2.Properties.Resources.connect;
            this.connectButton.Location = new System.Drawing.Point(0, 0);
            this.connectButton.Margin = new System.Windows.Forms.Padding(0);
            this.connectButton.MaximumSize = new System.Drawing.Size(64, 64);
            this.connectButton.MinimumSize = new System.Drawing.Size(64, 64);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(64, 64);
            this.connectButton.TabIndex = 0;
            this.toolTip.SetToolTip(this.connectButton, "接続");
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 515F));
            this.tableLayoutPanel1.Controls.Add(this.connectionStatusLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.commonSettingsGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CommunicationsettingsGroupBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 64);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 210);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // connectionStatusLabel
            // 
            this.connectionStatusLabel.AutoSize = true;
            this.connectionStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionStatusLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.connectionStatusLabel.Location = new System.Drawing.Point(0, 0);
            this.connectionStatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.connectionStatusLabel.Name = "connectionStatusLabel";
            this.tableLayoutPanel1.SetRowSpan(this.connectionStatusLabel, 2);
            this.connectionStatusLabel.Size = new System.Drawing.Size(493, 210);
            this.connectionStatusLabel.TabIndex = 10;
            this.connectionStatusLabel.Text = "未接続";
            this.connectionStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1008, 800);
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1024, 839);
            this.MinimumSize = new System.Drawing.Size(1024, 839);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.sensorTabControl.ResumeLayout(false);
            this.axisTabPage.ResumeLayout(false);
            this.axisTabPage.PerformLayout();
            this.lightTabPage.ResumeLayout(false);
            this.lightTabPage.PerformLayout();
            this.tempHumTabPage.ResumeLayout(false);
            this.tempHumTabPage.PerformLayout();
            this.magneTabPage.ResumeLayout(false);
            this.magneTabPage.PerformLayout();
            this.CommunicationsettingsGroupBox.ResumeLayout(false);
            this.CommunicationsettingsGroupBox.PerformLayout();
            this.commonSettingsGroupBox.ResumeLayout(false);
            this.commonSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureIntervalNumericUpDown)).EndInit();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button configImportButton;
        public System.Windows.Forms.TabControl sensorTabControl;
        private System.Windows.Forms.GroupBox commonSettingsGroupBox;
        public System.Windows.Forms.NumericUpDown measureIntervalNumericUpDown;
        public System.Windows.Forms.CheckBox cyclicMeasureCheckBox;
        public System.Windows.Forms.Label measureIntervalLimitLabel;
        private System.Windows.Forms.Label measureIntervalLabel;
        private System.Windows.Forms.GroupBox CommunicationsettingsGroupBox;
        private System.Windows.Forms.ComboBox OffLineRecordPeriodComboBox;
        private System.Windows.Forms.Label OffLineRecordPeriodLabel;
        private System.Windows.Forms.Label copyrightLabel;
        public System.Windows.Forms.TabPage lightTabPage;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TabPage tempHumTabPage;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TabPage magneTabPage;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TabPage axisTabPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button powerOffButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button sensorLogEraseButton;
        private System.Windows.Forms.Button logExportButton;
        private System.Windows.Forms.Button fwUpdateButton;
        public System.Windows.Forms.Label connectionStatusLabel;
    }
}

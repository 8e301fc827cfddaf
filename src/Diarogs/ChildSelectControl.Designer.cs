namespace assistant_tool_v2.Diarogs
{
    partial class ChildSelectControl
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
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.childSelectListBox = new System.Windows.Forms.ListBox();
            this.instructLabel = new System.Windows.Forms.Label();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.recognitionButton = new System.Windows.Forms.Button();
            this.connectChildButton = new System.Windows.Forms.Button();
            this.baseTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.baseTableLayoutPanel.Controls.Add(this.childSelectListBox, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.instructLabel, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 3;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(394, 261);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // childSelectListBox
            // 
            this.childSelectListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childSelectListBox.FormattingEnabled = true;
            this.childSelectListBox.ItemHeight = 12;
            this.childSelectListBox.Location = new System.Drawing.Point(3, 3);
            this.childSelectListBox.Margin = new System.Windows.Forms.Padding(0);
            this.childSelectListBox.Name = "childSelectListBox";
            this.childSelectListBox.Size = new System.Drawing.Size(388, 186);
            this.childSelectListBox.TabIndex = 0;
            // 
            // instructLabel
            // 
            this.instructLabel.AutoSize = true;
            this.instructLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel.Location = new System.Drawing.Point(6, 197);
            this.instructLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.instructLabel.Name = "instructLabel";
            this.instructLabel.Size = new System.Drawing.Size(382, 27);
            this.instructLabel.TabIndex = 1;
            this.instructLabel.Text = "接続する端末の電源を入れ、接続するボタンを押してください。\r\n目的の端末リストに表示され無い場合は、再認識を押してください。";
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.buttonTableLayoutPanel.ColumnCount = 3;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 2, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.recognitionButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.connectChildButton, 0, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(3, 232);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(388, 26);
            this.buttonTableLayoutPanel.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Location = new System.Drawing.Point(309, 1);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // recognitionButton
            // 
            this.recognitionButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recognitionButton.Location = new System.Drawing.Point(232, 1);
            this.recognitionButton.Margin = new System.Windows.Forms.Padding(0);
            this.recognitionButton.Name = "recognitionButton";
            this.recognitionButton.Size = new System.Drawing.Size(76, 24);
            this.recognitionButton.TabIndex = 1;
            this.recognitionButton.Text = "再認識";
            this.recognitionButton.UseVisualStyleBackColor = true;
            this.recognitionButton.Click += new System.EventHandler(this.recognitionButton_Click);
            // 
            // connectChildButton
            // 
            this.connectChildButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectChildButton.Location = new System.Drawing.Point(1, 1);
            this.connectChildButton.Margin = new System.Windows.Forms.Padding(0);
            this.connectChildButton.Name = "connectChildButton";
            this.connectChildButton.Size = new System.Drawing.Size(230, 24);
            this.connectChildButton.TabIndex = 0;
            this.connectChildButton.Text = "接続";
            this.connectChildButton.UseVisualStyleBackColor = true;
            this.connectChildButton.Click += new System.EventHandler(this.connectChildButton_Click);
            // 
            // ChildSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Name = "ChildSelectControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.ChildSelectControl_Load);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private System.Windows.Forms.ListBox childSelectListBox;
        private System.Windows.Forms.Label instructLabel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button recognitionButton;
        private System.Windows.Forms.Button connectChildButton;
    }
}

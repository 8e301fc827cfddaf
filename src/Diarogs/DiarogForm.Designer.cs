namespace assistant_tool_v2.Diarogs
{
    partial class DiarogForm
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiarogForm));
            this.SuspendLayout();
            // 
            // DiarogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(410, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(410, 300);
            this.Name = "DiarogForm";
            this.Text = "DiarogForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiarogForm_FormClosing);
            this.Load += new System.EventHandler(this.DiarogForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

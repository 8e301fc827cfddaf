/*
 * Hosts one dialog page at a time. A constructor stores the requested DialogPageIndex, Load shows
 * it, and ShowPage creates the matching UserControl, sets the window title and docks the control
 * to fill the form. The static DialogUnclosable flag is shared with every page control: while it
 * is true, FormClosing cancels any close request, so pages raise it during device operations and
 * lower it when the user may leave. Pages end the dialog by disposing their ParentForm or through
 * DialogDisposer rather than by calling Close.
 */
using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// ダイアログフォーム　の動作部
    /// </summary>
    public partial class DiarogForm : Form
    {
        /// <summary>
        /// 表示するダイアログ画面の指定
        /// </summary>
        private DialogPageIndex PageIndex { get; set; }

        /// <summary>
        /// ダイアログ画面を閉じる際の警告抑制
        /// </summary>
        public static bool DialogUnclosable { get; set; } = true;


        /// <summary>
        /// DiarogFormのコンストラクタ
        /// </summary>
        public DiarogForm()
        {
            // Without an index, PageIndex keeps the default value of DialogPageIndex, and Load
            // shows that page.
            InitializeComponent();
        }

        /// <summary>
        /// DiarogFormのオーバーロードコンストラクタ
        /// </summary>
        /// <param name="index"></param>
        public DiarogForm(DialogPageIndex index)
        {
            InitializeComponent();
            // Stored here and read only in Load, so the page control is created when the form
            // loads, not at construction.
            this.PageIndex = index;
        }

        /// <summary>
        /// DiarogFormがロードされた際に行う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiarogForm_Load(object sender, EventArgs e)
        {
            // Reset on every load because the flag is static and may still hold the value a
            // previous dialog left behind; each page then lowers it from its own Load handler when
            // closing is allowed.
            DialogUnclosable = true;
            // Mono leaves the main form disabled when a modal dialog is disposed rather than
            // closed, and the pages close the dialog by disposing it.
            this.Disposed += (s, ev) => { if (MainForm.mainForm != null) MainForm.mainForm.Enabled = true; };
            this.ShowPage(this.PageIndex);
        }

        /// <summary>
        /// DiarogFormクローズ前の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiarogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close, including the title-bar close button, whenever DialogUnclosable
            // is true; with false the form closes normally.
            e.Cancel = DialogUnclosable;
        }


        /// <summary>
        /// インデックスから対象のDialogを呼び出すメソッド
        /// </summary>
        /// <param name="index">
        /// 　DialogPageIndex列挙型の値
        /// </param>
        public void ShowPage(DialogPageIndex index)
        {
            // ShowPage only adds a control and never removes one already on the form, so a page
            // that switches to another page, as StopRecConfirmControl does, disposes itself
            // afterwards.
            UserControl displayedControl = null;

            //適切なControlクラスを読み込む
            switch (index)
            {
                // Each case builds a fresh control, so its Load handler runs again and rechecks
                // the device state.
                case DialogPageIndex.ChildSelect:
                    displayedControl = new ChildSelectControl();
                    this.Text = "端末選択";
                    break;
                case DialogPageIndex.ConnectionSequence:
                    this.Text = "接続中...";
                    displayedControl = new ConnectionSequenceControl();
                    break;
                case DialogPageIndex.FwBroken:
                    this.Text = "ファームウェア破損";
                    displayedControl = new FwBrokenControl();
                    break;
                case DialogPageIndex.FwBrokenEnterSerial:
                    this.Text = "ファームウェア破損";
                    displayedControl = new FwBrokenEnterSerial();
                    break;
                case DialogPageIndex.ConfigImport:
                    this.Text = "動作設定書き込み";
                    displayedControl = new ConfigImportControl();
                    break;
                case DialogPageIndex.StartRecConfirm:
                    this.Text = "記録開始";
                    displayedControl = new StartRecConfirmControl();
                    break;
                case DialogPageIndex.StopRecConfirm:
                    this.Text = "記録停止";
                    displayedControl = new StopRecConfirmControl();
                    break;
                case DialogPageIndex.PowerOff:
                    this.Text = "電源OFF";
                    displayedControl = new PowerOffControl();
                    break;
                case DialogPageIndex.SensorLogExport:
                    this.Text = "センサログ出力";
                    displayedControl = new SensorLogExportControl();
                    break;
                case DialogPageIndex.OperationLogExport:
                    this.Text = "動作ログ出力";
                    displayedControl = new OperationLogExportControl();
                    break;
                case DialogPageIndex.sensorLogErase:
                    this.Text = "センサログ消去";
                    displayedControl = new SensorLogEraseControl();
                    break;
                case DialogPageIndex.FwUpdate:
                    this.Text = "ファームウェアアップデート";
                    displayedControl = new FwUpdateControl();
                    break;
            }

            //取得したControlクラスをフォーム内に展開
            displayedControl.Dock = DockStyle.Fill;
            // Docked with Fill, the page takes the whole 394 by 261 client area, the same size
            // each page is designed at.
            this.Controls.Add(displayedControl);
        }

        /// <summary>
        /// ダイアログを閉じるメソッド
        /// </summary>
        public void DialogDisposer()
        {
            // Ends the dialog by disposing it, the same way the pages do through
            // ParentForm.Dispose.
            Dispose(true);
        }
    }
}

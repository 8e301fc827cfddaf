/*
 * Lists the serial-port Plug and Play devices that WMI reports and whose device ID holds both the
 * VID_0403 and PID_6015 tokens, then lets the user pick one. Picking one stores its COM port name
 * in SerialController and switches the parent DiarogForm to the connection sequence page. The load
 * handler fills the list, and the rescan button clears it and reruns the same handler; cancel
 * disposes the whole dialog form.
 */
using System;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ChildSelectControl : UserControl
    {
        public ChildSelectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード時に実行
        /// 端末認識処理
        /// </summary>
        private void ChildSelectControl_Load(object sender, EventArgs e)
        {
            // ダイアログ内からのフォーム終了を許可
            DiarogForm.DialogUnclosable = false;
            // 端末認識処理
            ManagementObjectSearcher searcher;
            try
            {
                searcher = new ManagementObjectSearcher(
                    @"root\CIMV2",
                    "SELECT * FROM Win32_PnPEntity WHERE Caption LIKE '%Serial Port%'"
                );

                // Each match adds its Name, not its DeviceID, to the list, because the COM port
                // name is later taken from this display name.
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // デバイスID
                    string deviceId = queryObj["DeviceID"] as string;
                    // デバイス名
                    string name = queryObj["Name"] as string;
                    // DeviceIdに必ずVIDとPIDが含まれているので、ロガーのものかどうかを確認
                    if (deviceId.Contains("VID_0403") && deviceId.Contains("PID_6015"))
                    {
                        childSelectListBox.Items.Add(name);
                    }
                }
            }
            catch (ManagementException me)
            {
                MessageBox.Show("WMIデータを照会中にエラーが発生しました。：" + me.Message, "システムエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // 選択が0件以上の場合に、先頭を選んでおく。
            if (childSelectListBox.Items.Count != 0)
            {
                // Preselecting the first entry lets connect work without a click; with no devices
                // found, SelectedItem stays null and connect shows the selection error.
                childSelectListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 接続ボタン
        /// </summary>
        private void connectChildButton_Click(object sender, EventArgs e)
        {
            // Only the first "COMn" in the item text is kept; for example, a name ending "(COM5)"
            // sets PortName to "COM5".
            if(childSelectListBox.SelectedItem != null)
            {
                //ポート情報取得
                SerialController.PortName = Regex.Match(childSelectListBox.SelectedItem.ToString(), @"COM(\d+)").ToString();
                // 接続シーケンスへシーケンスを移行
                ((DiarogForm)this.ParentForm).ShowPage(DialogPageIndex.ConnectionSequence);
                // ShowPage goes through ParentForm, so it has to run before this control is
                // disposed and taken off the form.
                this.Dispose();
            }
            else
            {
                MessageBox.Show("接続するポートを選択してください","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void recognitionButton_Click(object sender, EventArgs e)
        {
            // The load handler only appends, so clearing first stops a rescan from listing the
            // same device twice.
            childSelectListBox.Items.Clear();
            this.ChildSelectControl_Load(this,EventArgs.Empty);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes the whole dialog, not just this page.
            this.ParentForm?.Dispose();
        }
    }
}

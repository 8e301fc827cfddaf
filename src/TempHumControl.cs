/*
 * User control with a single scheduled-measurement checkbox on a fixed 1000 by 500 panel.
 */
using System.Windows.Forms;

namespace assistant_tool_v2
{
    /// <summary>
    /// 温湿度センサ設定オプションコントロールクラス
    /// </summary>
    public partial class TempHumControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TempHumControl()
        {
            // The public checkbox field stays null until this call creates it.
            InitializeComponent();
        }
    }
}

/*
 * User control offering a scheduled-measurement checkbox, an event checkbox and two lux threshold
 * inputs, each 0.01 to 83865.6.
 */
using System.Windows.Forms;

namespace assistant_tool_v2
{
    /// <summary>
    /// 照度センサ設定オプションコントロールクラス
    /// </summary>
    public partial class LigthControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LigthControl()
        {
            InitializeComponent();
        }
    }
}

/*
 * User control offering only a scheduled-measurement checkbox and an event-enable checkbox,
 * created by its constructor.
 */
using System.Windows.Forms;

namespace assistant_tool_v2
{
    /// <summary>
    /// 磁気センサ設定オプションコントロールクラス
    /// </summary>
    public partial class MagneControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MagneControl()
        {
            InitializeComponent();
        }
    }
}

/*
 * Builds the acceleration-sensor settings panel. It keeps the free-fall and single-tap choices
 * exclusive, fills their fields from the sample list, and snaps typed numbers onto each box's
 * step. It also swaps the Tips label text as the user focuses or hovers over a setting. The tip
 * logic shares one static BeforeTips value, so every AxisControl instance uses the same one. Enter
 * handlers store their own tip there so it outlasts the mouse, MouseEnter handlers store the
 * label's current text so MouseLeave can put it back, and the Layout handler resets both to
 * AllTips.
 */
using System;
using System.Windows.Forms;

namespace assistant_tool_v2
{
    /// <summary>
    /// 3軸センサ設定オプションコントロールクラス
    /// </summary>
    public partial class AxisControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AxisControl()
        {
            // The PerformLayout at the end of InitializeComponent raises Layout, because
            // AxisControl_Layout is already attached by then. That is how the label's placeholder
            // text is replaced by AllTips.
            InitializeComponent();
        }

        /// <summary>
        /// 全体説明文
        /// </summary>
        private string AllTips { get; } = "■加速度センサー\nX軸、Y軸、Z軸の3軸加速度センサーです。\n3軸にかかっている加速度を定期的に計測、\nタップなどの衝撃、自由落下を検出し記録します。";
        /// <summary>
        /// イベント有効チェックボックスの説明文
        /// </summary>
        private string EventEnabelTips { get; } = "状態検出を有効にするにはチェックを入れ、\n自由落下か、シングルタップを選択してください。";
        /// <summary>
        /// 自由落下選択ラジオボタンの説明文
        /// </summary>
        private string FreeFallTips { get; } = "一定の高さより高い場所から落とした場合、自由落下として\n検出します。\n指定した加速度以下が、指定した時間継続する状態を\n検出します。" ;
        /// <summary>
        /// 自由落下検出しきい値の説明文
        /// </summary>
        private string FallThresholdTips { get; } = "この値を下回ると判定を開始します。\n指定できる範囲は62.5～15937.5、推奨は300～600です。";
        /// <summary>
        /// 落下時間の説明文
        /// </summary>
        private string FallTimeTips { get; } = "落下検知しきい値以下がこの指定時間継続すると\n自由落下として検出されます。\n指定できる範囲は0～1275、推奨は100～350です。\n指定した高さからの落下時間(秒)は、\nSQR(2 × 高さ(m) ÷ 9.8) で求められます。";
        /// <summary>
        /// シングルタップ選択ラジオボタンの説明文
        /// </summary>
        private string SingleTapTips { get; } = "単発の衝撃をシングルタップとして検出します。\n指定した加速度以上が、指定した時間継続する状態を\n検出します。";
        /// <summary>
        /// タップ検知しきい値の説明文
        /// </summary>
        private string TapThresholdTips { get; } = "この値を上回ると判定を開始します。\n検出軸は有効検知軸で指定します。\n指定できる範囲は62.5～15937.5、推奨は300～600です。";
        /// <summary>
        /// タップ時間の説明文
        /// </summary>
        private string TapTimeTips { get; } = "衝撃の持続する時間を指定します。\n指定できる範囲は0～159です。\nタップの検出であれば、6.25が推奨です。";
        /// <summary>
        /// 有効検知軸選択パネルの説明文
        /// </summary>
        private string AxisSelectTips { get; } = "衝撃検出の対象とする軸を選択します。";
        /// <summary>
        /// マウス離脱時に戻す説明文
        /// </summary>
        private static string BeforeTips { get; set; } = string.Empty;

        /// <summary>
        /// コントロールロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void AxisControl_Load(object sender, EventArgs e)
        {
            // Index 0 is the 未選択 entry, which changes no setting values in
            // eventSampleComboBox_TextChanged.
            eventSampleComboBox.SelectedIndex = 0;
            // The hover tips are added once here, not on every layout pass.
            NumericUpDownAddEvent(tipsLabel, fallThresholdNumericUpDown, FallThresholdTips);
            // Each number box is registered with its own tip. On mouse leave, all of them restore
            // BeforeTips rather than the text shown before the hover.
            NumericUpDownAddEvent(tipsLabel, fallTimeNumericUpDown, FallTimeTips);
            NumericUpDownAddEvent(tipsLabel, tapThresholdNumericUpDown, TapThresholdTips);
            NumericUpDownAddEvent(tipsLabel, tapTimeNumericUpDown, TapTimeTips);
        }
        /// <summary>
        /// 自由落下ラジオボタン値変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void freeFallRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons sit in different group boxes, so WinForms does not clear one
            // when the other is checked; this pair of handlers keeps exactly one selected. Setting
            // singleTapRadioButton here raises its handler. That handler writes
            // freeFallRadioButton the value it already has, so no further change event follows.
            singleTapRadioButton.Checked = !freeFallRadioButton.Checked;
        }
        /// <summary>
        /// シングルタップラジオボタン値変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void singleTapRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of freeFallRadioButton_CheckedChanged. Checking single tap clears free fall,
            // whose handler then sets single tap to true, which it already is.
            freeFallRadioButton.Checked = !singleTapRadioButton.Checked;
        }
        /// <summary>
        /// イベントサンプル値変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void eventSampleComboBox_TextChanged(object sender, EventArgs e)
        {
            // This runs for every text change, including 未選択, so picking any entry turns event
            // detection on before any preset values are applied.
            eventEnableCheckBox.Checked = true;
            // With DropDownList style the text is always one of the designer's six items, matched
            // here literally. An item renamed in the designer without renaming its case would only
            // set the check box above.
            switch (eventSampleComboBox.Text)
            {
                case "未選択":
                    break;
                case "自由落下 30cm":
                    // Checking this button also clears singleTapRadioButton through the
                    // CheckedChanged pair. Preset values must stay within each box's Minimum and
                    // Maximum, since NumericUpDown throws on an out-of-range Value. Here 500 is 8
                    // steps of 62.5 and 245 is 49 steps of 5, so Validating leaves them unchanged.
                    freeFallRadioButton.Checked = true;
                    fallThresholdNumericUpDown.Value = 500;
                    fallTimeNumericUpDown.Value = 245;
                    break;
                case "自由落下 50cm":
                    freeFallRadioButton.Checked = true;
                    fallThresholdNumericUpDown.Value = 500;
                    fallTimeNumericUpDown.Value = 315;
                    break;
                case "シングルタップ 衝撃強度：弱":
                    // The tap presets differ only in threshold: 2000, 4000 and 8000 are 32, 64 and
                    // 128 steps of 62.5. The duration 6.25 is 10 steps of 0.625, and all three
                    // axes are turned on. The free-fall fields keep their values.
                    singleTapRadioButton.Checked = true;
                    tapThresholdNumericUpDown.Value = 2000;
                    tapTimeNumericUpDown.Value = 6.25M;
                    axisXCheckBox.Checked = true;
                    axisYCheckBox.Checked = true;
                    axisZCheckBox.Checked = true;
                    break;
                case "シングルタップ 衝撃強度：中":
                    singleTapRadioButton.Checked = true;
                    tapThresholdNumericUpDown.Value = 4000;
                    tapTimeNumericUpDown.Value = 6.25M;
                    axisXCheckBox.Checked = true;
                    axisYCheckBox.Checked = true;
                    axisZCheckBox.Checked = true;
                    break;
                case "シングルタップ 衝撃強度：強":
                    singleTapRadioButton.Checked = true;
                    tapThresholdNumericUpDown.Value = 8000;
                    tapTimeNumericUpDown.Value = 6.25M;
                    axisXCheckBox.Checked = true;
                    axisYCheckBox.Checked = true;
                    axisZCheckBox.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// 自由落下検出しきい値入力補正メソッド
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void fallThresholdNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rounds down to a multiple of Increment. For example, a typed 100 leaves a remainder
            // of 37.5 and becomes 62.5. The range runs from 1 to 255 steps of 62.5, so the snapped
            // value stays in range.
            fallThresholdNumericUpDown.Value = fallThresholdNumericUpDown.Value - fallThresholdNumericUpDown.Value % fallThresholdNumericUpDown.Increment;
            // A blank box is given Minimum's text instead of staying empty.
            if (fallThresholdNumericUpDown.Text == "")
            {
                fallThresholdNumericUpDown.Text = fallThresholdNumericUpDown.Minimum.ToString();
            }
        }
        /// <summary>
        /// 自由落下時間入力補正メソッド
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void fallTimeNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same snap with a step of 5. A typed 248 leaves 3 and becomes 245. The range 5 to
            // 1275 is 1 to 255 steps.
            fallTimeNumericUpDown.Value = fallTimeNumericUpDown.Value - fallTimeNumericUpDown.Value % fallTimeNumericUpDown.Increment;
            if (fallTimeNumericUpDown.Text == "")
            {
                fallTimeNumericUpDown.Text = fallTimeNumericUpDown.Minimum.ToString();
            }
        }
        /// <summary>
        /// タップ検出しきい値入力補正メソッド
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void tapThresholdNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same grid as the fall threshold, so a typed 2010 becomes 2000.
            tapThresholdNumericUpDown.Value = tapThresholdNumericUpDown.Value - tapThresholdNumericUpDown.Value % tapThresholdNumericUpDown.Increment;
            if (tapThresholdNumericUpDown.Text == "")
            {
                tapThresholdNumericUpDown.Text = tapThresholdNumericUpDown.Minimum.ToString();
            }
        }
        /// <summary>
        /// タップ時間入力補正メソッド
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void tapTimeNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The step here is 0.625. A typed 7 leaves 0.125 and becomes 6.875, and the range
            // 0.625 to 159.375 is 1 to 255 steps.
            tapTimeNumericUpDown.Value = tapTimeNumericUpDown.Value - tapTimeNumericUpDown.Value % tapTimeNumericUpDown.Increment;
            if (tapTimeNumericUpDown.Text == "")
            {
                tapTimeNumericUpDown.Text = tapTimeNumericUpDown.Minimum.ToString();
            }
        }
        /// <summary>
        /// バリューチェンジイベント登録メソッド
        /// </summary>
        /// <param name="label">Tipsラベル</param>
        /// <param name="numericUpDown">ニューメリックアップダウン</param>
        /// <param name="tips">説明文</param>
        public static void NumericUpDownAddEvent(Control label, Control numericUpDown, string tips)
        {
            // Attaches a hover tip to a control and, recursively, to all its children. Mouse
            // movement over a NumericUpDown's inner edit box and arrow buttons raises events on
            // those child controls. Each call adds new handlers, so registering one control twice
            // runs each handler twice.
            numericUpDown.MouseEnter += (sender, e) =>
            {
                label.Text = tips;
            };
            numericUpDown.MouseLeave += (sender, e) =>
            {
                // This restores the shared BeforeTips, not the text shown before this hover. After
                // a focus change, that is the focused control's tip.
                label.Text = BeforeTips;
            };
            foreach (Control element in numericUpDown.Controls)
            {
                NumericUpDownAddEvent(label, element, tips);
            }
        }
        /// <summary>
        /// コントロールレイアウト変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void AxisControl_Layout(object sender, LayoutEventArgs e)
        {
            // This runs on every Layout event. Any layout pass replaces the tip being shown and
            // resets BeforeTips, which drops the focused control's tip.
            tipsLabel.Text = AllTips;
            BeforeTips = AllTips;
        }
        /// <summary>
        /// イベント有効チェックボックス入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void eventEnableCheckBox_Enter(object sender, EventArgs e)
        {
            // Focus entry stores this tip in BeforeTips as well as showing it, so later MouseLeave
            // handlers return to it.
            BeforeTips = EventEnabelTips;
            tipsLabel.Text = EventEnabelTips;
        }
        /// <summary>
        /// イベント有効チェックボックスマウスオーバー時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void eventEnableCheckBox_MouseEnter(object sender, EventArgs e)
        {
            // Saves the label's current text, either AllTips or a focused control's tip, for
            // MouseLeave to restore.
            BeforeTips = tipsLabel.Text;
            tipsLabel.Text = EventEnabelTips;
        }
        /// <summary>
        /// イベント有効チェックボックスからマウスオーバー離脱時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void eventEnableCheckBox_MouseLeave(object sender, EventArgs e)
        {
            // If focus moved during the hover, BeforeTips now holds the newly focused control's
            // tip instead of the saved text.
            tipsLabel.Text = BeforeTips;
        }
        /// <summary>
        /// 自由落下ラジオボタン入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void freeFallRadioButton_Enter(object sender, EventArgs e)
        {
            BeforeTips = FreeFallTips;
            tipsLabel.Text = FreeFallTips;
        }
        /// <summary>
        /// 自由落下ラジオボタンマウスオーバー時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void freeFallRadioButton_MouseEnter(object sender, EventArgs e)
        {
            BeforeTips = tipsLabel.Text;
            tipsLabel.Text = FreeFallTips;
        }
        /// <summary>
        /// 自由落下ラジオボタンからマウスオーバー離脱時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void freeFallRadioButton_MouseLeave(object sender, EventArgs e)
        {
            tipsLabel.Text = BeforeTips;
        }
        /// <summary>
        /// 自由落下検出しきい値入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void fallThresholdNumericUpDown_Enter(object sender, EventArgs e)
        {
            // Number boxes get their hover tips from NumericUpDownAddEvent instead of MouseEnter
            // handlers. This focus handler makes the threshold tip persist after the mouse leaves.
            BeforeTips = FallThresholdTips;
            tipsLabel.Text = FallThresholdTips;
        }
        /// <summary>
        /// 自由落下時間入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void fallTimeNumericUpDown_Enter(object sender, EventArgs e)
        {
            BeforeTips = FallTimeTips;
            tipsLabel.Text = FallTimeTips;
        }
        /// <summary>
        /// シングルタップラジオボタン入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void singleTapRadioButton_Enter(object sender, EventArgs e)
        {
            BeforeTips = SingleTapTips;
            tipsLabel.Text = SingleTapTips;
        }
        /// <summary>
        /// シングルタップラジオボタンマウスオーバー時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void singleTapRadioButton_MouseEnter(object sender, EventArgs e)
        {
            BeforeTips = tipsLabel.Text;
            tipsLabel.Text = SingleTapTips;
        }
        /// <summary>
        /// シングルタップラジオボタンからマウスオーバー離脱時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void singleTapRadioButton_MouseLeave(object sender, EventArgs e)
        {
            tipsLabel.Text = BeforeTips;
        }
        /// <summary>
        /// タップ検出しきい値入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void tapThresholdNumericUpDown_Enter(object sender, EventArgs e)
        {
            BeforeTips = TapThresholdTips;
            tipsLabel.Text = TapThresholdTips;
        }
        /// <summary>
        /// タップ時間入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void tapTimeNumericUpDown_Enter(object sender, EventArgs e)
        {
            BeforeTips = TapTimeTips;
            tipsLabel.Text = TapTimeTips;
        }
        /// <summary>
        /// 有効検知軸選択パネル入力時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void enableAxisPanel_Enter(object sender, EventArgs e)
        {
            BeforeTips = AxisSelectTips;
            tipsLabel.Text = AxisSelectTips;
        }
        /// <summary>
        /// 有効検知軸選択パネルマウスオーバー時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void enableAxisPanel_MouseEnter(object sender, EventArgs e)
        {
            // The panel lies under the X, Y and Z check boxes in singleTapGroupBox. Its hover
            // handlers follow the same save-and-restore pattern as the radio buttons.
            BeforeTips = tipsLabel.Text;
            tipsLabel.Text = AxisSelectTips;
        }
        /// <summary>
        /// 有効検知軸選択パネルからマウスオーバー離脱時Tips値切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源となったオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void enableAxisPanel_MouseLeave(object sender, EventArgs e)
        {
            tipsLabel.Text = BeforeTips;
        }
    }
}

/*
 * Runs the main window of a tool that drives a logger device over a serial port. On Load it stores
 * this form in a static reference, hooks the disconnect-check timer, puts the UI into UnConnected
 * mode and docks the four sensor controls into their tabs. It then wires every scheduled-measure
 * checkbox, and the loop-record checkbox, to MeasureIntervalCalculation. Shown and the connect
 * button open the device-selection dialog. AppModeSelect turns buttons and groups on or off for
 * the static CarentAppMode, which the timer and the settings button read. Most buttons open a
 * DiarogForm page, while the settings-write and firmware buttons also talk to SerialController
 * directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using System.Reflection;
using System.Drawing.Drawing2D;




namespace assistant_tool_v2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// メインフォーム
        /// </summary>
        public static MainForm mainForm { get; private set; }

        #region "プロパティ"
        /// <summary>
        /// アプリケーションの動作状態
        /// </summary>
        public static AppMode CarentAppMode { get; private set; } = AppMode.UnConnected;

        /// <summary>
        /// シリアル番号
        /// </summary>
        public static string SerialNumber { get; set; }

        /// <summary>
        /// 型番
        /// </summary>
        public static string ModelNumber { get; set; }

        /// <summary>
        /// ファームウェアメジャーバージョン
        /// </summary>
        public static int FwVerMeajor { get; set; }

        /// <summary>
        /// ファームウェアマイナーバージョン
        /// </summary>
        public static int FwVerMinor { get; set; }

        /// <summary>
        /// ファームウェアバージョン文字列
        /// </summary>
        public static string FwVerString { get { return FwVerMeajor.ToString() + "." + FwVerMinor.ToString(); } }


        /// <summary>
        /// 切断検知用チェック周期
        /// </summary>
        public static Timer serialPortCheckTimer { get; private set; } = new Timer();
        #endregion

        


#region delcare

        /// <summary>
        /// 加速度センサーコンポーネント
        /// </summary>
        public static AxisControl axisSensor;

        /// <summary>
        /// 照度センサーコンポーネント
        /// </summary>
        public static LigthControl lightSensor;

        /// <summary>
        /// 温湿度センサーコンポーネント
        /// </summary>
        public static TempHumControl tempHumSensor;

        /// <summary>
        /// 磁気センサーコンポーネント
        /// </summary>
        public static MagneControl magneSensor;

#endregion

        /// <summary>
        /// MainFormコンストラクタ
        /// </summary>
        public MainForm()
        {
            //フォーム初期化
            InitializeComponent();
        }

        #region "メインフォームイベント"
        /// <summary>
        /// アプリケーション初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //アセンブリからバージョン情報取得
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            //アプリケーションタイトル文字列にバージョン情報を追加
            Text = "アシスタントツールVer." + ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString();

            //メインフォームの参照を保持
            mainForm = this;

            //切断検知タイマーの初期化
            serialPortCheckTimer.Tick += serialPortCheckTimer_Tick;

            //アプリケーションの動作状態にオフラインを設定
            AppModeSelect(AppMode.UnConnected);
                        
            //タブをオーナー描画にする
            sensorTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;

            //axisSensorコントロール初期化
            axisSensor = new AxisControl() { Dock = DockStyle.Fill };
            // Each sensor control is added after the page's own gray label, and DockStyle.Fill
            // makes it cover the whole tab page.
            axisTabPage.Controls.Add(axisSensor);

            //lightSensorコントロール初期化
            lightSensor = new LigthControl() { Dock = DockStyle.Fill };
            lightTabPage.Controls.Add(lightSensor);

            //tempHumSensorコントロール初期化
            tempHumSensor = new TempHumControl() { Dock = DockStyle.Fill };
            tempHumTabPage.Controls.Add(tempHumSensor);

            //magneSensorコントロール初期化
            magneSensor = new MagneControl() { Dock = DockStyle.Fill };
            magneTabPage.Controls.Add(magneSensor);

            // Index 0 is the first item, "60分", so the offline record period starts at 60 minutes
            // and the DropDownList style always leaves a valid item selected.
            OffLineRecordPeriodComboBox.SelectedIndex = 0;


            //ループ記録チェックボックスのチェック状態変更イベントをMeasureIntervalCalculation()に割り当て
            cyclicMeasureCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;

            //各センサーの定期記録チェックボックスのチェック状態変更イベントをMeasureIntervalCalculation()に割り当て
            axisSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            // All four sensor checkboxes and the loop-record checkbox share one handler, so any
            // change to them recomputes the allowed interval range.
            lightSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            tempHumSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            magneSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;

            //定期計測間隔の設定可能範囲計算
            MeasureIntervalCalculation();

    
        }


        /// <summary>
        /// 初期化後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the form is first displayed, so the device-selection dialog
            // opens on top of the visible main window; ShowDialog blocks until it closes.
            Form dlg = new DiarogForm(DialogPageIndex.ChildSelect) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        
        /// <summary>
        /// 切断検知用チェック周期イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortCheckTimer_Tick(object sender, EventArgs e)
        {
            //オフライン時はタイマーを停止
            if (CarentAppMode==AppMode.UnConnected)
            {
                // A tick while unconnected stops the timer, so polling continues only while some
                // other mode is set.
                serialPortCheckTimer.Stop();
                return;
            }

            // Disconnection is detected by the port name vanishing from the system's list of port
            // names and from the device files (Mono lists ports by path only).
            if (SerialPort.GetPortNames().Contains(SerialController.PortName) == false && System.IO.File.Exists(SerialController.PortName) == false)
            {
                // The timer is stopped before the message box because a WinForms timer keeps
                // ticking while the modal box pumps messages, and each tick would raise another
                // box.
                serialPortCheckTimer.Stop();
                MessageBox.Show("端末が切断されました。", "切断", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The form is disposed and the process restarted, so after a disconnect the user
                // starts fresh and the Shown handler offers device selection again.
                Dispose(true);
                Application.Restart();
            }

        }


        #endregion

        #region "タブイベント"





        /// <summary>
        /// タブ生成イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the tab header currently being painted; its text is drawn centered at the
            // end of this handler.
            TabControl tab_sender = (TabControl)sender;
            var TabName = tab_sender.TabPages[e.Index].Text;
            Brush fillColor, etchColor;

            //アクティブタブ
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                etchColor = Brushes.Black;
                // The selected header uses the same light blue (215, 236, 243) that is later used
                // to paint the border of the content panel, so the active tab blends into the
                // page.
                fillColor = new SolidBrush(Color.FromArgb(215, 236, 243));
            }
            //非アクティブ文字色
            else
            {
                etchColor = Brushes.Black;
                // Unselected headers get a WhiteSmoke fill; the text brush is black in both cases.
                fillColor = Brushes.WhiteSmoke;
            }

            //タブのない部分
            Pen roundPen = new Pen(Brushes.AliceBlue, 5);
            // AliceBlue is the form's BackColor, so this 5-pixel line across the control's top
            // edge paints that edge in the form's own background color.
            roundPen.Alignment = PenAlignment.Outset;

            //タブのライン
            e.Graphics.DrawLine(roundPen, tab_sender.ClientRectangle.X, tab_sender.ClientRectangle.Y, tab_sender.ClientRectangle.Right, tab_sender.ClientRectangle.Y);

            //コンテンツパネル部
            roundPen.Brush = new SolidBrush(Color.FromArgb(215, 236, 243));
            //四角
            e.Graphics.DrawRectangle(roundPen, tab_sender.DisplayRectangle);
            // 右
            roundPen.Width = 7;
            // The right and bottom edges of the content area are drawn again with a 7-pixel pen in
            // the panel color, and the bottom line runs 4 pixels past each side to close the
            // corners.
            roundPen.Alignment = PenAlignment.Right;
            e.Graphics.DrawLine(roundPen, tab_sender.DisplayRectangle.Right, tab_sender.DisplayRectangle.Top - 2, tab_sender.DisplayRectangle.Right, tab_sender.DisplayRectangle.Bottom + 3);
            //下
            e.Graphics.DrawLine(roundPen, tab_sender.DisplayRectangle.Right + 4, tab_sender.DisplayRectangle.Bottom, tab_sender.DisplayRectangle.Left - 4, tab_sender.DisplayRectangle.Bottom);

            //線１本ごとのタブの孤
            for (int index_tab = 0; index_tab < tab_sender.TabCount; index_tab++)
            {
                //タブのライン
                roundPen.Brush = Brushes.WhiteSmoke;
                // Every DrawItem call repaints the outlines of all tabs, not only e.Index, so the
                // border stays consistent whichever header Windows redraws first.
                roundPen.Width = 4;
                roundPen.Alignment = PenAlignment.Inset;
                e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(index_tab).Left, tab_sender.GetTabRect(index_tab).Bottom, tab_sender.GetTabRect(index_tab).Left, tab_sender.GetTabRect(index_tab).Top);
                e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(index_tab).Left, tab_sender.GetTabRect(index_tab).Top, tab_sender.GetTabRect(index_tab).Right, tab_sender.GetTabRect(index_tab).Top);
                e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(index_tab).Right, tab_sender.GetTabRect(index_tab).Top, tab_sender.GetTabRect(index_tab).Right, tab_sender.GetTabRect(index_tab).Bottom);

                // A 1-pixel gray line is laid over the WhiteSmoke left and right edges of each
                // header; the pen keeps this gray brush and width for the top line drawn after the
                // loop.
                roundPen.Brush = new SolidBrush(Color.FromArgb(217, 217, 217));
                roundPen.Width = 1;
                roundPen.Alignment = PenAlignment.Outset;
                e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(index_tab).Left, tab_sender.GetTabRect(index_tab).Bottom, tab_sender.GetTabRect(index_tab).Left, tab_sender.GetTabRect(index_tab).Top);
                e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(index_tab).Right, tab_sender.GetTabRect(index_tab).Top, tab_sender.GetTabRect(index_tab).Right, tab_sender.GetTabRect(index_tab).Bottom);

            }
            //タブ一つ目の天井線
            e.Graphics.DrawLine(roundPen, tab_sender.GetTabRect(0).Left, tab_sender.GetTabRect(0).Top, tab_sender.GetTabRect(tab_sender.TabCount-1).Right, tab_sender.GetTabRect(tab_sender.TabCount-1).Top);


            //最後のタブの描画時のみ、タブの右側の背景を書く
            if (e.Index == tab_sender.TabCount-1)
            {

                // Only when the last header is drawn is the strip to its right filled with
                // AliceBlue. For example, with R.Right at 350 on the 1008-pixel control, a
                // 658-pixel-wide band of header height is painted.
                System.Drawing.Rectangle R = tab_sender.GetTabRect(e.Index);
                // e.Graphics is clipped to the item bounds, so a separate Graphics is taken from
                // the control's window handle to reach the area beside the headers.
                System.Drawing.Graphics g2 = System.Drawing.Graphics.FromHwnd(tab_sender.Handle);
                g2.FillRectangle(Brushes.AliceBlue, R.Right, R.Top, tab_sender.Width- R.Right, R.Height);
                //背景で引けなかった線
                g2.DrawLine(roundPen, R.Right, R.Top, R.Right, R.Bottom);
                roundPen.Width = 10;
                roundPen.Brush = Brushes.Red;
                // g2 was created here from the handle, so it is disposed here; e.Graphics belongs
                // to the event and is not disposed.
                g2.Dispose();
              
            }

            //各Item text

            e.Graphics.FillRectangle(fillColor, e.Bounds);
            // The item rectangle is filled first and the tab name is drawn on top, centered on
            // both axes within e.Bounds.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(TabName, e.Font, etchColor, e.Bounds, stringFormat);
        }
        #endregion

        #region"ボタンイベント"

        /// <summary>
        /// メインフォーム変更後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd also fires after the window is moved, and the size is fixed at 1024x839.
            // This forces the owner-drawn tabs and the strip beside them to repaint.
            Refresh();
        }


        /// <summary>
        /// 定期計測チェックボックス変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scheduleMeasurCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Fired by the loop-record checkbox and by each sensor's scheduled-measure checkbox,
            // since all are wired to this handler in MainForm_Load.
            MeasureIntervalCalculation();
        }


        /// <summary>
        /// 定期計測で測定可能な最大最小値計算
        /// </summary>
        private void MeasureIntervalCalculation()
        {

            //定期計測で測定可能な最小値計算
            int _1Time_GetSumple_ms = 4;//1サンプルをパケット取得する時間を4msとして取得
            // Adds up a fixed per-sensor minimum interval in ms for each enabled sensor,
            // separately from the per-sample time above; it stays 0 when no sensor is enabled.
            int sensor_minimum_time = 0;//定期測定可能な一番数値をはいているテキストボックスの取得

            //定期計測ボタンの生死を見て測定可能な最低時間を取得
            measureIntervalNumericUpDown.Enabled = true;

            //加速度センサーの書き込みチェック状態で最小測定時間の増加量が変わる
            if (axisSensor.scheduleMeasurCheckBox.Checked == true)
            {
                // Each enabled sensor adds both to the per-sample time and to the sensor minimum.
                // Axis adds 12 and 10, light adds 8 and 125, temperature/humidity adds 8 and 12,
                // magnetic adds 8 and 5.
                _1Time_GetSumple_ms += 12;//各センサーのクラスのサンプル幅を加算
                sensor_minimum_time += 10;//定期測定可能な上限値取得
            }
            //明るさセンサーの書き込みチェック状態で最小測定時間の増加量が変わる
            if (lightSensor.scheduleMeasurCheckBox.Checked == true)
            {
                _1Time_GetSumple_ms += 8;
                sensor_minimum_time += 125;
            }
            //温湿度センサーの書き込みチェック状態で最小測定時間の増加量が変わる
            if (tempHumSensor.scheduleMeasurCheckBox.Checked == true)
            {
                _1Time_GetSumple_ms += 8;
                sensor_minimum_time += 12;
            }
            //磁気センサーの書き込みチェック状態で最小測定時間の増加量が変わる
            if (magneSensor.scheduleMeasurCheckBox.Checked == true)
            {
                _1Time_GetSumple_ms += 8;
                sensor_minimum_time += 5;
            }

            
            // Integer arithmetic throughout. With only axis enabled, 256/16=16, 16*2=32, 400/32=12
            // and +1 gives 13. With all four enabled, 256/40=6, 6*2=12, 400/12=33 and +1 gives 34.
            // The per-sample time ranges from 4 to 40, so the inner division never yields zero.
            int measure_minimum_time = (400 / ((256 / _1Time_GetSumple_ms) * 2)) + 1;

            //測定感覚が最小値を下回っていないか
            if (cyclicMeasureCheckBox.Checked == true && measure_minimum_time > sensor_minimum_time)
            {
                // The loop-based minimum wins only when loop recording is on and it exceeds the
                // sensor sum. For example, with axis alone it is 13 against 10, so the range
                // becomes 13 to 3600000.
                measureIntervalLimitLabel.Text = "（" + measure_minimum_time.ToString() + "～3600000msの範囲）";
                measureIntervalNumericUpDown.Minimum = measure_minimum_time;
            }
            else
            {
                measureIntervalLimitLabel.Text = "（" + sensor_minimum_time.ToString() + "～3600000msの範囲）";
                // Otherwise the sensor sum is the minimum. With all four sensors it is 152 against
                // 34, so the lower limit is 152. Raising Minimum above the current Value makes
                // NumericUpDown lift Value to match.
                measureIntervalNumericUpDown.Minimum = sensor_minimum_time;
            }

            //最低計測時間は5ms
            if (measureIntervalNumericUpDown.Minimum <= 5)
            {
                // Results of 5 or less are clamped to 5, which matches the designer's original
                // lower limit and label text.
                measureIntervalLimitLabel.Text = "（5～3600000msの範囲）";
                // With no sensor enabled and loop recording on, the loop formula gives 4, which is
                // clamped here to 5 before the control is disabled below.
                measureIntervalNumericUpDown.Minimum = 5;
            }

            //全定期計測チェックボックスがオフの場合
            if (sensor_minimum_time == 0)
            {
                //値の操作を不可にする
                measureIntervalNumericUpDown.Enabled = false;
                //計測不可であることを記述
                measureIntervalLimitLabel.Text = "（定期計測なし）";
            }

        }
        #endregion

        #region "操作ボタン系イベント"


     
        /// <summary>
        /// 接続ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectButton_Click(object sender, EventArgs e)
        {
            // The label and mode are reset before the dialog opens, so while selection is in
            // progress the form shows the unconnected state with only the connect button active.
            connectionStatusLabel.Text = "未接続";

            //アプリケーションの動作モードを未接続モードにしておく
            AppModeSelect(AppMode.UnConnected);
            // ShowDialog blocks, so the interval range is recalculated only after the selection
            // dialog closes, once the sensor checkboxes may have changed.
            Form dlg = new DiarogForm(DialogPageIndex.ChildSelect) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();


            //接続完了後、定期計測の状態を確認するため、スケジュールの計算を再実行
            MeasureIntervalCalculation();
              
        }

        //設定書き込みボタン押下時イベント
        private void configImportButton_Click(object sender, EventArgs e)
        {
            //ロガーモードならば、設定書き込み画面を表示
            if (CarentAppMode == AppMode.LoggerMode)
            {
                // In LoggerMode the settings write is handled entirely by the ConfigImport dialog
                // page.
                Form diarog = new DiarogForm(DialogPageIndex.ConfigImport) { StartPosition = FormStartPosition.CenterParent };
                diarog.ShowDialog();
            }
            else if (CarentAppMode == AppMode.FwUpdateMode && new Version(FwVerMeajor, FwVerMinor) >= new Version(2, 1))
            {
                // Only FwUpdateMode with firmware 2.1 or later writes the offline period directly.
                // The unit is stripped from the selected item, so "15分" is sent as "15"; any other
                // mode does nothing.
                string _offline_record_period = OffLineRecordPeriodComboBox.Text.Replace("分", "");

                try
                {
                    // The finally block closes the port on every exit, including the three early
                    // returns inside this try.
                    SerialController.PortOpen();

                    //端末に送信していない其の残データがあると、送ったコマンドが拾えない可能性があるため、改行信号を送っておく
                    SerialController.PortWriteLine("\n");

                    //offline-record-period書込み
                    SerialController.PortWriteLine("set-offline-record-period " + _offline_record_period);
                    // The device must reply with text containing "OK" to the set command;
                    // otherwise the write is reported as failed and nothing is read back.
                    if (!SerialController.PortRead().Contains("OK"))
                    {
                        MessageBox.Show("通信設定の書き込みに失敗しました。", "設定書き込み失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The value is read back and accepted only if the reply contains the number
                    // just sent, so a successful OK alone is not taken as confirmation.
                    SerialController.PortWriteLine("get-offline-record-period");
                    if (SerialController.PortRead().Contains(_offline_record_period))
                    {
                        MessageBox.Show("通信設定の書き込みが完了しました。", "設定書き込み完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("通信設定の書き込みに失敗しました。", "設定書き込み失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                catch (Exception ex)
                {             
                    // Any exception from open, write or read is shown with a hint to check power
                    // and cabling; the port is still closed by finally.
                    MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ParentForm?.Dispose();
                }
                finally
                {
                    SerialController.PortClose();
                }

            }

        }

        /// <summary>
        /// ロガー記録開始ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            //記録開始ボタン押下後
            Form dlg = new DiarogForm(DialogPageIndex.StartRecConfirm) { StartPosition = FormStartPosition.CenterParent };
            // The start, stop, power-off, export, log and erase buttons each open one DiarogForm
            // page modally, and that page carries out the device work.
            dlg.ShowDialog();
        }

        /// <summary>
        /// ロガー記録停止ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            //記録停止ボタン押下後
            Form dlg = new DiarogForm(DialogPageIndex.StopRecConfirm) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        /// <summary>
        ///  ロガー電源Offボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void powerOffButton_Click(object sender, EventArgs e)
        {
            //電源Offボタン押下後
            Form dlg = new DiarogForm(DialogPageIndex.PowerOff) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        /// <summary>
        /// センサーログ出力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportButton_Click(object sender, EventArgs e)
        {
            Form dlg = new DiarogForm(DialogPageIndex.SensorLogExport) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        /// <summary>
        /// 動作ログ出力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void logExportButton_Click(object sender, EventArgs e)
        {
            Form dlg = new DiarogForm(DialogPageIndex.OperationLogExport) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        /// <summary>
        /// ログ消去イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorLogEraseButton_Click(object sender, EventArgs e)
        {
            Form dlg = new DiarogForm(DialogPageIndex.sensorLogErase) { StartPosition = FormStartPosition.CenterParent };
            dlg.ShowDialog();
        }

        /// <summary>
        /// ファームアップデートイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fwUpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogUnclosable is a static on DiarogForm, so this setting also applies to the
                // FwUpdate dialog opened below.
                DiarogForm.DialogUnclosable = false;

                // The port is opened only for this query and closed before the result is checked,
                // so it is already closed when the update dialog opens.
                SerialController.PortOpen();

                //端末に送信していないその他残データがあると、送ったコマンドが拾えない可能性があるため、改行信号を送っておく
                SerialController.PortWriteLine("\n");

                SerialController.PortWriteLine("get-running-mode");
                var _response_runningMode = SerialController.PortRead();
                SerialController.PortClose();
                // A reply containing BUSY means the logger is recording; switching to Logging mode
                // disables the firmware update button and most others, and no update dialog is
                // shown.
                if (_response_runningMode.Contains("BUSY"))
                {
                    //ロガー動作中フォーム側の動作を変更
                    mainForm.AppModeSelect(AppMode.Logging);
                    MessageBox.Show("ロガー動作中です。\nこの操作を行うには、ロガーを停止してください。", "ロガー動作中", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Form dlg = new DiarogForm(DialogPageIndex.FwUpdate) { StartPosition = FormStartPosition.CenterParent };
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // This try has no finally, so the port is closed here on failure; on success it
                // was closed right after the read.
                SerialController.PortClose();
                MessageBox.Show(ex.Message + "\n電源や接続状態を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ParentForm?.Dispose();
            }

        }
        #endregion

        /// <summary>
        /// アプリケーション動作モード制御
        /// </summary>
        /// <param name="mode"></param>
        public void AppModeSelect(AppMode mode)
        {
            //現在のアプリ動作モード更新
            CarentAppMode = mode;
         
            //再表示指示
            Refresh();

            // Each case sets the enabled state of the buttons for one mode. commonSettingsGroupBox
            // is set only in FwUpdateMode (off) and UnConnected (on), so LoggerMode and Logging
            // leave it as the previous mode set it.
            switch (mode)
            {
                //ロガーモード
                case AppMode.LoggerMode:
                    //接続ボタン
                    connectButton.Enabled = true;
                    //FWバージョンによって読み書き可を設定
                    if (new Version(FwVerMeajor, FwVerMinor) > new Version(1, 1))
                    {
                        // Settings write in LoggerMode requires firmware strictly above 1.1.
                        // Version(1,1) keeps it disabled while Version(1,2) or Version(2,0)
                        // enables it.
                        configImportButton.Enabled = true;//設定書き込みボタン
                    }
                    else
                    {
                        configImportButton.Enabled = false;
                    }

                    //ロガー操作ボタン
                    startButton.Enabled = true;         //記録開始
                    stopButton.Enabled = true;          //記録停止
                    powerOffButton.Enabled = true;      //ロガー電源Off

                    //操作ログ出力ボタン
                    exportButton.Enabled = true;        //センサーログ出力
                    logExportButton.Enabled = true;     //操作ログ出力
                    sensorLogEraseButton.Enabled = true;    //センサーログ消去

                    //アップデートボタン
                    fwUpdateButton.Enabled = true;          //FWアップデート

                    //通信設定
                    CommunicationsettingsGroupBox.Enabled = false;

                    //センサータブ
                    sensorTabControl.Enabled = true;

                    break;

                //FWアップデートモード
                case AppMode.FwUpdateMode:
                    //接続ボタン
                    connectButton.Enabled = true;

                    // The settings button and the communication group share one threshold of 2.1
                    // or later, which matches the firmware check in configImportButton_Click. With
                    // 2.0 both are off; with 2.1 both are on.
                    if (new Version(FwVerMeajor, FwVerMinor) >= new Version(2, 1))
                    {
                        configImportButton.Enabled = true;//設定書き込みボタン
                        CommunicationsettingsGroupBox.Enabled = true;//通信設定
                    }
                    else
                    {
                        configImportButton.Enabled = false;//設定書き込みボタン
                        CommunicationsettingsGroupBox.Enabled = false;//通信設定
                    }

                    //ロガー操作ボタン
                    startButton.Enabled = false;         //記録開始
                    stopButton.Enabled = false;          //記録停止
                    // In FwUpdateMode power-off, operation-log export and firmware update stay
                    // available, while recording, sensor-log export and erase are off.
                    powerOffButton.Enabled = true;      //ロガー電源Off

                    //操作ログ出力ボタン
                    exportButton.Enabled = false;        //センサーログ出力
                    logExportButton.Enabled = true;      //操作ログ出力

                    sensorLogEraseButton.Enabled = false;   //センサーログ消去

                    //アップデートボタン
                    fwUpdateButton.Enabled = true;          //FWアップデート

                    //一般設定
                    commonSettingsGroupBox.Enabled = false;

                    //センサータブ
                    sensorTabControl.Enabled = false;

                    break;


                //ロガー動作モード
                case AppMode.Logging:
                    //接続ボタン
                    connectButton.Enabled = true;
                    // While logging, only connect, stop and the sensor tabs remain usable, so the
                    // recording can be stopped but not reconfigured.
                    configImportButton.Enabled = false;//設定書き込みボタン

                    //ロガー操作ボタン
                    startButton.Enabled = false;         //記録開始
                    stopButton.Enabled = true;          //記録停止
                    powerOffButton.Enabled = false;      //ロガー電源Off

                    //操作ログ出力ボタン
                    exportButton.Enabled = false;       //センサーログ出力
                    logExportButton.Enabled = false;     //操作ログ出力
                    sensorLogEraseButton.Enabled = false;   //センサーログ消去

                    //アップデートボタン
                    fwUpdateButton.Enabled = false;         //FWアップデート

                    //通信設定
                    CommunicationsettingsGroupBox.Enabled = false;

                    //センサータブ
                    sensorTabControl.Enabled = true;
                    break;


                //通信未接続モード
                case AppMode.UnConnected:

                    // Entering UnConnected also resets the status label, so every path that
                    // selects this mode shows the unconnected text.
                    connectionStatusLabel.Text = "未接続";

                    //接続ボタン
                    connectButton.Enabled = true;

                    //設定書き込み
                    configImportButton.Enabled = false;

                    //ロガー操作ボタン
                    startButton.Enabled = false;         //記録開始
                    stopButton.Enabled = false;          //記録停止
                    powerOffButton.Enabled = false;      //ロガー電源Off

                    //操作ログ出力ボタン
                    exportButton.Enabled = false;        //センサーログ出力
                    logExportButton.Enabled = false;    //操作ログ出力
                    sensorLogEraseButton.Enabled = false;    //センサーログ消去

                    //アップデートボタン
                    fwUpdateButton.Enabled = false;          //FWアップデート

                    //一般設定
                    commonSettingsGroupBox.Enabled = true;

                    //通信設定
                    CommunicationsettingsGroupBox.Enabled = false;

                    //センサータブ
                    sensorTabControl.Enabled = true;
                    break;


                // Any other mode value changes no controls, though CarentAppMode has already been
                // updated and the form refreshed.
                default:
                    break;
            }
        }

        #region"未使用イベント"
        private void axisTabPage_Click(object sender, EventArgs e)
        {
        }

        private void axisTabPage_Click_1(object sender, EventArgs e)
        {
        }

        private void connectionStatusLabel_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}

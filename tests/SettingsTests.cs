/*
 * Checks how MainForm's sensor tabs set the measurement-interval range and what ConfigTranslator
 * encodes from them. Each test ticks controls through Ui.Run, then compares the range label, the
 * encoded hex string or the thrown message with fixed expectations. Encoded strings are decoded
 * back into deliberately changed controls to prove the round trip. The sensor tabs are static and
 * shared, so tests that turn events on clear them again before they end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Sensor settings in MainForm's tabs, and the settings string ConfigTranslator makes of them.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>Ticks the scheduled-measurement boxes and loop recording, then reads the range label.</summary>
        static string Range(bool axis, bool light, bool tempHum, bool magne, bool loop)
        {
            // The label text is read inside the same UI call, after all five boxes are set, so it
            // reflects the final combination.
            return Ui.Run(() =>
            {
                MainForm.axisSensor.scheduleMeasurCheckBox.Checked = axis;
                MainForm.lightSensor.scheduleMeasurCheckBox.Checked = light;
                MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = tempHum;
                MainForm.magneSensor.scheduleMeasurCheckBox.Checked = magne;
                MainForm.mainForm.cyclicMeasureCheckBox.Checked = loop;
                return MainForm.mainForm.measureIntervalLimitLabel.Text;
            });
        }

        /// <summary>
        /// Only the axis, light and magnetic event boxes are cleared; temperature/humidity has none
        /// here.
        /// </summary>
        static void ClearEvents()
        {
            Ui.Run(() =>
            {
                MainForm.axisSensor.eventEnableCheckBox.Checked = false;
                MainForm.lightSensor.eventEnableCheckBox.Checked = false;
                MainForm.magneSensor.eventEnableCheckBox.Checked = false;
            });
        }

        [Fact]
        public void TickingLightAloneSetsItsIntervalRange()
        {
            Assert.NotNull(Ui.Form);
            // Light alone raises both the label's lower limit and the numeric control's Minimum to
            // 125 ms.
            Assert.Equal("（125～3600000msの範囲）", Range(false, true, false, false, false));
            Assert.Equal(125, Ui.Run(() => MainForm.mainForm.measureIntervalNumericUpDown.Minimum));
        }

        [Fact]
        public void IntervalRangeRules()
        {
            var form = Ui.Form;
            // Loop recording raises the lower limit when the sampling time needs more.
            Assert.Equal("（13～3600000msの範囲）", Range(true, false, false, false, true));
            Assert.Equal("（10～3600000msの範囲）", Range(true, false, false, false, false));
            // The lower limit never goes under 5 ms.
            Assert.Equal("（5～3600000msの範囲）", Range(false, false, false, true, false));
            Assert.Equal("（152～3600000msの範囲）", Range(true, true, true, true, true));
            // With no sensor scheduled, the label shows the no-scheduled-measurement text and the
            // interval control is disabled.
            Assert.Equal("（定期計測なし）", Range(false, false, false, false, true));
            Assert.False(Ui.Run(() => form.measureIntervalNumericUpDown.Enabled));
        }

        [Fact]
        public void SettingsMadeInTheTabsEncodeAndDecodeBack()
        {
            var form = Ui.Form;
            // Schedules axis and temperature/humidity with loop recording, before the interval of
            // 300 is set.
            Range(true, false, true, false, true);
            Ui.Run(() =>
            {
                form.measureIntervalNumericUpDown.Value = 300;
                MainForm.axisSensor.eventEnableCheckBox.Checked = true;
                MainForm.axisSensor.singleTapRadioButton.Checked = true;
                MainForm.axisSensor.tapThresholdNumericUpDown.Value = 2000;
                MainForm.axisSensor.tapTimeNumericUpDown.Value = 6.25M;
                MainForm.axisSensor.axisXCheckBox.Checked = true;
                MainForm.axisSensor.axisYCheckBox.Checked = true;
                MainForm.axisSensor.axisZCheckBox.Checked = true;
                MainForm.lightSensor.eventEnableCheckBox.Checked = true;
                MainForm.lightSensor.startLightThresholdNunericUpDown.Value = 100;
                MainForm.lightSensor.endLightThresholdNunericUpDown.Value = 50;
                MainForm.magneSensor.eventEnableCheckBox.Checked = true;
            });
            string config = Ui.Run(() => ConfigTranslator.ConfigEncode());
            // The expected string is the fixed header followed by one block per configured item,
            // and it is compared whole.
            Assert.Equal("00000000" + "000000082C01000000010000" + "01800104200A0700" + "020001" + "04C429C419" + "03800000" + "04000100", config);

            // Controls that decode must restore are first set to other values, so the round trip
            // cannot pass by leaving them untouched.
            Range(false, true, false, true, false);
            ClearEvents();
            Ui.Run(() =>
            {
                MainForm.lightSensor.startLightThresholdNunericUpDown.Value = 1;
                MainForm.axisSensor.tapThresholdNumericUpDown.Value = 62.5M;
                ConfigTranslator.ConfigDecode(config);
            });
            // Encoding after decode must reproduce the same string.
            Assert.Equal(config, Ui.Run(() => ConfigTranslator.ConfigEncode()));
            Assert.Equal(new object[] { true, false, true, false, true, 300M, 2000M, 100M, 50M, true, true },
                Ui.Run(() => new object[] {
                    MainForm.axisSensor.scheduleMeasurCheckBox.Checked, MainForm.lightSensor.scheduleMeasurCheckBox.Checked,
                    MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked, MainForm.magneSensor.scheduleMeasurCheckBox.Checked,
                    form.cyclicMeasureCheckBox.Checked, form.measureIntervalNumericUpDown.Value,
                    MainForm.axisSensor.tapThresholdNumericUpDown.Value, MainForm.lightSensor.startLightThresholdNunericUpDown.Value,
                    MainForm.lightSensor.endLightThresholdNunericUpDown.Value, MainForm.lightSensor.eventEnableCheckBox.Checked,
                    MainForm.magneSensor.eventEnableCheckBox.Checked }));

            // Tap axes missing from the string are cleared, and an unknown sensor's block is
            // skipped by its length byte.
            string xOnly = config.Replace("200A0700", "200A0400");
            // The unknown block is inserted just before the last block.
            Ui.Run(() => ConfigTranslator.ConfigDecode(xOnly.Replace("04000100", "05800002AAAA04000100")));
            // Encode gives back xOnly, so the extra block left no trace and the Y and Z axes were
            // cleared.
            Assert.Equal(xOnly, Ui.Run(() => ConfigTranslator.ConfigEncode()));
            ClearEvents();
        }

        [Fact]
        public void LightThresholdsCoverTheEncodableRange()
        {
            Assert.NotNull(Ui.Form);
            Range(false, false, false, false, false);
            ClearEvents();
            // Low-light case: both thresholds sit at the ends of the range the encoder accepts.
            string config = Ui.Run(() =>
            {
                MainForm.lightSensor.eventEnableCheckBox.Checked = true;
                MainForm.lightSensor.startLightThresholdNunericUpDown.Value = 0.01M;
                MainForm.lightSensor.endLightThresholdNunericUpDown.Value = 83865.6M;
                return ConfigTranslator.ConfigEncode();
            });
            ClearEvents();
            // Start below end is the low-light event 02; 0.01 lx is mantissa 1, 83865.6 lx exponent B.
            Assert.EndsWith("020002" + "04" + "0100" + "FFBF", config);
        }

        [Fact]
        public void HoverTipsAreAddedOnceHoweverOftenTheTabIsLaidOut()
        {
            Assert.NotNull(Ui.Form);
            // Laying the tab out three times would add three MouseEnter handlers if the hover tips
            // were attached on each layout.
            Ui.Run(() => { for (int i = 0; i < 3; i++) MainForm.axisSensor.PerformLayout(); });
            // Component.Events is non-public, so reflection reads the handler list stored on the
            // tap-threshold control.
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(MainForm.axisSensor.tapThresholdNumericUpDown);
            // Control keeps the MouseEnter key in a private static field; that key indexes the
            // list to get the event's delegate.
            object mouseEnter = typeof(Control).GetField("MouseEnterEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Single(events[mouseEnter].GetInvocationList());
        }

        [Fact]
        public void EncodeRefusesSettingsItCannotWrite()
        {
            var form = Ui.Form;
            Range(false, false, false, false, false);
            ClearEvents();
            // Assert.Throws requires exactly System.Exception, not a subclass, to come out of
            // Ui.Run.
            var nothing = Assert.Throws<Exception>(() => Ui.Run(() => ConfigTranslator.ConfigEncode()));
            Assert.Equal("設定にエラーがあります。\nイベント、定期計測ともに何も設定されていません。\n少なくとも1つ設定を追加してください。", nothing.Message);

            Ui.Run(() =>
            {
                MainForm.lightSensor.eventEnableCheckBox.Checked = true;
                MainForm.lightSensor.startLightThresholdNunericUpDown.Value = 200;
                MainForm.lightSensor.endLightThresholdNunericUpDown.Value = 200;
            });
            var equal = Assert.Throws<Exception>(() => Ui.Run(() => ConfigTranslator.ConfigEncode()));
            Assert.Equal("設定にエラーがあります。\n照度イベントの検出開始・終了しきい値に同じ値は設定できません。", equal.Message);
            // Equal thresholds mark both controls in Salmon and switch the tab control to the
            // light page.
            Assert.Equal(Color.Salmon, Ui.Run(() => MainForm.lightSensor.startLightThresholdNunericUpDown.BackColor));
            Assert.Equal(Color.Salmon, Ui.Run(() => MainForm.lightSensor.endLightThresholdNunericUpDown.BackColor));
            Assert.Same(form.lightTabPage, Ui.Run(() => form.sensorTabControl.SelectedTab));
            // Leaves the light event off for later tests.
            ClearEvents();
        }
    }
}

/*
 * Converts between the sensor settings shown on the main form and a hex configuration string that
 * uses two hex characters per byte. ConfigEncode checks the form first. It then appends a
 * four-byte header, a parent block holding the measure interval and the cyclic flag, and one block
 * per sensor that has scheduled measurement or an event enabled. Each sensor block is an ID byte,
 * a schedule flag byte, an event ID byte, a length byte and its data bytes. ConfigDecode splits
 * such a string into bytes with lengthSplit, clears the form's enable checkboxes and walks the
 * blocks to refill the controls. Multi-byte numbers are written low byte first by reversing the
 * pairs from lengthSplit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace assistant_tool_v2 {
    /// <summary>
    /// Has only static members and reads and writes the controls through static members of
    /// MainForm, so the form and its sensor panels must exist before either method runs.
    /// </summary>
    class ConfigTranslator {

        /// <summary>
        /// These are the ID bytes that open each block. ConfigDecode's outer switch matches the
        /// same values as literals, so a change here must also be made there.
        /// </summary>
        private static Dictionary<string, string> SensoreID { get; } = new Dictionary<string, string>() {
            {"Child","00"},
            {"Axis","01"},
            {"Light","02"},
            {"TempHum","03"},
            {"Magne","04"}
        };

        /// <summary>
        /// These are the event ID bytes. Which one a block uses depends on the sensor: single tap
        /// writes One and free fall writes Three for the axis sensor, while the light sensor uses
        /// One or Two depending on the order of its two thresholds.
        /// </summary>
        private static Dictionary<string, string> EventID { get; } = new Dictionary<string, string>() {
            {"Zero","00"},
            {"One","01"},
            {"Two","02"},
            {"Three","03"},
            {"Four","04"}
        };

        /// <summary>
        /// This is the schedule-measurement flag byte of each sensor block. ConfigDecode compares
        /// only against Use, so any other byte reads as not used.
        /// </summary>
        private static Dictionary<string, string> ScheduleMeasure { get; } = new Dictionary<string, string>() {
            {"Use","80"},
            {"NotUse","00"}
        };



        /// <summary>
        /// Each entry is the upper bound of one exponent step of the light threshold encoding.
        /// Entry n equals 0.01 × 2^n × 4095, the largest value a 12-bit mantissa reaches at
        /// exponent n, and the key is n as one hex digit. ConfigEncode picks the first entry that
        /// is not below the threshold.
        /// </summary>
        public static Dictionary<string, double> LigthThreshold { get; } = new Dictionary<string, double>() {
            {"0", 40.95},{"1", 81.9},{"2", 163.8},{"3", 327.6},{"4", 655.2},{"5", 1310.4},{"6", 2620.8},{"7", 5241.6},{"8", 10483.2},{"9", 20966.4},{"A", 41932.8},{"B", 83865.6}
        };

        /// <summary>
        /// These four zero bytes open the string, and ConfigDecode starts at token 4 to skip them.
        /// </summary>
        private static string CommandHeader { get; } = "00000000";
        private static string Padding { get; } = "00";
        private static string Unused { get; } = "00";


        /// <summary>
        /// 文字列を指定した文字数で分割する
        /// </summary>
        /// <param name="str">対象の文字列</param>
        /// <param name="count">区切る文字数</param>
        /// <returns>分割された文字列の配列</returns>
        public static string[] lengthSplit(string str, int count) {
            // Example: "ABCDE" with count 2 runs ceiling(5/2) = 3 rounds and yields "AB", "CD",
            // "E". An empty string yields an empty array.
            List<string> stringList = new List<string>();
            int tempInt = (int)Math.Ceiling((double)str.Length / count);

            for(int i = 0; i < tempInt; i++) {
                int tempSplitCount = count * i;

                if(str.Length <= tempSplitCount) {
                    break;
                }

                // The last piece is shorter when the length is not a multiple of count, and
                // Substring without a length takes the rest of the string.
                if(str.Length < tempSplitCount + count) {
                    stringList.Add(str.Substring(tempSplitCount));
                } else {
                    stringList.Add(str.Substring(tempSplitCount, count));
                }
            }

            return stringList.ToArray();
        }


        /// <summary>
        /// 設定情報作成関数
        /// </summary>
        public static string ConfigEncode() {
            // Refuses a configuration that has nothing to do, meaning no sensor has scheduled
            // measurement and none of the three event-capable sensors has an event enabled. The
            // temperature/humidity sensor has only the schedule option, so it appears only in the
            // first group.
            if(!(
                MainForm.axisSensor.scheduleMeasurCheckBox.Checked |
                MainForm.lightSensor.scheduleMeasurCheckBox.Checked |
                MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked |
                MainForm.magneSensor.scheduleMeasurCheckBox.Checked
                ) &&
                !(
                MainForm.axisSensor.eventEnableCheckBox.Checked |
                MainForm.lightSensor.eventEnableCheckBox.Checked |
                MainForm.magneSensor.eventEnableCheckBox.Checked
                )) {

                throw new Exception("設定にエラーがあります。\n" + "イベント、定期計測ともに何も設定されていません。\n" + "少なくとも1つ設定を追加してください。");
            }

            // Equal light thresholds are rejected because the event ID written below depends on
            // their order. With equal values, neither One nor Two would be written.
            if(MainForm.lightSensor.eventEnableCheckBox.Checked == true &&
                MainForm.lightSensor.startLightThresholdNunericUpDown.Value == MainForm.lightSensor.endLightThresholdNunericUpDown.Value) {
                // Switches to the light tab and colours both threshold fields before throwing, so
                // the fields in error are visible when the message appears.
                MainForm.mainForm.sensorTabControl.SelectedTab = MainForm.mainForm.lightTabPage;
                MainForm.lightSensor.startLightThresholdNunericUpDown.BackColor = System.Drawing.Color.Salmon;
                MainForm.lightSensor.endLightThresholdNunericUpDown.BackColor = System.Drawing.Color.Salmon;
                throw new Exception("設定にエラーがあります。\n" + "照度イベントの検出開始・終了しきい値に同じ値は設定できません。");
            }


            // The string is built by concatenation in block order, and ConfigDecode depends on
            // this exact order and on these byte offsets.
            string temp_str = string.Empty;

            // ヘッダ
            temp_str += CommandHeader;

            // The cyclic flag and the interval are read here but written at different offsets of
            // the parent block.
            bool mainCheck = MainForm.mainForm.cyclicMeasureCheckBox.Checked;
            int mainValue = (int)MainForm.mainForm.measureIntervalNumericUpDown.Value;



            // 親センサID
            temp_str += SensoreID["Child"];
            // 通信リトライ最大回数
            temp_str += Unused;


            // 通信リトライ間隔
            temp_str += Unused;
            // SOSキャリブレーションスケール補正
            temp_str += "08";


            // マニュアル送信指令残り回数

            if(!(
                MainForm.axisSensor.scheduleMeasurCheckBox.Checked |
                MainForm.lightSensor.scheduleMeasurCheckBox.Checked |
                MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked |
                MainForm.magneSensor.scheduleMeasurCheckBox.Checked)) {
                // With no scheduled measurement on any sensor, the interval becomes four zero
                // bytes whatever the form shows, and ConfigDecode then displays 5.
                temp_str += "00000000";
            } else {
                // Writes the interval as four bytes, low byte first. For example, 300 gives
                // "0000012C", which splits into "00","00","01","2C" and is reversed to "2C010000".
                temp_str += string.Join("", lengthSplit(mainValue.ToString("X8"), 2).Reverse());
            }




            // ネットワーク接続数閾値
            temp_str += Unused;
            // 定時計測実行フラグ
            if(mainCheck) {
                // Only the cyclic checkbox sets this byte, and ConfigDecode reads it back at
                // offset 9 from the parent ID.
                temp_str += "01";
            } else if(!mainCheck) {
                temp_str += "00";
            }
            // 予備
            temp_str += Padding;
            // 予備
            temp_str += Padding;



            bool axisScheck = MainForm.axisSensor.scheduleMeasurCheckBox.Checked;
            bool axisEcheck = MainForm.axisSensor.eventEnableCheckBox.Checked;

            // A sensor with neither scheduled measurement nor an event gets no block at all, so
            // ConfigDecode leaves its checkboxes cleared.
            if(axisScheck | axisEcheck) {
                // 加速度センサID
                temp_str += SensoreID["Axis"];
                // 定時計測使用フラグ
                if(axisScheck) {
                    temp_str += ScheduleMeasure["Use"];
                } else if(!axisScheck) {
                    temp_str += ScheduleMeasure["NotUse"];
                }

                if(axisEcheck) {
                    // If neither radio button is checked, the block gets event ID Zero with length
                    // 00 even though the event checkbox is on.
                    bool singleCheck = MainForm.axisSensor.singleTapRadioButton.Checked;
                    bool freeCheck = MainForm.axisSensor.freeFallRadioButton.Checked;
                    if(singleCheck) {   //シングルタップ検出
                        double thre = (double)MainForm.axisSensor.tapThresholdNumericUpDown.Value;
                        double time = (double)MainForm.axisSensor.tapTimeNumericUpDown.Value;
                        bool checkX = MainForm.axisSensor.axisXCheckBox.Checked;
                        bool checkY = MainForm.axisSensor.axisYCheckBox.Checked;
                        bool checkZ = MainForm.axisSensor.axisZCheckBox.Checked;
                        // Holds the axis selection bits: X is 0x04, Y is 0x02 and Z is 0x01. For
                        // example, X with Z gives 0x05, written as "05".
                        byte checkXYZ = 0x00;

                        // 加速度イベントID
                        temp_str += EventID["One"];
                        // 加速度イベントデータ長さ
                        temp_str += "04";

                        // シングルタップ検出しきい値
                        if(thre >= 0) {
                            // Threshold steps are 62.5 and the value is floored, so 200 gives 3
                            // ("03"). A negative value adds no byte even though the length byte
                            // still says "04".
                            temp_str += ((int)Math.Floor(thre / 62.5)).ToString("X2");
                        }
                        // シングルタップ検出時間
                        if(time >= 0) {
                            // Time is written in floored steps of 0.625. For example, 10 gives 16,
                            // written as "10", and ConfigDecode multiplies it back by 0.625.
                            temp_str += ((int)Math.Floor(time / 0.625)).ToString("X2");
                        }

                        // 検出軸 X軸
                        if(checkX == true) {
                            checkXYZ += 0x04;
                        }
                        // 検出軸 Y軸
                        if(checkY == true) {
                            checkXYZ += 0x02;
                        }
                        // 検出軸 Z軸
                        if(checkZ == true) {
                            checkXYZ += 0x01;

                        }
                        temp_str += checkXYZ.ToString("X2");
                        // 予備
                        temp_str += Padding;
                    } else if(freeCheck) {  //自由落下検出
                        double thre = (double)MainForm.axisSensor.fallThresholdNumericUpDown.Value;
                        double time = (double)MainForm.axisSensor.fallTimeNumericUpDown.Value;
                        // 加速度イベントID
                        temp_str += EventID["Three"];
                        // 加速度イベントデータ長さ
                        temp_str += "04";

                        // 自由落下検出しきい値
                        if(thre >= 0) {
                            // Uses the same floored 62.5 step as the tap threshold, so an entered
                            // 200 is written as 3 and comes back as 187.5.
                            temp_str += ((int)Math.Floor(thre / 62.5)).ToString("X2");
                        }
                        // 自由落下検出時間
                        if(time >= 0) {
                            // Fall time uses steps of 5. For example, 100 gives 20, written as
                            // "14".
                            temp_str += ((int)Math.Floor(time / 5)).ToString("X2");
                        }

                        //予備
                        temp_str += Padding;
                        //予備
                        temp_str += Padding;

                    } else {
                        // 加速度イベントID
                        temp_str += EventID["Zero"];
                        // 加速度イベントデータ長さ
                        temp_str += "00";
                    }

                } else if(!axisEcheck) {
                    // For scheduled measurement alone, the block gets event ID Zero and a zero
                    // length with no data bytes.
                    temp_str += EventID["Zero"];
                    temp_str += "00";
                }
            }

            bool lightScheck = MainForm.lightSensor.scheduleMeasurCheckBox.Checked;
            bool lightEcheck = MainForm.lightSensor.eventEnableCheckBox.Checked;

            if(lightScheck | lightEcheck) {
                // 照度センサID
                temp_str += SensoreID["Light"];
                // 定時計測使用フラグ
                if(lightScheck) {
                    temp_str += ScheduleMeasure["Use"];
                } else if(!lightScheck) {
                    temp_str += ScheduleMeasure["NotUse"];
                }

                if(lightEcheck) {
                    double startTre = (double)MainForm.lightSensor.startLightThresholdNunericUpDown.Value;
                    double endTre = (double)MainForm.lightSensor.endLightThresholdNunericUpDown.Value;

                    // A start above end gives event One and a start below end gives Two. Equality
                    // was already rejected at the top.
                    if(startTre > endTre) {
                        temp_str += EventID["One"];
                    } else if(startTre < endTre) {
                        temp_str += EventID["Two"];
                    }
                    temp_str += "04";




                    // A zero threshold is written as "0000", so both thresholds always fill the
                    // four bytes that the length byte announces.
                    if(startTre >= 0) {
                        int temp_int = 0;

                        // Finds the smallest exponent step whose bound holds the value. temp_int
                        // counts the entries passed, so it equals the exponent of the matching
                        // entry as the table is listed. The key digit goes in front of the
                        // three-digit hex mantissa to form a 16-bit value, which is then written
                        // low byte first.
                        foreach(KeyValuePair<string, double> kvp in LigthThreshold) {
                            if(startTre <= kvp.Value) {
                                // Example: 100 passes entries "0" and "1" and stops at "2"
                                // (163.8). The mantissa is floor(100 / 0.04) = 2500 = "9C4", so
                                // "29C4" is written as "C4" then "29". ConfigDecode restores it as
                                // 0.01 × 4 × 2500 = 100.
                                temp_str += string.Join("", lengthSplit(kvp.Key + ((int)Math.Floor(startTre / (0.01 * Math.Pow(2, temp_int)))).ToString("X3"), 2).Reverse());
                                break;
                            }
                            temp_int += 1;
                        }

                    }

                    // The end threshold uses the same encoding and follows the start threshold's
                    // two bytes.
                    if(endTre >= 0) {
                        int temp_int = 0;
                        foreach(KeyValuePair<string, double> kvp in LigthThreshold) {
                            if(endTre <= kvp.Value) {
                                temp_str += string.Join("", lengthSplit(kvp.Key + ((int)Math.Floor(endTre / (0.01 * Math.Pow(2, temp_int)))).ToString("X3"), 2).Reverse());
                                break;
                            }
                            temp_int += 1;
                        }
                    }

                } else if(!lightEcheck) {
                    // When only scheduled measurement is on, the block has no event ID of its own
                    // and no data.
                    temp_str += EventID["Zero"];
                    temp_str += "00";
                }


            }


            // 温湿度センサ
            if(MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked) {
                // 温湿度センサID
                temp_str += SensoreID["TempHum"];
                // 定時計測使用フラグ
                temp_str += ScheduleMeasure["Use"];

                // 温湿度イベントID
                temp_str += EventID["Zero"];
                // 温湿度イベントデータ長さ
                temp_str += "00";

            }

            bool magneScheck = MainForm.magneSensor.scheduleMeasurCheckBox.Checked;
            bool magneEcheck = MainForm.magneSensor.eventEnableCheckBox.Checked;

            if(magneScheck | magneEcheck) {
                // 磁気センサID
                temp_str += SensoreID["Magne"];
                // 定時計測使用フラグ
                if(magneScheck) {
                    temp_str += ScheduleMeasure["Use"];
                } else if(!magneScheck) {
                    temp_str += ScheduleMeasure["NotUse"];
                }
                // The magnetic event has no parameters, so the block is always four bytes: ID,
                // flag, event One or Zero, and a zero length.
                if(magneEcheck) {
                    temp_str += EventID["One"];
                } else if(!magneEcheck) {
                    temp_str += EventID["Zero"];
                }

                temp_str += "00";
            }

            // The result is returned as hex text without separators.
            return temp_str;
        }


        /// <summary>
        /// 設定情報を解析する関数
        /// </summary>
        public static void ConfigDecode(string configString) {

            // Clears every enable checkbox first so that a sensor with no block in the string ends
            // up disabled. Numeric values and radio buttons keep whatever the form held.
            MainForm.mainForm.cyclicMeasureCheckBox.Checked = false;
            MainForm.axisSensor.scheduleMeasurCheckBox.Checked = false;
            MainForm.axisSensor.eventEnableCheckBox.Checked = false;
            MainForm.lightSensor.scheduleMeasurCheckBox.Checked = false;
            MainForm.lightSensor.eventEnableCheckBox.Checked = false;
            MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = false;
            MainForm.magneSensor.scheduleMeasurCheckBox.Checked = false;
            MainForm.magneSensor.eventEnableCheckBox.Checked = false;



            // Each token is two hex characters, and an odd trailing character becomes a
            // one-character token.
            string[] tempList = lengthSplit(configString, 2);


            // An unrecognised block is skipped by its length byte, three tokens after its ID. A
            // string that ends inside a block throws IndexOutOfRange.
            for(int i = 4; i < tempList.Length;) {
                // i points at a block ID, and each handled case advances i to the ID of the
                // following block.
                switch(tempList[i]) {
                    case "00":   //親
                        string temp_str = string.Empty;

                        // Moves to offset 7, the last interval byte. The loop reads offsets 7 down
                        // to 4 to undo the low-byte-first order, so "2C","01","00","00" reads back
                        // as "0000012C" = 300.
                        i += 7;

                        for(int j = 0; j < 4; j++) {
                            temp_str += tempList[i - j];
                        }

                        int temp_int = int.Parse(temp_str, System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Values up to 5, including the zeros written when nothing is scheduled,
                        // show as 5. Minimum is set before Value because NumericUpDown rejects a
                        // Value below its Minimum.
                        if(temp_int <= 5) {
                            MainForm.mainForm.measureIntervalNumericUpDown.Minimum = 5;
                            MainForm.mainForm.measureIntervalNumericUpDown.Value = 5;
                        } else {
                            MainForm.mainForm.measureIntervalNumericUpDown.Minimum = 5;
                            MainForm.mainForm.measureIntervalNumericUpDown.Value = temp_int;
                        }

                        // Offset 9 holds the cyclic flag, and only "01" turns the checkbox on.
                        i += 2;
                        if(tempList[i] == "01") {
                            MainForm.mainForm.cyclicMeasureCheckBox.Checked = true;
                        }

                        // Offset 12 is the next block ID, just past the two padding bytes.
                        i += 3;
                        break;

                    case "01":   //加速度

                        // Offset 1 holds the schedule flag and offset 2 the event ID.
                        i += 1;
                        if(tempList[i] == ScheduleMeasure["Use"]) {
                            MainForm.axisSensor.scheduleMeasurCheckBox.Checked = true;
                        }

                        i += 1;
                        switch(tempList[i]) {
                            case "00":
                                // With no event, offset 4 is the next block, just past the zero
                                // length byte.
                                i += 2;
                                break;
                            case "01":
                                MainForm.axisSensor.eventEnableCheckBox.Checked = true;
                                MainForm.axisSensor.singleTapRadioButton.Checked = true;
                                i += 2;
                                // Offset 4 is the threshold step count times 62.5, and the decimal
                                // literal keeps 62.5 exact.
                                MainForm.axisSensor.tapThresholdNumericUpDown.Value = int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) * 62.5M;
                                i += 1;
                                MainForm.axisSensor.tapTimeNumericUpDown.Value = int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) * 0.625M;
                                i += 1;

                                // All three axis bits come from the same byte at offset 6.
                                MainForm.axisSensor.axisXCheckBox.Checked = (int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) & 0x04) == 0x04;
                                MainForm.axisSensor.axisYCheckBox.Checked = (int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) & 0x02) == 0x02;
                                MainForm.axisSensor.axisZCheckBox.Checked = (int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) & 0x01) == 0x01;


                                // Skips the padding byte at offset 7 and lands on offset 8, the
                                // next block.
                                i += 2;
                                break;
                            case "03":
                                MainForm.axisSensor.eventEnableCheckBox.Checked = true;
                                MainForm.axisSensor.freeFallRadioButton.Checked = true;
                                // Offset 4 holds the threshold and offset 5 the time. The later i
                                // += 3 passes both padding bytes to reach offset 8.
                                i += 2;
                                MainForm.axisSensor.fallThresholdNumericUpDown.Value = int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) * 62.5M;
                                i += 1;
                                MainForm.axisSensor.fallTimeNumericUpDown.Value = int.Parse(tempList[i], System.Globalization.NumberStyles.AllowHexSpecifier) * 5M;
                                i += 3;
                                break;

                            default:
                                break;
                        }
                        break;

                    case "02":

                        i += 1;
                        if(tempList[i] == ScheduleMeasure["Use"]) {
                            MainForm.lightSensor.scheduleMeasurCheckBox.Checked = true;
                        }


                        i += 1;
                        switch(tempList[i]) {
                            case "00":
                                i += 2;
                                break;
                            case "01":
                            case "02":





                                temp_str = string.Empty;
                                UInt16 temp_threshold = 0;
                                MainForm.lightSensor.eventEnableCheckBox.Checked = true;

                                // Offset 5, the high byte of the start threshold, is read before
                                // the low byte at offset 4 to rebuild the 16-bit value. Its top
                                // four bits are the exponent and the low twelve bits the mantissa,
                                // so 0x29C4 gives 0.01 × 2^2 × 2500 = 100.
                                i += 3;
                                for(int j = 0; j < 2; j++) {
                                    temp_str += tempList[i - j];
                                }
                                temp_threshold = UInt16.Parse(temp_str, System.Globalization.NumberStyles.AllowHexSpecifier);

                                MainForm.lightSensor.startLightThresholdNunericUpDown.Value =
                                    (decimal)(0.01 * Math.Pow(2, temp_threshold >> 12) * (temp_threshold & 0x0fff));

                                temp_str = string.Empty;

                                // The end threshold has its high byte at offset 7 and its low byte
                                // at offset 6.
                                i += 2;
                                for(int j = 0; j < 2; j++) {
                                    temp_str += tempList[i - j];
                                }
                                temp_threshold = UInt16.Parse(temp_str, System.Globalization.NumberStyles.AllowHexSpecifier);

                                MainForm.lightSensor.endLightThresholdNunericUpDown.Value =
                                    (decimal)(0.01 * Math.Pow(2, temp_threshold >> 12) * (temp_threshold & 0x0fff));

                                // Offset 8 is the next block.
                                i += 1;

                                break;

                            default:
                                break;
                        }
                        break;

                    case "03":

                        i += 1;
                        if(tempList[i] == ScheduleMeasure["Use"]) {
                            MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = true;
                        }

                        // Offset 4 is the next block, because this block carries no data.
                        i += 3;
                        break;

                    case "04":  //磁気

                        i += 1;

                        if(tempList[i] == ScheduleMeasure["Use"]) {
                            MainForm.magneSensor.scheduleMeasurCheckBox.Checked = true;
                        }

                        i += 1;
                        if(tempList[i] == "01") {
                            MainForm.magneSensor.eventEnableCheckBox.Checked = true;
                        }

                        // Offset 4 is the next block, because the magnetic block has a zero length
                        // and no data.
                        i += 2;
                        break;


                    default:
                        i += 4 + int.Parse(tempList[i + 3], System.Globalization.NumberStyles.AllowHexSpecifier);
                        break;
                }

            }
        }
    }
}

/*
 * Stores sensor readings in a SQLite file in the temp folder, using a date/time table plus one
 * table per sensor, all keyed by the same line index. DataBaseOpen creates the one shared
 * connection and command and recreates the tables. SensorDataAdd parses comma-separated text lines
 * into rows inside one transaction. ExportDataCreate joins the tables back into comma-separated
 * lines, newest first, through DumpQuery. Every insert helper reuses the shared SqlCommand, so
 * DataBaseOpen must run before them, and DataBaseClose resets the shared state so the next open
 * starts over.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace assistant_tool_v2 {
    static class DataBaseController {
        /// <summary>
        /// This is optional. When it is set, SensorDataAdd reports progress after each stored line.
        /// </summary>
        public static BackgroundWorker BgWorker { get; set; }


        /// <summary>
        /// Shared by every method; it is null until DataBaseOpen runs and null again after
        /// DataBaseClose.
        /// </summary>
        private static SQLiteConnection SqlConnection { get; set; }
        private static SQLiteCommand SqlCommand { get; set; }
        private static SQLiteTransaction Transaction { get; set; }

        public static void DataBaseOpen() {
            // The connection string turns off synchronous writes and the journal for this file.
            SQLiteConnectionStringBuilder sqliteBuilder = new SQLiteConnectionStringBuilder {
                DataSource = Path.GetTempPath() + "assistant_tool.db",
                SyncMode = SynchronizationModes.Off,
                JournalMode = SQLiteJournalModeEnum.Off
            };

            // Only the first call opens the connection. Later calls made while a connection exists
            // keep it and its rows.
            if(SqlConnection == null) {
                SqlConnection = new SQLiteConnection(sqliteBuilder.ConnectionString);
                SqlConnection.Open();

                SqlCommand = new SQLiteCommand(SqlConnection);

                //初期化
                CreateTable();
            }
        }

        public static void DataBaseClose() {
            if(SqlConnection != null) {
                if(SqlConnection.State != ConnectionState.Closed) {
                    SqlConnection.Close();
                }
                SqlCommand.Dispose();
                if(Transaction != null) {
                    Transaction.Dispose();
                }
                SqlConnection.Dispose();
            }

            // Resets to null even when no connection existed, so the next DataBaseOpen builds a
            // fresh connection with empty tables.
            SqlConnection = null;
            SqlCommand = null;
            Transaction = null;
        }




        public static void BeginTransaction() {
            // Needs an open connection, which means DataBaseOpen must have run.
            Transaction = SqlConnection.BeginTransaction();
        }

        public static void CommitTransaction() {
            // Does nothing when BeginTransaction was never called.
            if(Transaction != null) {
                Transaction.Commit();

                //クリーンアップ
                Transaction.Dispose();
            }
        }

        /// <summary>
        /// センサーデータを追加する
        /// </summary>
        public static void SensorDataAdd(string sensorData) {


            // All lines of one call go into a single transaction, which is committed only after
            // every line has been parsed.
            BeginTransaction();
            using(StringReader sr = new StringReader(sensorData)) {



                // This line index becomes the id in every table. It restarts at 0 on each call and
                // every id is a primary key, so a line holds at most one record per sensor table
                // and a repeated call needs freshly created tables.
                int dataCount = 0;

                while(sr.Peek() > -1) {


                    string str = sr.ReadLine();
                    string[] tempArray = str.Split(',');

                    // The first field is a yyyyMMddHHmmss timestamp. ParseExact throws on anything
                    // else, which leaves the method before CommitTransaction.
                    DateTime tempdtdt = DateTime.ParseExact(tempArray[0], "yyyyMMddHHmmss", null);


                    // Reformatted and split at the comma so that the date and the time land in
                    // separate columns.
                    string[] tempdt = tempdtdt.ToString("yyyy/MM/dd,HH:mm:ss").Split(',');
                    InsertDaytTime(dataCount, tempdt[0], tempdt[1]);
                    if(BgWorker != null) {
                        // The reported value is the number of lines handled so far, 1 after the
                        // first line.
                        BgWorker.ReportProgress(dataCount + 1);
                    }

                    // Field values keep their leading space, so the case labels include it. The
                    // loop stops before the last field. An unknown tag is passed over one field at
                    // a time.
                    for(int i = 1; i < (tempArray.Length - 1);) {

                        switch(tempArray[i]) {
                            case " 0100":  //加速度定時

                                // Fields 5 to 7 after the tag hold X, Y and Z as little-endian
                                // 16-bit hex. Parsing into Int16 makes "FF FF" equal -1. For
                                // example, "10 00" becomes 0x0010 = 16, times 3.9 × 9.8 / 1000
                                // gives 0.61, which rounds to 0.6.
                                double CountX = Int16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 5].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier) * 3.9 * 9.8 / 1000;
                                double CountY = Int16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 6].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier) * 3.9 * 9.8 / 1000;
                                double CountZ = Int16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 7].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier) * 3.9 * 9.8 / 1000;


                                InsertAxis(dataCount, "\"\"\"ADXL343\"\"\"", "\"\"\"定期計測\"\"\"", "\"\"\"定期計測\"\"\"", Math.Round(CountX, 1, MidpointRounding.AwayFromZero), Math.Round(CountY, 1, MidpointRounding.AwayFromZero), Math.Round(CountZ, 1, MidpointRounding.AwayFromZero));

                                // Moves past the tag and the seven fields that follow it.
                                i += 8;
                                break;
                            case " 0130":  //加速度イベント

                                // An unknown event code is stored as empty text.
                                string tempStr = "''";

                                // The field after the tag picks the event text: " 01" for single
                                // tap and " 03" for free fall, matching the event IDs ConfigEncode
                                // writes.
                                if(tempArray[i + 1] == " 01") {
                                    tempStr = "\"\"\"シングルタップ\"\"\"";
                                } else if(tempArray[i + 1] == " 03") {
                                    tempStr = "\"\"\"自由落下\"\"\"";
                                }

                                InsertAxis(dataCount, "\"\"\"ADXL343\"\"\"", "\"\"\"イベント発生\"\"\"", tempStr);

                                i += 3;
                                break;
                            case " 0200":  //照度定時

                                // The reading sits at field 3 after the tag and uses the same
                                // 4-bit exponent and 12-bit mantissa as the configuration
                                // thresholds. For example, "C4 29" becomes 0x29C4, which is 100
                                // lux.
                                UInt16 rawLux = UInt16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 3].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier);

                                double lux = 0.01 * Math.Pow(2, rawLux >> 12) * (rawLux & 0x0fff);
                                
                                InsertLight(dataCount, "\"\"\"OPT3001\"\"\"", "\"\"\"定期計測\"\"\"", "\"\"\"定期計測\"\"\"", Math.Round(lux));

                                i += 5;
                                break;

                            case " 0210":  //照度イベント開始

                                string luxStr = "''";

                                // " 01" and " 02" match the event IDs ConfigEncode writes for a
                                // start threshold above and below the end threshold.
                                if(tempArray[i + 1] == " 01") {
                                    luxStr = "\"\"\"高照度検出\"\"\"";
                                } else if(tempArray[i + 1] == " 02") {
                                    luxStr = "\"\"\"低照度検出\"\"\"";
                                }


                                InsertLight(dataCount, "\"\"\"OPT3001\"\"\"", "\"\"\"イベント開始\"\"\"", luxStr);

                                i += 3;
                                break;

                            case " 0220":  //照度イベント終了

                                // Uses the same event-code mapping as the start record but stores
                                // the end trigger text.
                                string luxStr2 = "''";

                                if(tempArray[i + 1] == " 01") {
                                    luxStr2 = "\"\"\"高照度検出\"\"\"";
                                } else if(tempArray[i + 1] == " 02") {
                                    luxStr2 = "\"\"\"低照度検出\"\"\"";
                                }


                                InsertLight(dataCount, "\"\"\"OPT3001\"\"\"", "\"\"\"イベント終了\"\"\"", luxStr2);

                                i += 3;
                                break;

                            // Temperature is at field 3 and humidity at field 4 after the tag,
                            // both little-endian 16-bit. Raw 0x8000 gives 87.86 − 46.85 = 41.0 for
                            // temperature and 62.5 − 6 = 56.5 for humidity, which Math.Round's
                            // default to-even rounding stores as 56.
                            case " 0300":  //温湿度

                                //Si7021-A20 温度換算式
                                double temp = 175.72 * UInt16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 3].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier) / 65536.0 - 46.85;

                                //Si7021-A20 湿度換算式
                                double hum = 125 * UInt16.Parse(String.Join("", ConfigTranslator.lengthSplit(tempArray[i + 4].Replace(" ", ""), 2).Reverse()), System.Globalization.NumberStyles.AllowHexSpecifier) / 65536.0 - 6;



                                InsertTempHum(dataCount, "\"\"\"Si7021\"\"\"", "\"\"\"定期計測\"\"\"", "\"\"\"定期計測\"\"\"", Math.Round(temp, 1, MidpointRounding.AwayFromZero), Math.Round(hum));

                                i += 5;
                                break;

                            case " 0400":  //磁気

                                string tempStr3 = "''";

                                // Field 3 after the tag holds the state, and any other value is
                                // stored as empty text.
                                if(tempArray[i + 3] == " 00") {
                                    tempStr3 = "\"\"\"検出\"\"\"";
                                } else if(tempArray[i + 3] == " 01") {
                                    tempStr3 = "\"\"\"未検出\"\"\"";
                                }
                                InsertMagne(dataCount, "\"\"\"MRMS501A\"\"\"", "\"\"\"定期計測\"\"\"", "\"\"\"定期計測\"\"\"", tempStr3);

                                i += 5;
                                break;
                            // The event record shares the scheduled record's layout and state
                            // field and differs only in the trigger and event texts.
                            case " 0430":  //磁気 
                                string tempStr4 = "''";

                                if(tempArray[i + 3] == " 00") {
                                    tempStr4 = "\"\"\"検出\"\"\"";
                                } else if(tempArray[i + 3] == " 01") {
                                    tempStr4 = "\"\"\"未検出\"\"\"";
                                }

                                InsertMagne(dataCount, "\"\"\"MRMS501A\"\"\"", "\"\"\"イベント発生\"\"\"", "\"\"\"磁気状態変化\"\"\"", tempStr4);

                                i += 5;
                                break;

                            default:
                                i += 1;
                                break;
                        }
                    }

                    // Advances even for a line with no known tag, so the ids stay equal to the
                    // line index.
                    dataCount++;

                }
            }

            // Runs only when every line parsed; an exception earlier in the method skips it.
            CommitTransaction();

        }

        public static string ExportDataCreate() {
            using(SQLiteCommand command = new SQLiteCommand(SqlConnection)) {

                // The left joins on id keep every date row and give nulls where a sensor has no
                // row for that line. The result has 21 columns in a fixed order, newest id first.
                command.CommandText = "SELECT `daytTime`.dayt,`daytTime`.time," +
                    " `axisSensor`.sensorType, `axisSensor`.trigger, `axisSensor`.event, `axisSensor`.axisX, `axisSensor`.axisY, `axisSensor`.axisZ," +
                    " `lightSensor`.sensorType, `lightSensor`.trigger, `lightSensor`.event, `lightSensor`.lux," +
                    " `tempHumSensor`.sensorType, `tempHumSensor`.trigger, `tempHumSensor`.event, `tempHumSensor`.temp, `tempHumSensor`.hum," +
                    " `magneSensor`.sensorType, `magneSensor`.trigger, `magneSensor`.event, `magneSensor`.status" +
                    " FROM `daytTime` " +
                    " LEFT JOIN `axisSensor` ON `daytTime`.id=`axisSensor`.id " +
                    " LEFT JOIN `lightSensor` ON `daytTime`.id=`lightSensor`.id " +
                    " LEFT JOIN `tempHumSensor` ON `daytTime`.id=`tempHumSensor`.id " +
                    " LEFT JOIN `magneSensor` ON `daytTime`.id=`magneSensor`.id " +
                    " ORDER BY `daytTime`.id DESC;";

                using(SQLiteDataReader dataReader = command.ExecuteReader()) {
                    return dataReader.DumpQuery();
                }
            }
        }

        /// <summary>
        /// Writes each row as one line with all its columns joined by commas. Null columns become
        /// empty fields because DBNull converts to an empty string.
        /// </summary>
        public static string DumpQuery(this SQLiteDataReader reader) {
            var sb = new StringBuilder();
            while(reader.Read()) {
                sb.AppendLine(string.Join(",", Enumerable.Range(0, reader.FieldCount).Select(x => reader.GetValue(x))));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 日時テーブルにデータを追記する
        /// </summary>
        private static void InsertDaytTime(int id, string date, string time) {
            // The date and time are stored with surrounding double-quote characters as part of the
            // text.
            SqlCommand.CommandText = "INSERT INTO `daytTime` VALUES (@id,@date,@time)";
            // The command is shared, so its parameters are cleared before and after each use to
            // leave nothing behind for the next insert.
            SqlCommand.Parameters.Clear();
            SqlCommand.Parameters.AddWithValue("@id", id);
            SqlCommand.Parameters.AddWithValue("@date", "\"" + date + "\"");
            SqlCommand.Parameters.AddWithValue("@time", "\"" + time + "\"");

            SqlCommand.ExecuteNonQuery();
            SqlCommand.Parameters.Clear();

        }


        /// <summary>
        /// 加速度センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertAxis(int id, string sensorType, string trigger, string eventType, double axisX, double axisY, double axisZ) {
            // Only the id and the readings are bound parameters. The three text values are pasted
            // into the SQL as they are, so callers pass ready-made SQL literals.
            SqlCommand.CommandText = "INSERT INTO `axisSensor` VALUES (@id" +
                "," + sensorType +
                "," + trigger +
                "," + eventType +
                ",@axisX,@axisY,@axisZ)";
            SqlCommand.Parameters.Clear();
            SqlCommand.Parameters.AddWithValue("@id", id);
            SqlCommand.Parameters.AddWithValue("@axisX", axisX);
            SqlCommand.Parameters.AddWithValue("@axisY", axisY);
            SqlCommand.Parameters.AddWithValue("@axisZ", axisZ);

            SqlCommand.ExecuteNonQuery();
            SqlCommand.Parameters.Clear();

        }

        /// <summary>
        /// 加速度センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertAxis(int id, string sensorType, string trigger, string eventType) {
            // Writes null for the three reading columns of an event row. It binds no parameters
            // and relies on the previous helper having cleared them.
            SqlCommand.CommandText = "INSERT INTO `axisSensor` VALUES (" + id.ToString() +
                "," + sensorType +
                "," + trigger +
                "," + eventType + "," + " null, null, null)";

            SqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// 照度センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertLight(int id, string sensorType, string trigger, string eventType, double lux) {
            SqlCommand.CommandText = "INSERT INTO `lightSensor` VALUES (@id" +
                "," + sensorType +
                "," + trigger +
                "," + eventType +
                ",@lux)";
            SqlCommand.Parameters.Clear();
            SqlCommand.Parameters.AddWithValue("@id", id);
            SqlCommand.Parameters.AddWithValue("@lux", lux);

            SqlCommand.ExecuteNonQuery();
            SqlCommand.Parameters.Clear();
        }

        /// <summary>
        /// 照度センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertLight(int id, string sensorType, string trigger, string eventType) {
            // Writes null for the lux column of an event row, and every value is pasted into the
            // SQL text.
            SqlCommand.CommandText = "INSERT INTO `lightSensor` VALUES (" + id.ToString() +
                "," + sensorType +
                "," + trigger +
                "," + eventType + "," + " null)";

            SqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 温湿度センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertTempHum(int id, string sensorType, string trigger, string eventType, double temp, double hum) {
            SqlCommand.CommandText = "INSERT INTO `tempHumSensor` VALUES (@id" +
                "," + sensorType +
                "," + trigger +
                "," + eventType +
                ",@temp,@hum)";
            SqlCommand.Parameters.Clear();
            SqlCommand.Parameters.AddWithValue("@id", id);
            SqlCommand.Parameters.AddWithValue("@temp", temp);
            SqlCommand.Parameters.AddWithValue("@hum", hum);

            SqlCommand.ExecuteNonQuery();
            SqlCommand.Parameters.Clear();
        }

        /// <summary>
        /// 磁気センサのテーブルにデータを追記する
        /// </summary>
        private static void InsertMagne(int id, string sensorType, string trigger, string eventType, string status) {
            // The status is pasted into the SQL like the other text columns, so it must be a
            // literal such as the quoted strings or '' passed by SensorDataAdd.
            SqlCommand.CommandText = "INSERT INTO `magneSensor` VALUES (" + id.ToString() +
                "," + sensorType +
                "," + trigger +
                "," + eventType +
                "," + status + ")";

            SqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// テーブルの作成
        /// </summary>
        private static void CreateTable() {

            // Every table is dropped first, so the IF NOT EXISTS clauses below always create fresh
            // tables and each open starts empty.
            SqlCommand.CommandText = "DROP TABLE IF EXISTS `daytTime`";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "DROP TABLE IF EXISTS `axisSensor`";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "DROP TABLE IF EXISTS `lightSensor`";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "DROP TABLE IF EXISTS `tempHumSensor`";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "DROP TABLE IF EXISTS `magneSensor`";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "CREATE TABLE `daytTime` (`id`	INTEGER NOT NULL,`dayt`	TEXT NOT NULL,`time`	TEXT NOT NULL,PRIMARY KEY(`id`))";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "CREATE TABLE IF NOT EXISTS `axisSensor` (`id` INTEGER NOT NULL,`sensorType` TEXT NOT NULL,`trigger` TEXT NOT NULL,`event` TEXT NOT NULL,`axisX` REAL DEFAULT NULL,`axisY` REAL DEFAULT NULL,`axisZ` REAL DEFAULT NULL, PRIMARY KEY(`id`))";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "CREATE TABLE IF NOT EXISTS `lightSensor` (`id`	INTEGER NOT NULL,`sensorType`	TEXT NOT NULL,`trigger`	TEXT NOT NULL,`event`	TEXT NOT NULL,`lux`	REAL DEFAULT NULL,PRIMARY KEY(`id`))";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "CREATE TABLE IF NOT EXISTS `tempHumSensor` (`id`	INTEGER NOT NULL,`sensorType`	TEXT NOT NULL,`trigger`	TEXT NOT NULL,`event`	TEXT NOT NULL,`temp`	REAL DEFAULT NULL,`hum`	REAL DEFAULT NULL,PRIMARY KEY(`id`))";
            SqlCommand.ExecuteNonQuery();

            SqlCommand.CommandText = "CREATE TABLE IF NOT EXISTS `magneSensor` (`id`	INTEGER NOT NULL,`sensorType`	TEXT NOT NULL,`trigger`	TEXT NOT NULL,`event`	TEXT NOT NULL,`status`	TEXT NOT NULL,PRIMARY KEY(`id`))";
            SqlCommand.ExecuteNonQuery();
        }
    }

}

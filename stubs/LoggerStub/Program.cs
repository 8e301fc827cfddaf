// Stand-in for the data logger (a device), which these machines do not have. It speaks the
// logger's serial command set on standard input/output; socat bridges it to a pseudo-terminal
// link (COM5, ...) that the program opens as its serial port. Worked out from the program's
// callers: ASCII lines, CRLF, no echo; each reply is its lines, "OK" on success, then the prompt.
// Records are derived from its own clock while recording; the firmware upload is received over
// XMODEM-CRC in its bootloader. Every command it gets, and the received firmware's size and MD5,
// go to standard error.
//
// Options: --port COM5 --serial BXE000010A0001 --model 11S_BXE001-01 --fw 2.1 --capacity 1000
//          --vid 0403 --pid 6015 --bootloader (start with a broken firmware, in the bootloader)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace LoggerStub
{
    /// <summary>
    /// 記録1件（1行）
    /// </summary>
    class Record
    {
        public DateTime Time;
        public string Blocks;
    }

    class Program
    {
        const string Prompt = "okd >";
        const string BootPrompt = "BL >";
        const byte SOH = 0x01, EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18, PAD = 0x1A;

        static readonly Stream Output = Console.OpenStandardOutput();
        static readonly BlockingCollection<int> Input = new BlockingCollection<int>();
        static readonly Dictionary<string, string> Options = new Dictionary<string, string>();

        // 時計
        static DateTime clockBase = DateTime.Now;
        static DateTime clockSetAt = DateTime.Now;
        static DateTime Clock => clockBase + (DateTime.Now - clockSetAt);

        // 動作状態
        static bool recording, bootloader, off;
        static byte[] firmware;
        static string offlinePeriod = "60";

        // 設定（set-config）
        static int intervalMs;
        static bool loopRecording;
        static readonly Dictionary<string, bool> scheduled = new Dictionary<string, bool>();
        static readonly Dictionary<string, string> eventIds = new Dictionary<string, string>();

        // 記録
        static readonly List<Record> records = new List<Record>();
        static DateTime recStart;
        static long ticksDone;
        static readonly List<string> operationLog = new List<string>();

        static string Option(string name, string fallback) => Options.TryGetValue(name, out string v) ? v : fallback;

        static int Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--")) continue;
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--");
                Options[args[i].Substring(2)] = hasValue ? args[++i] : "true";
            }
            bootloader = Options.ContainsKey("bootloader");
            string port = Option("port", "COM5");
            // Plug and Play の行をポートのリンクの横に置く（WMI スタンドインが読む）
            File.WriteAllLines(port + ".pnp", new[] {
                $"DeviceID=FTDIBUS\\VID_{Option("vid", "0403")}+PID_{Option("pid", "6015")}+{Option("serial", "BXE000010A0001")}A\\0000",
                $"Name=USB Serial Port ({port})",
                $"Caption=USB Serial Port ({port})" });
            Console.Error.WriteLine($"logger stand-in on {port}" + (bootloader ? " (bootloader)" : ""));

            var reader = new Thread(() =>
            {
                Stream input = Console.OpenStandardInput();
                int b;
                while ((b = input.ReadByte()) >= 0) Input.Add(b);
                Input.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            var line = new StringBuilder();
            while (!Input.IsCompleted)
            {
                if (!Input.TryTake(out int b, 1000)) continue;
                if (off) continue;
                if (bootloader && (b == '1' || b == '2') && line.Length == 0)
                {
                    Bootloader((char)b);
                    continue;
                }
                if (b == '\r') continue;
                if (b != '\n')
                {
                    line.Append((char)b);
                    continue;
                }
                string command = line.ToString().Trim();
                line.Clear();
                if (bootloader)
                {
                    Reply(BootPrompt);
                    continue;
                }
                if (command.Length == 0)
                {
                    Reply(Prompt);
                    continue;
                }
                Console.Error.WriteLine("> " + command);
                Execute(command);
            }
            return 0;
        }

        static void Reply(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Output.Write(bytes, 0, bytes.Length);
            Output.Flush();
        }

        static void Answer(params string[] lines)
        {
            Reply(string.Concat(lines.Select(l => l + "\r\n")) + "OK\r\n" + Prompt);
        }

        static void Execute(string command)
        {
            string name = command.Split(' ')[0];
            string argument = command.Length > name.Length ? command.Substring(name.Length).Trim().Trim('"') : "";
            Accrue();
            string[] known = { "get-running-mode", "get-childinfo", "get-fw-ver", "get-build", "set-clock", "set-config",
                "get-sensor-data-free-count", "get-sensor-data-saved-count", "start-rec", "stop-rec", "get-sensor-data",
                "get-log", "del-sensor-data", "set-offline-record-period", "get-offline-record-period", "shutdown", "enter-btl" };
            if (Array.IndexOf(known, name) < 0)
            {
                Reply("ERROR: unknown command\r\n" + Prompt);
                return;
            }
            operationLog.Add($"{Clock:yyyyMMddHHmmss}, {Array.IndexOf(known, name) + 1:X2}, 00");
            int capacity = int.Parse(Option("capacity", "1000"));
            switch (name)
            {
                case "get-running-mode":
                    Answer(recording ? "Edge BUSY" : "Edge Logger Ready");
                    break;
                case "get-childinfo":
                    Answer("SC_" + Option("serial", "BXE000010A0001"), Option("model", "11S_BXE001-01"));
                    break;
                case "get-fw-ver":
                    Answer(Option("fw", "2.1"));
                    break;
                case "get-build":
                    Answer("20260801120000");
                    break;
                case "set-clock":
                    if (!DateTime.TryParseExact(argument, "yyyyMMddHHmmss", null, DateTimeStyles.None, out DateTime set))
                    {
                        Reply("ERROR: bad clock\r\n" + Prompt);
                        return;
                    }
                    clockBase = set;
                    clockSetAt = DateTime.Now;
                    Answer();
                    break;
                case "set-config":
                    if (!DecodeConfig(argument))
                    {
                        Reply("ERROR: bad config\r\n" + Prompt);
                        return;
                    }
                    Console.Error.WriteLine($"config: interval {intervalMs} ms, loop {loopRecording}, scheduled [{string.Join(" ", scheduled.Where(s => s.Value).Select(s => s.Key))}], events [{string.Join(" ", eventIds.Where(e => e.Value != "00").Select(e => e.Key + ":" + e.Value))}]");
                    Answer();
                    break;
                case "get-sensor-data-free-count":
                    Answer((capacity - records.Count).ToString());
                    break;
                case "get-sensor-data-saved-count":
                    Answer(records.Count.ToString());
                    break;
                case "start-rec":
                    recording = true;
                    recStart = Clock;
                    ticksDone = 0;
                    Answer();
                    break;
                case "stop-rec":
                    recording = false;
                    Answer();
                    break;
                case "get-sensor-data":
                    Answer(records.Select(r => r.Time.ToString("yyyyMMddHHmmss") + r.Blocks + ", 00").ToArray());
                    break;
                case "get-log":
                    Answer(operationLog.ToArray());
                    break;
                case "del-sensor-data":
                    records.Clear();
                    Answer();
                    break;
                case "set-offline-record-period":
                    offlinePeriod = argument;
                    Answer();
                    break;
                case "get-offline-record-period":
                    Answer(offlinePeriod);
                    break;
                case "shutdown":
                    Answer();
                    off = true;
                    Console.Error.WriteLine("logger is off");
                    break;
                case "enter-btl":
                    recording = false;
                    bootloader = true;
                    Reply("\r\n" + BootPrompt);
                    break;
            }
        }

        /// <summary>
        /// 設定文字列を解析する（ヘッダ4バイト、親ブロック12バイト、センサブロック: ID、定時計測、イベントID、長さ、データ）
        /// </summary>
        static bool DecodeConfig(string hex)
        {
            try
            {
                byte[] b = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
                if (hex.Length % 2 != 0 || b.Length < 16 || b[4] != 0x00) return false;
                int interval = BitConverter.ToInt32(b, 8);
                bool loop = b[13] == 0x01;
                var newScheduled = new Dictionary<string, bool>();
                var newEvents = new Dictionary<string, string>();
                string[] names = { "", "axis", "light", "tempHum", "magne" };
                int p = 16;
                while (p < b.Length)
                {
                    if (b[p] < 1 || b[p] > 4 || p + 4 > b.Length || p + 4 + b[p + 3] > b.Length) return false;
                    newScheduled[names[b[p]]] = b[p + 1] == 0x80;
                    newEvents[names[b[p]]] = b[p + 2].ToString("X2");
                    p += 4 + b[p + 3];
                }
                intervalMs = interval;
                loopRecording = loop;
                scheduled.Clear();
                eventIds.Clear();
                foreach (var s in newScheduled) scheduled[s.Key] = s.Value;
                foreach (var e in newEvents) eventIds[e.Key] = e.Value;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        static bool Scheduled(string sensor) => scheduled.TryGetValue(sensor, out bool s) && s;
        static string EventId(string sensor) => eventIds.TryGetValue(sensor, out string e) ? e : "00";

        /// <summary>
        /// 記録開始から経過した時間ぶんの記録を作る（1周期に定期計測1行、10周期ごとに有効なイベント1行ずつ）
        /// </summary>
        static void Accrue()
        {
            if (!recording) return;
            int capacity = int.Parse(Option("capacity", "1000"));
            int period = intervalMs > 0 ? intervalMs : 1000;
            long due = (long)((Clock - recStart).TotalMilliseconds / period);
            if (loopRecording)
            {
                ticksDone = Math.Max(ticksDone, due - capacity);
            }
            for (; ticksDone < due; ticksDone++)
            {
                DateTime t = recStart.AddMilliseconds((ticksDone + 1) * period);
                var lines = new List<string>();
                if (scheduled.Values.Any(s => s)) lines.Add(ScheduledBlocks(t));
                if ((ticksDone + 1) % 10 == 0)
                {
                    bool rising = (ticksDone + 1) % 20 == 0;
                    if (EventId("axis") != "00") lines.Add($", 0130, {EventId("axis")}, 00");
                    if (EventId("light") != "00") lines.Add($", {(rising ? "0210" : "0220")}, {EventId("light")}, 00");
                    if (EventId("magne") != "00") lines.Add($", 0430, 00, 00, {(rising ? "00" : "01")}, 00");
                }
                foreach (string blocks in lines)
                {
                    if (records.Count >= capacity)
                    {
                        if (!loopRecording) return;
                        records.RemoveAt(0);
                    }
                    records.Add(new Record { Time = t, Blocks = blocks });
                }
            }
        }

        /// <summary>
        /// 定期計測の各ブロック（値は時刻からの滑らかな合成信号）
        /// </summary>
        static string ScheduledBlocks(DateTime t)
        {
            double s = (t - new DateTime(2000, 1, 1)).TotalSeconds;
            var sb = new StringBuilder();
            if (Scheduled("axis"))
            {
                sb.Append($", 0100, 00, 00, 00, 00, {Word(20 * Math.Sin(s / 7))}, {Word(20 * Math.Cos(s / 7))}, {Word(256 + 10 * Math.Sin(s / 3))}");
            }
            if (Scheduled("light"))
            {
                double lux = 300 + 200 * Math.Sin(s / 60);
                int exponent = 0;
                while (lux / (0.01 * Math.Pow(2, exponent)) > 4095) exponent++;
                sb.Append($", 0200, 00, 00, {Word((exponent << 12) | (int)(lux / (0.01 * Math.Pow(2, exponent))))}, 00");
            }
            if (Scheduled("tempHum"))
            {
                double temp = 22 + 3 * Math.Sin(s / 600), hum = 50 + 10 * Math.Sin(s / 900);
                sb.Append($", 0300, 00, 00, {Word((temp + 46.85) * 65536 / 175.72)}, {Word((hum + 6) * 65536 / 125)}");
            }
            if (Scheduled("magne"))
            {
                sb.Append($", 0400, 00, 00, {((long)s / 30 % 2 == 0 ? "00" : "01")}, 00");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 16ビット値を4桁の16進（リトルエンディアン）にする
        /// </summary>
        static string Word(double value)
        {
            ushort w = unchecked((ushort)(short)Math.Round(value > short.MaxValue ? value - 65536 : value));
            return (w & 0xFF).ToString("X2") + (w >> 8).ToString("X2");
        }

        /// <summary>
        /// ブートローダーの1文字コマンド（2: アップロード受信、1: 受信したファームウェアを起動）
        /// </summary>
        static void Bootloader(char command)
        {
            Console.Error.WriteLine("BL> " + command);
            if (command == '1')
            {
                if (firmware == null)
                {
                    Reply("\r\nNo firmware\r\n" + BootPrompt);
                    return;
                }
                bootloader = false;
                Reply("\r\nStarting firmware\r\n" + Prompt);
                return;
            }
            Reply("\r\nBegin Upload\r\n");
            byte[] received = ReceiveXmodem();
            if (received == null)
            {
                Reply("\r\nUpload Failed\r\n");
                return;
            }
            int length = received.Length;
            while (length > 0 && received[length - 1] == PAD) length--;
            firmware = received.Take(length).ToArray();
            using (var md5 = MD5.Create())
            {
                Console.Error.WriteLine($"firmware received: {firmware.Length} bytes, MD5 {BitConverter.ToString(md5.ComputeHash(firmware)).Replace("-", "").ToLower()}");
            }
            Reply("\r\nSerial Upload Complete\r\n");
        }

        static int Next(int timeoutMs)
        {
            return Input.TryTake(out int b, timeoutMs) ? b : -1;
        }

        /// <summary>
        /// XMODEM-CRC 受信（最初のブロックまで 'C' を送り、正しいブロックに ACK、誤りに NAK、EOT に ACK）
        /// </summary>
        static byte[] ReceiveXmodem()
        {
            var data = new List<byte>();
            byte expected = 1;
            bool started = false;
            for (int idle = 0; idle < 60;)
            {
                if (!started) Output.WriteByte((byte)'C');
                Output.Flush();
                int first = Next(1000);
                if (first < 0)
                {
                    idle++;
                    continue;
                }
                idle = 0;
                if (first == EOT)
                {
                    Output.WriteByte(ACK);
                    Output.Flush();
                    return data.ToArray();
                }
                if (first == CAN) return null;
                if (first != SOH) continue;
                started = true;
                var packet = new byte[132];
                int n = 0;
                for (; n < packet.Length; n++)
                {
                    int b = Next(1000);
                    if (b < 0) break;
                    packet[n] = (byte)b;
                }
                byte[] block = packet.Skip(2).Take(128).ToArray();
                ushort crc = Crc16(block);
                bool good = n == packet.Length && packet[0] == (byte)(255 - packet[1]) && packet[130] == (crc >> 8) && packet[131] == (crc & 0xFF);
                if (good && packet[0] == expected)
                {
                    data.AddRange(block);
                    expected++;
                }
                // 前のブロックの再送（ACK が届かなかった）は ACK だけ返す
                Output.WriteByte(good && (packet[0] == expected || packet[0] == (byte)(expected - 1)) ? ACK : NAK);
                Output.Flush();
            }
            return null;
        }

        static ushort Crc16(byte[] data)
        {
            ushort crc = 0;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++) crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}

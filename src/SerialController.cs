/*
 * Drives one shared, static serial port at a fixed 115200 baud, 8 data bits, no parity and one
 * stop bit, for text exchange with a device. Callers set PortName, call PortOpen, send commands
 * with PortWrite or PortWriteLine, read replies with either PortRead overload, and finish with
 * PortClose. When the port is not open, writes return false and reads return an empty string. One
 * read overload polls briefly for whatever bytes have arrived; the other keeps reading until a
 * regex matches.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace assistant_tool_v2
{
    class SerialController
    {
        public static string PortName { get; set; } = "COM";

        private static int BaudRate { get; } = 115200;

        private static Parity Parity { get; } = Parity.None;

        private static int DataBits { get; } = 8;

        private static StopBits StopBits { get; } = StopBits.One;

        public static SerialPort Port { get; set; } = new SerialPort();

        public static void PortOpen()
        {
            if (!Port.IsOpen)
            {
                // A new instance is built from the current PortName, so a changed PortName takes
                // effect on the next open after a close.
                Port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits);
                Port.Open();
            }
        }

        public static void PortClose()
        {
            if (Port.IsOpen)
            {
                Port.Close();
                // Port keeps referring to the disposed object, so the next PortOpen sees IsOpen as
                // false and builds a fresh port.
                Port.Dispose();
            }
        }

        public static bool PortWriteLine(string command)
        {
            if (Port.IsOpen)
            {
                Port.WriteLine(command);
                // Every successful write blocks the caller for half a second before returning.
                Thread.Sleep(500);
                return true;
            }
            return false;
        }

        public static bool PortWrite(string command)
        {
            if (Port.IsOpen)
            {
                Port.Write(command);
                Thread.Sleep(500);
                return true;
            }
            return false;
        }

        public static string PortRead()
        {
            var res = string.Empty;
            var bytesToRead = 0;
            if (Port.IsOpen)
            {
                // The sleeps grow as 0, 50, …, 500 ms, so eleven tries wait up to 2750 ms in total
                // before giving up with zero bytes.
                for (var i = 0; i <= 10; i++)//たまに応答が遅れるのでループ
                {
                    Thread.Sleep(50 * i);
                    bytesToRead = Port.BytesToRead;
                    if (bytesToRead != 0) break;
                }
                var readBuffer = new byte[bytesToRead];
                // Mono's Read waits for data even when asked for no bytes, so an empty read is skipped.
                if (bytesToRead != 0) Port.Read(readBuffer, 0, bytesToRead);
                // With no bytes read, the buffer is empty and the result is an empty string.
                res = Encoding.GetEncoding("ASCII").GetString(readBuffer).Replace("\0", "");//nullはあとで加工しやすい
            }
            return res;
        }

        public static string PortRead(string waitRes)
        {
            var res = string.Empty;
            var longlimit = new TimeSpan(0, 0, 15);
            var datetime = DateTime.Now;
            if (Port.IsOpen)
            {
                // waitRes is a regular expression, not a literal, and it may match anywhere in the
                // accumulated text; the loop polls without sleeping.
                while (!Regex.IsMatch(res, waitRes))
                {
                    if (Port.BytesToRead != 0)
                    {
                        datetime = DateTime.Now;
                        res += Port.ReadExisting();
                    }

                    // The clock restarts whenever data arrives, so 15 seconds is an idle limit; a
                    // device that keeps sending unmatched text holds the loop open.
                    if(DateTime.Now - datetime > longlimit) break;
                    
                }
            }
            return res;
        }
    }
}

/*
 * Tests firmware update and the .sgbl checks by building .sgbl files with Sgbl, each able to break
 * one part before writing. Update tests answer the file dialog through Ui.PickFile and then
 * compare the byte count and MD5 that the logger process writes to its error log with the firmware
 * that was built. Checker tests set MainForm's serial and model numbers and call
 * SgblChecker.SgblCheck directly. They then match the exception message each broken or foreign
 * file gives.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Firmware update over XMODEM, broken-firmware recovery, and SgblChecker's rules.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>The product name SgblChecker compares with, read from its source.</summary>
        static readonly string Product = Regex.Match(
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../../../src/SgblChecker.cs")),
            "json.product != \"([^\"]+)\"").Groups[1].Value;

        /// <summary>
        /// Gives upper-case hex without dashes, and Md5 lower-cases it to match the JSON's fw_md5.
        /// </summary>
        static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");

        /// <summary>
        /// Writes a .sgbl file: JSON length (little-endian), MD5 of the JSON, the JSON ending in NUL,
        /// then the firmware. change lets a test break one part before it is written.
        /// </summary>
        static string Sgbl(byte[] firmware, string product = null, string model = "BXE001-01", string name = "fw.sgbl",
            Func<byte[], byte[]> changeJson = null, byte[] jsonMd5 = null, int? length = null)
        {
            string md5;
            // The firmware's MD5 goes into the JSON as fw_md5, so changing the firmware afterwards
            // breaks the file.
            using (var hash = MD5.Create()) md5 = Hex(hash.ComputeHash(firmware)).ToLower();
            // The length field defaults to the true firmware length; passing length lets a test
            // state a wrong one.
            byte[] json = Encoding.UTF8.GetBytes("{\"product\":\"" + (product ?? Product) + "\",\"fw_version\":{\"major\":2,\"minor\":2}," +
                "\"date\":\"20260801\",\"fw_type\":\"app\",\"adaptable\":[\"" + model + "\"],\"fw_md5\":\"" + md5 +
                "\",\"fw_length\":" + (length ?? firmware.Length) + "}\0");
            // The change is applied before the JSON's MD5 is taken, so the header hash still
            // matches the changed JSON.
            if (changeJson != null) json = changeJson(json);
            // A given jsonMd5 replaces the computed hash, so the header no longer matches the
            // JSON.
            using (var hash = MD5.Create()) jsonMd5 = jsonMd5 ?? hash.ComputeHash(json);
            string path = Path.GetFullPath(name);
            // The first 4 bytes are BitConverter's int, in machine byte order. For 3000 bytes of
            // firmware the file is 4 + 16 + JSON length + 3000 bytes long.
            File.WriteAllBytes(path, BitConverter.GetBytes(json.Length).Concat(jsonMd5).Concat(json).Concat(firmware).ToArray());
            return path;
        }

        static byte[] Firmware(int size)
        {
            var firmware = new byte[size];
            // Seeding with the size gives the same bytes for a given size on every run.
            new Random(size).NextBytes(firmware);
            firmware[size - 1] = 0x55;
            return firmware;
        }

        static string Md5(byte[] data)
        {
            using (var hash = MD5.Create()) return Hex(hash.ComputeHash(data)).ToLower();
        }

        /// <summary>
        /// Waits for the update to end as it does on success: the completion box, then the dialog
        /// closes, the program is unconnected and its connect button opens 端末選択 again.
        /// </summary>
        static void WaitUpdated(DiarogForm dialog)
        {
            // The longer time-out allows for the whole XMODEM transfer.
            Assert.Equal("アップデート完了: ファームウェアアップデートが完了しました。", Ui.MessageBox(120000));
            Ui.WaitClosed(dialog);
            Assert.Equal(AppMode.UnConnected, MainForm.CarentAppMode);
            // Checks that the program is usable again afterwards: the connect button must open the
            // device dialog.
            Ui.Click(Ui.Form, "connectButton");
            Ui.Close(Ui.WaitDialog("端末選択"));
        }

        [Fact]
        public void UpdateSendsTheFirmwareByteForByteAndRestartsTheLogger()
        {
            using (var logger = new Logger("COM31"))
            {
                // Sets the port and waits until the connect sequence dialog has closed.
                Ui.Connect(logger);
                byte[] firmware = Firmware(3000);
                string path = Sgbl(firmware);
                Ui.Click(Ui.Form, "fwUpdateButton");
                DiarogForm dialog = Ui.WaitDialog("ファームウェアアップデート");
                Ui.PickFile(path);
                WaitUpdated(dialog);
                File.Delete(path);
                // 3000 = 23 × 128 + 56, so the last XMODEM block carries padding; the log must
                // still report 3000 bytes and the same MD5.
                Assert.Contains($"firmware received: 3000 bytes, MD5 {Md5(firmware)}", logger.Log);
                Assert.Contains("BL> 1", logger.Log);
            }
        }

        [Fact]
        public void UpdateCanBeStartedAgainAfterTheFileChoiceWasCancelled()
        {
            using (var logger = new Logger("COM33"))
            {
                Ui.Connect(logger);
                Ui.Click(Ui.Form, "fwUpdateButton");
                DiarogForm dialog = Ui.WaitDialog("ファームウェアアップデート");
                // Null presses Cancel in the picker, and the program must then report that the
                // update was aborted.
                Ui.PickFile(null);
                Assert.Equal("アップデート中止: ファームウェアアップデートを中止しました。", Ui.MessageBox());
                Ui.WaitClosed(dialog);

                // A second update on the same connection must go through after the cancelled one.
                byte[] firmware = Firmware(2000);
                string path = Sgbl(firmware);
                Ui.Click(Ui.Form, "fwUpdateButton");
                dialog = Ui.WaitDialog("ファームウェアアップデート");
                Ui.PickFile(path);
                WaitUpdated(dialog);
                File.Delete(path);
                Assert.Contains($"firmware received: 2000 bytes, MD5 {Md5(firmware)}", logger.Log);
            }
        }

        [Fact]
        public void UpdateStopsOnABrokenFile()
        {
            Assert.NotNull(Ui.Form);
            // Replacing the header hash makes it disagree with the JSON.
            string path = Sgbl(Firmware(500), jsonMd5: new byte[16]);
            // Opened with no logger connected, since the file is refused before anything is sent.
            DiarogForm dialog = Ui.Open(DialogPageIndex.FwUpdate, "ファームウェアアップデート");
            Ui.PickFile(path);
            Assert.Equal("アップデートエラー: ファイルが破損しています。", Ui.MessageBox());
            Ui.WaitClosed(dialog);
            File.Delete(path);
        }

        [Fact]
        public void BrokenFirmwareIsRecoveredAfterTheModelNumberIsGiven()
        {
            // With --bootloader the logger answers as one with broken firmware, so the connect
            // sequence shows the ファームウェア破損 page.
            using (var logger = new Logger("COM32", "--bootloader"))
            {
                SerialController.PortName = logger.Port;
                DiarogForm dialog = Ui.Open(DialogPageIndex.ConnectionSequence, "接続中...");
                Ui.WaitDialog("ファームウェア破損");
                Ui.Click(dialog, "fwUpdateButton");
                // A model without the 11S- prefix is refused with a message box whose caption is
                // empty.
                Ui.Run(() => Ui.Find<TextBox>(dialog, "serialNumTextBox").Text = "BXE001-01");
                Ui.Click(dialog, "FwUpdateButton");
                Assert.Equal(": 型番は銘板シールにある11S-から始まる文字列です。", Ui.MessageBox());

                byte[] firmware = Firmware(1000);
                string path = Sgbl(firmware);
                Ui.Run(() => Ui.Find<TextBox>(dialog, "serialNumTextBox").Text = "11S-BXE001-01");
                Ui.Click(dialog, "FwUpdateButton");
                Ui.PickFile(path);
                WaitUpdated(dialog);
                File.Delete(path);
                // The model number typed here is kept in MainForm.ModelNumber after the update.
                Assert.Equal("11S-BXE001-01", MainForm.ModelNumber);
                Assert.Contains($"firmware received: 1000 bytes, MD5 {Md5(firmware)}", logger.Log);
            }
        }

        [Fact]
        public void CheckerAcceptsAFileForTheConnectedModel()
        {
            // SgblCheck takes the connected model from these static fields, so no connection is
            // needed.
            MainForm.SerialNumber = "BXE000010A0001";
            MainForm.ModelNumber = "11S-BXE001-01";
            byte[] firmware = Firmware(700);
            string path = Sgbl(firmware);
            // Only the firmware part after the header comes back.
            Assert.Equal(firmware, SgblChecker.SgblCheck(path));
            File.Delete(path);
        }

        [Fact]
        public void CheckerRefusesBrokenOrForeignFiles()
        {
            MainForm.SerialNumber = "BXE000010A0001";
            MainForm.ModelNumber = "11S-BXE001-01";
            byte[] firmware = Firmware(700);
            string Refusal(string path)
            {
                try
                {
                    // Assert.Throws needs exactly Exception, not a subclass; the file is deleted
                    // whether or not the assertion holds.
                    return Assert.Throws<Exception>(() => SgblChecker.SgblCheck(path)).Message;
                }
                finally
                {
                    File.Delete(path);
                }
            }
            const string broken = "ファイルが破損しています。";
            Assert.Equal(broken, Refusal(Sgbl(firmware, jsonMd5: new byte[16])));
            // Flipping the last firmware byte leaves the header and JSON intact but breaks fw_md5.
            string changedFirmware = Sgbl(firmware);
            byte[] file = File.ReadAllBytes(changedFirmware);
            file[file.Length - 1] ^= 0xFF;
            File.WriteAllBytes(changedFirmware, file);
            Assert.Equal(broken, Refusal(changedFirmware));
            // The JSON states 699 bytes while 700 follow.
            Assert.Equal(broken, Refusal(Sgbl(firmware, length: 699)));
            // The closing NUL becomes a space, and since the JSON's MD5 is recomputed, only the
            // missing terminator is wrong.
            Assert.Equal(broken, Refusal(Sgbl(firmware, changeJson: json => json.Take(json.Length - 1).Concat(new[] { (byte)' ' }).ToArray())));
            // Product names that differ are refused before the model is checked.
            Assert.Equal("この製品のファームウェアではありません。", Refusal(Sgbl(firmware, product: "Other")));
            Assert.Equal("対象バージョンのファームウェアではありません。\n対応したファームウェアを入手してください。", Refusal(Sgbl(firmware, model: "BXE002-01")));
            // A model that only begins the connected one, or an empty model name, is not this model.
            Assert.Equal("対象バージョンのファームウェアではありません。\n対応したファームウェアを入手してください。", Refusal(Sgbl(firmware, model: "BXE001-0")));
            Assert.Equal("この製品のファームウェアではありません。", Refusal(Sgbl(firmware, model: "")));
            // The contents are valid; only the file name, which does not end in .sgbl, is wrong.
            Assert.Equal("ファイルの形式が間違っています。", Refusal(Sgbl(firmware, name: "fw.bin")));
        }
    }
}

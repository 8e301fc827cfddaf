/*
 * Checks an .sgbl update file and returns only its firmware bytes. The file is read as a 4-byte
 * length header, a 16-byte MD5 of the JSON section, a JSON section of that length, and then the
 * firmware up to end of file. The JSON hash, its trailing zero byte, and the firmware length and
 * MD5 recorded in the JSON are checked in turn. After that, MainForm's model and serial numbers
 * are matched against the JSON's adaptable list. Every failure throws a plain Exception with a
 * Japanese message, and the parsed parts stay in static fields after the call.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace assistant_tool_v2
{
    class SgblChecker
    {
        private static byte[] UpDateFile;

        private static int JsonLength;

        private static string JsonMd5;

        private const int JsonHeaderLength = 4;

        private const int JsonMd5Length = 16;

        public static byte[] SgblCheck(string filePath)
        {
            if (!filePath.EndsWith(".sgbl"))//ファイル拡張子確認
            {
                throw new Exception("ファイルの形式が間違っています。");
            }

            UpDateFile = File.ReadAllBytes(filePath);//ファイル読み込み

            byte[] Bytes = new byte[JsonHeaderLength];//バイト列の作成

            Array.Copy(UpDateFile, 0, Bytes, 0, JsonHeaderLength);//ヘッダの情報を取り出し
            // BitConverter uses the machine's byte order; on little-endian, header bytes 0A 01 00
            // 00 give a JSON length of 266.
            JsonLength = BitConverter.ToInt32(Bytes, 0);//jsonの長さに加工

            Bytes = new byte[JsonMd5Length];//バイト列の作成

            Array.Copy(UpDateFile, JsonHeaderLength, Bytes, 0, JsonMd5Length);//md5情報の取り出し
            // BitConverter hex is uppercase, 32 characters once dashes are removed, which matches
            // the computed hash built the same way.
            JsonMd5 = BitConverter.ToString(Bytes).Replace("-", "");//Stringに変換

            Bytes = new byte[JsonLength];//バイト列の作成

            Array.Copy(UpDateFile, JsonHeaderLength + JsonMd5Length, Bytes, 0, JsonLength);//Json情報の取り出し

            //md5チェック
            var hash = new MD5CryptoServiceProvider();
            var md5String = BitConverter.ToString(hash.ComputeHash(Bytes)).Replace("-", "");
            hash.Clear();

            if (!md5String.Equals(JsonMd5))//破損チェック
            {
                throw new Exception("ファイルが破損しています。");
            }

            //json部分以降のファームウェアを取り出し、フォーマットのファイル末端チェック
            var firmware = new byte[UpDateFile.Length - (JsonHeaderLength + JsonMd5Length + JsonLength)];

            // Firmware starts at offset 20 plus the JSON length, so a length of 266 puts it at
            // byte 286.
            Array.Copy(UpDateFile, JsonHeaderLength + JsonMd5Length + JsonLength, firmware, 0, UpDateFile.Length - (JsonHeaderLength + JsonMd5Length + JsonLength));
            // The JSON section's last byte must be zero.
            if (Bytes[Bytes.Length - 1] != 0x00)
            {
                throw new Exception("ファイルが破損しています。");
            }

            FwJson json;

            using (var ms = new MemoryStream(Bytes))//デシリアライズ
            {
                json = (FwJson)new DataContractJsonSerializer(typeof(FwJson)).ReadObject(ms);
            }

            //サイズ・md5が正しいかを確認
            if (firmware.Length != json.fw_length)
            {
                throw new Exception("ファイルが破損しています。");
            }

            using (var md5 = new MD5CryptoServiceProvider())
            {
                // The computed hash is lowercased and compared case-sensitively, so fw_md5 in the
                // JSON must be lowercase hex.
                if (BitConverter.ToString(md5.ComputeHash(firmware)).Replace("-", "").ToLower() != json.fw_md5)
                {
                    throw new Exception("ファイルが破損しています。");
                }
            }

            //対象製品かを確認
            var devicModel = MainForm.ModelNumber.Replace("\r", "");

            //製品がBlueXtenderかを判断
            if (MainForm.SerialNumber != null)
            {
                // The pattern is unanchored, so "BXE" may appear anywhere in the serial number.
                if (!Regex.IsMatch(MainForm.SerialNumber, "BXE.*"))
                {
                    throw new Exception("この製品のファームウェアではありません。");
                }

                //BlueXtenderならjsonファイル内の製品情報がBlueXtenderであることを判断
                if (json.product != "BlueXtender")
                {
                    throw new Exception("この製品のファームウェアではありません。");
                }

                //11Sのモデルを判別できるようにする
                devicModel = devicModel.Replace("11S-", "");
            }

            //対象モデルかを判断
            // A model number typed in without a serial number still carries "11S-".
            if (json.adaptable.Contains(devicModel) || json.adaptable.Contains(devicModel.Replace("11S-", "")))
                return firmware;//成功

            //エラーコード作成
            if (json.adaptable.First().Contains("COK"))
            {
                // When nothing matches, only the first adaptable entry chooses the message, and
                // First throws InvalidOperationException if the list is empty.
                throw new Exception("対象バージョンのファームウェアではありません。\n対応したファームウェアを入手してください。");//IMT-0000COAのケース
            }

            if (json.adaptable.First().Contains("BXE"))
            {
                throw new Exception("対象バージョンのファームウェアではありません。\n対応したファームウェアを入手してください。");//IMT-0000G0のケース
            }

            if (json.adaptable.First().Contains("POK"))
            {
                // This message says the file is for the parent unit while the target is a child
                // unit.
                throw new Exception("親機のファームウェアが選択されています。");//対象製品が子機、アップデートファイルが親機のケース
            }

            throw new Exception("この製品のファームウェアではありません。");
        }
    }

    /// <summary>
    /// Holds the JSON section, with each property bound to the JSON key of the same name; SgblCheck
    /// reads product, adaptable, fw_md5 and fw_length.
    /// </summary>
    [DataContract]
    class FwJson
    {
        [DataMember(Name = "product")]
        public string product { get; set; }

        [DataMember(Name = "fw_version")]
        public FwVersion fw_version { get; set; }

        [DataMember(Name = "date")]
        public string date { get; set; }

        [DataMember(Name = "fw_type")]
        public string fw_type { get; set; }

        [DataMember(Name = "adaptable")]
        public string[] adaptable { get; set; }

        [DataMember(Name = "fw_md5")]
        public string fw_md5 { get; set; }

        [DataMember(Name = "fw_length")]
        public int fw_length { get; set; }
    }

    /// <summary>
    /// Holds the nested fw_version object as major and minor integers.
    /// </summary>
    [DataContract]
    class FwVersion
    {
        [DataMember(Name = "major")]
        public int major { get; set; }

        [DataMember(Name = "minor")]
        public int minor { get; set; }
    }
}

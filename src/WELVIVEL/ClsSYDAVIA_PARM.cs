using System;
using System.Text;
using System.Reflection;
using System.Xml;
using System.IO;
using Microsoft.WindowsMobile.Status;

namespace WELVIVEL
{
    public class ClsSYDAVIA_PARM
    {
        /*
         * 発信開始時のバイブ機能 Start
         */
        public int hassin_start_btime = 100;
        public int hassin_start_bkaisu = 2;
        /*
         * 発信開始時のバイブ機能 End
         */

        /*
         * 発信待受バイブ/画面消去機能 Start
         */
        // Willcom宛のバイブパターン値XMLデータ
        public bool ToWillcom_Vib_OnOff = true;
        public int ToWillcom_Vib_Time = 150;
        // Willcom宛の画面切断XMLデータ
        public bool ToWillcom_Off_OnOff = true;
        public int ToWillcom_Off_Time = 160;
        // Willcom以外宛のバイブパターン値XMLデータ
        public bool ToNotWillcom_Vib_OnOff = true;
        public int ToNotWillcom_Vib_Time = 570;
        // Willcom以外宛の画面切断XMLデータ
        public bool ToNotWillcom_Off_OnOff = true;
        public int ToNotWillcom_Off_Time = 590;

        /*
         * 発信待受バイブ/画面消去機能 End
         */

        /*
         * 通話バイブパターン監視機能 Start
         */
        public bool Vib_Watch_OnOff = true;
        public string Vib_Value = "v3w3apw3r";
        /*
         * 通話バイブパターン監視機能 End
         */

        /*
         * 絵文字監視機能 Start
         */
        public bool emoji_Watch_OnOff = true;
        /*
         * 絵文字監視機能 End
         */

        /*
         * ログ機能 Start
         */
        public bool log_OnOff = true;
        public string log_Value = "\\WelviVel.log";
        /*
         * ログ機能 End
         */

        /*
         * SIP光機能 Start
         */
        public bool sip_guid_OnOff = true;
        public Guid sip_guid = System.Guid.Empty;
        /*
         * SIP光機能 End
         */

        /*
         * 設定ファイル Start
         */
        private string configFilePath = GetCurrentDirectory() + "\\HWZWRO_config.xml";
        
        public void ReadConfigFile()
        {
            if (!File.Exists(configFilePath))
                return;

            // Reading is strictly positional: each element must appear in exactly the order
            // WriteConfigFile emits it, so adding or reordering a setting means changing both
            // methods the same way.
            StreamReader reader = new StreamReader(configFilePath, Encoding.Unicode);
            using (XmlTextReader xmlReader = new XmlTextReader(reader))
            {
                // Any parse failure stops reading at that element; fields assigned before it keep
                // the file's values and the rest keep their defaults, so a damaged file can leave
                // a mix of both.
                try
                {
                    xmlReader.WhitespaceHandling = WhitespaceHandling.Significant;
                    // With no resolver, external DTDs and entities in the file are not fetched.
                    xmlReader.XmlResolver = null;

                    // Skips the XML declaration and any leading whitespace or comments so
                    // ReadStartElement sees the root.
                    xmlReader.MoveToContent();
                    xmlReader.ReadStartElement("configuration");

                    // ReadElementContentAsBoolean accepts only XML Schema booleans ("true",
                    // "false", "1", "0"), which is why the writer lowercases bool.ToString().
                    ToWillcom_Vib_OnOff = xmlReader.ReadElementContentAsBoolean("Willcom宛通話バイブONOFF", "");
                    ToWillcom_Vib_Time = xmlReader.ReadElementContentAsInt("Willcom宛通話バイブTime", "");
                    ToWillcom_Off_OnOff = xmlReader.ReadElementContentAsBoolean("Willcom宛通話切断ONOFF", "");
                    ToWillcom_Off_Time = xmlReader.ReadElementContentAsInt("Willcom宛通話切断Time", "");
                    ToNotWillcom_Vib_OnOff = xmlReader.ReadElementContentAsBoolean("Willcom以外宛通話バイブONOFF", "");
                    ToNotWillcom_Vib_Time = xmlReader.ReadElementContentAsInt("Willcom以外宛通話バイブTime", "");
                    ToNotWillcom_Off_OnOff = xmlReader.ReadElementContentAsBoolean("Willcom以外宛通話切断ONOFF", "");
                    ToNotWillcom_Off_Time = xmlReader.ReadElementContentAsInt("Willcom以外宛通話切断Time", "");

                    Vib_Watch_OnOff = xmlReader.ReadElementContentAsBoolean("通話バイブパターン監視ONOFF", "");
                    // An empty element reads as an empty string rather than keeping the default.
                    Vib_Value = xmlReader.ReadElementString("通話バイブパターン");

                    sip_guid_OnOff = xmlReader.ReadElementContentAsBoolean("SIP変更ONOFF", "");
                    // The Guid constructor throws on an empty or malformed value, which ends
                    // reading here and leaves the emoji, log and call-start vibration settings at
                    // their defaults.
                    sip_guid = new Guid(xmlReader.ReadElementString("SIP変更"));

                    emoji_Watch_OnOff = xmlReader.ReadElementContentAsBoolean("絵文字監視ONOFF", "");

                    log_OnOff = xmlReader.ReadElementContentAsBoolean("ログ出力ONOFF", "");
                    log_Value = xmlReader.ReadElementString("ログ出力先");

                    // The call-start vibration values come last in the file even though their
                    // fields are declared first; the order here, not the declaration order, is the
                    // file format.
                    hassin_start_btime = xmlReader.ReadElementContentAsInt("発信開始バイブ時間", "");
                    hassin_start_bkaisu = xmlReader.ReadElementContentAsInt("発信開始バイブ回数", "");

                    xmlReader.ReadEndElement();
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    // Also disposes the wrapped StreamReader, so the file handle is released even
                    // after a parse error.
                    xmlReader.Close();
                }
            }
        }

        public void WriteConfigFile()
        {
            // 「UTF-16」でXMLを出力する
            using (XmlTextWriter writer = new XmlTextWriter(configFilePath, Encoding.Unicode))
            {
                // 自動でフォーマットするようにする
                writer.Formatting = Formatting.Indented;
                // インデント文字を２つのスペースにする
                writer.Indentation = 2;
                try
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("configuration");

                    // bool.ToString() gives "True"/"False", which the schema boolean reader
                    // rejects; the lowercase form reads back.
                    writer.WriteElementString("Willcom宛通話バイブONOFF",ToWillcom_Vib_OnOff.ToString().ToLower());
                    writer.WriteElementString("Willcom宛通話バイブTime", ToWillcom_Vib_Time.ToString());
                    writer.WriteElementString("Willcom宛通話切断ONOFF", ToWillcom_Off_OnOff.ToString().ToLower());
                    writer.WriteElementString("Willcom宛通話切断Time", ToWillcom_Off_Time.ToString());
                    writer.WriteElementString("Willcom以外宛通話バイブONOFF", ToNotWillcom_Vib_OnOff.ToString().ToLower());
                    writer.WriteElementString("Willcom以外宛通話バイブTime", ToNotWillcom_Vib_Time.ToString());
                    writer.WriteElementString("Willcom以外宛通話切断ONOFF", ToNotWillcom_Off_OnOff.ToString().ToLower());
                    writer.WriteElementString("Willcom以外宛通話切断Time", ToNotWillcom_Off_Time.ToString());

                    writer.WriteElementString("通話バイブパターン監視ONOFF", Vib_Watch_OnOff.ToString().ToLower());
                    writer.WriteElementString("通話バイブパターン", Vib_Value);

                    writer.WriteElementString("SIP変更ONOFF", sip_guid_OnOff.ToString().ToLower());
                    // Written in the default dashed form, which the Guid constructor in
                    // ReadConfigFile parses back.
                    writer.WriteElementString("SIP変更", sip_guid.ToString());

                    writer.WriteElementString("絵文字監視ONOFF", emoji_Watch_OnOff.ToString().ToLower());

                    writer.WriteElementString("ログ出力ONOFF", log_OnOff.ToString().ToLower());
                    writer.WriteElementString("ログ出力先", log_Value);

                    writer.WriteElementString("発信開始バイブ時間", hassin_start_btime.ToString());
                    writer.WriteElementString("発信開始バイブ回数", hassin_start_bkaisu.ToString());

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    // Flush before Close so buffered output reaches the file while the try still
                    // reports write errors.
                    writer.Flush();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("設定ファイルを保存できませんでした");
                }
                finally
                {
                    writer.Close();
                }
            }
        }
        /*
         * 設定ファイル End
         */

        public static string GetCurrentDirectory()
        {
            //exeファイルのパスを取得
            string myPath =
                Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
            //FileInfoオブジェクトを作成
            FileInfo fi = new FileInfo(myPath);

            // The config path is built from this once per instance, so the settings file always
            // sits beside the executable regardless of the process working directory.
            return fi.DirectoryName;
        }

    }

}

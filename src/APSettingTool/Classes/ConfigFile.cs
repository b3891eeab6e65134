/*
 * Loads the key=value ini file beside the executable into one shared instance and exposes its
 * values as typed public fields. The constructor reads all lines into memory and Apply parses them
 * into the fields. UpdateConfigFile edits the line for one key, re-parses, then rewrites the whole
 * file, and puts the old lines and fields back if either step throws.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace APSettingTool
{
    /// <summary>
    /// 設定(ini)ファイルクラス
    /// exe と同じフォルダの ini ファイル（key=value の行）を読み書きする
    /// </summary>
    internal class ConfigFile
    {
        /// <summary>
        /// Built on first use of the class; if the file is missing or lacks a key that Apply reads,
        /// the type initializer throws and every later use of the class throws too.
        /// </summary>
        public static readonly ConfigFile Instance = new ConfigFile();

        private readonly string filename;
        private readonly List<string> lines;

        public int SettingGetWait;      //設定取得の待ち時間[ms]
        public int ThreadNum;           //転送スレッド数
        public int Apinfoitemcount;     //AP情報CSVのフィールド数
        public int Zequoitwmcount;      //ZEQUOスキャンCSVのフィールド数
        public string SpecialFile;      //臨時モードファイル
        public string RestoreFile;      //復帰ファイル
        public Constant.MODEKIND Mode;  //モード

        private ConfigFile()
        {
            filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Resources.CONFIG_FILENAME);
            lines = new List<string>(File.ReadAllLines(filename));
            Apply();
        }

        /// <summary>
        /// ini ファイルの key を value に更新する
        /// </summary>
        /// <returns>成功時は ""、失敗時はエラーメッセージ</returns>
        public string UpdateConfigFile(string key, string value)
        {
            List<string> before = new List<string>(lines);
            try
            {
                int i = lines.FindIndex(line => line.StartsWith(key + "="));
                if (i >= 0)
                {
                    lines[i] = key + "=" + value;
                }
                else
                {
                    lines.Add(key + "=" + value);
                }
                //反映できる値だけを書き込む
                Apply();
                // Reached only after Apply has succeeded, so a value that fails to parse never
                // reaches the file; for example ThreadNum=x makes int.Parse throw first.
                File.WriteAllLines(filename, lines);
            }
            catch (Exception ex)
            {
                //失敗したら元の行と項目に戻す
                lines.Clear();
                lines.AddRange(before);
                // Re-parsing the restored lines also resets any fields that the partial Apply or a
                // failed write left holding the new value.
                Apply();
                return ex.Message;
            }
            return "";
        }

        //読み込んだ行を各項目に反映する
        private void Apply()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    // Keys and values are trimmed; lines with no '=' or with '=' first are
                    // skipped, and a repeated key keeps its last value.
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            SettingGetWait = int.Parse(values["SettingGetWait"]);
            ThreadNum = int.Parse(values["ThreadNum"]);
            Apinfoitemcount = int.Parse(values["Apinfoitemcount"]);
            Zequoitwmcount = int.Parse(values["Zequoitwmcount"]);
            SpecialFile = values["SpecialFile"];
            RestoreFile = values["RestoreFile"];
            // Only the exact text 1 gives SPMODE; any other value gives NORMAL.
            Mode = values["SpecialMode"] == "1" ? Constant.MODEKIND.SPMODE : Constant.MODEKIND.NORMAL;
        }
    }
}

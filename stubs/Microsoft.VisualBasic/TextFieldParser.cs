// 代替実装（スタブ）: Debian の Mono には Microsoft.VisualBasic の実装が無いため、
// Form_Main の CSV読込 が呼ぶ TextFieldParser のメンバーだけを持つ小さな区切り文字パーサー。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic.FileIO
{
    /// <summary>
    /// フィールドの種類
    /// </summary>
    public enum FieldType
    {
        Delimited
    }

    /// <summary>
    /// 区切り文字で区切られたテキストファイルを1行ずつフィールドに分けて読む
    /// </summary>
    public class TextFieldParser : IDisposable
    {
        private StreamReader reader;
        private string nextLine;
        private string[] delimiters = new string[0];

        public TextFieldParser(string path, Encoding defaultEncoding)
        {
            reader = new StreamReader(path, defaultEncoding);
            ReadNextLine();
        }

        public FieldType TextFieldType { get; set; }

        /// <summary>
        /// 空行を除いて、読む行が残っていなければ true
        /// </summary>
        public bool EndOfData
        {
            get { return nextLine == null; }
        }

        public void SetDelimiters(params string[] delimiters)
        {
            this.delimiters = delimiters;
        }

        /// <summary>
        /// 次の行をフィールドに分けて返す。解析できない行は読み飛ばした上で例外を投げる
        /// </summary>
        public string[] ReadFields()
        {
            string line = nextLine;
            if (line == null)
            {
                return null;
            }
            ReadNextLine();

            List<string> fields = new List<string>();
            int pos = 0;
            while (true)
            {
                int length;
                int start = pos;
                while (pos < line.Length && char.IsWhiteSpace(line[pos]))
                {
                    pos++;
                }
                if (pos < line.Length && line[pos] == '"')
                {
                    //"で括られたフィールド（""は"1文字）
                    StringBuilder sb = new StringBuilder();
                    pos++;
                    while (true)
                    {
                        int quote = line.IndexOf('"', pos);
                        if (quote < 0)
                        {
                            // The library's parser carries a quoted field across line breaks by
                            // reading further lines, but this stub throws once the current line
                            // has no closing quote, and that line has already been consumed.
                            throw new FormatException("閉じる\"がありません: " + line);
                        }
                        sb.Append(line, pos, quote - pos);
                        pos = quote + 1;
                        if (pos < line.Length && line[pos] == '"')
                        {
                            sb.Append('"');
                            pos++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    while (pos < line.Length && char.IsWhiteSpace(line[pos]))
                    {
                        pos++;
                    }
                    fields.Add(sb.ToString());
                    if (pos == line.Length)
                    {
                        break;
                    }
                    if (FindDelimiter(line, pos, out length) != pos)
                    {
                        // Malformed lines raise FormatException here, while the library raises
                        // MalformedLineException, so a catch written for the library type will not
                        // see these.
                        throw new FormatException("\"の後に区切り文字がありません: " + line);
                    }
                    pos += length;
                }
                else
                {
                    int end = FindDelimiter(line, start, out length);
                    if (end < 0)
                    {
                        fields.Add(line.Substring(start).Trim());
                        break;
                    }
                    fields.Add(line.Substring(start, end - start).Trim());
                    pos = end + length;
                }
            }
            return fields.ToArray();
        }

        public void Close()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        //空行を飛ばして次の行を先読みする
        private void ReadNextLine()
        {
            do
            {
                nextLine = reader.ReadLine();
            } while (nextLine != null && nextLine.Trim().Length == 0);
        }

        //最も手前にある区切り文字の位置（無ければ -1）
        private int FindDelimiter(string line, int from, out int length)
        {
            int found = -1;
            length = 0;
            foreach (string delimiter in delimiters)
            {
                int i = line.IndexOf(delimiter, from, StringComparison.Ordinal);
                if (i >= 0 && (found < 0 || i < found))
                {
                    found = i;
                    length = delimiter.Length;
                }
            }
            return found;
        }
    }
}

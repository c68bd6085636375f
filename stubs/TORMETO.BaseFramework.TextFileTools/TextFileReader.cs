// Stand-in for the maker's TORMETO.BaseFramework assembly (TextFileTools): reads a comma-separated
// text file row by row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// カンマ区切りのテキストファイルを1行ずつ読みます。
    /// 項目は引用符（"）で囲めます。囲んだ項目の中ではカンマ・改行も文字として扱い、"" は " 1文字です。
    /// 空の行は読み飛ばします。
    /// </summary>
    public class TextFileReader : IDisposable
    {
        private readonly TextReader m_Reader;

        /// <summary>
        /// 読み込み元から作ります。
        /// </summary>
        public TextFileReader(TextReader reader)
        {
            this.m_Reader = reader;
            this.Items = new List<TextItem>();
        }

        /// <summary>
        /// ファイルを指定の文字コードで開きます。
        /// </summary>
        public TextFileReader(string path, Encoding encoding)
            : this(new StreamReader(path, encoding))
        {
        }

        /// <summary>直前に読んだ行の項目。</summary>
        public List<TextItem> Items { get; private set; }

        /// <summary>最後に起きたエラー。エラーが無ければ null。</summary>
        public TextFileError LastError { get; private set; }

        /// <summary>
        /// 次の行を読み、<see cref="Items"/> に入れます。
        /// </summary>
        /// <returns>行を読めたら true。ファイルの終わりかエラーのときは false（エラーは <see cref="LastError"/>）。</returns>
        public bool ReadLine()
        {
            this.Items = new List<TextItem>();
            if (this.LastError != null)
            {
                return false;
            }
            try
            {
                string line;
                do
                {
                    line = this.m_Reader.ReadLine();
                    if (line == null)
                    {
                        return false;
                    }
                }
                while (line.Length == 0);

                StringBuilder field = new StringBuilder();
                bool quoted = false;
                int i = 0;
                while (true)
                {
                    if (i >= line.Length)
                    {
                        if (!quoted)
                        {
                            break;
                        }
                        // 囲みの中の改行：次の行に続く。
                        string next = this.m_Reader.ReadLine();
                        if (next == null)
                        {
                            this.LastError = new TextFileError { ErrorMessage = "引用符が閉じられていません。" };
                            this.Items = new List<TextItem>();
                            return false;
                        }
                        field.Append(Environment.NewLine);
                        line = next;
                        i = 0;
                        continue;
                    }
                    char c = line[i];
                    if (quoted)
                    {
                        if (c == '"')
                        {
                            if (i + 1 < line.Length && line[i + 1] == '"')
                            {
                                field.Append('"');
                                i++;
                            }
                            else
                            {
                                quoted = false;
                            }
                        }
                        else
                        {
                            field.Append(c);
                        }
                    }
                    else if (c == '"')
                    {
                        quoted = true;
                    }
                    else if (c == ',')
                    {
                        this.Items.Add(new TextItem(field.ToString()));
                        field.Clear();
                    }
                    else
                    {
                        field.Append(c);
                    }
                    i++;
                }
                this.Items.Add(new TextItem(field.ToString()));
                return true;
            }
            catch (IOException ex)
            {
                this.LastError = new TextFileError { ErrorMessage = ex.Message };
                this.Items = new List<TextItem>();
                return false;
            }
        }

        /// <summary>
        /// 読み込み元を閉じます。
        /// </summary>
        public void Dispose()
        {
            this.m_Reader.Dispose();
        }
    }
}

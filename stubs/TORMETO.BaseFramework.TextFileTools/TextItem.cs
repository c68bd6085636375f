// Stand-in for the maker's TORMETO.BaseFramework assembly (TextFileTools): one field of a text file row.
namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// テキストファイルの1行の項目ひとつ。
    /// </summary>
    public class TextItem
    {
        /// <summary>
        /// 項目を作ります。
        /// </summary>
        public TextItem(string text)
        {
            this.Text = text;
        }

        /// <summary>項目の文字列（囲みの引用符は除いたもの）。</summary>
        public string Text { get; private set; }
    }
}

// Stand-in for the maker's TORMETO.ClientTemplates.OutputClients assembly: OutputConditionEx, the
// saved output condition of a document: which output kinds are offered and the method and option
// chosen last time.
using TORMETO.BaseFramework;

namespace TORMETO.ClientTemplates.OutputClients
{
    /// <summary>
    /// 出力条件です。
    /// </summary>
    public class OutputConditionEx
    {
        /// <summary>PDF出力を表示するかどうかを取得または設定します。</summary>
        public bool PdfVisible { get; set; } = true;

        /// <summary>Excel出力を表示するかどうかを取得または設定します。</summary>
        public bool ExcelVisible { get; set; } = true;

        /// <summary>テキストファイル出力を表示するかどうかを取得または設定します。</summary>
        public bool TextFileVisible { get; set; } = true;

        /// <summary>前回選んだ出力方法を取得または設定します。</summary>
        public OutputMethodType OutputMethod { get; set; } = OutputMethodType.Preview;

        /// <summary>前回選んだ出力オプションの位置を取得または設定します。</summary>
        public int OptionSelectedIndex { get; set; }
    }
}

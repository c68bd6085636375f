// Stand-in for the maker's TORMETO.UITools assembly: OutputDocumentHeader, the header of one output
// job (where it goes).
using TORMETO.BaseFramework;

namespace TORMETO.UITools
{
    /// <summary>
    /// 出力する文書の見出し情報です。
    /// </summary>
    public class OutputDocumentHeader
    {
        /// <summary>出力先を取得または設定します。</summary>
        public OutputType OutputType { get; set; } = OutputType.Printer;
    }
}

// Stand-in for the maker's TORMETO.BaseFramework assembly: where an output goes.
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 出力先。
    /// </summary>
    public enum OutputType
    {
        /// <summary>プレビュー</summary>
        Preview = 0,

        /// <summary>プリンタ</summary>
        Printer = 1,

        /// <summary>ファイル</summary>
        File = 2,

        /// <summary>PDF</summary>
        Pdf = 3,

        /// <summary>CSVファイル</summary>
        CsvFile = 4,
    }
}

// Stand-in for the maker's TORMETO.OutputTools assembly: the band an output item belongs to.
namespace TORMETO.OutputTools
{
    /// <summary>出力項目の区分</summary>
    public enum OutputClass
    {
        /// <summary>ヘッダー（伝票全体の項目）</summary>
        Header = 0,
        /// <summary>明細（出力行の項目）</summary>
        Detail = 1,
    }
}

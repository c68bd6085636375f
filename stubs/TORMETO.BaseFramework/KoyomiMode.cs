// Stand-in for the maker's TORMETO.BaseFramework assembly: the calendar used to print years.
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 暦（年の表示方法）。
    /// </summary>
    public enum KoyomiMode
    {
        /// <summary>西暦</summary>
        Seireki = 0,

        /// <summary>和暦</summary>
        Wareki = 1,
    }
}

// Stand-in for the maker's TORMETO.OutputTools assembly: the data type of an output item, which decides how
// its format string is applied.
namespace TORMETO.OutputTools
{
    /// <summary>出力項目のデータ型</summary>
    public enum DataType
    {
        /// <summary>文字列</summary>
        String = 0,
        /// <summary>数値（数量・番号など）</summary>
        Int,
        /// <summary>金額（単価・金額）</summary>
        Money,
        /// <summary>日付</summary>
        DateTime,
        /// <summary>列挙値</summary>
        Enum,
        /// <summary>時刻</summary>
        Time,
    }
}

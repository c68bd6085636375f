// Stand-in for the maker's TORMETO.OutputTools assembly: the kind of an output item of a design layout.
namespace TORMETO.OutputTools
{
    /// <summary>出力項目の種類</summary>
    public enum OutputItemType
    {
        /// <summary>データを印字する項目</summary>
        Text = 0,
        /// <summary>固定文字（FixText をそのまま印字）</summary>
        FixText,
        /// <summary>線</summary>
        Line,
        /// <summary>逆向きの斜線</summary>
        ReverseLine,
        /// <summary>矩形</summary>
        Box,
        /// <summary>画像</summary>
        Image,
        /// <summary>バーコード</summary>
        BarCode,
        /// <summary>角罫</summary>
        SquareRectangleRule,
        /// <summary>縦罫</summary>
        VerticalRule,
        /// <summary>年月日のゼロ制御</summary>
        YearMonthDayZeroControl,
    }
}

// Stand-in for the maker's TORMETO.OutputTools assembly: the horizontal alignment of an output item's text.
namespace TORMETO.OutputTools
{
    /// <summary>文字列の配置</summary>
    public enum TormetoStringAlignment
    {
        /// <summary>左寄せ</summary>
        Left = 0,
        /// <summary>右寄せ</summary>
        Right = 2,
    }
}

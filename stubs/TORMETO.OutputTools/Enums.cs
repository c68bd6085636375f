// Stand-in for the maker's TORMETO.OutputTools assembly: the engine's single-spelling enums.
using System;

namespace TORMETO.OutputTools
{
    /// <summary>項目の枠線</summary>
    public enum LineStyle
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>枠線（項目のペンで描く）</summary>
        Frame,
        /// <summary>細線</summary>
        ThinLine,
    }

    /// <summary>表示桁数を超えたときの動作</summary>
    public enum LengthOverAction
    {
        /// <summary>後ろを切り捨てる</summary>
        Tail = 0,
        /// <summary>縮小して収める</summary>
        AutoAdjust,
    }

    /// <summary>イメージの大きさ</summary>
    public enum ImageSizeMode
    {
        /// <summary>枠に合わせて伸縮する</summary>
        Stretch = 0,
        /// <summary>縦横比を保って枠に収める</summary>
        AutoSize,
    }

    /// <summary>角丸め</summary>
    [Flags]
    public enum RoundRectFlags
    {
        /// <summary>なし</summary>
        None = 0,
    }

    /// <summary>ページの自動サイズ</summary>
    public enum AutoSizeStyle
    {
        /// <summary>しない</summary>
        None = 0,
    }
}

/*
 * Shared enums and one event delegate for the format client: confirmation kinds, data version
 * levels, bit flags for how a data value is printed, and option lists for date style, decimal
 * places, detail grouping and hatch patterns. Members marked with FreeFormatEnumConverter carry
 * the Japanese text attached to each value, and the hatch list for layout items extends the plain
 * hatch list with framed variants.
 */
using System;

namespace TORMETO.Kon.Client.Format
{
    internal delegate void ColorSelectedEventHandler(object sender, ColorSelectedEventArgs e);

    internal enum ConfirmMessageType
    {
        Exit = 0,
        Close = 1,
        Change = 2,
    }

    /// <summary>
    /// Several members are not single bits, so they overlap the low flags: PrintZero (22) holds the
    /// bits of FormatComma (2) and FourDecimal (4), so a bitwise test for either of those is also
    /// true for PrintZero.
    /// </summary>
    [Flags]
    public enum DataTypeFlag
    {
        None = 0,
        FillZero = 1,
        FormatComma = 2,
        FourDecimal = 4,
        PrintDecimal = 8,
        PrintZero = 22,
        PrintYen = 50,
        Text = 100,
        Date = 296,
        FixText = 598,
        Rate = 1298,
    }

    internal enum DataVersion
    {
        Undefined = 0,
        Seven = 1,
        SevenVersion2Revision4 = 2,
        EightVersion1 = 3,
        EightVersion2 = 4,
        NineVersion2 = 5,
        KonX = 6,
        KonDX = 7,
    }

    public enum DateStyle
    {
        [FreeFormatEnumConverter("なし")]
        None = 0,
        [FreeFormatEnumConverter("年月日")]
        Japan = 1,
        [FreeFormatEnumConverter(". (ピリオド)")]
        Period = 2,
        [FreeFormatEnumConverter("/ (スラッシュ)")]
        Slash = 3,
        [FreeFormatEnumConverter("- (ハイフン)")]
        Hyphen = 4,
    }

    public enum DecimalPoint
    {
        [FreeFormatEnumConverter("なし")]
        None = 0,
        [FreeFormatEnumConverter("１桁")]
        One = 1,
        [FreeFormatEnumConverter("２桁")]
        Two = 2,
        [FreeFormatEnumConverter("３桁")]
        Three = 3,
        [FreeFormatEnumConverter("４桁")]
        Four = 4,
        [FreeFormatEnumConverter("データに合わせる")]
        FixData = 5,
    }

    public enum DetailClass
    {
        Partner = 0,
        Date = 1,
    }

    public enum HatchStyleBox
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        ForwardDiagonal = 3,
        BackwardDiagonal = 4,
        Cross = 5,
        DiagonalCross = 6,
    }

    /// <summary>
    /// Values 1 to 6 name the same patterns as HatchStyleBox with the same numbers. Value 7 is
    /// frame only, and each framed pattern is its unframed value plus 7; for example, FramedCross
    /// 12 is Cross 5 plus 7.
    /// </summary>
    public enum HatchStyleRayoutItem
    {
        [FreeFormatEnumConverter("なし")]
        None = 0,
        [FreeFormatEnumConverter("枠なし＋横線")]
        Horizontal = 1,
        [FreeFormatEnumConverter("枠なし＋縦線")]
        Vertical = 2,
        [FreeFormatEnumConverter("枠なし＋斜線(＼)")]
        ForwardDiagonal = 3,
        [FreeFormatEnumConverter("枠なし＋斜線(／)")]
        BackwardDiagonal = 4,
        [FreeFormatEnumConverter("枠なし＋格子(十字)")]
        Cross = 5,
        [FreeFormatEnumConverter("枠なし＋格子(斜め)")]
        DiagonalCross = 6,
        [FreeFormatEnumConverter("枠のみ")]
        Framed = 7,
        [FreeFormatEnumConverter("枠あり＋横線")]
        FramedHorizontal = 8,
        [FreeFormatEnumConverter("枠あり＋縦線")]
        FramedVertical = 9,
        [FreeFormatEnumConverter("枠あり＋斜線(＼)")]
        FramedForwardDiagonal = 10,
        [FreeFormatEnumConverter("枠あり＋斜線(／)")]
        FramedBackwardDiagonal = 11,
        [FreeFormatEnumConverter("枠あり＋格子(十字)")]
        FramedCross = 12,
        [FreeFormatEnumConverter("枠あり＋格子(斜め)")]
        FramedDiagonalCross = 13,
    }
}

/*
 * Produces the edit masks, sample texts and pixel sizes used to lay out and print report-form text
 * items. The class is static and has no fields, so every method works only from its arguments and
 * the item objects passed in. Most per-item methods call GetModuleType and then hand the item,
 * cast to its module subtype, to the matching module helper; unknown modules give an empty string
 * or 0. Numeric masks start as a run of Z (blank-padded digit) or 9 (zero-filled digit) characters
 * from the item's digit count, then go through fill-zero, the module formatter and an optional yen
 * prefix, while FormatStringNumber applies FormatDecimalPoint before FormatPrintComma. Form
 * numbers fold their 400, 700 and 1000 offsets back to a base number, and widths and heights come
 * from a font-size index mapped to points and converted through UnitConverter.
 */
using System;
using System.Text;
using System.Linq;
using System.Drawing;
using TORMETO.Kon.ClTools;
using TORMETO.BaseFramework;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;
using TORMETO.Kon.Client.Format.HR500;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;

namespace TORMETO.Kon.Client.Format
{
    internal static partial class ItemTools
    {
        /// <summary>
        ///  責任	：指定した桁数分の項目幅を取得
        ///  条件	：無し
        ///  制限事項：無し
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="item">項目情報</param>
        /// <param name="digit">桁数</param>
        /// <returns>int項目幅</returns>
        internal static int GetTextItemWidth(Graphics g, FormatItemTextBase item, int digit)
        {
            // A font size index of 0 skips font measurement: the width is a fixed 144 twips per
            // digit, so 5 digits gives 720 twips, converted to horizontal pixels and rounded.
            if (item.FontSize == 0)
            {
                return (int)Math.Round(UnitConverter.Instance.TwipsToPixelsX((144) * digit));
            }

            // The point size depends on the row pitch only when the index is 0 (9 pt at the
            // PerEight pitch, 11 pt otherwise); any other index maps the same way at either pitch.
            int fontSize = ItemTools.GetFontSizePoint(item.FontSize, item.Controller.RowPitch == RowHeightPitch.PerEight);

            return ItemTools.GetTextItemWidthCore(g, digit, fontSize, (item.FontStyle & FontStyle.Bold) == FontStyle.Bold, item.FontName,
                item.CharInterval, item.Controller.DesignUnit);
        }
        /// <summary>
        /// The width is the character spacing for all digits plus the measured width of one
        /// character times the digit count; both parts use integer arithmetic, so fractions are
        /// lost.
        /// </summary>
        private static int GetTextItemWidthCore(Graphics g, int digit, int fontSize, bool bold, string fontName, int charInterval, Unit designUnit)
        {
            //文字間隔を取得
            int charWidth = 0;
            if (designUnit == Unit.Inch)
            {
                // Inch designs treat charInterval as a per-digit amount scaled by the horizontal
                // DPI and divided by 100; for example 96 DPI, interval 10 and 5 digits gives 96 *
                // 10 * 5 / 100 = 48 pixels.
                charWidth = UnitConverter.Instance.PixelsPerInchX * charInterval * digit / 100;
            }
            else
            {
                // Other design units convert interval times digits from millimetres to pixels,
                // truncate to int, then divide by 10 with integer division, so the result rounds
                // down.
                charWidth = (int)UnitConverter.Instance.MilliToPixel(charInterval * digit) / 10;
            }

            // GetTextWidth is asked for a single character's width, which is then multiplied by
            // the digit count; the call passes false for its bold argument.
            int textWidth = GDITools.GetTextWidth(g, fontSize, false, fontName) * digit;

            return charWidth + textWidth;
        }

        /// <summary>
        ///  責任	：帳票番号により全角指定バイトか判定
        ///  条件	：無し
        ///  制限事項：無し
        /// </summary>
        /// <param name="revNo">帳票番号</param>
        /// <returns>bool全角指定バイトTrue</returns>
        internal static bool IsFullText(int revNo, FormatType type)
        {
            // Form numbers of 400 and above carry an offset of 400, 700 or 1000; the largest
            // matching offset is taken off first, so 1009 becomes 9 and 725 becomes 25 before any
            // test below.
            if (revNo >= 1000)
            {
                revNo -= 1000;
            }
            else if (revNo >= 700)
            {
                revNo -= 700;
            }
            else if (revNo >= 400)
            {
                revNo -= 400;
            }
            // Any folded number from 300 to 399 counts as full-width for every format type, before
            // the type is checked at all.
            if (300 <= revNo && revNo < 400)
            {
                return true;
            }

            // Each format type has its own list of folded numbers that are full-width; a number
            // not listed for its type falls through to false. For example HR100 with 1009 folds to
            // 9 and returns true, while HR100 with 10 returns false.
            switch (type)
            {
                case FormatType.HR100 :
                    switch (revNo)
                    {
                        case 9: case 16: case 17: case 18: case 20: case 21: case 24: case 25: case 27: case 28:
                        case 29: case 31: case 32: case 35: case 36: case 38: case 40: case 41: case 43: case 44:
                        case 45: case 47: case 48: case 51: case 52: case 58: case 61: case 77: case 78: case 79:
                        case 81: case 82: case 85: case 86: case 101: case 102: case 103: case 104: case 107: case 111:
                        case 120: case 125: case 138: case 139:
                            return true;
                    }
                    break;
                case FormatType.HR200 :
                    switch (revNo)
                    {
                        case 9: case 13: case 14: case 15: case 16: case 18: case 19: case 26: case 204: case 208:
                        case 225: case 226: case 232: case 238: case 242: case 247: case 258: case 280:
                            return true;
                    }
                    break;
                case FormatType.HR300 :
                    switch (revNo)
                    {
                        case 9: case 14: case 15: case 16: case 18: case 19: case 22: case 23: case 25: case 27:
                        case 28: case 29: case 30: case 31: case 32: case 33: case 38: case 102: case 103: case 104:
                        case 105: case 111: case 123: case 128: case 138: case 139:
                            return true;
                    }
                    break;
                case FormatType.HR400 :
                    switch (revNo)
                    {
                        case 4: case 5: case 6: case 8: case 9: case 10: case 11: case 12: case 16: case 17:
                        case 18: case 20: case 21: case 22: case 23: case 26: case 27: case 28: case 30: case 31:
                        case 37: case 44: case 53: case 101: case 102: case 108: case 112:
                            return true;
                    }
                    break;
                case FormatType.HR500 :
                    switch (revNo)
                    {
                        case 14: case 15: case 16: case 18: case 19: case 22: case 23: case 25: case 27: case 28:
                        case 30: case 31: case 32: case 34: case 35: case 38: case 39: case 41: case 44: case 101:
                        case 102: case 103: case 104: case 110: case 119: case 124: case 138: case 139:
                            return true;
                    }
                    break;
                case FormatType.SR100 :
                    switch (revNo)
                    {
                        case 6: case 7: case 8: case 10: case 11: case 14: case 15: case 17: case 19: case 20:
                        case 21: case 27: case 28: case 29: case 31: case 32: case 35: case 36: case 39: case 102:
                        case 103: case 104: case 105: case 111: case 117: case 118: case 132: case 133:
                            return true;
                    }
                    break;
                case FormatType.SR200 :
                    switch (revNo)
                    {
                        case 9: case 13: case 14: case 15: case 18: case 19: case 23: case 204: case 208: case 225:
                        case 226: case 232: case 236: case 240: case 253: case 280:
                            return true;
                    }
                    break;
                // Only the seven listed types are handled here; any other FormatType, C1B00
                // included, throws instead of returning false, so callers must not pass those
                // types.
                default:
                    throw new Exception();
            }
            return false;
        }

        /// <summary>
        /// 責任	：項目の高さを取得
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="item">項目情報</param>
        /// <returns>int項目の高さ</returns>
        internal static int GetTextItemHeight(Graphics g, FormatItemTextBase item)
        {
            // Height uses the same index-to-point mapping as width, and also passes the bold flag
            // and the controller's height unit so the result snaps to the row grid.
            int fontSize = ItemTools.GetFontSizePoint(item.FontSize, item.Controller.RowPitch == RowHeightPitch.PerEight);

            return ItemTools.GetTextItemHeightCore(g, fontSize, (item.FontStyle & FontStyle.Bold) == FontStyle.Bold, item.FontName, item.Controller.DesignUnit, item.Controller.GetHeightUnit());
        }

        private static int GetTextItemHeightCore(Graphics g, int fontSize, bool bold, string fontName, Unit designUnit, double heightUnitTwips)
        {
            int height = GDITools.GetTextHeight(g, fontSize, bold, fontName);
            // In inch designs a 24 pt font has its measured height reduced by one pixel before
            // snapping to the grid.
            if (designUnit == Unit.Inch && fontSize == 24)
            {
                height--;
            }

            // The pixel height is converted to twips, divided by the height unit, rounded up to a
            // whole number of units and converted back. For example, if the height converts to 300
            // twips and the unit is 240 twips, ceil(1.25) = 2 units gives 480 twips.
            double twips = UnitConverter.Instance.PixelsToTwipsY(height);
            return (int)UnitConverter.Instance.TwipsToPixelsY((int)Math.Ceiling((twips / heightUnitTwips)) * heightUnitTwips);
        }

        /// <summary>
        /// 責任	：フォントサイズindexからポイントを求める
        /// 条件	：無し
        /// 制限事項：フントサイズが0は9,11pt計算する
        /// </summary>
        /// <param name="fontSizeIndex">フントサイズインデックス</param>
        /// <returns>intフォントサイズ（ポイント）</returns>
        internal static int GetFontSizePoint(int fontSizeIndex, bool inchPerEight)
        {
            int fontSize = 0;
            // Index 0 means the default size, whose point value depends on the row pitch.
            if (fontSizeIndex == 0)
            {
                if (inchPerEight)
                {
                    fontSize = 9;
                }
                else
                {
                    fontSize = 11;
                }
            }
            else if (1 <= fontSizeIndex && fontSizeIndex <= 5)
            {
                // Indexes 1 to 5 map to 8 to 12 points.
                fontSize = fontSizeIndex + 7;
            }
            else if (fontSizeIndex == 14)
            {
                // Indexes 14, 15 and 16 are fixed at 36, 48 and 72 points.
                fontSize = 36;
            }
            else if (fontSizeIndex == 15)
            {
                fontSize = 48;
            }
            else if (fontSizeIndex == 16)
            {
                fontSize = 72;
            }
            else
            {
                // Every other index, including 6 to 13, negatives and values above 16, uses (index
                // + 1) * 2: 6 gives 14 pt and 13 gives 28 pt, while 17 gives 36 pt and -1 gives 0.
                fontSize = (fontSizeIndex + 1) * 2;
            }
            return fontSize;
        }
        /// <summary>
        /// 責任	：帳票名称より枝番を含む番号を返す
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="rev">帳票番号</param>
        /// <returns>int枝番番号を含む帳票番号</returns>
        public static int GetItemRevNo(int rev)
        {
            int order = 0;
            // Wrapper for callers that only need the folded number; the order value is thrown
            // away.
            return GetItemRevNo(rev, ref order);
        }
        public static int GetItemRevNo(int rev, ref int order)
        {
            // Enumerable.Range(400, 300) covers 400 to 699, so each offset band holds 300 numbers:
            // 400 to 699 gives order 2, 700 to 999 gives order 3 and 1000 to 1299 gives order 4.
            // For example, 725 returns 25 with order 3.
            if (Enumerable.Contains(Enumerable.Range(400, 300), rev))
            {
                order = 2;
                return rev - 400;
            }
            else if (Enumerable.Contains(Enumerable.Range(700, 300), rev))
            {
                order = 3;
                return rev - 700;
            }
            else if (Enumerable.Contains(Enumerable.Range(1000, 300), rev))
            {
                order = 4;
                return rev - 1000;
            }
            // Numbers outside all three bands, including those below 400 and those of 1300 and
            // above, come back unchanged with order 1.
            order = 1;
            return rev;
        }

        /// <summary>
        ///  責任	：指定した帳票名称が指定した枝番を含む帳票名称であるか判定
        ///  条件	：無し
        ///  制限事項：無し
        /// </summary>
        /// <param name="rayRev">判定する帳票番号</param>
        /// <param name="eda">枝番番号を含まない帳票番号</param>
        /// <returns>bool指定した帳票名称がTure</returns>
        public static bool ConatainsAnyItem(int rayRev, int eda)
        {
            // Tests the base number against all four bands at once; for base 25 it matches 25,
            // 425, 725 and 1025 and nothing else.
            return rayRev == eda || rayRev == eda + 400 || rayRev == eda + 700 || rayRev == eda + 1000;
        }
        /// <summary>
        /// 責任	：GetItemNameのメソッドを呼び出し処理を呼び出す
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報</param>
        /// <returns>項目名</returns>
        internal static string GetItemName(FormatItemTextBase item)
        {
            // The module type picks the helper, and the item is cast with as, so an item whose
            // class does not match its module type reaches the helper as null.
            switch (ItemTools.GetModuleType(item))
            {
                case FormatType.HR100:
                    return ItemName.GetItemNameNouhin(item as FormatItemTextNouhin);
                case FormatType.HR200:
                    return ItemName.GetItemNameSeikyu(item as FormatItemTextSeikyu);
                case FormatType.HR300:
                    return ItemName.GetItemNameMitsumori(item as FormatItemTextMitsumori);
                case FormatType.HR400:
                    return ItemName.GetItemNameOkuri(item as FormatItemTextOkuri);
                case FormatType.HR500:
                    return ItemName.GetItemNameJutyu(item as FormatItemTextJutyu);
                case FormatType.SR100:
                    return ItemName.GetItemNameTyumon(item as FormatItemTextTyumon);
                case FormatType.SR200:
                    return ItemName.GetItemNameShiharai(item as FormatItemTextShiharai);
                case FormatType.C1B00:
                    // Bar-code items are not cast; the helper gets the item's own revision number
                    // and base settings instead.
                    return ItemName.GetItemNameBarCode(item.GetItemRevNo(), item.BaseSetting);
                // Unrecognised module types give an empty name instead of throwing.
                default: return string.Empty;
            }
        }
        /// <summary>
        /// 責任	：GetItemNameのメソッドを呼び出し処理を呼び出す
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="formatType">帳票区分</param>
        /// <param name="rev">帳票番号</param>
        /// <param name="baseSettings">BaseSettingsDataオブジェクト</param>
        /// <returns>項目名</returns>
        internal static string GetItemName(FormatType formatType, int rev, BaseSettingsData baseSettings)
        {
            // Same dispatch as the item overload, but for callers that have only a format type and
            // number, for example when no item object exists yet.
            switch (formatType)
            {
                case FormatType.HR100:
                    return ItemName.GetItemNameNouhin(rev, baseSettings);
                case FormatType.HR200:
                    return ItemName.GetItemNameSeikyu(rev, baseSettings);
                case FormatType.HR300:
                    return ItemName.GetItemNameMitsumori(rev, baseSettings);
                case FormatType.HR400:
                    return ItemName.GetItemNameOkuri(rev, baseSettings);
                case FormatType.HR500:
                    return ItemName.GetItemNameJutyu(rev, baseSettings);
                case FormatType.SR100:
                    return ItemName.GetItemNameTyumon(rev, baseSettings);
                case FormatType.SR200:
                    return ItemName.GetItemNameShiharai(rev, baseSettings);
                case FormatType.C1B00:
                    return ItemName.GetItemNameBarCode(rev, baseSettings);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 責任	：MaxDigitのメソッドを呼び出し処理を呼び出す
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報</param>
        /// <returns>int最大桁数</returns>
        internal static int GetMaxDigit(FormatItemTextBase item)
        {
            // The returned maximum digit count comes from the module helper; 0 for unknown
            // modules, which CanEditDigit reads as not editable.
            switch (ItemTools.GetModuleType(item))
            {
                case FormatType.HR100:
                    return MaxDigit.MaxDigitNouhin(item as FormatItemTextNouhin);
                case FormatType.HR200:
                    return MaxDigit.MaxDigitSeikyu(item as FormatItemTextSeikyu);
                case FormatType.HR300:
                    return MaxDigit.MaxDigitMitsumori(item as FormatItemTextMitsumori);
                case FormatType.HR400:
                    return MaxDigit.MaxDigitOkuri(item as FormatItemTextOkuri);
                case FormatType.HR500:
                    return MaxDigit.MaxDigitJutyu(item as FormatItemTextJutyu);
                case FormatType.SR100:
                    return MaxDigit.MaxDigitTyumon(item as FormatItemTextTyumon);
                case FormatType.SR200:
                    return MaxDigit.MaxDigitShiharai(item as FormatItemTextShiharai);
                case FormatType.C1B00:
                    return MaxDigit.MaxDigitBarCode(item as FormatItemTextBarCode);
                default: return 0;
            }
        }

        /// <summary>
        /// 責任	：最大桁数により桁数を編集できるか判定
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="textItem">データ帳票情報</param>
        /// <returns>bool編集可能True</returns>
        internal static bool CanEditDigit(FormatItemTextBase textItem)
        {
            // Digit editing is allowed only when the module reports a non-zero maximum, so unknown
            // module types are never editable.
            return GetMaxDigit(textItem) != 0;
        }

        /// <summary>
        /// 責任	：format文字列を整数と小数部に分割する
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="format">編集文字列</param>
        /// <param name="decimalDigit">小数点以下の表示位置</param>
        /// <param name="isTax">税率項目か</param>
        /// <returns></returns>
        public static string[] SplitFormatIntAndDecimal(string format, int decimalDigit, bool isTax)
        {
            // The result always has two elements, integer part first; the decimal part stays empty
            // when no split happens.
            string[] formats = { "", "" };
            // Dots are removed first, so the split position is counted purely in mask characters:
            // "ZZZ9.99" becomes "ZZZ999".
            format = format.Replace(".", "");

            int validDecimalDigit = isTax ? 2 : 4;
            // FixData takes as many decimals as possible, capped at 2 for tax-rate items and 4
            // otherwise, while keeping at least one integer character: a 3-character mask gives 2
            // decimals.
            if ((DecimalPoint) decimalDigit == DecimalPoint.FixData)
            {
                decimalDigit = Math.Min(format.Length - 1, validDecimalDigit);
            }

            // With no decimals the whole mask is the integer part.
            if (decimalDigit == 0)
            {
                formats[0] = format;
                return formats;
            }

            // A mask shorter than the requested decimal count cannot be split, so all of it is
            // treated as integer.
            if (format.Length < decimalDigit)
            {
                formats[0] = format;
                return formats;
            }
            // When the mask is exactly as long as the decimal count, one leading character is kept
            // as the integer part: "99" with 2 decimals gives "9" and "9".
            if (format.Length == decimalDigit)
            {
                formats[0] = format.Substring(0, 1);
                formats[1] = format.Substring(1);
                return formats;
            }
            // Normal case: the last decimalDigit characters are the decimal part, so "ZZZ999" with
            // 2 decimals gives "ZZZ9" and "99".
            formats[0] = format.Substring(0, format.Length - decimalDigit);
            formats[1] = format.Substring(format.Length - decimalDigit);
            return formats;
        }

        /// <summary>
        /// 責任	：編集文字列を印刷の時の文字に変換
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="textItem">データ帳票情報テキストボックスオブジェクト</param>
        /// <param name="printYen">円をつけるか。</param>
        /// <param name="fillZero">空白を０うめするかの判断（データ型の日付項目用）</param>
        /// <returns>変換後の文字列</returns>
        internal static string GetFormatString(FormatItemTextBase textItem, bool printYen, bool fillZero, bool formatComma)
        {
            string ret = string.Empty;
            // Fixed-text items have no edit mask, so they return an empty string.
            if ((textItem.DataType & DataTypeFlag.FixText) == DataTypeFlag.FixText)
            {
                return ret;
            }
            // Date items build their mask only from date settings; the digit count, module
            // formatter and yen flag are not used for them.
            if ((textItem.DataType & DataTypeFlag.Date) == DataTypeFlag.Date)
            {
                DateStyle kugiriStyle = textItem.DateStyle;
                ShowDateType dateType = (ShowDateType)textItem.PrintCondition2;
                KoyomiMode koyomi = ItemTools.GetKoyomiMode(textItem.Koyomi, textItem.BaseSetting.YearDisplayStyle);
                bool isDisplayGengo = textItem.DispNengo;
                ret = GetFormatStringDateItem(fillZero, dateType, (YearDigit)textItem.PrintCondition3, kugiriStyle, isDisplayGengo, koyomi);
            }
            else
            {
                // Numeric and other items start from a Z run of the item's digit count (last
                // character 9 if PrintZero is set), and fillZero turns every Z into 9 before the
                // module formatter runs.
                ret = FormatStringBase(textItem, textItem.PrintZero);
                if (fillZero)
                {
                    //Ｚ(ゼロ)を9に変換します
                    ret = FormatFillZero(ret);
                }
                // The module formatter receives the already zero-filled mask and decides whether
                // commas apply through formatComma; unknown module types clear the mask.
                switch (ItemTools.GetModuleType(textItem))
                {
                    case FormatType.HR100:
                        ret = FormatString.GetFormatStringNouhin(ret, textItem as FormatItemTextNouhin, formatComma);
                        break;
                    case FormatType.HR200:
                        ret = FormatString.GetFormatStringSeikyu(ret, textItem as FormatItemTextSeikyu, formatComma);
                        break;
                    case FormatType.HR300:
                        ret = FormatString.GetFormatStringMitsumori(ret, textItem as FormatItemTextMitsumori, formatComma);
                        break;
                    case FormatType.HR400:
                        ret = FormatString.GetFormatStringOkuri(ret, textItem as FormatItemTextOkuri, formatComma);
                        break;
                    case FormatType.HR500:
                        ret = FormatString.GetFormatStringJutyu(ret, textItem as FormatItemTextJutyu, formatComma);
                        break;
                    case FormatType.SR100:
                        ret = FormatString.GetFormatStringTyumon(ret, textItem as FormatItemTextTyumon, formatComma);
                        break;
                    case FormatType.SR200:
                        ret = FormatString.GetFormatStringShiharai(ret, textItem as FormatItemTextShiharai, formatComma);
                        break;
                    case FormatType.C1B00: //バーコードも共通の処理
                        ret = FormatString.GetFormatStringBarCode(ret, textItem as FormatItemTextBarCode, formatComma);
                        break;
                    default: ret = string.Empty; break;
                }
                // The yen prefix is added last so it sees the final width, brackets and commas; an
                // empty mask stays empty.
                if (printYen)
                {
                    ret = FormatPrintYen(ret);
                }
            }
            return ret;
        }

        /// <summary>
        /// 責任	：暦区分情報よりモードを判定
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="style">暦IDからKoyomiSytle列挙型に変換</param>
        /// <returns>暦区分情報</returns>
        public static KoyomiMode GetKoyomiMode(KoyomiStyle style, KoyomiMode sysInfoKoyomi)
        {
            KoyomiMode ret;
            // KihonJoho defers to the system-wide year style; Seireki maps to Seireki and every
            // other style maps to Wareki.
            if (style == KoyomiStyle.KihonJoho)
            {
                ret = sysInfoKoyomi;
            }
            else
            {
                ret = style == KoyomiStyle.Seireki ? KoyomiMode.Seireki : KoyomiMode.Wareki;
            }
            return ret;
        }
        /// <summary>
        /// 責任	：カテゴリ別にGetDrawTextムメソッド呼び出しを分岐
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="textItem">データ帳票情報テキストボックスオブジェクト</param>
        /// <returns>情報文字列</returns>
        internal static string GetDrawText(FormatItemTextBase textItem)
        {
            // Dispatches by module type like GetItemName; the casts use as, and unknown types draw
            // an empty string.
            switch (ItemTools.GetModuleType(textItem))
            {
                case FormatType.HR100:
                    return DrawText.GetDrawTextNouhin(textItem as FormatItemTextNouhin);
                case FormatType.HR200:
                    return DrawText.GetDrawTextSeikyu(textItem as FormatItemTextSeikyu);
                case FormatType.HR300:
                    return DrawText.GetDrawTextMitsumori(textItem as FormatItemTextMitsumori);
                case FormatType.HR400:
                    return DrawText.GetDrawTextOkuri(textItem as FormatItemTextOkuri);
                case FormatType.HR500:
                    return DrawText.GetDrawTextJutyu(textItem as FormatItemTextJutyu);
                case FormatType.SR100:
                    return DrawText.GetDrawTextTyumon(textItem as FormatItemTextTyumon);
                case FormatType.SR200:
                    return DrawText.GetDrawTextShiharai(textItem as FormatItemTextShiharai);
                case FormatType.C1B00: //バーコードも共通の処理
                    return DrawText.GetDrawTextBarcode(textItem as FormatItemTextBarCode);
                default: return string.Empty;
            }
        }
        /// <summary>
        /// 責任	：カテゴリ別にGetBaseStringムメソッド呼び出しを分岐
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <returns>情報文字列</returns>
        internal static string GetBaseString(FormatItemTextBase item)
        {
            // Base-string lookup by module type; GetStandardDrawText relies on the result being
            // "9", "X", "*" or full-width "Ｘ".
            switch (ItemTools.GetModuleType(item))
            {
                case FormatType.HR100:
                    return BaseString.GetBaseStringNouhin(item as FormatItemTextNouhin);
                case FormatType.HR200:
                    return BaseString.GetBaseStringSeikyu(item as FormatItemTextSeikyu);
                case FormatType.HR300:
                    return BaseString.GetBaseStringMitsumori(item as FormatItemTextMitsumori);
                case FormatType.HR400:
                    return BaseString.GetBaseStringOkuri(item as FormatItemTextOkuri);
                case FormatType.HR500:
                    return BaseString.GetBaseStringJutyu(item as FormatItemTextJutyu);
                case FormatType.SR100:
                    return BaseString.GetBaseStringTyumon(item as FormatItemTextTyumon);
                case FormatType.SR200:
                    return BaseString.GetBaseStringShiharai(item as FormatItemTextShiharai);
                case FormatType.C1B00: //バーコードも共通の処理
                    return BaseString.GetBaseStringBarCode(item as FormatItemTextBarCode);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 責任	：編集文字列とダミー文字列を取得
        /// 条件	：小数位、数値のみ厳密に判定
        /// 　　　	その他は桁数分、規定文字を返す
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <param name="printZero">帳票印刷での０の扱いがCheckBoxであれば空白、
        /// それ以外はゼロでかえす</param>
        /// <returns>情報文字列</returns>
        private static string FormatStringBase(FormatItemTextBase item, bool printZero)
        {
            // The mask is Digit copies of Z, so a 5-digit item gives "ZZZZZ", or "ZZZZ9" when
            // printZero forces the last position to show 0.
            StringBuilder style = new StringBuilder();
            style.Append('Z', item.Digit);
            if (printZero)
            {
                style.Replace('Z', '9', style.Length - 1, 1);
            }
            return style.ToString();
        }


        /// <summary>
        /// 責任	：項目名を基本に一般的な方法の文字列を返す
        /// 条件	：小数位、数値のみ厳密に判定
        /// 　　　	その他は桁数分、規定文字を返す
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <param name="digit">桁数</param>
        /// <returns>基本の文字列</returns>
        private static string GetStandardDrawText(FormatItemTextBase item, int digit)
        {
            // Builds a sample display string from the module's base character: numbers follow the
            // edit format, while text kinds repeat their base character.
            StringBuilder drawText = new StringBuilder();
            string baseText = GetBaseString(item);

            // For numeric items the stored edit format is used with Z turned into 9, so every
            // position shows a digit; without a format the text is just digit nines.
            if (baseText == "9")
            {
                if (!string.IsNullOrEmpty(item.FormatString))
                {
                    drawText.Append(item.FormatString.Replace("Z", "9"));
                    GetStandardDrawTextForDecimal(item, drawText);
                }
                else
                {
                    drawText.Insert(0, baseText, digit);
                }
            }
            else if (baseText == "X" || baseText == "*")
            {
                // Half-width text and the asterisk kind take one character per digit.
                drawText.Append(char.Parse(baseText), digit);
            }
            else if (baseText == "Ｘ")
            {
                // Full-width "Ｘ" is repeated digit / 2 times with integer division, so 7 digits
                // gives 3 characters.
                drawText.Append(char.Parse(baseText), digit / 2);
            }
            else
            {
                // Any other base character throws, so a new base string needs its own branch here.
                throw new Exception();
            }

            return drawText.ToString();
        }

        /// <summary>
        /// 責任	：数値型の小数表示
        /// 条件	：数値が厳密に判定する
        /// 制限事項：無し
        /// </summary>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <param name="target">固定文字</param>
        private static void GetStandardDrawTextForDecimal(FormatItemTextBase item, StringBuilder target)
        {
            // Rewrites the decimal tail of a sample number string in place: unit markers are
            // removed, the last decimal positions become zeros and the marker is appended again.
            DecimalPoint decimalCount = item.DecimalPlace;
            bool isTax = item.DataTypeValue == DataTypeCode.OtherZeiritsu;
            string suffix = string.Empty;

            // Each of the four unit markers found is removed, and each assignment replaces any
            // suffix found before it; only the reduced-tax mark below is appended to the suffix.
            if (target.ToString().Contains(@"入"))
            {
                target.Replace(@"入", "");
                suffix = @"入";
            }

            if (target.ToString().Contains(@"ｹｰｽ"))
            {
                target.Replace(@"ｹｰｽ", "");
                suffix = @"ｹｰｽ";
            }
            if (target.ToString().Contains(@"％"))
            {
                target.Replace(@"％", "");
                suffix = @"％";
            }

            if (target.ToString().Contains(@"%"))
            {
                target.Replace(@"%", "");
                suffix = @"%";
            }

            // The reduced-tax mark comes from system settings and is appended after any unit
            // marker, so a tax rate can end in "%" followed by that mark.
            if (target.ToString().Contains(item.BaseSetting.BESysInfo.KeigenZeiritsuMark))
            {
                target.Replace(item.BaseSetting.BESysInfo.KeigenZeiritsuMark, "");
                suffix += item.BaseSetting.BESysInfo.KeigenZeiritsuMark;
            }

            int decimalDigit = 0;

            int validDecimalDigit = isTax ? 2 : 4;
            switch (decimalCount)
            {
                case DecimalPoint.One:
                    decimalDigit = 1;
                    break;
                case DecimalPoint.Two:
                    decimalDigit = 2;
                    break;
                case DecimalPoint.Three:
                    decimalDigit = 3;
                    break;
                case DecimalPoint.Four:
                    decimalDigit = 4;
                    break;
                case DecimalPoint.FixData:
                    // FixData uses every character except the first as decimals, not counting the
                    // point, capped at 2 for tax rates and 4 otherwise: "9.999" gives min(4, 3) =
                    // 3.
                    var t = target.Length - 1;
                    if (target.ToString().Contains('.'))
                    {
                        t--;
                    }
                    decimalDigit = Math.Min(validDecimalDigit, t);
                    break;
                // Decimal settings not listed above leave the digits alone; only the removed
                // suffix is put back.
                default:
                    if (suffix.Length > 0)
                    {
                        target.Append(suffix);
                    }
                    return;
            }

            // The last decimalDigit characters become zeros, so "9999.99" with two decimals turns
            // into "9999.00" before the suffix is added.
            target.Remove(target.Length - decimalDigit, decimalDigit);
            target.Append('0', decimalDigit);
            target.Append(suffix);
        }
        /// <summary>
        /// 責任	：項目名を前に付加
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="caption">接頭文字</param>
        /// <returns></returns>
        private static string InsertCaption(string target, string caption)
        {
            // The caption is put in front, and GetStartSubString is then asked for the leading
            // part sized by the length GetStringLength measured before the caption was added.
            int len = target.GetStringLength();
            target = caption + target;
            return target.GetStartSubString(len);
        }
        /// <summary>
        /// 責任	：項目名を後に付加
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="suffix">接尾文字</param>
        /// <returns></returns>
        private static string InsertSuffix(string target, string suffix)
        {
            // The suffix is appended, and GetSubString then takes the trailing part of the
            // pre-append measured length, so the tail is kept and the same amount falls off the
            // front.
            int len = target.GetStringLength();
            target += suffix;

            return target.GetSubString(target.GetStringLength() - len, len);
        }

        /// <summary>
        /// 責任	：日付の型の編集文字列を返す
        /// 条件	：エンティティ情報より編集式を返す
        ///          クラフトでは編集式ごとの列挙体情報が取れない為、
        ///          エンティティを直接参照することとする。
        /// 制限事項：無し
        /// </summary>
        /// <param name="dateType">日付型</param>
        /// <param name="yearDigit">年度</param>
        /// <param name="kugiriStyle">区切り方</param>
        /// <returns></returns>
        internal static string GetFormatStringDateItem(bool fillZero, ShowDateType dateType, YearDigit yearDigit,
                                                DateStyle kugiriStyle, bool isDisplayGengo, KoyomiMode koyomi)
        {
            string yearMask = string.Empty;
            string monthMask = string.Empty;
            string dayMask = string.Empty;

            // The era name is shown only for Japanese-calendar dates that include a year; Western
            // years and month-only or day-only dates never get it.
            if (koyomi == KoyomiMode.Seireki || !DataTool.ContainsYear(dateType))
            {
                isDisplayGengo = false;
            }

            // Japanese-calendar years always use two digits, whatever year-digit setting was
            // passed in.
            if (koyomi == KoyomiMode.Wareki)
            {
                yearDigit = YearDigit.Two;
            }
            // Zero-fill masks use only 9s so leading zeros print, while the other masks keep just
            // the last digit as 9: "ZZZ9" and "Z9" show at least one digit.
            if (fillZero)
            {
                if (yearDigit == YearDigit.Four)
                {
                    yearMask = "9999";
                }
                else
                {
                    yearMask = "99";
                }

                monthMask = "99";

                dayMask = "99";
            }
            else
            {
                if (yearDigit == YearDigit.Four)
                {
                    yearMask = "ZZZ9";
                }
                else
                {
                    yearMask = "Z9";
                }

                monthMask = "Z9";

                dayMask = "Z9";
            }
            string separator = string.Empty;

            // The Japanese style appends kanji unit marks to all three parts; the three separator
            // styles add their separator after year and month only, and any other style joins the
            // parts with nothing between them.
            switch (kugiriStyle)
            {
                case DateStyle.Japan :
                    yearMask += "年";
                    monthMask += "月";
                    dayMask += "日";
                    break;
                case DateStyle.Period :
                    separator = ".";
                    yearMask += separator;
                    monthMask += separator;
                    break;
                case DateStyle.Slash :
                    separator = "/";
                    yearMask += separator;
                    monthMask += separator;
                    break;
                case DateStyle.Hyphen :
                    separator = "-";
                    yearMask += separator;
                    monthMask += separator;
                    break;
            }

            string mask = string.Empty;

            // The date type picks which parts are joined; a type not listed leaves the mask empty.
            switch (dateType)
            {
                case ShowDateType.YearMonthDay :
                    mask = yearMask + monthMask + dayMask;
                    break;
                case ShowDateType.YearMonth :
                    mask = yearMask + monthMask;
                    break;
                case ShowDateType.MonthDay :
                    mask = monthMask + dayMask;
                    break;
                case ShowDateType.Year :
                    mask = yearMask;
                    break;
                case ShowDateType.Month :
                    mask = monthMask;
                    break;
                case ShowDateType.Day :
                    mask = dayMask;
                    break;
            }

            // A trailing separator occurs when the month or year is the last part; it is trimmed,
            // so YearMonth with slashes becomes "Z9/Z9" rather than "Z9/Z9/".
            if (!string.IsNullOrEmpty(separator) && mask.EndsWith(separator))
            {
                mask = mask.Remove(mask.Length - 1, 1);
            }

            // The era name from FFCalendar goes in front of the whole mask.
            if (isDisplayGengo && DataTool.ContainsYear(dateType))
            {
                mask = FFCalendar.GetNengo() + mask;
            }

            return mask;
        }

        private static string FormatStringNumber(string target, bool formatComma, FormatItemTextBase item)
        {
            // Decimal formatting must come before commas, because FormatPrintComma counts the
            // decimal digits and the point from the end to find where the integer part starts.
            target = FormatDecimalPoint(target, item);
            if (formatComma)
            {
                target = FormatPrintComma(target, item);
            }
            return target;
        }

        private static string FormatPage(string itemFormat, PageFormat pageFormat, PageEdit edit)
        {
            // An empty or null item format gives an empty page mask.
            if (string.IsNullOrEmpty(itemFormat))
            {
                return string.Empty;
            }

            // FillZero editing pads with "9" (zero-filled); any other setting uses "Z"
            // (blank-padded).
            string tmpStr = edit == PageEdit.FillZero ? @"9" : @"Z";

            StringBuilder printTextBuf = new StringBuilder();
            if (pageFormat == PageFormat.Page)
            {
                // The page mask keeps the format's length: "-" first, 9 last and the padding
                // character between, so a 5-character format gives "-ZZZ9", or "-9999" with
                // fill-zero editing.
                for (int i = 0; i < itemFormat.Length; i++)
                {
                    if (i == 0)
                    {
                        printTextBuf.Append(@"-");
                    }
                    else if (i == itemFormat.Length - 1)
                    {
                        printTextBuf.Append(@"9");
                    }
                    else
                    {
                        printTextBuf.Append(tmpStr);
                    }
                }
            }
            else if (pageFormat == PageFormat.PageAndTotal)
            {
                // Two characters go to the brackets and the slash sits in the middle of the rest.
                // For a 9-character format, totalLength 7 and slashIndex 3 give "(ZZ9/ZZ9)".
                int totalLength = itemFormat.Length - 2;
                int slashIndex = totalLength / 2;

                printTextBuf.Append(@"(");
                for (int i = 0; i < totalLength; i++)
                {
                    if (i == slashIndex - 1 || i == totalLength - 1)
                    {
                        printTextBuf.Append(@"9");
                    }
                    else if (i == slashIndex)
                    {
                        printTextBuf.Append("/");
                    }
                    else
                    {
                        printTextBuf.Append(tmpStr);
                    }
                }
                printTextBuf.Append(@")");
            }
            // Page formats other than the two above return an empty mask.
            return printTextBuf.ToString();
        }

        /// <summary>
        /// 責任	：先頭に円の記号を付ける
        /// 条件	：直接bindingや表示にには関係しない
        /// 制限事項：無し
        /// </summary>
        /// <param name="format">編集式</param>
        /// <returns>円記号のついた編集文字列</returns>
        private static string FormatPrintYen(string format)
        {
            // Null or empty masks give an empty result, so the yen prefix is never added to
            // nothing.
            if (format == null || format.Length == 0)
            {
                return string.Empty;
            }

            bool isContainsKakko = ContainsKakko(format);

            // A bracketed mask of two characters or fewer has no digits inside the brackets, so it
            // is returned unchanged.
            if (isContainsKakko && format.Length <= 2)
            {
                return format;
            }

            string firstStr = format[0].ToString();
            string lastStr = format.Last().ToString();

            // Brackets are removed before the yen mark is placed, and the first and last
            // characters saved above are put back around the result afterwards.
            if (isContainsKakko)
            {
                format = format.Remove(0, 1);
                format = format.Remove(format.Length - 1, 1);
            }
            // Dropping the first mask character makes room for the yen mark, so the total length
            // stays the same: "ZZZZ9" becomes "\ZZZ9".
            format = format.Remove(0, 1);     //最初の一文字(9)を削除
            //小数点対策(FormatStringBaseで.が先頭に来る可能性がある為)
            if (format.StartsWith(","))
            {
                //※","で始まった場合は先頭の桁位置に余りがでるので、
                //　"Z"を格納し、左詰めを行う
                format = format.Remove(0, 1);
                // A mask such as "Z,ZZ9" loses its first character and would start with a comma;
                // the comma is replaced with Z so the result is "\ZZZ9".
                format = format.Insert(0, "Z");
            }
            else if (format.StartsWith("."))
            {
                //"\"は付けない
                format = format.Insert(0, firstStr);
                // When the dropped character sat just before a decimal point, the character is put
                // back and no yen mark is added, so "9.99" returns as "9.99".
                return format;
            }
            string ret = format.Insert(0, "\\");
            if (isContainsKakko)
            {
                // Bracketed masks are rebuilt around the yen mark: "(ZZZ9)" becomes "(\ZZ9)".
                ret = firstStr + ret + lastStr;
            }
            return ret;
        }

        /// <summary>
        /// 責任	：指定した編集文字列が円マークをつけるか判定
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="format">編集式</param>
        /// <returns>円マークが含まれるTrue</returns>
        public static bool ContainsYenMark(string format)
        {
            // Any backslash anywhere in the mask counts as a yen mark.
            return format.Contains("\\");
        }

        /// <summary>
        /// 責任	：指定した編集文字列がカッコが含まれるか判定
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="format">編集式</param>
        /// <returns>カッコが含まれるTrue</returns>
        public static bool ContainsKakko(string format)
        {
            // Only the first character is checked, for one of three opening brackets; the closing
            // bracket is not checked.
            return format.StartsWith("(") || format.StartsWith("[") || format.StartsWith("<");
        }

        /// <summary>
        /// 責任	：編集式の0の部分を9に変換する
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">編集文字列</param>
        /// <returns>Ｚ(ゼロ)を9に変換</returns>
        private static string FormatFillZero(string target)
        {
            // Every Z becomes 9, so the mask prints leading zeros; empty or null gives an empty
            // string.
            if (target == null || target.Length == 0)
            {
                return (string.Empty);
            }
            return (target.Replace('Z', '9'));
        }

        /// <summary>
        /// 責任	：印刷場所によって切り替えた小数部分の表現
        /// 条件	：直接bindingや表示にには関係しない
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">編集文字列</param>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <returns></returns>
        private static string FormatDecimalPoint(string target, FormatItemTextBase item)
        {
            if (target == null || target.Length == 0)
            {
                return (string.Empty);
            }
            bool decimalMark = item.PrintDecimal;
            DecimalPoint decimalCount = item.DecimalPlace;
            bool zeroMark = item.PrintZero;
            bool isTax = item.DataTypeValue == DataTypeCode.OtherZeiritsu;
            //小数部表示しない場合
            if (decimalCount == DecimalPoint.None)
            {
                // Without decimals the mask keeps its full length and gets no point.
                return target;
            }

            // The enum value is used directly as the number of decimal digits.
            int decimalDigit = (int)decimalCount;
            int validDecimalDigit = isTax ? 2 : 4;
            // FixData always shows a point with the largest allowed decimals: 2 for tax rates and
            // 4 otherwise.
            if (decimalCount == DecimalPoint.FixData)
            {
                decimalDigit = validDecimalDigit;
                decimalMark = true;
            }

            StringBuilder decimalStr = new StringBuilder();
            // The decimal positions are 9 when PrintZero is set, so zeros print, and Z otherwise.
            if (zeroMark)
            {
                decimalStr.Append('9', decimalDigit);
            }
            else
            {
                decimalStr.Append('Z', decimalDigit);
            }

            // The integer part is the mask's tail minus room for decimals and point. For example
            // "ZZZZZ9" (6 characters), 2 decimals and a point gives newLength 3, so "ZZ9" + "." +
            // "ZZ" = "ZZ9.ZZ", still 6 characters.
            int tmpLength = target.Length;
            int newLength = tmpLength;
            //元の文字列の小数点位置情報より切り出し
            newLength -= decimalDigit;
            if (decimalMark)
            {
                newLength--;
            }

            //０の場合を調整
            if (newLength <= 0)
            {
                // At least one integer character is kept even when the decimals and point fill the
                // whole width, so a 3-character mask with 4 decimals still has one.
                newLength = 1;
            }
            target = target.Substring(tmpLength - newLength, newLength);

            if (decimalMark)
            {
                target += ".";
            }
            // GetStartSubString is given the original length, so the formatted mask is held to the
            // width of the mask that came in.
            target = (target + decimalStr.ToString()).GetStartSubString(tmpLength);
            if (target.EndsWith("."))
            {
                //少数部表示ありで小数桁数0の場合
                target = target.Remove(1, 1);
                target = target.Insert(0, "Z");
            }
            return (target);
        }

        /// <summary>
        /// 責任	：3桁ごとにセパレータを表示する
        /// 条件	：直接bindingや表示にには関係しない
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">編集文字列</param>
        /// <param name="item">データ帳票情報テキストボックスオブジェクト</param>
        /// <returns></returns>
        private static string FormatPrintComma(string target, FormatItemTextBase item)
        {
            if (target == null || target.Length == 0)
            {
                return (string.Empty);
            }
            bool decimalMark = item.PrintDecimal;
            DecimalPoint decimalCount = item.DecimalPlace;
            // Commas go only into the integer part: start three characters from the end and move
            // left past the decimal digits and, when shown, the point.
            int position = target.Length - 3;
            int decimalDigit = (int)decimalCount;
            if (decimalCount == DecimalPoint.FixData)
            {
                // FixData uses a fixed 4 decimals and a point here, with no 2-decimal limit for
                // tax rates.
                decimalDigit = 4;
                decimalMark = true;
            }
            if (decimalMark && decimalDigit > 0)
            {
                decimalDigit++;
            }

            position -= decimalDigit;
            // Each comma insert is paired with removing the first character, so the width never
            // changes, and the next group starts 4 positions earlier because the string has
            // shifted left by one. "ZZZZZZZZ9" becomes "ZZZZZ,ZZ9", then "Z,ZZZ,ZZ9".
            while (position > 0)
            {
                target = target.Insert(position, ",");
                target = target.Remove(0, 1);
                position -= 4;
            }
            // If the removals leave a comma in front, as with "ZZZ9" becoming ",ZZ9", it is turned
            // back into Z so the result is "ZZZ9".
            if (target.StartsWith(","))
            {
                target = target.Remove(0, 1);
                target = target.Insert(0, "Z");
            }
            return (target);
        }

        /// <summary>
        /// 責任	：入数の編集文字列の最大値を求める
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">編集文字列</param>
        /// <param name="decimalDigit">小数位数</param>
        /// <returns></returns>
        private static string FormatPrintUnitIrisuu(string target, int decimalDigit)
        {
            // Passes the full-width "入" marker and false to the shared unit formatter.
            return FormatPrintUnitCommon(target, @"入", decimalDigit, false);
        }

        /// <summary>
        /// 責任	：ケース数の編集文字列の最大値を求める
        /// 条件	：無し
        /// 制限事項：無し
        /// </summary>
        /// <param name="target">編集文字列</param>
        /// <param name="decimalDigit">小数位数</param>
        /// <returns></returns>
        private static string FormatPrintUnitHakosuu(string target, int decimalDigit)
        {
            // Passes the half-width "ｹｰｽ" marker and false to the same shared formatter as
            // FormatPrintUnitIrisuu.
            return FormatPrintUnitCommon(target, @"ｹｰｽ", decimalDigit, false);
        }
    }
}

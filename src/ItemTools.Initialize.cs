/*
 * Sets default print settings for text items placed on printed forms. InitParameter picks a
 * per-form initializer from the item's module format type, such as delivery, billing, quote, order
 * or barcode. It then derives the item's format string and display text from whatever settings
 * that initializer left. Per-form initializers inherit InitCore, whose SetInitialData stores data
 * type, digit count and print conditions. It then applies shared defaults for zero and decimal
 * printing, font size, pen color and printable pages. BaseString maps an item's revision number to
 * one placeholder character per field group.
 */
using TORMETO.UITools;
using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.Ctrl;
using TORMETO.Controls;
using TORMETO.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;
using TORMETO.Kon.Client.Format.HR500;
using System.Windows.Forms;
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    internal static partial class ItemTools
    {
        #region 印刷帳票系共通

        private partial class BaseString
        {
            /// <summary>仕入処理共通の文字列の取得</summary>
            /// <param name="item">FormatItemTextShiharai</param>
            /// <returns>取得した文字列</returns>
            private static string GetBaseStringShiharaiDetail(FormatItemTextShiharai item)
            {
                // The revision number is cast straight to the purchase-payment detail enum, so it
                // must match that enum's values; each field group below shares one placeholder
                // character.
                switch ((ShiharaiItemDetail)item.GetItemRevNo())
                {
                    case ShiharaiItemDetail.Date1:
                    case ShiharaiItemDetail.Date2:
                    case ShiharaiItemDetail.Date3:
                    case ShiharaiItemDetail.ShiharaiDenpyouNo:
                    case ShiharaiItemDetail.TegataKijitsu:
                    case ShiharaiItemDetail.Price:
                    case ShiharaiItemDetail.Seisanbi1:
                    case ShiharaiItemDetail.Seisanbi2:
                    case ShiharaiItemDetail.Seisanbi3:
                    case ShiharaiItemDetail.ShiireDenpyouNo:
                    case ShiharaiItemDetail.Irisuu:
                    case ShiharaiItemDetail.HakoSuu:
                    case ShiharaiItemDetail.Amount:
                    case ShiharaiItemDetail.UnitPrice:
                    case ShiharaiItemDetail.ShiirePrice:
                    case ShiharaiItemDetail.MeisaiSotozei:
                    case ShiharaiItemDetail.MeisaiUchizei:
                    case ShiharaiItemDetail.DenpyouTotal:
                    case ShiharaiItemDetail.DenpyouShouhizei:
                    case ShiharaiItemDetail.Product1:
                    case ShiharaiItemDetail.Product2:
                    case ShiharaiItemDetail.Product3:
                    case ShiharaiItemDetail.Stocks1:
                    case ShiharaiItemDetail.Stocks2:
                    case ShiharaiItemDetail.Stocks3:
                    case ShiharaiItemDetail.Zeiritsu:
                    case ShiharaiItemDetail.TaniKubun1Amount:
                    case ShiharaiItemDetail.LotYukoKigen:
                    case ShiharaiItemDetail.NyukaTotal:
                    case ShiharaiItemDetail.Total1:
                    case ShiharaiItemDetail.Total2:
                    case ShiharaiItemDetail.Total3:
                    case ShiharaiItemDetail.Total4:
                        // Dates, slip numbers, quantities, prices, taxes and totals all share the
                        // "9" placeholder.
                        return "9";
                    case ShiharaiItemDetail.TegataNo:
                    case ShiharaiItemDetail.ProductCode:
                    case ShiharaiItemDetail.Color:
                    case ShiharaiItemDetail.Size:
                    case ShiharaiItemDetail.Remark:
                    case ShiharaiItemDetail.DenpyouNoSub:
                    case ShiharaiItemDetail.ProductCode2:
                    case ShiharaiItemDetail.ProductCode3:
                    case ShiharaiItemDetail.LotNo:
                    case ShiharaiItemDetail.ZeiUchiwake:
                        // Codes, color, size, remark, lot number and tax breakdown get the
                        // half-width "X" placeholder without regard to DrawDigit.
                        return "X";
                    case ShiharaiItemDetail.ShiharaiTekiyou:
                    case ShiharaiItemDetail.ProductName:
                    case ShiharaiItemDetail.SerialNumber:
                    case ShiharaiItemDetail.Unit:
                    case ShiharaiItemDetail.Zeiku:
                    case ShiharaiItemDetail.ShiireTekiyou:
                    case ShiharaiItemDetail.ProductName2:
                    case ShiharaiItemDetail.TaniKubun:
                    case ShiharaiItemDetail.TaniKubun1Unit:
                    case ShiharaiItemDetail.TaniComment:
                    case ShiharaiItemDetail.NyukaName:
                        // For this group only, a DrawDigit of exactly 1 gives half-width "X"; any
                        // other value, including 0, gives the full-width "Ｘ".
                        if (item.DrawDigit == 1)
                        {
                            return "X";
                        }
                        return "Ｘ";
                    // Only this one field returns "*".
                    case ShiharaiItemDetail.ZeikomiKu:
                        return "*";
                    // Any revision number not listed, including values outside the enum, yields an
                    // empty string rather than a placeholder.
                    default:
                        return string.Empty;
                }
            }
            /// <summary>バーコード共通の文字列の取得</summary>
            /// <param name="item">FormatItemTextBarCode</param>
            /// <returns>取得した文字列</returns>
            internal static string GetBaseStringBarCode(FormatItemTextBarCode item)
            {
                // Fixed-text barcode items return empty before the revision number is cast, so
                // their revision number is never examined.
                if (item.ItemType == BarcodeItemType.FixText)
                {
                    return string.Empty;
                }
                // Product codes, color and size always use half-width "X"; names, specifications
                // and unit depend on DrawDigit; counts, prices and tax rates use "9".
                switch ((BarCodeItem)item.GetItemRevNo())
                {
                    case BarCodeItem.SyohinCode:
                    case BarCodeItem.SyohinCode2:
                    case BarCodeItem.SyohinCode3:
                    case BarCodeItem.Color:
                    case BarCodeItem.Size:
                        return "X";
                    case BarCodeItem.SyohinMei:
                    case BarCodeItem.SyohinMeiGedan:
                    case BarCodeItem.KikakuKataban:
                    case BarCodeItem.KikakuKatabanGedan:
                    case BarCodeItem.Tani:
                    case BarCodeItem.SyohinMei2:
                    case BarCodeItem.SyohinMei2Gedan:
                        // As in the payment mapping, DrawDigit equal to 1 selects half-width "X"
                        // and every other value selects full-width "Ｘ".
                        if (item.DrawDigit == 1)
                        {
                            return "X";
                        }
                        return "Ｘ";
                    case BarCodeItem.Irisu:
                    case BarCodeItem.SyohinKomoku1:
                    case BarCodeItem.SyohinKomoku2:
                    case BarCodeItem.SyohinKomoku3:
                    case BarCodeItem.HyojunKakakuKomi:
                    case BarCodeItem.HyojunKakakuNuki:
                    case BarCodeItem.GenkaKomi:
                    case BarCodeItem.GenkaNuki:
                    case BarCodeItem.Baika1Komi:
                    case BarCodeItem.Baika1Nuki:
                    case BarCodeItem.Baika2Komi:
                    case BarCodeItem.Baika2Nuki:
                    case BarCodeItem.Baika3Komi:
                    case BarCodeItem.Baika3Nuki:
                    case BarCodeItem.Baika4Komi:
                    case BarCodeItem.Baika4Nuki:
                    case BarCodeItem.Baika5Komi:
                    case BarCodeItem.Baika5Nuki:
                    case BarCodeItem.ShireGenkaKomi:
                    case BarCodeItem.ShireGenkaNuki:
                    case BarCodeItem.Zeiritsu:
                    case BarCodeItem.ShireZeiritsu:
                        return "9";
                    default:
                        return string.Empty;
                }
            }
        }
        internal partial class Initialize
        {
            /// <summary>
            /// Order matters: the per-form initializer runs first, and the format string and text
            /// are computed afterward from the item's current settings.
            /// </summary>
            internal static void InitParameter(FormatItemTextBase textItem)
            {
                // Each branch casts with "as", which yields null when the item's concrete type
                // does not match its module type. A format type with no case skips per-form
                // initialization but still reaches the two assignments below.
                switch (ItemTools.GetModuleType(textItem))
                {
                    case FormatType.HR100:
                        Nouhin.InitParameterNouhin(textItem as FormatItemTextNouhin);
                        break;
                    case FormatType.HR200:
                        Seikyu.InitParameterSeikyu(textItem as FormatItemTextSeikyu);
                        break;
                    case FormatType.HR300:
                        Mitsumori.InitParameterMitsumori(textItem as FormatItemTextMitsumori);
                        break;
                    case FormatType.HR400:
                        Okuri.InitParameterOkuri(textItem as FormatItemTextOkuri);
                        break;
                    case FormatType.HR500:
                        Jutyu.InitParameterJutyu(textItem as FormatItemTextJutyu);
                        break;
                    case FormatType.SR100:
                        Tyumon.InitParameterTyumon(textItem as FormatItemTextTyumon);
                        break;
                    case FormatType.SR200:
                        Shiharai.InitParameterShiharai(textItem as FormatItemTextShiharai);
                        break;
                    case FormatType.C1B00:
                        BarCode.InitParameterBarCode(textItem as FormatItemTextBarCode);
                        break;
                }
                // PrintYen, FillZero and FormatComma are read at this point, after initialization,
                // and passed in to build the format string.
                textItem.FormatString = ItemTools.GetFormatString(textItem, textItem.PrintYen, textItem.FillZero, textItem.FormatComma);
                // The draw text is computed after FormatString is assigned, so it sees the newly
                // built format string.
                textItem.Text = ItemTools.GetDrawText(textItem);
            }
            #region 規定フォーマット
            /// <summary>
            /// Base class for the per-form initializers; only SetInitialData is visible to them,
            /// and the two helpers run only through it.
            /// </summary>
            protected class InitCore
            {
                /// <summary>個々品目共通のパラメータ設定</summary>
                private static void InitBaseCondition(FormatItemTextBase item)
                {
                    // Data types 0, 3, 7 and 9 turn PrintZero on. Other types leave PrintZero as
                    // it was rather than resetting it to false, except type 13 below.
                    if (item.DataTypeValue == 0
                    || item.DataTypeValue == 3
                    || item.DataTypeValue == 7
                    || item.DataTypeValue == 9)
                    {
                        item.PrintZero = true;
                    }
                    // Type 9 gets a one-place decimal in addition to PrintZero from the check
                    // above.
                    if (item.DataTypeValue == 9)
                    {
                        item.DecimalPlace = DecimalPoint.One;
                        item.PrintDecimal = true;
                    }
                    // Type 13 overrides the print conditions that SetInitialData has just stored.
                    // For example, a call with conditions 5, 1, 1 ends with 2, 0, 0.
                    if (item.DataTypeValue == 13)
                    {
                        item.DecimalPlace = DecimalPoint.FixData;
                        item.PrintDecimal = true;
                        item.PrintZero = true;
                        item.PrintCondition1 = 2;
                        item.PrintCondition2 = 0;
                        item.PrintCondition3 = 0;
                    }
                }
                /// <summary>フォントサイズ共通に設定</summary>
                /// <param name="item">初期化対象品目</param>
                /// <remarks>フォントサイズが変更できる場合は個別処理に変更</remarks>
                private static void InitFontSize(FormatItemTextBase item)
                {
                    // Only data types 6 and 8 get a non-zero font size; every other type is reset
                    // to 0.
                    if (item.DataTypeValue == 6
                    || item.DataTypeValue == 8)
                    {

                        // Both conditions are needed for size 1. For example, millimeter units
                        // with any pitch other than PerEight give size 4.
                        if (item.Controller.DesignUnit == Unit.Milli
                        && item.Controller.RowPitch == RowHeightPitch.PerEight)
                        {
                            item.FontSize = 1;
                        }
                        else
                        {
                            item.FontSize = 4;
                        }
                    }
                    else
                    {
                        item.FontSize = 0;
                    }
                }
                /// <summary>データ設定(条件指定)</summary>
                /// <param name="item">設定する品目</param>
                /// <param name="dataType">文字列タイプ</param>
                /// <param name="digit">桁数</param>
                protected static void SetInitialData(FormatItemTextBase item, int dataType, int digit)
                {
                    // Shorthand that sets all three print conditions to 0.
                    SetInitialData(item, dataType, digit, 0, 0, 0);
                }
                /// <summary>データ設定(条件指定)</summary>
                /// <param name="item">設定する品目</param>
                /// <param name="dataType">文字列タイプ</param>
                /// <param name="digit">桁数</param>
                /// <param name="printCondition1">出力条件1</param>
                /// <param name="printCondition2">出力条件2</param>
                /// <param name="printCondition3">出力条件3</param>
                protected static void SetInitialData(FormatItemTextBase item, int dataType, int digit, int printCondition1, int printCondition2 = 0, int printCondition3 = 0)
                {
                    // These fields are stored before InitBaseCondition and InitFontSize because
                    // both helpers read DataTypeValue. Running the helpers afterward also lets the
                    // type 13 defaults replace the caller's print conditions.
                    item.DataTypeValue = dataType;
                    item.Digit = digit;
                    item.PrintCondition1 = printCondition1;
                    item.PrintCondition2 = printCondition2;
                    item.PrintCondition3 = printCondition3;

                    // InitBaseCondition only switches flags on or sets decimals, so earlier
                    // PrintZero or decimal values survive for types it does not match.
                    InitBaseCondition(item);
                    InitFontSize(item);

                    //印刷文字色
                    item.PenColor = item.Controller.ModifiedPaperSettings.DefaultLabelColor;

                    //印刷ページ設定
                    item.PrintPage[0] = true;
                    // Page 0 is always printable; each later slot is enabled only when the paper's
                    // PageCount exceeds its index. For example, PageCount 3 enables slots 0 to 2
                    // and leaves slot 3 off, while a PageCount of 1 or less leaves only slot 0.
                    // PrintPage needs at least four slots for these writes.
                    item.PrintPage[1] = item.Controller.ModifiedPaperSettings.PageCount > 1;
                    item.PrintPage[2] = item.Controller.ModifiedPaperSettings.PageCount > 2;
                    item.PrintPage[3] = item.Controller.ModifiedPaperSettings.PageCount > 3;
                }
            }
            #endregion
            #region 販売納品
            private partial class Nouhin : InitCore
            {
                #region パラメータの初期化
                /// <summary>
                /// Entry point called from InitParameter for delivery-form items; item may be null
                /// if the cast there did not match.
                /// </summary>
                internal static void InitParameterNouhin(FormatItemTextNouhin item)
                {
                    // The item's type decides which initializer runs. An ItemType outside these
                    // four cases leaves the item unchanged here, though InitParameter still builds
                    // its format string and text afterward.
                    switch (item.ItemType)
                    {
                        case NouhinItemType.Header:
                            InitParameterNouhinHeader(item);
                            break;
                        case NouhinItemType.Detail:
                            InitParameterNouhinDetail(item);
                            break;
                        case NouhinItemType.Total:
                            InitParameterNouhinTotal(item);
                            break;
                        case NouhinItemType.FixText:
                            InitParameterNouhinFixText(item);
                            break;
                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion
    }
}

/*
 * Works out how many characters a printed report text field may hold, and turns a raw field value
 * into its printed text. MaxDigit maps a payment detail item or a barcode item to a maximum width.
 * Most widths are constants; a few are adjusted by the item's print conditions or copied from the
 * item returned by GetPrevious. FormatString first branches on the item's section type, then on
 * the item number from GetItemRevNo, and applies the shared ItemTools number, code, page, unit or
 * percent formatting. Item numbers a section does not list print as an empty string. Section types
 * a dispatcher does not list return the input unchanged.
 */
using System;
using TORMETO.UITools;
using TORMETO.Controls;
using TORMETO.Utility;
using TORMETO.TSInterface;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.SR200;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 帳票設計：出力項目共通部品クラス
    /// </summary>
    internal static partial class ItemTools
    {
        /// <summary>
        /// 文字の最大サイズ取得クラス
        /// </summary>
        private partial class MaxDigit
        {
            /// <summary>
            /// 支払明細の最大サイズを取得する
            /// </summary>
            /// <param name="item">支払・文字項目</param>
            /// <returns>最大桁数</returns>
            private static int MaxDigitShiharaiDetail(FormatItemTextShiharai item)
            {
                // Every case below assigns result, so the starting 0 only survives through the
                // default branch.
                int result = 0;
                // GetItemRevNo gives an integer that is cast to ShiharaiItemDetail; a number that
                // matches none of the cases falls to default and yields width 0.
                ShiharaiItemDetail revNo = (ShiharaiItemDetail)item.GetItemRevNo();
                switch (revNo) 
                { 
                    case ShiharaiItemDetail.ShiharaiDenpyouNo: result = 20; break;
                    case ShiharaiItemDetail.TegataNo: result = 20; break;
                    case ShiharaiItemDetail.Price: result = 20; break;
                    case ShiharaiItemDetail.ShiharaiTekiyou: result = 30; break;
                    case ShiharaiItemDetail.ShiireDenpyouNo: result = 20; break;
                    // Product code width starts from the configured ProductCodeDigit in the item's
                    // BaseSetting.
                    case ShiharaiItemDetail.ProductCode: 
                        result = item.BaseSetting.ProductCodeDigit;
                        // Any nonzero PrintCondition2 discards the configured digit count and uses
                        // a fixed 13.
                        if (item.PrintCondition2 != 0)
                        {
                            result = 13;
                        }
                        // Any nonzero PrintCondition1 then adds 2 on top of whichever width was
                        // chosen. Example: ProductCodeDigit 10 gives 10, or 12 with condition 1
                        // set; with condition 2 also set the result is 13 + 2 = 15, because the
                        // addition comes after the override.
                        if (item.PrintCondition1 != 0)
                        {
                            result += 2;
                        }
                        break;
                    // ProductName falls through to ProductName2, so both get the 256-character
                    // width.
                    case ShiharaiItemDetail.ProductName: 
                    case ShiharaiItemDetail.ProductName2: result = 256; break;
                    case ShiharaiItemDetail.SerialNumber: result = 36; break;
                    case ShiharaiItemDetail.Color: result = 7; break;
                    case ShiharaiItemDetail.Size: result = 5; break;
                    case ShiharaiItemDetail.Irisuu: result = 20; break;
                    case ShiharaiItemDetail.HakoSuu: result = 20; break;
                    // Amount and TaniKubun1Amount share width 20, and Unit and TaniKubun1Unit
                    // share width 4, by fall-through.
                    case ShiharaiItemDetail.Amount: 
                    case ShiharaiItemDetail.TaniKubun1Amount: result = 20; break;
                    case ShiharaiItemDetail.Unit: 
                    case ShiharaiItemDetail.TaniKubun1Unit: result = 4; break;
                    case ShiharaiItemDetail.UnitPrice: result = 20; break;
                    case ShiharaiItemDetail.ShiirePrice: result = 20; break;
                    case ShiharaiItemDetail.Remark: result = 20; break;
                    case ShiharaiItemDetail.MeisaiSotozei: result = 20; break;
                    case ShiharaiItemDetail.MeisaiUchizei: result = 20; break;
                    case ShiharaiItemDetail.ShiireTekiyou: result = 77; break;
                    case ShiharaiItemDetail.DenpyouTotal: result = 20; break;
                    case ShiharaiItemDetail.DenpyouShouhizei: result = 20; break;
                    case ShiharaiItemDetail.Product1: result = 20; break;
                    case ShiharaiItemDetail.Product2: result = 20; break;
                    case ShiharaiItemDetail.Product3: result = 20; break;
                    case ShiharaiItemDetail.Stocks1: result = 20; break;
                    case ShiharaiItemDetail.Stocks2: result = 20; break;
                    case ShiharaiItemDetail.Stocks3: result = 20; break;
                    case ShiharaiItemDetail.DenpyouNoSub: result = 16; break;
                    case ShiharaiItemDetail.ProductCode2: result = 20; break;
                    case ShiharaiItemDetail.ProductCode3: result = 20; break;
                    // The base width comes from PrintCondition2: 0 gives 77, 1 gives 40, and any
                    // other value, including negatives, gives 36.
                    case ShiharaiItemDetail.NyukaName:
                        if (item.PrintCondition2 == 0)
                        {
                            result = 77;
                        }
                        else if (item.PrintCondition2 == 1)
                        {
                            result = 40;
                        }
                        else
                        {
                            result = 36;
                        }
                        // Unlike ProductCode, only a PrintCondition1 of exactly 1 adds 2. Example:
                        // condition 2 = 1 and condition 1 = 1 give 42; condition 1 = 2 leaves 40.
                        if (item.PrintCondition1 == 1)
                        { 
                            result += 2;
                        }
                        break;
                    case ShiharaiItemDetail.NyukaTotal: result = 20; break;
                    case ShiharaiItemDetail.Total1: result = 20; break;
                    case ShiharaiItemDetail.Total2: result = 20; break;
                    case ShiharaiItemDetail.Total3: result = 20; break;
                    case ShiharaiItemDetail.Total4: result = 20; break;
                    case ShiharaiItemDetail.Zeiritsu: result = 9; break;
                    case ShiharaiItemDetail.TaniKubun: result = 10; break;
                    case ShiharaiItemDetail.TaniComment: result = 36; break;
                    // Item numbers with no case get 0 characters.
                    default: result = 0; break;
                }
                return result;
            }

            /// <summary>
            /// 固定文字列欄の最大サイズを取得する
            /// </summary>
            /// <param name="item">支払・文字項目</param>
            /// <returns>最大桁数</returns>
            private static int MaxDigitShiharaiFixText(FormatItemTextShiharai item)
            {
                // Fixed text columns get a constant width of 36 whatever the item's settings, the
                // same width the barcode fixed-text branch returns.
                int result = 36;
                return result;
            }

            #region バーコード出力
            /// <summary>
            /// バーコード最大桁サイズを計算する
            /// </summary>
            /// <param name="item">バーコード・文字欄</param>
            /// <returns>最大台数</returns>
            internal static int MaxDigitBarCode(FormatItemTextBarCode item)
            {
                // The fixed-text check runs before GetItemRevNo is read, so fixed text is sized at
                // 36 whatever its item number.
                if (item.ItemType == BarcodeItemType.FixText)
                { 
                    return 36;
                }
                // The item number is cast to BarCodeItem; values with no case fall to default and
                // return 0.
                BarCodeItem revNo = (BarCodeItem)item.GetItemRevNo();
                switch (revNo)
                {
                    // Sized like the payment product code, but without the 13-character override:
                    // only a nonzero PrintCondition1 changes the width.
                    case BarCodeItem.SyohinCode:
                        int textSize = item.BaseSetting.ProductCodeDigit;
                        // Adds 2 to the configured digit count. For example, ProductCodeDigit 8
                        // becomes 10.
                        if (item.PrintCondition1 != 0)
                        {
                            textSize += 2;
                        }
                        return textSize;
                    
                    case BarCodeItem.SyohinCode2: return 20;
                    case BarCodeItem.SyohinCode3: return 20;

                    // SyohinMei and SyohinMei2 share the 256-character width by fall-through.
                    case BarCodeItem.SyohinMei: 
                    case BarCodeItem.SyohinMei2: return 256;

                    // The lower-line product name takes the width of the item that GetPrevious
                    // returns for this item's RevNo, so both lines are sized alike.
                    case BarCodeItem.SyohinMeiGedan:
                    case BarCodeItem.SyohinMei2Gedan:
                        FormatItemTextBase prevSyohinmei = item.GetPrevious(item.RevNo);
                        // When GetPrevious returns null, the width falls back to 256, the same
                        // width as the upper product name lines.
                        if (prevSyohinmei == null)
                        {
                            return 256;
                        }
                        return prevSyohinmei.Digit;

                    case BarCodeItem.KikakuKataban: return 36;
                    // Same pattern as the product name lower line: copy the Digit of the item from
                    // GetPrevious, or fall back to 36, the upper-line KikakuKataban width.
                    case BarCodeItem.KikakuKatabanGedan:
                        FormatItemTextBase prevKikakukataban = item.GetPrevious(item.RevNo);
                        if (prevKikakukataban == null)
                        {
                            return 36;
                        }
                        return prevKikakukataban.Digit;

                    case BarCodeItem.Color: return 7;
                    case BarCodeItem.Size: return 5;
                    case BarCodeItem.Irisu: return 20;
                    case BarCodeItem.Tani: return 4;
                    case BarCodeItem.SyohinKomoku1: return 20;
                    case BarCodeItem.SyohinKomoku2: return 20;
                    case BarCodeItem.SyohinKomoku3: return 20;
                    case BarCodeItem.HyojunKakakuKomi: return 20;
                    case BarCodeItem.HyojunKakakuNuki: return 20;
                    case BarCodeItem.GenkaKomi: return 20;
                    case BarCodeItem.GenkaNuki: return 20;
                    case BarCodeItem.Baika1Komi: return 20;
                    case BarCodeItem.Baika1Nuki: return 20;
                    case BarCodeItem.Baika2Komi: return 20;
                    case BarCodeItem.Baika2Nuki: return 20;
                    case BarCodeItem.Baika3Komi: return 20;
                    case BarCodeItem.Baika3Nuki: return 20;
                    case BarCodeItem.Baika4Komi: return 20;
                    case BarCodeItem.Baika4Nuki: return 20;
                    case BarCodeItem.Baika5Komi: return 20;
                    case BarCodeItem.Baika5Nuki: return 20;
                    case BarCodeItem.ShireGenkaKomi: return 20;
                    case BarCodeItem.ShireGenkaNuki: return 20;
                    // Both tax rate items get 9 characters, matching the payment Zeiritsu width.
                    case BarCodeItem.Zeiritsu: return 9;
                    case BarCodeItem.ShireZeiritsu: return 9;
                    // Barcode items with no case get width 0.
                    default:
                        return 0;
                }
            }
            #endregion バーコード出力

        }
        /// <summary>
        /// 文字列書式変更を行う
        /// </summary>
        private partial class FormatString
        {
            /// <summary>
            /// 納品書項目文字の出力される桁数を取得する
            /// </summary>
            /// <param name="result">納品書項目文字</param>
            /// <param name="item">納品書項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            internal static string GetFormatStringNouhin(string result, FormatItemTextNouhin item, bool formatComma)
            {
                // Branches on the section the item belongs to. A section type with no case returns
                // the input untouched. Inside each section method, an unlisted item number instead
                // yields an empty string.
                switch (item.ItemType)
                {
                    case NouhinItemType.Header:
                        return GetFormatStringNouhinHeader(result, item, formatComma);
                    case NouhinItemType.Detail:
                        return GetFormatStringNouhinDetail(result, item, formatComma);
                    case NouhinItemType.Total:
                        return GetFormatStringNouhinTotal(result, item, formatComma);
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 納品書・文字欄・ヘッダ項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">納品書ヘッダ項目文字</param>
            /// <param name="item">納品書ヘッダ項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringNouhinHeader(string result, FormatItemTextNouhin item, bool formatComma)
            {
                // The raw item number is read as a header item; its meaning depends on ItemType
                // already being Header.
                NouhinItemHeader headerRevNo = (NouhinItemHeader)item.GetItemRevNo();
                switch (headerRevNo)
                {
                    // The page text is built from two print conditions cast to enums:
                    // PrintCondition2 selects the PageFormat and PrintCondition3 selects the
                    // PageEdit.
                    case NouhinItemHeader.DenpyouNoPage:
                        result = FormatPage(result, (PageFormat)item.PrintCondition2, (PageEdit)item.PrintCondition3);
                        break;
                    // The fee is run through the shared number formatting, which receives the
                    // comma flag and the item itself.
                    case NouhinItemHeader.KessaiFee:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // Document and reference numbers are printed exactly as passed in; the break
                    // keeps result unchanged.
                    case NouhinItemHeader.DenpyouNo1:
                        break;
                    case NouhinItemHeader.DenpyouNo2:
                        break;
                    case NouhinItemHeader.MitsumoriNo:
                        break;
                    case NouhinItemHeader.JutyuNo:
                        break;
                    // Any header item without a case prints as an empty string, so a new header
                    // item must get a case here to show any text.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 納品書・文字欄・明細項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">納品書明細項目文字</param>
            /// <param name="item">納品書明細項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringNouhinDetail(string result, FormatItemTextNouhin item, bool formatComma)
            {
                // The item number is read as a detail item; it is only reached when ItemType is
                // Detail.
                NouhinItemDetail detailRevNo = (NouhinItemDetail)item.GetItemRevNo();
                switch (detailRevNo)
                {
                    // The count is number-formatted first. Only when PrintCondition1 is exactly 1
                    // does FormatPrintUnitIrisuu receive the already formatted string and the
                    // DecimalPlace cast to int.
                    case NouhinItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;
                    // Same two-step handling as Irisuu, but using the box-count unit formatter.
                    case NouhinItemDetail.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;
                    // This whole group of amounts, prices, rates and product and sales fields only
                    // gets the shared number formatting.
                    case NouhinItemDetail.Amount:
                    case NouhinItemDetail.UnitPrice:
                    case NouhinItemDetail.UriagePrice:
                    case NouhinItemDetail.UnitPriceForSale:
                    case NouhinItemDetail.PriceForSale:
                    case NouhinItemDetail.StandardUnitPrice:
                    case NouhinItemDetail.StandardPrice:
                    case NouhinItemDetail.GrossMargin:
                    case NouhinItemDetail.MeisaiSotozei:
                    case NouhinItemDetail.MeisaiUchizei:
                    case NouhinItemDetail.Product1:
                    case NouhinItemDetail.Product2:
                    case NouhinItemDetail.Product3:
                    case NouhinItemDetail.Sales1:
                    case NouhinItemDetail.Sales2:
                    case NouhinItemDetail.Sales3:
                    case NouhinItemDetail.CostUnitPrice:
                    case NouhinItemDetail.CostPrice:
                    case NouhinItemDetail.MarginRate:
                    case NouhinItemDetail.TaniKubun1Amount:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // The warehouse code gets no number formatting; FormatCode reshapes it
                    // according to PrintCondition1.
                    case NouhinItemDetail.WarehouseCode:
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;
                    // The tax rate is number-formatted first, then passed to FormatPrintUnitPer.
                    // That call takes PrintCondition1, PrintCondition3, the decimal places cast to
                    // int, and the reduced-rate mark from BaseSetting.BESysInfo.
                    case NouhinItemDetail.Zeiritsu:
                    case NouhinItemDetail.CostZeiritsu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatPrintUnitPer(result, item.PrintCondition1, item.PrintCondition3, (int)item.DecimalPlace, item.BaseSetting.BESysInfo.KeigenZeiritsuMark);
                        break;
                    // Detail items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 納品書・文字欄・集計項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">納品書集計項目文字</param>
            /// <param name="item">納品書集計項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringNouhinTotal(string result, FormatItemTextNouhin item, bool formatComma)
            {
                // The item number is read as a total item; it is only reached when ItemType is
                // Total.
                NouhinItemTotal totalRevNo = (NouhinItemTotal)item.GetItemRevNo();
                switch (totalRevNo)
                {
                    // Box-count totals follow the detail rule: number formatting, then the unit
                    // suffix only when PrintCondition1 equals 1.
                    case NouhinItemTotal.Hakosuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;
                    // Every listed total amount, tax, margin and sales figure gets only the shared
                    // number formatting.
                    case NouhinItemTotal.Amount:
                    case NouhinItemTotal.Uriage:
                    case NouhinItemTotal.Sotozei:
                    case NouhinItemTotal.ZeikomiUriage:
                    case NouhinItemTotal.Uchizei:
                    case NouhinItemTotal.PriceForSale:
                    case NouhinItemTotal.StandardPrice:
                    case NouhinItemTotal.GrossMargin:
                    case NouhinItemTotal.Product1:
                    case NouhinItemTotal.Product2:
                    case NouhinItemTotal.Product3:
                    case NouhinItemTotal.Sales1:
                    case NouhinItemTotal.Sales2:
                    case NouhinItemTotal.Sales3:
                    case NouhinItemTotal.Cost:
                    case NouhinItemTotal.TotalMarginRate:
                    case NouhinItemTotal.TaniKubun1Amount:
                    case NouhinItemTotal.ZeinukiUriage:
                    case NouhinItemTotal.ZeiGokei:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // Total items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 請求書・文字欄・項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">請求書項目文字</param>
            /// <param name="item">請求書項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            internal static string GetFormatStringSeikyu(string result, FormatItemTextSeikyu item, bool formatComma)
            {
                // The invoice layout branches on Header, Mirror and Detail instead of Header,
                // Detail and Total. Any other section type returns the value unchanged.
                switch (item.ItemType)
                {
                    case SeikyuItemType.Header:
                        return GetFormatStringSeikyuHeader(result, item, formatComma);
                    case SeikyuItemType.Mirror:
                        return GetFormatStringSeikyuMirror(result, item, formatComma);
                    case SeikyuItemType.Detail:
                        return GetFormatStringSeikyuDetail(result, item, formatComma);
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 請求書・文字欄・Header項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">請求書ヘッダ項目文字</param>
            /// <param name="item">請求書ヘッダ項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringSeikyuHeader(string result, FormatItemTextSeikyu item, bool formatComma)
            {
                // The item number is interpreted as an invoice header item.
                SeikyuItemHeader headerRevNo = (SeikyuItemHeader)item.GetItemRevNo();
                switch (headerRevNo)
                {
                    // PageNoSub is formatted like the other page fields, with PrintCondition2 as
                    // the format and PrintCondition3 as the edit mode, while PageNo below passes
                    // through unchanged.
                    case SeikyuItemHeader.PageNoSub:
                        result = ItemTools.FormatPage(result, (PageFormat)item.PrintCondition2, (PageEdit)item.PrintCondition3);
                        break;
                    // The closing code goes through FormatCode with PrintCondition1 and gets no
                    // number formatting.
                    case SeikyuItemHeader.ShimeCode:
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;
                    case SeikyuItemHeader.PageNo:
                        break;
                    // Invoice header items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 請求書・文字欄・Mirror項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">請求書Mirror項目文字</param>
            /// <param name="item">請求書Mirror項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringSeikyuMirror(string result, FormatItemTextSeikyu item, bool formatComma)
            {
                // The item number is interpreted as an invoice mirror (summary block) item.
                SeikyuItemMirror mirrorRevNo = (SeikyuItemMirror)item.GetItemRevNo();
                switch (mirrorRevNo)
                {
                    // Every listed balance, payment, carry-over, purchase, tax and billed amount
                    // uses the shared number formatting.
                    case SeikyuItemMirror.LastSeikyu:
                    case SeikyuItemMirror.Nyukin1:
                    case SeikyuItemMirror.Nyukin2:
                    case SeikyuItemMirror.Kurikoshi:
                    case SeikyuItemMirror.Kaiage1:
                    case SeikyuItemMirror.Kaiage2:
                    case SeikyuItemMirror.Shouhizei1:
                    case SeikyuItemMirror.Shouhizei2:
                    case SeikyuItemMirror.Seikyu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // The sales document count is left as given, so it gets no comma formatting.
                    case SeikyuItemMirror.UriageDenCount:
                        break;
                    // Mirror items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 請求書・文字欄・明細項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">請求書明細項目文字</param>
            /// <param name="item">請求書明細項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringSeikyuDetail(string result, FormatItemTextSeikyu item, bool formatComma)
            {
                // The item number is interpreted as an invoice detail item.
                SeikyuItemDetail headerRevNo = (SeikyuItemDetail)item.GetItemRevNo();
                switch (headerRevNo)
                {
                    // Counts follow the same rule as the delivery note: the unit suffix is added
                    // only when PrintCondition1 is exactly 1, after number formatting.
                    case SeikyuItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;
                    case SeikyuItemDetail.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;
                    // These detail amounts only get the shared number formatting.
                    case SeikyuItemDetail.Amount:
                    case SeikyuItemDetail.UnitPrice:
                    case SeikyuItemDetail.UriagePrice:
                    case SeikyuItemDetail.UnitPriceForSale:
                    case SeikyuItemDetail.PriceForSale:
                    case SeikyuItemDetail.MeisaiSotozei:
                    case SeikyuItemDetail.MeisaiUchizei:
                    case SeikyuItemDetail.Product1:
                    case SeikyuItemDetail.Product2:
                    case SeikyuItemDetail.Product3:
                    case SeikyuItemDetail.Sales1:
                    case SeikyuItemDetail.Sales2:
                    case SeikyuItemDetail.Sales3:
                    case SeikyuItemDetail.TaniKubun1Amount:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // These amounts are number-formatted first, then FormatCode with
                    // PrintCondition1 is applied to the already formatted text.
                    case SeikyuItemDetail.Price:
                    case SeikyuItemDetail.DenpyouTotal:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;
                    case SeikyuItemDetail.NyuukinDenpyouNo:
                    case SeikyuItemDetail.UriageDenpyouNo:
                        // 伝票番号は、現在の値を使用するのでそのままリターン
                        break;
                    // The tax and total amounts get the same number-then-code sequence as Price
                    // and DenpyouTotal.
                    case SeikyuItemDetail.DenpyouShouhizei:
                    case SeikyuItemDetail.NounyuTotal:
                    case SeikyuItemDetail.Total1:
                    case SeikyuItemDetail.Total2:
                    case SeikyuItemDetail.Total3:
                    case SeikyuItemDetail.Total4:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;
                    // Formatted like the delivery note tax rate, using the number step followed by
                    // the percent unit and the reduced-rate mark. The invoice has no separate cost
                    // tax-rate item.
                    case SeikyuItemDetail.Zeiritsu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatPrintUnitPer(result, item.PrintCondition1, item.PrintCondition3, (int)item.DecimalPlace, item.BaseSetting.BESysInfo.KeigenZeiritsuMark);
                        break;
                    // Invoice detail items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// 見積書・文字欄・項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">見積書ヘッダ項目文字</param>
            /// <param name="item">見積書ヘッダ項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            internal static string GetFormatStringMitsumori(string result, FormatItemTextMitsumori item, bool formatComma)
            {
                // Quotes use the same Header, Detail and Total split as delivery notes. An
                // unlisted section type returns the input unchanged.
                switch (item.ItemType)
                {
                    case MitsumoriItemType.Header:
                        return GetFormatStringMitsumoriHeader(result, item, formatComma);
                    case MitsumoriItemType.Detail:
                        return GetFormatStringMitsumoriDetail(result, item, formatComma);
                    case MitsumoriItemType.Total:
                        return GetFormatStringMitsumoriTotal(result, item, formatComma);
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 見積書・文字欄・ヘッダ項目の出力される桁数を取得する
            /// </summary>
            /// <param name="result">見積書ヘッダ項目文字</param>
            /// <param name="item">見積書ヘッダ項目文字編集長</param>
            /// <param name="formatComma">コンマ編集を入れるかどうか</param>
            /// <returns>出力文字</returns>
            private static string GetFormatStringMitsumoriHeader(string result, FormatItemTextMitsumori item, bool formatComma)
            {
                //見積項目IDから出力文字列を取得する
                MitsumoriItemHeader headerRevNo = (MitsumoriItemHeader)item.GetItemRevNo();

                // Only three header items produce text; every other quote header item is blanked.
                switch (headerRevNo)
                {
                    // The page text for a quote number uses PrintCondition2 as the PageFormat and
                    // PrintCondition3 as the PageEdit.
                    case MitsumoriItemHeader.MitsumoriNoPage:
                        result = ItemTools.FormatPage(result, (PageFormat)item.PrintCondition2, (PageEdit)item.PrintCondition3);
                        break;
                    // The quote's grand total is the one header amount that gets number formatting
                    // with the comma flag.
                    case MitsumoriItemHeader.MitsumoriPriceTotal:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;
                    // The quote number itself is printed as passed in, without formatting.
                    case MitsumoriItemHeader.MitsumoriNo:
                        break;
                    // Quote header items without a case print as an empty string.
                    default:
                        result = String.Empty;
                        break;
                }
                return result;
            }

        }
    }
}

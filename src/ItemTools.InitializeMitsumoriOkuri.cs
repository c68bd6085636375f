/*
 * Chooses the starting parameters for each text item of the Mitsumori and Okuri print formats.
 * Each method switches on the number GetItemRevNo returns and passes the item, with a fixed set of
 * numbers, to the inherited SetInitialData. InitParameterOkuri is the entry point for Okuri items
 * and routes them by ItemType to the header, detail or fixed-text initializer. A few cases take a
 * width from BaseSetting instead of a constant. The Bottom cases derive their value from the item
 * GetPrevious returns, so their result depends on what that item holds at call time. Outside the
 * fixed-text method, an item whose number matches no case is left as it was.
 */
using TORMETO.ClientTemplates;
using TORMETO.Kon.BusinessEntity.Settei;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.Kon.Client.Format
{
    // 項目初期化パラメータ設定
    internal static partial class ItemTools
    {
        internal partial class Initialize
        {
            /// <summary>見積書</summary>
            private partial class Mitsumori : InitCore
            {
                /// <summary>見積書明細項目初期化パラメータ</summary>
                /// <param name="item">見積書明細項目</param>
                private static void InitParameterMitsumoriDetail(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
                {
                    // The argument set is chosen by the item's revision number. With no default
                    // label, a number that matches none of the cases leaves the item untouched by
                    // this method.
                    switch (item.GetItemRevNo())
                    {
                        // The row number and WarehouseCode are the only detail cases that pass 0
                        // as the first argument.
                        case (int)HR300.MitsumoriItemDetail.DetailNo:
                            SetInitialData(item, 0, 2);
                            break;
                        case (int)HR300.MitsumoriItemDetail.ProductCode:
                            // The third argument comes from the configured
                            // BaseSetting.ProductCodeDigit rather than a constant, so the item
                            // follows the configured code length. The Okuri header's ProductCode
                            // reads the same setting.
                            SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit);
                            break;
                        // Both product-name variants share one five-argument call, (6, 36, 0, 18).
                        // SerialNumber uses the same arguments, and each of these items has a
                        // Bottom counterpart further down.
                        case (int)HR300.MitsumoriItemDetail.ProductName:
                        case (int)HR300.MitsumoriItemDetail.ProductName2:
                            SetInitialData(item, 6, 36, 0, 18);
                            break;
                        case (int)HR300.MitsumoriItemDetail.ProductNameBottom:
                        case (int)HR300.MitsumoriItemDetail.ProductName2Bottom:
                            // The item GetPrevious returns for item.RevNo supplies its
                            // PrintCondition2 as this item's third argument, so the Bottom line is
                            // sized from its top line. For example, a previous item holding
                            // PrintCondition2 = 18 gives SetInitialData(item, 6, 18). If that item
                            // has not been set yet, whatever it currently carries is used.
                            FormatItemTextBase prevStr9 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr9.PrintCondition2);
                            break;
                        // This uses the same five arguments as the product names, so
                        // SerialNumberBottom below reads a PrintCondition2 of the same origin.
                        case (int)HR300.MitsumoriItemDetail.SerialNumber:
                            SetInitialData(item, 6, 36, 0, 18);
                            break;
                        case (int)HR300.MitsumoriItemDetail.SerialNumberBottom:
                            // This is the same derivation as the product-name Bottom case: the
                            // previous item's PrintCondition2 is passed directly, not subtracted
                            // from Digit as in the Okuri header.
                            FormatItemTextBase prevStr8 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr8.PrintCondition2);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Color:
                            SetInitialData(item, 6, 7);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Size:
                            SetInitialData(item, 6, 5);
                            break;
                        // Irisuu and HakoSuu are the only detail cases that touch PrintZero.
                        case (int)HR300.MitsumoriItemDetail.Irisuu:
                            SetInitialData(item, 3, 4);
                            // PrintZero is assigned after SetInitialData, so false is the value
                            // left on the item even if that call also sets the property.
                            item.PrintZero = false;
                            break;
                        case (int)HR300.MitsumoriItemDetail.HakoSuu:
                            SetInitialData(item, 3, 4);
                            item.PrintZero = false;
                            break;
                        // Amount and its TaniKubun1 counterpart share (3, 7), the same pair the
                        // Total method uses for its amounts. The Okuri header uses (1, 7) for the
                        // same items.
                        case (int)HR300.MitsumoriItemDetail.Amount:
                        case (int)HR300.MitsumoriItemDetail.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        // Both unit labels share (6, 4); the Okuri header uses the same pair.
                        case (int)HR300.MitsumoriItemDetail.Unit:
                        case (int)HR300.MitsumoriItemDetail.TaniKubun1Unit:
                            SetInitialData(item, 6, 4);
                            break;
                        // Each unit price (UnitPrice, CostUnitPrice, UnitPriceForSale,
                        // StandardUnitPrice) takes (2, 9), and each matching price takes (4, 9).
                        // Because they are separate cases, one can be changed without affecting
                        // the others.
                        case (int)HR300.MitsumoriItemDetail.UnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Price:
                            SetInitialData(item, 4, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.CostUnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.CostPrice:
                            SetInitialData(item, 4, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.UnitPriceForSale:
                            SetInitialData(item, 2, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.PriceForSale:
                            SetInitialData(item, 4, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.StandardUnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.StandardPrice:
                            SetInitialData(item, 4, 9);
                            break;
                        // GrossMargin is treated like the detail prices, with (4, 9).
                        case (int)HR300.MitsumoriItemDetail.GrossMargin:
                            SetInitialData(item, 4, 9);
                            break;
                        // MarginRate takes (9, 5), the same pair as TotalMarginRate in the Total
                        // method.
                        case (int)HR300.MitsumoriItemDetail.MarginRate:
                            SetInitialData(item, 9, 5);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Remark:
                            SetInitialData(item, 6, 20);
                            break;
                        // Zeiku takes (6, 6).
                        case (int)HR300.MitsumoriItemDetail.Zeiku:
                            SetInitialData(item, 6, 6);
                            break;
                        // Both tax-inclusive flags take a third argument of 1, the smallest third
                        // argument in this method.
                        case (int)HR300.MitsumoriItemDetail.ZeikomiKu:
                        case (int)HR300.MitsumoriItemDetail.CostZeikomiKu:
                            SetInitialData(item, 6, 1);
                            break;
                        // The per-line outside and inside tax amounts take (4, 9), matching the
                        // detail prices.
                        case (int)HR300.MitsumoriItemDetail.MeisaiSotozei:
                            SetInitialData(item, 4, 9);
                            break;
                        case (int)HR300.MitsumoriItemDetail.MeisaiUchizei:
                            SetInitialData(item, 4, 9);
                            break;
                        // Like ProductCode, WarehouseCode takes its width from configuration
                        // (BaseSetting.WarehouseCodeDigit), but with a first argument of 0.
                        case (int)HR300.MitsumoriItemDetail.WarehouseCode:
                            SetInitialData(item, 0, item.BaseSetting.WarehouseCodeDigit);
                            break;
                        case (int)HR300.MitsumoriItemDetail.WarehouseName:
                            SetInitialData(item, 6, 30);
                            break;
                        // Product1–3 and Sales1–3 all take (10, 10), both here and in the Total
                        // method.
                        case (int)HR300.MitsumoriItemDetail.Product1:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Product2:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Product3:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Sales1:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Sales2:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.Sales3:
                            SetInitialData(item, 10, 10);
                            break;
                        // The second and third product codes have a fixed width of 20 and do not
                        // follow BaseSetting.
                        case (int)HR300.MitsumoriItemDetail.ProductCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        case (int)HR300.MitsumoriItemDetail.ProductCode3:
                            SetInitialData(item, 6, 20);
                            break;
                        // Both tax-rate items take (13, 6); 13 appears as a first argument nowhere
                        // else in the file.
                        case (int)HR300.MitsumoriItemDetail.Zeiritsu:
                        case (int)HR300.MitsumoriItemDetail.CostZeiritsu:
                            SetInitialData(item, 13, 6);
                            break;
                        // TaniKubun takes (6, 10) and TaniComment takes (6, 36), the same values
                        // the Okuri header uses for these items.
                        case (int)HR300.MitsumoriItemDetail.TaniKubun:
                            SetInitialData(item, 6, 10);
                            break;
                        case (int)HR300.MitsumoriItemDetail.TaniComment:
                            SetInitialData(item, 6, 36);
                            break;
                    }
                }

                /// <summary>見積書集計項目初期化パラメータ</summary>
                /// <param name="item">見積書集計項目</param>
                private static void InitParameterMitsumoriTotal(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
                {
                    // The default label returns without calling SetInitialData, so an unmatched
                    // total item is left as it was, just as in the detail method.
                    switch (item.GetItemRevNo())
                    {
                        // ↓見積書集計 項目初期化パラメータ
                        case (int)HR300.MitsumoriItemTotal.Hakosuu:
                            // The box-count total takes (10, 5) and keeps its PrintZero setting.
                            // The detail HakoSuu instead takes (3, 4) and has PrintZero set to
                            // false.
                            SetInitialData(item, 10, 5);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Amount:
                        case (int)HR300.MitsumoriItemTotal.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        // Each money total (Price, Sotozei, Zeikomi, Uchizei, Cost, PriceForSale,
                        // StandardPrice, GrossMargin) takes (5, 9), one above the first argument 4
                        // used for the matching detail prices.
                        case (int)HR300.MitsumoriItemTotal.Price:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Sotozei:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Zeikomi:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Uchizei:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Cost:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.PriceForSale:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.StandardPrice:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR300.MitsumoriItemTotal.GrossMargin:
                            SetInitialData(item, 5, 9);
                            break;
                        // TotalMarginRate takes (9, 5), matching the detail MarginRate.
                        case (int)HR300.MitsumoriItemTotal.TotalMarginRate:
                            SetInitialData(item, 9, 5);
                            break;
                        // Product1–3 and Sales1–3 repeat the (10, 10) used in the detail method.
                        case (int)HR300.MitsumoriItemTotal.Product1:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Product2:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Product3:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Sales1:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Sales2:
                            SetInitialData(item, 10, 10);
                            break;
                        case (int)HR300.MitsumoriItemTotal.Sales3:
                            SetInitialData(item, 10, 10);
                            break;
                        default:
                            return;  // ///////////////////////( RETURN )
                    }
                }

                /// <summary>見積書固定文項目初期化パラメータ</summary>
                /// <param name="item">見積書固定文項目</param>
                private static void InitParameterMitsumoriFixText(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
                {
                    // The switch holds only a default label, so every fixed-text item gets (8, 36,
                    // 1), whatever its revision number. A case added above the default would take
                    // precedence for its number.
                    switch (item.GetItemRevNo())
                    {
                        default:
                            SetInitialData(item, 8, 36, 1);
                            break;
                    }
                }
            }

            /// <summary>送り状項目初期化</summary>
            private partial class Okuri : InitCore
            {
                /// <summary>送り状項目初期化コア</summary>
                /// <param name="item">送り状項目</param>
                [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "これ以上分割できない")]
                internal static void InitParameterOkuri(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
                {
                    // Items are dispatched by ItemType. A type other than Header, Detail or
                    // FixText matches no case, so the item is left as it was.
                    switch (item.ItemType)
                    {
                        case HR400.OkuriItemType.Header:
                            InitParameterOkuriHeader(item);
                            break;
                        case HR400.OkuriItemType.Detail:
                            InitParameterOkuriDetail(item);
                            break;
                        case HR400.OkuriItemType.FixText:
                            InitParameterOkuriFixText(item);
                            break;
                    }
                }
                
                /// <summary>送り状ヘッダ項目初期化パラメータ</summary>
                /// <param name="item">送り状ヘッダ項目</param>
                private static void InitParameterOkuriHeader(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
                {
                    // There is no default label, so an unmatched header item is left as it was.
                    switch (item.GetItemRevNo())
                    {
                        // The three Okuribi items share (7, 2, 0) and differ only in the fifth
                        // argument: 3, 4 and 5 respectively. The only other first argument of 7 is
                        // LotYukoKigen's.
                        case (int)HR400.OkuriItemHeader.Okuribi1:
                            SetInitialData(item, 7, 2, 0, 3);
                            break;
                        case (int)HR400.OkuriItemHeader.Okuribi2:
                            SetInitialData(item, 7, 2, 0, 4);
                            break;
                        case (int)HR400.OkuriItemHeader.Okuribi3:
                            SetInitialData(item, 7, 2, 0, 5);
                            break;
                        // Both postal-code items, for the Toku and Tyokusou parties, take (6, 8).
                        case (int)HR400.OkuriItemHeader.TokuZip:
                            SetInitialData(item, 6, 8);
                            break;
                        // The first address line takes (6, 40, 0, 20). Its Bottom counterpart is
                        // derived from whatever Digit and PrintCondition2 this item holds.
                        case (int)HR400.OkuriItemHeader.TokuAddress1:
                            SetInitialData(item, 6, 40, 0, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuAddress1Bottom:
                            // The third argument is Digit − PrintCondition2 + 1 of the item
                            // GetPrevious returns. For example, with Digit 40 and PrintCondition2
                            // 20, the Bottom item gets 40 − 20 + 1 = 21. The Mitsumori Bottom
                            // cases instead pass PrintCondition2 directly.
                            FormatItemTextBase prevStr11 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr11.Digit - prevStr11.PrintCondition2 + 1);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuAddress2:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuCode:
                            // The code width follows the configured
                            // BaseSetting.TokuisakiCodeDigit; the Tyokusou code uses
                            // TyokusousakiCodeDigit the same way.
                            SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuName1:
                            SetInitialData(item, 6, 40, 0, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuName1Bottom:
                            // This is the same Digit − PrintCondition2 + 1 derivation as
                            // TokuAddress1Bottom, read from the name line's item.
                            FormatItemTextBase prevStr10 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr10.Digit - prevStr10.PrintCondition2 + 1);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuName2:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuSenpou:
                            SetInitialData(item, 6, 30);
                            break;
                        // Keisyou takes a width of 6. The phone and fax numbers take 13, the same
                        // width as the HojinBango items further down.
                        case (int)HR400.OkuriItemHeader.TokuKeisyou:
                            SetInitialData(item, 6, 6);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuTel:
                            SetInitialData(item, 6, 13);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuFax:
                            SetInitialData(item, 6, 13);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouZip:
                            SetInitialData(item, 6, 8);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouAddress1:
                            SetInitialData(item, 6, 40, 0, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouAddress1Bottom:
                            // This is the same Digit − PrintCondition2 + 1 derivation, applied to
                            // the Tyokusou address.
                            FormatItemTextBase prevStr9 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr9.Digit - prevStr9.PrintCondition2 + 1);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouAddress2:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouCode:
                            SetInitialData(item, 6, item.BaseSetting.TyokusousakiCodeDigit);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouName1:
                            SetInitialData(item, 6, 40, 0, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouName1Bottom:
                            // This is the same derivation again, for the Tyokusou name line.
                            FormatItemTextBase prevStr8 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevStr8.Digit - prevStr8.PrintCondition2 + 1);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouName2:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouKeisyou:
                            SetInitialData(item, 6, 6);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouTel:
                            SetInitialData(item, 6, 13);
                            break;
                        case (int)HR400.OkuriItemHeader.TyokusouFax:
                            SetInitialData(item, 6, 13);
                            break;
                        // BuName, TantouName and Tekiyou all take (6, 30).
                        case (int)HR400.OkuriItemHeader.BuName:
                            SetInitialData(item, 6, 30);
                            break;
                        case (int)HR400.OkuriItemHeader.TantouName:
                            SetInitialData(item, 6, 30);
                            break;
                        case (int)HR400.OkuriItemHeader.Tekiyou:
                            SetInitialData(item, 6, 30);
                            break;
                        case (int)HR400.OkuriItemHeader.ProductCode:
                            SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit);
                            break;
                        // Unlike the Mitsumori detail, the product names and SerialNumber here
                        // take a plain (6, 36) with no fifth argument, and the header has no
                        // Bottom case for them.
                        case (int)HR400.OkuriItemHeader.ProductName:
                        case (int)HR400.OkuriItemHeader.ProductName2:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.SerialNumber:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.Color:
                            SetInitialData(item, 6, 7);
                            break;
                        case (int)HR400.OkuriItemHeader.Size:
                            SetInitialData(item, 6, 5);
                            break;
                        case (int)HR400.OkuriItemHeader.Irisuu:
                            SetInitialData(item, 3, 4);
                            // PrintZero is assigned after SetInitialData, so false is what remains
                            // on the item.
                            item.PrintZero = false;
                            break;
                        case (int)HR400.OkuriItemHeader.HakoSuu:
                            SetInitialData(item, 3, 4);
                            item.PrintZero = false;
                            break;
                        // Amounts here take a first argument of 1, where the Mitsumori detail and
                        // total use 3. The AmountTotal cases below repeat (1, 7).
                        case (int)HR400.OkuriItemHeader.Amount:
                        case (int)HR400.OkuriItemHeader.TaniKubun1Amount:
                            SetInitialData(item, 1, 7);
                            break;
                        case (int)HR400.OkuriItemHeader.Unit:
                        case (int)HR400.OkuriItemHeader.TaniKubun1Unit:
                            SetInitialData(item, 6, 4);
                            break;
                        case (int)HR400.OkuriItemHeader.Remark:
                            SetInitialData(item, 6, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.AmountTotal:
                        case (int)HR400.OkuriItemHeader.TaniKubun1AmountTotal:
                            SetInitialData(item, 1, 7);
                            break;
                        // The three slip totals take (5, 9), the same pair as the Mitsumori money
                        // totals.
                        case (int)HR400.OkuriItemHeader.DenpyouTotal:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR400.OkuriItemHeader.SalesTotal:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR400.OkuriItemHeader.SotozeiTotal:
                            SetInitialData(item, 5, 9);
                            break;
                        case (int)HR400.OkuriItemHeader.Koguchi:
                            SetInitialData(item, 6, 3);
                            // FontSize is set to 0 after SetInitialData, so this value is the one
                            // that stays. Koguchi is the only case in the file that changes
                            // FontSize.
                            item.FontSize = 0;
                            break;
                        case (int)HR400.OkuriItemHeader.Kiji:
                            SetInitialData(item, 6, 40);
                            break;
                        case (int)HR400.OkuriItemHeader.ProductCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.ProductCode3:
                            SetInitialData(item, 6, 20);
                            break;
                        // All four Kigyo code items share (6, 20).
                        case (int)HR400.OkuriItemHeader.TokuisakiKigyoCode1:
                        case (int)HR400.OkuriItemHeader.TokuisakiKigyoCode2:
                        case (int)HR400.OkuriItemHeader.ChokusosakiKigyoCode1:
                        case (int)HR400.OkuriItemHeader.ChokusosakiKigyoCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        case (int)HR400.OkuriItemHeader.TokuisakiHojinBango:
                        case (int)HR400.OkuriItemHeader.ChokusosakiHojinBango:
                            SetInitialData(item, 6, 13);
                            break;
                        case (int)HR400.OkuriItemHeader.TaniKubun:
                            SetInitialData(item, 6, 10);
                            break;
                        case (int)HR400.OkuriItemHeader.TaniComment:
                            SetInitialData(item, 6, 36);
                            break;
                        case (int)HR400.OkuriItemHeader.LotNo:
                            // The width comes from the configured BaseSetting.BESysInfo.LotNoKeta,
                            // so the item follows the configured lot-number length.
                            SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta);
                            break;
                        case (int)HR400.OkuriItemHeader.LotYukoKigen:
                            // This is the only six-argument call in the file: (7, 6) followed by
                            // three zeros.
                            SetInitialData(item, 7, 6, 0, 0, 0);
                            break;
                    }
                }
            }
        }
    }
}

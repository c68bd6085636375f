/*
 * Reformats the text of a form item for the 見積, 送り状, 受注, 注文 and 支払 forms, choosing the steps by
 * the item's section and number. For 送り状, 受注, 注文 and 支払, an internal entry method reads
 * item.ItemType and hands the text to a private method for that section (header, detail, total or
 * mirror). The 見積 detail and total methods take the same three arguments. Each section method
 * casts GetItemRevNo() to that section's own enum and picks a path: FormatStringNumber for numbers
 * (sometimes followed by a unit or percent step), FormatCode for codes, FormatPage for page items,
 * or pass-through. Unlisted item numbers in a section become an empty string, while an unknown
 * ItemType comes back unchanged. The methods keep no fields of their own; each takes the current
 * text and returns its replacement.
 */
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 書式項目のテキスト化するツールクラスです。
    /// </summary>
    internal static partial class ItemTools
    {

        /// <summary>
        /// 書式設計用に文字列に変換するツールクラスです。
        /// </summary>
        private partial class FormatString
        {
            #region  見積


            /// <summary>
            /// 「見積」書式項目の明細行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringMitsumoriDetail(string result, TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, bool formatComma)
            {
                // GetItemRevNo() is read as a 見積 detail number. Casting an int to an enum never
                // throws in C#, so a number with no matching member reaches default and yields an
                // empty string. The same number names a different item in MitsumoriItemTotal, so
                // only detail items should be routed into this method.
                switch ((TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail)item.GetItemRevNo())
                {
                    // The number is formatted first and the unit step then works on that output,
                    // so swapping the two calls would hand FormatPrintUnitIrisuu the unformatted
                    // text. The unit step runs only when PrintCondition1 is exactly 1; for
                    // example, 0 or 2 leave just the FormatStringNumber result.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Follows the same two steps as Irisuu but uses FormatPrintUnitHakosuu as the
                    // second step. Keep the PrintCondition1 == 1 test so that other values print
                    // only the formatted number.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Every member in this group gets only FormatStringNumber, with formatComma
                    // and the item passed on. To give one of them a unit or percent step, move it
                    // into a case of its own instead of adding a call here, because this call is
                    // shared by all of them.
                    case HR300.MitsumoriItemDetail.Amount:              // (明細)数量
                    case HR300.MitsumoriItemDetail.UnitPrice:           // (明細)単価
                    case HR300.MitsumoriItemDetail.Price:               // (明細)金額
                    case HR300.MitsumoriItemDetail.CostUnitPrice:       // (明細)原価単価
                    case HR300.MitsumoriItemDetail.CostPrice:           // (明細)原価金額
                    case HR300.MitsumoriItemDetail.UnitPriceForSale:    // (明細)売単価
                    case HR300.MitsumoriItemDetail.PriceForSale:        // (明細)売金額
                    case HR300.MitsumoriItemDetail.StandardUnitPrice:   // (明細)標準単価
                    case HR300.MitsumoriItemDetail.StandardPrice:       // (明細)標準金額
                    case HR300.MitsumoriItemDetail.GrossMargin:         // (明細)粗利
                    case HR300.MitsumoriItemDetail.MarginRate:          // (明細)粗利率
                    case HR300.MitsumoriItemDetail.MeisaiSotozei:       // (明細)消費税（外税）
                    case HR300.MitsumoriItemDetail.MeisaiUchizei:       // (明細)消費税（内税）
                    case HR300.MitsumoriItemDetail.Product1:            // (明細)製品集計１
                    case HR300.MitsumoriItemDetail.Product2:            // (明細)製品集計２
                    case HR300.MitsumoriItemDetail.Product3:            // (明細)製品集計３
                    case HR300.MitsumoriItemDetail.Sales1:              // (明細)売上計上先別集計１
                    case HR300.MitsumoriItemDetail.Sales2:              // (明細)売上計上先別集計２
                    case HR300.MitsumoriItemDetail.Sales3:              // (明細)売上計上先別集計３
                    case HR300.MitsumoriItemDetail.TaniKubun1Amount:    // (明細)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // Code item: FormatCode receives the text and PrintCondition1. For this item,
                    // PrintCondition1 feeds the code step rather than gating a unit step.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.WarehouseCode:
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;

                    // Both tax-rate items share one path: FormatStringNumber first, then
                    // FormatPrintUnitPer with PrintCondition1, PrintCondition3, DecimalPlace and
                    // KeigenZeiritsuMark. The mark is read through item.BaseSetting.BESysInfo, so
                    // a null BaseSetting or BESysInfo throws NullReferenceException here.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.Zeiritsu:
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.CostZeiritsu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatPrintUnitPer(result
                                                             , item.PrintCondition1
                                                             , item.PrintCondition3
                                                             , (int)item.DecimalPlace
                                                             , item.BaseSetting.BESysInfo.KeigenZeiritsuMark
                                                             );
                        break;

                    // DetailNo returns the incoming text as passed. Without this case it would
                    // reach default and be blanked.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemDetail.DetailNo:
                        break;

                    // Any other detail number, including text items and numbers not defined in the
                    // enum, becomes an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }


            /// <summary>
            /// 「見積」書式項目の計行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringMitsumoriTotal(string result, TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, bool formatComma)
            {
                // Uses the same kind of cast as the detail method, but into MitsumoriItemTotal, so
                // a given GetItemRevNo value names a total-row item here.
                switch ((TORMETO.Kon.Client.Format.HR300.MitsumoriItemTotal)item.GetItemRevNo())
                {
                    // Hakosuu is the only total item with a unit step. As on detail rows, that
                    // step runs only when PrintCondition1 equals 1.
                    case TORMETO.Kon.Client.Format.HR300.MitsumoriItemTotal.Hakosuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // All other listed total items, including TotalMarginRate, get only
                    // FormatStringNumber. Unlike the detail rates, no total item is passed to
                    // FormatPrintUnitPer.
                    case HR300.MitsumoriItemTotal.Amount:               // (計)数量
                    case HR300.MitsumoriItemTotal.Price:                // (計)金額
                    case HR300.MitsumoriItemTotal.Sotozei:              // (計)消費税（外税）
                    case HR300.MitsumoriItemTotal.Zeikomi:              // (計)税込金額
                    case HR300.MitsumoriItemTotal.Uchizei:              // (計)消費税（内税）
                    case HR300.MitsumoriItemTotal.Cost:                 // (計)原価金額
                    case HR300.MitsumoriItemTotal.PriceForSale:         // (計)売金額
                    case HR300.MitsumoriItemTotal.StandardPrice:        // (計)標準金額
                    case HR300.MitsumoriItemTotal.GrossMargin:          // (計)粗利
                    case HR300.MitsumoriItemTotal.TotalMarginRate:      // (計)粗利率
                    case HR300.MitsumoriItemTotal.Product1:             // (計)製品集計１
                    case HR300.MitsumoriItemTotal.Product2:             // (計)製品集計２
                    case HR300.MitsumoriItemTotal.Product3:             // (計)製品集計３
                    case HR300.MitsumoriItemTotal.Sales1:               // (計)売上計上先別集計１
                    case HR300.MitsumoriItemTotal.Sales2:               // (計)売上計上先別集計２
                    case HR300.MitsumoriItemTotal.Sales3:               // (計)売上計上先別集計３
                    case HR300.MitsumoriItemTotal.TaniKubun1Amount:     // (計)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // Unlisted total numbers become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }


            #endregion

            #region  送り状


            /// <summary>
            /// Entry point for 送り状 items. It has only two sections: Header goes to the header
            /// method and Detail to the detail method. Any other ItemType returns result unchanged.
            /// That differs from the section methods, which blank item numbers they do not list.
            /// </summary>
            internal static string GetFormatStringOkuri(string result
                                                       , TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item
                                                       , bool formatComma
                                                       )
            {
                switch (item.ItemType)
                {
                    case HR400.OkuriItemType.Header:
                        return GetFormatStringOkuriHeader(result
                                                         , item
                                                         , formatComma
                                                         );
                    case HR400.OkuriItemType.Detail:
                        return GetFormatStringOkuriDetail(result
                                                         , item
                                                         , formatComma
                                                         );
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 「送り状」書式項目のヘッダ行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringOkuriHeader(string result, TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item, bool formatComma)
            {
                // Header numbers are cast to OkuriItemHeader. Irisuu and HakoSuu get number
                // formatting, plus their unit step when PrintCondition1 is 1.
                switch ((TORMETO.Kon.Client.Format.HR400.OkuriItemHeader)item.GetItemRevNo())
                {
                    case TORMETO.Kon.Client.Format.HR400.OkuriItemHeader.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    case TORMETO.Kon.Client.Format.HR400.OkuriItemHeader.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Header quantities, slip totals, order amount, order tax and unit-class
                    // quantities all get only FormatStringNumber.
                    case HR400.OkuriItemHeader.Amount:              // (ﾍｯﾀﾞ)数量
                    case HR400.OkuriItemHeader.AmountTotal:         // (ﾍｯﾀﾞ)数量合計（伝票計）
                    case HR400.OkuriItemHeader.DenpyouTotal:        // (伝計)取込明細のｹｰｽ数の合計
                    case HR400.OkuriItemHeader.SalesTotal:          // (ﾍｯﾀﾞ)注文金額
                    case HR400.OkuriItemHeader.SotozeiTotal:        // (ﾍｯﾀﾞ)注文消費税
                    case HR400.OkuriItemHeader.TaniKubun1Amount:    // (ﾍｯﾀﾞ)単位区分1区分数量
                    case HR400.OkuriItemHeader.TaniKubun1AmountTotal:    // (ﾍｯﾀﾞ)単位区分1区分数量合計
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // Unlisted header items become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }


            /// <summary>
            /// 「送り状」書式項目の明細行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringOkuriDetail(string result, TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item, bool formatComma)
            {
                // Detail numbers are cast to OkuriItemDetail. Member spelling differs between the
                // enums (Hakosuu here, HakoSuu in the header), so check the right enum when adding
                // a case.
                switch ((TORMETO.Kon.Client.Format.HR400.OkuriItemDetail)item.GetItemRevNo())
                {
                    case TORMETO.Kon.Client.Format.HR400.OkuriItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    case TORMETO.Kon.Client.Format.HR400.OkuriItemDetail.Hakosuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Only quantity-type items are numeric on 送り状 detail rows. Anything else not
                    // listed, such as prices or rates, comes back empty through default.
                    case HR400.OkuriItemDetail.Amount:          // (明細)数量
                    case HR400.OkuriItemDetail.TaniKubun1Amount:    // (明細)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }


            #endregion

            #region  受注


            /// <summary>
            /// Entry point for 受注 items: Header, Detail and Total each go to their own method. An
            /// unknown ItemType returns result as given rather than blanked.
            /// </summary>
            internal static string GetFormatStringJutyu(string result
                                                       , TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu item
                                                       , bool formatComma
                                                       )
            {
                switch (item.ItemType)
                {
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemType.Header:
                        return GetFormatStringJutyuHeader(result
                                                         , item
                                                         , formatComma
                                                         );
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemType.Detail:
                        return GetFormatStringJutyuDetail(result
                                                         , item
                                                         , formatComma
                                                         );
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemType.Total:
                        return GetFormatStringJutyuTotal(result
                                                        , item
                                                        , formatComma
                                                        );
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 「受注」書式項目のヘッダ行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringJutyuHeader(string result, TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu item, bool formatComma)
            {
                // Header numbers are cast to JutyuItemHeader. JutyuNoPage is the only one that is
                // reformatted; the order and estimate numbers pass through.
                switch ((TORMETO.Kon.Client.Format.HR500.JutyuItemHeader)item.GetItemRevNo())
                {
                    // PrintCondition2 and PrintCondition3 are cast to PageFormat and PageEdit for
                    // FormatPage. On this item those two fields carry page settings, not the unit
                    // or percent options they feed in detail methods.
                    case HR500.JutyuItemHeader.JutyuNoPage:
                        result = ItemTools.FormatPage(result
                                                     , (TORMETO.Kon.Client.Format.Output.PageFormat)item.PrintCondition2
                                                     , (TORMETO.Kon.Client.Format.Output.PageEdit)item.PrintCondition3
                                                     );
                        break;

                    // These number items keep the incoming text as is. Removing one from this list
                    // would send it to default and blank it.
                    case HR500.JutyuItemHeader.JutyuNo1:      // (ﾍｯﾀﾞ)受注番号
                    case HR500.JutyuItemHeader.JutyuNo2:
                    case HR500.JutyuItemHeader.MitsumoriNo:   // (ﾍｯﾀﾞ)見積No
                        break;

                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// 「受注」書式項目の明細行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringJutyuDetail(string result, TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu item, bool formatComma)
            {
                // Detail numbers are cast to JutyuItemDetail. This method has no pass-through
                // case, so every detail item is either formatted or blanked.
                switch ((TORMETO.Kon.Client.Format.HR500.JutyuItemDetail)item.GetItemRevNo())
                {
                    // The number is formatted first, then FormatPrintUnitIrisuu is applied only
                    // when PrintCondition1 is 1.
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Follows the same order as Irisuu, with FormatPrintUnitHakosuu as the second
                    // step.
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemDetail.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Quantities, prices, taxes, margins and the aggregate items all get only
                    // FormatStringNumber. MarginRate is in this group, so it gets no
                    // FormatPrintUnitPer step.
                    case HR500.JutyuItemDetail.Amount:               // (明細)数量
                    case HR500.JutyuItemDetail.UnitPrice:            // (明細)単価
                    case HR500.JutyuItemDetail.JutyuPrice:           // (明細)受注金額
                    case HR500.JutyuItemDetail.UnitPriceForSale:     // (明細)売単価
                    case HR500.JutyuItemDetail.PriceForSale:         // (明細)売金額
                    case HR500.JutyuItemDetail.StandardUnitPrice:    // (明細)標準単価
                    case HR500.JutyuItemDetail.StandardPrice:        // (明細)標準金額
                    case HR500.JutyuItemDetail.GrossMargin:          // (明細)粗利
                    case HR500.JutyuItemDetail.MeisaiSotozei:        // (明細)外税
                    case HR500.JutyuItemDetail.MeisaiUchizei:        // (明細)内税
                    case HR500.JutyuItemDetail.Product1:             // (明細)製品集計１
                    case HR500.JutyuItemDetail.Product2:             // (明細)製品集計２
                    case HR500.JutyuItemDetail.Product3:             // (明細)製品集計３
                    case HR500.JutyuItemDetail.Sales1:               // (明細)売上計上先集計１
                    case HR500.JutyuItemDetail.Sales2:               // (明細)売上計上先集計２
                    case HR500.JutyuItemDetail.Sales3:               // (明細)売上計上先集計３
                    case HR500.JutyuItemDetail.CostUnitPrice:        // (明細)原価単価
                    case HR500.JutyuItemDetail.CostPrice:            // (明細)原価金額
                    case HR500.JutyuItemDetail.MarginRate:           // (明細)粗利率               
                    case HR500.JutyuItemDetail.TaniKubun1Amount:     // (明細)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // The warehouse code goes through FormatCode with PrintCondition1.
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemDetail.WarehouseCode:
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;

                    // Both tax rates get FormatStringNumber followed by FormatPrintUnitPer. This
                    // needs item.BaseSetting.BESysInfo to be non-null to read KeigenZeiritsuMark.
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemDetail.Zeiritsu:
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemDetail.CostZeiritsu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatPrintUnitPer(result
                                                             , item.PrintCondition1
                                                             , item.PrintCondition3
                                                             , (int)item.DecimalPlace
                                                             , item.BaseSetting.BESysInfo.KeigenZeiritsuMark
                                                             );
                        break;

                    // Unlisted detail items, including any text items, become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// 「受注」書式項目の計行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringJutyuTotal(string result, TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu item, bool formatComma)
            {
                // Total numbers are cast to JutyuItemTotal.
                switch ((TORMETO.Kon.Client.Format.HR500.JutyuItemTotal)item.GetItemRevNo())
                {
                    // Hakosuu is the only total item with a unit step, gated by PrintCondition1 ==
                    // 1.
                    case TORMETO.Kon.Client.Format.HR500.JutyuItemTotal.Hakosuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Every other listed total, including ZeinukiJutyu and ZeiGokei, gets only
                    // FormatStringNumber.
                    case HR500.JutyuItemTotal.Amount:               // (計)数量
                    case HR500.JutyuItemTotal.Jutyu:                // (計)受注金額
                    case HR500.JutyuItemTotal.Sotozei:              // (計)外税
                    case HR500.JutyuItemTotal.ZeikomiJutyu:         // (計)税込受注金額
                    case HR500.JutyuItemTotal.Uchizei:              // (計)内税
                    case HR500.JutyuItemTotal.PriceForSale:         // (計)売金額
                    case HR500.JutyuItemTotal.StandardPrice:        // (計)標準金額
                    case HR500.JutyuItemTotal.GrossMargin:          // (計)粗利
                    case HR500.JutyuItemTotal.Product1:             // (計)製品集計１
                    case HR500.JutyuItemTotal.Product2:             // (計)製品集計２
                    case HR500.JutyuItemTotal.Product3:             // (計)製品集計３
                    case HR500.JutyuItemTotal.Sales1:               // (計)売上計上先集計１
                    case HR500.JutyuItemTotal.Sales2:               // (計)売上計上先集計２
                    case HR500.JutyuItemTotal.Sales3:               // (計)売上計上先集計３
                    case HR500.JutyuItemTotal.Cost:                 // (計)原価金額
                    case HR500.JutyuItemTotal.TotalMarginRate:      // (計)粗利率
                    case HR500.JutyuItemTotal.TaniKubun1Amount:     // (計)単位区分1区分数量  
                    case HR500.JutyuItemTotal.ZeinukiJutyu:         // (計)税抜受注金額
                    case HR500.JutyuItemTotal.ZeiGokei:             // (計)税額
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // Unlisted total numbers become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }


            #endregion

            #region  注文


            /// <summary>
            /// Entry point for 注文 items: Header, Detail and Total each go to their own method. An
            /// unknown ItemType returns result unchanged.
            /// </summary>
            internal static string GetFormatStringTyumon(string result
                                                        , TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon item
                                                        , bool formatComma
                                                        )
            {
                switch (item.ItemType)
                {
                    case SR100.TyumonItemType.Header:
                        return GetFormatStringTyumonHeader(result
                                                          , item
                                                          , formatComma
                                                          );
                    case SR100.TyumonItemType.Detail:
                        return GetFormatStringTyumonDetail(result
                                                          , item
                                                          , formatComma
                                                          );
                    case SR100.TyumonItemType.Total:
                        return GetFormatStringTyumonTotal(result
                                                         , item
                                                         , formatComma
                                                         );
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 「注文」書式項目のヘッダ行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringTyumonHeader(string result, TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon item, bool formatComma)
            {
                // Header numbers are cast to TyumonItemHeader.
                switch ((TORMETO.Kon.Client.Format.SR100.TyumonItemHeader)item.GetItemRevNo())
                {
                    // SlipNoPage goes through FormatPage, with PrintCondition2 cast to PageFormat
                    // and PrintCondition3 cast to PageEdit.
                    case SR100.TyumonItemHeader.SlipNoPage:
                        result = ItemTools.FormatPage(result
                                                     , (TORMETO.Kon.Client.Format.Output.PageFormat)item.PrintCondition2
                                                     , (TORMETO.Kon.Client.Format.Output.PageEdit)item.PrintCondition3
                                                     );

                        break;

                    // LastOrderSlipNo and OrderNo keep the incoming text; every other header item
                    // is blanked by default.
                    case SR100.TyumonItemHeader.LastOrderSlipNo:
                        break;
                    case SR100.TyumonItemHeader.OrderNo:
                        break;

                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// Formats 注文 detail items by casting GetItemRevNo() to TyumonItemDetail. OrderNo
            /// passes through; Irisuu and HakoSuu get number formatting plus an optional unit step.
            /// Quantities, prices and aggregates get FormatStringNumber, and WarehouseCode gets
            /// FormatCode. Zeiritsu gets the number and percent steps, and the listed text items
            /// are blanked.
            /// </summary>
            private static string GetFormatStringTyumonDetail(string result, TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon item, bool formatComma)
            {
                switch ((SR100.TyumonItemDetail)item.GetItemRevNo())
                {
                    // OrderNo is the only detail item returned unchanged.
                    case SR100.TyumonItemDetail.OrderNo:
                        break;

                    // The number is formatted first, then FormatPrintUnitIrisuu is applied when
                    // PrintCondition1 is 1.
                    case SR100.TyumonItemDetail.Irisuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Follows the same order as Irisuu, with FormatPrintUnitHakosuu applied when
                    // PrintCondition1 is 1.
                    case SR100.TyumonItemDetail.HakoSuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;


                    // Besides the quantity and price items, the Stocks1 to Stocks3 aggregates also
                    // get only FormatStringNumber.
                    case SR100.TyumonItemDetail.Amount:         // (明細)数量
                    case SR100.TyumonItemDetail.UnitPrice:      // (明細)単価
                    case SR100.TyumonItemDetail.Price:          // (明細)金額
                    case SR100.TyumonItemDetail.MeisaiSotozei:  // (明細)消費税（外税）
                    case SR100.TyumonItemDetail.MeisaiUchizei:  // (明細)消費税（内税）
                    case SR100.TyumonItemDetail.Product1:       // (明細)製品集計１
                    case SR100.TyumonItemDetail.Product2:       // (明細)製品集計２
                    case SR100.TyumonItemDetail.Product3:       // (明細)製品集計３
                    case SR100.TyumonItemDetail.Stocks1:        // (明細)在庫集計１
                    case SR100.TyumonItemDetail.Stocks2:        // (明細)在庫集計２
                    case SR100.TyumonItemDetail.Stocks3:        // (明細)在庫集計３
                    case SR100.TyumonItemDetail.TaniKubun1Amount:    // (明細)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // The warehouse code goes through FormatCode with PrintCondition1.
                    case SR100.TyumonItemDetail.WarehouseCode:
                        result = ItemTools.FormatCode(result, item.PrintCondition1);
                        break;

                    // This method has no CostZeiritsu case; only Zeiritsu gets FormatPrintUnitPer.
                    // The mark is read from item.BaseSetting.BESysInfo, which must not be null.
                    case SR100.TyumonItemDetail.Zeiritsu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        result = ItemTools.FormatPrintUnitPer(result
                                                             , item.PrintCondition1
                                                             , item.PrintCondition3
                                                             , (int)item.DecimalPlace
                                                             , item.BaseSetting.BESysInfo.KeigenZeiritsuMark
                                                             );
                        break;

                    // These product, text, date and tax-class items are set to an empty string.
                    // That is the same outcome as default, so moving one of them to a formatting
                    // path needs a new case, not a change to default.
                    case SR100.TyumonItemDetail.ProductCode:
                    case SR100.TyumonItemDetail.ProductName:
                    case SR100.TyumonItemDetail.ProductNameBottom:
                    case SR100.TyumonItemDetail.SerialNumber:
                    case SR100.TyumonItemDetail.SerialNumberBottom:
                    case SR100.TyumonItemDetail.Color:
                    case SR100.TyumonItemDetail.Size:
                    case SR100.TyumonItemDetail.Unit:
                    case SR100.TyumonItemDetail.Remark:
                    case SR100.TyumonItemDetail.DeliveryDate:
                    case SR100.TyumonItemDetail.WarehouseName:
                    case SR100.TyumonItemDetail.Zeiku:
                    case SR100.TyumonItemDetail.ZeikomiKu:
                        result = string.Empty;
                        break;

                    // Any other detail number becomes an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// Formats 注文 total-row items by casting GetItemRevNo() to TyumonItemTotal. Hakosuu
            /// gets an optional unit step, the listed amounts get number formatting, and everything
            /// else becomes an empty string.
            /// </summary>
            private static string GetFormatStringTyumonTotal(string result, TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon item, bool formatComma)
            {
                switch ((TORMETO.Kon.Client.Format.SR100.TyumonItemTotal)item.GetItemRevNo())
                {
                    // The number is formatted first, then FormatPrintUnitHakosuu is applied only
                    // when PrintCondition1 equals 1.
                    case SR100.TyumonItemTotal.Hakosuu:
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        if (item.PrintCondition1 == 1)
                        {
                            result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
                        }
                        break;

                    // Amounts, taxes and the product and stock aggregates get only
                    // FormatStringNumber.
                    case SR100.TyumonItemTotal.Amount:          // (計)数量
                    case SR100.TyumonItemTotal.Price:           // (計)金額
                    case SR100.TyumonItemTotal.Sotozei:         // (計)消費税（外税）
                    case SR100.TyumonItemTotal.Zeikomi:         // (計)税込金額
                    case SR100.TyumonItemTotal.Uchizei:         // (計)消費税（内税）
                    case SR100.TyumonItemTotal.Product1:        // (計)製品集計１
                    case SR100.TyumonItemTotal.Product2:        // (計)製品集計２
                    case SR100.TyumonItemTotal.Product3:        // (計)製品集計３
                    case SR100.TyumonItemTotal.Stocks1:         // (計)在庫集計１
                    case SR100.TyumonItemTotal.Stocks2:         // (計)在庫集計２
                    case SR100.TyumonItemTotal.Stocks3:         // (計)在庫集計３
                    case SR100.TyumonItemTotal.TaniKubun1Amount:    // (計)単位区分1区分数量
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // Unlisted total numbers become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
            }


            #endregion


            #region  支払



            /// <summary>
            /// Entry point for 支払 items, with Header, Mirror and Detail sections. It has no Total
            /// section, so a Total-like ItemType would fall to default. Default returns result
            /// unchanged.
            /// </summary>
            internal static string GetFormatStringShiharai(string result
                                                          , SR200.FormatItemTextShiharai item
                                                          , bool formatComma
                                                          )
            {
                switch (item.ItemType)
                {
                    case SR200.ShiharaiItemType.Header:
                        return GetFormatStringShiharaiHeader(result
                                                            , item
                                                            , formatComma
                                                            );
                    case SR200.ShiharaiItemType.Mirror:
                        return GetFormatStringShiharaiMirror(result
                                                            , item
                                                            , formatComma
                                                            );
                    case SR200.ShiharaiItemType.Detail:
                        return GetFormatStringShiharaiDetail(result
                                                            , item
                                                            , formatComma
                                                            );
                    default:
                        return result;
                }
            }

            /// <summary>
            /// 「支払」書式項目のヘッダ行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringShiharaiHeader(string result, SR200.FormatItemTextShiharai item, bool formatComma)
            {
                // Header numbers are cast to ShiharaiItemHeader.
                switch ((SR200.ShiharaiItemHeader)item.GetItemRevNo())
                {
                    // PageNoSub goes through FormatPage, with PrintCondition2 cast to PageFormat
                    // and PrintCondition3 cast to PageEdit.
                    case SR200.ShiharaiItemHeader.PageNoSub:
                        result = ItemTools.FormatPage(result
                                                     , (TORMETO.Kon.Client.Format.Output.PageFormat)item.PrintCondition2
                                                     , (TORMETO.Kon.Client.Format.Output.PageEdit)item.PrintCondition3
                                                     );

                        break;

                    // The closing code goes through FormatCode, with PrintCondition1 as its second
                    // argument.
                    case SR200.ShiharaiItemHeader.ShimeCode:
                        result = ItemTools.FormatCode(result
                                                     , item.PrintCondition1
                                                     );

                        break;

                    // PageNo keeps the incoming text, unlike PageNoSub, which is rebuilt by
                    // FormatPage.
                    case SR200.ShiharaiItemHeader.PageNo:
                        break;

                    // Any other header item becomes an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// 「支払」書式項目のミラー行のテキストを取得します。
            /// </summary>
            private static string GetFormatStringShiharaiMirror(string result, SR200.FormatItemTextShiharai item, bool formatComma)
            {
                // Mirror-row numbers are cast to ShiharaiItemMirror. These items have no unit,
                // percent or code steps.
                switch ((SR200.ShiharaiItemMirror)item.GetItemRevNo())
                {
                    // Balances, payments, purchases and tax amounts all get only
                    // FormatStringNumber with formatComma.
                    case SR200.ShiharaiItemMirror.Zenzan:       // (ﾐﾗｰ)繰越前残高
                    case SR200.ShiharaiItemMirror.Shiharai1:    // (ﾐﾗｰ)支払額1
                    case SR200.ShiharaiItemMirror.Shiharai2:    // (ﾐﾗｰ)支払額2
                    case SR200.ShiharaiItemMirror.Kurikoshi:    // (ﾐﾗｰ)繰越残高
                    case SR200.ShiharaiItemMirror.Shiire1:      // (ﾐﾗｰ)仕入額1
                    case SR200.ShiharaiItemMirror.Shiire2:      // (ﾐﾗｰ)仕入額2
                    case SR200.ShiharaiItemMirror.Shouhizei1:   // (ﾐﾗｰ)消費税額1
                    case SR200.ShiharaiItemMirror.Shouhizei2:   // (ﾐﾗｰ)消費税額2
                    case SR200.ShiharaiItemMirror.Touzan:       // (ﾐﾗｰ)今回残高
                        result = ItemTools.FormatStringNumber(result, formatComma, item);
                        break;

                    // The purchase-slip count is returned unchanged, so FormatStringNumber is not
                    // applied to it.
                    case SR200.ShiharaiItemMirror.ShiireDenCount:   // (ﾐﾗｰ)仕入ﾃﾞｰﾀ件数
                        break;

                    // Unlisted mirror items become an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            #endregion


        }


    }
}

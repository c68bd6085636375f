/*
 * Looks up a short base edit string for a print format item, for Seikyu, Mitsumori and Okuri
 * items. Each lookup reads the item's revision number through GetItemRevNo, casts it to the enum
 * for the item's section, and matches it against fixed groups of members. The result is "9", a
 * half-width "X", an "X" or full-width "Ｘ" chosen by DrawDigit, or "*". If the value matches no
 * listed member, the result is an empty string. For Mitsumori and Okuri, the internal entry
 * methods first branch on the item's ItemType and then hand off to the private method for that
 * section. The Seikyu section methods take the item directly. Every method is static and reads
 * only the item it is given, so no state is shared and calls need no order.
 */
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 出力要素に渡しているデータを取得するクラス
    /// </summary>
    internal static partial class ItemTools
    {
        #region ベース文字列

        private partial class BaseString
        {
            /// <summary>
            /// Resolves a Seikyu header item into one of three results. Any member outside the
            /// listed groups falls through the switch and returns the empty string that ret starts
            /// with.
            /// </summary>
            private static string GetBaseStringSeikyuHeader(FormatItemTextSeikyu item)
            {
                // ret starts empty so that a revision number matching no case yields the empty
                // string. Only the variable-width group assigns ret; every other group returns
                // directly.
                string ret = string.Empty;
                // The revision number is cast straight to SeikyuItemHeader. A number that
                // corresponds to none of the listed members reaches no case and ends at the final
                // return with ret still empty.
                switch ((SeikyuItemHeader)item.GetItemRevNo())
                {
                    case SeikyuItemHeader.Honjitsu1:
                    case SeikyuItemHeader.Honjitsu2:
                    case SeikyuItemHeader.Honjitsu3:
                    case SeikyuItemHeader.SeikyubiFrom1:
                    case SeikyuItemHeader.SeikyubiFrom2:
                    case SeikyuItemHeader.SeikyubiFrom3:
                    case SeikyuItemHeader.SeikyubiTo1:
                    case SeikyuItemHeader.SeikyubiTo2:
                    case SeikyuItemHeader.SeikyubiTo3:
                    case SeikyuItemHeader.PageNo:
                    case SeikyuItemHeader.PageNoSub:
                    case SeikyuItemHeader.ShimeCode:
                    case SeikyuItemHeader.SyougouNo:
                    case SeikyuItemHeader.KaisyuYoteibi1:
                    case SeikyuItemHeader.KaisyuYoteibi2:
                    case SeikyuItemHeader.KaisyuYoteibi3:
                        // Every member in this group returns "9" immediately, so ret is never
                        // consulted for them.
                        return "9";
                    case SeikyuItemHeader.SeikyuPattern:
                    case SeikyuItemHeader.SeikyuName1:
                    case SeikyuItemHeader.SeikyuName2:
                    case SeikyuItemHeader.Senpou:
                    case SeikyuItemHeader.Keisyou:
                    case SeikyuItemHeader.SeikyuAddress1:
                    case SeikyuItemHeader.SeikyuAddress2:
                        //全半角可変項目
                        ret = (item.DrawDigit == 1) ? "X" : "Ｘ";
                        // This group breaks instead of returning, so the chosen marker reaches the
                        // caller through ret at the end of the method.
                        break;
                    case SeikyuItemHeader.SeikyuCode:
                    case SeikyuItemHeader.SeikyuZip:
                    case SeikyuItemHeader.SeikyuTel:
                    case SeikyuItemHeader.SeikyuFax:
                    case SeikyuItemHeader.ShatenCode:
                    case SeikyuItemHeader.TorihikiCode:
                    case SeikyuItemHeader.SeikyusakiKigyoCode1:
                    case SeikyuItemHeader.SeikyusakiKigyoCode2:
                    case SeikyuItemHeader.SeikyusakiHojinBango:
                    case SeikyuItemHeader.ZeiUchiwake:
                    case SeikyuItemHeader.ZeiUchiwakeGokei:
                    case SeikyuItemHeader.JigyosyaBango:
                        // These members ignore DrawDigit entirely and always return the half-width
                        // "X", even when the item is drawn at a width other than 1.
                        return "X"; //半角固定
                }
                // Reached in two cases: for the variable-width group, carrying the marker set
                // above, and for any unlisted header value, with ret still empty.
                return ret;
            }

            /// <summary>
            /// Resolves a Seikyu mirror item. Only the listed members get "9", and there is no "X",
            /// "Ｘ" or "*" branch, so DrawDigit is never read here.
            /// </summary>
            private static string GetBaseStringSeikyuMirror(FormatItemTextSeikyu item)
            {
                switch ((SeikyuItemMirror)item.GetItemRevNo())
                {
                    case SeikyuItemMirror.LastSeikyu:
                    case SeikyuItemMirror.Nyukin1:
                    case SeikyuItemMirror.Nyukin2:
                    case SeikyuItemMirror.Kurikoshi:
                    case SeikyuItemMirror.Kaiage1:
                    case SeikyuItemMirror.Kaiage2:
                    case SeikyuItemMirror.Shouhizei1:
                    case SeikyuItemMirror.Shouhizei2:
                    case SeikyuItemMirror.Seikyu:
                    case SeikyuItemMirror.UriageDenCount:
                        return "9";
                }
                // Any other mirror member, or a revision number with no matching member, gets the
                // empty string.
                return string.Empty;
            }

            /// <summary>
            /// Resolves a Seikyu detail item into one of four markers. It is the only Seikyu method
            /// with a "*" case.
            /// </summary>
            private static string GetBaseStringSeikyuDetail(FormatItemTextSeikyu item)
            {
                string ret = string.Empty;
                // Uses the same cast-and-switch pattern as the header method. An unmatched
                // revision number leaves ret empty and returns it unchanged.
                switch ((SeikyuItemDetail)item.GetItemRevNo())
                {
                    case SeikyuItemDetail.Date1:
                    case SeikyuItemDetail.Date2:
                    case SeikyuItemDetail.Date3:
                    case SeikyuItemDetail.NyuukinDenpyouNo:
                    case SeikyuItemDetail.TegataKijitsu:
                    case SeikyuItemDetail.Price:
                    case SeikyuItemDetail.Seikyubi1:
                    case SeikyuItemDetail.Seikyubi2:
                    case SeikyuItemDetail.Seikyubi3:
                    case SeikyuItemDetail.UriageDenpyouNo:
                    case SeikyuItemDetail.Irisuu:
                    case SeikyuItemDetail.HakoSuu:
                    case SeikyuItemDetail.Amount:
                    case SeikyuItemDetail.UnitPrice:
                    case SeikyuItemDetail.UriagePrice:
                    case SeikyuItemDetail.UnitPriceForSale:
                    case SeikyuItemDetail.PriceForSale:
                    case SeikyuItemDetail.MeisaiSotozei:
                    case SeikyuItemDetail.MeisaiUchizei:
                    case SeikyuItemDetail.DenpyouTotal:
                    case SeikyuItemDetail.DenpyouShouhizei:
                    case SeikyuItemDetail.Product1:
                    case SeikyuItemDetail.Product2:
                    case SeikyuItemDetail.Product3:
                    case SeikyuItemDetail.Sales1:
                    case SeikyuItemDetail.Sales2:
                    case SeikyuItemDetail.Sales3:
                    case SeikyuItemDetail.Zeiritsu:
                    case SeikyuItemDetail.TaniKubun1Amount:
                    case SeikyuItemDetail.LotYukoKigen:
                    case SeikyuItemDetail.NounyuTotal:
                    case SeikyuItemDetail.Total1:
                    case SeikyuItemDetail.Total2:
                    case SeikyuItemDetail.Total3:
                    case SeikyuItemDetail.Total4:
                        // All members listed above return "9" at once and skip ret.
                        return "9";
                    case SeikyuItemDetail.TegataNo:
                    case SeikyuItemDetail.ProductCode:
                    case SeikyuItemDetail.Color:
                    case SeikyuItemDetail.Size:
                    case SeikyuItemDetail.Remark:
                    case SeikyuItemDetail.BunruiCode:
                    case SeikyuItemDetail.Denku:
                    case SeikyuItemDetail.DenpyouNoSub:
                    case SeikyuItemDetail.ProductCode2:
                    case SeikyuItemDetail.ProductCode3:
                    case SeikyuItemDetail.LotNo:
                    case SeikyuItemDetail.ZeiUchiwake:
                        // ZeiUchiwake appears in the detail enum as well as the header enum, and
                        // both places fix it to the half-width "X".
                        return "X"; //半角固定
                    case SeikyuItemDetail.NyuukinTekiyou:
                    case SeikyuItemDetail.ProductName:
                    case SeikyuItemDetail.SerialNumber:
                    case SeikyuItemDetail.Unit:
                    case SeikyuItemDetail.Zeiku:
                    case SeikyuItemDetail.UriageTekiyou:
                    case SeikyuItemDetail.TyokuName:
                    case SeikyuItemDetail.ProductName2:
                    case SeikyuItemDetail.TaniKubun:
                    case SeikyuItemDetail.TaniKubun1Unit:
                    case SeikyuItemDetail.TaniComment:
                    case SeikyuItemDetail.NounyuName:
                        //全半角可変項目
                        ret = (item.DrawDigit == 1) ? "X" : "Ｘ";
                        break;
                    case SeikyuItemDetail.ZeikomiKu:
                        // ZeikomiKu is the only Seikyu detail member mapped to "*", a marker
                        // separate from both "9" and "X".
                        return "*";
                }
                // Returns the variable-width marker, or the empty string for unlisted detail
                // values.
                return ret;
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            /// <returns>編集文字列</returns>
            internal static string GetBaseStringMitsumori(FormatItemTextMitsumori item)
            {
                // Each section has its own enum, so the revision number is only cast and matched
                // after ItemType has chosen the section method.
                switch (item.ItemType)
                {
                    case MitsumoriItemType.Header:
                        //ヘッダ項目
                        return GetBaseStringMitsumoriHeader(item);
                    case MitsumoriItemType.Detail:
                        //明細項目
                        return GetBaseStringMitsumoriDetail(item);
                    case MitsumoriItemType.Total:
                        //合計項目
                        return GetBaseStringMitsumoriTotal(item);
                    // Any other ItemType returns the empty string without reading the revision
                    // number.
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            private static string GetBaseStringMitsumoriHeader(FormatItemTextMitsumori item)
            {
                // Unlike the Seikyu header, every group here returns directly instead of going
                // through a local variable, so no assignment can be skipped.
                switch ((MitsumoriItemHeader)item.GetItemRevNo())
                {
                    case MitsumoriItemHeader.Mitsumoribi1:
                    case MitsumoriItemHeader.Mitsumoribi2:
                    case MitsumoriItemHeader.Mitsumoribi3:
                    case MitsumoriItemHeader.Syoukaibi1:
                    case MitsumoriItemHeader.Syoukaibi2:
                    case MitsumoriItemHeader.Syoukaibi3:
                    case MitsumoriItemHeader.Seiyakubi1:
                    case MitsumoriItemHeader.Seiyakubi2:
                    case MitsumoriItemHeader.Seiyakubi3:
                    case MitsumoriItemHeader.MitsumoriNo:
                    case MitsumoriItemHeader.MitsumoriNoPage:
                    case MitsumoriItemHeader.MitsumoriPriceTotal:
                        // The date, number and total members listed above all resolve to "9".
                        return "9";
                    case MitsumoriItemHeader.SeiyakuKubun:
                    case MitsumoriItemHeader.TokuName1:
                    case MitsumoriItemHeader.TokuName1Bottom:
                    case MitsumoriItemHeader.TokuName2:
                    case MitsumoriItemHeader.TokuAddress1:
                    case MitsumoriItemHeader.TokuAddress2:
                    case MitsumoriItemHeader.TokuSenpou:
                    case MitsumoriItemHeader.TokuKeisyou:
                    case MitsumoriItemHeader.BuName:
                    case MitsumoriItemHeader.TantouName:
                    case MitsumoriItemHeader.TekiShoukaisya:
                    case MitsumoriItemHeader.TekiNounyuuKijitsu:
                    case MitsumoriItemHeader.TekiNounyuuBasyo:
                    case MitsumoriItemHeader.TekiShiharaiHouhou:
                    case MitsumoriItemHeader.TekiYuukouKigen:
                    case MitsumoriItemHeader.TekiYouken:
                    case MitsumoriItemHeader.ProjectName:
                    case MitsumoriItemHeader.Comment:
                        //全半角可変項目
                        return (item.DrawDigit == 1) ? "X" : "Ｘ";
                    // From here on, the listed codes and numbers return the half-width "X"
                    // whatever DrawDigit holds.
                    case MitsumoriItemHeader.ShoukaiNo:
                    case MitsumoriItemHeader.TokuCode:
                    case MitsumoriItemHeader.TokuZip:
                    case MitsumoriItemHeader.TokuTel:
                    case MitsumoriItemHeader.TokuFax:
                    case MitsumoriItemHeader.BuCode:
                    case MitsumoriItemHeader.TantouCode:
                    case MitsumoriItemHeader.TorihikiCode:
                    case MitsumoriItemHeader.MitsumoriNoSub:
                    case MitsumoriItemHeader.ProjectCode:
                    case MitsumoriItemHeader.TokuisakiKigyoCode1:
                    case MitsumoriItemHeader.TokuisakiKigyoCode2:
                    case MitsumoriItemHeader.TokuisakiHojinBango:
                    case MitsumoriItemHeader.ZeiUchiwake:
                        return "X"; //半角固定
                }
                // Unlisted header members, and numbers with no member, fall out of the switch to
                // the empty string.
                return string.Empty;
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            private static string GetBaseStringMitsumoriDetail(FormatItemTextMitsumori item)
            {
                // Mitsumori detail has two "*" members, ZeikomiKu and CostZeikomiKu, whereas the
                // Seikyu detail has one.
                switch ((MitsumoriItemDetail)item.GetItemRevNo())
                {
                    case MitsumoriItemDetail.DetailNo:
                    case MitsumoriItemDetail.Irisuu:
                    case MitsumoriItemDetail.HakoSuu:
                    case MitsumoriItemDetail.Amount:
                    case MitsumoriItemDetail.UnitPrice:
                    case MitsumoriItemDetail.Price:
                    case MitsumoriItemDetail.CostUnitPrice:
                    case MitsumoriItemDetail.CostPrice:
                    case MitsumoriItemDetail.UnitPriceForSale:
                    case MitsumoriItemDetail.PriceForSale:
                    case MitsumoriItemDetail.StandardUnitPrice:
                    case MitsumoriItemDetail.StandardPrice:
                    case MitsumoriItemDetail.GrossMargin:
                    case MitsumoriItemDetail.MarginRate:
                    case MitsumoriItemDetail.MeisaiSotozei:
                    case MitsumoriItemDetail.MeisaiUchizei:
                    // WarehouseCode belongs to the "9" group, while ProductCode and the other code
                    // members below get the half-width "X".
                    case MitsumoriItemDetail.WarehouseCode:
                    case MitsumoriItemDetail.Product1:
                    case MitsumoriItemDetail.Product2:
                    case MitsumoriItemDetail.Product3:
                    case MitsumoriItemDetail.Sales1:
                    case MitsumoriItemDetail.Sales2:
                    case MitsumoriItemDetail.Sales3:
                    case MitsumoriItemDetail.Zeiritsu:
                    case MitsumoriItemDetail.TaniKubun1Amount:
                    case MitsumoriItemDetail.CostZeiritsu:
                        return "9";
                    case MitsumoriItemDetail.ProductCode:
                    case MitsumoriItemDetail.Color:
                    case MitsumoriItemDetail.Size:
                    case MitsumoriItemDetail.Remark:
                    case MitsumoriItemDetail.ProductCode2:
                    case MitsumoriItemDetail.ProductCode3:
                        return "X"; //半角固定
                    case MitsumoriItemDetail.ProductName:
                    case MitsumoriItemDetail.ProductNameBottom:
                    case MitsumoriItemDetail.SerialNumber:
                    case MitsumoriItemDetail.SerialNumberBottom:
                    case MitsumoriItemDetail.Unit:
                    case MitsumoriItemDetail.Zeiku:
                    case MitsumoriItemDetail.WarehouseName:
                    case MitsumoriItemDetail.ProductName2:
                    case MitsumoriItemDetail.ProductName2Bottom:
                    case MitsumoriItemDetail.TaniKubun:
                    case MitsumoriItemDetail.TaniKubun1Unit:
                    case MitsumoriItemDetail.TaniComment:
                        //全半角可変項目
                        return (item.DrawDigit == 1) ? "X" : "Ｘ";
                    // Both members return "*" regardless of DrawDigit.
                    case MitsumoriItemDetail.ZeikomiKu:
                    case MitsumoriItemDetail.CostZeikomiKu:
                        return "*";
                }
                // Any detail value not listed in the four groups returns the empty string.
                return string.Empty;
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            private static string GetBaseStringMitsumoriTotal(FormatItemTextMitsumori item)
            {
                // Total items resolve only to "9" or the empty string. There is no
                // width-dependent, fixed-"X" or "*" branch, so DrawDigit has no effect for totals.
                switch ((MitsumoriItemTotal)item.GetItemRevNo())
                {
                    case MitsumoriItemTotal.Hakosuu:
                    case MitsumoriItemTotal.Amount:
                    case MitsumoriItemTotal.Price:
                    case MitsumoriItemTotal.Sotozei:
                    case MitsumoriItemTotal.Zeikomi:
                    case MitsumoriItemTotal.Uchizei:
                    case MitsumoriItemTotal.Cost:
                    case MitsumoriItemTotal.PriceForSale:
                    case MitsumoriItemTotal.StandardPrice:
                    case MitsumoriItemTotal.GrossMargin:
                    case MitsumoriItemTotal.TotalMarginRate:
                    case MitsumoriItemTotal.Product1:
                    case MitsumoriItemTotal.Product2:
                    case MitsumoriItemTotal.Product3:
                    case MitsumoriItemTotal.Sales1:
                    case MitsumoriItemTotal.Sales2:
                    case MitsumoriItemTotal.Sales3:
                    case MitsumoriItemTotal.TaniKubun1Amount:
                        return "9";
                }
                return string.Empty;
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            /// <returns>編集文字列</returns>
            internal static string GetBaseStringOkuri(FormatItemTextOkuri item)
            {
                // Okuri has only Header and Detail branches. Every other ItemType goes to the
                // default branch.
                switch (item.ItemType)
                {
                    case OkuriItemType.Header:
                        //ヘッダ項目
                        return GetBaseStringOkuriHeader(item);
                    case OkuriItemType.Detail:
                        //明細項目
                        return GetBaseStringOkuriDetail(item);
                    // An unlisted ItemType yields the empty string without any revision-number
                    // lookup.
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Format項目定義から編集文字列情報を取得
            /// </summary>
            private static string GetBaseStringOkuriHeader(FormatItemTextOkuri item)
            {
                // The Okuri header enum also holds product, quantity and lot members, so values
                // such as ProductCode and Amount are resolved in this method rather than in a
                // separate one.
                switch ((OkuriItemHeader)item.GetItemRevNo())
                {
                    case OkuriItemHeader.Okuribi1:
                    case OkuriItemHeader.Okuribi2:
                    case OkuriItemHeader.Okuribi3:
                    case OkuriItemHeader.Irisuu:
                    case OkuriItemHeader.HakoSuu:
                    case OkuriItemHeader.Amount:
                    case OkuriItemHeader.AmountTotal:
                    case OkuriItemHeader.DenpyouTotal:
                    case OkuriItemHeader.SalesTotal:
                    case OkuriItemHeader.SotozeiTotal:
                    case OkuriItemHeader.Koguchi:
                    case OkuriItemHeader.TaniKubun1Amount:
                    case OkuriItemHeader.TaniKubun1AmountTotal:
                    case OkuriItemHeader.LotYukoKigen:
                        // Date, count, amount and total members listed above return "9".
                        return "9";
                    case OkuriItemHeader.TokuZip:
                    case OkuriItemHeader.TokuCode:
                    case OkuriItemHeader.TokuTel:
                    case OkuriItemHeader.TokuFax:
                    case OkuriItemHeader.TyokusouZip:
                    case OkuriItemHeader.TyokusouCode:
                    case OkuriItemHeader.TyokusouTel:
                    case OkuriItemHeader.TyokusouFax:
                    case OkuriItemHeader.ProductCode:
                    case OkuriItemHeader.Color:
                    case OkuriItemHeader.Size:
                    case OkuriItemHeader.Remark:
                    case OkuriItemHeader.ProductCode2:
                    case OkuriItemHeader.ProductCode3:
                    case OkuriItemHeader.TokuisakiKigyoCode1:
                    case OkuriItemHeader.TokuisakiKigyoCode2:
                    case OkuriItemHeader.ChokusosakiKigyoCode1:
                    case OkuriItemHeader.ChokusosakiKigyoCode2:
                    case OkuriItemHeader.TokuisakiHojinBango:
                    case OkuriItemHeader.ChokusosakiHojinBango:
                    // LotNo is fixed to half-width "X", while LotYukoKigen above is in the "9"
                    // group.
                    case OkuriItemHeader.LotNo:
                        return "X"; //半角固定
                    // The name, address and text members in this group take their width from
                    // DrawDigit. For example, DrawDigit 1 gives "X" and DrawDigit 3 gives "Ｘ".
                    case OkuriItemHeader.TokuAddress1:
                    case OkuriItemHeader.TokuAddress1Bottom:
                    case OkuriItemHeader.TokuAddress2:
                    case OkuriItemHeader.TokuName1:
                    case OkuriItemHeader.TokuName1Bottom:
                    case OkuriItemHeader.TokuName2:
                    case OkuriItemHeader.TokuSenpou:
                    case OkuriItemHeader.TokuKeisyou:
                    case OkuriItemHeader.TyokusouAddress1:
                    case OkuriItemHeader.TyokusouAddress1Bottom:
                    case OkuriItemHeader.TyokusouAddress2:
                    case OkuriItemHeader.TyokusouName1:
                    case OkuriItemHeader.TyokusouName1Bottom:
                    case OkuriItemHeader.TyokusouName2:
                    case OkuriItemHeader.TyokusouKeisyou:
                    case OkuriItemHeader.BuName:
                    case OkuriItemHeader.TantouName:
                    case OkuriItemHeader.Tekiyou:
                    case OkuriItemHeader.ProductName:
                    case OkuriItemHeader.SerialNumber:
                    case OkuriItemHeader.Unit:
                    case OkuriItemHeader.Kiji:
                    case OkuriItemHeader.ProductName2:
                    case OkuriItemHeader.TaniKubun:
                    case OkuriItemHeader.TaniKubun1Unit:
                    case OkuriItemHeader.TaniComment:
                        //全半角可変項目
                        return (item.DrawDigit == 1) ? "X" : "Ｘ";
                }
                // Unlisted header members fall out of the switch to the empty string.
                return string.Empty;
            }

        }
        #endregion
    }
}

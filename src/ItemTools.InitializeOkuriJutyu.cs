/*
 * Sets the starting print parameters of shipping-slip and order-slip text items. It passes fixed
 * numbers, or numbers read from the item's BaseSetting, to SetInitialData, which is inherited from
 * InitCore. For order-slip items, InitParameterJutyu picks a handler by ItemType, and that handler
 * casts GetItemRevNo() to a header, detail or total enum and switches on it; the shipping-slip
 * detail handler does the same with its own enum. No state is kept between calls; the methods read
 * and write only through the item passed in. The Bottom cases size themselves from the item that
 * GetPrevious returns, so that earlier item's values when the call runs decide the result.
 */
using TORMETO.ClientTemplates.Utility;
using TORMETO.Controls.Printing;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// アイテムの初期化
    /// </summary>
    internal static partial class ItemTools
    {
        /// <summary>
        /// アイテムを初期化する処理へ振り分けを行うクラス
        /// </summary>
        internal partial class Initialize
        {
            /// <summary>
            /// 出荷書直接部分の初期化
            /// </summary>
            private partial class Okuri : InitCore
            {
                /// <summary>
                /// 出荷書明細部のパラメータを初期化します
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterOkuriDetail(HR400.FormatItemTextOkuri item)
                {
                    // The integer from GetItemRevNo is cast straight to OkuriItemDetail. A value
                    // that matches none of the cases falls out of the switch, which has no
                    // default, so the item is left as it was and no error is raised.
                    switch ((HR400.OkuriItemDetail)item.GetItemRevNo())
                    {
                        // The second value comes from BaseSetting.ProductCodeDigit as it stands at
                        // the time of the call, so it follows the configured setting rather than a
                        // fixed number; the order-slip detail ProductCode reads the same source.
                        case HR400.OkuriItemDetail.ProductCode:
                            SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit);
                            break;
                        // ProductName and ProductName2 share one case and get identical arguments;
                        // to give them different defaults, the case labels have to be split.
                        case HR400.OkuriItemDetail.ProductName:
                        case HR400.OkuriItemDetail.ProductName2:
                            SetInitialData(item, 6, 36);
                            break;
                        // SerialNumber gets the same 6 and 36 as the product names but is its own
                        // case, so it can be changed without touching them.
                        case HR400.OkuriItemDetail.SerialNumber:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR400.OkuriItemDetail.Color:
                            SetInitialData(item, 6, 7);
                            break;
                        case HR400.OkuriItemDetail.Size:
                            SetInitialData(item, 6, 5);
                            break;
                        // Irisuu and Hakosuu take 3 and 4, a first value shared with Amount, and
                        // both also turn PrintZero off.
                        case HR400.OkuriItemDetail.Irisuu:
                            SetInitialData(item, 3, 4);
                            // PrintZero is assigned after SetInitialData, so false is the value
                            // left on the item whatever that call may set; moving this line above
                            // the call could let it be overwritten.
                            item.PrintZero = false;
                            break;
                        case HR400.OkuriItemDetail.Hakosuu:
                            SetInitialData(item, 3, 4);
                            item.PrintZero = false;
                            break;
                        // Amount and TaniKubun1Amount share one case with 3 and 7 and, unlike
                        // Irisuu and Hakosuu, keep PrintZero as SetInitialData leaves it.
                        case HR400.OkuriItemDetail.Amount:
                        case HR400.OkuriItemDetail.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        // Unit and its TaniKubun1 counterpart share 6 and 4.
                        case HR400.OkuriItemDetail.Unit:
                        case HR400.OkuriItemDetail.TaniKubun1Unit:
                            SetInitialData(item, 6, 4);
                            break;
                        // Remark gets 6 and 20, the same pair as ProductCode2 and ProductCode3
                        // below.
                        case HR400.OkuriItemDetail.Remark:
                            SetInitialData(item, 6, 20);
                            break;
                        // ProductCode2 and ProductCode3 use a fixed 20 instead of a value from
                        // BaseSetting, unlike ProductCode above.
                        case HR400.OkuriItemDetail.ProductCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        case HR400.OkuriItemDetail.ProductCode3:
                            SetInitialData(item, 6, 20);
                            break;
                        case HR400.OkuriItemDetail.TaniKubun:
                            SetInitialData(item, 6, 10);
                            break;
                        case HR400.OkuriItemDetail.TaniComment:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR400.OkuriItemDetail.LotNo:
                            // LotNoKeta is read from BaseSetting.BESysInfo and cast to int before
                            // being passed, as the other cases pass int values in this position.
                            SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta);
                            break;
                        // LotYukoKigen uses the five-value form with 7 first, the same first value
                        // as the order-slip header date items, and three trailing zeros.
                        case HR400.OkuriItemDetail.LotYukoKigen:
                            SetInitialData(item, 7, 6, 0, 0, 0);
                            break;
                    }
                }

                /// <summary>
                /// 出荷書固定文言部のパラメータを初期化します
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterOkuriFixText(HR400.FormatItemTextOkuri item)
                {
                    // Fixed-wording items get one set of values, 8 and 36, with no look at the
                    // revision number, so every shipping-slip fixed-text item passed here starts
                    // the same.
                    SetInitialData(item, 8, 36);
                }
            }

            /// <summary>
            /// 受注書直接部分の初期化
            /// </summary>
            private partial class Jutyu : InitCore
            {
                /// <summary>
                /// 項目の初期化処理を行います
                /// </summary>
                /// <param name="item">初期化するアイテム</param>
                internal static void InitParameterJutyu(HR500.FormatItemTextJutyu item)
                {
                    // Routing is by ItemType, not by revision number; the chosen handler reads the
                    // revision number itself. An ItemType outside the four listed leaves the item
                    // untouched.
                    switch (item.ItemType)
                    {
                        case HR500.JutyuItemType.Header:
                            InitParameterJutyuHeader(item);
                            break;
                        case HR500.JutyuItemType.Detail:
                            InitParameterJutyuDetail(item);
                            break;
                        case HR500.JutyuItemType.Total:
                            InitParameterJutyuTotal(item);
                            break;
                        case HR500.JutyuItemType.FixText:
                            InitParameterJutyuFixText(item);
                            break;
                    }
                }

                /// <summary>
                /// 受注H
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterJutyuHeader(HR500.FormatItemTextJutyu item)
                {
                    // Here the revision number is cast to JutyuItemHeader; the header, detail and
                    // total handlers each cast to their own enum, so the same integer is read
                    // against a different set of members in each section.
                    HR500.JutyuItemHeader rev = (HR500.JutyuItemHeader)item.GetItemRevNo();
                    switch (rev)
                    {
                        // The nine date cases share 7, 2 and 0 and differ only in the fourth
                        // value: 3 for the items ending in 1, 4 for those ending in 2, and 5 for
                        // those ending in 3, repeated across Honjitsu, Jutyubi and Nouki.
                        case HR500.JutyuItemHeader.Honjitsu1:
                            SetInitialData(item, 7, 2, 0, 3, 0);
                            break;
                        case HR500.JutyuItemHeader.Honjitsu2:
                            SetInitialData(item, 7, 2, 0, 4, 0);
                            break;
                        case HR500.JutyuItemHeader.Honjitsu3:
                            SetInitialData(item, 7, 2, 0, 5, 0);
                            break;
                        case HR500.JutyuItemHeader.Jutyubi1:
                            SetInitialData(item, 7, 2, 0, 3, 0);
                            break;
                        case HR500.JutyuItemHeader.Jutyubi2:
                            SetInitialData(item, 7, 2, 0, 4, 0);
                            break;
                        case HR500.JutyuItemHeader.Jutyubi3:
                            SetInitialData(item, 7, 2, 0, 5, 0);
                            break;
                        case HR500.JutyuItemHeader.Nouki1:
                            SetInitialData(item, 7, 2, 0, 3, 0);
                            break;
                        case HR500.JutyuItemHeader.Nouki2:
                            SetInitialData(item, 7, 2, 0, 4, 0);
                            break;
                        case HR500.JutyuItemHeader.Nouki3:
                            SetInitialData(item, 7, 2, 0, 5, 0);
                            break;
                        // JutyuNo1, JutyuNo2 and MitsumoriNo use the two-value form with 0 and 6.
                        case HR500.JutyuItemHeader.JutyuNo1:
                            SetInitialData(item, 0, 6);
                            break;
                        case HR500.JutyuItemHeader.JutyuNo2:
                            SetInitialData(item, 0, 6);
                            break;
                        // JutyuNoPage is the one header case with a nonzero last value: it passes
                        // 0 and 3, then 0, 0 and 1.
                        case HR500.JutyuItemHeader.JutyuNoPage:
                            SetInitialData(item, 0, 3, 0, 0, 1);
                            break;
                        case HR500.JutyuItemHeader.MitsumoriNo:
                            SetInitialData(item, 0, 6);
                            break;
                        // TokuCode takes its second value from BaseSetting.TokuisakiCodeDigit;
                        // BuCode, TantouCode and TyokuCode below do the same with their own
                        // BaseSetting values.
                        case HR500.JutyuItemHeader.TokuCode:
                            SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit);
                            break;
                        // TokuName1 passes 40 with a fourth value of 20; TokuName1Bottom then
                        // derives its own value from the Digit and PrintCondition2 of the item
                        // before it.
                        case HR500.JutyuItemHeader.TokuName1:
                            SetInitialData(item, 6, 40, 0, 20, 0);
                            break;
                        case HR500.JutyuItemHeader.TokuName1Bottom:
                            // GetPrevious is given this item's RevNo and its result is used
                            // directly, so an earlier item must exist and carry the Digit and
                            // PrintCondition2 that the next line reads.
                            FormatItemTextBase item1 = item.GetPrevious(item.RevNo);
                            // Worked example: if the previous item holds Digit 40 and
                            // PrintCondition2 20, this passes 40 - 20 + 1 = 21. The value tracks
                            // those two properties as they stand when this runs, not fixed
                            // numbers.
                            SetInitialData(item, 6, item1.Digit - item1.PrintCondition2 + 1);
                            break;
                        case HR500.JutyuItemHeader.TokuName2:
                            // TokuName2 gets 6 and 36, the same pair as TokuAddress2 and Title.
                            SetInitialData(item, 6, 36);
                            break;
                        case HR500.JutyuItemHeader.TokuZip:
                            SetInitialData(item, 6, 8);
                            break;
                        case HR500.JutyuItemHeader.TokuAddress1:
                            SetInitialData(item, 6, 40);
                            break;
                        case HR500.JutyuItemHeader.TokuAddress2:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR500.JutyuItemHeader.TokuTel:
                            SetInitialData(item, 6, 13);
                            break;
                        case HR500.JutyuItemHeader.TokuFax:
                            SetInitialData(item, 6, 13);
                            break;
                        case HR500.JutyuItemHeader.TokuSenpou:
                            SetInitialData(item, 6, 30);
                            break;
                        case HR500.JutyuItemHeader.TokuKeisyou:
                            SetInitialData(item, 6, 6);
                            break;
                        case HR500.JutyuItemHeader.BuCode:
                            // BuCode and TantouCode use 11 as the first value, unlike the 6 used
                            // by TokuCode and TyokuCode, with the second value taken from
                            // BaseSetting.
                            SetInitialData(item, 11, item.BaseSetting.BumonCodeDigit);
                            break;
                        case HR500.JutyuItemHeader.BuName:
                            SetInitialData(item, 6, 30);
                            break;
                        case HR500.JutyuItemHeader.TantouCode:
                            SetInitialData(item, 11, item.BaseSetting.TantousyaCodeDigit);
                            break;
                        case HR500.JutyuItemHeader.TantouName:
                            SetInitialData(item, 6, 30);
                            break;
                        case HR500.JutyuItemHeader.Tekiyou:
                            SetInitialData(item, 6, 30);
                            break;
                        // TyokuCode mirrors TokuCode but reads TyokusousakiCodeDigit, and the
                        // Tyoku cases that follow repeat the Toku cases' values item for item.
                        case HR500.JutyuItemHeader.TyokuCode:
                            SetInitialData(item, 6, item.BaseSetting.TyokusousakiCodeDigit);
                            break;
                        case HR500.JutyuItemHeader.TyokuName1:
                            SetInitialData(item, 6, 40, 0, 20, 0);
                            break;
                        case HR500.JutyuItemHeader.TyokuName1Bottom:
                            FormatItemTextBase item2 = item.GetPrevious(item.RevNo);
                            // Same derivation as TokuName1Bottom, applied to the item before
                            // TyokuName1Bottom; for example, Digit 40 and PrintCondition2 20 give
                            // 21.
                            SetInitialData(item, 6, item2.Digit - item2.PrintCondition2 + 1);
                            break;
                        case HR500.JutyuItemHeader.TyokuName2:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR500.JutyuItemHeader.TyokuZip:
                            SetInitialData(item, 6, 8);
                            break;
                        case HR500.JutyuItemHeader.TyokuAddress1:
                            SetInitialData(item, 6, 40);
                            break;
                        case HR500.JutyuItemHeader.TyokuAddress2:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR500.JutyuItemHeader.TyokuTel:
                            SetInitialData(item, 6, 13);
                            break;
                        case HR500.JutyuItemHeader.TyokuFax:
                            SetInitialData(item, 6, 13);
                            break;
                        case HR500.JutyuItemHeader.TyokuSenpou:
                            SetInitialData(item, 6, 30);
                            break;
                        case HR500.JutyuItemHeader.TyokuKeisyou:
                            SetInitialData(item, 6, 6);
                            break;
                        case HR500.JutyuItemHeader.TorihikiCode:
                            SetInitialData(item, 6, 6);
                            break;
                        // Title gets 6 and 36 in the two-value form.
                        case HR500.JutyuItemHeader.Title:
                            SetInitialData(item, 6, 36);
                            break;
                        case HR500.JutyuItemHeader.JutyuNoSub:
                            SetInitialData(item, 6, 16);
                            break;
                        case HR500.JutyuItemHeader.ProjectCode:
                            SetInitialData(item, 6, 16);
                            break;
                        case HR500.JutyuItemHeader.ProjectName:
                            SetInitialData(item, 6, 40);
                            break;
                        // The four KigyoCode cases, for both Tokuisaki and Chokusosaki, fall
                        // through to one call with 6 and 20.
                        case HR500.JutyuItemHeader.TokuisakiKigyoCode1:
                        case HR500.JutyuItemHeader.TokuisakiKigyoCode2:
                        case HR500.JutyuItemHeader.ChokusosakiKigyoCode1:
                        case HR500.JutyuItemHeader.ChokusosakiKigyoCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        // Both HojinBango cases get 13, the same second value as the Tel and Fax
                        // items.
                        case HR500.JutyuItemHeader.TokuisakiHojinBango:
                        case HR500.JutyuItemHeader.ChokusosakiHojinBango:
                            SetInitialData(item, 6, 13);
                            break;
                        // ZeiUchiwake is the one header case with a nonzero third value, 2, after
                        // 6 and 36.
                        case HR500.JutyuItemHeader.ZeiUchiwake:
                            SetInitialData(item, 6, 36, 2, 0, 0);
                            break;
                    }
                }

                /// <summary>
                /// Sets the detail-row defaults of an order-slip item from its revision number cast
                /// to JutyuItemDetail. It is reached from InitParameterJutyu for Detail items, and
                /// like the other handlers it has no default branch, so unmatched values leave the
                /// item as it is.
                /// </summary>
                private static void InitParameterJutyuDetail(HR500.FormatItemTextJutyu item)
                {
                    HR500.JutyuItemDetail rev = (HR500.JutyuItemDetail)item.GetItemRevNo();
                    switch (rev)
                    {
                        // The second value comes from BaseSetting.ProductCodeDigit, the same
                        // source as the shipping-slip ProductCode.
                        case HR500.JutyuItemDetail.ProductCode:
                            SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit);
                            break;
                        // Where the shipping slip gives the product names 6 and 36, here they add
                        // a fourth value of 18. The matching Bottom items below take their value
                        // from the item before them.
                        case HR500.JutyuItemDetail.ProductName:
                        case HR500.JutyuItemDetail.ProductName2:
                            SetInitialData(item, 6, 36, 0, 18, 0);
                            break;
                        case HR500.JutyuItemDetail.ProductNameBottom:
                        case HR500.JutyuItemDetail.ProductName2Bottom:
                            // Both Bottom cases land here, and GetPrevious is given this item's
                            // RevNo, so ProductNameBottom and ProductName2Bottom each read their
                            // own preceding item, whose result is used directly.
                            FormatItemTextBase item1 = item.GetPrevious(item.RevNo);
                            // The previous item's PrintCondition2 is passed as it is, not as Digit
                            // - PrintCondition2 + 1 like the header name Bottom items; for
                            // example, a previous PrintCondition2 of 18 gives 18.
                            SetInitialData(item, 6, item1.PrintCondition2);
                            break;
                        case HR500.JutyuItemDetail.SerialNumber:
                            SetInitialData(item, 6, 36, 0, 18, 0);
                            break;
                        case HR500.JutyuItemDetail.SerialNumberBottom:
                            // SerialNumberBottom follows the same rule as the product-name Bottom
                            // items and reads the PrintCondition2 of the item before it.
                            FormatItemTextBase item2 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, item2.PrintCondition2);
                            break;
                        case HR500.JutyuItemDetail.Color:
                            SetInitialData(item, 6, 7);
                            break;
                        case HR500.JutyuItemDetail.Size:
                            SetInitialData(item, 6, 5);
                            break;
                        // Irisuu and HakoSuu repeat the shipping-slip values, including PrintZero
                        // set to false after the call so that it is not overwritten.
                        case HR500.JutyuItemDetail.Irisuu:
                            SetInitialData(item, 3, 4);
                            item.PrintZero = false;
                            break;
                        case HR500.JutyuItemDetail.HakoSuu:
                            SetInitialData(item, 3, 4);
                            item.PrintZero = false;
                            break;
                        case HR500.JutyuItemDetail.Amount:
                        case HR500.JutyuItemDetail.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        case HR500.JutyuItemDetail.Unit:
                        case HR500.JutyuItemDetail.TaniKubun1Unit:
                            SetInitialData(item, 6, 4);
                            break;
                        // Price fields come in pairs. UnitPrice, UnitPriceForSale,
                        // StandardUnitPrice and CostUnitPrice take 2 and 9. JutyuPrice,
                        // PriceForSale, StandardPrice, CostPrice, GrossMargin, MeisaiSotozei and
                        // MeisaiUchizei take 4 and 9.
                        case HR500.JutyuItemDetail.UnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case HR500.JutyuItemDetail.JutyuPrice:
                            SetInitialData(item, 4, 9);
                            break;
                        case HR500.JutyuItemDetail.UnitPriceForSale:
                            SetInitialData(item, 2, 9);
                            break;
                        case HR500.JutyuItemDetail.PriceForSale:
                            SetInitialData(item, 4, 9);
                            break;
                        case HR500.JutyuItemDetail.StandardUnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case HR500.JutyuItemDetail.StandardPrice:
                            SetInitialData(item, 4, 9);
                            break;
                        case HR500.JutyuItemDetail.GrossMargin:
                            SetInitialData(item, 4, 9);
                            break;
                        case HR500.JutyuItemDetail.Remark:
                            SetInitialData(item, 6, 20);
                            break;
                        case HR500.JutyuItemDetail.Zeiku:
                            SetInitialData(item, 6, 6);
                            break;
                        // ZeikomiKu and CostZeikomiKu share the smallest second value used
                        // anywhere in these handlers, 1.
                        case HR500.JutyuItemDetail.ZeikomiKu:
                        case HR500.JutyuItemDetail.CostZeikomiKu:
                            SetInitialData(item, 6, 1);
                            break;
                        case HR500.JutyuItemDetail.MeisaiSotozei:
                            SetInitialData(item, 4, 9);
                            break;
                        case HR500.JutyuItemDetail.MeisaiUchizei:
                            SetInitialData(item, 4, 9);
                            break;
                        // WarehouseCode takes its second value from BaseSetting.WarehouseCodeDigit
                        // but uses 0 as the first value, unlike the other BaseSetting-driven
                        // codes, which use 6 or 11.
                        case HR500.JutyuItemDetail.WarehouseCode:
                            SetInitialData(item, 0, item.BaseSetting.WarehouseCodeDigit);
                            break;
                        case HR500.JutyuItemDetail.WarehouseName:
                            SetInitialData(item, 6, 30);
                            break;
                        // The six Product and Sales items take 10 and 10, the same as the matching
                        // items in the total section.
                        case HR500.JutyuItemDetail.Product1:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.Product2:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.Product3:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.Sales1:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.Sales2:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.Sales3:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemDetail.ProductCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        case HR500.JutyuItemDetail.ProductCode3:
                            SetInitialData(item, 6, 20);
                            break;
                        case HR500.JutyuItemDetail.CostUnitPrice:
                            SetInitialData(item, 2, 9);
                            break;
                        case HR500.JutyuItemDetail.CostPrice:
                            SetInitialData(item, 4, 9);
                            break;
                        // MarginRate takes 9 and 5, matching TotalMarginRate in the total section.
                        case HR500.JutyuItemDetail.MarginRate:
                            SetInitialData(item, 9, 5);
                            break;
                        // MeisaiNoki uses the five-value form (7, 5, 0, 2, 0) and then sets
                        // DateStyle.
                        case HR500.JutyuItemDetail.MeisaiNoki:
                            SetInitialData(item, 7, 5, 0, 2, 0);
                            // DateStyle is assigned after SetInitialData, so Period stays on the
                            // item even if that call sets DateStyle; no other case here touches
                            // DateStyle.
                            item.DateStyle = DateStyle.Period;
                            break;
                        // Zeiritsu and CostZeiritsu share 13 and 6; no other case uses 13 as the
                        // first value.
                        case HR500.JutyuItemDetail.Zeiritsu:
                        case HR500.JutyuItemDetail.CostZeiritsu:
                            SetInitialData(item, 13, 6);
                            break;
                        case HR500.JutyuItemDetail.TaniKubun:
                            SetInitialData(item, 6, 10);
                            break;
                        case HR500.JutyuItemDetail.TaniComment:
                            SetInitialData(item, 6, 36);
                            break;
                        // LotNo reads the same LotNoKeta as the shipping slip, so the two slips
                        // follow one setting.
                        case HR500.JutyuItemDetail.LotNo:
                            SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta);
                            break;
                        // LotYukoKigen repeats the shipping-slip values 7, 6, 0, 0, 0.
                        case HR500.JutyuItemDetail.LotYukoKigen:
                            SetInitialData(item, 7, 6, 0, 0, 0);
                            break;
                    }
                }

                /// <summary>
                /// 受注書合計部
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterJutyuTotal(HR500.FormatItemTextJutyu item)
                {
                    // Totals are read against JutyuItemTotal. The money totals below take 5 and 9,
                    // where the matching detail amounts take 4 and 9.
                    HR500.JutyuItemTotal rev = (HR500.JutyuItemTotal)item.GetItemRevNo();
                    switch (rev)
                    {
                        // The total Hakosuu takes 10 and 5 rather than the 3 and 4 used in the
                        // detail rows, and PrintZero is not changed here.
                        case HR500.JutyuItemTotal.Hakosuu:
                            SetInitialData(item, 10, 5);
                            break;
                        // Amount totals repeat the detail values 3 and 7.
                        case HR500.JutyuItemTotal.Amount:
                        case HR500.JutyuItemTotal.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        // Jutyu, Sotozei, ZeikomiJutyu, Uchizei, PriceForSale, StandardPrice,
                        // GrossMargin, Cost, ZeinukiJutyu and ZeiGokei take 5 and 9.
                        case HR500.JutyuItemTotal.Jutyu:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.Sotozei:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.ZeikomiJutyu:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.Uchizei:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.PriceForSale:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.StandardPrice:
                            SetInitialData(item, 5, 9);
                            break;
                        case HR500.JutyuItemTotal.GrossMargin:
                            SetInitialData(item, 5, 9);
                            break;
                        // The Product and Sales totals take 10 and 10, the same as their detail
                        // counterparts.
                        case HR500.JutyuItemTotal.Product1:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Product2:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Product3:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Sales1:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Sales2:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Sales3:
                            SetInitialData(item, 10, 10);
                            break;
                        case HR500.JutyuItemTotal.Cost:
                            SetInitialData(item, 5, 9);
                            break;
                        // TotalMarginRate matches the detail MarginRate with 9 and 5.
                        case HR500.JutyuItemTotal.TotalMarginRate:
                            SetInitialData(item, 9, 5);
                            break;
                        //インボイス対応
                        case HR500.JutyuItemTotal.ZeinukiJutyu:
                        // ZeinukiJutyu and ZeiGokei share one call with the same values as the
                        // other money totals.
                        case HR500.JutyuItemTotal.ZeiGokei:
                            SetInitialData(item, 5, 9);
                            break;
                    }
                }
            }
        }
    }
}

/*
 * Assigns starting parameters to delivery-slip and invoice format items by matching each item's
 * kind and revision number against a fixed table of values, then passing those values to
 * SetInitialData, which is inherited from InitCore. Seikyu.InitParameterSeikyu is the entry point
 * for invoice items. It routes on ItemType to a per-section method, and each section method casts
 * GetItemRevNo to its own enum before choosing the values. The Nouhin methods here cover the
 * totals section and the fixed-text section of the delivery slip. An item whose kind or number
 * matches no case gets no call, so it keeps whatever parameters it already had.
 */
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 初期設定まわりの処理
    /// </summary>
    static partial class ItemTools
    {
        internal partial class Initialize
        {
            #region -- Sub Class --

            #region 売上/納品
            partial class Nouhin : InitCore
            {
                /// <summary>
                /// 合計部分
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterNouhinTotal(FormatItemTextNouhin item)
                {
                    // The raw revision number is cast to NouhinItemTotal, so the mapping only
                    // holds while that enum's values match the numbers stored on items. A number
                    // with no matching case drops out of the switch and leaves the item untouched.
                    switch ((NouhinItemTotal)item.GetItemRevNo())
                    {
                        // Hakosuu has its own pair, 10, 5. Most money totals further down share 5,
                        // 9, while the Product and Sales items share 10, 10.
                        case NouhinItemTotal.Hakosuu: SetInitialData(item, 10, 5); break;
                        // Amount and TaniKubun1Amount fall through to one call, so both get 3, 7.
                        // Giving either one different values means splitting the case.
                        case NouhinItemTotal.Amount:
                        case NouhinItemTotal.TaniKubun1Amount: 
                            SetInitialData(item, 3, 7); break;
                        case NouhinItemTotal.Uriage: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.Sotozei: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.ZeikomiUriage: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.Uchizei: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.PriceForSale: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.StandardPrice: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.GrossMargin: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.Product1: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Product2: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Product3: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Sales1: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Sales2: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Sales3: SetInitialData(item, 10, 10); break;
                        case NouhinItemTotal.Cost: SetInitialData(item, 5, 9); break;
                        // TotalMarginRate is the only total using 9, 5. It differs from Hakosuu's
                        // 10, 5 only in the first argument.
                        case NouhinItemTotal.TotalMarginRate: SetInitialData(item, 9, 5); break;
                        case NouhinItemTotal.ZeinukiUriage: SetInitialData(item, 5, 9); break;
                        case NouhinItemTotal.ZeiGokei: SetInitialData(item, 5, 9); break;

                    }                
                }
                /// <summary>
                /// 納品書の固定部分
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterNouhinFixText(FormatItemTextNouhin item)
                {
                    // Fixed text takes the five-argument form with 1 as the third argument. No
                    // revision number is checked, so every fixed-text item gets this same call.
                    SetInitialData(item, 8, 36 , 1, 0, 0);
                }
            }
            #endregion

            #region -- 請求 --
            partial class Seikyu : InitCore
            {
                /// <summary>
                /// Entry point for invoice items, visible outside the class as internal. It only
                /// dispatches and sets nothing itself.
                /// </summary>
                static internal void InitParameterSeikyu(FormatItemTextSeikyu item)
                {
                    // ItemType picks the section method. Any ItemType without a case here reaches
                    // default and is skipped with no call.
                    switch (item.ItemType)
                    {
                        case SeikyuItemType.Header: InitParameterSeikyuHeader(item); break;
                        case SeikyuItemType.Mirror: InitParameterSeikyuMirror(item); break;
                        case SeikyuItemType.Detail: InitParameterSeikyuDetail(item); break;
                        case SeikyuItemType.FixText: InitParameterSeikyuFixText(item); break;
                        default:
                            break;
                    }
                }
                /// <summary>
                /// Header部分
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterSeikyuHeader(FormatItemTextSeikyu item)
                {
                    // Header revision numbers are read as SeikyuItemHeader. Each case passes
                    // either two arguments or five to SetInitialData.
                    switch ((SeikyuItemHeader)item.GetItemRevNo())
                    {
                        // Date items come in triples: Honjitsu, SeikyubiFrom, SeikyubiTo and
                        // KaisyuYoteibi all pass 7, 2, 0, then 3, 4 or 5 by their suffix, then 0.
                        // For example, SeikyubiTo2 gets 7, 2, 0, 4, 0.
                        case SeikyuItemHeader.Honjitsu1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case SeikyuItemHeader.Honjitsu2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case SeikyuItemHeader.Honjitsu3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        case SeikyuItemHeader.SeikyubiFrom1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case SeikyuItemHeader.SeikyubiFrom2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case SeikyuItemHeader.SeikyubiFrom3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        case SeikyuItemHeader.SeikyubiTo1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case SeikyuItemHeader.SeikyubiTo2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case SeikyuItemHeader.SeikyubiTo3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        case SeikyuItemHeader.SeikyuPattern: SetInitialData(item, 6, 10); break;
                        case SeikyuItemHeader.PageNo: SetInitialData(item, 0, 6); break;
                        // PageNoSub is the only header item with 1 as the last of five arguments.
                        // PageNo itself uses the two-argument form 0, 6.
                        case SeikyuItemHeader.PageNoSub: SetInitialData(item, 0, 3, 0 , 0, 1); break;
                        // The second argument is read from BaseSetting.TokuisakiCodeDigit when
                        // this line runs, not fixed in the table. BaseSetting must therefore
                        // already hold the intended value before the item is initialized.
                        case SeikyuItemHeader.SeikyuCode: SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit); break;
                        case SeikyuItemHeader.SeikyuName1: SetInitialData(item, 6, 40); break;
                        case SeikyuItemHeader.SeikyuName2: SetInitialData(item, 6, 36); break;
                        case SeikyuItemHeader.Senpou: SetInitialData(item, 6, 30); break;
                        case SeikyuItemHeader.Keisyou: SetInitialData(item, 6, 6); break;
                        case SeikyuItemHeader.SeikyuZip: SetInitialData(item, 6, 8); break;
                        case SeikyuItemHeader.SeikyuAddress1: SetInitialData(item, 6, 40); break;
                        case SeikyuItemHeader.SeikyuAddress2: SetInitialData(item, 6, 36); break;
                        case SeikyuItemHeader.SeikyuTel: SetInitialData(item, 6, 13); break;
                        case SeikyuItemHeader.SeikyuFax: SetInitialData(item, 6, 13); break;
                        case SeikyuItemHeader.ShimeCode: SetInitialData(item, 0, 2); break;
                        case SeikyuItemHeader.ShatenCode: SetInitialData(item, 6, 6); break;
                        case SeikyuItemHeader.TorihikiCode: SetInitialData(item, 6, 6); break;
                        case SeikyuItemHeader.SyougouNo: SetInitialData(item, 6, 7); break;
                        case SeikyuItemHeader.Title: SetInitialData(item, 6, 36); break;
                        // The two company-code items share one call, so both get 6, 20.
                        case SeikyuItemHeader.SeikyusakiKigyoCode1: 
                        case SeikyuItemHeader.SeikyusakiKigyoCode2: 
                            SetInitialData(item, 6, 20); break;
                        case SeikyuItemHeader.SeikyusakiHojinBango: SetInitialData(item, 6, 13); break;
                        case SeikyuItemHeader.KaisyuYoteibi1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case SeikyuItemHeader.KaisyuYoteibi2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case SeikyuItemHeader.KaisyuYoteibi3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        // ZeiUchiwake and ZeiUchiwakeGokei use 2 as the third of five arguments,
                        // where the date items use 0. The two differ only in the second argument,
                        // 36 against 61.
                        case SeikyuItemHeader.ZeiUchiwake: SetInitialData(item, 6, 36, 2, 0, 0); break;
                        case SeikyuItemHeader.ZeiUchiwakeGokei: SetInitialData(item, 6, 61, 2, 0, 0); break;
                        case SeikyuItemHeader.JigyosyaBango: SetInitialData(item, 6, 14); break;
                        default:
                            break;
                    }
                }
                /// <summary>
                /// ミラー部分
                /// </summary>
                /// <param name="item"></param>
                static void InitParameterSeikyuMirror(FormatItemTextSeikyu item)
                {
                    // Mirror revision numbers are read as SeikyuItemMirror. Every case before
                    // UriageDenCount passes the same pair, 5, 10.
                    switch ((SeikyuItemMirror)item.GetItemRevNo())
                    {
                        case SeikyuItemMirror.LastSeikyu: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Nyukin1: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Nyukin2: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Kurikoshi: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Kaiage1: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Kaiage2: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Shouhizei1: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Shouhizei2: SetInitialData(item, 5, 10); break;
                        case SeikyuItemMirror.Seikyu: SetInitialData(item, 5, 10); break;
                        // UriageDenCount is the one mirror item off the 5, 10 pattern. It passes
                        // 0, 6, the same pair as the header's PageNo.
                        case SeikyuItemMirror.UriageDenCount: SetInitialData(item, 0, 6); break;
                        default:
                            break;
                    }
                }
            }
            #endregion
            #endregion
        }
    }
}

/*
 * Sets the default print parameters of each delivery-slip format item. Two private methods, one
 * for header items and one for detail items, cast the item's revision number to an item enum and
 * pass fixed numbers to SetInitialData for that kind of item. Code-width items read their width
 * from the item's BaseSetting. The "Bottom" continuation items compute their width from the item
 * just before them, so they depend on that item already holding its values.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TORMETO.OutputTools;
using TORMETO.Kon.Client.Format.HR100;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 格式印字項目　要素別ユーティリティクラス
    /// </summary>
    internal static partial class ItemTools
    {
        /// <summary>
        /// 格式印字項目 要素別初期化クラス
        /// </summary>
        internal partial class Initialize
        {
            /// <summary>
            /// 納品書 初期化クラス
            /// </summary>
            private partial class Nouhin : InitCore
            {
                /// <summary>
                /// Sets up one header item of a delivery slip from its revision number. Each header
                /// kind reached by the switch gets exactly one SetInitialData call. If the revision
                /// number matches no listed case, the switch has no default, so the item is left
                /// exactly as it was passed in.
                /// </summary>
                private static void InitParameterNouhinHeader(FormatItemTextNouhin item)
                {
                    // The cast does not check the value, so an integer outside NouhinItemHeader
                    // simply falls through every case and changes nothing.
                    switch ((NouhinItemHeader)item.GetItemRevNo())
                    {
                        // The four date-like items at variant 1 share the same arguments and
                        // differ from variants 2 and 3 only in the fourth argument (3, 4, 5), so
                        // the same kind of date can be laid out three ways.
                        case NouhinItemHeader.Honjitsu1:
                        case NouhinItemHeader.Uriagebi1:
                        case NouhinItemHeader.Seikyubi1:
                        case NouhinItemHeader.Kessaibi1:
                            SetInitialData(item, 7, 2, 0, 3, 0);
                            break;
                        // Same as the variant 1 group except that the fourth argument is 4.
                        case NouhinItemHeader.Honjitsu2:
                        case NouhinItemHeader.Uriagebi2:
                        case NouhinItemHeader.Seikyubi2:
                        case NouhinItemHeader.Kessaibi2:
                            SetInitialData(item, 7, 2, 0, 4, 0);
                            break;
                        // Same as the variant 1 group except that the fourth argument is 5.
                        case NouhinItemHeader.Honjitsu3:
                        case NouhinItemHeader.Uriagebi3:
                        case NouhinItemHeader.Seikyubi3:
                        case NouhinItemHeader.Kessaibi3:
                            SetInitialData(item, 7, 2, 0, 5, 0);
                            break;
                        case NouhinItemHeader.Denku: SetInitialData(item, 6, 10); break;
                        case NouhinItemHeader.DenpyouNo1: SetInitialData(item, 0, 6); break;
                        case NouhinItemHeader.DenpyouNo2: SetInitialData(item, 0, 6); break;
                        // Unlike the other slip numbers, this page item passes a fifth argument of
                        // 1; every other number item here passes only two values.
                        case NouhinItemHeader.DenpyouNoPage: SetInitialData(item, 0, 3, 0, 0, 1); break;
                        case NouhinItemHeader.MitsumoriNo: SetInitialData(item, 0, 6); break;
                        case NouhinItemHeader.JutyuNo: SetInitialData(item, 0, 6); break;
                        // The width comes from BaseSetting.TokuisakiCodeDigit rather than a
                        // constant, so the printed field follows the configured customer-code
                        // length. The same pattern is used below for the billing, department,
                        // staff, direct-delivery, settlement-company, product and warehouse codes.
                        case NouhinItemHeader.TokuCode: SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit); break;
                        // Customer and settlement-company first name lines share identical
                        // arguments. They are the only header name lines here that pass the
                        // five-value form with 20 in the fourth position.
                        case NouhinItemHeader.TokuName1:
                        case NouhinItemHeader.KessaikaisyaMei1:
                            SetInitialData(item, 6, 40, 0, 20, 0);
                            break;
                        // The bottom half of a split first name line takes no fixed width. Its
                        // width is the previous item's Digit minus its PrintCondition2 plus one:
                        // for example, Digit 40 and PrintCondition2 20 give 40 - 20 + 1 = 21.
                        case NouhinItemHeader.TokuName1Bottom:
                        case NouhinItemHeader.KessaikaisyaMei1Bottom:
                            {
                                // GetPrevious is given this item's own RevNo. The computed width
                                // uses whatever values that earlier item holds at the time of this
                                // call, so changing the preceding item's defaults changes this one
                                // too.
                                var prev = item.GetPrevious(item.RevNo);
                                SetInitialData(item, 6, prev.Digit - prev.PrintCondition2 + 1);
                            }
                            break;
                        // Second name lines, unlike the first lines, are not split and get a plain
                        // width of 36.
                        case NouhinItemHeader.TokuName2:
                        case NouhinItemHeader.KessaikaisyaMei2:
                            SetInitialData(item, 6, 36);
                            break;
                        // Customer and settlement-company contact items are paired case by case
                        // (zip, two address lines, phone, fax, contact person, honorific) and each
                        // pair gets the same width.
                        case NouhinItemHeader.TokuZip:
                        case NouhinItemHeader.KessaikaisyaYubinBango:
                            SetInitialData(item, 6, 8);
                            break;
                        case NouhinItemHeader.TokuAddress1:
                        case NouhinItemHeader.KessaikaisyaJyusyo1:
                            SetInitialData(item, 6, 40);
                            break;
                        case NouhinItemHeader.TokuAddress2:
                        case NouhinItemHeader.KessaikaisyaJyusyo2:
                            SetInitialData(item, 6, 36);
                            break;
                        case NouhinItemHeader.TokuTel:
                        case NouhinItemHeader.KessaikaisyaTel:
                            SetInitialData(item, 6, 13);
                            break;
                        case NouhinItemHeader.TokuFax:
                        case NouhinItemHeader.KessaikaisyaFax:
                            SetInitialData(item, 6, 13);
                            break;
                        case NouhinItemHeader.TokuSenpou:
                        case NouhinItemHeader.KessaikaisyaSenpoTantosya:
                            SetInitialData(item, 6, 30);
                            break;
                        case NouhinItemHeader.TokuKeisyou:
                        case NouhinItemHeader.KessaikaisyaKeisyo:
                            SetInitialData(item, 6, 6);
                            break;
                        // The billing-destination block repeats the customer block's values,
                        // including the same configured code width and the same split first name
                        // line.
                        case NouhinItemHeader.SeikyuCode: SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit); break;
                        case NouhinItemHeader.SeikyuName1:
                            SetInitialData(item, 6, 40, 0, 20, 0);
                            break;
                        // Same derived width as the customer bottom line, computed from the
                        // billing first name item just before this one.
                        case NouhinItemHeader.SeikyuName1Bottom:
                            {
                                var prev = item.GetPrevious(item.RevNo);
                                SetInitialData(item, 6, prev.Digit - prev.PrintCondition2 + 1);
                            }
                            break;
                        case NouhinItemHeader.SeikyuName2: SetInitialData(item, 6, 36); break;
                        case NouhinItemHeader.SeikyuZip: SetInitialData(item, 6, 8); break;
                        case NouhinItemHeader.SeikyuAddress1: SetInitialData(item, 6, 40); break;
                        case NouhinItemHeader.SeikyuAddress2: SetInitialData(item, 6, 36); break;
                        case NouhinItemHeader.SeikyuTel: SetInitialData(item, 6, 13); break;
                        case NouhinItemHeader.SeikyuFax: SetInitialData(item, 6, 13); break;
                        case NouhinItemHeader.SeikyuSenpou: SetInitialData(item, 6, 30); break;
                        case NouhinItemHeader.SeikyuKeisyou: SetInitialData(item, 6, 6); break;
                        // Department and staff codes use 11 as the first argument, where most
                        // other text header items use 6. Their widths come from BumonCodeDigit and
                        // TantousyaCodeDigit.
                        case NouhinItemHeader.BuCode: SetInitialData(item, 11, item.BaseSetting.BumonCodeDigit); break;
                        case NouhinItemHeader.BuName: SetInitialData(item, 6, 30); break;
                        case NouhinItemHeader.TantouCode: SetInitialData(item, 11, item.BaseSetting.TantousyaCodeDigit); break;
                        case NouhinItemHeader.TantouName: SetInitialData(item, 6, 30); break;
                        // The general remark and the settlement remark share one width of 30.
                        case NouhinItemHeader.Tekiyou:
                        case NouhinItemHeader.KessaiTekiyo: SetInitialData(item, 6, 30); break;
                        // The direct-delivery block mirrors the customer and billing blocks value
                        // for value, with the code width taken from TyokusousakiCodeDigit.
                        case NouhinItemHeader.TyokuCode: SetInitialData(item, 6, item.BaseSetting.TyokusousakiCodeDigit); break;
                        case NouhinItemHeader.TyokuName1:
                            SetInitialData(item, 6, 40, 0, 20, 0);
                            break;
                        // Derived the same way as the other bottom name lines, from the
                        // direct-delivery first name item before it.
                        case NouhinItemHeader.TyokuName1Bottom:
                            {
                                var prev = item.GetPrevious(item.RevNo);
                                SetInitialData(item, 6, prev.Digit - prev.PrintCondition2 + 1);
                            }
                            break;
                        case NouhinItemHeader.TyokuName2: SetInitialData(item, 6, 36); break;
                        case NouhinItemHeader.TyokuZip: SetInitialData(item, 6, 8); break;
                        case NouhinItemHeader.TyokuAddress1: SetInitialData(item, 6, 40); break;
                        case NouhinItemHeader.TyokuAddress2: SetInitialData(item, 6, 36); break;
                        case NouhinItemHeader.TyokuTel: SetInitialData(item, 6, 13); break;
                        case NouhinItemHeader.TyokuFax: SetInitialData(item, 6, 13); break;
                        case NouhinItemHeader.TyokuSenpou: SetInitialData(item, 6, 30); break;
                        case NouhinItemHeader.TyokuKeisyou: SetInitialData(item, 6, 6); break;
                        // Fixed-width header codes and titles; each value here is a plain constant
                        // with no dependence on settings.
                        case NouhinItemHeader.ShatenCode: SetInitialData(item, 6, 6); break;
                        case NouhinItemHeader.BunruiCode: SetInitialData(item, 6, 4); break;
                        case NouhinItemHeader.DenpyouKubun: SetInitialData(item, 6, 2); break;
                        case NouhinItemHeader.TorihikiCode: SetInitialData(item, 6, 6); break;
                        case NouhinItemHeader.SyougouNo: SetInitialData(item, 6, 7); break;
                        case NouhinItemHeader.Title: SetInitialData(item, 6, 36); break;
                        case NouhinItemHeader.DenpyouNoSub: SetInitialData(item, 6, 16); break;
                        case NouhinItemHeader.ProjectCode: SetInitialData(item, 6, 16); break;
                        case NouhinItemHeader.ProjectName: SetInitialData(item, 6, 40); break;
                        // All eight company-code items, two per party (customer, billing, direct
                        // delivery, settlement company), share a width of 20.
                        case NouhinItemHeader.TokuisakiKigyoCode1:
                        case NouhinItemHeader.TokuisakiKigyoCode2:
                        case NouhinItemHeader.SeikyusakiKigyoCode1:
                        case NouhinItemHeader.SeikyusakiKigyoCode2:
                        case NouhinItemHeader.ChokusosakiKigyoCode1:
                        case NouhinItemHeader.ChokusosakiKigyoCode2:
                        case NouhinItemHeader.KessaikaisyaKigyoCode1:
                        case NouhinItemHeader.KessaikaisyaKigyoCode2:
                            SetInitialData(item, 6, 20);
                            break;
                        // The four corporate-number items share a width of 13.
                        case NouhinItemHeader.TokuisakiHojinBango:
                        case NouhinItemHeader.SeikyusakiHojinBango:
                        case NouhinItemHeader.ChokusosakiHojinBango:
                        case NouhinItemHeader.KessaikaisyaHojinBango:
                            SetInitialData(item, 6, 13);
                            break;
                        // The settlement fee uses 4 as the first argument, the same as the
                        // money-total items in the detail method.
                        case NouhinItemHeader.KessaiFee: SetInitialData(item, 4, 9); break;
                        case NouhinItemHeader.KessaikaisyaCode: SetInitialData(item, 6, item.BaseSetting.KessaikaisyaCodeDigit); break;
                        // The tax breakdown is the only header item that passes 2 as the third
                        // argument.
                        case NouhinItemHeader.ZeiUchiwake: SetInitialData(item, 6, 36, 2, 0, 0); break;
                        case NouhinItemHeader.JigyosyaBango: SetInitialData(item, 6, 14); break;
                    }
                }

                /// <summary>
                /// Sets up one detail (line item) of a delivery slip from its revision number. It
                /// follows the same pattern as the header method, and unmatched values also leave
                /// the item unchanged.
                /// </summary>
                private static void InitParameterNouhinDetail(FormatItemTextNouhin item)
                {
                    switch ((NouhinItemDetail)item.GetItemRevNo())
                    {
                        // Product code width follows BaseSetting.ProductCodeDigit.
                        case NouhinItemDetail.ProductCode: SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit); break;
                        // Both product name lines use the split form with 36 and 18.
                        case NouhinItemDetail.ProductName:
                        case NouhinItemDetail.ProductName2:
                            SetInitialData(item, 6, 36, 0, 18, 0);
                            break;
                        // The bottom part of a detail name takes its width straight from the
                        // previous item's PrintCondition2, with no subtraction. This differs from
                        // the header bottom lines, which use Digit - PrintCondition2 + 1; with
                        // PrintCondition2 at 18 this gives a width of 18.
                        case NouhinItemDetail.ProductNameBottom:
                        case NouhinItemDetail.ProductName2Bottom:
                            {
                                var prev = item.GetPrevious(item.RevNo);
                                SetInitialData(item, 6, prev.PrintCondition2);
                            }
                            break;
                        // The serial number is split like the product name and uses the same
                        // arguments.
                        case NouhinItemDetail.SerialNumber:
                            SetInitialData(item, 6, 36, 0, 18, 0);
                            break;
                        // Derived from the serial number item before it, in the same way as the
                        // product name bottom line.
                        case NouhinItemDetail.SerialNumberBottom:
                            {
                                var prev = item.GetPrevious(item.RevNo);
                                SetInitialData(item, 6, prev.PrintCondition2);
                            }
                            break;
                        case NouhinItemDetail.Color: SetInitialData(item, 6, 7); break;
                        case NouhinItemDetail.Size: SetInitialData(item, 6, 36); break;
                        case NouhinItemDetail.Ku: SetInitialData(item, 6, 4); break;
                        // PrintZero is set to false after SetInitialData, so false is the value
                        // left on the item whatever that call does. The carton count on the next
                        // line is handled the same way. No other item in this method changes
                        // PrintZero.
                        case NouhinItemDetail.Irisuu: SetInitialData(item, 3, 4); item.PrintZero = false; break;
                        case NouhinItemDetail.HakoSuu: SetInitialData(item, 3, 4); item.PrintZero = false; break;
                        // The quantity and its unit-category variant share the same arguments, and
                        // so do the unit and its variant below.
                        case NouhinItemDetail.Amount:
                        case NouhinItemDetail.TaniKubun1Amount:
                            SetInitialData(item, 3, 7);
                            break;
                        case NouhinItemDetail.Unit:
                        case NouhinItemDetail.TaniKubun1Unit:
                            SetInitialData(item, 6, 4);
                            break;
                        // Unit-price items use 2 as the first argument and amount totals use 4,
                        // all with a width of 9. The pattern repeats for sale, standard and cost
                        // prices.
                        case NouhinItemDetail.UnitPrice: SetInitialData(item, 2, 9); break;
                        case NouhinItemDetail.UriagePrice: SetInitialData(item, 4, 9); break;
                        case NouhinItemDetail.UnitPriceForSale: SetInitialData(item, 2, 9); break;
                        case NouhinItemDetail.PriceForSale: SetInitialData(item, 4, 9); break;
                        case NouhinItemDetail.StandardUnitPrice: SetInitialData(item, 2, 9); break;
                        case NouhinItemDetail.StandardPrice: SetInitialData(item, 4, 9); break;
                        case NouhinItemDetail.GrossMargin: SetInitialData(item, 4, 9); break;
                        case NouhinItemDetail.Remark: SetInitialData(item, 6, 20); break;
                        case NouhinItemDetail.Zeiku: SetInitialData(item, 6, 6); break;
                        // The two tax-inclusive category items are one character wide.
                        case NouhinItemDetail.ZeikomiKu:
                        case NouhinItemDetail.CostZeikomiKu:
                            SetInitialData(item, 6, 1);
                            break;
                        case NouhinItemDetail.MeisaiSotozei: SetInitialData(item, 4, 9); break;
                        case NouhinItemDetail.MeisaiUchizei: SetInitialData(item, 4, 9); break;
                        // The warehouse code uses 0 as the first argument, unlike the other
                        // configured code widths, which use 6 or 11.
                        case NouhinItemDetail.WarehouseCode: SetInitialData(item, 0, item.BaseSetting.WarehouseCodeDigit); break;
                        case NouhinItemDetail.WarehouseName: SetInitialData(item, 6, 30); break;
                        // All six product and sales items here use the same arguments (10, 10).
                        case NouhinItemDetail.Product1: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.Product2: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.Product3: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.Sales1: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.Sales2: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.Sales3: SetInitialData(item, 10, 10); break;
                        case NouhinItemDetail.ProductCode2: SetInitialData(item, 6, 20); break;
                        case NouhinItemDetail.ProductCode3: SetInitialData(item, 6, 20); break;
                        case NouhinItemDetail.CostUnitPrice: SetInitialData(item, 2, 9); break;
                        case NouhinItemDetail.CostPrice: SetInitialData(item, 4, 9); break;
                        // The margin rate uses 9 as the first argument with a width of 5, and the
                        // tax rates below use 13 with 6.
                        case NouhinItemDetail.MarginRate: SetInitialData(item, 9, 5); break;
                        case NouhinItemDetail.Zeiritsu:
                        case NouhinItemDetail.CostZeiritsu:
                            SetInitialData(item, 13, 6);
                            break;
                        case NouhinItemDetail.TaniKubun: SetInitialData(item, 6, 10); break;
                        case NouhinItemDetail.TaniComment: SetInitialData(item, 6, 36); break;
                        // The lot-number width is read from BESysInfo.LotNoKeta and cast to int to
                        // match SetInitialData's width argument.
                        case NouhinItemDetail.LotNo: SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta); break;
                        // The lot expiry uses 7 as the first argument, the same as the header date
                        // items, and passes explicit zeros for the last three arguments.
                        case NouhinItemDetail.LotYukoKigen: SetInitialData(item, 7, 6, 0, 0, 0); break;
                    }
                }
            }
        }
    }
}

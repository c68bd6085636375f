/*
 * Maps one format item to a one-character base string that marks what kind of characters its field
 * holds: "9" for numeric fields, half-width "X" for code-like fields, full-width "Ｘ" or half-width
 * "X" for text fields, "*" for the tax-inclusive flag fields, and an empty string for anything not
 * listed. GetBaseStringJutyu, GetBaseStringTyumon and GetBaseStringShiharai switch on the item's
 * ItemType and pass the item to a section method for its header, detail, total or mirror part.
 * Each section method casts item.GetItemRevNo() to that section's enum and picks the string by
 * case. For the text groups, DrawDigit chooses between half-width and full-width. The methods keep
 * no state between calls; each reads only the item it is given.
 */
namespace TORMETO.Kon.Client.Format
{
    using TORMETO.Kon.Client.Format.HR400;
    using TORMETO.Kon.Client.Format.HR500;
    using TORMETO.Kon.Client.Format.SR100;
    using TORMETO.Kon.Client.Format.SR200;


    static internal partial class ItemTools
    {
        partial class BaseString
        {

            #region 送り明細１行分

            /// <summary>
            /// Handles a single detail line of an Okuri item; unlike the other item kinds, no
            /// ItemType dispatch comes first, so the caller must already know the item belongs to
            /// the detail part.
            /// </summary>
            private static string GetBaseStringOkuriDetail(FormatItemTextOkuri item)
            {
                // The integer from GetItemRevNo is cast straight to OkuriItemDetail; a C# enum
                // cast does not check the value, so a number outside the listed members falls
                // through to the default branch instead of throwing.
                switch ((OkuriItemDetail)item.GetItemRevNo())
                {
                    // Code-like fields such as product codes and lot numbers always return the
                    // half-width "X", whatever DrawDigit holds.
                    case OkuriItemDetail.ProductCode:         // 送状_商品コード
                    case OkuriItemDetail.Color:               // 送状_色名
                    case OkuriItemDetail.Size:                // 送状_サイズ
                    case OkuriItemDetail.Remark:              // 送状_備考
                    case OkuriItemDetail.ProductCode2:        // 送状_商品コード2
                    case OkuriItemDetail.ProductCode3:        // 送状_商品コード3
                    case OkuriItemDetail.LotNo:               // 送状_ロットNo
                        return "X";
                    // Name and unit text fields depend on DrawDigit, so the same field can return
                    // either of two characters.
                    case OkuriItemDetail.ProductName:         // 送状_商品名
                    case OkuriItemDetail.SerialNumber:        // 送状_型番
                    case OkuriItemDetail.Unit:                // 送状_単位
                    case OkuriItemDetail.ProductName2:        // 送状_商品名2
                    case OkuriItemDetail.TaniKubun:           // 送状_標準単価単位
                    case OkuriItemDetail.TaniKubun1Unit:      // 送状_バラ単価単位
                    case OkuriItemDetail.TaniComment:         // 送状_単位換算備考欄
                        // Only a DrawDigit of exactly 1 gives the half-width "X"; 0, 2 or any
                        // other value falls to the full-width "Ｘ". Both strings have Length 1, so
                        // the width is carried by the character itself and not by the string
                        // length.
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    // Quantity, box count, loose count and expiry fields are treated as numeric
                    // and return "9".
                    case OkuriItemDetail.Irisuu:              // 送状_入数
                    case OkuriItemDetail.Hakosuu:             // 送状_箱数
                    case OkuriItemDetail.Amount:              // 送状_数
                    case OkuriItemDetail.TaniKubun1Amount:    // 送状_バラ数
                    case OkuriItemDetail.LotYukoKigen:        // 送状_有効期限
                        return "9";
                    // Any revision number not listed above yields string.Empty rather than an
                    // exception, so callers have to handle an empty base string.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 送り明細１行分

            #region 受注

            /// <summary>
            /// Entry point for Jutyu items: the item's ItemType picks which section table applies,
            /// and the section method then looks at the revision number. The same revision number
            /// can therefore mean different fields depending on whether the item is a header,
            /// detail or total.
            /// </summary>
            internal static string GetBaseStringJutyu(FormatItemTextJutyu item)
            {
                // Dispatches on ItemType before any revision-number cast, because the header,
                // detail and total enums are separate types and the same integer is read through a
                // different one in each.
                switch (item.ItemType)
                {
                    case JutyuItemType.Header:
                        return GetBaseStringJutyuHeader(item);
                    case JutyuItemType.Detail:
                        return GetBaseStringJutyuDetail(item);
                    case JutyuItemType.Total:
                        return GetBaseStringJutyuTotal(item);
                    // Fixed-text items have no base string; they share the empty result with
                    // unknown ItemType values.
                    case JutyuItemType.FixText:
                    default:
                        return string.Empty;
                }
            }

            #region 受注ヘッダ部分

            /// <summary>
            /// Header fields of a Jutyu item are split into three groups: numeric date and number
            /// parts, half-width codes and contact numbers, and free text whose width follows
            /// DrawDigit.
            /// </summary>
            private static string GetBaseStringJutyuHeader(FormatItemTextJutyu item)
            {
                // Reads the revision number through JutyuItemHeader, so this method must only be
                // reached for Header items, which GetBaseStringJutyu ensures.
                switch ((JutyuItemHeader)item.GetItemRevNo())
                {
                    // Each year digit of the dates and the number parts, plus the page and
                    // quotation number, is numeric and returns "9".
                    case JutyuItemHeader.Honjitsu1:             // 受注_本日年1桁目
                    case JutyuItemHeader.Honjitsu2:             // 受注_本日年2桁目
                    case JutyuItemHeader.Honjitsu3:             // 受注_本日年3桁目
                    case JutyuItemHeader.Jutyubi1:              // 受注_受注日年1桁目
                    case JutyuItemHeader.Jutyubi2:              // 受注_受注日年2桁目
                    case JutyuItemHeader.Jutyubi3:              // 受注_受注日年3桁目
                    case JutyuItemHeader.Nouki1:                // 受注_納期年1桁目
                    case JutyuItemHeader.Nouki2:                // 受注_納期年2桁目
                    case JutyuItemHeader.Nouki3:                // 受注_納期年3桁目
                    case JutyuItemHeader.JutyuNo1:              // 受注_受注No年1桁目
                    case JutyuItemHeader.JutyuNo2:              // 受注_受注No年2桁目
                    case JutyuItemHeader.JutyuNoPage:           // 受注_受注Noページ
                    case JutyuItemHeader.MitsumoriNo:           // 受注_見積No
                        return "9";
                    // Codes, postal codes, phone and fax numbers, corporate numbers and the tax
                    // breakdown return the half-width "X" regardless of DrawDigit.
                    case JutyuItemHeader.TokuCode:              // 受注_得意先コード
                    case JutyuItemHeader.TokuZip:               // 受注_得意先郵便
                    case JutyuItemHeader.TokuTel:               // 受注_得意先電話番号
                    case JutyuItemHeader.TokuFax:               // 受注_得意先FAX番号
                    case JutyuItemHeader.BuCode:                // 受注_部門コード
                    case JutyuItemHeader.TantouCode:            // 受注_担当者コード
                    case JutyuItemHeader.TyokuCode:             // 受注_直送先コード
                    case JutyuItemHeader.TyokuZip:              // 受注_直送先郵便
                    case JutyuItemHeader.TyokuTel:              // 受注_直送先電話番号
                    case JutyuItemHeader.TyokuFax:              // 受注_直送先FAX番号
                    case JutyuItemHeader.TorihikiCode:          // 受注_取引区分コード
                    case JutyuItemHeader.JutyuNoSub:            // 受注_受注枝番
                    case JutyuItemHeader.ProjectCode:           // 受注_プロジェクトコード
                    case JutyuItemHeader.TokuisakiKigyoCode1:   // 受注_得意先企業コード1
                    case JutyuItemHeader.TokuisakiKigyoCode2:   // 受注_得意先企業コード2
                    case JutyuItemHeader.ChokusosakiKigyoCode1: // 受注_直送先企業コード1
                    case JutyuItemHeader.ChokusosakiKigyoCode2: // 受注_直送先企業コード2
                    case JutyuItemHeader.TokuisakiHojinBango:   // 受注_得意先法人番号
                    case JutyuItemHeader.ChokusosakiHojinBango: // 受注_直送先法人番号
                    case JutyuItemHeader.ZeiUchiwake:           // 受注_税込み内訳
                        return "X";
                    // Names, addresses, titles, department, staff, remarks and project name use
                    // the width rule below; for example DrawDigit 1 on TokuName1 gives "X", while
                    // DrawDigit 2 on the same field gives "Ｘ".
                    case JutyuItemHeader.TokuName1:             // 受注_得意先名１
                    case JutyuItemHeader.TokuName1Bottom:       // 受注_得意先名１下段
                    case JutyuItemHeader.TokuName2:             // 受注_得意先名２
                    case JutyuItemHeader.TokuAddress1:          // 受注_得意先住所１
                    case JutyuItemHeader.TokuAddress2:          // 受注_得意先住所２
                    case JutyuItemHeader.TokuSenpou:            // 受注_得意先敬称
                    case JutyuItemHeader.TokuKeisyou:           // 受注_得意先敬称
                    case JutyuItemHeader.BuName:                // 受注_部門名
                    case JutyuItemHeader.TantouName:            // 受注_担当者名
                    case JutyuItemHeader.Tekiyou:               // 受注_摘要欄
                    case JutyuItemHeader.TyokuName1:            // 受注_直送先名１
                    case JutyuItemHeader.TyokuName1Bottom:      // 受注_直送先名１下段
                    case JutyuItemHeader.TyokuName2:            // 受注_直送先名２
                    case JutyuItemHeader.TyokuAddress1:         // 受注_直送先住所１
                    case JutyuItemHeader.TyokuAddress2:         // 受注_直送先住所２
                    case JutyuItemHeader.TyokuSenpou:           // 受注_直送先敬称
                    case JutyuItemHeader.TyokuKeisyou:          // 受注_直送先敬称
                    case JutyuItemHeader.ProjectName:           // 受注_プロジェクト名
                        // Exactly 1 selects the half-width character; every other DrawDigit value,
                        // including 0, selects full-width.
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    // Unknown header revision numbers return string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 受注ヘッダ部分

            #region 受注明細１行分

            /// <summary>
            /// Detail-line fields of a Jutyu item: amounts and rates are numeric, codes are
            /// half-width, descriptive text follows DrawDigit, and the two tax-inclusive flags use
            /// "*".
            /// </summary>
            private static string GetBaseStringJutyuDetail(FormatItemTextJutyu item)
            {
                // Casts through JutyuItemDetail, so the integer is read against the detail enum
                // only after GetBaseStringJutyu has confirmed the item is a Detail item.
                switch ((JutyuItemDetail)item.GetItemRevNo())
                {
                    // Quantities, prices, amounts, tax figures, rates, the warehouse code, the
                    // line delivery date and the expiry date all return "9".
                    case JutyuItemDetail.Irisuu:                        // 受注_入数
                    case JutyuItemDetail.HakoSuu:                       // 受注_箱数
                    case JutyuItemDetail.Amount:                        // 受注_数
                    case JutyuItemDetail.UnitPrice:                     // 受注_単価
                    case JutyuItemDetail.JutyuPrice:                    // 受注_受注金額
                    case JutyuItemDetail.UnitPriceForSale:              // 受注_売上単価
                    case JutyuItemDetail.PriceForSale:                  // 受注_売上金額
                    case JutyuItemDetail.StandardUnitPrice:             // 受注_標準原価
                    case JutyuItemDetail.StandardPrice:                 // 受注_標準金額
                    case JutyuItemDetail.GrossMargin:                   // 受注_明細粗利額
                    case JutyuItemDetail.MeisaiSotozei:                 // 受注_明細税外額
                    case JutyuItemDetail.MeisaiUchizei:                 // 受注_明細税内額
                    // The warehouse code is grouped with the numeric fields here, whereas the
                    // warehouse name further down follows the DrawDigit width rule.
                    case JutyuItemDetail.WarehouseCode:                 // 受注_倉庫コード
                    case JutyuItemDetail.Product1:                      // 受注_製品売上1
                    case JutyuItemDetail.Product2:                      // 受注_製品売上2
                    case JutyuItemDetail.Product3:                      // 受注_製品売上3
                    case JutyuItemDetail.Sales1:                        // 受注_売上区分1
                    case JutyuItemDetail.Sales2:                        // 受注_売上区分2
                    case JutyuItemDetail.Sales3:                        // 受注_売上区分3
                    case JutyuItemDetail.CostUnitPrice:                 // 受注_原価単価
                    case JutyuItemDetail.CostPrice:                     // 受注_原価金額
                    case JutyuItemDetail.MarginRate:                    // 受注_粗利率
                    case JutyuItemDetail.MeisaiNoki:                    // 受注_明細納期
                    case JutyuItemDetail.Zeiritsu:                      // 受注_明細税率
                    case JutyuItemDetail.TaniKubun1Amount:              // 受注_バラ数
                    case JutyuItemDetail.LotYukoKigen:                  // 受注_有効期限
                    case JutyuItemDetail.CostZeiritsu:                  // 受注_原価課税率
                        return "9";
                    // Product codes, colour, size, remark and lot number return half-width "X"
                    // with no DrawDigit check.
                    case JutyuItemDetail.ProductCode:                   // 受注_商品コード
                    case JutyuItemDetail.Color:                         // 受注_色名
                    case JutyuItemDetail.Size:                          // 受注_サイズ
                    case JutyuItemDetail.Remark:                        // 受注_備考
                    case JutyuItemDetail.ProductCode2:                  // 受注_商品コード2
                    case JutyuItemDetail.ProductCode3:                  // 受注_商品コード3
                    case JutyuItemDetail.LotNo:                         // 受注_ロットNo
                        return "X";
                    // Product names, model numbers, their lower-line variants, unit, tax class,
                    // warehouse name and unit-conversion text follow the DrawDigit width rule.
                    case JutyuItemDetail.ProductName:                   // 受注_商品名
                    case JutyuItemDetail.ProductNameBottom:             // 受注_商品名下段
                    case JutyuItemDetail.SerialNumber:                  // 受注_型番
                    case JutyuItemDetail.SerialNumberBottom:            // 受注_型番下段
                    case JutyuItemDetail.Unit:                          // 受注_単位
                    case JutyuItemDetail.Zeiku:                         // 受注_課税区
                    case JutyuItemDetail.WarehouseName:                 // 受注_倉庫名
                    case JutyuItemDetail.ProductName2:                  // 受注_商品名2
                    case JutyuItemDetail.ProductName2Bottom:            // 受注_商品名2下段
                    case JutyuItemDetail.TaniKubun:                     // 受注_標準単価単位
                    case JutyuItemDetail.TaniKubun1Unit:                // 受注_バラ単価単位
                    case JutyuItemDetail.TaniComment:                   // 受注_単位換算備考欄
                        // DrawDigit 1 gives "X"; any other value gives the full-width "Ｘ".
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    // The tax-inclusive flag and the cost tax-inclusive flag are the only Jutyu
                    // detail fields that return "*", which the inline note marks as a special
                    // character rather than a digit or letter.
                    case JutyuItemDetail.ZeikomiKu:                     // 受注_税込み区
                    case JutyuItemDetail.CostZeikomiKu:                 // 受注_原価税込み区
                        return "*"; // 特殊文字
                    // Unlisted detail revision numbers return string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 受注明細１行分

            #region 受注合計部分

            /// <summary>
            /// Total-part fields of a Jutyu item are all numeric; no total field returns a letter
            /// or "*".
            /// </summary>
            private static string GetBaseStringJutyuTotal(FormatItemTextJutyu item)
            {
                // Casts the revision number through JutyuItemTotal, reached only for Total items
                // via GetBaseStringJutyu.
                switch ((JutyuItemTotal)item.GetItemRevNo())
                {
                    // Totals of boxes, quantities, order value, tax amounts, sales, cost, margin,
                    // loose count and tax sums all map to "9".
                    case JutyuItemTotal.Hakosuu:                        // 受注_箱数
                    case JutyuItemTotal.Amount:                         // 受注_数
                    case JutyuItemTotal.Jutyu:                          // 受注_受注
                    case JutyuItemTotal.Sotozei:                        // 受注_税外額
                    case JutyuItemTotal.ZeikomiJutyu:                   // 受注_税込受注
                    case JutyuItemTotal.Uchizei:                        // 受注_税内額
                    case JutyuItemTotal.PriceForSale:                   // 受注_売上金額
                    case JutyuItemTotal.StandardPrice:                  // 受注_標準金額
                    case JutyuItemTotal.GrossMargin:                    // 受注_粗利額
                    case JutyuItemTotal.Product1:                       // 受注_製品売上1
                    case JutyuItemTotal.Product2:                       // 受注_製品売上2
                    case JutyuItemTotal.Product3:                       // 受注_製品売上3
                    case JutyuItemTotal.Sales1:                         // 受注_売上区分1
                    case JutyuItemTotal.Sales2:                         // 受注_売上区分2
                    case JutyuItemTotal.Sales3:                         // 受注_売上区分3
                    case JutyuItemTotal.Cost:                           // 受注_原価
                    case JutyuItemTotal.TotalMarginRate:                // 受注_総合粗利率
                    case JutyuItemTotal.TaniKubun1Amount:               // 受注_バラ数
                    case JutyuItemTotal.ZeinukiJutyu:                   // 受注_税抜受注
                    case JutyuItemTotal.ZeiGokei:                       // 受注_税合計
                        return "9";
                    // Any total revision number outside the list yields string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 受注合計部分

            #endregion

            #region 注文

            /// <summary>
            /// Entry point for Tyumon items, built the same way as GetBaseStringJutyu: ItemType
            /// selects the header, detail or total method, which then reads the revision number
            /// through its own enum.
            /// </summary>
            internal static string GetBaseStringTyumon(FormatItemTextTyumon item)
            {
                // The ItemType check must come first because the header, detail and total enums
                // overlap in their integer values.
                switch (item.ItemType)
                {
                    case TyumonItemType.Header:
                        return GetBaseStringTyumonHeader(item);
                    case TyumonItemType.Detail:
                        return GetBaseStringTyumonDetail(item);
                    case TyumonItemType.Total:
                        return GetBaseStringTyumonTotal(item);
                    // Fixed-text items and unknown ItemType values both produce string.Empty.
                    case TyumonItemType.FixText:
                    default:
                        return string.Empty;
                }
            }

            #region 注文ヘッダ部分

            /// <summary>
            /// Header fields of a Tyumon item, grouped as numeric parts, half-width codes and
            /// DrawDigit-dependent text.
            /// </summary>
            private static string GetBaseStringTyumonHeader(FormatItemTextTyumon item)
            {
                // Reads the revision number as a TyumonItemHeader; only Header items reach this
                // method through GetBaseStringTyumon.
                switch ((TyumonItemHeader)item.GetItemRevNo())
                {
                    // Year digits of the order and delivery dates, the slip number, its page and
                    // the order number return "9".
                    case TyumonItemHeader.Hattyuubi1:           // 注文_本日年1桁目
                    case TyumonItemHeader.Hattyuubi2:           // 注文_本日年2桁目
                    case TyumonItemHeader.Hattyuubi3:           // 注文_本日年3桁目
                    case TyumonItemHeader.LastOrderSlipNo:      // 注文_注文No年1桁目
                    case TyumonItemHeader.SlipNoPage:           // 注文_注文Noページ
                    case TyumonItemHeader.OrderNo:              // 注文_注文No
                    case TyumonItemHeader.Nouki1:               // 注文_納期年1桁目
                    case TyumonItemHeader.Nouki2:               // 注文_納期年2桁目
                    case TyumonItemHeader.Nouki3:               // 注文_納期年3桁目
                        return "9";
                    // Supplier and direct-delivery codes, postal codes, phone and fax numbers, the
                    // order sub-number, project code, corporate numbers and the tax breakdown are
                    // half-width "X" with no width check.
                    case TyumonItemHeader.HattyuuCode:          // 注文_仕入先コード
                    case TyumonItemHeader.HattyuuZip:           // 注文_仕入先郵便
                    case TyumonItemHeader.HattyuuTel:           // 注文_仕入先電話番号
                    case TyumonItemHeader.HattyuuFax:           // 注文_仕入先FAX番号
                    case TyumonItemHeader.BuCode:               // 注文_部門コード
                    case TyumonItemHeader.TantouCode:           // 注文_担当者コード
                    case TyumonItemHeader.TyokuCode:            // 注文_直送先コード
                    case TyumonItemHeader.TyokuZip:             // 注文_直送先郵便
                    case TyumonItemHeader.TyokuTel:             // 注文_直送先電話番号
                    case TyumonItemHeader.TyokuFax:             // 注文_直送先FAX番号
                    case TyumonItemHeader.OrderNoSub:           // 注文_注文枝番
                    case TyumonItemHeader.ProjectCode:          // 注文_プロジェクトコード
                    case TyumonItemHeader.HachusakiKigyoCode1:  // 注文_発注先企業コード1
                    case TyumonItemHeader.HachusakiKigyoCode2:  // 注文_発注先企業コード2
                    case TyumonItemHeader.ChokusosakiKigyoCode1: // 注文_直送先企業コード1
                    case TyumonItemHeader.ChokusosakiKigyoCode2: // 注文_直送先企業コード2
                    case TyumonItemHeader.HachusakiHojinBango:  // 注文_発注先法人番号
                    case TyumonItemHeader.ChokusosakiHojinBango: // 注文_直送先法人番号
                    case TyumonItemHeader.ZeiUchiwake:          // 注文_税込み内訳
                        return "X";
                    // Supplier and direct-delivery names, addresses and titles, plus department,
                    // staff, remarks and project name, take their width from DrawDigit.
                    case TyumonItemHeader.HattyuuName1:         // 注文_仕入先名１
                    case TyumonItemHeader.HattyuuName1Bottom:   // 注文_仕入先名１下段
                    case TyumonItemHeader.HattyuuName2:         // 注文_仕入先名２
                    case TyumonItemHeader.HattyuuAddress1:      // 注文_仕入先住所１
                    case TyumonItemHeader.HattyuuAddress2:      // 注文_仕入先住所２
                    case TyumonItemHeader.HattyuuSenpou:        // 注文_仕入先敬称
                    case TyumonItemHeader.HattyuuKeisyou:       // 注文_仕入先敬称
                    case TyumonItemHeader.BuName:               // 注文_部門名
                    case TyumonItemHeader.TantouName:           // 注文_担当者名
                    case TyumonItemHeader.Tekiyou:              // 注文_摘要欄
                    case TyumonItemHeader.TyokuName1:           // 注文_直送先名１
                    case TyumonItemHeader.TyokuName1Bottom:     // 注文_直送先名１下段
                    case TyumonItemHeader.TyokuName2:           // 注文_直送先名２
                    case TyumonItemHeader.TyokuAddress1:        // 注文_直送先住所１
                    case TyumonItemHeader.TyokuAddress2:        // 注文_直送先住所２
                    case TyumonItemHeader.TyokuSenpou:          // 注文_直送先敬称
                    case TyumonItemHeader.TyokuKeisyou:         // 注文_直送先敬称
                    case TyumonItemHeader.ProjectName:          // 注文_プロジェクト名
                        // DrawDigit 1 returns half-width "X"; any other value returns full-width
                        // "Ｘ".
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    default:
                        // Unlisted header revision numbers give string.Empty.
                        return string.Empty;
                }
            }

            #endregion // 注文ヘッダ部分

            #region 注文明細１行分

            /// <summary>
            /// Detail-line fields of a Tyumon item, with one "*" field where the Jutyu detail
            /// method has two.
            /// </summary>
            private static string GetBaseStringTyumonDetail(FormatItemTextTyumon item)
            {
                // Casts through TyumonItemDetail; GetBaseStringTyumon only calls this for Detail
                // items.
                switch ((TyumonItemDetail)item.GetItemRevNo())
                {
                    // The order number, quantities, prices, amounts, delivery date, warehouse
                    // code, tax figures, product and stock class values, tax rate and loose count
                    // are numeric.
                    case TyumonItemDetail.OrderNo:							// 注文_注文No1
                    case TyumonItemDetail.Irisuu:                           // 注文_入数
                    case TyumonItemDetail.HakoSuu:                          // 注文_箱数
                    case TyumonItemDetail.Amount:                           // 注文_数
                    case TyumonItemDetail.UnitPrice:                        // 注文_単価
                    case TyumonItemDetail.Price:                            // 注文_金額
                    case TyumonItemDetail.DeliveryDate:                     // 注文_納期
                    case TyumonItemDetail.WarehouseCode:                    // 注文_倉庫コード
                    case TyumonItemDetail.MeisaiSotozei:                    // 注文_明細税外額
                    case TyumonItemDetail.MeisaiUchizei:                    // 注文_明細税内額
                    case TyumonItemDetail.Product1:                         // 注文_製品売上１
                    case TyumonItemDetail.Product2:                         // 注文_製品売上２
                    case TyumonItemDetail.Product3:                         // 注文_製品売上３
                    case TyumonItemDetail.Stocks1:                          // 注文_在庫管理区分１
                    case TyumonItemDetail.Stocks2:                          // 注文_在庫管理区分２
                    case TyumonItemDetail.Stocks3:                          // 注文_在庫管理区分３
                    case TyumonItemDetail.Zeiritsu:                         // 注文_明細税率
                    case TyumonItemDetail.TaniKubun1Amount:                 // 注文_バラ数
                        return "9";
                    // Codes, colour, size and remark return half-width "X" whatever DrawDigit is.
                    case TyumonItemDetail.ProductCode:						// 注文_商品コード
                    case TyumonItemDetail.Color:							// 注文_色名
                    case TyumonItemDetail.Size:								// 注文_サイズ
                    case TyumonItemDetail.Remark:							// 注文_備考
                    // In the detail part the order sub-number is a half-width code, while the
                    // order number above it is numeric.
                    case TyumonItemDetail.OrderNoSub:						// 注文_注文枝番
                    case TyumonItemDetail.ProductCode2:						// 注文_商品コード2
                    case TyumonItemDetail.ProductCode3:						// 注文_商品コード3
                        return "X";
                    // Product names, model numbers, their lower-line variants, unit, warehouse
                    // name, tax class, second product names and unit-conversion text follow the
                    // DrawDigit width rule.
                    case TyumonItemDetail.ProductName:						//	注文_商品名
                    case TyumonItemDetail.ProductNameBottom:				// 注文_商品名下段
                    case TyumonItemDetail.SerialNumber:						// 注文_型番
                    case TyumonItemDetail.SerialNumberBottom:				// 注文_型番下段
                    case TyumonItemDetail.Unit:								// 注文_単位
                    case TyumonItemDetail.WarehouseName:					// 注文_倉庫名
                    case TyumonItemDetail.Zeiku:							// 注文_課税区
                    case TyumonItemDetail.ProductName2:                     // 注文_商品名2（英字）
                    case TyumonItemDetail.ProductName2Bottom:               // 注文_商品名2下段（英字）
                    case TyumonItemDetail.TaniKubun:                        // 注文_標準単価単位
                    case TyumonItemDetail.TaniKubun1Unit:                   // 注文_バラ単価単位
                    case TyumonItemDetail.TaniComment:                      // 注文_単位換算備考欄
                        // Only DrawDigit 1 gives "X"; every other value gives "Ｘ".
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    // The tax-inclusive flag is the single Tyumon detail field returning "*".
                    case TyumonItemDetail.ZeikomiKu:						// 注文_税込み区
                        return "*";     // 特殊文字
                    default:
                        // Unlisted detail revision numbers give string.Empty.
                        return string.Empty;
                }
            }

            #endregion // 注文明細１行分

            #region 注文合計部分

            /// <summary>
            /// Total-part fields of a Tyumon item are all numeric, mirroring the Jutyu total method
            /// with a shorter list.
            /// </summary>
            private static string GetBaseStringTyumonTotal(FormatItemTextTyumon item)
            {
                // Casts through TyumonItemTotal, reached only for Total items.
                switch ((TyumonItemTotal)item.GetItemRevNo())
                {
                    // Box and quantity totals, order value, tax amounts, product and stock class
                    // totals and the loose-count total return "9".
                    case TyumonItemTotal.Hakosuu:							// 注文_箱数
                    case TyumonItemTotal.Amount:							// 注文_数
                    case TyumonItemTotal.Price:								// 注文_注文
                    case TyumonItemTotal.Sotozei:							// 注文_税外額
                    case TyumonItemTotal.Zeikomi:							// 注文_税込み注文
                    case TyumonItemTotal.Uchizei:							// 注文_税内額
                    case TyumonItemTotal.Product1:							// 注文_製品売上１
                    case TyumonItemTotal.Product2:							// 注文_製品売上２
                    case TyumonItemTotal.Product3:							// 注文_製品売上３
                    case TyumonItemTotal.Stocks1:							// 注文_在庫管理区分１
                    case TyumonItemTotal.Stocks2:							// 注文_在庫管理区分２
                    case TyumonItemTotal.Stocks3:							// 注文_在庫管理区分３
                    case TyumonItemTotal.TaniKubun1Amount:                  // 注文_バラ数
                        return "9";
                    // Any other total revision number returns string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 注文合計部分

            #endregion

            #region 仕入

            /// <summary>
            /// Entry point for Shiharai items; unlike the other two kinds, its sections are header,
            /// mirror and detail, with no total part.
            /// </summary>
            internal static string GetBaseStringShiharai(FormatItemTextShiharai item)
            {
                // ItemType selects the section before the revision number is read through that
                // section's enum.
                switch (item.ItemType)
                {
                    case ShiharaiItemType.Header:
                        return GetBaseStringShiharaiHeader(item);
                    // Mirror items are sent to their own method, whose fields are all numeric.
                    case ShiharaiItemType.Mirror:
                        return GetBaseStringShiharaiMirror(item);
                    case ShiharaiItemType.Detail:
                        return GetBaseStringShiharaiDetail(item);
                    // Fixed-text items and unknown ItemType values produce string.Empty.
                    case ShiharaiItemType.FixText:
                    default:
                        return string.Empty;
                }
            }

            #region 仕入ヘッダ部分

            /// <summary>
            /// Header fields of a Shiharai item: numeric date and page parts, DrawDigit-dependent
            /// text, and half-width codes and contact numbers.
            /// </summary>
            private static string GetBaseStringShiharaiHeader(FormatItemTextShiharai item)
            {
                // Casts the revision number to ShiharaiItemHeader; only Header items get here
                // through GetBaseStringShiharai.
                switch ((ShiharaiItemHeader)item.GetItemRevNo())
                {
                    // Year digits of the issue date and of the period start and end, the page
                    // number and its sub-number, and the closing code all return "9".
                    case ShiharaiItemHeader.Honjitsu1:                  // 仕入_本日年1桁目
                    case ShiharaiItemHeader.Honjitsu2:                  // 仕入_本日年2桁目
                    case ShiharaiItemHeader.Honjitsu3:                  // 仕入_本日年3桁目
                    case ShiharaiItemHeader.SeisanbiFrom1:              // 仕入_支払開始年1桁目
                    case ShiharaiItemHeader.SeisanbiFrom2:              // 仕入_支払開始年2桁目
                    case ShiharaiItemHeader.SeisanbiFrom3:              // 仕入_支払開始年3桁目
                    case ShiharaiItemHeader.SeisanbiTo1:                // 仕入_締期間終了年1桁目
                    case ShiharaiItemHeader.SeisanbiTo2:                // 仕入_締期間終了年2桁目
                    case ShiharaiItemHeader.SeisanbiTo3:                // 仕入_締期間終了年3桁目
                    case ShiharaiItemHeader.PageNo:                     // 仕入_ページ番号
                    case ShiharaiItemHeader.PageNoSub:                  // 仕入_ページ番号（枝番）
                    case ShiharaiItemHeader.ShimeCode:                  // 仕入_締コード
                        return "9";
                    // The pattern field is grouped with names, titles and addresses, so its width
                    // also follows DrawDigit rather than being a fixed half-width code.
                    case ShiharaiItemHeader.SeisanPattern:              // 仕入_請求書パターン
                    case ShiharaiItemHeader.ShiharaiName1:              // 仕入_支払先名１
                    case ShiharaiItemHeader.ShiharaiName2:              // 仕入_支払先名２
                    case ShiharaiItemHeader.Senpou:                     // 仕入_敬称
                    case ShiharaiItemHeader.Keisyou:                    // 仕入_敬称
                    case ShiharaiItemHeader.ShiharaiAddress1:           // 仕入_支払先住所１
                    case ShiharaiItemHeader.ShiharaiAddress2:           // 仕入_支払先住所２
                        // DrawDigit 1 gives half-width "X"; any other value gives full-width "Ｘ".
                        if (item.DrawDigit == 1)
                            return "X";
                        return "Ｘ";
                    // Payee code, postal code, phone and fax numbers, corporate codes and number,
                    // and both tax breakdown fields are half-width "X" regardless of DrawDigit.
                    case ShiharaiItemHeader.ShiharaiCode:               // 仕入_支払先コード
                    case ShiharaiItemHeader.ShiharaiZip:                // 仕入_支払先郵便
                    case ShiharaiItemHeader.ShiharaiTel:                // 仕入_支払先電話番号
                    case ShiharaiItemHeader.ShiharaiFax:                // 仕入_支払先FAX番号
                    case ShiharaiItemHeader.ShiharaisakiKigyoCode1:     // 仕入_支払先企業コード1
                    case ShiharaiItemHeader.ShiharaisakiKigyoCode2:     // 仕入_支払先企業コード2
                    case ShiharaiItemHeader.ShiharaisakiHojinBango:     // 仕入_支払先法人番号
                    case ShiharaiItemHeader.ZeiUchiwake:                // 仕入_税込み内訳
                    case ShiharaiItemHeader.ZeiUchiwakeGokei:           // 仕入_税込み内訳（合計のみ）
                        return "X";
                    // Unlisted header revision numbers give string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 仕入ヘッダ部分

            #region 仕入ミラー部分

            /// <summary>
            /// Mirror-part fields of a Shiharai item: balances, payments, purchases, consumption
            /// tax and slip count, every one of them numeric.
            /// </summary>
            private static string GetBaseStringShiharaiMirror(FormatItemTextShiharai item)
            {
                // Casts the revision number through ShiharaiItemMirror; GetBaseStringShiharai
                // calls this only for Mirror items.
                switch ((ShiharaiItemMirror)item.GetItemRevNo())
                {
                    // Every listed mirror field returns "9", so this section never yields a letter
                    // or "*".
                    case ShiharaiItemMirror.Zenzan:                     // 仕入_全残
                    case ShiharaiItemMirror.Shiharai1:                  // 仕入_支払1
                    case ShiharaiItemMirror.Shiharai2:                  // 仕入_支払2
                    case ShiharaiItemMirror.Kurikoshi:                  // 仕入_繰越
                    case ShiharaiItemMirror.Shiire1:                    // 仕入_仕入1
                    case ShiharaiItemMirror.Shiire2:                    // 仕入_仕入2
                    case ShiharaiItemMirror.Shouhizei1:                 // 仕入_消費税1
                    case ShiharaiItemMirror.Shouhizei2:                 // 仕入_消費税2
                    case ShiharaiItemMirror.Touzan:                     // 仕入_当残
                    // The purchase slip count is treated as numeric like the monetary fields.
                    case ShiharaiItemMirror.ShiireDenCount:             // 仕入_仕入伝票枚数
                        return "9";
                    // A mirror revision number outside the list returns string.Empty.
                    default:
                        return string.Empty;
                }
            }

            #endregion // 仕入ミラー部分

            #endregion

        }
    }


}

/*
 * Builds the display label for a form item in five kinds of document data: quotation (見積),
 * delivery slip (送り状), order received (受注), purchase order (注文書) and payment (支払). Each kind has
 * two entry points. One takes a format item, reads its number through GetItemRevNo, dispatches on
 * ItemType and appends the item's Order in parentheses unless the item is fixed text. The other
 * takes a bare rev and picks the section from its hundreds band. Section helpers cast rev to a
 * section enum and either build the label from wording held in BaseSettingsData or fall back to
 * FreeFormatEnumConverter.GetName. No state is kept between calls.
 */
using System;
using System.Linq;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;
using TORMETO.Kon.Client.Format.HR500;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;

namespace TORMETO.Kon.Client.Format
{
    internal static partial class ItemTools
    {
        private partial class ItemName
        {
            #region 帳票項目名取得

            #region 見積データ

            /// <summary>
            /// Returns the label for one quotation item. The section helper is chosen by
            /// item.ItemType, not by the band rev falls in. The item's BaseSetting supplies the
            /// configurable wording.
            /// </summary>
            internal static string GetItemNameMitsumori(FormatItemTextMitsumori item)
            {
                // rev is passed unchanged to the section helper, which casts it straight to that
                // section's enum. It must therefore already hold the enum's own numeric value,
                // with no band offset removed.
                var rev = item.GetItemRevNo();
                var itemName = string.Empty;

                // An ItemType outside these four cases adds nothing here. Because the Order suffix
                // below still applies to such a type, the result is then only " (n)".
                switch (item.ItemType)
                {
                    case MitsumoriItemType.Header:
                        itemName += GetItemNameMitsumoriHeader(rev, item.BaseSetting);
                        break;
                    case MitsumoriItemType.Detail:
                        itemName += GetItemNameMitsumoriDetail(rev, item.BaseSetting);
                        break;
                    case MitsumoriItemType.Total:
                        itemName += GetItemNameMitsumoriTotal(rev, item.BaseSetting);
                        break;
                    // Fixed text needs no BaseSetting, so only rev is passed.
                    case MitsumoriItemType.FixText:
                        itemName += GetItemNameMitsumoriFixText(rev);
                        break;
                }

                // 任意テキスト以外は番号を追加
                if (item.ItemType != MitsumoriItemType.FixText)
                    itemName += string.Format(" ({0})", item.Order);

                // Example: if the header lookup yields "Project" and Order is 2, the result is
                // "Project (2)". A FixText item returns the converter's name with no suffix.
                return itemName;
            }

            /// <summary>
            /// Variant used when only a rev and settings are at hand. The section is inferred from
            /// rev alone: 0–99 header, 100–199 detail, 200–299 total, 300–399 fixed text.
            /// Enumerable.Range(start, count) covers start through start+count−1, so rev 100 is
            /// detail, not header. No Order suffix is added here.
            /// </summary>
            internal static string GetItemNameMitsumori(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameMitsumoriHeader(rev, baseSettings);
                if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameMitsumoriDetail(rev, baseSettings);
                if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameMitsumoriTotal(rev, baseSettings);
                // For a rev in 300–399 this overload calls GetItemNameSeikyuFixText, not
                // GetItemNameMitsumoriFixText as the item-based overload does.
                if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameSeikyuFixText(rev);
                // A negative rev, or one of 400 or more, matches no band and yields an empty
                // string rather than an exception.
                return string.Empty;
            }

            /// <summary>
            /// ヘッダー項目の項目名を取得
            /// </summary>
            private static string GetItemNameMitsumoriHeader(int rev, BaseSettingsData baseSettings)
            {
                // The cast never fails, even for an undefined value. Such a value falls to the
                // default branch.
                var itemHeader = (MitsumoriItemHeader)rev;
                switch (itemHeader)
                {
                    // The cases below return user-configured wording from BaseSettingsData, so the
                    // label follows how the customer renamed these fields. A null baseSettings
                    // throws here, though it would not in the default branch.
                    case MitsumoriItemHeader.MitsumoriNoSub:
                        return baseSettings.MitsumoriNo2;
                    case MitsumoriItemHeader.ProjectCode:
                        return baseSettings.ProjectCode;
                    case MitsumoriItemHeader.ProjectName:
                        return baseSettings.ProjectName;
                    // The same KigyoCode1/KigyoCode2 wording is shared by several parties, so a
                    // party prefix (得意先, customer) keeps the two header fields distinguishable.
                    case MitsumoriItemHeader.TokuisakiKigyoCode1:
                        return "得意先" + baseSettings.KigyoCode1;
                    case MitsumoriItemHeader.TokuisakiKigyoCode2:
                        return "得意先" + baseSettings.KigyoCode2;
                    // Items whose label is not customizable get their name from the shared enum
                    // converter, keyed by the header enum value.
                    default:
                        return FreeFormatEnumConverter.GetName(itemHeader);
                }
            }

            /// <summary>
            /// 明細項目の項目名を取得
            /// </summary>
            private static string GetItemNameMitsumoriDetail(int rev, BaseSettingsData baseSettings)
            {
                // Detail labels mostly mirror a single settings field, with a few derived
                // combinations further down.
                var itemDetail = (MitsumoriItemDetail)rev;
                switch (itemDetail)
                {
                    case MitsumoriItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    // The (下段) suffix marks the lower-row variant of a field, so both rows can
                    // share the same configured wording and still be told apart. If SerialNumber
                    // is null, C# concatenation treats it as empty and the result is just "(下段)".
                    case MitsumoriItemDetail.SerialNumberBottom:
                        return baseSettings.SerialNumber + "(下段)";
                    case MitsumoriItemDetail.Color:
                        return baseSettings.Color;
                    case MitsumoriItemDetail.Size:
                        return baseSettings.Size;
                    case MitsumoriItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case MitsumoriItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case MitsumoriItemDetail.Unit:
                        return baseSettings.Unit;
                    case MitsumoriItemDetail.Product1:
                        return baseSettings.Product1;
                    case MitsumoriItemDetail.Product2:
                        return baseSettings.Product2;
                    case MitsumoriItemDetail.Product3:
                        return baseSettings.Product3;
                    case MitsumoriItemDetail.Sales1:
                        return baseSettings.Sales1;
                    case MitsumoriItemDetail.Sales2:
                        return baseSettings.Sales2;
                    case MitsumoriItemDetail.Sales3:
                        return baseSettings.Sales3;
                    case MitsumoriItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case MitsumoriItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case MitsumoriItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case MitsumoriItemDetail.ProductName2Bottom:
                        return baseSettings.ProductName2 + "(下段)";
                    // Quantity and unit labels for TaniKubun1 are built from two pieces. If
                    // TaniKubun1 is "箱" and Unit is "単位", the amount label is "箱数量" and the unit
                    // label is "箱単位".
                    case MitsumoriItemDetail.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case MitsumoriItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    // Any detail value without configurable wording goes to the converter, as in
                    // the header helper.
                    default:
                        return FreeFormatEnumConverter.GetName(itemDetail);
                }
            }

            /// <summary>
            /// 合計項目の項目名を取得
            /// </summary>
            private static string GetItemNameMitsumoriTotal(int rev, BaseSettingsData baseSettings)
            {
                // Total labels reuse the detail wording with a totals suffix. The numeric values
                // are expected to lie in the 200 band, because the rev-based overload sends only
                // 200–299 here.
                var itemTotal = (MitsumoriItemTotal)rev;
                switch (itemTotal)
                {
                    // Box count takes 合計 while product and sales fields take the shorter 計. With
                    // Hakosuu "箱数" the label is "箱数合計", and with Sales1 "売上" it is "売上計".
                    case MitsumoriItemTotal.Hakosuu:
                        return baseSettings.Hakosuu + "合計";
                    case MitsumoriItemTotal.Product1:
                        return baseSettings.Product1 + "計";
                    case MitsumoriItemTotal.Product2:
                        return baseSettings.Product2 + "計";
                    case MitsumoriItemTotal.Product3:
                        return baseSettings.Product3 + "計";
                    case MitsumoriItemTotal.Sales1:
                        return baseSettings.Sales1 + "計";
                    case MitsumoriItemTotal.Sales2:
                        return baseSettings.Sales2 + "計";
                    case MitsumoriItemTotal.Sales3:
                        return baseSettings.Sales3 + "計";
                    // Combines the unit-division wording with 数量合計 (total quantity), matching the
                    // detail helper's TaniKubun1Amount label plus a total marker.
                    case MitsumoriItemTotal.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量合計";
                    default:
                        return FreeFormatEnumConverter.GetName(itemTotal);
                }
            }

            /// <summary>
            /// 任意テキストの項目名を取得
            /// </summary>
            private static string GetItemNameMitsumoriFixText(int rev)
            {
                // Fixed-text names do not depend on settings. The value is cast to the ItemFixText
                // enum shared by the other document kinds.
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }

            #endregion

            #region 送り状データ

            /// <summary>
            /// Delivery-slip items have three sections: header, detail and fixed text. There is no
            /// totals section, unlike quotation data.
            /// </summary>
            internal static string GetItemNameOkuri(FormatItemTextOkuri item)
            {
                var rev = item.GetItemRevNo();
                var itemName = string.Empty;

                // An ItemType outside these three cases leaves the name empty before the Order
                // suffix is added.
                switch (item.ItemType)
                {
                    case OkuriItemType.Header:
                        itemName += GetItemNameOkuriHeader(rev, item.BaseSetting);
                        break;
                    case OkuriItemType.Detail:
                        itemName += GetItemNameOkuriDetail(rev, item.BaseSetting);
                        break;
                    case OkuriItemType.FixText:
                        itemName += GetItemNameOkuriFixText(rev);
                        break;
                }

                // 任意テキスト以外は番号を追加
                if (item.ItemType != OkuriItemType.FixText)
                    itemName += string.Format(" ({0})", item.Order);

                // Returns e.g. "カラー (4)" for a header item labelled カラー with Order 4. Fixed-text
                // names get no suffix.
                return itemName;
            }

            /// <summary>
            /// There is no 200–299 band for delivery slips. A rev there, a negative rev, or a rev
            /// of 400 or more returns an empty string.
            /// </summary>
            internal static string GetItemNameOkuri(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameOkuriHeader(rev, baseSettings);
                if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameOkuriDetail(rev, baseSettings);
                if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameOkuriFixText(rev);
                return string.Empty;
            }

            /// <summary>
            /// ヘッダー項目の項目名を取得
            /// </summary>
            private static string GetItemNameOkuriHeader(int rev, BaseSettingsData baseSettings)
            {
                // The delivery-slip header carries product-level fields (serial number, color,
                // size and others) as well as party codes, so its case list overlaps with the
                // detail helper.
                var itemheader = (OkuriItemHeader)rev;
                switch (itemheader)
                {
                    case OkuriItemHeader.SerialNumber:
                        return baseSettings.SerialNumber;
                    case OkuriItemHeader.Color:
                        return baseSettings.Color;
                    case OkuriItemHeader.Size:
                        return baseSettings.Size;
                    case OkuriItemHeader.Irisuu:
                        return baseSettings.Irisuu;
                    case OkuriItemHeader.HakoSuu:
                        return baseSettings.Hakosuu;
                    case OkuriItemHeader.Unit:
                        return baseSettings.Unit;
                    case OkuriItemHeader.ProductCode2:
                        return baseSettings.ProductCode2;
                    case OkuriItemHeader.ProductCode3:
                        return baseSettings.ProductCode3;
                    // Customer (得意先) and direct-delivery (直送先) codes both read
                    // KigyoCode1/KigyoCode2. Only the prefix separates the four labels.
                    case OkuriItemHeader.TokuisakiKigyoCode1:
                        return "得意先" + baseSettings.KigyoCode1;
                    case OkuriItemHeader.TokuisakiKigyoCode2:
                        return "得意先" + baseSettings.KigyoCode2;
                    case OkuriItemHeader.ChokusosakiKigyoCode1:
                        return "直送先" + baseSettings.KigyoCode1;
                    case OkuriItemHeader.ChokusosakiKigyoCode2:
                        return "直送先" + baseSettings.KigyoCode2;
                    case OkuriItemHeader.ProductName2:
                        return baseSettings.ProductName2;
                    case OkuriItemHeader.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case OkuriItemHeader.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    // A grand-total quantity sits in the header because this kind has no totals
                    // section. It uses the same 数量合計 suffix as the totals helpers of other kinds.
                    case OkuriItemHeader.TaniKubun1AmountTotal:
                        return baseSettings.TaniKubun1 + "数量合計";
                    default:
                        return FreeFormatEnumConverter.GetName(itemheader);
                }
            }

            /// <summary>
            /// 明細項目の項目名を取得
            /// </summary>
            private static string GetItemNameOkuriDetail(int rev, BaseSettingsData baseSettings)
            {
                // Detail wording matches the header's product fields. There are no lower-row or
                // product/sales variants in this kind.
                var itemDetail = (OkuriItemDetail)rev;
                switch (itemDetail)
                {
                    case OkuriItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case OkuriItemDetail.Color:
                        return baseSettings.Color;
                    case OkuriItemDetail.Size:
                        return baseSettings.Size;
                    case OkuriItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case OkuriItemDetail.Hakosuu:
                        return baseSettings.Hakosuu;
                    case OkuriItemDetail.Unit:
                        return baseSettings.Unit;
                    case OkuriItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case OkuriItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case OkuriItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case OkuriItemDetail.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case OkuriItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    // Unlisted detail values take their name from the enum converter.
                    default:
                        return FreeFormatEnumConverter.GetName(itemDetail);
                }
            }

            /// <summary>
            /// 任意テキストの項目名を取得
            /// </summary>
            private static string GetItemNameOkuriFixText(int rev)
            {
                // Uses the same ItemFixText enum as the other document kinds.
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }

            #endregion

            #region 受注データ

            /// <summary>
            /// Order-received items follow the same four-section pattern as quotation data: header,
            /// detail, total and fixed text.
            /// </summary>
            internal static string GetItemNameJutyu(FormatItemTextJutyu item)
            {
                var rev = item.GetItemRevNo();
                var itemName = string.Empty;

                // An unhandled ItemType yields only the " (Order)" suffix, as in the other
                // item-based overloads.
                switch (item.ItemType)
                {
                    case JutyuItemType.Header:
                        itemName += GetItemNameJutyuHeader(rev, item.BaseSetting);
                        break;
                    case JutyuItemType.Detail:
                        itemName += GetItemNameJutyuDetail(rev, item.BaseSetting);
                        break;
                    case JutyuItemType.Total:
                        itemName += GetItemNameJutyuTotal(rev, item.BaseSetting);
                        break;
                    case JutyuItemType.FixText:
                        itemName += GetItemNameJutyuFixText(rev);
                        break;
                }

                // 任意テキスト以外は番号を追加
                if (item.ItemType != JutyuItemType.FixText)
                    itemName += string.Format(" ({0})", item.Order);

                // Result is the section label plus " (Order)", or the bare converter name for
                // fixed text.
                return itemName;
            }

            /// <summary>
            /// The bands match the quotation overload: 0–99 header, 100–199 detail, 200–299 total,
            /// 300–399 fixed text. Anything else returns an empty string.
            /// </summary>
            internal static string GetItemNameJutyu(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameJutyuHeader(rev, baseSettings);
                if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameJutyuDetail(rev, baseSettings);
                if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameJutyuTotal(rev, baseSettings);
                if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameJutyuFixText(rev);
                return string.Empty;
            }

            /// <summary>
            /// ヘッダー項目の項目名を取得
            /// </summary>
            private static string GetItemNameJutyuHeader(int rev, BaseSettingsData baseSettings)
            {
                // Header labels combine document sub-numbers, project fields and party codes.
                var itemHeader = (JutyuItemHeader)rev;
                switch (itemHeader)
                {
                    // The sub-number label reads JutyuNo2 from the settings, the order-received
                    // counterpart of MitsumoriNo2.
                    case JutyuItemHeader.JutyuNoSub:
                        return baseSettings.JutyuNo2;
                    case JutyuItemHeader.ProjectCode:
                        return baseSettings.ProjectCode;
                    case JutyuItemHeader.ProjectName:
                        return baseSettings.ProjectName;
                    case JutyuItemHeader.TokuisakiKigyoCode1:
                        return "得意先" + baseSettings.KigyoCode1;
                    case JutyuItemHeader.TokuisakiKigyoCode2:
                        return "得意先" + baseSettings.KigyoCode2;
                    // Order-received headers also expose direct-delivery (直送先) codes, which
                    // quotation headers do not list.
                    case JutyuItemHeader.ChokusosakiKigyoCode1:
                        return "直送先" + baseSettings.KigyoCode1;
                    case JutyuItemHeader.ChokusosakiKigyoCode2:
                        return "直送先" + baseSettings.KigyoCode2;
                    default:
                        return FreeFormatEnumConverter.GetName(itemHeader);
                }
            }

            /// <summary>
            /// 明細項目の項目名を取得
            /// </summary>
            private static string GetItemNameJutyuDetail(int rev, BaseSettingsData baseSettings)
            {
                // Same detail field set and derived labels as the quotation detail helper, cast to
                // the order-received detail enum instead.
                var itemDetail = (JutyuItemDetail)rev;
                switch (itemDetail)
                {
                    case JutyuItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case JutyuItemDetail.SerialNumberBottom:
                        return baseSettings.SerialNumber + "(下段)";
                    case JutyuItemDetail.Color:
                        return baseSettings.Color;
                    case JutyuItemDetail.Size:
                        return baseSettings.Size;
                    case JutyuItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case JutyuItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case JutyuItemDetail.Unit:
                        return baseSettings.Unit;
                    case JutyuItemDetail.Product1:
                        return baseSettings.Product1;
                    case JutyuItemDetail.Product2:
                        return baseSettings.Product2;
                    case JutyuItemDetail.Product3:
                        return baseSettings.Product3;
                    case JutyuItemDetail.Sales1:
                        return baseSettings.Sales1;
                    case JutyuItemDetail.Sales2:
                        return baseSettings.Sales2;
                    case JutyuItemDetail.Sales3:
                        return baseSettings.Sales3;
                    case JutyuItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case JutyuItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case JutyuItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    // Lower-row product name: if ProductName2 is "品名2", the label is "品名2(下段)".
                    case JutyuItemDetail.ProductName2Bottom:
                        return baseSettings.ProductName2 + "(下段)";
                    case JutyuItemDetail.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case JutyuItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    default:
                        return FreeFormatEnumConverter.GetName(itemDetail);
                }
            }

            /// <summary>
            /// 合計項目の項目名を取得
            /// </summary>
            private static string GetItemNameJutyuTotal(int rev, BaseSettingsData baseSettings)
            {
                // Totals follow the same suffix rules as quotation totals: 合計 for box count, 計 for
                // product and sales fields.
                var itemTotal = (JutyuItemTotal)rev;
                switch (itemTotal)
                {
                    case JutyuItemTotal.Hakosuu:
                        return baseSettings.Hakosuu + "合計";
                    case JutyuItemTotal.Product1:
                        return baseSettings.Product1 + "計";
                    case JutyuItemTotal.Product2:
                        return baseSettings.Product2 + "計";
                    case JutyuItemTotal.Product3:
                        return baseSettings.Product3 + "計";
                    case JutyuItemTotal.Sales1:
                        return baseSettings.Sales1 + "計";
                    case JutyuItemTotal.Sales2:
                        return baseSettings.Sales2 + "計";
                    case JutyuItemTotal.Sales3:
                        return baseSettings.Sales3 + "計";
                    // Yields e.g. "箱数量合計" when TaniKubun1 is "箱".
                    case JutyuItemTotal.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量合計";
                    default:
                        return FreeFormatEnumConverter.GetName(itemTotal);
                }
            }

            /// <summary>
            /// 任意テキストの項目名を取得
            /// </summary>
            private static string GetItemNameJutyuFixText(int rev)
            {
                // Fixed-text names are independent of the document kind's settings.
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }

            #endregion

            #region 注文書

            /// <summary>
            /// Purchase-order items use the four-section pattern. Stock fields take the place of
            /// sales fields in detail and totals.
            /// </summary>
            internal static string GetItemNameTyumon(FormatItemTextTyumon item)
            {
                var rev = item.GetItemRevNo();
                var itemName = string.Empty;

                // An unhandled ItemType leaves only the Order suffix, matching the other kinds.
                switch (item.ItemType)
                {
                    case TyumonItemType.Header:
                        itemName += GetItemNameTyumonHeader(rev, item.BaseSetting);
                        break;
                    case TyumonItemType.Detail:
                        itemName += GetItemNameTyumonDetail(rev, item.BaseSetting);
                        break;
                    case TyumonItemType.Total:
                        itemName += GetItemNameTyumonTotal(rev, item.BaseSetting);
                        break;
                    case TyumonItemType.FixText:
                        itemName += GetItemNameTyumonFixText(rev);
                        break;
                }

                // 任意テキスト以外は番号を追加
                if (item.ItemType != TyumonItemType.FixText)
                    itemName += string.Format(" ({0})", item.Order);

                // Returns the label plus " (Order)", except for fixed text.
                return itemName;
            }

            /// <summary>
            /// Same band mapping as quotation and order-received data. A rev outside 0–399 returns
            /// an empty string.
            /// </summary>
            internal static string GetItemNameTyumon(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameTyumonHeader(rev, baseSettings);
                if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameTyumonDetail(rev, baseSettings);
                if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameTyumonTotal(rev, baseSettings);
                if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameTyumonFixText(rev);
                return string.Empty;
            }

            /// <summary>
            /// ヘッダー項目の項目名を取得
            /// </summary>
            private static string GetItemNameTyumonHeader(int rev, BaseSettingsData baseSettings)
            {
                // Header labels for purchase orders. The counterparty is the supplier (発注先), not a
                // customer.
                var itemHeader = (TyumonItemHeader)rev;
                switch (itemHeader)
                {
                    // The sub-number reads TyumonNo2. The detail helper maps its own OrderNoSub to
                    // the same setting, so header and detail sub-number fields share one label.
                    case TyumonItemHeader.OrderNoSub:
                        return baseSettings.TyumonNo2;
                    case TyumonItemHeader.ProjectCode:
                        return baseSettings.ProjectCode;
                    case TyumonItemHeader.ProjectName:
                        return baseSettings.ProjectName;
                    // Supplier codes reuse the shared KigyoCode1/KigyoCode2 wording with the 発注先
                    // prefix. Direct-delivery codes below use 直送先.
                    case TyumonItemHeader.HachusakiKigyoCode1:
                        return "発注先" + baseSettings.KigyoCode1;
                    case TyumonItemHeader.HachusakiKigyoCode2:
                        return "発注先" + baseSettings.KigyoCode2;
                    case TyumonItemHeader.ChokusosakiKigyoCode1:
                        return "直送先" + baseSettings.KigyoCode1;
                    case TyumonItemHeader.ChokusosakiKigyoCode2:
                        return "直送先" + baseSettings.KigyoCode2;
                    default:
                        return FreeFormatEnumConverter.GetName(itemHeader);
                }
            }

            /// <summary>
            /// 明細項目の項目名を取得
            /// </summary>
            private static string GetItemNameTyumonDetail(int rev, BaseSettingsData baseSettings)
            {
                // Purchase-order detail includes the order sub-number and Stocks1–3 in place of
                // the Sales fields used by quotation and order-received detail.
                var itemDetail = (TyumonItemDetail)rev;

                switch (itemDetail)
                {
                    case TyumonItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case TyumonItemDetail.SerialNumberBottom:
                        return baseSettings.SerialNumber + "(下段)";
                    case TyumonItemDetail.Color:
                        return baseSettings.Color;
                    case TyumonItemDetail.Size:
                        return baseSettings.Size;
                    case TyumonItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case TyumonItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case TyumonItemDetail.Unit:
                        return baseSettings.Unit;
                    case TyumonItemDetail.Product1:
                        return baseSettings.Product1;
                    case TyumonItemDetail.Product2:
                        return baseSettings.Product2;
                    case TyumonItemDetail.Product3:
                        return baseSettings.Product3;
                    // Stock columns read Stocks1–3 from the settings, so their labels follow the
                    // configured stock wording rather than sales wording.
                    case TyumonItemDetail.Stocks1:
                        return baseSettings.Stocks1;
                    case TyumonItemDetail.Stocks2:
                        return baseSettings.Stocks2;
                    case TyumonItemDetail.Stocks3:
                        return baseSettings.Stocks3;
                    case TyumonItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case TyumonItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    // A sub-number can also appear per detail row. It takes the same TyumonNo2
                    // wording as the header field.
                    case TyumonItemDetail.OrderNoSub:
                        return baseSettings.TyumonNo2;
                    case TyumonItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case TyumonItemDetail.ProductName2Bottom:
                        return baseSettings.ProductName2 + "(下段)";
                    case TyumonItemDetail.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case TyumonItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    default:
                        return FreeFormatEnumConverter.GetName(itemDetail);
                }
            }

            /// <summary>
            /// 合計項目の項目名を取得
            /// </summary>
            private static string GetItemNameTyumonTotal(int rev, BaseSettingsData baseSettings)
            {
                // Totals use Stocks1–3 with 計, mirroring the detail helper's field set.
                var itemTotal = (TyumonItemTotal)rev;
                switch (itemTotal)
                {
                    case TyumonItemTotal.Hakosuu:
                        return baseSettings.Hakosuu + "合計";
                    case TyumonItemTotal.Product1:
                        return baseSettings.Product1 + "計";
                    case TyumonItemTotal.Product2:
                        return baseSettings.Product2 + "計";
                    case TyumonItemTotal.Product3:
                        return baseSettings.Product3 + "計";
                    // With Stocks1 "在庫" the label is "在庫計".
                    case TyumonItemTotal.Stocks1:
                        return baseSettings.Stocks1 + "計";
                    case TyumonItemTotal.Stocks2:
                        return baseSettings.Stocks2 + "計";
                    case TyumonItemTotal.Stocks3:
                        return baseSettings.Stocks3 + "計";
                    case TyumonItemTotal.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量合計";
                    default:
                        return FreeFormatEnumConverter.GetName(itemTotal);
                }
            }

            /// <summary>
            /// 任意テキストの項目名を取得
            /// </summary>
            private static string GetItemNameTyumonFixText(int rev)
            {
                // Fixed-text names come from the shared ItemFixText enum via the converter.
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }

            #endregion

            #region 支払データ

            /// <summary>
            /// Payment items have a Mirror section between header and detail, so this kind's
            /// section order differs from the others.
            /// </summary>
            internal static string GetItemNameShiharai(FormatItemTextShiharai item)
            {
                var rev = item.GetItemRevNo();
                var itemName = string.Empty;

                switch (item.ItemType)
                {
                    case ShiharaiItemType.Header:
                        itemName += GetItemNameShiharaiHeader(rev, item.BaseSetting);
                        break;
                    // Mirror items are dispatched like header and detail items and receive the
                    // item's BaseSetting.
                    case ShiharaiItemType.Mirror:
                        itemName += GetItemNameShiharaiMirror(rev, item.BaseSetting);
                        break;
                    case ShiharaiItemType.Detail:
                        itemName += GetItemNameShiharaiDetail(rev, item.BaseSetting);
                        break;
                    case ShiharaiItemType.FixText:
                        itemName += GetItemNameShiharaiFixText(rev);
                        break;
                }

                // 任意テキスト以外は番号を追加
                if (item.ItemType != ShiharaiItemType.FixText)
                    itemName += string.Format(" ({0})", item.Order);

                // As elsewhere, every section except fixed text gets " (Order)" appended.
                return itemName;
            }

            /// <summary>
            /// The bands are shifted for payment data: 0–99 header, 100–199 mirror, 200–299 detail,
            /// 300–399 fixed text. A given rev maps to a different section here than in the other
            /// kinds.
            /// </summary>
            internal static string GetItemNameShiharai(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameShiharaiHeader(rev, baseSettings);
                // rev 150 goes to the mirror helper here, whereas the quotation overload sends 150
                // to detail.
                if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameShiharaiMirror(rev, baseSettings);
                // Detail sits in the 200 band for payment data. There is no totals section.
                if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameShiharaiDetail(rev, baseSettings);
                if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameShiharaiFixText(rev);
                // A rev outside 0–399 gives an empty string instead of a label.
                return string.Empty;
            }

            #endregion

            #endregion
        }
    }
}

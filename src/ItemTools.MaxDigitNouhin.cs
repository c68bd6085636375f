/*
 * Maps a numeric item revision number either to the name shown for that item or to the maximum
 * number of characters the item may hold. The name lookups cover payment and barcode items: they
 * cast the integer to the matching enum, return a label from BaseSettingsData for user-renamable
 * entries, and fall back to FreeFormatEnumConverter.GetName for everything else. The width lookups
 * cover delivery and billing text items: they dispatch first on the item's type and then on the
 * enum value from item.GetItemRevNo(). Widths are fixed, chosen by PrintCondition flags, or taken
 * from the item before it via GetPrevious. Every method is static and keeps no state, and any
 * unmatched type or value yields 0 or the converter's name.
 */
using TORMETO.Kon.Client.Format;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.SR200;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// ユーザー置換文字などの処理に必要な関数
    /// </summary>
    internal static partial class ItemTools
    {
        /// <summary>
        /// ユーザー置換文字などの処理に必要な関数
        /// </summary>
        private partial class ItemName
        {
            /// <summary>
            /// Builds the display name for a payment header item. The two company-code entries take
            /// their wording from the base settings, so they follow whatever the user configured.
            /// Every other header value is named by FreeFormatEnumConverter.
            /// </summary>
            private static string GetItemNameShiharaiHeader(int rev, BaseSettingsData baseSettings)
            {
                // Casting an int to an enum does not check that the value is defined, so a number
                // outside ShiharaiItemHeader still reaches the switch and falls through to the
                // default branch.
                var rev_SR200 = (ShiharaiItemHeader)rev;

                switch(rev_SR200)
                {
                    case ShiharaiItemHeader.ShiharaisakiKigyoCode1:
                        // The configured company-code label gets the fixed prefix "支払先". For
                        // example, a KigyoCode1 of "X" gives "支払先X", and KigyoCode2 on the next
                        // case is handled the same way.
                        return "支払先" + baseSettings.KigyoCode1;
                    case ShiharaiItemHeader.ShiharaisakiKigyoCode2:
                        return "支払先" + baseSettings.KigyoCode2;
                    default:
                        // Values without a configurable label are named by the shared converter
                        // from the enum value alone.
                        return FreeFormatEnumConverter.GetName(rev_SR200);
                }
            }

            /// <summary>
            /// Mirror items have no user-renamable entries, so the name always comes from the
            /// converter for the cast ShiharaiItemMirror value.
            /// </summary>
            private static string GetItemNameShiharaiMirror(int rev, BaseSettingsData baseSettings)
            {
                var rev_SR200 = (ShiharaiItemMirror)rev;
                return FreeFormatEnumConverter.GetName(rev_SR200);
            }

            /// <summary>
            /// Builds the display name for a payment detail column. Columns whose captions the user
            /// can rename in the base settings return that caption directly. The two unit-category
            /// columns combine the category caption with a suffix, and all other values use the
            /// converter.
            /// </summary>
            private static string GetItemNameShiharaiDetail(int rev, BaseSettingsData baseSettings)
            {
                var rev_SR200 = (ShiharaiItemDetail)rev;

                switch (rev_SR200)
                {
                    case ShiharaiItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case ShiharaiItemDetail.Color:
                        return baseSettings.Color;
                    case ShiharaiItemDetail.Size:
                        return baseSettings.Size;
                    case ShiharaiItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case ShiharaiItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case ShiharaiItemDetail.Unit:
                        return baseSettings.Unit;
                    case ShiharaiItemDetail.Product1:
                        return baseSettings.Product1;
                    case ShiharaiItemDetail.Product2:
                        return baseSettings.Product2;
                    case ShiharaiItemDetail.Product3:
                        return baseSettings.Product3;
                    case ShiharaiItemDetail.Stocks1:
                        return baseSettings.Stocks1;
                    case ShiharaiItemDetail.Stocks2:
                        return baseSettings.Stocks2;
                    case ShiharaiItemDetail.Stocks3:
                        return baseSettings.Stocks3;
                    // The sub slip number column reads ShiireDenpyouNo2 from the base settings
                    // rather than a field named after DenpyouNoSub, so changing that setting
                    // renames this column.
                    case ShiharaiItemDetail.DenpyouNoSub:
                        return baseSettings.ShiireDenpyouNo2;
                    case ShiharaiItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case ShiharaiItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case ShiharaiItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case ShiharaiItemDetail.TaniKubun1Amount:
                        // The amount column for unit category 1 is the category caption followed
                        // by the fixed text "数量". For example, a TaniKubun1 of "ケース" gives
                        // "ケース数量".
                        return baseSettings.TaniKubun1 + "数量";
                    case ShiharaiItemDetail.TaniKubun1Unit:
                        // The unit column joins two configured captions, TaniKubun1 and Unit. For
                        // example, "ケース" and "単位" give "ケース単位".
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    default:
                        return FreeFormatEnumConverter.GetName(rev_SR200);
                }
            }

            /// <summary>
            /// ユーザー置換文字を取得する【固定文字（支払）】
            /// </summary>
            /// <param name="rev"></param>
            /// <returns></returns>
            private static string GetItemNameShiharaiFixText(int rev)
            {
                // Fixed payment text items are named purely from the ItemFixText enum and need no
                // settings.
                var rev_SR200 = (ItemFixText)rev;
                return FreeFormatEnumConverter.GetName(rev_SR200);
            }

            /// <summary>
            ///  ユーザー置換文字を取得する【バーコード】
            /// </summary>
            /// <param name="revNo"></param>
            /// <param name="baseSetting"></param>
            /// <returns></returns>
            internal static string GetItemNameBarCode(int revNo, BaseSettingsData baseSetting)
            {
                // Enumerable.Range(300, 100) covers 300 through 399 inclusive. So 300 and 399
                // count as fixed text, while 299 and 400 go on to the barcode switch. This test
                // must run before the BarCodeItem cast so that numbers in this range are named as
                // ItemFixText.
                bool IsFix = Enumerable.Range(300, 100).Contains(revNo);

                if (IsFix)
                {
                    // Numbers in the fixed range are named as ItemFixText and return here, so the
                    // barcode switch below never sees them.
                    var rev_C1B00_Fix = (ItemFixText)revNo;
                    return FreeFormatEnumConverter.GetName(rev_C1B00_Fix);
                }

                // Any number outside 300–399 is treated as a BarCodeItem, whether or not the enum
                // defines it.
                var rev_C1B00 = (BarCodeItem)revNo;

                switch (rev_C1B00)
                {
                    //商品コード2
                    case BarCodeItem.SyohinCode2:
                        return baseSetting.ProductCode2;

                    //商品コード3
                    case BarCodeItem.SyohinCode3:
                        return baseSetting.ProductCode3;

                    //規格型番
                    case BarCodeItem.KikakuKataban:
                        return baseSetting.SerialNumber;

                    //規格型番(下段)
                    case BarCodeItem.KikakuKatabanGedan:
                        // The lower-row variant reuses the serial-number caption and appends
                        // "(下段)". For example, a SerialNumber caption of "型番" gives "型番(下段)".
                        return baseSetting.SerialNumber + "(下段)";

                    //色
                    case BarCodeItem.Color:
                        return baseSetting.Color;

                    //サイズ
                    case BarCodeItem.Size:
                        return baseSetting.Size;

                    //入数
                    case BarCodeItem.Irisu:
                        return baseSetting.Irisuu;

                    //単位
                    case BarCodeItem.Tani:
                        return baseSetting.Unit;

                    //商品項目1
                    case BarCodeItem.SyohinKomoku1:
                        return baseSetting.Product1;

                    //商品項目2
                    case BarCodeItem.SyohinKomoku2:
                        return baseSetting.Product2;

                    //商品項目3
                    case BarCodeItem.SyohinKomoku3:
                        return baseSetting.Product3;

                    //商品名2
                    case BarCodeItem.SyohinMei2:
                        return baseSetting.ProductName2;

                    //商品名2(下段)
                    case BarCodeItem.SyohinMei2Gedan:
                        // Same lower-row rule as the serial number: the second product-name
                        // caption plus "(下段)".
                        return baseSetting.ProductName2 + "(下段)";

                    default:
                        // Barcode items without a user caption, including any undefined number,
                        // are named by the converter.
                        return FreeFormatEnumConverter.GetName(rev_C1B00);
                }
            }


        }

        private partial class MaxDigit
        {
            #region 納品の文字の最大桁数取得

            /// <summary>
            /// Entry point for the maximum character count of a delivery format text item. It picks
            /// the header, detail, total or fixed-text table from item.ItemType. Any other type
            /// returns 0.
            /// </summary>
            internal static int MaxDigitNouhin(FormatItemTextNouhin item)
            {
                switch (item.ItemType)
                {
                    case NouhinItemType.Header:
                        return MaxDigitNouhinHeader(item);
                    case NouhinItemType.Detail:
                        return MaxDigitNouhinDetail(item);
                    case NouhinItemType.Total:
                        return MaxDigitNouhinTotal(item);
                    case NouhinItemType.FixText:
                        return MaxDigitNouhinFixText(item);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Maximum widths for delivery header items. Most are constants. Phone, fax and
            /// business-number items depend on PrintCondition1, the direct-delivery name depends on
            /// PrintCondition3, and the lower-row name items derive their width from the item
            /// before them.
            /// </summary>
            private static int MaxDigitNouhinHeader(FormatItemTextNouhin item)
            {
                // The revision number from GetItemRevNo is read as a NouhinItemHeader, and every
                // case below uses that enum.
                var rev_HR100 = (NouhinItemHeader)item.GetItemRevNo();

                switch (rev_HR100)
                {
                    //伝区
                    case NouhinItemHeader.Denku:
                        return 10;

                    //伝票No
                    case NouhinItemHeader.DenpyouNo1:
                        return 20;

                    //1行目の伝票No
                    case NouhinItemHeader.DenpyouNo2:
                        return 20;

                    //見積No
                    case NouhinItemHeader.MitsumoriNo:
                        return 20;


                    //受注No
                    case NouhinItemHeader.JutyuNo:
                        return 20;


                    //相手先1
                    case NouhinItemHeader.TokuName1:
                    //決裁会社名1
                    case NouhinItemHeader.KessaikaisyaMei1:
                        return 40;


                    //相手先1(下段)
                    case NouhinItemHeader.TokuName1Bottom:
                    //決裁会社名(下段)
                    case NouhinItemHeader.KessaikaisyaMei1Bottom:
                        {
                            // A lower-row name continues the name item before it, so its width
                            // comes from that item. The width is the previous item's Digit minus
                            // (PrintCondition2 − 1). For example, Digit 40 with PrintCondition2 3
                            // gives 38, and PrintCondition2 1 gives the full 40.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                // With no previous item, the width falls back to 40, the same as
                                // the upper-row name.
                                return 40;
                            }
                            else
                            {
                                // The subtraction is not clamped, so the result follows the
                                // previous item's Digit and PrintCondition2 exactly as set.
                                return prevItem.Digit - (prevItem.PrintCondition2 - 1);
                            }
                        }

                    //相手先2(下段)
                    case NouhinItemHeader.TokuName2:
                    //決裁会社名2
                    case NouhinItemHeader.KessaikaisyaMei2:
                        return 36;


                    //得意先郵便番号
                    case NouhinItemHeader.TokuZip:
                    //決裁会社郵便番
                    case NouhinItemHeader.KessaikaisyaYubinBango:
                        return 8;


                    //得意先住所1
                    case NouhinItemHeader.TokuAddress1:
                    //決裁会社住所
                    case NouhinItemHeader.KessaikaisyaJyusyo1:
                        return 40;


                    //得意先住所2
                    case NouhinItemHeader.TokuAddress2:
                    //決裁会社住所2
                    case NouhinItemHeader.KessaikaisyaJyusyo2:
                        return 36;

                    //得意先TEL
                    case NouhinItemHeader.TokuTel:
                    //決裁会社TEL
                    case NouhinItemHeader.KessaikaisyaTel:
                        {
                            // Only a PrintCondition1 of exactly 0 gives 13; any nonzero value, not
                            // just 1, selects the wider 17.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //得意先FAX
                    case NouhinItemHeader.TokuFax:
                    //決裁会社FAX
                    case NouhinItemHeader.KessaikaisyaFax:
                        {
                            // Fax follows the same PrintCondition1 rule as the telephone case
                            // above: 0 gives 13 and anything else gives 17.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //得意先携帯
                    case NouhinItemHeader.TokuSenpou:
                    //決裁会社携帯
                    case NouhinItemHeader.KessaikaisyaSenpoTantosya:
                        // The customer contact and the settlement company contact share a width of
                        // 30.
                        return 30;

                    //請求名1
                    case NouhinItemHeader.SeikyuName1:
                        return 40;


                    //請求名1(下段)
                    case NouhinItemHeader.SeikyuName1Bottom:
                        {
                            // The billing lower-row name uses the same rule as the customer lower
                            // row: the previous item's Digit minus (PrintCondition2 − 1), or 40
                            // when there is no previous item.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                return 40;
                            }
                            else
                            {
                                return prevItem.Digit - (prevItem.PrintCondition2 - 1);
                            }
                        }


                    //請求名2(下段)
                    case NouhinItemHeader.SeikyuName2:
                        return 36;


                    //請求先郵便番号
                    case NouhinItemHeader.SeikyuZip:
                        return 8;


                    //請求先住所
                    case NouhinItemHeader.SeikyuAddress1:
                        return 40;


                    //請求先住所2(下段)
                    case NouhinItemHeader.SeikyuAddress2:
                        return 36;

                    //請求先TEL
                    case NouhinItemHeader.SeikyuTel:
                        {
                            // Billing telephone: 13 when PrintCondition1 is 0, otherwise 17, as
                            // for the customer telephone.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }

                    //請求先FAX
                    case NouhinItemHeader.SeikyuFax:
                        {
                            // Billing fax follows the same 13/17 split on PrintCondition1.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //請求先携帯
                    case NouhinItemHeader.SeikyuSenpou:
                        return 30;


                    //部署名
                    case NouhinItemHeader.BuName:
                        return 30;


                    //担当者名
                    case NouhinItemHeader.TantouName:
                        return 30;


                    //摘要
                    case NouhinItemHeader.Tekiyou:
                    //決済摘要
                    case NouhinItemHeader.KessaiTekiyo:
                        return 36;

                    //直送先名1
                    case NouhinItemHeader.TyokuName1:
                        {
                            // Here the choice depends on PrintCondition3, not PrintCondition1.
                            // Zero gives 40, and any other value gives 48, which is 8 characters
                            // more.
                            if (item.PrintCondition3 == 0)
                            {
                                //敬称付き
                                return 40;
                            }
                            else
                            {
                                return 48;
                            }
                        }


                    //直送先名1(下段)
                    case NouhinItemHeader.TyokuName1Bottom:
                        {
                            // The direct-delivery lower row is derived from the item before it.
                            // Note that the fallback of 40 matches only the PrintCondition3 = 0
                            // width of the upper row.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                return 40;
                            }
                            else
                            {
                                return prevItem.Digit - (prevItem.PrintCondition2 - 1);
                            }
                        }


                    //直送先名2(下段)
                    case NouhinItemHeader.TyokuName2:
                        return 36;


                    //直送先郵便番号
                    case NouhinItemHeader.TyokuZip:
                        return 8;


                    //直送先住所1
                    case NouhinItemHeader.TyokuAddress1:
                        return 40;


                    //直送先住所2
                    case NouhinItemHeader.TyokuAddress2:
                        return 36;

                    //直送先TEL
                    case NouhinItemHeader.TyokuTel:
                        {
                            // Direct-delivery telephone uses the shared 13/17 split on
                            // PrintCondition1.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //直送先FAX
                    case NouhinItemHeader.TyokuFax:
                        {
                            // Direct-delivery fax uses the same 13/17 split.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //直送先携帯
                    case NouhinItemHeader.TyokuSenpou:
                        return 30;


                    //表題
                    case NouhinItemHeader.Title:
                        return 36;

                    //伝票No2
                    case NouhinItemHeader.DenpyouNoSub:
                        // The second slip number and the project code are narrower than slip
                        // number 1, at 16 characters.
                        return 16;


                    //プロジェクトコード
                    case NouhinItemHeader.ProjectCode:
                        return 16;


                    //プロジェクト名
                    case NouhinItemHeader.ProjectName:
                        return 40;


                    //得意先企業コード1 2
                    case NouhinItemHeader.TokuisakiKigyoCode1:
                    case NouhinItemHeader.TokuisakiKigyoCode2:
                    //請求先企業コード1 2
                    case NouhinItemHeader.SeikyusakiKigyoCode1:
                    case NouhinItemHeader.SeikyusakiKigyoCode2:
                    //直送先企業コード1 2
                    case NouhinItemHeader.ChokusosakiKigyoCode1:
                    case NouhinItemHeader.ChokusosakiKigyoCode2:
                    //決裁会社コード1・2
                    case NouhinItemHeader.KessaikaisyaKigyoCode1:
                    case NouhinItemHeader.KessaikaisyaKigyoCode2:
                        {
                            return 20;
                        }

                    //得意法人番号
                    case NouhinItemHeader.TokuisakiHojinBango:
                    //請求法人番号
                    case NouhinItemHeader.SeikyusakiHojinBango:
                    //直送法人番号
                    case NouhinItemHeader.ChokusosakiHojinBango:
                    //決裁法人番号
                    case NouhinItemHeader.KessaikaisyaHojinBango:
                        {
                            return 13;
                        }

                    //決裁手数料
                    case NouhinItemHeader.KessaiFee:
                        {
                            return 20;
                        }

                    //事業者番号
                    case NouhinItemHeader.JigyosyaBango:
                        {
                            // The business number gives 14 when PrintCondition1 is 0 and 24 for
                            // any other value. This is a different pair of widths from the 13/17
                            // used for phone numbers.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 14;
                            } 
                            else
                            {
                                return 24;
                            }
                        }

                    default:
                        // Header values not listed above, including undefined numbers, have no
                        // maximum width and return 0.
                        return 0;
                }
            }

            /// <summary>
            /// Maximum widths for delivery detail columns. The product code depends on settings and
            /// two print conditions, the lower-row columns copy the previous item's Digit, and the
            /// rest are constants.
            /// </summary>
            private static int MaxDigitNouhinDetail(FormatItemTextNouhin item)
            {
                var rev_HR100 = (NouhinItemDetail)item.GetItemRevNo();

                switch (rev_HR100)
                {
                    //商品コード
                    case NouhinItemDetail.ProductCode:
                        // The product code starts from the digit count configured in the base
                        // settings. The two steps below then adjust it in a fixed order.
                        int length = item.BaseSetting.ProductCodeDigit;
                        // When PrintCondition2 is nonzero, 13 replaces the configured digit count
                        // outright. This step must come before the hyphen step, or the +2 would be
                        // overwritten.
                        if (item.PrintCondition2 != 0) length = 13; // 「商品コードを色またはサイズまたは入目ごとに集計」を選択した場合
                        // When PrintCondition1 is nonzero, 2 is added on top of whichever base was
                        // chosen. For example, ProductCodeDigit 10 gives 12, and with
                        // PrintCondition2 set as well it gives 13 + 2 = 15.
                        if (item.PrintCondition1 != 0) length += 2; //ハイフンあり
                        return length;

                    //商品名
                    case NouhinItemDetail.ProductName:
                        // Both product-name columns allow 256 characters, far wider than any other
                        // column here.
                        return 256;

                    //商品名2
                    case NouhinItemDetail.ProductName2:
                        return 256;

                    //商品名(下段)
                    case NouhinItemDetail.ProductNameBottom:
                        {
                            // Detail lower rows copy the previous item's Digit unchanged. Unlike
                            // the header lower rows, they do not subtract PrintCondition2 − 1.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                // The fallback of 256 equals the upper-row product-name width, so
                                // a lower row with no previous item is as wide as a normal product
                                // name.
                                return 256;
                            }
                            else
                            {
                                return prevItem.Digit;
                            }
                        }


                    //商品名2(下段)
                    case NouhinItemDetail.ProductName2Bottom:
                        {
                            // The second product-name lower row follows the same rule: the
                            // previous item's Digit, or 256 when there is none.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                return 256;
                            }
                            else
                            {
                                return prevItem.Digit;
                            }
                        }


                    //規格型番
                    case NouhinItemDetail.SerialNumber:
                        return 36;


                    //規格型番(下段)
                    case NouhinItemDetail.SerialNumberBottom:
                        {
                            // The serial-number lower row copies the previous Digit, or falls back
                            // to 36, the same as the upper serial-number row.
                            var prevItem = item.GetPrevious(item.RevNo);
                            if (prevItem == null)
                            {
                                return 36;
                            }
                            else
                            {
                                return prevItem.Digit;
                            }
                        }


                    //色
                    case NouhinItemDetail.Color:
                        // Colour and size are short fixed fields of 7 and 5 characters.
                        return 7;


                    //サイズ
                    case NouhinItemDetail.Size:
                        return 5;


                    //入数
                    case NouhinItemDetail.Irisuu:
                        return 20;


                    //箱数
                    case NouhinItemDetail.HakoSuu:
                        return 20;

                    //数量
                    case NouhinItemDetail.Amount:
                    //単位区分数量
                    case NouhinItemDetail.TaniKubun1Amount:
                        return 20;


                    //単位
                    case NouhinItemDetail.Unit:
                    //単位区分単位
                    case NouhinItemDetail.TaniKubun1Unit:
                        return 4;


                    //単価
                    case NouhinItemDetail.UnitPrice:
                        return 20;


                    //売上金額
                    case NouhinItemDetail.UriagePrice:
                        return 20;


                    //納品単価
                    case NouhinItemDetail.UnitPriceForSale:
                        return 20;


                    //納品金額
                    case NouhinItemDetail.PriceForSale:
                        return 20;


                    //標準単価
                    case NouhinItemDetail.StandardUnitPrice:
                        return 20;


                    //標準金額
                    case NouhinItemDetail.StandardPrice:
                        return 20;


                    //粗利
                    case NouhinItemDetail.GrossMargin:
                        return 20;


                    //備考
                    case NouhinItemDetail.Remark:
                        return 20;


                    //消費税
                    case NouhinItemDetail.MeisaiSotozei:
                        return 20;


                    //内税
                    case NouhinItemDetail.MeisaiUchizei:
                        return 20;


                    //倉庫名
                    case NouhinItemDetail.WarehouseName:
                        return 30;


                    //商品項目1
                    case NouhinItemDetail.Product1:
                        return 20;


                    //商品項目2
                    case NouhinItemDetail.Product2:
                        return 20;


                    //商品項目3
                    case NouhinItemDetail.Product3:
                        return 20;


                    //売上項目1
                    case NouhinItemDetail.Sales1:
                        return 20;


                    //売上項目2
                    case NouhinItemDetail.Sales2:
                        return 20;


                    //売上項目3
                    case NouhinItemDetail.Sales3:
                        return 20;


                    //商品コード2
                    case NouhinItemDetail.ProductCode2:
                        return 20;


                    //商品コード3
                    case NouhinItemDetail.ProductCode3:
                        return 20;


                    //原価単価
                    case NouhinItemDetail.CostUnitPrice:
                        return 20;


                    //原価金額
                    case NouhinItemDetail.CostPrice:
                        return 20;


                    //粗利率
                    case NouhinItemDetail.MarginRate:
                        // The margin rate is limited to 6 characters, much narrower than the
                        // 20-character money columns.
                        return 6;

                    //明細行ごと税率
                    case NouhinItemDetail.Zeiritsu:
                    //明細行ごと原価税率
                    case NouhinItemDetail.CostZeiritsu:
                        return 9;

                    //単位区分名
                    case NouhinItemDetail.TaniKubun:
                        // The unit-category name allows 10 characters, and the unit-category
                        // comment below allows 36.
                        return 10;


                    //単位区分コメント
                    case NouhinItemDetail.TaniComment:
                        return 36;

                    default:
                        // Detail values not listed here return 0.
                        return 0;
                }
            }

            /// <summary>
            /// Maximum widths for delivery total items. Every listed total is 20 except the overall
            /// margin rate, which is 6. Unlisted values return 0.
            /// </summary>
            private static int MaxDigitNouhinTotal(FormatItemTextNouhin item)
            {
                // The same revision number is read here as a NouhinItemTotal, so one number can
                // mean different items depending on ItemType.
                var rev_HR100 = (NouhinItemTotal)item.GetItemRevNo();

                switch (rev_HR100)
                {
                    //箱数
                    case NouhinItemTotal.Hakosuu:
                        return 20;


                    //数量
                    case NouhinItemTotal.Amount:
                    //単位区分数量
                    case NouhinItemTotal.TaniKubun1Amount:
                        return 20;




                    //売上金額
                    case NouhinItemTotal.Uriage:
                        return 20;


                    //外税
                    case NouhinItemTotal.Sotozei:
                        return 20;


                    //税込売上
                    case NouhinItemTotal.ZeikomiUriage:
                        return 20;


                    //内税
                    case NouhinItemTotal.Uchizei:
                        return 20;


                    //納品金額
                    case NouhinItemTotal.PriceForSale:
                        return 20;

                    //標準金額
                    case NouhinItemTotal.StandardPrice:
                        return 20;

                    //粗利
                    case NouhinItemTotal.GrossMargin:
                        return 20;


                    //商品項目1
                    case NouhinItemTotal.Product1:
                        return 20;


                    //商品項目2
                    case NouhinItemTotal.Product2:
                        return 20;


                    //商品項目3
                    case NouhinItemTotal.Product3:
                        return 20;


                    //売上項目1
                    case NouhinItemTotal.Sales1:
                        return 20;


                    //売上項目2
                    case NouhinItemTotal.Sales2:
                        return 20;


                    //売上項目3
                    case NouhinItemTotal.Sales3:
                        return 20;


                    //原価金額
                    case NouhinItemTotal.Cost:
                        return 20;


                    //総粗利率
                    case NouhinItemTotal.TotalMarginRate:
                        // The overall margin rate matches the 6-character width of the detail
                        // margin rate.
                        return 6;

                    // 税抜売上
                    case NouhinItemTotal.ZeinukiUriage:
                        return 20;

                    // 税額合計
                    case NouhinItemTotal.ZeiGokei:
                        return 20;

                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Delivery fixed text always allows 36 characters, whatever the item's revision number
            /// or conditions.
            /// </summary>
            private static int MaxDigitNouhinFixText(FormatItemTextNouhin item)
            {
                return 36;
            }

            #endregion

            #region 請求の文字の最大桁数取得

            /// <summary>
            /// Entry point for billing format text items. It has a Mirror branch where delivery has
            /// Total. FixText returns 36, and any other type returns 0.
            /// </summary>
            internal static int MaxDigitSeikyu(FormatItemTextSeikyu item)
            {
                switch (item.ItemType)
                {
                    case SeikyuItemType.Header:
                        return MaxDigitSeikyuHeader(item);
                    case SeikyuItemType.Mirror:
                        return MaxDigitSeikyuMirror(item);
                    case SeikyuItemType.Detail:
                        return MaxDigitSeikyuDetail(item);
                    case SeikyuItemType.FixText:
                        return MaxDigitSeikyuFixText(item);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Maximum widths for billing header items. They mostly match their delivery
            /// counterparts, with the same PrintCondition1 splits for telephone, fax and business
            /// number.
            /// </summary>
            private static int MaxDigitSeikyuHeader(FormatItemTextSeikyu item)
            {
                // The revision number is read as a SeikyuItemHeader here.
                var rev_HR200 = (SeikyuItemHeader)item.GetItemRevNo();

                switch (rev_HR200)
                {
                    //請求書パターン
                    case SeikyuItemHeader.SeikyuPattern:
                        return 10;


                    //ページNo
                    case SeikyuItemHeader.PageNo:
                        return 20;


                    //追番
                    case SeikyuItemHeader.PageNoSub:
                        // The page sub-number returns 0, the same value the default branch gives
                        // to unmatched entries.
                        return 0;


                    //請求名1
                    case SeikyuItemHeader.SeikyuName1:
                        // The billing name, postal code and address widths (40, 8, 40, 36) match
                        // the delivery header's billing fields.
                        return 40;


                    //請求名2
                    case SeikyuItemHeader.SeikyuName2:
                        return 36;


                    //請求先携帯
                    case SeikyuItemHeader.Senpou:
                        return 30;


                    //請求先郵便番号
                    case SeikyuItemHeader.SeikyuZip:
                        return 8;


                    //請求先住所1
                    case SeikyuItemHeader.SeikyuAddress1:
                        return 40;


                    //請求先住所2
                    case SeikyuItemHeader.SeikyuAddress2:
                        return 36;


                    //請求先TEL
                    case SeikyuItemHeader.SeikyuTel:
                        {
                            // Only a PrintCondition1 of exactly 0 gives 13; any other value gives
                            // 17.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }


                    //請求先FAX
                    case SeikyuItemHeader.SeikyuFax:
                        {
                            // Billing fax uses the same 13/17 split on PrintCondition1.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 13;
                            }
                            else
                            {
                                return 17;
                            }
                        }

                    //表題
                    case SeikyuItemHeader.Title:
                        return 36;

                    //請求先企業コード1, 2
                    case SeikyuItemHeader.SeikyusakiKigyoCode1:
                    // Both billing company codes are 20 characters, as in the delivery header.
                    case SeikyuItemHeader.SeikyusakiKigyoCode2:
                        {
                            return 20;
                        }

                    //請求法人番号
                    case SeikyuItemHeader.SeikyusakiHojinBango:
                        {
                            // The billing corporate number is 13 characters, with no
                            // print-condition choice.
                            return 13;
                        }

                    //事業者番号
                    case SeikyuItemHeader.JigyosyaBango:
                        {
                            // The business number gives 14 when PrintCondition1 is 0, otherwise
                            // 24, as in the delivery header.
                            if (item.PrintCondition1 == 0)
                            {
                                //ハイフン付き
                                return 14;
                            }
                            else
                            {
                                return 24;
                            }
                        }

                    default:
                        // Billing header values not listed, including undefined numbers, return 0.
                        return 0;
                }
            }

            /// <summary>
            /// Maximum widths for billing summary (mirror) amounts. Every listed value, including
            /// the sales slip count, returns 20, and anything else returns 0.
            /// </summary>
            private static int MaxDigitSeikyuMirror(FormatItemTextSeikyu item)
            {
                // The revision number is read as a SeikyuItemMirror, a separate enum from the
                // header enum.
                var rev_HR200 = (SeikyuItemMirror)item.GetItemRevNo();

                switch (rev_HR200)
                {
                    //前回請求額
                    case SeikyuItemMirror.LastSeikyu:
                        return 20;


                    //入金額1
                    case SeikyuItemMirror.Nyukin1:
                        return 20;


                    //入金額2
                    case SeikyuItemMirror.Nyukin2:
                        return 20;


                    //繰越金額
                    case SeikyuItemMirror.Kurikoshi:
                        return 20;


                    //売上額1
                    case SeikyuItemMirror.Kaiage1:
                        return 20;


                    //売上額2
                    case SeikyuItemMirror.Kaiage2:
                        return 20;


                    //消費税額1
                    case SeikyuItemMirror.Shouhizei1:
                        return 20;


                    //消費税額2
                    case SeikyuItemMirror.Shouhizei2:
                        return 20;


                    //今回請求額
                    case SeikyuItemMirror.Seikyu:
                        return 20;


                    //売上伝票枚数
                    case SeikyuItemMirror.UriageDenCount:
                        // The sales slip count is a count rather than a money amount, yet it is
                        // given the same 20-character width.
                        return 20;


                    default:
                        // Mirror values not listed return 0.
                        return 0;
                }
            }
            #endregion
        }
    }
}

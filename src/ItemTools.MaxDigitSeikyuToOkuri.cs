/*
 * Works out the largest number of characters each text print item on a format may hold, for
 * invoice, quotation, delivery-note and order forms. Each internal entry point switches on the
 * item's ItemType and passes the item to a header, detail, total or fixed-text helper. Each helper
 * casts item.GetItemRevNo() to that form's item enum. It maps the value to a fixed width, or
 * builds one from the item's PrintCondition values, the base product-code width, or the previous
 * item of a two-row pair. Unrecognised types and item numbers give 0, and nothing is stored
 * between calls.
 */
namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// フォーマット印刷項目の共通処理
    /// </summary>
    static partial class ItemTools
    {
        #region 印刷項目の文字数取得
        partial class MaxDigit
        {
            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（請求書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitSeikyuDetail(TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR200.SeikyuItemDetail detailType = (HR200.SeikyuItemDetail)item.GetItemRevNo();
                // The item number is read as an invoice detail value. Any value without a case
                // below, named member or not, reaches default and gives 0 instead of an error.
                // Most cases are fixed widths, with 20 the usual one for codes and amounts. Only
                // the product code, direct-ship name and delivery-destination name compute their
                // width from the item's print conditions.
                switch (detailType)
                {
                    //===================
                    // 入金
                    //===================
                    // 入金伝票NO
                    case HR200.SeikyuItemDetail.NyuukinDenpyouNo:
                        // Receipt slip number, bill number, amount and sales slip number are all
                        // capped at 20; only the receipt memo below is wider.
                        return 20;
                    // 手形NO
                    case HR200.SeikyuItemDetail.TegataNo:
                        return 20;
                    // 金額
                    case HR200.SeikyuItemDetail.Price:
                        return 20;
                    // 摘要
                    case HR200.SeikyuItemDetail.NyuukinTekiyou:
                        // The receipt memo allows 30 characters, ten more than the other receipt
                        // items in this group.
                        return 30;
                    // 伝票NO
                    case HR200.SeikyuItemDetail.UriageDenpyouNo:
                        return 20;

                    //===================
                    // 売上
                    //===================
                    // 商品コード
                    case HR200.SeikyuItemDetail.ProductCode:
                        // Starts from the product-code width configured in the item's base
                        // settings. The two checks below then adjust it, and their order changes
                        // the result.
                        int digit = item.BaseSetting.ProductCodeDigit;

                        // コード表示ありの場合
                        if (
                            item.PrintCondition2 != 0
                            )
                        {
                            // Any non-zero PrintCondition2 replaces the configured width with a
                            // flat 13 instead of adding to it, so ProductCodeDigit is ignored from
                            // here on.
                            digit = 13;
                        }

                        // *の場合はプラス2
                        if (item.PrintCondition1 != 0)
                        {
                            // The extra 2 is applied after the override, so it stacks on either
                            // width. With ProductCodeDigit 10, conditions both 0 give 10 and
                            // PrintCondition1 alone gives 12. PrintCondition2 alone gives 13 and
                            // both give 15. Checking PrintCondition1 first would let the override
                            // throw the +2 away.
                            digit = digit + 2;
                        }

                        return digit;
                    // 商品名
                    // 商品名２
                    case HR200.SeikyuItemDetail.ProductName:
                    case HR200.SeikyuItemDetail.ProductName2:
                        // Both product-name fields share one return of 256, the largest fixed
                        // width in this method.
                        return 256;
                    // シリアルNO
                    case HR200.SeikyuItemDetail.SerialNumber:
                        return 36;
                    // 色
                    case HR200.SeikyuItemDetail.Color:
                        // Colour and size are the narrowest fixed detail items, 7 and 5
                        // characters.
                        return 7;
                    // サイズ
                    case HR200.SeikyuItemDetail.Size:
                        return 5;
                    // 入数
                    case HR200.SeikyuItemDetail.Irisuu:
                        return 20;
                    // 箱数
                    case HR200.SeikyuItemDetail.HakoSuu:
                        return 20;
                    // 数量
                    case HR200.SeikyuItemDetail.Amount:
                    case HR200.SeikyuItemDetail.TaniKubun1Amount:
                        // Stacked labels share one return, so plain quantity and unit-category-1
                        // quantity always get the same width. Giving them different widths means
                        // splitting the labels.
                        return 20;
                    // 単位(見出し)
                    case HR200.SeikyuItemDetail.Unit:
                    case HR200.SeikyuItemDetail.TaniKubun1Unit:
                        // Unit and unit-category-1 unit share the 4-character width.
                        return 4;
                    // 納品単価
                    // 仕切単価
                    case HR200.SeikyuItemDetail.UnitPrice:
                        return 20;
                    // 仕切金額
                    case HR200.SeikyuItemDetail.UriagePrice:
                        return 20;
                    // 販売単価
                    case HR200.SeikyuItemDetail.UnitPriceForSale:
                        return 20;
                    // 販売金額
                    case HR200.SeikyuItemDetail.PriceForSale:
                        return 20;
                    // 摘要
                    case HR200.SeikyuItemDetail.Remark:
                        return 20;
                    // 明細税額(消費税証明書)
                    case HR200.SeikyuItemDetail.MeisaiSotozei:
                        return 20;
                    // 明細内税額(消費税証明書)
                    case HR200.SeikyuItemDetail.MeisaiUchizei:
                        return 20;
                    // 売上摘要
                    case HR200.SeikyuItemDetail.UriageTekiyou:
                        // The sales memo gets 77, the same figure used as the widest base for the
                        // two name items below.
                        return 77;
                    // 伝票計
                    case HR200.SeikyuItemDetail.DenpyouTotal:
                        return 20;
                    // 伝票消費税額
                    case HR200.SeikyuItemDetail.DenpyouShouhizei:
                        return 20;
                    // 直送先名
                    case HR200.SeikyuItemDetail.TyokuName:
                        {
                            // The braces give this section its own scope. The product-code and
                            // delivery-destination sections have none and share the switch block's
                            // scope, which is why their locals carry distinct names.
                            int maxLenght = 0;
                            // The base width depends only on PrintCondition2. A value of 0 gives
                            // 77, 1 gives 40, and any other value, negatives included, gives 36.
                            if (item.PrintCondition2 == 0)
                            {
                                // 直送先括弧あり
                                maxLenght = 77;
                            }
                            else if (item.PrintCondition2 == 1)
                            {
                                // 直送先括弧なし
                                maxLenght = 40;
                            }
                            else
                            {
                                // 直送先括弧・得意先名表示なし
                                maxLenght = 36;
                            }

                            // Unlike the product-code case, these additions test for exactly 1, so
                            // a PrintCondition1 of 2 adds nothing.
                            if (item.PrintCondition1 == 1)
                            {
                                // コード表示あり
                                maxLenght += 8;
                            }

                            // The two additions are independent and both sit on top of the base.
                            // Example: PrintCondition2 1, PrintCondition1 1 and PrintCondition4 1
                            // give 40 + 8 + 7 = 55. The largest possible result is 77 + 8 + 7 =
                            // 92.
                            if (item.PrintCondition4 == 1)
                            {
                                // コード表示あり
                                maxLenght += 7;
                            }

                            return maxLenght;
                        }
                    // 商品符番.商品符番1
                    case HR200.SeikyuItemDetail.Product1:
                        // The three product numbering items and the three sales-category items
                        // each get 20.
                        return 20;
                    // 商品符番.商品符番2
                    case HR200.SeikyuItemDetail.Product2:
                        return 20;
                    // 商品符番.商品符番3
                    case HR200.SeikyuItemDetail.Product3:
                        return 20;
                    // 商品符番.売上区分1
                    case HR200.SeikyuItemDetail.Sales1:
                        return 20;
                    // 商品符番.売上区分2
                    case HR200.SeikyuItemDetail.Sales2:
                        return 20;
                    // 商品符番.売上区分3
                    case HR200.SeikyuItemDetail.Sales3:
                        return 20;
                    // 伝票連番
                    case HR200.SeikyuItemDetail.DenpyouNoSub:
                        // The slip serial is capped at 16, narrower than the 20 used for slip
                        // numbers.
                        return 16;
                    case HR200.SeikyuItemDetail.ProductCode2:
                        return 20;
                    case HR200.SeikyuItemDetail.ProductCode3:
                        return 20;
                    // 納入先名
                    case HR200.SeikyuItemDetail.NounyuName:
                        // Declared without braces, so this name must differ from every other local
                        // declared directly in the switch block.
                        int lNounyuName = 0;
                        // Same three-way base as the direct-ship name: 77, 40, or 36 for anything
                        // other than 0 and 1. Here only PrintCondition1 adds anything, and only 2
                        // instead of 8.
                        if (item.PrintCondition2 == 0)
                        {
                            // 納入先括弧あり
                            lNounyuName = 77;
                        }
                        else if (item.PrintCondition2 == 1)
                        {
                            // 納入先括弧なし
                            lNounyuName = 40;
                        }
                        else
                        {
                            // 納入先括弧・得意先名表示なし
                            lNounyuName = 36;
                        }

                        if (item.PrintCondition1 == 1)
                        {
                            // コード表示あり
                            lNounyuName += 2;
                        }
                        // Example: PrintCondition2 0 with PrintCondition1 1 gives 77 + 2 = 79.
                        // PrintCondition2 5 with PrintCondition1 0 gives 36.
                        return lNounyuName;
                    // 納入先計
                    case HR200.SeikyuItemDetail.NounyuTotal:
                        return 20;
                    // 合計
                    case HR200.SeikyuItemDetail.Total1:
                        // The four total items are all fixed at 20.
                        return 20;
                    case HR200.SeikyuItemDetail.Total2:
                        return 20;
                    case HR200.SeikyuItemDetail.Total3:
                        return 20;
                    case HR200.SeikyuItemDetail.Total4:
                        return 20;
                    // The tax rate is capped at 9, the unit category at 10 and the unit comment at
                    // 36.
                    case HR200.SeikyuItemDetail.Zeiritsu:
                        return 9;
                    case HR200.SeikyuItemDetail.TaniKubun:
                        return 10;
                    case HR200.SeikyuItemDetail.TaniComment:
                        return 36;
                    default:
                        // An unlisted detail value yields 0 instead of an exception, so callers
                        // must treat 0 as "no limit known" or as an empty width.
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（請求書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitSeikyuFixText(TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu item)
            {
                // Invoice fixed text ignores the item and always returns 36. The quotation and
                // delivery-note fixed-text helpers return the same figure.
                return 36;
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（見積書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            internal static int MaxDigitMitsumori(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
            {
                // The section is chosen from ItemType first. The item number is only read
                // afterwards, by a cast to the enum of the chosen section. An ItemType without a
                // case returns 0 without calling any helper.
                switch (item.ItemType)
                {
                    case HR300.MitsumoriItemType.Header:
                        return MaxDigitMitsumoriHeader(item);
                    case HR300.MitsumoriItemType.Detail:
                        return MaxDigitMitsumoriDetail(item);
                    case HR300.MitsumoriItemType.Total:
                        return MaxDigitMitsumoriTotal(item);
                    case HR300.MitsumoriItemType.FixText:
                        return MaxDigitMitsumoriFixText(item);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（見積書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitMitsumoriHeader(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR300.MitsumoriItemHeader headType = (HR300.MitsumoriItemHeader)item.GetItemRevNo();
                // Quotation header values map mostly to 30 for free-text fields and 40 for names
                // and the first address line. Only the lower-row name and the phone and fax
                // numbers depend on other settings.
                switch (headType)
                {
                    // 見積書NO
                    case HR300.MitsumoriItemHeader.MitsumoriNo:
                        return 20;
                    // 得意先名１
                    case HR300.MitsumoriItemHeader.TokuName1:
                        // The upper-row customer name allows 40. Its lower row below derives its
                        // width from the item before it.
                        return 40;
                    // 得意先名１（下段）
                    case HR300.MitsumoriItemHeader.TokuName1Bottom:
                        {
                            // Finds the item before this one through GetPrevious, passing this
                            // item's own RevNo.
                            FormatItemTextBase before = item.GetPrevious(item.RevNo);

                            // With no previous item the result is 40, the upper row's width.
                            // Otherwise it is the previous item's Digit minus its PrintCondition2
                            // plus 1. Example: Digit 40 with PrintCondition2 25 gives 40 - 25 + 1
                            // = 16.
                            if (before == null)
                            {
                                return 40;
                            }
                            else
                            {
                                // ２行表示　最大桁数は下段の文字数により変わる
                                return before.Digit - before.PrintCondition2 + 1;
                            }
                        }
                        // 得意先名２
                    case HR300.MitsumoriItemHeader.TokuName2:
                        return 36;
                    // 得意先郵便番号
                    case HR300.MitsumoriItemHeader.TokuZip:
                        return 8;
                    // 得意先住所１
                    case HR300.MitsumoriItemHeader.TokuAddress1:
                        // The first address line allows 40 and the second 36, the same split as
                        // customer name 1 and 2.
                        return 40;
                    // 得意先住所２
                    case HR300.MitsumoriItemHeader.TokuAddress2:
                        return 36;
                    // 得意先電話番号
                    case HR300.MitsumoriItemHeader.TokuTel:
                        // The phone width is 13 only when PrintCondition1 is exactly 0. Every
                        // other value, negatives included, widens it to 17.
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }
                        return 17;
                    // 得意先ＦＡＸ
                    case HR300.MitsumoriItemHeader.TokuFax:
                        // The fax number uses the same 13/17 rule as the phone number above.
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }
                        return 17;
                    // 得意先先方担当者
                    case HR300.MitsumoriItemHeader.TokuSenpou:
                        // Contact person, department, staff name and the six memo fields each take
                        // 30.
                        return 30;
                    // 部署名
                    case HR300.MitsumoriItemHeader.BuName:
                        return 30;
                    // 担当者名
                    case HR300.MitsumoriItemHeader.TantouName:
                        return 30;
                    // 摘要紹介者
                    case HR300.MitsumoriItemHeader.TekiShoukaisya:
                        return 30;
                    // 摘要納入希望日
                    case HR300.MitsumoriItemHeader.TekiNounyuuKijitsu:
                        return 30;
                    // 摘要納入場所
                    case HR300.MitsumoriItemHeader.TekiNounyuuBasyo:
                        return 30;
                    // 摘要支払方法
                    case HR300.MitsumoriItemHeader.TekiShiharaiHouhou:
                        return 30;
                    // 摘要有効期限
                    case HR300.MitsumoriItemHeader.TekiYuukouKigen:
                        return 30;
                    // 摘要ご要件
                    case HR300.MitsumoriItemHeader.TekiYouken:
                        return 30;
                    // 見積計（見積金額）
                    case HR300.MitsumoriItemHeader.MitsumoriPriceTotal:
                        return 20;
                    // 伝票連番
                    case HR300.MitsumoriItemHeader.MitsumoriNoSub:
                        // The slip serial and project code share 16, while the project name gets
                        // 40.
                        return 16;
                    // プロジェクトコード
                    case HR300.MitsumoriItemHeader.ProjectCode:
                        return 16;
                    // プロジェクト名称
                    case HR300.MitsumoriItemHeader.ProjectName:
                        return 40;
                    // 得意先企業コード１
                    case HR300.MitsumoriItemHeader.TokuisakiKigyoCode1:
                    // 得意先企業コード２
                    case HR300.MitsumoriItemHeader.TokuisakiKigyoCode2:
                        // Both customer company codes share a width of 20 through stacked labels.
                        return 20;
                    // 得意先法人番号
                    case HR300.MitsumoriItemHeader.TokuisakiHojinBango:
                        // The customer corporate number is capped at 13.
                        return 13;
                    // ヘッダーコメント
                    case HR300.MitsumoriItemHeader.Comment:            // コメント
                        // The header comment takes 256, the largest header width.
                        return 256;
                    default:
                        // Unlisted header values give 0.
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（見積書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitMitsumoriDetail(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR300.MitsumoriItemDetail detailType = (HR300.MitsumoriItemDetail)item.GetItemRevNo();
                // Quotation detail values use fixed widths except the product code and the three
                // lower-row items. Those derive their width from settings or from the previous
                // item.
                switch (detailType)
                {
                    // 明細NO
                    case HR300.MitsumoriItemDetail.DetailNo:
                        return 20;
                    // 商品コード
                    case HR300.MitsumoriItemDetail.ProductCode:
                        // Same product-code rule as the invoice detail: the configured width,
                        // replaced by 13 when PrintCondition2 is non-zero, then plus 2 when
                        // PrintCondition1 is non-zero.
                        int code = item.BaseSetting.ProductCodeDigit;
                        // コード表示ありの場合
                        if (
                            item.PrintCondition2 != 0
                            )
                        {
                            code = 13;
                        }

                        // *の場合はプラス2
                        if (item.PrintCondition1 != 0)
                        {
                            // Example: ProductCodeDigit 8 with PrintCondition1 3 and
                            // PrintCondition2 0 gives 10, because any non-zero PrintCondition1
                            // counts here.
                            code = code + 2;
                        }
                        return code;

                    // 商品名
                    case HR300.MitsumoriItemDetail.ProductName:
                    // 商品名２
                    case HR300.MitsumoriItemDetail.ProductName2:
                        // Upper-row product name and product name 2 both allow 256.
                        return 256;

                    // 商品名（下段）
                    case HR300.MitsumoriItemDetail.ProductNameBottom:
                    // 商品名２（下段）
                    case HR300.MitsumoriItemDetail.ProductName2Bottom:
                        {
                            // Both product-name lower rows share this braced section. Here the
                            // lower row copies the previous item's Digit unchanged, with no
                            // PrintCondition2 adjustment, unlike the header's lower-row customer
                            // name.
                            FormatItemTextBase before = item.GetPrevious(item.RevNo);

                            // Without a previous item the fallback is 256, the upper-row
                            // product-name width. Example: a previous item with Digit 60 gives 60.
                            if (before == null)
                            {
                                return 256;
                            }
                            else
                            {
                                // ２行表示　最大桁数は下段の文字数により変わる
                                return before.Digit;
                            }
                        }

                    // シリアルNO
                    case HR300.MitsumoriItemDetail.SerialNumber:
                        return 36;

                    // シリアル/入番(下段)
                    case HR300.MitsumoriItemDetail.SerialNumberBottom:
                        {
                            // The serial lower row also copies the previous item's Digit, falling
                            // back to 36, the serial number's own width. The braces let it reuse
                            // the local name before.
                            FormatItemTextBase before = item.GetPrevious(item.RevNo);

                            if (before == null)
                            {
                                return 36;
                            }
                            else
                            {
                                // ２行表示　最大桁数は下段の文字数により変わる
                                return before.Digit;
                            }
                        }

                    // 色
                    case HR300.MitsumoriItemDetail.Color:
                        // Colour, size, pack quantity, box count, quantity and unit match the
                        // invoice detail widths of 7, 5, 20, 20, 20 and 4.
                        return 7;
                    // サイズ
                    case HR300.MitsumoriItemDetail.Size:
                        return 5;
                    // 入数
                    case HR300.MitsumoriItemDetail.Irisuu:
                        return 20;
                    // 箱数
                    case HR300.MitsumoriItemDetail.HakoSuu:
                        return 20;
                    // 数量
                    case HR300.MitsumoriItemDetail.Amount:
                    case HR300.MitsumoriItemDetail.TaniKubun1Amount:
                        return 20;
                    // 単位(見出し)
                    case HR300.MitsumoriItemDetail.Unit:
                    case HR300.MitsumoriItemDetail.TaniKubun1Unit:
                        return 4;
                    // 納品単価
                    case HR300.MitsumoriItemDetail.UnitPrice:
                        return 20;
                    // 金額
                    case HR300.MitsumoriItemDetail.Price:
                        // All price, cost, sales and margin amounts below take 20.
                        return 20;
                    // 原価
                    case HR300.MitsumoriItemDetail.CostUnitPrice:
                        return 20;
                    // 販売単価
                    case HR300.MitsumoriItemDetail.UnitPriceForSale:
                        return 20;
                    // 販売金額
                    case HR300.MitsumoriItemDetail.PriceForSale:
                        return 20;
                    // 原価金額
                    case HR300.MitsumoriItemDetail.CostPrice:
                        return 20;
                    // 標準売価
                    case HR300.MitsumoriItemDetail.StandardUnitPrice:
                        return 20;
                    // 標準売価金額
                    case HR300.MitsumoriItemDetail.StandardPrice:
                        return 20;
                    // 営業総利益
                    case HR300.MitsumoriItemDetail.GrossMargin:
                        return 20;
                    // 粗利率
                    case HR300.MitsumoriItemDetail.MarginRate:
                        // The margin rate is capped at 6, much narrower than the amount fields.
                        return 6;
                    // 摘要
                    case HR300.MitsumoriItemDetail.Remark:
                        return 20;
                    // 明細税額
                    case HR300.MitsumoriItemDetail.MeisaiSotozei:
                        return 20;
                    // 明細内税額
                    case HR300.MitsumoriItemDetail.MeisaiUchizei:
                        return 20;
                    // 倉庫名
                    case HR300.MitsumoriItemDetail.WarehouseName:
                        // The warehouse name allows 30.
                        return 30;
                    // 商品符番.商品符番1
                    case HR300.MitsumoriItemDetail.Product1:
                        return 20;
                    // 商品符番.商品符番2
                    case HR300.MitsumoriItemDetail.Product2:
                        return 20;
                    // 商品符番.商品符番3
                    case HR300.MitsumoriItemDetail.Product3:
                        return 20;
                    // 商品符番.売上区分1
                    case HR300.MitsumoriItemDetail.Sales1:
                        return 20;
                    // 商品符番.売上区分2
                    case HR300.MitsumoriItemDetail.Sales2:
                        return 20;
                    // 商品符番.売上区分3
                    case HR300.MitsumoriItemDetail.Sales3:
                        return 20;
                    case HR300.MitsumoriItemDetail.ProductCode2:
                        return 20;
                    case HR300.MitsumoriItemDetail.ProductCode3:
                        return 20;
                    // 明細.税率
                    case HR300.MitsumoriItemDetail.Zeiritsu:
                    // 明細.原価税率
                    case HR300.MitsumoriItemDetail.CostZeiritsu:
                        // The sales tax rate and the cost tax rate share a width of 9.
                        return 9;
                    case HR300.MitsumoriItemDetail.TaniKubun:
                        return 10;
                    case HR300.MitsumoriItemDetail.TaniComment:
                        return 36;
                    default:
                        // Unlisted detail values give 0.
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（見積書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitMitsumoriTotal(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR300.MitsumoriItemTotal footType = (HR300.MitsumoriItemTotal)item.GetItemRevNo();
                // Every quotation total item is fixed: 20 for counts, amounts and numbering, and 6
                // for the overall margin rate. Anything unlisted gives 0.
                switch (footType)
                {
                    // 箱数
                    case HR300.MitsumoriItemTotal.Hakosuu:
                        return 20;
                    // 数量
                    case HR300.MitsumoriItemTotal.Amount:
                    case HR300.MitsumoriItemTotal.TaniKubun1Amount:
                        return 20;
                    // 見積パス額（＝税抜計）
                    case HR300.MitsumoriItemTotal.Price:
                        return 20;
                    // 外税額
                    case HR300.MitsumoriItemTotal.Sotozei:
                        return 20;
                    // 税込計
                    case HR300.MitsumoriItemTotal.Zeikomi:
                        return 20;
                    // 内税額
                    case HR300.MitsumoriItemTotal.Uchizei:
                        return 20;
                    // 原価
                    case HR300.MitsumoriItemTotal.Cost:
                        return 20;
                    // 販売金額
                    case HR300.MitsumoriItemTotal.PriceForSale:
                        return 20;
                    // 標準売価金額
                    case HR300.MitsumoriItemTotal.StandardPrice:
                        return 20;
                    // 営業総利益
                    case HR300.MitsumoriItemTotal.GrossMargin:
                        return 20;
                    // 全体粗利率
                    case HR300.MitsumoriItemTotal.TotalMarginRate:
                        // The overall margin rate mirrors the detail margin rate's 6.
                        return 6;
                    // 商品符番.商品符番1
                    case HR300.MitsumoriItemTotal.Product1:
                        return 20;
                    // 商品符番.商品符番2
                    case HR300.MitsumoriItemTotal.Product2:
                        return 20;
                    // 商品符番.商品符番3
                    case HR300.MitsumoriItemTotal.Product3:
                        return 20;
                    // 商品符番.売上区分1
                    case HR300.MitsumoriItemTotal.Sales1:
                        return 20;
                    // 商品符番.売上区分2
                    case HR300.MitsumoriItemTotal.Sales2:
                        return 20;
                    // 商品符番.売上区分3
                    case HR300.MitsumoriItemTotal.Sales3:
                        return 20;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（見積書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitMitsumoriFixText(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
            {
                // Quotation fixed text always allows 36, whatever the item holds.
                return 36;
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（納品書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            internal static int MaxDigitOkuri(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
            {
                // Delivery-note routing covers header, detail and fixed text. Any other ItemType
                // value returns 0.
                switch (item.ItemType)
                {
                    case HR400.OkuriItemType.Header:
                        return MaxDigitOkuriHeader(item);
                    case HR400.OkuriItemType.Detail:
                        return MaxDigitOkuriDetail(item);
                    case HR400.OkuriItemType.FixText:
                        return MaxDigitOkuriFixText(item);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（納品書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitOkuriHeader(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR400.OkuriItemHeader headType = (HR400.OkuriItemHeader)item.GetItemRevNo();
                // The delivery-note header enum mixes addresses, contacts, line-item fields and
                // totals. Product fields therefore appear here as well as in the detail helper,
                // and the product-code rule differs between the two.
                switch (headType)
                {
                    // 自社郵便番号
                    case HR400.OkuriItemHeader.TokuZip:
                        // The postal code has three outcomes: PrintCondition1 0 gives 8, 1 gives
                        // 3, and any other value gives 4.
                        if (item.PrintCondition1 == 0)
                        {
                            return 8;
                        }
                        else if (item.PrintCondition1 == 1)
                        {
                            // 半角英字、半角数字、記号表示
                            return 3;
                        }
                        return 4;
                    // 自社住所１
                    case HR400.OkuriItemHeader.TokuAddress1:
                        // The upper-row address allows 40. Its lower row below derives its width
                        // from the previous item.
                        return 40;
                    // This section has no braces, so each lower-row local in this switch has its
                    // own name. The rule matches the quotation's lower-row customer name: the
                    // previous item's Digit minus its PrintCondition2 plus 1, or 40 when there is
                    // none.
                    case HR400.OkuriItemHeader.TokuAddress1Bottom:
                        // 前の印刷項目を取得
                        FormatItemTextBase okuriTokuAddress1Before = item.GetPrevious(item.RevNo);

                        // Example: a previous item with Digit 40 and PrintCondition2 21 gives 40 -
                        // 21 + 1 = 20.
                        if (okuriTokuAddress1Before == null)
                        {
                            return 40;
                        }
                        else
                        {
                            // ２行表示　最大桁数は下段の文字数により変わる
                            return okuriTokuAddress1Before.Digit - okuriTokuAddress1Before.PrintCondition2 + 1;
                        }
                    // 自社住所２
                    case HR400.OkuriItemHeader.TokuAddress2:
                        return 36;
                    // 自社名１
                    case HR400.OkuriItemHeader.TokuName1:
                        return 40;
                    // The lower-row company name uses the same formula and 40 fallback as the
                    // lower-row address above.
                    case HR400.OkuriItemHeader.TokuName1Bottom:
                        // 前の印刷項目を取得
                        FormatItemTextBase okuriTokuName1Before = item.GetPrevious(item.RevNo);

                        if (okuriTokuName1Before == null)
                        {
                            return 40;
                        }
                        else
                        {
                            // ２行表示　最大桁数は下段の文字数により変わる
                            return okuriTokuName1Before.Digit - okuriTokuName1Before.PrintCondition2 + 1;
                        }
                    // 自社名２
                    case HR400.OkuriItemHeader.TokuName2:
                        return 36;
                    // 自社専用欄
                    case HR400.OkuriItemHeader.TokuSenpou:
                        return 30;
                    // 自社TEL
                    case HR400.OkuriItemHeader.TokuTel:
                        // Phone and fax each give 13 when PrintCondition1 is exactly 0 and 17
                        // otherwise.
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }
                        return 17;
                    // 自社FAX
                    case HR400.OkuriItemHeader.TokuFax:
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }
                        return 17;
                    // 直送作郵便番号
                    case HR400.OkuriItemHeader.TyokusouZip:
                        // The direct-ship postal code repeats the 8/3/4 rule of the own-company
                        // postal code.
                        if (item.PrintCondition1 == 0)
                        {
                            return 8;
                        }
                        else if (item.PrintCondition1 == 1)
                        {
                            // 半角英字、半角数字、記号表示
                            return 3;
                        }
                        return 4;
                    // 直送作住所１
                    case HR400.OkuriItemHeader.TyokusouAddress1:
                        return 40;
                    // The lower rows of the direct-ship address and name reuse the Digit -
                    // PrintCondition2 + 1 rule with a 40 fallback.
                    case HR400.OkuriItemHeader.TyokusouAddress1Bottom:
                        // 前の印刷項目を取得
                        FormatItemTextBase okuriTyokusouAddress1Before = item.GetPrevious(item.RevNo);

                        if (okuriTyokusouAddress1Before == null)
                        {
                            return 40;
                        }
                        else
                        {
                            // ２行表示　最大桁数は下段の文字数により変わる
                            return okuriTyokusouAddress1Before.Digit - okuriTyokusouAddress1Before.PrintCondition2 + 1;
                        }
                    // 直送作住所２
                    case HR400.OkuriItemHeader.TyokusouAddress2:
                        return 36;
                    // 直送作名１
                    case HR400.OkuriItemHeader.TyokusouName1:
                        return 40;
                    case HR400.OkuriItemHeader.TyokusouName1Bottom:
                        // 前の印刷項目を取得
                        FormatItemTextBase okuriTyokusouName1Before = item.GetPrevious(item.RevNo);

                        if (okuriTyokusouName1Before == null)
                        {
                            return 40;
                        }
                        else
                        {
                            // ２行表示　最大桁数は下段の文字数により変わる
                            return okuriTyokusouName1Before.Digit - okuriTyokusouName1Before.PrintCondition2 + 1;
                        }
                    // 直送作名２
                    case HR400.OkuriItemHeader.TyokusouName2:
                        return 36;
                    // 直送作TEL
                    case HR400.OkuriItemHeader.TyokusouTel:
                        // Direct-ship phone and fax use the same 13/17 choice on PrintCondition1.
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }
                        return 17;
                    // 直送作FAX
                    case HR400.OkuriItemHeader.TyokusouFax:
                        if (item.PrintCondition1 == 0)
                        {
                            return 13;
                        }

                        return 17;
                    // 部門名
                    case HR400.OkuriItemHeader.BuName:
                        return 30;
                    // 担当者名
                    case HR400.OkuriItemHeader.TantouName:
                        return 30;
                    // 摘要
                    case HR400.OkuriItemHeader.Tekiyou:
                        return 30;
                    // 商品コード
                    case HR400.OkuriItemHeader.ProductCode:
                        // The header product code differs from the detail ones. Any non-zero
                        // PrintCondition1 gives a flat 13 with no +2, and PrintCondition2 is not
                        // consulted.
                        if (item.PrintCondition1 != 0)
                        {
                            // ハイフン含むコード
                            return 13;
                        }
                        else
                        {
                            // With PrintCondition1 at 0, the configured product-code width is
                            // returned unchanged.
                            return item.BaseSetting.ProductCodeDigit;
                        }
                    // 商品名
                    // 商品名２
                    case HR400.OkuriItemHeader.ProductName:
                    case HR400.OkuriItemHeader.ProductName2:
                        // Product name and product name 2 share 256, as in the other forms.
                        return 256;
                    // シリアルNO
                    case HR400.OkuriItemHeader.SerialNumber:
                        return 36;
                    // 色
                    case HR400.OkuriItemHeader.Color:
                        return 7;
                    // サイズ
                    case HR400.OkuriItemHeader.Size:
                        return 5;
                    // 入数
                    case HR400.OkuriItemHeader.Irisuu:
                        return 20;
                    // 箱数
                    case HR400.OkuriItemHeader.HakoSuu:
                        return 20;
                    // 数量
                    case HR400.OkuriItemHeader.Amount:
                    case HR400.OkuriItemHeader.TaniKubun1Amount:
                        return 20;
                    // 単位(見出し)
                    case HR400.OkuriItemHeader.Unit:
                    case HR400.OkuriItemHeader.TaniKubun1Unit:
                        return 4;
                    // 摘要
                    case HR400.OkuriItemHeader.Remark:
                        return 20;
                    // 数量合計
                    case HR400.OkuriItemHeader.AmountTotal:
                    // Quantity total and unit-category-1 quantity total share one return of 20.
                    case HR400.OkuriItemHeader.TaniKubun1AmountTotal:
                        return 20;
                    // 出荷伝票計
                    case HR400.OkuriItemHeader.DenpyouTotal:
                        return 20;
                    // 出荷金額計
                    case HR400.OkuriItemHeader.SalesTotal:
                        return 20;
                    // 出荷外税額計
                    case HR400.OkuriItemHeader.SotozeiTotal:
                        return 20;
                    // 小口
                    case HR400.OkuriItemHeader.Koguchi:
                        // The parcel count allows only 3 characters.
                        return 3;
                    // 記事
                    case HR400.OkuriItemHeader.Kiji:
                        return 40;
                    case HR400.OkuriItemHeader.ProductCode2:
                        return 20;
                    case HR400.OkuriItemHeader.ProductCode3:
                        return 20;
                    // All four company code items share 20, and the two corporate number items
                    // below share 13.
                    case HR400.OkuriItemHeader.TokuisakiKigyoCode1:
                    case HR400.OkuriItemHeader.TokuisakiKigyoCode2:
                    case HR400.OkuriItemHeader.ChokusosakiKigyoCode1:
                    case HR400.OkuriItemHeader.ChokusosakiKigyoCode2:
                        return 20;
                    case HR400.OkuriItemHeader.TokuisakiHojinBango:
                    case HR400.OkuriItemHeader.ChokusosakiHojinBango:
                        return 13;
                    case HR400.OkuriItemHeader.TaniKubun:
                        return 10;
                    case HR400.OkuriItemHeader.TaniComment:
                        return 36;
                    default:
                        // Unlisted header values give 0.
                        return 0;
                }

            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（納品書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitOkuriDetail(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
            {
                // 印刷項目のタイプにより、最大文字数を分ける
                HR400.OkuriItemDetail detailType = (HR400.OkuriItemDetail)item.GetItemRevNo();
                // Delivery-note detail has only fixed widths except the product code.
                switch (detailType)
                {
                    // 商品コード
                    case HR400.OkuriItemDetail.ProductCode:
                        // Same rule as the invoice and quotation detail, and unlike the header
                        // case above. Example: ProductCodeDigit 6, PrintCondition2 0 and
                        // PrintCondition1 1 give 8. PrintCondition2 2 with PrintCondition1 1 gives
                        // 13 + 2 = 15.
                        int detailProductCode = item.BaseSetting.ProductCodeDigit;

                        // コード表示ありの場合
                        if (
                            item.PrintCondition2 != 0
                            )
                        {
                            detailProductCode = 13;
                        }

                        // *の場合はプラス2
                        if (item.PrintCondition1 != 0)
                        {
                            detailProductCode = detailProductCode + 2;
                        }
                        return detailProductCode;
                    // 商品名
                    // 商品名２
                    case HR400.OkuriItemDetail.ProductName:
                    case HR400.OkuriItemDetail.ProductName2:
                        return 256;
                    // シリアルNO
                    case HR400.OkuriItemDetail.SerialNumber:
                        return 36;
                    // 色
                    case HR400.OkuriItemDetail.Color:
                        return 7;
                    // サイズ
                    case HR400.OkuriItemDetail.Size:
                        return 5;
                    // 入数
                    case HR400.OkuriItemDetail.Irisuu:
                        return 20;
                    // 箱数
                    case HR400.OkuriItemDetail.Hakosuu:
                        return 20;
                    // 数量
                    case HR400.OkuriItemDetail.Amount:
                    case HR400.OkuriItemDetail.TaniKubun1Amount:
                        return 20;
                    // 単位(見出し)
                    case HR400.OkuriItemDetail.Unit:
                    case HR400.OkuriItemDetail.TaniKubun1Unit:
                        // Unit and unit-category-1 unit share 4 characters.
                        return 4;
                    // 摘要
                    case HR400.OkuriItemDetail.Remark:
                        return 20;
                    case HR400.OkuriItemDetail.ProductCode2:
                        return 20;
                    case HR400.OkuriItemDetail.ProductCode3:
                        return 20;
                    case HR400.OkuriItemDetail.TaniKubun:
                        return 10;
                    case HR400.OkuriItemDetail.TaniComment:
                        return 36;
                    default:
                        // Unlisted detail values give 0.
                        return 0;
                }

            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            private static int MaxDigitOkuriFixText(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri item)
            {
                // Delivery-note fixed text always allows 36.
                return 36;
            }

            /// <summary>
            /// フォーマット印刷項目文字列印刷項目の最大文字数を取得する（受注書）
            /// </summary>
            /// <param name="item">フォーマット印刷項目文字列印刷項目</param>
            /// <returns>フォーマット印刷項目文字列印刷項目の最大文字数</returns>
            internal static int MaxDigitJutyu(TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu item)
            {
                // Order-form routing has a Total branch, like the quotation. Each branch passes
                // the item on unchanged, and an unrecognised ItemType gives 0.
                switch (item.ItemType)
                {
                    case HR500.JutyuItemType.Header:
                        return MaxDigitJutyuHeader(item);
                    case HR500.JutyuItemType.Detail:
                        return MaxDigitJutyuDetail(item);
                    case HR500.JutyuItemType.Total:
                        return MaxDigitJutyuTotal(item);
                    case HR500.JutyuItemType.FixText:
                        return MaxDigitJutyuFixText(item);
                    default:
                        return 0;
                }

            }
        }
        #endregion
    }
}

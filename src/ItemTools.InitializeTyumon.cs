/*
 * Assigns each 発注書 (SR100) format element its starting position and width. InitParameterTyumon
 * reads the element's ItemType and hands it to one of four section methods. Each section method
 * casts item.GetItemRevNo() to that section's enum and calls the inherited SetInitialData, with
 * fixed numbers or with a digit count from item.BaseSetting. The …Bottom elements take their width
 * from the element that GetPrevious returns, so they depend on the values that element holds at
 * that moment. An ItemType or number that no case names leaves the item unchanged.
 */
namespace TORMETO.Kon.Client.Format
{
    static partial class ItemTools
    {
        /// <summary>
        /// フォーマット要素（発注書）初期化行為クラス
        /// </summary>
        internal partial class Initialize
        {
            /// <summary>
            /// 発注書フォーマット初期化処理行為クラス
            /// </summary>
            private class Tyumon : InitCore
            {
                /// <summary>
                /// 発注書のフォーマット要素別の初期化処理を分岐
                /// </summary>
                /// <param name="item">発注書フォーマット要素</param>
                internal static void InitParameterTyumon(SR100.FormatItemTextTyumon item)
                {
                    // Routing depends only on ItemType; each branch then reads GetItemRevNo itself
                    // and casts it to its own enum. An ItemType outside these four cases matches
                    // nothing, and the method returns without touching the item.
                    switch (item.ItemType)
                    {
                        case SR100.TyumonItemType.Header:
                            InitParameterTyumonHeader(item);
                            break;
                        case SR100.TyumonItemType.Detail:
                            InitParameterTyumonDetail(item);
                            break;
                        case SR100.TyumonItemType.Total:
                            InitParameterTyumonTotal(item);
                            break;
                        case SR100.TyumonItemType.FixText:
                            InitParameterTyumonFixText(item);
                            break;
                    }
                }

                /// <summary>
                /// 発注書「ヘッダー部」の初期化
                /// </summary>
                private static void InitParameterTyumonHeader(SR100.FormatItemTextTyumon item)
                {
                    // C# allows this cast for any integer, so a number with no named
                    // TyumonItemHeader member reaches no case and the item keeps its current
                    // values. The first call's comments label the five values row index, digits,
                    // print flag, print column and line break. Two-value calls leave the later
                    // values to SetInitialData's own defaults or overload.
                    switch ((SR100.TyumonItemHeader)item.GetItemRevNo())
                    {
                        // The three 発注日 parts share row 7 and width 2. They differ only in the
                        // fourth value, labelled 印刷列NO, which is 3, 4 and 5 in turn.
                        case SR100.TyumonItemHeader.Hattyuubi1:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 3     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR100.TyumonItemHeader.Hattyuubi2:
                            SetInitialData(item
                                , 7
                                , 2
                                , 0
                                , 4
                                , 0
                            );
                            break;
                        case SR100.TyumonItemHeader.Hattyuubi3:
                            SetInitialData(item
                                , 7
                                , 2
                                , 0
                                , 5
                                , 0
                            );
                            break;
                        // LastOrderSlipNo and OrderNo both get row 0 and width 6. SlipNoPage also
                        // sits at row 0.
                        case SR100.TyumonItemHeader.LastOrderSlipNo:
                            SetInitialData(item
                                , 0
                                , 6
                            );
                            break;
                        // SlipNoPage is the only element in this method given a nonzero fifth
                        // value (1, labelled 改行). Its width of 3 comes from the second value.
                        case SR100.TyumonItemHeader.SlipNoPage:
                            SetInitialData(item
                                , 0
                                , 3     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 0     /* 印刷列NO */
                                , 1     /* 改行 */
                            );
                            break;
                        // The width is not a literal: it is read from
                        // item.BaseSetting.ShiiresakiCodeDigit when this runs, so a different
                        // configured code length gives a different starting width. BuCode,
                        // TantouCode and TyokuCode follow the same pattern, each with its own
                        // digit setting.
                        case SR100.TyumonItemHeader.HattyuuCode:
                            SetInitialData(item
                                , 6
                                , item.BaseSetting.ShiiresakiCodeDigit
                            );
                            break;
                        // HattyuuName1 passes 40 and 20 as its second and fourth values. The
                        // HattyuuName1Bottom case next builds its width from the Digit and
                        // PrintCondition2 of the element GetPrevious returns.
                        case SR100.TyumonItemHeader.HattyuuName1:
                            SetInitialData(item
                                , 6
                                , 40
                                , 0
                                , 20
                                , 0
                            );
                            break;
                        // The width is Digit - PrintCondition2 + 1 of the previous element. For
                        // example, Digit 40 with PrintCondition2 20 gives 40 - 20 + 1 = 21, and
                        // Digit 36 with 18 gives 19. If PrintCondition2 is 0, the result is Digit
                        // + 1. Both numbers are read at the moment of the call, so if that element
                        // has not been initialized yet, whatever it holds then is used.
                        case SR100.TyumonItemHeader.HattyuuName1Bottom:
                            // GetPrevious is given this item's own RevNo. The element it returns
                            // supplies both numbers used in the width below.
                            var previous10 = item.GetPrevious(item.RevNo);
                            SetInitialData(item
                                , 6
                                , previous10.Digit - previous10.PrintCondition2 + 1
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuName2:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuZip:
                            SetInitialData(item
                                , 6
                                , 8
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuAddress1:
                            SetInitialData(item
                                , 6
                                , 40
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuAddress2:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuTel:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuFax:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuSenpou:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemHeader.HattyuuKeisyou:
                            SetInitialData(item
                                , 6
                                , 6
                            );
                            break;
                        // Within this header, only BuCode and TantouCode use row 11. Both are
                        // sized from item.BaseSetting, through BumonCodeDigit and
                        // TantousyaCodeDigit respectively.
                        case SR100.TyumonItemHeader.BuCode:
                            SetInitialData(item
                                , 11
                                , item.BaseSetting.BumonCodeDigit
                            );
                            break;
                        case SR100.TyumonItemHeader.BuName:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemHeader.TantouCode:
                            SetInitialData(item
                                , 11
                                , item.BaseSetting.TantousyaCodeDigit
                            );
                            break;
                        case SR100.TyumonItemHeader.TantouName:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemHeader.Tekiyou:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemHeader.Title:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                        case SR100.TyumonItemHeader.OrderNo:
                            SetInitialData(item
                                , 0
                                , 6
                            );
                            break;
                        // 納期 repeats the 発注日 layout value for value: row 7, width 2, and fourth
                        // values 3, 4 and 5 for the three parts.
                        case SR100.TyumonItemHeader.Nouki1:
                            SetInitialData(item
                                , 7
                                , 2
                                , 0
                                , 3
                                , 0
                            );
                            break;
                        case SR100.TyumonItemHeader.Nouki2:
                            SetInitialData(item
                                , 7
                                , 2
                                , 0
                                , 4
                                , 0
                            );
                            break;
                        case SR100.TyumonItemHeader.Nouki3:
                            SetInitialData(item
                                , 7
                                , 2
                                , 0
                                , 5
                                , 0
                            );
                            break;
                        // The width follows item.BaseSetting.TyokusousakiCodeDigit, in the same
                        // way as HattyuuCode follows ShiiresakiCodeDigit.
                        case SR100.TyumonItemHeader.TyokuCode:
                            SetInitialData(item
                                , 6
                                , item.BaseSetting.TyokusousakiCodeDigit
                            );
                            break;
                        // The Tyoku group mirrors the Hattyuu group value for value. TyokuName1
                        // gets 40 and 20 as its second and fourth values, and TyokuName1Bottom
                        // then derives its width from the element before it.
                        case SR100.TyumonItemHeader.TyokuName1:
                            SetInitialData(item
                                , 6
                                , 40
                                , 0
                                , 20
                                , 0
                            );
                            break;
                        // This uses the same formula as HattyuuName1Bottom: the previous element's
                        // Digit - PrintCondition2 + 1. For example, when that element holds 40 and
                        // 20, the width is 21.
                        case SR100.TyumonItemHeader.TyokuName1Bottom:
                            var previous30 = item.GetPrevious(item.RevNo);
                            SetInitialData(item
                                , 6
                                , previous30.Digit - previous30.PrintCondition2 + 1
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuName2:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuZip:
                            SetInitialData(item
                                , 6
                                , 8
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuAddress1:
                            SetInitialData(item
                                , 6
                                , 40
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuAddress2:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuTel:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuFax:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuSenpou:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemHeader.TyokuKeisyou:
                            SetInitialData(item
                                , 6
                                , 6
                            );
                            break;
                        case SR100.TyumonItemHeader.OrderNoSub:
                            SetInitialData(item
                                , 6
                                , 16
                            );
                            break;
                        case SR100.TyumonItemHeader.ProjectCode:
                            SetInitialData(item
                                , 6
                                , 16
                            );
                            break;
                        case SR100.TyumonItemHeader.ProjectName:
                            SetInitialData(item
                                , 6
                                , 40
                            );
                            break;
                        // Four enum members fall through to one body, so all four get row 6 and
                        // width 20. Giving any one of them a different layout means moving it into
                        // its own case.
                        case SR100.TyumonItemHeader.HachusakiKigyoCode1:
                        case SR100.TyumonItemHeader.HachusakiKigyoCode2:
                        case SR100.TyumonItemHeader.ChokusosakiKigyoCode1:
                        case SR100.TyumonItemHeader.ChokusosakiKigyoCode2:
                            SetInitialData(item
                                , 6
                                , 20
                            );
                            break;
                        // Both HojinBango members share one body with width 13, the same width
                        // HattyuuTel, HattyuuFax and the Tyoku phone fields get.
                        case SR100.TyumonItemHeader.HachusakiHojinBango:
                        case SR100.TyumonItemHeader.ChokusosakiHojinBango:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        // ZeiUchiwake is the only call in this method that passes a nonzero third
                        // value (2); every other five-value call here passes 0 in that position.
                        case SR100.TyumonItemHeader.ZeiUchiwake:
                            SetInitialData(item
                                , 6
                                , 36
                                , 2
                                , 0
                                , 0
                            );
                            break;
                    }
                }

                /// <summary>
                /// 発注書「明細」の初期化
                /// </summary>
                private static void InitParameterTyumonDetail(SR100.FormatItemTextTyumon item)
                {
                    // Detail numbers are cast to TyumonItemDetail; as in the header, a number no
                    // case names leaves the item as it was. A few cases also assign properties
                    // after SetInitialData, and those assignments override whatever the shared
                    // call left in them.
                    switch ((SR100.TyumonItemDetail)item.GetItemRevNo())
                    {
                        case SR100.TyumonItemDetail.OrderNo:
                            SetInitialData(item
                                , 0
                                , 6
                            );
                            break;
                        // The width is read from item.BaseSetting.ProductCodeDigit, so it follows
                        // the configured product code length.
                        case SR100.TyumonItemDetail.ProductCode:
                            SetInitialData(item
                                , 6
                                , item.BaseSetting.ProductCodeDigit
                            );
                            break;
                        // ProductName and ProductName2 share row 6, width 36 and fourth value 18.
                        // Each has a …Bottom counterpart, handled in the next case.
                        case SR100.TyumonItemDetail.ProductName:
                        case SR100.TyumonItemDetail.ProductName2:
                            SetInitialData(item
                                , 6
                                , 36
                                , 0
                                , 18
                                , 0
                            );
                            break;
                        // Unlike the header …Bottom cases, the width here is the previous
                        // element's PrintCondition2 alone, with no subtraction: a previous element
                        // holding 18 gives width 18. Both Bottom members share this body, so each
                        // one takes its width from the element GetPrevious returns for its own
                        // RevNo.
                        case SR100.TyumonItemDetail.ProductNameBottom:
                        case SR100.TyumonItemDetail.ProductName2Bottom:
                            // The previous element is looked up by this item's RevNo, so
                            // ProductNameBottom and ProductName2Bottom each read a different
                            // element.
                            var previous6or7 = item.GetPrevious(item.RevNo);
                            SetInitialData(item
                                , 6
                                , previous6or7.PrintCondition2
                            );
                            break;
                        case SR100.TyumonItemDetail.SerialNumber:
                            SetInitialData(item
                                , 6
                                , 36
                                , 0
                                , 18
                                , 0
                            );
                            break;
                        // SerialNumberBottom follows the same rule and takes
                        // previous8.PrintCondition2 as its width. SerialNumber itself is set up
                        // with 36 and 18, like ProductName.
                        case SR100.TyumonItemDetail.SerialNumberBottom:
                            var previous8 = item.GetPrevious(item.RevNo);
                            SetInitialData(item
                                , 6
                                , previous8.PrintCondition2
                            );
                            break;
                        case SR100.TyumonItemDetail.Color:
                            SetInitialData(item
                                , 6
                                , 7
                            );
                            break;
                        case SR100.TyumonItemDetail.Size:
                            SetInitialData(item
                                , 6
                                , 5
                            );
                            break;
                        // Irisuu and HakoSuu share row 3 and width 4. They are the only detail
                        // elements whose PrintZero is switched off.
                        case SR100.TyumonItemDetail.Irisuu:
                            SetInitialData(item
                                , 3
                                , 4
                            );
                            // This is assigned after SetInitialData, so false is the value left on
                            // the item whatever the shared call did with PrintZero.
                            item.PrintZero = false;
                            break;
                        case SR100.TyumonItemDetail.HakoSuu:
                            SetInitialData(item
                                , 3
                                , 4
                            );
                            item.PrintZero = false;
                            break;
                        // Amount and TaniKubun1Amount fall through to one body and share row 3 and
                        // width 7. Unit and TaniKubun1Unit below pair up the same way, with width
                        // 4.
                        case SR100.TyumonItemDetail.Amount:
                        case SR100.TyumonItemDetail.TaniKubun1Amount:
                            SetInitialData(item
                                , 3
                                , 7
                            );
                            break;
                        case SR100.TyumonItemDetail.Unit:
                        case SR100.TyumonItemDetail.TaniKubun1Unit:
                            SetInitialData(item
                                , 6
                                , 4
                            );
                            break;
                        // UnitPrice uses first value 2 and Price uses 4, both with width 9.
                        // MeisaiSotozei and MeisaiUchizei reuse Price's 4 and 9.
                        case SR100.TyumonItemDetail.UnitPrice:
                            SetInitialData(item
                                , 2
                                , 9
                            );
                            break;
                        case SR100.TyumonItemDetail.Price:
                            SetInitialData(item
                                , 4
                                , 9
                            );
                            break;
                        case SR100.TyumonItemDetail.Remark:
                            SetInitialData(item
                                , 6
                                , 20
                            );
                            break;
                        // DeliveryDate is one five-value element (row 7, width 5, fourth value 2).
                        // It is not split into three parts like the header dates.
                        case SR100.TyumonItemDetail.DeliveryDate:
                            SetInitialData(item
                                , 7
                                , 5
                                , 0
                                , 2
                                , 0
                            );
                            // DateStyle is set after SetInitialData, so Period is the style this
                            // element ends with. No other case in the detail section changes
                            // DateStyle.
                            item.DateStyle = DateStyle.Period;
                            break;
                        // WarehouseCode takes its width from BaseSetting.WarehouseCodeDigit, and
                        // it shares first value 0 with the detail OrderNo.
                        case SR100.TyumonItemDetail.WarehouseCode:
                            SetInitialData(item
                                , 0
                                , item.BaseSetting.WarehouseCodeDigit
                            );
                            break;
                        case SR100.TyumonItemDetail.WarehouseName:
                            SetInitialData(item
                                , 6
                                , 30
                            );
                            break;
                        case SR100.TyumonItemDetail.Zeiku:
                            SetInitialData(item
                                , 6
                                , 6
                            );
                            break;
                        // ZeikomiKu gets width 1, the narrowest literal width in the detail
                        // section.
                        case SR100.TyumonItemDetail.ZeikomiKu:
                            SetInitialData(item
                                , 6
                                , 1
                            );
                            break;
                        case SR100.TyumonItemDetail.MeisaiSotozei:
                            SetInitialData(item
                                , 4
                                , 9
                            );
                            break;
                        case SR100.TyumonItemDetail.MeisaiUchizei:
                            SetInitialData(item
                                , 4
                                , 9
                            );
                            break;
                        // Product1–3 and Stocks1–3 are six separate cases with identical values
                        // (10 and 10); the Total section repeats the same pairs.
                        case SR100.TyumonItemDetail.Product1:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.Product2:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.Product3:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.Stocks1:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.Stocks2:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.Stocks3:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.OrderNoSub:
                            SetInitialData(item
                                , 6
                                , 16
                            );
                            break;
                        case SR100.TyumonItemDetail.ProductCode2:
                            SetInitialData(item
                                , 6
                                , 20
                            );
                            break;
                        case SR100.TyumonItemDetail.ProductCode3:
                            SetInitialData(item
                                , 6
                                , 20
                            );
                            break;
                        // Zeiritsu is the only detail element that uses 13 as its first value.
                        case SR100.TyumonItemDetail.Zeiritsu:
                            SetInitialData(item
                                , 13
                                , 6
                            );
                            break;
                        case SR100.TyumonItemDetail.TaniKubun:
                            SetInitialData(item
                                , 6
                                , 10
                            );
                            break;
                        case SR100.TyumonItemDetail.TaniComment:
                            SetInitialData(item
                                , 6
                                , 36
                            );
                            break;
                    }
                }

                /// <summary>
                /// 発注書「合計部」の初期化
                /// </summary>
                private static void InitParameterTyumonTotal(SR100.FormatItemTextTyumon item)
                {
                    // Total numbers are cast to TyumonItemTotal. Price, Sotozei, Zeikomi and
                    // Uchizei all get 5 and 9, while the detail Price gets 4 and 9, so changing
                    // one section leaves the other as it is.
                    switch ((SR100.TyumonItemTotal)item.GetItemRevNo())
                    {
                        // Hakosuu here uses 10 and 5, unlike the detail HakoSuu's 3 and 4, and
                        // this section does not change PrintZero.
                        case SR100.TyumonItemTotal.Hakosuu:
                            SetInitialData(item
                                , 10
                                , 5
                            );
                            break;
                        // These get the same 3 and 7 as the matching detail amounts, shared by two
                        // fall-through members.
                        case SR100.TyumonItemTotal.Amount:
                        case SR100.TyumonItemTotal.TaniKubun1Amount:
                            SetInitialData(item
                                , 3
                                , 7
                            );
                            break;
                        case SR100.TyumonItemTotal.Price:
                            SetInitialData(item
                                , 5
                                , 9
                            );
                            break;
                        case SR100.TyumonItemTotal.Sotozei:
                            SetInitialData(item
                                , 5
                                , 9
                            );
                            break;
                        case SR100.TyumonItemTotal.Zeikomi:
                            SetInitialData(item
                                , 5
                                , 9
                            );
                            break;
                        case SR100.TyumonItemTotal.Uchizei:
                            SetInitialData(item
                                , 5
                                , 9
                            );
                            break;
                        // The six Product and Stocks totals repeat the detail section's 10 and 10,
                        // one case at a time.
                        case SR100.TyumonItemTotal.Product1:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemTotal.Product2:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemTotal.Product3:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemTotal.Stocks1:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemTotal.Stocks2:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                        case SR100.TyumonItemTotal.Stocks3:
                            SetInitialData(item
                                , 10
                                , 10
                            );
                            break;
                    }
                }

                /// <summary>
                /// 受発注書「固定文字フォーマット要素」の初期化
                /// </summary>
                /// <param name="item">フォーマット要素（共通）</param>
                private static void InitParameterTyumonFixText(SR100.FormatItemTextTyumon item)
                {
                    // Fixed text gets row 8, width 36 and a third value of 1. These are the same
                    // five numbers the 受注書 fixed-text initializer passes, and changing one of the
                    // two leaves the other unchanged.
                    SetInitialData(item
                        , 8     /* 行のIndex */
                        , 36    /* 桁数 */
                        , 1     /* 印字列NO */
                        , 0     /* 印刷条件1 */
                        , 0     /* 印刷条件2 */
                    );
                }
            }
        }
    }
}

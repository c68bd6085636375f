/*
 * Assigns starting positions and widths to 支払書 (SR200) format elements. InitParameterShiharai
 * picks a section method from the element's ItemType: Header, Mirror, Detail or FixText. The
 * header method casts GetItemRevNo() to ShiharaiItemHeader and calls the inherited SetInitialData,
 * with literal numbers or a digit count from item.BaseSetting. Unlike the 発注書 header, no case here
 * calls GetPrevious or derives a width from another element. Values with no matching case leave
 * the item unchanged.
 */
namespace TORMETO.Kon.Client.Format
{
    static partial class ItemTools
    {
        /// <summary>
        /// フォーマット要素（支払書）初期化行為クラス
        /// </summary>
        internal partial class Initialize
        {
            /// <summary>
            /// 支払書フォーマット初期化処理行為クラス
            /// </summary>
            private partial class Shiharai : InitCore
            {
                /// <summary>
                /// 支払書のフォーマット要素別の初期化処理を分岐
                /// </summary>
                /// <param name="item">支払書フォーマット要素</param>
                internal static void InitParameterShiharai(SR200.FormatItemTextShiharai item)
                {
                    // Routing uses ItemType alone. An ItemType other than these four reaches no
                    // case, and nothing is changed.
                    switch (item.ItemType)
                    {
                        case SR200.ShiharaiItemType.Header:
                            InitParameterShiharaiHeader(item);
                            break;
                        case SR200.ShiharaiItemType.Mirror:
                            InitParameterShiharaiMirror(item);
                            break;
                        case SR200.ShiharaiItemType.Detail:
                            InitParameterShiharaiDetail(item);
                            break;
                        case SR200.ShiharaiItemType.FixText:
                            InitParameterShiharaiFixText(item);
                            break;
                    }
                }

                /// <summary>
                /// 支払書「ヘッダー部」の初期化
                /// </summary>
                private static void InitParameterShiharaiHeader(SR200.FormatItemTextShiharai item)
                {
                    // Any integer can be cast to ShiharaiItemHeader, so a number that no member
                    // names matches no case. Two-value calls leave the later values to
                    // SetInitialData's own defaults or overload.
                    switch ((SR200.ShiharaiItemHeader)item.GetItemRevNo())
                    {
                        // Honjitsu1–3 share row 7 and width 2. They differ only in the fourth
                        // value, labelled 印刷列NO, which is 3, 4 and 5 in turn.
                        case SR200.ShiharaiItemHeader.Honjitsu1:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 3     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.Honjitsu2:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 4     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.Honjitsu3:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 5     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        // SeisanbiFrom1–3, and SeisanbiTo1–3 below, repeat the same 7, 2, 0,
                        // 3/4/5, 0 pattern, so all nine date parts in this header are laid out
                        // alike.
                        case SR200.ShiharaiItemHeader.SeisanbiFrom1:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 3     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanbiFrom2:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 4     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanbiFrom3:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 5     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanbiTo1:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 3     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanbiTo2:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 4     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanbiTo3:
                            SetInitialData(item
                                , 7     /* 行のIndex */
                                , 2     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 5     /* 印刷列NO */
                                , 0     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.SeisanPattern:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 10    /* 桁数 */
                            );
                            break;
                        // PageNo, PageNoSub and ShimeCode are the header elements placed at row 0,
                        // with widths 6, 3 and 2.
                        case SR200.ShiharaiItemHeader.PageNo:
                            SetInitialData(item
                                , 0     /* 行のIndex */
                                , 6     /* 桁数 */
                            );
                            break;
                        // PageNoSub is the only element here with a nonzero fifth value (1,
                        // labelled 改行). It uses the same five numbers as the 発注書 SlipNoPage.
                        case SR200.ShiharaiItemHeader.PageNoSub:
                            SetInitialData(item
                                , 0     /* 行のIndex */
                                , 3     /* 桁数 */
                                , 0     /* 印刷有無 */
                                , 0     /* 印刷列NO */
                                , 1     /* 改行 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShimeCode:
                            SetInitialData(item
                                , 0     /* 行のIndex */
                                , 2     /* 桁数 */
                            );
                            break;
                        // The width is read from item.BaseSetting.ShiiresakiCodeDigit when this
                        // runs, the same setting the 発注書 HattyuuCode uses. It is the only width in
                        // this method taken from BaseSetting.
                        case SR200.ShiharaiItemHeader.ShiharaiCode:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , item.BaseSetting.ShiiresakiCodeDigit  /* 桁数 */
                            );
                            break;
                        // ShiharaiName1 passes only row 6 and width 40, with no split value and no
                        // Bottom partner, unlike HattyuuName1 in the 発注書 header.
                        case SR200.ShiharaiItemHeader.ShiharaiName1:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 40    /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaiName2:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 36    /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.Senpou:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 30    /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.Keisyou:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 6     /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaiZip:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 8     /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaiAddress1:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 40    /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaiAddress2:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 36    /* 桁数 */
                            );
                            break;
                        // ShiharaiTel and ShiharaiFax both use width 13, as does
                        // ShiharaisakiHojinBango below.
                        case SR200.ShiharaiItemHeader.ShiharaiTel:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 13    /* 桁数 */
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaiFax:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 13    /* 桁数 */
                            );
                            break;
                        // Title gets width 36, the same as ShiharaiName2 and ShiharaiAddress2.
                        case SR200.ShiharaiItemHeader.Title:
                            SetInitialData(item
                                , 6     /* 行のIndex */
                                , 36    /* 桁数 */
                            );
                            break;
                        // Two enum members fall through to one body, so both get row 6 and width
                        // 20; a separate layout for one of them needs its own case.
                        case SR200.ShiharaiItemHeader.ShiharaisakiKigyoCode1:
                        case SR200.ShiharaiItemHeader.ShiharaisakiKigyoCode2:
                            SetInitialData(item
                                , 6
                                , 20
                            );
                            break;
                        case SR200.ShiharaiItemHeader.ShiharaisakiHojinBango:
                            SetInitialData(item
                                , 6
                                , 13
                            );
                            break;
                        // ZeiUchiwake and ZeiUchiwakeGokei are the only calls in this method that
                        // pass a nonzero third value (2).
                        case SR200.ShiharaiItemHeader.ZeiUchiwake:
                            SetInitialData(item
                                , 6
                                , 36
                                , 2
                                , 0
                                , 0
                            );
                            break;
                        // ZeiUchiwakeGokei differs from ZeiUchiwake only in width: 61 instead of
                        // 36, the largest width set in this method.
                        case SR200.ShiharaiItemHeader.ZeiUchiwakeGokei:
                            SetInitialData(item
                                , 6
                                , 61
                                , 2
                                , 0
                                , 0
                            );
                            break;
                    }
                }
            }
        }
    }
}

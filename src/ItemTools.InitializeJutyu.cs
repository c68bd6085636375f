/*
 * Gives the fixed-text element of the 受注書 format its starting layout through one call to
 * SetInitialData, inherited from InitCore. The five values match the 発注書 fixed-text case.
 */
using TORMETO.Kon.Client.Format.HR500;

namespace TORMETO.Kon.Client.Format
{
    static partial class ItemTools
    {
        /// <summary>
        /// フォーマット要素（受注書）初期化行為クラス
        /// </summary>
        internal partial class Initialize
        {
            /// <summary>
            /// 受注書フォーマット初期化処理行為クラス
            /// </summary>
            private partial class Jutyu : InitCore
            {
                /// <summary>
                /// 受注書「固定文字フォーマット要素」の初期化
                /// </summary>
                /// <param name="item">フォーマット要素（共通）</param>
                private static void InitParameterJutyuFixText(FormatItemTextJutyu item)
                {
                    // Row 8 and width 36 are literal numbers here, not read from BaseSetting, so
                    // no configured digit count changes them.
                    SetInitialData(item,
                        8   /* 行のIndex */
                        , 36/* 桁数 */
                        , 1 /* 印字列NO */
                        , 0 /* 印刷条件1 */
                        , 0 /* 印刷条件2 */
                    );
                }
            }
        }
    }
}

/*
 * Wraps one BEH5100 detail row as an output entity for the HR200 form. The constructor copies the
 * source row into the new instance with CopyTo, then replaces both unit fields with a fixed text
 * for MasterKubunRess rows with a non-zero Suryo, and sets HasLine to false. The bookmark
 * properties return the Tokuisaki code and names of the copied row.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.HR200
{
    #region 請求明細行クラスです
    /// <summary>
    /// 請求明細行クラスです。
    /// </summary>
    internal class H5100OutputEntityFF : BEH5100, IKonBookMarkOutputEntity , IKonOutputEntity
    {
        public H5100OutputEntityFF(BEH5100 target)
        {
            // 明細行の値をセット
            target.CopyTo(this);

            // Both conditions must hold; a MasterKubunRess row with Suryo 0 keeps its copied
            // units.
            if (target.MasterKubun == MasterType.MasterKubunRess && target.Suryo != 0)
            {
                // Tani and TaniKubun1Tani always get the same literal.
                this.Tani = "％ﾚｽ";
                this.TaniKubun1Tani = "％ﾚｽ";
            }

            // This is always false after construction, whatever the source row held.
            this.HasLine = false;
        }

        /// <summary>
        /// This reads TokuisakiCode each time, so later changes to the field show through.
        /// BookMarkMei1 and BookMarkMei2 read their fields the same way.
        /// </summary>
        public string BookMarkCode
        {
            get
            {
                return this.TokuisakiCode;
            }
        }

        public string BookMarkMei1
        {
            get
            {
                return this.TokuisakiMei1;
            }
        }

        public string BookMarkMei2
        {
            get
            {
                return this.TokuisakiMei2;
            }
        }
        /// <summary>
        /// データ行種別
        /// </summary>
        public string RowType { get; set; }
        /// <summary>
        /// The constructor sets this to false; other code may change it.
        /// </summary>
        public bool HasLine { get; set; }                    // 明細行
        public string NyukinSyubetsuMei_1 { get; set; }               // 入金種別名1
        public string NyukinSyubetsuMei_2 { get; set; }               // 入金種別名2
        public string NyukinSyubetsuMei_3 { get; set; }  // 入金種別名3         
        public string NyukinSyubetsuMei_4 { get; set; }  // 入金種別名4    
        public decimal NyukingakuMeisai { get; set; }  // 入金額
        public string Chokusosaki { get; set; }          // 直送先
        public bool IsHikaeData { get; set; }                      //引当先明細データ？
        /// <summary>
        /// The remaining properties are not set by the constructor unless CopyTo fills them.
        /// </summary>
        public int SeikyusakiIndex { get; set; }        // 請求先Index


        public IntDate Uriagebi { get; set; }     // 売上日
        public bool IsHizukeInji1_1 { get; set; }    // 日付印刷1回目ページ1枚目
        public bool IsHizukeInji1_2 { get; set; }    // 日付印刷1回目ページ2枚目
        public bool IsHizukeInji1_3 { get; set; }    // 日付印刷1回目ページ3枚目
        public bool IsHizukeInji1_4 { get; set; }    // 日付印刷1回目ページ4枚目
        public bool IsHizukeInji2_1 { get; set; }    // 日付印刷2回目ページ1枚目
        public bool IsHizukeInji2_2 { get; set; }    // 日付印刷2回目ページ2枚目
        public bool IsHizukeInji2_3 { get; set; }    // 日付印刷2回目ページ3枚目
        public bool IsHizukeInji2_4 { get; set; }    // 日付印刷2回目ページ4枚目
        public bool IsHizukeInji3_1 { get; set; }    // 日付印刷3回目ページ1枚目
        public bool IsHizukeInji3_2 { get; set; }    // 日付印刷3回目ページ2枚目
        public bool IsHizukeInji3_3 { get; set; }    // 日付印刷3回目ページ3枚目
        public bool IsHizukeInji3_4 { get; set; }    // 日付印刷3回目ページ4枚目
    }
    #endregion
}

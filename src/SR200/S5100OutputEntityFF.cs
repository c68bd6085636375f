/*
 * Holds one S5100 output row: it copies every value from a BES5100 and then changes the unit texts
 * for some rows. Its bookmark properties expose the supplier code and names for the
 * IKonBookMarkOutputEntity interface. The other settable properties hold print-layout data, such
 * as payment-type names, row type, a supplier index and per-row date print flags.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format.SR200 
{
    /// <summary>S5100 帳票出力データを定義するクラスです。</summary>
    internal class S5100OutputEntityFF : BES5100, TORMETO.Kon.Common.IKonBookMarkOutputEntity
    {
     
        /// <summary>S5100OutputEntityFF を初期化します。</summary>
        /// <param name="target">コピー元。</param>
        public S5100OutputEntityFF(BES5100 target)
        {
            /* ベースクラスの値をコピー */
            target.CopyTo(this);
            // Runs after CopyTo, so the copy cannot overwrite it. Both unit fields become "％ﾚｽ"
            // only for MasterKubunRess rows with a nonzero quantity; a zero quantity keeps the
            // copied units.
            if (target.MasterKubun == MasterType.MasterKubunRess
                && target.Suryo != decimal.Zero)
            {
                Tani = "％ﾚｽ";
                TaniKubun1Tani = "％ﾚｽ";
            }

            // HasLine is set after the copy, so each new row starts with it false whatever the
            // source holds.
            HasLine = false;
        }

        /// <summary>
        /// Excelブックマーク出力用 仕入先コード
        /// </summary>
        public string BookMarkCode
        {
            // Read-only; it returns ShiresakiCode as it is at the time of each read, with no copy
            // stored.
            get
            {
                return ShiresakiCode;
            }
        }

        /// <summary>
        /// Excelブックマーク出力用 仕入先名称1
        /// </summary>
        public string BookMarkMei1
        {
            // Returns ShiresakiMei1 unchanged at each read.
            get
            {
                return ShiresakiMei1;
            }
        }

        /// <summary>
        /// Excelブックマーク出力用 仕入先名称2
        /// </summary>
        public string BookMarkMei2
        {
            // Returns ShiresakiMei2 unchanged at each read.
            get
            {
                return ShiresakiMei2;
            }
        }


        /// <summary>計算書種別</summary>
        public string ShiharaiSyubetsuMei_1 { get; set; }

        /// <summary>計算書種別</summary>
        public string ShiharaiSyubetsuMei_2 { get; set; }
        /// <summary>計算書種別</summary>
        public string ShiharaiSyubetsuMei_3 { get; set; }
        /// <summary>計算書種別</summary>
        public string ShiharaiSyubetsuMei_4 { get; set; }

        /// <summary>支払額明細</summary>
        public decimal ShiharaigakuMeisai { get; set; }

        /// <summary>行区分 ("1" ～ "3":List1 ～ List3 "A","B","C")</summary>
        public string RowType { get; set; }

        /// <summary>罫線の有無</summary>
        public bool HasLine { get; set; }

        /// <summary>
        /// データタイプを表します。
        /// </summary>
        public bool IsHikaeData { get; set; }

        /// <summary>仕入先単位のインデックス</summary>
        public int ShiharaisakiIndex { get; set; }
        /// <summary>
        /// 日付
        /// </summary>
        public IntDate Shirebi { get; set; }

        #region 日付印字フラグ

        /// <summary>一行目日付1 印字フラグ</summary>
        public bool IsHizukeInji1_1 { get; set; }
        /// <summary>一行目日付2 印字フラグ</summary>
        public bool IsHizukeInji1_2 { get; set; }
        /// <summary>一行目日付3 印字フラグ</summary>
        public bool IsHizukeInji1_3 { get; set; }
         /// <summary>一行目日付4 印字フラグ</summary>
        public bool IsHizukeInji1_4 { get; set; } 
        /// <summary>二行目日付1 印字フラグ</summary>
        public bool IsHizukeInji2_1 { get; set; }
        /// <summary>二行目日付2 印字フラグ</summary>
        public bool IsHizukeInji2_2 { get; set; }
        /// <summary>二行目日付3 印字フラグ</summary>
        public bool IsHizukeInji2_3 { get; set; } 
        /// <summary>二行目日付4 印字フラグ</summary>
        public bool IsHizukeInji2_4 { get; set; }
        /// <summary>三行目日付1 印字フラグ</summary>
        public bool IsHizukeInji3_1 { get; set; }
        /// <summary>三行目日付2 印字フラグ</summary>
        public bool IsHizukeInji3_2 { get; set; }
        /// <summary>三行目日付3 印字フラグ</summary>
        public bool IsHizukeInji3_3 { get; set; }
        /// <summary>三行目日付4 印字フラグ</summary>
        public bool IsHizukeInji3_4 { get; set; }
        #endregion 
    }
}

/*
 * A per-rate tax total row for slip printing. The rate and amount are read straight through from
 * the ZeiritsuBetsuSyohizei it wraps. HeaderId ties the row to its slip for page breaks, and
 * DrawZeiritsuTotal prints its Money.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 印刷エンティティ（税率別合計データ）
    /// </summary>
    public class PrintEntityZeiritsuTotal : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>税率別消費税</summary>
        public ZeiritsuBetsuSyohizei ZeiritsuSyohizei { get; set; }

        /// <summary>税率</summary>
        public Decimal Zeiritsu
        {
            // ZeiritsuSyohizei must be assigned before Zeiritsu or Money is read, since both
            // dereference it.
            get { return ZeiritsuSyohizei.Zeiritsu; }
        }

        /// <summary>金額</summary>
        public Decimal Money
        {
            get { return ZeiritsuSyohizei.Money; }
        }

        /// <summary>コンストラクタです。</summary>
        public PrintEntityZeiritsuTotal(String rowType)
        {
            // RowType comes from the caller. ZeiritsuSyohizei stays null and HeaderId stays 0
            // until they are set.
            this.RowType = rowType;
        }

        #region IKonOutputEntity メンバ

        /// <summary>種類</summary>
        public string RowType
        {
            get;
            set;
        }

        #endregion

        #region IKonSlipPrintEntityBody メンバ

        /// <summary>ヘッダーID</summary>
        public Int32 HeaderId
        {
            get;
            set;
        }

        #endregion


    }

    /// <summary>
    /// 印刷エンティティクラスの内部クラスです。
    /// </summary>
    /// <remarks>選択伝票種類の公開金額、非公開金額、合計の下段(税率別消費税)向けのフィールドクラスです。</remarks>
    public class ZeiritsuBetsuSyohizei
    {
        /// <summary>税率</summary>
        public Decimal Zeiritsu { get; set; }
        /// <summary>金額</summary>
        public Decimal Money { get; set; }
    }
}

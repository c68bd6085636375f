/*
 * A tax-breakdown body row for slip printing. It carries a rate, an inclusive or exclusive tax
 * kind and breakdown text, plus the HeaderId that page breaks compare to keep rows with their
 * slip.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 印刷エンティティ（内税・外税データ）
    /// </summary>
    public class PrintEntityZeiUchiwake : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        #region プロパティ

        #region 共通プロパティ群

        /// <summary>ヘッダーID</summary>
        public Int32 HeaderId { get; set; }

        /// <summary>種類</summary>
        public String RowType { get; set; }

        #endregion

        #region 内税・外税データ固有プロパティ群

        /// <summary>税率</summary>
        public Decimal Zeiritsu { get; set; }

        /// <summary>税種別(内税／外税)</summary>
        public TaxKind ZeiSyubetsu { get; set; }

        /// <summary>消費税内訳</summary>
        public String Uchiwake { get; set; }

        #endregion

        #endregion

        /// <summary>コンストラクタ。</summary>
        /// <param name="rowType">lst.txtで設定している行種別型(DataRow.RowType)</param>
        public PrintEntityZeiUchiwake(String rowType)
        {
            // Only RowType is set here. The other properties keep their defaults until assigned.
            this.RowType = rowType;
        }
    }
}

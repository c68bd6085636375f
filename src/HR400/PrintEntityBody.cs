using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 納品書ボディークラス
    /// </summary>
    public class PrintEntityBody : BEInvoiceDetail, IKonOutputEntity, IKonSlipPrintEntityBody
    {
        #region プロパティ

        /// <summary>
        /// ダミーフラグ
        /// </summary>
        private bool m_IsDummy;

        /// <summary>
        /// ダミー品名フラグ
        /// </summary>
        public bool IsDummy { get { return m_IsDummy; } set { this.m_IsDummy = value; } }

        /// <summary>
        /// 行種別ID
        /// </summary>
        public string RowType { get { return "Default"; } set { } }

        /// <summary>
        /// ヘッダーID
        /// </summary>
        public int HeaderId { get { return base.HeaderId; } set { } }

        /// <summary>
        /// 表示用商品コード
        /// </summary>
        public string ProductCodeBody { get { return base.SyohinCode; } }

        /// <summary>
        /// 表示用商品コード（仕入先）
        /// </summary>
        public string ChargeProductCodeBody { get { return base.SenpoSyohinCode; } }

        /// <summary>
        /// 商品名
        /// </summary>
        public string ProductNameBody { get { return base.SyohinMei; } }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string ProductName2Body { get { return base.SyohinMei2; } }

        /// <summary>
        /// 型番
        /// </summary>
        public string ModelNumberBody { get { return base.KikakuKataban; } }

        /// <summary>
        /// 色
        /// </summary>
        public string ColorBody { get { return base.Color; } }

        /// <summary>
        /// サイズ
        /// </summary>
        public string SizeBody { get { return base.Size; } }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal CountBody { get { return base.Irisu; } }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal BoxesBody { get { return base.Hakosu; } }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal AmountBody { get { return base.Suryo; } }

        /// <summary>
        /// 単位区分１数量
        /// </summary>
        public decimal TaniKubun1AmountBody { get { return base.TaniKubun1Suryo; } }

        /// <summary>
        /// 数量単位
        /// </summary>
        public string UnitBody { get { return base.Tani; } }

        /// <summary>
        /// 単位区分１単位
        /// </summary>
        public string TaniKubun1UnitBody { get { return base.TaniKubun1Tani; } }

        /// <summary>
        /// 備考
        /// </summary>
        public string RemarksBody { get { return base.Biko; } }

        /// <summary>
        /// 商品コード２
        /// </summary>
        public string ProductCode2Body { get { return base.SyohinCode2; } }

        /// <summary>
        /// 商品コード３
        /// </summary>
        public string ProductCode3Body { get { return base.SyohinCode3; } }

        /// <summary>
        /// 単位コメント
        /// </summary>
        public string TaniCommentBody { get { return base.TaniComment; } }

        /// <summary>
        /// LotNo
        /// </summary>
        public string LotNoBody { get { return base.LotNo; } }

        /// <summary>
        /// LotYukoKigen
        /// </summary>
        public IntDate LotYukoKigenBody { get { return base.LotYukoKigen; } }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="invoiceDetail">BEInvoiceDetail</param>
        public PrintEntityBody(BEInvoiceDetail invoiceDetail)
        {
            // The constructor fills the inherited BEInvoiceDetail state from the given detail. A
            // null detail, such as one from an empty list in the header's FirstDetail or
            // LastDetail, fails on this call.
            invoiceDetail.CopyTo(this);
        }

        #endregion コンストラクタ
    }
}

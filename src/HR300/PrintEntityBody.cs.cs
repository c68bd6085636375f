/*
 * Supplies the data rows behind a printed detail list. PrintEntityBody copies one BEInputMITD into
 * itself and exposes its fields under output names, deriving a few values: the standard amount, a
 * zero profit rate when there is no margin, and tax labels or marks. Digit properties map
 * Digit.Default to 0. Every other class here carries only a fixed RowType string and a HeaderId,
 * and stands for a row with no detail data: a blank, a following blank, a subtotal or one of the
 * totals. Every RowType setter discards its value, so a row's type always comes from its class.
 */
using System.Collections.Generic;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.BaseFramework;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR300
{
    #region 明細

    /// <summary>
    /// 帳票印刷エンティティクラス（本体明細）
    /// </summary>
    class PrintEntityBody : BEInputMITD, IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "Default"; values assigned through the setter are ignored.
            get { return "Default"; }
            set { }
        }

        #region 積要素

        /// <summary>金額端数処理区分</summary>
        public FractionRoundType KingakuHasu { get; set; }

        #endregion

        // テスト印刷用
        public PrintEntityBody(BEInputMITD mitd)
        {
            // Copies the source detail into this instance, whose base type is BEInputMITD; the
            // unit override below is applied after the copy so that it is not overwritten.
            mitd.CopyTo(this);

            // レスの場合は特別に単位を表示する
            if (mitd.MasterKubun == MasterType.MasterKubunRess && mitd.Suryo != 0)
            {
                // Applies only when MasterKubun is the Ress kubun and Suryo is not 0; both unit
                // fields change, so Unit also returns "％ﾚｽ", while a quantity of 0 keeps the
                // copied units.
                Tani = "％ﾚｽ";
                TaniKubun1Tani = "％ﾚｽ";
            }
        }

        /// <summary>明細番号</summary>
        public int DetailNumber { get; set; }

        /// <summary>商品コード</summary>
        public string ProductCode { get { return SyohinCode; } }

        /// <summary>商品名称</summary>
        public string ProductName { get { return SyohinMei; } }

        /// <summary>商品名称2</summary>
        public string ProductName2 { get { return SyohinMei2; } }

        /// <summary>規格型番</summary>
        public string ModelNumber { get { return KikakuKataban; } }

        /// <summary>入数</summary>
        public decimal Count { get { return Irisu; } }

        /// <summary>箱数</summary>
        public decimal Boxes { get { return Hakosu; } }

        /// <summary>数量</summary>
        public decimal Amount { get { return Suryo; } }

        /// <summary>数量桁数</summary>
        public int AmountDecimalDigit { get { return (SuryoKeta == Digit.Default ? 0 : (int)SuryoKeta); } }

        /// <summary>単位</summary>
        public string Unit { get { return Tani; } }

        /// <summary>単価</summary>
        public decimal UnitPrice { get { return Tanka; } }

        /// <summary>単価桁数</summary>
        public int UnitPriceDecimalDigit { get { return (TankaKeta == Digit.Default ? 0 : (int)TankaKeta); } }

        /// <summary>金額</summary>
        public decimal Money { get { return Kingaku; } }

        /// <summary>原単価</summary>
        public decimal OriginalUnitPrice { get { return GenTanka; } }

        /// <summary>原総額</summary>
        public decimal CostPriceMoney { get { return Genka; } }

        /// <summary>売単価</summary>
        public decimal SalesUnitPrice { get { return BaiTanka; } }

        /// <summary>売総額</summary>
        public decimal SalesPriceMoney { get { return BaikaKingaku; } }

        /// <summary>標準価格</summary>
        public decimal StandardPrice { get { return HyojunKakaku2; } }

        /// <summary>標準金額</summary>
        public decimal StandardMoney
        {
            get
            {
                // For Desk and Apart rows, the price itself is the amount and quantity is not
                // used.
                if (MasterKubun == MasterType.Desk || MasterKubun == MasterType.Apart)
                {
                    return HyojunKakaku2;
                }
                decimal Output = 0;
                // For other rows, Suryo, HyojunKakaku2 and KingakuHasu are passed to CalcKingaku,
                // and a false return gives 0 instead of the out value.
                if (!CalcInput.CalcKingaku(Suryo, HyojunKakaku2, KingakuHasu, out Output))
                {
                    return 0;
                }
                return Output;
            }
        }

        /// <summary>粗利益</summary>
        public decimal GrossMargin { get { return Ararieki; } }

        /// <summary>利益率</summary>
        public decimal ProfitRate
        {
            get
            {
                // With no gross margin, the rate prints as 0 whatever value RiekiRitsu holds.
                if (Ararieki == 0)
                {
                    return 0;
                }
                return RiekiRitsu;
            }
        }

        /// <summary>備考</summary>
        public string Remarks { get { return Biko; } }

        /// <summary>税区分</summary>
        public string TaxDivision
        {
            get
            {
                // The zero-rate check comes first, so a tax-included row with a rate of 0 still
                // shows "非課税".
                if (ZeiRitsu == 0)
                {
                    return "非課税";
                }
                else if (ZeikomiKubun == TaxType.Komi)
                {
                    return "税込";
                }
                else
                {
                    return "税抜";
                }
            }
        }

        /// <summary>内税区分</summary>
        public string TaxIncludedDivision
        {
            get
            {
                // Empty for every row that is not Komi, and "*" only for Komi rows.
                if (ZeikomiKubun != TaxType.Komi)
                {
                    return string.Empty;
                }
                return "*";
            }
        }

        /// <summary>原価内税区分</summary>
        public string CostTaxIncludedDivision
        {
            get
            {
                // Same rule, decided by GenkaZeikomiKubun instead.
                if (GenkaZeikomiKubun != TaxType.Komi)
                {
                    return string.Empty;
                }
                return "*";
            }
        }

        /// <summary>外消費税</summary>
        public decimal TaxOutDetails { get { return SotoZeigaku; } }

        /// <summary>内消費税</summary>
        public decimal TaxInDetails { get { return UchiZeigaku; } }

        /// <summary>倉庫コード</summary>
        public string WarehouseCode { get { return SokoCode; } }

        /// <summary>倉庫名称</summary>
        public string WarehouseName { get { return SokoMei; } }

        /// <summary>商品項目1</summary>
        public decimal ProductItem1 { get { return SyohinKomoku1; } }

        /// <summary>商品項目2</summary>
        public decimal ProductItem2 { get { return SyohinKomoku2; } }

        /// <summary>商品項目3</summary>
        public decimal ProductItem3 { get { return SyohinKomoku3; } }

        /// <summary>売上項目1</summary>
        public decimal SalesItem1 { get { return UriageKomoku1; } }

        /// <summary>売上項目2</summary>
        public decimal SalesItem2 { get { return UriageKomoku2; } }

        /// <summary>売上項目3</summary>
        public decimal SalesItem3 { get { return UriageKomoku3; } }

        /// <summary>商品コード2</summary>
        public string ProductCode2 { get { return SyohinCode2; } }

        /// <summary>商品コード3</summary>
        public string ProductCode3 { get { return SyohinCode3; } }

        /// <summary>消費税率</summary>
        public decimal Zeiritsu { get { return ZeiRitsu; } }

        /// <summary>原価消費税率</summary>
        public decimal CostZeiritsu { get { return GenkaZeiRitsu; } }

        #region IKonSlipPrintEntityBodyの実装

        /// <summary>
        /// Explicit implementation that reads and writes the HeaderId this class inherits, so the
        /// interface and the copied entity share one value.
        /// </summary>
        int IKonSlipPrintEntityBody.HeaderId
        {
            get
            {
                return HeaderId;
            }
            set
            {
                HeaderId = value;
            }
        }

        #endregion
    }

    #endregion

    #region 明細空白

    /// <summary>
    /// 帳票印刷エンティティクラス（明細空白[枠外]）
    /// </summary>
    class PrintEntityBlank : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "Blank"; values assigned through the setter are ignored.
            get { return "Blank"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        /// <summary>
        /// The only data carried by this row.
        /// </summary>
        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 次頁繰越空白

    /// <summary>
    /// 帳票印刷エンティティクラス（次頁繰越空白[枠外]）
    /// </summary>
    class PrintEntityFollowingBlank : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "FollowingBlank"; the setter discards values.
            get { return "FollowingBlank"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        /// <summary>
        /// The only data this row carries.
        /// </summary>
        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 小計

    /// <summary>
    /// 帳票印刷エンティティクラス（小計）
    /// </summary>
    class PrintEntitySubTotal : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "SubTotal"; the setter discards values.
            get { return "SubTotal"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 税抜計

    /// <summary>
    /// 帳票印刷エンティティクラス（税抜計）
    /// </summary>
    class PrintEntityTotalWithoutTax : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "TotalWithoutTax"; the setter discards values.
            get { return "TotalWithoutTax"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 消費税計

    /// <summary>
    /// 帳票印刷エンティティクラス（消費税計）
    /// </summary>
    class PrintEntityTaxTotal : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "TaxTotal"; the setter discards values.
            get { return "TaxTotal"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 税込計(1)

    /// <summary>
    /// 帳票印刷エンティティクラス（税込計(1)）
    /// </summary>
    class PrintEntityTaxInTotal1 : IKonOutputEntity, IKonSlipPrintEntityBody
    {

        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "TaxInTotal1"; the setter discards values.
            get { return "TaxInTotal1"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        public int HeaderId { get; set; }

        #endregion
    }

    #endregion

    #region 税込計(2)

    /// <summary>
    /// 帳票印刷エンティティクラス（税込計(2)）
    /// </summary>
    class PrintEntityTaxInTotal2 : IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>明細区分コード</summary>
        /// <remarks>明細行の表示分岐に使う明細区分コード</remarks>
        public string RowType
        {
            // Always "TaxInTotal2"; the setter discards values.
            get { return "TaxInTotal2"; }
            set { }
        }

        #region IKonSlipPrintEntityBodyの実装

        public int HeaderId { get; set; }

        #endregion
    }

    #endregion
}

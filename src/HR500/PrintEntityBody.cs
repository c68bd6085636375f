/*
 * Wraps one order line from BEInputJUCD as a detail row for the analysis report. The constructor
 * copies the source entity into this instance through CopyTo. It then changes the unit label for
 * one master type. Most properties return a copied base field under the name exposed through the
 * implemented interfaces. A few derive values: digit counts turn -1 into 0, tax fields become text
 * labels, StandardMoney is computed from quantity and standard price, and ProfitRate is forced to
 * zero when there is no margin. KingakuHasu is never set here, so callers must set it before
 * reading StandardMoney.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 分析帳票出力に使用します。
    /// </summary>
    public class PrintEntityBody : BEInputJUCD, IKonOutputEntity, IKonSlipPrintEntityBody
    {
        /// <summary>
        /// 行種別を取得または設定します。
        /// </summary>
        public string RowType
        {
            // Always reports "Default", so every body row has the same row type.
            get
            {
                return "Default";
            }
            // Assignments are accepted and discarded, so a caller cannot change RowType.
            set
            { }
        }
        /// <summary>
        /// 請求金額端数処理を取得または設定します。
        /// </summary>
        public TORMETO.BaseFramework.FractionRoundType KingakuHasu
        {
            // Rounding mode that StandardMoney passes to CalcInput.CalcKingaku. The constructor
            // leaves it at the enum default until a caller assigns it.
            get;
            set;
        }
        /// <summary>
        /// 分析帳票ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="jucd">受注就荷ビジネスエンティティ。</param>
        public PrintEntityBody(BEInputJUCD jucd)
        {
            //ビジネスエンティティ情報をセット
            jucd.CopyTo(this);

            //マスタ区分がレス生成の場合はtaniをレスに設定
            if (jucd.MasterKubun == MasterType.MasterKubunRess && jucd.Suryo != 0)
            {
                // Applies only to the less-generation master type with a nonzero quantity. Both
                // unit fields are overwritten after CopyTo, so the copied unit text is replaced.
                // When the quantity is zero, the copied unit is kept.
                this.Tani = "％ﾚｽ";
                this.TaniKubun1Tani = "％ﾚｽ";
            }
        }
        /// <summary>
        /// 商品コードを取得します。
        /// </summary>
        public string ProductCode
        {
            // Returns the copied base field unchanged, with no formatting or null handling, as do
            // most getters below.
            get
            {
                return base.SyohinCode;
            }
        }
        /// <summary>
        /// 商品名を取得します。
        /// </summary>
        public string ProductName
        {
            get
            {
                return base.SyohinMei;
            }
        }

        /// <summary>
        /// 商品名2 を取得します。
        /// </summary>
        public string ProductName2
        {
            get
            {
                return base.SyohinMei2;
            }
        }
        /// <summary>
        /// 規格型番を取得します。
        /// </summary>
        public string ModelNumber
        {
            get
            {
                return base.KikakuKataban;
            }
        }
        /// <summary>
        /// 区分を取得します。
        /// </summary>
        public string Division
        {
            get
            {
                // Converts the stored Ku value to text with ToString, so the printed division is
                // that value's default string form.
                return base.Ku.ToString();
            }
        }
        /// <summary>
        /// 入数を取得します。
        /// </summary>
        public decimal Count
        {
            get
            {
                return base.Irisu;
            }
        }
        /// <summary>
        /// 箱数を取得します。
        /// </summary>
        public decimal Boxes
        {
            get
            {
                return base.Hakosu;
            }
        }
        /// <summary>
        /// 数量を取得します。
        /// </summary>
        public decimal Amount
        {
            get
            {
                return base.Suryo;
            }
        }
        /// <summary>
        /// 数量小数桁を取得します。
        /// </summary>
        public int AmountDecimalDigit
        {
            get
            {
                // A stored SuryoKeta of -1 is reported as 0 decimal places, and any other value
                // passes through as an int. For example, -1 gives 0 and 2 gives 2.
                return (int)base.SuryoKeta == -1 ? 0 : (int)base.SuryoKeta;
            }
        }
        /// <summary>
        /// 単位を取得します。
        /// </summary>
        public string Unit
        {
            get
            {
                return base.Tani;
            }
        }
        /// <summary>
        /// 単価を取得します。
        /// </summary>
        public decimal UnitPrice
        {
            get
            {
                return base.Tanka;
            }
        }
        /// <summary>
        /// 単価小数桁を取得します。
        /// </summary>
        public decimal UnitPriceDecimalDigit
        {
            get
            {
                // Applies the same -1 to 0 mapping as AmountDecimalDigit, but to TankaKeta, and
                // widens the result to decimal.
                return (decimal)((int)base.TankaKeta == -1 ? 0 : (int)base.TankaKeta);
            }
        }
        /// <summary>
        /// 受注金額を取得します。
        /// </summary>
        public decimal OrderMoney
        {
            get
            {
                return base.Kingaku;
            }
        }
        /// <summary>
        /// 売上単価を取得します。
        /// </summary>
        public decimal SalesUnitPrice
        {
            get
            {
                return base.BaiTanka;
            }
        }
        /// <summary>
        /// 売上金額を取得します。
        /// </summary>
        public decimal SalesPriceMoney
        {
            get
            {
                return base.BaikaKingaku;
            }
        }
        /// <summary>
        /// 標準価格を取得します。
        /// </summary>
        public decimal StandardPrice
        {
            get
            {
                // This is the same HyojunKakaku2 value that StandardMoney either returns directly
                // or multiplies by quantity.
                return base.HyojunKakaku2;
            }
        }
        /// <summary>
        /// 標準金額を取得します。
        /// </summary>
        public decimal StandardMoney
        {
            get
            {
                // Receives the computed amount from CalcKingaku's out parameter. Its value is
                // returned only when that call succeeds.
                decimal kin = 0m;

                // マスタ区分が「レス生成」か「商品選択」
                if (base.MasterKubun == MasterType.MasterKubunRess
                || base.MasterKubun == MasterType.MasterKubunSyohinSentaku)
                {
                    // For less-generation and product-selection lines, the standard price itself
                    // is the standard money. It is not multiplied by quantity and KingakuHasu is
                    // not used.
                    return base.HyojunKakaku2;
                }
                else if (!CalcInput.CalcKingaku(base.Suryo, base.HyojunKakaku2, this.KingakuHasu, out kin))
                {
                    // When CalcKingaku returns false, the row shows 0 instead of whatever was left
                    // in kin.
                    return 0m;
                }
                // For all other master types, the result is Suryo times HyojunKakaku2 as computed
                // by CalcKingaku, rounded according to KingakuHasu.
                return kin;
            }
        }
        /// <summary>
        /// 粗利を取得します。
        /// </summary>
        public decimal GrossMargin
        {
            get
            {
                return base.Ararieki;
            }
        }
        /// <summary>
        /// 備考を取得します。
        /// </summary>
        public string Remarks
        {
            get
            {
                return base.Biko;
            }
        }
        /// <summary>
        /// 税区分を取得します。
        /// </summary>
        public string TaxDivision
        {
            get
            {
                // A zero tax rate is checked first, so the line is labelled non-taxable even if
                // ZeikomiKubun is Komi.
                if (base.ZeiRitsu == 0)
                {
                    return "非課税";
                }

                switch (base.ZeikomiKubun)
                {
                    // Only TaxType.Komi gives the tax-included label.
                    case TaxType.Komi:
                        return "税込";
                    // Every other TaxType value falls here and gets the tax-excluded label.
                    default:
                        return "税抜";
                }
            }
        }
        /// <summary>
        /// 税込区分を取得します。
        /// </summary>
        public string TaxIncludedDivision
        {
            get 
            {
                // Marks tax-included lines with "*" and leaves others empty. It does not check the
                // tax rate, so a zero-rate Komi line shows "*" while TaxDivision shows the
                // non-taxable label.
                return (base.ZeikomiKubun == TaxType.Komi ? "*" : string.Empty);
            }
        }
        /// <summary>
        /// 原価税込を取得します。
        /// </summary>
        public string CostTaxIncludedDivision
        {
            get 
            {
                // Uses the same "*" or empty marker as TaxIncludedDivision, but based on the
                // cost-side GenkaZeikomiKubun.
                return base.GenkaZeikomiKubun == TaxType.Komi ? "*" : string.Empty;
            }
        }
        /// <summary>
        /// 外税額を取得します。
        /// </summary>
        public decimal TaxOutDetails
        {
            get
            {
                return base.SotoZeigaku;
            }
        }
        /// <summary>
        /// 内税額を取得します。
        /// </summary>
        public decimal TaxInDetails
        {
            get
            {
                return base.UchiZeigaku;
            }
        }
        /// <summary>
        /// 倉庫コードを取得します。
        /// </summary>
        public string WarehouseCode
        {
            get
            {
                return base.SokoCode;
            }
        }
        /// <summary>
        /// 倉庫名を取得します。
        /// </summary>
        public string WarehouseName
        {
            get
            {
                return base.SokoMei;
            }
        }
        /// <summary>
        /// 商品項目1を取得します。
        /// </summary>
        public decimal ProductItem1
        {
            get
            {
                return base.SyohinKomoku1;
            }
        }
        /// <summary>
        /// 商品項目2を取得します。
        /// </summary>
        public decimal ProductItem2
        {
            get
            {
                return base.SyohinKomoku2;
            }
        }
        /// <summary>
        /// 商品項目3を取得します。
        /// </summary>
        public decimal ProductItem3
        {
            get
            {
                return base.SyohinKomoku3;
            }
        }
        /// <summary>
        /// 売上項目1を取得します。
        /// </summary>
        public decimal SalesItem1
        {
            get
            {
                return base.UriageKomoku1;
            }
        }
        /// <summary>
        /// 売上項目2を取得します。
        /// </summary>
        public decimal SalesItem2
        {
            get
            {
                return base.UriageKomoku2;
            }
        }
        /// <summary>
        /// 売上項目3を取得します。
        /// </summary>
        public decimal SalesItem3
        {
            get
            {
                return base.UriageKomoku3;
            }
        }
        /// <summary>
        /// 商品コード2を取得します。
        /// </summary>
        public string ProductCode2
        {
            get
            {
                return base.SyohinCode2;
            }
        }
        /// <summary>
        /// 商品コード3を取得します。
        /// </summary>
        public string ProductCode3
        {
            get
            {
                return base.SyohinCode3;
            }
        }
        /// <summary>
        /// 原単価を取得します。
        /// </summary>
        public decimal OriginalUnitPrice
        {
            get
            {
                return base.GenTanka;
            }
        }
        /// <summary>
        /// 原単価金額を取得します。
        /// </summary>
        public decimal CostPriceMoney
        {
            get
            {
                return base.Genka;
            }
        }
        /// <summary>
        /// 利益率を取得します。
        /// </summary>
        public decimal ProfitRate
        {
            get
            {
                // When gross margin is exactly zero, the rate is reported as 0 whatever RiekiRitsu
                // holds. Ararieki is the same base field that GrossMargin returns.
                if (this.Ararieki == 0)
                {
                    return 0;
                }

                // When there is a margin, the stored rate is returned without recalculation.
                return base.RiekiRitsu;
            }
        }
        /// <summary>
        /// 納期を取得します。
        /// </summary>
        public TORMETO.BaseFramework.IntDate AppointedDate
        {
            get
            {
                return base.Noki;
            }
        }
        /// <summary>
        /// 売上金額消費税レートを取得します。
        /// </summary>
        public decimal Zeiritsu
        {
            get
            {
                return base.ZeiRitsu;
            }
        }
        /// <summary>
        /// 原価金額消費税レートを取得します。
        /// </summary>
        public decimal CostZeiritsu
        {
            get
            {
                return base.GenkaZeiRitsu;
            }
        }

        /// <summary>
        /// ヘッダーＩＤを取得または設定します。
        /// </summary>
        int IKonSlipPrintEntityBody.HeaderId
        {
            // Because this is an explicit interface implementation, HeaderId is reachable through
            // this property only via an IKonSlipPrintEntityBody reference. It reads the base
            // entity's field.
            get
            {
                return base.HeaderId;
            }
            set
            {
                // Writes straight through to the base HeaderId, so the interface view and the
                // entity share one value rather than keeping a separate copy.
                base.HeaderId = value;
            }
        }
    }
}

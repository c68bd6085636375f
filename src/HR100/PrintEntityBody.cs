/*
 * Wraps one BEInputSYKD detail row for slip printing. The constructor copies the row into this
 * instance. Most properties then read an inherited field under an English name. A few properties
 * derive their values: the Ward text, decimal digit counts, tax labels, ProfitRate and
 * StandardMoney. StandardMoney recalculates the amount with KingakuHasu as the rounding, so that
 * property must be assigned before StandardMoney is read. CustomerCode is also never filled from
 * the row and has to be set by the caller after construction.
 */
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR100
{
    /// <summary>
    /// 今回は入力画面（HR100）との整合性をとるために打ち出し様式用のEntityを別途作成しています。
    /// データの受け渡し用としてしかつかっていないため、単なる構造体と思ってかまいません。
    /// </summary>
    public class PrintEntityBody : BEInputSYKD, IKonOutputEntity, Output.IKonSlipPrintEntityBody
    {
        /// <summary>
        /// The getter always returns "Default" and the setter discards its value, so assigning
        /// RowType has no effect on what is read back.
        /// </summary>
        public string RowType
        {
            get { return "Default"; } set { }
        }
        /// <summary>
        /// Only StandardMoney uses this value, passing it to CalcKingaku as the rounding; the
        /// constructor does not assign it.
        /// </summary>
        public FractionRoundType KingakuHasu { get; set; }

        /// <summary>
        /// コンストラクタにBEInputSYKDを渡すとプロパティがセットされる。
        /// </summary>
        /// <param name="sykd"></param>
        public PrintEntityBody( BEInputSYKD sykd )
        {
            // Copying has to come first because the check below reads the copied MasterKubun and
            // Suryo.
            sykd.CopyTo( this );
            // Both conditions are required, so a MasterKubunRess row with a Suryo of 0 keeps the
            // unit copied from the row.
            if( this.MasterKubun == MasterType.MasterKubunRess && this.Suryo != 0.0M )
            {
                // 単位が％の場合は打ち出し様式で入力ができないのでここでセットしなおす
                this.Tani = "％ﾚｽ";
                // Both unit fields are overwritten so that Unit, which reads Tani, and
                // TaniKubun1Tani agree.
                this.TaniKubun1Tani = "％ﾚｽ";
            }
        }
        /// <summary>
        /// 請求先コード
        /// </summary>
        /// <remarks>
        /// 納品書にのみ使用しますが、納品書のヘッダーのコードは得意先一致になるため、明細単位で合致させられるのは
        /// 明細の請求先コードのみであるため、請求先コードを納品書様式で使用します。<br />
        /// 印刷様式でのみ使用する独自プロパティであるため、実際の参照先はBEInputEntitySYKDから取得するのではなく、
        /// BKONOutputのConvert()に１レコード取得されて入ったタイミングで一致する伝票ヘッダに設定している値を参照し、
        /// AddProps()メソッドでプロパティに設定してください。
        /// </remarks>
        public string CustomerCode { get; set;}
        /// <summary>
        /// 商品コード
        /// </summary>
        public string ProductCode { get { return this.SyohinCode; } }
        /// <summary>
        /// 商品名
        /// </summary>
        public string ProductName { get { return this.SyohinMei; } }
        /// <summary>
        /// 商品名２
        /// </summary>
        public string ProductName2 { get { return this.SyohinMei2; } }
        /// <summary>
        /// 型番
        /// </summary>
        public string ModelNumber { get { return this.KikakuKataban; } }
        /// <summary>
        /// 区
        /// </summary>
        /// <remarks>
        /// ※現時点の振り分け 空白(Ten)：通常　返品(Hen)：訂正(Tei)：修正
        /// </remarks>
        public string Ward
        {
            get
            {
                // Only Hen and Tei produce text; Kuhaku and any other Ku value fall through to the
                // shared default and print empty.
                switch (this.Ku)
                {
                    default:
                    case Ku.Kuhaku: return string.Empty;
                    case Ku.Hen: return "返品";        
                    case Ku.Tei: return "訂正";
                }
            }
        }
        /// <summary>
        /// 入数
        /// </summary>
        public decimal Count { get { return this.Irisu; } }
        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Boxes{ get { return this.Hakosu; } }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Amount { get { return this.Suryo; } }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        public int AmountDecimalDigit
        {
            // The Digit.Default value maps to 0 digits; any other SuryoKeta is returned as its own
            // integer, for example a SuryoKeta of 2 gives 2 when 2 is not Digit.Default's value.
            get
            {
                // 小数桁数が指定されていない時は0桁を返す
                return ((Digit)this.SuryoKeta == Digit.Default) ? 0 : (int)this.SuryoKeta;
            }
        }
        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get { return this.Tani; } }
        /// <summary>
        /// 単価
        /// </summary>
        public decimal UnitPrice { get { return this.Tanka; } }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        public int UnitPriceDecimalDigit
        {
            // This follows the same rule as AmountDecimalDigit, applied to TankaKeta.
            get
            {
                // 小数桁数が指定されていない時は0桁を返す
                return ((Digit)this.TankaKeta == Digit.Default) ? 0 : (int)this.TankaKeta;
            }
        }
        /// <summary>
        /// 金額
        /// </summary>
        public decimal SalesMoney { get { return this.Kingaku; } }
        /// <summary>
        /// 売価単価
        /// </summary>
        public decimal SalesUnitPrice { get { return this.BaiTanka; } }
        /// <summary>
        /// 売価金額
        /// </summary>
        public decimal SalePriceAmountOfMoney { get { return this.BaikaKingaku; } }
        /// <summary>
        /// 標準価格
        /// </summary>
        public decimal StandardPrice { get { return this.HyojunKakaku2; } }

        /// <summary>
        /// 標準金額を計算して表示
        /// </summary>
        public decimal StandardMoney
        {
            // For the two standard master types the unit standard price is returned as is, with no
            // quantity applied; every other row is recalculated from Suryo and HyojunKakaku2.
            get
            {
                // 標準売価は計算しない
                if ( this.MasterKubun == MasterType.Shohin_TokuisakiHyojun || this.MasterKubun == MasterType.Shohin_Hyojun ) return this.HyojunKakaku2;

                decimal Kingaku;

                // Kingaku is read only when CalcKingaku reports success; a failed calculation
                // shows 0 rather than a partial value.
                if ( !CalcInput.CalcKingaku( this.Suryo, this.HyojunKakaku2, this.KingakuHasu, out Kingaku ) )
                {
                    return 0;
                }
                return Kingaku;
            }
        }
        /// <summary>
        /// 粗利益
        /// </summary>
        public decimal GrossMargin { get { return this.Ararieki; } }
        /// <summary>
        /// 備考
        /// </summary>
        public string Remarks { get { return this.Biko; } }
        /// <summary>
        /// 課税区分抜
        /// </summary>
        public string TaxDivision
        {
            get
            {
                // The zero-rate test runs first, so a row with ZeikomiKubun Komi and ZeiRitsu 0
                // still prints 非課税; any non-Komi row with a nonzero rate prints 税抜.
                if (this.ZeiRitsu == 0.0M) return "非課税";
                else if (this.ZeikomiKubun == TaxType.Komi) return "税込";
                else return "税抜";
            }
        }
        /// <summary>
        /// 消費税込区分
        /// </summary>
        public string TaxIncludedDivision
        {
            // The output is the single mark "*" for Komi and empty for every other ZeikomiKubun.
            get { return this.ZeikomiKubun == TaxType.Komi ? "*" : string.Empty; }
        }
        /// <summary>
        /// 原価込区分
        /// </summary>
        public string CostTaxIncludedDivision
        {
            // This gives the same "*" or empty mark as TaxIncludedDivision, but for
            // GenkaZeikomiKubun.
            get { return this.GenkaZeikomiKubun == TaxType.Komi ? "*" : string.Empty; }
        }
        /// <summary>
        /// 外税内訳
        /// </summary>
        public decimal TaxOutDetails { get { return this.SotoZeigaku; } }
        /// <summary>
        /// 内税内訳
        /// </summary>
        public decimal TaxInDetails { get { return this.UchiZeigaku; } }
        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string WarehouseCode { get { return this.SokoCode; } }
        /// <summary>
        /// 倉庫名
        /// </summary>
        public string WarehouseName { get { return this.SokoMei; } }
        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal ProductItem1 { get { return this.SyohinKomoku1; } }
        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal ProductItem2 { get { return this.SyohinKomoku2; } }
        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal ProductItem3 { get { return this.SyohinKomoku3; } }
        /// <summary>
        /// 売上項目1
        /// </summary>
        public decimal SalesItem1 { get { return this.UriageKomoku1; } }
        /// <summary>
        /// 売上項目2
        /// </summary>
        public decimal SalesItem2 { get { return this.UriageKomoku2; } }
        /// <summary>
        /// 売上項目3
        /// </summary>
        public decimal SalesItem3 { get { return this.UriageKomoku3; } }
        /// <summary>
        /// 商品コード2
        /// </summary>
        public string ProductCode2 { get { return this.SyohinCode2; } }
        /// <summary>
        /// 商品コード3
        /// </summary>
        public string ProductCode3 { get { return this.SyohinCode3; } }
        /// <summary>
        /// 原単価
        /// </summary>
        public decimal OriginalUnitPrice { get { return this.GenTanka; } }
        /// <summary>
        /// 原価金額
        /// </summary>
        public decimal CostPriceMoney { get { return this.Genka; } }

        /// <summary>
        /// 利益率
        /// </summary>
        public decimal ProfitRate 
        {
            get
            {
                // A gross margin of exactly zero forces the rate to zero whatever RiekiRitsu
                // holds; for example, Ararieki 0 with RiekiRitsu 12.5 gives 0.
                if( this.Ararieki == 0.0M )
                {
                    return 0.0M;
                }
                return this.RiekiRitsu;
            }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal Zeiritsu { get { return this.ZeiRitsu; } }
        /// <summary>
        /// 原税率
        /// </summary>
        public decimal CostZeiritsu { get { return this.GenkaZeiRitsu; } }

        #region IKonSlipPrintEntityBody メンバ

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// Output.IKonSlipPrintEntityBody. Inside it, this.HeaderId resolves to the class's own
        /// inherited HeaderId rather than back to this accessor, so the get and set forward without
        /// recursion.
        /// </summary>
        int Output.IKonSlipPrintEntityBody.HeaderId
        {
            get
            {
                return this.HeaderId;
            }
            set
            {
                this.HeaderId = value;
            }
        }

        #endregion
    }
}

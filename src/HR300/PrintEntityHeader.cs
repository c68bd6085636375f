/*
 * Exposes the data of an estimate print input to a slip print format as read-only properties, on
 * top of a copy made in the constructor. The constructor copies a BEInputMITPrint into this
 * instance through CopyTo, and every later getter reads the inherited InputMITH header, InputMITT
 * totals, InputMITD detail list or InputMITZ tax list that this copy filled. Header properties
 * hand back single fields, mostly unchanged. The total properties are worked out again on each get
 * by summing the detail or tax lists, and nothing is cached, so a value can change if those lists
 * change after construction. CalcStandardMoney is the only method here, and StandardMoneyTotal
 * uses it for each detail line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// 帳票印刷情報ヘッダクラスです。
    /// </summary>
    class PrintEntityHeader : BEInputMITPrint, IKonOutputEntity, IKonSlipPrintEntityHeader
    {
        #region プロパティ

        #region OutputStyleProperty
        /// <summary>
        /// ページ合計
        /// </summary>
        public int PageTotal { get; set; }
        #endregion

        #region EstimateProperty

        /// <summary>
        /// 行種別
        /// 異計見積フォーマットの場合は使用しない
        /// 利用すると汎用プリンタに大量のデータが流れて障害になる為
        /// </summary>
        public string RowType
        {
            // The getter always yields string.Empty and the setter discards whatever is assigned,
            // so a format reading this property never gets row data, even just after a set.
            get { return string.Empty; }
            set { }
        }

        #endregion

        #endregion

        #region コンストラクタ
        //コンストラクタ
        public PrintEntityHeader(BEInputMITPrint inputMIT)
        {
            // Every getter below reads base-class members such as InputMITH, InputMITT and the
            // detail lists, so they all depend on this copy having filled them.
            inputMIT.CopyTo(this);
        }
        #endregion

        #region KeyProperty
        /// <summary>
        /// 見積コードです。
        /// </summary>
        public int Id
        {
            // The key is the header's Id, so two instances built from the same input report the
            // same key.
            get { return this.InputMITH.Id; }
        }
        #endregion

        #region DateProperty
        /// <summary>
        /// 見積日付1です。
        /// </summary>
        public IntDate EstimateDate1
        {
            // EstimateDate1, EstimateDate2 and EstimateDate3 all return the same Mitsumoribi, so a
            // format that prints the three slots shows one date three times.
            get { return this.InputMITH.Mitsumoribi; }
        }
        /// <summary>
        /// 見積日付2です。
        /// </summary>
        public IntDate EstimateDate2
        {
            get { return this.InputMITH.Mitsumoribi; }
        }
        /// <summary>
        /// 見積日付3です。
        /// </summary>
        public IntDate EstimateDate3
        {
            get { return this.InputMITH.Mitsumoribi; }
        }

        /// <summary>
        /// 照会日付1です。
        /// </summary>
        public IntDate InquiryDate1
        {
            // InquiryDate1 to InquiryDate3 all read the single Syokaibi field, just as the
            // estimate dates share Mitsumoribi.
            get { return this.InputMITH.Syokaibi; }
        }
        /// <summary>
        /// 照会日付2です。
        /// </summary>
        public IntDate InquiryDate2
        {
            get { return this.InputMITH.Syokaibi; }
        }
        /// <summary>
        /// 照会日付3です。
        /// </summary>
        public IntDate InquiryDate3
        {
            get { return this.InputMITH.Syokaibi; }
        }
        /// <summary>
        /// 成約日付1です。
        /// </summary>
        public IntDate PromiseDate1
        {
            // PromiseDate1 to PromiseDate3 likewise all return Seiyakubi.
            get { return this.InputMITH.Seiyakubi; }
        }
        /// <summary>
        /// 成約日付2です。
        /// </summary>
        public IntDate PromiseDate2
        {
            get { return this.InputMITH.Seiyakubi; }
        }
        /// <summary>
        /// 成約日付3です。
        /// </summary>
        public IntDate PromiseDate3
        {
            get { return this.InputMITH.Seiyakubi; }
        }
        /// <summary>
        /// 成約区分です。
        /// </summary>
        public string PromiseDivision
        {
            get
            {
                // Turns the header's PledgeType into a fixed display label, and the literals below
                // are printed exactly as written, the half-width katakana and the two spaces
                // inside the establishment label included.
                switch (this.InputMITH.Seiyaku)
                {
                    case PledgeType.Cancel                  :
                        return "ｷｬﾝｾﾙ";

                    case PledgeType.Establishment           :
                        return "成  約";

                    case PledgeType.NonEstablishment        :
                        return "未成約";
                    
                    // Any other PledgeType value falls here and prints as a blank label rather
                    // than raising an error.
                    default :
                        return String.Empty;
                }
            }
        }
        #endregion

        #region CodeProperty
        /// <summary>
        /// 見積番号です。
        /// </summary>
        public int EstimateNumber
        {
            // Returns the numeric MitsumoriNo; the string MitsumoriNo2 is exposed separately as
            // EstimateNumber2.
            get { return this.InputMITH.MitsumoriNo; }
        }
        /// <summary>
        /// 見積内部番号です。
        /// </summary>
        public int EstimateNumberInner { get; set; }
        /// <summary>
        /// 照会番号を取得します。
        /// </summary>
        public string InquiryNumber
        {
            get { return this.InputMITH.SyokaiNo; }
        }
        #endregion

        #region CustomerProperty
        /// <summary>
        /// 得意先コードを取得します。
        /// </summary>
        public string CustomerCode
        {
            get { return this.InputMITH.TokuisakiCode; }
        }
        /// <summary>
        /// 得意先名1を取得します。
        /// </summary>
        public string CustomerName1
        {
            get { return this.InputMITH.TokuisakiMei1; }
        }
        /// <summary>
        /// 得意先名2を取得します。
        /// </summary>
        public string CustomerName2
        {
            get { return this.InputMITH.TokuisakiMei2; }
        }
        /// <summary>
        /// 得意先郵便番号を取得します。
        /// </summary>
        public string CustomerZipCode
        {
            get { return this.InputMITH.YubinBango; }
        }
        /// <summary>
        /// 得意先住所1を取得します。
        /// </summary>
        public string CustomerAddress1
        {
            get { return this.InputMITH.Jyusyo1; }
        }
        /// <summary>
        /// 得意先住所２を取得します。
        /// </summary>
        public string CustomerAddress2
        {
            get { return this.InputMITH.Jyusyo2; }
        }
        /// <summary>
        /// 得意先電話番号を取得します。
        /// </summary>
        public string CustomerTEL
        {
            get { return this.InputMITH.TelNo; }
        }
        /// <summary>
        /// 得意先ＦＡＸ番号を取得します。
        /// </summary>
        public string CustomerFAX
        {
            get { return this.InputMITH.FAXNo; }
        }
        /// <summary>
        /// 得意先担当者名を取得します。
        /// </summary>
        public string CustomerChargeName
        {
            get { return this.InputMITH.SenpoTantosyaMei; }
        }
        #endregion

        #region ChargeProperty
        /// <summary>
        /// 敬称を取得します。
        /// </summary>
        public string ChargeHonorificTitle
        {
            // This reads Keisyo2, while HonorificTitle below reads Keisyo, so the two titles are
            // separate fields and may differ.
            get { return this.InputMITH.Keisyo2; }
        }

        /// <summary>
        /// 敬称
        /// </summary>
        public string HonorificTitle
        {
            get { return this.InputMITH.Keisyo; }
        }

        /// <summary>
        /// 部門コードを取得します。
        /// </summary>
        public string SectionCode
        {
            get { return this.InputMITH.BumonCode; }
        }
        /// <summary>
        /// 部門名を取得します。
        /// </summary>
        public string SectionName
        {
            get { return this.InputMITH.BumonMei; }
        }

        /// <summary>
        /// 担当者コードです。
        /// </summary>
        public string ChargeCode
        {
            get { return this.InputMITH.TantosyaCode; }
        }
        /// <summary>
        ///  担当者名です。
        /// </summary>
        public string ChargeName
        {
            get { return this.InputMITH.TantosyaMei; }
        }

        #endregion

        #region SummaryProperty
        /// <summary>
        /// 照会者です。
        /// </summary>
        public string SummaryReferrer
        {
            get { return this.InputMITH.Syokaisya; }
        }
        /// <summary>
        /// 先方納入確定日です。
        /// </summary>
        public string SummaryDeliveryFixedDate
        {
            get { return this.InputMITH.NonyuKijitsu; }
        }
        /// <summary>
        /// 先方納入場所です。
        /// </summary>
        public string SummaryDeliveryPlace
        {
            get { return this.InputMITH.NonyuBasyo; }
        }
        /// <summary>
        /// 先方支払方法です。
        /// </summary>
        public string SummaryPaymentMethod
        {
            get { return this.InputMITH.ShiharaiHoho; }
        }
        /// <summary>
        /// 見積有効期限です。
        /// </summary>
        public string SummaryExpirationDate
        {
            get { return this.InputMITH.YukoKigen; }
        }
        /// <summary>
        /// その他要望事項です。
        /// </summary>
        public string SummaryRequirements
        {
            get { return this.InputMITH.Yoken; }
        }
        /// <summary>
        /// 見積金額です。
        /// </summary>
        public decimal EstimateMoneyTotal
        {
            // Adds the pre-tax amount total and the outside-tax total, for example 10000 + 800 =
            // 10800, which is the same value TaxIncludedTotal returns.
            get { return InputMITT.KingakuGokei + InputMITT.SotoZeiGokei; }
        }
        #endregion

        #region OthereProperty
        /// <summary>
        /// 取引先承認コードです。
        /// </summary>
        public string BusinessPartnerCode
        {
            get { return this.InputMITH.StoreTorihikisakiCode; }
        }
        /// <summary>
        /// 見積番号2です。
        /// </summary>
        public string EstimateNumber2
        {
            get { return this.InputMITH.MitsumoriNo2; }
        }
        /// <summary>
        /// プロジェクトコードです。
        /// </summary>
        public string ProjectCode
        {
            get { return this.InputMITH.ProCode; }
        }
        /// <summary>
        /// プロジェクト名です。
        /// </summary>
        public string ProjectName
        {
            get { return this.InputMITH.ProMei; }
        }
        #endregion

        #region TokuisakiProperty
        /// <summary>
        /// 企業コード1です。
        /// </summary>
        public string TokuisakiKigyoCode1
        {
            get { return this.InputMITH.KigyoCode1; }
        }
        /// <summary>
        /// 企業コード2です。
        /// </summary>
        public string TokuisakiKigyoCode2
        {
            get { return this.InputMITH.KigyoCode2; }
        }
        /// <summary>
        /// 法人番号です。
        /// </summary>
        public string TokuisakiHojinBango
        {
            get { return this.InputMITH.HojinBango; }
        }
        #endregion

        #region ﾄｰﾀﾙﾌﾟﾛﾊﾟﾃｨ(ﾌｫｰﾏｯﾄで合計必要な項目)

        /// <summary>
        /// 函数量合計です。
        /// </summary>
        public decimal BoxesTotal
        {
            // Only lines whose MasterKubun is Souko add their Hakosu, and every other kind adds
            // zero; an empty detail list gives 0.
            get { return this.InputMITDList.Sum(mitd =>
                        {
                            return (mitd.MasterKubun == MasterType.Souko) ? mitd.Hakosu: decimal.Zero;
                        }); }
        }

        /// <summary>
        /// 数量合計です。
        /// </summary>
        public decimal AmountTotal
        {
            get 
            { 
                // Uses the same Souko-only filter as BoxesTotal, summing Suryo as stored with no
                // unit conversion.
                return this.InputMITDList.Sum(mitd =>
                {
                    return (mitd.MasterKubun == MasterType.Souko) 
                        ? mitd.Suryo 
                        : decimal.Zero;
                }); 
            }
        }

        /// <summary>
        /// 単位区分１単位時数量合計です
        /// </summary>
        public decimal TaniKubun1AmountTotal
        {
            get 
            {
                // For Souko lines the quantity is multiplied by Irisu unless TaniKubun is Hyojun,
                // so a line with Suryo 3 and Irisu 12 adds 36, a Hyojun line with Suryo 5 adds 5,
                // giving 41, and non-Souko lines add nothing.
                return this.InputMITDList.Sum(mitd =>
                {
                    return (mitd.MasterKubun == MasterType.Souko)
                        ? ((mitd.TaniKubun != PkbnType.Hyojun) ? mitd.Suryo * mitd.Irisu : mitd.Suryo)
                        : decimal.Zero;
                }); 
            }
        }

        /// <summary>
        /// 取引合計です。
        /// </summary>
        public decimal MoneyTotal
        {
            // This is InputMITT's KingakuGokei alone, without the outside tax that
            // TaxIncludedTotal and EstimateMoneyTotal add.
            get { return InputMITT.KingakuGokei; }
        }

        /// <summary>
        /// 消費税額合計です。
        /// </summary>
        public decimal TaxOutTotal
        {
            get { return InputMITT.SotoZeiGokei; }
        }

        /// <summary>
        /// 取引金額合計です。
        /// </summary>
        public decimal TaxIncludedTotal
        {
            // Gives the same sum as EstimateMoneyTotal, with the operands swapped.
            get { return InputMITT.SotoZeiGokei + InputMITT.KingakuGokei; }
        }

        /// <summary>
        /// 内消費税額合計です。
        /// </summary>
        public decimal TaxInTotal
        {
            // UchiZeiGokei is read on its own and is never added into any other total in this
            // class.
            get { return InputMITT.UchiZeiGokei; }
        }

        /// <summary>
        /// 原価額合計です。
        /// </summary>
        public decimal CostPriceTotal
        {
            // Unlike the quantity totals, this sum has no MasterKubun filter, so every detail
            // line's Genka counts.
            get { return this.InputMITDList.Sum(mitd => { return mitd.Genka; }); }
        }

        /// <summary>
        /// 売価合計です。
        /// </summary>
        public decimal SalesPriceMoneyTotal
        {
            get { return this.InputMITDList.Sum(mitd => { return mitd.BaikaKingaku; }); }
        }

        /// <summary>
        /// 基準売価額合計です。
        /// </summary>
        public decimal StandardMoneyTotal
        {
            // Each line's standard amount comes from CalcStandardMoney, so lines whose amount
            // calculation fails add zero rather than stopping the sum.
            get { return this.InputMITDList.Sum(mitd => { return this.CalcStandardMoney(mitd); }); }
        }

        /// <summary>
        /// 粗利額合計です。
        /// </summary>
        public decimal GrossMarginTotal
        {
            // Sums Ararieki over every detail line with no filter, and ProfitRateTotal divides
            // this by the sales total.
            get { return this.InputMITDList.Sum(mitd => { return mitd.Ararieki; }); }
        }

        /// <summary>
        /// 利益率合計です。
        /// </summary>
        public decimal ProfitRateTotal
        {
            get
            {
                // 分母が０の場合、ゼロ除算になるので、計算しない
                if (this.SalesPriceMoneyTotal == decimal.Zero)
                {
                    return decimal.Zero;
                }

                // Each total property re-sums the detail list, so this re-reads the lines several
                // times. The result is a percentage left unrounded, for example 2500 / 10000 * 100
                // = 25, and it is negative when the margin total is negative.
                return ((this.GrossMarginTotal / this.SalesPriceMoneyTotal) * 100);
            }
        }

        /// <summary>
        /// 商品項目１合計です。
        /// </summary>
        public decimal ProductItem1Total
        {
            // The three product item totals and the three sales item totals below each add one
            // field over all detail lines, with no MasterKubun filter.
            get { return this.InputMITDList.Sum(mitd => { return mitd.SyohinKomoku1; }); }
        }

        /// <summary>
        /// 商品項目２合計です。
        /// </summary>
        public decimal ProductItem2Total
        {
            get { return this.InputMITDList.Sum(mitd => { return mitd.SyohinKomoku2; }); }
        }

        /// <summary>
        /// 商品項目３合計です。
        /// </summary>
        public decimal ProductItem3Total
        {
            get { return this.InputMITDList.Sum(mitd => { return mitd.SyohinKomoku3; }); }
        }

        /// <summary>
        /// 売上項目１合計です。
        /// </summary>
        public decimal SalesItem1Total
        {
            // Sales item totals follow the same rule as the product item totals: a plain sum over
            // every line.
            get { return this.InputMITDList.Sum(mitd => { return mitd.UriageKomoku1; }); }
        }

        /// <summary>
        /// 売上項目２合計です。
        /// </summary>
        public decimal SalesItem2Total
        {
            get { return this.InputMITDList.Sum(mitd => { return mitd.UriageKomoku2; }); }
        }

        /// <summary>
        /// 売上項目３合計です。
        /// </summary>
        public decimal SalesItem3Total
        {
            get { return this.InputMITDList.Sum(mitd => { return mitd.UriageKomoku3; }); }
        }

        /// <summary>
        /// 税率別消費税です。
        /// </summary>
        public List<ZeiritsuBetsuSyohizei> ZeiritsuBetsuSyohizeiList
        {
            get
            {
                // ConvertAll builds a new list on each get, one entry per tax line in the same
                // order, pairing ZeiRitsu with that line's SotoZeiGokei; editing the returned list
                // does not change InputMITZList, and an empty tax list gives an empty result.
                return this.InputMITZList.ConvertAll<ZeiritsuBetsuSyohizei>(mitz =>
                {
                    return new ZeiritsuBetsuSyohizei{Zeiritsu = mitz.ZeiRitsu, Money = mitz.SotoZeiGokei};
                });
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 基準売価額を計算して返します。
        /// </summary>
        /// <param name="mitd"></param>
        /// <returns></returns>
        private decimal CalcStandardMoney(BEInputMITD mitd)
        {
            decimal rtn = 0;
            // Bunrui and Comment lines return HyojunKakaku2 as is, without multiplying by Suryo.
            if (mitd.MasterKubun == MasterType.Bunrui || mitd.MasterKubun == MasterType.Comment)
            {
                return mitd.HyojunKakaku2;
            }

            // Other lines pass Suryo, HyojunKakaku2 and the header's KingakuHasu to
            // CalcInput.CalcKingaku; when it reports failure the line counts as zero in
            // StandardMoneyTotal.
            if (!CalcInput.CalcKingaku(mitd.Suryo, mitd.HyojunKakaku2, InputMITH.KingakuHasu, out rtn))
            {
                return decimal.Zero;
            }

            // Reached only when CalcKingaku succeeded, so rtn holds the amount it wrote through
            // the out parameter.
            return rtn;
        }
        #endregion
    }
}

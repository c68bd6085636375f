using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 印刷用エンティティクラス (ヘッダを管理する印刷用エンティティクラス)
    /// </summary>
    public class PrintEntityHeader : BEInputJUCPrint, IKonOutputEntity, IKonSlipPrintEntityHeader
    {
        public int PageTotal { get; set; }

        /// <summary>
        /// The getter always returns an empty string and the setter discards any assigned value, so
        /// a header entity never reports a row type.
        /// </summary>
        public string RowType { get { return string.Empty; } set { } }

        /// <summary>
        /// Read on every access by the customer and direct-delivery properties below, so changing
        /// it after construction changes what those properties return from then on.
        /// </summary>
        public bool IsSendChokusosaki { get; set; }

        /// <summary>
        /// 注文納品情報登録ヘッダの印刷用エンティティクラスを生成するインスタンス化する。
        /// </summary>
        /// <param name="inputJuc">注文納品情報登録ヘッダのビジネスエンティティクラスのインスタンス</param>
        public PrintEntityHeader(BEInputJUCPrint inputJuc)
        {
            // All later properties read only the inherited members filled in by this copy; nothing
            // here keeps a reference to the inputJuc parameter itself.
            inputJuc.CopyTo(this);
        }

        public int Id
        {
            // Taken from the copied header, so it follows whatever CopyTo placed in InputJUCH.
            get { return base.InputJUCH.Id; }
        }

        /// <summary>
        /// 当日日付1（システム日付）
        /// </summary>
        public IntDate TodayDate1
        {
            // IntDate.Today is evaluated on each read, not at construction, so the printed date is
            // the date when the printing code reads the property; the three TodayDate properties
            // are separate fields carrying the same source.
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 当日日付2（システム日付）
        /// </summary>
        public IntDate TodayDate2
        {
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 当日日付3（システム日付）
        /// </summary>
        public IntDate TodayDate3
        {
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 発注年月日1（受注日付）
        /// </summary>
        public IntDate OrderDate1
        {
            // OrderDate1 to OrderDate3 all return the same header order date (Juchubi), giving the
            // layout three independently placed fields.
            get { return base.InputJUCH.Juchubi; }
        }

        /// <summary>
        /// 発注年月日2（受注日付）
        /// </summary>
        public IntDate OrderDate2
        {
            get { return base.InputJUCH.Juchubi; }
        }

        /// <summary>
        /// 発注年月日3（受注日付）
        /// </summary>
        public IntDate OrderDate3
        {
            get { return base.InputJUCH.Juchubi; }
        }

        /// <summary>
        /// 指定納期1（納期）
        /// </summary>
        public IntDate AppointedDate1
        {
            // AppointedDate1 to AppointedDate3 likewise all return the header delivery date
            // (Noki).
            get { return base.InputJUCH.Noki; }
        }

        /// <summary>
        /// 指定納期2（納期）
        /// </summary>
        public IntDate AppointedDate2
        {
            get { return base.InputJUCH.Noki; }
        }

        /// <summary>
        /// 指定納期3（納期）
        /// </summary>
        public IntDate AppointedDate3
        {
            get { return base.InputJUCH.Noki; }
        }

        /// <summary>
        /// 受領證番号1 (伝票番号)
        /// </summary>
        public int OrderNumber1
        {
            // OrderNumber1 and OrderNumber2 both return the header JuchuNo; OrderNumberSub below
            // returns the separate string JuchuNo2.
            get { return base.InputJUCH.JuchuNo; }
        }

        /// <summary>
        /// 受領證番号2
        /// </summary>
        public int OrderNumber2
        {
            get { return base.InputJUCH.JuchuNo; }
        }

        /// <summary>
        /// 受領證番号Inner
        /// </summary>        
        public int OrderNumberInner { get; set; }

        /// <summary>
        /// 見積番号(見積伝票番号)
        /// </summary>
        public int EstimateNumber
        {
            get { return base.InputJUCH.MitsumoriNo; }
        }

        /// <summary>
        /// 得意先コード(得意先コード)
        /// </summary>
        public string CustomerCode
        {
            get
            {
                // Both conditions must hold to switch sources. For example, with IsSendChokusosaki
                // true and ChokusosakiCode empty, the customer code still comes from
                // TokuisakiCode. Every Customer* property and the Tokuisaki* code properties below
                // use this same test.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.InputJUCH.ChokusosakiCode;

                return base.InputJUCH.TokuisakiCode;
            }
        }

        /// <summary>
        /// 得意先名1(得意先名称1)
        /// </summary>
        public string CustomerName1
        {
            get
            {
                // Names switch to the direct-delivery names held on the header itself, while the
                // address, contact and title fields below switch to the ChokusosakiCMS object
                // instead.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.InputJUCH.ChokusosakiMei1;

                return base.InputJUCH.TokuisakiMei1;
            }
        }

        /// <summary>
        /// 得意先名2(得意先名称2)
        /// </summary>
        public string CustomerName2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.InputJUCH.ChokusosakiMei2;

                return base.InputJUCH.TokuisakiMei2;
            }
        }

        /// <summary>
        /// 得意先郵便番号(郵便番号)
        /// </summary>
        public string CustomerZipCode
        {
            get
            {
                // In direct-delivery mode the zip code is read from cms_mail of ChokusosakiCMS;
                // otherwise it is read from the header YubinBango.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_mail;

                return base.InputJUCH.YubinBango;
            }
        }

        /// <summary>
        /// 得意先住所1(住所1)
        /// </summary>
        public string CustomerAddress1
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_ad1;

                return base.InputJUCH.Jyusyo1;
            }
        }

        /// <summary>
        /// 得意先住所2(住所2)
        /// </summary>
        public string CustomerAddress2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_ad2;

                return base.InputJUCH.Jyusyo2;
            }
        }

        /// <summary>
        /// 得意先TEL(TEL)
        /// </summary>
        public string CustomerTEL
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_tel;

                return base.InputJUCH.TelNo;
            }
        }

        /// <summary>
        /// 得意先FAX(FAX)
        /// </summary>
        public string CustomerFAX
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_fax;

                return base.InputJUCH.FAXNo;
            }
        }

        /// <summary>
        /// 得意先ご担当者(ご担当者名)
        /// </summary>
        public string CustomerChargeName
        {
            get
            {
                // The contact name is the only customer field that switches to ChokusosakiFMS
                // rather than ChokusosakiCMS.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiFMS.fms_mei;

                return base.InputJUCH.SenpoTantosyaMei;
            }
        }

        /// <summary>
        /// 得意先敬称
        /// </summary>
        public string HonorificTitle
        {
            get
            {
                // The honorific switches to cms_keisyo under the same flag-and-code test as the
                // other customer fields.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_keisyo;

                return base.InputJUCH.Keisyo;
            }
        }

        /// <summary>
        /// 部門コード(部門コード)
        /// </summary>
        public string SectionCode
        {
            get { return base.InputJUCH.BumonCode; }
        }

        /// <summary>
        /// 部門名(部門名称)
        /// </summary>
        public string SectionName
        {
            get { return base.InputJUCH.BumonMei; }
        }

        /// <summary>
        /// 担当者コード(担当者コード)
        /// </summary>
        public string ChargeCode
        {
            get { return base.InputJUCH.TantosyaCode; }
        }

        /// <summary>
        /// 担当者名(担当者名称)
        /// </summary>
        public string ChargeName
        {
            get { return base.InputJUCH.TantosyaMei; }
        }

        /// <summary>
        /// 御摘要(摘要)
        /// </summary>
        public string Summary
        {
            get { return base.InputJUCH.Tekiyo; }
        }

        /// <summary>
        /// 直送先コード(直送先コード)
        /// </summary>
        public string DirectCode
        {
            get
            {
                // The test here is the flag alone, unlike the Customer* test. When the flag is
                // true, the direct-delivery block prints blank even if no direct-delivery code
                // exists. When it is false, the header's ChokusosakiCode is returned as stored,
                // which may itself be empty.
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.InputJUCH.ChokusosakiCode;
            }
        }

        /// <summary>
        /// 直送先名1(直送先名称1)
        /// </summary>
        public string DirectName1
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.InputJUCH.ChokusosakiMei1;
            }
        }

        /// <summary>
        /// 直送先名2(直送先名称2)
        /// </summary>
        public string DirectName2
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.InputJUCH.ChokusosakiMei2;
            }
        }

        /// <summary>
        /// 直送先郵便番号(郵便番号)
        /// </summary>
        public string DirectZipCode
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                // With the flag false, this property and the other Direct* address, contact and
                // title fields read ChokusosakiCMS or ChokusosakiFMS even when the header has no
                // direct-delivery code, so they show whatever those objects hold.
                return base.ChokusosakiCMS.cms_mail;
            }
        }

        /// <summary>
        /// 直送先住所1(住所1)
        /// </summary>
        public string DirectAddress1
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_ad1;
            }
        }

        /// <summary>
        /// 直送先住所2(住所2)
        /// </summary>
        public string DirectAddress2
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_ad2;
            }
        }

        /// <summary>
        /// 直送先TEL(TEL)
        /// </summary>
        public string DirectTEL
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_tel;
            }
        }

        /// <summary>
        /// 直送先FAX(FAX)
        /// </summary>
        public string DirectFAX
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_fax;
            }
        }

        /// <summary>
        /// 直送先ご担当者(ご担当者名)
        /// </summary>
        public string DirectChargeName
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                // Uses the same ChokusosakiFMS source that CustomerChargeName switches to, so in
                // direct-delivery mode the contact name moves from this field to the customer
                // block.
                return base.ChokusosakiFMS.fms_mei;
            }
        }

        /// <summary>
        /// 直送先敬称
        /// </summary>
        public string DirectHonorificTitle
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_keisyo;
            }
        }

        /// <summary>
        /// 取引先コード(取引先コード)
        /// </summary>
        public string BusinessPartnerCode
        {
            // Taken straight from the header StoreTorihikisakiCode, unaffected by
            // IsSendChokusosaki.
            get { return base.InputJUCH.StoreTorihikisakiCode; }
        }

        /// <summary>
        /// 受領證番号2（得意先別）
        /// </summary>
        public string OrderNumberSub
        {
            get { return base.InputJUCH.JuchuNo2; }
        }

        /// <summary>
        /// PJ番号(プロジェクトコード)
        /// </summary>
        public string ProjectCode
        {
            get { return base.InputJUCH.ProCode; }
        }

        /// <summary>
        /// PJ名称(プロジェクト名称)
        /// </summary>
        public string ProjectName
        {
            get { return base.InputJUCH.ProMei; }
        }

        /// <summary>
        /// 得意先企業独自コード１
        /// </summary>
        public string TokuisakiKigyoCode1
        {
            get
            {
                // The company-specific codes and the corporate number follow the Customer*
                // switching rule and take cms_ccd1, cms_ccd2 and cms_hojin from ChokusosakiCMS in
                // direct-delivery mode.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_ccd1;

                return base.InputJUCH.KigyoCode1;
            }
        }

        /// <summary>
        /// 得意先企業独自コード２
        /// </summary>
        public string TokuisakiKigyoCode2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_ccd2;

                return base.InputJUCH.KigyoCode2;
            }
        }

        /// <summary>
        /// 得意先法人番号
        /// </summary>
        public string TokuisakiHojinBango
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(base.InputJUCH.ChokusosakiCode))
                    return base.ChokusosakiCMS.cms_hojin;

                return base.InputJUCH.HojinBango;
            }
        }

        /// <summary>
        /// 直送先企業独自コード１
        /// </summary>
        public string ChokusosakiKigyoCode1
        {
            get
            {
                // These three Chokusosaki* properties mirror the Direct* rule: blank when the flag
                // is true, otherwise read from ChokusosakiCMS.
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_ccd1;
            }
        }

        /// <summary>
        /// 直送先企業独自コード２
        /// </summary>
        public string ChokusosakiKigyoCode2
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_ccd2;
            }
        }

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            get
            {
                if (IsSendChokusosaki)
                    return string.Empty;

                return base.ChokusosakiCMS.cms_hojin;
            }
        }

        /// <summary>
        /// 箱数合計
        /// </summary>
        public decimal BoxesTotal
        {
            get
            {
                // Only lines whose MasterKubun is Souko contribute; all others add zero. For
                // example, a Souko line with 3 boxes and a Comment line with 5 give 3. An empty
                // detail list gives 0.
                return base.InputJUCDList.Sum(
                    jucd => jucd.MasterKubun == MasterType.Souko ? jucd.Hakosu : decimal.Zero);
            }
        }

        /// <summary>
        /// 数量合計
        /// </summary>
        public decimal AmountTotal
        {
            get
            {
                // Uses the same Souko-only filter as BoxesTotal, summing Suryo instead of Hakosu.
                return base.InputJUCDList.Sum(
                    jucd => jucd.MasterKubun == MasterType.Souko ? jucd.Suryo : decimal.Zero);
            }
        }
        
        /// <summary>
        /// 単位区分1数量合計
        /// </summary>
        public decimal TaniKubun1AmountTotal
        {
            get
            {
                return base.InputJUCDList.Sum(jucd =>
                {
                    // Non-Souko lines are excluded here just as in AmountTotal.
                    if (jucd.MasterKubun != MasterType.Souko)
                        return decimal.Zero;

                    // A Heiretsu line is converted to its inner units by multiplying by Irisu. For
                    // example, Suryo 2 with Irisu 12 adds 24, while the same quantity on a line
                    // with any other TaniKubun adds 2.
                    return jucd.TaniKubun == PkbnType.Heiretsu ? jucd.Suryo * jucd.Irisu : jucd.Suryo;
                });
            }
        }

        /// <summary>
        /// 注文金額
        /// </summary>
        public decimal OrderTotal
        {
            // Read from the totals record, not summed from the detail lines, so it can differ from
            // SalesPriceMoneyTotal.
            get { return base.InputJUCT.KingakuGokei; }
        }

        /// <summary>
        /// 外税合計
        /// </summary>
        public decimal TaxOutTotal
        {
            get { return base.InputJUCT.SotoZeiGokei; }
        }

        /// <summary>
        /// 外税込受注合計
        /// </summary>
        public decimal TaxIncludedOrderTotal
        {
            // Adds the outside-tax total to KingakuGokei. For example, 10000 plus 1000 outside tax
            // prints 11000.
            get { return base.InputJUCT.SotoZeiGokei + base.InputJUCT.KingakuGokei; }
        }

        /// <summary>
        /// 内税合計
        /// </summary>
        public decimal TaxInTotal
        {
            get { return base.InputJUCT.UchiZeiGokei; }
        }

        /// <summary>
        /// 内税抜受注合計
        /// </summary>
        public decimal TaxExcludedOrderTotal
        {
            // Subtracts the inside tax contained in the order amount. For example, an order total
            // of 11000 that includes 1000 inside tax prints 10000.
            get { return OrderTotal - TaxInTotal; }
        }

        /// <summary>
        /// 消費税合計
        /// </summary>
        public decimal TaxTotal
        {
            // Adds the outside and inside tax totals; both come from InputJUCT.
            get { return TaxOutTotal + TaxInTotal; }
        }

        /// <summary>
        /// 売上金額
        /// </summary>
        public decimal SalesPriceMoneyTotal
        {
            // Unlike the box and quantity totals, this and the following sums include every detail
            // line regardless of MasterKubun.
            get { return base.InputJUCDList.Sum(jucd => jucd.BaikaKingaku); }
        }

        /// <summary>
        /// 基準金額
        /// </summary>
        public decimal StandardMoneyTotal
        {
            // Each line's contribution comes from CalcStandardMoney, so lines whose amount cannot
            // be calculated add zero.
            get { return base.InputJUCDList.Sum(jucd => { return this.CalcStandardMoney(jucd); }); }
        }

        /// <summary>
        /// 売上総利益
        /// </summary>
        public decimal GrossMarginTotal
        {
            // Summed from each line's stored Ararieki rather than derived from the sales and cost
            // totals.
            get { return base.InputJUCDList.Sum(jucd => jucd.Ararieki); }
        }

        /// <summary>
        /// 商品項目1合計
        /// </summary>
        public decimal ProductItem1Total
        {
            // ProductItem1Total to ProductItem3Total and SalesItem1Total to SalesItem3Total are
            // plain sums of the matching per-line fields over all lines.
            get { return base.InputJUCDList.Sum(jucd => jucd.SyohinKomoku1); }
        }

        /// <summary>
        /// 商品項目2合計
        /// </summary>
        public decimal ProductItem2Total
        {
            get { return base.InputJUCDList.Sum(jucd => jucd.SyohinKomoku2); }
        }

        /// <summary>
        /// 商品項目3合計
        /// </summary>
        public decimal ProductItem3Total
        {
            get { return base.InputJUCDList.Sum(jucd => jucd.SyohinKomoku3); }
        }
       
        /// <summary>
        /// 売上項目1合計
        /// </summary>
        public decimal SalesItem1Total
        {
            get { return base.InputJUCDList.Sum(jucd => jucd.UriageKomoku1);}
        }

        /// <summary>
        /// 売上項目2合計
        /// </summary>
        public decimal SalesItem2Total
        {
            get { return base.InputJUCDList.Sum(jucd => jucd.UriageKomoku2);}
        }

        /// <summary>
        /// 売上項目3合計
        /// </summary>
        public decimal SalesItem3Total
        {
            get { return base.InputJUCDList.Sum(jucd => jucd.UriageKomoku3);}
        }

        /// <summary>
        /// 原価金額合計
        /// </summary>
        public decimal CostPriceTotal
        {
            // Plain sum of each line's Genka; it is not used by ProfitRateTotal, which uses the
            // stored gross margin instead.
            get { return base.InputJUCDList.Sum(jucd => jucd.Genka); }
        }

        /// <summary>
        /// 利益率(％)
        /// </summary>
        public decimal ProfitRateTotal
        {
            get
            {
                // Decimal division by zero throws DivideByZeroException, so an order with zero
                // sales prints a rate of 0 instead.
                if (this.SalesPriceMoneyTotal == decimal.Zero)
                    return decimal.Zero;

                // Margin over sales times 100, left unrounded here. For example, a margin of 300
                // on sales of 1200 gives 25.
                return this.GrossMarginTotal / this.SalesPriceMoneyTotal * 100;
            }
        }

        /// <summary>
        /// 税率別消費税合計
        /// </summary>
        public List<ZeiritsuBetsuSyohizei> ZeiritsuBetsuSyohizeiList
        {
            get
            {
                // Builds a new list on every read, with one entry per tax-rate record in
                // InputJUCZList and in the same order. Money carries only that rate's outside-tax
                // total (SotoZeiGokei).
                return base.InputJUCZList.ConvertAll(
                    jucz => new ZeiritsuBetsuSyohizei{ Zeiritsu = jucz.ZeiRitsu, Money=jucz.SotoZeiGokei });
            }
        }

        /// <summary>
        /// Computes one line's standard amount. Comment and Kansan lines return HyojunKakaku2 as
        /// is, without multiplying by the quantity. Any other line multiplies its quantity by
        /// HyojunKakaku2 through CalcInput.CalcKingaku, using the header's rounding setting
        /// KingakuHasu, and a failed calculation yields zero.
        /// </summary>
        private decimal CalcStandardMoney(BEInputJUCD jucd)
        {
            decimal kingaku = new decimal();

            if (jucd.MasterKubun == MasterType.Comment || jucd.MasterKubun == MasterType.Kansan)
                return jucd.HyojunKakaku2;

            // If CalcKingaku reports failure, the out value is ignored and the line contributes
            // zero to StandardMoneyTotal instead of raising an error.
            if (!BusinessEntity.CalcInput.CalcKingaku(
                    jucd.Suryo, jucd.HyojunKakaku2, base.InputJUCH.KingakuHasu, out kingaku))
                return decimal.Zero;

            return kingaku;
        }
    }
}

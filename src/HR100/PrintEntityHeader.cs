/*
 * Turns one sales slip's data into the flat, read-only fields that a slip layout binds to. The
 * constructor fills the BEInputSYKPrint base members through CopyTo. Nearly every property is a
 * getter computed on each read from InputSYKH, InputSYKK, InputSYKT, InputSYKDList or
 * InputSYKZList, so nothing is cached and each result reflects the base data and IsSendChokusosaki
 * at the moment of reading. IsSendChokusosaki steers the address blocks: when it is set, the
 * Customer* and Tokuisaki* properties may take Chokusosaki values and the Direct* and Chokusosaki*
 * properties go blank. MoneyType picks the amount mode that TaxIncludedSalesTotal depends on, and
 * the detail totals sum over the detail rows, each with its own row filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR100
{
    /// <summary>
    /// Inherits the slip data members from BEInputSYKPrint and exposes them under the names that
    /// IKonOutputEntity and IKonSlipPrintEntityHeader require. Most getters read base members at
    /// call time, so changing a base value after construction changes what later reads return.
    /// </summary>
    public class PrintEntityHeader : BEInputSYKPrint, IKonOutputEntity, Output.IKonSlipPrintEntityHeader
    {
        #region 共通プロパティ

        /// <summary>
        /// 総頁
        /// </summary>
        public Int32 PageTotal { get; set; }

        /// <summary>
        /// 行種別
        /// </summary>
        public String RowType
        {
            // Always yields an empty string, and the setter discards its value, so a header entity
            // carries no row type whatever a caller assigns.
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// 金額の出力区分の取得する
        /// </summary>
        internal OutputMoneyType MoneyType
        {
            get
            {
                // The && binds tighter than ||, so this reads as TenpoKaiUriage OR
                // (IsSendChokusosaki AND a non-empty ChokusosakiCode). Because it is checked
                // before the switch, either case returns None whatever SyohizeiTsuchi holds.
                if (base.InputSYKH.Denku == Denku.TenpoKaiUriage ||
                    IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return OutputMoneyType.None;
                }
                // The switch covers three CalcTaxKon values, and only Soto looks at further header
                // fields. A value with no case leaves the switch and reaches the final return.
                switch (base.InputSYKH.SyohizeiTsuchi)
                {
                    case CalcTaxKon.None:
                        // CalcTaxKon.None maps straight to Free, so TaxIncludedSalesTotal then
                        // equals SalesTotal.
                        return OutputMoneyType.Free;
                    case CalcTaxKon.Soto:
                        // Free needs both conditions at once. Soto with Denku.None and
                        // SeikyuShimebi 20 gives Free, while the same slip with SeikyuShimebi 0,
                        // or with any other Denku, gives Included.
                        if (base.InputSYKH.Denku == Denku.None && base.InputSYKH.SeikyuShimebi != 0)
                        {
                            return OutputMoneyType.Free;
                        }
                        else
                        {
                            return OutputMoneyType.Included;
                        }
                    case CalcTaxKon.Uchi:
                        return OutputMoneyType.Included;
                }
                // Any SyohizeiTsuchi value not listed above falls back to Included, the same
                // result as Uchi.
                return OutputMoneyType.Included;
            }
        }

        /// <summary>直送先に送信されたかどうかを取得または設定する</summary>
        public Boolean IsSendChokusosaki { get; set; }
        #endregion

        /// <summary>
        /// Passes the header record's Id through unchanged.
        /// </summary>
        public Int32 Id
        {
            get { return base.InputSYKH.Id; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputSYK"></param>
        public PrintEntityHeader(BEInputSYKPrint inputSYK)
        {
            // Calls CopyTo on the source with this instance as the target. Every later getter
            // reads the base members that this call leaves behind, so the source entity must
            // already hold its InputSYKH and related data when the constructor runs.
            inputSYK.CopyTo(this);
        }

        #region 売上伝票の日付

        /// <summary>
        /// 売上伝票ヘッダ１日付
        /// <para>今日の日付</para>
        /// </summary>
        public IntDate TodayDate1
        {
            // IntDate.Today is read afresh on every get, and TodayDate2 and TodayDate3 do the
            // same, so none of them is fixed when the entity is built.
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 売上伝票ヘッダ２日付
        /// <para>今日の日付</para>
        /// </summary>
        public IntDate TodayDate2
        {
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 売上伝票ヘッダ３日付
        /// <para>今日の日付</para>
        /// </summary>
        public IntDate TodayDate3
        {
            get { return IntDate.Today; }
        }

        /// <summary>
        /// 売上伝票日付１
        /// </summary>
        public IntDate SalesDate1
        {
            get
            {
                // All three SalesDate properties share this rule. When CC.OInt of UriagebiInji
                // equals 1 they return IntDate.Empty, and for any other result they return
                // Uriagebi as stored.
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Uriagebi;
            }
        }

        /// <summary>
        /// 売上伝票日付２
        /// </summary>
        public IntDate SalesDate2
        {
            get
            {
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Uriagebi;
            }
        }

        /// <summary>
        /// 売上伝票日付３
        /// </summary>
        public IntDate SalesDate3
        {
            get
            {
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Uriagebi;
            }
        }

        /// <summary>
        /// 売上伝票請求書日付１
        /// </summary>
        public IntDate RequestDate1
        {
            get
            {
                // Blank under the same UriagebiInji rule as the SalesDate properties, and also
                // when Seikyubi equals Uriagebi, so a billing date only appears when it differs
                // from the sales date. RequestDate2 and RequestDate3 repeat this test exactly.
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1 ||
                    base.InputSYKH.Seikyubi == base.InputSYKH.Uriagebi)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Seikyubi;
            }
        }

        /// <summary>
        /// 売上伝票請求書日付２
        /// </summary>
        public IntDate RequestDate2
        {
            get
            {
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1 ||
                    base.InputSYKH.Seikyubi == base.InputSYKH.Uriagebi)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Seikyubi;
            }
        }

        /// <summary>
        /// 売上伝票請求書日付３
        /// </summary>
        public IntDate RequestDate3
        {
            get
            {
                if (CC.OInt(base.InputSYKH.UriagebiInji) == 1 ||
                    base.InputSYKH.Seikyubi == base.InputSYKH.Uriagebi)
                {
                    return IntDate.Empty;
                }
                return base.InputSYKH.Seikyubi;
            }
        }
        #endregion

        #region 売上伝票属性

        /// <summary>
        /// 属性名称
        /// </summary>
        public String BiographyWard
        {
            get
            {
                // Maps Denku to a bracketed label. Tegata gets a bracket pair with only spaces
                // inside. Denku.None and any value without a case both give an empty string, so a
                // caller cannot tell those two apart from the result.
                switch (base.InputSYKH.Denku)
                {
                    case Denku.Card:
                        return "【カード】";
                    case Denku.Waribiki:
                        return "【現  収】";
                    case Denku.Keiyaku:
                        return "【契  約】";
                    case Denku.TenpoKaiUriage:
                        return "【仮納品】";
                    case Denku.Tegata:
                        return "【      】";
                    case Denku.CreditCard:
                        return "【ｸﾚｼﾞｯﾄ】";
                    case Denku.None:
                        return string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion

        #region 売上伝票番号

        /// <summary>
        /// 売上伝票番号１
        /// </summary>
        public Int32 SlipNumber1
        {
            // SlipNumber1 and SlipNumber2 both return DenpyoNo. SlipNumberInner below is a
            // separate settable value that no getter here derives.
            get { return base.InputSYKH.DenpyoNo; }
        }

        /// <summary>
        /// 売上伝票番号２
        /// </summary>
        public Int32 SlipNumber2
        {
            get { return base.InputSYKH.DenpyoNo; }
        }

        /// <summary>
        /// 社内伝票番号
        /// </summary>
        public Int32 SlipNumberInner { get; set; }

        /// <summary>
        /// 見積番号
        /// </summary>
        public Int32 EstimateNumber
        {
            get
            {
                // MitsumoriJuchuNo is one shared number whose meaning depends on
                // MitsumoriJuchuKubun. Juchu makes EstimateNumber 0 and OrderNumber the number,
                // Mitsumori does the reverse, and any other kubun value makes both properties
                // return the same number.
                if (base.InputSYKH.MitsumoriJuchuKubun == MJKbn.Juchu)
                {
                    return 0;
                }
                return base.InputSYKH.MitsumoriJuchuNo;
            }
        }

        /// <summary>
        /// 受注番号
        /// </summary>
        public Int32 OrderNumber
        {
            get
            {
                if (base.InputSYKH.MitsumoriJuchuKubun == MJKbn.Mitsumori)
                {
                    return 0;
                }
                return base.InputSYKH.MitsumoriJuchuNo;
            }
        }
        #endregion

        #region お客様データ

        /// <summary>
        /// お客様コード
        /// </summary>
        public string CustomerCode
        {
            get
            {
                // The Customer* properties switch to Chokusosaki values only when
                // IsSendChokusosaki is true and KonStringTool.IsNullOrEmpty reports
                // ChokusosakiCode as non-empty. With the flag set but no code, they keep the
                // Tokuisaki values. These two conditions match the None test in MoneyType, so a
                // slip that shows the Chokusosaki side here also has its amount mode set to None.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.InputSYKH.ChokusosakiCode;
                }
                // Also the result whenever IsSendChokusosaki is false, regardless of
                // ChokusosakiCode.
                return base.InputSYKH.TokuisakiCode;
            }
        }

        /// <summary>
        /// お客様名称
        /// </summary>
        public String CustomerName1
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    // In this branch the names come from InputSYKH.ChokusosakiMei1 and
                    // ChokusosakiMei2. The zip, address, phone, fax and title branches below read
                    // ChokusosakiCMS instead.
                    return base.InputSYKH.ChokusosakiMei1;
                }
                return base.InputSYKH.TokuisakiMei1;
            }
        }

        /// <summary>
        /// お客様名称２
        /// </summary>
        public String CustomerName2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.InputSYKH.ChokusosakiMei2;
                }
                return base.InputSYKH.TokuisakiMei2;
            }
        }

        /// <summary>
        /// お客様郵便番号
        /// </summary>
        public String CustomerZipCode
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    // This branch reads ChokusosakiCMS.cms_mail, so ChokusosakiCMS is dereferenced
                    // whenever the swap condition holds.
                    return base.ChokusosakiCMS.cms_mail;
                }
                return base.InputSYKH.YubinBango;
            }
        }

        /// <summary>
        /// お客様住所１
        /// </summary>
        public String CustomerAddress1
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_ad1;
                }
                return base.InputSYKH.Jyusyo1;
            }
        }

        /// <summary>
        /// お客様住所２
        /// </summary>
        public String CustomerAddress2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_ad2;
                }
                return base.InputSYKH.Jyusyo2;
            }
        }

        /// <summary>
        /// お客様存在地ＴＥＬ
        /// </summary>
        public String CustomerTEL
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_tel;
                }
                return base.InputSYKH.TelNo;
            }
        }

        /// <summary>
        /// お客様存在地ＦＡＸ
        /// </summary>
        public String CustomerFAX
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_fax;
                }
                return base.InputSYKH.FAXNo;
            }
        }

        /// <summary>
        /// お客様担当者名
        /// </summary>
        public String CustomerChargeName
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    // Takes the contact name from ChokusosakiFMS, a different member from the
                    // ChokusosakiCMS used for the address fields.
                    return base.ChokusosakiFMS.fms_mei;
                }
                return base.InputSYKH.SenpoTantosyaMei;
            }
        }

        /// <summary>
        /// お客様敬称
        /// </summary>
        public string CustomerHonorificTitle
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_keisyo;
                }
                return base.InputSYKH.Keisyo;
            }
        }
        #endregion

        #region 請求先データ

        /// <summary>
        /// 請求先コード
        /// </summary>
        public string RequestCode
        {
            get
            {
                // Every Request* and Seikyusaki* property blanks itself when TokuisakiCode equals
                // SeikyusakiCode. The comparison uses string ==, which is ordinal and
                // case-sensitive and treats two null codes as equal. A separate billing block is
                // printed only when the codes differ.
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                // When the codes differ, the code itself comes from InputSYKH. The rest of this
                // block comes from SeikyusakiCMS, and the contact name comes from SeikyusakiFMS.
                return base.InputSYKH.SeikyusakiCode;
            }
        }

        /// <summary>
        /// 請求先名称
        /// </summary>
        public String RequestName1
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                // This read dereferences SeikyusakiCMS, so that member has to be set whenever
                // TokuisakiCode and SeikyusakiCode differ.
                return base.SeikyusakiCMS.cms_mei1;
            }
        }

        /// <summary>
        /// 請求先名称２
        /// </summary>
        public String RequestName2
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_mei2;
            }
        }

        /// <summary>
        /// 請求先郵便番号
        /// </summary>
        public String RequestZipCode
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_mail;
            }
        }

        /// <summary>
        /// 請求先住所１
        /// </summary>
        public String RequestAddress1
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_ad1;
            }
        }

        /// <summary>
        /// 請求先住所２
        /// </summary>
        public String RequestAddress2
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_ad2;
            }
        }

        /// <summary>
        /// 請求先存在地ＴＥＬ
        /// </summary>
        public String RequestTEL
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_tel;
            }
        }

        /// <summary>
        /// 請求先存在地ＦＡＸ
        /// </summary>
        public String RequestFAX
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_fax;
            }
        }

        /// <summary>
        /// 請求先担当者名
        /// </summary>
        public String RequestChargeName
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiFMS.fms_mei;
            }
        }

        /// <summary>
        /// 請求先敬称
        /// </summary>
        public string RequestHonorificTitle
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_keisyo;
            }
        }
        #endregion

        #region その他

        /// <summary>
        /// 部門コード
        /// </summary>
        public string SectionCode
        {
            // The section, staff, summary and other plain fields in this region pass InputSYKH
            // values through unchanged, with no blanking or swapping.
            get { return base.InputSYKH.BumonCode; }
        }

        /// <summary>
        /// 部門名称
        /// </summary>
        public String SectionName
        {
            get { return base.InputSYKH.BumonMei; }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string ChargeCode
        {
            get { return base.InputSYKH.TantosyaCode; }
        }

        /// <summary>
        /// 担当者名称
        /// </summary>
        public String ChargeName
        {
            get { return base.InputSYKH.TantosyaMei; }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public String Summary
        {
            get { return base.InputSYKH.Tekiyo; }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string DirectCode
        {
            get
            {
                // The Direct* and Chokusosaki* properties go blank whenever IsSendChokusosaki is
                // true, without also checking ChokusosakiCode as the Customer* properties do. With
                // the flag set and an empty code, the Chokusosaki data therefore appears in
                // neither block.
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                // With the flag clear, the code prints as stored, empty or not. The Customer*
                // block keeps the Tokuisaki values in that case, so both blocks can appear on one
                // slip.
                return base.InputSYKH.ChokusosakiCode;
            }
        }

        /// <summary>
        /// 直送先名称
        /// </summary>
        public String DirectName1
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.InputSYKH.ChokusosakiMei1;
            }
        }

        /// <summary>
        /// 直送先名称２
        /// </summary>
        public String DirectName2
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.InputSYKH.ChokusosakiMei2;
            }
        }

        /// <summary>
        /// 直送先郵便番号
        /// </summary>
        public String DirectZipCode
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                // DirectCode and the DirectName properties read InputSYKH, but the remaining
                // Direct* fields read ChokusosakiCMS, so that member is dereferenced whenever the
                // flag is clear.
                return base.ChokusosakiCMS.cms_mail;
            }
        }

        /// <summary>
        /// 直送先住所１
        /// </summary>
        public String DirectAddress1
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_ad1;
            }
        }

        /// <summary>
        /// 直送先住所２
        /// </summary>
        public String DirectAddress2
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_ad2;
            }
        }

        /// <summary>
        /// 直送先存在地ＴＥＬ
        /// </summary>
        public String DirectTEL
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_tel;
            }
        }

        /// <summary>
        /// 直送先存在地ＦＡＸ
        /// </summary>
        public String DirectFAX
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_fax;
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
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_keisyo;
            }
        }

        /// <summary>
        /// 直送先担当者名
        /// </summary>
        public String DirectChargeName
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                // Reads ChokusosakiFMS under the same IsSendChokusosaki rule as the other Direct*
                // fields.
                return base.ChokusosakiFMS.fms_mei;
            }
        }

        /// <summary>
        /// 自社店舗コード
        /// </summary>
        public String CompanyShopCode
        {
            get { return base.InputSYKH.SyatenCode; }
        }

        /// <summary>
        /// 分類コード
        /// </summary>
        public String ClassificationCode
        {
            get { return base.InputSYKH.BunruiCode; }
        }

        /// <summary>
        /// 伝票区分
        /// </summary>
        public String SlipDivision
        {
            get { return base.InputSYKH.DenpyoKubun; }
        }

        /// <summary>
        /// クライアントコード
        /// </summary>
        public String ClientCode
        {
            get { return base.InputSYKH.StoreTorihikisakiCode; }
        }

        /// <summary>
        /// 照合用口座番号
        /// </summary>
        public String CollationAccount
        {
            get { return base.InputSYKH.SyogoKozaNo; }
        }

        /// <summary>
        /// 副番
        /// </summary>
        public String SlipNumberSecond
        {
            get { return base.InputSYKH.DenpyoNo2; }
        }

        /// <summary>
        /// 工事コード
        /// </summary>
        public String ProjectCode
        {
            get { return base.InputSYKH.ProCode; }
        }

        /// <summary>
        /// 工事名称
        /// </summary>
        public String ProjectName
        {
            get { return base.InputSYKH.ProMei; }
        }
        #endregion

        #region 企業コード
        /// <summary>
        /// お客様_企業コード１
        /// </summary>
        public String TokuisakiKigyoCode1
        {
            get
            {
                // Uses the same swap rule as the Customer* properties. The ChokusosakiCMS codes
                // replace KigyoCode1, KigyoCode2 and HojinBango only when the flag is set and
                // ChokusosakiCode is non-empty.
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_ccd1;
                }
                return base.InputSYKH.KigyoCode1;
            }
        }

        /// <summary>
        /// お客様_企業コード２
        /// </summary>
        public String TokuisakiKigyoCode2
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_ccd2;
                }
                return base.InputSYKH.KigyoCode2;
            }
        }

        /// <summary>
        /// お客様_法人番号
        /// </summary>
        public String TokuisakiHojinBango
        {
            get
            {
                if (IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(this.InputSYKH.ChokusosakiCode))
                {
                    return base.ChokusosakiCMS.cms_hojin;
                }
                return base.InputSYKH.HojinBango;
            }
        }

        /// <summary>
        /// 請求先_企業コード１
        /// </summary>
        public String SeikyusakiKigyoCode1
        {
            get
            {
                // Blank under the same TokuisakiCode-equals-SeikyusakiCode rule as the Request*
                // block, so these codes appear exactly when the billing address does.
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_ccd1;
            }
        }

        /// <summary>
        /// 請求先_企業コード２
        /// </summary>
        public String SeikyusakiKigyoCode2
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_ccd2;
            }
        }

        /// <summary>
        /// 請求先_法人番号
        /// </summary>
        public String SeikyusakiHojinBango
        {
            get
            {
                if (base.InputSYKH.TokuisakiCode == base.InputSYKH.SeikyusakiCode)
                {
                    return string.Empty;
                }
                return base.SeikyusakiCMS.cms_hojin;
            }
        }

        /// <summary>
        /// 直送先_企業コード１
        /// </summary>
        public string ChokusosakiKigyoCode1
        {
            get
            {
                // Follows the Direct* rule: blank whenever IsSendChokusosaki is true, with no
                // check of ChokusosakiCode.
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_ccd1;
            }
        }

        /// <summary>
        /// 直送先_企業コード２
        /// </summary>
        public string ChokusosakiKigyoCode2
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_ccd2;
            }
        }

        /// <summary>
        /// 直送先_法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            get
            {
                if (IsSendChokusosaki)
                {
                    return string.Empty;
                }
                return base.ChokusosakiCMS.cms_hojin;
            }
        }
        #endregion

        #region 売上伝票決済

        /// <summary>
        /// 決済手数料
        /// </summary>
        public Decimal KessaiFee
        {
            // The settlement values in this region come from InputSYKK with no conditions.
            // Kessaibi1, Kessaibi2 and Kessaibi3 all return the same Kessaibi.
            get { return base.InputSYKK.KessaiFee; }
        }

        /// <summary>
        /// 決済期日１
        /// </summary>
        public IntDate Kessaibi1
        {
            get { return base.InputSYKK.Kessaibi; }
        }

        /// <summary>
        /// 決済期日２
        /// </summary>
        public IntDate Kessaibi2
        {
            get { return base.InputSYKK.Kessaibi; }
        }

        /// <summary>
        /// 決済期日３
        /// </summary>
        public IntDate Kessaibi3
        {
            get { return base.InputSYKK.Kessaibi; }
        }

        /// <summary>
        /// 決済摘要
        /// </summary>
        public String KessaiTekiyo
        {
            get { return base.InputSYKK.KessaiTekiyo; }
        }
        #endregion

        #region 決済会社

        /// <summary>
        /// 決済会社コード
        /// </summary>
        public String KessaikaisyaCode
        {
            // Each settlement company property reads through InputSYKK.Kessaikaisya. That nested
            // object must be present for any of them to be read without a NullReferenceException.
            get { return base.InputSYKK.Kessaikaisya.KessaikaisyaCode; }
        }

        /// <summary>
        /// 決済会社名称
        /// </summary>
        public String KessaikaisyaMei1
        {
            get { return base.InputSYKK.Kessaikaisya.KessaikaisyaMei1; }
        }

        /// <summary>
        /// 決済会社名称２
        /// </summary>
        public String KessaikaisyaMei2
        {
            get { return base.InputSYKK.Kessaikaisya.KessaikaisyaMei2; }
        }

        /// <summary>
        /// 決済会社郵便番号
        /// </summary>
        public String KessaikaisyaYubinBango
        {
            get { return base.InputSYKK.Kessaikaisya.YubinBango; }
        }

        /// <summary>
        /// 決済会社住所１
        /// </summary>
        public String KessaikaisyaJyusyo1
        {
            get { return base.InputSYKK.Kessaikaisya.Jyusyo1; }
        }

        /// <summary>
        /// 決済会社住所２
        /// </summary>
        public String KessaikaisyaJyusyo2
        {
            get { return base.InputSYKK.Kessaikaisya.Jyusyo2; }
        }

        /// <summary>
        /// 決済会社存在地ＴＥＬ
        /// </summary>
        public String KessaikaisyaTEL
        {
            get { return base.InputSYKK.Kessaikaisya.AitesakiTelNo; }
        }

        /// <summary>
        /// 決済会社存在地ＦＡＸ
        /// </summary>
        public String KessaikaisyaFAX
        {
            get { return base.InputSYKK.Kessaikaisya.AitesakiFaxNo; }
        }

        /// <summary>
        /// 決済会社先方担当者
        /// </summary>
        public String KessaikaisyaSenpoTantosya
        {
            get { return base.InputSYKK.Kessaikaisya.SenpoTantosyaMei; }
        }

        /// <summary>
        /// 決済会社敬称
        /// </summary>
        public String KessaikaisyaKeisyo
        {
            get { return base.InputSYKK.Kessaikaisya.AitesakiKeisyo; }
        }
        #endregion

        #region 決済会社の企業コード
        /// <summary>
        /// 決済会社_企業コード１
        /// </summary>
        public String KessaikaisyaKigyoCode1
        {
            // Read unconditionally, unlike the Tokuisaki and Seikyusaki codes, which depend on
            // IsSendChokusosaki or on the code comparison.
            get { return base.InputSYKK.Kessaikaisya.KigyoCode1; }
        }

        /// <summary>
        /// 決済会社_企業コード２
        /// </summary>
        public String KessaikaisyaKigyoCode2
        {
            get { return base.InputSYKK.Kessaikaisya.KigyoCode2; }
        }

        /// <summary>
        /// 決済会社_法人番号
        /// </summary>
        public String KessaikaisyaHojinBango
        {
            get { return base.InputSYKK.Kessaikaisya.HojinBango; }
        }
        #endregion

        #region 明細合計

        /// <summary>
        /// ボックス合計
        /// </summary>
        public Decimal BoxesTotal
        {
            get
            {
                // Counts only rows that are not Ku.Discount and whose MasterKubun is Souko; every
                // other row adds zero. For example, Souko rows with Hakosu 2 and 3 plus a discount
                // row with 5 give 5. An empty list gives 0, and LINQ Sum throws
                // ArgumentNullException if InputSYKDList is null.
                return base.InputSYKDList.Sum(sykd =>
                    sykd.Ku != Ku.Discount && sykd.MasterKubun == MasterType.Souko ? sykd.Hakosu : Decimal.Zero);
            }
        }

        /// <summary>
        /// 数量合計
        /// </summary>
        public Decimal AmountTotal
        {
            get
            {
                // Applies the same filter as BoxesTotal to Suryo, so quantities on discount rows
                // and non-Souko rows are left out.
                return base.InputSYKDList.Sum(sykd =>
                    sykd.Ku != Ku.Discount && sykd.MasterKubun == MasterType.Souko ? sykd.Suryo : Decimal.Zero);
            }
        }

        /// <summary>
        /// 単位区分１数量計
        /// </summary>
        public Decimal TaniKubun1AmountTotal
        {
            get
            {
                // The nested conditional reads as filter ? (TaniKubun is not Hyojun ? Suryo times
                // Irisu : Suryo) : 0. A non-Hyojun row with Suryo 3 and Irisu 12 adds 36, a Hyojun
                // row with Suryo 5 adds 5, and a discount row adds 0, for a total of 41.
                return base.InputSYKDList.Sum(sykd =>
                    sykd.Ku != Ku.Discount && sykd.MasterKubun == MasterType.Souko ?
                    sykd.TaniKubun != PkbnType.Hyojun ? sykd.Suryo * sykd.Irisu : sykd.Suryo : Decimal.Zero);
            }
        }

        /// <summary>
        /// 売上合計
        /// </summary>
        public Decimal SalesTotal
        {
            // Taken from the totals record InputSYKT rather than summed from InputSYKDList like
            // the totals above.
            get { return base.InputSYKT.UriageGokei; }
        }

        /// <summary>
        /// 外税合計
        /// <para>調整額が含まれているので注意。</para>
        /// </summary>
        public Decimal TaxOutTotal
        {
            // Includes the adjustment Hosei. For example, SotoZeiGokei 100 and Hosei -1 give 99.
            get { return base.InputSYKT.SotoZeiGokei + base.InputSYKT.Hosei; }
        }

        /// <summary>
        /// 税込売上合計
        /// </summary>
        public Decimal TaxIncludedSalesTotal
        {
            get
            {
                // Only Free skips the tax. For SalesTotal 1000 and TaxOutTotal 99, this returns
                // 1000 under Free and 1099 for any other MoneyType, None included. MoneyType is
                // computed on each read, so the result follows IsSendChokusosaki at that moment.
                if (MoneyType == OutputMoneyType.Free)
                {
                    return SalesTotal;
                }
                return SalesTotal + TaxOutTotal;
            }
        }

        /// <summary>
        /// 内税合計
        /// <para>調整額が含まれているので注意。</para>
        /// </summary>
        public Decimal TaxInTotal
        {
            // Combines UchiZeiGokei with UchiZeiHosei; this is the Uchi counterpart of
            // TaxOutTotal.
            get { return base.InputSYKT.UchiZeiGokei + base.InputSYKT.UchiZeiHosei; }
        }

        /// <summary>
        /// 税抜売上合計
        /// </summary>
        public Decimal TaxExcludedSalesTotal
        {
            // Subtracts only TaxInTotal and leaves TaxOutTotal untouched. For example, SalesTotal
            // 1080 and TaxInTotal 80 give 1000.
            get { return SalesTotal - TaxInTotal; }
        }

        /// <summary>
        /// 税計
        /// </summary>
        public Decimal TaxTotal
        {
            // Adds both totals, so both Hosei and UchiZeiHosei are included. A slip with 99 of
            // outside tax and 0 of inside tax reports 99.
            get { return (TaxOutTotal + TaxInTotal); }
        }

        /// <summary>
        /// 売価金額計
        /// </summary>
        public Decimal SalesPriceMoneyTotal
        {
            // Sums every row with no Ku or MasterKubun filter, unlike BoxesTotal and AmountTotal.
            // The other row sums in this region work the same way.
            get { return base.InputSYKDList.Sum(sykd => sykd.BaikaKingaku); }
        }

        /// <summary>
        /// 標準金額計
        /// </summary>
        public Decimal StandardMoneyTotal
        {
            // Each row goes through CalcSalesMoney. This total therefore mixes the stored
            // HyojunKakaku2 of Comment and Zatsu rows with computed amounts for the rest, and a
            // row whose calculation fails adds zero.
            get { return base.InputSYKDList.Sum(sykd => CalcSalesMoney(sykd)); }
        }

        /// <summary>
        /// 粗利金額計
        /// </summary>
        public Decimal GrossMarginTotal
        {
            // Sums Ararieki as stored on each row. ProfitRateTotal divides this sum by
            // SalesPriceMoneyTotal.
            get { return base.InputSYKDList.Sum(sykd => sykd.Ararieki); }
        }

        /// <summary>
        /// 商品項目１計
        /// </summary>
        public Decimal ProductItem1Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.SyohinKomoku1); }
        }

        /// <summary>
        /// 商品項目２計
        /// </summary>
        public Decimal ProductItem2Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.SyohinKomoku2); }
        }

        /// <summary>
        /// 商品項目３計
        /// </summary>
        public Decimal ProductItem3Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.SyohinKomoku3); }
        }

        /// <summary>
        /// 売上項目１計
        /// </summary>
        public Decimal SalesItem1Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.UriageKomoku1); }
        }

        /// <summary>
        /// 売上項目２計
        /// </summary>
        public Decimal SalesItem2Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.UriageKomoku2); }
        }

        /// <summary>
        /// 売上項目３計
        /// </summary>
        public Decimal SalesItem3Total
        {
            get { return base.InputSYKDList.Sum(sykd => sykd.UriageKomoku3); }
        }

        /// <summary>
        /// 原価金額計
        /// </summary>
        public Decimal CostPriceTotal
        {
            // Sums Genka over all rows, discount rows included.
            get { return base.InputSYKDList.Sum(sykd => sykd.Genka); }
        }

        /// <summary>
        /// 利益率計
        /// </summary>
        public Decimal ProfitRateTotal
        {
            get
            {
                // Guards the division: a zero SalesPriceMoneyTotal gives a zero rate instead of a
                // DivideByZeroException.
                if (this.SalesPriceMoneyTotal == Decimal.Zero)
                {
                    return Decimal.Zero;
                }
                // Divides before scaling, so GrossMarginTotal 250 over SalesPriceMoneyTotal 1000
                // gives 0.25, which is then multiplied by CC.Dec(100). The guard and this line
                // each re-sum the rows for SalesPriceMoneyTotal.
                return this.GrossMarginTotal / this.SalesPriceMoneyTotal * CC.Dec(100);
            }
        }

        /// <summary>
        /// 金額を計算し取得する
        /// </summary>
        /// <param name="sykd"></param>
        /// <returns></returns>
        private decimal CalcSalesMoney(BEInputSYKD sykd)
        {
            decimal kingaku = default(decimal);

            // メモ行・雑行の標準金額は金額丸め不要
            if (sykd.MasterKubun == MasterType.Comment || sykd.MasterKubun == MasterType.Zatsu)
            {
                // Returns the price as the amount without using Suryo, so a quantity on such a row
                // has no effect on StandardMoneyTotal.
                return sykd.HyojunKakaku2;
            }

            // Passes Suryo, HyojunKakaku2 and the header's KingakuHasu to CalcInput.CalcKingaku.
            // Success comes back as the return value and the amount through kingaku.
            if (!CalcInput.CalcKingaku(sykd.Suryo, sykd.HyojunKakaku2, base.InputSYKH.KingakuHasu, out kingaku))
            {
                // A failed calculation makes the row count as zero in StandardMoneyTotal rather
                // than raising an error.
                return Decimal.Zero;
            }
            return kingaku;
        }
        #endregion

        #region 税率別消費税
        /// <summary>
        /// 税率別消費税リスト
        /// </summary>
        public List<Output.ZeiritsuBetsuSyohizei> ZeiritsuBetsuSyohizeiList
        {
            get
            {
                // Builds a new list on every read, with one entry per InputSYKZList item in the
                // same order, so changes made to the returned list are not kept. Money adds
                // SotoZeiGokei and Hosei for each rate, the same pairing TaxOutTotal uses for the
                // whole slip; for example, 80 and 1 give 81.
                return this.InputSYKZList.ConvertAll(sykz => new Output.ZeiritsuBetsuSyohizei()
                {
                    Zeiritsu = sykz.ZeiRitsu,
                    Money = sykz.SotoZeiGokei + sykz.Hosei
                });
            }
        }
        #endregion

        /// <summary>
        /// 金額の出力区分
        /// </summary>
        internal enum OutputMoneyType : int
        {
            /// <summary>税抜</summary>
            Free = 0,
            /// <summary>税込</summary>
            Included = 1,
            /// <summary>単価数量・金額（税抜き、消費税の項目は出力なし）</summary>
            UnitAmount = 2,
            /// <summary>出力なし</summary>
            None = 9,
        }
    }
}

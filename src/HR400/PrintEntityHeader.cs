/*
 * Wraps an invoice as a print header: the constructor copies a BEInvoice into this instance, and
 * each read-only property then returns a value from the copied Header or from the invoice's own
 * fields. IsSendChokusosaki is the only state these getters consult; it moves the direct-delivery
 * code into the customer-code slot and blanks the direct-code slot. Callers should set it after
 * construction and before reading CustomerCode or DirectCode. FirstDetail and LastDetail turn the
 * first and last entries of AllDetailList into PrintEntityBody rows for single-row use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 付票ヘッダークラス
    /// </summary>
    public class PrintEntityHeader : BEInvoice, IKonOutputEntity, IKonSlipPrintEntityHeader
    {
        #region プロパティ

        /// <summary>
        /// 行種別
        /// </summary>
        public string RowType { get { return string.Empty; } set { } }

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get { return this.Header.Id; } }

        /// <summary>
        /// 直送先送付状態：うらんばくん
        /// </summary>
        public Boolean IsSendChokusosaki { get; set; }

        /// <summary>
        /// 直送先送付状態：うらんばくんの条件
        /// </summary>
        public Boolean IsSendChokusosakiCondition { get; set; }

        /// <summary>
        /// 請求年月日１
        /// </summary>
        public IntDate InvoiceDate1
        {
            get
            {
                // InvoiceDate1, InvoiceDate2 and InvoiceDate3 all return the same Okuribi value,
                // so the three slots print the same date.
                return this.Okuribi;
            }
        }

        /// <summary>
        /// 請求年月日２
        /// </summary>
        public IntDate InvoiceDate2
        {
            get
            {
                return this.Okuribi;
            }
        }

        /// <summary>
        /// 請求年月日３
        /// </summary>
        public IntDate InvoiceDate3
        {
            get
            {
                return this.Okuribi;
            }
        }

        /// <summary>
        /// 得意先郵便番号
        /// </summary>
        public string CustomerZipCode
        {
            get
            {
                // Customer address, name and contact getters read Header directly and ignore
                // IsSendChokusosaki; only the code getters switch on the flag.
                return this.Header.Yubin;
            }
        }

        /// <summary>
        /// 得意先住所１
        /// </summary>
        public string CustomerAddress1
        {
            get
            {
                return this.Header.Jyusyo1;
            }
        }

        /// <summary>
        /// 得意先住所２
        /// </summary>
        public string CustomerAddress2
        {
            get
            {
                return this.Header.Jyusyo2;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string CustomerCode
        {
            get
            {
                // With the flag on, the customer-code slot shows the direct-delivery code instead
                // of the customer code.
                if (this.IsSendChokusosaki)
                {
                    return this.Header.ChokusosakiCode;
                }
                // With the flag off, which is its default until a caller sets it, the ordinary
                // customer code is returned.
                return this.Header.TokuisakiCode;
            }
        }

        /// <summary>
        /// 得意先名１
        /// </summary>
        public string CustomerName1
        {
            get
            {
                return this.Header.TokuisakiMei1;
            }
        }

        /// <summary>
        /// 得意先名２
        /// </summary>
        public string CustomerName2
        {
            get
            {
                return this.Header.TokuisakiMei2;
            }
        }

        /// <summary>
        /// 得意先担当者名
        /// </summary>
        public string CustomerChargeName
        {
            get
            {
                return this.Header.SenpoTantosyaMei;
            }
        }

        /// <summary>
        /// 得意先敬称
        /// </summary>
        public string CustomerHonorificTitle
        {
            get
            {
                return this.Header.Keisyo;
            }
        }

        /// <summary>
        /// 得意先TEL
        /// </summary>
        public string CustomerTEL
        {
            get
            {
                return this.Header.TelNo;
            }
        }

        /// <summary>
        /// 得意先FAX
        /// </summary>
        public string CustomerFAX
        {
            get
            {
                return this.Header.FaxNo;
            }
        }

        /// <summary>
        /// 直送先郵便番号
        /// </summary>
        public string DirectZipCode
        {
            get
            {
                return this.Header.ChokusosakiYubin;
            }
        }

        /// <summary>
        /// 直送先住所１
        /// </summary>
        public string DirectAddress1
        {
            get
            {
                return this.Header.ChokusosakiJyusyo1;
            }
        }

        /// <summary>
        /// 直送先住所２
        /// </summary>
        public string DirectAddress2
        {
            get
            {
                return this.Header.ChokusosakiJyusyo2;
            }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string DirectCode
        {
            get
            {
                // This mirrors CustomerCode. With the flag on, DirectCode is blank and
                // CustomerCode holds ChokusosakiCode, so the direct code prints once, in the
                // customer slot. With the flag off, both codes print in their own slots.
                if (this.IsSendChokusosaki)
                {
                    // Blanked here because CustomerCode already returns ChokusosakiCode while the
                    // flag is set.
                    return string.Empty;
                }
                return this.Header.ChokusosakiCode;
            }
        }

        /// <summary>
        /// 直送先名１
        /// </summary>
        public string DirectName1
        {
            get
            {
                return this.Header.ChokusosakiMei1;
            }
        }

        /// <summary>
        /// 直送先名２
        /// </summary>
        public string DirectName2
        {
            get
            {
                return this.Header.ChokusosakiMei2;
            }
        }

        /// <summary>
        /// 直送先敬称
        /// </summary>
        public string DirectHonorificTitle
        {
            get
            {
                return this.Header.ChokusosakiKeisyo;
            }
        }

        /// <summary>
        /// 直送先TEL
        /// </summary>
        public string DirectTEL
        {
            get
            {
                return this.Header.ChokusosakiTelNo;
            }
        }

        /// <summary>
        /// 直送先FAX
        /// </summary>
        public string DirectFAX
        {
            get
            {
                return this.Header.ChokusosakiFaxNo;
            }
        }

        /// <summary>
        /// 仕入先部門名
        /// </summary>
        public string SectionName
        {
            get
            {
                return this.Header.BumonMei;
            }
        }

        /// <summary>
        /// 仕入先担当者名
        /// </summary>
        public string ChargeName
        {
            get
            {
                return this.Header.TantosyaMei;
            }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Summary
        {
            get
            {
                return this.Header.Tekiyo;
            }
        }

        /// <summary>
        /// 合計数量
        /// </summary>
        public decimal TotalAmount
        {
            get
            {
                // The explicit int cast truncates toward zero before widening back to decimal, so
                // 12.7 becomes 12 and -3.5 becomes -3. A total outside the Int32 range throws
                // OverflowException.
                return (int)this.Header.SuryoGokei;
            }
        }

        /// <summary>
        /// 単位区分１数量合計
        /// </summary>
        public decimal TaniKubun1AmountTotal
        {
            get
            {
                // Truncated the same way as TotalAmount, so a total of 4.9 prints as 4.
                return (int)this.Header.TaniKubun1SuryoGokei;
            }
        }

        /// <summary>
        /// 合計金額
        /// </summary>
        public decimal TotalSalesTaxIncluded
        {
            get
            {
                // Money totals, unlike the quantity totals above, are passed through without a
                // cast, so fractional amounts are kept.
                return this.Header.KingakuGokei;
            }
        }

        /// <summary>
        /// 合計売上高
        /// </summary>
        public decimal TotalSales
        {
            get
            {
                return this.Header.UriageGokei;
            }
        }

        /// <summary>
        /// 合計外税額
        /// </summary>
        public decimal TotalOutsideTax
        {
            get
            {
                return this.Header.SotoZeiGokei;
            }
        }

        /// <summary>
        /// 口数（納品書出力だけで使う）
        /// </summary>
        public int UnitMouth
        {
            get
            {
                // Reads the invoice's own Koguchi field rather than a Header field.
                return this.Koguchi;
            }
        }

        /// <summary>
        /// 記事１
        /// </summary>
        public string Article1
        {
            get
            {
                // Article1 to Article5 read the invoice's own Kiji1 to Kiji5 fields, one field per
                // property.
                return this.Kiji1;
            }
        }

        /// <summary>
        /// 記事２
        /// </summary>
        public string Article2
        {
            get
            {
                return this.Kiji2;
            }
        }

        /// <summary>
        /// 記事３
        /// </summary>
        public string Article3
        {
            get
            {
                return this.Kiji3;
            }
        }

        /// <summary>
        /// 記事４
        /// </summary>
        public string Article4
        {
            get
            {
                return this.Kiji4;
            }
        }

        /// <summary>
        /// 記事５
        /// </summary>
        public string Article5
        {
            get
            {
                return this.Kiji5;
            }
        }

        /// <summary>
        /// 企業コード１
        /// </summary>
        public string TokuisakiKigyoCode1
        {
            get
            {
                // Customer company codes and corporate number come from Header. The matching
                // direct-delivery values come from the Chokusosaki fields below.
                return this.Header.KigyoCode1;
            }
        }

        /// <summary>
        /// 企業コード２
        /// </summary>
        public string TokuisakiKigyoCode2
        {
            get
            {
                return this.Header.KigyoCode2;
            }
        }

        /// <summary>
        /// 法人番号
        /// </summary>
        public string TokuisakiHojinBango
        {
            get
            {
                return this.Header.HojinBango;
            }
        }

        /// <summary>
        /// 企業コード１
        /// </summary>
        public string ChokusosakiKigyoCode1
        {
            get
            {
                return this.Header.ChokusosakiKigyoCode1;
            }
        }

        /// <summary>
        /// 企業コード２
        /// </summary>
        public string ChokusosakiKigyoCode2
        {
            get
            {
                return this.Header.ChokusosakiKigyoCode2;
            }
        }

        /// <summary>
        /// 法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            get
            {
                return this.Header.ChokusosakiHojinBango;
            }
        }

        /// <summary>
        /// 品名行（出力される１行目のみ対象）
        /// </summary>
        public PrintEntityBody FirstDetail
        {
            get
            {
                // A new PrintEntityBody is built from the first element of AllDetailList on every
                // read, so two reads return distinct objects. Store the result if one instance
                // must be shared.
                return new PrintEntityBody(this.AllDetailList.FirstOrDefault());
            }
        }

        /// <summary>
        /// 品名行（出力される最終行のみ対象）
        /// </summary>
        public PrintEntityBody LastDetail
        {
            get
            {
                // Built the same way as FirstDetail but from the last element. For a
                // single-element list, both properties wrap the same detail.
                return new PrintEntityBody(this.AllDetailList.LastOrDefault());
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// 1行目にデータをコピー
        /// </summary>
        /// <param name="beInvoice">納品チップデータ</param>
        public PrintEntityHeader(BEInvoice beInvoice)
        {
            // Fills this instance from beInvoice so that the inherited fields, including Header
            // and AllDetailList, back every getter above.
            beInvoice.CopyTo(this);
        }

        #endregion コンストラクタ
    }
}

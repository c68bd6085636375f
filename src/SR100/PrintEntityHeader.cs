/*
 * Exposes a BEOrderPrint to the printing layer as the header of an order slip of format type 100.
 * The constructor fills the inherited state from a source object, and the properties then read
 * from it. Supplier, department, staff, date and most direct-delivery values come from
 * OrderHeader; the direct-delivery postal code, address, phone, fax, honorific and company codes
 * come from ChokusosakiCMS; order number 2 and project fields come from InputHAC.InputHACH. Totals
 * are recomputed on every read by summing OrderDetailList, and the two tax breakdown lists are
 * rebuilt with ConvertAll from OrderSubTotalList and OrderZeiUchiwakeList on each access.
 * PageTotal, SlipNumber, SlipNumberInner and FromS3500 are plain auto-properties that stay at
 * their defaults until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.SR100 {
    /// <summary>
    /// 発注書（フォーマットタイプ 100）ヘッダデータクラス。
    /// </summary>
    public class PrintEntityHeader : BEOrderPrint, IKonOutputEntity, IKonSlipPrintEntityHeader {
        /// <summary>
        /// Holds 0 until a caller assigns it; nothing in this class computes it.
        /// </summary>
        public int PageTotal { get; set; }

        /// <summary>
        /// Every read returns an empty string and assignments are discarded, so a header row
        /// reports no row type, while body rows report "Default".
        /// </summary>
        public string RowType {
            //常にDefaultの値を返す
            get { return string.Empty; }
            set { }
        }
        /// <summary>
        /// S3500 仕入伝票入力を呼び出したかのフラグ
        /// </summary>
        public bool FromS3500 { get; set; }

        /// <summary>
        /// 初期化子
        /// </summary>
        public PrintEntityHeader(BEOrderPrint order) {
            // Every computed getter and total below reads base state filled from order here,
            // including OrderHeader, ChokusosakiCMS, InputHAC and the detail and subtotal lists.
            order.CopyTo(this);
        }

        /// <summary>
        /// 発注一連番号
        /// </summary>
        public int Id {
            get { return base.OrderHeader.Id; }
        }

        /// <summary>
        /// 発注日
        /// </summary>
        public IntDate OrderingDate1 {
            // OrderingDate1, OrderingDate2 and OrderingDate3 all return the same
            // OrderHeader.Hachubi value and differ only by name.
            get { return base.OrderHeader.Hachubi; }
        }

        /// <summary>
        /// 発注日
        /// </summary>
        public IntDate OrderingDate2 {
            get { return base.OrderHeader.Hachubi; }
        }

        /// <summary>
        /// 発注日
        /// </summary>
        public IntDate OrderingDate3 {
            get { return base.OrderHeader.Hachubi; }
        }

        /// <summary>
        /// 伝票番号
        /// </summary>
        public int SlipNumber { get; set; }

        /// <summary>
        /// 伝票内連番
        /// </summary>
        public int SlipNumberInner { get; set; }

        /// <summary>
        /// 仕入先コード
        /// </summary>
        public string SupplierCode {
            get { return base.OrderHeader.HachusakiCode; }
        }

        /// <summary>
        /// 仕入先名1
        /// </summary>
        public string SupplierName1 {
            get { return base.OrderHeader.HachusakiMei1; }
        }

        /// <summary>
        /// 仕入先名2
        /// </summary>
        public string SupplierName2 {
            get { return base.OrderHeader.HachusakiMei2; }
        }

        /// <summary>
        /// 仕入先郵便番号
        /// </summary>
        public string SupplierZipCode {
            get { return base.OrderHeader.YubinBango; }
        }

        /// <summary>
        /// 仕入先住所1
        /// </summary>
        public string SupplierAddress1 {
            get { return base.OrderHeader.Jyusyo1; }
        }

        /// <summary>
        /// 仕入先住所2
        /// </summary>
        public string SupplierAddress2 {
            get { return base.OrderHeader.Jyusyo2; }
        }

        /// <summary>
        /// 仕入先TEL
        /// </summary>
        public string SupplierTEL {
            get { return base.OrderHeader.TelNo; }
        }

        /// <summary>
        /// 仕入先FAX
        /// </summary>
        public string SupplierFAX {
            get { return base.OrderHeader.FAXNo; }
        }

        /// <summary>
        /// 仕入先担当者名
        /// </summary>
        public string SupplierChargeName {
            get { return base.OrderHeader.SenpoTantosyaMei; }
        }

        /// <summary>
        /// 仕入先担当者敬称
        /// </summary>
        public string SupplierHonorificTitle {
            get { return base.OrderHeader.Keisyo; }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string SectionCode {
            get { return base.OrderHeader.BumonCode; }
        }

        /// <summary>
        /// 部門名
        /// </summary>
        public string SectionName {
            get { return base.OrderHeader.BumonMei; }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string ChargeCode {
            get { return base.OrderHeader.TantosyaCode; }
        }

        /// <summary>
        /// 担当者名
        /// </summary>
        public string ChargeName {
            get { return base.OrderHeader.TantosyaMei; }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Summary {
            get { return base.OrderHeader.Tekiyo; }
        }

        /// <summary>
        /// 発注No.
        /// </summary>
        public int OrderNumber {
            get { return base.OrderHeader.ChumonNo; }
        }

        /// <summary>
        /// 納期1
        /// </summary>
        public IntDate AppointedDate1 {
            // AppointedDate1 to 3 likewise all return the same OrderHeader.Noki.
            get { return base.OrderHeader.Noki; }
        }

        /// <summary>
        /// 納期2
        /// </summary>
        public IntDate AppointedDate2 {
            get { return base.OrderHeader.Noki; }
        }

        /// <summary>
        /// 納期3
        /// </summary>
        public IntDate AppointedDate3 {
            get { return base.OrderHeader.Noki; }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string DirectCode {
            get { return base.OrderHeader.ChokusosakiCode; }
        }

        /// <summary>
        /// 直送先名1
        /// </summary>
        public string DirectName1 {
            get { return base.OrderHeader.ChokusosakiMei1; }
        }

        /// <summary>
        /// 直送先名2
        /// </summary>
        public string DirectName2 {
            get { return base.OrderHeader.ChokusosakiMei2; }
        }

        /// <summary>
        /// 直送先郵便番号
        /// </summary>
        public string DirectZipCode {
            // The direct-delivery postal code and the contact fields after it read ChokusosakiCMS,
            // while DirectCode, the names and DirectChargeName come from OrderHeader; if
            // ChokusosakiCMS is null, these getters throw NullReferenceException.
            get { return base.ChokusosakiCMS.cms_mail; }
        }

        /// <summary>
        /// 直送先住所1
        /// </summary>
        public string DirectAddress1 {
            get { return base.ChokusosakiCMS.cms_ad1; }
        }

        /// <summary>
        /// 直送先住所2
        /// </summary>
        public string DirectAddress2 {
            get { return base.ChokusosakiCMS.cms_ad2; }
        }

        /// <summary>
        /// 直送先TEL
        /// </summary>
        public string DirectTEL {
            get { return base.ChokusosakiCMS.cms_tel; }
        }

        /// <summary>
        /// 直送先FAX
        /// </summary>
        public string DirectFAX {
            get { return base.ChokusosakiCMS.cms_fax; }
        }

        /// <summary>
        /// 直送先担当者名
        /// </summary>
        public string DirectChargeName {
            get { return base.OrderHeader.ChokusosakiTantosyaMei; }
        }

        /// <summary>
        /// 直送先担当者敬称
        /// </summary>
        public string DirectHonorificTitle {
            get { return base.ChokusosakiCMS.cms_keisyo; }
        }

        /// <summary>
        /// 発注２No.
        /// </summary>
        public string OrderNumber2 {
            // The value is reached through two levels, InputHAC and then InputHACH, and a null at
            // either level throws NullReferenceException.
            get { return base.InputHAC.InputHACH.ChumonNo2; }
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProjectCode {
            get { return base.InputHAC.InputHACH.ProCode; }
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName {
            get { return base.InputHAC.InputHACH.ProMei; }
        }

        /// <summary>
        /// 仕入先企業コード1
        /// </summary>
        public string HachusakiKigyoCode1 {
            get { return base.OrderHeader.KigyoCode1; }
        }

        /// <summary>
        /// 仕入先企業コード2
        /// </summary>
        public string HachusakiKigyoCode2 {
            get { return base.OrderHeader.KigyoCode2; }
        }

        /// <summary>
        /// 仕入先法人番号
        /// </summary>
        public string HachusakiHojinBango {
            get { return base.OrderHeader.HojinBango; }
        }

        /// <summary>
        /// 直送先企業コード1
        /// </summary>
        public string ChokusosakiKigyoCode1 {
            get {
                return base.ChokusosakiCMS.cms_ccd1;
            }
        }

        /// <summary>
        /// 直送先企業コード2
        /// </summary>
        public string ChokusosakiKigyoCode2 {
            get {
                return base.ChokusosakiCMS.cms_ccd2;
            }
        }

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango {
            get {
                return base.ChokusosakiCMS.cms_hojin;
            }
        }

        /// <summary>
        /// 注文書数量合計
        /// </summary>
        public decimal BoxesTotal {
            get {
				// Only rows whose MasterKubun is MasterType.Souko contribute; other rows add zero,
				// so Souko rows with Hakosu 3 and 4 plus a non-Souko row with 5 give 7. An empty
				// list gives 0, and a null list makes Sum throw ArgumentNullException.
				return this.OrderDetailList.Sum(hacd => hacd.MasterKubun == MasterType.Souko ? hacd.Hakosu : decimal.Zero);
            }
        }

        /// <summary>
        /// 入数合計
        /// </summary>
        public decimal AmountTotal {
            get {
				// This uses the same Souko filter as BoxesTotal but sums Suryo.
				return this.OrderDetailList.Sum(hacd => hacd.MasterKubun == MasterType.Souko ? hacd.Suryo : decimal.Zero);
            }
        }

        /// <summary>
        /// 個数合計
        /// </summary>
        public decimal TaniKubun1AmountTotal {
            get {
				// For Souko rows with a TaniKubun other than the default PkbnType, Suryo is
				// multiplied by Irisu; with the default it is taken as is. So Suryo 2 with Irisu
				// 12 adds 24 or 2, and a non-Souko row adds 0.
				return this.OrderDetailList.Sum(hacd => hacd.MasterKubun == MasterType.Souko ? (hacd.TaniKubun != default(PkbnType) ? (hacd.Suryo * hacd.Irisu) : hacd.Suryo) : decimal.Zero);
            }
        }

        /// <summary>
        /// 金額合計
        /// </summary>
        public decimal MoneyTotal {
            get {
				// Unlike the quantity totals, this and the tax and item totals below have no
				// MasterKubun filter, so every detail row counts.
				return this.OrderDetailList.Sum(hacd => hacd.Kingaku);
            }
        }

        /// <summary>
        /// 消費税合計(外)
        /// </summary>
        public decimal TaxOutTotal {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.SotoZeigaku);
            }
        }

        /// <summary>
        /// 消費税合計(込)
        /// </summary>
        public decimal TaxIncludedTotal {
            // The result is outside tax added to the amount, for example 1000 + 100 = 1100;
            // UchiZeigaku is not added, and each read sums the detail list twice.
            get { return this.MoneyTotal + this.TaxOutTotal; }
        }

        /// <summary>
        /// 消費税合計(内)
        /// </summary>
        public decimal TaxInTotal {
            get {
				// The inner tax is summed on its own and is not part of TaxIncludedTotal.
				return this.OrderDetailList.Sum(hacd => hacd.UchiZeigaku);
            }
        }

        /// <summary>
        /// 商品項目１合計
        /// </summary>
        public decimal ProductItem1Total {
            get {
				// Each row's HACD is dereferenced, so a single row with a null HACD makes the
				// whole sum throw NullReferenceException.
				return this.OrderDetailList.Sum(hacd => hacd.HACD.SyohinKomoku1);
            }
        }

        /// <summary>
        /// 商品項目２合計
        /// </summary>
        public decimal ProductItem2Total {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.HACD.SyohinKomoku2);
            }
        }

        /// <summary>
        /// 商品項目３合計
        /// </summary>
        public decimal ProductItem3Total {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.HACD.SyohinKomoku3);
            }
        }

        /// <summary>
        /// 仕入項目１合計
        /// </summary>
        public decimal StockingItem1Total {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.HACD.ShireKomoku1);
            }
        }

        /// <summary>
        /// 仕入項目２合計
        /// </summary>
        public decimal StockingItem2Total {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.HACD.ShireKomoku2);
			}
        }

        /// <summary>
        /// 仕入項目３合計
        /// </summary>
        public decimal StockingItem3Total {
            get {
				return this.OrderDetailList.Sum(hacd => hacd.HACD.ShireKomoku3);
			}
        }

        /// <summary>
        /// 税率別消費税
        /// </summary>
        public List<ZeiritsuBetsuSyohizei> ZeiritsuBetsuSyohizeiList {
            get {
                // ConvertAll returns a new list on every read, with one entry per subtotal in the
                // same order, pairing ZeiRitsu with SotoZeiGokei only; an empty subtotal list
                // yields an empty list.
                return this.OrderSubTotalList.ConvertAll((BEOrderSubTotal subTotal) => {
                    return new ZeiritsuBetsuSyohizei() {
                        Zeiritsu = subTotal.ZeiRitsu,
                        Money = subTotal.SotoZeiGokei
                    };
                });
            }
        }

        /// <summary>
        /// 金額内訳
        /// </summary>
        public List<BEInputHACZ> ZeiUchiwakeHaczList {
            get {
                // Each breakdown row becomes a new BEInputHACZ with only the listed fields set,
                // and ZeiSyubetsu is stored in ShireZeiSyubetsu.
                return this.OrderZeiUchiwakeList.ConvertAll((statement) => {
                    return new BEInputHACZ() {
                        ZeiRitsu = statement.ZeiRitsu,
                        KingakuGokei = statement.KingakuGokei,
                        SotoZeiGokei = statement.SotoZeiGokei,
                        UchiZeiGokei = statement.UchiZeiGokei,
                        HeaderId = statement.HeaderId,
                        ShireZeiSyubetsu = statement.ZeiSyubetsu,
                    };
                });
            }
        }
    }
}

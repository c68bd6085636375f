/*
 * Exposes one order detail row to the printing layer for order slip format type 100. The
 * constructor fills the inherited BEOrderDetail state from a source detail, and every property
 * then reads from that state, either directly from base fields or from the nested HACD record.
 * Most getters only map a base field to the name that IKonOutputEntity and IKonSlipPrintEntityBody
 * use. A few derive values: decimal-digit counts and the tax labels.
 */
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.SR100 {

    /// <summary>
    /// 発注書（フォーマットタイプ 100）データクラス。
    /// </summary>
    public class PrintEntityBody : BEOrderDetail, IKonOutputEntity, IKonSlipPrintEntityBody {

        /// <summary>
        /// Every read returns "Default", and the empty setter discards any assigned value, so the
        /// value read back after a set is still "Default".
        /// </summary>
        public string RowType {
            //常にDefaultの値を返す
            get { return "Default"; }
            set { }
        }
        /// <summary>
        /// 初期化子
        /// </summary>
        public PrintEntityBody(BEOrderDetail orderDetail) {
            // Every getter below reads base state filled from orderDetail here, so a body row is
            // only meaningful after this call has run.
            orderDetail.CopyTo(this);
        }

        public int OrderNumber {
            // Read-only: the order number comes from the detail's own MeisaiChumonNo rather than
            // from a header.
            get { return base.MeisaiChumonNo; }
        }

        /// <summary>
        /// 発注２No.(KONFORMAT-1)
        /// </summary>
        public string OrderNumber2 { get; set; }

        /// <summary>
        /// 手配No.	(KONFORMAT-4)
        /// </summary>
        public int TehaiNo { get; set; }

        /// <summary>
        /// 発注先コード(KONFORMAT-5)
        /// </summary>
        public string HachusakiCode { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string ProductCode {
            get { return base.SyohinCode; }
        }

        /// <summary>
        /// 商品名
        /// </summary>
        public string ProductName {
            get { return base.SyohinMei; }
        }

        /// <summary>
        /// 商品名2
        /// </summary>
        public string ProductName2 {
            get { return base.SyohinMei2; }
        }

        /// <summary>
        /// 型番
        /// </summary>
        public string ModelNumber {
            // This getter and the other HACD-based ones (Color, Size, AppointedDate, the
            // warehouse, item and tax-rate fields) dereference base.HACD, so they throw
            // NullReferenceException if HACD is null.
            get { return base.HACD.KikakuKataban; }
        }

        /// <summary>
        /// カラー
        /// </summary>
        public string Color {
            get { return base.HACD.Color; }
        }

        /// <summary>
        /// サイズ
        /// </summary>
        public string Size {
            get { return base.HACD.Size; }
        }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Count {
            get { return base.Irisu; }
        }

        /// <summary>
        /// 注文数
        /// </summary>
        public decimal Boxes {
            get { return base.Hakosu; }
        }

        /// <summary>
        /// 個数
        /// </summary>
        public decimal Amount {
            get { return base.Suryo; }
        }

        /// <summary>
        /// 個数小数桁数
        /// </summary>
        public int AmountDecimalDigit {
            get {
                // The digit count is read from SuryoKeta so the Default case can be told apart
                // from an explicit setting.
                Digit digit = base.SuryoKeta;
                // Digit.Default becomes 0 decimal places, and any other Digit value is cast to its
                // integer value, so a Digit whose underlying value is 2 yields 2.
                return digit == Digit.Default ? 0 : (int)base.SuryoKeta;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit {
            get { return base.Tani; }
        }

        /// <summary>
        /// 仕入単価
        /// </summary>
        public decimal UnitPrice {
            get { return base.Tanka; }
        }

        /// <summary>
        /// 仕入単価小数桁数
        /// </summary>
        public int UnitPriceDecimalDigit {
            get {
                Digit digit = base.TankaKeta;
                return digit == Digit.Default ? 0 : (int)base.TankaKeta;
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Money {
            get { return base.Kingaku; }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public string Remarks {
            get { return base.Biko; }
        }

        /// <summary>
        /// 納期
        /// </summary>
        public TORMETO.BaseFramework.IntDate AppointedDate {
            get { return base.HACD.Noki; }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string WarehouseCode {
            get { return base.HACD.SokoCode; }
        }

        /// <summary>
        /// 倉庫名
        /// </summary>
        public string WarehouseName {
            get { return base.HACD.SokoMei; }
        }

        /// <summary>
        /// 課税区分
        /// </summary>
        public string TaxDivision {
            get {
                // A zero HACD.ZeiRitsu gives "非課税" whatever ZeikomiKubun is; otherwise
                // TaxType.Komi gives "税込" and any other type gives "税抜", so a 0.10 rate with Komi
                // yields "税込" and a 0 rate with Komi yields "非課税".
                if (base.HACD.ZeiRitsu == decimal.Zero) {
                    return "非課税";
                } else {
                    return base.ZeikomiKubun == TaxType.Komi ? "税込" : "税抜";
                }
            }
        }

        /// <summary>
        /// 税込区分
        /// </summary>
        public string TaxIncludedDivision {
            get {
                // Only ZeikomiKubun is checked, not the rate, so a zero-rate Komi row prints "*"
                // here while TaxDivision reports "非課税".
                return base.ZeikomiKubun == TaxType.Komi ? "*" : string.Empty;
            }
        }

        /// <summary>
        /// 消費税(外)
        /// </summary>
        public decimal TaxOutDetails {
            get { return base.SotoZeigaku; }
        }

        /// <summary>
        /// 消費税(内)
        /// </summary>
        public decimal TaxInDetails {
            get { return base.UchiZeigaku; }
        }

        /// <summary>
        /// 商品項目１
        /// </summary>
        public decimal ProductItem1 {
            get { return base.HACD.SyohinKomoku1; }
        }

        /// <summary>
        /// 商品項目２
        /// </summary>
        public decimal ProductItem2 {
            get { return base.HACD.SyohinKomoku2; }
        }

        /// <summary>
        /// 商品項目３
        /// </summary>
        public decimal ProductItem3 {
            get { return base.HACD.SyohinKomoku3; }
        }

        /// <summary>
        /// 仕入項目１
        /// </summary>
        public decimal StockingItem1 {
            get { return base.HACD.ShireKomoku1; }
        }

        /// <summary>
        /// 仕入項目２
        /// </summary>
        public decimal StockingItem2 {
            get { return base.HACD.ShireKomoku2; }
        }

        /// <summary>
        /// 仕入項目３
        /// </summary>
        public decimal StockingItem3 {
            get { return base.HACD.ShireKomoku3; }
        }

        /// <summary>
        /// 商品コード2
        /// </summary>
        public string ProductCode2 {
            get { return base.SyohinCode2; }
        }

        /// <summary>
        /// 商品コード3
        /// </summary>
        public string ProductCode3 {
            get { return base.SyohinCode3; }
        }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal Zeiritsu {
            // This returns the detail's own ZeiRitsu, whereas TaxDivision tests HACD.ZeiRitsu.
            get { return base.ZeiRitsu; }
        }

        /// <summary>
        /// An explicit interface implementation, visible only through IKonSlipPrintEntityBody; get
        /// and set go straight to base.HeaderId, so an assignment through the interface changes the
        /// inherited value.
        /// </summary>
        int IKonSlipPrintEntityBody.HeaderId {
            get {
                return base.HeaderId;
            }
            set {
                base.HeaderId = value;
            }
        }
    }
}

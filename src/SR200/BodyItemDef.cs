/*
 * String keys for the fields of a body (detail) row in the SR200 layout: payee, dates, slip,
 * payment, product, quantity, price, tax and total columns. Every value is spelled exactly as its
 * identifier, so code that compares names as strings and code that uses the constants agree. Being
 * const, the values are copied into each compiled caller, so renaming one needs the callers
 * rebuilt too.
 */
namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>
    /// Holds only public const string members and no state, so it is used purely through its member
    /// names.
    /// </summary>
    public class BodyItemDef
    {
        // 各欄名前共通部
        public const string PayeeCode = "PayeeCode";               // "支払先コード"
        /// <summary>
        /// Date1 to Date3 share one label, so only the numeric suffix tells them apart; the same
        /// three strings also appear in GlobalItemDef.
        /// </summary>
        public const string Date1 = "Date1";              // "日付"
        public const string Date2 = "Date2";              // "日付"
        public const string Date3 = "Date3";              // "日付"
        public const string SlipNumber = "SlipNumber";              // "伝票番号"
        public const string PaymentKind = "PaymentKind";             // "出金種類"
        public const string BillFixedDate = "BillFixedDate";          // "手形期日"
        public const string BillNumber = "BillNumber";              // "手形番号"
        public const string PaymentMoney = "PaymentMoney";            // "支払金額"
        public const string PaymentSummary = "PaymentSummary";         // "支払明細へ
        public const string ProductCode = "ProductCode";             // "商品コード"
        public const string ProductName = "ProductName";             // "商品名"
        public const string ModelNumber = "ModelNumber";             // "型番"
        public const string Color = "Color";                   // "カラー"
        public const string Size = "Size";                    // "サイズ"
        /// <summary>
        /// Count and Amount carry the same label but are separate keys with different values, so
        /// they name two distinct fields.
        /// </summary>
        public const string Count = "Count";                   // "数量"
        public const string Boxes = "Boxes";                   // "箱数"
        public const string Amount = "Amount";                  // "数量"
        /// <summary>
        /// A key of its own beside Amount; nothing in this class ties the two together.
        /// </summary>
        public const string AmountDecimalDigit = "AmountDecimalDigit";      // "数量小数桁数"
        public const string Unit = "Unit";                    // "単位"
        public const string UnitPrice = "UnitPrice";                 // "単価"
        public const string StockingMoney = "StockingMoney";           // "請求金額"
        public const string Remarks = "Remarks";                 // "備考"
        public const string TaxDivision = "TaxDivision";             // "課税区分名"
        public const string TaxIncludedDivision = "TaxIncludedDivision";     // "税込区分名
        public const string TaxOutDetails = "TaxOutDetails";           // "外税部詳細"
        public const string TaxInDetails = "TaxInDetails";            // "内税部詳細"
        public const string StockingSummary = "StockingSummary";         // "当請求部計"
        public const string SlipTotal = "SlipTotal";               // "伝票合計"
        public const string SlipTax = "SlipTax";                 // "伝票合計消費税額"
        /// <summary>
        /// ProductItem, StockingItem and StockingDate run from 1 to 3, while StockingTotal runs
        /// from 1 to 4; code that builds these keys from a number must stay inside those ranges.
        /// </summary>
        public const string ProductItem1 = "ProductItem1";            // "商品項目１"
        public const string ProductItem2 = "ProductItem2";            // "商品項目１"
        public const string ProductItem3 = "ProductItem3";            // "商品項目１"
        public const string StockingItem1 = "StockingItem1";           // "請求項目１"
        public const string StockingItem2 = "StockingItem2";           // "請求項目１"
        public const string StockingItem3 = "StockingItem3";           // "請求項目１"
        /// <summary>
        /// SlipNumber2, ProductCode2, ProductCode3 and ProductName2 are extra keys whose values
        /// differ from their unnumbered counterparts.
        /// </summary>
        public const string SlipNumber2 = "SlipNumber2";             // "伝票番号"
        public const string ProductCode2 = "ProductCode2";            // "商品コード"
        public const string ProductCode3 = "ProductCode3";            // 商品コード
        public const string ArrivalName = "ArrivalName";             // "入荷品名"
        public const string ArrivalTotal = "ArrivalTotal";            // "入荷金額計"
        public const string StockingTotal1 = "StockingTotal1";          // "計１"
        public const string StockingTotal2 = "StockingTotal2";          // "計１"
        public const string StockingTotal3 = "StockingTotal3";          // "計１"
        public const string StockingTotal4 = "StockingTotal4";          // "計１"
        public const string StockingDate1 = "StockingDate1";          // "日付"
        public const string StockingDate2 = "StockingDate2";          // "日付"
        public const string StockingDate3 = "StockingDate3";          // "日付"
        public const string Zeiritsu = "Zeiritsu";               // "税率%"
        public const string ProductName2 = "ProductName2";            // "商品名"
        public const string TaniKubun = "TaniKubun";               // "単位名"
        public const string TaniKubun1Amount = "TaniKubun1Amount";      // "単位（区分１）数量"
        public const string TaniKubun1Unit = "TaniKubun1Unit";        // "単位（区分１）単位名"
        /// <summary>
        /// TaniComment, LotNo and LotYukoKigen have no label comment; like the rest, each value
        /// equals its identifier.
        /// </summary>
        public const string TaniComment = "TaniComment";
        public const string LotNo = "LotNo";
        public const string LotYukoKigen = "LotYukoKigen";
        /// <summary>
        /// The value ZeiUchiwake also occurs in GlobalItemDef, and RowTypeDef has ZeiUchiwake_1 to
        /// _4, so the bare string alone does not say which class it came from.
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";            // "消費税内訳"

    }
}

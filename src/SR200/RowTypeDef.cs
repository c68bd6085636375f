/*
 * String keys naming row types in the SR200 layout; each value equals its identifier, and most
 * groups come in four variants suffixed _1 to _4.
 */
namespace TORMETO.Kon.Client.Format.SR200
{
    public class RowTypeDef
    {
        // 各欄名前共通部
        public const string Kagami = "Kagami";                // "鏡"
        public const string Payment = "Payment";              // "支払"
        /// <summary>
        /// PaymentSummary, ArrivalName, ArrivalTotal, Total1 to Total4 and ZeiUchiwake each have
        /// exactly four variants, _1 to _4; code that builds a key from a base name and a number
        /// must keep the number in that range.
        /// </summary>
        public const string PaymentSummary_1 = "PaymentSummary_1"; // "支払明細"
        public const string PaymentSummary_2 = "PaymentSummary_2"; // "支払明細"
        public const string PaymentSummary_3 = "PaymentSummary_3"; // "支払明細"
        public const string PaymentSummary_4 = "PaymentSummary_4"; // "支払明細"
        public const string ArrivalName_1 = "ArrivalName_1";          // "入荷品名"
        public const string ArrivalName_2 = "ArrivalName_2";          // "入荷品名"
        public const string ArrivalName_3 = "ArrivalName_3";          // "入荷品名"
        public const string ArrivalName_4 = "ArrivalName_4";          // "入荷品名"       
        public const string Default = "Default";              // "既定値" - これは扱いが別 
        /// <summary>
        /// StockingSummary and SlipTax have no numbered variants, unlike the groups around them.
        /// </summary>
        public const string StockingSummary = "StockingSummary";  // "請求明細"
        public const string ArrivalTotal_1 = "ArrivalTotal_1";        // "入荷金額計"
        public const string ArrivalTotal_2 = "ArrivalTotal_2";        // "入荷金額計"
        public const string ArrivalTotal_3 = "ArrivalTotal_3";        // "入荷金額計"
        public const string ArrivalTotal_4 = "ArrivalTotal_4";        // "入荷金額計"
        /// <summary>
        /// In TotalN_M the first digit picks one of four totals and the part after the underscore
        /// picks one of four variants, which gives 16 keys in all.
        /// </summary>
        public const string Total1_1 = "Total1_1";                    // "計１"
        public const string Total1_2 = "Total1_2";                    // "計１"
        public const string Total1_3 = "Total1_3";                    // "計１"
        public const string Total1_4 = "Total1_4";                    // "計１"
        public const string Total2_1 = "Total2_1";                    // "計２"
        public const string Total2_2 = "Total2_2";                    // "計２"
        public const string Total2_3 = "Total2_3";                    // "計２"
        public const string Total2_4 = "Total2_4";                    // "計２"
        public const string Total3_1 = "Total3_1";                    // "計３"
        public const string Total3_2 = "Total3_2";                    // "計３"
        public const string Total3_3 = "Total3_3";                    // "計３"
        public const string Total3_4 = "Total3_4";                    // "計３"
        public const string Total4_1 = "Total4_1";                    // "計４"
        public const string Total4_2 = "Total4_2";                    // "計４"
        public const string Total4_3 = "Total4_3";                    // "計４"
        public const string Total4_4 = "Total4_4";                    // "計４"
        public const string SlipTax = "SlipTax";               // "伝票合計消費税額"
        /// <summary>
        /// These four are row types; the bare ZeiUchiwake value lives in BodyItemDef and
        /// GlobalItemDef instead.
        /// </summary>
        public const string ZeiUchiwake_1 = "ZeiUchiwake_1";          // "消費税内訳"
        public const string ZeiUchiwake_2 = "ZeiUchiwake_2";          // "消費税内訳"
        public const string ZeiUchiwake_3 = "ZeiUchiwake_3";          // "消費税内訳"
        public const string ZeiUchiwake_4 = "ZeiUchiwake_4";          // "消費税内訳"  
    }
}

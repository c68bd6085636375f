/*
 * String keys for the fields listed here: dates, settlement periods, page counters, payee details,
 * and balance, payment, billing and tax amounts. Each value equals its identifier.
 */
namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>
    /// Some values repeat those in BodyItemDef (Date1 to Date3, PayeeCode, ZeiUchiwake), so a
    /// string key alone does not tell the two sets apart.
    /// </summary>
    public class GlobalItemDef
    {// 各欄名前共通部
        public const string Date1 = "Date1";              // "日付"
        public const string Date2 = "Date2";              // "日付"
        public const string Date3 = "Date3";              // "日付"
        /// <summary>
        /// Settlement dates come as From and To pairs numbered 1 to 3, six keys in all, with one
        /// From and one To for each number.
        /// </summary>
        public const string SettlementDate1From = "SettlementDate1From"; // "締日"
        public const string SettlementDate2From = "SettlementDate2From"; // "締日"
        public const string SettlementDate3From = "SettlementDate3From"; // "締日"
        public const string SettlementDate1To = "SettlementDate1To";   // "締日"
        public const string SettlementDate2To = "SettlementDate2To";   // "締日"
        public const string SettlementDate3To = "SettlementDate3To";   // "締日"
        public const string SettlementForm = "SettlementForm";      // "締日体系名"
        public const string Page = "Page";                     // "ページ数"
        public const string PageInner = "PageInner";               // "内部ページ数"
        public const string PayeeCode = "PayeeCode";               // "支払先コード"
        public const string PayeeName1 = "PayeeName1";              // "支払先名
        public const string PayeeName2 = "PayeeName2";              // "支払先名
        public const string ChargeName = "ChargeName";              // "担当者名
        public const string HonorificTitle = "HonorificTitle";          // "敬称"
        public const string PayeeZipCode = "PayeeZipCode";            // "郵便番号"
        public const string PayeeAddress1 = "PayeeAddress1";           // "住所１"
        public const string PayeeAddress2 = "PayeeAddress2";           // "住所２"
        public const string PayeeTEL = "PayeeTEL";               // "電話番号"
        public const string PayeeFAX = "PayeeFAX";               // "ＦＡＸ番号"
        public const string CutOffDateCode = "CutOffDateCode";         // "締日コード"
        public const string SlipTitle = "SlipTitle";              // "伝票タイトル"
        /// <summary>
        /// ShiharaisakiKigyoCode1, ShiharaisakiKigyoCode2 and ShiharaisakiHojinBango are three
        /// distinct keys; the numbering stops at 2.
        /// </summary>
        public const string ShiharaisakiKigyoCode1 = "ShiharaisakiKigyoCode1"; // "支払先企業コード１"
        public const string ShiharaisakiKigyoCode2 = "ShiharaisakiKigyoCode2"; // "支払先企業コード２"
        public const string ShiharaisakiHojinBango = "ShiharaisakiHojinBango"; // "支払先法人番号"
        /// <summary>
        /// ZeiUchiwake and ZeiUchiwakeGokei share one label yet have different values, so they are
        /// two separate keys.
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";            // "伝票合計消費税額内訳"
        public const string ZeiUchiwakeGokei = "ZeiUchiwakeGokei";      // "伝票合計消費税額内訳"
        /// <summary>
        /// The balance and amount keys from here to SlipSheets are single entries or pairs numbered
        /// 1 and 2; no member of this group has a third number.
        /// </summary>
        public const string LastMonthBalance = "LastMonthBalance";       // "先月残高"
        public const string AmountPayment1 = "AmountPayment1";         // "支払金額"
        /// <summary>
        /// AmountPayment1 and AmountPayment2, like AmountStocking1/2 and Tax1/2 below, are paired
        /// keys with matching labels that only the suffix tells apart.
        /// </summary>
        public const string AmountPayment2 = "AmountPayment2";         // "支払金額額"

        public const string BalanceCarriedForward = "BalanceCarriedForward"; // "繰越残高"
        public const string AmountStocking1 = "AmountStocking1";        // "請求金額"
        public const string AmountStocking2 = "AmountStocking2";        // "請求金額"
        public const string Tax1 = "Tax1";                    // "消費税額"
        public const string Tax2 = "Tax2";                    // "消費税額"
        public const string MonthBalance = "MonthBalance";           // "当月残高"
        public const string SlipSheets = "SlipSheets";             // "伝票枚数"
    }
}

/*
 * Defines string keys for the HR200 format in three groups: row types that choose which kind of
 * line is printed, fixed document-level item names, and per-detail body item names. Each
 * constant's value is the key text itself. Code that compares or looks up these strings depends on
 * the exact value, not on the C# name. Some names appear in more than one class with the same
 * value, such as DirectName, SlipTax, SalesSummary, Date1 to Date3 and ZeiUchiwake. In those cases
 * only the class used in code tells the groups apart.
 */
namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 行タイプ定義
    /// </summary>
    public class RowTypeDef
    {
        public const string Kagami = "Kagami"; //鑑
        public const string Default = "Default";
        /// <summary>
        /// The numbered row types for delivery names, delivery totals, receipt summaries and tax
        /// breakdowns each run from _1 to _4. They differ only in that suffix, so code that builds
        /// a key from a base name and a number must stay within 1 to 4.
        /// </summary>
        public const string DeliveryName_1 = "DeliveryName_1"; // デリバリー先(入荷先名称)1
        public const string DeliveryName_2 = "DeliveryName_2"; // デリバリー先(入荷先名称)2
        public const string DeliveryName_3 = "DeliveryName_3"; // デリバリー先(入荷先名称)3
        public const string DeliveryName_4 = "DeliveryName_4"; // デリバリー先(入荷先名称)4
        public const string DeliveryTotal_1 = "DeliveryTotal_1"; //デリバリー先計1
        public const string DeliveryTotal_2 = "DeliveryTotal_2"; //デリバリー先計2
        public const string DeliveryTotal_3 = "DeliveryTotal_3"; //デリバリー先計3
        public const string DeliveryTotal_4 = "DeliveryTotal_4"; //デリバリー先計4
        public const string DirectName = "DirectName"; //直送先名称
        public const string Receipt = "Receipt"; //手形情報
        public const string ReceiptSummary_1 = "ReceiptSummary_1"; //入金相殺摘要1
        public const string ReceiptSummary_2 = "ReceiptSummary_2"; //入金相殺摘要2
        public const string ReceiptSummary_3 = "ReceiptSummary_3"; //入金相殺摘要3
        public const string ReceiptSummary_4 = "ReceiptSummary_4"; //入金相殺摘要4
        public const string SalesSummary = "SalesSummary"; //売上摘要
        public const string SlipTax = "SlipTax"; //消費税
        /// <summary>
        /// The Total row types form a grid of four groups by four lines, named TotalN_M. The
        /// existing comments mark M as the line within the group.
        /// </summary>
        public const string Total1_1 = "Total1_1"; //入荷先計1行目
        public const string Total1_2 = "Total_21"; //入荷先計2行目
        public const string Total1_3 = "Total1_3"; //入荷先計3行目
        public const string Total1_4 = "Total1_4"; //入荷先計4行目
        public const string Total2_1 = "Total2_1"; //入荷先計1行目
        public const string Total2_2 = "Total2_2"; //入荷先計2行目
        public const string Total2_3 = "Total2_3"; //入荷先計3行目
        public const string Total2_4 = "Total2_4"; //入荷先計4行目
        public const string Total3_1 = "Total3_1"; //入荷先計1行目
        public const string Total3_2 = "Total3_2"; //入荷先計2行目
        public const string Total3_3 = "Total3_3"; //入荷先計3行目
        public const string Total3_4 = "Total3_4"; //入荷先計4行目
        public const string Total4_1 = "Total4_1"; //入荷先計1行目
        public const string Total4_2 = "Total4_2"; //入荷先計2行目
        public const string Total4_3 = "Total4_3"; //入荷先計3行目
        public const string Total4_4 = "Total4_4"; //入荷先計4行目
        /// <summary>
        /// These row types are for the tax-category breakdown lines and follow the same _1 to _4
        /// numbering. GlobalItemDef.ZeiUchiwake and BodyItemDef.ZeiUchiwake use the base name with
        /// no suffix, so they are different strings from any of these.
        /// </summary>
        public const string ZeiUchiwake_1 = "ZeiUchiwake_1";
        public const string ZeiUchiwake_2 = "ZeiUchiwake_2";
        public const string ZeiUchiwake_3 = "ZeiUchiwake_3";
        public const string ZeiUchiwake_4 = "ZeiUchiwake_4";
    }

    /// <summary>
    /// 固定情報（DevUp_Globalに格納されているもの）
    /// </summary>
    public class GlobalItemDef
    {
        /// <summary>
        /// The numbered global keys (Date, RequestDateFrom, RequestDateTo, SeikyusakiKigyoCode,
        /// KaisyuYoteibi) run only from 1 to 3 or 1 to 2. The row types run from _1 to _4, so a row
        /// number cannot be reused directly as a global key suffix.
        /// </summary>
        public const string ClientCode = "ClientCode";//得意先コード
        public const string CollationAccount = "CollationAccount";//照合勘定
        public const string CompanyShopCode = "CompanyShopCode";//事業所コード
        public const string RequestAddress1 = "RequestAddress1";//請求先住所1
        public const string RequestAddress2 = "RequestAddress2";//請求先住所2
        public const string RequestChargeName = "RequestChargeName";//請求先担当者名
        public const string RequestCode = "RequestCode";//請求先候コード
        public const string RequestFAX = "RequestFAX";//請求先FAX
        public const string RequestName1 = "RequestName1";//請求先名称1
        public const string RequestName2 = "RequestName2";//請求先名称2
        public const string RequestTEL = "RequestTEL";//請求先TEL
        public const string RequestZipCode = "RequestZipCode";//請求先郵便番号
        public const string CutOffDateCode = "CutOffDateCode";//締日コード
        /// <summary>
        /// Date1 to Date3 have the same strings as BodyItemDef.Date1 to Date3. The class referenced
        /// in code is what decides whether the document-level or the per-detail date is meant.
        /// </summary>
        public const string Date1 = "Date1";//伝票日付1
        public const string Date2 = "Date2";//伝票日付2
        public const string Date3 = "Date3";//伝票日付3
        public const string HonorificTitle = "HonorificTitle";//敬称
        public const string RequestDateFrom1 = "RequestDateFrom1";//請求書対象売上期間(開始日)1
        public const string RequestDateTo1 = "RequestDateTo1";//請求書対象売上期間(終了日)1
        public const string RequestDateFrom2 = "RequestDateFrom2";//請求書対象売上期間(開始日)2
        public const string RequestDateTo2 = "RequestDateTo2";//請求書対象売上期間(終了日)2
        public const string RequestDateFrom3 = "RequestDateFrom3";//請求書対象売上期間(開始日)3
        public const string RequestDateTo3 = "RequestDateTo3";//請求書対象売上期間(終了日)3
        public const string SlipTitle = "SlipTitle";//請求書タイトル
        public const string SeikyusakiKigyoCode1 = "SeikyusakiKigyoCode1";//請求先自社客先ｺｰﾄﾞ1
        public const string SeikyusakiKigyoCode2 = "SeikyusakiKigyoCode2";//請求先自社客先ｺｰﾄﾞ2
        public const string SeikyusakiHojinBango = "SeikyusakiHojinBango";//請求先法人番号
        public const string KaisyuYoteibi1 = "KaisyuYoteibi1";//回収予定日1
        public const string KaisyuYoteibi2 = "KaisyuYoteibi2";//回収予定日2
        public const string KaisyuYoteibi3 = "KaisyuYoteibi3";//回収予定日3
        public const string RequestForm = "RequestForm";//請求書様式
        public const string Page = "Page";//ページ
        public const string PageInner = "PageInner";//ページ用内部変数//printmagicの仕様上どうしてもGlobalに必要な為
        /// <summary>
        /// These are single document-level keys for the breakdown and its total. They are separate
        /// from the numbered ZeiUchiwake_1 to _4 row types.
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake"; //内訳
        public const string ZeiUchiwakeGokei = "ZeiUchiwakeGokei"; //内訳合計
        public const string JigyosyaBango = "JigyosyaBango"; //事業者番号
        public const string LastCharge = "LastCharge"; //最終回収日
        public const string Receipt1 = "Receipt1"; //＜★未使用＞
        public const string Receipt2 = "Receipt2"; //＜★未使用＞
        public const string Carrying = "Carrying"; //持越
        /// <summary>
        /// Purchase and Tax each come as a pair numbered 1 and 2, while Charge has a single key.
        /// </summary>
        public const string Purchase1 = "Purchase1"; //仕入金額１
        public const string Purchase2 = "Purchase2"; //仕入金額２
        public const string Tax1 = "Tax1"; // 消費税１
        public const string Tax2 = "Tax2"; // 消費税２
        public const string Charge = "Charge"; // 今回回収額1
        public const string SlipCount = "SlipCount"; //★専用。
    }

    /// <summary>
    /// 明細情報
    /// </summary>
    public class BodyItemDef
    {
        /// <summary>
        /// Keys for the fields of one detail line. DirectName, SlipTax, SalesSummary, Date1 to
        /// Date3 and ZeiUchiwake have the same values as keys in the other two classes.
        /// </summary>
        public const string Amount = "Amount"; // 数量
        public const string ArticleItem1 = "ArticleItem1";//品名1
        public const string ArticleItem2 = "ArticleItem2";//品名2
        public const string ArticleItem3 = "ArticleItem3";//品名3
        public const string BillFixedDate = "BillFixedDate"; // 入金予定日
        public const string BillNumber = "BillNumber"; // 手形番号
        public const string Boxes = "Boxes"; // ケース数
        public const string ClassificationCode = "ClassificationCode"; // 回収区分コード
        public const string Color = "Color"; // 色
        public const string Count = "Count"; // 全角文字カウント
        public const string CustomerName2 = "CustomerName2"; // 請求先連絡先名２
        public const string TaxOutDetails = "TaxOutDetails"; // 消費税内訳外税
        public const string TaxInDetails = "TaxInDetails"; // 消費税内訳内税
        public const string DirectName = "DirectName"; // 直送先名称
        /// <summary>
        /// In the body, DeliveryName and DeliveryTotal are single keys with no suffix. RowTypeDef
        /// instead has four numbered row types for each of them.
        /// </summary>
        public const string DeliveryName = "DeliveryName"; //デリバリー先
        public const string DeliveryTotal = "DeliveryTotal"; //デリバリー先計
        public const string ModelNumber = "ModelNumber"; // 型番
        public const string ProductCode = "ProductCode"; // 商品コード
        public const string ProductCode2 = "ProductCode2"; // 商品コード2
        public const string ProductCode3 = "ProductCode3"; // 商品コード3
        public const string ProductName = "ProductName"; // 品名
        public const string ProductName2 = "ProductName2"; // 品名2
        public const string ReceiptMoney = "ReceiptMoney"; // 入金金額
        public const string ReceiptKindCaption = "ReceiptKindCaption"; //入金区分キャプション
        public const string ReceiptSummary = "ReceiptSummary"; //入金摘要
        public const string Remarks = "Remarks"; // 備考
        public const string Date1 = "Date1";
        public const string Date2 = "Date2";
        public const string Date3 = "Date3";
        /// <summary>
        /// Sales dates are numbered 1 to 3, matching the count of Date and RequestDateFrom/To keys
        /// in GlobalItemDef.
        /// </summary>
        public const string SalesDate1 = "SalesDate1"; // 売上日１
        public const string SalesDate2 = "SalesDate2"; // 売上日２
        public const string SalesDate3 = "SalesDate3"; // 売上日３
        public const string SalePriceAmountOfMoney = "SalePriceAmountOfMoney"; // 売上単価（内訳）
        public const string SalesMoney = "SalesMoney"; // 合計欄額
        /// <summary>
        /// 売上区分コード1対応
        /// </summary>
        public const string SalesItem1 = "SalesItem1"; // 売上項目１

        /// <summary>
        /// 売上区分コード2対応
        /// </summary>
        public const string SalesItem2 = "SalesItem2"; // 売上項目２

        /// <summary>
        /// 売上区分コード3対応
        /// </summary>
        public const string SalesItem3 = "SalesItem3"; // 売上項目３
        public const string SalesSummary = "SalesSummary"; // 売上摘要
        /// <summary>
        /// SalesTotal1 to SalesTotal4 are four separate summary lines. Each key names one of the
        /// totals described in its own comment, so they are not four parts of one sum.
        /// </summary>
        public const string SalesTotal1 = "SalesTotal1"; //集計１(Line)//①税率別の売上と消費税額の合計
        public const string SalesTotal2 = "SalesTotal2"; //集計２(Line)//②システム計算の売上と消費税額の合計
        public const string SalesTotal3 = "SalesTotal3"; //集計３(Line)//③システム計算＋調整額売上と消費税額の合計
        public const string SalesTotal4 = "SalesTotal4"; //集計４(Line)//④前回お買上げ額、今回値引額、今回お買上げ額、お支払額
        /// <summary>
        /// SalesUnitPrice, SalePriceAmountOfMoney and UnitPrice are three distinct keys for unit
        /// prices. Choosing the wrong one reads a different field.
        /// </summary>
        public const string SalesUnitPrice = "SalesUnitPrice"; // 売上単価（本体）
        public const string Size = "Size"; // サイズ
        public const string SlipTax = "SlipTax"; // 消費税
        public const string SlipDivision = "SlipDivision"; // 区分（受発注区分）
        public const string SlipNumber = "SlipNumber"; // 伝票番号
        public const string SalesSlipNumber2 = "SalesSlipNumber2"; //売-受発注番号
        public const string SlipTotal = "SlipTotal"; // 伝票計
        public const string TaxDivision = "TaxDivision"; // 税区分
        public const string TaxIncludedDivision = "TaxIncludedDivision"; // 税込区分
        /// <summary>
        /// Tax, SlipTax, TaxOutDetails and TaxInDetails are four distinct keys. They cover the
        /// total tax, the slip tax, and the outer and inner tax parts of the breakdown.
        /// </summary>
        public const string Tax = "Tax"; // 消費税（合計）
        public const string Unit = "Unit"; // 単位
        public const string UnitPrice = "UnitPrice"; // 単価(本体)
        public const string CustomerCode = "CustomerCode"; // 得意先コード
        public const string ParentCode = "ParentCode"; // 得先コード
        /// <summary>
        /// Bill through Transfer are keys for the kinds of receipt, one per method, listed in
        /// alphabetical order.
        /// </summary>
        public const string Bill = "Bill"; // 手形
        public const string Cash = "Cash"; // 現金
        public const string Check = "Check"; // 小切手
        public const string Discount = "Discount"; // 値引
        public const string Offset = "Offset"; // 相殺
        public const string Others = "Others"; // その他
        public const string Transfer = "Transfer"; // 振込
        public const string Zeiritsu = "Zeiritsu";//商品税率
        /// <summary>
        /// クロス用商品単位情報
        /// </summary>
        public const string TaniKubun = "TaniKubun";//現在の単位
        /// <summary>
        /// The TaniKubun keys hold the current unit alongside the quantity and name of the unit in
        /// use. TaniComment is a separate reference note.
        /// </summary>
        public const string TaniKubun1Amount = "TaniKubun1Amount";//使用単位の数量
        public const string TaniKubun1Unit = "TaniKubun1Unit";//使用単位名称
        public const string TaniComment = "TaniComment";//参考コメント
        /// <summary>
        /// LotNo and LotYukoKigen pair a lot number with its expiry date key.
        /// </summary>
        public const string LotNo = "LotNo";//ロット番号
        public const string LotYukoKigen = "LotYukoKigen";//ロット有効期限
        /// <summary>
        /// This has the same value as GlobalItemDef.ZeiUchiwake. Only the class referenced
        /// separates the per-detail breakdown key from the document-level one.
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";//税区分別内訳
       
    }
}

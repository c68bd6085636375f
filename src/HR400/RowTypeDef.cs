/*
 * String keys for the HR400 output. RowTypeDef gives the row type. GlobalItemDef names
 * header-level items, with paired customer and direct-delivery variants of names, addresses,
 * phone, fax, codes and titles, plus dates, totals and unit or lot fields. BodyItemDef names
 * detail-row items. Each constant's value is the same text as its identifier. Each of the 19
 * public BodyItemDef keys is a GlobalItemDef key with "Body" added, so a field present in both
 * sections has two distinct keys.
 */
namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 明細部Rowsのタイプ定義クラスです。
    /// </summary>
    public class RowTypeDef
    {
        /// <summary>
        /// The only row type defined here.
        /// </summary>
        public const string Default = "Default";
    }

    /// <summary>
    /// 明細部Rowsの項目定義クラスです。
    /// </summary>
    public class GlobalItemDef
    {
        // 品名
        public const string Article = "Article";

        // 金額
        public const string Amount = "Amount";

        // 箱
        public const string Boxes = "Boxes";

        // 請求書_担当者名
        public const string ChargeName = "ChargeName";

        // 色
        public const string Color = "Color";

        // 箱数
        public const string Count = "Count";

        // 得意先先住所１下段
        public const string CustomerAddress1Bottom = "CustomerAddress1Bottom";

        // 得意先先住所１
        public const string CustomerAddress1 = "CustomerAddress1";

        // 得意先先住所２
        public const string CustomerAddress2 = "CustomerAddress2";

        // 得意先担当者名
        public const string CustomerChargeName = "CustomerChargeName";

        // 得意先コード
        public const string CustomerCode = "CustomerCode";

        // 得意先先FAX番号
        public const string CustomerFAX = "CustomerFAX";

        // 得意先敬称
        public const string CustomerHonorificTitle = "CustomerHonorificTitle";

        // 得意先先名称１下段
        public const string CustomerName1Bottom = "CustomerName1Bottom";

        // 得意先名称１
        public const string CustomerName1 = "CustomerName1";

        // 得意先名称２
        public const string CustomerName2 = "CustomerName2";

        // 得意先先TEL番号
        public const string CustomerTEL = "CustomerTEL";

        // 得意先先住所郵便番号
        public const string CustomerZipCode = "CustomerZipCode";

        // 直送先住所１下段
        public const string DirectAddress1Bottom = "DirectAddress1Bottom";

        // 直送先住所１
        public const string DirectAddress1 = "DirectAddress1";

        // 直送先住所２
        public const string DirectAddress2 = "DirectAddress2";

        // 直送先コード
        public const string DirectCode = "DirectCode";

        // 直送先先FAX番号
        public const string DirectFAX = "DirectFAX";

        // 直送先敬称
        public const string DirectHonorificTitle = "DirectHonorificTitle";

        // 直送先名称１下段
        public const string DirectName1Bottom = "DirectName1Bottom";

        // 直送先名称１
        public const string DirectName1 = "DirectName1";

        // 直送先名称２
        public const string DirectName2 = "DirectName2";

        // 直送先先TEL番号
        public const string DirectTEL = "DirectTEL";

        // 直送先先住所郵便番号
        public const string DirectZipCode = "DirectZipCode";

        // 日付1
        public const string InvoiceDate1 = "InvoiceDate1";

        // 日付2
        public const string InvoiceDate2 = "InvoiceDate2";

        // 日付3
        public const string InvoiceDate3 = "InvoiceDate3";

        // 商品コード
        public const string ProductCode = "ProductCode";

        // 商品コード2
        public const string ProductCode2 = "ProductCode2";

        // 商品コード3
        public const string ProductCode3 = "ProductCode3";

        // 得意先企業コード1
        public const string TokuisakiKigyoCode1 = "TokuisakiKigyoCode1";

        // 得意先企業コード2
        public const string TokuisakiKigyoCode2 = "TokuisakiKigyoCode2";

        // 得意先法人番号
        public const string TokuisakiHojinBango = "TokuisakiHojinBango";

        // 直送先企業コード1
        public const string ChokusosakiKigyoCode1 = "ChokusosakiKigyoCode1";

        // 直送先企業コード2
        public const string ChokusosakiKigyoCode2 = "ChokusosakiKigyoCode2";

        // 直送先法人番号
        public const string ChokusosakiHojinBango = "ChokusosakiHojinBango";

        // 品名
        public const string ProductName = "ProductName";

        // 商品名２
        public const string ProductName2 = "ProductName2";

        // 備考
        public const string Remarks = "Remarks";

        // 拠点名
        public const string SectionName = "SectionName";

        // サイズ
        public const string Size = "Size";

        // 型番
        public const string ModelNumber = "ModelNumber";

        // 摘要
        public const string Summary = "Summary";

        // 伝票全体金額
        public const string TotalAmount = "TotalAmount";

        // 外税額
        public const string TotalOutsideTax = "TotalOutsideTax";

        // 伝票全体合計金額
        public const string TotalSales = "TotalSales";

        // 伝票全体商品合計（消費税込み)
        public const string TotalSalesTaxIncluded = "TotalSalesTaxIncluded";

        // 単位
        public const string Unit = "Unit";

        // 単位
        public const string UnitMouth = "UnitMouth";

        // 単位区分
        public const string TaniKubun = "TaniKubun";

        // 単位区分（１）数量
        public const string TaniKubun1Amount = "TaniKubun1Amount";

        // 単位区分（１）単位名
        public const string TaniKubun1Unit = "TaniKubun1Unit";

        // 単位区分（１）数量合計
        public const string TaniKubun1AmountTotal = "TaniKubun1AmountTotal";

        // 単位区分コメント
        public const string TaniComment = "TaniComment";

        // ロット番号
        public const string LotNo = "LotNo";

        // ロット有効期限
        public const string LotYukoKigen = "LotYukoKigen";
    }

    /// <summary>
    /// 明細部の項目予備定義クラスです。
    /// </summary>
    public class BodyItemDef
    {
        // ボディ
        private const string Body = "Body";

        // 商品コード
        public const string ProductCodeBody = "ProductCodeBody";

        // 品名
        public const string ProductNameBody = "ProductNameBody";

        // 商品名2
        public const string ProductName2Body = "ProductName2Body";

        // 型番
        public const string ModelNumberBody = "ModelNumberBody";

        // 色
        public const string ColorBody = "ColorBody";

        // サイズ
        public const string SizeBody = "SizeBody";

        // 箱数
        public const string CountBody = "CountBody";

        // 箱
        public const string BoxesBody = "BoxesBody";

        // 金額
        public const string AmountBody = "AmountBody";

        // 単位
        public const string UnitBody = "UnitBody";

        // 備考
        public const string RemarksBody = "RemarksBody";

        // 商品コード2
        public const string ProductCode2Body = "ProductCode2Body";

        // 商品コード3
        public const string ProductCode3Body = "ProductCode3Body";

        // 単位区分
        public const string TaniKubunBody = "TaniKubunBody";

        // 単位区分（１）数量
        public const string TaniKubun1AmountBody = "TaniKubun1AmountBody";

        // 単位区分（１）単位名
        public const string TaniKubun1UnitBody = "TaniKubun1UnitBody";

        // 単位区分コメント
        public const string TaniCommentBody = "TaniCommentBody";

        // ロット番号
        public const string LotNoBody = "LotNoBody";

        // ロット有効期限
        public const string LotYukoKigenBody = "LotYukoKigenBody";
    }
}

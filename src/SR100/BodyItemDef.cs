namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// 明細部項目定義
    /// </summary>
    public class BodyItemDef
    {
        /// <summary>
        /// 発注伝票番号
        /// </summary>
        public const string SlipNumber = "SlipNumber";
        /// <summary>
        /// 発注番号
        /// </summary>
        public const string OrderNumber = "OrderNumber";
        /// <summary>
        /// 商品コード
        /// </summary>
        public const string ProductCode = "ProductCode";
        /// <summary>
        /// 商品名
        /// </summary>
        public const string ProductName = "ProductName";
        /// <summary>
        /// 商品名（明細下段）
        /// </summary>
        public const string ProductNameBottom = "ProductNameBottom";
        /// <summary>
        /// 型式
        /// </summary>
        public const string ModelNumber = "ModelNumber";
        /// <summary>
        /// 型式（明細下段）
        /// </summary>
        public const string ModelNumberBottom = "ModelNumberBottom";
        /// <summary>
        /// カラー
        /// </summary>
        public const string Color = "Color";
        /// <summary>
        /// サイズ
        /// </summary>
        public const string Size = "Size";
        /// <summary>
        /// 数量
        /// </summary>
        public const string Count = "Count";
        /// <summary>
        /// 数量(小数桁数設定付き)
        /// </summary>
        public const string CountDecimalDigit = "CountDecimalDigit";
        /// <summary>
        /// 箱数
        /// </summary>
        public const string Boxes = "Boxes";
        /// <summary>
        /// 箱数(小数桁数設定付き)
        /// </summary>
        public const string BoxesDecimalDigit = "BoxesDecimalDigit";
        /// <summary>
        /// 単品数量
        /// </summary>
        public const string Amount = "Amount";
        /// <summary>
        /// 単品数量(小数桁数設定付き)
        /// </summary>
        public const string AmountDecimalDigit = "AmountDecimalDigit";
        /// <summary>
        /// 単位
        /// </summary>
        public const string Unit = "Unit";
        /// <summary>
        /// 単価
        /// </summary>
        public const string UnitPrice = "UnitPrice";
        /// <summary>
        /// 単価(小数桁数設定付き)
        /// </summary>
        public const string UnitPriceDecimalDigit = "UnitPriceDecimalDigit";
        /// <summary>
        /// 金額
        /// </summary>
        public const string Money = "Money";
        /// <summary>
        /// 備考
        /// </summary>
        public const string Remarks = "Remarks";
        /// <summary>
        /// 納期
        /// </summary>
        public const string AppointedDate = "AppointedDate";
        /// <summary>
        /// 倉庫コード
        /// </summary>
        public const string WarehouseCode = "WarehouseCode";
        /// <summary>
        /// 倉庫名
        /// </summary>
        public const string WarehouseName = "WarehouseName";
        /// <summary>
        /// 内・外税区分
        /// </summary>
        public const string TaxDivision = "TaxDivision";
        /// <summary>
        /// 内・外税区分(伝票入力名称)
        /// </summary>
        public const string TaxIncludedDivision = "TaxIncludedDivision";
        /// <summary>
        /// 外税額
        /// </summary>
        public const string TaxOutDetails = "TaxOutDetails";
        /// <summary>
        /// 内税額
        /// </summary>
        public const string TaxInDetails = "TaxInDetails";
        /// <summary>
        /// 商品別ユーザー項目(明細)1
        /// </summary>
        public const string ProductItem1 = "ProductItem1";
        /// <summary>
        /// 商品別ユーザー項目(明細)2
        /// </summary>
        public const string ProductItem2 = "ProductItem2";
        /// <summary>
        /// 商品別ユーザー項目(明細)3
        /// </summary>
        public const string ProductItem3 = "ProductItem3";
        /// <summary>
        /// 仕入別ユーザー項目(明細)1
        /// </summary>
        public const string StockingItem1 = "StockingItem1";
        /// <summary>
        /// 仕入別ユーザー項目(明細)2
        /// </summary>
        public const string StockingItem2 = "StockingItem2";
        /// <summary>
        /// 仕入別ユーザー項目(明細)3
        /// </summary>
        public const string StockingItem3 = "StockingItem3";
        /// <summary>
        /// 発注番号(全角18) 
        /// </summary>
        public const string OrderNumber2 = "OrderNumber2";
        /// <summary>
        /// 商品コード(規格番号付き)
        /// </summary>
        public const string ProductCode2 = "ProductCode2";
        /// <summary>
        /// 商品コード(支給品付き)
        /// </summary>
        public const string ProductCode3 = "ProductCode3";
        /// <summary>
        /// 税率(明細部)
        /// </summary>
        public const string Zeiritsu = "Zeiritsu";
        /// <summary>
        /// 商品名2
        /// </summary>
        public const string ProductName2 = "ProductName2";
        /// <summary>
        /// 商品名2（明細下段）
        /// </summary>
        public const string ProductName2Bottom = "ProductName2Bottom";
        /// <summary>
        /// 単価・金額入力単位
        /// </summary>
        public const string TaniKubun = "TaniKubun";
        /// <summary>
        /// 単位１数量
        /// </summary>
        public const string TaniKubun1Amount = "TaniKubun1Amount";
        /// <summary>
        /// 単位１単位
        /// </summary>
        public const string TaniKubun1Unit = "TaniKubun1Unit";
        /// <summary>
        /// 入数設定
        /// </summary>
        public const string TaniComment = "TaniComment";
    }
}

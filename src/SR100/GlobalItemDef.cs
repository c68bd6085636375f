namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// 汎用項目定義
    /// </summary>
    public class GlobalItemDef
    { 
        /// <summary>
        /// 発注日
        /// </summary>
        public const string OrderingDate1 = "OrderingDate1";
        /// <summary>
        /// 発注日(英語表記)
        /// </summary>
        public const string OrderingDate2 = "OrderingDate2";
        /// <summary>
        /// 発注日(LongDateFormat)
        /// </summary>
        public const string OrderingDate3 = "OrderingDate3";
        /// <summary>
        /// 発注伝票番号
        /// </summary>
        public const string SlipNumber = "SlipNumber";
        /// <summary>
        /// 発注伝票番号(社内管理用)
        /// </summary>
        public const string SlipNumberInner = "SlipNumberInner";
        /// <summary>
        /// 仕入先コード
        /// </summary>
        public const string SupplierCode = "SupplierCode";
        /// <summary>
        /// 仕入先名１
        /// </summary>
        public const string SupplierName1 = "SupplierName1";
        /// <summary>
        /// 仕入先名１（下段）
        /// </summary>
        public const string SupplierName1Bottom = "SupplierName1Bottom";
        /// <summary>
        /// 仕入先名２
        /// </summary>
        public const string SupplierName2 = "SupplierName2";
        /// <summary>
        /// 仕入先郵便番号
        /// </summary>
        public const string SupplierZipCode = "SupplierZipCode";
        /// <summary>
        /// 仕入先住所１
        /// </summary>
        public const string SupplierAddress1 = "SupplierAddress1";
        /// <summary>
        /// 仕入先住所２
        /// </summary>
        public const string SupplierAddress2 = "SupplierAddress2";
        /// <summary>
        /// 仕入先ＴＥＬ
        /// </summary>
        public const string SupplierTEL = "SupplierTEL";
        /// <summary>
        /// 仕入先ＦＡＸ
        /// </summary>
        public const string SupplierFAX = "SupplierFAX";
        /// <summary>
        /// 仕入先名称(署名)
        /// </summary>
        public const string SupplierChargeName = "SupplierChargeName";
        /// <summary>
        /// 仕入先敬称
        /// </summary>
        public const string SupplierHonorificTitle = "SupplierHonorificTitle";
        /// <summary>
        /// 部門コード
        /// </summary>
        public const string SectionCode = "SectionCode";
        /// <summary>
        /// 部門名
        /// </summary>
        public const string SectionName = "SectionName";
        /// <summary>
        /// 担当者コード
        /// </summary>
        public const string ChargeCode = "ChargeCode";
        /// <summary>
        /// 担当者名
        /// </summary>
        public const string ChargeName = "ChargeName";
        /// <summary>
        /// 摘要
        /// </summary>
        public const string Summary = "Summary";
        /// <summary>
        /// 注文書(伝票固有タイトル)
        /// </summary>
        public const string SlipTitle = "SlipTitle";
        /// <summary>
        /// 発注番号
        /// </summary>
        public const string OrderNumber = "OrderNumber";
        /// <summary>
        /// 納期
        /// </summary>
        public const string AppointedDate1 = "AppointedDate1";
        /// <summary>
        /// 納期(英語表記)
        /// </summary>
        public const string AppointedDate2 = "AppointedDate2";
        /// <summary>
        /// 納期(LongDateFormat)
        /// </summary>
        public const string AppointedDate3 = "AppointedDate3";
        /// <summary>
        /// 直送先コード
        /// </summary>
        public const string DirectCode = "DirectCode";
        /// <summary>
        /// 直送先名１
        /// </summary>
        public const string DirectName1 = "DirectName1";
        /// <summary>
        /// 直送先名１（下段）
        /// </summary>
        public const string DirectName1Bottom = "DirectName1Bottom";
        /// <summary>
        /// 直送先名２
        /// </summary>
        public const string DirectName2 = "DirectName2";
        /// <summary>
        /// 直送先郵便番号	
        /// </summary>
        public const string DirectZipCode = "DirectZipCode";
        /// <summary>
        /// 直送先住所１
        /// </summary>
        public const string DirectAddress1 = "DirectAddress1";
        /// <summary>
        /// 直送先住所２
        /// </summary>
        public const string DirectAddress2 = "DirectAddress2";
        /// <summary>
        /// 直送先ＴＥＬ
        /// </summary>
        public const string DirectTEL = "DirectTEL";
        /// <summary>
        /// 直送先ＦＡＸ
        /// </summary>
        public const string DirectFAX = "DirectFAX";
        /// <summary>
        /// 直送先名称(署名)
        /// </summary>
        public const string DirectChargeName = "DirectChargeName";
        /// <summary>
        /// 直送先敬称
        /// </summary>
        public const string DirectHonorificTitle = "DirectHonorificTitle";
        /// <summary>
        /// 発注番号(全角18)
        /// </summary>
        public const string OrderNumber2 = "OrderNumber2";
        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public const string ProjectCode = "ProjectCode";
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public const string ProjectName = "ProjectName";
        /// <summary>
        /// 発注企業コード１
        /// </summary>
        public const string HachusakiKigyoCode1 = "HachusakiKigyoCode1";
        /// <summary>
        /// 発注企業コード２
        /// </summary>
        public const string HachusakiKigyoCode2 = "HachusakiKigyoCode2";
        /// <summary>
        /// 直送先企業コード１
        /// </summary>
        public const string ChokusosakiKigyoCode1 = "ChokusosakiKigyoCode1";
        /// <summary>
        /// 直送先企業コード２
        /// </summary>
        public const string ChokusosakiKigyoCode2 = "ChokusosakiKigyoCode2";
        /// <summary>
        /// 発注先法人番号
        /// </summary>
        public const string HachusakiHojinBango = "HachusakiHojinBango";
        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public const string ChokusosakiHojinBango = "ChokusosakiHojinBango";
        /// <summary>
        /// 内消税集計用項目
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";
        /// <summary>
        /// 箱数計
        /// </summary>
        public const string BoxesTotal = "BoxesTotal";
        /// <summary>
        /// 単品数量計
        /// </summary>
        public const string AmountTotal = "AmountTotal";
        /// <summary>
        /// 金額計
        /// </summary>
        public const string MoneyTotal = "MoneyTotal";
        /// <summary>
        /// 外消税計
        /// </summary>
        public const string TaxOutTotal = "TaxOutTotal";
        /// <summary>
        /// 内消税計
        /// </summary>
        public const string TaxIncludedTotal = "TaxIncludedTotal";
        /// <summary>
        /// 内税計
        /// </summary>
        public const string TaxInTotal = "TaxInTotal";
        /// <summary>
        /// 商品別ユーザー項目(明細)1 集計
        /// </summary>
        public const string ProductItem1Total = "ProductItem1Total";
        /// <summary>
        /// 商品別ユーザー項目(明細)2 集計
        /// </summary>
        public const string ProductItem2Total = "ProductItem2Total";
        /// <summary>
        /// 商品別ユーザー項目(明細)3 集計
        /// </summary>
        public const string ProductItem3Total = "ProductItem3Total";
        /// <summary>
        /// 仕入別ユーザー項目(明細)1 集計
        /// </summary>
        public const string StockingItem1Total = "StockingItem1Total";
        /// <summary>
        /// 仕入別ユーザー項目(明細)2 集計
        /// </summary>
        public const string StockingItem2Total = "StockingItem2Total";
        /// <summary>
        /// 仕入別ユーザー項目(明細)3 集計
        /// </summary>
        public const string StockingItem3Total = "StockingItem3Total";

        /// <summary>
        /// 単位１数量
        /// </summary>
        public const string TaniKubun1AmountTotal = "TaniKubun1AmountTotal";

    }
}

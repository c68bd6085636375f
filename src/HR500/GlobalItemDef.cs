namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// グローバルアイテム名の定義用定数クラス
	/// </summary>
	public class GlobalItemDef
	{
		/// <summary>本日付G-01(年(yyyy))</summary>
		public const string TodayDate1 = "TodayDate1";
		/// <summary>本日付G-02(年(yy))</summary>
		public const string TodayDate2 = "TodayDate2";
		/// <summary>本日付G-03(年月日)</summary>
		public const string TodayDate3 = "TodayDate3";
		/// <summary>受注日G-04(年(yyyy))</summary>
		public const string OrderDate1 = "OrderDate1";
		/// <summary>受注日G-05(年(yy))</summary>
		public const string OrderDate2 = "OrderDate2";
		/// <summary>受注日G-06(年月日)</summary>
		public const string OrderDate3 = "OrderDate3";
		/// <summary>指定日G-07(年(yyyy))</summary>
		public const string AppointedDate1 = "AppointedDate1";
		/// <summary>指定日G-08(年(yy))</summary>
		public const string AppointedDate2 = "AppointedDate2";
		/// <summary>指定日G-09(年月日)</summary>
		public const string AppointedDate3 = "AppointedDate3";
		/// <summary>受注番号１G-10</summary>
		public const string OrderNumber1 = "OrderNumber1";
		/// <summary>受注番号２G-11</summary>
		public const string OrderNumber2 = "OrderNumber2";
		/// <summary>社内用受注番号G-12</summary>
		public const string OrderNumberInner = "OrderNumberInner";
		/// <summary>見積番号G-13</summary>
		public const string EstimateNumber = "EstimateNumber";
		/// <summary>取引先コードG-14</summary>
		public const string CustomerCode = "CustomerCode";
		/// <summary>取引先名1G-15</summary>
		public const string CustomerName1 = "CustomerName1";
		/// <summary>取引先名1(下線)G-16</summary>
		public const string CustomerName1Bottom = "CustomerName1Bottom";
		/// <summary>取引先名2G-17</summary>
		public const string CustomerName2 = "CustomerName2";
		/// <summary>取引先郵便番号G-18</summary>
		public const string CustomerZipCode = "CustomerZipCode";
		/// <summary>取引先住所1G-19</summary>
		public const string CustomerAddress1 = "CustomerAddress1";
		/// <summary>取引先住所2G-20</summary>
		public const string CustomerAddress2 = "CustomerAddress2";
		/// <summary>取引先TELG-21</summary>
		public const string CustomerTEL = "CustomerTEL";
		/// <summary>取引先FAXG-22</summary>
		public const string CustomerFAX = "CustomerFAX";
		/// <summary>取引先担当者名G-23</summary>
		public const string CustomerChargeName = "CustomerChargeName";
		/// <summary>敬称G-24</summary>
		public const string HonorificTitle = "HonorificTitle";
		/// <summary>部門コードG-25</summary>
		public const string SectionCode = "SectionCode";
		/// <summary>部門名G-26</summary>
		public const string SectionName = "SectionName";
		/// <summary>担当者コードG-27</summary>
		public const string ChargeCode = "ChargeCode";
		/// <summary>担当者名G-28</summary>
		public const string ChargeName = "ChargeName";
		/// <summary>摘要G-29</summary>
		public const string Summary = "Summary";
		/// <summary>行先コードG-30</summary>
		public const string DirectCode = "DirectCode";
		/// <summary>行先名1G-31</summary>
		public const string DirectName1 = "DirectName1";
		/// <summary>行先名1(下線)G-32</summary>
		public const string DirectName1Bottom = "DirectName1Bottom";
		/// <summary>行先名2G-33</summary>
		public const string DirectName2 = "DirectName2";
		/// <summary>行先郵便番号G-34</summary>
		public const string DirectZipCode = "DirectZipCode";
		/// <summary>行先住所1G-35</summary>
		public const string DirectAddress1 = "DirectAddress1";
		/// <summary>行先住所2G-36</summary>
		public const string DirectAddress2 = "DirectAddress2";
		/// <summary>行先TELG-37</summary>
		public const string DirectTEL = "DirectTEL";
		/// <summary>行先FAX38</summary>
		public const string DirectFAX = "DirectFAX";
		/// <summary>行先担当者名G-39</summary>
		public const string DirectChargeName = "DirectChargeName";
		/// <summary>行先敬称G-40</summary>
		public const string DirectHonorificTitle = "DirectHonorificTitle";
		/// <summary>得意先コードG-41</summary>
		public const string BusinessPartnerCode = "BusinessPartnerCode";
		/// <summary>タイトルG-42</summary>
		public const string Title = "TitleSlip";
		/// <summary>受注番号サブG-43</summary>
		public const string OrderNumberSub = "OrderNumberSub";
        /// <summary>プロジェクト番号G-44</summary>	
		public const string ProjectCode = "ProjectCode";	
		/// <summary>プロジェクト名G-45</summary>	
		public const string ProjectName = "ProjectName";
        /// <summary>得意先企業コード1</summary>
        public const string TokuisakiKigyoCode1 = "TokuisakiKigyoCode1";
        /// <summary>得意先企業コード2</summary>
        public const string TokuisakiKigyoCode2 = "TokuisakiKigyoCode2";
        /// <summary>直送先企業コード1</summary>
        public const string ChokusosakiKigyoCode1 = "ChokusosakiKigyoCode1";
        /// <summary>直送先企業コード2</summary>
        public const string ChokusosakiKigyoCode2 = "ChokusosakiKigyoCode2";
        /// <summary>得意先法人番号</summary>
        public const string TokuisakiHojinBango = "TokuisakiHojinBango";
        /// <summary>直送先法人番号</summary>
        public const string ChokusosakiHojinBango = "ChokusosakiHojinBango";
        /// <summary>税内訳</summary>
        public const string ZeiUchiwake = "ZeiUchiwake";

        #region トータル値

        /// <summary>個口(ボックス)トータル</summary>
        public const string BoxesTotal = "BoxesTotal";
		/// <summary>数量トータル</summary>
		public const string AmountTotal = "AmountTotal";
		/// <summary>受注金額トータル</summary>
		public const string OrderTotal = "OrderTotal";
		/// <summary>外税内訳トータル</summary>
		public const string TaxOutTotal = "TaxOutTotal";
		/// <summary>内税込受注金額トータル</summary>
		public const string TaxIncludedOrderTotal = "TaxIncludedOrderTotal";
		/// <summary>内税内訳トータル</summary>
		public const string TaxInTotal = "TaxInTotal";
		/// <summary>売上金額トータル</summary>
		public const string SalesPriceMoneyTotal = "SalesPriceMoneyTotal";
		/// <summary>基準額トータル</summary>
		public const string StandardMoneyTotal = "StandardMoneyTotal";
		/// <summary>粗利金額トータル</summary>
		public const string GrossMarginTotal = "GrossMarginTotal";
		/// <summary>商品項目添付区分１トータル</summary>
		public const string ProductItem1Total = "ProductItem1Total";
		/// <summary>商品項目添付区分２トータル</summary>
		public const string ProductItem2Total = "ProductItem2Total";
		/// <summary>商品項目添付区分３トータル</summary>
		public const string ProductItem3Total = "ProductItem3Total";
		/// <summary>売上項目添付区分１トータル</summary>
		public const string SalesItem1Total = "SalesItem1Total";
		/// <summary>売上項目添付区分２トータル</summary>
		public const string SalesItem2Total = "SalesItem2Total";
		/// <summary>売上項目添付区分３トータル</summary>
		public const string SalesItem3Total = "SalesItem3Total";
		/// <summary>原価金額トータル</summary>
		public const string CostPriceTotal = "CostPriceTotal";
		/// <summary>利益率トータル</summary>
		public const string ProfitRateTotal = "ProfitRateTotal";
		/// <summary>単位区分1数量トータル</summary>
		public const string TaniKubun1AmountTotal = "TaniKubun1AmountTotal";
	    /// <summary>ページ-行末の額(税抜)</summary>
	    public const string TaxExcludedOrderTotal = "TaxExcludedOrderTotal";
	    /// <summary>ページ-行末の額(税率毎)</summary>
	    public const string TaxTotal = "TaxTotal";

        #endregion
    }
}

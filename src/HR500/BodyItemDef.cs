namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// 明細項目名の定義用定数クラス
	/// </summary>
	public class BodyItemDef
	{
		/// <summary>受注番号(二重表示用)D-01</summary>
		public const string OrderNumber1 = "OrderNumber1";
		/// <summary>商品コードD-02</summary>
		public const string ProductCode = "ProductCode";
		/// <summary>摘要(商品)名D-03</summary>
		public const string ProductName = "ProductName";
		/// <summary>摘要(商品)名(下線)D-04</summary>
		public const string ProductNameBottom = "ProductNameBottom";
		/// <summary>型番D-05</summary>
		public const string ModelNumber = "ModelNumber";
		/// <summary>型番(下線)D-06</summary>
		public const string ModelNumberBottom = "ModelNumberBottom";
		/// <summary>色D-07</summary>
		public const string Color = "Color";
		/// <summary>サイズD-08</summary>
		public const string Size = "Size";
		/// <summary>項目区分D-09</summary>
		public const string Division = "Division";
		/// <summary>入数D-10</summary>
		public const string Count = "Count";
		/// <summary>個口数D-11</summary>
		public const string Boxes = "Boxes";
		/// <summary>数量D-12</summary>
		public const string Amount = "Amount";
		/// <summary>数量小数桁数D-13</summary>
		public const string AmountDecimalDigit = "AmountDecimalDigit";
		/// <summary>単位D-13</summary>
		public const string Unit = "Unit";
		/// <summary>単価D-14</summary>
		public const string UnitPrice = "UnitPrice";
		/// <summary>受注金額D-15</summary>
		public const string OrderMoney = "OrderMoney";
		/// <summary>売上単価D-16</summary>
		public const string SalesUnitPrice = "SalesUnitPrice";
		/// <summary>売上金額D-17</summary>
		public const string SalesPriceMoney = "SalesPriceMoney";
		/// <summary>基準単価D-18</summary>
		public const string StandardPrice = "StandardPrice";
		/// <summary>基準額D-19</summary>
		public const string StandardMoney = "StandardMoney";
		/// <summary>粗利額D-20</summary>
		public const string GrossMargin = "GrossMargin";
		/// <summary>摘要D-21</summary>
		public const string Remarks = "Remarks";
		/// <summary>課税区分D-22</summary>
		public const string TaxDivision = "TaxDivision";
		/// <summary>内税区分D-23</summary>
		public const string TaxIncludedDivision = "TaxIncludedDivision";
		/// <summary>外税内訳D-24</summary>
		public const string TaxOutDetails = "TaxOutDetails";
		/// <summary>内税込み金額D-25</summary>
		public const string TaxInDetails = "TaxInDetails";
		/// <summary>倉庫コードD-26</summary>
		public const string WarehouseCode = "WarehouseCode";
		/// <summary>倉庫名D-27</summary>
		public const string WarehouseName = "WarehouseName";
		/// <summary>商品項目添付区分１D-28</summary>
		public const string ProductItem1 = "ProductItem1";
		/// <summary>商品項目添付区分２D-29</summary>
		public const string ProductItem2 = "ProductItem2";
		/// <summary>商品項目添付区分３D-30</summary>
		public const string ProductItem3 = "ProductItem3";
		/// <summary>売上項目添付区分１</summary>
		public const string SalesItem1 = "SalesItem1";
		/// <summary>売上項目添付区分２</summary>
		public const string SalesItem2 = "SalesItem2";
		/// <summary>売上項目添付区分３</summary>
		public const string SalesItem3 = "SalesItem3";
		/// <summary>商品コード２</summary>
		public const string ProductCode2 = "ProductCode2";
		/// <summary>商品コード３</summary>
		public const string ProductCode3 = "ProductCode3";
		/// <summary>摘要(商品)名２</summary>
		public const string ProductName2 = "ProductName2";
		/// <summary>商品名２(下線)</summary>
		public const string ProductName2Bottom = "ProductName2Bottom";
		/// <summary>内税込受注金額</summary>
		public const string TaxIncludedOrder = "TaxIncludedOrder";
		/// <summary>原単価</summary>
		public const string OriginalUnitPrice = "OriginalUnitPrice";
		/// <summary>原価金額D-56</summary>
		public const string CostPriceMoney = "CostPriceMoney";
		/// <summary>利益率D-57</summary>
		public const string ProfitRate = "ProfitRate";
		/// <summary>指定日D-66</summary>
		public const string AppointedDate = "AppointedDate";
		/// <summary>税率D-67</summary>
		public const string Zeiritsu = "Zeiritsu";
		/// <summary>単位区分D-67</summary>
		public const string TaniKubun = "TaniKubun";
		/// <summary>単位区分1数量D-68</summary>
		public const string TaniKubun1Amount = "TaniKubun1Amount";
		/// <summary>単位区分1単位D-69</summary>
		public const string TaniKubun1Unit = "TaniKubun1Unit";
		/// <summary>単位区分コメントD-70</summary>
		public const string TaniComment = "TaniComment";
		/// <summary>ロット№D-71</summary>
		public const string LotNo = "LotNo";
        /// <summary>有効期限D-72</summary>
        public const string LotYukoKigen = "LotYukoKigen";
        /// <summary>原価消費税区分D-73</summary>
        public const string CostTaxIncludedDivision = "CostTaxIncludedDivision";
        /// <summary>原価税率D-74</summary>
        public const string CostZeiritsu = "CostZeiritsu";
    }
}

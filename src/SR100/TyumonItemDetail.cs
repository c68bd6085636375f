namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文書作成項目明細部
	/// </summary>
	public enum TyumonItemDetail
	{
		/// <summary>注文No</summary>
		[FreeFormatEnumConverter("注文No")]
		OrderNo = 100,
		/// <summary>商品コード</summary>
		[FreeFormatEnumConverter("商品コード")]
		ProductCode = 101,
		/// <summary>商品名</summary>
		[FreeFormatEnumConverter("商品名")]
		ProductName = 102,
		/// <summary>商品名(下段)</summary>
		[FreeFormatEnumConverter("商品名(下段)")]
		ProductNameBottom = 103,
		/// <summary>規格・型</summary>
		[FreeFormatEnumConverter("規格・型番")]
		SerialNumber = 104,
		/// <summary>規格・型(下段)</summary>
		[FreeFormatEnumConverter("規格・型番(下段)")]
		SerialNumberBottom = 105,
		/// <summary>色</summary>
		[FreeFormatEnumConverter("色")]
		Color = 106,
		/// <summary>サイズ</summary>
		[FreeFormatEnumConverter("サイズ")]
		Size = 107,
		/// <summary>入数</summary>
		[FreeFormatEnumConverter("入数")]
		Irisuu = 108,
		/// <summary>箱数</summary>
		[FreeFormatEnumConverter("箱数")]
		HakoSuu = 109,
		/// <summary>数量</summary>
		[FreeFormatEnumConverter("数量")]
		Amount = 110,
		/// <summary>単位</summary>
		[FreeFormatEnumConverter("単位")]
		Unit = 111,
		/// <summary>単価</summary>
		[FreeFormatEnumConverter("単価")]
		UnitPrice = 112,
		/// <summary>注文金額</summary>
		[FreeFormatEnumConverter("金額")]
		Price = 113,
		/// <summary>備考</summary>
		[FreeFormatEnumConverter("備考")]
		Remark = 114,
		/// <summary>明細納期</summary>
		[FreeFormatEnumConverter("明細納期")]
		DeliveryDate = 115,
		/// <summary>倉庫コード</summary>
		[FreeFormatEnumConverter("倉庫コード")]
		WarehouseCode = 116,
		/// <summary>倉庫名</summary>
		[FreeFormatEnumConverter("倉庫名")]
		WarehouseName = 117,
		/// <summary>税区分</summary>
		[FreeFormatEnumConverter("税区分")]
		Zeiku = 118,
		/// <summary>税込区分</summary>
		[FreeFormatEnumConverter("税込区分")]
		ZeikomiKu = 119,
		/// <summary>明細外税</summary>
		[FreeFormatEnumConverter("明細外税")]
		MeisaiSotozei = 120,
		/// <summary>明細内税</summary>
		[FreeFormatEnumConverter("明細内税")]
		MeisaiUchizei = 121,
		/// <summary>商品項目１</summary>
		[FreeFormatEnumConverter("商品項目１")]
		Product1 = 122,
		/// <summary>商品項目２</summary>
		[FreeFormatEnumConverter("商品項目２")]
		Product2 = 123,
        /// <summary>商品項目３</summary>
        [FreeFormatEnumConverter("商品項目３")]
		Product3 = 124,
		/// <summary>仕入項目１</summary>
		[FreeFormatEnumConverter("仕入項目１")]
		Stocks1 = 125,
		/// <summary>仕入項目２</summary>
		[FreeFormatEnumConverter("仕入項目２")]
		Stocks2 = 126,
        /// <summary>仕入項目３</summary>
        [FreeFormatEnumConverter("仕入項目３")]
		Stocks3 = 127,
        /// <summary>注文No2</summary>
        [FreeFormatEnumConverter("注文No2")]
		OrderNoSub = 128,
		/// <summary>商品コード２</summary>
		[FreeFormatEnumConverter("商品コード２")]
		ProductCode2 = 129,
		/// <summary>商品コード３</summary>
		[FreeFormatEnumConverter("商品コード３")]
		ProductCode3 = 130,
		/// <summary>税率</summary>
		[FreeFormatEnumConverter("税率")]
		Zeiritsu = 131,
		/// <summary>他商品名称</summary>
		[FreeFormatEnumConverter("商品名２")]
		ProductName2 = 132,
		/// <summary>他商品名称(下段)</summary>
		[FreeFormatEnumConverter("商品名２(下段)")]
		ProductName2Bottom = 133,
        /// <summary>単位区分</summary>
        [FreeFormatEnumConverter("単位区分")]
		TaniKubun = 134,
        /// <summary>単位区分１数量</summary>
        [FreeFormatEnumConverter("単位区分１数量")]
		TaniKubun1Amount = 135,
        /// <summary>単位区分１単位</summary>
        [FreeFormatEnumConverter("単位区分１単位")]
		TaniKubun1Unit = 136,
        /// <summary>単位コメント</summary>
        [FreeFormatEnumConverter("単位コメント")]
        TaniComment = 137,
	}
}

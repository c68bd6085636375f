namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文書作成項目合計行部
	/// </summary>
	public enum TyumonItemTotal
	{
		/// <summary>箱数</summary>
		[FreeFormatEnumConverter("箱数合計")]
		Hakosuu = 200,
		/// <summary>数量</summary>
		[FreeFormatEnumConverter("数量合計")]
		Amount = 201,
		/// <summary>注文金額</summary>
		[FreeFormatEnumConverter("金額合計")]
		Price = 202,
		/// <summary>外税</summary>
		[FreeFormatEnumConverter("外税計")]
		Sotozei = 203,
		/// <summary>税込合計</summary>
		[FreeFormatEnumConverter("税込合計")]
		Zeikomi = 204,
		/// <summary>内税</summary>
		[FreeFormatEnumConverter("内税計")]
		Uchizei = 205,
		/// <summary>商品項目１</summary>
		[FreeFormatEnumConverter("商品項目１計")]
		Product1 = 206,
		/// <summary>商品項目２</summary>
		[FreeFormatEnumConverter("商品項目２計")]
		Product2 = 207,
        /// <summary>商品項目３</summary>
        [FreeFormatEnumConverter("商品項目３計")]
		Product3 = 208,
		/// <summary>仕入項目１</summary>
		[FreeFormatEnumConverter("仕入項目１計")]
		Stocks1 = 209,
		/// <summary>仕入項目２</summary>
		[FreeFormatEnumConverter("仕入項目２計")]
		Stocks2 = 210,
        /// <summary>仕入項目３</summary>
        [FreeFormatEnumConverter("仕入項目３計")]
		Stocks3 = 211,
        /// <summary>単位区分１数量</summary>
        [FreeFormatEnumConverter("単位区分１数量合計")]
		TaniKubun1Amount = 212,
	}
}

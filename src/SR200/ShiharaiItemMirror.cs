namespace TORMETO.Kon.Client.Format.SR200
{
	/// <summary>
	/// 支払明細書作成項目鏡部
	/// </summary>
	public enum ShiharaiItemMirror
	{
		/// <summary>前月残高</summary>
		[FreeFormatEnumConverter("前月残高")]
		Zenzan = 100,
		/// <summary>支払高１</summary>
		[FreeFormatEnumConverter("支払高１")]
		Shiharai1 = 101,
		/// <summary>支払高２</summary>
		[FreeFormatEnumConverter("支払高２")]
		Shiharai2 = 102,
		/// <summary>繰越金額</summary>
		[FreeFormatEnumConverter("繰越金額")]
		Kurikoshi = 103,
		/// <summary>仕入高１</summary>
		[FreeFormatEnumConverter("仕入高１")]
		Shiire1 = 104,
		/// <summary>仕入高２</summary>
		[FreeFormatEnumConverter("仕入高２")]
		Shiire2 = 105,
		/// <summary>消費税額１</summary>
		[FreeFormatEnumConverter("消費税額１")]
		Shouhizei1 = 106,
		/// <summary>消費税額２</summary>
		[FreeFormatEnumConverter("消費税額２")]
		Shouhizei2 = 107,
		/// <summary>当月残高</summary>
		[FreeFormatEnumConverter("当月残高")]
		Touzan = 108,
		/// <summary>仕入伝票枚数</summary>
		[FreeFormatEnumConverter("仕入伝票枚数")]
		ShiireDenCount = 109,
	}
}

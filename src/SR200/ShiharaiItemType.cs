namespace TORMETO.Kon.Client.Format.SR200
{
	/// <summary>
	/// 支払明細書作成項目種別
	/// </summary>
	public enum ShiharaiItemType
	{
		/// <summary>ヘッダー</summary>
		[FreeFormatEnumConverter("ヘッダー部")]
		Header = 0,
		/// <summary>鏡</summary>
		[FreeFormatEnumConverter("鏡部")]
		Mirror = 1,
		/// <summary>明細</summary>
		[FreeFormatEnumConverter("明細部")]
		Detail = 2,
		/// <summary>固定印字項目</summary>
		[FreeFormatEnumConverter("固定印字項目")]
		FixText = 3,
	}
}

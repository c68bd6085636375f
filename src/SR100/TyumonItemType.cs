namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文書作成項目種別
	/// </summary>
	public enum TyumonItemType
	{
		/// <summary>ヘッダー</summary>
		[FreeFormatEnumConverter("ヘッダー部")]
		Header = 0,
		/// <summary>明細</summary>
		[FreeFormatEnumConverter("明細部")]
		Detail = 1,
		/// <summary>合計</summary>
		[FreeFormatEnumConverter("合計部")]
		Total = 2,
		/// <summary>固定印字項目</summary>
		[FreeFormatEnumConverter("固定印字項目")]
		FixText = 3,
	}
}

namespace TORMETO.Kon.Client.Format.SR200
{
	/// <summary>
	/// 支払明細書作成項目ヘッダ部
	/// </summary>
	public enum ShiharaiItemHeader
	{
		/// <summary>本日日付－Ａ</summary>
		[FreeFormatEnumConverter("本日日付-A")]
		Honjitsu1 = 0,
		/// <summary>本日日付－Ｂ</summary>
		[FreeFormatEnumConverter("本日日付-B")]
		Honjitsu2 = 1,
		/// <summary>本日日付－Ｃ</summary>
		[FreeFormatEnumConverter("本日日付-C")]
		Honjitsu3 = 2,
		/// <summary>精算日(自)－Ａ</summary>
		[FreeFormatEnumConverter("精算日(自)-A")]
		SeisanbiFrom1 = 3,
		/// <summary>精算日(自)－Ｂ</summary>
		[FreeFormatEnumConverter("精算日(自)-B")]
		SeisanbiFrom2 = 4,
		/// <summary>精算日(自)－Ｃ</summary>
		[FreeFormatEnumConverter("精算日(自)-C")]
		SeisanbiFrom3 = 5,
		/// <summary>精算日(至)－Ａ</summary>
		[FreeFormatEnumConverter("精算日(至)-A")]
		SeisanbiTo1 = 6,
		/// <summary>精算日(至)－Ｂ</summary>
		[FreeFormatEnumConverter("精算日(至)-B")]
		SeisanbiTo2 = 7,
		/// <summary>精算日(至)－Ｃ</summary>
		[FreeFormatEnumConverter("精算日(至)-C")]
		SeisanbiTo3 = 8,
		/// <summary>精算形態</summary>
		[FreeFormatEnumConverter("精算形態")]
		SeisanPattern = 9,
		/// <summary>頁番号</summary>
		[FreeFormatEnumConverter("頁番号")]
		PageNo = 10,
		/// <summary>頁番号内頁</summary>
		[FreeFormatEnumConverter("頁番号内頁")]
		PageNoSub = 11,
		/// <summary>支払先コード</summary>
		[FreeFormatEnumConverter("支払先コード")]
		ShiharaiCode = 12,
		/// <summary>支払先名１</summary>
		[FreeFormatEnumConverter("支払先名１")]
		ShiharaiName1 = 13,
		/// <summary>支払先名２</summary>
		[FreeFormatEnumConverter("支払先名２")]
		ShiharaiName2 = 14,
		/// <summary>支払先先方担当者</summary>
		[FreeFormatEnumConverter("支払先先方担当者")]
		Senpou = 15,
		/// <summary>支払先敬称</summary>
		[FreeFormatEnumConverter("支払先敬称")]
		Keisyou = 16,
		/// <summary>支払先〒</summary>
		[FreeFormatEnumConverter("支払先〒")]
		ShiharaiZip = 17,
		/// <summary>支払先住所１</summary>
		[FreeFormatEnumConverter("支払先住所１")]
		ShiharaiAddress1 = 18,
		/// <summary>支払先住所２</summary>
		[FreeFormatEnumConverter("支払先住所２")]
		ShiharaiAddress2 = 19,
		/// <summary>支払先TEL</summary>
		[FreeFormatEnumConverter("支払先TEL")]
		ShiharaiTel = 20,
		/// <summary>支払先FAX</summary>
		[FreeFormatEnumConverter("支払先FAX")]
		ShiharaiFax = 21,
		/// <summary>締日コード</summary>
		[FreeFormatEnumConverter("締日コード")]
		ShimeCode = 22,
		/// <summary>伝票タイトル</summary>
		[FreeFormatEnumConverter("伝票タイトル")]
		Title = 23,
        /// <summary>支払先企業コード１</summary>
        [FreeFormatEnumConverter("支払先企業コード１")]
		ShiharaisakiKigyoCode1 = 24,
        /// <summary>支払先企業コード２</summary>
        [FreeFormatEnumConverter("支払先企業コード２")]
		ShiharaisakiKigyoCode2 = 25,
        /// <summary>支払先法人番号</summary>
        [FreeFormatEnumConverter("支払先法人番号")]
		ShiharaisakiHojinBango = 26,
		/// <summary>税率別内訳</summary>
		[FreeFormatEnumConverter("税率別内訳")]
		ZeiUchiwake = 27,
		/// <summary>税率別内訳合計版</summary>
		[FreeFormatEnumConverter("税率別内訳合計版")]
		ZeiUchiwakeGokei = 28,

	}
}

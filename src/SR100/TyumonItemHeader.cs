namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文書作成項目ヘッダ部
	/// </summary>
	public enum TyumonItemHeader
	{
		/// <summary>発注日－Ａ</summary>
		[FreeFormatEnumConverter("発注日-A")]
		Hattyuubi1 = 0,
		/// <summary>発注日－Ｂ</summary>
		[FreeFormatEnumConverter("発注日-B")]
		Hattyuubi2 = 1,
		/// <summary>発注日－Ｃ</summary>
		[FreeFormatEnumConverter("発注日-C")]
		Hattyuubi3 = 2,
		/// <summary>最終注文書伝票No</summary>
		[FreeFormatEnumConverter("最終注文書伝票No")]
		LastOrderSlipNo = 3,
		/// <summary>伝票No（頁番号）</summary>
		[FreeFormatEnumConverter("伝票No内頁")]
		SlipNoPage = 4,
		/// <summary>発注先コード</summary>
		[FreeFormatEnumConverter("発注先コード")]
		HattyuuCode = 5,
		/// <summary>発注先名１</summary>
		[FreeFormatEnumConverter("発注先名１")]
		HattyuuName1 = 6,
		/// <summary>発注先名１(下段)</summary>
		[FreeFormatEnumConverter("発注先名１(下段)")]
		HattyuuName1Bottom = 7,
		/// <summary>発注先名２</summary>
		[FreeFormatEnumConverter("発注先名２")]
		HattyuuName2 = 8,
		/// <summary>発注先〒</summary>
		[FreeFormatEnumConverter("発注先〒")]
		HattyuuZip = 9,
		/// <summary>発注先住所１</summary>
		[FreeFormatEnumConverter("発注先住所１")]
		HattyuuAddress1 = 10,
		/// <summary>発注先住所２</summary>
		[FreeFormatEnumConverter("発注先住所２")]
		HattyuuAddress2 = 11,
		/// <summary>発注先ＴＥＬ</summary>
		[FreeFormatEnumConverter("発注先TEL")]
		HattyuuTel = 12,
		/// <summary>発注先ＦＡＸ</summary>
		[FreeFormatEnumConverter("発注先FAX")]
		HattyuuFax = 13,
		/// <summary>発注先担当者</summary>
		[FreeFormatEnumConverter("発注先先方担当者")]
		HattyuuSenpou = 14,
		/// <summary>発注先敬称</summary>
		[FreeFormatEnumConverter("発注先敬称")]
		HattyuuKeisyou = 15,
		/// <summary>部門コード</summary>
		[FreeFormatEnumConverter("部門コード")]
		BuCode = 16,
		/// <summary>部門名</summary>
		[FreeFormatEnumConverter("部門名")]
		BuName = 17,
		/// <summary>担当者コード</summary>
		[FreeFormatEnumConverter("担当者コード")]
		TantouCode = 18,
		/// <summary>担当者名</summary>
		[FreeFormatEnumConverter("担当者名")]
		TantouName = 19,
		/// <summary>摘要</summary>
		[FreeFormatEnumConverter("摘要")]
		Tekiyou = 20,
		/// <summary>伝票タイトル</summary>
		[FreeFormatEnumConverter("伝票タイトル")]
		Title = 21,
		/// <summary>注文No</summary>
		[FreeFormatEnumConverter("注文No")]
		OrderNo = 22,
		/// <summary>納期－Ａ</summary>
		[FreeFormatEnumConverter("納期-A")]
		Nouki1 = 23,
		/// <summary>納期－Ｂ</summary>
		[FreeFormatEnumConverter("納期-B")]
		Nouki2 = 24,
		/// <summary>納期－Ｃ</summary>
		[FreeFormatEnumConverter("納期-C")]
		Nouki3 = 25,
		/// <summary>直送先コード</summary>
		[FreeFormatEnumConverter("直送先コード")]
		TyokuCode = 26,
		/// <summary>直送先名１</summary>
		[FreeFormatEnumConverter("直送先名１")]
		TyokuName1 = 27,
		/// <summary>直送先名１(下段)</summary>
		[FreeFormatEnumConverter("直送先名１(下段)")]
		TyokuName1Bottom = 28,
		/// <summary>直送先名２</summary>
		[FreeFormatEnumConverter("直送先名２")]
		TyokuName2 = 29,
		/// <summary>直送先〒</summary>
		[FreeFormatEnumConverter("直送先〒")]
		TyokuZip = 30,
		/// <summary>直送先住所１</summary>
		[FreeFormatEnumConverter("直送先住所１")]
		TyokuAddress1 = 31,
		/// <summary>直送先住所２</summary>
		[FreeFormatEnumConverter("直送先住所２")]
		TyokuAddress2 = 32,
		/// <summary>直送先ＴＥＬ</summary>
		[FreeFormatEnumConverter("直送先TEL")]
		TyokuTel = 33,
		/// <summary>直送先ＦＡＸ</summary>
		[FreeFormatEnumConverter("直送先FAX")]
		TyokuFax = 34,
		/// <summary>直送先担当者</summary>
		[FreeFormatEnumConverter("直送先先方担当者")]
		TyokuSenpou = 35,
		/// <summary>直送先敬称</summary>
		[FreeFormatEnumConverter("直送先敬称")]
		TyokuKeisyou = 36,
		/// <summary>注文番号2</summary>
		[FreeFormatEnumConverter("注文No2")]
		OrderNoSub = 37,
		/// <summary>プロジェクトコード</summary>
		[FreeFormatEnumConverter("プロジェクトコード")]
		ProjectCode = 38,
		/// <summary>プロジェクト名称</summary>
		[FreeFormatEnumConverter("プロジェクト名称")]
		ProjectName = 39,
        /// <summary>発注先企業コード１</summary>
        [FreeFormatEnumConverter("発注先企業コード１")]
		HachusakiKigyoCode1 = 40,
        /// <summary>発注先企業コード２</summary>
        [FreeFormatEnumConverter("発注先企業コード２")]
		HachusakiKigyoCode2 = 41,
        /// <summary>直送先企業コード１</summary>
        [FreeFormatEnumConverter("直送先企業コード１")]
		ChokusosakiKigyoCode1 = 42,
        /// <summary>直送先企業コード２</summary>
        [FreeFormatEnumConverter("直送先企業コード２")]
		ChokusosakiKigyoCode2 = 43,
        /// <summary>発注先法人番号</summary>
        [FreeFormatEnumConverter("発注先法人番号")]
		HachusakiHojinBango = 44,
        /// <summary>直送先法人番号</summary>
        [FreeFormatEnumConverter("直送先法人番号")]
		ChokusosakiHojinBango = 45,
		/// <summary>税率別内訳</summary>
		[FreeFormatEnumConverter("税率別内訳")]
		ZeiUchiwake = 46
	}
}

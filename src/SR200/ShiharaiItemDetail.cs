namespace TORMETO.Kon.Client.Format.SR200
{
	/// <summary>
	/// 支払明細書作成項目明細部
	/// </summary>
	public enum ShiharaiItemDetail
	{
		/// <summary>支払日－Ａ</summary>
		[FreeFormatEnumConverter("支払日-A")]
		Date1 = 200,
		/// <summary>支払日－Ｂ</summary>
		[FreeFormatEnumConverter("支払日-B")]
		Date2 = 201,
		/// <summary>支払日－Ｃ</summary>
		[FreeFormatEnumConverter("支払日-C")]
		Date3 = 202,
		/// <summary>支払伝票No</summary>
		[FreeFormatEnumConverter("支払伝票No")]
		ShiharaiDenpyouNo = 203,
		/// <summary>支払種別</summary>
		[FreeFormatEnumConverter("支払種別")]
		Kind = 204,
		/// <summary>手形期日・支払期日</summary>
		[FreeFormatEnumConverter("手形期日・支払期日")]
		TegataKijitsu = 205,
		/// <summary>手形番号・記録番号</summary>
		[FreeFormatEnumConverter("手形番号・記録番号")]
		TegataNo = 206,
		/// <summary>支払金額</summary>
		[FreeFormatEnumConverter("支払金額")]
		Price = 207,
		/// <summary>支払摘要</summary>
		[FreeFormatEnumConverter("支払摘要")]
		ShiharaiTekiyou = 208,
		/// <summary>精算（仕入）日－Ａ</summary>
		[FreeFormatEnumConverter("精算(仕入)日-A")]
		Seisanbi1 = 220,
		/// <summary>精算（仕入）日－Ｂ</summary>
		[FreeFormatEnumConverter("精算(仕入)日-B")]
		Seisanbi2 = 221,
		/// <summary>精算（仕入）日－Ｃ</summary>
		[FreeFormatEnumConverter("精算(仕入)日-C")]
		Seisanbi3 = 222,
		/// <summary>仕入伝票No</summary>
		[FreeFormatEnumConverter("仕入伝票No")]
		ShiireDenpyouNo = 223,
		/// <summary>商品コード</summary>
		[FreeFormatEnumConverter("商品コード")]
		ProductCode = 224,
		/// <summary>商品名</summary>
		[FreeFormatEnumConverter("商品名")]
		ProductName = 225,
		/// <summary>規格・型</summary>
		[FreeFormatEnumConverter("規格・型番")]
		SerialNumber = 226,
		/// <summary>色</summary>
		[FreeFormatEnumConverter("色")]
		Color = 227,
		/// <summary>サイズ</summary>
		[FreeFormatEnumConverter("サイズ")]
		Size = 228,
		/// <summary>入数</summary>
		[FreeFormatEnumConverter("入数")]
		Irisuu = 229,
		/// <summary>箱数</summary>
		[FreeFormatEnumConverter("箱数")]
		HakoSuu = 230,
		/// <summary>数量</summary>
		[FreeFormatEnumConverter("数量")]
		Amount = 231,
		/// <summary>単位</summary>
		[FreeFormatEnumConverter("単位")]
		Unit = 232,
		/// <summary>単価</summary>
		[FreeFormatEnumConverter("単価")]
		UnitPrice = 233,
		/// <summary>仕入金額</summary>
		[FreeFormatEnumConverter("仕入金額")]
		ShiirePrice = 234,
		/// <summary>備考</summary>
		[FreeFormatEnumConverter("備考")]
		Remark = 235,
		/// <summary>税区分</summary>
		[FreeFormatEnumConverter("税区分")]
		Zeiku = 236,
		/// <summary>税込区分</summary>
		[FreeFormatEnumConverter("税込区分")]
		ZeikomiKu = 237,
		/// <summary>明細外税</summary>
		[FreeFormatEnumConverter("明細外税")]
		MeisaiSotozei = 238,
		/// <summary>明細内税</summary>
		[FreeFormatEnumConverter("明細内税")]
		MeisaiUchizei = 239,
		/// <summary>仕入摘要</summary>
		[FreeFormatEnumConverter("仕入摘要")]
		ShiireTekiyou = 240,
		/// <summary>伝票合計</summary>
		[FreeFormatEnumConverter("伝票合計")]
		DenpyouTotal = 241,
		/// <summary>伝票消費税</summary>
		[FreeFormatEnumConverter("伝票消費税")]
		DenpyouShouhizei = 242,
		/// <summary>商品項目１</summary>
		[FreeFormatEnumConverter("商品項目１")]
		Product1 = 243,
		/// <summary>商品項目２</summary>
		[FreeFormatEnumConverter("商品項目２")]
		Product2 = 244,
        /// <summary>商品項目３</summary>
        [FreeFormatEnumConverter("商品項目３")]
		Product3 = 245,
		/// <summary>仕入項目１</summary>
		[FreeFormatEnumConverter("仕入項目１")]
		Stocks1 = 246,
		/// <summary>仕入項目２</summary>
		[FreeFormatEnumConverter("仕入項目２")]
		Stocks2 = 247,
        /// <summary>仕入項目３</summary>
        [FreeFormatEnumConverter("仕入項目３")]
		Stocks3 = 248,
        /// <summary>仕入伝票No2</summary>
        [FreeFormatEnumConverter("仕入伝票No2")]
		DenpyouNoSub = 249,
		/// <summary>商品コード２</summary>
		[FreeFormatEnumConverter("商品コード２")]
		ProductCode2 = 250,
		/// <summary>商品コード３</summary>
		[FreeFormatEnumConverter("商品コード３")]
		ProductCode3 = 251,
		/// <summary>税率</summary>
		[FreeFormatEnumConverter("税率")]
		Zeiritsu = 252,
		/// <summary>他商品名称</summary>
		[FreeFormatEnumConverter("商品名２")]
		ProductName2 = 253,
        /// <summary>単位区分</summary>
        [FreeFormatEnumConverter("単位区分")]
		TaniKubun = 254,
        /// <summary>単位区分１数量</summary>
        [FreeFormatEnumConverter("単位区分１数量")]
		TaniKubun1Amount = 255,
        /// <summary>単位区分１単位</summary>
        [FreeFormatEnumConverter("単位区分１単位")]
		TaniKubun1Unit = 256,
        /// <summary>単位コメント</summary>
        [FreeFormatEnumConverter("単位コメント")]
		TaniComment = 257,
        /// <summary>ロットNo</summary>
        [FreeFormatEnumConverter("ロットNo")]
		LotNo = 258,
        /// <summary>ロット有効期限</summary>
        [FreeFormatEnumConverter("ロット有効期限")]
        LotYukoKigen = 259,
		/// <summary>入荷先名</summary>
		[FreeFormatEnumConverter("入荷先名")]
		NyukaName = 280,
		/// <summary>入荷先計</summary>
		[FreeFormatEnumConverter("入荷先計")]
		NyukaTotal = 281,
		/// <summary>仕入合計１</summary>
		[FreeFormatEnumConverter("仕入合計１")]
		Total1 = 282,
		/// <summary>仕入合計２</summary>
		[FreeFormatEnumConverter("仕入合計２")]
		Total2 = 283,
		/// <summary>仕入合計３</summary>
		[FreeFormatEnumConverter("仕入合計３")]
		Total3 = 284,
		/// <summary>仕入合計４</summary>
		[FreeFormatEnumConverter("仕入合計４")]
		Total4 = 285,
		/// <summary>税率別内訳</summary>
		[FreeFormatEnumConverter("税率別内訳")]
		ZeiUchiwake = 286
	}
}

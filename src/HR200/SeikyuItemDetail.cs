namespace TORMETO.Kon.Client.Format.HR200 {

    /// <summary>
    /// 請求書用明細項目列挙子
    /// </summary>
    public enum SeikyuItemDetail {

        /// <summary>
        /// 入金日-A
        /// </summary>
        [FreeFormatEnumConverter("入金日-A")]
        Date1 = 200,

        /// <summary>
        /// 入金日-B
        /// </summary>
        [FreeFormatEnumConverter("入金日-B")]
        Date2 = 201,

        /// <summary>
        /// 入金日-C
        /// </summary>
        [FreeFormatEnumConverter("入金日-C")]
        Date3 = 202,

        /// <summary>
        /// 入金伝票No
        /// </summary>
        [FreeFormatEnumConverter("入金伝票No")]
        NyuukinDenpyouNo = 203,

        /// <summary>
        /// 入金種別
        /// </summary>
        [FreeFormatEnumConverter("入金種別")]
        Kind = 204,

        /// <summary>
        /// 手形期日・支払期日
        /// </summary>
        [FreeFormatEnumConverter("手形期日・支払期日")]
        TegataKijitsu = 205,

        /// <summary>
        /// 手形番号・記録番号
        /// </summary>
        [FreeFormatEnumConverter("手形番号・記録番号")]
        TegataNo = 206,

        /// <summary>
        /// 入金金額
        /// </summary>
        [FreeFormatEnumConverter("入金金額")]
        Price = 207,

        /// <summary>
        /// 入金摘要
        /// </summary>
        [FreeFormatEnumConverter("入金摘要")]
        NyuukinTekiyou = 208,

        /// <summary>
        /// 請求(売上)日-A
        /// </summary>
        [FreeFormatEnumConverter("請求(売上)日-A")]
        Seikyubi1 = 220,

        /// <summary>
        /// 請求(売上)日-B
        /// </summary>
        [FreeFormatEnumConverter("請求(売上)日-B")]
        Seikyubi2 = 221,

        /// <summary>
        /// 請求(売上)日-C
        /// </summary>
        [FreeFormatEnumConverter("請求(売上)日-C")]
        Seikyubi3 = 222,

        /// <summary>
        /// 売上伝票No
        /// </summary>
        [FreeFormatEnumConverter("売上伝票No")]
        UriageDenpyouNo = 223,

        /// <summary>
        /// 商品コード
        /// </summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode = 224,

        /// <summary>
        /// 商品名
        /// </summary>
        [FreeFormatEnumConverter("商品名")]
        ProductName = 225,

        /// <summary>
        /// 規格・型番
        /// </summary>
        [FreeFormatEnumConverter("規格・型番")]
        SerialNumber = 226,

        /// <summary>
        /// 色
        /// </summary>
        [FreeFormatEnumConverter("色")]
        Color = 227,

        /// <summary>
        /// サイズ
        /// </summary>
        [FreeFormatEnumConverter("サイズ")]
        Size = 228,

        /// <summary>
        /// 入数
        /// </summary>
        [FreeFormatEnumConverter("入数")]
        Irisuu = 229,

        /// <summary>
        /// 箱数
        /// </summary>
        [FreeFormatEnumConverter("箱数")]
        HakoSuu = 230,

        /// <summary>
        /// 数量
        /// </summary>
        [FreeFormatEnumConverter("数量")]
        Amount = 231,

        /// <summary>
        /// 単位
        /// </summary>
        [FreeFormatEnumConverter("単位")]
        Unit = 232,

        /// <summary>
        /// 単価
        /// </summary>
        [FreeFormatEnumConverter("単価")]
        UnitPrice = 233,

        /// <summary>
        /// 売上金額
        /// </summary>
        [FreeFormatEnumConverter("売上金額")]
        UriagePrice = 234,

        /// <summary>
        /// 売単価
        /// </summary>
        [FreeFormatEnumConverter("売単価")]
        UnitPriceForSale = 235,

        /// <summary>
        /// 売価金額
        /// </summary>
        [FreeFormatEnumConverter("売価金額")]
        PriceForSale = 236,

        /// <summary>
        /// 備考
        /// </summary>
        [FreeFormatEnumConverter("備考")]
        Remark = 237,

        /// <summary>
        /// 税区分
        /// </summary>
        [FreeFormatEnumConverter("税区分")]
        Zeiku = 238,

        /// <summary>
        /// 税込区分
        /// </summary>
        [FreeFormatEnumConverter("税込区分")]
        ZeikomiKu = 239,

        /// <summary>
        /// 明細外税
        /// </summary>
        [FreeFormatEnumConverter("明細外税")]
        MeisaiSotozei = 240,

        /// <summary>
        /// 明細内税
        /// </summary>
        [FreeFormatEnumConverter("明細内税")]
        MeisaiUchizei = 241,

        /// <summary>
        /// 売上摘要
        /// </summary>
        [FreeFormatEnumConverter("売上摘要")]
        UriageTekiyou = 242,

        /// <summary>
        /// 伝票合計
        /// </summary>
        [FreeFormatEnumConverter("伝票合計")]
        DenpyouTotal = 243,

        /// <summary>
        /// 伝票消費税
        /// </summary>
        [FreeFormatEnumConverter("伝票消費税")]
        DenpyouShouhizei = 244,

        /// <summary>
        /// 分類コード
        /// </summary>
        [FreeFormatEnumConverter("分類コード")]
        BunruiCode = 245,

        /// <summary>
        /// 伝票区分
        /// </summary>
        [FreeFormatEnumConverter("伝票区分")]
        Denku = 246,

        /// <summary>
        /// 直送先名
        /// </summary>
        [FreeFormatEnumConverter("直送先名")]
        TyokuName = 247,

        /// <summary>
        /// 商品項目１
        /// </summary>
        [FreeFormatEnumConverter("商品項目１")]
        Product1 = 248,

        /// <summary>
        /// 商品項目２
        /// </summary>
        [FreeFormatEnumConverter("商品項目２")]
        Product2 = 249,

        /// <summary>
        /// 商品項目３
        /// </summary>
        [FreeFormatEnumConverter("商品項目３")]
        Product3 = 250,

        /// <summary>
        /// 売上項目１
        /// </summary>
        [FreeFormatEnumConverter("売上項目１")]
        Sales1 = 251,

        /// <summary>
        /// 売上項目２
        /// </summary>
        [FreeFormatEnumConverter("売上項目２")]
        Sales2 = 252,

        /// <summary>
        /// 売上項目３
        /// </summary>
        [FreeFormatEnumConverter("売上項目３")]
        Sales3 = 253,

        /// <summary>
        /// 売上伝票No2
        /// </summary>
        [FreeFormatEnumConverter("売上伝票No2")]
        DenpyouNoSub = 254,

        /// <summary>
        /// 商品コード２
        /// </summary>
        [FreeFormatEnumConverter("商品コード２")]
        ProductCode2 = 255,

        /// <summary>
        /// 商品コード３
        /// </summary>
        [FreeFormatEnumConverter("商品コード３")]
        ProductCode3 = 256,

        /// <summary>
        /// 税率
        /// </summary>
        [FreeFormatEnumConverter("税率")]
        Zeiritsu = 257,

        /// <summary>
        /// 商品名２
        /// </summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2 = 258,

        /// <summary>
        /// 単位区分
        /// </summary>
        [FreeFormatEnumConverter("単位区分")]
        TaniKubun = 259,

        /// <summary>
        /// 単位区分１数量
        /// </summary>
        [FreeFormatEnumConverter("単位区分１数量")]
        TaniKubun1Amount = 260,

        /// <summary>
        /// 単位区分１単位
        /// </summary>
        [FreeFormatEnumConverter("単位区分１単位")]
        TaniKubun1Unit = 261,

        /// <summary>
        /// 単位コメント
        /// </summary>
        [FreeFormatEnumConverter("単位コメント")]
        TaniComment = 262,

        /// <summary>
        /// ロットNo.
        /// </summary>
        [FreeFormatEnumConverter("ロットNo")]
        LotNo = 263,

        /// <summary>
        /// ロット有効期限
        /// </summary>
        [FreeFormatEnumConverter("ロット有効期限")]
        LotYukoKigen = 264,

        /// <summary>
        /// 納入先名
        /// </summary>
        [FreeFormatEnumConverter("納入先名")]
        NounyuName = 280,

        /// <summary>
        /// 納入先計
        /// </summary>
        [FreeFormatEnumConverter("納入先計")]
        NounyuTotal = 281,

        /// <summary>
        /// 売上合計１
        /// </summary>
        [FreeFormatEnumConverter("売上合計１")]
        Total1 = 282,

        /// <summary>
        /// 売上合計２
        /// </summary>
        [FreeFormatEnumConverter("売上合計２")]
        Total2 = 283,

        /// <summary>
        /// 売上合計３
        /// </summary>
        [FreeFormatEnumConverter("売上合計３")]
        Total3 = 284,

        /// <summary>
        /// 売上合計４
        /// </summary>
        [FreeFormatEnumConverter("売上合計４")]
        Total4 = 285,

        /// <summary>
        /// (軽減・標準)税率別内訳
        /// </summary>
        [FreeFormatEnumConverter("税率別内訳")]
        ZeiUchiwake = 286
    }
}

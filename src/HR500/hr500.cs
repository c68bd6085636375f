namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum JutyuItemDetail
    {
        /// <summary>商品コード</summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode = 100,
        /// <summary>商品名</summary>
        [FreeFormatEnumConverter("商品名")]
        ProductName,
        /// <summary>商品名(下段)</summary>
        [FreeFormatEnumConverter("商品名(下段)")]
        ProductNameBottom,
        /// <summary>規格・型番</summary>
        [FreeFormatEnumConverter("規格・型番")]
        SerialNumber,
        /// <summary>規格・型番(下段)</summary>
        [FreeFormatEnumConverter("規格・型番(下段)")]        
        SerialNumberBottom,
        /// <summary>色</summary>
        [FreeFormatEnumConverter("色")]
        Color,
        /// <summary>サイズ</summary>
        [FreeFormatEnumConverter("サイズ")]
        Size,
        /// <summary>入数</summary>
        [FreeFormatEnumConverter("入数")]
        Irisuu,
        /// <summary>箱数</summary>
        [FreeFormatEnumConverter("箱数")]
        HakoSuu,
        /// <summary>数量</summary>
        [FreeFormatEnumConverter("数量")]
        Amount,
        /// <summary>単位</summary>
        [FreeFormatEnumConverter("単位")]
        Unit,
        /// <summary>単価</summary>
        [FreeFormatEnumConverter("単価")]
        UnitPrice,
        /// <summary>金額</summary>
        [FreeFormatEnumConverter("金額")]
        JutyuPrice,
        /// <summary>売単価</summary>
        [FreeFormatEnumConverter("売単価")]
        UnitPriceForSale,
        /// <summary>売価金額</summary>
        [FreeFormatEnumConverter("売価金額")]
        PriceForSale,
        /// <summary>標準価格</summary>
        [FreeFormatEnumConverter("標準価格")]
        StandardUnitPrice,
        /// <summary>標準金額</summary>
        [FreeFormatEnumConverter("標準金額")]
        StandardPrice,
        /// <summary>粗利益</summary>
        [FreeFormatEnumConverter("粗利益")]
        GrossMargin,
        /// <summary>備考</summary>
        [FreeFormatEnumConverter("備考")]
        Remark,
        /// <summary>税区分</summary>
        [FreeFormatEnumConverter("税区分")]
        Zeiku,
        /// <summary>税込区分</summary>
        [FreeFormatEnumConverter("税込区分")]
        ZeikomiKu,
        /// <summary>明細外税</summary>
        [FreeFormatEnumConverter("明細外税")]
        MeisaiSotozei,
        /// <summary>明細内税</summary>
        [FreeFormatEnumConverter("明細内税")]
        MeisaiUchizei,
        /// <summary>倉庫コード</summary>
        [FreeFormatEnumConverter("倉庫コード")]
        WarehouseCode,
        /// <summary>倉庫名</summary>
        [FreeFormatEnumConverter("倉庫名")]
        WarehouseName,
        /// <summary>商品項目１</summary>
        [FreeFormatEnumConverter("商品項目１")]
        Product1,
        /// <summary>商品項目２</summary>
        [FreeFormatEnumConverter("商品項目２")]
        Product2,
        /// <summary>商品項目３</summary>
        [FreeFormatEnumConverter("商品項目３")]
        Product3,
        /// <summary>売上項目１</summary>
        [FreeFormatEnumConverter("売上項目１")]
        Sales1,
        /// <summary>売上項目２</summary>
        [FreeFormatEnumConverter("売上項目２")]
        Sales2,
        /// <summary>売上項目３</summary>
        [FreeFormatEnumConverter("売上項目３")]
        Sales3,
        /// <summary>商品コード２</summary>
        [FreeFormatEnumConverter("商品コード２")]
        ProductCode2,
        /// <summary>商品コード３</summary>
        [FreeFormatEnumConverter("商品コード３")]
        ProductCode3,
        /// <summary>原単価</summary>
        [FreeFormatEnumConverter("原単価")]
        CostUnitPrice,
        /// <summary>原価金額</summary>
        [FreeFormatEnumConverter("原価金額")]        
        CostPrice,
        /// <summary>利益率</summary>
        [FreeFormatEnumConverter("利益率")]        
        MarginRate,
        /// <summary>明細納期</summary>
        [FreeFormatEnumConverter("明細納期")]
        MeisaiNoki,
        /// <summary>税率</summary>
        [FreeFormatEnumConverter("税率")]
        Zeiritsu,
        /// <summary>商品名２</summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2,
        /// <summary>商品名(下段)２</summary>
        [FreeFormatEnumConverter("商品名(下段)２")]
        ProductName2Bottom,
        /// <summary>単位区分</summary>
        [FreeFormatEnumConverter("単位区分")]
        TaniKubun,
        /// <summary>単位区分１数量</summary>
        [FreeFormatEnumConverter("単位区分１数量")]
        TaniKubun1Amount,
        /// <summary>単位区分１単位</summary>
        [FreeFormatEnumConverter("単位区分１単位")]
        TaniKubun1Unit,
        /// <summary>単位コメント</summary>
        [FreeFormatEnumConverter("単位コメント")]
        TaniComment,
        /// <summary>ロットNo</summary>
        [FreeFormatEnumConverter("ロットNo")]
        LotNo,
        /// <summary>ロット有効期限</summary>
        [FreeFormatEnumConverter("ロット有効期限")]
        LotYukoKigen,
        /// <summary>原価税込区分</summary>
        [FreeFormatEnumConverter("原価税込区分")]
        CostZeikomiKu,
        /// <summary>原価税率</summary>
        [FreeFormatEnumConverter("原価税率")]
        CostZeiritsu
    };
    /// <summary>
    /// 項目名ENUMページヘッダー部
    /// </summary>
    public enum JutyuItemHeader
    {
        /// <summary>本日日付-A</summary>
        [FreeFormatEnumConverter("本日日付-A")]
        Honjitsu1,
        /// <summary>本日日付-B</summary>
        [FreeFormatEnumConverter("本日日付-B")]
        Honjitsu2,
        /// <summary>本日日付-C</summary>
        [FreeFormatEnumConverter("本日日付-C")]
        Honjitsu3,
        /// <summary>受注日-A</summary>
        [FreeFormatEnumConverter("受注日-A")]
        Jutyubi1,
        /// <summary>受注日-B</summary>
        [FreeFormatEnumConverter("受注日-B")]
        Jutyubi2,
        /// <summary>受注日-C</summary>
        [FreeFormatEnumConverter("受注日-C")]
        Jutyubi3,
        /// <summary>納期-A</summary>
        [FreeFormatEnumConverter("納期-A")]
        Nouki1,
        /// <summary>納期-B</summary>
        [FreeFormatEnumConverter("納期-B")]
        Nouki2,
        /// <summary>納期-C</summary>
        [FreeFormatEnumConverter("納期-C")]
        Nouki3,
        /// <summary>受注No-A</summary>
        [FreeFormatEnumConverter("受注No-A")]
        JutyuNo1,
        /// <summary>受注No-B</summary>
        [FreeFormatEnumConverter("受注No-B")]
        JutyuNo2,
        /// <summary>受注No内頁</summary>
        [FreeFormatEnumConverter("受注No内頁")]
        JutyuNoPage,
        /// <summary>見積No</summary>
        [FreeFormatEnumConverter("見積No")]
        MitsumoriNo,
        /// <summary>得意先コード</summary>
        [FreeFormatEnumConverter("得意先コード")]
        TokuCode,
        /// <summary>得意先名１</summary>
        [FreeFormatEnumConverter("得意先名１")]
        TokuName1,
        /// <summary>得意先名１(下段)</summary>
        [FreeFormatEnumConverter("得意先名１(下段)")]
        TokuName1Bottom,
        /// <summary>得意先名２</summary>
        [FreeFormatEnumConverter("得意先名２")]        
        TokuName2,
        /// <summary>得意先〒</summary>
        [FreeFormatEnumConverter("得意先〒")]        
        TokuZip,
        /// <summary>得意先住所１</summary>
        [FreeFormatEnumConverter("得意先住所１")]        
        TokuAddress1,
        /// <summary>得意先住所２</summary>
        [FreeFormatEnumConverter("得意先住所２")]        
        TokuAddress2,
        /// <summary>得意先TEL</summary>
        [FreeFormatEnumConverter("得意先TEL")]        
        TokuTel,
        /// <summary>得意先FAX</summary>
        [FreeFormatEnumConverter("得意先FAX")]        
        TokuFax,
        /// <summary>得意先先方担当者</summary>
        [FreeFormatEnumConverter("得意先先方担当者")]        
        TokuSenpou,
        /// <summary>得意先敬称</summary>
        [FreeFormatEnumConverter("得意先敬称")]        
        TokuKeisyou,
        /// <summary>部門コード</summary>
        [FreeFormatEnumConverter("部門コード")]
        BuCode,
        /// <summary>部門名</summary>
        [FreeFormatEnumConverter("部門名")]
        BuName,
        /// <summary>担当者コード</summary>
        [FreeFormatEnumConverter("担当者コード")]
        TantouCode,
        /// <summary>担当者名</summary>
        [FreeFormatEnumConverter("担当者名")]
        TantouName,
        /// <summary>摘要</summary>
        [FreeFormatEnumConverter("摘要")]
        Tekiyou,
        /// <summary>直送先コード</summary>
        [FreeFormatEnumConverter("直送先コード")]
        TyokuCode,
        /// <summary>直送先名１</summary>
        [FreeFormatEnumConverter("直送先名１")]
        TyokuName1,
        /// <summary>直送先名１(下段)</summary>
        [FreeFormatEnumConverter("直送先名１(下段)")]
        TyokuName1Bottom,
        /// <summary>直送先名２</summary>
        [FreeFormatEnumConverter("直送先名２")]
        TyokuName2,
        /// <summary>直送先〒</summary>
        [FreeFormatEnumConverter("直送先〒")]
        TyokuZip,
        /// <summary>直送先住所１</summary>
        [FreeFormatEnumConverter("直送先住所１")]
        TyokuAddress1,
        /// <summary>直送先住所２</summary>
        [FreeFormatEnumConverter("直送先住所２")]
        TyokuAddress2,
        /// <summary>直送先TEL</summary>
        [FreeFormatEnumConverter("直送先TEL")]
        TyokuTel,
        /// <summary>直送先FAX</summary>
        [FreeFormatEnumConverter("直送先FAX")]
        TyokuFax,
        /// <summary>直送先先方担当者</summary>
        [FreeFormatEnumConverter("直送先先方担当者")]
        TyokuSenpou,
        /// <summary>直送先敬称</summary>
        [FreeFormatEnumConverter("直送先敬称")]
        TyokuKeisyou,
        /// <summary>取引先コード</summary>
        [FreeFormatEnumConverter("取引先コード")]
        TorihikiCode,
        /// <summary>伝票タイトル</summary>
        [FreeFormatEnumConverter("伝票タイトル")]
        Title,
        /// <summary>受注No2</summary>
        [FreeFormatEnumConverter("受注No2")]
        JutyuNoSub,
        /// <summary>プロジェクトコード</summary>
        [FreeFormatEnumConverter("プロジェクトコード")]
        ProjectCode,
        /// <summary>プロジェクト名称</summary>
        [FreeFormatEnumConverter("プロジェクト名称")]
        ProjectName,
        /// <summary>得意先企業コード１</summary>
        [FreeFormatEnumConverter("得意先企業コード１")]
        TokuisakiKigyoCode1,
        /// <summary>得意先企業コード２</summary>
        [FreeFormatEnumConverter("得意先企業コード２")]
        TokuisakiKigyoCode2,
        /// <summary>直送先企業コード１</summary>
        [FreeFormatEnumConverter("直送先企業コード１")]
        ChokusosakiKigyoCode1,
        /// <summary>直送先企業コード２</summary>
        [FreeFormatEnumConverter("直送先企業コード２")]
        ChokusosakiKigyoCode2,
        /// <summary>得意先法人番号</summary>
        [FreeFormatEnumConverter("得意先法人番号")]        
        TokuisakiHojinBango,
        /// <summary>直送先法人番号</summary>
        [FreeFormatEnumConverter("直送先法人番号")]        
        ChokusosakiHojinBango,
        /// <summary>税率別内訳</summary>
        [FreeFormatEnumConverter("税率別内訳")]
        ZeiUchiwake,
    };
}

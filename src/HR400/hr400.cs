namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum OkuriItemDetail
    {
        /// <summary>商品コード</summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode = 100,
        /// <summary>商品名</summary>
        [FreeFormatEnumConverter("商品名")]
        ProductName,
        /// <summary>規格・型番</summary>
        [FreeFormatEnumConverter("規格・型番")]
        SerialNumber,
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
        Hakosuu,
        /// <summary>数量</summary>
        [FreeFormatEnumConverter("数量")]
        Amount,
        /// <summary>単位</summary>
        [FreeFormatEnumConverter("単位")]
        Unit,
        /// <summary>備考</summary>
        [FreeFormatEnumConverter("備考")]
        Remark,
        /// <summary>商品コード２</summary>
        [FreeFormatEnumConverter("商品コード２")]
        ProductCode2,
        /// <summary>商品コード３</summary>
        [FreeFormatEnumConverter("商品コード３")]
        ProductCode3,
        /// <summary>商品名２</summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2,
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
        LotYukoKigen
    };
    /// <summary>
    /// 項目名ENUMページヘッダー部
    /// </summary>
    public enum OkuriItemHeader
    {
        /// <summary>送り状日付-A</summary>
        [FreeFormatEnumConverter("送り状日付-A")]
        Okuribi1,
        /// <summary>送り状日付-B</summary>
        [FreeFormatEnumConverter("送り状日付-B")]
        Okuribi2,
        /// <summary>送り状日付-C</summary>
        [FreeFormatEnumConverter("送り状日付-C")]
        Okuribi3,
        /// <summary>得意先〒</summary>
        [FreeFormatEnumConverter("得意先〒")]
        TokuZip,
        /// <summary>得意先住所１</summary>
        [FreeFormatEnumConverter("得意先住所１")]
        TokuAddress1,
        /// <summary>得意先住所１(下段)</summary>
        [FreeFormatEnumConverter("得意先住所１(下段)")]
        TokuAddress1Bottom,
        /// <summary>得意先住所２</summary>
        [FreeFormatEnumConverter("得意先住所２")]
        TokuAddress2,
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
        /// <summary>得意先先方担当者</summary>
        [FreeFormatEnumConverter("得意先先方担当者")]
        TokuSenpou,
        /// <summary>得意先敬称</summary>
        [FreeFormatEnumConverter("得意先敬称")]
        TokuKeisyou,
        /// <summary>得意先TEL</summary>
        [FreeFormatEnumConverter("得意先TEL")]
        TokuTel,
        /// <summary>得意先FAX</summary>
        [FreeFormatEnumConverter("得意先FAX")]
        TokuFax,
        /// <summary>直送先〒</summary>
        [FreeFormatEnumConverter("直送先〒")]
        TyokusouZip,
        /// <summary>直送先住所１</summary>
        [FreeFormatEnumConverter("直送先住所１")]        
        TyokusouAddress1,
        /// <summary>直送先住所１(下段)</summary>
        [FreeFormatEnumConverter("直送先住所１(下段)")]        
        TyokusouAddress1Bottom,
        /// <summary>直送先住所２</summary>
        [FreeFormatEnumConverter("直送先住所２")]        
        TyokusouAddress2,
        /// <summary>直送先コード</summary>
        [FreeFormatEnumConverter("直送先コード")]        
        TyokusouCode,
        /// <summary>直送先名１</summary>
        [FreeFormatEnumConverter("直送先名１")]        
        TyokusouName1,
        /// <summary>直送先名１(下段)</summary>
        [FreeFormatEnumConverter("直送先名１(下段)")]        
        TyokusouName1Bottom,
        /// <summary>直送先名２</summary>
        [FreeFormatEnumConverter("直送先名２")]        
        TyokusouName2,
        /// <summary>直送先敬称</summary>
        [FreeFormatEnumConverter("直送先敬称")]        
        TyokusouKeisyou,
        /// <summary>直送先TEL</summary>
        [FreeFormatEnumConverter("直送先TEL")]        
        TyokusouTel,
        /// <summary>直送先FAX</summary>
        [FreeFormatEnumConverter("直送先FAX")]        
        TyokusouFax,
        /// <summary>部門名</summary>
        [FreeFormatEnumConverter("部門名")]        
        BuName,
        /// <summary>担当者名</summary>
        [FreeFormatEnumConverter("担当者名")]        
        TantouName,
        /// <summary>摘要</summary>
        [FreeFormatEnumConverter("摘要")]        
        Tekiyou,
        /// <summary>商品コード</summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode,
        /// <summary>商品名</summary>
        [FreeFormatEnumConverter("商品名")]
        ProductName,
        /// <summary>規格・型番</summary>
        [FreeFormatEnumConverter("規格・型番")]
        SerialNumber,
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
        /// <summary>備考</summary>
        [FreeFormatEnumConverter("備考")]
        Remark,
        /// <summary>数量合計</summary>
        [FreeFormatEnumConverter("数量合計")]
        AmountTotal,
        /// <summary>税込合計</summary>
        [FreeFormatEnumConverter("税込合計")]
        DenpyouTotal,
        /// <summary>金額合計</summary>
        [FreeFormatEnumConverter("金額合計")]
        SalesTotal,
        /// <summary>外税計</summary>
        [FreeFormatEnumConverter("外税計")]
        SotozeiTotal,
        /// <summary>個口</summary>
        [FreeFormatEnumConverter("個口")]
        Koguchi,
        /// <summary>記事欄</summary>
        [FreeFormatEnumConverter("記事欄")]
        Kiji,
        /// <summary>商品コード２</summary>
        [FreeFormatEnumConverter("商品コード２")]
        ProductCode2,
        /// <summary>商品コード３</summary>
        [FreeFormatEnumConverter("商品コード３")]
        ProductCode3,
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
        /// <summary>商品名２</summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2,
        /// <summary>単位区分</summary>
        [FreeFormatEnumConverter("単位区分")]
        TaniKubun,
        /// <summary>単位区分１数量</summary>
        [FreeFormatEnumConverter("単位区分１数量")]
        TaniKubun1Amount,
        /// <summary>単位区分１単位</summary>
        [FreeFormatEnumConverter("単位区分１単位")]
        TaniKubun1Unit,
        /// <summary>単位区分１数量合計</summary>
        [FreeFormatEnumConverter("単位区分１数量合計")]
        TaniKubun1AmountTotal,
        /// <summary>単位コメント</summary>
        [FreeFormatEnumConverter("単位コメント")]
        TaniComment,
        /// <summary>ロットNo</summary>
        [FreeFormatEnumConverter("ロットNo")]
        LotNo,
        /// <summary>ロット有効期限</summary>
        [FreeFormatEnumConverter("ロット有効期限")]
        LotYukoKigen
    };
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum OkuriItemType
    {
        /// <summary>ヘッダー部</summary>
        [FreeFormatEnumConverter("ヘッダー部")]
        Header,
        /// <summary>明細部</summary>
        [FreeFormatEnumConverter("明細部")]        
        Detail,
        /// <summary>固定印字項目</summary>
        [FreeFormatEnumConverter("固定印字項目")]
        FixText = 3
    };
}

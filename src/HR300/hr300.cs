/*
 * Defines the item vocabulary for the HR300 layout: one enum each for the header, detail and total
 * sections, a MitsumoriItemType that names those sections plus FixText, and an unlabelled
 * TitleRecordKind. Every member of the first four enums carries a FreeFormatEnumConverter label
 * string, and the label can differ from the summary text, as with MitsumoriNo, whose label is 見積No
 * while its summary shows 見積№. The three item enums sit in separate integer ranges: header counts
 * up from its implicit start as 0 to 44, detail as 100 to 145, and total as 200 to 217. Because of
 * this, no value from one item enum equals a value from another. Members take values implicitly
 * from each range start. Inserting a member mid-list therefore shifts every later value in that
 * enum, while appending keeps the existing ones. MitsumoriItemType numbers Header 0, Detail 1,
 * Total 2 and FixText 3.
 */
namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum MitsumoriItemDetail
    {
        /// <summary>明細番号</summary>
        [FreeFormatEnumConverter("明細番号")]
        DetailNo = 100,
        /// <summary>商品コード</summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode,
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
        Price,
        /// <summary>原単価</summary>
        [FreeFormatEnumConverter("原単価")]
        CostUnitPrice,
        /// <summary>原価金額</summary>
        [FreeFormatEnumConverter("原価金額")]
        CostPrice,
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
        /// <summary>利益率</summary>
        [FreeFormatEnumConverter("利益率")]
        MarginRate,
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
        /// <summary>税率</summary>
        [FreeFormatEnumConverter("税率")]
        Zeiritsu,
        /// <summary>商品名２</summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2,
        /// <summary>商品名２(下段)</summary>
        [FreeFormatEnumConverter("商品名２(下段)")]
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
    public enum MitsumoriItemHeader
    {
        /// <summary>見積日-A</summary>
        [FreeFormatEnumConverter("見積日-A")]
        Mitsumoribi1,
        /// <summary>見積日-B</summary>
        [FreeFormatEnumConverter("見積日-B")]
        Mitsumoribi2,
        /// <summary>見積日-C</summary>
        [FreeFormatEnumConverter("見積日-C")]
        Mitsumoribi3,
        /// <summary>照会日-A</summary>
        [FreeFormatEnumConverter("照会日-A")]
        Syoukaibi1,
        /// <summary>照会日-B</summary>
        [FreeFormatEnumConverter("照会日-B")]
        Syoukaibi2,
        /// <summary>照会日-C</summary>
        [FreeFormatEnumConverter("照会日-C")]
        Syoukaibi3,
        /// <summary>成約日-A</summary>
        [FreeFormatEnumConverter("成約日-A")]
        Seiyakubi1,
        /// <summary>成約日-B</summary>
        [FreeFormatEnumConverter("成約日-B")]
        Seiyakubi2,
        /// <summary>成約日-C</summary>
        [FreeFormatEnumConverter("成約日-C")]
        Seiyakubi3,
        /// <summary>成約区分</summary>
        [FreeFormatEnumConverter("成約区分")]
        SeiyakuKubun,
        /// <summary>見積№</summary>
        [FreeFormatEnumConverter("見積No")]
        MitsumoriNo,
        /// <summary>見積№内頁</summary>
        [FreeFormatEnumConverter("見積No内頁")]
        MitsumoriNoPage,
        /// <summary>照会№</summary>
        [FreeFormatEnumConverter("照会No")]
        ShoukaiNo,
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
        /// <summary>摘要(照会者)</summary>
        [FreeFormatEnumConverter("摘要(照会者)")]        
        TekiShoukaisya,
        /// <summary>摘要(納入期日)</summary>
        [FreeFormatEnumConverter("摘要(納入期日)")]        
        TekiNounyuuKijitsu,
        /// <summary>摘要(納入場所)</summary>
        [FreeFormatEnumConverter("摘要(納入場所)")]        
        TekiNounyuuBasyo,
        /// <summary>摘要(支払方法)</summary>
        [FreeFormatEnumConverter("摘要(支払方法)")]        
        TekiShiharaiHouhou,

        /// <summary>
        /// Unlike its neighbours, this member has no summary, only its label 摘要(有効期限). Its implicit
        /// value is 33, one after TekiShiharaiHouhou at 32. The blank line above has no effect on
        /// numbering. It belongs to the run of 摘要 labels that goes from TekiShoukaisya at 29 to
        /// TekiYouken at 34. Moving it would renumber TekiYouken and every header member after it,
        /// up to ZeiUchiwake at 44.
        /// </summary>
        [FreeFormatEnumConverter("摘要(有効期限)")]
        TekiYuukouKigen,
        /// <summary>摘要(要件)</summary>
        [FreeFormatEnumConverter("摘要(要件)")]        
        TekiYouken,
        /// <summary>見積金額合計</summary>
        [FreeFormatEnumConverter("見積金額合計")]        
        MitsumoriPriceTotal,
        /// <summary>取引先コード</summary>
        [FreeFormatEnumConverter("取引先コード")]        
        TorihikiCode,
        /// <summary>見積No2</summary>
        [FreeFormatEnumConverter("見積No2")]        
        MitsumoriNoSub,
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
        /// <summary>コメント</summary>
        [FreeFormatEnumConverter("コメント")]        
        Comment,
        /// <summary>得意先法人番号</summary>
        [FreeFormatEnumConverter("得意先法人番号")]        
        TokuisakiHojinBango,
        /// <summary>税率別内訳</summary>
        [FreeFormatEnumConverter("税率別内訳")]        
        ZeiUchiwake,
    };
    /// <summary>
    /// 項目名ENUM合計部
    /// </summary>
    public enum MitsumoriItemTotal
    {

        /// <summary>箱数合計</summary>
        [FreeFormatEnumConverter("箱数合計")]
        Hakosuu = 200,
        /// <summary>数量合計</summary>
        [FreeFormatEnumConverter("数量合計")]
        Amount,
        /// <summary>金額合計</summary>
        [FreeFormatEnumConverter("金額合計")]
        Price,
        /// <summary>外税計</summary>
        [FreeFormatEnumConverter("外税計")]
        Sotozei,
        /// <summary>税込合計</summary>
        [FreeFormatEnumConverter("税込合計")]
        Zeikomi,
        /// <summary>内税計</summary>
        [FreeFormatEnumConverter("内税計")]
        Uchizei,
        /// <summary>原価金額計</summary>
        [FreeFormatEnumConverter("原価金額計")]
        Cost,
        /// <summary>売価金額計</summary>
        [FreeFormatEnumConverter("売価金額計")]
        PriceForSale,
        /// <summary>標準金額計</summary>
        [FreeFormatEnumConverter("標準金額計")]
        StandardPrice,
        /// <summary>粗利益計</summary>
        [FreeFormatEnumConverter("粗利益計")]
        GrossMargin,
        /// <summary>総利益率</summary>
        [FreeFormatEnumConverter("総利益率")]
        TotalMarginRate,
        /// <summary>商品項目１計</summary>
        [FreeFormatEnumConverter("商品項目１計")]
        Product1,
        /// <summary>商品項目２計</summary>
        [FreeFormatEnumConverter("商品項目２計")]
        Product2,
        /// <summary>商品項目３計</summary>
        [FreeFormatEnumConverter("商品項目３計")]
        Product3,
        /// <summary>売上項目１計</summary>
        [FreeFormatEnumConverter("売上項目１計")]
        Sales1,
        /// <summary>売上項目２計</summary>
        [FreeFormatEnumConverter("売上項目２計")]
        Sales2,
        /// <summary>売上項目３計</summary>
        [FreeFormatEnumConverter("売上項目３計")]
        Sales3,
        /// <summary>単位区分１数量合計</summary>
        [FreeFormatEnumConverter("単位区分１数量合計")]
        TaniKubun1Amount,
    };
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum MitsumoriItemType
    {
        /// <summary>ヘッダー部</summary>
        [FreeFormatEnumConverter("ヘッダー部")]        
        Header,
        /// <summary>明細部</summary>
        [FreeFormatEnumConverter("明細部")]        
        Detail,
        /// <summary>合計部</summary>
        [FreeFormatEnumConverter("合計部")]        
        Total,
        /// <summary>固定印字項目</summary>
        [FreeFormatEnumConverter("固定印字項目")]
        FixText
    };

    /// <summary>
    /// Six kinds with no explicit values and no FreeFormatEnumConverter labels, so they number 0 to
    /// 5 in declared order and carry no label string, unlike every other enum in this file. Their
    /// integers overlap MitsumoriItemType's 0 to 3 and the low end of the header range. An integer
    /// alone therefore does not tell which of these types it came from. Reordering the members
    /// renumbers them.
    /// </summary>
    public enum TitleRecordKind
    {
        /// <summary>
        /// Value 0, so it is also what default(TitleRecordKind) yields. A field of this type that
        /// is never assigned therefore reads as this member.
        /// </summary>
        Yohaku,
        /// <summary>
        /// Value 1, the first of the five members that follow Yohaku; those five run up to Total at
        /// 5.
        /// </summary>
        SubTotal,
        /// <summary>
        /// Value 2. This member is unrelated to MitsumoriItemDetail.Zeiritsu, which is 137 and
        /// carries the 税率 label. The shared name implies no conversion between the two types, and a
        /// cast between them maps by number, not by name.
        /// </summary>
        Zeiritsu,
        /// <summary>
        /// Value 3, numerically the same as MitsumoriItemType.FixText; the two are distinct only by
        /// type.
        /// </summary>
        ZeinukiTotal,
        /// <summary>
        /// Value 4, the last kind before Total; inserting a member above this one would push it to
        /// 5.
        /// </summary>
        ShouhizeiTotal,
        /// <summary>
        /// Highest value, 5. A member appended after it would take 6 without disturbing the values
        /// of the six shown here.
        /// </summary>
        Total
    }
}

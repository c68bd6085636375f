namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 項目名ENUMページヘッダー部
    /// </summary>
    public enum SeikyuItemHeader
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
        /// <summary>請求日(自)-A</summary>
        [FreeFormatEnumConverter("請求日(自)-A")]
        SeikyubiFrom1,
        /// <summary>請求日(自)-B</summary>
        [FreeFormatEnumConverter("請求日(自)-B")]
        SeikyubiFrom2,
        /// <summary>請求日(自)-C</summary>
        [FreeFormatEnumConverter("請求日(自)-C")]
        SeikyubiFrom3,
        /// <summary>請求日(至)-A</summary>
        [FreeFormatEnumConverter("請求日(至)-A")]
        SeikyubiTo1,
        /// <summary>請求日(至)-B</summary>
        [FreeFormatEnumConverter("請求日(至)-B")]
        SeikyubiTo2,
        /// <summary>請求日(至)-C</summary>
        [FreeFormatEnumConverter("請求日(至)-C")]
        SeikyubiTo3,
        /// <summary>請求形態</summary>
        [FreeFormatEnumConverter("請求形態")]
        SeikyuPattern,
        /// <summary>頁番号</summary>
        [FreeFormatEnumConverter("頁番号")]
        PageNo,
        /// <summary>頁番号内頁</summary>
        [FreeFormatEnumConverter("頁番号内頁")]
        PageNoSub,
        /// <summary>請求先コード</summary>
        [FreeFormatEnumConverter("請求先コード")]
        SeikyuCode,
        /// <summary>請求先名１</summary>
        [FreeFormatEnumConverter("請求先名１")]
        SeikyuName1,
        /// <summary>請求先名２</summary>
        [FreeFormatEnumConverter("請求先名２")]
        SeikyuName2,
        /// <summary>請求先先方担当者</summary>
        [FreeFormatEnumConverter("請求先先方担当者")]
        Senpou,
        /// <summary>請求先敬称</summary>
        [FreeFormatEnumConverter("請求先敬称")]
        Keisyou,
        /// <summary>請求先〒</summary>
        [FreeFormatEnumConverter("請求先〒")]
        SeikyuZip,
        /// <summary>請求先住所１</summary>
        [FreeFormatEnumConverter("請求先住所１")]
        SeikyuAddress1,
        /// <summary>請求先住所２</summary>
        [FreeFormatEnumConverter("請求先住所２")]
        SeikyuAddress2,
        /// <summary>請求先TEL</summary>
        [FreeFormatEnumConverter("請求先TEL")]
        SeikyuTel,
        /// <summary>請求先FAX</summary>
        [FreeFormatEnumConverter("請求先FAX")]
        SeikyuFax,
        /// <summary>締日コード</summary>
        [FreeFormatEnumConverter("締日コード")]
        ShimeCode,
        /// <summary>社店コード</summary>
        [FreeFormatEnumConverter("社店コード")]
        ShatenCode,
        /// <summary>取引先コード</summary>
        [FreeFormatEnumConverter("取引先コード")]
        TorihikiCode,
        /// <summary>照合口座番号</summary>
        [FreeFormatEnumConverter("照合口座番号")]
        SyougouNo,
        /// <summary>伝票タイトル</summary>
        [FreeFormatEnumConverter("伝票タイトル")]
        Title,
        /// <summary>請求先企業コード１</summary>
        [FreeFormatEnumConverter("請求先企業コード１")]
        SeikyusakiKigyoCode1,
        /// <summary>請求先企業コード２</summary>
        [FreeFormatEnumConverter("請求先企業コード２")]
        SeikyusakiKigyoCode2,
        /// <summary>回収予定日-A</summary>
        [FreeFormatEnumConverter("回収予定日-A")]
        KaisyuYoteibi1,
        /// <summary>回収予定日-B</summary>
        [FreeFormatEnumConverter("回収予定日-B")]
        KaisyuYoteibi2,
        /// <summary>回収予定日-C</summary>
        [FreeFormatEnumConverter("回収予定日-C")]
        KaisyuYoteibi3,
        /// <summary>請求先法人番号</summary>
        [FreeFormatEnumConverter("請求先法人番号")]
        SeikyusakiHojinBango,
        /// <summary>税率別内訳</summary>
        [FreeFormatEnumConverter("税率別内訳")]
        ZeiUchiwake,
        /// <summary>税率別内訳合計版</summary>
        [FreeFormatEnumConverter("税率別内訳合計版")]
        ZeiUchiwakeGokei,
        /// <summary>事業者登録番号</summary>
        [FreeFormatEnumConverter("事業者登録番号")]
        JigyosyaBango
    };
    /// <summary>
    /// 項目名ENUM鏡部
    /// </summary>
    public enum SeikyuItemMirror
    {
        /// <summary>前回請求額</summary>
        [FreeFormatEnumConverter("前回請求額")]
        LastSeikyu = 100,
        /// <summary>入金額１</summary>
        [FreeFormatEnumConverter("入金額１")]
        Nyukin1,
        /// <summary>入金額２</summary>
        [FreeFormatEnumConverter("入金額２")]
        Nyukin2,
        /// <summary>繰越金額</summary>
        [FreeFormatEnumConverter("繰越金額")]
        Kurikoshi,
        /// <summary>買上額１</summary>
        [FreeFormatEnumConverter("買上額１")]
        Kaiage1,
        /// <summary>買上額２</summary>
        [FreeFormatEnumConverter("買上額２")]
        Kaiage2,
        /// <summary>消費税額１</summary>
        [FreeFormatEnumConverter("消費税額１")]
        Shouhizei1,
        /// <summary>消費税額２</summary>
        [FreeFormatEnumConverter("消費税額２")]
        Shouhizei2,
        /// <summary>今回請求額</summary>
        [FreeFormatEnumConverter("今回請求額")]
        Seikyu,
        /// <summary>売上伝票枚数</summary>
        [FreeFormatEnumConverter("売上伝票枚数")]
        UriageDenCount
    };
    /// <summary>
    /// 項目名ENUM明細部
    /// </summary>
    public enum SeikyuItemType
    {
        /// <summary>ヘッダー部</summary>
        [FreeFormatEnumConverter("ヘッダー部")]        
        Header,
        /// <summary>鏡部</summary>
        [FreeFormatEnumConverter("鏡部")]        
        Mirror,
        /// <summary>明細部</summary>
        [FreeFormatEnumConverter("明細部")]        
        Detail,
        /// <summary>固定印字項目</summary>
        [FreeFormatEnumConverter("固定印字項目")]
        FixText
    };
}

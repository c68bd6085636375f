namespace TORMETO.Kon.Client.Format.HR100 {

    /// <summary>
    /// 納品書用明細項目列挙子
    /// </summary>
    public enum NouhinItemDetail {

        /// <summary>
        /// 商品コード
        /// </summary>
        [FreeFormatEnumConverter("商品コード")]
        ProductCode = 100,

        /// <summary>
        /// 商品名
        /// </summary>
        [FreeFormatEnumConverter("商品名")]
        ProductName = 101,

        /// <summary>
        /// 商品名(下段)
        /// </summary>
        [FreeFormatEnumConverter("商品名(下段)")]
        ProductNameBottom = 102,

        /// <summary>
        /// 規格・型番
        /// </summary>
        [FreeFormatEnumConverter("規格・型番")]
        SerialNumber = 103,

        /// <summary>
        /// 規格・型番(下段)
        /// </summary>
        [FreeFormatEnumConverter("規格・型番(下段)")]
        SerialNumberBottom = 104,

        /// <summary>
        /// 色
        /// </summary>
        [FreeFormatEnumConverter("色")]
        Color = 105,

        /// <summary>
        /// サイズ
        /// </summary>
        [FreeFormatEnumConverter("サイズ")]
        Size = 106,

        /// <summary>
        /// 区
        /// </summary>
        [FreeFormatEnumConverter("区")]
        Ku = 107,

        /// <summary>
        /// 入数
        /// </summary>
        [FreeFormatEnumConverter("入数")]
        Irisuu = 108,

        /// <summary>
        /// 箱数
        /// </summary>
        [FreeFormatEnumConverter("箱数")]
        HakoSuu = 109,

        /// <summary>
        /// 数量
        /// </summary>
        [FreeFormatEnumConverter("数量")]
        Amount = 110,

        /// <summary>
        /// 単位
        /// </summary>
        [FreeFormatEnumConverter("単位")]
        Unit = 111,

        /// <summary>
        /// 単価
        /// </summary>
        [FreeFormatEnumConverter("単価")]
        UnitPrice = 112,

        /// <summary>
        /// 金額
        /// </summary>
        [FreeFormatEnumConverter("金額")]
        UriagePrice = 113,

        /// <summary>
        /// 売単価
        /// </summary>
        [FreeFormatEnumConverter("売単価")]
        UnitPriceForSale = 114,

        /// <summary>
        /// 売価金額
        /// </summary>
        [FreeFormatEnumConverter("売価金額")]
        PriceForSale = 115,

        /// <summary>
        /// 標準価格
        /// </summary>
        [FreeFormatEnumConverter("標準価格")]
        StandardUnitPrice = 116,

        /// <summary>
        /// 標準金額
        /// </summary>
        [FreeFormatEnumConverter("標準金額")]
        StandardPrice = 117,

        /// <summary>
        /// 粗利益
        /// </summary>
        [FreeFormatEnumConverter("粗利益")]
        GrossMargin = 118,

        /// <summary>
        /// 備考
        /// </summary>
        [FreeFormatEnumConverter("備考")]
        Remark = 119,

        /// <summary>
        /// 税区分
        /// </summary>
        [FreeFormatEnumConverter("税区分")]
        Zeiku = 120,

        /// <summary>
        /// 税込区分
        /// </summary>
        [FreeFormatEnumConverter("税込区分")]
        ZeikomiKu = 121,

        /// <summary>
        /// 明細外税
        /// </summary>
        [FreeFormatEnumConverter("明細外税")]
        MeisaiSotozei = 122,

        /// <summary>
        /// 明細内税
        /// </summary>
        [FreeFormatEnumConverter("明細内税")]
        MeisaiUchizei = 123,

        /// <summary>
        /// 倉庫コード
        /// </summary>
        [FreeFormatEnumConverter("倉庫コード")]
        WarehouseCode = 124,

        /// <summary>
        /// 倉庫名
        /// </summary>
        [FreeFormatEnumConverter("倉庫名")]
        WarehouseName = 125,

        /// <summary>
        /// 商品項目１
        /// </summary>
        [FreeFormatEnumConverter("商品項目１")]
        Product1 = 126,

        /// <summary>
        /// 商品項目２
        /// </summary>
        [FreeFormatEnumConverter("商品項目２")]
        Product2 = 127,

        /// <summary>
        /// 商品項目３
        /// </summary>
        [FreeFormatEnumConverter("商品項目３")]
        Product3 = 128,

        /// <summary>
        /// 売上項目１
        /// </summary>
        [FreeFormatEnumConverter("売上項目１")]
        Sales1 = 129,

        /// <summary>
        /// 売上項目２
        /// </summary>
        [FreeFormatEnumConverter("売上項目２")]
        Sales2 = 130,

        /// <summary>
        /// 売上項目３
        /// </summary>
        [FreeFormatEnumConverter("売上項目３")]
        Sales3 = 131,

        /// <summary>
        /// 商品コード２
        /// </summary>
        [FreeFormatEnumConverter("商品コード２")]
        ProductCode2 = 132,

        /// <summary>
        /// 商品コード３
        /// </summary>
        [FreeFormatEnumConverter("商品コード３")]
        ProductCode3 = 133,

        /// <summary>
        /// 原単価
        /// </summary>
        [FreeFormatEnumConverter("原単価")]
        CostUnitPrice = 134,

        /// <summary>
        /// 原価金額
        /// </summary>
        [FreeFormatEnumConverter("原価金額")]
        CostPrice = 135,

        /// <summary>
        /// 利益率
        /// </summary>
        [FreeFormatEnumConverter("利益率")]
        MarginRate = 136,

        /// <summary>
        /// 税率
        /// </summary>
        [FreeFormatEnumConverter("税率")]
        Zeiritsu = 137,

        /// <summary>
        /// 商品名２
        /// </summary>
        [FreeFormatEnumConverter("商品名２")]
        ProductName2 = 138,

        /// <summary>
        /// 商品名２(下段)
        /// </summary>
        [FreeFormatEnumConverter("商品名２(下段)")]
        ProductName2Bottom = 139,

        /// <summary>
        /// 単位区分
        /// </summary>
        [FreeFormatEnumConverter("単位区分")]
        TaniKubun = 140,

        /// <summary>
        /// 単位区分１数量
        /// </summary>
        [FreeFormatEnumConverter("単位区分１数量")]
        TaniKubun1Amount = 141,

        /// <summary>
        /// 単位区分１単位
        /// </summary>
        [FreeFormatEnumConverter("単位区分１単位")]
        TaniKubun1Unit = 142,

        /// <summary>
        /// 単位コメント
        /// </summary>
        [FreeFormatEnumConverter("単位コメント")]
        TaniComment = 143,

        /// <summary>
        /// ロットNo.
        /// </summary>
        [FreeFormatEnumConverter("ロットNo")]
        LotNo = 144,

        /// <summary>
        /// ロット有効期限
        /// </summary>
        [FreeFormatEnumConverter("ロット有効期限")]
        LotYukoKigen = 145,

        /// <summary>
        /// 原価税込区分
        /// </summary>
        [FreeFormatEnumConverter("原価税込区分")]
        CostZeikomiKu = 146,

        /// <summary>
        /// 原価税率
        /// </summary>
        [FreeFormatEnumConverter("原価税率")]
        CostZeiritsu = 147
    }

    /// <summary>
    /// 納品書用ヘッダ項目列挙子
    /// </summary>
    public enum NouhinItemHeader {

        /// <summary>
        /// 本日日付-A
        /// </summary>
        [FreeFormatEnumConverter("本日日付-A")]
        Honjitsu1 = 0,

        /// <summary>
        /// 本日日付-B
        /// </summary>
        [FreeFormatEnumConverter("本日日付-B")]
        Honjitsu2 = 1,

        /// <summary>
        /// 本日日付-C
        /// </summary>
        [FreeFormatEnumConverter("本日日付-C")]
        Honjitsu3 = 2,

        /// <summary>
        /// 売上日-A
        /// </summary>
        [FreeFormatEnumConverter("売上日-A")]
        Uriagebi1 = 3,

        /// <summary>
        /// 売上日-B
        /// </summary>
        [FreeFormatEnumConverter("売上日-B")]
        Uriagebi2 = 4,

        /// <summary>
        /// 売上日-C
        /// </summary>
        [FreeFormatEnumConverter("売上日-C")]
        Uriagebi3 = 5,

        /// <summary>
        /// 請求日-A
        /// </summary>
        [FreeFormatEnumConverter("請求日-A")]
        Seikyubi1 = 6,

        /// <summary>
        /// 請求日-B
        /// </summary>
        [FreeFormatEnumConverter("請求日-B")]
        Seikyubi2 = 7,

        /// <summary>
        /// 請求日-C
        /// </summary>
        [FreeFormatEnumConverter("請求日-C")]
        Seikyubi3 = 8,

        /// <summary>
        /// 伝区
        /// </summary>
        [FreeFormatEnumConverter("伝区")]
        Denku = 9,

        /// <summary>
        /// 伝票No-A
        /// </summary>
        [FreeFormatEnumConverter("伝票No-A")]
        DenpyouNo1 = 10,

        /// <summary>
        /// 伝票No-B
        /// </summary>
        [FreeFormatEnumConverter("伝票No-B")]
        DenpyouNo2 = 11,

        /// <summary>
        /// 伝票No内頁
        /// </summary>
        [FreeFormatEnumConverter("伝票No内頁")]
        DenpyouNoPage = 12,

        /// <summary>
        /// 見積No
        /// </summary>
        [FreeFormatEnumConverter("見積No")]
        MitsumoriNo = 13,

        /// <summary>
        /// 受注No
        /// </summary>
        [FreeFormatEnumConverter("受注No")]
        JutyuNo = 14,

        /// <summary>
        /// 得意先コード
        /// </summary>
        [FreeFormatEnumConverter("得意先コード")]
        TokuCode = 15,

        /// <summary>
        /// 得意先名１
        /// </summary>
        [FreeFormatEnumConverter("得意先名１")]
        TokuName1 = 16,

        /// <summary>
        /// 得意先名１(下段)
        /// </summary>
        [FreeFormatEnumConverter("得意先名１(下段)")]
        TokuName1Bottom = 17,

        /// <summary>
        /// 得意先名２
        /// </summary>
        [FreeFormatEnumConverter("得意先名２")]
        TokuName2 = 18,

        /// <summary>
        /// 得意先〒
        /// </summary>
        [FreeFormatEnumConverter("得意先〒")]
        TokuZip = 19,

        /// <summary>
        /// 得意先住所１
        /// </summary>
        [FreeFormatEnumConverter("得意先住所１")]
        TokuAddress1 = 20,

        /// <summary>
        /// 得意先住所２
        /// </summary>
        [FreeFormatEnumConverter("得意先住所２")]
        TokuAddress2 = 21,

        /// <summary>
        /// 得意先TEL
        /// </summary>
        [FreeFormatEnumConverter("得意先TEL")]
        TokuTel = 22,

        /// <summary>
        /// 得意先FAX
        /// </summary>
        [FreeFormatEnumConverter("得意先FAX")]
        TokuFax = 23,

        /// <summary>
        /// 得意先先方担当者
        /// </summary>
        [FreeFormatEnumConverter("得意先先方担当者")]
        TokuSenpou = 24,

        /// <summary>
        /// 得意先敬称
        /// </summary>
        [FreeFormatEnumConverter("得意先敬称")]
        TokuKeisyou = 25,

        /// <summary>
        /// 請求先コード
        /// </summary>
        [FreeFormatEnumConverter("請求先コード")]
        SeikyuCode = 26,

        /// <summary>
        /// 請求先名１
        /// </summary>
        [FreeFormatEnumConverter("請求先名１")]
        SeikyuName1 = 27,

        /// <summary>
        /// 請求先名１(下段)
        /// </summary>
        [FreeFormatEnumConverter("請求先名１(下段)")]
        SeikyuName1Bottom = 28,

        /// <summary>
        /// 請求先名２
        /// </summary>
        [FreeFormatEnumConverter("請求先名２")]
        SeikyuName2 = 29,

        /// <summary>
        /// 請求先〒
        /// </summary>
        [FreeFormatEnumConverter("請求先〒")]
        SeikyuZip = 30,

        /// <summary>
        /// 請求先住所１
        /// </summary>
        [FreeFormatEnumConverter("請求先住所１")]
        SeikyuAddress1 = 31,

        /// <summary>
        /// 請求先住所２
        /// </summary>
        [FreeFormatEnumConverter("請求先住所２")]
        SeikyuAddress2 = 32,

        /// <summary>
        /// 請求先TEL
        /// </summary>
        [FreeFormatEnumConverter("請求先TEL")]
        SeikyuTel = 33,

        /// <summary>
        /// 請求先FAX
        /// </summary>
        [FreeFormatEnumConverter("請求先FAX")]
        SeikyuFax = 34,

        /// <summary>
        /// 請求先先方担当者
        /// </summary>
        [FreeFormatEnumConverter("請求先先方担当者")]
        SeikyuSenpou = 35,

        /// <summary>
        /// 請求先敬称
        /// </summary>
        [FreeFormatEnumConverter("請求先敬称")]
        SeikyuKeisyou = 36,

        /// <summary>
        /// 部門コード
        /// </summary>
        [FreeFormatEnumConverter("部門コード")]
        BuCode = 37,

        /// <summary>
        /// 部門名
        /// </summary>
        [FreeFormatEnumConverter("部門名")]
        BuName = 38,

        /// <summary>
        /// 担当者コード
        /// </summary>
        [FreeFormatEnumConverter("担当者コード")]
        TantouCode = 39,

        /// <summary>
        /// 担当者名
        /// </summary>
        [FreeFormatEnumConverter("担当者名")]
        TantouName = 40,

        /// <summary>
        /// 摘要
        /// </summary>
        [FreeFormatEnumConverter("摘要")]
        Tekiyou = 41,

        /// <summary>
        /// 直送先コード
        /// </summary>
        [FreeFormatEnumConverter("直送先コード")]
        TyokuCode = 42,

        /// <summary>
        /// 直送先名１
        /// </summary>
        [FreeFormatEnumConverter("直送先名１")]
        TyokuName1 = 43,

        /// <summary>
        /// 直送先名１(下段)
        /// </summary>
        [FreeFormatEnumConverter("直送先名１(下段)")]
        TyokuName1Bottom = 44,

        /// <summary>
        /// 直送先名２
        /// </summary>
        [FreeFormatEnumConverter("直送先名２")]
        TyokuName2 = 45,

        /// <summary>
        /// 直送先〒
        /// </summary>
        [FreeFormatEnumConverter("直送先〒")]
        TyokuZip = 46,

        /// <summary>
        /// 直送先住所１
        /// </summary>
        [FreeFormatEnumConverter("直送先住所１")]
        TyokuAddress1 = 47,

        /// <summary>
        /// 直送先住所２
        /// </summary>
        [FreeFormatEnumConverter("直送先住所２")]
        TyokuAddress2 = 48,

        /// <summary>
        /// 直送先TEL
        /// </summary>
        [FreeFormatEnumConverter("直送先TEL")]
        TyokuTel = 49,

        /// <summary>
        /// 直送先FAX
        /// </summary>
        [FreeFormatEnumConverter("直送先FAX")]
        TyokuFax = 50,

        /// <summary>
        /// 直送先先方担当者
        /// </summary>
        [FreeFormatEnumConverter("直送先先方担当者")]
        TyokuSenpou = 51,

        /// <summary>
        /// 直送先敬称
        /// </summary>
        [FreeFormatEnumConverter("直送先敬称")]
        TyokuKeisyou = 52,

        /// <summary>
        /// 社店コード
        /// </summary>
        [FreeFormatEnumConverter("社店コード")]
        ShatenCode = 53,

        /// <summary>
        /// 分類コード
        /// </summary>
        [FreeFormatEnumConverter("分類コード")]
        BunruiCode = 54,

        /// <summary>
        /// 伝票区分
        /// </summary>
        [FreeFormatEnumConverter("伝票区分")]
        DenpyouKubun = 55,

        /// <summary>
        /// 取引先コード
        /// </summary>
        [FreeFormatEnumConverter("取引先コード")]
        TorihikiCode = 56,

        /// <summary>
        /// 照合口座番号
        /// </summary>
        [FreeFormatEnumConverter("照合口座番号")]
        SyougouNo = 57,

        /// <summary>
        /// 伝票タイトル
        /// </summary>
        [FreeFormatEnumConverter("伝票タイトル")]
        Title = 58,

        /// <summary>
        /// 伝票No2
        /// </summary>
        [FreeFormatEnumConverter("伝票No2")]
        DenpyouNoSub = 59,

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        [FreeFormatEnumConverter("プロジェクトコード")]
        ProjectCode = 60,

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        [FreeFormatEnumConverter("プロジェクト名称")]
        ProjectName = 61,

        /// <summary>
        /// 得意先企業コード１
        /// </summary>
        [FreeFormatEnumConverter("得意先企業コード１")]
        TokuisakiKigyoCode1 = 62,

        /// <summary>
        /// 得意先企業コード２
        /// </summary>
        [FreeFormatEnumConverter("得意先企業コード２")]
        TokuisakiKigyoCode2 = 63,

        /// <summary>
        /// 請求先企業コード１
        /// </summary>
        [FreeFormatEnumConverter("請求先企業コード１")]
        SeikyusakiKigyoCode1 = 64,

        /// <summary>
        /// 請求先企業コード２
        /// </summary>
        [FreeFormatEnumConverter("請求先企業コード２")]
        SeikyusakiKigyoCode2 = 65,

        /// <summary>
        /// 直送先企業コード１
        /// </summary>
        [FreeFormatEnumConverter("直送先企業コード１")]
        ChokusosakiKigyoCode1 = 66,

        /// <summary>
        /// 直送先企業コード２
        /// </summary>
        [FreeFormatEnumConverter("直送先企業コード２")]
        ChokusosakiKigyoCode2 = 67,

        /// <summary>
        /// 得意先法人番号
        /// </summary>
        [FreeFormatEnumConverter("得意先法人番号")]
        TokuisakiHojinBango = 68,

        /// <summary>
        /// 請求先法人番号
        /// </summary>
        [FreeFormatEnumConverter("請求先法人番号")]
        SeikyusakiHojinBango = 69,

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        [FreeFormatEnumConverter("直送先法人番号")]
        ChokusosakiHojinBango = 70,

        /// <summary>
        /// 決済手数料
        /// </summary>
        [FreeFormatEnumConverter("決済手数料")]
        KessaiFee = 71,

        /// <summary>
        /// 決済日-A
        /// </summary>
        [FreeFormatEnumConverter("決済日-A")]
        Kessaibi1 = 72,

        /// <summary>
        /// 決済日-B
        /// </summary>
        [FreeFormatEnumConverter("決済日-B")]
        Kessaibi2 = 73,

        /// <summary>
        /// 決済日-C
        /// </summary>
        [FreeFormatEnumConverter("決済日-C")]
        Kessaibi3 = 74,

        /// <summary>
        /// 決済摘要
        /// </summary>
        [FreeFormatEnumConverter("決済摘要")]
        KessaiTekiyo = 75,

        /// <summary>
        /// 決済会社コード
        /// </summary>
        [FreeFormatEnumConverter("決済会社コード")]
        KessaikaisyaCode = 76,

        /// <summary>
        /// 決済会社名１
        /// </summary>
        [FreeFormatEnumConverter("決済会社名１")]
        KessaikaisyaMei1 = 77,

        /// <summary>
        /// 決済会社名１(下段)
        /// </summary>
        [FreeFormatEnumConverter("決済会社名１(下段)")]
        KessaikaisyaMei1Bottom = 78,

        /// <summary>
        /// 決済会社名２
        /// </summary>
        [FreeFormatEnumConverter("決済会社名２")]
        KessaikaisyaMei2 = 79,

        /// <summary>
        /// 決済会社〒
        /// </summary>
        [FreeFormatEnumConverter("決済会社〒")]
        KessaikaisyaYubinBango = 80,

        /// <summary>
        /// 決済会社住所１
        /// </summary>
        [FreeFormatEnumConverter("決済会社住所１")]
        KessaikaisyaJyusyo1 = 81,

        /// <summary>
        /// 決済会社住所２
        /// </summary>
        [FreeFormatEnumConverter("決済会社住所２")]
        KessaikaisyaJyusyo2 = 82,

        /// <summary>
        /// 決済会社TEL
        /// </summary>
        [FreeFormatEnumConverter("決済会社TEL")]
        KessaikaisyaTel = 83,

        /// <summary>
        /// 決済会社FAX
        /// </summary>
        [FreeFormatEnumConverter("決済会社FAX")]
        KessaikaisyaFax = 84,

        /// <summary>
        /// 決済会社先方担当者
        /// </summary>
        [FreeFormatEnumConverter("決済会社先方担当者")]
        KessaikaisyaSenpoTantosya = 85,

        /// <summary>
        /// 決済会社敬称
        /// </summary>
        [FreeFormatEnumConverter("決済会社敬称")]
        KessaikaisyaKeisyo = 86,

        /// <summary>
        /// 決済会社企業コード１
        /// </summary>
        [FreeFormatEnumConverter("決済会社企業コード１")]
        KessaikaisyaKigyoCode1 = 87,

        /// <summary>
        /// 決済会社企業コード２
        /// </summary>
        [FreeFormatEnumConverter("決済会社企業コード２")]
        KessaikaisyaKigyoCode2 = 88,

        /// <summary>
        /// 決済会社法人番号
        /// </summary>
        [FreeFormatEnumConverter("決済会社法人番号")]
        KessaikaisyaHojinBango = 89,

        /// <summary>
        /// (軽減・標準)税率別内訳
        /// </summary>
        [FreeFormatEnumConverter("税率別内訳")]
        ZeiUchiwake = 90,

        /// <summary>
        /// 事業者登録番号
        /// </summary>
        [FreeFormatEnumConverter("事業者登録番号")]
        JigyosyaBango = 91
    }

    /// <summary>
    /// 納品書用合計金額項目列挙子
    /// </summary>
    public enum NouhinItemTotal {

        /// <summary>
        /// 箱数合計
        /// </summary>
        [FreeFormatEnumConverter("箱数合計")]
        Hakosuu = 200,

        /// <summary>
        /// 数量合計
        /// </summary>
        [FreeFormatEnumConverter("数量合計")]
        Amount = 201,

        /// <summary>
        /// 金額合計
        /// </summary>
        [FreeFormatEnumConverter("金額合計")]
        Uriage = 202,

        /// <summary>
        /// 外税計
        /// </summary>
        [FreeFormatEnumConverter("外税計")]
        Sotozei = 203,

        /// <summary>
        /// 税込合計
        /// </summary>
        [FreeFormatEnumConverter("税込合計")]
        ZeikomiUriage = 204,

        /// <summary>
        /// 内税計
        /// </summary>
        [FreeFormatEnumConverter("内税計")]
        Uchizei = 205,

        /// <summary>
        /// 売価金額計
        /// </summary>
        [FreeFormatEnumConverter("売価金額計")]
        PriceForSale = 206,

        /// <summary>
        /// 標準金額計
        /// </summary>
        [FreeFormatEnumConverter("標準金額計")]
        StandardPrice = 207,

        /// <summary>
        /// 粗利益計
        /// </summary>
        [FreeFormatEnumConverter("粗利益計")]
        GrossMargin = 208,

        /// <summary>
        /// 商品項目１計
        /// </summary>
        [FreeFormatEnumConverter("商品項目１計")]
        Product1 = 209,

        /// <summary>
        /// 商品項目２計
        /// </summary>
        [FreeFormatEnumConverter("商品項目２計")]
        Product2 = 210,

        /// <summary>
        /// 商品項目３計
        /// </summary>
        [FreeFormatEnumConverter("商品項目３計")]
        Product3 = 211,

        /// <summary>
        /// 売上項目１計
        /// </summary>
        [FreeFormatEnumConverter("売上項目１計")]
        Sales1 = 212,

        /// <summary>
        /// 売上項目２計
        /// </summary>
        [FreeFormatEnumConverter("売上項目２計")]
        Sales2 = 213,

        /// <summary>
        /// 売上項目３計
        /// </summary>
        [FreeFormatEnumConverter("売上項目３計")]
        Sales3 = 214,

        /// <summary>
        /// 原価金額計
        /// </summary>
        [FreeFormatEnumConverter("原価金額計")]
        Cost = 215,

        /// <summary>
        /// 総利益率
        /// </summary>
        [FreeFormatEnumConverter("総利益率")]
        TotalMarginRate = 216,

        /// <summary>
        /// 単位区分１数量合計
        /// </summary>
        [FreeFormatEnumConverter("単位区分１数量合計")]
        TaniKubun1Amount = 217,

        /// <summary>
        /// 税抜合計
        /// </summary>
        [FreeFormatEnumConverter("税抜合計")]
        ZeinukiUriage = 218,

        /// <summary>
        /// 税合計
        /// </summary>
        [FreeFormatEnumConverter("税合計")]
        ZeiGokei = 219
    }

    /// <summary>
    /// 納品書の項目タイプ
    /// </summary>
    public enum NouhinItemType {

        /// <summary>
        /// ヘッダー部
        /// </summary>
        [FreeFormatEnumConverter("ヘッダー部")]
        Header = 0,

        /// <summary>
        /// 明細部
        /// </summary>
        [FreeFormatEnumConverter("明細部")]
        Detail = 1,

        /// <summary>
        /// 合計部
        /// </summary>
        [FreeFormatEnumConverter("合計部")]
        Total = 2,
        
        /// <summary>
        /// 固定印字項目
        /// </summary>
        [FreeFormatEnumConverter("固定印字項目")]
        FixText = 3
    }
}

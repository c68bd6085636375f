/*
 * Declares the enumerations used by the barcode format: the fields a barcode label can print, each
 * tagged with its Japanese display label through FreeFormatEnumConverter, the product code a
 * barcode is generated from, the symbology, and the NW7 start and stop character. The enums share
 * no state and are linked only by matching member names.
 */
namespace TORMETO.Kon.Client.Format.C1B00 {

    #region "列挙子"

    /// <summary>
    /// バーコード項目列挙子
    /// </summary>
    public enum BarCodeItem {

        /// <summary>
        /// Values run explicitly and without gaps from 0 to 34; append a new item with the next
        /// number so existing members keep theirs.
        /// </summary>
        [FreeFormatEnumConverter("バーコード")]
        BarCode = 0,

        [FreeFormatEnumConverter("商品コード")]
        SyohinCode = 1,

        [FreeFormatEnumConverter("商品コード２")]
        SyohinCode2 = 2,

        [FreeFormatEnumConverter("商品コード３")]
        SyohinCode3 = 3,

        [FreeFormatEnumConverter("商品名")]
        SyohinMei = 4,

        [FreeFormatEnumConverter("商品名(下段)")]
        SyohinMeiGedan = 5,

        [FreeFormatEnumConverter("規格・型番")]
        KikakuKataban = 6,

        [FreeFormatEnumConverter("規格・型番(下段)")]
        KikakuKatabanGedan = 7,

        [FreeFormatEnumConverter("色")]
        Color = 8,

        [FreeFormatEnumConverter("サイズ")]
        Size = 9,

        [FreeFormatEnumConverter("入数")]
        Irisu = 10,

        [FreeFormatEnumConverter("単位")]
        Tani = 11,

        [FreeFormatEnumConverter("商品項目１")]
        SyohinKomoku1 = 12,

        [FreeFormatEnumConverter("商品項目２")]
        SyohinKomoku2 = 13,

        [FreeFormatEnumConverter("商品項目３")]
        SyohinKomoku3 = 14,

        /// <summary>
        /// Each price appears as a tax-included member with an odd value, followed by its
        /// tax-excluded counterpart at the next number, e.g. HyojunKakakuKomi 15 and
        /// HyojunKakakuNuki 16, through ShireGenkaNuki 30.
        /// </summary>
        [FreeFormatEnumConverter("標準価格(税込)")]
        HyojunKakakuKomi = 15,

        [FreeFormatEnumConverter("標準価格(税抜)")]
        HyojunKakakuNuki = 16,

        [FreeFormatEnumConverter("原価(税込)")]
        GenkaKomi = 17,

        [FreeFormatEnumConverter("原価(税抜)")]
        GenkaNuki = 18,

        [FreeFormatEnumConverter("売価１(税込)")]
        Baika1Komi = 19,

        [FreeFormatEnumConverter("売価１(税抜)")]
        Baika1Nuki = 20,

        [FreeFormatEnumConverter("売価２(税込)")]
        Baika2Komi = 21,

        [FreeFormatEnumConverter("売価２(税抜)")]
        Baika2Nuki = 22,

        [FreeFormatEnumConverter("売価３(税込)")]
        Baika3Komi = 23,

        [FreeFormatEnumConverter("売価３(税抜)")]
        Baika3Nuki = 24,

        [FreeFormatEnumConverter("売価４(税込)")]
        Baika4Komi = 25,

        [FreeFormatEnumConverter("売価４(税抜)")]
        Baika4Nuki = 26,

        [FreeFormatEnumConverter("売価５(税込)")]
        Baika5Komi = 27,

        [FreeFormatEnumConverter("売価５(税抜)")]
        Baika5Nuki = 28,

        [FreeFormatEnumConverter("仕入単価(税込)")]
        ShireGenkaKomi = 29,

        [FreeFormatEnumConverter("仕入単価(税抜)")]
        ShireGenkaNuki = 30,

        [FreeFormatEnumConverter("売上税率")]
        Zeiritsu = 31,

        /// <summary>
        /// SyohinMei2 and its lower-row variant take 32 and 33, after the sales tax rate, so
        /// numeric order does not follow the grouping of names.
        /// </summary>
        [FreeFormatEnumConverter("商品名２")]
        SyohinMei2 = 32,

        [FreeFormatEnumConverter("商品名２(下段)")]
        SyohinMei2Gedan = 33,

        [FreeFormatEnumConverter("仕入税率")]
        ShireZeiritsu = 34
    }

    /// <summary>
    /// バーコード作成対象項目列挙子
    /// </summary>
    public enum BarCodeTargetCode {
        /// <summary>
        /// Implicit values 0, 1, 2 differ from the same-named BarCodeItem members (1, 2, 3), so
        /// casting the integer between the two enums maps SyohinCode to BarCode.
        /// </summary>
        SyohinCode,
        SyohinCode2,
        SyohinCode3
    }

    /// <summary>
    /// バーコード書式編集の項目タイプ
    /// </summary>
    public enum BarcodeItemType {

        /// <summary>
        /// 項目
        /// </summary>
        [FreeFormatEnumConverter("項目")]
        Header = 0,

        /// <summary>
        /// 固定印字項目
        /// </summary>
        [FreeFormatEnumConverter("固定印字項目")]
        FixText = 3
    }

    /// <summary>
    /// バーコードタイプ列挙子
    /// </summary>
    public enum KonBarCodeType {
        /// <summary>
        /// Implicit values are JAN 0, ITF 1, NW7 2 and CODE39 3, and they change if members are
        /// reordered.
        /// </summary>
        JAN,
        ITF,
        NW7,
        CODE39
    }

    /// <summary>
    /// NW7スタート・ストップコード列挙子
    /// </summary>
    public enum StartStopCode {
        /// <summary>
        /// a to d are 0 to 3 and None is 4, so default(StartStopCode) is a, not None.
        /// </summary>
        a,
        b,
        c,
        d,
        None
    }

    #endregion
}

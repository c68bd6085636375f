namespace TORMETO.Kon.Client.Format {

    /// <summary>
    /// 項目表示属性列挙子
    /// </summary>
    public enum ShowDateType {

        /// <summary>
        /// 年月日
        /// </summary>
        [FreeFormatEnumConverter("年月日")]
        YearMonthDay = 0,

        /// <summary>
        /// 年月
        /// </summary>
        [FreeFormatEnumConverter("年月")]
        YearMonth = 1,

        /// <summary>
        /// 月日
        /// </summary>
        [FreeFormatEnumConverter("月日")]
        MonthDay = 2,

        /// <summary>
        /// 年
        /// </summary>
        [FreeFormatEnumConverter("年")]
        Year = 3,

        /// <summary>
        /// 月
        /// </summary>
        [FreeFormatEnumConverter("月")]
        Month = 4,

        /// <summary>
        /// 日
        /// </summary>
        [FreeFormatEnumConverter("日")]
        Day = 5
    }

    /// <summary>
    /// 固定印字項目列挙子
    /// </summary>
    public enum ItemFixText {

        /// <summary>
        /// The 60 fixed text slots take the contiguous codes 300 to 359, so slot n has code 299 +
        /// n; FixText12 is 311. The range sits above the header, detail and total codes, which stay
        /// below 300.
        /// </summary>
        [FreeFormatEnumConverter("固定印字内容０１")]
        FixText1 = 300,

        [FreeFormatEnumConverter("固定印字内容０２")]
        FixText2 = 301,

        [FreeFormatEnumConverter("固定印字内容０３")]
        FixText3 = 302,

        [FreeFormatEnumConverter("固定印字内容０４")]
        FixText4 = 303,

        [FreeFormatEnumConverter("固定印字内容０５")]
        FixText5 = 304,

        [FreeFormatEnumConverter("固定印字内容０６")]
        FixText6 = 305,

        [FreeFormatEnumConverter("固定印字内容０７")]
        FixText7 = 306,

        [FreeFormatEnumConverter("固定印字内容０８")]
        FixText8 = 307,

        [FreeFormatEnumConverter("固定印字内容０９")]
        FixText9 = 308,

        [FreeFormatEnumConverter("固定印字内容１０")]
        FixText10 = 309,

        [FreeFormatEnumConverter("固定印字内容１１")]
        FixText11 = 310,

        [FreeFormatEnumConverter("固定印字内容１２")]
        FixText12 = 311,

        [FreeFormatEnumConverter("固定印字内容１３")]
        FixText13 = 312,

        [FreeFormatEnumConverter("固定印字内容１４")]
        FixText14 = 313,

        [FreeFormatEnumConverter("固定印字内容１５")]
        FixText15 = 314,

        [FreeFormatEnumConverter("固定印字内容１６")]
        FixText16 = 315,

        [FreeFormatEnumConverter("固定印字内容１７")]
        FixText17 = 316,

        [FreeFormatEnumConverter("固定印字内容１８")]
        FixText18 = 317,

        [FreeFormatEnumConverter("固定印字内容１９")]
        FixText19 = 318,

        [FreeFormatEnumConverter("固定印字内容２０")]
        FixText20 = 319,

        [FreeFormatEnumConverter("固定印字内容２１")]
        FixText21 = 320,

        [FreeFormatEnumConverter("固定印字内容２２")]
        FixText22 = 321,

        [FreeFormatEnumConverter("固定印字内容２３")]
        FixText23 = 322,

        [FreeFormatEnumConverter("固定印字内容２４")]
        FixText24 = 323,

        [FreeFormatEnumConverter("固定印字内容２５")]
        FixText25 = 324,

        [FreeFormatEnumConverter("固定印字内容２６")]
        FixText26 = 325,

        [FreeFormatEnumConverter("固定印字内容２７")]
        FixText27 = 326,

        [FreeFormatEnumConverter("固定印字内容２８")]
        FixText28 = 327,

        [FreeFormatEnumConverter("固定印字内容２９")]
        FixText29 = 328,

        [FreeFormatEnumConverter("固定印字内容３０")]
        FixText30 = 329,

        [FreeFormatEnumConverter("固定印字内容３１")]
        FixText31 = 330,

        [FreeFormatEnumConverter("固定印字内容３２")]
        FixText32 = 331,

        [FreeFormatEnumConverter("固定印字内容３３")]
        FixText33 = 332,

        [FreeFormatEnumConverter("固定印字内容３４")]
        FixText34 = 333,

        [FreeFormatEnumConverter("固定印字内容３５")]
        FixText35 = 334,

        [FreeFormatEnumConverter("固定印字内容３６")]
        FixText36 = 335,

        [FreeFormatEnumConverter("固定印字内容３７")]
        FixText37 = 336,

        [FreeFormatEnumConverter("固定印字内容３８")]
        FixText38 = 337,

        [FreeFormatEnumConverter("固定印字内容３９")]
        FixText39 = 338,

        [FreeFormatEnumConverter("固定印字内容４０")]
        FixText40 = 339,

        [FreeFormatEnumConverter("固定印字内容４１")]
        FixText41 = 340,

        [FreeFormatEnumConverter("固定印字内容４２")]
        FixText42 = 341,

        [FreeFormatEnumConverter("固定印字内容４３")]
        FixText43 = 342,

        [FreeFormatEnumConverter("固定印字内容４４")]
        FixText44 = 343,

        [FreeFormatEnumConverter("固定印字内容４５")]
        FixText45 = 344,

        [FreeFormatEnumConverter("固定印字内容４６")]
        FixText46 = 345,

        [FreeFormatEnumConverter("固定印字内容４７")]
        FixText47 = 346,

        [FreeFormatEnumConverter("固定印字内容４８")]
        FixText48 = 347,

        [FreeFormatEnumConverter("固定印字内容４９")]
        FixText49 = 348,

        [FreeFormatEnumConverter("固定印字内容５０")]
        FixText50 = 349,

        [FreeFormatEnumConverter("固定印字内容５１")]
        FixText51 = 350,

        [FreeFormatEnumConverter("固定印字内容５２")]
        FixText52 = 351,

        [FreeFormatEnumConverter("固定印字内容５３")]
        FixText53 = 352,

        [FreeFormatEnumConverter("固定印字内容５４")]
        FixText54 = 353,

        [FreeFormatEnumConverter("固定印字内容５５")]
        FixText55 = 354,

        [FreeFormatEnumConverter("固定印字内容５６")]
        FixText56 = 355,

        [FreeFormatEnumConverter("固定印字内容５７")]
        FixText57 = 356,

        [FreeFormatEnumConverter("固定印字内容５８")]
        FixText58 = 357,

        [FreeFormatEnumConverter("固定印字内容５９")]
        FixText59 = 358,

        [FreeFormatEnumConverter("固定印字内容６０")]
        FixText60 = 359
    }

    /// <summary>
    /// 和暦指定列挙子
    /// </summary>
    public enum KoyomiStyle {

        /// <summary>
        /// 基本情報で設定した暦
        /// </summary>
        [FreeFormatEnumConverter("基本情報で設定した暦")]
        KihonJoho = 0,

        /// <summary>
        /// 西暦
        /// </summary>
        [FreeFormatEnumConverter("西暦")]
        Seireki = 1,

        /// <summary>
        /// 和暦
        /// </summary>
        [FreeFormatEnumConverter("和暦")]
        Wareki = 2
    }

    /// <summary>
    /// バージョン列挙子
    /// </summary>
    internal enum LayoutVersion {

        /// <summary>
        /// Zero means no version has been recorded. The later members are numbered in the order
        /// they were added, not by the product version they mention.
        /// </summary>
        Undefined = 0,

        /// <summary>Ver 17.0 から後（帳票編集で明細行が制御できる）</summary>
        Standard = 1,

        /// <summary>Ver 18.0 から後（Ver17.0で追加した印刷向きに記録を追加できる）</summary>
        Rev2 = 2,

        /// <summary>Ver 19.0 から後（書式IDを伝票画面の区分から取得できる）</summary>
        Rev3 = 3,

        /// <summary>Ver 24.0 から後（書式が規定値かを職種ID-書式Noで取得できる）</summary>
        Rev4 = 4,

        /// <summary>Ver 25.0 から後（バーコード書式対応）</summary>
        Rev5 = 5,

        /// <summary>Ver 7.0 から後（NRDのバージョンアップで個別指定文字の表示が移行できる）</summary>
        Rev6 = 6
    }

    /// <summary>
    /// オペレーションモード
    /// </summary>
    internal enum OperationMode {
        /// <summary>
        /// None is the idle state with no drag in progress. The other members take implicit values
        /// 1 to 3 in declaration order, so inserting a member shifts the values that follow it.
        /// </summary>
        None = 0,
        Creating,
        Resizing,
        Moving,
    }

    /// <summary>
    /// 合計行出力対象列挙子
    /// </summary>
    public enum OutputTotalType {

        /// <summary>
        /// フリー形式
        /// </summary>
        Free = 0,

        /// <summary>
        /// 経理の税区分毎に同期
        /// </summary>
        SyncDetail = 1
    }

    /// <summary>
    /// 摘要欄区切り列挙子
    /// </summary>
    public enum RowHeightPitch {

        /// <summary>
        /// 6行
        /// </summary>
        PerSix = 0,

        /// <summary>
        /// 8行
        /// </summary>
        PerEight = 1
    }

    /// <summary>
    /// Continuous forms are zero and single sheets are one. Swapping these two values would flip
    /// the paper kind read back from any stored number.
    /// </summary>
    public enum PaperKindSetting {

        /// <summary>
        /// 連続用
        /// </summary>
        Ren = 0,

        /// <summary>
        /// 単票用
        /// </summary>
        Tan = 1
    }

    /// <summary>
    /// These values overlap the TitleKind values but do not match them. Total is 2 here and 5
    /// there, so a cast between the two enums does not carry the meaning across.
    /// </summary>
    public enum TitleRowKind {

        /// <summary>
        /// Zero is the default for an unset TitleRowKind, so an unassigned row reads as a subtotal row.
        /// </summary>
        SubTotal = 0,

        Blank = 1,

        /// <summary>
        /// Total is 2 here, while in Style the value 2 also means Total but in a different enum.
        /// </summary>
        Total = 2,

        /// <summary>
        /// The tax rate row is the highest value. New kinds added after it keep the existing
        /// numbers stable.
        /// </summary>
        Zeiritsu = 3,
    }

    /// <summary>
    /// セクション指定
    /// </summary>
    [System.Flags]
    public enum SectionFlag {

        /// <summary>
        /// なし
        /// </summary>
        None = 0,

        /// <summary>
        /// 1番目
        /// </summary>
        Section1 = 1,

        /// <summary>
        /// 2番目
        /// </summary>
        Section2 = 2,

        /// <summary>
        /// 3番目
        /// </summary>
        Section3 = 4,

        /// <summary>
        /// 4番目
        /// </summary>
        Section4 = 8

    }

    /// <summary>
    /// 項目タイプ
    /// </summary>
    public enum SelectItemType {

        /// <summary>
        /// 上部
        /// </summary>
        Top = 0,

        /// <summary>
        /// 中部
        /// </summary>
        Middle = 1,

        /// <summary>
        /// 下部
        /// </summary>
        Bottom = 2,

        /// <summary>
        /// 固定印字項目
        /// </summary>
        FixText = 3
    }

    /// <summary>
    /// スタイル指定列挙子
    /// </summary>
    public enum Style {

        /// <summary>
        /// 商品棚札
        /// </summary>
        Hinmei = 0,

        /// <summary>
        /// 伝票
        /// </summary>
        Denpyou = 1,

        /// <summary>
        /// 合計
        /// </summary>
        Total = 2
    }

    /// <summary>
    /// 区分タイトルタイプ列挙子
    /// </summary>
    public enum TitleKind {

        /// <summary>
        /// 小計
        /// </summary>
        SubTotal = 0,

        /// <summary>
        /// 別行
        /// </summary>
        Blank = 1,

        /// <summary>
        /// （軽減・標準）税率別
        /// </summary>
        EveryTaxRate = 2,

        /// <summary>
        /// 税抜合計
        /// </summary>
        TotalWithoutTax = 3,

        /// <summary>
        /// 消費税額
        /// </summary>
        Tax = 4,

        /// <summary>
        /// 合計
        /// </summary>
        Total = 5
    }

    /// <summary>
    /// 転送種別列挙子
    /// </summary>
    public enum TransferType {

        /// <summary>
        /// 取込
        /// </summary>
        Import = 0,

        /// <summary>
        /// 出力
        /// </summary>
        Export = 1
    }

    /// <summary>
    /// 単位種別列挙子
    /// </summary>
    /// <remarks>
    /// 単位種別列挙子
    /// </remarks>
    public enum Unit {

        /// <summary>
        /// インチ
        /// </summary>
        Inch = 0,

        /// <summary>
        /// ミリ
        /// </summary>
        Milli = 1
    }

    /// <summary>
    /// 使用コントロール種別列挙子
    /// </summary>
    public enum UseControlKind {

        /// <summary>
        /// None is zero, so a field left unset means no control. The other kinds are numbered
        /// explicitly, so reordering the members keeps their values.
        /// </summary>
        None = 0,
        Label = 1,
        ComboBox = 2,
        NumericUpDown = 3,
        TextBox = 4
    }

    /// <summary>
    /// 年表示列挙子
    /// </summary>
    public enum YearDigit {

        /// <summary>
        /// 2桁
        /// </summary>
        [FreeFormatEnumConverter("２桁")]
        Two = 0,

        /// <summary>
        /// 4桁
        /// </summary>
        [FreeFormatEnumConverter("４桁")]
        Four = 1
    }
}

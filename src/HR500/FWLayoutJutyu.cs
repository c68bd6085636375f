/*
 * Builds a print layout from layout records keyed by a branch number (eda), sorting item-setting
 * records into header, detail and total items by slot ranges repeated in four blocks starting at
 * 0, 400, 700 and 1000. GlobalItems and BodyItems are each built once and cached, and both load
 * records through LoadItemLayout, which moves ZeiUchiwake_ records into the global list. Each
 * detail amount item also yields a tax-rate total and a caption built from a caption record, and
 * product-name items get ZeiUchiwake clones. The eda overrides fold each eda to its base slot and
 * map it to a row type, print name, data type, alignment and layout flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace TORMETO.Kon.Client.Format.HR500
{
    using TORMETO.BaseFramework;
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.ClTools;
    using TORMETO.Kon.Client.Format.Output;
    using TORMETO.OutputTools;

    /// <summary>
    /// 受注伝票—フォームレイアウトを定義するクラスです。
    /// </summary>
    public class FWLayoutJutyu : FWLayoutBase
    {
        #region Fields

        /// <summary>
        /// ディテール要素のコレクションを格納します。
        /// </summary>
        private List<OutputItem> m_BodyItems;

        /// <summary>
        /// グローバル要素のコレクションを格納します。
        /// </summary>
        private List<OutputItem> m_Globals;

        #endregion Fields

        #region Properties

        /// <summary>
        /// フォーム種別を取得します。
        /// </summary>
        protected override FormatType ModuleType
        {
            // Tells the base class that this layout is the HR500 format. The value is fixed and
            // does not depend on the records, the system information or the colour mode passed to
            // the constructor.
            get { return FormatType.HR500; }
        }

        #region HeaderItemRange

        /// <summary>
        /// ヘッダ項目の範囲を取得します。
        /// </summary>
        private IEnumerable<int> HeaderItemRange
        {
            get
            {
                // Fifty-two header slots per block: 40 first-column items (0–39) and 12
                // second-column items (40–51). This is the same count that the header checks in
                // GetRowType, GetPrintItemName and GetDataType walk through.
                int itemSize = 52;

                // Slot n of the header appears as n, 400+n, 700+n and 1000+n. The eda overrides
                // fold all four back to n by subtracting the block start. The sequence is rebuilt
                // on every read, including each Contains call inside the Where filters that use
                // it.
                return
                    // 伝票 1～4 行目
                    Enumerable.Range(0, itemSize) // 伝票 1 行目  0 ～ 51
                        .Union(Enumerable.Range(400, itemSize)) // 伝票  2 行目  400 ～ 451
                        .Union(Enumerable.Range(700, itemSize)) // 伝票   3 行目  700 ～ 751
                        .Union(Enumerable.Range(1000, itemSize)); // 伝票    4 行目    1000 ～ 1051
            }
        }

        #endregion HeaderItemRange

        #region DetailItemRange

        /// <summary>
        /// ディテール項目の範囲を取得します。
        /// </summary>
        private IEnumerable<int> DetailItemRange
        {
            get
            {
                // Forty-eight detail slots, 100–147 after folding, matching the detail lists in
                // GetRowType, GetPrintItemName and GetDataType. An eda from 148 to 199 inside a
                // block is not picked up by this filter.
                int itemSize = 48;

                // Each detail block starts 100 above its header block, so 500, 800 and 1100 all
                // fold to 100. For example, 812 folds to 112, which is the OrderMoney slot that
                // drives the tax-rate total and caption.
                return
                    // 伝票 1～4 行目
                    Enumerable.Range(100, itemSize) // 伝票 1 行目  100 ～ 147
                        .Union(Enumerable.Range(500, itemSize)) // 伝票  2 行目  500 ～ 547
                        .Union(Enumerable.Range(800, itemSize)) // 伝票   3 行目  800 ～ 847
                        .Union(Enumerable.Range(1100, itemSize)); // 伝票    4 行目    1100 ～ 1147
            }
        }

        #endregion DetailItemRange

        #region TotalItemRange

        /// <summary>
        /// 合計項目の範囲を取得します。
        /// </summary>
        private IEnumerable<int> TotalItemRange
        {
            get
            {
                // Twenty total slots, 200–219 after folding. GetStringAlignment right-aligns all
                // of them as a group.
                int itemSize = 20;

                // Totals start 200 above each block start. 1219 folds to 219 because 1000 is
                // tested before 700 and 400. These records become global items through
                // GetTotalItems, not body items.
                return
                    // 伝票 1～4 行目
                    Enumerable.Range(200, itemSize) // 伝票 1 行目  200 ～ 219
                        .Union(Enumerable.Range(600, itemSize)) // 伝票  2 行目  600 ～ 619
                        .Union(Enumerable.Range(900, itemSize)) // 伝票   3 行目  900 ～ 919
                        .Union(Enumerable.Range(1200, itemSize)); // 伝票    4 行目    1200 ～ 1219
            }
        }

        #endregion TotalItemRange

        #endregion Properties

        #region Constructors

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="layout">レイアウトレコードのコレクション。</param>
        /// <param name="beSysInfo">システム情報BE。</param>
        /// <param name="colorMode">カラーモード。</param>
        public FWLayoutJutyu(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        #endregion Constructors

        #region Methods

        #region GetStringFormat

        /// <summary>
        /// 文字列フォーマットを取得します。
        /// </summary>
        /// <param name="item">グローバル要素。</param>
        /// <param name="condition1">条件式１。</param>
        /// <returns>
        /// 文字列フォーマット。
        /// </returns>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            // The format is chosen by the item's print name, so only the unsuffixed names from
            // GetPrintItemName can match here. Any other name, or any condition1 value a case does
            // not handle, falls through to the base implementation.
            switch (item.Name)
            {
                case "CustomerTEL":
                case "DirectTEL":
                    // Only condition1 = 1 adds the label in front of the number. Any other value
                    // breaks out of the switch and uses the base class format, so each telephone
                    // or fax item chooses whether to show the label.
                    switch (condition1)
                    {
                        case 1: return "TEL:{0}";
                    }
                    break;

                case "CustomerFAX":
                case "DirectFAX":
                    switch (condition1)
                    {
                        case 1: return "FAX:{0}";
                    }
                    break;

                // For code-like items, condition1 1, 2 and 3 wrap the value in round, square or
                // angle brackets. A value of 0 is answered here as well, so the base class never
                // sees 0 for these names. Values above 3 fall through to the base format.
                case "SectionCode":
                case "ChargeCode":
                case "WarehouseCode":
                case "ProductCode":
                case "LotNo":
                    switch (condition1)
                    {
                        case 0: return "";
                        case 1: return "({0})";     // ()
                        case 2: return "[{0}]";     // []
                        case 3: return "<{0}>";     // <>
                    }
                    break;
            }

            return base.GetStringFormat(item, condition1);
        }

        #endregion GetStringFormat

        #region LoadItemLayout

        /// <summary>
        /// 要素のフォームレイアウトを登録します。
        /// </summary>
        /// <param name="ray">要素のフォームレコード。</param>
        /// <returns>
        /// アイテム。
        /// </returns>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            // The base class builds the item from the record. A null result is handed straight
            // back, so every caller can skip that record by checking for null.
            OutputItem item = base.LoadItemLayout(ray);
            if (item == null)
            {
                return null;
            }

            #region 得意先税率別

            // ZeiUchiwake_ names come only from header slot 51 in GetPrintItemName. Such an item
            // is cloned into the global list with its height scaled, and null is returned so that
            // the caller loading it does not add it a second time.
            if (item.Name.StartsWith("ZeiUchiwake_"))
            {
                OutputItem globalItem = item.Clone() as OutputItem;

                // ray_intg5 gives the number of rows the item spans. Height is held as a string,
                // so it is parsed, multiplied and written back. For example, a Height of "4" with
                // ray_intg5 = 3 becomes "12".
                int rowCount = ray.ray_intg5;
                float itemHeight = float.Parse(globalItem.Height);
                globalItem.Height = (itemHeight * rowCount).ToString();

                // This goes through the GlobalItems property while that property's own getter is
                // running GetHeaderItems. It works because m_Globals is already assigned at that
                // point. The clone therefore lands in the list under construction, ahead of the
                // header items that are appended once GetHeaderItems returns.
                this.GlobalItems.Add(globalItem);

                return null;
            }

            #endregion 得意先税率別

            return item;
        }

        /// <summary>
        /// ディテール要素のフォームレイアウトを登録します。
        /// </summary>
        /// <param name="ray">要素のフォームレコード。</param>
        /// <returns>
        /// アイテム。
        /// </returns>
        private OutputItem LoadBodyItemLayout(BERAY ray)
        {
            // Calls the override above, so the same null rule and the ZeiUchiwake_ diversion apply
            // to detail records before any position change is made.
            OutputItem item = this.LoadItemLayout(ray);

            if (item == null)
            {
                return null;
            }

            // Detail items are placed relative to the body band, so the header height is taken off
            // the page-level Top. For example, Top "130" with HeaderHeight 100 becomes "30".
            // Header and total items skip this step and keep page coordinates.
            float top = float.Parse(item.Top) - this.HeaderHeight;
            item.Top = top.ToString();

            return item;
        }

        #endregion LoadItemLayout

        #region BodyItems

        /// <summary>
        /// ディテール項目を取得します。
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                // Built on the first read and cached. Later reads return the same list object, so
                // layout records changed after that point are not seen.
                if (this.m_BodyItems == null)
                {
                    this.m_BodyItems = new List<OutputItem>();
                    this.m_BodyItems.AddRange(this.GetDetailItems());
                }

                return this.m_BodyItems;
            }
        }

        /// <summary>
        /// ディテール情報を取得します。
        /// </summary>
        /// <returns>
        /// ディテール要素のコレクション。
        /// </returns>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            // Collects the loaded detail items in record order, together with the derived tax-rate
            // totals and the ZeiUchiwake clones. Caption items are appended at the end, once both
            // lookup dictionaries are complete.
            OutputItemList bodyItems = new OutputItemList();

            // Only item-setting records whose eda lies in one of the four detail blocks are used.
            // The order in which GetRaysFlid returns them sets the order of the body items.
            IEnumerable<BERAY> beries = this.GetRaysFlid(FWLayoutBase.FlidDataType.ItemSetting).Where(ray => this.DetailItemRange.Contains((int)ray.ray_eda));

            // Both dictionaries are keyed by place index, so an amount item can be paired with the
            // first-line product name of the same place. Dictionary.Add throws on a repeated key,
            // so two OrderMoney records, or two ProductName_ records, with the same place index
            // stop the build with an ArgumentException.
            Dictionary<int, OutputItem> kingakuItems = new Dictionary<int, OutputItem>();
            Dictionary<int, OutputItem> syohinItems = new Dictionary<int, OutputItem>();

            foreach (BERAY ray in beries)
            {
                // A null from the loader, either because the base rejected the record or because
                // of a ZeiUchiwake_ diversion, skips every step below for this record.
                OutputItem item = this.LoadBodyItemLayout(ray);
                if (item != null)
                {
                    bodyItems.Add(item);

                    bool isTotal = true;
                    // The place index is taken from the raw eda, block offset included. It is the
                    // key used both for pairing amount and product name and for locating the
                    // caption record.
                    int placeIndex = GetItemIndex(ray.ray_eda);

                    if (isTotal)
                    {
                        // Each OrderMoney item (detail slot 112 after folding) is followed in the
                        // list by its Zeiritsu total item, and is remembered for the caption pass.
                        if (item.Name == "OrderMoney")
                        {
                            // 指定税率
                            bodyItems.Add(this.CreateTotalItem(item, "Zeiritsu", placeIndex));
                            // The key is the same index that was just passed to CreateTotalItem.
                            // The later caption for this amount therefore reads the same caption
                            // record as its total.
                            kingakuItems.Add(placeIndex, item);
                        }
                    }

                    // Only the first-line product name (ProductName_, slot 101) is recorded for
                    // captions. ProductName2_ and the Bottom variants do not start with this
                    // prefix.
                    if (item.Name.StartsWith("ProductName_"))
                    {
                        syohinItems.Add(placeIndex, item);
                    }

                    // All four product-name variants, at slots 101, 102, 138 and 139, receive a
                    // ZeiUchiwake clone in addition to the original item. The tax breakdown rows
                    // therefore reuse the product-name items as their starting point.
                    if (item.Name.StartsWith("ProductName_")
                        || item.Name.StartsWith("ProductNameBottom_")
                        || item.Name.StartsWith("ProductName2_")
                        || item.Name.StartsWith("ProductName2Bottom_"))
                    {
                        // 税率別

                        var zei = (OutputItem)item.Clone();
                        // This row type ties the clone to the third entry declared in RowTypes.
                        zei.RowType = "ZeiUchiwake";

                        // 税率別 - Section 指定、商品名１行目(商品名は4区切り⇒[１行目,２行目,３行目,４行目])
                        var x = (SectionFlag)ray.ray_intg35;
                        zei.Section1 = x.HasFlag(SectionFlag.Section1);
                        zei.Section2 = x.HasFlag(SectionFlag.Section2);
                        zei.Section3 = x.HasFlag(SectionFlag.Section3);
                        zei.Section4 = x.HasFlag(SectionFlag.Section4);

                        bodyItems.Add(zei);
                    }
                }
            }

            // Runs only after every record has been read, so a pair is found whichever of amount
            // and product name came first. An amount with no first-line product name at the same
            // place index gets no caption.
            foreach (KeyValuePair<int, OutputItem> kv in kingakuItems)
            {
                OutputItem syohinItem;
                if (syohinItems.TryGetValue(kv.Key, out syohinItem))
                {
                    bodyItems.AddRange(this.GetCaptionItems(syohinItem, kv.Value, kv.Key));
                }
            }

            return bodyItems;
        }

        /// <summary>
        /// 合計要素を作成します。
        /// </summary>
        /// <param name="parentItem">基本要素。</param>
        /// <param name="rowType">行タイプ。</param>
        /// <param name="placeIndex">最長タイトル文字列に合わせる文字列の置換位置インデックス</param>
        /// <returns>合計要素。</returns>
        private OutputItem CreateTotalItem(OutputItem parentItem, string rowType, int placeIndex)
        {
            // Returns null when there is no parent item. Zeiritsu is the only row type handled
            // here, and any other row type also returns null.
            if (parentItem == null)
            {
                return null;
            }

            int eda = 0;

            if (rowType == "Zeiritsu")
            {
                eda = 4;
            }
            else
            {
                return null;
            }

            #region 枝番号の決定

            // 位置フラグ
            eda += 9 * placeIndex;

            #endregion 枝番号の決定

            // Caption records reserve nine eda values per place index, and Zeiritsu uses offset 4
            // within them. Place index 0 reads eda 4, index 1 reads eda 13 and index 2 reads eda
            // 22.
            var berays = this.GetRaysFlid(FWLayoutBase.FlidDataType.Caption);
            // SingleOrDefault gives null when no caption record has this eda, and throws
            // InvalidOperationException when more than one does.
            var ray = berays.Where(r => r.ray_eda == eda).SingleOrDefault();

            if (ray == null)
            {
                return null;
            }

            // A non-zero ray_intg1 on the caption record means no Zeiritsu total is produced for
            // this place index. The caption is still decided separately by CreateCaptionItem.
            if (ray.ray_intg1 != 0)
            {
                return null;
            }

            var totalItem = (OutputItem)parentItem.Clone();
            totalItem.RowType = rowType;

            // When ray_intg3 is zero, a backslash is put at the start of the format and the item
            // grows by one digit to the left. Any other value leaves the cloned format and
            // geometry as they are.
            if (ray.ray_intg3 == 0)
            {
                // 前へ 
                var newFormat = new System.Text.StringBuilder(totalItem.Format);
                newFormat.Insert(0, @"\");
                totalItem.Format = newFormat.ToString();

                // 合計要素を 1 桁分拡張していまう。
                // ※割合ようの文字要素を小さくするより面倒が少ない。
                float itemWidth = float.Parse(totalItem.Width) / totalItem.DisplayDigits;
                // One digit's width is Width / DisplayDigits. That width is added to Width,
                // DisplayDigits goes up by one, and Left moves back by the same amount, so the
                // right edge stays put. For example, Width 40 with 8 digits gives a digit width of
                // 5, so Width becomes 45, digits become 9 and Left 100 becomes 95.
                totalItem.Width = (OutputUtilityEx.ToSafeFloat(itemWidth + float.Parse(totalItem.Width))).ToString();
                totalItem.DisplayDigits++;
                totalItem.Left = (OutputUtilityEx.ToSafeFloat(float.Parse(totalItem.Left) - itemWidth)).ToString();
            }


            return totalItem;
        }

        /// <summary>
        /// キャプション要素を作成します。
        /// </summary>
        /// <param name="syohinItem">商品名要素。</param>
        /// <param name="kingakuItem">金額要素。</param>
        /// <param name="index">インデックス。</param>
        /// <returns>
        /// キャプション要素のコレクション。
        /// </returns>
        private IEnumerable<OutputItem> GetCaptionItems(OutputItem syohinItem, OutputItem kingakuItem, int index)
        {
            // Wraps the single Zeiritsu caption in a list so that GetDetailItems can AddRange it.
            // The entry is whatever CreateCaptionItem returned, which may be null.
            return new OutputItemList() 
            {
                 // 税率
                this.CreateCaptionItem(syohinItem, kingakuItem, "Zeiritsu", index),
                };
        }

        /// <summary>
        /// キャプション要素を作成します。
        /// </summary>
        /// <param name="parentItem">基本要素。</param>
        /// <param name="kingakuItem">金額要素。</param>
        /// <param name="rowType">行タイプ。</param>
        /// <param name="index">インデックス。</param>
        /// <returns>
        /// キャプション要素。
        /// </returns>
        private OutputItem CreateCaptionItem(OutputItem parentItem, OutputItem kingakuItem, string rowType, int index)
        {
            // parentItem is the first-line product name, and the caption is a clone of it, so
            // every property not overwritten below comes from that item. kingakuItem is used only
            // to narrow the sections.
            if (parentItem == null)
            {
                return null;
            }

            int eda = 0;

            if (rowType == "Zeiritsu")
            {
                eda = 4;
            }
            else
            {
                return null;
            }

            #region 枝番号の決定

            eda += (index * 9);

            #endregion 枝番号の決定

            // This is the same caption record that CreateTotalItem reads for this index, at eda 4
            // + 9 × index. For example, index 1 reads eda 13.
            var berays = this.GetRaysFlid(FWLayoutBase.FlidDataType.Caption);
            var ray = berays.Where(r => r.ray_eda == eda).SingleOrDefault();

            if (ray == null)
            {
                return null;
            }

            #region 印刷するかのチェック

            // The wrapper reads the caption record to decide whether the caption is printed, and
            // supplies its text and horizontal base position. A caption that is not printed yields
            // null.
            CaptionWrapper wrapper = new CaptionWrapper(ray);

            if (!wrapper.IsPrint)
            {
                return null;
            }

            var c = wrapper.CaptionText; // 文字列(キャプション)
            var x = wrapper.LocationX; // 基準位置(前／後)

            #endregion 印刷するかのチェック

            #region キャプション要素を作成

            // The length is measured by StringTool and later becomes the display digit count. A
            // caption text of zero length yields no item.
            int strLen = StringTool.GetStringLength(c);
            if (strLen == 0)
            {
                return null;
            }

            OutputItem item = (OutputItem)parentItem.Clone();
            item.RowType = rowType;
            // The name does not carry the place index, so captions built for different place
            // indexes all share it.
            item.Name = rowType + "Caption";        // 先頭の英語は重複していると無視されます。
            item.Type = OutputItemType.FixText;
            item.DataType = DataType.String;
            item.FixText = c; // 税率タイトル
            // Left comes from the caption record's own position, converted with DesignUnit and
            // shifted by the horizontal correction RevisionValueX. It does not use the
            // product-name item's Left.
            item.Left = (DesignUtility.ToLeft(x, this.DesignUnit) + this.RevisionValueX).ToString(); // 左端位置)
            item.DisplayDigits = strLen;

            // 各章
            item.Section1 = item.Section1 && kingakuItem.Section1;
            // The caption appears in a section only if both the product name and the amount appear
            // there. For example, a product name in sections 1 and 2 and an amount in sections 2
            // and 3 leave the caption in section 2 only.
            item.Section2 = item.Section2 && kingakuItem.Section2;
            item.Section3 = item.Section3 && kingakuItem.Section3;
            item.Section4 = item.Section4 && kingakuItem.Section4;

            // rowType is always Zeiritsu here, because every other value returned earlier. The
            // caption text and TitleRecordEntity.MaxTitleLength are handed to SetTaxCaptionItem
            // before the width is worked out.
            if (rowType ==  "Zeiritsu")
            {
                SetTaxCaptionItem(c, item, TitleRecordEntity.MaxTitleLength);
            }

            // The width is computed last, from DisplayDigits as it stands after the steps above,
            // DesignUnit, LetterSpacing and a font built from the product-name item. The font is
            // disposed as soon as the width is known.
            using (Font font = DesignUtility.CreateFont(parentItem))
            {
                item.Width = DesignUtility.GetItemWidth(item.DisplayDigits, this.DesignUnit, font, false, item.LetterSpacing).ToString();
            }

            return item;

            #endregion キャプション要素を作成
        }

        #endregion BodyItems

        #region GlobalItems

        /// <summary>
        /// グローバル要素を取得します。
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                // m_Globals is assigned before it is filled because LoadItemLayout adds
                // ZeiUchiwake_ items through this property while GetHeaderItems is running. If the
                // list were assigned only after filling, that re-entry would find it null and
                // start the build again without end.
                if (this.m_Globals == null)
                {
                    this.m_Globals = new List<OutputItem>();
                    // Items are appended in the fixed order header, totals, fixed items and object
                    // items. Any ZeiUchiwake clones added while header records were loading
                    // already sit in front of all of them.
                    this.m_Globals.AddRange(this.GetHeaderItems());
                    this.m_Globals.AddRange(this.GetTotalItems());
                    this.m_Globals.AddRange(this.GetFixItems());
                    this.m_Globals.AddRange(this.GetObjectItems());
                }

                return this.m_Globals;
            }
        }

        /// <summary>
        /// 合計情報を取得します。
        /// </summary>
        /// <returns>
        /// 合計要素のコレクション。
        /// </returns>
        private IEnumerable<OutputItem> GetTotalItems()
        {
            // Total records are loaded with LoadItemLayout rather than LoadBodyItemLayout, so
            // their Top stays in page coordinates instead of being shifted by the header height.
            OutputItemList bodyItems = new OutputItemList();

            foreach (BERAY ray in this.GetRaysFlid(FWLayoutBase.FlidDataType.ItemSetting).Where(ray => this.TotalItemRange.Contains((int)ray.ray_eda)))
            {
                bodyItems.Add(this.LoadItemLayout(ray));
            }

            return bodyItems;
        }

        #endregion GlobalItems

        /// <summary>
        /// 行タイプを取得します。
        /// </summary>
        /// <param name="eda">データレコード情報の枝番号。</param>
        /// <returns>
        /// 行タイプ。
        /// </returns>
        protected override string GetRowType(int eda)
        {
            // Folds the block offset away. 1000 is tested first, then 700, then 400, so 1014
            // becomes 14; testing 400 first would leave 614, which matches no slot. Values below
            // 400 are used as they are.
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            #region  ヘッダ要素
            // j counts up through the checks, so each check's position in the list is its slot
            // number. Inserting or removing a line shifts every later slot. All header slots 0–51
            // map to the empty row type.
            int j = 0;
            // 1列目
            if (eda == j++) { return string.Empty; } // 1列目：本日日付１
            if (eda == j++) { return string.Empty; } // 1列目：本日日付２
            if (eda == j++) { return string.Empty; } // 1列目：本日日付３
            if (eda == j++) { return string.Empty; } // 1列目：納品日１
            if (eda == j++) { return string.Empty; } // 1列目：納品日２
            if (eda == j++) { return string.Empty; } // 1列目：納品日３
            if (eda == j++) { return string.Empty; } // 1列目：指定納期１
            if (eda == j++) { return string.Empty; } // 1列目：指定納期２
            if (eda == j++) { return string.Empty; } // 1列目：指定納期３
            if (eda == j++) { return string.Empty; } // 1列目：受注番号１
            if (eda == j++) { return string.Empty; } // 1列目：受注番号２
            if (eda == j++) { return string.Empty; } // 1列目：受注内部番号２
            if (eda == j++) { return string.Empty; } // 1列目：見積番号
            if (eda == j++) { return string.Empty; } // 1列目：得意先コード
            if (eda == j++) { return string.Empty; } // 1列目：得意先名１
            if (eda == j++) { return string.Empty; } // 1列目：得意先名１－下段
            if (eda == j++) { return string.Empty; } // 1列目：得意先名２
            if (eda == j++) { return string.Empty; } // 1列目：得意先郵便番号
            if (eda == j++) { return string.Empty; } // 1列目：得意先住所１
            if (eda == j++) { return string.Empty; } // 1列目：得意先住所２
            if (eda == j++) { return string.Empty; } // 1列目：得意先電話番号
            if (eda == j++) { return string.Empty; } // 1列目：得意先ＦＡＸ
            if (eda == j++) { return string.Empty; } // 1列目：得意先担当者名
            if (eda == j++) { return string.Empty; } // 1列目：得意先敬称
            if (eda == j++) { return string.Empty; } // 1列目：部門コード
            if (eda == j++) { return string.Empty; } // 1列目：部門名
            if (eda == j++) { return string.Empty; } // 1列目：担当者コード
            if (eda == j++) { return string.Empty; } // 1列目：担当者名
            if (eda == j++) { return string.Empty; } // 1列目：摘要
            if (eda == j++) { return string.Empty; } // 1列目：直送先コード
            if (eda == j++) { return string.Empty; } // 1列目：直送先名１
            if (eda == j++) { return string.Empty; } // 1列目：直送先名１－下段
            if (eda == j++) { return string.Empty; } // 1列目：直送先名２
            if (eda == j++) { return string.Empty; } // 1列目：直送先郵便番号
            if (eda == j++) { return string.Empty; } // 1列目：直送先住所１
            if (eda == j++) { return string.Empty; } // 1列目：直送先住所２
            if (eda == j++) { return string.Empty; } // 1列目：直送先電話番号
            if (eda == j++) { return string.Empty; } // 1列目：直送先ＦＡＸ
            if (eda == j++) { return string.Empty; } // 1列目：直送先担当者名
            if (eda == j++) { return string.Empty; } // 1列目：直送先敬称
            // 2列目
            if (eda == j++) { return string.Empty; } // 2列目：取引先コード
            if (eda == j++) { return string.Empty; } // 2列目：伝票名
            if (eda == j++) { return string.Empty; } // 2列目：受注番号２
            if (eda == j++) { return string.Empty; } // 2列目：案件コード
            if (eda == j++) { return string.Empty; } // 2列目：案件名
            if (eda == j++) { return string.Empty; } // 2列目：得意先企業コード１
            if (eda == j++) { return string.Empty; } // 2列目：得意先企業コード２
            if (eda == j++) { return string.Empty; } // 2列目：直送先企業コード１
            if (eda == j++) { return string.Empty; } // 2列目：直送先企業コード２
            if (eda == j++) { return string.Empty; } // 2列目：得意先法人番号
            if (eda == j++) { return string.Empty; } // 2列目：直送先法人番号
            if (eda == j++) { return string.Empty; } // 2列目：有効期限（税率）
            #endregion

            #region ディテール要素
            // j restarts at zero for detail slots 100–147. They all use the Default row type,
            // which RowTypes marks as the default.
            j = 0;
            // 1列目
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品コード
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段(1)-商品名
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段(2)-商品名（下段）
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段(1)-型式
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段(2)-型式（下段）
            if (eda == (100 + j++)) { return "Default"; } // 1列目：色
            if (eda == (100 + j++)) { return "Default"; } // 1列目：サイズ
            if (eda == (100 + j++)) { return "Default"; } // 1列目：数量
            if (eda == (100 + j++)) { return "Default"; } // 1列目：入り数・ケース数
            if (eda == (100 + j++)) { return "Default"; } // 1列目：希望納期１
            if (eda == (100 + j++)) { return "Default"; } // 1列目：単位
            if (eda == (100 + j++)) { return "Default"; } // 1列目：得意先単価
            if (eda == (100 + j++)) { return "Default"; } // 1列目：得意先金額
            if (eda == (100 + j++)) { return "Default"; } // 1列目：売上単価
            if (eda == (100 + j++)) { return "Default"; } // 1列目：売上金額
            if (eda == (100 + j++)) { return "Default"; } // 1列目：標準価格
            if (eda == (100 + j++)) { return "Default"; } // 1列目：標準金額
            if (eda == (100 + j++)) { return "Default"; } // 1列目：粗利率
            if (eda == (100 + j++)) { return "Default"; } // 1列目：備考
            if (eda == (100 + j++)) { return "Default"; } // 1列目：伝票課税／非課税
            if (eda == (100 + j++)) { return "Default"; } // 1列目：伝票税込／税抜
            if (eda == (100 + j++)) { return "Default"; } // 1列目：伝票課税／非課税
            if (eda == (100 + j++)) { return "Default"; } // 1列目：伝票税込／税抜
            if (eda == (100 + j++)) { return "Default"; } // 1列目：倉庫コード
            if (eda == (100 + j++)) { return "Default"; } // 1列目：倉庫名
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品分類１
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品分類２
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品分類３
            if (eda == (100 + j++)) { return "Default"; } // 1列目：売上分類１
            if (eda == (100 + j++)) { return "Default"; } // 1列目：売上分類２
            if (eda == (100 + j++)) { return "Default"; } // 1列目：売上分類３
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品コード２
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品コード３
            if (eda == (100 + j++)) { return "Default"; } // 1列目：原価単価
            if (eda == (100 + j++)) { return "Default"; } // 1列目：原価金額
            if (eda == (100 + j++)) { return "Default"; } // 1列目：粗利
            if (eda == (100 + j++)) { return "Default"; } // 1列目：希望納期2
            if (eda == (100 + j++)) { return "Default"; } // 1列目：得意先税率
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段２行目(1)-商品名２
            if (eda == (100 + j++)) { return "Default"; } // 1列目：商品名２段２行目(2)-商品名２（下段）
            if (eda == (100 + j++)) { return "Default"; } // 1列目：単位区分
            if (eda == (100 + j++)) { return "Default"; } // 1列目：単区数量
            if (eda == (100 + j++)) { return "Default"; } // 1列目：単区単位２
            if (eda == (100 + j++)) { return "Default"; } // 1列目：単位区分呼び名（説明）
            if (eda == (100 + j++)) { return "Default"; } // 1列目：ロットNo
            if (eda == (100 + j++)) { return "Default"; } // 1列目：ロット有効期限
            if (eda == (100 + j++)) { return "Default"; } // 1列目：原価単価区分課税／非課税
            if (eda == (100 + j++)) { return "Default"; } // 1列目：原価消費税率

            // Total slots 200–219 map to the empty row type, like the header slots. Any other
            // folded value, such as 52 or 150, reaches the exception below.
            j = 0;
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計箱数
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計数量
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計受注金額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計税抜額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：税込受注総合計
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計消費税額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計売上金額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計標準金額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計粗利
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計商品分類１
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計商品分類２
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計商品分類３
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計売上分類１
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計売上分類２
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計売上分類３
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計原価金額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計粗利率
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計単区単位１数量
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計税抜額
            if (eda == (200 + j++)) { return string.Empty; } // 1列目：総合計消費税額
            #endregion

            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// 印刷要素名を取得します。
        /// </summary>
        /// <param name="eda">枝番号。</param>
        /// <returns>
        /// 印刷要素名。
        /// </returns>
        protected override string GetPrintItemName(int eda)
        {
            // The index is taken from the raw eda before the offset is removed, so it can still
            // depend on the block. Names that carry it get an underscore and the index appended,
            // such as CustomerName1_ followed by the index. Unsuffixed names are the same in every
            // block.
            int index = GetItemIndex(eda);
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            #region 1列目

            int j = 0;
            if (eda == j++) { return "TodayDate1"; } // 1列目：本日日付１
            if (eda == j++) { return "TodayDate2"; } // 1列目：本日日付２
            if (eda == j++) { return "TodayDate3"; } // 1列目：本日日付３
            if (eda == j++) { return "OrderDate1"; } // 1列目：納品日１
            if (eda == j++) { return "OrderDate2"; } // 1列目：納品日２
            if (eda == j++) { return "OrderDate3"; } // 1列目：納品日３
            if (eda == j++) { return "AppointedDate1"; } // 1列目：指定納期１
            if (eda == j++) { return "AppointedDate2"; } // 1列目：指定納期２
            if (eda == j++) { return "AppointedDate3"; } // 1列目：指定納期３
            if (eda == j++) { return "OrderNumber1"; } // 1列目：受注番号１
            if (eda == j++) { return "OrderNumber2"; } // 1列目：受注番号２
            if (eda == j++) { return "OrderNumberInner"; } // 1列目：受注番号２
            if (eda == j++) { return "EstimateNumber"; } // 1列目：見積番号
            if (eda == j++) { return "CustomerCode"; } // 1列目：得意先コード
            if (eda == j++) { return string.Format("{0}_{1}", "CustomerName1", index); } // 1列目：得意先名１
            if (eda == j++) { return string.Format("{0}_{1}", "CustomerName1Bottom", index); } // 1列目：得意先名１－下段
            if (eda == j++) { return string.Format("{0}_{1}", "CustomerName2", index); } // 1列目：得意先名２
            if (eda == j++) { return "CustomerZipCode"; } // 1列目：得意先郵便番号
            if (eda == j++) { return "CustomerAddress1"; } // 1列目：得意先住所１
            if (eda == j++) { return "CustomerAddress2"; } // 1列目：得意先住所２
            if (eda == j++) { return "CustomerTEL"; } // 1列目：得意先電話番号
            if (eda == j++) { return "CustomerFAX"; } // 1列目：得意先ＦＡＸ
            if (eda == j++) { return string.Format("{0}_{1}", "CustomerChargeName", index); } // 1列目：得意先担当者名
            if (eda == j++) { return string.Format("{0}_{1}", "HonorificTitle", index); } // 1列目：得意先敬称
            if (eda == j++) { return "SectionCode"; } // 1列目：部門コード
            if (eda == j++) { return "SectionName"; } // 1列目：部門名
            if (eda == j++) { return "ChargeCode"; } // 1列目：担当者コード
            if (eda == j++) { return "ChargeName"; } // 1列目：担当者名
            if (eda == j++) { return "Summary"; } // 1列目：摘要
            if (eda == j++) { return "DirectCode"; } // 1列目：直送先コード
            if (eda == j++) { return string.Format("{0}_{1}", "DirectName1", index); } // 1列目：直送先名１
            if (eda == j++) { return string.Format("{0}_{1}", "DirectName1Bottom", index); } // 1列目：直送先名１－下段
            if (eda == j++) { return string.Format("{0}_{1}", "DirectName2", index); } // 1列目：直送先名２
            if (eda == j++) { return "DirectZipCode"; } // 1列目：直送先郵便番号
            if (eda == j++) { return "DirectAddress1"; } // 1列目：直送先住所１
            if (eda == j++) { return "DirectAddress2"; } // 1列目：直送先住所２
            if (eda == j++) { return "DirectTEL"; } // 1列目：直送先電話番号
            if (eda == j++) { return "DirectFAX"; } // 1列目：直送先ＦＡＸ
            if (eda == j++) { return string.Format("{0}_{1}", "DirectChargeName", index); } // 1列目：直送先担当者名
            if (eda == j++) { return string.Format("{0}_{1}", "DirectHonorificTitle", index); } // 1列目：直送先敬称

            #endregion 1列目

            #region 2列目

            // j is not reset here, so these twelve names continue at slots 40–51. The last one,
            // ZeiUchiwake plus the index, is the name LoadItemLayout diverts into the global
            // items.
            if (eda == j++) { return "BusinessPartnerCode"; } // 1列目：取引先コード
            if (eda == j++) { return "TitleSlip"; } // 1列目：伝票名
            if (eda == j++) { return "OrderNumberSub"; } // 2列目：受注番号２
            if (eda == j++) { return "ProjectCode"; } // 2列目：案件コード
            if (eda == j++) { return "ProjectName"; } // 2列目：案件名
            if (eda == j++) { return "TokuisakiKigyoCode1"; } // 2列目：得意先企業コード１
            if (eda == j++) { return "TokuisakiKigyoCode2"; } // 2列目：得意先企業コード２
            if (eda == j++) { return "ChokusosakiKigyoCode1"; } // 2列目：直送先企業コード１
            if (eda == j++) { return "ChokusosakiKigyoCode2"; } // 2列目：直送先企業コード２
            if (eda == j++) { return "TokuisakiHojinBango"; } // 2列目：得意先法人番号
            if (eda == j++) { return "ChokusosakiHojinBango"; } // 2列目：直送先法人番号
            if (eda == j++) { return string.Format("{0}_{1}", "ZeiUchiwake", index); } // 2列目：有効期限（税率）

            #endregion 2列目

            #region ディテール要素

            // Detail names for slots 100–147. OrderMoney at 112 and ProductName_ at 101 are the
            // names GetDetailItems pairs for tax-rate captions. The four product-name variants at
            // 101, 102, 138 and 139 get ZeiUchiwake clones.
            j = 0;
            
                // 1行目
                if (eda == (100 + j++)) { return "ProductCode"; }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ProductName", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ProductNameBottom", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ModelNumber", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ModelNumberBottom", index); }
                if (eda == (100 + j++)) { return "Color"; }
                if (eda == (100 + j++)) { return "Size"; }
                if (eda == (100 + j++)) { return "Count"; }
                if (eda == (100 + j++)) { return "Boxes"; }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "Amount", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "Unit", index); }
                if (eda == (100 + j++)) { return "UnitPrice"; }
                if (eda == (100 + j++)) { return "OrderMoney"; }
                if (eda == (100 + j++)) { return "SalesUnitPrice"; }
                if (eda == (100 + j++)) { return "SalesPriceMoney"; }
                if (eda == (100 + j++)) { return "StandardPrice"; }
                if (eda == (100 + j++)) { return "StandardMoney"; }
                if (eda == (100 + j++)) { return "GrossMargin"; }
                if (eda == (100 + j++)) { return "Remarks"; }
                if (eda == (100 + j++)) { return "TaxDivision"; }
                if (eda == (100 + j++)) { return "TaxIncludedDivision"; }
                if (eda == (100 + j++)) { return "TaxOutDetails"; }
                if (eda == (100 + j++)) { return "TaxInDetails"; }
                if (eda == (100 + j++)) { return "WarehouseCode"; }
                if (eda == (100 + j++)) { return "WarehouseName"; }
                if (eda == (100 + j++)) { return "ProductItem1"; }
                if (eda == (100 + j++)) { return "ProductItem2"; }
                if (eda == (100 + j++)) { return "ProductItem3"; }
                if (eda == (100 + j++)) { return "SalesItem1"; }
                if (eda == (100 + j++)) { return "SalesItem2"; }
                if (eda == (100 + j++)) { return "SalesItem3"; }
                if (eda == (100 + j++)) { return "ProductCode2"; }
                if (eda == (100 + j++)) { return "ProductCode3"; }
                if (eda == (100 + j++)) { return "OriginalUnitPrice"; }
                if (eda == (100 + j++)) { return "CostPriceMoney"; }
                if (eda == (100 + j++)) { return "ProfitRate"; }
                if (eda == (100 + j++)) { return "AppointedDate"; }
                if (eda == (100 + j++)) { return "Zeiritsu"; }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ProductName2", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "ProductName2Bottom", index); }
                if (eda == (100 + j++)) { return "TaniKubun"; }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "TaniKubun1Amount", index); }
                if (eda == (100 + j++)) { return string.Format("{0}_{1}", "TaniKubun1Unit", index); }
                if (eda == (100 + j++)) { return "TaniComment"; }
                if (eda == (100 + j++)) { return "LotNo"; }
                if (eda == (100 + j++)) { return "LotYukoKigen"; }
                if (eda == (100 + j++)) { return "CostTaxIncludedDivision"; }
                if (eda == (100 + j++)) { return "CostZeiritsu"; }

                // 総計要素
                j = 0;
                // Every total name carries the index suffix, so totals from different blocks have
                // different names wherever their indexes differ.
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "BoxesTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "AmountTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "OrderTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaxOutTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaxIncludedOrderTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaxInTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "SalesPriceMoneyTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "StandardMoneyTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "GrossMarginTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "ProductItem1Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "ProductItem2Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "ProductItem3Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "SalesItem1Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "SalesItem2Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "SalesItem3Total", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "CostPriceTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "ProfitRateTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaniKubun1AmountTotal", index); }

                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaxExcludedOrderTotal", index); }
                if (eda == (200 + j++)) { return string.Format("{0}_{1}", "TaxTotal", index); }

            #endregion ディテール要素

            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// 要素のデータ型を取得します。
        /// </summary>
        /// <param name="eda">枝番号。</param>
        /// <returns>
        /// 文字列配置。
        /// </returns>
        protected override DataType GetDataType(int eda)
        {
            // Uses the same folding as GetRowType. The slot order here must stay in step with
            // GetPrintItemName, so that a name and its data type refer to the same slot.
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            #region  ヘッダ要素

            #region 1列目

            int j = 0;
            if (eda == j++) { return DataType.DateTime; } // 1列目：本日日付１
            if (eda == j++) { return DataType.DateTime; } // 1列目：本日日付２
            if (eda == j++) { return DataType.DateTime; } // 1列目：本日日付３
            if (eda == j++) { return DataType.DateTime; } // 1列目：納品日１
            if (eda == j++) { return DataType.DateTime; } // 1列目：納品日２
            if (eda == j++) { return DataType.DateTime; } // 1列目：納品日３
            if (eda == j++) { return DataType.DateTime; } // 1列目：指定納期１
            if (eda == j++) { return DataType.DateTime; } // 1列目：指定納期２
            if (eda == j++) { return DataType.DateTime; } // 1列目：指定納期３
            // Slots 9–12 hold numbers and are typed Int; slots 0–8 before them are DateTime.
            if (eda == j++) { return DataType.Int; } // 1列目：受注番号１
            if (eda == j++) { return DataType.Int; } // 1列目：受注番号２
            if (eda == j++) { return DataType.Int; } // 1列目：受注内部番号２
            if (eda == j++) { return DataType.Int; } // 1列目：見積番号
            if (eda == j++) { return DataType.String; } // 1列目：得意先コード
            if (eda == j++) { return DataType.String; } // 1列目：得意先名１
            if (eda == j++) { return DataType.String; } // 1列目：得意先名１－下段
            if (eda == j++) { return DataType.String; } // 1列目：得意先名２
            if (eda == j++) { return DataType.String; } // 1列目：得意先郵便番号
            if (eda == j++) { return DataType.String; } // 1列目：得意先住所１
            if (eda == j++) { return DataType.String; } // 1列目：得意先住所２
            if (eda == j++) { return DataType.String; } // 1列目：得意先電話番号
            if (eda == j++) { return DataType.String; } // 1列目：得意先ＦＡＸ
            if (eda == j++) { return DataType.String; } // 1列目：得意先担当者名
            if (eda == j++) { return DataType.String; } // 1列目：得意先敬称
            if (eda == j++) { return DataType.String; } // 1列目：部門コード
            if (eda == j++) { return DataType.String; } // 1列目：部門名
            if (eda == j++) { return DataType.String; } // 1列目：担当者コード
            if (eda == j++) { return DataType.String; } // 1列目：担当者名
            if (eda == j++) { return DataType.String; } // 1列目：摘要
            if (eda == j++) { return DataType.String; } // 1列目：直送先コード
            if (eda == j++) { return DataType.String; } // 1列目：直送先名１
            if (eda == j++) { return DataType.String; } // 1列目：直送先名１－下段
            if (eda == j++) { return DataType.String; } // 1列目：直送先名２
            if (eda == j++) { return DataType.String; } // 1列目：直送先郵便番号
            if (eda == j++) { return DataType.String; } // 1列目：直送先住所１
            if (eda == j++) { return DataType.String; } // 1列目：直送先住所２
            if (eda == j++) { return DataType.String; } // 1列目：直送先電話番号
            if (eda == j++) { return DataType.String; } // 1列目：直送先ＦＡＸ
            if (eda == j++) { return DataType.String; } // 1列目：直送先担当者名
            if (eda == j++) { return DataType.String; } // 1列目：直送先敬称

            #endregion 1列目

            #region 2列目

            // j carries on from 40, as in the other lookups. Slot 42 is the only Int in this
            // column.
            if (eda == j++) { return DataType.String; } // 1列目：取引先コード
            if (eda == j++) { return DataType.String; } // 1列目：伝票名
            if (eda == j++) { return DataType.Int; } // 2列目：受注番号２
            if (eda == j++) { return DataType.String; } // 2列目：案件コード
            if (eda == j++) { return DataType.String; } // 2列目：案件名
            if (eda == j++) { return DataType.String; } // 2列目：得意先企業コード１
            if (eda == j++) { return DataType.String; } // 2列目：得意先企業コード２
            if (eda == j++) { return DataType.String; } // 2列目：直送先企業コード１
            if (eda == j++) { return DataType.String; } // 2列目：直送先企業コード２
            if (eda == j++) { return DataType.String; } // 2列目：得意先法人番号
            if (eda == j++) { return DataType.String; } // 2列目：直送先法人番号
            if (eda == j++) { return DataType.String; } // 2列目：有効期限（税率）

            #endregion 2列目

            #endregion  ヘッダ要素

            #region ディテール要素

            // Detail slots 100–147: quantities and rates are Int, prices, amounts and
            // classification values are Money, the two date slots 136 and 145 are DateTime, and
            // the rest are String.
            j = 0;
                // 1行目
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：商品コード
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：商品名
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：商品名（下段）
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：型式
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：型式（下段）
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：色
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：サイズ
                if (eda == (100 + j++)) { return DataType.Int; } // 1行目：数量
                if (eda == (100 + j++)) { return DataType.Int; } // 1行目：箱数
                if (eda == (100 + j++)) { return DataType.Int; } // 1行目：単位数
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：単位
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：単価
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：金額
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：売上単価
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：売上金額
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：標準価格
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：標準金額
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：粗利率
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：備考
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：伝票課税／非課税
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：伝票税込／税抜
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：伝票外税額
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：伝票内税額
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：倉庫コード
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：倉庫名
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：商品分類１
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：商品分類２
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：商品分類３
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：売上分類１
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：売上分類２
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：売上分類３
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：商品コード２
                if (eda == (100 + j++)) { return DataType.String; } // 1行目：商品コード３
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：原価単価
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：原価金額
                if (eda == (100 + j++)) { return DataType.Money; } // 1行目：粗利
                if (eda == (100 + j++)) { return DataType.DateTime; } // 1行目：指定納期
                if (eda == (100 + j++)) { return DataType.Int; } // 1行目：得意先税率
                // 2行目
                if (eda == (100 + j++)) { return DataType.String; } // 2行目：商品名２
                if (eda == (100 + j++)) { return DataType.String; } // 2行目：商品名２（下段）
                if (eda == (100 + j++)) { return DataType.String; } // 2行目：単位区分
                if (eda == (100 + j++)) { return DataType.Int; } // 2行目：単位区分数量
                if (eda == (100 + j++)) { return DataType.String; } //2行目：単区単位２
                if (eda == (100 + j++)) { return DataType.String; } //2行目：単位区分説明
                if (eda == (100 + j++)) { return DataType.String; } //2行目：ロットNo
                if (eda == (100 + j++)) { return DataType.DateTime; } //2行目：ロット有効期限
                if (eda == (100 + j++)) { return DataType.String; } //2行目：原価単価の課税、非課税
                if (eda == (100 + j++)) { return DataType.Int; } //2行目：原価単価の消費税率


                // Total slots line up with the total list in GetPrintItemName. For example, 200
                // BoxesTotal, 201 AmountTotal and 217 TaniKubun1AmountTotal are Int, and every
                // other total slot is Money.
                j = 0;
                if (eda == (200 + j++)) { return DataType.Int; }
                if (eda == (200 + j++)) { return DataType.Int; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Int; }
                if (eda == (200 + j++)) { return DataType.Money; }
                if (eda == (200 + j++)) { return DataType.Money; }

            #endregion ディテール要素

            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// 文字列配置を取得します。
        /// </summary>
        /// <param name="eda">枝番号。</param>
        /// <returns>
        /// 文字列配置。
        /// </returns>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            // Folds the offset, then right-aligns the listed numeric slots and every total slot
            // from 200 to 219. Any other slot, including one no lookup knows, is left-aligned
            // rather than raising an exception.
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            switch (eda)
            {
                // ヘッダ要素
                case 9: // 1列目：受注番号１
                case 10: // 1列目：受注番号２
                case 12: // 1列目：見積番号
                    
                // ディテール要素
                case 107: // 1列目：数量
                case 108: // 1列目：箱数
                case 109: // 1列目：単位数

                case 111: // 1列目：単価
                case 112: // 1列目：金額
                case 113: // 1列目：売上単価
                case 114: // 1列目：売上金額
                case 115: // 1列目：標準価格
                case 116: // 1列目：標準金額
                case 117: // 1列目：粗利率
                case 121: // 1列目：伝票外税額
                case 122: // 1列目：伝票内税額

                case 125: // 1列目：商品分類１
                case 126: // 1列目：商品分類２
                case 127: // 1列目：商品分類３
                case 128: // 1列目：売上分類１
                case 129: // 1列目：売上分類２
                case 130: // 1列目：売上分類３

                case 133: // 1列目：原価単価
                case 134: // 1列目：原価金額
                case 135: // 1列目：粗利
                case 137: // 1列目：得意先税率

                // In GetPrintItemName's detail list, 141 is TaniKubun1Amount and 147 is
                // CostZeiritsu.
                case 141: // 2列目：数量
                case 147: // 2列目：原価単価の消費税率

                // 総計要素
                case 200:
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                case 207:
                case 208:
                case 209:
                case 210:
                case 211:
                case 212:
                case 213:
                case 214:
                case 215:
                case 216:
                case 217:
                case 218:
                case 219:
                    return TormetoStringAlignment.Right;
            }

            return TormetoStringAlignment.Left;
        }

        #region IsTwoStepItemTop

        /// <summary>
        /// 商品名要素の有無を取得します。
        /// </summary>
        /// <param name="eda">枝番号。</param>
        /// <returns>
        /// 商品名要素の場合 true 。それ以外の場合 false 。
        /// </returns>
        protected override bool IsTwoStepItemTop(int eda)
        {
            // Marks the upper half of each two-line pair: 14/15 customer name, 30/31 direct name,
            // 101/102 product name, 103/104 model number and 138/139 second product name. Every
            // other slot is decided by the base class.
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            switch (eda)
            {
                case 14:  // 1列目：得意先名１
                case 30:  // 1列目：直送先名１
                case 101: // 1列目：商品名
                case 103: // 1列目：型式
                case 138: // 2列目：商品名２
                    return true;
            }

            return base.IsTwoStepItemTop(eda);
        }

        #endregion IsTwoStepItemTop

        #region IsAutoLayoutItem

        /// <summary>
        /// 商品名要素の有無を取得します。
        /// </summary>
        /// <param name="eda">枝番号。</param>
        /// <returns>
        /// 商品名要素の場合 true 。それ以外の場合 false 。
        /// </returns>
        protected override bool IsAutoLayoutItem(int eda)
        {
            // Answers true for the customer and direct names (both halves and the second name
            // line), their contact-person names, and the three product-name top halves. The bottom
            // halves of the product and model names are not listed and go to the base class.
            if (1000 <= eda) { eda -= 1000; }
            else if (700 <= eda) { eda -= 700; }
            else if (400 <= eda) { eda -= 400; }

            switch (eda)
            {
                case 14:  // 1列目：得意先名１
                case 15:  // 1列目：得意先名１－下段
                case 16:  // 1列目：得意先名２
                case 22:  // 1列目：得意先担当者名

                case 30:  // 1列目：直送先名１
                case 31:  // 1列目：直送先名１－下段
                case 32:  // 1列目：直送先名２
                case 38:  // 1列目：直送先担当者名

                case 101: // 1列目：商品名
                case 103: // 1列目：型式
                case 138: // 2列目：商品名２
                    return true;
            }

            return base.IsAutoLayoutItem(eda);
        }

        #endregion IsAutoLayoutItem

        #region GetHeaderItems

        /// <summary>
        /// ヘッダ情報を取得します。
        /// </summary>
        /// <returns>
        /// ヘッダ要素のコレクション。
        /// </returns>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            // Uses the item-setting records in the four header blocks. ZeiUchiwake_ records come
            // back null from LoadItemLayout and are skipped here, since they are already in the
            // global list.
            OutputItemList headerItems = new OutputItemList();

            foreach (BERAY ray in this.GetRaysFlid(FWLayoutBase.FlidDataType.ItemSetting).Where(ray => this.HeaderItemRange.Contains((int)ray.ray_eda)))
            {
                OutputItem item = this.LoadItemLayout(ray);
                if (item != null)
                {
                    // The TitleSlip item (slot 41) is not added itself. The items CreateTitleItems
                    // builds from it and the record's eda are added in its place.
                    if (item.Name == "TitleSlip")
                    {
                        // タイトル文字要素は単価／金額の分離と左端空白をします。
                        headerItems.AddRange(this.CreateTitleItems(item, ray.ray_eda));
                    }
                    else
                    {
                        headerItems.Add(item);
                    }
                }
            }

            return headerItems;
        }

        #endregion GetHeaderItems

        /// <summary>
        /// 行タイプ要素を取得します。
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                // A new list is built on each read. All three row types share DefaultRowHeight,
                // and their names match the strings given to items: Default from GetRowType,
                // Zeiritsu for totals and captions, and ZeiUchiwake for the product-name clones.
                var rowTypes = new List<RowType>();

                float height = this.DefaultRowHeight;
                rowTypes.Add(new RowType("Default", height, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                rowTypes.Add(new RowType("Zeiritsu", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                rowTypes.Add(new RowType("ZeiUchiwake", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                return rowTypes;
            }
        }

        #endregion Methods
    }
}

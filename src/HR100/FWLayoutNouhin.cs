/*
 * Builds the print layout for the HR100 delivery slip from layout records whose ray_eda ids fall
 * into a header block (0–91), a detail block (100–147) and a total block (200–219), each repeated
 * at offsets 400, 700 and 1000. The per-id overrides strip that offset and map the remainder to an
 * item name, data type, alignment, row type and layout flags. GlobalItems and BodyItems build
 * their lists lazily on first access and cache them. Global items collect header, total, fixed and
 * object items. Body items collect detail items shifted up by HeaderHeight, together with
 * generated tax-rate totals, captions and ZeiUchiwake copies. LoadItemLayout diverts any item
 * whose name starts with ZeiUchiwake_ into GlobalItems, so the global build relies on m_Globals
 * being assigned before its loaders run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.HR100
{
    /// <summary>
    ///  納品書レイアウト用ラッパークラスです。
    /// </summary>
    public class FWLayoutNouhin : FWLayoutBase
    {
        /// <summary>
        /// 検証明細アイテムのリストです。
        /// </summary>
        private List<OutputItem> m_BodyItems;

        /// <summary>
        /// 検証ヘダフタアイテムのリストです。
        /// </summary>
        private List<OutputItem> m_Globals;

        #region プロパティ

        /// <summary>
        /// 帳票オプションタイプです。
        /// </summary>
        protected override FormatType ModuleType
        {
            get
            {
                // HR100 is the format key this layout reports to the base class.
                return FormatType.HR100;
            }
        }

        /// <summary>
        /// 納品書ヘッダアイテムの定義値の範囲です。
        /// </summary>
        private IEnumerable<int> HeaderItemRange
        {
            get
            {
                // Each block is 92 ids long, so header ids are 0–91, 400–491, 700–791 and
                // 1000–1091; the sequence is rebuilt on every access, which includes once per
                // record tested in the Where filter of GetHeaderItems.
                int length = 92;
                return Enumerable.Range(0, length)
                    .Union(Enumerable.Range(400, length))
                    .Union(Enumerable.Range(700, length))
                    .Union(Enumerable.Range(1000, length));
            }
        }

        /// <summary>
        /// 納品書明細アイテムの定義値の範囲です。
        /// </summary>
        private IEnumerable<int> DetailItemRange
        {
            get
            {
                // 48 ids per block: 100–147, 500–547, 800–847 and 1100–1147, matching the detail
                // cases 100–147 of GetPrintItemName once the offset is removed.
                int length = 48;
                return Enumerable.Range(100, length)
                    .Union(Enumerable.Range(500, length))
                    .Union(Enumerable.Range(800, length))
                    .Union(Enumerable.Range(1100, length));
            }
        }

        /// <summary>
        /// 納品書合計アイテムの定義値の範囲です。
        /// </summary>
        private IEnumerable<int> TotalItemRange
        {
            get
            {
                // 20 ids per block: 200–219, 600–619, 900–919 and 1200–1219, matching the total
                // cases of GetPrintItemName once the offset is removed.
                int length = 20;
                return Enumerable.Range(200, length)
                    .Union(Enumerable.Range(600, length))
                    .Union(Enumerable.Range(900, length))
                    .Union(Enumerable.Range(1200, length));
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="layout">レイアウトの行情報。</param>
        /// <param name="beSysInfo">会社SYSINFO。</param>
        /// <param name="colorMode">印刷モード。</param>
        public FWLayoutNouhin(
            List<BERAY> layout,
            BESysInfo beSysInfo,
            bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        #region 文字列フォーマット

        /// <summary>
        /// 指定された条件の場合の文字列フォーマットを取得します。
        /// </summary>
        /// <param name="item">出力アイテム。</param>
        /// <param name="condition1">挿入条件。</param>
        /// <returns>文字列フォーマット。</returns>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            // TEL/FAX
            if (item.Name == "CustomerTEL"
                || item.Name == "DirectTEL"
                || item.Name == "RequestTEL"
                || item.Name == "KessaikaisyaTEL")
            {
                // Phone items get the TEL: prefix only when condition1 is 1; any other condition
                // drops through to the base format at the end.
                if (condition1 == 1)
                    return "TEL:{0}";
            }
            else if (item.Name == "CustomerFAX"
                || item.Name == "DirectFAX"
                || item.Name == "RequestFAX"
                || item.Name == "KessaikaisyaFAX")
            {
                // Same rule for fax numbers, with a FAX: prefix when condition1 is 1.
                if (condition1 == 1)
                    return "FAX:{0}";
            }
            else  if (item.Name == "JigyosyaBango")
            {
                // The registration number is labelled only for condition1 1; other values use the
                // base format.
                if (condition1 == 1)
                    return "登録番号：{0}";
            }
            else if (item.Name == "SectionCode" ||
                    item.Name == "ChargeCode" ||
                    item.Name == "WarehouseCode" ||
                    item.Name == "ProductCode" ||
                    item.Name == "LotNo")
            {            
                // Condition 0 gives an empty format and 1 to 3 wrap the value in round, square or
                // angle brackets, e.g. condition 2 on ProductCode gives [{0}]. Values outside 0–3
                // leave the switch and reach the base call.
                switch (condition1)
                {
                    case 0:
                        return String.Empty;
                    case 1:
                        return "({0})";
                    case 2:
                        return "[{0}]";
                    case 3:
                        return "<{0}>";     
                }
            }

            // Every other name, and every condition not matched in the branches above, is resolved
            // by the base class.
            return base.GetStringFormat(item, condition1);
        }

        #endregion

        #region レイアウト

        /// <summary>
        /// レイアウトアイテムを取得します。
        /// </summary>
        /// <param name="ray">帳票レイアウトレコード。</param>
        /// <returns>OutputItem。対象外の場合はnull。</returns>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            // The base loader decides whether the record yields an item at all; a null is passed
            // on so callers skip the record.
            OutputItem item = base.LoadItemLayout(ray);
            if (item == null)
                return null;

            // 税別内訳
            if (item.Name.StartsWith("ZeiUchiwake_"))
            {
                // A tax breakdown item is not placed as an ordinary item. Instead, a clone is
                // stretched to ray_intg5 times its height and appended to GlobalItems. For
                // example, Height 12 with ray_intg5 3 becomes 36.
                OutputItem cloneItem = item.Clone() as OutputItem;
                int revisionValue = ray.ray_intg5;
                float itemHeight = float.Parse(cloneItem.Height);
                cloneItem.Height = (itemHeight * revisionValue).ToString();
                // This goes through the GlobalItems getter; when reached while that getter is
                // building, m_Globals is already assigned, so the clone lands in the list being
                // built, ahead of the header items, instead of starting a second build.
                this.GlobalItems.Add(cloneItem);
                // Returning null keeps the record out of the caller's own list, so the stretched
                // clone in the global area is its only copy.
                return null;
            }

            return item;
        }
        /// <summary>
        /// Topの値を調整したレイアウトアイテムを取得します。
        /// </summary>
        /// <param name="ray">帳票レイアウトレコード。</param>
        /// <returns>OutputItem。対象外の場合はnull。</returns>
        private OutputItem LoadBodyItemLayout(BERAY ray)
        {
            // Goes through the overridden LoadItemLayout, so null filtering and the ZeiUchiwake
            // diversion apply to detail records as well.
            OutputItem item = LoadItemLayout(ray);
            if (item == null)
                return null;

            // The body area starts below the header, so HeaderHeight is subtracted from the
            // record's Top; e.g. Top 150 with HeaderHeight 100 becomes 50.
            float top = float.Parse(item.Top) - this.HeaderHeight;
            item.Top = top.ToString();
            return item;
        }

        /// <summary>
        /// ボディアイテムのリストです。
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                // The list is built once on first access and then returned unchanged; m_BodyItems
                // is private and nothing here clears it, so the detail layout is fixed for the
                // life of this instance.
                if (m_BodyItems == null)
                {
                    m_BodyItems = new List<OutputItem>();
                    m_BodyItems.AddRange(this.GetDetailItems());
                }
                return m_BodyItems;
            }
        }

        /// <summary>
        /// 明細アイテム群を取得します。
        /// </summary>
        /// <returns>明細アイテム群。</returns>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            // Items are collected in record order, each generated companion (tax-rate total,
            // ZeiUchiwake copy) right after its source item, with captions appended after the
            // loop.
            var dMLayout = new OutputItemList();

            // 明細アイテム取得
            IEnumerable<BERAY> beLayout = this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => this.DetailItemRange.Contains(ray.ray_eda));

            // 転記値捕捉バッファ
            var buffAmountMoney = new Dictionary<int, OutputItem>();
            // Both buffers are keyed by the record's item index; a SalesMoney item and a
            // ProductName_ item with the same index form one pair for caption creation, and
            // Dictionary.Add throws if two records of the same kind share an index.
            var buffProductName = new Dictionary<int, OutputItem>();

            foreach (BERAY ray in beLayout)
            {
                OutputItem item = this.LoadBodyItemLayout(ray);
                if (item == null)
                    continue;

                // The loaded item is added before any companions so they follow it in the list.
                dMLayout.Add(item);

                // 合計出力フラグ取得
                bool isPrintTotal = true;

                // 値取得
                int itemIndex = this.GetItemIndex(ray.ray_eda);

                // 出力フラグ取得
                if (isPrintTotal)
                {
                    // Each SalesMoney item gets a Zeiritsu row clone built from the matching
                    // caption record, and is remembered for pairing.
                    if (item.Name == "SalesMoney")
                    {
                        dMLayout.Add(this.CreateTotalItem(item, "Zeiritsu", itemIndex));
                        buffAmountMoney.Add(itemIndex, item);
                    }
                    else if (item.Name.StartsWith("ProductName_"))
                    {
                        // Only names starting with ProductName_ are buffered; ProductNameBottom_
                        // and the ProductName2 variants do not match this prefix and take no part
                        // in pairing.
                        buffProductName.Add(itemIndex, item);
                    }
                }

                // 品名のみ帳票オプション対応
                if (item.Name.StartsWith("ProductName_")
                        || item.Name.StartsWith("ProductNameBottom_")
                        || item.Name.StartsWith("ProductName2_")
                        || item.Name.StartsWith("ProductName2Bottom_"))
                {
                    // Every product name variant also gets a clone on the ZeiUchiwake row type.
                    // Its four section flags are overwritten from the bit flags in ray_intg35, so
                    // the copy's visibility per section is set independently of the original.
                    OutputItem item2 = (OutputItem)item.Clone();
                    item2.RowType = "ZeiUchiwake";
                    SectionFlag flag = (SectionFlag)ray.ray_intg35;

                    item2.Section1 = flag.HasFlag(SectionFlag.Section1);
                    item2.Section2 = flag.HasFlag(SectionFlag.Section2);
                    item2.Section3 = flag.HasFlag(SectionFlag.Section3);
                    item2.Section4 = flag.HasFlag(SectionFlag.Section4);
                    dMLayout.Add(item2);
                }

            }

            // 品名と金額のキャプション作成
            foreach (var item in buffAmountMoney)
            {
                // Captions are made only for indexes that have both a SalesMoney and a
                // ProductName_ item; an amount without a matching product name gets none.
                OutputItem productItem;
                if (buffProductName.TryGetValue(item.Key, out productItem))
                    dMLayout.AddRange(this.GetCaptionItems(productItem, item.Value, item.Key));
            }
            return dMLayout;
        }

        /// <summary>
        /// 指定したRowTypeの合計アイテムを作成して返します。
        /// </summary>
        /// <param name="parentItem">単明細から複製するアイテム。</param>
        /// <param name="rowType">RowType。</param>
        /// <param name="placeIndex">アイテムのインデックス。</param>
        /// <returns>作成済みのアイテム。対象外の場合はnull。</returns>
        private OutputItem CreateTotalItem(OutputItem parentItem, string rowType, int placeIndex)
        {
            if (parentItem == null)
                return null;

            // Only the Zeiritsu row type is handled; its caption record id is 4 plus 9 per place
            // index, so index 0 uses record 4 and index 2 uses record 22. Any other row type
            // returns null.
            int eda = 0;
            if (rowType == "Zeiritsu")
            {
                eda = 4;
            }
            else
            {
                // 不明な型の場合はnullを戻す
                return null;
            }

            eda += 9 * placeIndex;

            // 設計IODataを取得
            var careerTotal = this.GetRaysFlid(FlidDataType.Caption)
                .Where(ray => ray.ray_eda == eda)
                .SingleOrDefault();
            // SingleOrDefault yields null when no caption record has that id and throws if more
            // than one does.
            if (careerTotal == null)
                return null;

            // 印刷可能
            if (careerTotal.ray_intg1 != 0)
            {
                // A nonzero ray_intg1 on the caption record suppresses the total row; only zero
                // lets it through.
                return null;
            }

            // The clone keeps the SalesMoney item's position, format and sections; only the row
            // type changes unless the digit adjustment below applies.
            OutputItem retItem = (OutputItem)parentItem.Clone();
            retItem.RowType = rowType;

            // 数量小数点調整
            if (careerTotal.ray_intg3 == 0)
            {
                // 表示桁数+1に合わせて、開始位置及びアイテム幅を調整
                StringBuilder format = new StringBuilder(retItem.Format);
                // When ray_intg3 is zero, a backslash is put in front of the format and the item
                // gains one digit. The width per digit is added to Width and subtracted from Left,
                // so the right edge stays where it was. For example, Width 80, DisplayDigits 8 and
                // Left 200 give adjust 10, Width 90, DisplayDigits 9 and Left 190.
                format.Insert(0, "\\");
                retItem.Format = format.ToString();
                float adjust = float.Parse(retItem.Width) / retItem.DisplayDigits;
                retItem.Width = OutputUtilityEx.ToSafeFloat(adjust + float.Parse(retItem.Width)).ToString();
                retItem.DisplayDigits += 1;
                retItem.Left = OutputUtilityEx.ToSafeFloat(float.Parse(retItem.Left) - adjust).ToString();
            }
            return retItem;
        }
        /// <summary>
        /// ボディキャプションアイテムを取得します。
        /// </summary>
        /// <param name="syohinItem">印刷対象商品のアイテム。</param>
        /// <param name="kingakuItem">印刷対象キャプションのアイテム。</param>
        /// <param name="index">アイテムのインデックス。</param>
        /// <returns>OutputItem。</returns>
        private IEnumerable<OutputItem> GetCaptionItems(
            OutputItem syohinItem, OutputItem kingakuItem, int index)
        {
            // Per index only the Zeiritsu caption is produced, built from the product name item
            // and the amount item.
            var beaYosiLayout = new OutputItemList();

            // 税額
            beaYosiLayout.Add(this.CreateCaptionItem(syohinItem, kingakuItem, "Zeiritsu", index));

            return beaYosiLayout;
        }
        /// <summary>
        /// 指定のRowTypeのキャプションアイテムを作成して返します。
        /// </summary>
        /// <param name="parentItem">親元の単明細。</param>
        /// <param name="kingakuItem">金額の単明細。</param>
        /// <param name="rowType">RowTypeのID。</param>
        /// <param name="index">アイテムのインデックス。</param>
        /// <returns>作成済みのキャプションアイテム。対象外の場合はnull。</returns>
        private OutputItem CreateCaptionItem(OutputItem parentItem, OutputItem kingakuItem, string rowType, int index)
        {
            if (parentItem == null)
                return null;

            int eda = 0;
            if (rowType == "Zeiritsu")
            {
                eda = 4;
            }
            else
            {
                // 不明な型ならnullを返す
                return null;
            }

            // Same record id as CreateTotalItem (4 + 9 × index). One caption record therefore
            // gates the tax-rate total through ray_intg1 and supplies this caption's text and
            // position.
            eda += index * 9;

            // 設計IODataを取得
            var careerCaption = this.GetRaysFlid(FlidDataType.Caption)
                .Where(ray => ray.ray_eda == eda)
                .SingleOrDefault();
            // SingleOrDefault behaves as in CreateTotalItem: null for no match, an exception for
            // several.
            if (careerCaption == null)
                return null;

            // 見出しレコードをキャプションに変換
            var caption = new CaptionWrapper(careerCaption);

            // 印刷不可なら
            if (!caption.IsPrint)
                return null;

            // CaptionWrapper supplies the printable flag, text and X position from the record; an
            // item is made only for a printable caption whose text is not empty.
            string captionText = caption.CaptionText;
            short captionPosition = caption.LocationX;

            // テキスト長を取得
            int textLength = StringTool.GetStringLength(captionText);

            // テキストが空なら
            if (textLength == 0)
                return null;

            // Starts from a clone of the product name item, and the font used for sizing below is
            // also created from that item; the fields set next turn the clone into a fixed-text
            // label named ZeiritsuCaption.
            OutputItem retItem = (OutputItem)parentItem.Clone();

            // RowType
            retItem.RowType = rowType;

            retItem.Name = rowType + "Caption";

            // 見出しテキスト設定、アイテム種別→ラベルに
            retItem.Type = OutputItemType.FixText;
            retItem.DataType = OutputTools.DataType.String;
            retItem.FixText = captionText;

            // Leftを再設定
            retItem.Left = (DesignUtility.ToLeft(captionPosition, DesignUnit) + RevisionValueX).ToString();
            // DisplayDigits is set to the measured text length so the width calculation below fits
            // the caption text.
            retItem.DisplayDigits = textLength;

            // sectionの設定
            retItem.Section1 = retItem.Section1 && kingakuItem.Section1;
            retItem.Section2 = retItem.Section2 && kingakuItem.Section2;
            retItem.Section3 = retItem.Section3 && kingakuItem.Section3;
            retItem.Section4 = retItem.Section4 && kingakuItem.Section4;
            if (rowType == "Zeiritsu")
            {
                // SetTaxCaptionItem gets the caption text and TitleRecordEntity.MaxTitleLength;
                // the width is computed after this call, so it uses the DisplayDigits and
                // LetterSpacing values left after it.
                this.SetTaxCaptionItem(captionText, retItem, TitleRecordEntity.MaxTitleLength);
            }


            // キャプション位置調整
            using (var font = DesignUtility.CreateFont(parentItem))
            {
                // The font exists only for measuring and is disposed by the using block; the width
                // follows from the digit count, design unit, font and letter spacing.
                retItem.Width = DesignUtility.GetItemWidth(
                    retItem.DisplayDigits, DesignUnit, font, false, retItem.LetterSpacing).ToString();
            }

            return retItem;
        }

        /// <summary>
        /// グローバルエリアアイテムのリストです。
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                // Built once per instance. m_Globals is assigned before the loaders run because
                // LoadItemLayout appends ZeiUchiwake clones through this getter, and reading it
                // during the build returns the same list instead of recursing. The resulting order
                // is those clones first, then header, total, GetFixItems and GetObjectItems
                // results.
                if (m_Globals == null)
                {
                    m_Globals = new List<OutputItem>();
                    m_Globals.AddRange(this.GetHeaderItems());
                    m_Globals.AddRange(this.GetTotalItems());
                    m_Globals.AddRange(this.GetFixItems());
                    m_Globals.AddRange(this.GetObjectItems());
                }
                return m_Globals;
            }
        }

        /// <summary>
        /// 納品書ヘッダアイテムを取得します。
        /// </summary>
        /// <returns>納品書ヘッダアイテム。</returns>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            var layout = new OutputItemList();

            // SlipTitle records are expanded by CreateTitleItems using the raw id; every other
            // loaded item is kept one for one, and ZeiUchiwake records come back null here and are
            // skipped.
            foreach (BERAY ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => this.HeaderItemRange.Contains(ray.ray_eda)))
            {
                OutputItem item = this.LoadItemLayout(ray);
                if (item == null)
                    continue;

                // 伝票見出しアイテム
                if (item.Name == "SlipTitle")
                {
                    // タイトル名中央操作、アイテム番号指定
                    layout.AddRange(this.CreateTitleItems(item, ray.ray_eda));
                }
                // その他
                else
                {
                    layout.Add(item);
                }
            }
            return layout;
        }

        /// <summary>
        /// 合計アイテムを取得します。
        /// </summary>
        /// <returns>合計アイテム。</returns>
        private IEnumerable<OutputItem> GetTotalItems()
        {
            var layout = new OutputItemList();

            foreach (BERAY ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => this.TotalItemRange.Contains(ray.ray_eda)))
            {
                // Total items keep the record's Top as loaded, unlike detail items, which are
                // shifted by HeaderHeight.
                layout.Add(this.LoadItemLayout(ray));
            }
            return layout;
        }
        #endregion

        #region 各アイテムプロパティ

        /// <summary>
        /// 各IDデータから行タイプ名を返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>IDデータに対応する行タイプ名を返します。</returns>
        protected override string GetRowType(int eda)
        {
            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // ヘッダ
            if (0 <= eda && eda <= 91)
                return string.Empty;

            // 明細
            if (100 <= eda && eda <= 147)
                return "Default";

            // 合計
            if (200 <= eda && eda <= 219)
                return string.Empty;

            // The id is first reduced once by the largest offset it reaches (1000, 700 or 400), so
            // 523 becomes 123 and maps to Default, and 1210 becomes 210 and maps to the empty row
            // type shared with headers. Anything left outside 0–91, 100–147 and 200–219, e.g. 95
            // or 300, ends here with an exception.
            throw new System.ArgumentException("このヘッダアイテムは実装されていません");
        }

        /// <summary>
        /// 各IDデータから印刷アイテムのItem名を返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>IDデータに対応するItem名値を返します。</returns>
        protected override string GetPrintItemName(int eda)
        {
            // GetItemIndex receives the unreduced id, before the offset is stripped below; only
            // the cases formatted as name_index use the result.
            int itemIndex = GetItemIndex(eda);

            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // Reduction works as in GetRowType; suffixed names get the item index appended, e.g.
            // remainder 101 with index 2 gives ProductName_2, the prefix form that GetDetailItems
            // and LoadItemLayout test for.
            switch (eda)
            {
                case 0: return "TodayDate1";
                case 1: return "TodayDate2";
                case 2: return "TodayDate3";
                case 3: return "SalesDate1";
                case 4: return "SalesDate2";
                case 5: return "SalesDate3";
                case 6: return "RequestDate1";
                case 7: return "RequestDate2";
                case 8: return "RequestDate3";
                case 9: return "BiographyWard";
                case 10: return "SlipNumber1";
                case 11: return "SlipNumber2";
                case 12: return "SlipNumberInner";
                case 13: return "EstimateNumber";
                case 14: return "OrderNumber";
                case 15: return "CustomerCode";
                case 16: return String.Format("{0}_{1}", "CustomerName1", itemIndex);
                case 17: return String.Format("{0}_{1}", "CustomerName1Bottom", itemIndex);
                case 18: return String.Format("{0}_{1}", "CustomerName2", itemIndex);
                case 19: return "CustomerZipCode";
                case 20: return "CustomerAddress1";
                case 21: return "CustomerAddress2";
                case 22: return "CustomerTEL";
                case 23: return "CustomerFAX";
                case 24: return String.Format("{0}_{1}", "CustomerChargeName", itemIndex);
                case 25: return String.Format("{0}_{1}", "CustomerHonorificTitle", itemIndex);
                case 26: return "RequestCode";
                case 27: return String.Format("{0}_{1}", "RequestName1", itemIndex);
                case 28: return String.Format("{0}_{1}", "RequestName1Bottom", itemIndex);
                case 29: return String.Format("{0}_{1}", "RequestName2", itemIndex);
                case 30: return "RequestZipCode";
                case 31: return "RequestAddress1";
                case 32: return "RequestAddress2";
                case 33: return "RequestTEL";
                case 34: return "RequestFAX";
                case 35: return String.Format("{0}_{1}", "RequestChargeName", itemIndex);
                case 36: return String.Format("{0}_{1}", "RequestHonorificTitle", itemIndex);
                case 37: return "SectionCode";
                case 38: return "SectionName";
                case 39: return "ChargeCode";
                case 40: return "ChargeName";
                case 41: return "Summary";
                case 42: return "DirectCode";
                case 43: return String.Format("{0}_{1}", "DirectName1", itemIndex);
                case 44: return String.Format("{0}_{1}", "DirectName1Bottom", itemIndex);
                case 45: return String.Format("{0}_{1}", "DirectName2", itemIndex);
                case 46: return "DirectZipCode";
                case 47: return "DirectAddress1";
                case 48: return "DirectAddress2";
                case 49: return "DirectTEL";
                case 50: return "DirectFAX";
                case 51: return String.Format("{0}_{1}", "DirectChargeName", itemIndex);
                case 52: return String.Format("{0}_{1}", "DirectHonorificTitle", itemIndex);
                case 53: return "CompanyShopCode";
                case 54: return "ClassificationCode";
                case 55: return "SlipDivision";
                case 56: return "ClientCode";
                case 57: return "CollationAccount";
                case 58: return "SlipTitle";
                case 59: return "SlipNumberSecond";
                case 60: return "ProjectCode";
                case 61: return "ProjectName";
                case 62: return "TokuisakiKigyoCode1";
                case 63: return "TokuisakiKigyoCode2";
                case 64: return "SeikyusakiKigyoCode1";
                case 65: return "SeikyusakiKigyoCode2";
                case 66: return "ChokusosakiKigyoCode1";
                case 67: return "ChokusosakiKigyoCode2";
                case 68: return "TokuisakiHojinBango";
                case 69: return "SeikyusakiHojinBango";
                case 70: return "ChokusosakiHojinBango";
                case 71: return "KessaiFee";
                case 72: return "Kessaibi1";
                case 73: return "Kessaibi2";
                case 74: return "Kessaibi3";
                case 75: return "KessaiTekiyo";
                case 76: return "KessaikaisyaCode";
                case 77: return String.Format("{0}_{1}", "KessaikaisyaMei1", itemIndex);
                case 78: return String.Format("{0}_{1}", "KessaikaisyaMei1Bottom", itemIndex);
                case 79: return String.Format("{0}_{1}", "KessaikaisyaMei2", itemIndex);
                case 80: return "KessaikaisyaYubinBango";
                case 81: return "KessaikaisyaJyusyo1";
                case 82: return "KessaikaisyaJyusyo2";
                case 83: return "KessaikaisyaTEL";
                case 84: return "KessaikaisyaFAX";
                case 85: return String.Format("{0}_{1}", "KessaikaisyaSenpoTantosya", itemIndex);
                case 86: return String.Format("{0}_{1}", "KessaikaisyaKeisyo", itemIndex);
                case 87: return "KessaikaisyaKigyoCode1";
                case 88: return "KessaikaisyaKigyoCode2";
                case 89: return "KessaikaisyaHojinBango";
                case 90: return String.Format("{0}_{1}", "ZeiUchiwake", itemIndex);
                case 91: return "JigyosyaBango";

                case 100: return "ProductCode";
                case 101: return String.Format("{0}_{1}", "ProductName", itemIndex);
                case 102: return String.Format("{0}_{1}", "ProductNameBottom", itemIndex);
                case 103: return String.Format("{0}_{1}", "ModelNumber", itemIndex);
                case 104: return String.Format("{0}_{1}", "ModelNumberBottom", itemIndex);
                case 105: return "Color";
                case 106: return "Size";
                case 107: return "Ward";
                case 108: return "Count";
                case 109: return "Boxes";
                case 110: return String.Format("{0}_{1}", "Amount", itemIndex);
                case 111: return String.Format("{0}_{1}", "Unit", itemIndex);
                case 112: return "UnitPrice";
                case 113: return "SalesMoney";
                case 114: return "SalesUnitPrice";
                case 115: return "SalePriceAmountOfMoney";
                case 116: return "StandardPrice";
                case 117: return "StandardMoney";
                case 118: return "GrossMargin";
                case 119: return "Remarks";
                case 120: return "TaxDivision";
                case 121: return "TaxIncludedDivision";
                case 122: return "TaxOutDetails";
                case 123: return "TaxInDetails";
                case 124: return "WarehouseCode";
                case 125: return "WarehouseName";
                case 126: return "ProductItem1";
                case 127: return "ProductItem2";
                case 128: return "ProductItem3";
                case 129: return "SalesItem1";
                case 130: return "SalesItem2";
                case 131: return "SalesItem3";
                case 132: return "ProductCode2";
                case 133: return "ProductCode3";
                case 134: return "OriginalUnitPrice";
                case 135: return "CostPriceMoney";
                case 136: return "ProfitRate";
                case 137: return "Zeiritsu";
                case 138: return String.Format("{0}_{1}", "ProductName2", itemIndex);
                case 139: return String.Format("{0}_{1}", "ProductName2Bottom", itemIndex);
                case 140: return "TaniKubun";
                case 141: return String.Format("{0}_{1}", "TaniKubun1Amount", itemIndex);
                case 142: return String.Format("{0}_{1}", "TaniKubun1Unit", itemIndex);
                case 143: return "TaniComment";
                case 144: return "LotNo";
                case 145: return "LotYukoKigen";
                case 146: return "CostTaxIncludedDivision";
                case 147: return "CostZeiritsu";

                case 200: return String.Format("{0}_{1}", "BoxesTotal", itemIndex);
                case 201: return String.Format("{0}_{1}", "AmountTotal", itemIndex);
                case 202: return String.Format("{0}_{1}", "SalesTotal", itemIndex);
                case 203: return String.Format("{0}_{1}", "TaxOutTotal", itemIndex);
                case 204: return String.Format("{0}_{1}", "TaxIncludedSalesTotal", itemIndex);
                case 205: return String.Format("{0}_{1}", "TaxInTotal", itemIndex);
                case 206: return String.Format("{0}_{1}", "SalesPriceMoneyTotal", itemIndex);
                case 207: return String.Format("{0}_{1}", "StandardMoneyTotal", itemIndex);
                case 208: return String.Format("{0}_{1}", "GrossMarginTotal", itemIndex);
                case 209: return String.Format("{0}_{1}", "ProductItem1Total", itemIndex);
                case 210: return String.Format("{0}_{1}", "ProductItem2Total", itemIndex);
                case 211: return String.Format("{0}_{1}", "ProductItem3Total", itemIndex);
                case 212: return String.Format("{0}_{1}", "SalesItem1Total", itemIndex);
                case 213: return String.Format("{0}_{1}", "SalesItem2Total", itemIndex);
                case 214: return String.Format("{0}_{1}", "SalesItem3Total", itemIndex);
                case 215: return String.Format("{0}_{1}", "CostPriceTotal", itemIndex);
                case 216: return String.Format("{0}_{1}", "ProfitRateTotal", itemIndex);
                case 217: return String.Format("{0}_{1}", "TaniKubun1AmountTotal", itemIndex);
                case 218: return String.Format("{0}_{1}", "TaxExcludedSalesTotal", itemIndex);
                case 219: return String.Format("{0}_{1}", "TaxTotal", itemIndex);
            }

            // Remainders without a case, such as 92–99, 148–199 or 220 and above, throw.
            throw new System.ArgumentException("このヘッダアイテムは実装されていません");
        }

        /// <summary>
        /// 各IDデータからItemに設定すべきDataType値を返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>IDデータに対応するDataType値を返します。</returns>
        protected override DataType GetDataType(int eda)
        {
            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // ヘッダ
            if (0 <= eda && eda <= 8)
                return DataType.DateTime;
            // After the same offset reduction, header remainders 0–8 and 72–74 are dates, 10–14,
            // 59 and 71 are integers, and the rest of 0–91 are strings.
            if (eda == 9)
                return DataType.String;
            if (10 <= eda && eda <= 14)
                return DataType.Int;
            if (15 <= eda && eda <= 58)
                return DataType.String;
            if (eda == 59)
                return DataType.Int;
            if (60 <= eda && eda <= 70)
                return DataType.String;
            if (eda == 71)
                return DataType.Int;
            if (72 <= eda && eda <= 74)
                return DataType.DateTime;
            if (75 <= eda && eda <= 91)
                return DataType.String;

            // 明細
            if (100 <= eda && eda <= 107)
                return DataType.String;
            // Detail remainders are Int for 108–110, 137, 141 and 147, Money for 112–118, 122–123,
            // 126–131 and 134–136, DateTime for 145, and String for the rest of 100–147.
            if (108 <= eda && eda <= 110)
                return DataType.Int;
            if (eda == 111)
                return DataType.String;
            if (112 <= eda && eda <= 118)
                return DataType.Money;
            if (119 <= eda && eda <= 121)
                return DataType.String;
            if (122 <= eda && eda <= 123)
                return DataType.Money;
            if (124 <= eda && eda <= 125)
                return DataType.String;
            if (126 <= eda && eda <= 131)
                return DataType.Money;
            if (132 <= eda && eda <= 133)
                return DataType.String;
            if (134 <= eda && eda <= 136)
                return DataType.Money;
            if (eda == 137)
                return DataType.Int;
            if (138 <= eda && eda <= 140)
                return DataType.String;
            if (eda == 141)
                return DataType.Int;
            if (142 <= eda && eda <= 144)
                return DataType.String;
            if (eda == 145)
                return DataType.DateTime;
            if (eda == 146)
                return DataType.String;
            if (eda == 147)
                return DataType.Int;

            // 合計
            if (eda == 217)
                return DataType.Int;
            // 217 is tested just before this range, so it stays Int while every other total
            // remainder from 200 to 219 is Money.
            if (200 <= eda && eda <= 219)
                return DataType.Money;

            // Remainders outside the three blocks throw, as in GetRowType.
            throw new System.ArgumentException("このヘッダアイテムは実装されていません");
        }

        /// <summary>
        /// 指定のプリントアイテムのために指定した引数から文字列配置位置を返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>文字列配置位置を返します。</returns>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // After offset reduction, the listed remainders, mostly the Int and Money ones from
            // GetDataType, and all totals 200–219 are right aligned. Any other remainder,
            // including undefined ones, is left aligned rather than rejected.
            switch (eda)
            {
                case 10:
                case 11:
                case 13:
                case 14:
                case 57:

                case 108:
                case 109:
                case 110:
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 122:
                case 123:
                case 126:
                case 127:
                case 128:
                case 129:
                case 130:
                case 131:
                case 134:
                case 135:
                case 136:
                case 137:
                case 141:
                case 147:
                    return TormetoStringAlignment.Right;
            }

            // 合計
            if (200 <= eda && eda <= 219)
                return TormetoStringAlignment.Right;

            return TormetoStringAlignment.Left;
        }

        /// <summary>
        /// 指定したプリントアイテムが折り返し設定か返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>折り返すならtrue。</returns>
        protected override bool IsTwoStepItemTop(int eda)
        {
            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // True for the Name1 items of customer, request, direct and Kessaikaisya (16, 27, 43,
            // 77) and for ProductName, ModelNumber and ProductName2, in every block; other ids
            // defer to the base rule.
            switch (eda)
            {
                case 16:
                case 27:
                case 43:
                case 77:
                case 101:
                case 103:
                case 138:
                    return true;
            }
            return base.IsTwoStepItemTop(eda);
        }

        /// <summary>
        /// 指定したプリントアイテムが自動レイアウト対象か返します。
        /// </summary>
        /// <param name="eda">ray_eda(IDデータ)。</param>
        /// <returns>対象ならtrue。</returns>
        protected override bool IsAutoLayoutItem(int eda)
        {
            // 余剰分を減らす
            if (1000 <= eda)
                eda -= 1000;
            else if (700 <= eda)
                eda -= 700;
            else if (400 <= eda)
                eda -= 400;

            // Each party group lists name 1, its Bottom line, name 2 and the charge person, e.g.
            // 16, 17, 18 and 24 for the customer, followed by ProductName, ModelNumber and
            // ProductName2. Bottom detail variants such as 102, 104 and 139 are not listed and
            // follow the base rule.
            switch (eda)
            {
                case 16:
                case 17:
                case 18:
                case 24:

                case 27:
                case 28:
                case 29:
                case 35:

                case 43:
                case 44:
                case 45:
                case 51:

                case 77:
                case 78:
                case 79:
                case 85:

                case 101:
                case 103:
                case 138:
                    return true;
            }

            return base.IsAutoLayoutItem(eda);
        }

        #endregion

        #region 行タイプ

        /// <summary>
        /// 定義済みの行タイプを取得します。
        /// </summary>
        /// <returns>行タイプコレクション。</returns>
        public override IEnumerable<OutputTools.RowType> RowTypes
        {
            get
            {
                // A new list is built on each access; all three row types use DefaultRowHeight and
                // only Default is flagged as the default. The names match the RowType strings set
                // elsewhere: Default from GetRowType, Zeiritsu on tax-rate totals and captions,
                // ZeiUchiwake on product name copies.
                List<OutputTools.RowType> types = new List<OutputTools.RowType>();

                // 標準行
                float height = this.DefaultRowHeight;
                types.Add(new OutputTools.RowType(
                    "Default", height, TORMETO.OutputTools.RowKind.Normal) { Default = true });

                // 税額
                types.Add(new OutputTools.RowType(
                    "Zeiritsu", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // 税別内訳
                types.Add(new OutputTools.RowType(
                    "ZeiUchiwake", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                return types;
            }
        }

        #endregion
    }
}

/*
 * Builds the print layout for the SR200 form from a list of BERAY layout records: payee header
 * fields, payment rows, stocking detail rows and totals. Each record's ray_eda slot number is
 * folded onto a base slot by subtracting 1000, 700 or 400. The base slot then selects the item's
 * name, row type, data type and alignment through the overridden Get* methods. Header and mirror
 * slots become GlobalItems, and payment, stocking and total slots become BodyItems. Each list is
 * built once and cached, and loading a tax-breakdown item pushes it into GlobalItems. RowTypes
 * registers a row for each row type the body items, captions and separator items can use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Tools;
using TORMETO.BaseFramework;
using System.Drawing;
using TORMETO.Kon.Client.FormDesign;

namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>
    /// Overrides the FWLayoutBase hooks that turn a ray_eda slot into a name, row type, data type,
    /// alignment and format string. It assembles the global and body item lists from the
    /// ItemSetting and Caption rays.
    /// </summary>
    public class FWLayoutShiharai : FWLayoutBase
    {
        /// <summary>
        /// Cache for BodyItems, filled on first access with detail items followed by total items.
        /// Nothing in this class resets it, so later changes to the rays are not seen by this
        /// instance.
        /// </summary>
        private List<OutputItem> m_BodyItems = null;
        /// <summary>
        /// Cache for GlobalItems. It is given an empty list before its builders run, so
        /// LoadItemLayout can add tax-breakdown items while GetHeaderItems is still loading; those
        /// items land ahead of the header items.
        /// </summary>
        private List<OutputItem> m_Globals = null;

        /// <summary>
        /// Identifies this layout to the base class as the SR200 format.
        /// </summary>
        protected override FormatType ModuleType
        {
            get
            {
                return FormatType.SR200;
            }
        }

        /// <summary>
        /// Header slots are 0–28 plus the same 29 numbers shifted by 400, 700 and 1000. The Get*
        /// methods fold the shifted numbers back to 0–28. The sequence is rebuilt on every access,
        /// including once per ray inside the Where filters.
        /// </summary>
        private IEnumerable<int> HeaderItemRange
        {
            get
            {
                int count = 29;
                // Union keeps the order of first appearance and drops duplicates. The four blocks
                // do not overlap, so all 116 numbers are kept.
                return Enumerable.Range(0, count)
                    .Union(Enumerable.Range(400, count))
                    .Union(Enumerable.Range(700, count))
                    .Union(Enumerable.Range(1000, count));
            }
        }

        /// <summary>
        /// Mirror slots are 100–109 in each of the four blocks. GetRowType gives them an empty row
        /// type, and GetHeaderItems loads them together with the header slots.
        /// </summary>
        private IEnumerable<int> MirrorItemRange
        {
            get
            {
                int count = 10;
                return Enumerable.Range(100, count)
                    .Union(Enumerable.Range(500, count))
                    .Union(Enumerable.Range(800, count))
                    .Union(Enumerable.Range(1100, count));
            }
        }

        /// <summary>
        /// Payment-row slots are 200–208 per block. GetRowType puts 200–207 on the Payment row and
        /// puts 208 on PaymentSummary_1 to _4, chosen by the block index.
        /// </summary>
        private IEnumerable<int> PaymentItemRange
        {
            get
            {
                int count = 9;
                return Enumerable.Range(200, count)
                    .Union(Enumerable.Range(600, count))
                    .Union(Enumerable.Range(900, count))
                    .Union(Enumerable.Range(1200, count));
            }
        }

        /// <summary>
        /// Stocking-detail slots are 220–259 per block (40 numbers), mostly on the Default row.
        /// Slots 240–242 change row type with PaperStyle.
        /// </summary>
        private IEnumerable<int> StockingItemRange
        {
            get
            {
                int count = 40;
                return Enumerable.Range(220, count)
                    .Union(Enumerable.Range(620, count))
                    .Union(Enumerable.Range(920, count))
                    .Union(Enumerable.Range(1220, count));
            }
        }

        /// <summary>
        /// Total slots are 280–286 per block, each mapped to a per-block row type such as
        /// ArrivalTotal_3 or Total2_1, and loaded by GetTotalItems.
        /// </summary>
        private IEnumerable<int> TotalItemRange
        {
            get
            {
                int count = 7;
                return Enumerable.Range(280, count)
                    .Union(Enumerable.Range(680, count))
                    .Union(Enumerable.Range(980, count))
                    .Union(Enumerable.Range(1280, count));
            }
        }

        /// <summary>
        /// Passes the layout rays, system info and color flag straight to the base. Every item list
        /// here is built lazily on first access.
        /// </summary>
        public FWLayoutShiharai(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode) { }

        /// <summary>
        /// Number of detail lines a stocking Default row spans, used by RowTypes to size that row.
        /// It is 0 when DetailsCount is 0 and otherwise PageRay.ray_intg20 plus one. For example,
        /// ray_intg20 = 2 gives 3 lines.
        /// </summary>
        internal int RowCountOfDetailInStocksData
        {
            get
            {
                if (DetailsCount == 0) return 0;
                return this.PageRay.ray_intg20 + 1;
            }
        }

        /// <summary>
        /// Always reports one detail row to the base. The stocking row height comes from
        /// RowCountOfDetailInStocksData instead.
        /// </summary>
        internal override int RowCountOfDetail
        {
            get { return 1; }
        }

        /// <summary>
        /// Paper style decoded from PageRay.ray_intg17 by DesignUtility.GetPaperStyle. It changes
        /// the row type of slots 240–242 and whether separator lines go under subtotal and SlipTax
        /// items. It also decides whether RowTypes adds a Default row when no item uses it.
        /// </summary>
        internal PaperStyle PaperStyle
        {
            get { return DesignUtility.GetPaperStyle(PageRay.ray_intg17); }
        }

        /// <summary>
        /// Detail grouping read from PageRay.ray_intg18: 0 selects Partner and any other value
        /// selects Date.
        /// </summary>
        internal DetailClass DetailClass
        {
            get
            {
                if (PageRay.ray_intg18 == 0)
                {
                    return DetailClass.Partner;
                }
                return DetailClass.Date;
            }
        }

        /// <summary>
        /// True only when PageRay.ray_intg19 is 0; every other value gives false.
        /// </summary>
        internal bool TurningPageEveryArrival
        {
            get { return PageRay.ray_intg19 == 0; }
        }

        /// <summary>
        /// Returns the composite format string applied to an item's value for the given condition1
        /// setting. Only the listed name and condition pairs get a custom format. An unmatched pair
        /// drops out of the if chain and uses the base format; PayeeTEL with condition1 = 0 is one
        /// example.
        /// </summary>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            // PayeeTEL
            // PayeeFAX
            if (item.Name == "PayeeTEL")
            {
                // With condition1 = 1, a phone value 0123 prints as TEL:0123; any other condition
                // goes to the base.
                if (condition1 == 1)
                {
                    return "TEL:{0}";
                }
            }
            else if (item.Name == "PayeeFAX")
            {
                if (condition1 == 1)
                {
                    return "FAX:{0}";
                }
            }
            // ProductCode
            // LotNo
            else if (item.Name == "ProductCode" || item.Name == "LotNo")
            {
                // condition1 selects the bracket style: 0 none, 1 parentheses, 2 square brackets,
                // 3 angle brackets. For example, condition1 = 2 turns A01 into [A01], and any
                // other value reaches the base format.
                switch (condition1)
                {
                    case 0:
                        return "{0}";
                    case 1:
                        return "({0})";
                    case 2:
                        return "[{0}]";
                    case 3:
                        return "<{0}>";
                }
            }
            // ArrivalName
            else if (item.Name.Equals("ArrivalName"))
            {
                // ArrivalName gets the ■ prefix only for condition1 = 1.
                if (condition1 == 1)
                {
                    return "■{0}";
                }
            }

            // 上記以外
            return base.GetStringFormat(item, condition1);
        }

        /// <summary>
        /// Loads an item through the base and diverts tax-breakdown items. Names starting with
        /// ZeiUchiwake_ or ZeiUchiwakeGokei_ are cloned, stretched and stored in GlobalItems;
        /// GetPrintItemName builds such names for header slots 27 and 28. For those items null is
        /// returned, so the caller does not place the item a second time. Any other item, or a null
        /// from the base, is returned unchanged.
        /// </summary>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            OutputItem item = base.LoadItemLayout(ray);
            if (item == null) return null;
            // GetPrintItemName gives body slot 286 the name ZeiUchiwake with no underscore, which
            // matches neither prefix, so that item stays in the body.
            if (item.Name.StartsWith("ZeiUchiwake_") || item.Name.StartsWith("ZeiUchiwakeGokei_"))
            {
                OutputItem item2 = item.Clone() as OutputItem;
                // ray_intg5 is read as the tax count, and the clone's height is the single-line
                // height times it. For example, Height 4.5 with ray_intg5 = 3 becomes 13.5, and a
                // count of 0 gives height 0.
                int actualTaxCount = ray.ray_intg5;
                // float.Parse throws if the item's Height text is not a number.
                float height = float.Parse(item2.Height);
                item2.Height = (height * actualTaxCount).ToString();
                // Adding through the property builds GlobalItems first if it does not exist yet.
                // During that build the list already exists, so the clone is appended without
                // re-entering the builders.
                GlobalItems.Add(item2);
                return null;
            }
            return item;
        }

        /// <summary>
        /// Loads an item and places it vertically inside its row. Default-row items are stacked by
        /// the line index in ray_intg28; for example, RowHeight 5, index 2 and RevisionValueY 1
        /// give Top 11. Items on any other row sit at the row top plus RevisionValueY. Returns null
        /// whenever LoadItemLayout does, including for diverted tax-breakdown items.
        /// </summary>
        protected virtual OutputItem LoadBodyItemLayout(BERAY ray)
        {
            OutputItem item = LoadItemLayout(ray);
            if (item == null) return null;
            if (item.RowType == "Default")
            {
                float rowHeight = RowHeight;
                int index = ray.ray_intg28;
                item.Top = ((rowHeight * index) + RevisionValueY).ToString();
            }
            else
            {
                // Non-Default items all share the row's top edge; the height of their row comes
                // from RowTypes.
                item.Top = RevisionValueY.ToString();
            }
            return item;
        }

        /// <summary>
        /// Built once on first read, with detail items first and then total items. RowTypes reads
        /// this property, so reading RowTypes also builds it.
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                if (m_BodyItems == null)
                {
                    m_BodyItems = new List<OutputItem>();
                    m_BodyItems.AddRange(GetDetailItems());
                    m_BodyItems.AddRange(GetTotalItems());
                }
                return m_BodyItems;
            }
        }

        /// <summary>
        /// Collects payment and stocking-detail items in the order GetRaysFlid returns the
        /// ItemSetting rays, each followed by its caption. A horizontal line is added under
        /// stocking subtotal and SlipTax items when the paper style is ProductName and the ray's
        /// ray_intg12 is 1.
        /// </summary>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            OutputItemList list = new OutputItemList();

            // A ray whose ray_eda lies in neither range, such as 210 or 260, is ignored here.
            var target = GetRaysFlid(FlidDataType.ItemSetting).Where(ray =>
                    PaymentItemRange.Contains(ray.ray_eda) ||
                    StockingItemRange.Contains(ray.ray_eda));

            foreach (BERAY ray in target)
            {
                OutputItem item = LoadBodyItemLayout(ray);
                // The caption follows its parent item directly. GetCaptionItem returns null for a
                // null item and for every item except SlipTax and the arrival and stocking totals.
                list.Add(item);
                list.Add(GetCaptionItem(item, ray));

                // This null check only guards the separator logic below.
                if (item == null)
                    continue;

                // 小計, 伝票貼付欄の下に線を入れる
                if (item.RowType == "StockingSummary" && item.Name == "SlipTotal" ||
                    item.RowType == "SlipTax" && item.Name == "SlipTax")
                {
                    if (this.PaperStyle == PaperStyle.ProductName && ray.ray_intg12 == 1)
                    {
                        // An unparsable Height or Top leaves the value at 0 instead of throwing.
                        decimal height = 0;
                        decimal.TryParse(item.Height, out height);
                        decimal top = 0;
                        decimal.TryParse(item.Top, out top);

                        // The line sits at the item's vertical midpoint; for example, Top 10 and
                        // Height 4 give 12. Its RowType has Line appended, such as SlipTaxLine, a
                        // row that RowTypes always registers.
                        list.Add(new OutputItem()
                        {
                            PenType = "Line",
                            Left = item.Left,
                            Top = (top + height / 2).ToString(),
                            Width = item.Width,
                            RowType = item.RowType + "Line",
                            Type = OutputItemType.Line,
                            Section1 = item.Section1,
                            Section2 = item.Section2,
                            Section3 = item.Section3,
                            Section4 = item.Section4
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Collects the total-slot items (280–286 in each block) with their captions. Arrival and
        /// stocking totals get a midpoint line, and tax-breakdown items get an empty fixed-text
        /// item on a matching Line row. In both cases this happens only when the ray's ray_intg12
        /// is 1.
        /// </summary>
        private IEnumerable<OutputItem> GetTotalItems()
        {
            OutputItemList list = new OutputItemList();

            // The totals come out in GetRaysFlid order, not grouped by block.
            var target = GetRaysFlid(FlidDataType.ItemSetting).Where(ray => TotalItemRange.Contains(ray.ray_eda));

            foreach (BERAY ray in target)
            {
                OutputItem item = LoadBodyItemLayout(ray);
                list.Add(item);
                list.Add(GetCaptionItem(item, ray));

                if (item == null) continue;
                // ArrivalTotal is slot 281. StockingTotal1 to StockingTotal4 are slots 282–285,
                // whose row types are Total1_n to Total4_n, so their lines go on rows such as
                // Total2_3Line.
                if (item.Name == "ArrivalTotal" || item.Name.StartsWith("StockingTotal"))
                {
                    if (ray.ray_intg12 == 1)
                    {
                        // As in GetDetailItems, an unparsable Height or Top counts as 0, so the
                        // line falls at the item's Top or at 0.
                        decimal height = 0;
                        decimal.TryParse(item.Height, out height);
                        decimal top = 0;
                        decimal.TryParse(item.Top, out top);
                        
                        list.Add(new OutputItem()
                        {
                            PenType = "Line",
                            Left = item.Left,
                            Top = (top + height / 2).ToString(),
                            Width = item.Width,
                            RowType = item.RowType + "Line",
                            Type = OutputItemType.Line,
                            Section1 = item.Section1,
                            Section2 = item.Section2,
                            Section3 = item.Section3,
                            Section4 = item.Section4
                        });
                    }
                }
                else if (item.Name.StartsWith("ZeiUchiwake"))
                {
                    if (ray.ray_intg12 == 1)
                    {
                        // Instead of a drawn line, this adds an empty FixText at the item's own
                        // position and width, on a row such as ZeiUchiwake_2Line. RowTypes adds
                        // that row only when the matching ZeiUchiwake row has body items.
                        list.Add(new OutputItem()
                        {
                            Left = item.Left,
                            Top = item.Top,
                            Width = item.Width,
                            RowType = item.RowType + "Line",
                            Type = OutputItemType.FixText,
                            FixText = string.Empty,
                            Section1 = item.Section1,
                            Section2 = item.Section2,
                            Section3 = item.Section3,
                            Section4 = item.Section4
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the label printed beside a SlipTax or total item, or returns null. The Caption
        /// ray is found by a fixed number per item name plus 22 per block index. For example, with
        /// GetItemIndex returning 2, StockingTotal2 looks up ray_eda 10 + 44 = 54. The label is a
        /// left-aligned string clone of the parent, placed at the caption ray's position and sized
        /// to the caption's length.
        /// </summary>
        private OutputItem GetCaptionItem(OutputItem parentItem, BERAY parentRay)
        {
            // No caption is made for a parent that LoadBodyItemLayout returned as null.
            if (parentItem == null) return null;
            int parentEdaNo = parentRay.ray_eda;
            // When ray_intg29 is 1, SetTaxCaptionItem is applied below; any other value leaves the
            // caption text and digit count as read.
            bool adjustWidth = parentRay.ray_intg29 == 1; // キャプション幅調整
            // キャプション登録データは次の通り
            // SlipTaxCaption   → ray_eda = 0007
            // ArrivalTotalCaption → ray_eda = 0008
            // StockingTotal1Caption → ray_eda = 0009
            // StockingTotal2Caption → ray_eda = 0010
            // StockingTotal3Caption → ray_eda = 0011
            // StockingTotal4Caption → ray_eda = 0012
            int edaNo = 0;
            if (parentItem.Name == "SlipTax")
            {
                edaNo = 7;
            }
            else if (parentItem.Name == "ArrivalTotal")
            {
                edaNo = 8;
            }
            else if (parentItem.Name == "StockingTotal1")
            {
                edaNo = 9;
            }
            else if (parentItem.Name == "StockingTotal2")
            {
                edaNo = 10;
            }
            else if (parentItem.Name == "StockingTotal3")
            {
                edaNo = 11;
            }
            else if (parentItem.Name == "StockingTotal4")
            {
                edaNo = 12;
            }
            else
            {
                // Every other item, ArrivalName included, has no caption.
                return null;
            }
            int index = GetItemIndex(parentEdaNo);
            // Caption numbers for each block are 22 apart, the same stride GetTitles uses from 13.
            edaNo += index * 22; // 続き番号のためオフセットを加算
            
            // キャプション
            BERAY ray = GetRaysFlid(FlidDataType.Caption)
                .Where(r => r.ray_eda == edaNo)
                .SingleOrDefault();
            // SingleOrDefault yields null when no Caption ray has that number, which ends here. It
            // throws if two Caption rays share the number.
            if (ray == null)
            {
                return null;
            }
            // ray_str0 is the label text and ray_intg2 its left position, converted below with
            // DesignUnit.
            string caption = ray.ray_str0;
            short left = ray.ray_intg2;
            string rowType = parentItem.RowType + "Caption";
            // An empty caption string also produces no label.
            if (StringTool.GetStringLength(caption) == 0)
            {
                return null;
            }
            // SlipTax captions are named SlipTaxCaption in every block; others get the parent's
            // row type plus Caption, such as Total2_3Caption. This value goes into Name while
            // RowType stays the parent's, so the label prints on the parent's row.
            if (parentItem.Name == "SlipTax") // 伝票貼付欄なら特別
            {
                rowType = "SlipTaxCaption";
            }

            // Cloning keeps the parent's row, top, font and section settings. The following lines
            // replace only what differs for a fixed label.
            OutputItem captionItem = (OutputItem)parentItem.Clone();
            captionItem.Alignment = TormetoStringAlignment.Left;
            captionItem.Name = rowType;
            captionItem.Type = OutputItemType.FixText;
            captionItem.DataType = DataType.String;
            captionItem.FixText = caption;
            // ray_intg2 is converted by DesignUtility.ToLeft for the layout's DesignUnit and then
            // shifted by RevisionValueX.
            captionItem.Left = (DesignUtility.ToLeft(left, this.DesignUnit) + RevisionValueX).ToString();
            // The digit count starts as the StringTool length of the caption, so the width below
            // is measured for the caption text.
            captionItem.DisplayDigits = StringTool.GetStringLength(caption);
            // SetTaxCaptionItem runs before the width is measured, so the width below uses
            // whatever DisplayDigits and LetterSpacing hold after it.
            if (adjustWidth)
            {
                SetTaxCaptionItem(caption, captionItem, TitleRecordEntity.MaxTitleLengthSeikyuShiharai);
            }
            // The font is built from the parent item and disposed once the width is measured. The
            // width depends on the digit count, design unit, font and letter spacing.
            using (Font font = DesignUtility.CreateFont(parentItem))
            {
                captionItem.Width = DesignUtility.GetItemWidth(
                    captionItem.DisplayDigits, this.DesignUnit, font, false, captionItem.LetterSpacing).ToString();
            }
            return captionItem;
        }

        /// <summary>
        /// Built once on first read from header items, fixed items and object items, in that order.
        /// Tax-breakdown items diverted by LoadItemLayout are added to this same list, ahead of the
        /// header items when they load during this build.
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                if (m_Globals == null)
                {
                    m_Globals = new List<OutputItem>();
                    m_Globals.AddRange(GetHeaderItems());
                    m_Globals.AddRange(GetFixItems()); 
                    m_Globals.AddRange(GetObjectItems());
                }
                return m_Globals;
            }
        }

        /// <summary>
        /// Maps a slot to the body row it prints on. The slot is folded to its base number, so 1241
        /// becomes 241 and 705 becomes 5. Header and mirror slots return an empty string, and
        /// totals and PaymentSummary append _1 to _4 from the block index. Slots 240–242 depend on
        /// PaperStyle. Any other slot throws ArgumentException, and so does a per-block slot whose
        /// index is outside 0–3.
        /// </summary>
        protected override string GetRowType(int eda)
        {
            // GetItemIndex receives the unfolded slot, because after the fold the four blocks can
            // no longer be told apart.
            int index = GetItemIndex(eda);
            // The checks run from the largest offset down, so 1005 is reduced by 1000 and not by
            // 400. Values under 400 are already base slots.
            if (1000 <= eda) eda -= 1000;
            else if (700 <= eda) eda -= 700;
            else if (400 <= eda) eda -= 400;
            switch (eda)
            {
                // ヘッダー行
                case 0: return string.Empty;       // "伝票日付"
                case 1: return string.Empty;       // "伝票日付"
                case 2: return string.Empty;       // "伝票日付"
                case 3: return string.Empty;       // "決済予定日FROM"
                case 4: return string.Empty;       // "決済予定日FROM"
                case 5: return string.Empty;       // "決済予定日FROM"
                case 6: return string.Empty;       // "決済予定日TO"
                case 7: return string.Empty;       // "決済予定日TO"
                case 8: return string.Empty;       // "決済予定日TO"
                case 9: return string.Empty;       // 決済方法
                case 10: return string.Empty;      // "ページ"
                case 11: return string.Empty;      // "内頁"
                case 12: return string.Empty;      // "支払先コード"
                case 13: return string.Empty;      // "支払先名称１"
                case 14: return string.Empty;      // "支払先名称２"
                case 15: return string.Empty;      // "敬称"
                case 16: return string.Empty;      // "敬称"
                case 17: return string.Empty;      // "支払先郵便番号"
                case 18: return string.Empty;      // 支払先住所１
                case 19: return string.Empty;      // 支払先住所２
                case 20: return string.Empty;      // 支払先ＴＥＬ番号
                case 21: return string.Empty;      // 支払先ＦＡＸ番号
                case 22: return string.Empty;      // 締日表示名称
                case 23: return string.Empty;      // 伝票表題文字列
                case 24: return string.Empty;      // "仕入先企業コード１"
                case 25: return string.Empty;      // "仕入先企業コード２"
                case 26: return string.Empty;      // "仕入先法人番号"
                case 27: return string.Empty;      // "税込/内訳"
                case 28: return string.Empty;      // "税込/内訳"

                // ダミー行
                case 100: return string.Empty;     // "前月残高"
                case 101: return string.Empty;     // "当月入金額／当月振込額"
                case 102: return string.Empty;     // "当月入金額／当月振込額"
                case 103: return string.Empty;     // "当月繰越残高"
                case 104: return string.Empty;     // "当月仕入額"
                case 105: return string.Empty;     // "当月仕入額"
                case 106: return string.Empty;     // "消費税額"
                case 107: return string.Empty;     // "消費税額"
                case 108: return string.Empty;     // "請求月残高（参考用)"
                case 109: return string.Empty;     // "伝票枚数（伝票欄のみ）"

                // 伝票明細行
                case 200: return "Payment";      // "伝票日付"
                case 201: return "Payment";      // "伝票日付"
                case 202: return "Payment";      // "伝票日付"
                case 203: return "Payment";      // "伝票番号"
                case 204: return "Payment";     // 決済方法
                case 205: return "Payment";     // "振出日"
                case 206: return "Payment";     // "手形番号"
                case 207: return "Payment";     // "金額" 
                case 208:
                    {
                        // The memo slot is the only payment slot whose row depends on the block.
                        // An index outside 0–3 breaks out to the exception.
                        switch (index)
                        {
                            case 0: 
                                return "PaymentSummary_1";
                            case 1: 
                                return "PaymentSummary_2";
                            case 2: 
                                return "PaymentSummary_3";
                            case 3: 
                                return "PaymentSummary_4";
                        }
                        break;    // "摘要"
                    }

                // 商品明細行
                // デフォルト
                case 220: return "Default";    // "伝票日付"
                case 221: return "Default";    // "伝票日付"
                case 222: return "Default";    // "伝票日付"
                case 223: return "Default";    // "伝票番号"
                case 224: return "Default";    // 商品コード
                case 225: return "Default";    // 商品名
                case 226: return "Default";    // "型番"
                case 227: return "Default";    // "色"
                case 228: return "Default";    // "サイズ"
                case 229: return "Default";    // "数量"
                case 230: return "Default";    // "箱数"
                case 231: return "Default";    // "個数"
                case 232: return "Default";    // "単位"
                case 233: return "Default";    // "単価"
                case 234: return "Default";    // "仕入金額"
                case 235: return "Default";   // "摘要"
                case 236: return "Default";   // "課税区分"
                case 237: return "Default";   // "税込区分"
                case 238: return "Default";   // "税込額"
                case 239: return "Default";   // "税抜額"

                // 小計行                  
                case 240: // 仕入金額小計
                    // Only the ProductName style puts the stocking subtotal on its own
                    // StockingSummary row; Slip, Total and any other style keep it on Default.
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "StockingSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }

                case 241: // 仕入金額小計
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "StockingSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }

                // Under ProductName, slot 242 gets the SlipTax row, and GetDetailItems can draw a
                // line under its items.
                case 242: // "伝票貼付枠/消費税計"
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "SlipTax";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }

                case 243: return "Default";    // "商品項目名称１"
                case 244: return "Default";    // "商品項目名称２"
                case 245: return "Default";    // "商品項目名称３"
                case 246: return "Default";    // "発注項目名称１"
                case 247: return "Default";    // "発注項目名称２"
                case 248: return "Default";    // "発注項目名称３"
                case 249: return "Default";    // 伝票番号（ハイフンなしの形式）
                case 250: return "Default";    // 商品コード（ハイフンなしの形式）		
                case 251: return "Default";    // 社内商品コード		
                case 252: return "Default";    // 適用税率		
                case 253: return "Default";    // 商品名＿仕入金額くくり用（入荷毎仕入金額集計）		
                case 254: return "Default";     // 単位区分（検索および埋め込み検索結果　表示用
                    // 規格単位
                case 255: return "Default";    // 規格単位の数量	
                case 256: return "Default";     // 規格単位			
                case 257: return "Default";     // 単位区分（検索および埋め込み検索結果　表示用）
                case 258: return "Default";     // ロットNo			
                case 259: return "Default";     // ロット有効期限		

                // 入荷日ヘッダー行
                case 280:
                    // Slots 280–286 each print on a separate row per block; for example, a slot
                    // 280 item with GetItemIndex giving 3 goes on ArrivalName_4.
                    switch (index)
                    {
                        case 0: return "ArrivalName_1";
                        case 1: return "ArrivalName_2";
                        case 2: return "ArrivalName_3";
                        case 3: return "ArrivalName_4";
                    }
                    break; // "入荷日"

                case 281:
                    switch (index)
                    {
                        case 0: return "ArrivalTotal_1";
                        case 1: return "ArrivalTotal_2";
                        case 2: return "ArrivalTotal_3";
                        case 3: return "ArrivalTotal_4";
                    }
                    break; // "入荷日別小計"

                case 282:
                    switch (index)
                    {
                        case 0: return "Total1_1";
                        case 1: return "Total1_2";
                        case 2: return "Total1_3";
                        case 3: return "Total1_4";
                    }
                    break; // 合計 1

                case 283:
                    switch (index)
                    {
                        case 0: return "Total2_1";
                        case 1: return "Total2_2";
                        case 2: return "Total2_3";
                        case 3: return "Total2_4";
                    }
                    break;    // 合計 2

                case 284:
                    switch (index)
                    {
                        case 0: return "Total3_1";
                        case 1: return "Total3_2";
                        case 2: return "Total3_3";
                        case 3: return "Total3_4";
                    }
                    break;    // 合計 3

                case 285:
                    switch (index)
                    {
                        case 0: return "Total4_1";
                        case 1: return "Total4_2";
                        case 2: return "Total4_3";
                        case 3: return "Total4_4";
                    }
                    break;    // 合計 4

                case 286:
                    // Slot 286 rows are ZeiUchiwake_1 to _4. RowTypes registers them, with their
                    // Line rows, only when body items use them.
                    switch (index)
                    {
                        case 0: return "ZeiUchiwake_1";
                        case 1: return "ZeiUchiwake_2";
                        case 2: return "ZeiUchiwake_3";
                        case 3: return "ZeiUchiwake_4";
                    }
                    break;
            }
            // Reached by any slot not listed above and by a per-block slot whose index falls
            // outside 0–3.
            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// Maps a slot to the item name that formatting, caption and tax-breakdown code match on.
        /// Most base slots share one name across the four blocks, so slots 5 and 405 are both
        /// SettlementDate3From. Slots 13–16, 27, 28, 231, 232, 255 and 256 append the block index.
        /// Names also repeat between sections, as with slots 0 and 200, which are both Date1.
        /// Unlisted slots throw ArgumentException.
        /// </summary>
        protected override string GetPrintItemName(int eda)
        {
            int index = GetItemIndex(eda);
            if (1000 <= eda) eda -= 1000;
            else if (700 <= eda) eda -= 700;
            else if (400 <= eda) eda -= 400;
            switch (eda)
            {
                // ヘッダー行
                case 0: return "Date1";
                case 1: return "Date2";
                case 2: return "Date3";
                case 3: return "SettlementDate1From";
                case 4: return "SettlementDate2From";
                case 5: return "SettlementDate3From";
                case 6: return "SettlementDate1To";
                case 7: return "SettlementDate2To";
                case 8: return "SettlementDate3To";
                case 9: return "SettlementForm"; // 決済方法
                case 10: return "Page";       // 頁
                case 11: return "PageInner";      // "内頁"
                case 12: return "PayeeCode";       // "支払先コード"
                // string.Format appends the block index, so index 0 gives PayeeName1_0.
                case 13: return string.Format("{0}_{1}", "PayeeName1", index);       // "支払先名称１"
                case 14: return string.Format("{0}_{1}", "PayeeName2", index);       // "支払先名称２"
                case 15: return string.Format("{0}_{1}", "ChargeName", index);
                case 16: return string.Format("{0}_{1}", "HonorificTitle", index);
                case 17: return "PayeeZipCode";       // "支払先郵便番号"
                case 18: return "PayeeAddress1";       // 支払先住所１
                case 19: return "PayeeAddress2";       // 支払先住所２
                case 20: return "PayeeTEL";       // 支払先ＴＥＬ番号
                case 21: return "PayeeFAX";       // 支払先ＦＡＸ番号
                case 22: return "CutOffDateCode";       // 締日表示名称
                case 23: return "SlipTitle";       // 伝票表題文字列
                case 24: return "ShiharaisakiKigyoCode1";       // "仕入先企業コード１"
                case 25: return "ShiharaisakiKigyoCode2";       // "仕入先企業コード２"
                case 26: return "ShiharaisakiHojinBango";       // "仕入先法人番号"
                // The ZeiUchiwake_ and ZeiUchiwakeGokei_ prefixes made here are what
                // LoadItemLayout checks to divert these items into GlobalItems.
                case 27: return string.Format("{0}_{1}", "ZeiUchiwake", index);       // "税込/内訳"
                case 28: return string.Format("{0}_{1}", "ZeiUchiwakeGokei", index);       // "税込/内訳"

                // ダミー行
                case 100: return "LastMonthBalance";      // "前月残高"
                case 101: return "AmountPayment1";      // "当月入金額／当月振込額"
                case 102: return "AmountPayment2";      // "当月入金額／当月振込額"
                case 103: return "BalanceCarriedForward";      // "当月繰越残高"
                case 104: return "AmountStocking1";      // "当月仕入額"
                case 105: return "AmountStocking2";      // "当月仕入額"
                case 106: return "Tax1";      // "消費税額"
                case 107: return "Tax2";      // "消費税額"
                case 108: return "MonthBalance";      // "請求月残高（参考用)"
                case 109: return "SlipSheets";      // "伝票枚数（伝票欄のみ）"

                // 伝票明細行
                case 200: return "Date1";        // "伝票日付"
                case 201: return "Date2";        // "伝票日付"
                case 202: return "Date3";        // "伝票日付"                        
                case 203: return "SlipNumber";      // "伝票番号"
                case 204: return "PaymentKind";     // 決済方法
                case 205: return "BillFixedDate";     // "振出日"
                case 206: return "BillNumber";      // "手形番号"
                case 207: return "PaymentMoney";   // "金額"
                case 208: return "PaymentSummary";   // "摘要"

                // 商品明細行
                case 220: return "Date1";        // "伝票日付"
                case 221: return "Date2";        // "伝票日付"
                case 222: return "Date3";        // "伝票日付"                        
                case 223: return "SlipNumber";      // "伝票番号"
                case 224: return "ProductCode";     // 商品コード
                case 225: return "ProductName";     // 商品名
                case 226: return "ModelNumber";     // "型番"
                case 227: return "Color";      // "色"
                case 228: return "Size";      // "サイズ"
                case 229: return "Count";      // "数量"
                case 230: return "Boxes";      // "箱数"
                case 231: return string.Format("{0}_{1}", "Amount", index);      // "個数"
                case 232: return string.Format("{0}_{1}", "Unit", index);      // "単位"
                case 233: return "UnitPrice";     // "単価"
                case 234: return "StockingMoney";    // "仕入金額"
                case 235: return "Remarks";    // "摘要"
                case 236: return "TaxDivision";    // "課税区分"
                case 237: return "TaxIncludedDivision";    // "税込区分"
                case 238: return "TaxOutDetails";    // "税込額"
                case 239: return "TaxInDetails";    // "税抜額"
                case 240: return "StockingSummary";   // "仕入小計"
                case 241: return "SlipTotal";    // "消費税額"
                case 242: return "SlipTax";    // "伝票貼付欄"
                case 243: return "ProductItem1";    // "商品項目名称１"
                case 244: return "ProductItem2";    // "商品項目名称２"
                case 245: return "ProductItem3";    // "商品項目名称３"
                case 246: return "StockingItem1";    // "発注項目名称１"
                case 247: return "StockingItem2";    // "発注項目名称２"
                case 248: return "StockingItem3";    // "発注項目名称３"
                case 249: return "SlipNumber2";    // 伝票番号（ハイフンなしの形式）
                case 250: return "ProductCode2";    // 商品コード（ハイフンなしの形式）		
                case 251: return "ProductCode3";    // 社内商品コード		
                case 252: return "Zeiritsu";    // 適用税率		
                case 253: return "ProductName2";    // 商品名＿仕入金額くくり用（入荷毎商品名金額集計）		
                case 254: return "TaniKubun";    // 単位区分（検索および埋め込み検索結果　表示用）
                // 規格単位
                case 255: return string.Format("{0}_{1}", "TaniKubun1Amount", index);    // 規格単位の数量	
                case 256: return string.Format("{0}_{1}", "TaniKubun1Unit", index);    // 規格単位			
                case 257: return "TaniComment";    // 単位区分（検索および埋め込み検索結果　表示用）
                case 258: return "LotNo";    // ロットNo			
                case 259: return "LotYukoKigen";    // ロット有効期限		

                // 入荷日ヘッダー行
                case 280: return "ArrivalName";   // "入荷日"
                case 281: return "ArrivalTotal";   // "入荷日別小計"
                case 282: return "StockingTotal1";   // 合計 1
                case 283: return "StockingTotal2";   // 合計 2
                case 284: return "StockingTotal3";   // 合計 3
                case 285: return "StockingTotal4";   // 合計 4
                // Unlike header slot 27, the body slot gets ZeiUchiwake with no index, so
                // LoadItemLayout keeps it in the body.
                case 286: return "ZeiUchiwake";   // "内訳"
            }
            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// Maps a folded slot to the value type the item prints: date, string, integer or money.
        /// The fold matches GetRowType, but no block index is read because each type is the same in
        /// every block. Unlisted slots throw ArgumentException.
        /// </summary>
        protected override DataType GetDataType(int eda)
        {
            if (1000 <= eda) eda -= 1000;
            else if (700 <= eda) eda -= 700;
            else if (400 <= eda) eda -= 400;
            switch (eda)
            {
                // ヘッダー行
                case 0: return DataType.DateTime;
                case 1: return DataType.DateTime;
                case 2: return DataType.DateTime;
                case 3: return DataType.DateTime;
                case 4: return DataType.DateTime;
                case 5: return DataType.DateTime;
                case 6: return DataType.DateTime;
                case 7: return DataType.DateTime;
                case 8: return DataType.DateTime;
                case 9: return DataType.String; // 決済方法
                case 10: return DataType.Int;      // "ページ"
                case 11: return DataType.Int;      // "内頁"
                case 12: return DataType.String;      // "支払先コード"
                case 13: return DataType.String;      // "支払先名称１"
                case 14: return DataType.String;      // "支払先名称２"
                case 15: return DataType.String;
                case 16: return DataType.String;
                case 17: return DataType.String;      // "支払先郵便番号"
                case 18: return DataType.String;      // 支払先住所１
                case 19: return DataType.String;      // 支払先住所２
                case 20: return DataType.String;      // 支払先ＴＥＬ番号
                case 21: return DataType.String;      // 支払先ＦＡＸ番号
                case 22: return DataType.Int;      // 締日表示名称
                case 23: return DataType.String;      // 伝票表題文字列
                case 24: return DataType.String;      // "仕入先企業コード１"
                case 25: return DataType.String;      // "仕入先企業コード２"
                case 26: return DataType.String;      // "仕入先法人番号"
                case 27: return DataType.String;      // "税込/内訳"
                case 28: return DataType.String;      // "税込/内訳"

                // ダミー行
                // 金額
                case 100: return DataType.Money;      // "前月残高"
                case 101: return DataType.Money;      // "当月入金額／当月振込額"
                case 102: return DataType.Money;      // "当月入金額／当月振込額"
                case 103: return DataType.Money;      // "当月繰越残高"
                case 104: return DataType.Money;      // "当月仕入額"
                case 105: return DataType.Money;      // "当月仕入額"
                case 106: return DataType.Money;      // "消費税額"
                case 107: return DataType.Money;      // "消費税額"
                case 108: return DataType.Money;      // "請求月残高（参考用)"
                case 109: return DataType.Int;      // "伝票枚数（伝票欄のみ）"

                // 伝票明細行
                case 200: return DataType.DateTime;       // "伝票日付"
                case 201: return DataType.DateTime;       // "伝票日付"
                case 202: return DataType.DateTime;       // "伝票日付"                        
                case 203: return DataType.Int;      // "伝票番号"
                case 204: return DataType.String;     // 決済方法
                case 205: return DataType.DateTime;     // "振出日"
                case 206: return DataType.Int;      // "手形番号"
                case 207: return DataType.Money;   // "金額"
                case 208: return DataType.String;     // "摘要"

                // 商品明細行
                case 220: return DataType.DateTime;       // "伝票日付"
                case 221: return DataType.DateTime;       // "伝票日付"
                case 222: return DataType.DateTime;       // "伝票日付"                        
                case 223: return DataType.Int;      // "伝票番号"
                case 224: return DataType.String;     // 商品コード
                case 225: return DataType.String;     // 商品名
                case 226: return DataType.String;     // "型番"
                case 227: return DataType.String;      // "色"
                case 228: return DataType.String;      // "サイズ"
                case 229: return DataType.Int;      // "数量"
                case 230: return DataType.Int;      // "箱数"
                case 231: return DataType.Int;      // "個数"
                case 232: return DataType.String;      // "単位"
                case 233: return DataType.Money;      // "単価"
                case 234: return DataType.Money;      // "仕入金額"
                case 235: return DataType.String;   // "摘要"
                case 236: return DataType.String;   // "課税区分"
                case 237: return DataType.String;   // "税込区分"
                case 238: return DataType.Money;   // "税込額"
                case 239: return DataType.Money;   // "税抜額"
                case 240: return DataType.String;   // "仕入小計"
                case 241: return DataType.Money;   // "消費税額"
                case 242: return DataType.Money;   // "伝票貼付欄"
                case 243: return DataType.Money;    // "商品項目名称１"
                case 244: return DataType.Money;    // "商品項目名称２"
                case 245: return DataType.Money;    // "商品項目名称３"
                case 246: return DataType.Money;    // "発注項目名称１"
                case 247: return DataType.Money;    // "発注項目名称２"
                case 248: return DataType.Money;    // "発注項目名称３"
                case 249: return DataType.Int;    // 伝票番号（ハイフンなしの形式）
                case 250: return DataType.String;    // 商品コード（ハイフンなしの形式）		
                case 251: return DataType.String;    // 社内商品コード		
                case 252: return DataType.Int;    // 適用税率		
                case 253: return DataType.String;    // 商品名＿仕入金額くくり用（入荷毎商品名金額集計）		
                case 254: return DataType.String;    // 単位区分（検索および埋め込み検索結果　表示用）

                // 規格単位
                case 255: return DataType.Int;    // 規格単位の数量	
                case 256: return DataType.String;    // 規格単位			
                case 257: return DataType.String;    // 単位区分（検索および埋め込み検索結果　表示用）
                case 258: return DataType.String;    // ロットNo			
                case 259: return DataType.DateTime;    // ロット有効期限		

                // 入荷日ヘッダー行
                case 280: return DataType.String;   // "入荷日"
                case 281: return DataType.Money;   // "入荷日別小計"
                case 282: return DataType.Money;   // 合計 1
                case 283: return DataType.Money;   // 合計 2
                case 284: return DataType.Money;   // 合計 3
                case 285: return DataType.Money;   // 合計 4
                case 286: return DataType.String;   // "内訳"
            }
            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// Right-aligns the listed slots, mostly money, counts, page numbers and rates, and
        /// left-aligns everything else. Unlike the other slot maps it never throws, so an unknown
        /// slot is simply left-aligned.
        /// </summary>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            if (1000 <= eda) eda -= 1000;
            else if (700 <= eda) eda -= 700;
            else if (400 <= eda) eda -= 400;
            switch (eda)
            {
                case 10: // ページ
                case 22: // 締日表示名称
                case 100: // "前月残高"
                case 101: // "当月入金額／当月振込額"
                case 102: // "当月入金額／当月振込額"
                case 103: // "当月繰越残高"
                case 104: // "当月仕入額"
                case 105: // "当月仕入額"
                case 106: // "消費税額"
                case 107: // "消費税額"
                case 108: // "請求月残高（参考用)"
                case 109: // "伝票枚数（伝票欄のみ）"
                case 203: // "伝票番号"
                case 207: // "金額"
                case 223: // "伝票番号"
                case 229: // "数量"
                case 230: // "箱数"
                case 231: // "個数"
                case 233: // "単価"
                case 234: // "仕入金額"
                case 238: // "税込額"
                case 239: // "税抜額"
                case 241: // "消費税額"
                case 242: // "伝票貼付欄"
                case 243: // "商品項目名称１"
                case 244: // "商品項目名称２"
                case 245: // "商品項目名称３"
                case 246: // "発注項目名称１"
                case 247: // "発注項目名称２"
                case 248: // "発注項目名称３"
                case 252: // 適用税率
                case 255: // 規格単位の数量
                case 281: // "入荷日別小計"
                case 282: // 合計 1
                case 283: // 合計 2
                case 284: // 合計 3
                case 285: // 合計 4
                    return TormetoStringAlignment.Right;
                default:
                    return TormetoStringAlignment.Left;
            }
        }

        /// <summary>
        /// Loads the header and mirror slots as global items and skips nulls, which include the
        /// tax-breakdown items LoadItemLayout has already moved into GlobalItems. The SlipTitle
        /// item is not added itself; CreateTitleItems expands it, using its ray_eda, into the items
        /// it returns.
        /// </summary>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            OutputItemList list = new OutputItemList();

            // Items are listed in the order GetRaysFlid returns the ItemSetting rays.
            foreach (BERAY ray in GetRaysFlid(FlidDataType.ItemSetting).Where(ray => HeaderItemRange.Contains(ray.ray_eda) || MirrorItemRange.Contains(ray.ray_eda)))
            {
                OutputItem item = LoadItemLayout(ray);
                if (item != null)
                {
                    if (item.Name == "SlipTitle")
                    {
                        list.AddRange(this.CreateTitleItems(item, ray.ray_eda));
                    }
                    else
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Reads four consecutive titles through GetTitle, starting at 13 + 22 × index, the same
        /// 22-per-block stride GetCaptionItem uses. For example, index 1 reads numbers 35, 36, 37
        /// and 38.
        /// </summary>
        protected override string[] GetTitles(int index)
        {
            string[] titles = new string[4];
            int edanoOffset = 13 + index * 22;
            for (int i = 0; i < titles.Length; i++)
            {
                titles[i] = GetTitle(edanoOffset);
                ++edanoOffset;
            }
            return titles;
        }

        /// <summary>
        /// Marks folded slots 13, 14 and 15 as auto-layout in every block. Other slots go to the
        /// base with the folded number, so the base sees 412 as 12.
        /// </summary>
        protected override bool IsAutoLayoutItem(int eda)
        {
            if (1000 <= eda) eda  -= 1000;
            else if (700 <= eda) eda  -= 700;
            else if (400 <= eda) eda  -= 400;
            switch (eda)
            {
                case 13:
                case 14:
                case 15:
                    return true;
                default:
                    return base.IsAutoLayoutItem(eda);
            }
        }

        /// <summary>
        /// Builds a fresh row list on each read. Payment, arrival-name, payment-summary and
        /// tax-breakdown rows are added only when body items use them. Stocking summary, arrival
        /// totals, SlipTax and all sixteen TotalK_n rows are always added, each with its Line row.
        /// Kagami closes the list.
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                List<RowType> list = new List<RowType>();
                float defaultRowHeight = DefaultRowHeight;
                // Reading BodyItems builds and caches the body list if it does not exist yet,
                // including captions and separator items.
                if (BodyItems.Any(item => item.RowType == "Default"))
                {
                    // The Default row spans RowCountOfDetailInStocksData lines; for example,
                    // DefaultRowHeight 4 with ray_intg20 = 2 gives 4 × 3 = 12. With no details it
                    // is 0 high.
                    list.Add(new RowType("Default", defaultRowHeight * this.RowCountOfDetailInStocksData, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                }
                else if (this.PaperStyle == PaperStyle.Total)
                {
                    // A Total paper style gets the Default row even when no item uses it, at the
                    // same height.
                    list.Add(new RowType("Default", defaultRowHeight * this.RowCountOfDetailInStocksData, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                }
                if (BodyItems.Any(item => item.RowType == "Payment"))
                {
                    list.Add(new RowType("Payment", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                // Summary and arrival-total rows and their Line rows are added for every block
                // index, matching the row types GetRowType and the separator code can produce.
                list.Add(new RowType("StockingSummary", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("StockingSummaryLine", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("ArrivalTotal_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                // Each ArrivalName row is added only when a body item uses it.
                if (BodyItems.Any(item => item.RowType == "ArrivalName_1"))
                {
                    list.Add(new RowType("ArrivalName_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ArrivalName_2"))
                {
                    list.Add(new RowType("ArrivalName_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ArrivalName_3"))
                {
                    list.Add(new RowType("ArrivalName_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ArrivalName_4"))
                {
                    list.Add(new RowType("ArrivalName_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "PaymentSummary_1"))
                {
                    list.Add(new RowType("PaymentSummary_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "PaymentSummary_2"))
                {
                    list.Add(new RowType("PaymentSummary_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "PaymentSummary_3"))
                {
                    list.Add(new RowType("PaymentSummary_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "PaymentSummary_4"))
                {
                    list.Add(new RowType("PaymentSummary_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                // The SlipTax row, the TotalK_n rows and all their Line rows are always present,
                // whatever the paper style.
                list.Add(new RowType("SlipTax", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("SlipTaxLine", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total1_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total2_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total3_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                list.Add(new RowType("Total4_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                // Each tax-breakdown row is paired with its Line row, which holds the empty
                // FixText that GetTotalItems adds when ray_intg12 is 1.
                if (BodyItems.Any(item => item.RowType == "ZeiUchiwake_1"))
                {
                    list.Add(new RowType("ZeiUchiwake_1", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    list.Add(new RowType("ZeiUchiwake_1Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ZeiUchiwake_2"))
                {
                    list.Add(new RowType("ZeiUchiwake_2", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    list.Add(new RowType("ZeiUchiwake_2Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ZeiUchiwake_3"))
                {
                    list.Add(new RowType("ZeiUchiwake_3", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    list.Add(new RowType("ZeiUchiwake_3Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                if (BodyItems.Any(item => item.RowType == "ZeiUchiwake_4"))
                {
                    list.Add(new RowType("ZeiUchiwake_4", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    list.Add(new RowType("ZeiUchiwake_4Line", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }
                // Kagami is always the last row and, unlike the others, is 1 high rather than
                // DefaultRowHeight.
                list.Add(new RowType("Kagami", 1f, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                return list;
            }
        }
    }
}

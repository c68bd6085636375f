/*
 * Builds the SR100 print layout from a list of layout rows by picking rows through their location
 * number (eda) and turning each one into a positioned output item. Location numbers come in four
 * blocks starting at 0, 400, 700 and 1000. Within each block, 0–46 are header slots, 100–137
 * detail slots and 200–212 total slots, and every per-slot lookup (row type, item name, data type,
 * alignment, two-step and auto-layout checks) first reduces a number to its slot inside the block.
 * Header, total, fixed and object items are gathered once into a cached global list. Body items
 * are rebuilt on every read, shifted up by the header height, and extended with tax-rate items,
 * breakdown copies of product-name items, and captions that pair Money and product-name items by
 * index. LoadItemLayout moves breakdown slots into the global list instead of returning them,
 * which only works because the cache field is set before the header items are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;
using System.Drawing;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// Overrides the per-slot lookups and the item collections of FWLayoutBase. The blocks admitted
    /// by the three range properties must match the offsets subtracted in every lookup method, or a
    /// selected number that a lookup does not list will reach that lookup's throw branch.
    /// </summary>
    public class FWLayoutTyumon : FWLayoutBase
    {
        /// <summary>
        /// Identifies this layout to the base class as the SR100 format. No other member of this
        /// class reads it.
        /// </summary>
        protected override FormatType ModuleType
        {
            get { return FormatType.SR100; }
        }

        /// <summary>
        /// Header rows use location numbers 0–46 in each of the four blocks starting at 0, 400, 700
        /// and 1000, which is 188 numbers in all.
        /// </summary>
        private IEnumerable<int> HeaderItemRange
        {
            get
            {
                // Enumerable.Range(start, 47) yields start through start + 46, so the last header
                // slot is 46, which is also the highest header slot the lookup methods handle.
                int range = 47;
                // Union removes duplicates, but the four blocks never overlap, so the result is
                // just their concatenation. The sequence is rebuilt each time the property is
                // read, and the Where filters that use it read it again for every ray they test.
                return
                    Enumerable.Range(0, range)
                    .Union(Enumerable.Range(400, range))
                    .Union(Enumerable.Range(700, range))
                    .Union(Enumerable.Range(1000, range));
            }
        }

        /// <summary>
        /// Detail rows use 100–137 plus 500–537, 800–837 and 1100–1137. After the lookups subtract
        /// 400, 700 or 1000, all four blocks land on the same detail slots 100–137.
        /// </summary>
        private IEnumerable<int> DetailItemRange
        {
            get
            {
                // The same count started at 500, 800 and 1100 ends those blocks at 537, 837 and
                // 1137.
                int range = 38/* 137 - 100 + 1*/;
                return
                    Enumerable.Range(100, range)
                    .Union(Enumerable.Range(500, range))
                    .Union(Enumerable.Range(800, range))
                    .Union(Enumerable.Range(1100, range));
            }
        }

        /// <summary>
        /// Total rows use 200–212 in each block. The lookups reduce 600–612, 900–912 and 1200–1212
        /// to 200–212.
        /// </summary>
        private IEnumerable<int> TotalItemRange
        {
            get
            {
                // Range(200, 13) ends at 212, the last total slot that GetRowType,
                // GetPrintItemName and GetDataType recognise.
                int range = 13;
                return
                    Enumerable.Range(200, range)
                    .Union(Enumerable.Range(600, range))
                    .Union(Enumerable.Range(900, range))
                    .Union(Enumerable.Range(1200, range));
            }
        }

        #region constructor
        /// <summary>
        /// Passes the layout rows, system info and colour flag straight to the base class. No state
        /// of its own is set here, so m_Globals stays null until GlobalItems is first read.
        /// </summary>
        public FWLayoutTyumon(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode) : base(layout, beSysInfo, colorMode) { }
        #endregion

        #region 交換用文字列フォーマットの定義

        #region FWLayoutBase Membres

        /// <summary>
        /// Chooses a composite format string for a few named items according to condition1. Any
        /// item, or any condition1 value, not matched here falls through to the base implementation
        /// at the end.
        /// </summary>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            // The phone items of the direct party and the supplier share one rule: only condition1
            // equal to 1 adds a prefix.
            if (item.Name == GlobalItemDef.DirectTEL || item.Name == GlobalItemDef.SupplierTEL)
            {
                // For any other condition1 this branch is left without returning, so, for example,
                // condition1 = 0 on a phone item is decided by the base format.
                if (condition1 == 1)
                    return "TEL:{0}";
            }
            else if (item.Name == GlobalItemDef.DirectFAX || item.Name == GlobalItemDef.SupplierFAX)
            {
                // Follows the same rule as the TEL branch: condition1 = 1 gives the FAX prefix,
                // and any other value goes to the base.
                if (condition1 == 1)
                    return "FAX:{0}";
            }
            else if (item.Name == GlobalItemDef.SectionCode || item.Name == GlobalItemDef.ChargeCode ||
                    item.Name == BodyItemDef.WarehouseCode || item.Name == BodyItemDef.ProductCode)
            {
                // Code items map condition1 0–3 to a bracket style. For example, section code 12
                // with condition1 = 2 formats as "[12]", and 3 gives "<12>". Values outside 0–3
                // leave the switch and reach the base call.
                switch (condition1)
                {
                    // Case 0 returns an empty string here instead of deferring, so the base rule
                    // is never consulted for these four items when condition1 is 0.
                    case 0:
                        return "";
                    case 1:
                        return "({0})";
                    case 2:
                        return "[{0}]";
                    case 3:
                        return "<{0}>";
                }
            }

            // Reached for every item name not matched above, and for matched names whose
            // condition1 had no case.
            return base.GetStringFormat(item, condition1);
        }

        /// <summary>
        /// Wraps the base loader. An item whose name starts with "ZeiUchiwake_" has its height
        /// stretched and is added to the global item list, and the caller receives null for it.
        /// Every other item is returned exactly as the base loaded it.
        /// </summary>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            var item = base.LoadItemLayout(ray);
            // A null from the base loader is passed on unchanged.
            if (item == null)
                return null;

            // This prefix is what GetPrintItemName returns for header slot 46, which covers eda
            // 46, 446, 746 and 1046 after reduction.
            if (item.Name.StartsWith("ZeiUchiwake_"))
            {
                // The height change below is made on this clone, and the clone is what goes into
                // the global list.
                var newItem = item.Clone() as OutputItem;
                int Length = ray.ray_intg5;
                // Height is stored as text, so it is parsed, multiplied by ray_intg5 and written
                // back. For example, Height "4.5" with ray_intg5 = 4 becomes "18". A ray_intg5 of
                // 0 gives "0", and a Height that is not a number makes float.Parse throw.
                float height = float.Parse(newItem.Height);
                newItem.Height = (height * Length).ToString();

                // This add works even while GlobalItems is still being built. m_Globals is
                // assigned before GetHeaderItems runs, so the call reaches the list under
                // construction instead of starting another build. The breakdown item therefore
                // lands ahead of the header items that are added once GetHeaderItems returns. If
                // this runs before GlobalItems has ever been read, the access triggers the full
                // build first.
                this.GlobalItems.Add(newItem);

                // Returning null keeps the item out of the caller's own list, so its only
                // placement is the global entry just added.
                return null;
            }

            return item;
        }

        #region Detail

        /// <summary>
        /// ボディ項目のレイアウト読み込み
        /// </summary>
        /// <param name="ray">レイアウト情報</param>
        /// <returns>ボディ項目のオブジェクト</returns>
        private OutputItem LoadBodyItemLayout(BERAY ray)
        {
            // Loads a detail row through this class's LoadItemLayout override, so the prefix check
            // there applies too. It then makes Top relative to the bottom of the header.
            OutputItem item = this.LoadItemLayout(ray);
            if (item == null)
                return null;

            // For example, Top "250" with HeaderHeight 100 becomes "150". A Top smaller than
            // HeaderHeight turns negative. The value is parsed and rewritten as text, like every
            // other dimension.
            item.Top = (float.Parse(item.Top) - this.HeaderHeight).ToString();
            return item;
        }

        /// <summary>
        /// Unlike the cached GlobalItems, this list is built anew on each read, and each read loads
        /// its items again through GetDetailItems. Two reads give two separate lists.
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                List<OutputItem> ret = new List<OutputItem>();
                ret.AddRange(this.GetDetailItems());
                return ret;
            }
        }

        /// <summary>
        /// ボディ項目取得
        /// </summary>
        /// <returns>ボディ項目のリスト</returns>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            OutputItemList ret = new OutputItemList();
            // Only item-setting rows whose eda falls in one of the four detail blocks are used.
            // They are processed in the order GetRaysFlid yields them.
            var rays = GetRaysFlid(FlidDataType.ItemSetting).Where(ray => DetailItemRange.Contains(ray.ray_eda));
            // Holds Money items keyed by the index GetItemIndex gives for their eda. They are
            // paired with product-name items after the scan.
            Dictionary<int, OutputItem> kingakuList = new Dictionary<int, OutputItem>();
            // Holds product-name items under the same kind of key, for the pairing loop that
            // follows the scan.
            Dictionary<int, OutputItem> syohinList = new Dictionary<int, OutputItem>();
            foreach (var ray in rays)
            {
                // Null means the row was not loaded or was moved to the global list. Such rows
                // produce no derived items either.
                var item = this.LoadBodyItemLayout(ray);
                if (item == null)
                    continue;
                ret.Add(item);

                // AddCaption is set to true on every pass and never changed, so the Money test
                // below depends only on the item name.
                bool AddCaption = true;
                // index is computed from the full eda, with its block offset included. It serves
                // both as the dictionary key and as the place index for CreateTotalItem.
                int index = this.GetItemIndex(ray.ray_eda);

                // For a Money item, a tax-rate companion is appended right after it.
                // CreateTotalItem can return null, and the Add call receives whatever it returns.
                if (AddCaption && item.Name == "Money")
                {
                    ret.Add(this.CreateTotalItem(item, "Zeiritsu", index));
                    // Dictionary.Add throws ArgumentException when two Money items share an index,
                    // so only one Money item per index can get this far.
                    kingakuList.Add(index, item);
                }

                // "ProductName2_..." does not start with "ProductName_", so only names with
                // exactly this prefix are recorded for pairing.
                if (item.Name.StartsWith("ProductName_"))
                {
                    syohinList.Add(index, item);
                }

                // All four product-name variants, upper and bottom, get a breakdown copy. A
                // "ProductName_" item is therefore both recorded for pairing and copied here.
                if (item.Name.StartsWith("ProductName_")
                    || item.Name.StartsWith("ProductNameBottom_")
                    || item.Name.StartsWith("ProductName2_")
                    || item.Name.StartsWith("ProductName2Bottom_")
                    )
                {
                    // The clone is moved to the ZeiUchiwake row type, one of the three declared in
                    // RowTypes.
                    var newItem = item.Clone() as OutputItem;
                    newItem.RowType = "ZeiUchiwake";
                    // The copy's section visibility comes from ray_intg35 read as SectionFlag
                    // bits, and each of the four Section properties takes its own bit, replacing
                    // the clone's value. For example, a value with only Section1 and Section3 set
                    // shows the copy in those two sections only.
                    SectionFlag flag = (SectionFlag)ray.ray_intg35;
                    newItem.Section1 = flag.HasFlag(SectionFlag.Section1);
                    newItem.Section2 = flag.HasFlag(SectionFlag.Section2);
                    newItem.Section3 = flag.HasFlag(SectionFlag.Section3);
                    newItem.Section4 = flag.HasFlag(SectionFlag.Section4);
                    ret.Add(newItem);

                }
            }

            // Pairing runs after the scan, so it does not matter whether the Money row or the
            // product-name row came first. A Money item with no product-name item at the same
            // index gets no caption.
            foreach (var item in kingakuList)
            {
                OutputItem temp;
                // The caption is built from the product-name item, while the Money item supplies
                // the section mask.
                if (syohinList.TryGetValue(item.Key, out temp))
                {
                    ret.AddRange(this.GetCaptionItems(temp, item.Value, item.Key));
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the tax-rate companion of a Money item from caption row 4 + 9 × placeIndex. It
        /// returns null for a null parent, for any row type other than "Zeiritsu", for a missing
        /// caption row, and for a caption row whose ray_intg1 is not zero.
        /// </summary>
        private OutputItem CreateTotalItem(OutputItem parentItem, string rowType, int placeIndex)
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
                return null;
            }

            // Caption rows are laid out with a stride of 9 per place index. For example,
            // placeIndex 2 selects caption eda 4 + 18 = 22.
            eda += (9 * placeIndex);

            // SingleOrDefault gives null when no caption row has this eda, and throws
            // InvalidOperationException when more than one does.
            var rayCaption = GetRaysFlid(FlidDataType.Caption).Where(ray => ray.ray_eda == eda).SingleOrDefault();

            if (rayCaption == null)
                return null;

            // A non-zero ray_intg1 on the caption row suppresses the companion entirely.
            if (rayCaption.ray_intg1 != 0)
                return null;

            // The companion starts as a clone of the Money item. It differs only in row type and,
            // when ray_intg3 is 0, in format and horizontal extent.
            OutputItem ret = parentItem.Clone() as OutputItem;
            ret.RowType = rowType;

            // When ray_intg3 is 0, the item is widened by one digit on the left. Otherwise it
            // keeps the clone's format and size.
            if (rayCaption.ray_intg3 == 0)
            {
                // A backslash is placed in front of the existing format string.
                StringBuilder stb = new StringBuilder(ret.Format);
                stb.Insert(0, @"\");
                ret.Format = stb.ToString();
                // This is the width of one displayed digit. For example, Width "60" with
                // DisplayDigits 6 gives 10. With DisplayDigits 0 the float division gives infinity
                // (NaN if Width is also 0), and the result is left to ToSafeFloat.
                float width = float.Parse(ret.Width) / ret.DisplayDigits;
                // Continuing the example, Width becomes 60 + 10 = 70.
                ret.Width = OutputUtilityEx.ToSafeFloat(width + float.Parse(ret.Width)).ToString();
                // One more digit is counted to match the added width, so 6 becomes 7.
                ret.DisplayDigits++;
                // Left moves by the same 10, for example from 200 to 190. The right edge stays at
                // 260 and the extra digit grows leftwards.
                ret.Left = OutputUtilityEx.ToSafeFloat(float.Parse(ret.Left) - width).ToString();
            }
            return ret;
        }

        /// <summary>
        /// Wraps the single tax-rate caption in a list so GetDetailItems can add it with AddRange.
        /// A null from CreateCaptionItem is passed to the list's Add as well.
        /// </summary>
        private IEnumerable<OutputItem> GetCaptionItems(OutputItem syohinItem, OutputItem kingakuItem, int index)
        {
            OutputItemList lst = new OutputItemList();
            lst.Add(CreateCaptionItem(syohinItem, kingakuItem, "Zeiritsu", index));
            return lst;
        }

        /// <summary>
        /// Builds a fixed-text caption from caption row 4 + 9 × index. The product-name item is the
        /// template and the Money item is the section mask. It returns null for a null parent, a
        /// row type other than "Zeiritsu", an absent or non-printing caption row, or empty caption
        /// text.
        /// </summary>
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
                return null;
            }

            // Uses the same stride as CreateTotalItem. Because the pairing loop passes the Money
            // item's own key, the companion and the caption read the same caption row.
            eda += (index * 9);

            // As in CreateTotalItem, more than one matching caption row throws, and no match
            // returns null below.
            var rayCaption = GetRaysFlid(FlidDataType.Caption).Where(ray => ray.ray_eda == eda).SingleOrDefault();

            if (rayCaption == null)
                return null;

            // Unlike CreateTotalItem, which tests ray_intg1 directly, this method lets the
            // wrapper's IsPrint decide whether the caption prints.
            CaptionWrapper caption = new CaptionWrapper(rayCaption);
            if (!caption.IsPrint)
                return null;
            string text = caption.CaptionText;

            short X = caption.LocationX;

            // Length comes from the GetStringLength extension, not string.Length. A zero length
            // returns null, so no empty fixed text is placed.
            int length = text.GetStringLength();
            if (length == 0)
                return null;

            // Fields not set below, such as Top, keep the values the clone gives them.
            OutputItem item = parentItem.Clone() as OutputItem;
            item.RowType = rowType;
            // With rowType "Zeiritsu", the name becomes "ZeiritsuCaption".
            item.Name = rowType + "Caption";
            item.Type = OutputItemType.FixText;
            item.DataType = DataType.String;
            item.FixText = text;
            // The horizontal position comes from the caption row: LocationX is converted in
            // DesignUnit and shifted by RevisionValueX, replacing the product-name item's Left.
            item.Left = (DesignUtility.ToLeft(X, DesignUnit) + RevisionValueX).ToString();

            // DisplayDigits starts as the caption length. Width is computed only after
            // SetTaxCaptionItem has run, so it uses DisplayDigits as that call leaves it.
            item.DisplayDigits = length;

            // &= keeps a section only where both the product-name item and the Money item are
            // shown. For example, a product name in Section1 and Section2 with money only in
            // Section2 leaves the caption in Section2 alone.
            item.Section1 &= kingakuItem.Section1;
            item.Section2 &= kingakuItem.Section2;
            item.Section3 &= kingakuItem.Section3;
            item.Section4 &= kingakuItem.Section4;

            if (rowType == "Zeiritsu")
            {
                // rowType can only be "Zeiritsu" here, because any other value returned null
                // earlier. The caption text and TitleRecordEntity.MaxTitleLength are handed to
                // SetTaxCaptionItem.
                SetTaxCaptionItem(text, item, TitleRecordEntity.MaxTitleLength);
            }

            // The font is created from the product-name item and disposed by the using block once
            // the width has been measured.
            using (Font f = DesignUtility.CreateFont(parentItem))
            {
                // Width is measured from the final DisplayDigits, DesignUnit, font and
                // LetterSpacing, and stored as text like the other dimensions.
                item.Width = DesignUtility.GetItemWidth(item.DisplayDigits, DesignUnit, f, false, item.LetterSpacing).ToString();

            }

            return item;
        }


        #endregion




        /// <summary>
        /// Cache for GlobalItems. It is null until the first read, after which the same list
        /// instance is returned, and it also receives the breakdown items that LoadItemLayout
        /// diverts.
        /// </summary>
        private List<OutputItem> m_Globals;
        /// <summary>
        /// Built once per instance, in the order header, total, fixed, then object items. Changes
        /// to the layout rows after the first read are not picked up.
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                if (m_Globals == null)
                {
                    // The field must be assigned before any loading starts. LoadItemLayout adds to
                    // this.GlobalItems while GetHeaderItems and GetTotalItems run, and if the
                    // field were still null that access would re-enter this getter without end.
                    m_Globals = new List<OutputItem>();
                    //ヘッダー
                    m_Globals.AddRange(this.GetHeaderItems());
                    //フッター
                    m_Globals.AddRange(this.GetTotalItems());
                    //固定文字
                    m_Globals.AddRange(this.GetFixItems());
                    //オブジェクト
                    m_Globals.AddRange(this.GetObjectItems());
                }
                return m_Globals;
            }
        }
        #region Total
        /// <summary>
        /// Loads every item-setting row in the four total blocks through LoadItemLayout, in the
        /// order GetRaysFlid yields them.
        /// </summary>
        private IEnumerable<OutputItem> GetTotalItems()
        {
            OutputItemList ret = new OutputItemList();
            foreach (var ray in GetRaysFlid(FlidDataType.ItemSetting).Where(ray => TotalItemRange.Contains(ray.ray_eda)))
            {
                // Whatever LoadItemLayout returns, null included, is added to the list.
                ret.Add(this.LoadItemLayout(ray));
            }
            return ret;
        }
        #endregion
        #endregion

        #region レイアウト設定の読み込み

        #region 項目名の定義
        /// <summary>
        /// ロケーション番号から表示行タイプを取得します。
        /// </summary>
        /// <param name="eda">枝番号</param>
        protected override string GetRowType(int eda)
        {
            // The block offset is removed first. For example, 1105 becomes 105, 812 becomes 112
            // and 446 becomes 46. The tests run from the highest offset down, so 1000 is checked
            // before 700 and 400, and numbers below 400 pass through unchanged.
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            // Header slots 0–46 all yield an empty row type.
            if (eda == 0)
            {
                return string.Empty;
            }
            else if (eda == 1)
            {
                return string.Empty;
            }
            else if (eda == 2)
            {
                return string.Empty;
            }
            else if (eda == 3)
            {
                return string.Empty;
            }
            else if (eda == 4)
            {
                return string.Empty;
            }
            else if (eda == 5)
            {
                return string.Empty;
            }
            else if (eda == 6)
            {
                return string.Empty;
            }
            else if (eda == 7)
            {
                return string.Empty;
            }
            else if (eda == 8)
            {
                return string.Empty;
            }
            else if (eda == 9)
            {
                return string.Empty;
            }
            else if (eda == 10)
            {
                return string.Empty;
            }
            else if (eda == 11)
            {
                return string.Empty;
            }
            else if (eda == 12)
            {
                return string.Empty;
            }
            else if (eda == 13)
            {
                return string.Empty;
            }
            else if (eda == 14)
            {
                return string.Empty;
            }
            else if (eda == 15)
            {
                return string.Empty;
            }
            else if (eda == 16)
            {
                return string.Empty;
            }
            else if (eda == 17)
            {
                return string.Empty;
            }
            else if (eda == 18)
            {
                return string.Empty;
            }
            else if (eda == 19)
            {
                return string.Empty;
            }
            else if (eda == 20)
            {
                return string.Empty;
            }
            else if (eda == 21)
            {
                return string.Empty;
            }
            else if (eda == 22)
            {
                return string.Empty;
            }
            else if (eda == 23)
            {
                return string.Empty;
            }
            else if (eda == 24)
            {
                return string.Empty;
            }
            else if (eda == 25)
            {
                return string.Empty;
            }
            else if (eda == 26)
            {
                return string.Empty;
            }
            else if (eda == 27)
            {
                return string.Empty;
            }
            else if (eda == 28)
            {
                return string.Empty;
            }
            else if (eda == 29)
            {
                return string.Empty;
            }
            else if (eda == 30)
            {
                return string.Empty;
            }
            else if (eda == 31)
            {
                return string.Empty;
            }
            else if (eda == 32)
            {
                return string.Empty;
            }
            else if (eda == 33)
            {
                return string.Empty;
            }
            else if (eda == 34)
            {
                return string.Empty;
            }
            else if (eda == 35)
            {
                return string.Empty;
            }
            else if (eda == 36)
            {
                return string.Empty;
            }
            else if (eda == 37)
            {
                return string.Empty;
            }
            else if (eda == 38)
            {
                return string.Empty;
            }
            else if (eda == 39)
            {
                return string.Empty;
            }
            else if (eda == 40)
            {
                return string.Empty;
            }
            else if (eda == 41)
            {
                return string.Empty;
            }
            else if (eda == 42)
            {
                return string.Empty;
            }
            else if (eda == 43)
            {
                return string.Empty;
            }
            else if (eda == 44)
            {
                return string.Empty;
            }
            else if (eda == 45)
            {
                return string.Empty;
            }
            else if (eda == 46)
            {
                return string.Empty;
            }
            else if (eda == 100)
            {
                // Detail slots 100–137 all belong to "Default", the row type that RowTypes marks
                // as the default.
                return "Default";
            }
            else if (eda == 101)
            {
                return "Default";
            }
            else if (eda == 102)
            {
                return "Default";
            }
            else if (eda == 103)
            {
                return "Default";
            }
            else if (eda == 104)
            {
                return "Default";
            }
            else if (eda == 105)
            {
                return "Default";
            }
            else if (eda == 106)
            {
                return "Default";
            }
            else if (eda == 107)
            {
                return "Default";
            }
            else if (eda == 108)
            {
                return "Default";
            }
            else if (eda == 109)
            {
                return "Default";
            }
            else if (eda == 110)
            {
                return "Default";
            }
            else if (eda == 111)
            {
                return "Default";
            }
            else if (eda == 112)
            {
                return "Default";
            }
            else if (eda == 113)
            {
                return "Default";
            }
            else if (eda == 114)
            {
                return "Default";
            }
            else if (eda == 115)
            {
                return "Default";
            }
            else if (eda == 116)
            {
                return "Default";
            }
            else if (eda == 117)
            {
                return "Default";
            }
            else if (eda == 118)
            {
                return "Default";
            }
            else if (eda == 119)
            {
                return "Default";
            }
            else if (eda == 120)
            {
                return "Default";
            }
            else if (eda == 121)
            {
                return "Default";
            }
            else if (eda == 122)
            {
                return "Default";
            }
            else if (eda == 123)
            {
                return "Default";
            }
            else if (eda == 124)
            {
                return "Default";
            }
            else if (eda == 125)
            {
                return "Default";
            }
            else if (eda == 126)
            {
                return "Default";
            }
            else if (eda == 127)
            {
                return "Default";
            }
            else if (eda == 128)
            {
                return "Default";
            }
            else if (eda == 129)
            {
                return "Default";
            }
            else if (eda == 130)
            {
                return "Default";
            }
            else if (eda == 131)
            {
                return "Default";
            }
            else if (eda == 132)
            {
                return "Default";
            }
            else if (eda == 133)
            {
                return "Default";
            }
            else if (eda == 134)
            {
                return "Default";
            }
            else if (eda == 135)
            {
                return "Default";
            }
            else if (eda == 136)
            {
                return "Default";
            }
            else if (eda == 137)
            {
                return "Default";
            }
            else if (eda == 200)
            {
                // Total slots 200–212 yield an empty row type, like the header slots.
                return string.Empty;
            }
            else if (eda == 201)
            {
                return string.Empty;
            }
            else if (eda == 202)
            {
                return string.Empty;
            }
            else if (eda == 203)
            {
                return string.Empty;
            }
            else if (eda == 204)
            {
                return string.Empty;
            }
            else if (eda == 205)
            {
                return string.Empty;
            }
            else if (eda == 206)
            {
                return string.Empty;
            }
            else if (eda == 207)
            {
                return string.Empty;
            }
            else if (eda == 208)
            {
                return string.Empty;
            }
            else if (eda == 209)
            {
                return string.Empty;
            }
            else if (eda == 210)
            {
                return string.Empty;
            }
            else if (eda == 211)
            {
                return string.Empty;
            }
            else if (eda == 212)
            {
                return string.Empty;
            }
            else
            {
                // Any reduced number outside 0–46, 100–137 and 200–212 throws. Examples are 350
                // (below 400, so not reduced) and 450 (reduced to 50).
                throw new ArgumentException("このアイテムは実装されていません");
            }
        }

        /// <summary>
        /// ロケーション番号から報告書項目リストの項目名を取得します。
        /// </summary>
        /// <param name="eda">枝番号</param>
        protected override string GetPrintItemName(int eda)
        {
            // index is taken from the full eda before reduction. It is appended to some of the
            // names below, while the other names are the same for every block.
            int index = this.GetItemIndex(eda);
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            // Header slots come first. For example, eda 3, 403, 703 and 1003 all map to
            // GlobalItemDef.SlipNumber.
            if (eda == 0)
            {
                return GlobalItemDef.OrderingDate1;
            }
            else if (eda == 1)
            {
                return GlobalItemDef.OrderingDate2;
            }
            else if (eda == 2)
            {
                return GlobalItemDef.OrderingDate3;
            }
            else if (eda == 3)
            {
                return GlobalItemDef.SlipNumber;
            }
            else if (eda == 4)
            {
                return GlobalItemDef.SlipNumberInner;
            }
            else if (eda == 5)
            {
                return GlobalItemDef.SupplierCode;
            }
            else if (eda == 6)
            {
                // Suffixed names differ per block. For example, eda 6 and 406 both give
                // SupplierName1, but each carries its own index after the underscore.
                return GlobalItemDef.SupplierName1 + "_" + index;
            }
            else if (eda == 7)
            {
                return GlobalItemDef.SupplierName1Bottom + "_" + index;
            }
            else if (eda == 8)
            {
                return GlobalItemDef.SupplierName2 + "_" + index;
            }
            else if (eda == 9)
            {
                return GlobalItemDef.SupplierZipCode;
            }
            else if (eda == 10)
            {
                return GlobalItemDef.SupplierAddress1;
            }
            else if (eda == 11)
            {
                return GlobalItemDef.SupplierAddress2;
            }
            else if (eda == 12)
            {
                return GlobalItemDef.SupplierTEL;
            }
            else if (eda == 13)
            {
                return GlobalItemDef.SupplierFAX;
            }
            else if (eda == 14)
            {
                return GlobalItemDef.SupplierChargeName + "_" + index;
            }
            else if (eda == 15)
            {
                return GlobalItemDef.SupplierHonorificTitle + "_" + index;
            }
            else if (eda == 16)
            {
                return GlobalItemDef.SectionCode;
            }
            else if (eda == 17)
            {
                return GlobalItemDef.SectionName;
            }
            else if (eda == 18)
            {
                return GlobalItemDef.ChargeCode;
            }
            else if (eda == 19)
            {
                return GlobalItemDef.ChargeName;
            }
            else if (eda == 20)
            {
                return GlobalItemDef.Summary;
            }
            else if (eda == 21)
            {
                return GlobalItemDef.SlipTitle;
            }
            else if (eda == 22)
            {
                return GlobalItemDef.OrderNumber;
            }
            else if (eda == 23)
            {
                return GlobalItemDef.AppointedDate1;
            }
            else if (eda == 24)
            {
                return GlobalItemDef.AppointedDate2;
            }
            else if (eda == 25)
            {
                return GlobalItemDef.AppointedDate3;
            }
            else if (eda == 26)
            {
                return GlobalItemDef.DirectCode;
            }
            else if (eda == 27)
            {
                return GlobalItemDef.DirectName1 + "_" + index;
            }
            else if (eda == 28)
            {
                return GlobalItemDef.DirectName1Bottom + "_" + index;
            }
            else if (eda == 29)
            {
                return GlobalItemDef.DirectName2 + "_" + index;
            }
            else if (eda == 30)
            {
                return GlobalItemDef.DirectZipCode;
            }
            else if (eda == 31)
            {
                return GlobalItemDef.DirectAddress1;
            }
            else if (eda == 32)
            {
                return GlobalItemDef.DirectAddress2;
            }
            else if (eda == 33)
            {
                return GlobalItemDef.DirectTEL;
            }
            else if (eda == 34)
            {
                return GlobalItemDef.DirectFAX;
            }
            else if (eda == 35)
            {
                return GlobalItemDef.DirectChargeName + "_" + index;
            }
            else if (eda == 36)
            {
                return GlobalItemDef.DirectHonorificTitle + "_" + index;
            }
            else if (eda == 37)
            {
                return GlobalItemDef.OrderNumber2;
            }
            else if (eda == 38)
            {
                return GlobalItemDef.ProjectCode;
            }
            else if (eda == 39)
            {
                return GlobalItemDef.ProjectName;
            }
            else if (eda == 40)
            {
                return GlobalItemDef.HachusakiKigyoCode1;
            }
            else if (eda == 41)
            {
                return GlobalItemDef.HachusakiKigyoCode2;
            }
            else if (eda == 42)
            {
                return GlobalItemDef.ChokusosakiKigyoCode1;
            }
            else if (eda == 43)
            {
                return GlobalItemDef.ChokusosakiKigyoCode2;
            }
            else if (eda == 44)
            {
                return GlobalItemDef.HachusakiHojinBango;
            }
            else if (eda == 45)
            {
                return GlobalItemDef.ChokusosakiHojinBango;
            }
            else if (eda == 46)
            {
                // LoadItemLayout tests for this "ZeiUchiwake_" prefix to move the item into the
                // global list.
                return "ZeiUchiwake" + "_" + index;
            }
            else if (eda == 100)
            {
                // Detail slots 100–137 map to BodyItemDef names. Only ProductName, ModelNumber and
                // ProductName2, plus their bottom variants, carry the index suffix.
                return BodyItemDef.OrderNumber;
            }
            else if (eda == 101)
            {
                return BodyItemDef.ProductCode;
            }
            else if (eda == 102)
            {
                return BodyItemDef.ProductName + "_" + index;
            }
            else if (eda == 103)
            {
                return BodyItemDef.ProductNameBottom + "_" + index;
            }
            else if (eda == 104)
            {
                return BodyItemDef.ModelNumber + "_" + index;
            }
            else if (eda == 105)
            {
                return BodyItemDef.ModelNumberBottom + "_" + index;
            }
            else if (eda == 106)
            {
                return BodyItemDef.Color;
            }
            else if (eda == 107)
            {
                return BodyItemDef.Size;
            }
            else if (eda == 108)
            {
                return BodyItemDef.Count;
            }
            else if (eda == 109)
            {
                return BodyItemDef.Boxes;
            }
            else if (eda == 110)
            {
                return BodyItemDef.Amount;
            }
            else if (eda == 111)
            {
                return BodyItemDef.Unit;
            }
            else if (eda == 112)
            {
                return BodyItemDef.UnitPrice;
            }
            else if (eda == 113)
            {
                return BodyItemDef.Money;
            }
            else if (eda == 114)
            {
                return BodyItemDef.Remarks;
            }
            else if (eda == 115)
            {
                return BodyItemDef.AppointedDate;
            }
            else if (eda == 116)
            {
                return BodyItemDef.WarehouseCode;
            }
            else if (eda == 117)
            {
                return BodyItemDef.WarehouseName;
            }
            else if (eda == 118)
            {
                return BodyItemDef.TaxDivision;
            }
            else if (eda == 119)
            {
                return BodyItemDef.TaxIncludedDivision;
            }
            else if (eda == 120)
            {
                return BodyItemDef.TaxOutDetails;
            }
            else if (eda == 121)
            {
                return BodyItemDef.TaxInDetails;
            }
            else if (eda == 122)
            {
                return BodyItemDef.ProductItem1;
            }
            else if (eda == 123)
            {
                return BodyItemDef.ProductItem2;
            }
            else if (eda == 124)
            {
                return BodyItemDef.ProductItem3;
            }
            else if (eda == 125)
            {
                return BodyItemDef.StockingItem1;
            }
            else if (eda == 126)
            {
                return BodyItemDef.StockingItem2;
            }
            else if (eda == 127)
            {
                return BodyItemDef.StockingItem3;
            }
            else if (eda == 128)
            {
                return BodyItemDef.OrderNumber2;
            }
            else if (eda == 129)
            {
                return BodyItemDef.ProductCode2;
            }
            else if (eda == 130)
            {
                return BodyItemDef.ProductCode3;
            }
            else if (eda == 131)
            {
                return BodyItemDef.Zeiritsu;
            }
            else if (eda == 132)
            {
                return BodyItemDef.ProductName2 + "_" + index;
            }
            else if (eda == 133)
            {
                return BodyItemDef.ProductName2Bottom + "_" + index;
            }
            else if (eda == 134)
            {
                return BodyItemDef.TaniKubun;
            }
            else if (eda == 135)
            {
                return BodyItemDef.TaniKubun1Amount;
            }
            else if (eda == 136)
            {
                return BodyItemDef.TaniKubun1Unit;
            }
            else if (eda == 137)
            {
                return BodyItemDef.TaniComment;
            }
            else if (eda == 200)
            {
                // Every total slot from 200 to 212 carries the index suffix, so each block's
                // totals get distinct names.
                return GlobalItemDef.BoxesTotal + "_" + index;
            }
            else if (eda == 201)
            {
                return GlobalItemDef.AmountTotal + "_" + index;
            }
            else if (eda == 202)
            {
                return GlobalItemDef.MoneyTotal + "_" + index;
            }
            else if (eda == 203)
            {
                return GlobalItemDef.TaxOutTotal + "_" + index;
            }
            else if (eda == 204)
            {
                return GlobalItemDef.TaxIncludedTotal + "_" + index;
            }
            else if (eda == 205)
            {
                return GlobalItemDef.TaxInTotal + "_" + index;
            }
            else if (eda == 206)
            {
                return GlobalItemDef.ProductItem1Total + "_" + index;
            }
            else if (eda == 207)
            {
                return GlobalItemDef.ProductItem2Total + "_" + index;
            }
            else if (eda == 208)
            {
                return GlobalItemDef.ProductItem3Total + "_" + index;
            }
            else if (eda == 209)
            {
                return GlobalItemDef.StockingItem1Total + "_" + index;
            }
            else if (eda == 210)
            {
                return GlobalItemDef.StockingItem2Total + "_" + index;
            }
            else if (eda == 211)
            {
                return GlobalItemDef.StockingItem3Total + "_" + index;
            }
            else if (eda == 212)
            {
                return GlobalItemDef.TaniKubun1AmountTotal + "_" + index;
            }
            else
            {
                // Recognises the same slots as GetRowType, and anything else throws.
                throw new ArgumentException("このアイテムは実装されていません");
            }
        }

        /// <summary>
        /// ロケーション番号からデータ型を取得します。
        /// </summary>
        /// <param name="eda">枝番号</param>
        /// <returns>データ型</returns>
        protected override DataType GetDataType(int eda)
        {
            // Removes the block offset in the same way as GetRowType, and the reduced slot picks
            // the data type.
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            // Header dates are slots 0–2 and 23–25. Every other header slot is String except 3, 4
            // and 22.
            if (eda == 0)
            {
                return DataType.DateTime;
            }
            else if (eda == 1)
            {
                return DataType.DateTime;
            }
            else if (eda == 2)
            {
                return DataType.DateTime;
            }
            else if (eda == 3)
            {
                // Slots 3, 4 and 22 are the header's Int slots.
                return DataType.Int;
            }
            else if (eda == 4)
            {
                return DataType.Int;
            }
            else if (eda == 5)
            {
                return DataType.String;
            }
            else if (eda == 6)
            {
                return DataType.String;
            }
            else if (eda == 7)
            {
                return DataType.String;
            }
            else if (eda == 8)
            {
                return DataType.String;
            }
            else if (eda == 9)
            {
                return DataType.String;
            }
            else if (eda == 10)
            {
                return DataType.String;
            }
            else if (eda == 11)
            {
                return DataType.String;
            }
            else if (eda == 12)
            {
                return DataType.String;
            }
            else if (eda == 13)
            {
                return DataType.String;
            }
            else if (eda == 14)
            {
                return DataType.String;
            }
            else if (eda == 15)
            {
                return DataType.String;
            }
            else if (eda == 16)
            {
                return DataType.String;
            }
            else if (eda == 17)
            {
                return DataType.String;
            }
            else if (eda == 18)
            {
                return DataType.String;
            }
            else if (eda == 19)
            {
                return DataType.String;
            }
            else if (eda == 20)
            {
                return DataType.String;
            }
            else if (eda == 21)
            {
                return DataType.String;
            }
            else if (eda == 22)
            {
                return DataType.Int;
            }
            else if (eda == 23)
            {
                return DataType.DateTime;
            }
            else if (eda == 24)
            {
                return DataType.DateTime;
            }
            else if (eda == 25)
            {
                return DataType.DateTime;
            }
            else if (eda == 26)
            {
                return DataType.String;
            }
            else if (eda == 27)
            {
                return DataType.String;
            }
            else if (eda == 28)
            {
                return DataType.String;
            }
            else if (eda == 29)
            {
                return DataType.String;
            }
            else if (eda == 30)
            {
                return DataType.String;
            }
            else if (eda == 31)
            {
                return DataType.String;
            }
            else if (eda == 32)
            {
                return DataType.String;
            }
            else if (eda == 33)
            {
                return DataType.String;
            }
            else if (eda == 34)
            {
                return DataType.String;
            }
            else if (eda == 35)
            {
                return DataType.String;
            }
            else if (eda == 36)
            {
                return DataType.String;
            }
            else if (eda == 37)
            {
                return DataType.String;
            }
            else if (eda == 38)
            {
                return DataType.String;
            }
            else if (eda == 39)
            {
                return DataType.String;
            }
            else if (eda == 40)
            {
                return DataType.String;
            }
            else if (eda == 41)
            {
                return DataType.String;
            }
            else if (eda == 42)
            {
                return DataType.String;
            }
            else if (eda == 43)
            {
                return DataType.String;
            }
            else if (eda == 44)
            {
                return DataType.String;
            }
            else if (eda == 45)
            {
                return DataType.String;
            }
            else if (eda == 46)
            {
                return DataType.String;
            }
            else if (eda == 100)
            {
                // In the detail block, 100, 108–110, 128, 131 and 135 are Int; 112, 113 and
                // 120–127 are Money; 115 is DateTime; the rest are String.
                return DataType.Int;
            }
            else if (eda == 101)
            {
                return DataType.String;
            }
            else if (eda == 102)
            {
                return DataType.String;
            }
            else if (eda == 103)
            {
                return DataType.String;
            }
            else if (eda == 104)
            {
                return DataType.String;
            }
            else if (eda == 105)
            {
                return DataType.String;
            }
            else if (eda == 106)
            {
                return DataType.String;
            }
            else if (eda == 107)
            {
                return DataType.String;
            }
            else if (eda == 108)
            {
                return DataType.Int;
            }
            else if (eda == 109)
            {
                return DataType.Int;
            }
            else if (eda == 110)
            {
                return DataType.Int;
            }
            else if (eda == 111)
            {
                return DataType.String;
            }
            else if (eda == 112)
            {
                return DataType.Money;
            }
            else if (eda == 113)
            {
                return DataType.Money;
            }
            else if (eda == 114)
            {
                return DataType.String;
            }
            else if (eda == 115)
            {
                return DataType.DateTime;
            }
            else if (eda == 116)
            {
                return DataType.String;
            }
            else if (eda == 117)
            {
                return DataType.String;
            }
            else if (eda == 118)
            {
                return DataType.String;
            }
            else if (eda == 119)
            {
                return DataType.String;
            }
            else if (eda == 120)
            {
                return DataType.Money;
            }
            else if (eda == 121)
            {
                return DataType.Money;
            }
            else if (eda == 122)
            {
                return DataType.Money;
            }
            else if (eda == 123)
            {
                return DataType.Money;
            }
            else if (eda == 124)
            {
                return DataType.Money;
            }
            else if (eda == 125)
            {
                return DataType.Money;
            }
            else if (eda == 126)
            {
                return DataType.Money;
            }
            else if (eda == 127)
            {
                return DataType.Money;
            }
            else if (eda == 128)
            {
                return DataType.Int;
            }
            else if (eda == 129)
            {
                return DataType.String;
            }
            else if (eda == 130)
            {
                return DataType.String;
            }
            else if (eda == 131)
            {
                return DataType.Int;
            }
            else if (eda == 132)
            {
                return DataType.String;
            }
            else if (eda == 133)
            {
                return DataType.String;
            }
            else if (eda == 134)
            {
                return DataType.String;
            }
            else if (eda == 135)
            {
                return DataType.Int;
            }
            else if (eda == 136)
            {
                return DataType.String;
            }
            else if (eda == 137)
            {
                return DataType.String;
            }
            else if (eda == 200)
            {
                // In the totals, 200, 201 and 212 are Int and 202–211 are Money.
                return DataType.Int;
            }
            else if (eda == 201)
            {
                return DataType.Int;
            }
            else if (eda == 202)
            {
                return DataType.Money;
            }
            else if (eda == 203)
            {
                return DataType.Money;
            }
            else if (eda == 204)
            {
                return DataType.Money;
            }
            else if (eda == 205)
            {
                return DataType.Money;
            }
            else if (eda == 206)
            {
                return DataType.Money;
            }
            else if (eda == 207)
            {
                return DataType.Money;
            }
            else if (eda == 208)
            {
                return DataType.Money;
            }
            else if (eda == 209)
            {
                return DataType.Money;
            }
            else if (eda == 210)
            {
                return DataType.Money;
            }
            else if (eda == 211)
            {
                return DataType.Money;
            }
            else if (eda == 212)
            {
                return DataType.Int;
            }

            else
            {
                // Unrecognised slots throw, as they do in GetRowType and GetPrintItemName.
                throw new ArgumentException("このアイテムは実装されていません");
            }
        }

        /// <summary>
        /// ロケーション番号から文字列の配置を取得します。
        /// </summary>
        /// <param name="eda">枝番号</param>
        protected override TORMETO.OutputTools.TormetoStringAlignment GetStringAlignment(int eda)
        {
            // Removes the block offset the same way as the other lookups. Right alignment goes to
            // slots 3, 22, 100, 108–110, 112, 113, 120–127, 131, 135 and 200–212, and every other
            // slot is Left.
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            if (eda == 0)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 1)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 2)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 3)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 4)
            {
                // Slot 4 is Int in GetDataType but is aligned Left here.
                return TormetoStringAlignment.Left;
            }
            else if (eda == 5)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 6)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 7)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 8)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 9)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 10)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 11)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 12)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 13)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 14)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 15)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 16)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 17)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 18)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 19)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 20)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 21)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 22)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 23)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 24)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 25)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 26)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 27)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 28)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 29)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 30)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 31)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 32)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 33)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 34)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 35)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 36)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 37)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 38)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 39)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 40)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 41)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 42)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 43)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 44)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 45)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 46)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 100)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 101)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 102)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 103)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 104)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 105)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 106)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 107)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 108)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 109)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 110)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 111)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 112)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 113)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 114)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 115)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 116)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 117)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 118)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 119)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 120)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 121)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 122)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 123)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 124)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 125)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 126)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 127)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 128)
            {
                // Slot 128 is Int in GetDataType but is aligned Left here.
                return TormetoStringAlignment.Left;
            }
            else if (eda == 129)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 130)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 131)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 132)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 133)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 134)
            {
                return TormetoStringAlignment.Left;
            }
            else if (eda == 135)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 200)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 201)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 202)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 203)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 204)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 205)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 206)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 207)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 208)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 209)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 210)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 211)
            {
                return TormetoStringAlignment.Right;
            }
            else if (eda == 212)
            {
                return TormetoStringAlignment.Right;
            }
            else
            {
                // Unlike the other lookups, this one does not throw. Any unlisted slot is aligned
                // Left, including detail slots 136 and 137 and numbers outside every block.
                return TormetoStringAlignment.Left;
            }
        }
        #endregion

        /// <summary>
        /// 上段の項目(２行表示の上段)かどうかを返す
        /// </summary>
        /// <param name="eda">Eda</param>
        /// <returns>Result</returns>
        protected override bool IsTwoStepItemTop(int eda)
        {
            // The block offset is removed first, so the base is consulted with the reduced slot,
            // not the original eda.
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            // For example, 1132 reduces to 132 and returns true. The bottom partners 7, 28, 103,
            // 105 and 133 are not listed here, so the base decides them.
            switch (eda)
            {
                case 6:   // SupplierName1
                case 27:  // DirectName1
                case 102: // ProductName
                case 104: // ModelNumber
                case 132: // ProductName2
                    return true;
                default:
                    // Every slot not listed is decided by the base class using its reduced number.
                    return base.IsTwoStepItemTop(eda);
            }
        }

        /// <summary>
        /// レイアウト自動設定機能に該当するレイアウトかを返す
        /// </summary>
        /// <param name="eda">Eda</param>
        /// <returns>Result</returns>
        protected override bool IsAutoLayoutItem(int eda)
        {
            // The block offset is removed first, so 407, 707 and 1007 are all treated as slot 7.
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }
            // Extends the IsTwoStepItemTop set with header slots 7, 8, 14, 28, 29 and 35. It does
            // not add the detail bottom slots 103, 105 and 133.
            switch (eda)
            {
                case 6:   // SupplierName1
                case 7:   // SupplierName1Bottom
                case 8:   // SupplierName2
                case 14:  // SupplierChargeName
                case 27:  // DirectName1
                case 28:  // DirectName1Bottom
                case 29:  // DirectName2
                case 35:  // DirectChargeName
                case 102: // ProductName
                case 104: // ModelNumber
                case 132: // ProductName2
                    return true;
                default:
                    // Slots not listed get the base answer for their reduced number.
                    return base.IsAutoLayoutItem(eda);
            }
        }
        #endregion

        #region ヘッダー,サマリー,フッター共通

        #region Header

        /// <summary>
        /// ヘッダー項目取得
        /// </summary>
        /// <returns>ヘッダー項目のリスト</returns>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            // Each header row is loaded through LoadItemLayout, so rows for slot 46 go to the
            // global list and come back as null here.
            OutputItemList ret = new OutputItemList();
            var rays = GetRaysFlid(FlidDataType.ItemSetting).Where(ray => HeaderItemRange.Contains(ray.ray_eda));
            foreach (var ray in rays)
            {
                OutputItem item = this.LoadItemLayout(ray);
                // Null covers rows the base did not load as well as the diverted breakdown rows.
                if (item == null)
                    continue;
                // The slip title is replaced by the items CreateTitleItems returns for it, built
                // with the row's full eda.
                if (item.Name == GlobalItemDef.SlipTitle)
                {
                    ret.AddRange(CreateTitleItems(item, ray.ray_eda));
                }
                else
                {
                    ret.Add(item);
                }
            }
            return ret;
        }
        #endregion

        #endregion

        #endregion

        #region OutputItemCollection / GetHeaderLayoutRows / GetBodyLayoutRows
        /// <summary>
        /// 行タイプ定義一覧
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            // Declares the three row types assigned elsewhere in this class: "Default" from
            // GetRowType for detail slots, "Zeiritsu" for tax-rate companions and captions, and
            // "ZeiUchiwake" for breakdown copies. All three use DefaultRowHeight and
            // RowKind.Normal.
            get
            {
                // A new list is created on every read.
                List<RowType> lst = new List<RowType>();
                float height = this.DefaultRowHeight;
                // Only "Default" is flagged as the default row type, and the other two set the
                // flag to false explicitly.
                lst.Add(new RowType("Default", height, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                lst.Add(new RowType("Zeiritsu", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                lst.Add(new RowType("ZeiUchiwake", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                return lst;
            }
        }
        #endregion
    }
}

/*
 * Builds the print layout for the HR300 format as one section. Header items, and in Free mode the
 * total items, go into a cached global list. Detail items, and the total and caption rows derived
 * from them, go into a cached body list. Layout records are picked by eda number from the header,
 * detail and total ranges, each a block repeated at offsets 0, 400, 700 and 1000. The eda-keyed
 * overrides fold those offsets back to give each number a row type, printed name, data type and
 * alignment, and the ray_intg26 setting chooses Free or Synchronize totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

using TORMETO.OutputTools;
using TORMETO.UITools;

using SizeF = System.Drawing.SizeF; 

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// Derived from FWLayoutBase. Every item loaded here is pinned to section 1, and items named
    /// Comment_ or ZeiUchiwake_ are moved into the global list with their height scaled by their
    /// line count.
    /// </summary>
    public class FWLayoutMitsumori : FWLayoutBase
    {

        #region [レイアウト用フィールド定義]
        /// <summary>
        /// Cached body list. It is filled on the first read of BodyItems and is not rebuilt
        /// afterwards, so layout changes made after that read are not picked up.
        /// </summary>
        private List<OutputItem> m_BodyItems;
        /// <summary>
        /// Cached global list. It is assigned before it is filled, so LoadItemLayout can append
        /// Comment_ and ZeiUchiwake_ items to GlobalItems while header items load; that append
        /// reaches this same list instead of starting a second build.
        /// </summary>
        private List<OutputItem> m_Globals;
        /// <summary>
        /// Cached row type list, built once by RowTypes.
        /// </summary>
        private List<RowType> m_RowType;
        #endregion

        /// <summary>
        /// Identifies this layout to the base class as the HR300 format.
        /// </summary>
        protected override FormatType ModuleType
        {
            get { return FormatType.HR300; }
        }

        #region [項目範囲]
        /// <summary>
        /// Header eda numbers: Range(0, 44) gives 0..43, and the same block is repeated at
        /// 400..443, 700..743 and 1000..1043. After the offset is folded away, these match cases 0
        /// to 43 of the eda switches below.
        /// </summary>
        private IEnumerable<int> HeaderItemRange
        {
            get
            {
                // The union is rebuilt on every read of the property, and the Where filters read
                // the property once per record.
                int c = 44;   // エディタ数
                return Enumerable.Range(0, c)
                    .Union(Enumerable.Range(400, c))
                    .Union(Enumerable.Range(700, c))
                    .Union(Enumerable.Range(1000, c));
            }
        }
        /// <summary>
        /// Detail eda numbers: 100..145 plus the same block at 500, 800 and 1100, so each block has
        /// 46 numbers that fold back to cases 100 to 145.
        /// </summary>
        private IEnumerable<int> DetailItemRange
        {
            get
            {
                int c = 46;   // エディタ数
                return Enumerable.Range(100, c)
                    .Union(Enumerable.Range(500, c))
                    .Union(Enumerable.Range(800, c))
                    .Union(Enumerable.Range(1100, c));
            }
        }

        /// <summary>
        /// Total eda numbers: 200..217 plus copies at 600, 900 and 1200. For example, 905 folds
        /// back to 205, which GetPrintItemName turns into TaxInTotal_ followed by its place index.
        /// </summary>
        private IEnumerable<int> TotalItemRange
        {
            get
            {
                int c = 18;   // エディタ数
                return Enumerable.Range(200, c)
                    .Union(Enumerable.Range(600, c))
                    .Union(Enumerable.Range(900, c))
                    .Union(Enumerable.Range(1200, c));
            }
        }
        #endregion

        /// <summary>
        /// Only passes the layout records, system info and color flag to the base. The item and row
        /// type lists stay null until their properties are first read.
        /// </summary>
        public FWLayoutMitsumori(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {

        }

        #region　[集計方法プロパティ]
        /// <summary>
        /// Reads the total mode from the page record. Any nonzero ray_intg26 gives Synchronize,
        /// where totals are built as extra row-type clones of detail items. Zero gives Free, where
        /// the total eda range is loaded into the global items.
        /// </summary>
        internal OutputMethodTotal OutputMethod
        {
            get
            {
                if (this.PageRay.ray_intg26 != 0)
                {
                    return OutputMethodTotal.Synchronize;
                }
                else
                {
                    return OutputMethodTotal.Free;
                }
            }
        }
        #endregion

        #region [標準フレームワーク分岐]
        #region distanceUnit単位
        /// <summary>
        /// Any read of this property throws NotSupportedException, so this layout must not be run
        /// through code that reads DistanceUnit.
        /// </summary>
        protected override DesignUnit DistanceUnit
        {
            get
            {
                //この帳票には影響を及ぼさないので例外をスローする
                throw new NotSupportedException();
            }
        }

        #endregion

        #region SectionCount
        /// <summary>
        /// This layout has one section, so the three later section tops below all report 0.
        /// </summary>
        internal override int SectionCount
        {
            get { return 1; }
        }

        #endregion

        #region Section2Top
        internal override int Section2Top
        {
            get { return 0; }
        }

        #endregion

        #region Section3Top
        internal override int Section3Top
        {
            get { return 0; }
        }

        #endregion

        #region Section4Top
        internal override int Section4Top
        {
            get { return 0; }
        }

        #endregion

        /// <summary>
        /// 見積書の項目はページ(セクション)指定を持たない(ray_intg15～18は別の設定)ため、
        /// 全項目を唯一のセクションに載る項目として扱う。
        /// </summary>
        /// <remarks>
        /// Without this the base LoadItemLayout drops every item as "in no section" before the
        /// override below can force it into section 1, and the quotation pages come out blank.
        /// </remarks>
        protected override bool IsAutoLayoutItem(int eda)
        {
            // Every eda passes this check. Which items exist is decided instead by the three eda
            // ranges that the Get...Items methods filter on.
            return true;
        }

        /// <summary>
        /// Loads an item through the base and pins it to section 1. For Comment_ and ZeiUchiwake_
        /// items, it stores a resized clone in GlobalItems and returns null. Callers therefore get
        /// null both for items the base rejects and for these diverted items.
        /// </summary>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            // A null from the base is passed straight back. GetDetailItems skips such records, and
            // LoadBodyItemLayout returns the null unchanged.
            OutputItem orgItem = base.LoadItemLayout(ray);
            if (orgItem == null)
            {
                return null;
            }

            // Sections 2 to 4 are cleared explicitly, overriding whatever the base set, because
            // SectionCount is 1.
            orgItem.Section1 = true;
            orgItem.Section2 = false;
            orgItem.Section3 = false;
            orgItem.Section4 = false;

            // Comment_ names come from eda 41 and its offset copies, with the place index appended
            // by GetPrintItemName.
            if (orgItem.Name.StartsWith("Comment_"))
            {
                var newItem = orgItem.Clone() as OutputItem;
                // ray_intg5 is the line count. A stored Height of "12" with ray_intg5 = 3 becomes
                // "36", and a line count of 0 gives a height of 0.
                int lineCount = ray.ray_intg5;
                float comHeight = float.Parse(newItem.Height);
                newItem.Height = (comHeight * lineCount).ToString();   // 行数を高さに反映
                (this.GlobalItems as List<OutputItem>).Add(newItem);  // Globalに追加
                // Returning null means the caller gets no item for this record; the clone placed
                // in GlobalItems is the copy that carries the scaled height.
                return null;
            }
            else if (orgItem.Name.StartsWith("ZeiUchiwake_"))
            {
                // Same height scaling as the Comment_ branch, applied to the ZeiUchiwake_ item
                // produced by eda 43.
                var newItem = orgItem.Clone() as OutputItem;
                int lineCount = ray.ray_intg5;
                float uchiwakeHeight = float.Parse(newItem.Height);
                newItem.Height = (uchiwakeHeight * lineCount).ToString();   // 行数を高さに反映
                (this.GlobalItems as List<OutputItem>).Add(newItem);  // Globalに追加
                return null;
            }

            // Every other item is returned to the caller, pinned to section 1.
            return orgItem;
        }

        /// <summary>
        /// Supplies display formats for a few named items and leaves every other case to the base.
        /// CustomerTEL and CustomerFAX with condition1 = 1 get a TEL: or FAX: prefix. The four code
        /// items get an empty format for 0, and round, square or angle brackets for 1 to 3.
        /// </summary>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            if (item.Name == "CustomerTEL")
            {
                if (condition1 == 1)
                {
                    return "TEL:{0}";
                }
            }
            else if (item.Name == "CustomerFAX")
            {
                if (condition1 == 1)
                {
                    return "FAX:{0}";
                }
            }
            else if (item.Name == "SectionCode" || item.Name == "ChargeCode" || item.Name == "WarehouseCode" || item.Name == "ProductCode")
            {
                // A condition1 with no case here, such as 4 on ProductCode, falls out of the
                // switch and reaches the base call below.
                switch (condition1)
                {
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

            // Reached for every unlisted name and for listed names whose condition1 has no case
            // here, such as CustomerTEL with condition1 = 0.
            return base.GetStringFormat(item, condition1);
        }

        /// <summary>
        /// Loads a detail item like LoadItemLayout, then shifts its Top up by HeaderHeight. For
        /// example, Top "150" with HeaderHeight 100 becomes "50".
        /// </summary>
        private OutputItem LoadBodyItemLayout(BERAY ray)
        {
            OutputItem item = this.LoadItemLayout(ray);
            if (item == null)
            {
                return null;
            }

            // Top is stored as text, so it is parsed, shifted and written back; a Top that is not
            // a number makes float.Parse throw.
            float top = float.Parse(item.Top) - this.HeaderHeight;
            item.Top = top.ToString();
            return item;
        }
        #endregion

        #region [レイアウト要素プロパティ]
        /// <summary>
        /// ボディアイテム(変化する項目)
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                // The list is created, filled once from GetDetailItems, and then the same instance
                // is returned on every later read.
                if (this.m_BodyItems == null)
                {
                    this.m_BodyItems = new List<OutputItem>();

                    this.m_BodyItems.AddRange(GetDetailItems());
                }

                return this.m_BodyItems;
            }
        }

        /// <summary>
        /// 明細行のアイテムを取得
        /// </summary>
        /// <returns>明細行のアイテム</returns>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            // Collects, for each detail record in the order GetRaysFlid returns them, the detail
            // item followed by the total, caption and ZeiUchiwake items derived from it. Each
            // parent item is therefore directly followed by its extra rows in the list.
            OutputItemList retList = new OutputItemList();

            // 抽出
            var boDetailRay = this.GetRaysFlid(FlidDataType.ItemSetting).Where(ray => this.DetailItemRange.Contains((int)ray.ray_eda));

            // Each record goes through the same steps in order: load, subtotal and tax rows,
            // captions, then the ZeiUchiwake row.
            foreach (var ray in boDetailRay)
            {
                // A null from LoadBodyItemLayout skips the record completely, so no derived rows
                // are made for it.
                OutputItem item = LoadBodyItemLayout(ray);
                if (item == null)
                {
                    continue;
                }
                retList.Add(item);

                // ray_intg29 = 0 turns on the subtotal row for this column.
                bool isPrintCost = ray.ray_intg29 == 0; // 【原価あり】原価合計の印刷をするか
                bool isTotalRow = false; // 集計行の印刷をするか
                // The place index is taken from the original eda before any folding, and it is
                // reused for the caption lookups of every derived row.
                int placeIndex = GetItemIndex(ray.ray_eda);

                // ray_intg30 = 0 turns on the tax total rows, but only in Synchronize mode; in
                // Free mode isTotalRow stays false here.
                if (OutputMethod == OutputMethodTotal.Synchronize)
                {
                    isTotalRow = ray.ray_intg30 == 0;   // 集計を印刷するか
                }

                // ここから集計行関連
                if (item.Name == "Money") // 税抜金額
                {
                    // Money overrides both switches, so its subtotal row and, in Synchronize mode,
                    // its tax total rows are requested regardless of ray_intg29 and ray_intg30.
                    isPrintCost = true; // このレイアウトでは独立した原価行は無い
                    isTotalRow = true;
                    // In Free mode the Zeiritsu row for Money is built from caption slot 5 at this
                    // place index. CreateTotalItem gives null for it when that caption is missing
                    // or not set to print.
                    if (OutputMethod == OutputMethodTotal.Free)
                    {
                        retList.Add(CreateTotalItem(item, "Zeiritsu", placeIndex));
                    }

                }
                // When subtotal printing is on, the branches below decide how the SubTotal row is
                // built for this column.
                if (isPrintCost)
                {
                    // Money's subtotal goes through CreateTotalItem, so it depends on the SubTotal
                    // caption and gets no backslash prefix. Other listed columns get a plain
                    // SubTotal clone with no caption check.
                    if (item.Name == "Money") // 税抜金額に原価行を重ねる
                    {
                        retList.Add(CreateTotalItem(item, "SubTotal", placeIndex));
                    }
                    else if (IsPrintTotalItem(item.Name))
                    {
                        // IsPrintTotalItem limits these clones to the names listed there; a column
                        // such as ProductCode gets no subtotal row.
                        retList.Add(CloneItem(item, "SubTotal"));
                    }
                }
                // In Free mode the mode check fails for every column, Money included, so these
                // rows are added only in Synchronize mode.
                if (OutputMethod == OutputMethodTotal.Synchronize & isTotalRow)
                {
                    // The seven money columns get caption-aware rows from GetDetailTotalItems. For
                    // Money these are TotalWithoutTax, TaxTotal or Zeiritsu, and TaxInTotal1 to 3;
                    // the other six get TotalWithoutTax plus two clones of it.
                    if (item.Name == "Money" || item.Name == "CostPriceMoney" || item.Name == "GrossMargin" ||
                        item.Name == "SalesPriceMoney" || item.Name == "StandardMoney" ||
                        item.Name == "TaxInDetails" || item.Name == "TaxOutDetails")
                    {
                        retList.AddRange(GetDetailTotalItems(item, placeIndex));
                    }
                    else
                    {
                        // Other listed columns get plain clones for TotalWithoutTax, TaxInTotal2
                        // and TaxInTotal3, with no TaxTotal or TaxInTotal1 row and no caption
                        // check.
                        if (IsPrintTotalItem(item.Name))
                        {
                            retList.Add(CloneItem(item, "TotalWithoutTax"));
                        }
                        if (IsPrintTotalItem(item.Name))
                        {
                            retList.Add(CloneItem(item, "TaxInTotal2"));
                            retList.Add(CloneItem(item, "TaxInTotal3"));
                        }
                    }
                }

                // ここからキャプション関連
                // 品名項目はキャプションに「次行あり」「税抜」「合計」「消費税」「内税」「税率」の文字列出力が必要
                if (item.Name.StartsWith("ProductName_"))
                {
                    // Captions are attached to ProductName_ columns only. "ProductName2_1" does
                    // not start with "ProductName_", so ProductName2_ and ProductNameBottom_ get
                    // none.
                    retList.AddRange(GetCaptionItems(item, ray.ray_eda));
                }

                // 規格は諸税行を追加しないので例外
                if (item.Name.StartsWith("ProductName_") || item.Name.StartsWith("ProductNameBottom_") || item.Name.StartsWith("ProductName2_") ||
                    item.Name.StartsWith("ProductName2Bottom_"))
                {
                    // These four name items each get a ZeiUchiwake clone; ModelNumber_ items (eda
                    // 104 and 105) get none.
                    OutputItem zeiUchiwake = (OutputItem)item.Clone();
                    zeiUchiwake.RowType = "ZeiUchiwake";
                    retList.Add(zeiUchiwake);
                }
            }
            return retList;
        }

        /// <summary>
        /// Tags a clone of the item with another row type; a null input gives null.
        /// </summary>
        private OutputItem CloneItem(OutputItem targetItem, string rowType)
        {
            if (targetItem == null)
            {
                return null;
            }

            var newItem = (OutputItem)targetItem.Clone();
            newItem.RowType = rowType;
            return newItem;
        }

        /// <summary>
        /// Names whose columns get plain SubTotal, TotalWithoutTax and TaxInTotal clones. Amount_
        /// and TaniKubun1Amount_ are matched by prefix because their names carry a place index, and
        /// the rest must match exactly. A null or empty name returns false.
        /// </summary>
        private bool IsPrintTotalItem(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            if (name.StartsWith("Amount_") || name.StartsWith("TaniKubun1Amount_") || name == "CostPriceMoney" ||
                name == "Boxes" || name == "SalesPriceMoney" || name == "StandardMoney" || name == "ProductItem1" ||
                name == "ProductItem2" || name == "ProductItem3" || name == "GrossMargin" || name == "ProfitRate" ||
                name == "TaxOutDetails" || name == "TaxInDetails" || name == "SalesItem1" || name == "SalesItem2" ||
                name == "SalesItem3")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// キャプションアイテムを取得する
        /// </summary>
        /// <param name="item">対象明細行アイテム</param>
        /// <param name="parentEda">キャプション用の位置を判別</param>
        /// <returns>キャプションアイテム</returns>
        private IEnumerable<OutputItem> GetCaptionItems(OutputItem item, short parentEda)
        {
            // Builds the caption items for a ProductName_ column. Each entry is whatever
            // CreateCaptionItem returns, which is null when the caption record is missing, not
            // printed or has empty text.
            OutputItemList retList = new OutputItemList();

            // 今はエディタ数単位
            int placeIndex = GetItemIndex(parentEda);
            // FollowingBlank and SubTotal captions are requested in both modes.
            retList.Add(CreateCaptionItem(item, "FollowingBlank", GetCaptionRay("FollowingBlank", placeIndex)));

            // Free出力
            retList.Add(CreateCaptionItem(item, "SubTotal", GetCaptionRay("SubTotal", placeIndex)));
            // Free mode adds only the Zeiritsu caption, which matches the Zeiritsu row added for
            // Money in GetDetailItems.
            if (OutputMethod == OutputMethodTotal.Free)
            {
                retList.Add(CreateCaptionItem(item, "Zeiritsu", GetCaptionRay("Zeiritsu", placeIndex)));
            }
            // 合わせ出力
            else if (OutputMethod == OutputMethodTotal.Synchronize)
            {
                retList.Add(CreateCaptionItem(item, "TotalWithoutTax", GetCaptionRay("TotalWithoutTax", placeIndex)));
                // The TaxTotal caption record (slot 3) decides how the tax row is labelled. If its
                // HyojiHoho is Kahu, row type Zeiritsu is used, but the text still comes from slot
                // 3. GetDetailTotalItems makes the same choice for Money's value row, so the
                // caption and the value share a row type.
                var taxTotalRay = GetCaptionRay("TaxTotal", placeIndex);
                string zeiritsu = taxTotalRay != null && taxTotalRay.HyojiHoho == SyohizeiHyojiHoho.Kahu ? "Zeiritsu" : "TaxTotal";
                retList.Add(CreateCaptionItem(item, zeiritsu, taxTotalRay));
                // All three TaxInTotal captions read caption slot 4; GetCaptionText then picks
                // CaptionText, CaptionText2 or CaptionText3 for them.
                retList.Add(CreateCaptionItem(item, "TaxInTotal1", GetCaptionRay("TaxInTotal1", placeIndex)));
                retList.Add(CreateCaptionItem(item, "TaxInTotal2", GetCaptionRay("TaxInTotal2", placeIndex)));
                retList.Add(CreateCaptionItem(item, "TaxInTotal3", GetCaptionRay("TaxInTotal3", placeIndex)));
            }
            return retList;
        }

        /// <summary>
        /// Turns a caption record into a fixed-text item cloned from the parent column. The row
        /// type and name come from rowType, the left edge from the caption's own LocationX, and the
        /// width is sized for the caption text in the parent's font.
        /// </summary>
        private OutputItem CreateCaptionItem(OutputItem parentItem, string rowType, CaptionWrapper captionRay)
        {
            if (parentItem == null)
            {
                return null;
            }

            // The checks run in order: a missing caption record, then a non-printing one, then
            // empty text; each gives null.
            if(captionRay == null)
            {
                return null;
            }
            if(!captionRay.IsPrint)
            {
                return null;
            }
            
            // The text is chosen before the length check, so an empty CaptionText2 or CaptionText3
            // drops only that TaxInTotal caption.
            string captionText = GetCaptionText(rowType, captionRay);

            OutputItemType itemType = OutputItemType.FixText;
            short locationX = captionRay.LocationX;
            // The display digit count is the caption's string length as measured by StringTool,
            // and a length of 0 means no item is made.
            int length = StringTool.GetStringLength(captionText);
            if (length == 0)
            {
                return null;
            }

            // The name becomes rowType plus "Caption", for example "SubTotalCaption".
            OutputItem newItem = (OutputItem)parentItem.Clone();
            newItem.RowType = rowType;
            newItem.Name = rowType + "Caption";
            newItem.Type = itemType;
            newItem.DataType = DataType.String;
            newItem.FixText = captionText;
            // LocationX is converted to the design unit and shifted by RevisionValueX, so the
            // caption can sit at a different x than the value column it was cloned from.
            newItem.Left = (DesignUtility.ToLeft(locationX, this.DesignUnit) + RevisionValueX).ToString();
            newItem.DisplayDigits = length;
            // Zeiritsu captions, and TaxTotal captions whose HyojiHoho is Kahu, are passed to
            // SetTaxCaptionItem with the title length limit.
            if (rowType == "Zeiritsu" || (rowType == "TaxTotal" && captionRay.HyojiHoho == SyohizeiHyojiHoho.Kahu))
            {
                SetTaxCaptionItem(captionText, newItem, TitleRecordEntity.MaxTitleLength);
            }

            // The width is measured with the parent's font and the caption's digit count, and the
            // using block disposes the Font once the width is known.
            using (Font font = DesignUtility.CreateFont(parentItem))
            {
                newItem.Width = DesignUtility.GetItemWidth(newItem.DisplayDigits, this.DesignUnit, font, false, newItem.LetterSpacing).ToString();
            }
            return newItem;
        }

        /// <summary>
        /// Picks the caption text by row type: TaxInTotal2 and TaxInTotal3 read CaptionText2 and
        /// CaptionText3, and every other row type reads CaptionText.
        /// </summary>
        private string GetCaptionText(string rowType, CaptionWrapper captionRay)
        {
            string captionText = captionRay.CaptionText;
            if (rowType == "TaxInTotal1")
            {
                captionText = captionRay.CaptionText;
            }
            else if (rowType == "TaxInTotal2")
            {
                captionText = captionRay.CaptionText2;
            }
            else if (rowType == "TaxInTotal3")
            {
                captionText = captionRay.CaptionText3;
            }
            return captionText;
        }

        /// <summary>
        /// Finds the caption record for a row type at a place index. The row type gives a slot from
        /// 0 to 5, and each place index step adds 10, so TaxTotal at index 2 is eda 23 and
        /// TaxInTotal2 at index 1 is eda 14.
        /// </summary>
        private CaptionWrapper GetCaptionRay(string rowType, int index)
        {
            // An unknown row type returns null before any lookup, so CreateCaptionItem and
            // CreateTotalItem produce nothing for it.
            int eda = 0;

            if (rowType == "FollowingBlank")
            {
                eda = 0;
            }
            else if (rowType == "SubTotal")
            {
                eda = 1;
            }
            else if (rowType == "TotalWithoutTax")
            {
                eda = 2;
            }
            else if (rowType == "TaxTotal")
            {
                eda = 3;
            }
            else if (rowType == "TaxInTotal1" || rowType == "TaxInTotal2" || rowType == "TaxInTotal3")
            {
                eda = 4;
            }
            else if (rowType == "Zeiritsu")
            {
                eda = 5;
            }
            else
            {
                return null;
            }

            eda = eda + (index * 10);
            // SingleOrDefault throws InvalidOperationException if two caption records share this
            // eda, so each slot must be unique per place index. No matching record gives null.
            BERAY ray = GetRaysFlid(FlidDataType.Caption).Where(r => r.ray_eda == eda).SingleOrDefault();
            if (ray == null)
            {
                return null;
            }
            return new CaptionWrapper(ray);
        }

        /// <summary>
        /// Builds the Synchronize rows for a money column. The TotalWithoutTax row is built first.
        /// Money then adds its own tax rows, while the other columns use the TotalWithoutTax row as
        /// the template for TaxInTotal2 and TaxInTotal3, so those clones carry its backslash prefix
        /// and width change.
        /// </summary>
        private IEnumerable<OutputItem> GetDetailTotalItems(OutputItem item, int index)
        {
            OutputItemList retList = new OutputItemList();
            // In Free mode the returned list is empty.
            if (this.OutputMethod == OutputMethodTotal.Synchronize)
            {
                // 税抜合計行を作る場合の処理
                OutputItem totalItem = CreateTotalItem(item, "TotalWithoutTax", index);
                retList.Add(totalItem);
                // Only Money gets a TaxTotal or Zeiritsu row and a TaxInTotal1 row, each built
                // against its own caption record.
                if (item.Name == "Money")
                {
                    // Uses the same TaxTotal record and the same Kahu test as GetCaptionItems, so
                    // the value row and its caption get the same row type.
                    var taxTotalRay = GetCaptionRay("TaxTotal", index);
                    if (taxTotalRay != null && taxTotalRay.HyojiHoho == SyohizeiHyojiHoho.Kahu)
                    {
                        retList.Add(CreateTotalItem(item, taxTotalRay, "Zeiritsu"));
                    }
                    else
                    {
                        retList.Add(CreateTotalItem(item, taxTotalRay, "TaxTotal"));
                    }

                    // All three TaxInTotal rows look up caption slot 4, so they share that
                    // record's print and yen settings.
                    retList.Add(CreateTotalItem(item, "TaxInTotal1", index));
                    retList.Add(CreateTotalItem(item, "TaxInTotal2", index));
                    retList.Add(CreateTotalItem(item, "TaxInTotal3", index));
                }
                else
                {
                    // If the TotalWithoutTax caption is missing or not printed, totalItem is null,
                    // and CloneItem returns null for both of these rows too.
                    retList.Add(CloneItem(totalItem, "TaxInTotal2"));
                    retList.Add(CloneItem(totalItem, "TaxInTotal3"));
                }
            }

            return retList;
        }

        /// <summary>
        /// Looks up the caption record for rowType at placeIndex and builds the total row from it.
        /// </summary>
        private OutputItem CreateTotalItem(OutputItem parentItem, string rowType, int placeIndex)
        {
            return CreateTotalItem(parentItem, GetCaptionRay(rowType, placeIndex), rowType);
        }

        /// <summary>
        /// Clones the parent column as a total row, but only when a caption record exists and is
        /// set to print; otherwise it returns null.
        /// </summary>
        private OutputItem CreateTotalItem(OutputItem parentItem, CaptionWrapper captionRay, string rowType)
        {
            if (parentItem == null)
            {
                return null;
            }

            if (captionRay == null)
            {
                return null;
            }
            if (!captionRay.IsPrint)
            {
                return null;
            }

            var newItem = (OutputItem)parentItem.Clone();
            newItem.RowType = rowType;
            // When IsPrintYen is set, every total row except SubTotal gets a backslash in front of
            // its format and is widened by one digit to the left, so its right edge stays where it
            // was.
            if (rowType != "SubTotal" && captionRay.IsPrintYen)
            {
                // 書式に円記号を追加
                var builder = new StringBuilder(newItem.Format);
                // The C# literal "\\" is one backslash character, inserted at position 0 of the
                // existing format string.
                builder.Insert(0, "\\");
                newItem.Format = builder.ToString();
                // 幅を修正
                float oneDigit = float.Parse(newItem.Width) / newItem.DisplayDigits;
                newItem.Width = OutputUtilityEx.ToSafeFloat(float.Parse(newItem.Width) + oneDigit).ToString();
                newItem.DisplayDigits++;
                // 左位置を修正
                newItem.Left = OutputUtilityEx.ToSafeFloat(float.Parse(newItem.Left) - oneDigit).ToString();
            }
            return newItem;
        }
        #endregion

        #region [レイアウト定義プロパティ]
        /// <summary>
        /// CSpecGlobalで再定義して合計行は非表示に設定する
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                // Built on first read, in this order: header items, then total items in Free mode
                // only, then fixed items and object items. In Synchronize mode the total eda range
                // is not loaded here, because the totals come from body rows instead.
                if (this.m_Globals == null)
                {
                    // Assigned before the AddRange calls because LoadItemLayout reads GlobalItems
                    // while header items load. If the field were still null at that point, the
                    // read would start a nested build.
                    this.m_Globals = new List<OutputItem>();

                    // アイテム(テキスト項目)
                    this.m_Globals.AddRange(GetHeaderItems());

                    // 合計行
                    if (OutputMethod == OutputMethodTotal.Free)
                    {
                        // Free mode loads the total eda range as global items.
                        this.m_Globals.AddRange(GetTotalItems());
                    }

                    // フォーム設置アイテム(ラベル・罫線)
                    this.m_Globals.AddRange(GetFixItems());
                    // Fixed and object items are appended after the data items, so they come after
                    // them in list order.
                    this.m_Globals.AddRange(GetObjectItems());
                }

                return this.m_Globals;
            }
        }
        /// <summary>
        /// Loads each record in the total eda range through LoadItemLayout. Unlike body items,
        /// their Top is not shifted by HeaderHeight.
        /// </summary>
        private IEnumerable<OutputItem> GetTotalItems()
        {
            OutputItemList retList = new OutputItemList();

            // 抽出
            var boTotalRay = GetRaysFlid(FlidDataType.ItemSetting).Where(ray => this.TotalItemRange.Contains((int)ray.ray_eda));
            foreach (var ray in boTotalRay)
            {
                // Each result is added exactly as LoadItemLayout returns it.
                retList.Add(LoadItemLayout(ray));
            }

            return retList;
        }
        #endregion

        #region [RowType取得]
        /// <summary>
        /// RowType情報の取得
        /// </summary>
        /// <param name="eda">EDA番号</param>
        /// <returns>適用rowType</returns>
        protected override string GetRowType(int eda)
        {
            // Folds an offset eda back into its base block. The checks run from the largest offset
            // down, because testing 400 first would turn 1100 into 700 instead of 100. Numbers
            // below 400 are used as they are.
            if (eda >= 1000)
                eda -= 1000;
            else if (eda >= 700)
                eda -= 700;
            else if (eda >= 400)
                eda -= 400;
            // Header and total positions get an empty row type, and detail positions get Default,
            // the row type marked as default in RowTypes.
            switch (eda)
            {
                case 0:
                    return string.Empty;
                case 1:
                    return string.Empty;
                case 2:
                    return string.Empty;
                case 3:
                    return string.Empty;
                case 4:
                    return string.Empty;
                case 5:
                    return string.Empty;
                case 6:
                    return string.Empty;
                case 7:
                    return string.Empty;
                case 8:
                    return string.Empty;
                case 9:
                    return string.Empty;
                case 10:
                    return string.Empty;
                case 11:
                    return string.Empty;
                case 12:
                    return string.Empty;
                case 13:
                    return string.Empty;
                case 14:
                    return string.Empty;
                case 15:
                    return string.Empty;
                case 16:
                    return string.Empty;
                case 17:
                    return string.Empty;
                case 18:
                    return string.Empty;
                case 19:
                    return string.Empty;
                case 20:
                    return string.Empty;
                case 21:
                    return string.Empty;
                case 22:
                    return string.Empty;
                case 23:
                    return string.Empty;
                case 24:
                    return string.Empty;
                case 25:
                    return string.Empty;
                case 26:
                    return string.Empty;
                case 27:
                    return string.Empty;
                case 28:
                    return string.Empty;
                case 29:
                    return string.Empty;
                case 30:
                    return string.Empty;
                case 31:
                    return string.Empty;
                case 32:
                    return string.Empty;
                case 33:
                    return string.Empty;
                case 34:
                    return string.Empty;
                case 35:
                    return string.Empty;
                case 36:
                    return string.Empty;
                case 37:
                    return string.Empty;
                case 38:
                    return string.Empty;
                case 39:
                    return string.Empty;
                case 40:
                    return string.Empty;
                case 41:
                    return string.Empty;
                case 42:
                    return string.Empty;
                case 43:
                    return string.Empty;
                case 100:
                    return "Default";
                case 101:
                    return "Default";
                case 102:
                    return "Default";
                case 103:
                    return "Default";
                case 104:
                    return "Default";
                case 105:
                    return "Default";
                case 106:
                    return "Default";
                case 107:
                    return "Default";
                case 108:
                    return "Default";
                case 109:
                    return "Default";
                case 110:
                    return "Default";
                case 111:
                    return "Default";
                case 112:
                    return "Default";
                case 113:
                    return "Default";
                case 114:
                    return "Default";
                case 115:
                    return "Default";
                case 116:
                    return "Default";
                case 117:
                    return "Default";
                case 118:
                    return "Default";
                case 119:
                    return "Default";
                case 120:
                    return "Default";
                case 121:
                    return "Default";
                case 122:
                    return "Default";
                case 123:
                    return "Default";
                case 124:
                    return "Default";
                case 125:
                    return "Default";
                case 126:
                    return "Default";
                case 127:
                    return "Default";
                case 128:
                    return "Default";
                case 129:
                    return "Default";
                case 130:
                    return "Default";
                case 131:
                    return "Default";
                case 132:
                    return "Default";
                case 133:
                    return "Default";
                case 134:
                    return "Default";
                case 135:
                    return "Default";
                case 136:
                    return "Default";
                case 137:
                    return "Default";
                case 138:
                    return "Default";
                case 139:
                    return "Default";
                case 140:
                    return "Default";
                case 141:
                    return "Default";
                case 142:
                    return "Default";
                case 143:
                    return "Default";
                case 144:
                    return "Default";
                case 145:
                    return "Default";
                case 200:
                    return string.Empty;
                case 201:
                    return string.Empty;
                case 202:
                    return string.Empty;
                case 203:
                    return string.Empty;
                case 204:
                    return string.Empty;
                case 205:
                    return string.Empty;
                case 206:
                    return string.Empty;
                case 207:
                    return string.Empty;
                case 208:
                    return string.Empty;
                case 209:
                    return string.Empty;
                case 210:
                    return string.Empty;
                case 211:
                    return string.Empty;
                case 212:
                    return string.Empty;
                case 213:
                    return string.Empty;
                case 214:
                    return string.Empty;
                case 215:
                    return string.Empty;
                case 216:
                    return string.Empty;
                case 217:
                    return string.Empty;
                // Any eda outside 0..43, 100..145 and 200..217 after folding throws
                // ArgumentException; for example, 350 stays 350 and 444 folds to 44, and both
                // throw.
                default:
                    throw new ArgumentException("このヘッダアイテムは実装されていません");
            }
        }

        #endregion

        #region [印字項目名取得]
        /// <summary>
        /// 印字項目名の取得
        /// </summary>
        /// <param name="eda">EDA番号</param>
        /// <returns>印字項目名</returns>
        protected override string GetPrintItemName(int eda)
        {
            // The place index is taken from the original eda before it is folded below.
            int placeIndex = GetItemIndex(eda);
            if (eda >= 1000)
                eda -= 1000;
            else if (eda >= 700)
                eda -= 700;
            else if (eda >= 400)
                eda -= 400;
            // Names that repeat per place index get "_" plus the index; for example, eda 102 and
            // its offset copies give ProductName_ followed by the index. The prefix checks in
            // GetDetailItems, IsPrintTotalItem and LoadItemLayout rely on these exact spellings.
            switch (eda)
            {
                case 0:
                    return "EstimateDate1";
                case 1:
                    return "EstimateDate2";
                case 2:
                    return "EstimateDate3";
                case 3:
                    return "InquiryDate1";
                case 4:
                    return "InquiryDate2";
                case 5:
                    return "InquiryDate3";
                case 6:
                    return "PromiseDate1";
                case 7:
                    return "PromiseDate2";
                case 8:
                    return "PromiseDate3";
                case 9:
                    return  "PromiseDivision";
                case 10:
                    return  "EstimateNumber";
                case 11:
                    return  "EstimateNumberInner";
                case 12:
                    return  "InquiryNumber";
                case 13:
                    return  "CustomerCode";
                case 14:
                    return  string.Format("{0}_{1}", "CustomerName1", placeIndex);
                case 15:
                    return  string.Format("{0}_{1}", "CustomerName1Bottom", placeIndex);
                case 16:
                    return  string.Format("{0}_{1}", "CustomerName2", placeIndex);
                case 17:
                    return  "CustomerZipCode";
                case 18:
                    return  "CustomerAddress1";
                case 19:
                    return  "CustomerAddress2";
                case 20:
                    return  "CustomerTEL";
                case 21:
                    return  "CustomerFAX";
                case 22:
                    return  string.Format("{0}_{1}", "CustomerChargeName", placeIndex);
                case 23:
                    return  string.Format("{0}_{1}", "HonorificTitle", placeIndex);
                case 24:
                    return  "SectionCode";
                case 25:
                    return  "SectionName";
                case 26:
                    return  "ChargeCode";
                case 27:
                    return  "ChargeName";
                case 28:
                    return  "SummaryReferrer";
                case 29:
                    return  "SummaryDeliveryFixedDate";
                case 30:
                    return  "SummaryDeliveryPlace";
                case 31:
                    return  "SummaryPaymentMethod";
                case 32:
                    return  "SummaryExpirationDate";
                case 33:
                    return  "SummaryRequirements";
                case 34:
                    return  "EstimateMoneyTotal";
                case 35:
                    return  "BusinessPartnerCode";
                case 36:
                    return  "EstimateNumber2";
                case 37:
                    return  "ProjectCode";
                case 38:
                    return  "ProjectName";
                case 39:
                    return  "TokuisakiKigyoCode1";
                case 40:
                    return  "TokuisakiKigyoCode2";
                case 41:
                    // eda 41 produces the Comment_ name that LoadItemLayout moves into GlobalItems
                    // with a scaled height.
                    return  string.Format("{0}_{1}", "Comment", placeIndex);
                case 42:
                    return  "TokuisakiHojinBango";
                case 43:
                    // eda 43 likewise produces the ZeiUchiwake_ name that LoadItemLayout moves
                    // into GlobalItems.
                    return string.Format("{0}_{1}", "ZeiUchiwake", placeIndex);
                case 100:
                    return  "DetailNumber";
                case 101:
                    return  "ProductCode";
                case 102:
                    return  string.Format("{0}_{1}", "ProductName", placeIndex);
                case 103:
                    return  string.Format("{0}_{1}", "ProductNameBottom", placeIndex);
                case 104:
                    return  string.Format("{0}_{1}", "ModelNumber", placeIndex);
                case 105:
                    return  string.Format("{0}_{1}", "ModelNumberBottom", placeIndex);
                case 106:
                    return  "Color";
                case 107:
                    return  "Size";
                case 108:
                    return  "Count";
                case 109:
                    return  "Boxes";
                case 110:
                    return  string.Format("{0}_{1}", "Amount", placeIndex);
                case 111:
                    return  string.Format("{0}_{1}", "Unit", placeIndex);
                case 112:
                    return  "UnitPrice";
                case 113:
                    // Money, from eda 113, is the column that GetDetailItems handles specially for
                    // its subtotal and tax rows.
                    return  "Money";
                case 114:
                    return  "OriginalUnitPrice";
                case 115:
                    return  "CostPriceMoney";
                case 116:
                    return  "SalesUnitPrice";
                case 117:
                    return  "SalesPriceMoney";
                case 118:
                    return  "StandardPrice";
                case 119:
                    return  "StandardMoney";
                case 120:
                    return  "GrossMargin";
                case 121:
                    return  "ProfitRate";
                case 122:
                    return  "Remarks";
                case 123:
                    return  "TaxDivision";
                case 124:
                    return  "TaxIncludedDivision";
                case 125:
                    return  "TaxOutDetails";
                case 126:
                    return  "TaxInDetails";
                case 127:
                    return  "WarehouseCode";
                case 128:
                    return  "WarehouseName";
                case 129:
                    return  "ProductItem1";
                case 130:
                    return  "ProductItem2";
                case 131:
                    return  "ProductItem3";
                case 132:
                    return  "SalesItem1";
                case 133:
                    return  "SalesItem2";
                case 134:
                    return  "SalesItem3";
                case 135:
                    return  "ProductCode2";
                case 136:
                    return  "ProductCode3";
                case 137:
                    return  "Zeiritsu";
                case 138:
                    return  string.Format("{0}_{1}", "ProductName2", placeIndex);
                case 139:
                    return  string.Format("{0}_{1}", "ProductName2Bottom", placeIndex);
                case 140:
                    return  "TaniKubun";
                case 141:
                    return  string.Format("{0}_{1}", "TaniKubun1Amount", placeIndex);
                case 142:
                    return  string.Format("{0}_{1}", "TaniKubun1Unit", placeIndex);
                case 143:
                    return  "TaniComment";
                case 144:
                    return  "CostTaxIncludedDivision";
                case 145:
                    return  "CostZeiritsu";
                // Every total position name carries the place index suffix.
                case 200:
                    return  string.Format("{0}_{1}", "BoxesTotal", placeIndex);
                case 201:
                    return  string.Format("{0}_{1}", "AmountTotal", placeIndex);
                case 202:
                    return  string.Format("{0}_{1}", "MoneyTotal", placeIndex);
                case 203:
                    return  string.Format("{0}_{1}", "TaxOutTotal", placeIndex);
                case 204:
                    return  string.Format("{0}_{1}", "TaxIncludedTotal", placeIndex);
                case 205:
                    return  string.Format("{0}_{1}", "TaxInTotal", placeIndex);
                case 206:
                    return  string.Format("{0}_{1}", "CostPriceTotal", placeIndex);
                case 207:
                    return  string.Format("{0}_{1}", "SalesPriceMoneyTotal", placeIndex);
                case 208:
                    return  string.Format("{0}_{1}", "StandardMoneyTotal", placeIndex);
                case 209:
                    return  string.Format("{0}_{1}", "GrossMarginTotal", placeIndex);
                case 210:
                    return  string.Format("{0}_{1}", "ProfitRateTotal", placeIndex);
                case 211:
                    return  string.Format("{0}_{1}", "ProductItem1Total", placeIndex);
                case 212:
                    return  string.Format("{0}_{1}", "ProductItem2Total", placeIndex);
                case 213:
                    return  string.Format("{0}_{1}", "ProductItem3Total", placeIndex);
                case 214:
                    return  string.Format("{0}_{1}", "SalesItem1Total", placeIndex);
                case 215:
                    return  string.Format("{0}_{1}", "SalesItem2Total", placeIndex);
                case 216:
                    return  string.Format("{0}_{1}", "SalesItem3Total", placeIndex);
                case 217:
                    return  string.Format("{0}_{1}", "TaniKubun1AmountTotal", placeIndex);
                // Same rule for unmapped eda numbers as in GetRowType.
                default:
                    throw new ArgumentException("このヘッダアイテムは実装されていません");
            }
        }

        #endregion

        #region  [項目出力設定取得]
        /// <summary>
        /// DataType情報の取得
        /// </summary>
        /// <param name="eda">EDA番号</param>
        /// <returns>DataType</returns>
        protected override DataType GetDataType(int eda)
        {
            // Same offset folding as GetRowType, so all four offset copies of a position share one
            // data type.
            if (eda >= 1000)
                eda -= 1000;
            else if (eda >= 700)
                eda -= 700;
            else if (eda >= 400)
                eda -= 400;
            // Positions 0 to 8 are DateTime; the rest are String, Int or Money as listed, for
            // example 113 (Money) is Money and 121 (ProfitRate) is Int.
            switch (eda)
            {
                case 0:
                    return DataType.DateTime;
                case 1:
                    return DataType.DateTime;
                case 2:
                    return DataType.DateTime;
                case 3:
                    return DataType.DateTime;
                case 4:
                    return DataType.DateTime;
                case 5:
                    return DataType.DateTime;
                case 6:
                    return DataType.DateTime;
                case 7:
                    return DataType.DateTime;
                case 8:
                    return DataType.DateTime;
                case 9:
                    return DataType.String;
                case 10:
                    return DataType.Int;
                case 11:
                    return DataType.Int;
                case 12:
                    return DataType.String;
                case 13:
                    return DataType.String;
                case 14:
                    return DataType.String;
                case 15:
                    return DataType.String;
                case 16:
                    return DataType.String;
                case 17:
                    return DataType.String;
                case 18:
                    return DataType.String;
                case 19:
                    return DataType.String;
                case 20:
                    return DataType.String;
                case 21:
                    return DataType.String;
                case 22:
                    return DataType.String;
                case 23:
                    return DataType.String;
                case 24:
                    return DataType.String;
                case 25:
                    return DataType.String;
                case 26:
                    return DataType.String;
                case 27:
                    return DataType.String;
                case 28:
                    return DataType.String;
                case 29:
                    return DataType.String;
                case 30:
                    return DataType.String;
                case 31:
                    return DataType.String;
                case 32:
                    return DataType.String;
                case 33:
                    return DataType.String;
                case 34:
                    return DataType.Money;
                case 35:
                    return DataType.String;
                case 36:
                    return DataType.Int;
                case 37:
                    return DataType.String;
                case 38:
                    return DataType.String;
                case 39:
                    return DataType.String;
                case 40:
                    return DataType.String;
                case 41:
                    return DataType.String;
                case 42:
                    return DataType.String;
                case 43:
                    return DataType.String;
                case 100:
                    return DataType.Int;
                case 101:
                    return DataType.String;
                case 102:
                    return DataType.String;
                case 103:
                    return DataType.String;
                case 104:
                    return DataType.String;
                case 105: 
                    return DataType.String;
                case 106:
                    return DataType.String;
                case 107:
                    return DataType.String;
                case 108:
                    return DataType.Int;
                case 109:
                    return DataType.Int;
                case 110:
                    return DataType.Int;
                case 111:
                    return DataType.String;
                case 112:
                    return DataType.Money;
                case 113:
                    return DataType.Money;
                case 114:
                    return DataType.Money;
                case 115:
                    return DataType.Money;
                case 116:
                    return DataType.Money;
                case 117:
                    return DataType.Money;
                case 118:
                    return DataType.Money;
                case 119:
                    return DataType.Money;
                case 120:
                    return DataType.Money;
                case 121:
                    return DataType.Int;
                case 122:
                    return DataType.String;
                case 123:
                    return DataType.String;
                case 124:
                    return DataType.String;
                case 125:
                    return DataType.Money;
                case 126:
                    return DataType.Money;
                case 127:
                    return DataType.String;
                case 128:
                    return DataType.String;
                case 129:
                    return DataType.Money;
                case 130:
                    return DataType.Money;
                case 131:
                    return DataType.Money;
                case 132:
                    return DataType.Money;
                case 133:
                    return DataType.Money;
                case 134:
                    return DataType.Money;
                case 135:
                    return DataType.String;
                case 136:
                    return DataType.String;
                case 137:
                    return DataType.Int;
                case 138:
                    return DataType.String;
                case 139:
                    return DataType.String;
                case 140:
                    return DataType.String;
                case 141:
                    return DataType.Int;
                case 142:
                    return DataType.String;
                case 143:
                    return DataType.String;
                case 144:
                    return DataType.String;
                case 145:
                    return DataType.Int;
                case 200:
                    return DataType.Int;
                case 201:
                    return DataType.Int;
                case 202:
                    return DataType.Money;
                case 203:
                    return DataType.Money;
                case 204:
                    return DataType.Money;
                case 205:
                    return DataType.Money;
                case 206:
                    return DataType.Money;
                case 207:
                    return DataType.Money;
                case 208:
                    return DataType.Money;
                case 209:
                    return DataType.Money;
                case 210:
                    return DataType.Int;
                case 211:
                    return DataType.Money;
                case 212:
                    return DataType.Money;
                case 213:
                    return DataType.Money;
                case 214:
                    return DataType.Money;
                case 215:
                    return DataType.Money;
                case 216:
                    return DataType.Money;
                case 217:
                    return DataType.Int;
                default:
                    // GetRowType, GetPrintItemName and GetDataType all throw for unmapped numbers,
                    // so a new position has to be added to all three switches.
                    throw new ArgumentException("このヘッダアイテムは実装されていません");
            }
        }

        #endregion

        #region

        /// <summary>
        /// StringAligment 情報の取得
        /// </summary>
        /// <param name="eda">EDA値</param>
        /// <returns>StringAligment</returns>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            // Same folding, so the alignment depends only on the base position.
            if (eda >= 1000)
                eda -= 1000;
            else if (eda >= 700)
                eda -= 700;
            else if (eda >= 400)
                eda -= 400;
            // The listed numeric positions align right.
            switch (eda)
            {
                case 10:
                case 34:
                case 100:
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
                case 119:
                case 120:
                case 121:
                case 125:
                case 126:
                case 129:
                case 130:
                case 131:
                case 132:
                case 133:
                case 134:
                case 137:
                case 141:
                case 145:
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
                    return TormetoStringAlignment.Right;
                default:
                    // Any other number, including unmapped ones, aligns left instead of throwing.
                    return TormetoStringAlignment.Left;
            }
        }

        /// <summary>
        /// 2行に分割するアイテムの先頭判定
        /// </summary>
        /// <param name="eda">EDA番号</param>
        protected override bool IsTwoStepItemTop(int eda)
        {
            // Positions 14, 102, 104 and 138 (CustomerName1_, ProductName_, ModelNumber_ and
            // ProductName2_) are marked as the first line of a two-line item.
            if (eda >= 1000)
                eda -= 1000;
            else if (eda >= 700)
                eda -= 700;
            else if (eda >= 400)
                eda -= 400;
            switch (eda)
            {
                case 14:
                    return true;
                case 102:
                    return true;
                case 104:
                    return true;
                case 138:
                    return true;
                default:
                    // The base receives the folded eda, not the original number.
                    return base.IsTwoStepItemTop(eda);
            }
        }
        #endregion

        /// <summary>
        /// Applies the same section 1 pinning as LoadItemLayout to object items from the base; a
        /// null from the base is returned unchanged.
        /// </summary>
        protected override OutputItem CreateObjectItem(BERAY ray)
        {
            OutputItem orgItem = base.CreateObjectItem(ray);
            if (orgItem == null)
            {
                return null;
            }

            // Sections 2 to 4 are cleared for the same reason as in LoadItemLayout.
            orgItem.Section1 = true;
            orgItem.Section2 = false;
            orgItem.Section3 = false;
            orgItem.Section4 = false;
            return orgItem;
        }

        #region [ヘッダアイテム取得]

        /// <summary>
        /// ヘッダアイテムを取得
        /// </summary>
        /// <returns>ヘッダアイテムのコレクション</returns>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            // Loads every record in the header eda range through LoadItemLayout.
            OutputItemList retList = new OutputItemList();

            // 抽出
            var boHeaderRay = this.GetRaysFlid(FlidDataType.ItemSetting).Where(ray => this.HeaderItemRange.Contains((int)ray.ray_eda));

            foreach (var ray in boHeaderRay)
            {
                // Comment_ and ZeiUchiwake_ records return null here, and their resized copies
                // have already been added to GlobalItems during the call.
                retList.Add(LoadItemLayout(ray));
            }

            return retList;
        }
        #endregion

        #region [RowType定義]
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                // Built once. All the row type names that items in this file are given (Default,
                // FollowingBlank, SubTotal, TotalWithoutTax, TaxTotal, TaxInTotal1 to 3, Zeiritsu,
                // ZeiUchiwake) appear in this list.
                if (m_RowType == null)
                {
                    m_RowType = new List<RowType>();
                    // All eleven row types share DefaultRowHeight, so a derived total or caption
                    // row is as tall as a detail row.
                    float height = this.DefaultRowHeight;
                    // RowTypes
                    m_RowType.Add(new RowType("Default", height, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                    // Only Default has Default set to true; every other row type is false.
                    m_RowType.Add(new RowType("FollowingBlank", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("Blank", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("SubTotal", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("TotalWithoutTax", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("TaxTotal", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("TaxInTotal1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("TaxInTotal2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("TaxInTotal3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false});
                    m_RowType.Add(new RowType("Zeiritsu", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    m_RowType.Add(new RowType("ZeiUchiwake", height, TORMETO.OutputTools.RowKind.Normal) { Default = false});
                }
                return m_RowType;
            }
        }
        #endregion
    }
}

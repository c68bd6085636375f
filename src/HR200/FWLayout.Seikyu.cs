/*
 * Builds the print layout for an HR200 billing form from stored layout records. Each record's
 * branch number (ray_eda) picks both a field and one of four blocks based at 0, 400, 700 and 1000,
 * and each lookup folds it back to the shared field number by subtracting the base. Global items
 * (header, mirror, fixed and object items) and body items (receipt, sales and total rows) are
 * built once on first read and cached in two lists. While loading, LoadItemLayout moves
 * tax-breakdown items into the global list, and GetCaptionItem adds caption text next to tax and
 * total rows. RowTypes then declares the row bands that the body items name in their RowType
 * strings, reading paper style and detail row count from numeric fields of PageRay.
 */
using System;
using TORMETO.Kon.Tools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.OutputTools;
using TORMETO.BaseFramework;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// Overrides the per-branch-number lookups for this form (name, row type, data type, alignment
    /// and auto layout) and assembles its own item lists. It relies on members it does not define
    /// here, such as GetRaysFlid, RowHeight, RevisionValueX/Y and PageRay.
    /// </summary>
    public class FWLayoutSeikyu : FWLayoutBase
    {
        /// <summary>
        /// Cache of receipt, sales and total items. It is null until BodyItems is first read and is
        /// then kept for the life of the instance, so the layout records are read only once.
        /// </summary>
        List<OutputItem> m_BodyItems;
        /// <summary>
        /// Cache of global items, null until GlobalItems is first read. LoadItemLayout also appends
        /// tax-breakdown clones here through GlobalItems, so this list can grow while the header
        /// items are still loading.
        /// </summary>
        List<OutputItem> m_Globals;

        protected override TORMETO.Kon.ClTools.FormatType ModuleType
        {
            // Tells the base class which format this layout belongs to, here always HR200.
            get { return TORMETO.Kon.ClTools.FormatType.HR200; }
        }

        // ヘッダアイテムの範囲
        IEnumerable<int> HeaderItemRange
        {
            get
            {
                // Header fields take numbers 0–35 in each block: 0–35, 400–435, 700–735 and
                // 1000–1035. The ranges do not overlap, so Union drops nothing. The set is rebuilt
                // on every access, and each Contains call in the filters below walks it.
                int range = 36;
                return Enumerable.Range(0, range)
                   .Union(Enumerable.Range(400, range))
                   .Union(Enumerable.Range(700, range))
                   .Union(Enumerable.Range(1000, range));
            }
        }

        // ミラーアイテムの範囲
        IEnumerable<int> MirrorItemRange
        {
            get
            {
                // Ten mirror fields per block: 100–109, 500–509, 800–809 and 1100–1109. All of
                // them fold to 100–109 once the block base is removed, for example 500 − 400 =
                // 100.
                int range = 10;
                return Enumerable.Range(100, range)
                  .Union(Enumerable.Range(500, range))
                  .Union(Enumerable.Range(800, range))
                  .Union(Enumerable.Range(1100, range));
            }
        }

        // 領収書アイテムの範囲
        IEnumerable<int> ReceiptItemRange
        {
            get
            {
                // Nine receipt fields per block, from 200–208 up to 1200–1208. With the base
                // removed they match cases 200–208 in the lookup switches, for example 900 − 700 =
                // 200.
                int range = 9;
                return Enumerable.Range(200, range)
                  .Union(Enumerable.Range(600, range))
                  .Union(Enumerable.Range(900, range))
                  .Union(Enumerable.Range(1200, range));
            }
        }

        // 売上アイテムの範囲
        IEnumerable<int> SalesItemRange
        {
            get
            {
                // Forty-five sales-detail fields per block, from 220–264 up to 1220–1264. They
                // match cases 220–264 in the name, row-type, data-type and alignment switches.
                int range = 45;
                return Enumerable.Range(220, range)
                  .Union(Enumerable.Range(620, range))
                  .Union(Enumerable.Range(920, range))
                  .Union(Enumerable.Range(1220, range));
            }
        }

        // 合計アイテムの範囲
        IEnumerable<int> TotalItemRange
        {
            get
            {
                // Seven total fields per block, from 280–286 up to 1280–1286, read only by
                // GetTotalItems.
                int range = 7;
                return Enumerable.Range(280, range)
                  .Union(Enumerable.Range(680, range))
                  .Union(Enumerable.Range(980, range))
                  .Union(Enumerable.Range(1280, range));
            }
        }
        
        /// <summary>
        /// Passes the layout records, system info and color flag straight to the base. No item list
        /// is built here; both lists are built lazily on first read.
        /// </summary>
        public FWLayoutSeikyu(List<TORMETO.Kon.BusinessEntity.BERAY> layout, TORMETO.Kon.BusinessEntity.BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
             
        }

        /// <summary>指定された用紙混在区分の型です。</summary>
        internal PaperStyle PaperStyle
        {
            // Derived from PageRay.ray_intg17 on every read. GetRowType and GetSalesItems check
            // this value to decide whether summary, tax and direct-name rows get their own bands,
            // and RowTypes checks it for Total paper.
            get { return DesignUtility.GetPaperStyle(PageRay.ray_intg17); }
        }

        /// <summary>指定された伝票区分の型です。</summary>
        internal DetailClass DetailClass
        {
            get
            {
                // A zero ray_intg18 selects Partner; any other value, including a negative one,
                // selects Date.
                if (PageRay.ray_intg18 == 0)
                {
                    return DetailClass.Partner;
                }
                else
                {
                    return DetailClass.Date;
                }
            }
        }

        // 納品書を1納品書単位で改ページするか？
        internal bool TurningPageEveryDelivery
        {
            get
            {
                // True only when ray_intg19 is exactly zero; any other value turns the
                // per-delivery page break off.
                return PageRay.ray_intg19 == 0;
            }
        }

        /// <summary>売上データセットの行数を取得します。</summary>
        internal int RowCountOfDetailInSalesData
        {
            get
            {
                // With no details the sales row has zero lines, so the Default band built in
                // RowTypes gets height 0. Otherwise the count is ray_intg20 plus one: ray_intg20 =
                // 2 gives three lines, and RowTypes multiplies DefaultRowHeight by it.
                if (this.DetailsCount == 0)
                {
                    return 0;
                }

                // 明細行数
                return PageRay.ray_intg20 + 1;
            }
        }

        /// <summary>明細行数を取得します。</summary>
        internal override int RowCountOfDetail
        {
            // Fixed at one line for this form. The height of the multi-line sales band comes from
            // RowCountOfDetailInSalesData instead.
            get { return 1; }
        }

        /// <summary>
        /// Chooses a composite format string by item name and condition1. A listed name whose
        /// condition does not match falls out of its branch to the base format, and so does any
        /// name not listed here.
        /// </summary>
        protected override string GetStringFormat(OutputItem item, int condition1)
        {
            if (item.Name == "RequestTEL")
            {
                // Only condition1 = 1 adds the TEL: prefix, so a value X formats as TEL:X. Any
                // other condition uses the base format.
                if (condition1 == 1)
                {
                    return "TEL:{0}";
                }
            }
            else if (item.Name == "RequestFAX")
            {
                if (condition1 == 1)
                {
                    return "FAX:{0}";
                }
            }
            else if (item.Name == "ProductCode" || item.Name == "LotNo")
            {
                // Values 1–3 wrap the code in parentheses, square brackets or angle brackets: with
                // 2, X becomes [X]. A value outside 0–3 leaves the switch without returning and
                // falls to the base format.
                switch (condition1)
                {
                    case 0: return "";
                    case 1: return "({0})";
                    case 2: return "[{0}]";
                    case 3: return "<{0}>";
                }
            }
            else if (item.Name == "DirectName")
            {
                if (condition1 == 1)
                {
                    return "直送先：{0}";
                }
            }
            else if (item.Name == "DeliveryName")
            {
                if (condition1 == 1)
                {
                    return "■{0}";
                }
            }
            else if (item.Name == "JigyosyaBango")
            {
                // Same pattern as TEL and FAX: only condition1 = 1 adds the registration-number
                // label in front of the value.
                if (condition1 == 1)
                {
                    return "登録番号：{0}";
                }
            }

            return base.GetStringFormat(item, condition1);
        }

        /// <summary>
        /// ヘッダアイテムの編集を行います。
        /// </summary>
        IEnumerable<OutputItem> GetHeaderItems()
        {
            // Collects header items from the item-setting records whose number lies in
            // HeaderItemRange. A record that loads as null is skipped, including the tax-breakdown
            // items that LoadItemLayout has already moved to the globals.
            var outputItems = new OutputItemList();
            foreach (var ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => HeaderItemRange.Contains(ray.ray_eda)))
            {
                var item = this.LoadItemLayout(ray);
                if (item == null)
                {
                    continue;
                }

                // A SlipTitle item is not added itself; the items that CreateTitleItems returns
                // for its branch number take its place.
                if (item.Name == "SlipTitle")
                {
                    outputItems.AddRange(this.CreateTitleItems(item, ray.ray_eda));
                }
                else
                {
                    outputItems.Add(item);
                }
            }

            return outputItems;
        }

        /// <summary>指定されたインデックスのタイトルを取得します。</summary>
        /// <param name="index">取得するタイトルのインデックスです。</param>
        /// <returns>タイトルを表す配列を返します。</returns>
        protected override string[] GetTitles(int index)
        {
            // Four titles per block, read from consecutive title numbers starting at 13 + index ×
            // 22. Index 0 reads 13–16 and index 1 reads 35–38.
            var result = new string[4];

            // 標準のタイトルは 13 - 16
            int start = 13 + (index * 22);

            // The loop count follows the array length, so changing the size of result changes how
            // many consecutive titles are read.
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = this.GetTitle(start + i);
            }

            return result;
        }

        /// <summary>アイテムの生成を行います。</summary>
        /// <param name="ray">出力ﾚｲｱｳﾄの出力ﾚｲｱｳﾄ。</param>
        /// <returns>アイテムを返します。</returns>
        public override OutputItem LoadItemLayout(TORMETO.Kon.BusinessEntity.BERAY ray)
        {
            // The base loader can return null for a record it does not produce, and that null is
            // passed on unchanged.
            var outputItem = base.LoadItemLayout(ray);
            if (outputItem == null)
            {
                return null;
            }

            // 消費税内訳と消費税内訳合計行を明細印字数分増やす
            // グローバルに移す
            if (outputItem.Name.StartsWith("ZeiUchiwake_") || outputItem.Name.StartsWith("ZeiUchiwakeGokei_"))
            {
                // Tax-breakdown and tax-breakdown-total items (header fields 33 and 34, named with
                // an index suffix) are cloned into the global list instead of going to the
                // caller's list. Item 286 is named plain ZeiUchiwake with no underscore, so it
                // does not match here and stays a body item.
                var cloned = outputItem.Clone() as OutputItem;
                // ray_intg5 gives how many rows the block spans, and the clone's height is
                // multiplied by it. Height 5 with ray_intg5 = 3 gives 15, and 0 collapses the
                // height to 0.
                int rowCount = ray.ray_intg5;
                // float.Parse throws a FormatException when Height is not numeric, so this path
                // needs a numeric height from the base loader.
                var height = float.Parse(cloned.Height);
                cloned.Height = (height * rowCount).ToString();
                // Goes through the GlobalItems property. While that property is building its list
                // it has already assigned m_Globals, so the clone is appended directly. If a body
                // build reaches this line first, reading GlobalItems builds the whole global list
                // before the clone is added.
                this.GlobalItems.Add(cloned);

                // Returning null keeps the original item out of whichever list the caller is
                // filling, because every caller checks for or skips null.
                return null;
            }

            return outputItem;
        }

        /// <summary>
        /// ボディアイテム用のレイアウト情報を取得します。
        /// </summary>
        /// <param name="ray">出力レイアウト情報です。</param>
        /// <returns>アイテム情報を返します。</returns>
        protected virtual OutputItem LoadBodyItemLayout(TORMETO.Kon.BusinessEntity.BERAY ray)
        {
            // Loads a body item and rewrites its Top so that it is measured from the top of its
            // own row band rather than from the page.
            var result = this.LoadItemLayout(ray);
            if (result == null)
            {
                return null;
            }

            // アイテムの位置を変更します。
            if (result.RowType == "Default")
            {
                // 行番号によって増やす行数は違うので、ここでTop位置を計算しなおす。
                var height = this.RowHeight;
                // ray_intg28 is the line within the multi-line Default band. With RowHeight 4,
                // ray_intg28 = 2 and RevisionValueY 1, Top becomes 4 × 2 + 1 = 9.
                int count = ray.ray_intg28;
                result.Top = (height * count + this.RevisionValueY).ToString();
            }
            else
            {
                // Other rows (receipt, summary and totals) are one line high, so their items sit
                // at the top of the band plus the vertical correction.
                result.Top = this.RevisionValueY.ToString();
            }

            return result;
        }

        /// <summary>
        /// 領収書印字部分のレイアウトファイルを印字します。
        /// </summary>
        IEnumerable<OutputItem> GetReceiptItems()
        {
            // Receipt items use body positioning. Each record's result is added exactly as
            // LoadBodyItemLayout returns it.
            var outputItems = new OutputItemList();
            foreach (var ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => ReceiptItemRange.Contains(ray.ray_eda)))
              {
                outputItems.Add(this.LoadBodyItemLayout(ray));
            }

              return outputItems;
        } 

        /// <summary>
        /// 売上明細印字部分のレイアウトファイルを印字します。
        /// </summary>
        IEnumerable<OutputItem> GetMirrorItems()
        {
            // Mirror items go to the global list and use LoadItemLayout, so they keep their page
            // positions instead of being rebased to a row band.
            var outputItems = new OutputItemList();
            foreach (var ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => MirrorItemRange.Contains(ray.ray_eda)))
            {
                outputItems.Add(this.LoadItemLayout(ray));
            }

            return outputItems;
        }

        /// <summary>
        /// 売上明細印字部分のレイアウトファイルを印字します。
        /// </summary>
        IEnumerable<OutputItem> GetTotalItems()
        {
            // Builds the total-area items. For each record it adds the body item, then its caption
            // item, then an optional line or blank item, and that order is kept in the output.
            var outputItems = new OutputItemList();
            foreach (var ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => TotalItemRange.Contains(ray.ray_eda)))
            {
                var bodyItem = this.LoadBodyItemLayout(ray);
                outputItems.Add(bodyItem);

                // 見出しアイテムを追加
                outputItems.Add(this.GetCaptionItem(bodyItem, ray));

                // The extras below need the loaded item, so a null result gets no line.
                if (bodyItem != null)
                {
                    // Delivery totals and SalesTotal1–4 get a horizontal line when ray_intg12 is
                    // 1; any other value adds nothing.
                    if (bodyItem.Name == "DeliveryTotal" || bodyItem.Name.StartsWith("SalesTotal"))
                    {
                        if (ray.ray_intg12 == 1)
                        {
                            // Heightのデフォルト値が進帳評価と異なるので少しでも小さくしておく
                            decimal height = 0;
                            // A Height or Top that does not parse is left at 0, so the line falls
                            // back toward the band top instead of throwing.
                            decimal.TryParse(bodyItem.Height, out height);
                            decimal top = 0;
                            decimal.TryParse(bodyItem.Top, out top);
                            // The line runs through the vertical middle of the value: Top 10 and
                            // Height 4 put it at 12. Its RowType gets a Line suffix, such as
                            // DeliveryTotal_1Line or Total2_3Line, and RowTypes always declares
                            // those bands.
                            outputItems.Add(new OutputItem()
                            {
                                PenType = "Line",
                                Left = bodyItem.Left,
                                Top = ((top + height / 2)).ToString(),
                                Width = bodyItem.Width,
                                RowType = bodyItem.RowType + "Line",
                                Type = OutputItemType.Line,
                                Section1 = bodyItem.Section1,
                                Section2 = bodyItem.Section2,
                                Section3 = bodyItem.Section3,
                                Section4 = bodyItem.Section4
                            });
                        }
                    }
                    else if (bodyItem.Name.StartsWith("ZeiUchiwake"))
                    {
                        // For tax-breakdown item 286, ray_intg12 = 1 adds an empty fixed-text item
                        // in the matching ZeiUchiwake_nLine band. RowTypes declares that band only
                        // when some body item uses ZeiUchiwake_n.
                        if (ray.ray_intg12 == 1)
                        {
                            outputItems.Add(new OutputItem()
                            {
                                Left = bodyItem.Left,
                                Top = bodyItem.Top,
                                Width = bodyItem.Width,
                                RowType = bodyItem.RowType + "Line",
                                Type = OutputItemType.FixText,
                                FixText = string.Empty,
                                Section1 = bodyItem.Section1,
                                Section2 = bodyItem.Section2,
                                Section3 = bodyItem.Section3,
                                Section4 = bodyItem.Section4
                            });
                        }
                    }
                }
                
            }

            return outputItems;
        }

        /// <summary>
        /// 売上明細印字部分のレイアウトファイルを印字します。
        /// </summary>
        IEnumerable<OutputItem> GetSalesItems()
        {
            // Builds the sales-detail items. For each record it adds the body item, its caption
            // item and then an optional line, in that order.
            var outputItems = new OutputItemList();
            foreach (var ray in this.GetRaysFlid(FlidDataType.ItemSetting)
                .Where(ray => SalesItemRange.Contains(ray.ray_eda)))
            {
                // Most sales fields load into the Default band at the line that ray_intg28 gives,
                // as set in LoadBodyItemLayout.
                var bodyItem = this.LoadBodyItemLayout(ray);
                outputItems.Add(bodyItem);

                // 見出しアイテムを追加
                outputItems.Add(this.GetCaptionItem(bodyItem, ray));

                if (bodyItem != null)
                {
                    // 売上行追加 
                    if ((bodyItem.RowType == "SalesSummary" && bodyItem.Name == "SlipTotal")
                        || bodyItem.RowType == "SlipTax" && bodyItem.Name == "SlipTax")
                    {
                        // GetRowType returns SalesSummary for 243 and SlipTax for 244 only on
                        // ProductName paper, so the row-type test above already implies this
                        // style; this check repeats that condition.
                        if (this.PaperStyle == PaperStyle.ProductName)
                        {
                            if (ray.ray_intg12 == 1)
                            {
                                // Heightのデフォルト値が進帳評価と異なるので少しでも小さくしておく
                                decimal height = 0;
                                decimal.TryParse(bodyItem.Height, out height);
                                decimal top = 0;
                                decimal.TryParse(bodyItem.Top, out top);
                                // Same mid-height line as in the total rows, placed in
                                // SalesSummaryLine or SlipTaxLine. RowTypes always declares both
                                // bands.
                                outputItems.Add(new OutputItem()
                                {
                                    PenType = "Line",
                                    Left = bodyItem.Left,
                                    Top = ((top + height / 2)).ToString(),
                                    Width = bodyItem.Width,
                                    RowType = bodyItem.RowType + "Line",
                                    Type = OutputItemType.Line,
                                    Section1 = bodyItem.Section1,
                                    Section2 = bodyItem.Section2,
                                    Section3 = bodyItem.Section3,
                                    Section4 = bodyItem.Section4
                                });
                            }
                        }
                    }
                }
                
            }
            return outputItems;
        }

        // 見出しアイテムを取得
        private OutputItem GetCaptionItem(OutputItem parentItem, TORMETO.Kon.BusinessEntity.BERAY parentRay)
        {
            // Builds the caption text item for a tax or total row. It returns null when the parent
            // is null, has no caption slot, has no caption record, or has an empty caption.
            if (parentItem == null)
            {
                return null;
            }

            // The parent's raw branch number still carries its block, which is used below to
            // choose that block's caption record.
            var parentEda = parentRay.ray_eda;
            // ray_intg29 = 1 marks the caption for the tax-specific adjustment that runs before
            // the width is measured.
            bool isTax = parentRay.ray_intg29 == 1;

            // 見出しアイテムの枝番を取得
            int eda = 0;
            // Caption slots 7–12 belong to SlipTax, DeliveryTotal and SalesTotal1–4. Any other
            // parent name has no caption, so the method returns null.
            if (parentItem.Name == "SlipTax") // 売上行消費税行
            {
                eda = 7;
            }
            else if (parentItem.Name == "DeliveryTotal") // 納品書計行
            {
                eda = 8;
            }
            else if (parentItem.Name == "SalesTotal1") // 合計項目１
            {
                eda = 9;
            }
            else if (parentItem.Name == "SalesTotal2") // 合計項目２
            {
                eda = 10;
            }
            else if (parentItem.Name == "SalesTotal3") // 合計項目３
            {
                eda = 11;
            }
            else if (parentItem.Name == "SalesTotal4") // 合計項目４
            {
                eda = 12;
            }
            else
            {
                return null;
            }

            // The index is computed from the raw parent number, the same way the lookup methods
            // compute it before removing the base.
            int index = GetItemIndex(parentEda);
            // Each block's captions sit 22 numbers apart, the same spacing as the titles.
            // SalesTotal2 with index 1 reads caption 10 + 22 = 32.
            eda = eda + index * 22;

            // 枝番で見出しアイテムのレイアウトを取得
            var ray = this.GetRaysFlid(FlidDataType.Caption)
                .Where(l => l.ray_eda == eda)
                .SingleOrDefault();
            // SingleOrDefault above throws if two caption records share the number; when none is
            // found, no caption is made.
            if (ray == null)
            {
                return null;
            }

            string caption = ray.ray_str0;
            // ray_intg2 is the caption's own horizontal position. It is converted below with
            // DesignUnit and shifted by RevisionValueX.
            short left = ray.ray_intg2;

            // This string becomes the caption's Name, not its RowType. The clone keeps the
            // parent's RowType, so the caption prints in the parent's band.
            string rowType = parentItem.RowType + "Caption";
            // A caption of zero length means nothing is printed, so no item is created.
            if (caption.GetStringLength() == 0)
            {
                return null;
            }

            // Tax-row captions get the fixed name SlipTaxCaption instead of the parent's band name
            // with Caption appended.
            if (parentItem.Name == "SlipTax")
            {
                rowType = "SlipTaxCaption";
            }

            // 見出しアイテムを作成
            var result = parentItem.Clone() as OutputItem;
            // The clone keeps the parent's other settings, such as Top, RowType and Section1–4.
            // Only alignment, name, type, text, Left, digits and Width are replaced, and the
            // caption is always left-aligned.
            result.Alignment = TormetoStringAlignment.Left;
            result.Name = rowType;
            result.Type = OutputItemType.FixText;
            result.DataType = DataType.String;
            result.FixText = caption;
            // Left comes from the caption record and not from the parent, so the caption can sit
            // anywhere on the parent's line.
            result.Left = (DesignUtility.ToLeft(left, DesignUnit) + this.RevisionValueX).ToString();
            // The digit count is the caption's own string length, and the width measured below is
            // based on it.
            result.DisplayDigits = caption.GetStringLength();

            // 消費税用の見出しは見出しを計って文字列を整える 
            if (isTax)
            {
                // Tax captions go through SetTaxCaptionItem with the maximum title length before
                // the width line runs, so the width reflects whatever that call sets on the item.
                this.SetTaxCaptionItem(caption, result, TitleRecordEntity.MaxTitleLengthSeikyuShiharai);
            }

            // The font is created from the parent item and disposed after measuring. The width is
            // the measured size of DisplayDigits characters in DesignUnit with the item's letter
            // spacing.
            using (Font font = DesignUtility.CreateFont(parentItem))
            { 
                result.Width = DesignUtility.GetItemWidth(result.DisplayDigits, DesignUnit, font, false, result.LetterSpacing).ToString();
            }
            
            return result;
        }

        /// <summary>
        /// Built on first read from receipt, sales and total items, in that order, and cached in
        /// m_BodyItems. RowTypes reads this list to decide which optional bands to declare.
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                if (this.m_BodyItems == null)
                {
                    // The list is assigned before it is filled, so if a load throws partway
                    // through, the partly filled list stays cached and later reads return it as
                    // is.
                    this.m_BodyItems = new List<OutputItem>();
                    this.m_BodyItems.AddRange(this.GetReceiptItems());
                    this.m_BodyItems.AddRange(this.GetSalesItems());
                    this.m_BodyItems.AddRange(this.GetTotalItems());
                }

               return this.m_BodyItems;
            }
        }

        /// <summary>
        /// Built on first read from header, mirror, fixed and object items. m_Globals is assigned
        /// before the AddRange calls so that the re-entrant GlobalItems.Add in LoadItemLayout finds
        /// a list instead of starting a second build.
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                if (this.m_Globals == null)
                {
                    this.m_Globals = new List<OutputItem>();
                    // Tax-breakdown clones appended during GetHeaderItems end up ahead of the
                    // header items, because GetHeaderItems finishes building its list before this
                    // AddRange runs.
                    this.m_Globals.AddRange(this.GetHeaderItems());
                    this.m_Globals.AddRange(this.GetMirrorItems());
                    this.m_Globals.AddRange(this.GetFixItems());
                    this.m_Globals.AddRange(this.GetObjectItems());
                }

                return this.m_Globals;
            }
        }

        /// <summary>印字アイテムの名前を取得します。</summary>
        /// <param name="eda">印字アイテムの枝番です。</param>
        /// <returns>印字アイテムの名前を返します。</returns>
        protected override string GetPrintItemName(int eda)
        {
            // The index is taken from the raw branch number before the block base is removed
            // below. It is appended to names that differ per block; index 1 turns field 13 into
            // RequestName1_1.
            int index = GetItemIndex(eda);

            // 枝番の正規化
            if (1000 <= eda)
            {
                // The bases are tested from the largest down, so 1231 becomes 231 and 620 becomes
                // 220. Testing 400 first would turn 1231 into 831.
                eda = eda - 1000;
            }
            else if (700 <= eda)
            {
                eda = eda - 700;
            }
            else if (400 <= eda)
            {
                eda = eda - 400;
            }

            // Header names use 0–35, mirror names 100–109, receipt names 200–208, sales names
            // 220–264 and total names 280–286. Any other number reaches the exception below.
            switch (eda)
            {
                case 0:
                    return "Date1";
                case 1:
                    return "Date2";
                case 2:
                    return "Date3";
                case 3:
                    return "RequestDateFrom1";
                case 4:
                    return "RequestDateFrom2";
                case 5:
                    return "RequestDateFrom3";
                case 6:
                    return "RequestDateTo1";
                case 7:
                    return "RequestDateTo2";
                case 8:
                    return "RequestDateTo3";
                case 9:
                    return "RequestForm";
                case 10:
                    return "Page";
                case 11:
                    return "PageInner";
                case 12:
                    return "RequestCode";
                case 13:
                    // Indexed names keep each block's copy of the field apart; with index 1 this
                    // yields RequestName1_1.
                    return string.Format("{0}_{1}", "RequestName1", index);
                case 14:
                    return string.Format("{0}_{1}", "RequestName2", index);
                case 15:
                    return string.Format("{0}_{1}", "RequestChargeName", index);
                case 16:
                    return string.Format("{0}_{1}", "HonorificTitle", index);
                case 17:
                    return "RequestZipCode";
                case 18:
                    return "RequestAddress1";
                case 19:
                    return "RequestAddress2";
                case 20:
                    return "RequestTEL";
                case 21:
                    return "RequestFAX";
                case 22:
                    return "CutOffDateCode";
                case 23:
                    return "CompanyShopCode";
                case 24:
                    return "ClientCode";
                case 25:
                    return "CollationAccount";
                case 26:
                    return "SlipTitle";
                case 27:
                    return "SeikyusakiKigyoCode1";
                case 28:
                    return "SeikyusakiKigyoCode2";
                case 29:
                    return "KaisyuYoteibi1";
                case 30:
                    return "KaisyuYoteibi2";
                case 31:
                    return "KaisyuYoteibi3";
                case 32:
                    return "SeikyusakiHojinBango";
                // 消費税内訳
                case 33:
                    // The underscore and index suffix are what LoadItemLayout matches with
                    // StartsWith to move this item to the global list.
                    return string.Format("{0}_{1}", "ZeiUchiwake", index);
                // 消費税内訳合計
                case 34:
                    return string.Format("{0}_{1}", "ZeiUchiwakeGokei", index);
                case 35:
                    return "JigyosyaBango";

                case 100:
                    return "LastCharge";
                case 101:
                    return "Receipt1";
                case 102:
                    return "Receipt2";
                case 103:
                    return "Carrying";
                case 104:
                    return "Purchase1";
                case 105:
                    return "Purchase2";
                case 106:
                    return "Tax1";
                case 107:
                    return "Tax2";
                case 108:
                    return "Charge";
                case 109:
                    return "SlipCount";
                // Receipt and sales fields share the names Date1–Date3 and SlipNumber. GetRowType
                // tells them apart by giving them the Receipt or Default band.
                case 200:
                    return "Date1";
                case 201:
                    return "Date2";
                case 202:
                    return "Date3";
                case 203:
                    return "SlipNumber";
                case 204:
                    return "ReceiptKindCaption";
                case 205:
                    return "BillFixedDate";
                case 206:
                    return "BillNumber";
                case 207:
                    return "ReceiptMoney";
                case 208:
                    return "ReceiptSummary";
                case 220:
                    return "Date1";
                case 221:
                    return "Date2";
                case 222:
                    return "Date3";
                case 223:
                    return "SlipNumber";
                case 224:
                    return "ProductCode";
                case 225:
                    return "ProductName";
                case 226:
                    return "ModelNumber";
                case 227:
                    return "Color";
                case 228:
                    return "Size";
                case 229:
                    return "Count";
                case 230:
                    return "Boxes";
                case 231:
                    return string.Format("{0}_{1}", "Amount", index);
                case 232:
                    return string.Format("{0}_{1}", "Unit", index);
                case 233:
                    return "UnitPrice";
                case 234:
                    return "SalesMoney";
                case 235:
                    return "SalesUnitPrice";
                case 236:
                    return "SalePriceAmountOfMoney";
                case 237:
                    return "Remarks";
                case 238:
                    return "TaxDivision";
                case 239:
                    return "TaxIncludedDivision";
                case 240:
                    return "TaxOutDetails";
                case 241:
                    return "TaxInDetails";
                case 242:
                    return "SalesSummary";
                case 243:
                    return "SlipTotal";
                case 244:
                    return "SlipTax";
                case 245:
                    return "ClassificationCode";
                case 246:
                    return "SlipDivision";
                case 247:
                    return "DirectName";
                case 248:
                    return "ArticleItem1";
                case 249:
                    return "ArticleItem2";
                case 250:
                    return "ArticleItem3";
                case 251:
                    return "SalesItem1";
                case 252:
                    return "SalesItem2";
                case 253:
                    return "SalesItem3";
                case 254:
                    return "SalesSlipNumber2";
                case 255:
                    return "ProductCode2";
                case 256:
                    return "ProductCode3";
                case 257:
                    return "Zeiritsu";
                case 258:
                    return "ProductName2";
                case 259:
                    return "TaniKubun";
                case 260:
                    return string.Format("{0}_{1}", "TaniKubun1Amount", index);
                case 261:
                    return string.Format("{0}_{1}", "TaniKubun1Unit", index);
                case 262:
                    return "TaniComment";
                case 263:
                    return "LotNo";
                case 264:
                    return "LotYukoKigen";
                case 280:
                    return "DeliveryName";
                case 281:
                    return "DeliveryTotal";
                case 282:
                    return "SalesTotal1";
                case 283:
                    return "SalesTotal2";
                case 284:
                    return "SalesTotal3";
                case 285:
                    return "SalesTotal4";
                // Unlike header field 33, this name has no index suffix. LoadItemLayout therefore
                // leaves it as a body item, and GetTotalItems adds its optional blank Line item.
                case 286:
                    return "ZeiUchiwake";
            }

            // Thrown for any number in a range filter that has no case here, and for numbers
            // outside every range.
            throw new ArgumentException("このヘッダアイテムは実装されていません");
        }

        /// <summary>
        /// Returns the band name an item prints in. Header and mirror items get an empty string,
        /// receipt fields share Receipt, most sales fields share the multi-line Default band, and
        /// per-block rows get a suffix from 1 to 4 chosen by index.
        /// </summary>
        protected override string GetRowType(int eda)
        {
            // The index comes from the raw number. The per-block switches below handle only 0–3;
            // any other value breaks out of its case and reaches the exception.
            int index = GetItemIndex(eda);

            // 枝番の正規化
            if (1000 <= eda)
            {
                // Same largest-first base removal as in GetPrintItemName.
                eda = eda - 1000;
            }
            else if (700 <= eda)
            {
                eda = eda - 700;
            }
            else if (400 <= eda)
            {
                eda = eda - 400;
            }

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

                case 100:
                    return string.Empty;
                case 101:
                    return string.Empty;
                case 102:
                    return string.Empty;
                case 103:
                    return string.Empty;
                case 104:
                    return string.Empty;
                case 105:
                    return string.Empty;
                case 106:
                    return string.Empty;
                case 107:
                    return string.Empty;
                case 108:
                    return string.Empty;
                case 109:
                    return string.Empty;
                // Receipt fields 200–207 share a single Receipt band, which RowTypes declares at
                // one DefaultRowHeight.
                case 200:
                    return "Receipt";
                case 201:
                    return "Receipt";
                case 202:
                    return "Receipt";
                case 203:
                    return "Receipt";
                case 204:
                    return "Receipt";
                case 205:
                    return "Receipt";
                case 206:
                    return "Receipt";
                case 207:
                    return "Receipt";
                case 208:
                    // The receipt summary gets its own band per block, ReceiptSummary_1 to
                    // ReceiptSummary_4. RowTypes declares each one only if some item uses it.
                    switch (index)
                    {
                        case 0:
                            return "ReceiptSummary_1";
                        case 1:
                            return "ReceiptSummary_2";
                        case 2:
                            return "ReceiptSummary_3";
                        case 3:
                            return "ReceiptSummary_4";
                    }
                    break;
                case 220:
                    return "Default";
                case 221:
                    return "Default";
                case 222:
                    return "Default";
                case 223:
                    return "Default";
                case 224:
                    return "Default";
                case 225:
                    return "Default";
                case 226:
                    return "Default";
                case 227:
                    return "Default";
                case 228:
                    return "Default";
                case 229:
                    return "Default";
                case 230:
                    return "Default";
                case 231:
                    return "Default";
                case 232:
                    return "Default";
                case 233:
                    return "Default";
                case 234:
                    return "Default";
                case 235:
                    return "Default";
                case 236:
                    return "Default";
                case 237:
                    return "Default";
                case 238:
                    return "Default";
                case 239:
                    return "Default";
                case 240:
                    return "Default";
                case 241:
                    return "Default";
                case 242:
                    // Summary, tax, classification, division and direct-name fields (242–247) get
                    // their own bands only on ProductName paper. On Slip, Total or any other style
                    // they print inside the Default band.
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "SalesSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }
                case 243:
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "SalesSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }
                case 244:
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
                case 245:
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "SalesSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }
                case 246:
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "SalesSummary";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }
                case 247:
                    switch (this.PaperStyle)
                    {
                        case PaperStyle.ProductName:
                            return "DirectName";
                        case PaperStyle.Slip:
                            return "Default";
                        case PaperStyle.Total:
                            return "Default";
                        default:
                            return "Default";
                    }
                case 248:
                    return "Default";
                case 249:
                    return "Default";
                case 250:
                    return "Default";
                case 251:
                    return "Default";
                case 252:
                    return "Default";
                case 253:
                    return "Default";
                case 254:
                    return "Default";
                case 255:
                    return "Default";
                case 256:
                    return "Default";
                case 257:
                    return "Default";
                case 258:
                    return "Default";
                case 259:
                    return "Default";
                case 260:
                    return "Default";
                case 261:
                    return "Default";
                case 262:
                    return "Default";
                case 263:
                    return "Default";
                case 264:
                    return "Default";
                case 280:
                    // Delivery names get a band per block. RowTypes adds DeliveryName_n only when
                    // some body item uses it.
                    switch (index)
                    {
                        case 0:
                            return "DeliveryName_1";
                        case 1:
                            return "DeliveryName_2";
                        case 2:
                            return "DeliveryName_3";
                        case 3:
                            return "DeliveryName_4";
                    }
                    break;
                case 281:
                    switch (index)
                    {
                        case 0:
                            return "DeliveryTotal_1";
                        case 1:
                            return "DeliveryTotal_2";
                        case 2:
                            return "DeliveryTotal_3";
                        case 3:
                            return "DeliveryTotal_4";
                    }
                    break;
                case 282:
                    // The blocks map to the band names Total1_1, Total_21, Total1_3 and Total1_4.
                    // RowTypes declares exactly these names, so both places must change together.
                    switch (index)
                    {
                        case 0:
                            return "Total1_1";
                        case 1:
                            return "Total_21";
                        case 2:
                            return "Total1_3";
                        case 3:
                            return "Total1_4";
                    }
                    break;
                case 283:
                    switch (index)
                    {
                        case 0:
                            return "Total2_1";
                        case 1:
                            return "Total2_2";
                        case 2:
                            return "Total2_3";
                        case 3:
                            return "Total2_4";
                    }
                    break;
                case 284:
                    switch (index)
                    {
                        case 0:
                            return "Total3_1";
                        case 1:
                            return "Total3_2";
                        case 2:
                            return "Total3_3";
                        case 3:
                            return "Total3_4";
                    }
                    break;
                case 285:
                    switch (index)
                    {
                        case 0:
                            return "Total4_1";
                        case 1:
                            return "Total4_2";
                        case 2:
                            return "Total4_3";
                        case 3:
                            return "Total4_4";
                    }
                    break;
                case 286:
                    // Per-block tax-breakdown bands. RowTypes adds each one, with its Line band,
                    // only when some item uses it.
                    switch (index)
                    {
                        case 0:
                            return "ZeiUchiwake_1";
                        case 1:
                            return "ZeiUchiwake_2";
                        case 2:
                            return "ZeiUchiwake_3";
                        case 3:
                            return "ZeiUchiwake_4";
                    }
                    break;
            }

            // Thrown for numbers that have no case, and for per-block rows whose index is outside
            // 0–3.
            throw new ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// Maps a branch number to the data type of its value. Unlike the name and row-type
        /// lookups, it needs no block index.
        /// </summary>
        protected override DataType GetDataType(int eda)
        {
            // 枝番の正規化
            if (1000 <= eda)
            {
                // Same largest-first base removal as in the other lookups.
                eda = eda - 1000;
            }
            else if (700 <= eda)
            {
                eda = eda - 700;
            }
            else if (400 <= eda)
            {
                eda = eda - 400;
            }

            // Dates, counts, money and strings by field. For example, header fields 10 and 11 are
            // Int, and receipt field 207 and sales fields 233–236 are Money.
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
                    return DataType.Int;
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
                    return DataType.DateTime;
                case 30:
                    return DataType.DateTime;
                case 31:
                    return DataType.DateTime;
                case 32:
                    return DataType.String;
                case 33:
                    return DataType.String;
                case 34:
                    return DataType.String;
                case 35:
                    return DataType.String;

                case 100:
                    return DataType.Money;
                case 101:
                    return DataType.Money;
                case 102:
                    return DataType.Money;
                case 103:
                    return DataType.Money;
                case 104:
                    return DataType.Money;
                case 105:
                    return DataType.Money;
                case 106:
                    return DataType.Money;
                case 107:
                    return DataType.Money;
                case 108:
                    return DataType.Money;
                case 109:
                    return DataType.Int;
                case 200:
                    return DataType.DateTime;
                case 201:
                    return DataType.DateTime;
                case 202:
                    return DataType.DateTime;
                case 203:
                    return DataType.Int;
                case 204:
                    return DataType.String;
                case 205:
                    return DataType.DateTime;
                case 206:
                    return DataType.Int;
                case 207:
                    return DataType.Money;
                case 208:
                    return DataType.String;
                case 220:
                    return DataType.DateTime;
                case 221:
                    return DataType.DateTime;
                case 222:
                    return DataType.DateTime;
                case 223:
                    return DataType.Int;
                case 224:
                    return DataType.String;
                case 225:
                    return DataType.String;
                case 226:
                    return DataType.String;
                case 227:
                    return DataType.String;
                case 228:
                    return DataType.String;
                case 229:
                    return DataType.Int;
                case 230:
                    return DataType.Int;
                case 231:
                    return DataType.Int;
                case 232:
                    return DataType.String;
                case 233:
                    return DataType.Money;
                case 234:
                    return DataType.Money;
                case 235:
                    return DataType.Money;
                case 236:
                    return DataType.Money;
                case 237:
                    return DataType.String;
                case 238:
                    return DataType.String;
                case 239:
                    return DataType.String;
                case 240:
                    return DataType.Money;
                case 241:
                    return DataType.Money;
                case 242:
                    return DataType.String;
                case 243:
                    return DataType.Money;
                case 244:
                    return DataType.Money;
                case 245:
                    return DataType.String;
                case 246:
                    return DataType.String;
                case 247:
                    return DataType.String;
                case 248:
                    return DataType.Money;
                case 249:
                    return DataType.Money;
                case 250:
                    return DataType.Money;
                case 251:
                    return DataType.Money;
                case 252:
                    return DataType.Money;
                case 253:
                    return DataType.Money;
                case 254:
                    return DataType.Int;
                case 255:
                    return DataType.String;
                case 256:
                    return DataType.String;
                case 257:
                    return DataType.Int;
                case 258:
                    return DataType.String;
                case 259:
                    return DataType.String;
                case 260:
                    return DataType.Int;
                case 261:
                    return DataType.String;
                case 262:
                    return DataType.String;
                case 263:
                    return DataType.String;
                case 264:
                    return DataType.DateTime;
                case 280:
                    return DataType.String;
                case 281:
                    return DataType.Money;
                case 282:
                    return DataType.Money;
                case 283:
                    return DataType.Money;
                case 284:
                    return DataType.Money;
                case 285:
                    return DataType.Money;
                case 286:
                    return DataType.String;
            }

            // Any number without a case throws, so every number accepted by a range filter needs
            // an entry here.
            throw new ArgumentException("このヘッダアイテムは実装されていません");
        }

        /// <summary>
        /// Right-aligns numeric fields such as page numbers, counts, money amounts and totals.
        /// Every other number, including one with no case, is left-aligned, so this lookup never
        /// throws.
        /// </summary>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            // 枝番の正規化
            if (1000 <= eda)
            {
                eda = eda - 1000;
            }
            else if (700 <= eda)
            {
                eda = eda - 700;
            }
            else if (400 <= eda)
            {
                eda = eda - 400;
            }

            switch (eda)
            {
                case 10:
                case 25:
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 203:
                case 207:
                case 223:
                case 229:
                case 230:
                case 231:
                case 233:
                case 234:
                case 235:
                case 236:
                case 240:
                case 241:
                case 243:
                case 244:
                case 248:
                case 249:
                case 250:
                case 251:
                case 252:
                case 253:
                case 257:
                case 260:
                case 281:
                case 282:
                case 283:
                case 284:
                case 285:
                    return TormetoStringAlignment.Right;

                default:
                    return TormetoStringAlignment.Left;
            }
        }

        /// <summary>
        /// Header fields 13–15 count as auto-layout items in every block; every other number defers
        /// to the base rule.
        /// </summary>
        protected override bool IsAutoLayoutItem(int eda)
        {
            // 枝番の正規化
            if (1000 <= eda)
            {
                // Same largest-first base removal, so 413 and 1014 both reach the cases below.
                eda = eda - 1000;
            }
            else if (700 <= eda)
            {
                eda = eda - 700;
            }
            else if (400 <= eda)
            {
                eda = eda - 400;
            }
            switch (eda)
            {
                case 13:
                case 14:
                case 15:
                    return true;
            }

            return base.IsAutoLayoutItem(eda);
        }

        /// <summary>
        /// Rebuilds the band list on each read, and the first read triggers the body build through
        /// BodyItems. Bands that the Line and caption logic always relies on are added
        /// unconditionally, while optional bands are added only if some body item names them.
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                var rowTypes = new List<RowType>();

                // Every band is one DefaultRowHeight high except Default, which spans the sales
                // detail lines, and Kagami, which is fixed at 1.
                float height = DefaultRowHeight;

                // デフォルトの行
                if (this.BodyItems.Any(item => item.RowType == "Default"))
                {
                    // The Default band is marked as the default row and spans
                    // RowCountOfDetailInSalesData lines: DefaultRowHeight 4 with three lines gives
                    // 12.
                    rowTypes.Add(new RowType("Default", height * RowCountOfDetailInSalesData, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                }
                else if (this.PaperStyle == PaperStyle.Total)
                {
                    // Total paper gets the Default band even when no body item uses it.
                    rowTypes.Add(new RowType("Default", height * RowCountOfDetailInSalesData, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                }

                // 領収書機能
                if (this.BodyItems.Any(item => item.RowType == "Receipt"))
                {
                    // Receipt and each ReceiptSummary_n band exist only if some receipt item names
                    // them.
                    rowTypes.Add(new RowType("Receipt", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ReceiptSummary_1"))
                {
                    rowTypes.Add(new RowType("ReceiptSummary_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ReceiptSummary_2"))
                {
                    rowTypes.Add(new RowType("ReceiptSummary_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ReceiptSummary_3"))
                {
                    rowTypes.Add(new RowType("ReceiptSummary_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ReceiptSummary_4"))
                {
                    rowTypes.Add(new RowType("ReceiptSummary_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                // 合計
                rowTypes.Add(new RowType("DeliveryTotal_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                // Delivery total bands and their Line companions are always added, so the lines
                // from GetTotalItems, whose RowType carries a Line suffix, always have a band to
                // print in.
                rowTypes.Add(new RowType("DeliveryTotal_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_2Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("DeliveryTotal_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // Delivery-name and direct-name bands are conditional, the same way as the receipt
                // bands.
                if (this.BodyItems.Any(item => item.RowType == "DeliveryName_1"))
                {
                    rowTypes.Add(new RowType("DeliveryName_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "DeliveryName_2"))
                {
                    rowTypes.Add(new RowType("DeliveryName_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "DeliveryName_3"))
                {
                    rowTypes.Add(new RowType("DeliveryName_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "DeliveryName_4"))
                {
                    rowTypes.Add(new RowType("DeliveryName_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "DirectName"))
                {
                    rowTypes.Add(new RowType("DirectName", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                // 売上行
                rowTypes.Add(new RowType("SalesSummary", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                // SalesSummaryLine and SlipTaxLine hold the mid-height lines that GetSalesItems
                // adds on ProductName paper.
                rowTypes.Add(new RowType("SalesSummaryLine", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // 売上行消費税行
                rowTypes.Add(new RowType("SlipTax", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("SlipTaxLine", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // 合計部
                rowTypes.Add(new RowType("Total1_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                // Every total band for all four totals and blocks is always declared with its Line
                // companion. These names must match GetRowType case by case.
                rowTypes.Add(new RowType("Total1_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total_21", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total_21Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total1_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total1_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total1_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total1_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                rowTypes.Add(new RowType("Total2_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_2Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total2_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                rowTypes.Add(new RowType("Total3_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_2Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total3_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                rowTypes.Add(new RowType("Total4_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_2Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                rowTypes.Add(new RowType("Total4_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // 消費税内訳
                if (this.BodyItems.Any(item => item.RowType == "ZeiUchiwake_1"))
                {
                    // Tax-breakdown bands and their Line companions are declared only for blocks
                    // that have a ZeiUchiwake_n body item, which is also when GetTotalItems can
                    // add their blank Line items.
                    rowTypes.Add(new RowType("ZeiUchiwake_1", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    rowTypes.Add(new RowType("ZeiUchiwake_1Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ZeiUchiwake_2"))
                {
                    rowTypes.Add(new RowType("ZeiUchiwake_2", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    rowTypes.Add(new RowType("ZeiUchiwake_2Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ZeiUchiwake_3"))
                {
                    rowTypes.Add(new RowType("ZeiUchiwake_3", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    rowTypes.Add(new RowType("ZeiUchiwake_3Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                if (this.BodyItems.Any(item => item.RowType == "ZeiUchiwake_4"))
                {
                    rowTypes.Add(new RowType("ZeiUchiwake_4", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                    rowTypes.Add(new RowType("ZeiUchiwake_4Line", height, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                }

                // 鏡
                rowTypes.Add(new RowType("Kagami", 1, TORMETO.OutputTools.RowKind.Normal) { Default = false });

                // The list always ends with the Kagami band, fixed at height 1, after the optional
                // tax-breakdown bands.
                return rowTypes;
            }
        }
    }
}

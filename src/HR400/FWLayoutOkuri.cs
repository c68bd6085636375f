/*
 * Lays out HR400 output from layout rays, splitting them by ray_eda code into header items and
 * body items. Codes 0–60, and that span shifted by 400, 700 and 1000, become global header items.
 * Codes 100–118 and their shifted copies become body items whose Top moves up by HeaderHeight.
 * Each code-keyed lookup folds the code back into its base block by subtracting 1000, 700 or 400,
 * then chooses the name, row type, data type, alignment and layout flags. Both item lists are
 * built on first read and cached. Building the global list also gathers the numbered Article
 * copies that LoadItemLayout adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.HR400
{
    public class FWLayoutOkuri : FWLayoutBase
    {
        /// <summary>
        /// Cache behind BodyItems. It is filled with the detail items on first read and is never
        /// cleared in this class, so the list built on that first read is the one every later
        /// caller sees.
        /// </summary>
        private List<OutputItem> m_BodyItems;

        /// <summary>
        /// Cache behind GlobalItems. It is assigned before it is filled, so Article copies that
        /// LoadItemLayout adds through GlobalItems during the fill land in this same list rather
        /// than starting a second one.
        /// </summary>
        private List<OutputItem> m_Globals;

        /// <summary>
        /// Header data codes are 61 consecutive values from each of 0, 400, 700 and 1000, giving
        /// 0–60, 400–460, 700–760 and 1000–1060. The count of 61 has to stay in step with the cases
        /// 0 to 60 in GetPrintItemName, GetRowType and GetDataType. Those methods throw for any
        /// folded code they do not handle.
        /// </summary>
        private IEnumerable<int> DataItemRange
        {
            get
            {
                int count = 61;
                // The getter builds a new sequence on every access. Each Contains test in
                // GetHeaderItems therefore rebuilds it and scans up to 4 × 61 = 244 values for
                // each ray.
                return Enumerable.Range(0, count)
                                  .Union(Enumerable.Range(400, count))
                                  .Union(Enumerable.Range(700, count))
                                  .Union(Enumerable.Range(1000, count));
            }
        }

        /// <summary>
        /// Body detail codes are 19 values from each of 100, 500, 800 and 1100. Each block sits 100
        /// above a header block, so folding by 400, 700 or 1000 maps every detail code into
        /// 100–118. For example, 518 becomes 118 and 1100 becomes 100. The 19 must match the cases
        /// 100 to 118 in the lookup methods.
        /// </summary>
        private IEnumerable<int> DetailItemRange
        {
            get
            {
                int count = 19;
                return Enumerable.Range(100, count)
                                  .Union(Enumerable.Range(500, count))
                                  .Union(Enumerable.Range(800, count))
                                  .Union(Enumerable.Range(1100, count));
            }
        }

        /// <summary>
        /// Hands the layout rays, system info and colour flag to FWLayoutBase unchanged. Neither
        /// item list is built here; each waits until BodyItems or GlobalItems is first read.
        /// </summary>
        public FWLayoutOkuri(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        /// <summary>
        /// Reports the HR400 format to the base class.
        /// </summary>
        protected override FormatType ModuleType => FormatType.HR400;

        /// <summary>
        /// Loads one item through the base class and returns it. The exception is the item named
        /// Article, which is the name GetPrintItemName gives folded code 44. That item is expanded
        /// into ray_intg5 + 1 copies stacked one item height apart.
        /// </summary>
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            OutputItem item = base.LoadItemLayout(ray);

            // A null from the base class is passed on unchanged. LoadBodyItemLayout checks for it
            // before shifting.
            if (item == null)
            {
                return item;
            }

            if (item.Name == "Article")
            {
                // Example: ray_intg5 = 2 with Top "10" and Height "5" gives three copies. Article1
                // sits at 10, Article2 at 15 and Article3 at 20. If ray_intg5 is -1 or lower, the
                // loop runs zero times and no Article copy is produced.
                int nCount = ray.ray_intg5 + 1;
                for (int i = 0; i < nCount; i++)
                {
                    OutputItem outputItem = item.Clone() as OutputItem;
                    // Numbering starts at 1, so the first copy is Article1 and the last is Article
                    // followed by ray_intg5 + 1.
                    outputItem.Name += (i + 1).ToString();
                    // Top and Height are held as strings. They are parsed and written back with
                    // the current culture, so both must be valid float text there or float.Parse
                    // throws.
                    float currentTop = float.Parse(outputItem.Top);
                    float height = float.Parse(outputItem.Height);
                    outputItem.Top = (currentTop + height * i).ToString();
                    // Copies go straight into GlobalItems rather than into the caller's list. When
                    // this runs inside the GlobalItems fill, m_Globals already exists, so the
                    // copies are placed ahead of the header items that GetHeaderItems returns
                    // afterwards.
                    GlobalItems.Add(outputItem);
                }

                // Returning null keeps the unnumbered template itself out of the caller's list,
                // since only the numbered copies are meant to print.
                return null;
            }

            return item;
        }

        /// <summary>
        /// Collects every ItemSetting ray whose ray_eda, cast to int, lies in DataItemRange, and
        /// loads each through LoadItemLayout. The loop runs at once rather than lazily, so any
        /// Article copies are already in GlobalItems when this returns.
        /// </summary>
        private IEnumerable<OutputItem> GetHeaderItems()
        {
            var outputItems = new OutputItemList();
            foreach (BERAY ray in GetRaysFlid(FlidDataType.ItemSetting).Where(ray => DataItemRange.Contains((int)ray.ray_eda)))
            {
                outputItems.Add(LoadItemLayout(ray));
            }

            return outputItems;
        }

        /// <summary>
        /// Body items are the detail items only. They are loaded on the first read and then served
        /// from m_BodyItems.
        /// </summary>
        public override List<OutputItem> BodyItems
        {
            get
            {
                if (m_BodyItems == null)
                {
                    m_BodyItems = new List<OutputItem>();

                    // The shifted detail items from GetDetailItems are the whole body. Header
                    // codes never appear here because DetailItemRange and DataItemRange share no
                    // value.
                    m_BodyItems.AddRange(GetDetailItems());
                }

                return m_BodyItems;
            }
        }

        /// <summary>
        /// Keeps the ItemSetting rays whose ray_eda lies in DetailItemRange, in the order
        /// GetRaysFlid yields them. Each one is loaded through LoadBodyItemLayout, so every body
        /// item has its Top shifted.
        /// </summary>
        private IEnumerable<OutputItem> GetDetailItems()
        {
            var outputItems = new OutputItemList();

            GetRaysFlid(FlidDataType.ItemSetting)
            .Where(ray => DetailItemRange.Contains((int)ray.ray_eda))
            .ToList().ForEach(ray => 
            {
                outputItems.Add(LoadBodyItemLayout(ray));
            });

            return outputItems;
        }

        /// <summary>
        /// Loads a detail item like any other item, then moves its Top up by HeaderHeight. Example:
        /// Top "150" with HeaderHeight 100 becomes "50". The same current-culture float parsing as
        /// in LoadItemLayout applies.
        /// </summary>
        private OutputItem LoadBodyItemLayout(BERAY ray)
        {
            OutputItem item = LoadItemLayout(ray);

            // Nothing is shifted when no item was loaded, and the null goes back to
            // GetDetailItems.
            if (item == null)
            {
                return null;
            }

            float top = float.Parse(item.Top) - HeaderHeight;

            item.Top = top.ToString();

            return item;
        }

        /// <summary>
        /// The global list is built once on first read and reused after that.
        /// </summary>
        public override List<OutputItem> GlobalItems
        {
            get
            {
                if (m_Globals == null)
                {
                    // Assigning the cache before the AddRange calls is what lets LoadItemLayout
                    // reach this list through GlobalItems while header items are being loaded.
                    m_Globals = new List<OutputItem>();
                    // The list is ordered as follows: Article copies added during this call, then
                    // the header items, then the base class's fixed items, then its object items.
                    m_Globals.AddRange(GetHeaderItems());
                    m_Globals.AddRange(GetFixItems());
                    m_Globals.AddRange(GetObjectItems());
                }

                return m_Globals;
            }
        }

        /// <summary>
        /// Adds format strings for the telephone, fax, product code and lot number fields, chosen
        /// by printingCondition1. Any other item name, and any condition value without a case here,
        /// falls through to the base class.
        /// </summary>
        protected override string GetStringFormat(OutputItem item, int printingCondition1)
        {
            // CustomerTEL and DirectTEL come from codes 13 and 24. Only condition 1 adds the TEL:
            // prefix; other conditions use the base format.
            if ((item.Name == "CustomerTEL") || (item.Name == "DirectTEL"))
            {
                switch (printingCondition1)
                {
                    case 1:
                        return "TEL:{0}";
                }
            }
            else if ((item.Name == "CustomerFAX") || (item.Name == "DirectFAX"))
            {
                // CustomerFAX and DirectFAX come from codes 14 and 25. Only condition 1 adds the
                // FAX: prefix.
                switch (printingCondition1)
                {
                    case 1:
                        return "FAX:{0}";
                }
            }
            else if ((item.Name == "ProductCodeBody") || (item.Name == "LotNoBody"))
            {
                // ProductCodeBody (100) and LotNoBody (117) choose among no decoration,
                // parentheses, square brackets and angle brackets for conditions 0 to 3. Condition
                // 0 returns the empty format here instead of the base format. Values above 3 go to
                // the base class.
                switch (printingCondition1)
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
            return base.GetStringFormat(item, printingCondition1);
        }

        /// <summary>
        /// Maps a layout code to the item name used for output. GetItemIndex is given the raw code
        /// before folding, so names with an _index suffix can differ between blocks. The other
        /// names are identical in every block.
        /// </summary>
        protected override string GetPrintItemName(int eda)
        {
            int itemIndex = GetItemIndex(eda);

            // Folds the code into its base block. The largest offset must be tested first, because
            // testing 400 first would turn 700 into 300, which no case handles. Example: 1107
            // becomes 107 and 460 becomes 60. A code that folds outside 0–60 and 100–118, such as
            // 300 or 1200, reaches the throw at the end.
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
                return "InvoiceDate1";
            }
            else if (eda == 1)
            {
                return "InvoiceDate2";
            }
            else if (eda == 2)
            {
                return "InvoiceDate3";
            }
            else if (eda == 3)
            {
                return "CustomerZipCode";
            }
            else if (eda == 4)
            {
                // Codes 4, 5, 8, 9, 16, 17, 20 and 21 carry the index suffix. They are the
                // Address1 and Name1 fields of the customer and the direct party, each with its
                // Bottom partner at the next code.
                return $"CustomerAddress1_{itemIndex}";
            }
            else if (eda == 5)
            {
                return $"CustomerAddress1Bottom_{itemIndex}";
            }
            else if (eda == 6)
            {
                return "CustomerAddress2";
            }
            else if (eda == 7)
            {
                return "CustomerCode";
            }
            else if (eda == 8)
            {
                return $"CustomerName1_{itemIndex}";
            }
            else if (eda == 9)
            {
                return $"CustomerName1Bottom_{itemIndex}";
            }
            else if (eda == 10)
            {
                return "CustomerName2";
            }
            else if (eda == 11)
            {
                return "CustomerChargeName";
            }
            else if (eda == 12)
            {
                return "CustomerHonorificTitle";
            }
            else if (eda == 13)
            {
                return "CustomerTEL";
            }
            else if (eda == 14)
            {
                return "CustomerFAX";
            }
            else if (eda == 15)
            {
                return "DirectZipCode";
            }
            else if (eda == 16)
            {
                return $"DirectAddress1_{itemIndex}";
            }
            else if (eda == 17)
            {
                return $"DirectAddress1Bottom_{itemIndex}";
            }
            else if (eda == 18)
            {
                return "DirectAddress2";
            }
            else if (eda == 19)
            {
                return "DirectCode";
            }
            else if (eda == 20)
            {
                return $"DirectName1_{itemIndex}";
            }
            else if (eda == 21)
            {
                return $"DirectName1Bottom_{itemIndex}";
            }
            else if (eda == 22)
            {
                return "DirectName2";
            }
            else if (eda == 23)
            {
                return "DirectHonorificTitle";
            }
            else if (eda == 24)
            {
                return "DirectTEL";
            }
            else if (eda == 25)
            {
                return "DirectFAX";
            }
            else if (eda == 26)
            {
                return "SectionName";
            }
            else if (eda == 27)
            {
                return "ChargeName";
            }
            else if (eda == 28)
            {
                return "Summary";
            }
            else if (eda == 29)
            {
                return "ProductCode";
            }
            else if (eda == 30)
            {
                return "ProductName";
            }
            else if (eda == 31)
            {
                return "ModelNumber";
            }
            else if (eda == 32)
            {
                return "Color";
            }
            else if (eda == 33)
            {
                return "Size";
            }
            else if (eda == 34)
            {
                return "Count";
            }
            else if (eda == 35)
            {
                return "Boxes";
            }
            else if (eda == 36)
            {
                return "Amount";
            }
            else if (eda == 37)
            {
                return "Unit";
            }
            else if (eda == 38)
            {
                return "Remarks";
            }
            else if (eda == 39)
            {
                return "TotalAmount";
            }
            else if (eda == 40)
            {
                return "TotalSalesTaxIncluded";
            }
            else if (eda == 41)
            {
                return "TotalSales";
            }
            else if (eda == 42)
            {
                return "TotalOutsideTax";
            }
            else if (eda == 43)
            {
                return "UnitMouth";
            }
            else if (eda == 44)
            {
                // Code 44 yields Article, the name that LoadItemLayout expands into numbered
                // copies.
                return "Article";
            }
            else if (eda == 45)
            {
                return "ProductCode2";
            }
            else if (eda == 46)
            {
                return "ProductCode3";
            }
            else if (eda == 47)
            {
                return "TokuisakiKigyoCode1";
            }
            else if (eda == 48)
            {
                return "TokuisakiKigyoCode2";
            }
            else if (eda == 49)
            {
                return "ChokusosakiKigyoCode1";
            }
            else if (eda == 50)
            {
                return "ChokusosakiKigyoCode2";
            }
            else if (eda == 51)
            {
                return "TokuisakiHojinBango";
            }
            else if (eda == 52)
            {
                return "ChokusosakiHojinBango";
            }
            else if (eda == 53)
            {
                return "ProductName2";
            }
            else if (eda == 54)
            {
                return "TaniKubun";
            }
            else if (eda == 55)
            {
                return "TaniKubun1Amount";
            }
            else if (eda == 56)
            {
                return "TaniKubun1Unit";
            }
            else if (eda == 57)
            {
                return "TaniKubun1AmountTotal";
            }
            else if (eda == 58)
            {
                return "TaniComment";
            }
            else if (eda == 59)
            {
                return "LotNo";
            }
            else if (eda == 60)
            {
                return "LotYukoKigen";
            }
            else if (eda == 100)
            {
                // Codes 100 to 118 are the detail items selected by DetailItemRange. Of these,
                // only 107, 108, 114 and 115 get the index suffix.
                return $"ProductCodeBody";
            }
            else if (eda == 101)
            {
                return $"ProductNameBody";
            }
            else if (eda == 102)
            {
                return $"ModelNumberBody";
            }
            else if (eda == 103)
            {
                return $"ColorBody";
            }
            else if (eda == 104)
            {
                return $"SizeBody";
            }
            else if (eda == 105)
            {
                return $"CountBody";
            }
            else if (eda == 106)
            {
                return $"BoxesBody";
            }
            else if (eda == 107)
            {
                return $"AmountBody_{itemIndex}";
            }
            else if (eda == 108)
            {
                return $"UnitBody_{itemIndex}";
            }
            else if (eda == 109)
            {
                return $"RemarksBody";
            }
            else if (eda == 110)
            {
                return $"ProductCode2Body";
            }
            else if (eda == 111)
            {
                return $"ProductCode3Body";
            }
            else if (eda == 112)
            {
                return $"ProductName2Body";
            }
            else if (eda == 113)
            {
                return $"TaniKubunBody";
            }
            else if (eda == 114)
            {
                return $"TaniKubun1AmountBody_{itemIndex}";
            }
            else if (eda == 115)
            {
                return $"TaniKubun1UnitBody_{itemIndex}";
            }
            else if (eda == 116)
            {
                return $"TaniCommentBody";
            }
            else if (eda == 117)
            {
                return $"LotNoBody";
            }
            else if (eda == 118)
            {
                return $"LotYukoKigenBody";
            }
            // Any folded code not handled above throws ArgumentException, whose message says the
            // data item is not implemented.
            throw new ArgumentException("このデータ項目アイテムは実装されていません");
        }

        /// <summary>
        /// Header codes (folded 0–60) get no row type. Detail codes (folded 100–118) get Default,
        /// the single row type that RowTypes defines. Codes left unhandled after folding throw, as
        /// in GetPrintItemName.
        /// </summary>
        protected override string GetRowType(int eda)
        {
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
            else if (eda == 47)
            {
                return string.Empty;
            }
            else if (eda == 48)
            {
                return string.Empty;
            }
            else if (eda == 49)
            {
                return string.Empty;
            }
            else if (eda == 50)
            {
                return string.Empty;
            }
            else if (eda == 51)
            {
                return string.Empty;
            }
            else if (eda == 52)
            {
                return string.Empty;
            }
            else if (eda == 53)
            {
                return string.Empty;
            }
            else if (eda == 54)
            {
                return string.Empty;
            }
            else if (eda == 55)
            {
                return string.Empty;
            }
            else if (eda == 56)
            {
                return string.Empty;
            }
            else if (eda == 57)
            {
                return string.Empty;
            }
            else if (eda == 58)
            {
                return string.Empty;
            }
            else if (eda == 59)
            {
                return string.Empty;
            }
            else if (eda == 60)
            {
                return string.Empty;
            }
            else if (eda == 100)
            {
                // This string must match the name of the RowType built in RowTypes, or detail rows
                // would refer to a row type that does not exist.
                return $"Default";
            }
            else if (eda == 101)
            {
                return $"Default";
            }
            else if (eda == 102)
            {
                return $"Default";
            }
            else if (eda == 103)
            {
                return $"Default";
            }
            else if (eda == 104)
            {
                return $"Default";
            }
            else if (eda == 105)
            {
                return $"Default";
            }
            else if (eda == 106)
            {
                return $"Default";
            }
            else if (eda == 107)
            {
                return $"Default";
            }
            else if (eda == 108)
            {
                return $"Default";
            }
            else if (eda == 109)
            {
                return $"Default";
            }
            else if (eda == 110)
            {
                return $"Default";
            }
            else if (eda == 111)
            {
                return $"Default";
            }
            else if (eda == 112)
            {
                return $"Default";
            }
            else if (eda == 113)
            {
                return $"Default";
            }
            else if (eda == 114)
            {
                return $"Default";
            }
            else if (eda == 115)
            {
                return $"Default";
            }
            else if (eda == 116)
            {
                return $"Default";
            }
            else if (eda == 117)
            {
                return $"Default";
            }
            else if (eda == 118)
            {
                return $"Default";
            }
            throw new ArgumentException("このデータ項目アイテムは実装されていません");
        }

        /// <summary>
        /// Picks the data type for a folded code. DateTime covers 0–2, 60 and 118. Int covers
        /// 34–36, 39, 55, 57, 105–107 and 114. Money covers 40–42. Every other handled code is
        /// String, and unhandled codes throw.
        /// </summary>
        protected override DataType GetDataType(int eda)
        {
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
                return DataType.String;
            }
            else if (eda == 4)
            {
                return DataType.String;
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
                return DataType.String;
            }
            else if (eda == 23)
            {
                return DataType.String;
            }
            else if (eda == 24)
            {
                return DataType.String;
            }
            else if (eda == 25)
            {
                return DataType.String;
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
                // Count, Boxes and Amount (34–36) are integers, as is TotalAmount (39). The three
                // totals that follow (40–42) are Money instead.
                return DataType.Int;
            }
            else if (eda == 35)
            {
                return DataType.Int;
            }
            else if (eda == 36)
            {
                return DataType.Int;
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
                return DataType.Int;
            }
            else if (eda == 40)
            {
                return DataType.Money;
            }
            else if (eda == 41)
            {
                return DataType.Money;
            }
            else if (eda == 42)
            {
                return DataType.Money;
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
            else if (eda == 47)
            {
                return DataType.String;
            }
            else if (eda == 48)
            {
                return DataType.String;
            }
            else if (eda == 49)
            {
                return DataType.String;
            }
            else if (eda == 50)
            {
                return DataType.String;
            }
            else if (eda == 51)
            {
                return DataType.String;
            }
            else if (eda == 52)
            {
                return DataType.String;
            }
            else if (eda == 53)
            {
                return DataType.String;
            }
            else if (eda == 54)
            {
                return DataType.String;
            }
            else if (eda == 55)
            {
                return DataType.Int;
            }
            else if (eda == 56)
            {
                return DataType.String;
            }
            else if (eda == 57)
            {
                return DataType.Int;
            }
            else if (eda == 58)
            {
                return DataType.String;
            }
            else if (eda == 59)
            {
                return DataType.String;
            }
            else if (eda == 60)
            {
                // LotYukoKigen and its Body form (118) are the only DateTime codes besides the
                // three InvoiceDate codes.
                return DataType.DateTime;
            }
            else if (eda == 100)
            {
                return DataType.String;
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
                return DataType.Int;
            }
            else if (eda == 106)
            {
                return DataType.Int;
            }
            else if (eda == 107)
            {
                return DataType.Int;
            }
            else if (eda == 108)
            {
                return DataType.String;
            }
            else if (eda == 109)
            {
                return DataType.String;
            }
            else if (eda == 110)
            {
                return DataType.String;
            }
            else if (eda == 111)
            {
                return DataType.String;
            }
            else if (eda == 112)
            {
                return DataType.String;
            }
            else if (eda == 113)
            {
                return DataType.String;
            }
            else if (eda == 114)
            {
                return DataType.Int;
            }
            else if (eda == 115)
            {
                return DataType.String;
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
                return DataType.DateTime;
            }
            throw new ArgumentException("このデータ項目アイテムは実装されていません");
        }

        /// <summary>
        /// Right-aligns the Int and Money codes, plus 43 (UnitMouth), which is typed String.
        /// Everything else is left-aligned. Unlike the name, row type and data type lookups, this
        /// method never throws; an unknown code simply gets Left.
        /// </summary>
        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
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

            switch (eda)
            {
                case 34:
                case 35:
                case 36:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 55:
                case 57:
                case 105:
                case 106:
                case 107:
                case 114:
                    // The list mirrors the Int and Money cases in GetDataType, so a new numeric
                    // code needs adding in both places to print right-aligned.
                    return TormetoStringAlignment.Right;
                default:
                    return TormetoStringAlignment.Left;
            }
        }

        /// <summary>
        /// Returns true for codes 4, 8, 16 and 20, the Address1 and Name1 items whose Bottom
        /// partner sits at the next code. Every other code goes to the base class with the folded
        /// value, not the raw one.
        /// </summary>
        protected override bool IsTwoStepItemTop(int eda)
        {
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

            switch (eda)
            {
                case 4:
                case 8:
                case 16:
                case 20:
                    return true;
                default:
                    return base.IsTwoStepItemTop(eda);
            }
        }

        /// <summary>
        /// Marks the same four codes as IsTwoStepItemTop for automatic layout. Other codes defer to
        /// the base class with the folded value. FWLayoutOkuriTest overrides this to return false
        /// for every code.
        /// </summary>
        protected override bool IsAutoLayoutItem(int eda)
        {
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

            switch (eda)
            {
                case 4:
                case 8:
                case 16:
                case 20:
                    return true;
                default:
                    return base.IsAutoLayoutItem(eda);
            }
        }

        /// <summary>
        /// Builds a new list on each read. It holds one Normal row type named Default, sized from
        /// DefaultRowHeight and flagged as the default. GetRowType returns this name for every
        /// detail code.
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                var rowTypes = new List<TORMETO.OutputTools.RowType>(); ;
                float defaultRowHeight = DefaultRowHeight;

                rowTypes.Add(new RowType("Default", defaultRowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = true });

                return rowTypes;
            }
        }
    }

    /// <summary>
    /// Internal subclass that behaves like FWLayoutOkuri except that automatic layout is off for
    /// every code, including 4, 8, 16 and 20.
    /// </summary>
    internal class FWLayoutOkuriTest : FWLayoutOkuri
    {
        internal FWLayoutOkuriTest(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        protected override bool IsAutoLayoutItem(int eda)
        {
            return false;
        }
    }
}

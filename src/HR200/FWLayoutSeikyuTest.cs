/*
 * Builds the layout of an invoice (請求書) form on top of FWLayoutSeikyu by overriding how items are
 * placed, how eda codes map to row types and which row types exist. LoadItemLayout first takes the
 * base placement. It then moves items whose name starts with HonorificTitle to sit directly right
 * of a parent item found through DesignUtility.FindTargetEntity, and widens them by one character.
 * LoadBodyItemLayout turns an item's position into one relative to the body by subtracting
 * HeaderHeight, and gives the ReceiptKindCaption item its caption text. GetRowType returns either
 * an empty string or "Default", the name of the default entry declared by RowTypes.
 */
using System.Collections.Generic;

using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 請求書のテスト用レイアウトです。
    /// </summary>
    public class FWLayoutSeikyuTest : FWLayoutSeikyu
    {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="layout">帳票レイアウト情報です。</param>
        /// <param name="beSysInfo">会社システム情報です。</param>
        /// <param name="colorMode">カラーモードです。</param>
        public FWLayoutSeikyuTest(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        /// <summary>
        /// Returns the base placement unchanged for most items; only a HonorificTitle item with a
        /// nonzero ray_intg5 is re-anchored to its parent, and a null result at any step drops the
        /// item.
        /// </summary>
        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray)
        {
            // The base result supplies the Width and DisplayDigits used below, so it must come
            // first; a null from the base is passed straight through.
            item = base.LoadItemLayout(item, ray);
            if (item == null)
            {
                return null;
            }

            // Assigned only in the HonorificTitle branch, because every other path returns before
            // FindTargetEntity reads it.
            int[] targetEda;
            if (item.Name.StartsWith("HonorificTitle"))
            {
                // A zero ray_intg5 keeps the base placement even for a HonorificTitle item.
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                // Candidate values handed to FindTargetEntity together with ray.ray_eda when it
                // searches for the parent entity.
                targetEda = new[] { -1, -2, -3 };
            }
            else
            {
                return item;
            }

            // The search runs over this.Layout and this.ModuleType; if no parent is found the item
            // itself is discarded, not left at its base position.
            var parent = DesignUtility.FindTargetEntity(ray.ray_eda, targetEda, this.Layout, this.ModuleType);
            if (parent == null)
            {
                return null;
            }

            // The parent goes through the single-argument LoadItemLayout, so its Top, Left and
            // Width are resolved placements. A parent that cannot be placed also discards this
            // item.
            var parentItem = this.LoadItemLayout(parent);
            if (parentItem == null)
            {
                return null;
            }

            // The item takes the parent's Top, and its Left becomes the parent's right edge, e.g.
            // parent Left "10" and Width "30" give item Left "40"; float.Parse and ToString use
            // the current culture, so these strings must round-trip in it.
            item.Top = parentItem.Top;
            item.Left = (float.Parse(parentItem.Left) + float.Parse(parentItem.Width)).ToString();
            // The width of one character is the item's current Width split over its DisplayDigits,
            // e.g. Width "24" with DisplayDigits 8 gives 3.
            var letter = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);         // 利用欄をもとに字幅を計算する。

            // Adding one character's width and one display digit keeps the per-character width
            // unchanged: 24 and 8 become 27 and 9.
            item.Width = (float.Parse(item.Width) + letter).ToString();
            item.DisplayDigits += 1;

            return item;
        }

        /// <summary>
        /// No eda value is treated as an auto-layout item by this layout.
        /// </summary>
        protected override bool IsAutoLayoutItem(int eda)
        {
            return false;
        }

        /// <summary>
        /// Strips at most one offset, checking the largest first: 1000, then 700, then 400.
        /// Leftovers 0–35 and 100–109 map to an empty string; 200–208, 220–264 and 280–286 map to
        /// "Default"; every other value throws.
        /// </summary>
        protected override string GetRowType(int eda)
        {
            // Because 1000 is checked first, 1205 becomes 205 and maps to "Default", while 1400
            // becomes 400, matches nothing and throws.
            if (1000 <= eda)
            {
                // Only one offset is removed, so 1700 becomes 700 and throws rather than being
                // reduced again to 0.
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                // E.g. 705 becomes 5, which maps to an empty string.
                eda -= 700;
            }
            else if (400 <= eda)
            {
                // E.g. 450 becomes 50, which lies in neither mapped range and so reaches the
                // exception; a negative eda is never reduced and also throws.
                eda -= 400;
            }

            // Leftover values 0 through 35 and 100 through 109 all return an empty string.
            if (eda == 0)
            {
                return string.Empty;
            }

            if (eda == 1)
            {
                return string.Empty;
            }

            if (eda == 2)
            {
                return string.Empty;
            }

            if (eda == 3)
            {
                return string.Empty;
            }

            if (eda == 4)
            {
                return string.Empty;
            }

            if (eda == 5)
            {
                return string.Empty;
            }

            if (eda == 6)
            {
                return string.Empty;
            }

            if (eda == 7)
            {
                return string.Empty;
            }

            if (eda == 8)
            {
                return string.Empty;
            }

            if (eda == 9)
            {
                return string.Empty;
            }

            if (eda == 10)
            {
                return string.Empty;
            }

            if (eda == 11)
            {
                return string.Empty;
            }

            if (eda == 12)
            {
                return string.Empty;
            }

            if (eda == 13)
            {
                return string.Empty;
            }

            if (eda == 14)
            {
                return string.Empty;
            }

            if (eda == 15)
            {
                return string.Empty;
            }

            if (eda == 16)
            {
                return string.Empty;
            }

            if (eda == 17)
            {
                return string.Empty;
            }

            if (eda == 18)
            {
                return string.Empty;
            }

            if (eda == 19)
            {
                return string.Empty;
            }

            if (eda == 20)
            {
                return string.Empty;
            }

            if (eda == 21)
            {
                return string.Empty;
            }

            if (eda == 22)
            {
                return string.Empty;
            }

            if (eda == 23)
            {
                return string.Empty;
            }

            if (eda == 24)
            {
                return string.Empty;
            }

            if (eda == 25)
            {
                return string.Empty;
            }

            if (eda == 26)
            {
                return string.Empty;
            }

            if (eda == 27)
            {
                return string.Empty;
            }

            if (eda == 28)
            {
                return string.Empty;
            }

            if (eda == 29)
            {
                return string.Empty;
            }

            if (eda == 30)
            {
                return string.Empty;
            }

            if (eda == 31)
            {
                return string.Empty;
            }

            if (eda == 32)
            {
                return string.Empty;
            }

            if (eda == 33)
            {
                return string.Empty;
            }

            if (eda == 34)
            {
                return string.Empty;
            }

            if (eda == 35)
            {
                return string.Empty;
            }

            if (eda == 100)
            {
                return string.Empty;
            }

            if (eda == 101)
            {
                return string.Empty;
            }

            if (eda == 102)
            {
                return string.Empty;
            }

            if (eda == 103)
            {
                return string.Empty;
            }

            if (eda == 104)
            {
                return string.Empty;
            }

            if (eda == 105)
            {
                return string.Empty;
            }

            if (eda == 106)
            {
                return string.Empty;
            }

            if (eda == 107)
            {
                return string.Empty;
            }

            if (eda == 108)
            {
                return string.Empty;
            }

            if (eda == 109)
            {
                return string.Empty;
            }

            // Leftover values from here down, 200–208, 220–264 and 280–286, all return "Default",
            // the row type that RowTypes marks as default.
            if (eda == 200)
            {
                return "Default";
            }

            if (eda == 201)
            {
                return "Default";
            }

            if (eda == 202)
            {
                return "Default";
            }

            if (eda == 203)
            {
                return "Default";
            }

            if (eda == 204)
            {
                return "Default";
            }

            if (eda == 205)
            {
                return "Default";
            }

            if (eda == 206)
            {
                return "Default";
            }

            if (eda == 207)
            {
                return "Default";
            }

            if (eda == 208)
            {
                return "Default";
            }

            if (eda == 220)
            {
                return "Default";
            }

            if (eda == 221)
            {
                return "Default";
            }

            if (eda == 222)
            {
                return "Default";
            }

            if (eda == 223)
            {
                return "Default";
            }

            if (eda == 224)
            {
                return "Default";
            }

            if (eda == 225)
            {
                return "Default";
            }

            if (eda == 226)
            {
                return "Default";
            }

            if (eda == 227)
            {
                return "Default";
            }

            if (eda == 228)
            {
                return "Default";
            }

            if (eda == 229)
            {
                return "Default";
            }

            if (eda == 230)
            {
                return "Default";
            }

            if (eda == 231)
            {
                return "Default";
            }

            if (eda == 232)
            {
                return "Default";
            }

            if (eda == 233)
            {
                return "Default";
            }

            if (eda == 234)
            {
                return "Default";
            }

            if (eda == 235)
            {
                return "Default";
            }

            if (eda == 236)
            {
                return "Default";
            }

            if (eda == 237)
            {
                return "Default";
            }

            if (eda == 238)
            {
                return "Default";
            }

            if (eda == 239)
            {
                return "Default";
            }

            if (eda == 240)
            {
                return "Default";
            }

            if (eda == 241)
            {
                return "Default";
            }

            if (eda == 242)
            {
                return "Default";
            }

            if (eda == 243)
            {
                return "Default";
            }

            if (eda == 244)
            {
                return "Default";
            }

            if (eda == 245)
            {
                return "Default";
            }

            if (eda == 246)
            {
                return "Default";
            }

            if (eda == 247)
            {
                return "Default";
            }

            if (eda == 248)
            {
                return "Default";
            }

            if (eda == 249)
            {
                return "Default";
            }

            if (eda == 250)
            {
                return "Default";
            }

            if (eda == 251)
            {
                return "Default";
            }

            if (eda == 252)
            {
                return "Default";
            }

            if (eda == 253)
            {
                return "Default";
            }

            if (eda == 254)
            {
                return "Default";
            }

            if (eda == 255)
            {
                return "Default";
            }

            if (eda == 256)
            {
                return "Default";
            }

            if (eda == 257)
            {
                return "Default";
            }

            if (eda == 258)
            {
                return "Default";
            }

            if (eda == 259)
            {
                return "Default";
            }

            if (eda == 260)
            {
                return "Default";
            }

            if (eda == 261)
            {
                return "Default";
            }

            if (eda == 262)
            {
                return "Default";
            }

            if (eda == 263)
            {
                return "Default";
            }

            if (eda == 264)
            {
                return "Default";
            }

            if (eda == 280)
            {
                return "Default";
            }

            if (eda == 281)
            {
                return "Default";
            }

            if (eda == 282)
            {
                return "Default";
            }

            if (eda == 283)
            {
                return "Default";
            }

            if (eda == 284)
            {
                return "Default";
            }

            if (eda == 285)
            {
                return "Default";
            }

            if (eda == 286)
            {
                return "Default";
            }


            // Reached for any leftover value not listed above, including the gaps 36–99, 110–199,
            // 209–219 and 265–279; the exception stops placement instead of assigning a row type.
            throw new System.ArgumentException("このアイテムは実装されていません");
        }

        /// <summary>
        /// A new list is built on each get, so callers never share or change a stored collection.
        /// </summary>
        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                var list = new List<RowType>();

                // Both row types share DefaultRowHeight, so choosing one over the other does not
                // change row height.
                float rowHeight = DefaultRowHeight;

                // "Default" is flagged as the default row type and is the only non-empty name that
                // GetRowType returns.
                list.Add(new RowType("Default", rowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = true });
                // "DefaultLine" is declared with the same height and kind but is not the default,
                // and GetRowType never returns this name.
                list.Add(new RowType("DefaultLine", rowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = false });
                return list;
            }
        }

        /// <summary>
        /// ヘッダー以外のアイテムの配置情報を取得します。
        /// </summary>
        /// <param name="ray">レイアウトの設定値です。</param>
        /// <returns>配置情報です。取得できない場合は null を返します。</returns>
        protected override OutputItem LoadBodyItemLayout(BERAY ray)
        {
            // Runs the item through the single-argument LoadItemLayout, so any HonorificTitle
            // re-anchoring is already in Top before the header shift below.
            OutputItem outputItem = this.LoadItemLayout(ray);
            if (outputItem == null)
            {
                return null;
            }

            // Makes the position relative to the body, e.g. Top "120" with HeaderHeight 40 becomes
            // "80"; an item above the header line ends up with a negative Top.
            var top = float.Parse(outputItem.Top) - this.HeaderHeight;
            outputItem.Top = top.ToString();
            
            // Only the item named exactly ReceiptKindCaption gets a ConditionText, taken from
            // GetReceiptCaption at the index GetItemIndex derives from ray.ray_eda.
            if (outputItem.Name == "ReceiptKindCaption")
            {
                outputItem.ConditionText = GetReceiptCaption(GetItemIndex(ray.ray_eda));
            }

            return outputItem;
        }
    }
}

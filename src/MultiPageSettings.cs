/*
 * Captures a page layout's page count, distance unit and the offsets for pages 2 to 4, plus each
 * item's name and per-page print flags, into one settings object. One constructor fills it from
 * existing page settings and format items; the other gives single-page defaults with no items.
 * Each item entry's flag at index i stands for page i+1.
 */
using System.Collections.Generic;
using TORMETO.ClientTemplates;
using TORMETO.Controls;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 複数ページを含めた設定項目
    /// </summary>
    public class MultiPageSettings
    {
        /// <summary>複数ページ数</summary>
        public int PageCount { get; set; }

        /// <summary>座標単位</summary>
        public Unit PageUnit { get; set; }

        /// <summary>複数ページを使用する場合の2ページ目の上端からの位置(mm)</summary>
        public int Distance2 { get; set; }

        /// <summary>複数ページを使用する場合の3ページ目の上端からの位置(mm)</summary>
        public int Distance3 { get; set; }

        /// <summary>複数ページを使用する場合の4ページ目の上端からの位置(mm)</summary>
        public int Distance4 { get; set; }

        /// <summary>複数ページを含めたアイテム設定</summary>
        public List<MultiPageItemSettings> ItemSettings = new List<MultiPageItemSettings>();

        /// <summary>
        /// 設定変更_複数ページ設定に展開
        /// </summary>
        public MultiPageSettings(PageSettingsBase pageSettings, List<FormatItemTextBase> items)
        {
            this.PageCount = pageSettings.PageCount;
            // The unit is copied with the distances so the three offsets keep the unit they were
            // measured in.
            this.PageUnit = pageSettings.DistanceUnit;
            this.Distance2 = pageSettings.DistanceFromTop_2;
            this.Distance3 = pageSettings.DistanceFromTop_3;
            this.Distance4 = pageSettings.DistanceFromTop_4;
            // Adds one entry per item in list order, so an empty item list leaves ItemSettings
            // empty.
            items.ForEach(item => 
            {
                MultiPageItemSettings itemSettings = new MultiPageItemSettings();
                itemSettings.ItemName = ItemTools.GetItemName(item);
                itemSettings.PrintPage = item.PrintPage;
                this.ItemSettings.Add(itemSettings);
            });
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MultiPageSettings()
        {
            // Defaults give one page in millimetres with zero offsets, and ItemSettings starts
            // empty from its field initializer.
            this.PageCount = 1;
            this.PageUnit = Unit.Milli;
            this.Distance2 = 0;
            this.Distance3 = 0;
            this.Distance4 = 0;
        }

        /// <summary>
        /// 複数ページを含めたアイテム設定
        /// </summary>
        public class MultiPageItemSettings
        {
            /// <summary>アイテム名</summary>
            public string ItemName { get; set; }
            /// <summary>印刷する/しないフラグ。ページ番号はフラグのIndex+1</summary>
            public List<bool> PrintPage { get; set; }
        }
    }
}

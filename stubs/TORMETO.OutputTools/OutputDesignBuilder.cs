// Stand-in for the maker's TORMETO.OutputTools assembly: the design layout and its builder.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// ページ設定です。長さはすべて 1/300 インチです。
    /// </summary>
    public class OutputPageSetting
    {
        /// <summary>自動サイズ</summary>
        public bool AutoSize { get; set; }
        /// <summary>自動サイズの方法</summary>
        public AutoSizeStyle AutoSizeStyle { get; set; }
        /// <summary>行間</summary>
        public float LineInterval { get; set; }
        /// <summary>内側の余白</summary>
        public MarginF Padding { get; set; } = new MarginF(0, 0, 0, 0);
        /// <summary>余白</summary>
        public MarginF Margin { get; set; } = new MarginF(0, 0, 0, 0);
        /// <summary>明細部の高さ</summary>
        public float DetailsHeight { get; set; }
        /// <summary>ヘッダ部の高さ（明細部の上端）</summary>
        public float HeaderHeight { get; set; }
        /// <summary>フッタ部の高さ</summary>
        public float FooterHeight { get; set; }
        /// <summary>セクション（複写の部）数</summary>
        public int SectionCount { get; set; }
        /// <summary>セクション2の上端</summary>
        public int Section2Top { get; set; }
        /// <summary>セクション3の上端</summary>
        public int Section3Top { get; set; }
        /// <summary>セクション4の上端</summary>
        public int Section4Top { get; set; }
        /// <summary>用紙サイズ（1/100 インチ）</summary>
        public PaperSize PaperSize { get; set; }
        /// <summary>1ページの明細行数（0 は明細部の高さで決める）</summary>
        public int FixRowCount { get; set; }

        /// <summary>セクションの上端（セクション1は0）</summary>
        internal float GetSectionTop(int section)
        {
            switch (section)
            {
                case 2: return this.Section2Top;
                case 3: return this.Section3Top;
                case 4: return this.Section4Top;
                default: return 0f;
            }
        }

        internal OutputPageSetting Clone()
        {
            var page = (OutputPageSetting)this.MemberwiseClone();
            return page;
        }
    }

    /// <summary>
    /// 出力エンジンに渡す、出来上がった帳票レイアウトです。
    /// </summary>
    public class OutputDesignLayout
    {
        internal OutputDesignLayout()
        {
        }

        /// <summary>レイアウト名</summary>
        public string Name { get; set; }
        /// <summary>ページ設定</summary>
        public OutputPageSetting Page { get; internal set; }
        /// <summary>明細行タイプ</summary>
        public RowTypeCollection RowTypes { get; internal set; }
        internal List<OutputItem> HeaderItems { get; set; }
        internal List<OutputItem> BodyItems { get; set; }
        internal List<OutputItem> GlobalItems { get; set; }
        internal List<ColorType> ColorTypes { get; set; }
        internal List<PenType> PenTypes { get; set; }
        internal List<ColumnType> ColumnTypes { get; set; }
    }

    /// <summary>
    /// 帳票レイアウトを組み立てます。
    /// </summary>
    public class OutputDesignBuilder
    {
        /// <summary>ページ設定</summary>
        public OutputPageSetting Page { get; } = new OutputPageSetting();
        /// <summary>ページごとに1回出力する図形（枠、罫線）</summary>
        public List<OutputItem> HeaderItems { get; } = new List<OutputItem>();
        /// <summary>明細項目</summary>
        public List<OutputItem> BodyItems { get; } = new List<OutputItem>();
        /// <summary>ヘッダ・フッタ項目（グローバルエンティティの値）</summary>
        public List<OutputItem> GlobalItems { get; } = new List<OutputItem>();
        /// <summary>カラータイプ</summary>
        public List<ColorType> ColorTypes { get; } = new List<ColorType>();
        /// <summary>ペンタイプ</summary>
        public List<PenType> PenTypes { get; } = new List<PenType>();
        /// <summary>明細行タイプ</summary>
        public List<RowType> RowTypes { get; } = new List<RowType>();
        /// <summary>列タイプ</summary>
        public List<ColumnType> ColumnTypes { get; } = new List<ColumnType>();

        /// <summary>
        /// 組み立てた内容から帳票レイアウトを作成します。
        /// </summary>
        public OutputDesignLayout ToDesignLayout()
        {
            if (this.Page.SectionCount > 4)
            {
                throw new InvalidOperationException("セクション数は4以下です。");
            }
            var rowTypes = new RowTypeCollection();
            rowTypes.AddRange(this.RowTypes);
            return new OutputDesignLayout
            {
                Page = (OutputPageSetting)this.Page.Clone(),
                RowTypes = rowTypes,
                HeaderItems = this.CloneItems(this.HeaderItems),
                BodyItems = this.CloneItems(this.BodyItems),
                GlobalItems = this.CloneItems(this.GlobalItems),
                ColorTypes = new List<ColorType>(this.ColorTypes),
                PenTypes = new List<PenType>(this.PenTypes),
                ColumnTypes = new List<ColumnType>(this.ColumnTypes),
            };
        }

        private List<OutputItem> CloneItems(List<OutputItem> items)
        {
            return items.ConvertAll(item => (OutputItem)item.Clone());
        }
    }
}

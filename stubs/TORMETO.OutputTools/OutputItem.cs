// Stand-in for the maker's TORMETO.OutputTools assembly: one item of a design layout.
using System;
using System.Drawing;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 帳票レイアウトの1項目です。位置と大きさは 1/300 インチ単位の文字列で持ちます。
    /// </summary>
    public class OutputItem : ICloneable
    {
        /// <summary>項目名（値を取り出すプロパティ名）</summary>
        public string Name { get; set; }
        /// <summary>項目の種類</summary>
        public OutputItemType Type { get; set; }
        /// <summary>データ型</summary>
        public DataType DataType { get; set; }
        /// <summary>明細行タイプ名（グローバル項目は空）</summary>
        public string RowType { get; set; }
        /// <summary>列タイプ名</summary>
        public string ColumnType { get; set; }

        /// <summary>左位置</summary>
        public string Left { get; set; }
        /// <summary>上位置</summary>
        public string Top { get; set; }
        /// <summary>幅</summary>
        public string Width { get; set; }
        /// <summary>高さ</summary>
        public string Height { get; set; }

        /// <summary>フォント名</summary>
        public string FontName { get; set; }
        /// <summary>フォントサイズ（ポイント）</summary>
        public float FontSize { get; set; }
        /// <summary>フォントスタイル</summary>
        public FontStyle FontStyle { get; set; }

        /// <summary>書式</summary>
        public string Format { get; set; }
        /// <summary>表示桁数（半角文字数）</summary>
        public int DisplayDigits { get; set; }
        /// <summary>文字間隔</summary>
        public float LetterSpacing { get; set; }
        /// <summary>複数行</summary>
        public bool Multiline { get; set; }
        /// <summary>横位置</summary>
        public TormetoStringAlignment Alignment { get; set; }
        /// <summary>縦位置</summary>
        public TormetoStringAlignment LineAlignment { get; set; }
        /// <summary>桁あふれ時の動作</summary>
        public LengthOverAction LengthOverAction { get; set; }
        /// <summary>固定文字</summary>
        public string FixText { get; set; }

        /// <summary>レイアウト上の条件値（枝番）</summary>
        public int Condition { get; set; }
        /// <summary>条件文字列</summary>
        public string ConditionText { get; set; }

        /// <summary>セクション1に印字する</summary>
        public bool Section1 { get; set; }
        /// <summary>セクション2に印字する</summary>
        public bool Section2 { get; set; }
        /// <summary>セクション3に印字する</summary>
        public bool Section3 { get; set; }
        /// <summary>セクション4に印字する</summary>
        public bool Section4 { get; set; }

        /// <summary>上罫線</summary>
        public LineStyle BorderTop { get; set; }
        /// <summary>下罫線</summary>
        public LineStyle BorderBottom { get; set; }
        /// <summary>左罫線</summary>
        public LineStyle BorderLeft { get; set; }
        /// <summary>右罫線</summary>
        public LineStyle BorderRight { get; set; }
        /// <summary>ペンタイプ名</summary>
        public string PenType { get; set; }
        /// <summary>カラータイプ名</summary>
        public string ColorType { get; set; }
        /// <summary>角丸め</summary>
        public RoundRectFlags RoundFlags { get; set; }
        /// <summary>イメージ名</summary>
        public string ImageName { get; set; }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 項目のフォントを作成します（フォント名が無いときは等幅）。
        /// </summary>
        internal Font CreateFont()
        {
            string name = string.IsNullOrEmpty(this.FontName) ? FontFamily.GenericMonospace.Name : this.FontName;
            float size = this.FontSize > 0 ? this.FontSize : 10f;
            return new Font(name, size, this.FontStyle, GraphicsUnit.Point);
        }

        /// <summary>位置と大きさ（1/300 インチ、ページ上の配置前）</summary>
        internal RectangleF Bounds
        {
            get
            {
                return new RectangleF(ToFloat(this.Left), ToFloat(this.Top), ToFloat(this.Width), ToFloat(this.Height));
            }
        }

        /// <summary>指定セクションに印字するか</summary>
        internal bool IsInSection(int section)
        {
            switch (section)
            {
                case 1: return this.Section1;
                case 2: return this.Section2;
                case 3: return this.Section3;
                case 4: return this.Section4;
                default: return false;
            }
        }

        private static float ToFloat(string text)
        {
            float value;
            return float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0f;
        }
    }
}

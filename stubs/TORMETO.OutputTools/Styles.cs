// Stand-in for the maker's TORMETO.OutputTools assembly: named colour, pen and image styles and the margin type.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 名前付きの色の組（文字色、背景色、網掛け）です。
    /// </summary>
    public class ColorType
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorType(string typeName, Color foreColor, Color backColor)
        {
            this.TypeName = typeName;
            this.ForeColor = foreColor;
            this.BackColor = backColor;
        }

        /// <summary>タイプ名</summary>
        public string TypeName { get; private set; }
        /// <summary>前景色</summary>
        public Color ForeColor { get; private set; }
        /// <summary>背景色</summary>
        public Color BackColor { get; private set; }
        /// <summary>網掛けする</summary>
        public bool UseHatchBrush { get; set; }
        /// <summary>網掛けの模様</summary>
        public HatchStyle HatchStyle { get; set; }
        /// <summary>網掛けの色</summary>
        public Color HatchColor { get; set; }
    }

    /// <summary>
    /// 名前付きのペン（色、線種、太さ）です。
    /// </summary>
    public class PenType
    {
        /// <summary>
        /// 黒の実線、太さ1のペン
        /// </summary>
        public PenType(string name) : this(name, Color.Black)
        {
        }

        /// <summary>
        /// 指定色の実線、太さ1のペン
        /// </summary>
        public PenType(string name, Color color)
        {
            this.TypeName = name;
            this.Color = color;
            this.DashStyle = DashStyle.Solid;
            this.Width = 1f;
        }

        /// <summary>タイプ名</summary>
        public string TypeName { get; private set; }
        /// <summary>色</summary>
        public Color Color { get; set; }
        /// <summary>線種</summary>
        public DashStyle DashStyle { get; set; }
        /// <summary>太さ（1/300 インチ）</summary>
        public float Width { get; set; }

        internal Pen CreatePen()
        {
            return new Pen(this.Color.IsEmpty ? Color.Black : this.Color, this.Width) { DashStyle = this.DashStyle };
        }
    }

    /// <summary>
    /// 名前付きのイメージです。イメージ項目は ImageName でこれを参照します。
    /// </summary>
    public class ImageType
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageType(string name)
        {
            this.Name = name;
        }

        /// <summary>名前</summary>
        public string Name { get; private set; }
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
        /// <summary>値（イメージの識別子）</summary>
        public object ImageValue { get; set; }
        /// <summary>イメージ</summary>
        public Image Image { get; set; }
    }

    /// <summary>
    /// 上下左右の余白（1/300 インチ）です。
    /// </summary>
    public class MarginF
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MarginF(float left, float top, float right, float bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        /// <summary>左</summary>
        public float Left { get; set; }
        /// <summary>上</summary>
        public float Top { get; set; }
        /// <summary>右</summary>
        public float Right { get; set; }
        /// <summary>下</summary>
        public float Bottom { get; set; }
    }
}

// Stand-in for the maker's TORMETO.OutputTools assembly: drawing onto the current page (DrawContext, the renderer, the string format).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TORMETO.OutputTools.Utility;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 表示桁数で文字の送りを決める文字列書式です。
    /// </summary>
    public class TormetoStringFormat
    {
        /// <summary>表示桁数（半角文字数）。0 なら枠に普通に描きます。</summary>
        public int DisplayDigits { get; set; }
        /// <summary>横位置</summary>
        internal TormetoStringAlignment Alignment { get; set; }
        /// <summary>縦位置</summary>
        internal TormetoStringAlignment LineAlignment { get; set; }
    }

    /// <summary>
    /// 1ページ分の描画内容です。描画は記録され、印刷・プレビューのたびに再生されます。
    /// </summary>
    internal class OutputPage
    {
        internal readonly List<Action<Graphics>> Operations = new List<Action<Graphics>>();
        /// <summary>描いた文字列と位置（描いた順）</summary>
        internal readonly List<KeyValuePair<RectangleF, string>> Texts = new List<KeyValuePair<RectangleF, string>>();

        internal void Play(Graphics graphics)
        {
            foreach (Action<Graphics> operation in this.Operations)
            {
                operation(graphics);
            }
        }
    }

    /// <summary>
    /// 現在のページに描画します。座標は用紙左上からの 1/300 インチです。
    /// </summary>
    public class OutputRenderer
    {
        internal OutputPage Page { get; set; }

        /// <summary>
        /// 文字列を描きます。
        /// </summary>
        public void DrawString(string text, Font font, Color color, RectangleF rect, TormetoStringFormat format)
        {
            if (string.IsNullOrEmpty(text) || this.Page == null)
            {
                return;
            }
            Font ownFont = (Font)font.Clone();
            Color ownColor = color.IsEmpty ? Color.Black : color;
            int digits = format == null ? 0 : format.DisplayDigits;
            TormetoStringAlignment alignment = format == null ? default(TormetoStringAlignment) : format.Alignment;
            TormetoStringAlignment lineAlignment = format == null ? default(TormetoStringAlignment) : format.LineAlignment;
            this.Page.Texts.Add(new KeyValuePair<RectangleF, string>(rect, text));
            this.Page.Operations.Add(g => TextPainter.Draw(g, text, ownFont, ownColor, rect, digits, alignment, lineAlignment));
        }

        /// <summary>
        /// 四角形を塗りつぶします。
        /// </summary>
        public void FillRectangle(Color color, RectangleF rect)
        {
            if (this.Page == null || color.IsEmpty || color.A == 0)
            {
                return;
            }
            this.Page.Operations.Add(g =>
            {
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            });
        }

        /// <summary>
        /// 四角形を網掛けで塗りつぶします。
        /// </summary>
        public void FillRectangle(HatchStyle style, Color foreColor, Color backColor, RectangleF rect)
        {
            if (this.Page == null)
            {
                return;
            }
            Color fore = foreColor.IsEmpty ? Color.Black : foreColor;
            Color back = backColor.IsEmpty ? Color.Transparent : backColor;
            this.Page.Operations.Add(g =>
            {
                using (var brush = new HatchBrush(style, fore, back))
                {
                    g.FillRectangle(brush, rect);
                }
            });
        }

        /// <summary>
        /// 四角形の枠を描きます。
        /// </summary>
        public void DrawRectangle(Pen pen, RectangleF rect)
        {
            if (this.Page == null)
            {
                return;
            }
            Pen ownPen = (Pen)pen.Clone();
            this.Page.Operations.Add(g => g.DrawRectangle(ownPen, rect.X, rect.Y, rect.Width, rect.Height));
        }

        /// <summary>線を描きます。</summary>
        internal void DrawLine(Pen pen, PointF from, PointF to)
        {
            if (this.Page == null)
            {
                return;
            }
            Pen ownPen = (Pen)pen.Clone();
            this.Page.Operations.Add(g => g.DrawLine(ownPen, from, to));
        }

        /// <summary>イメージを描きます。</summary>
        internal void DrawImage(Image image, RectangleF rect, ImageSizeMode sizeMode)
        {
            if (this.Page == null || image == null)
            {
                return;
            }
            RectangleF target = rect;
            if (sizeMode == ImageSizeMode.AutoSize && image.Width > 0 && image.Height > 0)
            {
                // Keeps the aspect ratio and fits the image into the item's frame, from its top-left corner.
                float scale = Math.Min(rect.Width / image.Width, rect.Height / image.Height);
                target = new RectangleF(rect.X, rect.Y, image.Width * scale, image.Height * scale);
            }
            this.Page.Operations.Add(g => g.DrawImage(image, target));
        }
    }

    /// <summary>
    /// ドキュメントが現在のページに描画するためのコンテキストです。
    /// SetCurrentItem で選んだレイアウト項目のフォントと色を使います。
    /// </summary>
    public class DrawContext
    {
        private readonly OutputDesignLayout m_Layout;

        internal DrawContext(OutputDesignLayout layout)
        {
            this.m_Layout = layout;
            this.Renderer = new OutputRenderer();
            this.DrawFormat = new TormetoStringFormat();
            this.Font = SystemFonts.DefaultFont;
            this.ForeColor = Color.Black;
            this.BackColor = Color.Empty;
        }

        /// <summary>描画先</summary>
        public OutputRenderer Renderer { get; private set; }
        /// <summary>現在の項目のフォント</summary>
        public Font Font { get; private set; }
        /// <summary>現在の項目の文字色</summary>
        public Color ForeColor { get; private set; }
        /// <summary>現在の項目の背景色</summary>
        public Color BackColor { get; private set; }
        /// <summary>現在の項目を網掛けするか</summary>
        public bool UseHatchBrush { get; private set; }
        /// <summary>現在の項目の網掛け模様</summary>
        public HatchStyle HatchStyle { get; private set; }
        /// <summary>現在の項目の網掛け色</summary>
        public Color HatchColor { get; private set; }
        /// <summary>現在の項目の文字列書式（共有のインスタンス）</summary>
        public TormetoStringFormat DrawFormat { get; private set; }

        /// <summary>
        /// レイアウト項目を選び、そのフォント・色・書式を現在の設定にします。
        /// </summary>
        /// <param name="outputClass">項目の区分</param>
        /// <param name="rowType">行タイプ名（明細項目）</param>
        /// <param name="columnType">列タイプ名</param>
        /// <param name="itemName">項目名</param>
        public void SetCurrentItem(OutputClass outputClass, string rowType, string columnType, string itemName)
        {
            OutputItem item = this.FindItem(outputClass, rowType, columnType, itemName);
            if (item == null)
            {
                throw new ArgumentException(string.Format("レイアウト項目 {0} がありません。", itemName), "itemName");
            }
            this.SetCurrentItem(item);
        }

        /// <summary>
        /// レイアウト項目のフォント・色・書式を現在の設定にします。
        /// </summary>
        internal void SetCurrentItem(OutputItem item)
        {
            this.Font = item.CreateFont();
            ColorType colorType = this.FindColorType(item.ColorType);
            this.ForeColor = colorType == null || colorType.ForeColor.IsEmpty ? Color.Black : colorType.ForeColor;
            this.BackColor = colorType == null ? Color.Empty : colorType.BackColor;
            this.UseHatchBrush = colorType != null && colorType.UseHatchBrush;
            this.HatchStyle = colorType == null ? default(HatchStyle) : colorType.HatchStyle;
            this.HatchColor = colorType == null || colorType.HatchColor.IsEmpty ? this.ForeColor : colorType.HatchColor;
            this.DrawFormat.DisplayDigits = item.DisplayDigits;
            this.DrawFormat.Alignment = item.Alignment;
            this.DrawFormat.LineAlignment = item.LineAlignment;
        }

        internal ColorType FindColorType(string typeName)
        {
            return string.IsNullOrEmpty(typeName) ? null : this.m_Layout.ColorTypes.Find(c => c.TypeName == typeName);
        }

        internal PenType FindPenType(string typeName)
        {
            return string.IsNullOrEmpty(typeName) ? null : this.m_Layout.PenTypes.Find(p => p.TypeName == typeName);
        }

        private OutputItem FindItem(OutputClass outputClass, string rowType, string columnType, string itemName)
        {
            Predicate<OutputItem> sameName = item => item != null && item.Name == itemName
                && (string.IsNullOrEmpty(columnType) || item.ColumnType == columnType);
            if (outputClass == OutputClass.Detail)
            {
                return this.m_Layout.BodyItems.Find(item => sameName(item) && (string.IsNullOrEmpty(rowType) || item.RowType == rowType))
                    ?? this.m_Layout.BodyItems.Find(sameName);
            }
            return this.m_Layout.GlobalItems.Find(sameName) ?? this.m_Layout.HeaderItems.Find(sameName);
        }
    }
}

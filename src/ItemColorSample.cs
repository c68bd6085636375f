/*
 * Custom-painted control that previews how an item will print, chosen by Type: a diagonal line, a
 * box, a text item, or text above a line. OnPaint works out an inset drawing area and branches on
 * Type. FillArea lays an optional solid fill and then an optional hatch in SlashColor, using
 * GetHatchStyle to turn the shared style numbers 1–6 into GDI+ hatches. The properties are plain
 * auto-properties, so changing one does not repaint the control by itself; the owner has to
 * invalidate it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 色設定ダイアログの見本です。ダイアログの種類に合わせて、線・四角・文字項目を設定中の色で描きます。
    /// </summary>
    public class ItemColorSample : Control
    {
        /// <summary>見本の文字</summary>
        private const string SampleText = "見本 Sample 123";

        /// <summary>
        /// 見本を初期化します。
        /// </summary>
        public ItemColorSample()
        {
            // Double buffering with user painting avoids flicker, and ResizeRedraw repaints
            // everything on resize because the drawing area depends on the client size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
        }

        /// <summary>ダイアログの種類（描く見本）</summary>
        [DefaultValue(ConditionDialogColor.DialogType.Slash)]
        public ConditionDialogColor.DialogType Type { get; set; }

        /// <summary>四角の網掛け</summary>
        [DefaultValue(HatchStyleBox.None)]
        public HatchStyleBox BoxStyle { get; set; }

        /// <summary>文字項目の網掛け（枠の有無を含みます）</summary>
        [DefaultValue(HatchStyleRayoutItem.None)]
        public HatchStyleRayoutItem HatchStyleText { get; set; }

        /// <summary>塗りつぶすかどうか</summary>
        [DefaultValue(false)]
        public bool Fill { get; set; }

        /// <summary>塗りつぶしの色</summary>
        public Color FillColor { get; set; } = Color.Black;

        /// <summary>線の色（文字項目では網掛けと枠の色）</summary>
        public Color SlashColor { get; set; } = Color.Black;

        /// <summary>文字の色</summary>
        public Color TextColor { get; set; } = Color.Black;

        /// <summary>
        /// 見本を描きます。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // The area is inset 4 px at the top and left and ends 5 px short of the right and
            // bottom edges. For a 100×60 client with no padding this gives (4,4,91,51), whose
            // right edge is at 95, so 2 px borders stay inside the control.
            Rectangle area = new Rectangle(
                this.Padding.Left + 4, this.Padding.Top + 4,
                this.ClientSize.Width - this.Padding.Horizontal - 9, this.ClientSize.Height - this.Padding.Vertical - 9);
            // If the control is too small to hold a positive area, nothing is drawn.
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }

            switch (this.Type)
            {
                case ConditionDialogColor.DialogType.Slash:
                    using (Pen pen = new Pen(this.SlashColor, 2))
                    {
                        g.DrawLine(pen, area.Left, area.Bottom, area.Right, area.Top);
                    }
                    break;

                case ConditionDialogColor.DialogType.Box:
                    // The fill and hatch are drawn first so the 2 px border lies on top of them.
                    FillArea(g, area, GetHatchStyle((int)this.BoxStyle));
                    using (Pen pen = new Pen(this.SlashColor, 2))
                    {
                        g.DrawRectangle(pen, area);
                    }
                    break;

                case ConditionDialogColor.DialogType.TextItem:
                    // 7 以上は枠ありの網掛け（7 は枠のみ）で、7 を引くと枠なしの同じ網掛けになります。
                    int style = (int)this.HatchStyleText;
                    bool framed = (style >= (int)HatchStyleRayoutItem.Framed);
                    // Example: Framed + 3 is framed, and the 3 left after subtracting Framed maps
                    // to ForwardDiagonal.
                    FillArea(g, area, GetHatchStyle(framed ? style - (int)HatchStyleRayoutItem.Framed : style));
                    if (framed)
                    {
                        // The border around a text item uses a 1 px pen, unlike the 2 px border of
                        // Box.
                        using (Pen pen = new Pen(this.SlashColor))
                        {
                            g.DrawRectangle(pen, area);
                        }
                    }
                    // The text is drawn last so it sits above the fill and hatch.
                    DrawSampleText(g, area);
                    break;

                case ConditionDialogColor.DialogType.DefaultColor:
                    // The text takes the top half and the line sits at three quarters of the
                    // height. For an area (4,4,91,51), the text area is 25 px high and y = 4 +
                    // 153/4 = 42.
                    Rectangle textArea = new Rectangle(area.Left, area.Top, area.Width, area.Height / 2);
                    DrawSampleText(g, textArea);
                    using (Pen pen = new Pen(this.SlashColor, 2))
                    {
                        int y = area.Top + area.Height * 3 / 4;
                        g.DrawLine(pen, area.Left, y, area.Right, y);
                    }
                    break;
            }
        }

        /// <summary>
        /// 塗りつぶしと網掛けを描きます。
        /// </summary>
        private void FillArea(Graphics g, Rectangle area, HatchStyle? hatch)
        {
            // The solid fill is drawn first, and the hatch goes on top with a transparent
            // background, so the fill colour shows between the hatch lines.
            if (this.Fill)
            {
                using (SolidBrush brush = new SolidBrush(this.FillColor))
                {
                    g.FillRectangle(brush, area);
                }
            }
            if (hatch.HasValue)
            {
                using (HatchBrush brush = new HatchBrush(hatch.Value, this.SlashColor, Color.Transparent))
                {
                    g.FillRectangle(brush, area);
                }
            }
        }

        /// <summary>
        /// 見本の文字を描きます。
        /// </summary>
        private void DrawSampleText(Graphics g, Rectangle area)
        {
            TextRenderer.DrawText(g, SampleText, this.Font, area, this.TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        /// <summary>
        /// 網掛けの番号（HatchStyleBox と枠なしの HatchStyleRayoutItem で共通）から GDI+ の網掛けを取得します。0 は網掛けなしです。
        /// </summary>
        private static HatchStyle? GetHatchStyle(int style)
        {
            // 0 and any value outside 1–6 give null, which FillArea treats as no hatch.
            switch (style)
            {
                case 1: return HatchStyle.Horizontal;
                case 2: return HatchStyle.Vertical;
                case 3: return HatchStyle.ForwardDiagonal;
                case 4: return HatchStyle.BackwardDiagonal;
                case 5: return HatchStyle.Cross;
                case 6: return HatchStyle.DiagonalCross;
                default: return null;
            }
        }
    }
}

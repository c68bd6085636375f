// Stand-in for the maker's TORMETO.Controls assembly: TormetoLabel, a Label with a width in
// half-width characters, size corrections, a gradient background and an optional text-box border.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// ラベルの背景のグラデーションの向きです。
    /// </summary>
    public enum LabelGradientMode
    {
        /// <summary>グラデーションなし</summary>
        None = 0,
        /// <summary>左から右へ（左端が背景色）</summary>
        Left = 1,
        /// <summary>右から左へ（右端が背景色）</summary>
        RightToLeft = 2,
        /// <summary>上から下へ（上端が背景色）</summary>
        TopToBottom = 3,
        /// <summary>下から上へ（下端が背景色）</summary>
        BottomToTop = 4,
    }

    /// <summary>
    /// ラベルです。
    /// </summary>
    public class TormetoLabel : Label
    {
        /// <summary>
        /// 既定の外側の余白です。並べたときに隙間を空けません。
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return Padding.Empty; }
        }

        private int m_MaxTextLength;
        private int m_CorrectHeight;
        private int m_CorrectWidth;
        private LabelGradientMode m_GradientMode = LabelGradientMode.None;
        private bool m_TextBoxBorder;
        private bool m_UseDisabledColor = true;

        /// <summary>
        /// ラベルの幅（半角文字数）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_MaxTextLength; }
            set
            {
                this.m_MaxTextLength = value;
                this.ApplyTextSize();
            }
        }

        /// <summary>
        /// 高さの補正値（ピクセル）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int CorrectHeight
        {
            get { return this.m_CorrectHeight; }
            set
            {
                this.m_CorrectHeight = value;
                this.ApplyTextSize();
            }
        }

        /// <summary>
        /// 幅の補正値（ピクセル）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int CorrectWidth
        {
            get { return this.m_CorrectWidth; }
            set
            {
                this.m_CorrectWidth = value;
                this.ApplyTextSize();
            }
        }

        /// <summary>
        /// 背景のグラデーションの向きを取得または設定します。
        /// </summary>
        [DefaultValue(LabelGradientMode.None)]
        public LabelGradientMode GradientMode
        {
            get { return this.m_GradientMode; }
            set
            {
                this.m_GradientMode = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// テキストボックスと同じ枠を描くかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool TextBoxBorder
        {
            get { return this.m_TextBoxBorder; }
            set
            {
                this.m_TextBoxBorder = value;
                this.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None;
            }
        }

        /// <summary>
        /// 無効時に無効色で文字を描くかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool UseDisabledColor
        {
            get { return this.m_UseDisabledColor; }
            set
            {
                this.m_UseDisabledColor = value;
                this.Invalidate();
            }
        }

        private void ApplyTextSize()
        {
            if (this.m_MaxTextLength > 0 && !this.AutoSize)
            {
                Size unit = ControlSizeUnit.CalculateSize(this);
                this.Size = new Size(
                    unit.Width * this.m_MaxTextLength + this.m_CorrectWidth,
                    unit.Height + 8 + this.m_CorrectHeight);
            }
        }

        /// <summary>
        /// 背景をグラデーションで描きます。
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Rectangle rect = this.ClientRectangle;
            if (this.m_GradientMode == LabelGradientMode.None || rect.Width <= 0 || rect.Height <= 0)
            {
                base.OnPaintBackground(pevent);
                return;
            }

            Color start = this.BackColor;
            Color end = SystemColors.Control;
            if (start.ToArgb() == end.ToArgb())
            {
                end = SystemColors.ControlDark;
            }

            LinearGradientMode mode;
            switch (this.m_GradientMode)
            {
                case LabelGradientMode.RightToLeft:
                    mode = LinearGradientMode.Horizontal;
                    Color swap = start;
                    start = end;
                    end = swap;
                    break;
                case LabelGradientMode.TopToBottom:
                    mode = LinearGradientMode.Vertical;
                    break;
                case LabelGradientMode.BottomToTop:
                    mode = LinearGradientMode.Vertical;
                    Color swapV = start;
                    start = end;
                    end = swapV;
                    break;
                default:
                    mode = LinearGradientMode.Horizontal;
                    break;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, start, end, mode))
            {
                pevent.Graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// 文字を描きます。UseDisabledColor が false なら無効時も通常の色で描きます。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Enabled || this.m_UseDisabledColor)
            {
                base.OnPaint(e);
                return;
            }

            TextFormatFlags flags = TextFormatFlags.WordBreak | ToTextFormat(this.TextAlign);
            if (!this.UseMnemonic)
            {
                flags |= TextFormatFlags.NoPrefix;
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor, flags);
        }

        private static TextFormatFlags ToTextFormat(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            switch (align)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom;
                    break;
            }
            return flags;
        }
    }
}

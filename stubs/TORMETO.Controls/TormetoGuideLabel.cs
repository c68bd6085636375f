// Stand-in for the maker's TORMETO.Controls assembly: TormetoGuideLabel, a guide text with an icon,
// as wide as MaxTextLength half-width characters and at most MaxLine lines high.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// アイコン付きの案内文です。
    /// </summary>
    public class TormetoGuideLabel : UserControl
    {
        /// <summary>
        /// 案内文のアイコンの種類です。
        /// </summary>
        public enum Icons
        {
            /// <summary>アイコンなし</summary>
            None,
            /// <summary>情報</summary>
            IFile,
        }

        private const int IconSize = 16;
        private const int IconGap = 4;

        private Icons m_IconType = Icons.None;
        private int m_MaxTextLength;
        private int m_MaxLine;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoGuideLabel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
        }

        /// <summary>
        /// アイコンの種類を取得または設定します。
        /// </summary>
        [DefaultValue(Icons.None)]
        public Icons IconType
        {
            get { return this.m_IconType; }
            set
            {
                this.m_IconType = value;
                this.RefreshSize();
            }
        }

        /// <summary>
        /// １行の最大文字数（半角）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_MaxTextLength; }
            set
            {
                this.m_MaxTextLength = value;
                this.RefreshSize();
            }
        }

        /// <summary>
        /// 最大行数を取得または設定します。0 は制限なしです。
        /// </summary>
        [DefaultValue(0)]
        public int MaxLine
        {
            get { return this.m_MaxLine; }
            set
            {
                this.m_MaxLine = value;
                this.RefreshSize();
            }
        }

        /// <summary>
        /// 案内文です。
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.RefreshSize();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 文字数と行数から決まる大きさを返します。
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size unit = ControlSizeUnit.CalculateSize(this);
            int textWidth = this.m_MaxTextLength > 0 ? unit.Width * this.m_MaxTextLength : TextRenderer.MeasureText(this.Text, this.Font).Width;
            Size textSize = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font, new Size(textWidth, 0), TextFormatFlags.WordBreak);
            int height = textSize.Height;
            if (this.m_MaxLine > 0)
            {
                height = System.Math.Min(height, unit.Height * this.m_MaxLine);
            }

            return new Size(this.TextLeft + textWidth + this.Padding.Horizontal, System.Math.Max(height, IconSize) + this.Padding.Vertical);
        }

        private int TextLeft
        {
            get { return this.m_IconType == Icons.None ? 0 : IconSize + IconGap; }
        }

        private void RefreshSize()
        {
            if (this.AutoSize)
            {
                this.Size = this.GetPreferredSize(Size.Empty);
            }
        }

        /// <summary>
        /// フォント変更時に大きさを合わせ直します。
        /// </summary>
        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            this.RefreshSize();
        }

        /// <summary>
        /// アイコンと案内文を描きます。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Icon icon = null;
            switch (this.m_IconType)
            {
                case Icons.IFile:
                    icon = SystemIcons.Information;
                    break;
            }
            if (icon != null)
            {
                e.Graphics.DrawIcon(icon, new Rectangle(this.Padding.Left, this.Padding.Top, IconSize, IconSize));
            }

            Rectangle textRect = new Rectangle(
                this.Padding.Left + this.TextLeft,
                this.Padding.Top,
                this.ClientSize.Width - this.Padding.Horizontal - this.TextLeft,
                this.ClientSize.Height - this.Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRect, this.ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}

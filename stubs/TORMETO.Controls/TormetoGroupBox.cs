// Stand-in for the maker's TORMETO.Controls assembly: TormetoGroupBox, a GroupBox that can be drawn
// as a titled line instead of a frame and can size itself to a bottom control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// グループボックスです。
    /// </summary>
    public class TormetoGroupBox : GroupBox
    {
        private bool m_AutoTopMargin = true;
        private bool m_LabeledLineVisible;
        private Control m_BottomControl;

        /// <summary>
        /// 見出しの高さに合わせて上余白を自動で取るかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool AutoTopMargin
        {
            get { return this.m_AutoTopMargin; }
            set
            {
                this.m_AutoTopMargin = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 枠の代わりに見出しと横線だけを描くかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool LabeledLineVisible
        {
            get { return this.m_LabeledLineVisible; }
            set
            {
                this.m_LabeledLineVisible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 下端をそろえるコントロールを取得または設定します。設定すると高さをその下端に合わせます。
        /// </summary>
        [DefaultValue(null)]
        public Control BottomControl
        {
            get { return this.m_BottomControl; }
            set
            {
                this.m_BottomControl = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 表示領域です。AutoTopMargin のときは見出しの下から始まります。
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                if (this.m_AutoTopMargin)
                {
                    int top = this.Font.Height + this.Padding.Top;
                    if (rect.Top < top)
                    {
                        rect.Height -= top - rect.Top;
                        rect.Y = top;
                    }
                }
                return rect;
            }
        }

        /// <summary>
        /// BottomControl の下端に高さを合わせます。
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.m_BottomControl != null && this.Controls.Contains(this.m_BottomControl))
            {
                int height = this.m_BottomControl.Bottom + this.m_BottomControl.Margin.Bottom + this.Padding.Bottom + 3;
                if (this.Height != height)
                {
                    this.Height = height;
                }
            }
        }

        /// <summary>
        /// LabeledLineVisible のときは見出しと横線を描きます。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this.m_LabeledLineVisible)
            {
                base.OnPaint(e);
                return;
            }

            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine;
            Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            Size textSize = TextRenderer.MeasureText(e.Graphics, this.Text, this.Font, Size.Empty, flags);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(0, 0), textColor, flags);

            int y = textSize.Height / 2;
            int x = string.IsNullOrEmpty(this.Text) ? 0 : textSize.Width + 2;
            if (x < this.Width)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, x, y, this.Width - 1, y);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, this.Width - 1, y + 1);
            }
        }
    }
}

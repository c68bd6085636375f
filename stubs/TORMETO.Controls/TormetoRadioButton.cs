// Stand-in for the maker's TORMETO.Controls assembly: TormetoRadioButton, a RadioButton whose
// width is given in half-width characters.
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// ラジオボタンです。
    /// </summary>
    public class TormetoRadioButton : RadioButton
    {
        private int m_MaxTextLength;
        private bool m_AutoTextSize = true;

        /// <summary>
        /// ラジオボタンの幅（半角文字数）を取得または設定します。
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
        /// 幅を MaxTextLength から自動で決めるかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool AutoTextSize
        {
            get { return this.m_AutoTextSize; }
            set
            {
                this.m_AutoTextSize = value;
                this.ApplyTextSize();
            }
        }

        private void ApplyTextSize()
        {
            if (this.m_AutoTextSize && this.m_MaxTextLength > 0 && !this.AutoSize)
            {
                this.Width = ControlSizeUnit.ToWidth(this, this.m_MaxTextLength);
            }
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: TormetoCheckBox, a CheckBox whose width is
// given in half-width characters.
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// チェックボックスです。
    /// </summary>
    public class TormetoCheckBox : CheckBox
    {
        private int m_MaxTextLength;

        /// <summary>
        /// チェックボックスの幅（半角文字数）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_MaxTextLength; }
            set
            {
                this.m_MaxTextLength = value;
                if (value > 0 && !this.AutoSize)
                {
                    this.Width = ControlSizeUnit.ToWidth(this, value);
                }
            }
        }
    }
}

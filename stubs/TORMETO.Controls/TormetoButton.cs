// Stand-in for the maker's TORMETO.Controls assembly: TormetoButton, a Button whose width is
// given in half-width characters.
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// ボタンです。
    /// </summary>
    public class TormetoButton : Button
    {
        private int m_MaxTextLength;

        /// <summary>
        /// 既定の外側の余白です。並べたときに隙間を空けません。
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return Padding.Empty; }
        }

        /// <summary>
        /// ボタンの幅（半角文字数）を取得または設定します。
        /// </summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_MaxTextLength; }
            set
            {
                this.m_MaxTextLength = value;
                if (value > 0)
                {
                    this.Width = ControlSizeUnit.ToWidth(this, value);
                }
            }
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: TormetoComboBox, a drop-down list whose
// width is given in half-width characters.
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// 選択専用のコンボボックスです。
    /// </summary>
    public class TormetoComboBox : ComboBox
    {
        /// <summary>
        /// 既定の外側の余白です。並べたときに隙間を空けません。
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return Padding.Empty; }
        }

        private int m_MaxTextLength;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// コンボボックスの幅（半角文字数）を取得または設定します。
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
                    // Room for the drop-down button is added to the text width.
                    this.Width = ControlSizeUnit.ToWidth(this, value) + SystemInformation.VerticalScrollBarWidth;
                }
            }
        }
    }
}

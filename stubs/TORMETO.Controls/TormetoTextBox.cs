// Stand-in for the maker's TORMETO.Controls assembly: TormetoTextBox, a TextBox with a width in
// half-width characters and an input limit.
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// テキストボックスです。
    /// </summary>
    public class TormetoTextBox : TextBox
    {
        /// <summary>
        /// 既定の外側の余白です。並べたときに隙間を空けません。
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return Padding.Empty; }
        }

        private int m_MaxTextLength;
        private int m_LimitLength;

        /// <summary>
        /// テキストボックスの幅（半角文字数）を取得または設定します。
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
                    this.Width = ControlSizeUnit.ToWidth(this, value) + 6;
                }
            }
        }

        /// <summary>
        /// 入力できる最大文字数（半角単位、全角は２）を取得または設定します。0 は制限なしです。
        /// </summary>
        [DefaultValue(0)]
        public int LimitLength
        {
            get { return this.m_LimitLength; }
            set
            {
                this.m_LimitLength = value;
                this.CutToLimit();
            }
        }

        /// <summary>
        /// 制限を超えた分を切り捨てます。
        /// </summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            if (this.CutToLimit())
            {
                return;
            }
            base.OnTextChanged(e);
        }

        private bool CutToLimit()
        {
            if (this.m_LimitLength <= 0)
            {
                return false;
            }

            string text = ControlSizeUnit.CutText(this.Text, this.m_LimitLength);
            if (text == this.Text)
            {
                return false;
            }

            // Setting Text raises TextChanged again with the cut text.
            this.Text = text;
            this.SelectionStart = text.Length;
            return true;
        }

        /// <summary>
        /// セルの値（入力テキスト）を取得または設定します。
        /// </summary>
        [DefaultValue("")]
        public object CellValue
        {
            get { return this.Text; }
            set { this.Text = value == null ? string.Empty : value.ToString(); }
        }
    }
}

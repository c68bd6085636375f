// Stand-in for the maker's TORMETO.Controls assembly: TormetoNumericUpDown, a NumericUpDown with a
// width in half-width characters and a limit on the digits typed.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// 数値入力ボックスです。
    /// </summary>
    public class TormetoNumericUpDown : NumericUpDown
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
        private HorizontalAlignment m_TextAlign = HorizontalAlignment.Left;

        /// <summary>
        /// 入力ボックスの幅（半角文字数）を取得または設定します。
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
                    // Room for the up-down buttons is added to the text width.
                    this.Width = ControlSizeUnit.ToWidth(this, value) + SystemInformation.VerticalScrollBarWidth;
                }
            }
        }

        /// <summary>
        /// 入力できる整数部の桁数を取得または設定します。小数点と小数部、負の値をとれるときの符号は
        /// この桁数とは別に入力できます。0 は制限なしです。
        /// </summary>
        [DefaultValue(0)]
        public int LimitLength
        {
            get { return this.m_LimitLength; }
            set { this.m_LimitLength = value; }
        }

        /// <summary>
        /// 文字の配置を取得または設定します。
        /// </summary>
        [DefaultValue(HorizontalAlignment.Left)]
        public new HorizontalAlignment TextAlign
        {
            get { return this.m_TextAlign; }
            set
            {
                this.m_TextAlign = value;
                // Mono's NumericUpDown draws right-aligned text outside its box, so the number is
                // kept on the left there.
                base.TextAlign = (value == HorizontalAlignment.Right && Type.GetType("Mono.Runtime") != null)
                    ? HorizontalAlignment.Left
                    : value;
            }
        }

        /// <summary>
        /// 入力ボックスの文字が変わったとき、値と違う文字は利用者の入力として扱います。
        /// </summary>
        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            // Mono keeps ChangingText set when the program writes the text already shown (no
            // TextChanged clears it) and then takes the user's next typing for its own, so the typed
            // value was lost. Text that differs from the value, typed into the focused box, is an edit.
            if (!this.UserEdit && this.ContainsFocus
                && this.Text != this.Value.ToString((this.ThousandsSeparator ? "N" : "F") + this.DecimalPlaces, CultureInfo.CurrentCulture))
            {
                this.UserEdit = true;
            }
        }

        /// <summary>
        /// 文字数の制限を超える入力を受け付けません。
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.m_LimitLength > 0 && !char.IsControl(e.KeyChar))
            {
                TextBox edit = this.FindEdit();
                int length = edit == null ? this.Text.Length : edit.TextLength - edit.SelectionLength;
                int limit = this.m_LimitLength
                    + (this.DecimalPlaces > 0 ? this.DecimalPlaces + 1 : 0)
                    + (this.Minimum < 0 ? 1 : 0);
                if (length >= limit)
                {
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyPress(e);
        }

        private TextBox FindEdit()
        {
            foreach (Control control in this.Controls)
            {
                TextBox edit = control as TextBox;
                if (edit != null)
                {
                    return edit;
                }
            }

            return null;
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: TormetoLabeledTextBox, a caption and a text
// box side by side; Text is the text typed.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 見出し付きのテキストボックスです。
    /// </summary>
    public class TormetoLabeledTextBox : UserControl
    {
        private readonly Label m_Label;
        private readonly TormetoTextBox m_TextBox;
        private bool m_Entering;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoLabeledTextBox()
        {
            this.m_Label = new Label();
            this.m_Label.AutoSize = false;
            this.m_Label.TextAlign = ContentAlignment.MiddleLeft;
            this.m_Label.Dock = DockStyle.Left;

            this.m_TextBox = new TormetoTextBox();
            this.m_TextBox.Dock = DockStyle.Fill;

            this.Controls.Add(this.m_TextBox);
            this.Controls.Add(this.m_Label);
            this.Size = new Size(150, 20);
        }

        /// <summary>呼び出し元のクライアントを取得または設定します。</summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string LabelText
        {
            get { return this.m_Label.Text; }
            set
            {
                this.m_Label.Text = value;
                this.m_Label.Width = TextRenderer.MeasureText(value ?? string.Empty, this.Font).Width + 4;
            }
        }

        /// <summary>テキストボックスの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_TextBox.MaxTextLength; }
            set { this.m_TextBox.MaxTextLength = value; }
        }

        /// <summary>入力できる最大文字数（半角単位）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int LimitLength
        {
            get { return this.m_TextBox.LimitLength; }
            set { this.m_TextBox.LimitLength = value; }
        }

        /// <summary>入力された文字列を取得または設定します。</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.m_TextBox == null ? base.Text : this.m_TextBox.Text; }
            set
            {
                if (this.m_TextBox == null)
                {
                    base.Text = value;
                    return;
                }
                this.m_TextBox.Text = value;
            }
        }

        /// <summary>IME の状態を取得または設定します。</summary>
        public new ImeMode ImeMode
        {
            get { return this.m_TextBox.ImeMode; }
            set { this.m_TextBox.ImeMode = value; }
        }

        /// <summary>フォーカスをテキストボックスに移します。</summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            InnerFocus.Enter(ref this.m_Entering, () => this.m_TextBox.Select());
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: TormetoCodeSet, a caption, a code box, a
// refer button ("...") and an optional name box in one row.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 見出し・コード入力・参照ボタン・名称のセットです。
    /// </summary>
    public class TormetoCodeSet : UserControl
    {
        private const int ReferButtonWidth = 18;

        private readonly Label m_Label;
        private readonly TormetoTextBox m_CodeTextBox;
        private bool m_Entering;
        private readonly Button m_ReferButton;
        private readonly Label m_NameLabel;
        private int m_MaxLabelLength;
        private int m_MaxCodeLength;
        private int m_MaxNameLength;
        private bool m_AutoTopMargin = true;
        private bool m_GroupBoxVisible;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoCodeSet()
        {
            this.m_Label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            this.m_CodeTextBox = new TormetoTextBox();
            this.m_ReferButton = new Button { Text = "...", TabStop = false, UseVisualStyleBackColor = true };
            this.m_ReferButton.Click += delegate(object sender, EventArgs e) { this.OnClickReferButton(e); };
            this.m_NameLabel = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.Fixed3D, Visible = false };

            this.Controls.Add(this.m_Label);
            this.Controls.Add(this.m_CodeTextBox);
            this.Controls.Add(this.m_ReferButton);
            this.Controls.Add(this.m_NameLabel);
            this.Size = new Size(300, 20);
        }

        /// <summary>参照ボタンがクリックされたときに発生します。</summary>
        public event EventHandler ClickReferButton;

        /// <summary>呼び出し元のクライアントを取得または設定します。</summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>見出しの上に余白を取るかどうかを取得または設定します。</summary>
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

        /// <summary>枠を表示するかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool GroupBoxVisible
        {
            get { return this.m_GroupBoxVisible; }
            set
            {
                this.m_GroupBoxVisible = value;
                this.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        /// <summary>コード入力の幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxCodeLength
        {
            get { return this.m_MaxCodeLength; }
            set
            {
                this.m_MaxCodeLength = value;
                this.PerformLayout();
            }
        }

        /// <summary>見出しの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxLabelLength
        {
            get { return this.m_MaxLabelLength; }
            set
            {
                this.m_MaxLabelLength = value;
                this.PerformLayout();
            }
        }

        /// <summary>名称の幅（半角文字数）を取得または設定します。0 なら名称を表示しません。</summary>
        [DefaultValue(0)]
        public int MaxNameLength
        {
            get { return this.m_MaxNameLength; }
            set
            {
                this.m_MaxNameLength = value;
                this.m_NameLabel.Visible = value > 0;
                this.PerformLayout();
            }
        }

        /// <summary>入力されたコードを取得または設定します。</summary>
        [DefaultValue("")]
        public string CodeText
        {
            get { return this.m_CodeTextBox.Text; }
            set { this.m_CodeTextBox.Text = value; }
        }

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.m_Label == null ? base.Text : this.m_Label.Text; }
            set
            {
                base.Text = value;
                if (this.m_Label != null)
                {
                    this.m_Label.Text = value;
                }
            }
        }

        /// <summary>ClickReferButton イベントを発生させます。</summary>
        protected virtual void OnClickReferButton(EventArgs e)
        {
            EventHandler handler = this.ClickReferButton;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>見出し・コード・参照ボタン・名称を左から並べます。</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (this.m_Label == null)
            {
                return;
            }

            int unit = ControlSizeUnit.CalculateSize(this).Width;
            int height = this.ClientSize.Height;
            int x = 0;

            int labelWidth = this.m_MaxLabelLength > 0 ? unit * this.m_MaxLabelLength : TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font).Width;
            this.m_Label.SetBounds(x, 0, labelWidth, height);
            x += labelWidth;

            int nameWidth = this.m_MaxNameLength > 0 ? unit * this.m_MaxNameLength : 0;
            int codeWidth = this.m_MaxCodeLength > 0 ? unit * this.m_MaxCodeLength : this.ClientSize.Width - x - ReferButtonWidth - nameWidth;
            this.m_CodeTextBox.SetBounds(x, 0, Math.Max(0, codeWidth), height);
            x += codeWidth;

            this.m_ReferButton.SetBounds(x, 0, ReferButtonWidth, height);
            x += ReferButtonWidth;

            this.m_NameLabel.SetBounds(x, 0, nameWidth, height);
        }

        /// <summary>フォーカスをコード入力に移します。</summary>
        protected override void OnEnter(EventArgs e)
        {
            InnerFocus.Enter(ref this.m_Entering, () =>
            {
                base.OnEnter(e);
                this.m_CodeTextBox.Select();
            });
        }
    }
}

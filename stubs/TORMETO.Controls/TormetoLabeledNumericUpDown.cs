// Stand-in for the maker's TORMETO.Controls assembly: TormetoLabeledNumericUpDown, a caption and a
// numeric box side by side; the value stays within Minimum..Maximum with DecimalPlaces decimals.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 見出し付きの数値入力ボックスです。
    /// </summary>
    public class TormetoLabeledNumericUpDown : UserControl
    {
        private readonly Label m_Label;
        private readonly TormetoNumericUpDown m_NumericUpDown;
        private int m_MaxLabelLength;
        private bool m_Entering;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoLabeledNumericUpDown()
        {
            this.m_Label = new Label();
            this.m_Label.AutoSize = false;
            this.m_Label.TextAlign = ContentAlignment.MiddleLeft;
            this.m_Label.Dock = DockStyle.Left;

            this.m_NumericUpDown = new TormetoNumericUpDown();
            this.m_NumericUpDown.Dock = DockStyle.Fill;

            this.Controls.Add(this.m_NumericUpDown);
            this.Controls.Add(this.m_Label);
            this.Size = new Size(150, 20);
        }

        /// <summary>
        /// 既定の外側の余白です。並べたときに隙間を空けません。
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return Padding.Empty; }
        }

        /// <summary>
        /// 呼び出し元のクライアントを取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>
        /// ヘルプの項目IDを取得または設定します。
        /// </summary>
        [DefaultValue("")]
        public string HelpContentsId { get; set; } = string.Empty;

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string LabelText
        {
            get { return this.m_Label.Text; }
            set { this.m_Label.Text = value; }
        }

        /// <summary>見出しの文字の配置を取得または設定します。</summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment LabelTextAlign
        {
            get { return this.m_Label.TextAlign; }
            set { this.m_Label.TextAlign = value; }
        }

        /// <summary>見出しの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxLabelLength
        {
            get { return this.m_MaxLabelLength; }
            set
            {
                this.m_MaxLabelLength = value;
                this.m_Label.Width = ControlSizeUnit.ToWidth(this, value);
                this.FitWidth();
            }
        }

        /// <summary>入力ボックスの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_NumericUpDown.MaxTextLength; }
            set
            {
                this.m_NumericUpDown.MaxTextLength = value;
                this.FitWidth();
            }
        }

        /// <summary>入力できる最大文字数を取得または設定します。</summary>
        [DefaultValue(0)]
        public int LimitLength
        {
            get { return this.m_NumericUpDown.LimitLength; }
            set { this.m_NumericUpDown.LimitLength = value; }
        }

        /// <summary>小数点以下の桁数を取得または設定します。</summary>
        [DefaultValue(0)]
        public int DecimalPlaces
        {
            get { return this.m_NumericUpDown.DecimalPlaces; }
            set { this.m_NumericUpDown.DecimalPlaces = value; }
        }

        /// <summary>上下ボタンでの増減値を取得または設定します。</summary>
        public decimal Increment
        {
            get { return this.m_NumericUpDown.Increment; }
            set { this.m_NumericUpDown.Increment = value; }
        }

        /// <summary>最大値を取得または設定します。</summary>
        public decimal Maximum
        {
            get { return this.m_NumericUpDown.Maximum; }
            set { this.m_NumericUpDown.Maximum = value; }
        }

        /// <summary>最小値を取得または設定します。</summary>
        public decimal Minimum
        {
            get { return this.m_NumericUpDown.Minimum; }
            set { this.m_NumericUpDown.Minimum = value; }
        }

        /// <summary>
        /// 値を取得または設定します。範囲外の値は範囲内に、桁は DecimalPlaces に丸めます。
        /// </summary>
        public decimal Value
        {
            get { return this.m_NumericUpDown.Value; }
            set
            {
                decimal value2 = Math.Round(value, this.m_NumericUpDown.DecimalPlaces, MidpointRounding.AwayFromZero);
                value2 = Math.Max(this.m_NumericUpDown.Minimum, Math.Min(this.m_NumericUpDown.Maximum, value2));
                this.m_NumericUpDown.Value = value2;
            }
        }

        /// <summary>入力ボックスの文字の配置を取得または設定します。</summary>
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return this.m_NumericUpDown.TextAlign; }
            set { this.m_NumericUpDown.TextAlign = value; }
        }

        /// <summary>
        /// 入力ボックスの幅が決まれば、全体の幅を見出しと入力ボックスの和にします（見出しの幅 0 は見出しなし。後から Size を設定すればそちらが優先します）。
        /// </summary>
        private void FitWidth()
        {
            if (this.m_NumericUpDown.MaxTextLength > 0)
            {
                this.Width = this.m_Label.Width + ControlSizeUnit.ToWidth(this.m_NumericUpDown, this.m_NumericUpDown.MaxTextLength);
            }
        }

        /// <summary>
        /// 入力ボックスの幅が決まっているとき、与えられた幅のうち入力ボックスの残りを見出しにします。
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.m_NumericUpDown != null && this.m_NumericUpDown.MaxTextLength > 0)
            {
                this.m_Label.Width = Math.Max(0, this.Width - ControlSizeUnit.ToWidth(this.m_NumericUpDown, this.m_NumericUpDown.MaxTextLength));
            }

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 入力中の文字列を値に確定させてから検証イベントを発生させます。
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Reading Value commits the typed text and clamps it to the range.
            decimal value = this.m_NumericUpDown.Value;
            base.OnValidating(e);
        }

        /// <summary>
        /// フォーカスを入力ボックスに移します。
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            InnerFocus.Enter(ref this.m_Entering, () =>
            {
                base.OnEnter(e);
                this.m_NumericUpDown.Select();
            });
        }
    }
}

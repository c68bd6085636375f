// Stand-in for the maker's colour selector: LabeledColorSelect, a caption, a sample of the selected
// colour and a refer button ("...") that opens the colour dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 見出し付きの色選択です。
    /// </summary>
    public class LabeledColorSelect : UserControl
    {
        private const int LabelLength = 16;
        private const int SampleWidth = 100;
        private const int ReferButtonWidth = 22;

        private readonly ClientProcessInfo m_ClientInfo;
        private readonly Label m_Label;
        private readonly Label m_Sample;
        private readonly Button m_ReferButton;
        private Color m_SelectedColor = Color.Black;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="clientInfo">クライアントの起動情報</param>
        public LabeledColorSelect(ClientProcessInfo clientInfo)
        {
            this.m_ClientInfo = clientInfo;

            int labelWidth = ControlSizeUnit.ToWidth(this, LabelLength);
            this.m_Label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Location = new Point(0, 0), Size = new Size(labelWidth, 19) };
            this.m_Sample = new Label { AutoSize = false, BorderStyle = BorderStyle.FixedSingle, Location = new Point(labelWidth, 1), Size = new Size(SampleWidth, 17), BackColor = this.m_SelectedColor };
            this.m_ReferButton = new Button { Text = "...", Location = new Point(labelWidth + SampleWidth + 2, 0), Size = new Size(ReferButtonWidth, 19), UseVisualStyleBackColor = true };
            this.m_ReferButton.Click += delegate(object sender, EventArgs e) { this.PerformRefButtonClick(); };

            this.Controls.Add(this.m_Label);
            this.Controls.Add(this.m_Sample);
            this.Controls.Add(this.m_ReferButton);
            this.Size = new Size(labelWidth + SampleWidth + 2 + ReferButtonWidth, 19);
        }

        /// <summary>選択された色が変わったときに発生します。</summary>
        public event EventHandler SelectedColorChanged;

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string LabelText
        {
            get { return this.m_Label.Text; }
            set { this.m_Label.Text = value; }
        }

        /// <summary>選択された色を取得または設定します。</summary>
        public Color SelectedColor
        {
            get { return this.m_SelectedColor; }
            set
            {
                if (this.m_SelectedColor == value)
                {
                    return;
                }
                this.m_SelectedColor = value;
                this.m_Sample.BackColor = value;
                this.OnSelectedColorChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 参照ボタンを押したときと同じく、色の設定ダイアログを表示します。
        /// </summary>
        public void PerformRefButtonClick()
        {
            if (!this.Enabled || !this.Visible)
            {
                return;
            }

            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = this.m_SelectedColor;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.SelectedColor = dialog.Color;
                }
            }
        }

        /// <summary>SelectedColorChanged イベントを発生させます。</summary>
        protected virtual void OnSelectedColorChanged(EventArgs e)
        {
            EventHandler handler = this.SelectedColorChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>見出しのニーモニックで色の設定ダイアログを表示します。</summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            if (Control.IsMnemonic(charCode, this.m_Label.Text) && this.CanSelect)
            {
                this.m_ReferButton.Select();
                this.PerformRefButtonClick();
                return true;
            }
            return base.ProcessMnemonic(charCode);
        }
    }
}

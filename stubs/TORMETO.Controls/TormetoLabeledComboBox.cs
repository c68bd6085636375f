// Stand-in for the maker's TORMETO.Controls assembly: TormetoLabeledComboBox, a caption and a
// drop-down list side by side.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 見出し付きのコンボボックスです。
    /// </summary>
    public class TormetoLabeledComboBox : UserControl
    {
        private readonly Label m_Label;
        private readonly TormetoComboBox m_ComboBox;
        private bool m_Entering;
        private int m_MaxLabelLength;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoLabeledComboBox()
        {
            this.m_Label = new Label();
            this.m_Label.AutoSize = false;
            this.m_Label.TextAlign = ContentAlignment.MiddleLeft;
            this.m_Label.Dock = DockStyle.Left;

            this.m_ComboBox = new TormetoComboBox();
            this.m_ComboBox.Dock = DockStyle.Fill;
            this.m_ComboBox.SelectedIndexChanged += delegate(object sender, EventArgs e) { this.OnSelectedIndexChanged(e); };

            this.Controls.Add(this.m_ComboBox);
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

        /// <summary>選択項目が変わったときに発生します。</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>呼び出し元のクライアントを取得または設定します。</summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string LabelText
        {
            get { return this.m_Label.Text; }
            set { this.m_Label.Text = value; }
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

        /// <summary>コンボボックスの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxTextLength
        {
            get { return this.m_ComboBox.MaxTextLength; }
            set
            {
                this.m_ComboBox.MaxTextLength = value;
                this.FitWidth();
            }
        }

        /// <summary>
        /// 見出しとコンボボックスの幅がどちらも決まれば、全体の幅をその和にします（後から Size を設定すればそちらが優先します）。
        /// </summary>
        private void FitWidth()
        {
            if (this.m_MaxLabelLength > 0 && this.m_ComboBox.MaxTextLength > 0)
            {
                this.Width = this.m_Label.Width + ControlSizeUnit.ToWidth(this, this.m_ComboBox.MaxTextLength);
            }
        }

        /// <summary>ドロップダウンの幅を取得または設定します。</summary>
        public int DropDownWidth
        {
            get { return this.m_ComboBox.DropDownWidth; }
            set { this.m_ComboBox.DropDownWidth = value; }
        }

        /// <summary>項目の一覧を取得します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBox.ObjectCollection Items
        {
            get { return this.m_ComboBox.Items; }
        }

        /// <summary>選択位置を取得または設定します。</summary>
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return this.m_ComboBox.SelectedIndex; }
            set { this.m_ComboBox.SelectedIndex = value; }
        }

        /// <summary>選択項目を取得または設定します。</summary>
        [DefaultValue(null)]
        public object SelectedItem
        {
            get { return this.m_ComboBox.SelectedItem; }
            set
            {
                if (value == null)
                {
                    this.m_ComboBox.SelectedIndex = -1;
                    return;
                }
                this.m_ComboBox.SelectedItem = value;
            }
        }

        /// <summary>選択されている文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string SelectedText
        {
            get { return this.m_ComboBox.SelectedIndex < 0 ? string.Empty : this.m_ComboBox.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                int index = this.m_ComboBox.FindStringExact(value);
                if (index >= 0)
                {
                    this.m_ComboBox.SelectedIndex = index;
                }
            }
        }

        /// <summary>選択項目の ValueMember の値を取得または設定します。</summary>
        [DefaultValue(null)]
        public object SelectedValue
        {
            get { return this.m_ComboBox.SelectedValue; }
            set
            {
                // Without a data source there are no values to select by.
                if (value == null || this.m_ComboBox.DataSource == null)
                {
                    return;
                }
                this.m_ComboBox.SelectedValue = value;
            }
        }

        /// <summary>項目のデータソースを取得または設定します。</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return this.m_ComboBox.DataSource; }
            set { this.m_ComboBox.DataSource = value; }
        }

        /// <summary>表示するプロパティ名を取得または設定します。</summary>
        [DefaultValue("")]
        public string DisplayMember
        {
            get { return this.m_ComboBox.DisplayMember; }
            set { this.m_ComboBox.DisplayMember = value; }
        }

        /// <summary>値とするプロパティ名を取得または設定します。</summary>
        [DefaultValue("")]
        public string ValueMember
        {
            get { return this.m_ComboBox.ValueMember; }
            set { this.m_ComboBox.ValueMember = value; }
        }

        /// <summary>SelectedIndexChanged イベントを発生させます。</summary>
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHandler handler = this.SelectedIndexChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>フォーカスをコンボボックスに移します。</summary>
        protected override void OnEnter(EventArgs e)
        {
            InnerFocus.Enter(ref this.m_Entering, () =>
            {
                base.OnEnter(e);
                this.m_ComboBox.Select();
            });
        }
    }
}

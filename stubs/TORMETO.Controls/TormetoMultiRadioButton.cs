// Stand-in for the maker's TORMETO.Controls assembly: TormetoMultiRadioButton, a titled group of
// radio buttons, one per item of ItemList, with the chosen one in SelectedIndex.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 単一選択ラジオボタンのグループです。
    /// </summary>
    public class TormetoMultiRadioButton : UserControl
    {
        #region Item / ItemCollection

        /// <summary>
        /// ラジオボタンの項目です。
        /// </summary>
        public class Item
        {
            /// <summary>新しい項目を初期化します。</summary>
            /// <param name="value">項目の値</param>
            /// <param name="text">表示文字列</param>
            /// <param name="textLength">項目の幅（半角文字数）</param>
            /// <param name="helpContentsId">ヘルプの項目ID</param>
            public Item(object value, string text, int textLength, string helpContentsId)
            {
                this.Value = value;
                this.Text = text;
                this.TextLength = textLength;
                this.HelpContentsId = helpContentsId;
            }

            /// <summary>項目の値です。</summary>
            public object Value { get; set; }

            /// <summary>表示文字列です。</summary>
            public string Text { get; set; }

            /// <summary>項目の幅（半角文字数）です。</summary>
            public int TextLength { get; set; }

            /// <summary>ヘルプの項目IDです。</summary>
            public string HelpContentsId { get; set; }

            /// <summary>表示文字列を返します。</summary>
            public override string ToString()
            {
                return this.Text;
            }
        }

        /// <summary>
        /// ラジオボタンの項目の一覧です。
        /// </summary>
        public class ItemCollection : Collection<Item>
        {
            internal event EventHandler Changed;

            /// <summary>項目を挿入します。</summary>
            protected override void InsertItem(int index, Item item)
            {
                base.InsertItem(index, item);
                this.OnChanged();
            }

            /// <summary>項目を置き換えます。</summary>
            protected override void SetItem(int index, Item item)
            {
                base.SetItem(index, item);
                this.OnChanged();
            }

            /// <summary>項目を取り除きます。</summary>
            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                this.OnChanged();
            }

            /// <summary>すべての項目を取り除きます。</summary>
            protected override void ClearItems()
            {
                base.ClearItems();
                this.OnChanged();
            }

            private void OnChanged()
            {
                EventHandler handler = this.Changed;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        private readonly ItemCollection m_ItemList = new ItemCollection();
        private readonly List<ButtonBase> m_RadioButtons = new List<ButtonBase>();
        private bool m_GroupBoxVisible = true;
        private int m_FixColumnCount;
        private int m_FixRowCount;
        private int m_XMargin = 6;
        private int m_YMargin = 6;
        private int m_SelectedIndex = -1;
        private int m_MaxLabelLength;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoMultiRadioButton()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.m_ItemList.Changed += delegate(object sender, EventArgs e) { this.CreateRadioButtons(); };
        }

        /// <summary>選択項目が変わったときに発生します。</summary>
        public event EventHandler SelectedValueChanged;

        /// <summary>項目の一覧を取得します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ItemCollection ItemList
        {
            get { return this.m_ItemList; }
        }

        /// <summary>呼び出し元のクライアントを取得または設定します。</summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>選択を結び付けるエンティティを取得または設定します。</summary>
        [DefaultValue(null)]
        public object BindingEntity { get; set; }

        /// <summary>選択を結び付けるプロパティ名を取得または設定します。</summary>
        [DefaultValue(null)]
        public string TargetProperty { get; set; }

        /// <summary>上余白を自動で取るかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool AutoTopMargin { get; set; } = true;

        /// <summary>枠を表示するかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool GroupBoxVisible
        {
            get { return this.m_GroupBoxVisible; }
            set { this.m_GroupBoxVisible = value; this.PerformLayout(); this.Invalidate(); }
        }

        /// <summary>列数を取得または設定します。</summary>
        [DefaultValue(0)]
        public int FixColumnCount
        {
            get { return this.m_FixColumnCount; }
            set { this.m_FixColumnCount = value; this.PerformLayout(); }
        }

        /// <summary>行数を取得または設定します。</summary>
        [DefaultValue(0)]
        public int FixRowCount
        {
            get { return this.m_FixRowCount; }
            set { this.m_FixRowCount = value; this.PerformLayout(); }
        }

        /// <summary>見出しの幅（半角文字数）を取得または設定します。</summary>
        [DefaultValue(0)]
        public int MaxLabelLength
        {
            get { return this.m_MaxLabelLength; }
            set
            {
                this.m_MaxLabelLength = value;
                // Laid out as a labeled row, the group sits flush with the labeled boxes above and below it.
                if (value > 0)
                {
                    this.Margin = new Padding(this.Margin.Left, 0, this.Margin.Right, 0);
                }
                this.PerformLayout();
            }
        }

        /// <summary>項目の横の間隔を取得または設定します。</summary>
        [DefaultValue(6)]
        public int XMargin
        {
            get { return this.m_XMargin; }
            set { this.m_XMargin = value; this.PerformLayout(); }
        }

        /// <summary>項目の縦の間隔を取得または設定します。</summary>
        [DefaultValue(6)]
        public int YMargin
        {
            get { return this.m_YMargin; }
            set { this.m_YMargin = value; this.PerformLayout(); }
        }

        /// <summary>選択されている項目の位置を取得または設定します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return this.m_SelectedIndex; }
            set
            {
                if (value < -1 || value >= this.m_RadioButtons.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                for (int i = 0; i < this.m_RadioButtons.Count; i++)
                {
                    ((RadioButton)this.m_RadioButtons[i]).Checked = (i == value);
                }
                this.SetSelectedIndex(value);
            }
        }

        /// <summary>見出しの文字列を取得または設定します。</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Invalidate(); }
        }

        /// <summary>SelectedValueChanged イベントを発生させます。</summary>
        protected virtual void OnSelectedValueChanged(EventArgs e)
        {
            EventHandler handler = this.SelectedValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void SetSelectedIndex(int index)
        {
            if (this.m_SelectedIndex == index)
            {
                return;
            }
            this.m_SelectedIndex = index;
            this.OnSelectedValueChanged(EventArgs.Empty);
        }

        private void CreateRadioButtons()
        {
            this.SuspendLayout();
            foreach (ButtonBase old in this.m_RadioButtons)
            {
                this.Controls.Remove(old);
                old.Dispose();
            }
            this.m_RadioButtons.Clear();
            this.m_SelectedIndex = -1;

            for (int i = 0; i < this.m_ItemList.Count; i++)
            {
                int index = i;
                RadioButton radioButton = new RadioButton();
                radioButton.Text = this.m_ItemList[i].Text;
                radioButton.AutoSize = false;
                radioButton.UseVisualStyleBackColor = true;
                radioButton.TabIndex = i;
                radioButton.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    if (((RadioButton)sender).Checked)
                    {
                        this.SetSelectedIndex(index);
                    }
                };
                this.m_RadioButtons.Add(radioButton);
                this.Controls.Add(radioButton);
            }

            // A radio group always has one choice: the first item until another is chosen.
            if (this.m_RadioButtons.Count > 0)
            {
                ((RadioButton)this.m_RadioButtons[0]).Checked = true;
            }
            this.ResumeLayout(true);
        }

        /// <summary>項目を並べます。</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            List<int> lengths = new List<int>();
            foreach (Item item in this.m_ItemList)
            {
                lengths.Add(item.TextLength);
            }
            if (this.MaxLabelLength > 0)
            {
                this.ArrangeBesideLabel(lengths);
                return;
            }
            MultiItemLayout.Arrange(this, this.m_RadioButtons, lengths, false, this.m_FixColumnCount, this.m_FixRowCount, this.m_XMargin, this.m_YMargin, this.m_GroupBoxVisible);
        }

        /// <summary>
        /// 見出しの幅（MaxLabelLength）があるときは、見出しを左に、項目をその右に表の形で並べます。
        /// </summary>
        private void ArrangeBesideLabel(List<int> lengths)
        {
            int count = this.m_RadioButtons.Count;
            if (count == 0)
            {
                return;
            }
            int unit = ControlSizeUnit.CalculateSize(this).Width;
            int left = unit * this.MaxLabelLength;
            int columns = this.m_FixColumnCount > 0 ? this.m_FixColumnCount : count;
            int rows = (count + columns - 1) / columns;
            int cellWidth = 0;
            foreach (int length in lengths)
            {
                cellWidth = Math.Max(cellWidth, unit * length);
            }
            // The cells share the room right of the caption; the rows share the height, packed as
            // tight as the font allows.
            cellWidth = Math.Max(1, Math.Min(cellWidth, (this.ClientSize.Width - left) / columns));
            int rowHeight = Math.Min(MultiItemLayout.RowHeight - 2, Math.Max(this.Font.Height, this.ClientSize.Height / rows - 2));
            for (int i = 0; i < count; i++)
            {
                this.m_RadioButtons[i].SetBounds(left + (i % columns) * cellWidth, (i / columns) * rowHeight, cellWidth, rowHeight);
            }
        }

        /// <summary>見出しを描きます。</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.MaxLabelLength > 0)
            {
                // The caption stands left of the first row, as on a labeled box.
                int rowHeight = Math.Min(MultiItemLayout.RowHeight - 2, this.ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                    new System.Drawing.Rectangle(0, 0, ControlSizeUnit.ToWidth(this, this.MaxLabelLength), rowHeight),
                    this.Enabled ? this.ForeColor : System.Drawing.SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                return;
            }
            MultiItemLayout.PaintTitle(this, e.Graphics, this.Text, this.m_GroupBoxVisible, false);
        }

        /// <summary>見出しのニーモニックで選択中の項目にフォーカスを移します。</summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return MultiItemLayout.ProcessMnemonic(this, charCode, this.m_RadioButtons) || base.ProcessMnemonic(charCode);
        }
    }
}

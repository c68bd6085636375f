// Stand-in for the maker's TORMETO.Controls assembly: TormetoMultiCheckBox, a titled group of check
// boxes, one per item of ItemList, that reports which items are checked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Controls
{
    /// <summary>
    /// 複数選択チェックボックスの項目のイベント データです。
    /// </summary>
    public class MultiCheckItemEventArgs : EventArgs
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="itemIndex">変化した項目の位置</param>
        public MultiCheckItemEventArgs(int itemIndex)
        {
            this.ItemIndex = itemIndex;
        }

        /// <summary>変化した項目の位置を取得します。</summary>
        public int ItemIndex { get; private set; }
    }

    /// <summary>
    /// 複数選択チェックボックスです。
    /// </summary>
    public class TormetoMultiCheckBox : UserControl
    {
        #region Item / ItemCollection

        /// <summary>
        /// チェックボックスの項目です。
        /// </summary>
        public class Item
        {
            /// <summary>新しい項目を初期化します。</summary>
            /// <param name="value">項目の値</param>
            /// <param name="text">表示文字列</param>
            public Item(object value, string text)
                : this(value, text, 0, string.Empty)
            {
            }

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

            /// <summary>項目の幅（半角文字数）です。0 なら文字列に合わせます。</summary>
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
        /// チェックボックスの項目の一覧です。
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
        private readonly List<ButtonBase> m_CheckBoxes = new List<ButtonBase>();
        private bool m_AutoLayout = true;
        private bool m_AutoTextSize = true;
        private bool m_GroupBoxVisible = true;
        private bool m_LabeledLineVisible;
        private int m_FixColumnCount;
        private int m_FixRowCount;
        private int m_XMargin = 6;
        private int m_YMargin = 6;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoMultiCheckBox()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.m_ItemList.Changed += delegate(object sender, EventArgs e) { this.CreateCheckBoxes(); };
        }

        /// <summary>項目のチェックが変わったときに発生します。</summary>
        public event EventHandler<MultiCheckItemEventArgs> ItemCheckedChanged;

        /// <summary>項目の一覧を取得します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ItemCollection ItemList
        {
            get { return this.m_ItemList; }
        }

        /// <summary>呼び出し元のクライアントを取得または設定します。</summary>
        [DefaultValue(null)]
        public IClientProcess ClientProcess { get; set; }

        /// <summary>幅に合わせて列数を自動で決めるかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool AutoLayout
        {
            get { return this.m_AutoLayout; }
            set { this.m_AutoLayout = value; this.PerformLayout(); }
        }

        /// <summary>項目の幅を文字列から決めるかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool AutoTextSize
        {
            get { return this.m_AutoTextSize; }
            set { this.m_AutoTextSize = value; this.PerformLayout(); }
        }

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

        /// <summary>見出しの横に線を表示するかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool LabeledLineVisible
        {
            get { return this.m_LabeledLineVisible; }
            set { this.m_LabeledLineVisible = value; this.Invalidate(); }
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
        public int MaxLabelLength { get; set; }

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

        /// <summary>チェックされている項目の位置を取得または設定します。</summary>
        public int[] SelectedIndices
        {
            get
            {
                List<int> indices = new List<int>();
                for (int i = 0; i < this.m_CheckBoxes.Count; i++)
                {
                    if (this.GetSelected(i))
                    {
                        indices.Add(i);
                    }
                }
                return indices.ToArray();
            }
            set
            {
                List<int> indices = new List<int>(value ?? new int[0]);
                for (int i = 0; i < this.m_CheckBoxes.Count; i++)
                {
                    this.SetSelected(i, indices.Contains(i));
                }
            }
        }

        /// <summary>チェックされている項目を取得または設定します。</summary>
        public Item[] SelectedItems
        {
            get
            {
                List<Item> items = new List<Item>();
                foreach (int index in this.SelectedIndices)
                {
                    items.Add(this.m_ItemList[index]);
                }
                return items.ToArray();
            }
            set
            {
                List<Item> items = new List<Item>(value ?? new Item[0]);
                for (int i = 0; i < this.m_CheckBoxes.Count; i++)
                {
                    this.SetSelected(i, items.Contains(this.m_ItemList[i]));
                }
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

        /// <summary>項目がチェックされているかどうかを返します。</summary>
        public bool GetSelected(int index)
        {
            return ((CheckBox)this.m_CheckBoxes[index]).Checked;
        }

        /// <summary>項目のチェックを設定します。</summary>
        public void SetSelected(int index, bool value)
        {
            ((CheckBox)this.m_CheckBoxes[index]).Checked = value;
        }

        /// <summary>項目が有効かどうかを返します。</summary>
        public bool GetEnabled(int index)
        {
            return this.m_CheckBoxes[index].Enabled;
        }

        /// <summary>項目の有効・無効を設定します。</summary>
        public void SetEnabled(int index, bool value)
        {
            this.m_CheckBoxes[index].Enabled = value;
        }

        /// <summary>ItemCheckedChanged イベントを発生させます。</summary>
        protected virtual void OnItemCheckedChanged(MultiCheckItemEventArgs e)
        {
            EventHandler<MultiCheckItemEventArgs> handler = this.ItemCheckedChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void CreateCheckBoxes()
        {
            this.SuspendLayout();
            foreach (ButtonBase old in this.m_CheckBoxes)
            {
                this.Controls.Remove(old);
                old.Dispose();
            }
            this.m_CheckBoxes.Clear();

            for (int i = 0; i < this.m_ItemList.Count; i++)
            {
                int index = i;
                CheckBox checkBox = new CheckBox();
                checkBox.Text = this.m_ItemList[i].Text;
                checkBox.AutoSize = false;
                checkBox.UseVisualStyleBackColor = true;
                checkBox.TabIndex = i;
                checkBox.CheckedChanged += delegate(object sender, EventArgs e) { this.OnItemCheckedChanged(new MultiCheckItemEventArgs(index)); };
                this.m_CheckBoxes.Add(checkBox);
                this.Controls.Add(checkBox);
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
            int columns = this.m_AutoLayout ? 0 : this.m_FixColumnCount;
            int rows = this.m_AutoLayout ? 0 : this.m_FixRowCount;
            MultiItemLayout.Arrange(this, this.m_CheckBoxes, lengths, this.m_AutoTextSize, columns, rows, this.m_XMargin, this.m_YMargin, this.m_GroupBoxVisible);
            if (this.IsCaptionBeside)
            {
                // The caption takes the left of the row, so the items move up beside it.
                int left = ControlSizeUnit.ToWidth(this, this.MaxLabelLength);
                int top = MultiItemLayout.TitleHeight(this);
                foreach (CheckBox checkBox in this.m_CheckBoxes)
                {
                    checkBox.SetBounds(checkBox.Left + left, checkBox.Top - top, checkBox.Width, Math.Min(checkBox.Height, this.ClientSize.Height));
                }
            }
        }

        /// <summary>
        /// 枠も横線もなく見出しの幅があるときは、見出しを項目の左に置きます。
        /// </summary>
        private bool IsCaptionBeside
        {
            get { return !this.m_GroupBoxVisible && !this.m_LabeledLineVisible && this.MaxLabelLength > 0; }
        }

        /// <summary>見出しを描きます。</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.IsCaptionBeside)
            {
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                    new Rectangle(0, 0, ControlSizeUnit.ToWidth(this, this.MaxLabelLength), this.ClientSize.Height),
                    this.Enabled ? this.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                return;
            }
            MultiItemLayout.PaintTitle(this, e.Graphics, this.Text, this.m_GroupBoxVisible, this.m_LabeledLineVisible);
        }

        /// <summary>見出しのニーモニックで最初の項目にフォーカスを移します。</summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return MultiItemLayout.ProcessMnemonic(this, charCode, this.m_CheckBoxes) || base.ProcessMnemonic(charCode);
        }
    }
}

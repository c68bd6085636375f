/*
 * Lists layouts so the user can choose one, either to open or create it (Select) or to delete it
 * (Delete). The constructor fills the list according to the operation and stores in each row's Tag
 * the value to return. That value is the layout number when selecting and the position in the
 * passed list when deleting. ClickOkButton copies the chosen row's Tag into m_SelectedValue, and
 * the ShowDialog overload with an out parameter hands it back, or -1 when the dialog did not end
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// フォームの選択・削除のダイアログです。この帳票のレイアウトを番号と名前で一覧します。
    /// </summary>
    /// <remarks>
    /// 選択では 1～<see cref="MaxLayoutNo"/> のすべての番号を並べ、空いている番号を選ぶと新しいレイアウトになります。
    /// 削除では登録済みのレイアウトだけを並べます。
    /// </remarks>
    public class FormSelectDialog : TormetoDialog
    {
        /// <summary>
        /// ダイアログの操作です。
        /// </summary>
        public enum Operation
        {
            /// <summary>選択（空き番号なら新規）</summary>
            Select,

            /// <summary>削除</summary>
            Delete
        }

        /// <summary>選択できるレイアウト番号の最大値</summary>
        internal const int MaxLayoutNo = 99;

        /// <summary>レイアウトの一覧</summary>
        private ListView ListViewLayout;

        /// <summary>番号の列</summary>
        private ColumnHeader ColumnNumber;

        /// <summary>名前の列</summary>
        private ColumnHeader ColumnName;

        /// <summary>操作</summary>
        private readonly Operation m_Operation;

        /// <summary>選ばれた値（選択はレイアウト番号、削除は一覧の位置）</summary>
        private int m_SelectedValue = -1;

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        /// <param name="entities">登録済みのレイアウトの用紙設定行（ray_flid 0）</param>
        /// <param name="operation">操作</param>
        public FormSelectDialog(List<BERAY> entities, Operation operation)
        {
            m_Operation = operation;
            InitializeComponent();

            // A null list is treated as empty: Select then shows every number as unregistered, and
            // Delete shows no rows.
            List<BERAY> list = entities ?? new List<BERAY>();
            if (operation == Operation.Select)
            {
                this.Text = "フォームの選択";
                for (int no = 1; no <= MaxLayoutNo; no++)
                {
                    // Only page-setting rows (ray_flid 0) name a layout here; numbers without one
                    // get the unregistered placeholder, so all 99 rows always appear.
                    BERAY entity = list.Find(e => e.ray_rayno == no && e.ray_flid == 0);
                    AddRow(no, (entity == null) ? "（未登録）" : entity.ray_str0, no);
                }
            }
            else
            {
                this.Text = "フォームの削除";
                this.OkText = "削除";
                for (int i = 0; i < list.Count; i++)
                {
                    // Rows keep the caller's order and carry their index i, so the returned value
                    // indexes the same list the caller passed, whatever its ray_flid values.
                    AddRow(list[i].ray_rayno, list[i].ray_str0, i);
                }
            }

            if (this.ListViewLayout.Items.Count > 0)
            {
                // The first row starts selected so OK works at once; with no rows, OK reports that
                // nothing is selected.
                this.ListViewLayout.Items[0].Selected = true;
                this.ListViewLayout.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// ダイアログを表示し、選ばれた値を返します。
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="selectedValue">選択ではレイアウト番号、削除では渡された一覧の位置</param>
        public DialogResult ShowDialog(IWin32Window owner, out int selectedValue)
        {
            DialogResult result = this.ShowDialog(owner);
            selectedValue = (result == DialogResult.OK) ? m_SelectedValue : -1;
            return result;
        }

        /// <summary>
        /// 選ばれた行を確定します。行が選ばれていなければ閉じません。
        /// </summary>
        protected override void ClickOkButton()
        {
            if (this.ListViewLayout.SelectedItems.Count == 0)
            {
                TormetoMessageBox.ShowExclamation(this, "フォームを選択してください。", this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Every row is added through AddRow with an int Tag, so the unboxing cast holds.
            m_SelectedValue = (int)this.ListViewLayout.SelectedItems[0].Tag;
            base.ClickOkButton();
        }

        /// <summary>
        /// 一覧に行を追加します。
        /// </summary>
        private void AddRow(int layoutNo, string name, int value)
        {
            ListViewItem item = new ListViewItem(layoutNo.ToString("D2"));
            item.SubItems.Add(name ?? string.Empty);
            item.Tag = value;
            this.ListViewLayout.Items.Add(item);
        }

        /// <summary>
        /// 行のダブルクリックで確定します。
        /// </summary>
        private void ListViewLayout_DoubleClick(object sender, EventArgs e)
        {
            // Going through the OK button runs the same check and closing path as clicking it.
            this.ButtonOK.PerformClick();
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.ListViewLayout = new ListView();
            this.ColumnNumber = new ColumnHeader();
            this.ColumnName = new ColumnHeader();
            this.SuspendLayout();
            // 
            // ListViewLayout
            // 
            this.ListViewLayout.Columns.AddRange(new ColumnHeader[] { this.ColumnNumber, this.ColumnName });
            this.ListViewLayout.FullRowSelect = true;
            this.ListViewLayout.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ListViewLayout.HideSelection = false;
            this.ListViewLayout.Location = new Point(12, 12);
            this.ListViewLayout.MultiSelect = false;
            this.ListViewLayout.Name = "ListViewLayout";
            this.ListViewLayout.Size = new Size(312, 300);
            this.ListViewLayout.TabIndex = 0;
            this.ListViewLayout.View = View.Details;
            this.ListViewLayout.DoubleClick += new EventHandler(this.ListViewLayout_DoubleClick);
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.Text = "番号";
            this.ColumnNumber.Width = 48;
            // 
            // ColumnName
            // 
            this.ColumnName.Text = "フォーム名";
            this.ColumnName.Width = 240;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new Point(12, 324);
            this.ButtonOK.TabIndex = 1;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new Point(168, 324);
            this.ButtonCancel.TabIndex = 2;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new Point(249, 324);
            this.ButtonHelp.TabIndex = 3;
            // 
            // FormSelectDialog
            // 
            this.ButtonAutoLayout = false;
            this.ClientSize = new Size(336, 360);
            this.Controls.Add(this.ListViewLayout);
            this.Name = "FormSelectDialog";
            this.StatusBarVisible = false;
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lists the pickable items of one section of the current form as a grid of buttons and passes each
 * press to the handler given to the constructor. Each call to InitializeForm records the section
 * and asks GetItemEnumType which enum to list for the main form's class. It then rebuilds one
 * CustomButton per enum value behind the fixed guide item, checks the buttons for items already
 * placed, and resizes the window for rows of four. A close by the user only hides the form, so the
 * same instance and its handler are reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 項目選択画面です。ツールバーの区分ボタン（ヘッダー・明細・合計・固定印字）で開き、
    /// 押された項目ボタン（CustomButton）を呼出元のイベントに渡します。
    /// </summary>
    /// <remarks>
    /// 用紙のパネルの中に TopLevel でないフォームとして置かれます。閉じるボタンでは破棄せずに隠します。
    /// </remarks>
    public class SelectItemForm : Form
    {
        #region 定数

        /// <summary>項目ボタンの大きさ</summary>
        private static readonly Size ButtonSize = new Size(150, 22);

        /// <summary>1行に並べる項目ボタンの数</summary>
        private const int ColumnCount = 4;

        #endregion

        #region 変数

        /// <summary>項目ボタンが押されたときのイベント</summary>
        private readonly EventHandler m_ItemSelectButtonClick;

        /// <summary>項目ボタンを並べるツールストリップ</summary>
        private ToolStrip ToolStripItems;

        /// <summary>案内を表示する板</summary>
        private ToolStripFlowLayout FlowLayoutGuide;

        /// <summary>案内ラベル</summary>
        private Label LabelGuide;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 項目選択画面を初期化します。
        /// </summary>
        /// <param name="itemSelectButtonClick">項目ボタンが押されたときのイベント（sender は CustomButton）</param>
        public SelectItemForm(EventHandler itemSelectButtonClick)
        {
            // Kept for InitializeForm, which attaches it to every button it creates.
            m_ItemSelectButtonClick = itemSelectButtonClick;
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示中の項目の区分を取得します。
        /// </summary>
        public SelectItemType SelectType { get; private set; }

        /// <summary>
        /// バーコード項目（RevNo 0）が配置済みかを設定します。バーコードラベルだけが使います。
        /// </summary>
        public bool UseBarcode { get; set; }

        #endregion

        #region 初期化

        /// <summary>
        /// 区分の項目ボタンを作り直します。配置済みの項目は押し込まれた外観にします。
        /// </summary>
        /// <param name="controller">コントローラー</param>
        /// <param name="type">項目の区分</param>
        /// <param name="textItems">配置済みの文字項目</param>
        public void InitializeForm(Controller controller, SelectItemType type, List<FormatItemTextBase> textItems)
        {
            this.SelectType = type;

            FormatFormBase mainForm = controller.MainForm as FormatFormBase;
            Type enumType = GetItemEnumType(mainForm, type);

            this.ToolStripItems.SuspendLayout();
            // The loop runs backwards down to index 1, so removals don't shift the items still to
            // visit and item 0, the guide panel added in InitializeComponent, survives; each
            // removed button is disposed.
            for (int i = this.ToolStripItems.Items.Count - 1; i >= 1; i--)
            {
                ToolStripItem old = this.ToolStripItems.Items[i];
                this.ToolStripItems.Items.RemoveAt(i);
                old.Dispose();
            }

            // Counts the buttons so that the height set below fits them; the count stays 0 when
            // the section has no enum.
            int count = 0;
            // A row is as high as a button with its own margin above and below.
            int rowHeight = ButtonSize.Height;
            // A null type, meaning this form has no such section, leaves only the guide and one
            // empty row.
            if (enumType != null)
            {
                // Enum.GetValues returns the values sorted by value, so the buttons appear in that
                // order.
                foreach (object value in System.Enum.GetValues(enumType))
                {
                    // Unboxing straight to int needs the enum's underlying type to be int; the
                    // value doubles as the RevNo that is matched against placed items.
                    int revNo = (int)value;
                    CustomButton button = new CustomButton(revNo, GetItemName(mainForm, controller, value));
                    button.AutoSize = false;
                    button.Size = ButtonSize;
                    // A button is checked when any placed text item has its RevNo; on the barcode
                    // label (C1B00), RevNo 0 in the top section also counts as placed whenever
                    // UseBarcode is set.
                    button.Checked = textItems.Exists(item => item.RevNo == revNo)
                        || (this.UseBarcode && revNo == 0 && type == SelectItemType.Top && mainForm is C1B00.MainForm);
                    // Each button is new, so the handler is attached once per button and receives
                    // that CustomButton as sender.
                    button.Click += m_ItemSelectButtonClick;
                    // The result is the same for every button; it includes the margin so that rows
                    // are measured as they are laid out.
                    rowHeight = ButtonSize.Height + button.Margin.Vertical;
                    this.ToolStripItems.Items.Add(button);
                    count++;
                }
            }
            this.ToolStripItems.ResumeLayout();

            this.Text = GetCaption(type);
            // Ceiling division with a floor of one row: 9 buttons give (9 + 3) / 4 = 3 rows, and 0
            // buttons give 1.
            int rows = Math.Max(1, (count + ColumnCount - 1) / ColumnCount);
            // The width is 4 × (150 + 2) + 4 = 612 pixels; the height adds the guide row, the
            // button rows and 8 pixels of slack.
            this.ClientSize = new Size(
                ColumnCount * (ButtonSize.Width + 2) + 4,
                this.FlowLayoutGuide.Height + rows * rowHeight + 8);
        }

        /// <summary>
        /// 帳票と区分から項目の列挙子の型を取得します。区分のない帳票は null です。
        /// </summary>
        private static Type GetItemEnumType(FormatFormBase mainForm, SelectItemType type)
        {
            // Fixed-text items use the same enum for every form, so the form class is not checked.
            if (type == SelectItemType.FixText)
            {
                return typeof(ItemFixText);
            }

            // Holds one entry per section, picked by the section's integer value; a null entry
            // means that form has no such section and yields no buttons.
            Type[] sections;
            if (mainForm is C1B00.MainForm)
            {
                sections = new Type[] { typeof(C1B00.BarCodeItem), null, null };
            }
            else if (mainForm is HR100.MainForm)
            {
                sections = new Type[] { typeof(HR100.NouhinItemHeader), typeof(HR100.NouhinItemDetail), typeof(HR100.NouhinItemTotal) };
            }
            else if (mainForm is HR200.MainForm)
            {
                sections = new Type[] { typeof(HR200.SeikyuItemHeader), typeof(HR200.SeikyuItemMirror), typeof(HR200.SeikyuItemDetail) };
            }
            else if (mainForm is HR300.MainForm)
            {
                sections = new Type[] { typeof(HR300.MitsumoriItemHeader), typeof(HR300.MitsumoriItemDetail), typeof(HR300.MitsumoriItemTotal) };
            }
            else if (mainForm is HR400.MainForm)
            {
                sections = new Type[] { typeof(HR400.OkuriItemHeader), typeof(HR400.OkuriItemDetail), null };
            }
            else if (mainForm is HR500.MainForm)
            {
                sections = new Type[] { typeof(HR500.JutyuItemHeader), typeof(HR500.JutyuItemDetail), typeof(HR500.JutyuItemTotal) };
            }
            else if (mainForm is SR100.MainForm)
            {
                sections = new Type[] { typeof(SR100.TyumonItemHeader), typeof(SR100.TyumonItemDetail), typeof(SR100.TyumonItemTotal) };
            }
            else if (mainForm is SR200.MainForm)
            {
                sections = new Type[] { typeof(SR200.ShiharaiItemHeader), typeof(SR200.ShiharaiItemMirror), typeof(SR200.ShiharaiItemDetail) };
            }
            else
            {
                // An unrecognised form, or a null mainForm, lists nothing except fixed text.
                return null;
            }
            // A section value outside 0 to 2 would throw IndexOutOfRangeException here.
            return sections[(int)type];
        }

        /// <summary>
        /// 項目名を取得します。基本設定の名称を使う項目はその名称に、そうでない項目は列挙子の名前になります。
        /// </summary>
        private static string GetItemName(FormatFormBase mainForm, Controller controller, object value)
        {
            // Without a base setting no lookup is made; an empty name from ItemTools also falls
            // back to the enum's name.
            string name = (controller.BaseSetting == null) ? string.Empty
                : ItemTools.GetItemName(mainForm.Type, (int)value, controller.BaseSetting);
            return string.IsNullOrEmpty(name) ? FreeFormatEnumConverter.GetName(value) : name;
        }

        /// <summary>
        /// 区分の表題を取得します。
        /// </summary>
        private static string GetCaption(SelectItemType type)
        {
            switch (type)
            {
                case SelectItemType.Top: return "上部の項目";
                case SelectItemType.Middle: return "中部の項目";
                case SelectItemType.Bottom: return "下部の項目";
                // FixText and any other value get the fixed-text caption.
                default: return "固定印字の項目";
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 閉じるボタンでは破棄せずに隠します。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into Hide; a close for any other reason, such as
            // the owner closing or the application shutting down, goes ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            // The base method is still called, so FormClosing handlers run and see Cancel already
            // set.
            base.OnFormClosing(e);
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolStripItems = new ToolStrip();
            this.FlowLayoutGuide = new ToolStripFlowLayout("FlowLayoutGuide");
            this.LabelGuide = new Label();
            this.ToolStripItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelGuide
            // 
            this.LabelGuide.AutoSize = true;
            this.LabelGuide.Text = "配置する項目を選択してください。配置済みの項目は選択すると表示します。";
            // 
            // FlowLayoutGuide
            // 
            this.FlowLayoutGuide.FlowLayout.Controls.Add(this.LabelGuide);
            // 
            // ToolStripItems
            // 
            this.ToolStripItems.Dock = DockStyle.Fill;
            this.ToolStripItems.GripStyle = ToolStripGripStyle.Hidden;
            this.ToolStripItems.LayoutStyle = ToolStripLayoutStyle.Flow;
            // The guide takes a whole row, so the item buttons start on the next one (Mono's flow
            // settings take no break for a ToolStripItem).
            this.FlowLayoutGuide.AutoSize = false;
            this.FlowLayoutGuide.Size = new Size(ColumnCount * (ButtonSize.Width + 2), ButtonSize.Height);
            this.ToolStripItems.Items.Add(this.FlowLayoutGuide);
            // Mono moves a hosted control only when its item changes size, so the guide panel is
            // put back on its item after each layout (else it lies over the first row of buttons).
            this.ToolStripItems.LayoutCompleted += delegate
            {
                this.FlowLayoutGuide.Control.Location = this.FlowLayoutGuide.Bounds.Location;
            };
            this.ToolStripItems.Name = "ToolStripItems";
            // 
            // SelectItemForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(ColumnCount * (ButtonSize.Width + 2) + 4, 200);
            this.Controls.Add(this.ToolStripItems);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectItemForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.ToolStripItems.ResumeLayout(false);
            this.ToolStripItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

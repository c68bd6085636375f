/*
 * Builds the print-condition part of a settings dialog for one text item of a quote layout. The
 * item's type (header, detail, total or fixed text) and its item number decide which condition
 * controls, labels and hotkeys appear. Combo and numeric handlers write each choice into the
 * working copy that CloneItem makes; some store 1 minus the combo index, some adjust the digit
 * count, and the combo handlers then refresh the form through SetFormItemValues. On the detail
 * Price and ProductName items a heading group offers subtotal, total, tax or blank-row buttons,
 * also reached with F6 and F7; each opens a title dialog whose print flags are copied to orders 1
 * to 4. Retrieval copies values back to the selected item and clears options the final digit count
 * cannot hold, and validation checks page height and a 36-digit rule for the tax breakdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// 条件設定ダイアログの印刷条件部が見積書に特化した文章フォーマットのダイアログです。
    /// </summary>
    public class ConditionDialogTextMitsumori : ConditionDialogText
    {
        #region コントロール

        /// <summary>
        /// 「小計行」ボタン
        /// </summary>
        private TormetoButton ButtonSubTotal;

        /// <summary>
        /// 「合計行」ボタン
        /// </summary>
        private TormetoButton ButtonTotal;

        /// <summary>
        /// 「以下余白」ボタン
        /// </summary>
        private TormetoButton ButtonBlank;

        /// <summary>
        /// 「消費税行」ボタン
        /// </summary>
        private TormetoButton ButtonTax;

        /// <summary>
        /// 見出しのボタンを配置するグループボックス
        /// </summary>
        private TormetoGroupBox GroupBoxTitleButton;

        /// <summary>
        /// 注意書きラベル
        /// </summary>
        private TormetoLabel Note;

        /// <summary>
        /// 小計行での印字
        /// </summary>
        private ConditionSetter ConditionSetterPrintOnSubtotal;

        /// <summary>
        /// 合計行での印字
        /// </summary>
        private ConditionSetter ConditionSetterPrintOnTotal;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        #endregion

        #region コンストラクタ及びデストラクタ

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public ConditionDialogTextMitsumori()
        {
            // Only the designer setup runs here, so the heading buttons, the note label and both
            // print-on setters stay null. ProcessDialogKey checks each button for null before
            // clicking it.
            this.InitializeComponent();
        }

        /// <summary>
        /// テキスト項目を渡されて初期化します。
        /// </summary>
        /// <param name="item">見積書用テキスト項目</param>
        /// <param name="pairItem">見積書用テキスト項目のペア</param>
        /// <param name="titleController">見出し関連クラス</param>
        public ConditionDialogTextMitsumori(FormatItemTextMitsumori item, FormatItemTextMitsumori pairItem, TitleRecordData titleController)
            : base(item, pairItem, titleController)
        {
            // The heading buttons, group box and note label are created before any item-specific
            // setup, so that InitingBaseCore can configure, move or hide them by item type.
            // ButtonTax is not created here: it is built only in the Price branch of
            // InitingBaseCore and stays null for every other item.
            this.ButtonSubTotal = new TormetoButton();
            this.ButtonTotal = new TormetoButton();
            this.ButtonBlank = new TormetoButton();
            this.GroupBoxTitleButton = new TormetoGroupBox();
            this.Note = new TormetoLabel();

            // Each new control is first added to the dialog itself. InitingBaseCore later adds the
            // chosen ones to the group box, the flow panel or the print-condition group, which in
            // Windows Forms moves a control away from its previous parent; the ones it does not
            // use are hidden and disabled there.
            this.Controls.Add(this.ButtonSubTotal);
            this.Controls.Add(this.ButtonTotal);
            this.Controls.Add(this.ButtonBlank);
            this.Controls.Add(this.GroupBoxTitleButton);
            this.Controls.Add(this.Note);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択項目のテキスト
        /// </summary>
        private new FormatItemTextMitsumori SelectedItem
        {
            // Hides the base property with a typed view of m_SelectedItemText. The as-cast yields
            // null for an item that is not a FormatItemTextMitsumori, so every ItemType and
            // GetItemRevNo check in this class expects a quote item to have been passed in.
            get { return this.m_SelectedItemText as FormatItemTextMitsumori; }
        }

        /// <summary>
        /// 変更後のテキスト項目
        /// </summary>
        private new FormatItemTextMitsumori ModifiedItem
        {
            // Typed view of whatever CloneItem last stored in m_ModifiedItemText. The
            // print-on-subtotal and print-on-total handlers and retrieval read and write the flags
            // through it.
            get { return this.m_ModifiedItemText as FormatItemTextMitsumori; }
        }

        /// <summary>
        /// 頁番号アイテムかどうか
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            get
            {
                // Only a header item whose number is MitsumoriNoPage returns true. Any other
                // header number, and every detail, total or fixed-text item, returns false.
                // CreateConditionSetterHeader routes the same header number to
                // CreateConditionSetterPageEdaban.
                if (this.SelectedItem.ItemType == MitsumoriItemType.Header &&
                    this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemHeader.MitsumoriNoPage)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region 基本的なイベントオーバーライド

        /// <summary>
        /// 項目をクローンします。
        /// </summary>
        protected override void CloneItem()
        {
            // Every handler in this class writes to this clone rather than to the selected item.
            // The pair is cloned only when one exists, so for an unpaired item m_ModifiedPairItem
            // is not assigned here, and the validation code checks it for null before reading it.
            this.m_ModifiedItemText = this.m_SelectedItemText.Clone() as FormatItemTextMitsumori;
            if (this.m_SelectedPairItem != null)
            {
                this.m_ModifiedPairItem = this.m_SelectedPairItem.Clone() as FormatItemTextMitsumori;
            }
        }

        #endregion

        #region 初期化（コントロールの個数などが、項目によって異なる）

        /// <summary>
        /// フォームの初期化を行います。
        /// </summary>
        protected override void InitingBaseCore()
        {
            // The as-cast gives null when the page settings are not the quote kind. Only the Price
            // branch below reads pageSettingsMitsumori, so that branch needs a
            // PageSettingsMitsumori.
            PageSettingsMitsumori pageSettingsMitsumori = this.m_PageSettings as PageSettingsMitsumori;

            // The page-print multi check box is hidden for every quote item, and the flow panel
            // shrinks by its height. Each branch below then grows the panel, and the dialog, by
            // the height of whatever it adds.
            this.MultiCheckBoxPrintPage.Visible = false;
            this.MultiCheckBoxPrintPage.Enabled = false;
            this.flowLayoutPanel1.Height -= this.MultiCheckBoxPrintPage.Height;

            // Four exclusive cases follow. The header total price gets an explanatory note and no
            // heading buttons; the detail Price item gets subtotal plus either total or tax; the
            // detail ProductName item gets the blank-row button; every other item hides all of
            // them.
            if (this.SelectedItem.ItemType == MitsumoriItemType.Header &&
                    this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemHeader.MitsumoriPriceTotal)
            {
                // The note says that tax on tax-inclusive products is still included when 含まない is
                // chosen. It is placed 3 pixels below ConditionSetterPrintCondition1, which
                // CreateConditionSetterHeader builds as the tax combo for this same header item,
                // so that setter must already exist when this runs.
                this.Note.Text = "※「含まない」とした場合でも、内税商品の税額は含まれます。";
                this.Note.Location = new Point(6, this.ConditionSetterPrintCondition1.Bottom + 3);
                this.Note.MaxTextLength = 60;

                // The print-condition group, the flow panel and the dialog each grow by the note's
                // height plus the same 3-pixel gap, so the added row is not clipped. For a note 15
                // pixels high, each grows by 18.
                this.GroupBoxPrintCondition.Height += this.Note.Height + 3;
                this.flowLayoutPanel1.Height += this.Note.Height + 3;
                this.Height += this.Note.Height + 3;

                // Adding the note to the group box moves it away from the dialog's own Controls,
                // where the constructor placed it.
                this.GroupBoxPrintCondition.Controls.Add(this.Note);

                // The header total has no heading rows, so all three buttons and their group box
                // are hidden and disabled.
                this.ButtonSubTotal.Enabled = false;
                this.ButtonSubTotal.Visible = false;
                this.ButtonTotal.Enabled = false;
                this.ButtonTotal.Visible = false;
                this.ButtonBlank.Enabled = false;
                this.ButtonBlank.Visible = false;

                this.GroupBoxTitleButton.Enabled = false;
                this.GroupBoxTitleButton.Visible = false;
            }
            else if (this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.Price)
            {
                // The ProductName branch configures the heading group the same way. Here the first
                // button is subtotal, at (6, 22) inside the group.
                this.GroupBoxTitleButton.LabeledLineVisible = true; 
                this.GroupBoxTitleButton.Margin = new Padding(0);
                this.GroupBoxTitleButton.Text = "見出しの設定";

                this.ButtonSubTotal.MaxTextLength = 14;
                this.ButtonSubTotal.Text = "小計行(F6)...";
                this.ButtonSubTotal.Location = new Point(6, 22);
                // Click handlers are attached only in a branch that shows the button, so a hidden
                // button has no handler. A PerformClick from ProcessDialogKey on such a button
                // opens no dialog.
                this.ButtonSubTotal.Click += new EventHandler(this.buttonSubTotal_Click);
                this.GroupBoxTitleButton.Controls.Add(this.ButtonSubTotal);

                // With OutputTotal set to SyncDetail, the second button edits the total rows;
                // otherwise it edits the tax-rate row. F7 reaches either one through
                // ProcessDialogKey. The second button sits 3 pixels right of the subtotal button,
                // e.g. at x = 6 + 100 + 3 = 109 when the subtotal button is 100 pixels wide.
                if (pageSettingsMitsumori.OutputTotal == OutputTotalType.SyncDetail)
                {
                    this.ButtonTotal.MaxTextLength = 14;
                    this.ButtonTotal.Text = "合計行(F7)...";
                    this.ButtonTotal.Location = new Point(this.ButtonSubTotal.Location.X + this.ButtonSubTotal.Width + 3, 22);
                    this.ButtonTotal.Click += new EventHandler(this.buttonTotal_Click);
                    this.GroupBoxTitleButton.Controls.Add(this.ButtonTotal);
                }
                else
                {
                    this.ButtonTotal.Enabled = false;
                    this.ButtonTotal.Visible = false;

                    // ButtonTax is created only here. When it is non-null, ProcessDialogKey sends
                    // F7 to it instead of ButtonTotal.
                    this.ButtonTax = new TormetoButton();
                    this.ButtonTax.MaxTextLength = 14;
                    this.ButtonTax.Text = "消費税行(F7)...";
                    this.ButtonTax.Location = new Point(this.ButtonSubTotal.Location.X + this.ButtonSubTotal.Width + 3, 22);
                    this.ButtonTax.Click += new EventHandler(this.buttonTax_Click);
                    // The button is added to the dialog first and then to the group box. The
                    // second Add reparents it, so it is displayed inside the group box.
                    this.Controls.Add(this.ButtonTax);

                    this.GroupBoxTitleButton.Controls.Add(this.ButtonTax);
                }

                // The group gets 30 pixels plus one button row, e.g. 30 + 23 = 53 for a 23-pixel
                // button. The flow panel and the dialog grow by the same amount so the new row is
                // not clipped.
                this.GroupBoxTitleButton.Height = 30 + this.ButtonSubTotal.Height;
                this.flowLayoutPanel1.Controls.Add(this.GroupBoxTitleButton);
                this.flowLayoutPanel1.Height += this.GroupBoxTitleButton.Height;
                this.Height += this.GroupBoxTitleButton.Height;

                this.ButtonBlank.Enabled = false;
                this.ButtonBlank.Visible = false;

                this.Note.Visible = false;
                this.Note.Enabled = false;
            }
            else if (this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName)
            {
                // The product name item shows only the blank-row (以下余白) button, at the spot the
                // subtotal button uses for Price. F6 reaches it because ButtonSubTotal is disabled
                // below.
                this.GroupBoxTitleButton.LabeledLineVisible = true;
                this.GroupBoxTitleButton.Margin = new Padding(0);
                this.GroupBoxTitleButton.Text = "見出しの設定";

                this.ButtonBlank.MaxTextLength = 17;
                this.ButtonBlank.Text = "以下余白(F6)...";
                this.ButtonBlank.Location = new Point(6, 22);
                this.ButtonBlank.Click += new EventHandler(this.buttonBlank_Click);
                this.GroupBoxTitleButton.Controls.Add(this.ButtonBlank);

                // The height arithmetic mirrors the Price branch: 30 plus the button height, added
                // to the flow panel and to the dialog.
                this.GroupBoxTitleButton.Height = 30 + this.ButtonBlank.Height;
                this.flowLayoutPanel1.Controls.Add(this.GroupBoxTitleButton);
                this.flowLayoutPanel1.Height += this.GroupBoxTitleButton.Height;
                this.Height += this.GroupBoxTitleButton.Height;

                this.ButtonSubTotal.Enabled = false;
                this.ButtonSubTotal.Visible = false;
                this.ButtonTotal.Enabled = false;
                this.ButtonTotal.Visible = false;

                this.Note.Visible = false;
                this.Note.Enabled = false;
            }
            else
            {
                // An item without heading settings hides every heading control. The group box is
                // never added to the flow panel here, so neither the panel nor the dialog grows.
                this.ButtonSubTotal.Enabled = false;
                this.ButtonSubTotal.Visible = false;
                this.ButtonTotal.Enabled = false;
                this.ButtonTotal.Visible = false;
                this.ButtonBlank.Enabled = false;
                this.ButtonBlank.Visible = false;

                this.GroupBoxTitleButton.Enabled = false;
                this.GroupBoxTitleButton.Visible = false;

                this.Note.Visible = false;
                this.Note.Enabled = false;
            }
        }

        #endregion
        #region 小計、合計行、以下余白、消費税行見出し編集

        /// <summary>
        /// Opens the title dialog for the total rows (F7 under SyncDetail). ShowTitleDialog expands
        /// Total into three title records.
        /// </summary>
        private void buttonTotal_Click(object sender, EventArgs e)
        {
            this.ShowTitleDialog(TitleRowKind.Total);
        }

        /// <summary>
        /// Opens the title dialog for the single Zeiritsu title record; F7 reaches it when
        /// OutputTotal is not SyncDetail.
        /// </summary>
        private void buttonTax_Click(object sender, EventArgs e)
        {
            this.ShowTitleDialog(TitleRowKind.Zeiritsu);
        }

        /// <summary>
        /// Opens the title dialog for the single SubTotal title record, reached by F6 on the Price
        /// item.
        /// </summary>
        private void buttonSubTotal_Click(object sender, EventArgs e)
        {
            this.ShowTitleDialog(TitleRowKind.SubTotal);
        }

        /// <summary>
        /// Opens the title dialog for the single Yohaku title record, reached by F6 on the
        /// ProductName item.
        /// </summary>
        private void buttonBlank_Click(object sender, EventArgs e)
        {
            this.ShowTitleDialog(TitleRowKind.Blank);
        }

        /// <summary>
        /// Maps an order and a title record kind to the number that GetTitleRecord takes, using the
        /// quote-specific helper. ShowTitleDialog calls it with the selected item's Order when
        /// opening the dialog, and with orders 1 to 4 when copying the Print flag.
        /// </summary>
        private int GetTitleEda(int order, TitleRecordKind kind)
        {
            return ItemTools.TitleRecord.Mitsumori.GetTitleEda(order, kind);
        }

        /// <summary>
        /// 見出し座標編集ダイアログを表示します。
        /// </summary>
        /// <param name="rowKind">編集を開始する行区分</param>
        private void ShowTitleDialog(TitleRowKind rowKind)
        {
            // The list passed to the title dialog holds one record for the blank, subtotal and tax
            // rows, and three for totals, in the order ZeinukiTotal, ShouhizeiTotal, Total. The OK
            // branch reads Print back from indexes 0, 1 and 2 in that same order.
            List<TitleRecordEntity> titleList = new List<TitleRecordEntity>();

            // Records are looked up for the selected item's own Order. Any other row kind returns
            // before a dialog is shown.
            switch (rowKind)
            {
                case TitleRowKind.Blank:
                    titleList.Add(this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.Yohaku)));
                    break;
                case TitleRowKind.SubTotal:
                    titleList.Add(this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.SubTotal)));
                    break;
                case TitleRowKind.Total:
                    TitleRecordEntity zeinukiTotal = this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.ZeinukiTotal));
                    TitleRecordEntity shouhizeiTotal = this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.ShouhizeiTotal));
                    TitleRecordEntity total = this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.Total));

                    titleList.Add(zeinukiTotal);
                    titleList.Add(shouhizeiTotal);
                    titleList.Add(total);
                    break;
                case TitleRowKind.Zeiritsu:
                    TitleRecordEntity zeiritsu = this.m_TitleController.GetTitleRecord(this.GetTitleEda(this.SelectedItem.Order, TitleRecordKind.Zeiritsu));
                    titleList.Add(zeiritsu);
                    break;
                default:
                    return;
            }

            // Finds the text item passed to the title dialog. Order 1 gives order 0 and rev 102;
            // Order 2 gives 102 + 100 + 300 = 502; Order 3 gives 602. Orders after the first
            // therefore step by 100 from 502.
            int order = this.SelectedItem.Order - 1;
            int rev = order == 0 ? 102 : 102 + 100 * order + 300;
            FormatItemTextBase item;
            // When the computed number is the selected item's own RevNo, the working copy is
            // passed, which carries edits not yet retrieved. Otherwise the matching item is
            // searched for among the controller's text items.
            if (rev == this.m_SelectedItemText.RevNo)
            {
                item = this.m_ModifiedItemText;
            }
            else
            {
                item = this.m_SelectedItemText.Controller.TextItems.Find(
                    delegate(FormatItemTextBase txtItem)
                    {
                        return txtItem.RevNo == rev;
                    }
                );

                // If no text item has that number, a new one is built with font size 4, character
                // interval 0 and a fixed font name. It is only passed to the title dialog and is
                // not added to TextItems here.
                if (item == null)
                {
                    item = new FormatItemTextMitsumori(this.m_SelectedItemText.Controller, rev);
                    item.FontSize = 4;
                    item.CharInterval = 0;
                    item.FontName = "ＭＳ 明朝";
                }
            }

            // The using block disposes the title dialog however it closes. Print flags are copied
            // only when it returns OK.
            using (ConditionDialogTitle dialog = new ConditionDialogTitle(rowKind, this.m_PageSettings.DesignUnit, titleList, item))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    switch (rowKind)
                    {
                        case TitleRowKind.Blank:
                            // The Print value of the record passed for the selected order is
                            // copied to the Yohaku record of orders 1 to 4. For example, Print
                            // false on order 3 also sets orders 1, 2 and 4 to false. Only Print is
                            // copied across orders here.
                            bool blankPrint = titleList[0].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.Yohaku)).Print = blankPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.Yohaku)).Print = blankPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.Yohaku)).Print = blankPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.Yohaku)).Print = blankPrint;
                            break;
                        case TitleRowKind.SubTotal:
                            // Same copy for the SubTotal record; index 0 holds the only record
                            // added for this row kind.
                            bool subtotalPrint = titleList[0].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.SubTotal)).Print = subtotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.SubTotal)).Print = subtotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.SubTotal)).Print = subtotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.SubTotal)).Print = subtotalPrint;
                            break;
                        case TitleRowKind.Total:
                            // Totals copy three flags independently, each read from the index at
                            // which its record was added: 0 for ZeinukiTotal, 1 for
                            // ShouhizeiTotal, 2 for Total. The Add order above and these indexes
                            // must stay in step.
                            bool zeiukiTotalPrint = titleList[0].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.ZeinukiTotal)).Print = zeiukiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.ZeinukiTotal)).Print = zeiukiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.ZeinukiTotal)).Print = zeiukiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.ZeinukiTotal)).Print = zeiukiTotalPrint;

                            bool shouhizeiTotalPrint = titleList[1].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.ShouhizeiTotal)).Print = shouhizeiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.ShouhizeiTotal)).Print = shouhizeiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.ShouhizeiTotal)).Print = shouhizeiTotalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.ShouhizeiTotal)).Print = shouhizeiTotalPrint;

                            bool totalPrint = titleList[2].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.Total)).Print = totalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.Total)).Print = totalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.Total)).Print = totalPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.Total)).Print = totalPrint;
                            break;
                        case TitleRowKind.Zeiritsu:
                            // The Zeiritsu flag is copied the same way. The default here only
                            // exits, because the first switch has already returned for any other
                            // row kind.
                            bool zeiritsuPrint = titleList[0].Print;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(1, TitleRecordKind.Zeiritsu)).Print = zeiritsuPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(2, TitleRecordKind.Zeiritsu)).Print = zeiritsuPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(3, TitleRecordKind.Zeiritsu)).Print = zeiritsuPrint;
                            this.m_TitleController.GetTitleRecord(this.GetTitleEda(4, TitleRecordKind.Zeiritsu)).Print = zeiritsuPrint;
                            break;
                        default:
                            return;
                    }
                }

            }
        }

        #endregion

        #region 各条件設定の初期化

        /// <summary>
        /// The base setters are built first, then the item-type branch adds its own, and only then
        /// are the print-on setters appended. Within this method they are therefore the last
        /// entries in m_PrintConditionSetterList, and needsHotKey sees the count the branches left
        /// behind.
        /// </summary>
        protected override void CreateConditionSetter()
        {
            base.CreateConditionSetter();

            switch (this.SelectedItem.ItemType)
            {
                case MitsumoriItemType.Header:
                    this.CreateConditionSetterHeader();
                    break;
                case MitsumoriItemType.Detail:
                    this.CreateConditionSetterDetail();
                    break;
                case MitsumoriItemType.Total:
                    this.CreateConditionSetterTotal();
                    break;
                case MitsumoriItemType.FixText:
                    this.CreateConditionSetterFixText();
                    break;
                default:
                    break;
            }

            // 小計行印字
            if (this.SelectedItem.PrintOnSubtotalEnabled)
            {
                // needsHotKey is read before the subtotal setter is added. With two or more print
                // setters already present, subtotal gets &P and total gets &Q. With zero or one,
                // subtotal gets &O only when a total setter follows, total gets &P, and a lone
                // subtotal setter gets no hotkey.
                bool needsHotKey = this.m_PrintConditionSetterList.Count > 1;

                this.ConditionSetterPrintOnSubtotal = new ConditionSetter(UseControlKind.ComboBox);
                this.ConditionSetterPrintOnSubtotal.LabelHeaderText = "小計行での印字";
                if (needsHotKey)
                {
                    this.ConditionSetterPrintOnSubtotal.LabelHeaderText += "(&P)";
                }
                else if (this.SelectedItem.PrintOnTotalEnabled)
                {
                    this.ConditionSetterPrintOnSubtotal.LabelHeaderText += "(&O)";
                }
                // Index 0 is する (print). The handler stores SelectedIndex == 0, and
                // SetFormItemValuesCore maps true back to index 0 and false to 1.
                this.ConditionSetterPrintOnSubtotal.ComboItems = new string[] { "する", "しない" };
                this.ConditionSetterPrintOnSubtotal.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintOnSubtotal_ComboBoxSelectedIndexChanged);

                this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintOnSubtotal);

                // 合計行での印字
                if (this.SelectedItem.PrintOnTotalEnabled)
                {
                    // The total setter is built only inside the subtotal block. An item with
                    // PrintOnTotalEnabled but without PrintOnSubtotalEnabled therefore gets
                    // neither, and SetFormItemValuesCore and RetrieveFormItemValuesCore use the
                    // same nesting.
                    this.ConditionSetterPrintOnTotal = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintOnTotal.LabelHeaderText = "合計行での印字";
                    if (needsHotKey)
                    {
                        this.ConditionSetterPrintOnTotal.LabelHeaderText += "(&Q)";
                    }
                    else
                    {
                        this.ConditionSetterPrintOnTotal.LabelHeaderText += "(&P)";
                    }
                    this.ConditionSetterPrintOnTotal.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintOnTotal.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintOnTotal_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintOnTotal);
                }
            }
        }

        private void ConditionSetterPrintOnTotal_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 turns printing on the total row on, and any other index turns it off. Unlike
            // the numbered print-condition handlers, this one does not call SetFormItemValues.
            TormetoComboBox cmb = sender as TormetoComboBox;
            this.ModifiedItem.PrintOnTotal = cmb.SelectedIndex == 0;
        }

        private void ConditionSetterPrintOnSubtotal_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the subtotal row: index 0 stores true, and the form is not refreshed.
            TormetoComboBox cmb = sender as TormetoComboBox;
            this.ModifiedItem.PrintOnSubtotal = cmb.SelectedIndex == 0;
        }
        #endregion

        #region ヘッダー

        /// <summary>
        /// 各条件設定コントロールを送られる値に合わせて値を加工します。
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            // The item number is cast to the header enum. A number with no case gets nothing
            // beyond the base setters.
            switch ((MitsumoriItemHeader)this.SelectedItem.GetItemRevNo())
            {
                case MitsumoriItemHeader.MitsumoriNoPage:
                    this.CreateConditionSetterPageEdaban();
                    break;
                case MitsumoriItemHeader.TokuName1:
                    // TokuName1 can be split over two rows. Index 0 (する) enables the upper-row
                    // digit setter through PrintCondition1SelectedIndexChangedCore. Because
                    // ValueExchangePrintCondition1 is true for this item, index 0 is stored as
                    // PrintCondition1 = 1.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // The upper-row digit count starts disabled and ranges from 1 to Digit - 1,
                    // never below 1. A 20-digit item allows 1 to 19, a 1-digit item allows only 1,
                    // and at most two characters can be typed.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.Enabled = false;
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case MitsumoriItemHeader.TokuTel:
                    // TEL and FAX share a two-entry combo stored as the plain index, because
                    // ValueExchangePrintCondition1 is false for them. Index 0 prints the number
                    // only; index 1 also prints the title text.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(TEL:)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case MitsumoriItemHeader.TokuFax:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(FAX:)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // A two-entry placement combo stored as its plain index: 0 is fixed print, 1 is
                // automatic placement.
                case MitsumoriItemHeader.TokuKeisyou:
                    // 印字位置編集タイプ
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字位置";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "固定印字", "自動配置" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // Both codes share a four-entry bracket combo. In
                // PrintCondition1SelectedIndexChangedCore, index 0 keeps the base code digit count
                // and any bracket option adds 2, so a 4-digit code becomes 6. The leading-zero
                // setter goes into m_EditTypeConditionSetterList rather than the print list.
                case MitsumoriItemHeader.BuCode:
                case MitsumoriItemHeader.TantouCode:
                    // コード編集
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 前ゼロ印字
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "前ゼロ印字(&J)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // The row count is a numeric setter from 2 to 10 in the edit-type list, saved to
                // PrintCondition1 on validation. The page combo stores its plain index in
                // PrintCondition2: 0 first page, 1 all pages, 2 last page.
                case MitsumoriItemHeader.ZeiUchiwake:
                    // 行数
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition1.NumericUpDownValidated += new EventHandler(this.PrintCondition1NumericUpDownValidated);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    this.ConditionSetterPrintCondition1.UnitText = "行";
                    this.ConditionSetterPrintCondition1.Enabled = true;
                    this.ConditionSetterPrintCondition1.NumericLimitLength = 2;
                    this.ConditionSetterPrintCondition1.NumericMaxValue = 10;
                    this.ConditionSetterPrintCondition1.NumericMinValue = 2;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case MitsumoriItemHeader.MitsumoriPriceTotal:
                    //消費税の印字
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "消費税";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "含む", "含まない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case MitsumoriItemHeader.Comment:
                    // 行数
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = 256;
                    
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition1.NumericUpDownValidated += new EventHandler(this.PrintCondition1NumericUpDownValidated);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    this.ConditionSetterPrintCondition1.UnitText = "行";
                    this.ConditionSetterPrintCondition1.Enabled = true;
                    this.ConditionSetterPrintCondition1.NumericLimitLength = 3;
                    this.ConditionSetterPrintCondition1.NumericMaxValue = 100;
                    this.ConditionSetterPrintCondition1.NumericMinValue = 1;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 明細

        /// <summary>
        /// 各条件設定コントロールを送られる値に合わせて値を加工します。
        /// </summary>
        private void CreateConditionSetterDetail()
        {
            // A detail number with no case keeps only the base setters.
            switch ((MitsumoriItemDetail)this.SelectedItem.GetItemRevNo())
            {
                case MitsumoriItemDetail.ProductCode:
                    // Three combos are built. The bracket edit and the code choice are stored as
                    // plain indexes. Non-general-product printing is stored as 1 - index by the
                    // PrintCondition3 handler, so する becomes 1 and しない becomes 0.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
                case MitsumoriItemDetail.SerialNumber:
                    // Built like TokuName1, except that the priority combo is enabled at creation
                    // only when a pair item exists. PrintCondition1SelectedIndexChangedCore later
                    // also requires the split to be on.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.ConditionSetterPrintCondition3.Enabled = this.m_SelectedPairItem != null;

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
                case MitsumoriItemDetail.ProductName:
                    // The digit setter is limited to 3 typed characters and to 1 through Digit -
                    // 1, so a 40-digit item allows 1 to 39. The product name then gets the split,
                    // upper-row digit, priority, name-choice and tax-breakdown combos.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 3;
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.ConditionSetterPrintCondition3.Enabled = this.m_SelectedPairItem != null;

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    // Index 0 prints 商品名; index 1 prints the second name, whose caption is taken
                    // from BaseSetting.ProductName2.
                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    this.ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", this.SelectedItem.BaseSetting.ProductName2 };
                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);

                    // ValueExchangePrintCondition5 names this combo for ProductName and
                    // ProductName2. ValidateFormItemValuesCore requires 36 digits on one row when
                    // PrintCondition5 is 1.
                    this.ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                    this.ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition5);
                    break;
                // The same setters as ProductName, without the name-choice combo.
                case MitsumoriItemDetail.ProductName2:
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 3;
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.ConditionSetterPrintCondition3.Enabled = this.m_SelectedPairItem != null;

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    this.ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                    this.ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition5);
                    break;
                case MitsumoriItemDetail.SerialNumberBottom:
                    // The lower-row item gets only the priority combo, stored as its plain index,
                    // and the base digit setter is relabelled as the lower-row digit count.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;
                case MitsumoriItemDetail.ProductNameBottom:
                case MitsumoriItemDetail.ProductName2Bottom:
                    // The lower name items also cap the digit setter at Digit - 1 with a floor of
                    // 1, then get the same priority combo and the same relabel.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;
                // Unit printing is stored reversed, so する becomes 1. RetrieveFormItemValuesCore
                // resets it to 0 when Digit is 2 or less for Irisuu, or 3 or less for HakoSuu. The
                // decimal-zero combo keeps its plain index in PrintCondition2 and sits in the
                // edit-type list.
                case MitsumoriItemDetail.Irisuu:
                case MitsumoriItemDetail.HakoSuu:
                    // 単位の印字
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // Discount-rate printing is also listed in ValueExchangePrintCondition1, so する is
                // stored as 1 and しない as 0.
                case MitsumoriItemDetail.Amount:
                    // 値引印字
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 小数点以下の０
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // These price, rate, product and sales items get only the decimal-zero combo in
                // the edit-type list: index 0 prints the zeros, index 1 follows the data.
                case MitsumoriItemDetail.UnitPrice:
                case MitsumoriItemDetail.CostUnitPrice:
                case MitsumoriItemDetail.UnitPriceForSale:
                case MitsumoriItemDetail.StandardUnitPrice:
                case MitsumoriItemDetail.MarginRate:
                case MitsumoriItemDetail.Product1:
                case MitsumoriItemDetail.Product2:
                case MitsumoriItemDetail.Product3:
                case MitsumoriItemDetail.Sales1:
                case MitsumoriItemDetail.Sales2:
                case MitsumoriItemDetail.Sales3:
                case MitsumoriItemDetail.TaniKubun1Amount:
                    // 小数点以下の０印字
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // A bracket choice sets Digit to BaseSetting.WarehouseCodeDigit plus 2, and index
                // 0 sets it back to that count.
                case MitsumoriItemDetail.WarehouseCode:
                    // コード編集
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case MitsumoriItemDetail.Zeiritsu:
                case MitsumoriItemDetail.CostZeiritsu:
                    // InitializeZeiritsuTaniSetter runs before the decimal-zero setter and
                    // InitializeZeiritsuKeigenMarkSetter after it. RetrieveFormItemValuesCore
                    // later resets PrintCondition1 and PrintCondition3 for these two items when
                    // Digit is too small.
                    this.InitializeZeiritsuTaniSetter();

                    // 小数点以下の０印字
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitializeZeiritsuKeigenMarkSetter("P");
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 合計

        /// <summary>
        /// 各条件設定コントロールを送られる値に合わせて値を加工します。
        /// </summary>
        private void CreateConditionSetterTotal()
        {
            // A total number with no case keeps only the base setters.
            switch ((MitsumoriItemTotal)this.SelectedItem.GetItemRevNo())
            {
                // Unlike the detail HakoSuu, the page choice here is PrintCondition2 and the
                // decimal-zero choice is PrintCondition3. Unit printing is stored reversed and is
                // reset when Digit is 3 or less.
                case MitsumoriItemTotal.Hakosuu:
                    // 単位の印字
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁(&P)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    // 小数点以下の０
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
                // Four page options are stored as the plain index: 0 total on the last page, 1
                // running total on every page, 2 page total on every page, 3 total on the first
                // page. Decimal zero goes to PrintCondition2.
                case MitsumoriItemTotal.Amount:
                case MitsumoriItemTotal.TotalMarginRate:
                case MitsumoriItemTotal.Product1:
                case MitsumoriItemTotal.Product2:
                case MitsumoriItemTotal.Product3:
                case MitsumoriItemTotal.Sales1:
                case MitsumoriItemTotal.Sales2:
                case MitsumoriItemTotal.Sales3:
                case MitsumoriItemTotal.TaniKubun1Amount:
                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // 小数点以下の０
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);

                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // Money totals get only the page combo, with the same four options.
                case MitsumoriItemTotal.Price:
                case MitsumoriItemTotal.Cost:
                case MitsumoriItemTotal.PriceForSale:
                case MitsumoriItemTotal.StandardPrice:
                case MitsumoriItemTotal.GrossMargin:
                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // The tax totals offer only two options, so index 1 means the first page here,
                // whereas in the four-option list the first page is index 3.
                case MitsumoriItemTotal.Sotozei:
                case MitsumoriItemTotal.Zeikomi:
                case MitsumoriItemTotal.Uchizei:
                    // 内容を印字する頁
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "先頭頁に合計を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 固定文字列

        /// <summary>
        /// 各条件設定コントロールを送られる値に合わせて値を加工します。
        /// </summary>
        private void CreateConditionSetterFixText()
        {
            // Every fixed text gets one page combo, stored as its plain index: 0 first page, 1 all
            // pages, 2 last page.
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            this.ConditionSetterPrintCondition1.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);

            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
        }

        #endregion

        #region 各コンボボックスイベント

        /// <summary>
        /// 印字条件1が変更されたときに呼ばれます。
        /// </summary>
        /// <param name="sender">TormetoComboBox（ハイコンボ）です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The side effects run before PrintCondition1 is written, so
            // PrintCondition1SelectedIndexChangedCore still sees the previous value. The
            // ProductCode digit adjustment relies on this to add or remove 2 only when the choice
            // moves between no brackets and brackets.
            TormetoComboBox cmb = sender as TormetoComboBox;

            this.PrintCondition1SelectedIndexChangedCore(cmb);

            // For an exchanged item, the two-entry combo is stored reversed: index 0 becomes 1 and
            // index 1 becomes 0. Every other item stores the index itself; for example, [ ] at
            // index 2 of the bracket combo is stored as 2.
            if (this.ValueExchangePrintCondition1())
            {
                this.m_ModifiedItemText.PrintCondition1 = 1 - cmb.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition1 = cmb.SelectedIndex;
            }

            // The refresh runs after both the side effects and the stored value are in place.
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件1の変更に伴い、関連する設定を更新します。
        /// </summary>
        /// <param name="comboBox">印字条件1のコンボボックスです。</param>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Only header and detail items have side effects here. Total and fixed-text items pass
            // through unchanged.
            switch (this.SelectedItem.ItemType)
            {
                case MitsumoriItemType.Header:
                    switch ((MitsumoriItemHeader)this.SelectedItem.GetItemRevNo())
                    {
                        case MitsumoriItemHeader.TokuName1:
                            // The upper-row digit count is editable only while split printing
                            // (index 0) is selected.
                            this.ConditionSetterPrintCondition2.Enabled = comboBox.SelectedIndex == 0;
                            break;
                        case MitsumoriItemHeader.BuCode:
                            // Digit is recomputed from the base setting rather than adjusted, so
                            // switching between bracket styles never adds 2 twice. A
                            // BumonCodeDigit of 5 gives 5 with no brackets and 7 with any of them.
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = this.m_SelectedItemText.BaseSetting.BumonCodeDigit;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = this.m_SelectedItemText.BaseSetting.BumonCodeDigit + 2;
                            }
                            break;
                        case MitsumoriItemHeader.TantouCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = this.m_SelectedItemText.BaseSetting.TantousyaCodeDigit;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = this.m_SelectedItemText.BaseSetting.TantousyaCodeDigit + 2;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case MitsumoriItemType.Detail:
                    switch ((MitsumoriItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        case MitsumoriItemDetail.ProductCode:
                            // Digit is adjusted relative to its current value, with the stored
                            // PrintCondition1 as the previous choice. Going from brackets to none
                            // subtracts 2 (floor 1), going from none to brackets adds 2, and
                            // switching between bracket styles leaves Digit unchanged. For
                            // example, 8 becomes 10 on ( ), stays 10 on [ ], and returns to 8 on
                            // しない.
                            if (comboBox.SelectedIndex == 0)
                            {
                                if (this.m_ModifiedItemText.PrintCondition1 != 0)
                                {
                                    this.m_ModifiedItemText.Digit = Math.Max(this.m_ModifiedItemText.Digit - 2, 1);
                                }
                            }
                            else
                            {
                                if (this.m_ModifiedItemText.PrintCondition1 == 0)
                                {
                                    this.m_ModifiedItemText.Digit += 2;
                                }
                            }
                            break;
                        case MitsumoriItemDetail.ProductName:
                        case MitsumoriItemDetail.SerialNumber:
                        case MitsumoriItemDetail.ProductName2:
                            // The upper-row digit count follows the split choice. The priority
                            // combo also needs a pair item, as it did when it was created.
                            this.ConditionSetterPrintCondition2.Enabled = comboBox.SelectedIndex == 0;
                            this.ConditionSetterPrintCondition3.Enabled = this.m_SelectedPairItem != null && comboBox.SelectedIndex == 0;
                            break;
                        case MitsumoriItemDetail.WarehouseCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                // As for the code items above, Digit is recomputed from
                                // WarehouseCodeDigit, plus 2 for any bracket style.
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.WarehouseCodeDigit;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.WarehouseCodeDigit + 2;

                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lists the items whose PrintCondition1 combo is stored as 1 - index. The handler above
        /// uses this list to choose the stored value, and as an override it gives the base class
        /// the same answer. A new two-entry combo must be added here to be stored reversed.
        /// </summary>
        protected override bool ValueExchangePrintCondition1()
        {
            switch (this.SelectedItem.ItemType)
            {
                case MitsumoriItemType.Header:
                    switch ((MitsumoriItemHeader)this.SelectedItem.GetItemRevNo())
                    {
                        case MitsumoriItemHeader.TokuName1:
                            return true;
                        default:
                            break;
                    }
                    break;
                case MitsumoriItemType.Detail:
                    switch ((MitsumoriItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        case MitsumoriItemDetail.ProductName:
                        case MitsumoriItemDetail.SerialNumber:
                        case MitsumoriItemDetail.Irisuu:
                        case MitsumoriItemDetail.HakoSuu:
                        case MitsumoriItemDetail.Amount:
                        case MitsumoriItemDetail.ProductName2:
                        case MitsumoriItemDetail.TaniKubun1Amount:
                            return true;
                        default:
                            break;
                    }
                    break;
                case MitsumoriItemType.Total:
                    switch ((MitsumoriItemTotal)this.SelectedItem.GetItemRevNo())
                    {
                        case MitsumoriItemTotal.Hakosuu:
                            return true;
                        default:
                            break;
                    }
                    break;
                case MitsumoriItemType.FixText:
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// 印字条件2が変更されたときに呼ばれます。
        /// </summary>
        /// <param name="sender">TormetoComboBox（ハイコンボ）です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintCondition2 is always stored as the plain index; no exchange applies to it here.
            TormetoComboBox cmb = sender as TormetoComboBox;
            this.m_ModifiedItemText.PrintCondition2 = cmb.SelectedIndex;

            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件3が変更されたときに呼ばれます。
        /// </summary>
        /// <param name="sender">TormetoComboBox（ハイコンボ）です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The core step runs first, as for condition 1. Then the ProductCode combo is stored
            // reversed; this test must agree with ValueExchangePrintCondition3.
            TormetoComboBox cmb = sender as TormetoComboBox;
            this.PrintCondition3SelectedIndexChangedCore(cmb);
            if (this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductCode)
            {
                this.m_ModifiedItemText.PrintCondition3 = 1 - cmb.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition3 = cmb.SelectedIndex;
            }

            this.SetFormItemValues();
        }

        protected override bool ValueExchangePrintCondition3()
        {
            // True only for the detail ProductCode item, matching the reversal in the handler
            // above.
            return this.SelectedItem.ItemType == MitsumoriItemType.Detail
                    && this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductCode;
        }

        /// <summary>
        /// 印字条件3の変更に伴い、関連する設定を更新します。
        /// </summary>
        /// <param name="comboBox">印字条件3のコンボボックスです。</param>
        private void PrintCondition3SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            switch (this.SelectedItem.ItemType)
            {
                case MitsumoriItemType.Header:
                    break;
                case MitsumoriItemType.Detail:
                    break;
                case MitsumoriItemType.Total:
                    break;
                case MitsumoriItemType.FixText:
                    break;
            }
        }

        protected override bool ValueExchangePrintCondition5()
        {
            // True for detail ProductName and ProductName2, the two items whose PrintCondition5 is
            // the tax-breakdown combo.
            return this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                (this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName ||
                    this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName2);
        }

        #endregion

        #region 一部のNumericUpDownイベント（編集タイプのなど）

        /// <summary>
        /// 印字条件1のNumericUpDownのValidated値が変化したときに呼ばれます。
        /// </summary>
        /// <param name="sender">TormetoNumericUpDown（ハイニューメリックアップダウン）です。</param>
        /// <param name="e">イベント引数です。</param>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            // The decimal value is cast to int, so any fraction is dropped. Unlike the combo
            // handlers, this does not refresh the form.
            TormetoNumericUpDown nud = sender as TormetoNumericUpDown;
            this.m_ModifiedItemText.PrintCondition1 = (int)nud.Value;
        }

        /// <summary>
        /// 印字条件2のNumericUpDownのValidated値が変化したときに呼ばれます。
        /// </summary>
        /// <param name="sender">TormetoNumericUpDown（ハイニューメリックアップダウン）です。</param>
        /// <param name="e">イベント引数です。</param>
        private void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            // Stores the upper-row digit count as an int without refreshing the form; the
            // validation's 36-digit rule reads this value.
            TormetoNumericUpDown nud = sender as TormetoNumericUpDown;
            this.m_ModifiedItemText.PrintCondition2 = (int)nud.Value;
        }

        /// <summary>
        /// ダイアログのショートカットキー処理を独自設定します。
        /// </summary>
        /// <param name="keyData">押されたキーデータです。</param>
        /// <returns>キーを処理した場合は真を返します。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F6 clicks the subtotal button when it is enabled (the Price item) and otherwise the
            // blank-row button whenever one exists, and reports the key as handled in both cases.
            // F6 reaches the base only when both are null.
            if (keyData == Keys.F6)
            {
                if (this.ButtonSubTotal != null && this.ButtonSubTotal.Enabled)
                {
                    this.ButtonSubTotal.PerformClick();
                    return true;
                }
                else if (this.ButtonBlank != null)
                {
                    this.ButtonBlank.PerformClick();
                    return true;
                }
            }
            else if (keyData == Keys.F7)
            {
                // F7 prefers ButtonTax, which exists only on the Price item when totals are not
                // SyncDetail, and then ButtonTotal. After the parameterized constructor
                // ButtonTotal is never null, so F7 is then consumed here.
                if (this.ButtonTax != null)
                {
                    this.ButtonTax.PerformClick();
                    return true;
                }
                else if (this.ButtonTotal != null)
                {
                    this.ButtonTotal.PerformClick();
                    return true;
                }
            }


            // Other keys, and F6 or F7 when no matching button exists, go to the base handling.
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region コントロール値設定

        protected override void SetFormItemValuesCore()
        {
            // Base values are set first. The print-on setters are filled only under the same
            // nesting that created them, so their null fields are never touched. true maps to
            // index 0 (する) and false to 1.
            base.SetFormItemValuesCore();

            if (this.SelectedItem.PrintOnSubtotalEnabled)
            {
                this.ConditionSetterPrintOnSubtotal.Value = this.ModifiedItem.PrintOnSubtotal ? 0 : 1;

                if (this.SelectedItem.PrintOnTotalEnabled)
                {
                    this.ConditionSetterPrintOnTotal.Value = this.ModifiedItem.PrintOnTotal ? 0 : 1;
                }

            }
        }

        protected override void RetrieveFormItemValuesCore()
        {
            // Copies the two print-on flags from the working copy to the selected item under the
            // same nesting. It then clears options whose automatic formatting cannot fit the final
            // Digit, checking the values the base step left on SelectedItem.
            base.RetrieveFormItemValuesCore();

            if (this.SelectedItem.PrintOnSubtotalEnabled)
            {
                this.SelectedItem.PrintOnSubtotal = this.ModifiedItem.PrintOnSubtotal;

                if (this.SelectedItem.PrintOnTotalEnabled)
                {
                    this.SelectedItem.PrintOnTotal = this.ModifiedItem.PrintOnTotal;
                }
            }

            switch (this.SelectedItem.ItemType)
            {
                case MitsumoriItemType.Detail:
                    switch ((MitsumoriItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        // A bracket choice is reset to 0 when Digit is below 2: Digit 1 with
                        // PrintCondition1 2 becomes 0, while Digit 2 keeps it.
                        case MitsumoriItemDetail.ProductCode:
                            // 自動で編集を行う関係で桁が2以下になりえないのでのクリアする
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit < 2)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // The threshold is 2 or less: Digit 2 with unit printing on is reset to 0,
                        // while Digit 3 keeps it.
                        case MitsumoriItemDetail.Irisuu:
                            // 自動で編集を行う関係で桁が2以下になりえないのでのクリアする
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 2)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // The threshold is 3 or less: Digit 3 with unit printing on is reset to 0,
                        // while Digit 4 keeps it.
                        case MitsumoriItemDetail.HakoSuu:
                            // 自動で編集を行う関係で桁が2以下になりえないのでのクリアする
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 3)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // The resets depend on PrintCondition3. When it is 0, PrintCondition1 1
                        // needs Digit above 2 and PrintCondition1 2 needs Digit above 1. Otherwise
                        // the limits rise to 4 and 3, PrintCondition3 is cleared together with
                        // PrintCondition1, and with PrintCondition1 0 only PrintCondition3 is
                        // cleared when Digit is 2 or less. Example: Digit 4, PrintCondition3 1,
                        // PrintCondition1 1 resets both to 0.
                        case MitsumoriItemDetail.Zeiritsu:
                        case MitsumoriItemDetail.CostZeiritsu:
                            // 自動で編集を行う関係で桁がそれ以下になりえないのでのクリアする
                            if (this.SelectedItem.PrintCondition3 == 0)
                            {
                                if (this.SelectedItem.Digit <= 2 &&
                                    this.SelectedItem.PrintCondition1 == 1)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                }

                                if (this.SelectedItem.Digit <= 1 &&
                                    this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                }
                            }
                            else
                            {
                                if (this.SelectedItem.Digit <= 4 &&
                                    this.SelectedItem.PrintCondition1 == 1)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                if (this.SelectedItem.Digit <= 3 &&
                                    this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                if (this.SelectedItem.Digit <= 2 &&
                                    this.SelectedItem.PrintCondition1 == 0)
                                {
                                    this.SelectedItem.PrintCondition3 = 0;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case MitsumoriItemType.Total:
                    switch ((MitsumoriItemTotal)this.SelectedItem.GetItemRevNo())
                    {
                        // The total Hakosuu uses the same limit as the detail HakoSuu: unit
                        // printing is reset when Digit is 3 or less.
                        case MitsumoriItemTotal.Hakosuu:
                            // 自動で編集を行う関係で桁が2以下になりえないのでのクリアする
                            if (this.SelectedItem.PrintCondition1 != 0 &&
                                this.SelectedItem.Digit <= 3)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 値の検証（項目ごと）

        protected override bool ValidateFormItemValuesCommon()
        {
            // The page-fit check runs only after the base checks pass, and only for comment and
            // ZeiUchiwake items, whose row counts are set in this dialog.
            bool result = base.ValidateFormItemValuesCommon();

            if (result)
            {
                if (ItemTools.IsComment(this.m_ModifiedItemText) ||
                    ItemTools.IsZeiUchiwake(this.m_ModifiedItemText))
                {
                    double height;
                    int startY;

                    // In millimetre designs, the available height is RowCount tenths of a
                    // millimetre converted to twips; RowCount 2500 gives 250 mm. StartPointY is
                    // converted with LocationMilliYPerTenToY.
                    if (this.m_PageSettings.DesignUnit == Unit.Milli)
                    {
                        height = UnitConverter.Instance.MilliToTwips(this.m_PageSettings.RowCount / 10.0);
                        startY = UnitConverter.LocationMilliYPerTenToY(this.m_ModifiedItemText.StartPointY);
                    }
                    else
                    {
                        // Otherwise the height is RowCount divided by the item's row pitch value,
                        // in inches. StartPointY is a 1-based row converted to inches at 6 or 8
                        // rows per inch, then to pixels: at 6 rows and 96 pixels per inch, row 7
                        // gives (7 - 1) / 6 = 1 inch, which is 96 pixels.
                        height = UnitConverter.Instance.InchToTwips(this.m_PageSettings.RowCount / this.m_ModifiedItemText.RowPitchValue);
                        startY = (int)(((this.m_PageSettings.RowPitch == RowHeightPitch.PerSix ?
                            (this.m_ModifiedItemText.StartPointY - 1.0) / 6.0 :
                            (this.m_ModifiedItemText.StartPointY - 1.0) / 8.0) * UnitConverter.Instance.PixelsPerInchY));
                    }

                    // Both sides are now vertical pixels. The item needs its single-row text
                    // height multiplied by its row count.
                    int totalHeight = (int)UnitConverter.Instance.TwipsToPixelsY(height);
                    int rowCount = ItemTools.GetRowCount(this.m_ModifiedItemText);

                    // The Graphics obtained from the controller's PaperGraphics is disposed at the
                    // end of this block.
                    using (Graphics g = this.m_SelectedItemText.Controller.PaperGraphics)
                    {
                        int itemHeight = ItemTools.GetTextItemHeight(g, this.m_ModifiedItemText) * rowCount;

                        // Fails when the start position plus the item height exceeds the available
                        // height. With 1000 pixels available, a start of 900 and 5 rows of 30
                        // pixels give 1050, so the warning shows, focus moves to the Y position
                        // field and false is returned.
                        if (totalHeight < itemHeight + startY)
                        {
                            TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                            this.LabeledNumericUpDownLocationY.Focus();
                            return false;
                        }
                    }
                }
            }

            return result;
        }

        protected override bool ValidateFormItemValuesCore()
        {
            // The 36-digit rule runs only after the base checks pass. Every failing case sets
            // isMarginNG, so one message covers them all.
            bool result = base.ValidateFormItemValuesCore();

            if (result)
            {
                bool isMarginNG = false;

                if (this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                    (this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName ||
                        this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName2))
                {
                    // Applies to the upper name items when PrintCondition5 is 1. PrintCondition1 1
                    // means split printing (index 0 stored reversed). The item then fails if Digit
                    // is under 36, or if PrintCondition2, the upper-row digit count, is under 36
                    // while the pair is under 36 digits or there is no pair. Example: Digit 40 and
                    // PrintCondition2 30 fail with no pair but pass with a 40-digit pair.
                    if (this.m_ModifiedItemText.PrintCondition5 == 1)
                    {
                        if (this.m_ModifiedItemText.PrintCondition1 == 1)
                        {
                            if (this.m_ModifiedItemText.Digit < 36 ||
                                (this.m_ModifiedPairItem != null && this.m_ModifiedPairItem.Digit < 36 &&
                                    this.m_ModifiedItemText.PrintCondition2 < 36) ||
                                (this.m_ModifiedPairItem == null && this.m_ModifiedItemText.PrintCondition2 < 36))
                            {
                                isMarginNG = true;
                            }
                        }
                        else
                        {
                            // Without splitting, the whole item must have at least 36 digits.
                            if (this.m_ModifiedItemText.Digit < 36)
                            {
                                isMarginNG = true;
                            }
                        }
                    }
                }

                if (this.SelectedItem.ItemType == MitsumoriItemType.Detail &&
                    (this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductNameBottom ||
                        this.SelectedItem.GetItemRevNo() == (int)MitsumoriItemDetail.ProductName2Bottom))
                {
                    // For the lower name items, the rule follows the pair's PrintCondition5. The
                    // check fails when the pair has under 36 digits, or when this item has under
                    // 36 and the pair's upper-row count is also under 36.
                    if (this.m_ModifiedPairItem != null &&
                        this.m_ModifiedPairItem.PrintCondition5 == 1)
                    {
                        if (this.m_ModifiedPairItem.Digit < 36 ||
                            (this.m_ModifiedItemText.Digit < 36 && this.m_ModifiedPairItem.PrintCondition2 < 36))
                        {
                            isMarginNG = true;
                        }
                    }
                }

                if (isMarginNG)
                {
                    // Shows the 36-digit message and returns false without running further checks.
                    TormetoMessageBox.ShowExclamation(
                        this,
                        "税率別内訳の印字には同じ段に36桁以上が必要です。",
                        this.Text);
                    return false;
                }
            }

            return result;
        }
        #endregion

        ///<summary>
        ///使用中のすべてのリソースをクリーンアップします。
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // components is created only by InitializeComponent, which the parameterized
            // constructor does not call, so it can be null here; the base Dispose runs in every
            // case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        ///<summary>
        ///デザイナ サポートに必要なメソッドです。
        ///このメソッドの内容をコード エディタで変更しないでください。
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ConditionDialogTextMitsumori";
        }

        #endregion

    }
}

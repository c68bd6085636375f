/*
 * Provides the settings dialog for one text item on an order form (受注書) layout, extending the
 * generic text condition dialog with order-specific controls. Item type (header, detail, total,
 * fixed text) and item number decide which condition setters are built and which extra controls
 * appear, such as a tax-row button on the tax-rate column. Combo and spin-box handlers write into
 * cloned copies of the selected item, and sometimes its pair item, held in m_ModifiedItemText and
 * m_ModifiedPairItem. Some handlers invert indexes or widen the digit count. Title texts and
 * tax-row title records are read from and written to m_TitleController by fixed index arithmetic.
 * Validation checks that a tax-rate breakdown fits on the paper and has at least 36 columns on one
 * line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Controls;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common.DataEntity;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 受注書の部品の設定ダイアログ
    /// </summary>
    public class ConditionDialogTextJutyu : ConditionDialogText
    {
        /// <summary>
        /// 消費税行ボタン
        /// </summary>
        private TormetoButton ButtonTax;

        /// <summary>
        /// Designer container released in Dispose; InitializeComponent creates it and adds no
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-facing constructor; it only runs InitializeComponent and passes no item to the
        /// base, so the item-based members below cannot be used from an instance made this way.
        /// </summary>
        public ConditionDialogTextJutyu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 変更対象の受注書部品
        /// </summary>
        private FormatItemTextJutyu SelectedItem
        {
            // Typed view of the base's selected item; the as-cast yields null for any other item
            // type, and every member that reads ItemType or GetItemRevNo here would then throw, so
            // the dialog must be opened with a FormatItemTextJutyu.
            get { return m_SelectedItemText as FormatItemTextJutyu; }
        }

        /// <summary>
        /// ページ枝番設定項目かどうか
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            get
            {
                // Only the header item JutyuNoPage counts as a page branch-number item; every
                // other header, detail, total or fixed-text item returns false.
                if (SelectedItem.ItemType == JutyuItemType.Header
                    && SelectedItem.GetItemRevNo() == (int)JutyuItemHeader.JutyuNoPage)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Working constructor: the item, its optional pair item and the title record holder are
        /// passed straight to the base, which keeps them in the m_ fields used throughout this
        /// class.
        /// </summary>
        public ConditionDialogTextJutyu(FormatItemTextJutyu item, FormatItemTextJutyu pairItem, TitleRecordData titleController)
            : base(item, pairItem, titleController)
        {
        }

        /// <summary>
        /// 変更部品にクローンを作成
        /// </summary>
        protected override void CloneItem()
        {
            // Edits are made on clones so the selected item is not touched while the dialog is
            // open; the as-cast keeps the clone typed as the order-form item.
            m_ModifiedItemText = m_SelectedItemText.Clone() as FormatItemTextJutyu;
            if (m_SelectedPairItem != null)
            {
                // The pair clone is made only when a pair exists; with no pair, m_ModifiedPairItem
                // is not assigned here, and the validation code checks it for null.
                m_ModifiedPairItem = m_SelectedPairItem.Clone() as FormatItemTextJutyu;
            }
        }

        /// <summary>
        /// ベース部分のコントロールの初期化
        /// </summary>
        protected override void InitingBaseCore()
        {
            // Only the detail tax-rate column (Zeiritsu) gets the heading group box with the
            // tax-row button; for every other item ButtonTax stays null, which ProcessDialogKey
            // relies on to ignore F7.
            if (SelectedItem.ItemType == JutyuItemType.Detail
                && SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.Zeiritsu)
            {
                /// 見出しの設定
                TormetoGroupBox groupBoxGotStsms = new TormetoGroupBox();
                // Shows the group box's labelled line; the empty Padding sets all four margins to
                // zero.
                groupBoxGotStsms.LabeledLineVisible = true;
                groupBoxGotStsms.Margin = new Padding();
                groupBoxGotStsms.Text = "見出しの設定";

                //
                // buttonTax
                //
                ButtonTax = new TormetoButton();
                // Caps the button's text length at 14; the label 消費税行(F7)... shows that F7
                // triggers the same click, see ProcessDialogKey.
                ButtonTax.MaxTextLength = 14;
                ButtonTax.Text = "消費税行(F7)...";
                ButtonTax.Location = new System.Drawing.Point(6, 22);
                // The click opens the title dialog for the tax row through buttonTax_Click and
                // ShowTitleDialog.
                ButtonTax.Click += this.buttonTax_Click;

                // Both controls are first added to the form, but WinForms moves a control when it
                // is added to another collection, so the button ends up inside the group box and
                // the group box ends up in flowLayoutPanel1.
                this.Controls.Add(ButtonTax);
                this.Controls.Add(groupBoxGotStsms);
                groupBoxGotStsms.Controls.Add(ButtonTax);
                // Group height is the button height plus a fixed 30 for the caption and border;
                // for example a 23-pixel button gives a 53-pixel group.
                groupBoxGotStsms.Height = 30 + ButtonTax.Height;
                // The index of MultiCheckBoxPrintPage is taken before adding, so SetChildIndex
                // puts the new group box in that slot and pushes the print-page check box one
                // place down in the flow order.
                int index = flowLayoutPanel1.Controls.IndexOf(MultiCheckBoxPrintPage);
                flowLayoutPanel1.Controls.Add(groupBoxGotStsms);
                flowLayoutPanel1.Controls.SetChildIndex(groupBoxGotStsms, index);
                // Panel and dialog both grow by the group height, so the existing controls keep
                // their size and nothing below is clipped.
                flowLayoutPanel1.Height += groupBoxGotStsms.Height;
                this.Height += groupBoxGotStsms.Height;
                // The group box takes the print-page check box's tab index and that check box
                // moves one higher, so tabbing follows the new visual order.
                groupBoxGotStsms.TabIndex = MultiCheckBoxPrintPage.TabIndex;
                MultiCheckBoxPrintPage.TabIndex++;
            }
            // Product name and product name 2 detail items also get the multi-page tax breakdown
            // setter from the base.
            if (SelectedItem.ItemType == JutyuItemType.Detail)
            {
                switch ((JutyuItemDetail)SelectedItem.GetItemRevNo())
                {
                    case JutyuItemDetail.ProductName:
                    case JutyuItemDetail.ProductName2:
                        /// 税率別内訳の設定
                        InitializeZeiUchiwakeMultiPageSetter();
                        break;
                }
            }
        }

        /// <summary>
        /// 2段に分けて印字の桁数コントロールの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            /// 2段に分けて印字変更時のコントロールを値を設定
            m_ModifiedItemText.PrintCondition1 = (int)((TormetoNumericUpDown)sender).Value;
        }

        /// <summary>
        /// キーイベント処理
        /// </summary>
        /// <param name="keyData">キー</param>
        /// <returns>bool</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F7 is handled only when the tax-row button exists, that is for the detail tax-rate
            // item; true stops further key processing, and any other key goes to the base.
            if (keyData == Keys.F7 && this.ButtonTax != null)
            {
                this.ButtonTax.PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 消費税行ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTax_Click(object sender, EventArgs e)
        {
            // The button can only request the tax-row title; ShowTitleDialog returns early for any
            // other row kind.
            this.ShowTitleDialog(TitleRowKind.Zeiritsu);
        }

        /// <summary>
        /// 表題ダイアログを表示します
        /// </summary>
        /// <param name="rowKind">表示対象の行の種類</param>
        private void ShowTitleDialog(TitleRowKind rowKind)
        {
            // Records handed to the title dialog; only the tax-row title record is added, and the
            // same list object is read back after the dialog closes.
            List<TitleRecordEntity> titleRecords = new List<TitleRecordEntity>();

            if (rowKind == TitleRowKind.Zeiritsu)
            {
                /// 消費税行の表題
                int zeiEda = ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(SelectedItem.Order);
                // The title branch number comes from the selected item's Order, so each page has
                // its own tax-row title record.
                TitleRecordEntity titleRecord = m_TitleController.GetTitleRecord(zeiEda);
                titleRecords.Add(titleRecord);
            }
            else
            {
                // Any row kind other than Zeiritsu opens no dialog.
                return;
            }

            // Primary item number for the page: Order 1 gives pageIndex 0 and 101, Order 2 gives
            // 101 + 100 + 300 = 501, Order 3 gives 601 and Order 4 gives 701.
            var basePrimayRevNo = 101;
            var pageIndex = SelectedItem.Order - 1;
            var primaryRevNo = pageIndex == 0 ? basePrimayRevNo : basePrimayRevNo + 100 * pageIndex + 300;
            FormatItemTextBase pairItem;
            // When the item being edited is itself the primary item, the working clone is passed
            // so the title dialog sees the unsaved edits rather than the stored values.
            if (primaryRevNo == m_SelectedItemText.RevNo)
            {
                pairItem = m_ModifiedItemText;
            }
            else
            {
                // Otherwise the primary item is looked up among the controller's text items by
                // item number; the first match is used.
                pairItem = m_SelectedItemText.Controller.TextItems.Find(item => item.RevNo == primaryRevNo);
                if (pairItem == null)
                {
                    // When the page has no such item yet, a new one is built with that item
                    // number, font size 4, zero character spacing and a fixed font name, so the
                    // title dialog still has an item to work with.
                    pairItem = new FormatItemTextJutyu(m_SelectedItemText.Controller, primaryRevNo);
                    pairItem.FontSize = 4;
                    pairItem.CharInterval = 0;
                    pairItem.FontName = "ＭＳ 明朝";
                }
            }

            // The using block disposes the title dialog once it closes, whatever the result; the
            // design unit comes from the page settings.
            using (ConditionDialogTitle titleSettingForm = new ConditionDialogTitle(rowKind, m_PageSettings.DesignUnit, titleRecords, pairItem))
            {
                // Title records are changed only when the dialog ends with OK; Cancel leaves all
                // four page records as they were.
                if (titleSettingForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (rowKind == TitleRowKind.Zeiritsu)
                    {
                        ///その他の消費税行の表題を連動して更新する
                        var printValue = titleRecords[0].Print;
                        // After OK, the Print value the tax-row record now holds is copied to the
                        // tax-row titles for Orders 1 to 4, keeping all four pages in step; the
                        // edited page's own record is one of those four when its Order is 1 to 4.
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(1)).Print = printValue;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(2)).Print = printValue;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(3)).Print = printValue;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(4)).Print = printValue;
                    }
                }
            }
        }

        /// <summary>
        /// 条件設定部の作成
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // Base setters are created first; the switch below then adds order-form setters or
            // relabels base ones such as ConditionSetterDigit, which must already exist.
            base.CreateConditionSetter();

            // Item types outside the four listed get no extra setters.
            switch (SelectedItem.ItemType)
            {
                case JutyuItemType.Header:
                    CreateConditionSetterHeader();
                    break;

                case JutyuItemType.Detail:
                    CreateConditionSetterDetail();
                    break;

                case JutyuItemType.Total:
                    CreateConditionSetterTotal();
                    break;

                case JutyuItemType.FixText:
                    CreateConditionSetterFixText();
                    break;
            }
        }

        /// <summary>
        /// 条件設定部の作成:ヘッダ
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            // The item number is cast to the header enum; numbers with no case below add nothing
            // beyond the base setters.
            switch ((JutyuItemHeader)SelectedItem.GetItemRevNo())
            {
                case JutyuItemHeader.JutyuNoPage: // 受注番号／頁
                    // The order number/page item gets the page branch-number setter, matching
                    // IsPageEdabanItem.
                    this.CreateConditionSetterPageEdaban();
                    break;

                case JutyuItemHeader.TokuName1:   // 得意先名／直送先名
                    // The combo order is する then しない; ValueExchangePrintCondition1 is true for
                    // this item, so choosing する stores 1 and しない stores 0.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    // ２段に分けて印字の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    // Validated fires after the spin box loses focus and passes validation, so
                    // PrintCondition2 is written then and not on every arrow click.
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    // The upper-line digit box starts disabled and is enabled by
                    // PrintCondition1SelectedIndexChangedCore only while index 0 (する) is selected.
                    ConditionSetterPrintCondition2.Enabled = false;
                    // The upper line may take at most one digit fewer than the whole item, so both
                    // lines get at least one digit; Digit 20 allows 1 to 19, and Digit 1 still
                    // gives a maximum of 1 so the range stays valid.
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1m;
                    // NumericLimitLength 2 limits entry to two characters, in line with the
                    // trailing note of 15 digits at most.
                    ConditionSetterPrintCondition2.NumericLimitLength = 2; //最大15桁
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemHeader.TokuTel:
                case JutyuItemHeader.TyokuTel:
                    // TEL number items: no exchange applies, so index 0 (number only) stores 0 and
                    // index 1 (print the TEL: title) stores 1.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(TEL:)を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                case JutyuItemHeader.TokuFax:
                case JutyuItemHeader.TyokuFax:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(FAX:)を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                case JutyuItemHeader.TokuKeisyou:
                case JutyuItemHeader.TyokuKeisyou:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "印字位置";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "固定印字", "自動配置" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                case JutyuItemHeader.BuCode:
                case JutyuItemHeader.TantouCode:
                    // Department and staff codes: index 0 stores 0, and any bracket style widens
                    // Digit by 2 in PrintCondition1SelectedIndexChangedCore.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //前ゼロ印字
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    // The leading-zero choice is written to PrintCondition2 but goes to the
                    // edit-type list, not the print-condition list; the list decides placement,
                    // the field decides what is stored.
                    ConditionSetterPrintCondition2.LabelHeaderText = "前ゼロ印字(&J)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemHeader.TokuName1Bottom:   // 得意先名／直送先名（下段）
                case JutyuItemHeader.TyokuName1Bottom:
                    // Bottom-line name items add no setter and only relabel the base digit setter
                    // as the bottom-line digit count.
                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case JutyuItemHeader.TyokuName1:  // 直送先名
                    // Delivery-destination name gets the same two-line split setters as TokuName1,
                    // plus a third combo for printing the 直送先： title; the upper-line box is not
                    // disabled here at creation.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    // ２段に分けて印字の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1m;
                    ConditionSetterPrintCondition2.NumericLimitLength = 2; //最大15桁
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //印字時の編集
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "印字時の編集(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "名称のみ印字", "表題(直送先：)を印字" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;

                case JutyuItemHeader.ZeiUchiwake:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    // Tax breakdown row count: PrintCondition1 is written straight from the spin
                    // box, limited to 2 to 10 rows, and read by ItemTools.GetRowCount in the fit
                    // check.
                    ConditionSetterPrintCondition1.NumericUpDownValidated += new EventHandler(this.PrintCondition1NumericUpDownValidated);
                    ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    ConditionSetterPrintCondition1.UnitText = "行";
                    ConditionSetterPrintCondition1.Enabled = true;
                    ConditionSetterPrintCondition1.NumericLimitLength = 2;
                    // The maximum of 10 fits within NumericLimitLength 2.
                    ConditionSetterPrintCondition1.NumericMaxValue = 10;
                    ConditionSetterPrintCondition1.NumericMinValue = 2;
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //内容を印字する頁
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemHeader.Title:     //表題
                    // Title item: four text boxes for faces 1 to 4, filled and read back through
                    // SetFormItemValuesTitle and RetrieveFormItemValuesTitle.
                    ConditionSetterTitle1 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle1.LabelHeaderText = "1面 印字内容(&J)";
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterTitle1);

                    ConditionSetterTitle2 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle2.LabelHeaderText = "2面 印字内容(&K)";
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterTitle2);

                    ConditionSetterTitle3 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle3.LabelHeaderText = "3面 印字内容(&L)";
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterTitle3);

                    ConditionSetterTitle4 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle4.LabelHeaderText = "4面 印字内容(&M)";
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterTitle4);
                    break;
            }
        }

        /// <summary>
        /// 条件設定部の作成:明細
        /// </summary>
        private void CreateConditionSetterDetail()
        {
            // The item number is cast to the detail enum; unlisted detail items get only the base
            // setters.
            switch ((JutyuItemDetail)SelectedItem.GetItemRevNo())
            {
                case JutyuItemDetail.ProductCode:       //商品コード
                    // Product code bracket editing: index 0 stores 0, other indexes store 1 to 3
                    // and widen Digit by 2 only when leaving the no-edit state.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //印字する商品コード
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    // Which product code to print; the index is stored as-is in PrintCondition2.
                    ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //一般商品以外の印字
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    // ValueExchangePrintCondition3 is true for the product code, so する (index 0)
                    // stores 1 and しない stores 0.
                    ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;

                case JutyuItemDetail.SerialNumber:      //商品コード２
                    // Serial number uses the same two-line split setters as the names with a
                    // two-character digit limit.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    // ２段に分けて印字の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1m;
                    ConditionSetterPrintCondition2.NumericLimitLength = 2; //最大15桁
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //文字数による優先
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    // The line-priority choice only means something when a pair item exists for
                    // the other line, so it is disabled without a pair.
                    ConditionSetterPrintCondition3.Enabled = m_SelectedPairItem != null;
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    break;

                case JutyuItemDetail.ProductName:       //商品名
                    // The product name digit count allows three entry characters, and its maximum
                    // is one less than the current Digit, at least 1.
                    ConditionSetterDigit.NumericLimitLength = 3; //最大150桁
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1m;

                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    // ２段に分けて印字の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1m;
                    ConditionSetterPrintCondition2.NumericLimitLength = 3; //最大150桁
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //文字数による優先
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    ConditionSetterPrintCondition3.Enabled = m_SelectedPairItem != null;
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    //印字する商品名
                    ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    // The second label is the configurable display name for product name 2 from
                    // BaseSetting, so the combo shows the user's own wording.
                    ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", SelectedItem.BaseSetting.ProductName2 };
                    ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition4);

                    //税率別内訳の印字
                    ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                    // Tax-rate breakdown on/off is stored in PrintCondition5 by the base handler;
                    // ValidateFormItemValuesCore then requires 36 columns on one line when it
                    // equals 1.
                    ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                    ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition5);
                    break;

                case JutyuItemDetail.ProductName2:       //商品名２
                    ConditionSetterDigit.NumericLimitLength = 3; //最大150桁
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1m;

                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    // ２段に分けて印字の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(this.PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1m;
                    ConditionSetterPrintCondition2.NumericLimitLength = 3; //最大150桁
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //文字数による優先
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    ConditionSetterPrintCondition3.Enabled = m_SelectedPairItem != null;
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    //税率別内訳の印字
                    ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                    ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition5);
                    break;

                case JutyuItemDetail.SerialNumberBottom:  //商品コード２（下段）
                    // Bottom-line serial number: its single combo chooses which line has priority
                    // by character count, and the digit setter is relabelled for the bottom line.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case JutyuItemDetail.ProductNameBottom:   //商品名（下段）
                case JutyuItemDetail.ProductName2Bottom:   //商品名２（下段）
                    // Bottom-line product names keep the three-character digit limit and a maximum
                    // of Digit - 1, at least 1, like the upper-line items.
                    ConditionSetterDigit.NumericLimitLength = 3; //最大150桁
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1m;

                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case JutyuItemDetail.Irisuu:      //入数
                case JutyuItemDetail.HakoSuu: //箱数
                    // Unit printing for quantity per box and box count; the exchange makes する
                    // store 1, and RetrieveFormItemValuesCore clears it when Digit is too small.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //小数点以下の０
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemDetail.Amount:     //金額
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //小数点以下の０
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemDetail.UnitPrice:       //単価
                case JutyuItemDetail.UnitPriceForSale:     //売価
                case JutyuItemDetail.StandardUnitPrice:    //標準単価
                case JutyuItemDetail.Product1:   //商品１
                case JutyuItemDetail.Product2:   //商品２
                case JutyuItemDetail.Product3:   //商品３
                case JutyuItemDetail.Sales1:    //売上１
                case JutyuItemDetail.Sales2:    //売上２ 
                case JutyuItemDetail.Sales3:    //売上３
                case JutyuItemDetail.CostUnitPrice:    // 原価単価
                case JutyuItemDetail.MarginRate:    //荒利率
                case JutyuItemDetail.TaniKubun1Amount:    //単価_参考
                    //小数点以下の０
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    // These numeric columns only choose whether trailing decimal zeros are
                    // printed; index 0 (always print) stores 0 in PrintCondition2.
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemDetail.WarehouseCode: //倉庫コード
                case JutyuItemDetail.LotNo:  //ロット番号
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                case JutyuItemDetail.Zeiritsu:   //消費税率
                case JutyuItemDetail.CostZeiritsu:   //消費税率（仕入）
                    // Tax-rate columns get the base unit setter first and the reduced-rate mark
                    // setter last, so they appear around the decimal-zero setter in that order.
                    this.InitializeZeiritsuTaniSetter();

                    //小数点以下の０
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);

                    this.InitializeZeiritsuKeigenMarkSetter("P");
                    break;

                case JutyuItemDetail.Remark:   //備考
                    /// 直送先が宛先でも印字
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Remark: print even when the destination is the delivery address; する stores 1
                    // through the exchange.
                    ConditionSetterPrintCondition1.LabelHeaderText = "直送先が宛先でも印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    break;
            }
        }

        /// <summary>
        /// 条件設定部の作成:合計
        /// </summary>
        private void CreateConditionSetterTotal()
        {
            // Total items: the index lists decide how the stored value reads, so the same number
            // can mean different pages in different cases.
            switch ((JutyuItemTotal)SelectedItem.GetItemRevNo())
            {
                // Box count total: unit printing is exchanged (する stores 1) and is cleared at save
                // time when Digit is 3 or less.
                case JutyuItemTotal.Hakosuu:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁(&P)";
                    // Four page options stored by index: 0 last-page total, 1 running total on
                    // every page, 2 per-page total, 3 first-page total.
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //小数点以下の０
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;

                case JutyuItemTotal.Amount:  //金額
                case JutyuItemTotal.Product1:  //商品１
                case JutyuItemTotal.Product2:  //商品２
                case JutyuItemTotal.Product3:  //商品３
                case JutyuItemTotal.Sales1:   //売上１
                case JutyuItemTotal.Sales2:    //売上２
                case JutyuItemTotal.Sales3:    //売上３
                case JutyuItemTotal.TotalMarginRate:    //総荒利率
                case JutyuItemTotal.TaniKubun1Amount:    // 金額_参考
                    // Amount-like totals: the page choice is PrintCondition1 as a raw index, and
                    // trailing zeros are in PrintCondition2.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //小数点以下の０
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case JutyuItemTotal.Jutyu:  //受注価格
                case JutyuItemTotal.PriceForSale:  //売価金額
                case JutyuItemTotal.StandardPrice:  //標準金額
                case JutyuItemTotal.GrossMargin:  //荒利
                case JutyuItemTotal.Cost:  //原価金額
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                case JutyuItemTotal.Sotozei:  //外税額
                case JutyuItemTotal.ZeikomiJutyu:  //税込受注額
                case JutyuItemTotal.Uchizei:  //内税額
                case JutyuItemTotal.ZeinukiJutyu:  //税抜受注額
                case JutyuItemTotal.ZeiGokei: //税合計
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    // Tax totals offer only two options, so a stored 1 means first-page total
                    // here, while in the four-option lists 1 is the running total.
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
            }
        }

        /// <summary>
        /// 条件設定部の作成:固定テキスト
        /// </summary>
        private void CreateConditionSetterFixText()
        {
            //内容を印字する頁
            ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            // Fixed text chooses first page, every page or last page, stored as index 0, 1 or 2.
            ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            ConditionSetterPrintCondition1.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
            ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
            this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
        }

        /// <summary>
        /// 印字条件3の変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs the per-type hook first, then stores the index, inverted when
            // ValueExchangePrintCondition3 says so, then refreshes the form through
            // SetFormItemValues.
            TormetoComboBox comboBox = sender as TormetoComboBox;

            //以下の区分毎の個別処理
            this.PrintCondition3SelectedIndexChangedCore(comboBox);

            //印字条件は1か2でチェックしているので切り替えが必要
            if (this.ValueExchangePrintCondition3())
            {
                // Inversion maps する/しない (0/1) to a stored 1/0; only valid for two-entry combos,
                // since index 2 would give -1.
                m_ModifiedItemText.PrintCondition3 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition3 = comboBox.SelectedIndex;
            }

            //条件設定値反映
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件3の値を変換するかどうか
        /// </summary>
        /// <returns>変換の可否</returns>
        protected override bool ValueExchangePrintCondition3()
        {
            // Only the detail product code inverts PrintCondition3, matching its する/しない combo for
            // non-standard products.
            return this.SelectedItem.ItemType == JutyuItemType.Detail 
                && this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductCode;    //商品コード
        }

        /// <summary>
        /// 印字条件3の各区分毎の個別処理
        /// </summary>
        /// <param name="comboBox">comboBox</param>
        private void PrintCondition3SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            switch (SelectedItem.ItemType)
            {
                case JutyuItemType.Header:          //ヘッダ
                    break;

                case JutyuItemType.Detail:          //明細
                    break;

                case JutyuItemType.Total:           //合計
                    break;

                case JutyuItemType.FixText:           //固定テキスト
                    break;
            }
        }

        /// <summary>
        /// 印字条件5の値を変換するかどうか
        /// </summary>
        /// <returns>変換の可否</returns>
        protected override bool ValueExchangePrintCondition5()
        {
            // Product name and product name 2 are the only items whose PrintCondition5 is
            // inverted, matching their する/しない tax breakdown combo.
            return this.SelectedItem.ItemType == JutyuItemType.Detail
                && (this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName
                    || this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName2);
        }

        /// <summary>
        /// 印字条件２の変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            //選択Indexをそのまま設定
            m_ModifiedItemText.PrintCondition2 = ((TormetoComboBox)sender).SelectedIndex;
            //条件設定値反映
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件1の変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The hook runs before PrintCondition1 is overwritten, so it can still read the
            // previous value; the product code digit logic depends on that order.
            TormetoComboBox comboBox = sender as TormetoComboBox;

            //以下の区分毎の個別処理
            this.PrintCondition1SelectedIndexChangedCore(comboBox);

            //印字条件は1か2でチェックしているので切り替えが必要
            if (this.ValueExchangePrintCondition1())
            {
                // With inversion, index 0 (する) stores 1 and index 1 stores 0.
                m_ModifiedItemText.PrintCondition1 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition1 = comboBox.SelectedIndex;
            }

            //条件設定値反映
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件1の各区分毎の個別処理
        /// </summary>
        /// <param name="comboBox">comboBox</param>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Side effects of a PrintCondition1 change, chosen by item type and number; total and
            // fixed-text items have none.
            switch (this.SelectedItem.ItemType)
            {
                case JutyuItemType.Header:          //ヘッダ
                    switch ((JutyuItemHeader)this.SelectedItem.GetItemRevNo())
                    {
                        case JutyuItemHeader.TokuName1:   // 得意先名／直送先名
                        case JutyuItemHeader.TyokuName1:  // 直送先名
                            // For the name items the upper-line digit box is usable only while する
                            // (index 0) is selected.
                            ConditionSetterPrintCondition2.Enabled = (comboBox.SelectedIndex == 0);
                            break;

                        case JutyuItemHeader.BuCode:      //部課コード
                            if (comboBox.SelectedIndex == 0)
                            {
                                // Department code: no editing keeps the configured code width; any
                                // bracket style adds 2 for the two bracket characters, for example
                                // 4 becomes 6.
                                this.m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit;
                            }
                            else
                            {
                                // Switching between bracket styles recomputes from the configured
                                // width, so Digit does not keep growing.
                                this.m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit + 2;
                            }
                            break;

                        case JutyuItemHeader.TantouCode:  //担当者コード
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.TantousyaCodeDigit;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.TantousyaCodeDigit + 2;
                            }
                            break;
                    }
                    break;

                case JutyuItemType.Detail:          //明細
                    switch ((JutyuItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        case JutyuItemDetail.ProductCode:      //商品コード
                            // Product code adds or removes 2 only when crossing between no editing
                            // and editing, using the previous PrintCondition1 still stored: from 0
                            // to index 1, Digit 8 becomes 10; back to index 0 it becomes max(10 -
                            // 2, 1) = 8; changing from ( ) to [ ] leaves it alone.
                            if (comboBox.SelectedIndex == 0)
                            {
                                //印字文字数を編集されているなら元に戻さない
                                if (m_ModifiedItemText.PrintCondition1 != 0)
                                {
                                    m_ModifiedItemText.Digit = Math.Max(m_ModifiedItemText.Digit - 2, 1);
                                }
                            }
                            else
                            {
                                //印字文字数を編集されているかどうか
                                if (m_ModifiedItemText.PrintCondition1 == 0)
                                {
                                    // Any hand-edited width is kept, and only the 2 bracket
                                    // characters are added.
                                    m_ModifiedItemText.Digit += 2;
                                }
                            }
                            break;

                        case JutyuItemDetail.ProductName:      //商品名
                        case JutyuItemDetail.SerialNumber:     //商品コード２
                        case JutyuItemDetail.ProductName2:     //商品名２
                            // Split printing off (index 1) disables both the upper-line digits and
                            // line priority; priority also stays off without a pair item.
                            ConditionSetterPrintCondition2.Enabled = (comboBox.SelectedIndex == 0);
                            ConditionSetterPrintCondition3.Enabled
                                = m_SelectedPairItem != null && (comboBox.SelectedIndex == 0);
                            break;

                        case JutyuItemDetail.WarehouseCode: //倉庫コード
                            // Warehouse code and lot number use their configured widths, read from
                            // the working clone's settings, plus 2 when bracketed.
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit + 2;
                            }
                            break;

                        case JutyuItemDetail.LotNo: //ロット番号
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta + 2;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 印字条件1の値を変換するかどうか
        /// </summary>
        /// <returns>変換の可否</returns>
        protected override bool ValueExchangePrintCondition1()
        {
            // Starts false, so every item not listed below stores the combo index unchanged.
            bool isReturn = false;

            switch (this.SelectedItem.ItemType)
            {
                case JutyuItemType.Header:          //ヘッダ
                    JutyuItemHeader itemHeader = (JutyuItemHeader)this.SelectedItem.GetItemRevNo();
                    // In the header only the two name items invert, since their first combo is
                    // する/しない.
                    if (itemHeader == JutyuItemHeader.TokuName1 || itemHeader == JutyuItemHeader.TyokuName1)
                    {
                        isReturn = true;
                    }
                    break;

                case JutyuItemType.Detail:          //明細
                    switch ((JutyuItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        // Detail items whose first combo is する/しない store する as 1.
                        case JutyuItemDetail.ProductName:      //商品名
                        case JutyuItemDetail.SerialNumber:     //商品コード２
                        case JutyuItemDetail.Irisuu:      //入数
                        case JutyuItemDetail.HakoSuu: //箱数
                        case JutyuItemDetail.Amount:     //金額
                        case JutyuItemDetail.Remark:   //備考
                        case JutyuItemDetail.ProductName2:     //商品名２
                        case JutyuItemDetail.TaniKubun1Amount:    // 金額_参考
                            isReturn = true;
                            break;
                    }
                    break;

                case JutyuItemType.Total:           //合計
                    // Only the box count total inverts; the page-choice totals store the raw
                    // index.
                    JutyuItemTotal itemTotal = (JutyuItemTotal)this.SelectedItem.GetItemRevNo();
                    if (itemTotal == JutyuItemTotal.Hakosuu)
                    {
                        isReturn = true;
                    }
                    break;
            }

            // The base handler code decides how this result is applied to the combo index.
            return isReturn;
        }

        /// <summary>
        /// ２段に分けて印字の桁数コントロールの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            /// 2段に分けて印字変更時のコントロールを値を設定
            m_ModifiedItemText.PrintCondition2 = (int)((TormetoNumericUpDown)sender).Value;
        }

        /// <summary>
        /// 設定値反映処理の表題
        /// </summary>
        protected override void SetFormItemValuesTitle()
        {
            //表題はない
            if (m_TitleController == null)
            {
                return;
            }

            //設定値となるレコード名
            int revNoIndex = (m_SelectedItemText.Order - 1) * 9;
            // Each Order uses four consecutive title records with a stride of 9: Order 1 reads 0
            // to 3, Order 2 reads 9 to 12; RetrieveFormItemValuesTitle must use the same indexes.
            base.ConditionSetterTitle1.TextBoxTitleText = m_TitleController.GetTitleRecord(revNoIndex++).Text;
            base.ConditionSetterTitle2.TextBoxTitleText = m_TitleController.GetTitleRecord(revNoIndex++).Text;
            base.ConditionSetterTitle3.TextBoxTitleText = m_TitleController.GetTitleRecord(revNoIndex++).Text;
            base.ConditionSetterTitle4.TextBoxTitleText = m_TitleController.GetTitleRecord(revNoIndex).Text;
        }

        /// <summary>
        /// 表題を設定
        /// </summary>
        protected override void RetrieveFormItemValuesTitle()
        {
            //表題はない
            if (m_TitleController == null)
            {
                // Without a title holder nothing is written back, which matches the load side.
                return;
            }

            //設定値となるレコード名
            int revNoIndex = (m_SelectedItemText.Order - 1) * 9;

            // Writes the four text boxes back in the same order and to the same indexes they were
            // loaded from.
            m_TitleController.SetTitleText(revNoIndex++, base.ConditionSetterTitle1.TextBoxTitleText);
            m_TitleController.SetTitleText(revNoIndex++, base.ConditionSetterTitle2.TextBoxTitleText);
            m_TitleController.SetTitleText(revNoIndex++, base.ConditionSetterTitle3.TextBoxTitleText);
            m_TitleController.SetTitleText(revNoIndex, base.ConditionSetterTitle4.TextBoxTitleText);
        }

        /// <summary>
        /// 条件表示部の値を返す
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // The base runs first; the corrections below then change the selected item itself (not
            // the clone) so a width too narrow for the chosen editing falls back to no editing.
            base.RetrieveFormItemValuesCore();

            JutyuItemType itemType = this.SelectedItem.ItemType;
            switch (itemType)
            {
                case JutyuItemType.Detail:          //明細
                    switch ((JutyuItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        case JutyuItemDetail.ProductCode:      //商品コード
                            //商品コードの印字文字数が２未満の場合は、編集なしに戻す
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit < 2)
                            {
                                // A bracketed code needs at least 2 digits for the brackets; with
                                // Digit 1 the editing is reset to 0.
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        case JutyuItemDetail.Irisuu:      //入数
                            //入数の印字文字数が２以下の場合は、編集なしに戻す
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 2)
                            {
                                // Unit printing for quantity per box needs more than 2 digits;
                                // Digit 2 with PrintCondition1 1 is reset to 0.
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        case JutyuItemDetail.HakoSuu: //箱数
                            //箱数の印字文字数が３以下の場合は、編集なしに戻す
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 3)
                            {
                                // Box count needs more than 3 digits for its unit; Digit 3 resets
                                // the unit flag.
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        case JutyuItemDetail.Zeiritsu:     //消費税率
                        case JutyuItemDetail.CostZeiritsu:     //消費税率（仕入）
                            // PrintCondition3 0 is the half-width mark style and anything else the
                            // full-width style; each reset below needs a minimum width for
                            // PrintCondition1 1 or 2.
                            if (this.SelectedItem.PrintCondition3 == 0)
                            {
                                //【-／%】の印字の時
                                //H：半角－F：フルパー
                                //印字文字数が２以下なら元に戻す
                                if (this.SelectedItem.Digit <= 2
                                    && this.SelectedItem.PrintCondition1 == 1)
                                {
                                    // Half-width style: option 1 needs more than 2 digits and
                                    // option 2 more than 1, so Digit 2 keeps option 2 but drops
                                    // option 1.
                                    this.SelectedItem.PrintCondition1 = 0;
                                }

                                //印字文字数が１以下なら元に戻す
                                if (this.SelectedItem.Digit <= 1
                                    && this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                }
                            }
                            else
                            {
                                //【－／％】の印字の時
                                //H：半角－F：フルパー
                                //印字文字数が４以下なら元に戻す
                                if (this.SelectedItem.Digit <= 4
                                    && this.SelectedItem.PrintCondition1 == 1)
                                {
                                    // Full-width style needs more room: option 1 resets at Digit 4
                                    // or less, option 2 at 3 or less, and each reset also returns
                                    // the style to half-width.
                                    this.SelectedItem.PrintCondition1 = 0;

                                    //印字時の編集も同時に元に戻す
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                //印字文字数が３以下なら元に戻す
                                if (this.SelectedItem.Digit <= 3
                                    && this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;

                                    //印字時の編集も同時に元に戻す
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                //印字文字数が２以下なら元に戻す
                                if (this.SelectedItem.Digit <= 2
                                    && this.SelectedItem.PrintCondition1 == 0)
                                {
                                    //印字時の編集
                                    this.SelectedItem.PrintCondition3 = 0;
                                }
                            }
                            // Even with no marks (PrintCondition1 0), Digit 2 or less forces the
                            // half-width style.
                            break;
                    }
                    break;

                case JutyuItemType.Total:           //合計
                    JutyuItemTotal itemTotal = (JutyuItemTotal)this.SelectedItem.GetItemRevNo();
                    if (itemTotal == JutyuItemTotal.Hakosuu)
                    {
                        //「単位の印字」が”する”かどうか
                        if (this.SelectedItem.PrintCondition1 != 0)
                        {
                            //印字桁数不足で「単位の印字」が自動で不履行となる場合
                            if (this.SelectedItem.Digit <= 3)
                            {
                                // Box count total: unit printing is cleared when Digit is 3 or
                                // less, as in the detail column.
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 設定値のチェック処理(一般）
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateFormItemValuesCommon()
        {
            // The fit check runs only when the base check passes and the clone is a tax-rate
            // breakdown item.
            bool isResult = base.ValidateFormItemValuesCommon();

            //税率別内訳の場合
            if (isResult && ItemTools.IsZeiUchiwake(m_ModifiedItemText))
            {
                // Both values end up in pixels: the usable page height and the item's top offset.
                double rowCountHeight;
                int locationMilliY;

                //表示単位がミリ
                if (m_PageSettings.DesignUnit == Unit.Milli)
                {
                    // Millimetre mode: RowCount divided by 10 is taken as millimetres and
                    // converted to twips; the start Y is converted by LocationMilliYPerTenToY.
                    rowCountHeight = UnitConverter.Instance.MilliToTwips(m_PageSettings.RowCount / 10);
                    locationMilliY = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);
                }
                else
                {
                    // Inch mode: page height is rows divided by the item's row pitch in inches.
                    // The offset takes rows before StartPointY as 6 per inch when RowPitch is 0,
                    // otherwise 8; StartPointY 13 with pitch 0 gives 2 inches, 192 pixels at 96
                    // per inch.
                    rowCountHeight = UnitConverter.Instance.InchToTwips(m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                    locationMilliY = (int)(((int)m_PageSettings.RowPitch == 0 ? (m_ModifiedItemText.StartPointY - 1) / 6.0 : (m_ModifiedItemText.StartPointY - 1) / 8.0)
                                                    * UnitConverter.Instance.PixelsPerInchY);
                }

                // 行数
                int rowCount = (int)UnitConverter.Instance.TwipsToPixelsY(rowCountHeight);
                // 行数
                int rowCountSetting = ItemTools.GetRowCount(m_ModifiedItemText);

                // Paper graphics are used only to measure one line of the item, then multiplied by
                // the configured row count.
                using (Graphics g = m_SelectedItemText.Controller.PaperGraphics)
                {
                    //現在の行数をより印字可能行数の方が小さい場合はエラー
                    int itemHeight = ItemTools.GetTextItemHeight(g, m_ModifiedItemText) * rowCountSetting;
                    // Fails when the top offset plus row height times rows exceeds the page height
                    // in pixels.
                    if (rowCount < itemHeight + locationMilliY)
                    {
                        // Warns, moves focus to the Y position box so the user can correct it, and
                        // rejects the values.
                        TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                        LabeledNumericUpDownLocationY.Focus();
                        return false;
                    }
                }
            }

            return isResult;
        }

        /// <summary>
        /// 設定値のチェック処理
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateFormItemValuesCore()
        {
            // The 36-column rule is checked only after the base validation passes; hasError
            // gathers both checks.
            bool isResult = base.ValidateFormItemValuesCore();
            if (isResult)
            {
                // Both checks can only set hasError, and one message covers them.
                bool hasError = false;
                //チェック:最初
                if (this.SelectedItem.ItemType == JutyuItemType.Detail)
                {
                    // For a product name item with the tax breakdown on (PrintCondition5 1), some
                    // single line must be 36 columns wide.
                    if ((this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName
                            || this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName2))
                    {
                        //【設定】
                        if (this.m_ModifiedItemText.PrintCondition5 == 1)
                        {
                            if (m_ModifiedItemText.PrintCondition1 == 1)
                            {
                                // With split printing on, it fails if Digit is under 36 or, when
                                // the upper part is under 36, the pair or the whole line has no 36
                                // either; Digit 40, pair 30, PrintCondition2 20 fails, and
                                // PrintCondition2 36 passes.
                                if (m_ModifiedItemText.Digit < 36
                                    || (m_ModifiedPairItem != null && m_ModifiedPairItem.Digit < 36 && m_ModifiedItemText.PrintCondition2 < 36)
                                    || (m_ModifiedPairItem == null && m_ModifiedItemText.PrintCondition2 < 36))
                                {
                                    hasError = true;
                                }
                            }
                            else
                            {
                                // Without splitting the item itself must be at least 36 digits; 35
                                // fails.
                                if (m_ModifiedItemText.Digit < 36)
                                {
                                    hasError = true;
                                }
                            }
                        }
                    }
                }

                //チェック:次
                if (this.SelectedItem.ItemType == JutyuItemType.Detail)
                {
                    // The item numbered one after a product name is checked from the pair's side,
                    // since the breakdown flag lives on the pair.
                    if ((this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName + 1
                            || this.SelectedItem.GetItemRevNo() == (int)JutyuItemDetail.ProductName2 + 1))
                    {
                        if (this.m_ModifiedPairItem != null && this.m_ModifiedPairItem.PrintCondition5 == 1)
                        {
                            // It fails when the pair is under 36, or when both this item and the
                            // pair's upper part are under 36.
                            if (m_ModifiedPairItem.Digit < 36
                                || (m_ModifiedItemText.Digit < 36 && m_ModifiedPairItem.PrintCondition2 < 36))
                            {
                                hasError = true;
                            }
                        }
                    }
                }

                //エラー処理
                if (hasError)
                {
                    // Shows one shared message for either check and blocks saving.
                    TormetoMessageBox.ShowExclamation(this, "税率別内訳の印字には同じ段に36桁以上が必要です。", this.Text);
                    return false;
                }
            }

            return isResult;
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary>
        /// 使用しているリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; base disposal always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ConditionDialogTextJutyu";
        }

        #endregion
    }
}

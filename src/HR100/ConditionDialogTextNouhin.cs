/*
 * Edits the print conditions of a single FormatItemTextNouhin form item by extending the generic
 * text-item condition dialog. The base dialog drives the flow. CloneItem makes working copies of
 * the item and its optional pair. CreateConditionSetter adds setter controls chosen by item type
 * and revision number. The combo and numeric handlers write each choice into the working copy and
 * refresh through SetFormItemValues. The validation and retrieve overrides check digit counts and
 * page fit and reset settings that do not fit. Several PrintCondition values are stored as 1 −
 * index, as decided by the ValueExchange overrides. Title texts live in a shared title controller,
 * in blocks of nine records per item order, and an extra button or F7 opens a title dialog for the
 * tax-rate row.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;
using TORMETO.BusinessEntity;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClCommon;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.UITools;

#endregion

namespace TORMETO.Kon.Client.Format.HR100
{
    /// <summary>
    /// 納品書専用のフォーム項目の編集ダイアログです。
    /// </summary>
    public class ConditionDialogTextNouhin : ConditionDialogText
    {
        #region コンストラクタ

        /// <summary>
        /// Designer constructor. It runs InitializeComponent, which the item-taking constructor
        /// below does not call, so the client size, name and caption set there apply only to
        /// instances made this way.
        /// </summary>
        public ConditionDialogTextNouhin()
        {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// Working constructor that passes the item, its optional paired item and the title record
        /// controller to the base dialog. pairItem may be null, so the members below that read the
        /// pair test it for null first.
        /// </summary>
        public ConditionDialogTextNouhin(FormatItemTextNouhin item, FormatItemTextNouhin pairItem, TitleRecordData titleController)
            : base(item, pairItem, titleController)
        {
        }

        #endregion

        #region コントロール

        /// <summary>
        /// Tax-rate title button. It stays null unless InitingBaseCore creates it for the detail
        /// item with revision number 113, which is why ProcessDialogKey tests it before forwarding
        /// F7.
        /// </summary>
        private TormetoButton ButtonTax;

        #endregion

        #region 変数

        /// <summary>
        /// Designer container released in Dispose. InitializeComponent here never assigns it, so
        /// the null test in Dispose skips it unless something else fills it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Typed view of the base's selected item. The as-cast yields null when the item is not a
        /// FormatItemTextNouhin, and nearly every override dereferences it at once, so the dialog
        /// relies on being given such items.
        /// </summary>
        private FormatItemTextNouhin SelectedItem
        {
            get { return m_SelectedItemText as FormatItemTextNouhin; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ページ枝番項目かどうかを読み取ります。
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            // True only for a header item whose revision number is 12. Every other header, and
            // every detail, total or fixed-text item, reports false.
            get
            {
                if (SelectedItem.ItemType == NouhinItemType.Header && SelectedItem.GetItemRevNo() == 12)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region メソッド


        #region BaseForm

        /// <summary>
        /// ローカルのクローンを生成します。
        /// </summary>
        protected override void CloneItem()
        {
            // Makes the working copies that the handlers edit, so changes stay off the selected
            // items while the dialog is open. The as-cast leaves m_ModifiedItemText null if the
            // clone is not a FormatItemTextNouhin.
            m_ModifiedItemText = m_SelectedItemText.Clone() as FormatItemTextNouhin;
            // The pair copy is made only when a paired item exists. Without a pair,
            // m_ModifiedPairItem is not touched here, and ValidateFormItemValuesCore treats a null
            // pair as failing the 36-digit rule.
            if (m_SelectedPairItem != null)
            {
                m_ModifiedPairItem = m_SelectedPairItem.Clone() as FormatItemTextNouhin;
            }
        }

        /// <summary>
        /// フォームの基本的な初期化処理を実行します。
        /// </summary>
        protected override void InitingBaseCore()
        {
            // 見出しの条件設定をGroupBoxで囲む
            if (SelectedItem.ItemType == NouhinItemType.Detail && SelectedItem.GetItemRevNo() == 113)
            {
                // Only the detail item with revision number 113 gets this block: a labelled group
                // box holding the tax-rate title button, placed in the layout just ahead of
                // MultiCheckBoxPrintPage. Every other item skips it and ButtonTax stays null.
                TormetoGroupBox groupBoxSetting = new TormetoGroupBox();
                groupBoxSetting.LabeledLineVisible = true;
                groupBoxSetting.Margin = new Padding();
                groupBoxSetting.Text = "見出しの設定";

                // The button opens ShowTitleDialog through buttonTax_Click, and ProcessDialogKey
                // maps F7 to the same click, matching the caption. Its location is relative to the
                // group box that ends up holding it.
                ButtonTax = new TormetoButton();
                ButtonTax.MaxTextLength = 14;
                ButtonTax.Text = "消費税行(F7)...";
                ButtonTax.Location = new Point(6, 22);
                ButtonTax.Click += new EventHandler(buttonTax_Click);

                // The button is added to the form first and then to the group box. A Windows Forms
                // control has one parent, so the later Add moves the button into the group box.
                Controls.Add(ButtonTax);
                Controls.Add(groupBoxSetting);
                groupBoxSetting.Controls.Add(ButtonTax);

                // The group box is a fixed 30 pixels taller than the button. For example, a
                // 23-pixel button gives a 53-pixel group box.
                groupBoxSetting.Height = 30 + ButtonTax.Height;

                // The index is read before the Add because Add appends at the end. SetChildIndex
                // then moves the group box into that slot and pushes MultiCheckBoxPrintPage and
                // later controls down one place. For example, index 3 puts the group box at 3 and
                // the check box at 4.
                int index = flowLayoutPanel1.Controls.IndexOf(MultiCheckBoxPrintPage);

                flowLayoutPanel1.Controls.Add(groupBoxSetting);
                flowLayoutPanel1.Controls.SetChildIndex(groupBoxSetting, index);

                // The panel and the dialog both grow by the group box height, so the inserted
                // block takes new space instead of squeezing the existing controls.
                flowLayoutPanel1.Height += groupBoxSetting.Height;
                this.Height += groupBoxSetting.Height;

                // The group box takes the check box's tab index and the check box moves up by one,
                // so the keyboard order follows the new visual order.
                groupBoxSetting.TabIndex = MultiCheckBoxPrintPage.TabIndex;
                MultiCheckBoxPrintPage.TabIndex++;
            }

            // This check runs whether or not the block above ran. Detail items with revision
            // number 101 or 138 get the base's tax-breakdown multi-page setter. These are the same
            // numbers that ValidateFormItemValuesCore and ValueExchangePrintCondition5 test.
            if (SelectedItem.ItemType == NouhinItemType.Detail)
            {
                if (SelectedItem.GetItemRevNo() == 101 || SelectedItem.GetItemRevNo() == 138)
                {
                    InitializeZeiUchiwakeMultiPageSetter();
                }
            }

        }

        /// <summary>
        /// 入力チェックを行います。
        /// </summary>
        protected override bool ValidateFormItemValuesCore()
        {
            // The base checks run first. The 36-digit checks below run only when the base passes,
            // so a base failure returns false without this dialog's message.
            bool result = base.ValidateFormItemValuesCore();

            if (result)
            {
                bool hasError = false;

                // First case: the item is one of the revision-101 or revision-138 detail items,
                // and PrintCondition5 on the working copy equals 1.
                if (SelectedItem.ItemType == NouhinItemType.Detail)
                {
                    // 税率別内訳を印字する場合は同じ段に36桁以上が必要
                    if (SelectedItem.GetItemRevNo() == 101 || SelectedItem.GetItemRevNo() == 138)
                    {
                        if (m_ModifiedItemText.PrintCondition5 == 1)
                        {
                            // 2段印字する場合
                            if (m_ModifiedItemText.PrintCondition1 == 1)
                            {
                                // With PrintCondition1 at 1 (two-row printing), the check fails
                                // when the item's own Digit is under 36. It also fails when
                                // neither the pair's Digit nor PrintCondition2 reaches 36; a
                                // missing pair counts as short. For example, Digit 40 with pair
                                // Digit 30 and PrintCondition2 20 fails, while pair Digit 36
                                // passes.
                                if (m_ModifiedItemText.Digit < 36
                                 || ((m_ModifiedPairItem == null || m_ModifiedPairItem.Digit < 36) && m_ModifiedItemText.PrintCondition2 < 36)
                                 || (m_ModifiedPairItem == null && m_ModifiedItemText.PrintCondition2 < 36))
                                {
                                    hasError = true;
                                }
                            }
                            else
                            {
                                // Without two-row printing only the item's own Digit counts. For
                                // example, 35 fails and 36 passes.
                                if (m_ModifiedItemText.Digit < 36)
                                {
                                    hasError = true;
                                }
                            }
                        }
                    }
                }

                // Second case: for the revision-102 or revision-139 detail item, the rule is
                // checked against the pair's settings. With no pair, nothing is checked.
                if (SelectedItem.ItemType == NouhinItemType.Detail)
                {
                    // 下段の項目の場合は、上段の項目の設定を確認する
                    if (SelectedItem.GetItemRevNo() == 102 || SelectedItem.GetItemRevNo() == 139)
                    {
                        if (m_ModifiedPairItem != null)
                        {
                            if (m_ModifiedPairItem.PrintCondition5 == 1)
                            {
                                // The pair needs at least 36 digits itself. When this item has
                                // under 36, the pair's PrintCondition2 must also reach 36. For
                                // example, pair Digit 40, this Digit 20 and pair PrintCondition2
                                // 10 fails.
                                if (m_ModifiedPairItem.Digit < 36
                                    || (m_ModifiedItemText.Digit < 36 && m_ModifiedPairItem.PrintCondition2 < 36))
                                {
                                    hasError = true;
                                }
                            }
                        }
                    }
                }

                // Both cases share one message, shown once, and the method returns false to its
                // caller.
                if (hasError)
                {
                    TormetoMessageBox.ShowExclamation(this, "税率別内訳の印字には同じ段に36桁以上が必要です。", this.Text);
                    return false;
                }

            }

            // Reached when the base failed or no 36-digit rule was broken, so the base outcome is
            // returned unchanged.
            return result;
        }

        /// <summary>
        /// 入力チェックを行います。
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateFormItemValuesCommon()
        {
            // Base checks run first. The fit check runs only for items that
            // ItemTools.IsZeiUchiwake accepts, judged on the working copy.
            bool result = base.ValidateFormItemValuesCommon();

            if (result)
            {
                // Height and start are both brought to pixels. In millimetre design the range is
                // RowCount tenths of a millimetre, and the start goes through
                // LocationMilliYPerTenToY. Otherwise the range is RowCount rows at RowPitchValue
                // per inch, and the start is (StartPointY − 1) rows at 6 or 8 per inch times
                // PixelsPerInchY. For example, PerSix with StartPointY 7 gives 1 inch, so startY
                // equals PixelsPerInchY.
                if (ItemTools.IsZeiUchiwake(m_ModifiedItemText))
                {
                    // 印字範囲高さ
                    double printRangeHeight;
                    // 印字開始位置
                    int	startY;

                    //----------------
                    // 印刷範囲高さの取り出し
                    //----------------

                    // １０分の１ミリのとき
                    if (m_PageSettings.DesignUnit == Unit.Milli)
                    {
                        // 印字範囲高さ
                        printRangeHeight = UnitConverter.Instance.MilliToTwips(m_PageSettings.RowCount / 10);
                        // 印字開始位置
                        startY = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);               
                    }
                    else
                    {
                        // 印字範囲高さ
                        printRangeHeight = UnitConverter.Instance.InchToTwips(m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                        // 書き出し位置
                        startY = (int)((m_PageSettings.RowPitch == RowHeightPitch.PerSix ?
                                                    (m_ModifiedItemText.StartPointY - 1) / 6d:
                                                    (m_ModifiedItemText.StartPointY - 1) / 8d) * UnitConverter.Instance.PixelsPerInchY);
						}
                    
                    // 印字範囲(*1)
                    int yWritingRange = (int)UnitConverter.Instance.TwipsToPixelsY(printRangeHeight);

                    // 連続行数
                    int continuousLength = ItemTools.GetRowCount(m_ModifiedItemText);

                    // The paper controller's Graphics measures one row of the item's text.
                    // Multiplying by the row count from ItemTools.GetRowCount gives the block
                    // height, and the using block disposes the Graphics afterwards.
                    using (Graphics graphics = m_SelectedItemText.Controller.PaperGraphics)
                    {
                        // 文字列の高さ
                        int height = ItemTools.GetTextItemHeight(graphics, m_ModifiedItemText) * continuousLength;

                        // Fails when the block's bottom edge passes the printable range. For
                        // example, a 1000-pixel range with startY 900 and 5 rows of 30 gives 1050
                        // and fails, while startY 800 gives 950 and passes.
                        if (yWritingRange < (height + startY))
                        {
                            TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                            // Focus moves to the Y location box, since changing the start position
                            // is one way to make the block fit.
                            LabeledNumericUpDownLocationY.Focus();
                            return false;
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Validated handler for the row-count box of the ZeiUchiwake header. It writes the numeric
        /// value into PrintCondition1 on the working copy, and the cast throws if that copy is not
        /// a FormatItemTextNouhin. It does not refresh the other controls.
        /// </summary>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            ((FormatItemTextNouhin)m_ModifiedItemText).PrintCondition1 = (int)((TormetoNumericUpDown)sender).Value;
        }

        /// <summary>
        /// F7 clicks the tax-rate button when the button exists and reports the key as handled.
        /// Without the button, or for any other key, the base handling applies.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.F7 && ButtonTax != null)
            {
                ButtonTax.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Click handler for ButtonTax. It always opens the title dialog for the tax-rate row kind.
        /// </summary>
        private void buttonTax_Click(object sender, EventArgs e)
        {
            ShowTitleDialog(TitleRowKind.Zeiritsu);
        }

        /// <summary>
        /// 表題ごとの条件設定ダイアログを表示します。
        /// </summary>
        /// <param name="rowKind"></param>
        private void ShowTitleDialog(TitleRowKind rowKind)
        {

            // Only TitleRowKind.Zeiritsu is handled. The list gets the title record found from the
            // item's Order, and any other kind returns before a dialog is shown.
            List<TitleRecordEntity> titleInfoList = new List<TitleRecordEntity>();

            if (rowKind == TitleRowKind.Zeiritsu)
            {
                // GetTitleEda maps the item's Order to a title record number. After the dialog
                // closes, the same helper is called with orders 1 to 4.
                int eda = ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(SelectedItem.Order);

                TitleRecordEntity entity = m_TitleController.GetTitleRecord(eda);
                titleInfoList.Add(entity);
            }
            else
            {
                return;
            }

            // Works out which detail item's settings the title dialog receives. Order 1 uses
            // revision number 101, and later orders use 101 + 100 × (Order − 1) + 300. For
            // example, Order 2 gives 501, Order 3 gives 701 and Order 4 gives 901.
            int startItemRevNo = 101;
            int order = SelectedItem.Order - 1;
            int detailItemEda = order == 0 ? startItemRevNo : startItemRevNo + 100 * order + 300;
            FormatItemTextBase detailItem;

            // If that revision number belongs to the item being edited, the working copy is passed
            // so unsaved edits are seen. Otherwise the controller's text items are searched by
            // RevNo.
            if (detailItemEda == m_SelectedItemText.RevNo)
            {
                detailItem = m_ModifiedItemText;
            }
            else
            {
                detailItem = m_SelectedItemText.Controller.TextItems.Find(
                    delegate(FormatItemTextBase item)
                    {
                        return item.RevNo == detailItemEda;
                    }
                );

                // When no such item exists, a new FormatItemTextNouhin with fixed font size,
                // spacing and font name is built so the dialog still receives an item. Nothing
                // here adds it to the controller.
                if (detailItem == null)
                {
                    detailItem = new FormatItemTextNouhin(m_SelectedItemText.Controller, detailItemEda);
                    detailItem.FontSize = 4;
                    detailItem.CharInterval = 0;
                    detailItem.FontName = "ＭＳ 明朝";
                }
            }

            // The using block disposes the dialog whether or not it returns OK.
            using (
                ConditionDialogTitle dialog
                    = new ConditionDialogTitle(rowKind, m_PageSettings.DesignUnit, titleInfoList, detailItem))
            {
                // Only OK applies anything. The Print flag is read back from the entity passed in
                // the list and copied onto the title records for orders 1 to 4, so switching the
                // tax-rate title for one order sets all four alike.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (rowKind == TitleRowKind.Zeiritsu)
                    {
                        // 編集状態を読み取る 
                        bool print = titleInfoList[0].Print;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(1)).Print = print;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(2)).Print = print;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(3)).Print = print;
                        m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(4)).Print = print;
                    }
                }
            }
        }

        /// <summary>
        /// 条件設定コンポーネントを作成します。
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // The base setters are created first. The helpers below change ConditionSetterDigit,
            // which must already exist, and append their own setters to the print list or the
            // edit-type list. An item type outside the four cases gets only the base setters.
            base.CreateConditionSetter();

            switch (SelectedItem.ItemType)
            {
                case NouhinItemType.Header:
                    CreateConditionSetterHeader();
                    break;
                case NouhinItemType.Detail:
                    CreateConditionSetterDetail();
                    break;
                case NouhinItemType.Total:
                    CreateConditionSetterTotal();
                    break;
                case NouhinItemType.FixText:
                    CreateConditionSetterFixText();
                    break;
            }
        }

        #region 条件設定コンポーネントの作成
        /// <summary>
        /// Picks header setters by casting the revision number to NouhinItemHeader. Each case fills
        /// the ConditionSetter fields that the handlers read later, and the list a setter joins
        /// decides its group. Header values with no case get no extra setters.
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            switch ((NouhinItemHeader)SelectedItem.GetItemRevNo())
            {
                // 印字条件なし
                case NouhinItemHeader.Title:
                    // 印字内容(表題４)
                    ConditionSetterTitle1 = new ConditionSetter(UseControlKind.TextBox);
                    // The Title header gets four text boxes for title texts 1 to 4.
                    // SetFormItemValuesTitle fills them and RetrieveFormItemValuesTitle reads them
                    // back.
                    ConditionSetterTitle1.LabelHeaderText = "1面 印字内容(&J)";
                    m_EditTypeConditionSetterList.Add(ConditionSetterTitle1);

                    ConditionSetterTitle2 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle2.LabelHeaderText = "2面 印字内容(&K)";
                    m_EditTypeConditionSetterList.Add(ConditionSetterTitle2);

                    ConditionSetterTitle3 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle3.LabelHeaderText = "3面 印字内容(&L)";
                    m_EditTypeConditionSetterList.Add(ConditionSetterTitle3);

                    ConditionSetterTitle4 = new ConditionSetter(UseControlKind.TextBox);
                    ConditionSetterTitle4.LabelHeaderText = "4面 印字内容(&M)";
                    m_EditTypeConditionSetterList.Add(ConditionSetterTitle4);
                    break;

                // The page edaban setter comes from the base helper.
                case NouhinItemHeader.DenpyouNoPage:
                    CreateConditionSetterPageEdaban();
                    break;

                // 得意先
                case NouhinItemHeader.TokuName1:
                // 請求先
                case NouhinItemHeader.SeikyuName1:
                // 回収会社
                case NouhinItemHeader.KessaikaisyaMei1:
                    // Name items get a two-row combo and an upper-row digit box. The box starts
                    // disabled, and PrintCondition1SelectedIndexChangedCore enables it only while
                    // index 0 is chosen. Its maximum is Digit − 1 but at least 1, so Digit 30
                    // allows 1 to 29 and Digit 1 allows only 1.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += PrintCondition2NumericUpDownValidated;
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.Enabled = false;
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1;
                    ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case NouhinItemHeader.TokuName1Bottom:
                // 請求先
                case NouhinItemHeader.SeikyuName1Bottom:
                // 直送先
                case NouhinItemHeader.TyokuName1Bottom:
                // 回収会社
                case NouhinItemHeader.KessaikaisyaMei1Bottom:
                    // The lower halves of split names add no setter. They only relabel the base
                    // digit setter.
                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                // 直送先
                case NouhinItemHeader.TyokuName1:
                    // TyokuName1 gets the same two setters as the other name items, plus a third
                    // combo stored by index through the PrintCondition3 handler.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += PrintCondition2NumericUpDownValidated;
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.Enabled = false;
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1;
                    ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "印字時の編集(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "名称のみ印字", "表題(直送先：)を印字" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;

                // 得意先
                case NouhinItemHeader.TokuTel:
                // 請求先
                case NouhinItemHeader.SeikyuTel:
                // 直送先
                case NouhinItemHeader.TyokuTel:
                // 回収会社
                case NouhinItemHeader.KessaikaisyaTel:
                    // Phone, fax, honorific and registration-number items each get one two-choice
                    // combo, stored as the plain index because ValueExchangePrintCondition1 flips
                    // only the name items among headers.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(TEL:)を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                // 得意先
                case NouhinItemHeader.TokuFax:
                // 請求先
                case NouhinItemHeader.SeikyuFax:
                // 直送先
                case NouhinItemHeader.TyokuFax:
                // 回収会社
                case NouhinItemHeader.KessaikaisyaFax:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(FAX:)を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                // 得意先
                case NouhinItemHeader.TokuKeisyou:
                // 請求先
                case NouhinItemHeader.SeikyuKeisyou:
                // 直送先
                case NouhinItemHeader.TyokuKeisyou:
                // 回収会社
                case NouhinItemHeader.KessaikaisyaKeisyo:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "印字位置";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "固定印字", "自動配置" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                // 部門
                case NouhinItemHeader.BuCode:
                // 担当者
                case NouhinItemHeader.TantouCode:
                    // Code items get a bracket combo, whose handler widens Digit by 2 for any
                    // bracket style, and a leading-zero combo that joins the edit-type list
                    // instead of the print list.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "前ゼロ印字(&J)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                // 相手先登録番号
                case NouhinItemHeader.JigyosyaBango:
                    
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(登録番号：)を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    break;

                // 消費税内訳
                case NouhinItemHeader.ZeiUchiwake:
                    // ZeiUchiwake gets a row-count box from 2 to 10, stored through its Validated
                    // handler instead of a combo handler, and a three-choice page combo stored by
                    // index in PrintCondition2.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition1.NumericUpDownValidated += PrintCondition1NumericUpDownValidated;
                    ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    ConditionSetterPrintCondition1.UnitText = "行";
                    ConditionSetterPrintCondition1.Enabled = true;
                    ConditionSetterPrintCondition1.NumericLimitLength = 2;
                    ConditionSetterPrintCondition1.NumericMaxValue = 10;
                    ConditionSetterPrintCondition1.NumericMinValue = 2;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
            }
        }

        private void CreateConditionSetterDetail()
        {
            // Detail setters are chosen by the revision number cast to NouhinItemDetail. It is
            // kept in a local because several cases test it again.
            NouhinItemDetail itemDetail = (NouhinItemDetail)SelectedItem.GetItemRevNo();

            switch (itemDetail)
            {
                #region 切り出しのみ
                case NouhinItemDetail.WarehouseCode:
                // ロット番号
                case NouhinItemDetail.LotNo:

                    // Warehouse code and lot number get the bracket combo. Its handler sets Digit
                    // from the base setting's digit count, plus 2 for any bracket style.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
                #endregion

                #region 商品コード
                // These two product code items get no extra setters.
                case NouhinItemDetail.ProductCode2:
                case NouhinItemDetail.ProductCode3:
                    break;
                #endregion

                #region 商品コードと切り出しあり
                // 印字する商品コード
                case NouhinItemDetail.ProductCode:
                    // The printed product code gets three combos: bracket style, which code to
                    // print, and printing of non-general items. The bracket handler adds or
                    // removes 2 digits depending on the previous value.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;
                #endregion

                #region 商品名と切り出しあり
                // 商品名
                case NouhinItemDetail.ProductName:
                // シリアル番号
                case NouhinItemDetail.SerialNumber:
                // 商品名２
                case NouhinItemDetail.ProductName2:
                    // For ProductName and ProductName2, the base digit box is limited to 3
                    // characters and to values from 1 to Digit − 1. SerialNumber keeps the base
                    // limits.
                    if (itemDetail != NouhinItemDetail.SerialNumber)
                    {
                        ConditionSetterDigit.NumericLimitLength = 3;
                        ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                        ConditionSetterDigit.NumericMinValue = 1;
                    }

                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += PrintCondition2NumericUpDownValidated;
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1;
                    // The upper-row digit box accepts 2 characters for SerialNumber and 3 for the
                    // other two items.
                    ConditionSetterPrintCondition2.NumericLimitLength = (itemDetail == NouhinItemDetail.SerialNumber) ? 2 : 3;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    // The priority combo is enabled only when a pair exists. The same test is
                    // applied again in PrintCondition1SelectedIndexChangedCore.
                    ConditionSetterPrintCondition3.Enabled = (m_SelectedPairItem != null);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    if (itemDetail == NouhinItemDetail.ProductName)
                    {
                        ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                        ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                        // The second choice is the ProductName2 caption from the base settings, so
                        // the combo shows whatever that setting holds.
                        ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", this.SelectedItem.BaseSetting.ProductName2 };
                        ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged;
                        m_PrintConditionSetterList.Add(ConditionSetterPrintCondition4);
                    }
                    if (itemDetail == NouhinItemDetail.ProductName)
                    {
                        // ProductName and ProductName2 each add a PrintCondition5 combo.
                        // ValidateFormItemValuesCore applies its 36-digit rule when that condition
                        // equals 1.
                        ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                        ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                        ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                        ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged;
                        m_PrintConditionSetterList.Add(ConditionSetterPrintCondition5);
                    }
                    if (itemDetail == NouhinItemDetail.ProductName2)
                    {
                        ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox);
                        ConditionSetterPrintCondition5.LabelHeaderText = "税率別内訳の印字(&S)";
                        ConditionSetterPrintCondition5.ComboItems = new string[] { "する", "しない" };
                        ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged;
                        m_PrintConditionSetterList.Add(ConditionSetterPrintCondition5);
                    }

                    break;
                #endregion

                #region 商品名（と切り出し
                // 商品名
                case NouhinItemDetail.ProductNameBottom:
                // 商品名２
                case NouhinItemDetail.ProductName2Bottom:
                    // The bottom product-name items limit the digit box like their upper
                    // counterparts, add one priority combo and relabel the digit box.
                    ConditionSetterDigit.NumericLimitLength = 3;
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1;

                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                // SerialNumberBottom gets the priority combo and the relabel but keeps the base
                // digit limits.
                case NouhinItemDetail.SerialNumberBottom:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;
                #endregion

                #region 数量
                // 入数
                case NouhinItemDetail.Irisuu:
                // 箱数
                case NouhinItemDetail.HakoSuu:
                    // Count items get a yes/no combo, whose stored value
                    // ValueExchangePrintCondition1 flips, and a decimal-zero combo in the
                    // edit-type list. RetrieveFormItemValuesCore later clears PrintCondition1 when
                    // Digit is too small.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                // Amount has the same layout as the count items, with a different yes/no first
                // combo that is also flipped on store.
                case NouhinItemDetail.Amount:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
                #endregion

                #region 単価
                // 単価
                case NouhinItemDetail.UnitPrice:
                case NouhinItemDetail.UnitPriceForSale:
                // 標準価格
                case NouhinItemDetail.StandardUnitPrice:
                case NouhinItemDetail.Product1:
                case NouhinItemDetail.Product2:
                case NouhinItemDetail.Product3:
                case NouhinItemDetail.Sales1:
                case NouhinItemDetail.Sales2:
                case NouhinItemDetail.Sales3:
                // 原価単価
                case NouhinItemDetail.CostUnitPrice:
                // 粗利率
                case NouhinItemDetail.MarginRate:
                case NouhinItemDetail.TaniKubun1Amount:
                    // Price-like items get only the decimal-zero combo, stored by index as
                    // PrintCondition2.
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                #endregion

                #region 税率等
                    
                // 税率
                case NouhinItemDetail.Zeiritsu:
                // 原価税率
                case NouhinItemDetail.CostZeiritsu:
                    // Tax-rate items call one base helper before the decimal-zero combo and
                    // another, given "P", after it. RetrieveFormItemValuesCore later trims
                    // PrintCondition1 and PrintCondition3 by Digit.
                    InitializeZeiritsuTaniSetter();

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new System.EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    InitializeZeiritsuKeigenMarkSetter("P");
                    break;
                #endregion

                case NouhinItemDetail.Remark:
                    // Remark gets one yes/no combo whose stored value is flipped by
                    // ValueExchangePrintCondition1.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "直送先が宛先でも印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
            }
        }

        private void CreateConditionSetterTotal()
        {
            // Total setters are chosen by NouhinItemTotal. Most cases get a four-choice page
            // combo, while the tax totals get only two choices.
            switch ((NouhinItemTotal)SelectedItem.GetItemRevNo())
            {
                case NouhinItemTotal.Hakosuu:
                    // Hakosuu is the only total with a unit combo, which is flipped on store. This
                    // moves its page combo and decimal-zero combo to PrintCondition2 and
                    // PrintCondition3.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;

                case NouhinItemTotal.Amount:
                case NouhinItemTotal.Product1:
                case NouhinItemTotal.Product2:
                case NouhinItemTotal.Product3:
                case NouhinItemTotal.Sales1:
                case NouhinItemTotal.Sales2:
                case NouhinItemTotal.Sales3:
                case NouhinItemTotal.TotalMarginRate:
                case NouhinItemTotal.TaniKubun1Amount:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                case NouhinItemTotal.Uriage:
                case NouhinItemTotal.PriceForSale:
                case NouhinItemTotal.StandardPrice:
                case NouhinItemTotal.GrossMargin:
                case NouhinItemTotal.Cost:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;

                // Tax totals offer only the last-page and first-page choices, so their
                // PrintCondition1 is 0 or 1.
                case NouhinItemTotal.Sotozei:
                case NouhinItemTotal.ZeikomiUriage:
                case NouhinItemTotal.Uchizei:
                case NouhinItemTotal.ZeinukiUriage:
                case NouhinItemTotal.ZeiGokei:
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁(&P)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "最終頁に合計を印字", "先頭頁に合計を印字" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
            }
        }

        private void CreateConditionSetterFixText()
        {
            // Every fixed text gets the same single setter: a three-choice page combo stored by
            // index in PrintCondition1.
            ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            ConditionSetterPrintCondition1.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
            ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new System.EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
            m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
        }
        #endregion

        #region 固有値設定
        /// <summary>
        /// 印字条件１のコンボボックスの選択が変更されたときの処理を行います。
        /// </summary>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters. The core step runs first and reads PrintCondition1 as it was before
            // this change. Then the new index is stored, as 1 − index for items named by
            // ValueExchangePrintCondition1 (index 0 stores 1). Finally SetFormItemValues refreshes
            // the controls.
            TormetoComboBox comboBox = sender as TormetoComboBox;
            PrintCondition1SelectedIndexChangedCore(comboBox);

            if (ValueExchangePrintCondition1())
            {
                m_ModifiedItemText.PrintCondition1 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition1 = comboBox.SelectedIndex;
            }

            SetFormItemValues();
        }

        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {

            // Side effects of a new selection, applied before the value is stored: enabling
            // dependent setters or resizing Digit. Cases with only a break change nothing.
            switch (SelectedItem.ItemType)
            {
                case NouhinItemType.Header:
                    switch ((NouhinItemHeader)SelectedItem.GetItemRevNo())
                    {
                        case NouhinItemHeader.TokuName1:
                        case NouhinItemHeader.SeikyuName1:
                        case NouhinItemHeader.TyokuName1:
                        case NouhinItemHeader.KessaikaisyaMei1:
                            // Index 0 enables the upper-row digit box, and any other index
                            // disables it.
                            ConditionSetterPrintCondition2.Enabled = (comboBox.SelectedIndex == 0);
                            break;

                        case NouhinItemHeader.TokuTel:
                        case NouhinItemHeader.TokuFax:
                        case NouhinItemHeader.SeikyuTel:
                        case NouhinItemHeader.SeikyuFax:
                        case NouhinItemHeader.SeikyuSenpou:
                        case NouhinItemHeader.SeikyuKeisyou:
                        case NouhinItemHeader.BuName:
                        case NouhinItemHeader.TyokuTel:
                        case NouhinItemHeader.KessaikaisyaTel:
                            break;

                        // Digit is rebuilt from the base setting instead of adjusted, so repeated
                        // changes cannot drift. For example, BumonCodeDigit 4 gives 4 without
                        // brackets and 6 with any bracket style.
                        case NouhinItemHeader.BuCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit + 2;
                            }
                            break;

                        case NouhinItemHeader.TantouCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.TantousyaCodeDigit;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.TantousyaCodeDigit + 2;
                            }
                            break;
                    }
                    break;

                case NouhinItemType.Detail:
                    switch ((NouhinItemDetail)SelectedItem.GetItemRevNo())
                    {
                        // ProductCode adjusts Digit relative to the old stored value. Leaving
                        // brackets subtracts 2, but not below 1. Entering brackets adds 2.
                        // Switching between bracket styles changes nothing. For example, Digit 8
                        // with ( ) gives 6 when set to plain, and stays 8 when set to [ ].
                        case NouhinItemDetail.ProductCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                if (m_ModifiedItemText.PrintCondition1 != 0)
                                {
                                    m_ModifiedItemText.Digit = Math.Max(m_ModifiedItemText.Digit - 2, 1);
                                }
                            }
                            else
                            {
                                if (m_ModifiedItemText.PrintCondition1 == 0)
                                {
                                    m_ModifiedItemText.Digit = m_ModifiedItemText.Digit + 2;
                                }
                            }
                            break;

                        case NouhinItemDetail.ProductName:
                        case NouhinItemDetail.SerialNumber:
                        case NouhinItemDetail.ProductName2:
                            // Index 0 enables the upper-row box, and also the priority combo when
                            // a pair exists. Any other index disables both.
                            ConditionSetterPrintCondition2.Enabled = (comboBox.SelectedIndex == 0);
                            ConditionSetterPrintCondition3.Enabled = (m_SelectedPairItem != null) && (comboBox.SelectedIndex == 0);
                            break;

                        // Warehouse code and lot number set Digit directly from the base settings,
                        // plus 2 for any bracket style.
                        case NouhinItemDetail.WarehouseCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit + 2;
                            }
                            break;

                        case NouhinItemDetail.LotNo:
                            if (comboBox.SelectedIndex == 0)
                            {
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta; ;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta + 2;
                            }
                            break;
                    }
                    break;

                // Every listed total case breaks at once, so totals have no side effect here.
                case NouhinItemType.Total:
                    switch ((NouhinItemTotal)SelectedItem.GetItemRevNo())
                    {
                        case NouhinItemTotal.Hakosuu:
                        case NouhinItemTotal.Amount:
                        case NouhinItemTotal.Product1:
                        case NouhinItemTotal.Product2:
                        case NouhinItemTotal.Product3:
                        case NouhinItemTotal.Sales1:
                        case NouhinItemTotal.Sales2:
                        case NouhinItemTotal.Sales3:
                        case NouhinItemTotal.TotalMarginRate:
                        case NouhinItemTotal.TaniKubun1Amount:
                        case NouhinItemTotal.Uriage:
                        case NouhinItemTotal.PriceForSale:
                        case NouhinItemTotal.StandardPrice:
                        case NouhinItemTotal.GrossMargin:
                        case NouhinItemTotal.Cost:
                        case NouhinItemTotal.Sotozei:
                        case NouhinItemTotal.ZeikomiUriage:
                        case NouhinItemTotal.Uchizei:
                        case NouhinItemTotal.ZeinukiUriage:
                        case NouhinItemTotal.ZeiGokei:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores the combo index as PrintCondition2 without flipping, then refreshes the controls.
        /// </summary>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            m_ModifiedItemText.PrintCondition2 = ((TormetoComboBox)sender).SelectedIndex;

            SetFormItemValues();
        }

        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintCondition3 is flipped only for the item named by ValueExchangePrintCondition3.
            // Every other item stores the plain index.
            TormetoComboBox comboBox = sender as TormetoComboBox;

            if (ValueExchangePrintCondition3())
            {
                m_ModifiedItemText.PrintCondition3 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition3 = comboBox.SelectedIndex;
            }

            SetFormItemValues();
        }

        /// <summary>
        /// True for the listed name, count, amount, remark and Hakosuu items. The combo handler
        /// then stores 1 − index, so the first entry of a two-entry combo stores 1 and the second
        /// stores 0. All other items store the plain index.
        /// </summary>
        protected override bool ValueExchangePrintCondition1()
        {
            switch (SelectedItem.ItemType)
            {
                case NouhinItemType.Header:
                    switch ((NouhinItemHeader)SelectedItem.GetItemRevNo())
                    {
                        case NouhinItemHeader.TokuName1:
                        case NouhinItemHeader.SeikyuName1:
                        case NouhinItemHeader.TyokuName1:
                        case NouhinItemHeader.KessaikaisyaMei1:
                            return true;
                    }
                    break;
                case NouhinItemType.Detail:
                    switch ((NouhinItemDetail)SelectedItem.GetItemRevNo())
                    {
                        case NouhinItemDetail.ProductName:
                        case NouhinItemDetail.SerialNumber:
                        case NouhinItemDetail.Irisuu:
                        case NouhinItemDetail.HakoSuu:
                        case NouhinItemDetail.Amount:
                        case NouhinItemDetail.Remark:
                        case NouhinItemDetail.ProductName2:
                        case NouhinItemDetail.TaniKubun1Amount:
                            return true;
                    }
                    break;
                case NouhinItemType.Total:
                    switch ((NouhinItemTotal)SelectedItem.GetItemRevNo())
                    {
                        case NouhinItemTotal.Hakosuu:
                            return true;
                    }
                    break;
            }

            return false;
        }

        protected override bool ValueExchangePrintCondition3()
        {
            // Only the detail item with revision number 100 flips PrintCondition3.
            return SelectedItem.ItemType == NouhinItemType.Detail
                && SelectedItem.GetItemRevNo() == 100;
        }

        protected override bool ValueExchangePrintCondition5()
        {
            // The detail items with revision numbers 101 and 138 report a flipped PrintCondition5.
            // These are the same numbers the 36-digit validation tests.
            return SelectedItem.ItemType == NouhinItemType.Detail
                    && ((SelectedItem.GetItemRevNo() == 101) || (SelectedItem.GetItemRevNo() == 138));
        }

        private void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            // Validated handler shared by the upper-row digit boxes. It stores the value as
            // PrintCondition2 on the working copy and does not refresh the other controls.
            m_ModifiedItemText.PrintCondition2 = (int)((TormetoNumericUpDown)sender).Value;
        }

        /// <summary>
        /// 表題に値を表示します。
        /// </summary>
        protected override void SetFormItemValuesTitle()
        {
            // Without a title controller there is nothing to show.
            if (m_TitleController == null)
            {
                return;
            }

            // Each order owns a block of nine title records starting at (Order − 1) × 9, and the
            // first four hold the title texts. For example, Order 2 reads records 9 to 12. The
            // four Title setters must exist; they are created in the Title header case.
            int order = m_SelectedItemText.Order - 1;

            int eda = order * 9;

            ConditionSetterTitle1.TextBoxTitleText = m_TitleController.GetTitleRecord(eda++).Text;
            ConditionSetterTitle2.TextBoxTitleText = m_TitleController.GetTitleRecord(eda++).Text;
            ConditionSetterTitle3.TextBoxTitleText = m_TitleController.GetTitleRecord(eda++).Text;
            ConditionSetterTitle4.TextBoxTitleText = m_TitleController.GetTitleRecord(eda).Text;
        }

        /// <summary>
        /// フォーム項目の値を取得します。
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // After the base step, settings on SelectedItem that need more digits than Digit
            // allows are switched back to 0.
            base.RetrieveFormItemValuesCore();

            switch (SelectedItem.ItemType)
            {

                case NouhinItemType.Detail:
                    switch ((NouhinItemDetail)SelectedItem.GetItemRevNo())
                    {
                        // 切り出し
                        case NouhinItemDetail.ProductCode:
                            // The product code bracket choice needs Digit of at least 2. Below
                            // that it is reset to 0.
                            if (SelectedItem.PrintCondition1 != 0 && SelectedItem.Digit < 2)
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // 切り出し
                        case NouhinItemDetail.Irisuu:
                            // Irisuu keeps a nonzero PrintCondition1 only with more than 2 digits,
                            // and HakoSuu only with more than 3. For example, HakoSuu with Digit 3
                            // is reset.
                            if (SelectedItem.PrintCondition1 != 0 && SelectedItem.Digit <= 2)
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // 切り出し
                        case NouhinItemDetail.HakoSuu:
                            if (SelectedItem.PrintCondition1 != 0 && SelectedItem.Digit <= 3)
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        // 切り出し
                        case NouhinItemDetail.Zeiritsu:
                        case NouhinItemDetail.CostZeiritsu:
                            // Tax-rate items check Digit against PrintCondition1 values 1 and 2.
                            // With PrintCondition3 at 0, value 1 needs more than 2 digits and
                            // value 2 more than 1. Otherwise value 1 needs more than 4, value 2
                            // more than 3, and any reset also clears PrintCondition3.
                            if (SelectedItem.PrintCondition3 == 0)
                            {
                                if (SelectedItem.Digit <= 2 && SelectedItem.PrintCondition1 == 1)
                                {
                                    // 文字数が不足
                                    SelectedItem.PrintCondition1 = 0;
                                }
                                if (SelectedItem.Digit <= 1 && SelectedItem.PrintCondition1 == 2)
                                {
                                    // 文字数が不足
                                    SelectedItem.PrintCondition1 = 0;
                                }
                            }
                            else
                            {
                                // 縦切り出しチェック 必要な印字桁数にたりない場合は 切り出しをﾘｾｯﾄ
                                if (SelectedItem.Digit <= 4 && SelectedItem.PrintCondition1 == 1)
                                {
                                    // 文字数が不足
                                    SelectedItem.PrintCondition1 = 0;
                                    SelectedItem.PrintCondition3 = 0;
                                }
                                if (SelectedItem.Digit <= 3 && SelectedItem.PrintCondition1 == 2)
                                {
                                    // 文字数が不足
                                    SelectedItem.PrintCondition1 = 0;
                                    SelectedItem.PrintCondition3 = 0;
                                }
                                // With PrintCondition1 at 0, PrintCondition3 alone needs more than
                                // 2 digits. For example, Digit 4 with PrintCondition1 1 and
                                // PrintCondition3 1 clears both, while Digit 3 with
                                // PrintCondition1 0 keeps PrintCondition3.
                                if (SelectedItem.Digit <= 2 && SelectedItem.PrintCondition1 == 0)
                                {
                                    // 文字数が不足
                                    SelectedItem.PrintCondition3 = 0;
                                }
                            }
                            break;
                    }
                    break;
                case NouhinItemType.Total:
                    switch ((NouhinItemTotal)SelectedItem.GetItemRevNo())
                    {
                        // 切り出し
                        case NouhinItemTotal.Hakosuu:
                            // The Hakosuu total follows the same more-than-3-digit rule as the
                            // detail HakoSuu item.
                            if (SelectedItem.PrintCondition1 != 0 && SelectedItem.Digit <= 3)
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 表題に値をセットします。
        /// </summary>
        protected override void RetrieveFormItemValuesTitle()
        {
            // Without a title controller nothing is written.
            if (m_TitleController == null)
            {
                return;
            }

            // Writes the four title texts back into the same nine-record block that
            // SetFormItemValuesTitle reads. For example, Order 1 writes records 0 to 3.
            int order = m_SelectedItemText.Order - 1;

            int eda = order * 9;

            m_TitleController.SetTitleText(eda++, ConditionSetterTitle1.TextBoxTitleText);
            m_TitleController.SetTitleText(eda++, ConditionSetterTitle2.TextBoxTitleText);
            m_TitleController.SetTitleText(eda++, ConditionSetterTitle3.TextBoxTitleText);
            m_TitleController.SetTitleText(eda, ConditionSetterTitle4.TextBoxTitleText);
        }

        #endregion

        /// <summary>
        /// Releases the designer container when one exists, then lets the base dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, run only from the parameterless constructor. It resizes the location-X
        /// box and sets the dialog's client size, name and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LabeledNumericUpDownLocationX
            // 
            this.LabeledNumericUpDownLocationX.Size = new System.Drawing.Size(112, 21);
            // 
            // ConditionDialogTextNouhin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 368);
            this.Name = "ConditionDialogTextNouhin";
            this.Text = "TextItemDialogNouhin";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Builds and drives the print-condition dialog for one text item on an order-form layout, choosing
 * which extra settings to show from the item's ItemType and the number returned by GetItemRevNo.
 * CloneItem gives the dialog working copies, and every combo box or numeric handler writes the
 * user's choice into m_ModifiedItemText while the selected item keeps its opening values. Several
 * combo boxes are stored inverted: the ValueExchangePrintCondition overrides say which ones, and
 * the handlers apply the same rule. Title text lives in records reached through m_TitleController,
 * and the F7 button opens a title dialog for the tax-rate row. When values are read back,
 * digit-count rules clear options that cannot fit, and validation rejects tax breakdowns that are
 * under 36 digits wide or that run off the paper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common.Constant;
using TORMETO.Kon.Common.ExtensionMethod;
using TORMETO.Kon.Format;
using TORMETO.Kon.Print;
using TORMETO.Kon.Resources.Constants;
using TORMETO.Kon.UIParts.Constant;
using TORMETO.Kon.UIParts.Table;
using TORMETO.Kon.UIParts.Virtual;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// テキストアイテム帳票条件ダイアログ｜注文書印刷の設定ダイアログ
    /// </summary>
    public class ConditionDialogTextTyumon : ConditionDialogText
    {
        #region プロパティ

        /// <summary>
        /// 選択されているテキストアイテムのプロパティ
        /// </summary>
        private FormatItemTextTyumon SelectedItem
        {
            // Uses "as", so this yields null instead of throwing when the base holds another item
            // type. Nearly every member below reads ItemType or GetItemRevNo through it without a
            // null check, so the dialog expects to be built around a FormatItemTextTyumon.
            get { return m_SelectedItemText as FormatItemTextTyumon; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionDialogTextTyumon()
        {
            // Runs only the designer setup. The overload that takes an item is the one that hands
            // the selected item, its pair and the title controller to the base.
            InitializeComponent();
        }

        /// <summary>
        /// ページ枝番のアイテムなのか true:ページ枝番のアイテム false:ページ枝番以外のアイテム
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            get {	
                // True only for a header item whose number equals SlipNoPage. Every other header
                // item gives false, and so does any detail, total or fixed-text item.
                if (this.SelectedItem.ItemType == TyumonItemType.Header &&
                    this.SelectedItem.GetItemRevNo() == (int)TyumonItemHeader.SlipNoPage)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="item">選択されたテキストアイテム</param>
        /// <param name="pairItem">組になるテキストアイテム</param>
        /// <param name="titleController">フォーマットタイトルレコードの操作をするオブジェクト</param>
        public ConditionDialogTextTyumon(FormatItemTextTyumon item, FormatItemTextTyumon pairItem, TitleRecordData titleController)
            : base(item, pairItem, titleController)
        {
        }

        /// <summary>
        /// 選択中のアイテムをコピーします
        /// </summary>
        protected override void CloneItem()
        {
            // The dialog edits these copies, so the selected items keep the values they had when
            // it opened. The pair copy is made only when a pair exists; otherwise
            // m_ModifiedPairItem stays null, and the 36-digit validation checks for that.
            m_ModifiedItemText = m_SelectedItemText.Clone() as FormatItemTextTyumon;
            if (m_SelectedPairItem != null)
            {
                m_ModifiedPairItem = m_SelectedPairItem.Clone() as FormatItemTextTyumon;
            }
        }

        /// <summary>
        /// ベースクラスの初期化
        /// </summary>
        protected override void InitingBaseCore()
        {
            // 明細の消費税行が選ばれたら、消費税の設定を表示
            if (this.SelectedItem.ItemType == TyumonItemType.Detail
                    && this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.Zeiritsu)
            {
                // Only the detail tax-rate row gets this heading group with its F7 button. For
                // every other item ButtonTax stays null, and ProcessDialogKey checks for that
                // before it turns F7 into a click.
                TormetoGroupBox groupTitle = new TormetoGroupBox();
                groupTitle.LabeledLineVisible = true;
                groupTitle.Margin = new Padding(0);
                groupTitle.Text = "見出しの設定";

                // The button sits at (6, 22) inside the group box it is moved into below, which
                // leaves room for the group's labelled caption line above it.
                this.ButtonTax = new TormetoButton();
                this.ButtonTax.MaxTextLength = 14;
                this.ButtonTax.Text = "消費税行(F7)...";
                this.ButtonTax.Location = new System.Drawing.Point(6, 22);
                // The click opens the title dialog for the tax-rate row through buttonTax_Click.
                // The F7 key reaches the same handler through PerformClick.
                this.ButtonTax.Click += this.buttonTax_Click;

                this.Controls.Add(this.ButtonTax);
                this.Controls.Add(groupTitle);

                // A Windows Forms control has a single parent, so this add moves the button out of
                // the form's own collection and into the group box.
                groupTitle.Controls.Add(this.ButtonTax);
                // The group is sized to the button plus a fixed 30 for the caption and padding.
                // For example, a 23-pixel button gives a 53-pixel group.
                groupTitle.Height = 30 + this.ButtonTax.Height;
                // The index is taken before the group is added, so SetChildIndex can put the group
                // exactly where the print-page check box was and push the check box one place
                // later in the flow.
                int index = this.flowLayoutPanel1.Controls.IndexOf(this.MultiCheckBoxPrintPage);
                this.flowLayoutPanel1.Controls.Add(groupTitle);
                this.flowLayoutPanel1.Controls.SetChildIndex(groupTitle, index);
                // The panel and the dialog both grow by the group's height, so the controls below
                // keep their full size instead of being squeezed.
                this.flowLayoutPanel1.Height += groupTitle.Height;
                this.Height += groupTitle.Height;
                // The group takes over the check box's tab position and the check box moves one
                // later, so tab order follows the new visual order.
                groupTitle.TabIndex = this.MultiCheckBoxPrintPage.TabIndex;
                this.MultiCheckBoxPrintPage.TabIndex++;
            }

            // Either product-name row also gets the base's tax-breakdown page setter.
            // ValidateFormItemValuesCore later enforces the 36-digit rule that goes with these
            // rows.
            if (this.SelectedItem.ItemType == TyumonItemType.Detail)
            {
                //消費税内訳設定
                if (this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName || this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName2)
                {
                    this.InitializeZeiUchiwakeMultiPageSetter();
                }
            }
            
        }

        /// <summary>
        /// 「２段に分けて印字」の入力値を変更して、使用するオブジェクト情報に設定します
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            // Used only by the header tax-breakdown row count, whose setter limits the value to 2
            // through 10. The decimal Value is cast to int, and unlike the combo handlers no
            // SetFormItemValues refresh follows.
            m_ModifiedItemText.PrintCondition1 = (int)(sender as TormetoNumericUpDown).Value;
        }

        #endregion
        /// <summary>
        /// 消費税行表示ボタン
        /// </summary>
        private TormetoButton ButtonTax;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// ファンクションキーでのショートカットを処理します
        /// </summary>
        /// <param name="keyData">押されたキー</param>
        /// <returns>キー操作が処理された場合は true。それ以外の場合は false。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {

            // F7・・・消費税行表示
            if (keyData == Keys.F7 && this.ButtonTax != null)
            {
                // Returning true marks F7 as handled so the base never sees it. When no button was
                // built, F7 falls through to the base like any other key.
                this.ButtonTax.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        #region 見出し文字列ダイアログ表示

        /// <summary>
        /// 消費税行表示ボタンが押されたときに呼ばれます
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void buttonTax_Click(object sender, EventArgs e)
        {
            // Always asks for the tax-rate title kind, which is the only kind ShowTitleDialog acts
            // on.
            this.ShowTitleDialog(TitleRowKind.Zeiritsu);
        }

        /// <summary>
        /// 見出し文字列画面を表示します
        /// </summary>
        /// <param name="rowKind">行の種類</param>
        private void ShowTitleDialog(TitleRowKind rowKind)
        {
            // The list holds the title records passed to the title dialog. For the tax-rate kind
            // it holds exactly one record, the one for this item's order.
            List<TitleRecordEntity> titleItemList = new List<TitleRecordEntity>();

            //消費税行 → 消費税の見出し文字列を表示
            if (rowKind == TitleRowKind.Zeiritsu)
            {
                // GetTitleEda maps the item's Order to a title-record number, so items with
                // different orders edit different tax-rate headings.
                int titleEda = ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(this.SelectedItem.Order);
                TitleRecordEntity zeiritsuTitle1 = m_TitleController.GetTitleRecord(titleEda);
                titleItemList.Add(zeiritsuTitle1);
            }
            else
            {
                return;
            }

            // This computes the number of the product-name item that has the same order. Order 1
            // gives n = 0 and the plain ProductName number. Order 2 gives base + 100 + 300, so
            // base + 400. Order 3 gives base + 200 + 300, so base + 500.
            int tyumonTyokuBaseRevNo = (int)TyumonItemDetail.ProductName;
            int n = this.SelectedItem.Order - 1;
            int revNo = (n == 0) ? tyumonTyokuBaseRevNo : (tyumonTyokuBaseRevNo + (100 * n) + 300);

            FormatItemTextBase tyumonItem;
            // When the selected item is that product-name item, the unsaved working copy is
            // passed, so the title dialog sees edits not yet committed.
            if (revNo == m_SelectedItemText.RevNo)
            {
                tyumonItem = m_ModifiedItemText;
            }
            else
            {
                // Otherwise List.Find returns the first text item in the controller with that
                // number, or null when there is none.
                tyumonItem = m_SelectedItemText.Controller.TextItems.Find(
                    delegate(FormatItemTextBase item)
                    {
                        return item.RevNo == revNo;
                    });
                if (tyumonItem == null)
                {
                    // With no matching item, a temporary item with default font settings is built
                    // only for the title dialog. It is not added to the controller's item list
                    // here.
                    tyumonItem = new FormatItemTextTyumon(m_SelectedItemText.Controller, revNo)
                    {
                        FontSize = 4,
                        CharInterval = 0,
                        FontName = "ＭＳ 明朝",
                    };
                }
            }
            // The using block disposes the title dialog once it closes, whatever the result.
            using (ConditionDialogTitle dlg = new ConditionDialogTitle(rowKind, m_PageSettings.DesignUnit, titleItemList, tyumonItem))
            {
                var ret = dlg.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    if (rowKind != TitleRowKind.Zeiritsu)
                    {
                        return;
                    }
                    // 印字フラグは１つ目のレコードの値をすべてのレコードに反映する
                    var chk = titleItemList[0].Print;
                    m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(1)).Print = chk;
                    m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(2)).Print = chk;
                    m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(3)).Print = chk;
                    m_TitleController.GetTitleRecord(ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(4)).Print = chk;
                }
            }
        }

        #endregion

        #region 設定群

        /// <summary>
        /// 注文書印刷設定群の生成をします
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // ベースクラスの呼び出し
            base.CreateConditionSetter();

            // The base setters are created first, then the item-type setters are added to the same
            // lists. An item type outside these four gets only the base setters.
            switch (this.SelectedItem.ItemType)
            {
                case TyumonItemType.Header:
                    this.CreateConditionSetterHeader();
                    break;
                case TyumonItemType.Detail:
                    this.CreateConditionSetterDetail();
                    break;

                case TyumonItemType.Total:
                    this.CreateConditionSetterTotal();
                    break;

                case TyumonItemType.FixText:
                    this.CreateConditionSetterFixText();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 注文書印刷のヘッダ設定を生成します
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            // The rev number is cast to the header enum. Header items without a case here get no
            // extra setters.
            switch ((TyumonItemHeader)this.SelectedItem.GetItemRevNo())
            {
                case TyumonItemHeader.SlipNoPage:
                    this.CreateConditionSetterPageEdaban();
                    break;
                  
                case TyumonItemHeader.HattyuuName1:
                case TyumonItemHeader.TyokuName1:
                    // Index 0 means split onto two rows. ValueExchangePrintCondition1 is true for
                    // these name items, so the handler stores it inverted: index 0 stores 1 and
                    // index 1 stores 0.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "２段に分けて印字(&O)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // The upper-row digit count starts disabled and is enabled only while the
                    // split option is selected. Its maximum is one less than the item's digits but
                    // never below 1. For example, 30 digits allow 1 through 29, and 1 digit allows
                    // only 1.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown)
                    {
                        LabelHeaderText = "上段に印字する桁数(&P)",
                        UnitText = "桁",
                        Enabled = false,
                        NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1),
                        NumericMinValue = 1,
                        NumericLimitLength = 2
                    };
                    // The entered count is written to PrintCondition2 when the control is
                    // validated, not on each change.
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += this.PrintCondition2NumericUpDownValidated;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                case TyumonItemHeader.HattyuuName1Bottom:
                case TyumonItemHeader.TyokuName1Bottom:
                    // The lower-row items add no setters and only relabel the base digit setter as
                    // the lower-row digit count.
                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case TyumonItemHeader.HattyuuTel:
                case TyumonItemHeader.TyokuTel:
                    // This index is stored as is, with no inversion: 0 prints only the number and
                    // 1 prints it with a heading.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "番号印字時の編集",
                        ComboItems = new string[] { "番号のみ印字", "表題(TEL:)を印字" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case TyumonItemHeader.HattyuuFax:
                case TyumonItemHeader.TyokuFax:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "番号印字時の編集",
                        ComboItems = new string[] { "番号のみ印字", "表題(FAX:)を印字" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case TyumonItemHeader.HattyuuKeisyou:
                case TyumonItemHeader.TyokuKeisyou:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "印字位置",
                        ComboItems = new string[] { "固定印字", "自動配置" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case TyumonItemHeader.BuCode:
                case TyumonItemHeader.TantouCode:
                    // Choosing any bracket style makes PrintCondition1SelectedIndexChangedCore set
                    // Digit to the configured code length plus 2. Choosing no editing sets it back
                    // to the plain length.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "コードの編集",
                        ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // Unlike PrintCondition1, the leading-zero choice goes to the edit-type list.
                    // Its index is stored directly in PrintCondition2.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "前ゼロ印字(&J)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case TyumonItemHeader.Tekiyou:
                    // For this item PrintCondition1 lives in the edit-type list instead of the
                    // print list. The index is stored directly.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "コードの印字",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case TyumonItemHeader.Title:
                    // The four text boxes hold the title text for faces 1 through 4.
                    // SetFormItemValuesTitle fills them, and RetrieveFormItemValuesTitle writes
                    // them back to title records.
                    this.ConditionSetterTitle1 = new ConditionSetter(UseControlKind.TextBox)
                    {
                        LabelHeaderText = "1面 印字内容(&J)"
                    };
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle1);

                    this.ConditionSetterTitle2 = new ConditionSetter(UseControlKind.TextBox)
                    {
                        LabelHeaderText = "2面 印字内容(&K)"
                    };
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle2);

                    this.ConditionSetterTitle3 = new ConditionSetter(UseControlKind.TextBox)
                    {
                        LabelHeaderText = "3面 印字内容(&L)"
                    };
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle3);

                    this.ConditionSetterTitle4 = new ConditionSetter(UseControlKind.TextBox)
                    {
                        LabelHeaderText = "4面 印字内容(&M)"
                    };
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle4);
                    break;

                //消費税明細
                case TyumonItemHeader.ZeiUchiwake:
                    //行数
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown)
                    {
                        LabelHeaderText = "行数(&J)",
                        UnitText = "行",
                        Enabled = true,
                        NumericLimitLength = 2,
                        NumericMaxValue = 10,
                        NumericMinValue = 2
                    };
                    this.ConditionSetterPrintCondition1.NumericUpDownValidated += this.PrintCondition1NumericUpDownValidated;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    //内容を印字する頁
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "内容を印字する頁",
                        ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
            }
        }

        /// <summary>
        /// 注文書印刷の明細設定を生成します
        /// </summary>
        private void CreateConditionSetterDetail()
        {
            // The rev number is cast to the detail enum. Detail items without a case here get no
            // extra setters.
            switch ((TyumonItemDetail)this.SelectedItem.GetItemRevNo())
            {
                case TyumonItemDetail.ProductCode:
                    // When the code editing option changes,
                    // PrintCondition1SelectedIndexChangedCore adds or removes 2 digits for the
                    // brackets.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "コードの編集",
                        ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // Chooses which product code is printed: own code, customer code, or customer
                    // code first. The index is stored directly in PrintCondition2.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "印字する商品コード(&P)",
                        ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    // For ProductCode, PrintCondition3 is stored inverted, both in its handler and
                    // through ValueExchangePrintCondition3. Index 0 (print) stores 1.
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "一般商品以外の印字(&Q)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;

                case TyumonItemDetail.SerialNumber:
                    // The serial number gets the same split-printing trio as the product names,
                    // but its digit setter is not limited here.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "２段に分けて印字(&O)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown)
                    {
                        LabelHeaderText = "上段に印字する桁数(&P)",
                        UnitText = "桁",
                        NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1),
                        NumericMinValue = 1,
                        NumericLimitLength = 2
                    };
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += this.PrintCondition2NumericUpDownValidated;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    // Length priority can only be chosen when a paired lower-row item exists.
                    // Turning the split off disables it again.
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "文字数による優先(&Q)",
                        ComboItems = new string[] { "上段に印字する", "下段に印字する" },
                        Enabled = this.m_SelectedPairItem != null
                    };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;

                case TyumonItemDetail.ProductName:
                    // The base digit setter is limited to 3 typed digits and to 1 through one less
                    // than the item's digits at creation time. For example, 40 digits allow 1
                    // through 39.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "２段に分けて印字(&O)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown)
                    {
                        LabelHeaderText = "上段に印字する桁数(&P)",
                        UnitText = "桁",
                        NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1),
                        NumericMinValue = 1,
                        NumericLimitLength = 3
                    };
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += this.PrintCondition2NumericUpDownValidated;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "文字数による優先(&Q)",
                        ComboItems = new string[] { "上段に印字する", "下段に印字する" },
                        Enabled = this.m_SelectedPairItem != null
                    };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    // Chooses between the product name and the second product name. The second
                    // option's caption comes from the base setting ProductName2.
                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "印字する商品名(&R)",
                        ComboItems = new string[] { "商品名", this.SelectedItem.BaseSetting.ProductName2 }
                    };
                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);

                    // ValueExchangePrintCondition5 is true for the product names, so index 0
                    // (print the breakdown) stores 1. ValidateFormItemValuesCore tests for that
                    // value.
                    this.ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "税率別内訳の印字(&S)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition5);
                    break;

                // Same as ProductName except that there is no choice of which product name to
                // print.
                case TyumonItemDetail.ProductName2:
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "２段に分けて印字(&O)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown)
                    {
                        LabelHeaderText = "上段に印字する桁数(&P)",
                        UnitText = "桁",
                        NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1),
                        NumericMinValue = 1,
                        NumericLimitLength = 3
                    };
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += this.PrintCondition2NumericUpDownValidated;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "文字数による優先(&Q)",
                        ComboItems = new string[] { "上段に印字する", "下段に印字する" },
                        Enabled = this.m_SelectedPairItem != null
                    };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    this.ConditionSetterPrintCondition5 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "税率別内訳の印字(&S)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition5.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition5);
                    break;

                case TyumonItemDetail.SerialNumberBottom:
                    // For the lower-row serial number, PrintCondition1 holds the length priority.
                    // It is not in the inversion list, so the index is stored directly.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "文字数による優先",
                        ComboItems = new string[] { "上段に印字する", "下段に印字する" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case TyumonItemDetail.ProductNameBottom:
                case TyumonItemDetail.ProductName2Bottom:
                    // The lower-row product names share the digit limits of the upper rows and get
                    // only the priority choice.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "文字数による優先",
                        ComboItems = new string[] { "上段に印字する", "下段に印字する" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;

                case TyumonItemDetail.Irisuu:
                case TyumonItemDetail.HakoSuu:
                    // Unit printing is inverted for these two items, so index 0 stores 1.
                    // RetrieveFormItemValuesCore later clears it when there are too few digits.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "単位の印字",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "小数点以下の０",
                        ComboItems = new string[] { "印字する", "データに合わせる" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                // 単価・金額
                case TyumonItemDetail.Amount:
                case TyumonItemDetail.UnitPrice:
                case TyumonItemDetail.Product1:
                case TyumonItemDetail.Product2:
                case TyumonItemDetail.Product3:
                case TyumonItemDetail.Stocks1:
                case TyumonItemDetail.Stocks2:
                case TyumonItemDetail.Stocks3:
                case TyumonItemDetail.TaniKubun1Amount:
                    // Price, amount and quantity columns get only the trailing-zero choice, stored
                    // directly in PrintCondition2.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "小数点以下の０",
                        ComboItems = new string[] { "印字する", "データに合わせる" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                //倉庫コード
                case TyumonItemDetail.WarehouseCode:
                    // Changing the code editing here sets Digit to the warehouse code length, plus
                    // 2 when a bracket style is chosen.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "コードの編集",
                        ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                //消費税行
                case TyumonItemDetail.Zeiritsu:
                    // 税率の単位設定
                    this.InitializeZeiritsuTaniSetter();

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "小数点以下の０",
                        ComboItems = new string[] { "印字する", "データに合わせる" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    // 軽減税率マーク設定
                    this.InitializeZeiritsuKeigenMarkSetter("P");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 注文書印刷の合計設定を生成します
        /// </summary>
        private void CreateConditionSetterTotal()
        {
            // The rev number is cast to the total enum. Totals without a case get no extra
            // setters.
            switch ((TyumonItemTotal)this.SelectedItem.GetItemRevNo())
            {
                // For the total box count, PrintCondition1 is unit printing, stored inverted.
                // PrintCondition2 is the page choice, and PrintCondition3 holds the trailing-zero
                // choice, stored directly.
                case TyumonItemTotal.Hakosuu:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "単位の印字(&O)",
                        ComboItems = new string[] { "する", "しない" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "内容を印字する頁(&P)",
                        ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "小数点以下の０",
                        ComboItems = new string[] { "印字する", "データに合わせる" }
                    };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
             
                case TyumonItemTotal.Amount:
                case TyumonItemTotal.Product1:
                case TyumonItemTotal.Product2:
                case TyumonItemTotal.Product3:
                case TyumonItemTotal.Stocks1:
                case TyumonItemTotal.Stocks2:
                case TyumonItemTotal.Stocks3:
                case TyumonItemTotal.TaniKubun1Amount:

                    // These totals store the page choice in PrintCondition1 and the trailing-zero
                    // choice in PrintCondition2, both as raw indices.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "内容を印字する頁(&P)",
                        ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" }
                    };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "小数点以下の０",
                        ComboItems = new string[] { "印字する", "データに合わせる" }
                    };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case TyumonItemTotal.Price:
                case TyumonItemTotal.Sotozei:
                case TyumonItemTotal.Zeikomi:
                case TyumonItemTotal.Uchizei:

                    #region 内容印刷頁位置：①最終頁に合計を印字　②全頁に累計を印字　③全頁に頁計を印字　④先頭頁に合計を印字
                    // Price and tax totals get only the page choice, stored as the raw index: 0
                    // last page total, 1 running total on all pages, 2 page total on all pages, 3
                    // first page total.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
                    {
                        LabelHeaderText = "内容を印字する頁",
                        ComboItems = new string[] { "最終頁に合計を印字", "全頁に累計を印字", "全頁に頁計を印字", "先頭頁に合計を印字" }
                    };
                    #endregion
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 注文書印刷の固定テキスト設定を生成します
        /// </summary>
        private void CreateConditionSetterFixText()
        {
            // Every fixed-text item gets the same three-way page choice, whatever its rev number.
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox)
            {
                LabelHeaderText = "内容を印字する頁",
                ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" }
            };
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged;
            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
        }

        /// <summary>
        /// 「印字状態設定１」の入力値を変更して、使用するオブジェクト情報に設定します
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The core step runs before PrintCondition1 is overwritten, because the product-code
            // digit adjustment compares the new index with the old stored value.
            var comboBox = sender as TormetoComboBox;
            // 印字設定の排他処理
            this.PrintCondition1SelectedIndexChangedCore(comboBox);

            // 設定値を反転して表示している設定項目があるかどうかの判定
            if (this.ValueExchangePrintCondition1())
            {
                // Example: for a split-printing combo, index 0 stores 1 and index 1 stores 0, so
                // the stored value is 1 when the option is on.
                this.m_ModifiedItemText.PrintCondition1 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition1 = comboBox.SelectedIndex;
            }

            // 値を再設定
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字設定１が変更されたときの動作の核となる部分
        /// </summary>
        /// <param name="comboBox">発生元のコンボボックス</param>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Only header and detail items react here. Totals and fixed text change nothing beyond
            // the stored value.
            TyumonItemType itemType = this.SelectedItem.ItemType;
            switch (itemType)
            {
                case TyumonItemType.Header:
                    TyumonItemHeader headerItem = (TyumonItemHeader)this.SelectedItem.GetItemRevNo();
                    switch (headerItem)
                    {
                        case TyumonItemHeader.HattyuuName1:
                        case TyumonItemHeader.TyokuName1:
                            // The upper-row digit count is editable only when splitting is chosen.
                            this.ConditionSetterPrintCondition2.Enabled = comboBox.SelectedIndex == 0;  // 固定印字（上下段）の場合、「印字する桁数」入力不可（下段への移動もない）
                            break;                          
                        case TyumonItemHeader.BuCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                // Reads the code length from the selected item's base setting. No
                                // editing uses the plain length, and any bracket style adds 2, so
                                // a 4-digit code becomes 6. Switching between bracket styles keeps
                                // the same result.
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_SelectedItemText.BaseSetting.BumonCodeDigit + 2;
                            }
                            break;
                        case TyumonItemHeader.TantouCode:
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

                case TyumonItemType.Detail:
                    switch ((TyumonItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        //商品コード
                        case TyumonItemDetail.ProductCode:
                            // The old stored value decides the change, so 2 digits are added only
                            // when moving from no editing to a bracket style and removed only when
                            // moving back. For example, 13 becomes 15 and stays 15 across bracket
                            // changes. The subtraction never goes below 1.
                            if (comboBox.SelectedIndex == 0)
                            {
                                if (m_ModifiedItemText.PrintCondition1 != 0)
                                    m_ModifiedItemText.Digit = Math.Max(m_ModifiedItemText.Digit - 2, 1);
                            }
                            else
                            {
                                if (m_ModifiedItemText.PrintCondition1 == 0)
                                    m_ModifiedItemText.Digit += 2;
                            }
                            break;
                        case TyumonItemDetail.ProductName:
                        case TyumonItemDetail.SerialNumber:
                        case TyumonItemDetail.ProductName2:
                            // Turning the split off disables both the upper-row digit count and
                            // the length priority. The priority also stays disabled whenever there
                            // is no paired item.
                            this.ConditionSetterPrintCondition2.Enabled = comboBox.SelectedIndex == 0;  // 固定印字（上下段）の場合、「印字する桁数」入力不可（下段への移動もない）
                            this.ConditionSetterPrintCondition3.Enabled = this.m_SelectedPairItem != null && comboBox.SelectedIndex == 0;   // 固定印字（上下段）の場合、「文字数による優先」入力不可
                            break;
                        case TyumonItemDetail.WarehouseCode:
                            if (comboBox.SelectedIndex == 0)
                            {
                                // Unlike the code cases above, this reads the code length from the
                                // working copy's base setting.
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit;
                            }
                            else
                            {
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.WarehouseCodeDigit + 2;
                            }
                            break;
                    }
                    break;

                case TyumonItemType.FixText:
                case TyumonItemType.Total:
                    break;
            }
        }

        /// <summary>
        /// 「印字状態設定２」の入力値を変更して、使用するオブジェクト情報に設定します
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The page and trailing-zero choices kept in PrintCondition2 are never inverted.
            this.m_ModifiedItemText.PrintCondition2 = (sender as TormetoComboBox).SelectedIndex;

            // 値を再設定
            this.SetFormItemValues();
        }

        /// <summary>
        /// 「印字状態設定３」の入力値を変更して、使用するオブジェクト情報に設定します
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The core step runs first, and then the inversion test below repeats the rule in
            // ValueExchangePrintCondition3.
            var comboBox = sender as TormetoComboBox;
            // 印字設定の排他処理
            this.PrintCondition3SelectedIndexChangedCore(comboBox);

            // 設定値を反転して表示している設定項目があるかどうかの判定
            var condition3Item = this.SelectedItem as FormatItemTextTyumon;
            if (condition3Item.ItemType == TyumonItemType.Detail && condition3Item.GetItemRevNo() == (int)TyumonItemDetail.ProductCode)
            {
                // Only the product code's non-general-products option is stored inverted: index 0
                // (print) stores 1.
                this.m_ModifiedItemText.PrintCondition3 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition3 = comboBox.SelectedIndex;
            }

            // 値を再設定
            this.SetFormItemValues();
        }

        /// <summary>
        /// 「印字状態設定３」の表示選択肢に対して設定値の反転表示があるかどうか
        /// </summary>
        /// <returns>反転表示の場合：true　反転表示でない場合：false</returns>
        protected override bool ValueExchangePrintCondition3()
        {
            // Must match the inline test in the PrintCondition3 handler, so the displayed index
            // and the stored value stay consistent.
            return (this.SelectedItem.ItemType == TyumonItemType.Detail && this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductCode);
        }

        /// <summary>
        /// 印字設定３が変更されたときの動作の核となる部分
        /// </summary>
        /// <param name="comboBox">発生元のコンボボックス</param>
        private void PrintCondition3SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            switch (this.SelectedItem.ItemType)
            {
                case TyumonItemType.Header:
                    break;

                case TyumonItemType.Detail:
                    break;

                case TyumonItemType.Total:
                    break;

                case TyumonItemType.FixText:
                    break;
            }
        }

        #endregion

        #region 設定群　数値入力による変更完了

        /// <summary>
        /// 印字桁数の入力値を変更して、使用するオブジェクト情報に設定します
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベントのデータを格納しているイベント引数</param>
        private void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            // Writes the upper-row digit count on validation, with no refresh. The setter's 1 to
            // Digit − 1 range bounds the value.
            m_ModifiedItemText.PrintCondition2 = (int)(sender as TormetoNumericUpDown).Value;
        }

        #endregion

        #region 常に反転表示

        # region 設定群　即時反転表示

        # region コンボボックス設定

        /// <summary>
        /// 「印字状態設定５」の表示選択肢に対して設定値の反転表示があるかどうか
        /// </summary>
        /// <returns>反転表示の場合：true　反転表示でない場合：false</returns>
        protected override bool ValueExchangePrintCondition5()
        {
            // 明細 × 税率別内訳の印字
            return (this.SelectedItem.ItemType == TyumonItemType.Detail 
                    && (this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName 
                        || this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName2));
        }

        /// <summary>
        /// 「印字状態設定１」の表示選択肢に対して設定値の反転表示があるかどうか
        /// </summary>
        /// <returns>反転表示の場合：true　反転表示でない場合：false</returns>
        protected override bool ValueExchangePrintCondition1()
        {
            // Lists every item whose PrintCondition1 combo is shown inverted. The matching combo
            // handler stores 1 − index for exactly these.
            switch (this.SelectedItem.ItemType)
            {
                case TyumonItemType.Header:

                    // ヘッダ × 2段に分けて印字する
                    TyumonItemHeader itemHeader = (TyumonItemHeader)this.SelectedItem.GetItemRevNo();
                    // Only the two name items that can be split are inverted among header items.
                    // Phone, fax and code-editing combos store the index directly.
                    if (itemHeader == TyumonItemHeader.HattyuuName1 
                        || itemHeader == TyumonItemHeader.TyokuName1)
                    {
                        return true;
                    }
                    break;

                case TyumonItemType.Detail:

                    // 明細 × 2段に分けて印字する，明細 × 単位の印字

                    TyumonItemDetail itemDetail = (TyumonItemDetail)this.SelectedItem.GetItemRevNo();
                    
                    // The split-printing rows and the quantity rows with unit printing are
                    // inverted. The lower-row and code-editing combos are not.
                    switch (itemDetail)
                    {
                        case TyumonItemDetail.ProductName:
                        case TyumonItemDetail.SerialNumber:
                        case TyumonItemDetail.ProductName2:
                        case TyumonItemDetail.Irisuu:
                        case TyumonItemDetail.HakoSuu:
                            return true;
                            
                    }
                    break;

                case TyumonItemType.Total:

                    // 合計 × 単位の印字
                    TyumonItemTotal itemTotal = (TyumonItemTotal)this.SelectedItem.GetItemRevNo();

                    // Among totals, only the box count's unit printing is inverted.
                    if (itemTotal == TyumonItemTotal.Hakosuu)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        #endregion コンボボックス設定

        #region 伝票データ設定

        /// <summary>
        /// 見出し文字列の設定項目に値を設定します
        /// </summary>
        protected override void SetFormItemValuesTitle()
        {
            // Without a title controller there are no records to show, so the text boxes keep
            // their current contents.
            if (this.m_TitleController == null)
            {
                return;
            }
            // Each order owns a block of nine title records, and the first four are shown. Order 1
            // reads records 0 through 3, and order 2 reads 9 through 12. The post-increments
            // advance the number after each read.
            int baseEda = (this.m_SelectedItemText.Order - 1) * 9;
            ConditionSetterTitle1.TextBoxTitleText = m_TitleController.GetTitleRecord(baseEda++).Text;
            ConditionSetterTitle2.TextBoxTitleText = m_TitleController.GetTitleRecord(baseEda++).Text;
            ConditionSetterTitle3.TextBoxTitleText = m_TitleController.GetTitleRecord(baseEda++).Text;
            ConditionSetterTitle4.TextBoxTitleText = m_TitleController.GetTitleRecord(baseEda).Text;
        }

        #endregion 伝票データ設定

        #region 伝票データ取得

        /// <summary>
        /// 見出し文字列の設定項目から値を取得し、レコード内容に反映します
        /// </summary>
        protected override void RetrieveFormItemValuesTitle()
        {
            // Without a title controller nothing is written back.
            if (this.m_TitleController == null)
            {
                return;
            }

            // Writes the same four record numbers that SetFormItemValuesTitle read, so each face
            // keeps its own record.
            int baseEda = (this.m_SelectedItemText.Order - 1) * 9;
            this.m_TitleController.SetTitleText(baseEda++, ConditionSetterTitle1.TextBoxTitleText);
            this.m_TitleController.SetTitleText(baseEda++, ConditionSetterTitle2.TextBoxTitleText);
            this.m_TitleController.SetTitleText(baseEda++, ConditionSetterTitle3.TextBoxTitleText);
            this.m_TitleController.SetTitleText(baseEda, ConditionSetterTitle4.TextBoxTitleText);
        }

        /// <summary>
        /// 設定項目からベースクラスの値を取得します
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // ベースクラスの呼び出し
            base.RetrieveFormItemValuesCore();

            // These checks read and write the selected item itself after the base call, and they
            // clear options that cannot fit in the item's digit count.
            switch (this.SelectedItem.ItemType)
            {
                case TyumonItemType.Detail:
                    switch ((TyumonItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        //商品コード
                        case TyumonItemDetail.ProductCode:
                            // A bracketed product code needs at least 2 digits. With 1 digit the
                            // editing falls back to none.
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit < 2)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        //入数
                        case TyumonItemDetail.Irisuu:
                            // Unit printing is kept only when the quantity has more than 2 digits
                            // (more than 3 for the box count below). Otherwise the stored 1 is
                            // reset to 0.
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 2)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        //箱数
                        case TyumonItemDetail.HakoSuu:
                            if (this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 3)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            break;

                        //消費税行
                        case TyumonItemDetail.Zeiritsu:

                            // The limits depend on PrintCondition3. With it at 0, value 1 needs
                            // more than 2 digits and value 2 more than 1 digit. When the limit is
                            // not met, the value returns to 0.
                            if (this.SelectedItem.PrintCondition3 == 0)
                            {
                                if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 1)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                }
                                if (this.SelectedItem.Digit <= 1 && this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                }
                            }
                            else
                            {
                                // With PrintCondition3 set, the limits are larger and both
                                // settings are cleared together. Example: Digit 4 with
                                // PrintCondition1 = 1 gives 0 and 0. Digit 2 with PrintCondition1
                                // = 0 clears only PrintCondition3.
                                if (this.SelectedItem.Digit <= 4 && this.SelectedItem.PrintCondition1 == 1)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                if (this.SelectedItem.Digit <= 3 && this.SelectedItem.PrintCondition1 == 2)
                                {
                                    this.SelectedItem.PrintCondition1 = 0;
                                    this.SelectedItem.PrintCondition3 = 0;
                                }

                                if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 0)
                                {
                                    this.SelectedItem.PrintCondition3 = 0;
                                }
                            }
                            break;
                    }
                    break;

                case TyumonItemType.Total:

                    // The box-count total follows the same more-than-3-digits rule as the detail
                    // box count.
                    TyumonItemTotal itemTotal = (TyumonItemTotal)this.SelectedItem.GetItemRevNo();
                    // 箱数
                    if (itemTotal == TyumonItemTotal.Hakosuu && this.SelectedItem.PrintCondition1 != 0 && this.SelectedItem.Digit <= 3)
                    {
                        this.SelectedItem.PrintCondition1 = 0;
                    }
                    break;
            }
        }

        #endregion 伝票データ取得

        #region 設定項目の入力チェック

        /// <summary>
        /// 共通入力値の入力チェックをします
        /// </summary>
        /// <returns>true:入力値に誤りがない場合 false:入力値に誤りがある場合</returns>
        protected override bool ValidateFormItemValuesCommon()
        {
            // The fit check runs only when the base checks pass and the item is a tax breakdown as
            // judged by ItemTools.IsZeiUchiwake.
            bool result = base.ValidateFormItemValuesCommon();
            if (result && ItemTools.IsZeiUchiwake(m_ModifiedItemText))
            {
                double designMaxLength;
                int designUpperLimit;
                if(m_PageSettings.DesignUnit == Unit.Milli)
                {
                    // In millimetre design, the page length is RowCount divided by 10, in
                    // millimetres, turned into twips. The item's top comes from its Y start
                    // through LocationMilliYPerTenToY.
                    designMaxLength = UnitConverter.Instance.MilliToTwips(m_PageSettings.RowCount / 10);
                    designUpperLimit = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);
                }
                else
                {
                    // In inch design, the page length is RowCount divided by the item's row pitch,
                    // in inches, turned into twips.
                    designMaxLength = UnitConverter.Instance.InchToTwips(m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                    // The Y start counts rows from 1. Subtracting 1 and dividing by 6.0, or by 8.0
                    // when the integer part of RowPitch is nonzero, gives inches, which are scaled
                    // by PixelsPerInchY. For example, start 13 with divisor 6 gives 2 inches,
                    // which is 192 pixels at 96 per inch.
                    designUpperLimit = (int)(((int)(m_PageSettings.RowPitch) == 0 ? (m_ModifiedItemText.StartPointY - 1) / 6.0 : (m_ModifiedItemText.StartPointY - 1) / 8.0) * UnitConverter.Instance.PixelsPerInchY);
                }

                // Both limits are now in pixels, so they can be compared with the measured text
                // height.
                int designBottomMargin = (int)(UnitConverter.Instance.TwipsToPixelsY(designMaxLength));
                int rowCount = ItemTools.GetRowCount(m_ModifiedItemText);

                // The paper graphics object is used only to measure the text height and is
                // disposed when the block ends.
                using (var g = m_SelectedItemText.Controller.PaperGraphics)
                {
                    var designRowCountMaxLength = ItemTools.GetTextItemHeight(g, m_ModifiedItemText) * rowCount;
                    // The height of one row times the row count, starting at the item's top, must
                    // end within the page length. Otherwise the dialog reports that the item does
                    // not fit, focuses the Y position input and fails the check.
                    if (designBottomMargin < designRowCountMaxLength + designUpperLimit)
                    {
                        TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                        this.LabeledNumericUpDownLocationY.Focus();
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ベースフォームの入力チェックをします
        /// </summary>
        /// <returns>true:入力値に誤りがない場合 false:入力値に誤りがある場合</returns>
        protected override bool ValidateFormItemValuesCore()
        {
            // The 36-digit rule is checked only after the base checks pass.
            bool result = base.ValidateFormItemValuesCore();

            if (result)
            {
                bool illigalFlag = false;    // 不正なデータである場合、true
                // 商品名 … 税率別内訳の印字には同じ段に36桁以上が必要
                if (this.SelectedItem.ItemType == TyumonItemType.Detail)
                {
                    //消費税内訳
                    if (this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName || this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName2)
                    {
                        // PrintCondition5 = 1 means the breakdown is printed (the combo is
                        // inverted). Without splitting, the item alone needs 36 digits.
                        if (this.m_ModifiedItemText.PrintCondition5 == 1)
                        {
                            if (this.m_ModifiedItemText.PrintCondition1 == 1)
                            {
                                // With splitting, the item needs 36 digits. If the pair is also
                                // under 36 digits, or there is no pair, the upper-row count
                                // PrintCondition2 must reach 36. Example: Digit 40, pair 30,
                                // PrintCondition2 36 passes; PrintCondition2 20 fails.
                                if (this.m_ModifiedItemText.Digit < 36 
                                    || ( this.m_ModifiedPairItem != null 
                                            && this.m_ModifiedPairItem.Digit < 36 
                                            && this.m_ModifiedItemText.PrintCondition2 < 36)
                                    || ( this.m_ModifiedPairItem == null 
                                            && this.m_ModifiedItemText.PrintCondition2 < 36))
                                {
                                    illigalFlag = true;
                                }
                            }
                            else
                            {
                                if (this.m_ModifiedItemText.Digit < 36)
                                {
                                    illigalFlag = true;
                                }
                            }
                        }
                    }
                }

                // 商品名の下段 … 組になる上段の税率別内訳の印字にも同じ段に36桁以上が必要
                if (this.SelectedItem.ItemType == TyumonItemType.Detail)
                {
                    // For a lower-row product name the pair is the upper row, so the pair's
                    // breakdown setting is tested against the pair's digits and upper-row count.
                    if (this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductNameBottom || this.SelectedItem.GetItemRevNo() == (int)TyumonItemDetail.ProductName2Bottom)
                    {
                        if (this.m_ModifiedPairItem != null)
                        {
                            if (this.m_ModifiedPairItem.PrintCondition5 == 1)
                            {
                                // Fails when the upper row is under 36 digits, or when both this
                                // row and the upper row's upper-row count are under 36.
                                if (this.m_ModifiedPairItem.Digit < 36 
                                    || ( this.m_ModifiedItemText.Digit < 36 
                                            && this.m_ModifiedPairItem.PrintCondition2 < 36))
                                    {
                                        illigalFlag = true;
                                    }
                            }
                        }
                    }
                }

                // Both rules share one message, and returning false stops the dialog from
                // accepting the values.
                if (illigalFlag)
                {
                    TormetoMessageBox.ShowExclamation(this, 
                        "税率別内訳の印字には同じ段に36桁以上が必要です。",
                        this.Text);
                    return false;
                }
            }

            return result;
        }

        #endregion 設定項目の入力チェック

        #endregion 即時反転表示常に表示

        #endregion 常に反転表示

        #region Dispose

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。アンマネージ リソースだけが破棄される場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it was
            // created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base releases its own resources afterwards, whether or not disposing is true.
            base.Dispose(disposing);
        }

        # endregion Dispose

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "ConditionDialogTextTyumon";
        }

        #endregion
    }
}

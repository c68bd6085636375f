using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.Controls;
using TORMETO.UITools;

using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 書式コンテナで設定する項目の設定画面を表すクラスです。
    /// </summary>
    public class ConditionDialogText : TormetoDialog
    {
        #region 内部変数

        /// <summary>
        /// フラグ：明細内で印字する面のフラグがチェックの場合(多面時のみ)。
        /// </summary>
        private bool m_SetItemValueFlag = false;

        /// <summary>
        /// フラグ：内訳の印字する面のフラグがチェックの場合(多面時のみ)。
        /// </summary>
        private bool m_SetZeiUchiwakeValueFlag = false;

        /// <summary>
        /// 	多面式での税率別内訳の印字設定。
        /// </summary>
        private TORMETO.Controls.TormetoMultiCheckBox MultiCheckBoxZeiUchiwake;

        /// <summary>
        /// ページ設定情報。
        /// </summary>
        protected PageSettingsBase m_PageSettings = null;

        /// <summary>
        /// 書式コンテナ上で設定された項目情報。
        /// </summary>
        protected FormatItemTextBase m_SelectedItemText = null;

        /// <summary>
        /// 詳細設定画面上で入力された項目情報。
        /// </summary>
        protected FormatItemTextBase m_ModifiedItemText = null;

        /// <summary>
        /// 上段の項目情報。
        /// </summary>
        protected FormatItemTextBase m_SelectedPairItem = null;

        /// <summary>
        /// 下段の項目情報。
        /// </summary>
        protected FormatItemTextBase m_ModifiedPairItem = null;

        /// <summary>
        /// タイトル情報を保持しているクラスのインスタンス。
        /// </summary>
        protected TitleRecordData m_TitleController = null;
        /// <summary>
        /// ￥印字の状態
        /// </summary>
        protected bool m_PrintYen = false;

        /// <summary>
        /// 前ゼロ印字の状態
        /// </summary>
        protected bool m_FillZero = false;

        /// <summary>
        /// 編集印字の状態
        /// </summary>
        protected bool m_FormatComma = false;

        /// <summary>
        /// 書式設定
        /// </summary>
        protected ConditionSetter ConditionSetterFormatText = null;

        /// <summary>
        /// 桁数
        /// </summary>
        protected ConditionSetter ConditionSetterDigit = null;

        /// <summary>
        /// 前ゼロ印字
        /// </summary>
        protected ConditionSetter ConditionSetterFillZero = null;

        /// <summary>
        /// ３桁編集
        /// </summary>
        protected ConditionSetter ConditionSetterFormatComma = null;

        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        protected ConditionSetter ConditionSetterDecimalPoint = null;

        /// <summary>
        /// 小数点（税率用）
        /// </summary>
        protected ConditionSetter ConditionSetterDecimalPointTax = null;

        /// <summary>
        /// 小数点の印字
        /// </summary>
        protected ConditionSetter ConditionSetterPrintDecimal = null;

        /// <summary>
        /// ゼロの場合の印字
        /// </summary>
        protected ConditionSetter ConditionSetterPrintZero = null;

        /// <summary>
        /// ￥印字
        /// </summary>
        protected ConditionSetter ConditionSetterPrintYen = null;

        /// <summary>
        /// 区切記号のスタイル
        /// </summary>
        protected ConditionSetter ConditionSetterDateStyle = null;

        /// <summary>
        /// 印字条件１
        /// </summary>
        protected ConditionSetter ConditionSetterPrintCondition1 = null;

        /// <summary>
        /// 印字条件２
        /// </summary>
        protected ConditionSetter ConditionSetterPrintCondition2 = null;

        /// <summary>
        /// 印字条件３
        /// </summary>
        protected ConditionSetter ConditionSetterPrintCondition3 = null;

        /// <summary>
        /// 印字条件４
        /// </summary>
        protected ConditionSetter ConditionSetterPrintCondition4 = null;

        /// <summary>
        /// 印字条件５
        /// </summary>
        protected ConditionSetter ConditionSetterPrintCondition5 = null;

        /// <summary>
        /// 暦
        /// </summary>
        protected ConditionSetter ConditionSetterKoyomi = null;

        /// <summary>
        /// 年号の印字
        /// </summary>
        protected ConditionSetter ConditionSetterGengo = null;

        /// <summary>
        /// タイトル１
        /// </summary>
        protected ConditionSetter ConditionSetterTitle1 = null;

        /// <summary>
        /// タイトル２
        /// </summary>
        protected ConditionSetter ConditionSetterTitle2 = null;

        /// <summary>
        /// タイトル３
        /// </summary>
        protected ConditionSetter ConditionSetterTitle3 = null;

        /// <summary>
        /// タイトル４
        /// </summary>
        protected ConditionSetter ConditionSetterTitle4 = null;

        /// <summary>
        /// 固定印字
        /// </summary>
        protected ConditionSetter ConditionSetterFixText = null;

        /// <summary>
        /// コントロールオブジェクトの初期化
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Horizontal print position box. In millimetre design it shows StartPointX divided by 10,
        /// with one decimal place. Otherwise it shows the raw 1-based column value. The Validated
        /// handler converts the value back to storage units.
        /// </summary>
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownLocationX;

        private TORMETO.Controls.TormetoLabel LabelUnitLocationX;

        /// <summary>
        /// Vertical print position box, handled the same way as the horizontal one: tenths of a
        /// millimetre in millimetre design, a raw row value otherwise.
        /// </summary>
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownLocationY;

        private TORMETO.Controls.TormetoLabel LabelUnitLocationY;

        private TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxFont;

        private TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxSize;

        private TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxFontStyle;

        private TORMETO.Controls.TormetoButton ButtonColor;

        private TORMETO.Controls.TormetoLabel LabelColor;

        /// <summary>
        /// Character spacing row. Whenever the size index is 0 (the first, aligned-character size
        /// entry), it is switched to the non-editable None kind. Its Validated event writes the
        /// value into CharInterval.
        /// </summary>
        private ConditionSetter ConditionSetterGap;

        private TORMETO.Controls.TormetoGroupBox GroupBoxPrintLocation;

        private TORMETO.Controls.TormetoGroupBox GroupBoxTextStyle;

        /// <summary>
        /// Receives the edit-format rows in InitingBase and grows by their heights. It is hidden,
        /// and its height is taken out of flowLayoutPanel1, when the list is empty.
        /// </summary>
        private TORMETO.Controls.TormetoGroupBox GroupBoxEditType;

        /// <summary>
        /// Receives the print-condition rows in InitingBase. It is hidden when
        /// m_PrintConditionSetterList is empty, and its caption may get a mnemonic suffix when it
        /// holds a single editable row.
        /// </summary>
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintCondition;

        /// <summary>
        /// 詳細入力パネル
        /// </summary>
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Four face checkboxes (faces 1 to 4). InitMultiPage enables only the first PageCount of
        /// them. SetFormItemValuesCommon loads them once from PrintPage, and RetrieveFormItemValues
        /// reads all four back. Each tick change re-runs SetMultiPageSubEnabled.
        /// </summary>
        protected TORMETO.Controls.TormetoMultiCheckBox MultiCheckBoxPrintPage;
        /// <summary>
        /// Holds the text style controls. Its Location inside its group box is reused by
        /// InitingBase as the origin of every setter row, so rows in the other group boxes line up
        /// with the style controls.
        /// </summary>
        private TORMETO.Controls.TormetoFlowLayoutPanel tormetoFlowLayoutPanel1;
        /// <summary>
        /// 明細項目の文字項目かどうか
        /// </summary>
        protected virtual bool IsPageEdabanItem
        {
            get
            {
                // The base reports false. A derived class that returns true gets the page-number
                // digit range, the odd-value correction in CreateConditionSetterDigit, and a
                // PageFormatType taken from PrintCondition2.
                return false;
            }
        }

        /// <summary>
        /// 明細項目の文字の場合の用紙タイプ
        /// </summary>
        protected virtual PageFormat PageFormatType
        {
            get
            {
                if (IsPageEdabanItem)
                {
                    // Prefers the working copy and falls back to the original while
                    // m_ModifiedItemText is still null. The fallback matters because
                    // CreateConditionSetterDigit reads this from the constructor, before CloneItem
                    // has run. The content combo index is cast straight to PageFormat, so the enum
                    // order must match the combo order.
                    return (PageFormat)(m_ModifiedItemText ?? m_SelectedItemText).PrintCondition2;
                }

                return PageFormat.Page;
            }
        }

        /// <summary>
        /// 設定可能な最大値
        /// </summary>
        protected virtual int DigitNumericMaxValue
        {
            get
            {
                // With PageFormat.Page the maximum is 3. Any other format, such as page/total,
                // allows up to 7.
                switch (PageFormatType)
                {
                    case PageFormat.Page:
                        return 3;
                    default:
                        return 7;
                }
            }
        }

        /// <summary>
        /// 設定可能な最小値
        /// </summary>
        protected virtual int DigitNumericMinValue
        {
            get
            {
                // Together with the maximum this gives 3 to 3 for Page, so the digit count is
                // locked at 3. Other formats get 5 to 7.
                switch (PageFormatType)
                {
                    case PageFormat.Page:
                        return 3;
                    default:
                        return 5;
                }
            }
        }

        /// <summary>
        /// 値が変化するべき増分の値
        /// </summary>
        protected virtual int DigitNumericIncrement
        {
            get
            {
                // A step of 2 for page/total keeps the up/down arrows on odd values. Starting at
                // 5, the arrows give only 5 and 7.
                switch (PageFormatType)
                {
                    case PageFormat.Page:
                        return 1;
                    default:
                        return 2;
                }
            }
        }

        /// <summary>
        /// NumericUpDownコントロールに入力できる最大桁数
        /// </summary>
        protected virtual int DigitNumericLimitLength
        {
            get
            {
                // One typed character is enough, because every range these properties produce is
                // single-digit.
                return 1;
            }
        }

        /// <summary>
        /// 編集形式の設定コントロール
        /// </summary>
        protected List<ConditionSetter> m_EditTypeConditionSetterList = new List<ConditionSetter>();

        /// <summary>
        /// 印字条件の設定コントロール
        /// </summary>
        protected List<ConditionSetter> m_PrintConditionSetterList = new List<ConditionSetter>();

        #endregion 内部変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionDialogText()
        {
            // Creates only the designer layout. m_SelectedItemText stays null, so InitingBase
            // returns at its first check and no setter rows are laid out.
            InitializeComponent();
        }

        /// <summary>
        /// ConditionTextItemDialogのコンストラクタ
        /// </summary>
        /// <param name="pageSettings">PageSettingsBase</param>
        /// <param name="itemText">FormatItemTextBase</param>
        public ConditionDialogText(PageSettingsBase pageSettings, FormatItemTextBase itemText)
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="itemText">設定する項目情報。</param>
        /// <param name="pairItem">設定する項目のペア項目情報</param>
        /// <param name="titleController">設定する項目のタイトル情報</param>
        public ConditionDialogText(FormatItemTextBase itemText, FormatItemTextBase pairItem, TitleRecordData titleController)
        {
            InitializeComponent();

            m_TitleController = titleController;
            // Page settings are taken from the item's controller (ModifiedPaperSettings), not
            // passed in. Design unit, row pitch, row count, page count and format type therefore
            // all come from that object.
            m_PageSettings = itemText.Controller.ModifiedPaperSettings;
            m_SelectedItemText = itemText;
            // The pair item may be null. Right after this, the rows are created and added to the
            // form's own Controls. InitingBase later adds each row to a group box, which
            // re-parents it there.
            m_SelectedPairItem = pairItem;

            // 設定項目の作成
            CreateConditionSetter();

            // 印字条件
            base.Controls.AddRange(m_PrintConditionSetterList.ToArray());
            // 編集形式
            base.Controls.AddRange(m_EditTypeConditionSetterList.ToArray());

        }

        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// フォーム ロード時の処理です。
        /// </summary>
        /// <param name="e">イベント値</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // InitingBase must run before the title and OtherFixText fills below, because it calls
            // CloneItem and both fills read the working copy it produces.
            InitingBase();
            // Puts the initial focus on the horizontal position box.
            LabeledNumericUpDownLocationX.Select();
            // タイトルの設定
            if (this.ConditionSetterTitle1 != null)
            {
                // This class never creates ConditionSetterTitle1, so the title fill only runs in
                // derived dialogs that build title rows.
                SetFormItemValuesTitle();
            }
            // 固定文章の設定
            if (this.ConditionSetterFixText != null)
            {
                // Only OtherFixText items have this row. Its text box is seeded with the drawn
                // text of the working copy.
                this.ConditionSetterFixText.TextBoxTitleText = ItemTools.GetDrawText(m_ModifiedItemText);
            }
        }

        /// <summary>
        /// ベースの初期化処理
        /// </summary>
        private void InitingBase()
        {
            // Guards the designer constructors. With no item, nothing is cloned, laid out or
            // filled.
            if (m_SelectedItemText == null)
            {
                return;
            }

            // 修正前の項目をコピー
            CloneItem();

            // 印字条件と編集形式の設定
            int locationX = tormetoFlowLayoutPanel1.Location.X;
            // Rows start at the text style panel's offset. Each following row moves down by its
            // height minus 1, so adjacent borders overlap by one pixel. For example, 20-pixel rows
            // starting at Y=22 land at 22, 41 and 60.
            int locationY = tormetoFlowLayoutPanel1.Location.Y;
            // With no edit-format rows, the group box's client height is removed from the outer
            // flow panel and the box is hidden, so the dialog shrinks.
            if (m_EditTypeConditionSetterList.Count == 0)
            {
                // 編集形式がなくなる場合高さを調整
                flowLayoutPanel1.Height -= GroupBoxEditType.ClientRectangle.Height;
                GroupBoxEditType.Visible = false;
            }
            else
            {
                // 印字条件と編集形式のサイズ調整
                int lastLocY = 0;
                m_EditTypeConditionSetterList.ForEach((setter) =>
                {
                    // The era row is added right after the year-digit row in the Date case. It
                    // therefore takes lastLocY, the year row's position, and adds no height. The
                    // Koyomi handler shows exactly one of the two.
                    if (setter == ConditionSetterGengo)
                    {
                        // 年号指定は直前の項目と同じ位置に重ねるので
                        // 位置指定だけ行う
                        setter.Location = new Point(locationX, lastLocY);

                        // 編集形式の文字修飾統一
                        setter.Font = this.Font;
                    }
                    else
                    {
                        // A normal row grows the group box and the outer flow panel by its full
                        // height, while the next Y advances by one pixel less, as traced above.
                        GroupBoxEditType.Height += setter.ClientRectangle.Height;
                        flowLayoutPanel1.Height += setter.ClientRectangle.Height;
                        setter.Location = new Point(locationX, locationY);

                        // 編集形式の文字修飾統一
                        setter.Font = this.Font;
                        lastLocY = locationY;
                        locationY += setter.ClientRectangle.Height - 1;
                    }
                    // Adding the row to the group box removes it from the form's Controls, where
                    // the constructor had placed it.
                    GroupBoxEditType.Controls.Add(setter);
                });
            }

            // 開始位置のリセット
            locationY = tormetoFlowLayoutPanel1.Location.Y;
            if (m_PrintConditionSetterList.Count == 0)
            {
                // With no print-condition rows, that group box is hidden and its height is
                // subtracted from the flow panel.
                flowLayoutPanel1.Height -= GroupBoxPrintCondition.Height;
                GroupBoxPrintCondition.Visible = false;
            }
            else
            {
                m_PrintConditionSetterList.ForEach((setter) =>
                {
                    // Same stacking as the edit-format rows: full height added to the group box
                    // and the flow panel, Y advanced by height minus 1. No row is overlaid here.
                    GroupBoxPrintCondition.Height += setter.ClientRectangle.Height;
                    flowLayoutPanel1.Height += setter.ClientRectangle.Height;

                    setter.Location = new Point(locationX, locationY);
                    setter.Font = this.Font;
                    locationY += setter.ClientRectangle.Height - 1;
                    GroupBoxPrintCondition.Controls.Add(setter);
                });
                // When the only print-condition row is editable (neither Label nor None kind), the
                // group box caption gets an (&O) mnemonic suffix.
                if (m_PrintConditionSetterList.Count == 1 && m_PrintConditionSetterList[0].ControlKind != UseControlKind.Label && m_PrintConditionSetterList[0].ControlKind != UseControlKind.None)
                {
                    GroupBoxPrintCondition.Text += "(&O)";
                }
            }

            // The derived layout hook runs after both lists are placed and before widths are
            // measured, so any controls it adds count toward the dialog width.
            InitingBaseCore();
            // 要素に一番大きい幅を取得・補正
            int width = GetGroupBoxWidth(this.Controls, 0);
            // 枠付要素分咥え余白をもたせる

            width += 12;
            // 全然素の幅を補正
            SetContainerWidth(this.Controls, width);

            // The widest child right edge found in any group box, plus 12, becomes the width of
            // every group box and multi-checkbox, and the client area is 24 wider still. For
            // example, a widest edge of 380 gives 392-wide boxes and a client width of 416. The
            // height runs from the flow panel's bottom past the OK button plus 22.
            ClientSize = new Size(width + 24,
                flowLayoutPanel1.Location.Y + flowLayoutPanel1.Height + ButtonOK.Height + 22);

            // The title bar shows the item's name after a fixed caption.
            this.Text = "項目設定 (" + ItemTools.GetItemName(m_SelectedItemText) + ")";

            // Must come before SetFormItemValues: it fills the font, size and style combos and
            // sets the numeric ranges that the value pass indexes into and clamps against.
            InitSettings();

            // First push of the working copy into every control. Later pushes come from the change
            // handlers.
            SetFormItemValues();

            // Print-condition rows are raised first and edit-format rows second, so wherever the
            // two lists overlap, the edit-format rows end up on top.
            BringToFrontCore(m_PrintConditionSetterList);
            BringToFrontCore(m_EditTypeConditionSetterList);
        }

        /// <summary>
        /// 固有設定以外のものを最前にもってくる
        /// </summary>
        private void BringToFrontCore(List<ConditionSetter> list)
        {
            // コンボボックスと同じ行のコントロールは最前にもってくることで
            // コンボボックスのポップアップのでしゃばりを防ぐ
            foreach (var setter in list)
            {
                // Three passes instead of one give a z-order by kind. The last raised is topmost,
                // so TextBox rows sit above ComboBox rows, which sit above NumericUpDown rows.
                // Within one kind, a later list entry is higher.
                if (setter.ControlKind == UseControlKind.NumericUpDown)
                {
                    setter.BringToFront();
                }
            }
            foreach (var setter in list)
            {
                if (setter.ControlKind == UseControlKind.ComboBox)
                {
                    setter.BringToFront();
                }
            }
            foreach (var setter in list)
            {
                if (setter.ControlKind == UseControlKind.TextBox)
                {
                    setter.BringToFront();
                }
            }
        }

        /// <summary>
        /// 派生クラスの初期化処理
        /// </summary>
        protected virtual void InitingBaseCore()
        {
            // 派生クラスで実装すること
        }

        /// <summary>
        /// グループボックスの一番大きいものを取得する
        /// </summary>
        /// <param name="controls">全体要素</param>
        /// <param name="start">始め</param>
        /// <returns>最大値</returns>
        private int GetGroupBoxWidth(Control.ControlCollection controls, int start)
        {
            // Walks the control tree depth first, carrying the running maximum. Only controls that
            // sit directly in a GroupBox contribute, by their Right edge in that box's
            // coordinates. Returns start unchanged when no group box has children.
            var max = start;
            foreach (Control item in controls)
            {
                if (item.Controls.Count > 0)
                {
                    // The recursion and the group box loop below both visit a group box's
                    // children. Visiting them twice does not change a maximum.
                    max = GetGroupBoxWidth(item.Controls, max);
                }

                GroupBox groupBox = item as GroupBox;
                if (groupBox != null)
                {
                    foreach (Control groupBoxItem in groupBox.Controls)
                    {
                        max = Math.Max(max, groupBoxItem.Right);
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// グループボックス、多面チェックボックスを必要に応じて拡張する
        /// </summary>
        /// <param name="controls">全体要素</param>
        /// <param name="maxWidth">最大値</param>
        private void SetContainerWidth(Control.ControlCollection controls, int maxWidth)
        {
            foreach (Control item in controls)
            {
                if (item.Controls.Count > 0)
                {
                    // Recurses before testing the control itself, so nested containers anywhere in
                    // the tree are reached.
                    SetContainerWidth(item.Controls, maxWidth);
                }

                if (item is GroupBox || item is TormetoMultiCheckBox)
                {
                    // Each control that is a GroupBox or a TormetoMultiCheckBox gets the same
                    // width, so the sections share one right edge.
                    item.Width = maxWidth;
                }
            }
        }

        /// <summary>
        /// 設定コントロールの作成
        /// </summary>
        protected virtual void CreateConditionSetter()
        {
            // The call order fixes the row order in the edit-format group: format label, digit
            // count, then the type-specific rows. CreateConditionSetterPageEdaban removes
            // ConditionSetterFillZero from the list, so in an override it has to run after
            // CreateConditionSetterFromDataType.
            this.CreateConditionSetterFormatText();
            this.CreateConditionSetterDigit();
            this.CreateConditionSetterFromDataType();
        }

        /// <summary>
        /// 書式設定のコントロールを作成する
        /// </summary>
        private void CreateConditionSetterFormatText()
        {
            // The read-only format label is left out for OtherFixText and both slip-number types.
            // For every other type it shows FormatString, which SetFormItemValuesCore rebuilds on
            // each refresh.
            if ((m_SelectedItemText.DataTypeValue != DataTypeCode.OtherFixText) &&
                (m_SelectedItemText.DataTypeValue != DataTypeCode.DenpyoNoOtaBangou) &&
                (m_SelectedItemText.DataTypeValue != DataTypeCode.DenpyoNo))
            {
                this.ConditionSetterFormatText = new ConditionSetter(UseControlKind.Label);
                this.ConditionSetterFormatText.LabelHeaderText = "書式";
                this.ConditionSetterFormatText.LabelText = m_SelectedItemText.FormatString;
                this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatText);
            }
        }

        /// <summary>
        /// 桁数設定のコントロールを作成する
        /// </summary>
        private void CreateConditionSetterDigit()
        {
            // Three shapes: a page-number item with a range that follows the page format, an
            // editable count limited by ItemTools.GetMaxDigit, or a read-only label.
            if (IsPageEdabanItem)
            {
                // 明細項目の場合の用紙に応じて設定範囲が異なる場合の設定

                this.ConditionSetterDigit = new ConditionSetter(UseControlKind.NumericUpDown);
                this.ConditionSetterDigit.NumericUpDownValidated += ConditionSetterDigitValidated;
                // In page/total mode an even entry is lowered by one. For example, typing 6 leaves
                // 5, which keeps the value on the odd steps of the 5 to 7 range.
                this.ConditionSetterDigit.NumericUpDownValidating += (object sender, CancelEventArgs e) =>
                {
                    if (PageFormatType == PageFormat.PageAndTotal)
                    {
                        int value = int.Parse(ConditionSetterDigit.NumericText);
                        if (value % 2 == 0)
                        {
                            ConditionSetterDigit.NumericText = (value - 1).ToString();
                            return;
                        }
                    }
                };
                // The range reflects the content combo at construction time. The content combo
                // handler recomputes it when the page format changes.
                this.ConditionSetterDigit.NumericMaxValue = DigitNumericMaxValue;
                this.ConditionSetterDigit.NumericMinValue = DigitNumericMinValue;
                this.ConditionSetterDigit.NumericIncrement = DigitNumericIncrement;
                this.ConditionSetterDigit.NumericLimitLength = DigitNumericLimitLength;
                this.ConditionSetterDigit.LabelHeaderText = "桁数(&I)";
            }
            else if (ItemTools.CanEditDigit(m_SelectedItemText))
            {
                // 桁数が編集できる項目

                this.ConditionSetterDigit = new ConditionSetter(UseControlKind.NumericUpDown);
                this.ConditionSetterDigit.NumericUpDownValidated += ConditionSetterDigitValidated;
                // The range is 1 up to the type's maximum, with up to two typed characters.
                // SetFormItemValuesCommon re-reads the maximum from the working copy on every
                // refresh.
                this.ConditionSetterDigit.NumericMaxValue = ItemTools.GetMaxDigit(m_SelectedItemText);
                this.ConditionSetterDigit.NumericMinValue = 1;
                this.ConditionSetterDigit.NumericLimitLength = 2;
                this.ConditionSetterDigit.LabelHeaderText = "桁数(&I)";
            }
            else
            {
                // 桁数が編集できない項目

                this.ConditionSetterDigit = new ConditionSetter(UseControlKind.Label);
                // When the item's digit count cannot be edited, the count is shown as a plain
                // label.
                this.ConditionSetterDigit.LabelHeaderText = "桁数";
            }
            // Every branch creates the row and adds it to the list, so the digit row exists for
            // each dialog built through CreateConditionSetter.
            this.ConditionSetterDigit.UnitText = "桁";
            this.m_EditTypeConditionSetterList.Add(ConditionSetterDigit);
        }

        /// <summary>
        /// ConditionSetterDigitのデータ検証されたときの処理
        /// </summary>
        private void ConditionSetterDigitValidated(object sender, System.EventArgs e)
        {
            // The new count goes into the working copy, and a full refresh follows, which may
            // rebuild the format string and the dependent rows.
            m_ModifiedItemText.Digit = this.ConditionSetterDigit.Value;

            SetFormItemValues();

            // 下段がある場合印字条件のValuechanged処理で桁数を更新していない場合がある
            if (m_SelectedItemText.HasBottomItem)
            {
                // For two-row items, PrintCondition2 holds the split point and is clamped to the
                // range 1 to Digit-1. For example, with Digit 5 and a split of 6, the split
                // becomes min(6,4)=4. With Digit 1 it becomes 1.
                this.ConditionSetterPrintCondition2.Value = Math.Max(Math.Min(this.ConditionSetterPrintCondition2.Value, m_ModifiedItemText.Digit - 1), 1);
                // The upper limit of the split box follows the new count, but never drops below 1.
                this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(m_ModifiedItemText.Digit - 1, 1);
                this.m_ModifiedItemText.PrintCondition2 = this.ConditionSetterPrintCondition2.Value;
                if (m_ModifiedPairItem != null)
                {
                    // The lower half can hold at most Digit − split + 1 digits, and at least 1.
                    // For example, Digit 5 with split 4 caps the pair at 2.
                    this.m_ModifiedPairItem.Digit = Math.Max(Math.Min(this.m_ModifiedPairItem.Digit, m_ModifiedItemText.Digit - m_ModifiedItemText.PrintCondition2 + 1), 1);
                }
            }
        }

        /// <summary>
        /// 明細頁の印字条件を設定するコントロールの作成
        /// </summary>
        protected void CreateConditionSetterPageEdaban()
        {
            // 印字条件１
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            // Helper for derived page-number dialogs. The page-selection combo goes into the
            // print-condition group, while content, padding and alignment go into the edit-format
            // group.
            this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            this.ConditionSetterPrintCondition1.ComboItems = new string[] {
                "必ず印字",
                "２枚以上になる場合"};
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += (object sender, System.EventArgs e) =>
            {
                // The combo index is stored as it is, 0 for always and 1 for two or more sheets,
                // and a refresh follows.
                m_ModifiedItemText.PrintCondition1 = (sender as TormetoComboBox).SelectedIndex;
                SetFormItemValues();
            };
            this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

            // 印字条件２
            // 編集形式側へ登録し、前ゼロ印字は除く。
            this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition2.LabelHeaderText = "内容(&J)";
            this.ConditionSetterPrintCondition2.ComboItems = new string[] {
                "ページ番号",
                "ページ番号/総ページ数"};
            this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += (object sender, System.EventArgs e) =>
            {
                // Changing the content changes PageFormatType, so the digit range is recomputed
                // and whatever the digit box now holds is copied into Digit before the refresh.
                this.m_ModifiedItemText.PrintCondition2 = (sender as TormetoComboBox).SelectedIndex;

                // 桁数の設定範囲を更新
                ConditionSetterDigit.NumericMaxValue = DigitNumericMaxValue;
                ConditionSetterDigit.NumericMinValue = DigitNumericMinValue;
                ConditionSetterDigit.NumericIncrement = DigitNumericIncrement;
                ConditionSetterDigit.NumericLimitLength = DigitNumericLimitLength;
                this.m_ModifiedItemText.Digit = this.ConditionSetterDigit.Value;

                SetFormItemValues();
            };
            this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
            // Padding is handled by PrintCondition3 here, so the plain zero-fill row is dropped.
            // If it was never added, List.Remove has no effect.
            this.m_EditTypeConditionSetterList.Remove(ConditionSetterFillZero);

            // 印字条件３
            this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition3.LabelHeaderText = "編集(&K)";
            this.ConditionSetterPrintCondition3.ComboItems = new string[] {
                "前ゼロ",
                "前スペース",
                "しない"};
            this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += (object sender, System.EventArgs e) =>
            {
                this.m_ModifiedItemText.PrintCondition3 = (sender as TormetoComboBox).SelectedIndex;
                // 印字条件４は編集形式が「しない」のときのみ有効
                this.ConditionSetterPrintCondition4.ComboBoxEnabled = (this.m_ModifiedItemText.PrintCondition3 == 2);
                SetFormItemValues();
            };
            this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition3);

            // 印字条件４
            this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition4.LabelHeaderText = "配置(&L)";
            this.ConditionSetterPrintCondition4.ComboItems = new string[] {
                "左寄せ",
                "右寄せ"};
            this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += (object sender, System.EventArgs e) =>
            {
                // Stored without the reversal that
                // ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged applies. This
                // handler is wired only to the page-number alignment row.
                this.m_ModifiedItemText.PrintCondition4 = (sender as TormetoComboBox).SelectedIndex;

                SetFormItemValues();
            };
            this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition4);
        }

        /// <summary>
        /// ConditionSetterFromDataTypeの作成
        /// </summary>
        private void CreateConditionSetterFromDataType()
        {
            // Type-specific rows. Each case reuses the same shared fields, so a dialog holds at
            // most one of each row. Types without a case add nothing beyond the format and digit
            // rows.
            switch (m_SelectedItemText.DataTypeValue)
            {
                default:
                    break;

                case DataTypeCode.Number:
                    {
                        // Number items get only the zero-fill choice. Index 0 means print leading
                        // zeros.
                        this.ConditionSetterFillZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFillZero.LabelHeaderText = "前ゼロ印字(&J)";
                        this.ConditionSetterFillZero.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFillZero.ComboBoxSelectedIndexChanged +=ConditionSetterFillZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFillZero);
                        break;
                    }
                case DataTypeCode.Amount:
                    {
                        // Amount items get only thousands grouping. Whether it is on is read back
                        // later from a comma in the format string.
                        this.ConditionSetterFormatComma = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFormatComma.LabelHeaderText = "３桁編集(&J)";
                        this.ConditionSetterFormatComma.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFormatComma.ComboBoxSelectedIndexChanged += this.ConditionSetterFormatComma_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatComma);
                        break;
                    }
                case DataTypeCode.Price:
                case DataTypeCode.Kingaku:
                    {
                        // 小数点以下の桁数
                        this.ConditionSetterDecimalPoint = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterDecimalPoint.LabelHeaderText = "小数点以下の桁数(&J)";
                        this.ConditionSetterDecimalPoint.ComboItems = new string[] {
                            "なし",
                            "１桁",
                            "２桁",
                            "３桁",
                            "４桁",
                            "データに合わせる"};
                        this.ConditionSetterDecimalPoint.ComboBoxSelectedIndexChanged += this.ConditionSetterDecimalPoint_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterDecimalPoint);

                        // ３桁編集
                        this.ConditionSetterFormatComma = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFormatComma.LabelHeaderText = "３桁編集(&K)";
                        this.ConditionSetterFormatComma.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFormatComma.ComboBoxSelectedIndexChanged += this.ConditionSetterFormatComma_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatComma);

                        // 小数点の印字
                        this.ConditionSetterPrintDecimal = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字";
                        this.ConditionSetterPrintDecimal.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintDecimal.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintDecimal_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintDecimal);

                        // ゼロの場合の印字
                        this.ConditionSetterPrintZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintZero.LabelHeaderText = "ゼロの場合の印字(&M)";
                        this.ConditionSetterPrintZero.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintZero.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintZero);
                        break;
                    }
                case DataTypeCode.Kazu:
                    {
                        // 小数点以下の桁数
                        this.ConditionSetterDecimalPoint = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterDecimalPoint.LabelHeaderText = "小数点以下の桁数(&J)";
                        this.ConditionSetterDecimalPoint.ComboItems = new string[] {
                            "なし",
                            "１桁",
                            "２桁",
                            "３桁",
                            "４桁",
                            "データに合わせる"};
                        this.ConditionSetterDecimalPoint.ComboBoxSelectedIndexChanged += this.ConditionSetterDecimalPoint_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterDecimalPoint);

                        // ３桁編集
                        this.ConditionSetterFormatComma = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFormatComma.LabelHeaderText = "３桁編集(&K)";
                        this.ConditionSetterFormatComma.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFormatComma.ComboBoxSelectedIndexChanged += this.ConditionSetterFormatComma_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatComma);

                        // 小数点の印字
                        this.ConditionSetterPrintDecimal = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字";
                        this.ConditionSetterPrintDecimal.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintDecimal.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintDecimal_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintDecimal);
                        break;
                    }
                case DataTypeCode.Ritsu:
                    {
                        // ３桁編集
                        this.ConditionSetterFormatComma = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFormatComma.LabelHeaderText = "３桁編集(&J)";
                        this.ConditionSetterFormatComma.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFormatComma.ComboBoxSelectedIndexChanged += this.ConditionSetterFormatComma_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatComma);

                        // ゼロの場合の印字
                        this.ConditionSetterPrintZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintZero.LabelHeaderText = "ゼロの場合の印字(&K)";
                        this.ConditionSetterPrintZero.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintZero.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintZero);
                        break;
                    }
                case DataTypeCode.Price3:
                    {
                        // ￥印字
                        this.ConditionSetterPrintYen = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintYen.LabelHeaderText = "￥の印字(&J)";
                        this.ConditionSetterPrintYen.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterPrintYen.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintYen_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintYen);

                        // ３桁編集
                        this.ConditionSetterFormatComma = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFormatComma.LabelHeaderText = "３桁編集(&K)";
                        this.ConditionSetterFormatComma.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFormatComma.ComboBoxSelectedIndexChanged += this.ConditionSetterFormatComma_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFormatComma);

                        // ゼロの場合の印字
                        this.ConditionSetterPrintZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintZero.LabelHeaderText = "ゼロの場合の印字(&L)";
                        this.ConditionSetterPrintZero.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintZero.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintZero);
                        break;
                    }
                case DataTypeCode.Date:
                    {
                        // 印字条件２
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "日付の編集(&J)";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[] {
                            "年月日",
                            "年月",
                            "月日",
                            "年",
                            "月",
                            "日"};
                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);

                        // 暦
                        this.ConditionSetterKoyomi = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterKoyomi.LabelHeaderText = "使用する暦(&K)";
                        this.ConditionSetterKoyomi.ComboItems = new string[] {
                            "基本情報で設定した暦",
                            "西暦",
                            "和暦"};
                        this.ConditionSetterKoyomi.ComboBoxSelectedIndexChanged += this.ConditionSetterKoyomi_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterKoyomi);

                        // 印字条件３
                        this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition3.LabelHeaderText = "年の桁数(&L)";
                        this.ConditionSetterPrintCondition3.ComboItems = new string[] {
                            "２桁",
                            "４桁"};
                        this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition3);

                        // 年号の印字
                        this.ConditionSetterGengo = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterGengo.LabelHeaderText = "年号の印字(&L)";
                        this.ConditionSetterGengo.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterGengo.ComboBoxSelectedIndexChanged += this.ConditionSetterGengo_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterGengo);

                        // 前ゼロ印字
                        this.ConditionSetterFillZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterFillZero.LabelHeaderText = "前ゼロ印字(&M)";
                        this.ConditionSetterFillZero.ComboItems = new string[] {
                        "する",
                        "しない"};
                        this.ConditionSetterFillZero.ComboBoxSelectedIndexChanged += ConditionSetterFillZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterFillZero);

                        // 区切記号のスタイル
                        this.ConditionSetterDateStyle = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterDateStyle.LabelHeaderText = "区切記号(&N)";
                        this.ConditionSetterDateStyle.ComboItems = new string[] {
                            "なし",
                            "年月日",
                            ". (ﾋﾟﾘｵﾄﾞ)",
                            "/ (ｽﾗｯｼｭ)",
                            "- (ﾊｲﾌﾝ)"};
                        this.ConditionSetterDateStyle.ComboBoxSelectedIndexChanged += this.ConditionSetterDateStyle_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterDateStyle);

                        break;
                    }
                case DataTypeCode.OtherFixText:
                    {
                        // タイトルコンテナのみの設定項目

                        // 印字内容
                        this.ConditionSetterFixText = new ConditionSetter(UseControlKind.TextBox);
                        this.ConditionSetterFixText.LabelHeaderText = "印字内容(&F)";

                        // Inserted at index 0 so it heads the edit group. No format label exists
                        // for this type, so it would otherwise come after the digit row.
                        this.m_EditTypeConditionSetterList.Insert(0, ConditionSetterFixText);
                        break;
                    }
                case DataTypeCode.DecimalAmount:
                    {
                        // 小数点以下の桁数
                        this.ConditionSetterDecimalPoint = new ConditionSetter(UseControlKind.Label);
                        this.ConditionSetterDecimalPoint.LabelHeaderText = "小数点以下の桁数";
                        this.ConditionSetterDecimalPoint.LabelText = "１桁";
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterDecimalPoint);

                        // 小数点の印字
                        this.ConditionSetterPrintDecimal = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字(&J)";
                        this.ConditionSetterPrintDecimal.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintDecimal.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintDecimal_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintDecimal);

                        // ゼロの場合の印字
                        this.ConditionSetterPrintZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintZero.LabelHeaderText = "ゼロの場合の印字(&L)";
                        this.ConditionSetterPrintZero.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintZero.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintZero);
                        break;
                    }

                case DataTypeCode.OtherZeiritsu:
                    {
                        // 小数点以下の桁数
                        this.ConditionSetterDecimalPointTax = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterDecimalPointTax.LabelHeaderText = "小数点以下の桁数(&J)";
                        this.ConditionSetterDecimalPointTax.ComboItems = new string[] {
                            "なし",
                            "１桁",
                            "２桁",
                            "データに合わせる"};
                        this.ConditionSetterDecimalPointTax.ComboBoxSelectedIndexChanged += this.ConditionSetterDecimalPointTax_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterDecimalPointTax);

                        // 小数点の印字
                        this.ConditionSetterPrintDecimal = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字";
                        this.ConditionSetterPrintDecimal.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintDecimal.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintDecimal_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintDecimal);

                        // ゼロの場合の印字
                        this.ConditionSetterPrintZero = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintZero.LabelHeaderText = "ゼロの場合の印字(&M)";
                        this.ConditionSetterPrintZero.ComboItems = new string[] {
                            "する",
                            "しない"};
                        this.ConditionSetterPrintZero.ComboBoxSelectedIndexChanged += this.ConditionSetterPrintZero_ComboBoxSelectedIndexChanged;
                        this.m_EditTypeConditionSetterList.Add(ConditionSetterPrintZero);
                        break;
                    }
            }
        }

        /// <summary>
        /// 区切記号のスタイルの入力値が変わったときの処理
        /// </summary>
        private void ConditionSetterDateStyle_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            DateStyle style;
            // Index order: none, Japanese characters, period, slash, hyphen. Any other index,
            // including −1, falls back to None. SetFormItemValuesCore writes (int)DateStyle back
            // as the index, so the enum values must match this order.
            switch ((sender as TormetoComboBox).SelectedIndex)
            {
                case 0:
                    style = DateStyle.None;
                    break;
                case 1:
                    style = DateStyle.Japan;
                    break;
                case 2:
                    style = DateStyle.Period;
                    break;
                case 3:
                    style = DateStyle.Slash;
                    break;
                case 4:
                    style = DateStyle.Hyphen;
                    break;
                default:
                    style = DateStyle.None;
                    break;
            }

            m_ModifiedItemText.DateStyle = style;
            SetFormItemValues();
        }

        /// <summary>
        /// 暦のスタイルの入力値が変わったときの処理
        /// </summary>
        private void ConditionSetterKoyomi_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            KoyomiStyle style;
            TORMETO.BaseFramework.KoyomiMode koyomi;

            // Index 0, and anything unexpected, means the calendar from the base settings. It is
            // resolved through BESysInfo.Nengo, so the era-versus-digits choice below follows the
            // base information.
            switch ((sender as TormetoComboBox).SelectedIndex)
            {
                default:
                case 0:
                    style = KoyomiStyle.KihonJoho;
                    koyomi = m_SelectedItemText.Controller.BaseSetting.BESysInfo.Nengo;
                    break;
                case 1:
                    style = KoyomiStyle.Seireki;
                    koyomi = TORMETO.BaseFramework.KoyomiMode.Seireki;
                    break;
                case 2:
                    style = KoyomiStyle.Wareki;
                    koyomi = TORMETO.BaseFramework.KoyomiMode.Wareki;
                    break;
            }

            // The stored style is the combo choice, not the resolved calendar. The reverse cast in
            // SetFormItemValuesCore relies on the KoyomiStyle order matching the combo.
            m_ModifiedItemText.Koyomi = style;

            // 和暦の場合は印字条件３：年の桁数を無効にし、年号設定を有効にする。
            bool bWareki = koyomi == TORMETO.BaseFramework.KoyomiMode.Wareki;
            // The year-digit row and the era row share one position, so exactly one of them is
            // visible and enabled. For example, choosing the Japanese calendar hides the year
            // digits and shows the era choice.
            this.ConditionSetterPrintCondition3.Enabled = !bWareki;
            this.ConditionSetterPrintCondition3.Visible = !bWareki;
            this.ConditionSetterGengo.Enabled = bWareki;
            this.ConditionSetterGengo.Visible = bWareki;

            SetFormItemValues();
        }

        /// <summary>
        /// 年号（和暦）の表示のスタイルの入力値が変わったときの処理
        /// </summary>
        private void ConditionSetterGengo_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 ("する") turns era printing on.
            this.m_ModifiedItemText.DispNengo = ((sender as TormetoComboBox).SelectedIndex == 0);

            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件2の入力値が変わったときの処理
        /// </summary>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 戻り値は作るものによっては、逆転の必要な場合もあるの注意。（日付を参考に）
            this.m_ModifiedItemText.PrintCondition2 = (sender as TormetoComboBox).SelectedIndex;
            // The date-part index is stored unchanged and the refresh rebuilds the format string
            // and, for dates, the digit count.
            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件3の入力値が変わったときの処理
        /// </summary>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 戻り値は作るものによっては、逆転の必要な場合もあるの注意。（日付を参考に）
            this.m_ModifiedItemText.PrintCondition3 = (sender as TormetoComboBox).SelectedIndex;
            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件4の入力値がかわったときの処理です。
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        protected void ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When a derived class asks for reversal, a two-choice index is mirrored (0↔1) before
            // it is stored. SetFormItemValuesCore applies the same mirror when showing it, so the
            // round trip is consistent.
            if (ValueExchangePrintCondition4())
            {
                m_ModifiedItemText.PrintCondition4 = 1 - (sender as TormetoComboBox).SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition4 = (sender as TormetoComboBox).SelectedIndex;
            }
            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件5の入力値がかわったときの処理です。
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        protected void ConditionSetterPrintCondition5_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The same optional mirroring as condition 4. Afterwards the tax-breakdown face boxes
            // are re-enabled to match, when they exist.
            if (ValueExchangePrintCondition5())
            {
                m_ModifiedItemText.PrintCondition5 = 1 - (sender as TormetoComboBox).SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition5 = (sender as TormetoComboBox).SelectedIndex;
            }

            // 多面式での印字設定が有効な場合のみ
            if (MultiCheckBoxZeiUchiwake != null)
            {
                SetMultiPageSubEnabled();
            }
            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件２(￥印字)の入力値がかわったときの処理です。
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        protected void ConditionSetterPrintYen_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the flag is set. SetFormItemValuesCore passes it to GetFormatString and then
            // re-reads it from the yen mark in the new format string.
            this.m_PrintYen = ((sender as TormetoComboBox).SelectedIndex == 0);
            SetFormItemValues();
        }

        /// <summary>
        /// ゼロの印字のComboBoxの状態が変化したときの処理
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterPrintZero_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 ("する") means a zero value is printed.
            m_ModifiedItemText.PrintZero = ((sender as TormetoComboBox).SelectedIndex == 0);
            SetFormItemValues();
        }

        protected void ConditionSetterPrintDecimal_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 ("する") turns printing of the decimal point on.
            m_ModifiedItemText.PrintDecimal = ((sender as TormetoComboBox).SelectedIndex == 0);
            SetFormItemValues();
        }

        /// <summary>
        /// 小数点以下の桁数のComboBoxの状態が変化したときの処理
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterDecimalPoint_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo index is cast to DecimalPoint, so the enum must follow the combo order
            // (none, one to four places, follow data). SetFormItemValuesCore shows it again as
            // (int)DecimalPlace.
            m_ModifiedItemText.DecimalPlace = (DecimalPoint)(sender as TormetoComboBox).SelectedIndex;

            switch (m_ModifiedItemText.DecimalPlace)
            {
                case DecimalPoint.None:
                case DecimalPoint.FixData:
                    if (ConditionSetterPrintDecimal != null)
                    {
                        // With no fixed decimal places, the decimal-point choice becomes a
                        // non-editable None row, and its caption drops the mnemonic.
                        ConditionSetterPrintDecimal.ControlKind = UseControlKind.None;
                        ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字";
                    }
                    if (ConditionSetterPrintCondition2 != null)
                    {
                        // 「内容を印字する頁」の場合は３つ目のコントロールを調整
                        if (ConditionSetterPrintCondition2.LabelHeaderText == "内容を印字する頁(&P)")
                        {
                            if (ConditionSetterPrintCondition3 != null)
                            {
                                ConditionSetterPrintCondition3.ControlKind = UseControlKind.None;
                                ConditionSetterPrintCondition3.LabelHeaderText = "小数点以下の０";
                            }
                        }
                        else
                        {
                            ConditionSetterPrintCondition2.ControlKind = UseControlKind.None;
                            ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                        }
                    }
                    break;
                case DecimalPoint.One:
                case DecimalPoint.Two:
                case DecimalPoint.Three:
                case DecimalPoint.Four:
                    if (ConditionSetterPrintDecimal != null)
                    {
                        // One to four places make both rows editable again and restore their
                        // mnemonic captions.
                        ConditionSetterPrintDecimal.ControlKind = UseControlKind.ComboBox;
                        ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字(&L)";
                    }
                    if (ConditionSetterPrintCondition2 != null)
                    {
                        if (ConditionSetterPrintCondition2.LabelHeaderText == "内容を印字する頁(&P)")
                        {
                            if (ConditionSetterPrintCondition3 != null)
                            {
                                ConditionSetterPrintCondition3.ControlKind = UseControlKind.ComboBox;
                                ConditionSetterPrintCondition3.LabelHeaderText = "小数点以下の０(&N)";
                            }
                        }
                        else
                        {
                            ConditionSetterPrintCondition2.ControlKind = UseControlKind.ComboBox;
                            ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０(&N)";
                        }
                    }
                    break;
                default:
                    break;
            }

            SetFormItemValues();
        }

        /// <summary>
        /// 3桁編集のComboBoxの状態が変化したときの処理
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterFormatComma_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 ("する") sets grouping for the next GetFormatString call. The combo is then
            // re-set from whether the new format string contains a comma.
            m_FormatComma = ((sender as TormetoComboBox).SelectedIndex == 0);
            SetFormItemValues();
        }

        /// <summary>
        /// 前ゼロ印字のComboBoxの状態が変化したときの処理
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterFillZero_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 ("する") sets zero-fill for the next GetFormatString call. The combo is then
            // re-set from m_ModifiedItemText.FillZero.
            m_FillZero = ((sender as TormetoComboBox).SelectedIndex == 0);
            SetFormItemValues();
        }

        /// <summary>
        /// 小数点以下の桁数のComboBoxの状態が変化したときの処理
        /// </summary>
        /// <param name="sender">TORMETO.Controls.TormetoComboBox</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterDecimalPointTax_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The shorter tax list is mapped through ToTaxDecimalPoint. Any dialog that creates
            // this combo also needs ConditionSetterPrintDecimal and
            // ConditionSetterPrintCondition2, because both are switched here.
            m_ModifiedItemText.DecimalPlace = ToTaxDecimalPoint((sender as TormetoComboBox).SelectedIndex);

            switch (m_ModifiedItemText.DecimalPlace)
            {
                case DecimalPoint.None:
                case DecimalPoint.FixData:
                    ConditionSetterPrintDecimal.ControlKind = UseControlKind.None;
                    ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字";
                    ConditionSetterPrintCondition2.ControlKind = UseControlKind.None;
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    break;
                case DecimalPoint.One:
                case DecimalPoint.Two:
                    ConditionSetterPrintDecimal.ControlKind = UseControlKind.ComboBox;
                    ConditionSetterPrintDecimal.LabelHeaderText = "小数点の印字(&L)";
                    ConditionSetterPrintCondition2.ControlKind = UseControlKind.ComboBox;
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０(&N)";
                    break;
                default:
                    break;
            }

            SetFormItemValues();
        }

        /// <summary>
        /// ConditionZeiritsuTaniSetterを設定する
        /// </summary>
        protected void InitializeZeiritsuTaniSetter()
        {
            // ％印字
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            // Helper for derived tax-rate dialogs. It adds a three-way percent-sign choice
            // (full-width, half-width, none) to the print-condition group.
            this.ConditionSetterPrintCondition1.LabelHeaderText = "％印字(&O)";
            this.ConditionSetterPrintCondition1.ComboItems = new string[] {
                "する（％）",
                "する（%）",
                "しない"};
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += ConditionSetterZeiritsu_ComboBoxSelectedIndexChanged;
            this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
        }

        private void ConditionSetterZeiritsu_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            TormetoComboBox combo = sender as TormetoComboBox;
            // 戻り値は作るものによっては、逆転の必要な場合もあるの注意。（日付を参考に）
            this.m_ModifiedItemText.PrintCondition1 = this.ConvertToZeirtsuPrintCondition1(combo.SelectedIndex);
            this.SetFormItemValues();
        }

        /// <summary>
        /// ConditionZeiritsuKeigenMarkSetterを設定する
        /// </summary>
        protected void InitializeZeiritsuKeigenMarkSetter(string mnemonicText = "P")
        {
            // 軽減税率マーク印字
            this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
            // The mnemonic letter is a parameter (default P), so a derived dialog can avoid a
            // clash with its other rows.
            this.ConditionSetterPrintCondition3.LabelHeaderText = string.Format("軽減税率マーク印字(&{0})", mnemonicText);
            this.ConditionSetterPrintCondition3.ComboItems = new string[] {
                "する",
                "しない"};
            this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += ConditionSetterZeiritsuKeigenMark_ComboBoxSelectedIndexChanged;
            this.m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
        }

        private void ConditionSetterZeiritsuKeigenMark_ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            TormetoComboBox combo = sender as TormetoComboBox;
            // 戻り値は作るものによっては、逆転の必要な場合もあるの注意。（日付を参考に）
            this.m_ModifiedItemText.PrintCondition3 = this.ConvertToZeirtsuPrintCondition3(combo.SelectedIndex);
            this.SetFormItemValues();
        }

        /// <summary>
        /// 多面式での税率別内訳の印字設定を設定する
        /// </summary>
        protected void InitializeZeiUchiwakeMultiPageSetter()
        {
            //
            // 多面式での税率別内訳の印字設定
            // 
            this.MultiCheckBoxZeiUchiwake = new TORMETO.Controls.TormetoMultiCheckBox();
            // Builds a second four-face checkbox for the tax breakdown, laid out like
            // MultiCheckBoxPrintPage. Once this field is non-null, the breakdown logic in
            // SetFormItemValuesCore, SetMultiPageSubEnabled and RetrieveFormItemValues is active.
            this.MultiCheckBoxZeiUchiwake.AutoLayout = false;
            this.MultiCheckBoxZeiUchiwake.AutoTextSize = false;
            this.MultiCheckBoxZeiUchiwake.AutoTopMargin = false;
            this.MultiCheckBoxZeiUchiwake.ClientProcess = null;
            this.MultiCheckBoxZeiUchiwake.FixColumnCount = 4;
            this.MultiCheckBoxZeiUchiwake.FixRowCount = 1;
            this.MultiCheckBoxZeiUchiwake.GroupBoxVisible = false;
            this.MultiCheckBoxZeiUchiwake.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MultiCheckBoxZeiUchiwake.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "１面", 8, ""));
            this.MultiCheckBoxZeiUchiwake.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "２面", 8, ""));
            this.MultiCheckBoxZeiUchiwake.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "３面", 8, ""));
            this.MultiCheckBoxZeiUchiwake.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "４面", 8, ""));
            this.MultiCheckBoxZeiUchiwake.LabeledLineVisible = true;
            this.MultiCheckBoxZeiUchiwake.Location = new System.Drawing.Point(0, 60);
            this.MultiCheckBoxZeiUchiwake.MaxLabelLength = 22;
            this.MultiCheckBoxZeiUchiwake.Name = "MultiCheckBoxZeiUchiwake";
            this.MultiCheckBoxZeiUchiwake.SelectedIndices = new int[0];
            this.MultiCheckBoxZeiUchiwake.SelectedItems = new TORMETO.Controls.TormetoMultiCheckBox.Item[0];
            this.MultiCheckBoxZeiUchiwake.Size = new System.Drawing.Size(391, 40);
            // Reads the print-face box's tab index, so this helper must run after
            // InitializeComponent.
            this.MultiCheckBoxZeiUchiwake.TabIndex = this.MultiCheckBoxPrintPage.TabIndex + 1;
            this.MultiCheckBoxZeiUchiwake.Text = "多面式での税率別内訳の印字設定(&U)";
            this.MultiCheckBoxZeiUchiwake.XMargin = 6;
            // 
            // ConditionZeiUchiwakeMultiPageSetter
            // 
            this.Controls.Add(this.MultiCheckBoxZeiUchiwake);
            // Adding the box to the flow panel re-parents it from the form. The panel and the form
            // then both grow by its height so it fits below the existing sections.
            flowLayoutPanel1.Controls.Add(MultiCheckBoxZeiUchiwake);
            flowLayoutPanel1.Height += MultiCheckBoxZeiUchiwake.Height;
            base.Height += ((MultiCheckBoxZeiUchiwake.Height));
        }
        #endregion イベント

        #region メソッド

        /// <summary>
        /// 項目のクローン。
        /// </summary>
        protected virtual void CloneItem()
        {
            // 派生クラスでオーバーライド
        }

        #region イニシャル処理

        /// <summary>
        /// 画面表示に必要な初期化を実行します。
        /// </summary>
        private void InitSettings()
        {
            // The shared ranges, combo lists and flags are set before the derived hook, so an
            // override can adjust them.
            InitSettingsCommon();
            InitSettingsCore();
        }

        protected virtual void InitSettingsCore()
        {
            // 派生クラスで実装しする事
        }

        /// <summary>
        /// 設定項目画面の初期化を実行します。（共通項目）
        /// </summary>
        private void InitSettingsCommon()
        {
            // 単位によって変更される値を先に変更する
            if (m_PageSettings.DesignUnit == Unit.Milli)
            {
                // Millimetre design uses the decimal int-array constructor with scale 1: a step of
                // 0.1 and a maximum of 999.9, so positions are edited in tenths of a millimetre.
                this.LabeledNumericUpDownLocationX.DecimalPlaces = 1;
                this.LabeledNumericUpDownLocationX.Increment = new Decimal(new int[] { 1, 0, 0, 65536 });
                this.LabeledNumericUpDownLocationX.Maximum = new Decimal(new int[] { 9999, 0, 0, 65536 });
                this.LabeledNumericUpDownLocationX.Minimum = new Decimal(0);
                this.LabeledNumericUpDownLocationX.LimitLength = 3;
                this.LabelUnitLocationX.Text = "mm";

                this.LabeledNumericUpDownLocationY.DecimalPlaces = 1;
                this.LabeledNumericUpDownLocationY.Increment = new Decimal(new int[] { 1, 0, 0, 65536 });
                this.LabeledNumericUpDownLocationY.Maximum = new Decimal(new int[] { 9999, 0, 0, 65536 });
                this.LabeledNumericUpDownLocationY.Minimum = new Decimal(0);
                this.LabeledNumericUpDownLocationY.LimitLength = 3;
                this.LabelUnitLocationY.Text = "mm";

                // Millimetre spacing runs from 0 to 9.9 in steps of 0.1.
                this.ConditionSetterGap.NumericDecimalDigit = 1;
                this.ConditionSetterGap.NumericMaxValue = new Decimal(99) / 10;
                this.ConditionSetterGap.NumericMinValue = new Decimal(0);
                this.ConditionSetterGap.NumericIncrement = new Decimal(1) / 10;
                this.ConditionSetterGap.NumericLimitLength = 1;
                this.ConditionSetterGap.UnitText = "mm";
            }
            else
            {
                // Column design uses whole numbers from 1 to 999. Storage is the value itself,
                // with no scaling.
                this.LabeledNumericUpDownLocationX.DecimalPlaces = 0;
                this.LabeledNumericUpDownLocationX.Increment = new Decimal(new int[] { 1, 0, 0, 0 });
                this.LabeledNumericUpDownLocationX.Maximum = new Decimal(new int[] { 999, 0, 0, 0 });
                this.LabeledNumericUpDownLocationX.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
                this.LabeledNumericUpDownLocationX.LimitLength = 3;
                this.LabelUnitLocationX.Text = "桁";

                this.LabeledNumericUpDownLocationY.DecimalPlaces = 0;
                this.LabeledNumericUpDownLocationY.Increment = new Decimal(new int[] { 1, 0, 0, 0 });
                this.LabeledNumericUpDownLocationY.Maximum = new Decimal(new int[] { 999, 0, 0, 0 });
                this.LabeledNumericUpDownLocationY.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
                this.LabeledNumericUpDownLocationY.LimitLength = 3;
                this.LabelUnitLocationY.Text = "桁";
                
                // Inch spacing runs from 0 to 9.99 in steps of 0.01.
                this.ConditionSetterGap.NumericDecimalDigit = 2;
                this.ConditionSetterGap.NumericMaxValue = new Decimal(999) / 100;
                this.ConditionSetterGap.NumericIncrement = new Decimal(1) / 100;
                this.ConditionSetterGap.NumericMinValue = new Decimal(0);
                this.ConditionSetterGap.NumericLimitLength = 1;
                this.ConditionSetterGap.UnitText = "インチ";
            }
            // Size index 0 is the aligned-character entry, for which spacing cannot be edited.
            // This matches LabeledComboBoxSize_SelectedIndexChanged.
            if (this.m_SelectedItemText.FontSize == 0)
            {
                this.ConditionSetterGap.ControlKind = UseControlKind.None;
            }
            else
            {
                this.ConditionSetterGap.ControlKind = UseControlKind.NumericUpDown;
            }
            InitFontName();
            InitFontSize();
            InitFontStyle();
            // The three format flags start from the original item, so the first GetFormatString
            // call rebuilds the existing format.
            m_FillZero = m_SelectedItemText.FillZero;
            m_PrintYen = m_SelectedItemText.PrintYen;
            m_FormatComma = m_SelectedItemText.FormatComma;
            InitMultiPage();
        }

        /// <summary>
        /// フォント名セット。
        /// </summary>
        private void InitFontName()
        {
            // The font list holds the fonts of the printer set in the controller's print
            // condition. It is filled through the combo's window handle.
            string printerName = m_SelectedItemText.Controller.PrintCondition.PrinterName;
            IntPtr hWnd = LabeledComboBoxFont.Handle;
            Win32API.ShowSelectedPrinterFonts(printerName, hWnd);
        }

        /// <summary>
        /// 文字のサイズコンボボックスに設定する要素を作成。
        /// </summary>
        private void InitFontSize()
        {
            LabeledComboBoxSize.Items.AddRange(
                CreateFontSizeItems()
                );

        }

        /// <summary>
        /// 文字のサイズコンボボックスに設定する要素を作成。
        /// </summary>
        private string[] CreateFontSizeItems()
        {
            // FontSize is stored as an index into this list: 0 is the aligned-character entry,
            // whose text depends on the unit, 1 is 8 points, and so on to 16 for 72 points. For
            // example, FontSize 3 shows "10ポイント".
            string fontSizeItem = m_PageSettings.DesignUnit == Unit.Milli ? "2.5(mm)揃え文字" : "1/10ｲﾝﾁ揃え文字";
            return new string[] {
                        fontSizeItem, "８ポイント", "９ポイント", "10ポイント", "11ポイント",
                        "12ポイント", "14ポイント", "16ポイント", "18ポイント", "20ポイント",
                        "22ポイント", "24ポイント", "26ポイント", "28ポイント", "36ポイント",
                        "48ポイント", "72ポイント"};

        }

        /// <summary>
        /// 文字修飾のComboBoxを初期化
        /// </summary>
        private void InitFontStyle()
        {
            LabeledComboBoxFontStyle.Items.AddRange(this.CreateFontStyleItems());
        }

        /// <summary>
        /// 文字修飾のComboBox作成用の要素を作成。
        /// </summary>
        private object[] CreateFontStyleItems()
        {
            // The order must match GetFontStyleIndex and GetFontStyle: none, underline, strikeout,
            // bold, bold with underline, bold with strikeout.
            return new string[] {"なし", "下線", "打ち消し線", "太字", "太字＋下線", "太字＋打ち消し線"};
        }

        /// <summary>
        /// 多面式での印字単票に関するインスタンスを初期化する。
        /// </summary>
        private void InitMultiPage()
        {
            // Single-sheet formats have no faces, so the face boxes are left as designed.
            if (m_PageSettings.Type == TORMETO.Kon.ClTools.FormatType.Tanpyo)
            {
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                // 回数以降の面チェックボックスをdisableする
                MultiCheckBoxPrintPage.SetEnabled(i, i < m_PageSettings.PageCount);
                if (MultiCheckBoxZeiUchiwake != null)
                {
                    MultiCheckBoxZeiUchiwake.SetEnabled(i, i < m_PageSettings.PageCount);
                }
            }
        }

        #endregion イニシャル処理

        /// <summary>
        /// 入力値を、現在保持されている値で設定する。
        /// </summary>
        protected void SetFormItemValues()
        {
            // Common controls are refreshed before the type-specific rows, because the Core pass
            // can overwrite Digit and the digit box, for example for dates.
            SetFormItemValuesCommon();
            SetFormItemValuesCore();
        }

        /// <summary>
        /// 入力値を、現在保持されている値で設定する。（共通項目）
        /// </summary>
        private void SetFormItemValuesCommon()
        {
            using (Graphics graphics = CreateGraphics())
            {
                // 文字のサイズの計算。
                int rowCount = ItemTools.GetRowCount(m_ModifiedItemText);
                int textItemWidth = ItemTools.GetTextItemWidth(graphics, m_ModifiedItemText, m_ModifiedItemText.DrawDigit);
                int textItemHeight = ItemTools.GetTextItemHeight(graphics, m_ModifiedItemText);

                if (m_PageSettings.DesignUnit == Unit.Milli)
                {
                    // Millimetre positions are stored in tenths: StartPointX 125 shows 12.5. The
                    // value is clamped to the box maximum, and the Validated handlers are called
                    // directly so the clamped value is written back. For example, 12345 becomes
                    // 999.9 and is stored as 9999.
                    LabeledNumericUpDownLocationX.Value = Math.Min(m_ModifiedItemText.StartPointX / 10m, LabeledNumericUpDownLocationX.Maximum);
                    LabeledNumericUpDownLocationY.Value = Math.Min(m_ModifiedItemText.StartPointY / 10m, LabeledNumericUpDownLocationY.Maximum);
                    this.LabeledNumericUpDownLocationX_Validated(null, null);
                    this.LabeledNumericUpDownLocationY_Validated(null, null);
                }
                else
                {
                    // Column positions are shown as stored, clamped to 999 and written back the
                    // same way.
                    LabeledNumericUpDownLocationX.Value = Math.Min(m_ModifiedItemText.StartPointX, LabeledNumericUpDownLocationX.Maximum);
                    LabeledNumericUpDownLocationY.Value = Math.Min(m_ModifiedItemText.StartPointY, LabeledNumericUpDownLocationY.Maximum);
                    this.LabeledNumericUpDownLocationX_Validated(null, null);
                    this.LabeledNumericUpDownLocationY_Validated(null, null);
                }
            }

            int index = LabeledComboBoxFont.Items.IndexOf(m_ModifiedItemText.FontName);
            // If the item's font is not offered by the printer, a default font name is selected
            // instead. If that is missing too, IndexOf returns −1 and the selection is cleared.
            LabeledComboBoxFont.SelectedIndex = index == -1 ? LabeledComboBoxFont.Items.IndexOf("ＭＳ 明朝") : index;
            // The stored size is used directly as the list index, following the order in
            // CreateFontSizeItems.
            LabeledComboBoxSize.SelectedIndex = m_ModifiedItemText.FontSize;
            LabeledComboBoxFontStyle.SelectedIndex = GetFontStyleIndex(m_ModifiedItemText.FontStyle);
            ConditionSetterGap.Value = this.m_ModifiedItemText.CharInterval;

            this.ConditionSetterDigit.UnitText = "桁";

            // Page-number items keep the range from the Digit* properties. All others re-read the
            // type's maximum from the working copy.
            if (!IsPageEdabanItem)
            {
                this.ConditionSetterDigit.NumericMaxValue = ItemTools.GetMaxDigit(m_ModifiedItemText);
            }
            this.ConditionSetterDigit.Value = this.m_ModifiedItemText.Digit;
            // Title and OtherFixText text boxes may hold at most Digit characters.
            SetLimitLength(this.m_ModifiedItemText.Digit);

            // ページパラメータのチェックボックスを入力値でいれる
            if (m_PageSettings.Type != TORMETO.Kon.ClTools.FormatType.Tanpyo && !m_SetItemValueFlag)
            {
                // Face ticks are loaded from PrintPage only on the first pass. m_SetItemValueFlag
                // then stops later refreshes from overwriting what the user ticked, which is read
                // back only on OK.
                for (var i = 0; i < m_PageSettings.PageCount; i++)
                {
                    MultiCheckBoxPrintPage.SetSelected(i, m_ModifiedItemText.PrintPage[i]);
                }

                m_SetItemValueFlag = true;
            }
        }

        /// <summary>
        /// フォーマットテキストの用紙１明細の場合は、可変なので桁数が
        /// 変わったときに入力できる最大文字数を変更する。
        /// </summary>
        /// <param name="limitLength"></param>
        private void SetLimitLength(int limitLength)
        {
            // タイトル１～４と固定文章は桁数を最大桁数とする。
            if (this.ConditionSetterTitle1 != null)
            {
                // Each title and OtherFixText row that exists gets the same limit. Rows that were
                // not created are skipped.
                this.ConditionSetterTitle1.TextBoxLimitLength = limitLength;
            }
            if (this.ConditionSetterTitle2 != null)
            {
                this.ConditionSetterTitle2.TextBoxLimitLength = limitLength;
            }
            if (this.ConditionSetterTitle3 != null)
            {
                this.ConditionSetterTitle3.TextBoxLimitLength = limitLength;
            }
            if (this.ConditionSetterTitle4 != null)
            {
                this.ConditionSetterTitle4.TextBoxLimitLength = limitLength;
            }
            if (this.ConditionSetterFixText != null)
            {
                this.ConditionSetterFixText.TextBoxLimitLength = limitLength;
            }
        }

        /// <summary>
        /// 入力値を、現在保持されている値で設定する。（派⽣クラスで保持する値）
        /// </summary>
        protected virtual void SetFormItemValuesCore()
        {
            // 書式設定
            if (this.ConditionSetterFormatText != null)
            {
                // 小数点以下の項目のみ１固定でつける。
                if (m_SelectedItemText.DataTypeValue == DataTypeCode.DecimalAmount)
                {
                    // DecimalAmount always formats with one decimal place, whatever the working
                    // copy held.
                    m_ModifiedItemText.DecimalPlace = DecimalPoint.One;
                }

                // The format string is rebuilt from the working copy and the yen, zero-fill and
                // grouping flags. The rows below are then re-derived from the result.
                string formatString = ItemTools.GetFormatString(this.m_ModifiedItemText, this.m_PrintYen, this.m_FillZero, this.m_FormatComma);
                this.m_ModifiedItemText.FormatString = formatString;

                // 日付の場合はデータ桁数が書式から決まるのでコピーする
                if ((this.m_ModifiedItemText.DataType & DataTypeFlag.Date) == DataTypeFlag.Date)
                {
                    // For dates the digit count is the measured length of the new format string,
                    // so changing date parts or separators changes Digit and the digit box.
                    this.m_ModifiedItemText.Digit = TORMETO.BaseFramework.StringTool.GetStringLength(formatString);
                    this.ConditionSetterDigit.UnitText = "桁";
                    this.ConditionSetterDigit.Value = this.m_ModifiedItemText.Digit;
                }

                this.ConditionSetterFormatText.LabelText = this.m_ModifiedItemText.FormatString;
            }

            // 前ゼロ印字
            if (this.ConditionSetterFillZero != null)
            {
                // The zero-fill combo reflects the item's FillZero after the format rebuild. Index
                // 0 means on.
                m_FillZero = this.m_ModifiedItemText.FillZero;
                if (m_FillZero)
                {
                    this.ConditionSetterFillZero.Value = 0;
                }
                else
                {
                    this.ConditionSetterFillZero.Value = 1;
                }
            }
            // ３桁編集
            if (this.ConditionSetterFormatComma != null)
            {
                // Grouping is read back from the format string: any comma means index 0 ("する").
                this.m_FormatComma = this.m_ModifiedItemText.FormatString.Contains(",");
                if (m_FormatComma)
                {
                    this.ConditionSetterFormatComma.Value = 0;
                }
                else
                {
                    this.ConditionSetterFormatComma.Value = 1;
                }
            }

            // 小数点以下の印字
            if (this.ConditionSetterPrintDecimal != null)
            {
                if (m_ModifiedItemText.PrintDecimal)
                {
                    // 小数点以下の０印字
                    this.ConditionSetterPrintDecimal.Value = 0;
                }
                else
                {
                    // 小数点以下の０印字
                    this.ConditionSetterPrintDecimal.Value = 1;
                }
            }

            // 小数点以下の桁数
            if (this.ConditionSetterDecimalPoint != null)
            {
                // The index is the enum value itself, which relies on the combo order matching
                // DecimalPoint.
                this.ConditionSetterDecimalPoint.Value = (int)m_ModifiedItemText.DecimalPlace;
            }

            // 小数点以下の桁数（税）
            if (this.ConditionSetterDecimalPointTax != null)
            {
                // The tax combo goes through ToTaxComboIndex, so Three, Four and any other value
                // show as index 0.
                this.ConditionSetterDecimalPointTax.Value = ToTaxComboIndex(m_ModifiedItemText.DecimalPlace);
            }

            // ゼロの場合の印字
            if (this.ConditionSetterPrintZero != null)
            {
                if (m_ModifiedItemText.PrintZero)
                {
                    // 小数点以下の０印字
                    this.ConditionSetterPrintZero.Value = 0;
                }
                else
                {
                    // 小数点以下の０印字
                    this.ConditionSetterPrintZero.Value = 1;
                }
            }
            // ￥印字
            if (this.ConditionSetterPrintYen != null)
            {
                // Yen printing is decided by whether ItemTools finds a yen mark in the rebuilt
                // format string.
                this.m_PrintYen = ItemTools.ContainsYenMark(m_ModifiedItemText.FormatString);
                if (this.m_PrintYen)
                {
                    this.ConditionSetterPrintYen.Value = 0;
                }
                else
                {
                    this.ConditionSetterPrintYen.Value = 1;
                }
            }
            // 区切記号のスタイル
            if (this.ConditionSetterDateStyle != null)
            {
                this.ConditionSetterDateStyle.Value = (int)this.m_ModifiedItemText.DateStyle;
            }

            // 暦
            if (this.ConditionSetterKoyomi != null)
            {
                this.ConditionSetterKoyomi.Value = (int)this.m_ModifiedItemText.Koyomi;
            }

            // 年号の印字
            if (this.ConditionSetterGengo != null)
            {
                this.ConditionSetterGengo.Value = this.m_ModifiedItemText.DispNengo ? 0 : 1;
            }

            // 印字条件
            if (this.ConditionSetterPrintCondition1 != null)
            {
                if (m_ModifiedItemText.DataTypeValue == DataTypeCode.OtherZeiritsu)
                {
                    // Tax-rate items show the stored percent code through
                    // ConvertToZeirtsuComboIndex1. For example, stored 0 (none) shows index 2.
                    this.ConditionSetterPrintCondition1.Value = ConvertToZeirtsuComboIndex1(this.m_ModifiedItemText.PrintCondition1);
                }
                else
                {
                    // Other items show the stored value, mirrored (0↔1) only when the derived
                    // class asks for it.
                    if (this.ValueExchangePrintCondition1())
                    {
                        this.ConditionSetterPrintCondition1.Value = 1 - this.m_ModifiedItemText.PrintCondition1;
                    }
                    else
                    {
                        this.ConditionSetterPrintCondition1.Value = this.m_ModifiedItemText.PrintCondition1;
                    }
                }
            }
            if (this.ConditionSetterPrintCondition2 != null)
            {
                if (this.ValueExchangePrintCondition2())
                {
                    // The same optional mirroring applies to condition 2.
                    this.ConditionSetterPrintCondition2.Value = 1 - this.m_ModifiedItemText.PrintCondition2;
                }
                else
                {
                    this.ConditionSetterPrintCondition2.Value = this.m_ModifiedItemText.PrintCondition2;
                }
            }
            if (this.ConditionSetterPrintCondition3 != null)
            {
                if (m_ModifiedItemText.DataTypeValue == DataTypeCode.OtherZeiritsu)
                {
                    // Tax-rate items show the reduced-rate mark flag through
                    // ConvertToZeirtsuComboIndex3: stored 0 shows index 1 ("しない").
                    this.ConditionSetterPrintCondition3.Value = this.ConvertToZeirtsuComboIndex3(this.m_ModifiedItemText.PrintCondition3);
                }
                else
                {
                    if (ValueExchangePrintCondition3())
                    {
                        // The same optional mirroring applies to condition 3.
                        this.ConditionSetterPrintCondition3.Value = 1 - this.m_ModifiedItemText.PrintCondition3;
                    }
                    else
                    {
                        this.ConditionSetterPrintCondition3.Value = this.m_ModifiedItemText.PrintCondition3;
                    }
                }
            }
            if (this.ConditionSetterPrintCondition4 != null)
            {
                if (this.ValueExchangePrintCondition4())
                {
                    // The same optional mirroring applies to condition 4.
                    this.ConditionSetterPrintCondition4.Value = 1 - this.m_ModifiedItemText.PrintCondition4;
                }
                else
                {
                    this.ConditionSetterPrintCondition4.Value = this.m_ModifiedItemText.PrintCondition4;
                }
            }
            if (this.ConditionSetterPrintCondition5 != null)
            {
                if (this.ValueExchangePrintCondition5())
                {
                    // The same optional mirroring applies to condition 5.
                    this.ConditionSetterPrintCondition5.Value = 1 - this.m_ModifiedItemText.PrintCondition5;
                }
                else
                {
                    this.ConditionSetterPrintCondition5.Value = this.m_ModifiedItemText.PrintCondition5;
                }

                // 多面式での税率別内訳の印字設定が有効の場合のみ
                if (this.MultiCheckBoxZeiUchiwake != null)
                {
                    // 印字条件５：税区分の多面式での税率別内訳の印字設定（有効）が機能していないため応急対処
                    if (m_SetZeiUchiwakeValueFlag == false)
                    {
                        // The breakdown faces are loaded once. When PrintCondition5 is 1 they come
                        // from PrintPageSub. Otherwise they copy the current print-face ticks.
                        // Either way the enabling is recomputed afterwards.
                        if (m_ModifiedItemText.PrintCondition5 == 1)
                        {
                            for (var i = 0; i < this.m_PageSettings.PageCount; i++)
                            {
                                MultiCheckBoxZeiUchiwake.SetSelected(i, m_ModifiedItemText.PrintPageSub[i]);
                            }
                        }
                        else
                        {
                            for (var i = 0; i < this.m_PageSettings.PageCount; i++)
                            {
                                MultiCheckBoxZeiUchiwake.SetSelected(i, this.MultiCheckBoxPrintPage.GetSelected(i));
                            }
                        }
                        SetMultiPageSubEnabled();
                        // Blocks later refreshes from reloading the breakdown ticks over the
                        // user's changes.
                        m_SetZeiUchiwakeValueFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 入力値を、現在保持されている値で設定する。（派⽣クラスで保持する値）
        /// </summary>
        protected virtual void SetFormItemValuesTitle()
        {
            // 派生クラスで実装すること
        }

        /// <summary>
        /// 印字条件１の逆転が必要かどうか
        /// </summary>
        /// <returns>true：要、false：不要</returns>
        protected virtual bool ValueExchangePrintCondition1()
        {
            // The base never mirrors. A derived class returns true when its two-choice combo is
            // listed in the opposite order to the stored 0/1.
            return false;
        }

        /// <summary>
        /// 印字条件２の逆転が必要かどうか
        /// </summary>
        /// <returns>true：要、false：不要</returns>
        protected virtual bool ValueExchangePrintCondition2()
        {
            return false;
        }

        /// <summary>
        /// 印字条件３の逆転が必要かどうか
        /// </summary>
        /// <returns>true：要、false：不要</returns>
        protected virtual bool ValueExchangePrintCondition3()
        {
            return false;
        }

        /// <summary>
        /// 印字条件４の逆転が必要かどうか
        /// </summary>
        /// <returns>true：要、false：不要</returns>
        protected virtual bool ValueExchangePrintCondition4()
        {
            return false;
        }

        /// <summary>
        /// 印字条件５の逆転が必要かどうか
        /// </summary>
        /// <returns>true：要、false：不要</returns>
        protected virtual bool ValueExchangePrintCondition5()
        {
            return false;
        }

        /// <summary>
        /// ComboBoxIndexへの変換を行う(%　印字)
        /// </summary>
        /// <param name="printCondition1"></param>
        /// <returns></returns>
        private int ConvertToZeirtsuComboIndex1(int printCondition1)
        {
            // Percent code to combo index: 0→2 (none), 1→0, 2→1. Any other value shows the first
            // entry.
            if (printCondition1 == 0)
            {
                return 2;
            }
            else if (printCondition1 == 1)
            {
                return 0;
            }
            else if (printCondition1 == 2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        private int ConvertToZeirtsuComboIndex3(int printCondition3)
        {
            // A stored 0 shows "しない" (index 1). Any other value shows "する".
            if (printCondition3 == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 項目データへの変換を行う(%　印字)
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        private int ConvertToZeirtsuPrintCondition1(int selectedIndex)
        {
            // Combo index to percent code, the inverse of ConvertToZeirtsuComboIndex1 for valid
            // indexes. The third entry and anything else give 0.
            if (selectedIndex == 0)
            {
                return 1;
            }
            else if (selectedIndex == 1)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        private int ConvertToZeirtsuPrintCondition3(int selectedIndex)
        {
            // "する" (index 0) is stored as 1, anything else as 0.
            if (selectedIndex == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #region 文字修飾に関する処理

        /// <summary>
        /// 文字修飾値からComboBox要素の項目番号に対応した答えを得ます。
        /// </summary>
        /// <param name="style">文字修飾を示す文字列。</param>
        /// <returns>文字修飾のComboBox要素の項目番号。</returns>
        private int GetFontStyleIndex(System.Drawing.FontStyle style)
        {
            // Only the six exact combinations offered in the combo are accepted. Any other flags,
            // such as Italic or Underline with Strikeout, throw.
            if (style == FontStyle.Regular)
            {
                return 0;
            }
            if (style == FontStyle.Underline)
            {
                return 1;
            }
            if (style == FontStyle.Strikeout)
            {
                return 2;
            }
            if (style == FontStyle.Bold)
            {
                return 3;
            }
            if (style == (FontStyle.Bold | FontStyle.Underline))
            {
                return 4;
            }
            if (style == (FontStyle.Bold | FontStyle.Strikeout))
            {
                return 5;
            }
            throw new Exception("文字修飾が見つかりません");
        }

        /// <summary>
        /// 文字修飾のComboBoxインデックスから、文字修飾の数値を取得する。
        /// </summary>
        /// <param name="selectedIndex">文字修飾のComboBox要素の項目番号。</param>
        /// <returns>文字修飾の数値。</returns>
        private System.Drawing.FontStyle GetFontStyle(int selectedIndex)
        {
            // Indexes outside 0 to 5, including −1 when nothing is selected, reach the default
            // branch and throw.
            FontStyle style = FontStyle.Regular;

            switch (selectedIndex)
            {
                default:
                    throw new Exception("");

                case 0:
                    style = FontStyle.Regular;
                    break;

                case 1:
                    style = FontStyle.Underline;
                    break;

                case 2:
                    style = FontStyle.Strikeout;
                    break;

                case 3:
                    style = FontStyle.Bold;
                    break;

                case 4:
                    style = FontStyle.Bold | FontStyle.Underline;
                    break;

                case 5:
                    style = FontStyle.Bold | FontStyle.Strikeout;
                    break;
            }

            return style;
        }
        #endregion 文字修飾に関する処理

        #region OKボタンに関する処理

        /// <summary>
        /// [OK]ボタンを押したときの処理です。
        /// </summary>
        protected override void ClickOkButton()
        {
            // Only valid input is copied back and passed to the base OK handling. Otherwise
            // DialogResult is reset to None so the dialog stays open.
            if (ValidateFormItemValues())
            {
                RetrieveFormItemValues();
                base.ClickOkButton();
                return;
            }
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// ⼊⼒値を取得して保持する。
        /// </summary>
        private void RetrieveFormItemValues()
        {
            // Position, spacing and font values move from the working copy to the original item
            // one by one. Nothing is written back if OK fails validation or the dialog is
            // cancelled.
            m_SelectedItemText.StartPointX = m_ModifiedItemText.StartPointX;
            m_SelectedItemText.StartPointY = m_ModifiedItemText.StartPointY;
            m_SelectedItemText.CharInterval = m_ModifiedItemText.CharInterval;
            m_SelectedItemText.FontName = m_ModifiedItemText.FontName;
            m_SelectedItemText.FontSize = m_ModifiedItemText.FontSize;
            m_SelectedItemText.FontStyle = m_ModifiedItemText.FontStyle;

            m_SelectedItemText.Digit = m_ModifiedItemText.Digit;

            // PrintPage チェックボックスより入力値を取得する
            if (m_PageSettings.Type != TORMETO.Kon.ClTools.FormatType.Tanpyo)
            {
                for (var i = 0; i < 4; i++)
                {
                    // All four face boxes are read, disabled ones included, before PrintPage is
                    // stored.
                    m_ModifiedItemText.PrintPage[i] = MultiCheckBoxPrintPage.GetSelected(i);
                }

                m_SelectedItemText.PrintPage = m_ModifiedItemText.PrintPage;
            }
            m_SelectedItemText.FormatString = m_ModifiedItemText.FormatString;
            m_SelectedItemText.DecimalPlace = m_ModifiedItemText.DecimalPlace;
            m_SelectedItemText.PrintDecimal = m_ModifiedItemText.PrintDecimal;
            m_SelectedItemText.PrintZero = m_ModifiedItemText.PrintZero;
            m_SelectedItemText.DateStyle = m_ModifiedItemText.DateStyle;
            m_SelectedItemText.Koyomi = m_ModifiedItemText.Koyomi;
            m_SelectedItemText.DispNengo = m_ModifiedItemText.DispNengo;
            m_SelectedItemText.PrintCondition1 = m_ModifiedItemText.PrintCondition1;
            m_SelectedItemText.PrintCondition2 = m_ModifiedItemText.PrintCondition2;
            m_SelectedItemText.PrintCondition3 = m_ModifiedItemText.PrintCondition3;
            m_SelectedItemText.PrintCondition4 = m_ModifiedItemText.PrintCondition4;
            m_SelectedItemText.PrintCondition5 = m_ModifiedItemText.PrintCondition5;

            // ペアなら印字条件５は同値
            if (m_SelectedItemText.HasBottomItem && m_SelectedPairItem != null)
            {
                // Both halves of a two-row item carry the same condition 5.
                m_SelectedPairItem.PrintCondition5 = m_ModifiedItemText.PrintCondition5;
            }

            m_SelectedItemText.PenColor = m_ModifiedItemText.PenColor;
            m_SelectedItemText.HatchItemStyle = m_ModifiedItemText.HatchItemStyle;
            m_SelectedItemText.HatchColor = m_ModifiedItemText.HatchColor;
            m_SelectedItemText.Fill = m_ModifiedItemText.Fill;
            m_SelectedItemText.FillColor = m_ModifiedItemText.FillColor;

            // タイトル情報を入力値で設定。
            if (ConditionSetterTitle1 != null)
            {
                // Only derived dialogs with title rows store titles.
                this.RetrieveFormItemValuesTitle();
            }

            // 下段ペアの桁数を反映
            if (m_ModifiedItemText.HasBottomItem && m_ModifiedPairItem != null)
            {
                // The lower half's digit count, possibly clamped in ConditionSetterDigitValidated,
                // is stored on the pair item.
                m_SelectedPairItem.Digit = m_ModifiedPairItem.Digit;
            }

            if (this.ConditionSetterFixText != null)
            {
                // Trailing full-width spaces are trimmed from the OtherFixText text before it is
                // stored.
                this.m_SelectedItemText.SetFixText(this.ConditionSetterFixText.TextBoxTitleText.TrimEnd("　".ToCharArray()));
            }

            // DecimalAmount: with one digit there is no room for a decimal. With two digits and a
            // printed point, the point alone would fill the second digit, so decimals are dropped
            // too. Otherwise one place is kept.
            if (m_SelectedItemText.DataTypeValue == DataTypeCode.DecimalAmount)
            {
                // 桁数一固定で小数点以下無しの場合は補正。
                if (m_SelectedItemText.Digit == 1)
                {
                    m_SelectedItemText.DecimalPlace = DecimalPoint.None;
                    m_SelectedItemText.PrintDecimal = false;
                }
                else
                {
                    // 小数点以下のみの桁数の場合
                    if (m_SelectedItemText.Digit == 2 && m_SelectedItemText.PrintDecimal)
                    {
                        m_SelectedItemText.DecimalPlace = DecimalPoint.None;
                        m_SelectedItemText.PrintDecimal = false;
                    }
                    else
                    {
                        // デフォルト
                        m_SelectedItemText.DecimalPlace = DecimalPoint.One;
                    }
                }
            }
            else
            {
                // Starts from Digit and subtracts the room taken by symbols in the format: '%' 1,
                // '入' or '％' 2, the reduced-rate mark 2, "ｹｰｽ" 3. The result is floored at 0. For
                // example, Digit 6 with "％" leaves 4.
                int digit = m_SelectedItemText.Digit;

                // それぞれ桁分桁数を減らす
                if (m_SelectedItemText.FormatString.Contains("%"))
                {
                    digit -= 1;
                }
                if (m_SelectedItemText.FormatString.Contains("入") || m_SelectedItemText.FormatString.Contains("％"))
                {
                    digit -= 2;
                }

                if (m_SelectedItemText.FormatString.Contains(m_SelectedItemText.Controller.BaseSetting.BESysInfo.KeigenZeiritsuMark))
                {
                    digit -= 2;
                }
                if (m_SelectedItemText.FormatString.Contains("ｹｰｽ"))
                {
                    digit -= 3;
                }

                // マイナス桁時は補正
                if (digit < 0)
                {
                    digit = 0;
                }

                // Caps decimal places so digits plus a printed point fit: at most digit − 1
                // places, one fewer when the point is printed. Counts of 0 or above 5, and
                // FixData, are left alone.
                switch (digit)
                {
                    default:
                        break;

                    case 1:
                        // A single digit leaves no room for decimals at all.
                        m_SelectedItemText.DecimalPlace = DecimalPoint.None;
                        m_SelectedItemText.PrintDecimal = false;
                        break;

                    case 2:
                        // 小数点以下の印字がないのに小数点以下の桁数がでエラー起こすため修正その１
                        if (m_SelectedItemText.PrintDecimal)
                        {
                            // Two digits with a printed point leave no room for a decimal digit,
                            // so decimals and the point are both dropped.
                            m_SelectedItemText.DecimalPlace = DecimalPoint.None;
                            m_SelectedItemText.PrintDecimal = false;
                        }
                        else
                        {
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                case DecimalPoint.Two:
                                case DecimalPoint.Three:
                                case DecimalPoint.Four:
                                    // Two digits without a printed point allow one integer digit
                                    // and one decimal.
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.One;
                                    break;
                            }
                        }
                        break;

                    case 3:
                        if (m_SelectedItemText.PrintDecimal)
                        {
                            // Three digits with a printed point leave one integer digit, the point
                            // and one decimal.
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                case DecimalPoint.Two:
                                case DecimalPoint.Three:
                                case DecimalPoint.Four:
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.One;
                                    break;
                            }
                        }
                        else
                        {
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                // Three digits without a printed point allow two decimals.
                                case DecimalPoint.Three:
                                case DecimalPoint.Four:
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.Two;
                                    break;
                            }
                        }
                        break;

                    case 4:
                        if (m_SelectedItemText.PrintDecimal)
                        {
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                // Four digits with a printed point allow two decimals.
                                case DecimalPoint.Three:
                                case DecimalPoint.Four:
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.Two;
                                    break;
                            }
                        }
                        else
                        {
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                // Four digits without a printed point allow three decimals.
                                case DecimalPoint.Four:
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.Three;
                                    break;
                            }
                        }
                        break;

                    case 5:
                        // 小数点以下の印字がないのに小数点以下の桁数がでエラー起こすため修正その２
                        if (m_SelectedItemText.PrintDecimal)
                        {
                            switch (m_SelectedItemText.DecimalPlace)
                            {
                                // Five digits with a printed point allow three decimals. Without
                                // the point, four are already within the cap.
                                case DecimalPoint.Four:
                                    m_SelectedItemText.DecimalPlace = DecimalPoint.Three;
                                    break;
                            }
                        }
                        break;
                }
            }

            // 多面式での税率別内訳の印字面
            if (MultiCheckBoxZeiUchiwake != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    // With breakdown printing on (PrintCondition5 == 1), a face counts only if its
                    // box is both enabled and ticked. With it off, every face is cleared.
                    if (m_SelectedItemText.PrintCondition5 == 1)
                    {
                        m_SelectedItemText.PrintPageSub[i] = (MultiCheckBoxZeiUchiwake.GetEnabled(i) && MultiCheckBoxZeiUchiwake.GetSelected(i));
                    }
                    else
                    {
                        m_SelectedItemText.PrintPageSub[i] = false;
                    }
                }
                // ペアなら印字面は同値
                if (m_SelectedItemText.HasBottomItem && m_SelectedPairItem != null)
                {
                    // A two-row item's pair gets the same breakdown faces.
                    m_SelectedPairItem.PrintPageSub = m_SelectedItemText.PrintPageSub;
                }
            }
            // 多面式で複数枚印字外の面に印字しない場合は内訳が出力されない仕様
            if (m_SelectedItemText.HasBottomItem == false && m_SelectedPairItem != null
                && m_SelectedItemText.PrintPageSub != null)
            {
                // For a single-row item that has a pair, the pair's breakdown is cleared on any
                // face where this item does not print. The breakdown is not output on faces
                // outside the printed ones.
                for (int i = 0; i < m_SelectedItemText.PrintPageSub.Count; i++)
                {
                    if (!m_SelectedItemText.PrintPage[i] && m_SelectedPairItem.PrintPageSub[i])
                    {
                        m_SelectedPairItem.PrintPageSub[i] = false;
                    }
                }
            }

            // 機械的に同値の部分は、派生クラスで設定。
            RetrieveFormItemValuesCore();
        }

        /// <summary>
        /// ⼊⼒値を取得して保持する。（派⽣クラスで保持する値）
        /// </summary>
        protected virtual void RetrieveFormItemValuesCore()
        {
            // 派生クラスで実装
        }

        /// <summary>
        /// ⼊⼒値を取得して保持する。（タイトルのとき）
        /// </summary>
        protected virtual void RetrieveFormItemValuesTitle()
        {
            // 派生クラスで実装
        }

        /// <summary>
        /// ⼊⼒値の値を検証する。
        /// </summary>
        /// <returns>検証の結果。</returns>
        private bool ValidateFormItemValues()
        {
            // The && short-circuits, so the derived checks run only after the position check
            // passes, and at most one message is shown.
            return (ValidateFormItemValuesCommon() && ValidateFormItemValuesCore());
        }

        /// <summary>
        /// ⼊⼒値の値を検証する。（共通項⽬）
        /// </summary>
        /// <returns>検証の結果。</returns>
        protected virtual bool ValidateFormItemValuesCommon()
        {
            int paperWidthPixels, paperHeightPixels;
            // The paper width used for the check is a constant 15 inches, converted to pixels.
            paperWidthPixels = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15));

            // 用紙高さ（ＩＣ）「印字行数」を「行ピッチ」で割って
            // インチをトゥイップスに変換。さらにピクセルに変換。
            double paperHeightTwips;
            int locationXPixels, locationYPixels;
            if (m_PageSettings.DesignUnit == Unit.Milli)
            {
                // Millimetre height is RowCount / 10 millimetres. Positions are converted from
                // tenths of a millimetre by UnitConverter.
                paperHeightTwips = UnitConverter.Instance.MilliToTwips(m_PageSettings.RowCount / 10);
                locationXPixels = UnitConverter.LocationMilliXPerTenToX(m_ModifiedItemText.StartPointX);
                locationYPixels = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);
            }
            else
            {
                // '行ピッチの値を取れるように変更
                paperHeightTwips = UnitConverter.Instance.InchToTwips(m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                // Column design places ten columns per inch from a 1-based start. For example,
                // StartPointX 11 is 1.0 inch from the edge.
                double locationXInch = (m_ModifiedItemText.StartPointX - 1) / 10d;
                double locationYInch;
                if (m_PageSettings.RowPitch == RowHeightPitch.PerSix)
                {
                    // Rows are six or eight per inch, depending on the pitch. For example,
                    // StartPointY 7 at 1/6-inch pitch is 1.0 inch down.
                    locationYInch = (m_ModifiedItemText.StartPointY - 1) / 6d;
                }
                else
                {
                    locationYInch = (m_ModifiedItemText.StartPointY - 1) / 8d;
                }
                locationXPixels = (int)(locationXInch * UnitConverter.Instance.PixelsPerInchX);
                locationYPixels = (int)(locationYInch * UnitConverter.Instance.PixelsPerInchY);
            }
            // The height has a different source depending on the unit, but both paths end in twips
            // and are converted to pixels here.
            paperHeightPixels = (int)UnitConverter.Instance.TwipsToPixelsY(paperHeightTwips);

            return ValidateItemLocation(paperWidthPixels, paperHeightPixels, locationXPixels, locationYPixels);
        }

        protected bool ValidateItemLocation(int paperWidthPixels, int paperHeightPixels, int locationXPixels, int locationYPixels)
        {
            using (var graphics = m_SelectedItemText.Controller.PaperGraphics)
            {
                int itemWidth = ItemTools.GetTextItemWidth(graphics, m_ModifiedItemText, m_ModifiedItemText.DrawDigit);
                // The item is measured with the paper graphics at its current digit count. If its
                // right edge passes the paper width, a message is shown and focus moves to the
                // horizontal box.
                if (paperWidthPixels < (itemWidth + locationXPixels))
                {
                    TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                    LabeledNumericUpDownLocationX.Focus();
                    return false;
                }

                int itemHeight = ItemTools.GetTextItemHeight(graphics, m_ModifiedItemText);
                // The same test applies vertically, with focus moving to the vertical box.
                if (paperHeightPixels < (itemHeight + locationYPixels))
                {
                    TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                    LabeledNumericUpDownLocationY.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ⼊⼒値の値を検証する。（派⽣クラスで保持する値）
        /// </summary>
        /// <returns>検証の結果。</returns>
        protected virtual bool ValidateFormItemValuesCore()
        {
            // 2桁１０編
            if (ConditionSetterPrintCondition2 != null
                && ConditionSetterPrintCondition2.ControlKind == UseControlKind.NumericUpDown)
            {
                // When condition 2 is a numeric split row, a one-digit item split at 1 cannot be
                // shown on two rows, so OK is refused.
                if (ConditionSetterDigit.Value == 1 &&
                    ConditionSetterPrintCondition2.Value == 1)
                {
                    TormetoMessageBox.ShowExclamation(this, "２段に分けて印字できません。", this.Text);
                    return false;
                }
            }
            return true;
        }

        #endregion OKボタンに関する処理

        #region 色ボタンクリック

        /// <summary>
        /// [色の設定]ボタンを押したときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ButtonColor_Click(object sender, EventArgs e)
        {
            // The colour dialog edits the working copy directly. Colour, hatch and fill reach the
            // original item only through RetrieveFormItemValues on OK.
            using (var dialog = new ConditionDialogColor(ConditionDialogColor.DialogType.TextItem, m_ModifiedItemText, m_PageSettings))
            {
                dialog.ShowDialog(this);
            }
        }
        #endregion

        #region プロパティの値が変わったときの処理

        /// <summary>
        /// 横の値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LabeledNumericUpDownLocationX_Validated(object sender, EventArgs e)
        {
            if (m_PageSettings.DesignUnit == Unit.Milli)
            {
                // Tenths of a millimetre, truncated by the int cast: 12.3 becomes 123.
                m_ModifiedItemText.StartPointX = (int)(LabeledNumericUpDownLocationX.Value * 10);
            }
            else
            {
                // Column design stores the value itself.
                m_ModifiedItemText.StartPointX = (int)LabeledNumericUpDownLocationX.Value;
            }
        }

        /// <summary>
        /// 縦の値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LabeledNumericUpDownLocationY_Validated(object sender, EventArgs e)
        {
            if (m_PageSettings.DesignUnit == Unit.Milli)
            {
                m_ModifiedItemText.StartPointY = (int)(LabeledNumericUpDownLocationY.Value * 10);
            }
            else
            {
                m_ModifiedItemText.StartPointY = (int)LabeledNumericUpDownLocationY.Value;
            }
        }

        /// <summary>
        /// 文字の種類の値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LabeledComboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected font name is stored, and the refresh recomputes layout-dependent
            // values.
            m_ModifiedItemText.FontName = LabeledComboBoxFont.SelectedItem.ToString();
            SetFormItemValues();
        }

        /// <summary>
        /// 文字のサイズの値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LabeledComboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 文字サイズが「揃え文字」の時は編集不可
            m_ModifiedItemText.FontSize = LabeledComboBoxSize.SelectedIndex;
            // Size index 0 locks spacing as a None row without a mnemonic. Any other size makes
            // spacing editable again.
            if (m_ModifiedItemText.FontSize == 0)
            {
                ConditionSetterGap.ControlKind = UseControlKind.None;
                ConditionSetterGap.LabelHeaderText = "文字間隔";
            }
            else
            {
                ConditionSetterGap.ControlKind = UseControlKind.NumericUpDown;
                ConditionSetterGap.LabelHeaderText = "文字間隔(&E)";
            }
            SetFormItemValues();
        }

        /// <summary>
        /// 文字修飾の値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LabeledComboBoxFontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style is stored without a refresh, because nothing else on the form depends on
            // it.
            m_ModifiedItemText.FontStyle = GetFontStyle(LabeledComboBoxFontStyle.SelectedIndex);
        }

        /// <summary>
        /// 文字間隔の値が変わったときの処理です。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ConditionSetterGap_Validated(object sender, EventArgs e)
        {
            // Spacing is stored in the same units the box shows, then everything is refreshed.
            m_ModifiedItemText.CharInterval = ConditionSetterGap.Value;
            SetFormItemValues();
        }

        #endregion プロパティの値が変わったときの処理

        /// <summary>
        /// ダイアログ上でキーが押されたときの処理です。
        /// </summary>
        /// <param name="keyData">押されたキー。</param>
        /// <returns>キーを処理したかどうか。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // [F8]：色の設定
            if (keyData == Keys.F8)
            {
                // F8 behaves like clicking the colour button, and the key is reported as handled.
                ButtonColor.PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #region 色・網掛け・塗り潰しのラベルでの箇所でクリックイベント

        /// <summary>
        /// 色・網掛け・塗り潰しのラベルのマウスボタンが押下された時の処理です。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">マウスイベント値。</param>
        private void LabelColor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on the colour label only moves focus to the colour button. It does
                // not open the dialog.
                ButtonColor.Focus();
            }
        }

        #endregion 色・網掛け・塗り潰しのラベルでの箇所でクリックイベント

        /// <summary>
        /// (税印字用)小数点以下の桁数のindex値からDecimalPointを取得する(DecimalPointの値そのものは利用しない)。
        /// </summary>
        /// <param name="comboIndex"></param>
        /// <returns></returns>
        protected DecimalPoint ToTaxDecimalPoint(int comboIndex)
        {
            // Tax combo order: 0 none, 1 one place, 2 two places, 3 follow data. Anything else is
            // treated as none.
            switch (comboIndex)
            {
                default:
                case 0:
                    return DecimalPoint.None;

                case 1:
                    return DecimalPoint.One;

                case 2:
                    return DecimalPoint.Two;

                case 3:
                    return DecimalPoint.FixData;
            }
        }

        /// <summary>
        /// (税印字用)DecimalPointからcomboのindexを取得する(DecimalPointの値そのものは利用しない)。
        /// 小数点以下の数は”１桁、２桁”に絞ることで桁数を最大桁数６桁から４桁相当に調整している。
        /// 小数点４桁印字は端数処理が複雑になるため仕様不明なため無効。
        /// </summary>
        /// <param name="decimalPoint"></param>
        /// <returns></returns>
        protected int ToTaxComboIndex(DecimalPoint decimalPoint)
        {
            // Inverse of ToTaxDecimalPoint. Three, Four and any unlisted value show as index 0.
            switch (decimalPoint)
            {
                default:
                case DecimalPoint.None:
                    return 0;
                case DecimalPoint.One:
                    return 1;
                case DecimalPoint.Two:
                    return 2;
                case DecimalPoint.FixData:
                    return 3;
            }
        }

        /// <summary>
        /// フォーム上の多面印字のアイテムがチェック完了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiCheckBoxPrintPage_ItemCheckedChanged(object sender, MultiCheckItemEventArgs e)
        {
            // Each tick change in the print faces re-derives which breakdown faces may be used.
            SetMultiPageSubEnabled();
        }

        /// <summary>
        /// 多面式の枚数に応じた多面式内訳印字面を設定する()
        /// </summary>
        private void SetMultiPageSubEnabled()
        {
            // 多面式が無効の時は処理する必要がない
            if (MultiCheckBoxZeiUchiwake == null)
            {
                // Without the breakdown box there is nothing to enable.
                return;
            }

            // 多面式内訳が印字しない時は多面式での税率別内訳印字設定フォームが無効
            if (m_ModifiedItemText.PrintCondition5 == 0)
            {
                // With breakdown printing off, the whole breakdown box is disabled and individual
                // faces are left as they are.
                MultiCheckBoxZeiUchiwake.Enabled = false;
                return;
            }

            // 多面式内訳印字を行う時がだけ有効
            MultiCheckBoxZeiUchiwake.Enabled = true;
            // 多面式印字面との連動（多面式印字面をdisable・非選択＞多面式内訳印字面をdisable・非選択）
            for (var i = 0; i < 4; i++)
            {
                // A two-row item whose pair does not print on a face has that breakdown face
                // disabled. Otherwise a breakdown face is usable only when the matching print face
                // is enabled and ticked.
                if (m_SelectedItemText.HasBottomItem && m_SelectedPairItem != null && m_SelectedPairItem.PrintPage[i] == false)
                {
                    MultiCheckBoxZeiUchiwake.SetEnabled(i, false);
                }else
                {
                    MultiCheckBoxZeiUchiwake.SetEnabled(i, MultiCheckBoxPrintPage.GetEnabled(i) && MultiCheckBoxPrintPage.GetSelected(i));
                }
            }
        }
        #endregion メソッド

        #region フォームのメンバ
        /// <summary>
        /// Disposeメソッドのオーバーライド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. The base handles the rest.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The sizes and the OK button position here are only a starting point,
        /// because InitingBase recomputes widths and ClientSize after the rows are placed. The flow
        /// panel stacks the edit-format group, the print-condition group and the face box, each
        /// with a flow break.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabeledNumericUpDownLocationX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelUnitLocationX = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownLocationY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelUnitLocationY = new TORMETO.Controls.TormetoLabel();
            this.LabeledComboBoxFont = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledComboBoxSize = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledComboBoxFontStyle = new TORMETO.Controls.TormetoLabeledComboBox();
            this.ButtonColor = new TORMETO.Controls.TormetoButton();
            this.ConditionSetterGap = new TORMETO.Kon.Client.Format.ConditionSetter();
            this.LabelColor = new TORMETO.Controls.TormetoLabel();
            this.MultiCheckBoxPrintPage = new TORMETO.Controls.TormetoMultiCheckBox();
            this.GroupBoxPrintLocation = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxTextStyle = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxEditType = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxPrintCondition = new TORMETO.Controls.TormetoGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tormetoFlowLayoutPanel1 = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.GroupBoxPrintLocation.SuspendLayout();
            this.GroupBoxTextStyle.SuspendLayout();
            this.tormetoFlowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(140, 335);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4, 15, 4, 15);
            this.ButtonOK.MaxTextLength = 14;
            this.ButtonOK.Size = new System.Drawing.Size(84, 22);
            this.ButtonOK.Text = "OK(F5)";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(230, 335);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4, 15, 4, 15);
            this.ButtonCancel.MaxTextLength = 14;
            this.ButtonCancel.Size = new System.Drawing.Size(84, 22);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(320, 335);
            this.ButtonHelp.Margin = new System.Windows.Forms.Padding(4, 15, 4, 15);
            this.ButtonHelp.MaxTextLength = 14;
            this.ButtonHelp.Size = new System.Drawing.Size(84, 22);
            // 
            // LabeledNumericUpDownLocationX
            // 
            this.LabeledNumericUpDownLocationX.ClientProcess = null;
            this.LabeledNumericUpDownLocationX.HelpContentsId = "";
            this.LabeledNumericUpDownLocationX.LabelText = "横";
            this.LabeledNumericUpDownLocationX.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownLocationX.Location = new System.Drawing.Point(6, 22);
            this.LabeledNumericUpDownLocationX.MaxLabelLength = 6;
            this.LabeledNumericUpDownLocationX.MaxTextLength = 10;
            this.LabeledNumericUpDownLocationX.Name = "LabeledNumericUpDownLocationX";
            this.LabeledNumericUpDownLocationX.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownLocationX.TabIndex = 103;
            this.LabeledNumericUpDownLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownLocationX.Validated += new System.EventHandler(this.LabeledNumericUpDownLocationX_Validated);
            // 
            // LabelUnitLocationX
            // 
            this.LabelUnitLocationX.Location = new System.Drawing.Point(103, 22);
            this.LabelUnitLocationX.MaxTextLength = 4;
            this.LabelUnitLocationX.Name = "LabelUnitLocationX";
            this.LabelUnitLocationX.Size = new System.Drawing.Size(24, 20);
            this.LabelUnitLocationX.TabIndex = 104;
            this.LabelUnitLocationX.Text = "mm";
            // 
            // LabeledNumericUpDownLocationY
            // 
            this.LabeledNumericUpDownLocationY.ClientProcess = null;
            this.LabeledNumericUpDownLocationY.HelpContentsId = "";
            this.LabeledNumericUpDownLocationY.LabelText = "縦";
            this.LabeledNumericUpDownLocationY.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownLocationY.Location = new System.Drawing.Point(146, 22);
            this.LabeledNumericUpDownLocationY.MaxLabelLength = 6;
            this.LabeledNumericUpDownLocationY.MaxTextLength = 10;
            this.LabeledNumericUpDownLocationY.Name = "LabeledNumericUpDownLocationY";
            this.LabeledNumericUpDownLocationY.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownLocationY.TabIndex = 105;
            this.LabeledNumericUpDownLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownLocationY.Validated += new System.EventHandler(this.LabeledNumericUpDownLocationY_Validated);
            // 
            // LabelUnitLocationY
            // 
            this.LabelUnitLocationY.Location = new System.Drawing.Point(242, 22);
            this.LabelUnitLocationY.MaxTextLength = 4;
            this.LabelUnitLocationY.Name = "LabelUnitLocationY";
            this.LabelUnitLocationY.Size = new System.Drawing.Size(24, 20);
            this.LabelUnitLocationY.TabIndex = 106;
            this.LabelUnitLocationY.Text = "mm";
            // 
            // LabeledComboBoxFont
            // 
            this.LabeledComboBoxFont.ClientProcess = null;
            this.LabeledComboBoxFont.DropDownWidth = 156;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxFont, true);
            this.LabeledComboBoxFont.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxFont.LabelText = "文字の種類(&B)";
            this.LabeledComboBoxFont.Location = new System.Drawing.Point(0, 0);
            this.LabeledComboBoxFont.MaxLabelLength = 23;
            this.LabeledComboBoxFont.MaxTextLength = 26;
            this.LabeledComboBoxFont.Name = "LabeledComboBoxFont";
            this.LabeledComboBoxFont.SelectedIndex = -1;
            this.LabeledComboBoxFont.SelectedItem = null;
            this.LabeledComboBoxFont.SelectedText = "";
            this.LabeledComboBoxFont.SelectedValue = null;
            this.LabeledComboBoxFont.Size = new System.Drawing.Size(294, 20);
            this.LabeledComboBoxFont.TabIndex = 0;
            this.LabeledComboBoxFont.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxFont_SelectedIndexChanged);
            // 
            // LabeledComboBoxSize
            // 
            this.LabeledComboBoxSize.ClientProcess = null;
            this.LabeledComboBoxSize.DropDownWidth = 156;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxSize, true);
            this.LabeledComboBoxSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxSize.LabelText = "文字のサイズ(&C)";
            this.LabeledComboBoxSize.Location = new System.Drawing.Point(0, 19);
            this.LabeledComboBoxSize.MaxLabelLength = 23;
            this.LabeledComboBoxSize.MaxTextLength = 26;
            this.LabeledComboBoxSize.Name = "LabeledComboBoxSize";
            this.LabeledComboBoxSize.SelectedIndex = -1;
            this.LabeledComboBoxSize.SelectedItem = null;
            this.LabeledComboBoxSize.SelectedText = "";
            this.LabeledComboBoxSize.SelectedValue = null;
            this.LabeledComboBoxSize.Size = new System.Drawing.Size(294, 20);
            this.LabeledComboBoxSize.TabIndex = 1;
            this.LabeledComboBoxSize.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxSize_SelectedIndexChanged);
            // 
            // LabeledComboBoxFontStyle
            // 
            this.LabeledComboBoxFontStyle.ClientProcess = null;
            this.LabeledComboBoxFontStyle.DropDownWidth = 156;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxFontStyle, true);
            this.LabeledComboBoxFontStyle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxFontStyle.LabelText = "文字修飾(&D)";
            this.LabeledComboBoxFontStyle.Location = new System.Drawing.Point(0, 38);
            this.LabeledComboBoxFontStyle.MaxLabelLength = 23;
            this.LabeledComboBoxFontStyle.MaxTextLength = 26;
            this.LabeledComboBoxFontStyle.Name = "LabeledComboBoxFontStyle";
            this.LabeledComboBoxFontStyle.SelectedIndex = -1;
            this.LabeledComboBoxFontStyle.SelectedItem = null;
            this.LabeledComboBoxFontStyle.SelectedText = "";
            this.LabeledComboBoxFontStyle.SelectedValue = null;
            this.LabeledComboBoxFontStyle.Size = new System.Drawing.Size(294, 20);
            this.LabeledComboBoxFontStyle.TabIndex = 2;
            this.LabeledComboBoxFontStyle.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxFontStyle_SelectedIndexChanged);
            // 
            // ButtonColor
            // 
            this.ButtonColor.Location = new System.Drawing.Point(138, 76);
            this.ButtonColor.MaxTextLength = 26;
            this.ButtonColor.Name = "ButtonColor";
            this.ButtonColor.Size = new System.Drawing.Size(156, 22);
            this.ButtonColor.TabIndex = 5;
            this.ButtonColor.Text = "色の設定(F8)...";
            this.ButtonColor.UseVisualStyleBackColor = true;
            this.ButtonColor.Click += new System.EventHandler(this.ButtonColor_Click);
            // 
            // ConditionSetterGap
            // 
            this.ConditionSetterGap.AutoSize = true;
            this.ConditionSetterGap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ConditionSetterGap.BackColor = System.Drawing.Color.Transparent;
            this.ConditionSetterGap.ControlKind = TORMETO.Kon.Client.Format.UseControlKind.Label;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.ConditionSetterGap, true);
            this.ConditionSetterGap.LabelHeaderText = "文字間隔(&E)";
            this.ConditionSetterGap.LabelText = "     0     mm";
            this.ConditionSetterGap.Location = new System.Drawing.Point(0, 57);
            this.ConditionSetterGap.Margin = new System.Windows.Forms.Padding(0);
            this.ConditionSetterGap.MnemonicText = "";
            this.ConditionSetterGap.Name = "ConditionSetterGap";
            this.ConditionSetterGap.Size = new System.Drawing.Size(289, 20);
            this.ConditionSetterGap.TabIndex = 3;
            this.ConditionSetterGap.TabStop = false;
            this.ConditionSetterGap.TextBoxLimitLength = 0;
            this.ConditionSetterGap.TextBoxTitleText = "";
            this.ConditionSetterGap.UnitText = "mm";
            this.ConditionSetterGap.Value = 0;
            this.ConditionSetterGap.NumericUpDownValidated += new System.EventHandler(this.ConditionSetterGap_Validated);
            // 
            // LabelColor
            // 
            this.LabelColor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LabelColor.CorrectWidth = 1;
            this.LabelColor.GradientMode = TORMETO.Controls.LabelGradientMode.RightToLeft;
            this.LabelColor.Location = new System.Drawing.Point(0, 76);
            this.LabelColor.MaxTextLength = 23;
            this.LabelColor.Name = "LabelColor";
            this.LabelColor.Size = new System.Drawing.Size(139, 20);
            this.LabelColor.TabIndex = 4;
            this.LabelColor.Text = "色・網掛け・塗り潰し";
            this.LabelColor.UseDisabledColor = false;
            this.LabelColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelColor_MouseDown);
            // 
            // MultiCheckBoxPrintPage
            // 
            this.MultiCheckBoxPrintPage.AutoLayout = false;
            this.MultiCheckBoxPrintPage.AutoTextSize = false;
            this.MultiCheckBoxPrintPage.AutoTopMargin = false;
            this.MultiCheckBoxPrintPage.ClientProcess = null;
            this.MultiCheckBoxPrintPage.FixColumnCount = 4;
            this.MultiCheckBoxPrintPage.FixRowCount = 1;
            this.MultiCheckBoxPrintPage.GroupBoxVisible = false;
            this.MultiCheckBoxPrintPage.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MultiCheckBoxPrintPage.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "１面", 8, ""));
            this.MultiCheckBoxPrintPage.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "２面", 8, ""));
            this.MultiCheckBoxPrintPage.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "３面", 8, ""));
            this.MultiCheckBoxPrintPage.ItemList.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item("0", "４面", 8, ""));
            this.MultiCheckBoxPrintPage.LabeledLineVisible = true;
            this.MultiCheckBoxPrintPage.Location = new System.Drawing.Point(0, 60);
            this.MultiCheckBoxPrintPage.MaxLabelLength = 22;
            this.MultiCheckBoxPrintPage.Name = "MultiCheckBoxPrintPage";
            this.MultiCheckBoxPrintPage.SelectedIndices = new int[0];
            this.MultiCheckBoxPrintPage.SelectedItems = new TORMETO.Controls.TormetoMultiCheckBox.Item[0];
            this.MultiCheckBoxPrintPage.Size = new System.Drawing.Size(391, 40);
            this.MultiCheckBoxPrintPage.TabIndex = 123;
            this.MultiCheckBoxPrintPage.Text = "多面式での印字設定(&T)";
            this.MultiCheckBoxPrintPage.XMargin = 6;
            this.MultiCheckBoxPrintPage.ItemCheckedChanged += new System.EventHandler<TORMETO.Controls.MultiCheckItemEventArgs>(this.MultiCheckBoxPrintPage_ItemCheckedChanged);
            // 
            // GroupBoxPrintLocation
            // 
            this.GroupBoxPrintLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GroupBoxPrintLocation.Controls.Add(this.LabeledNumericUpDownLocationX);
            this.GroupBoxPrintLocation.Controls.Add(this.LabelUnitLocationY);
            this.GroupBoxPrintLocation.Controls.Add(this.LabeledNumericUpDownLocationY);
            this.GroupBoxPrintLocation.Controls.Add(this.LabelUnitLocationX);
            this.GroupBoxPrintLocation.LabeledLineVisible = true;
            this.GroupBoxPrintLocation.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxPrintLocation.Name = "GroupBoxPrintLocation";
            this.GroupBoxPrintLocation.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBoxPrintLocation.Size = new System.Drawing.Size(300, 49);
            this.GroupBoxPrintLocation.TabIndex = 117;
            this.GroupBoxPrintLocation.TabStop = false;
            this.GroupBoxPrintLocation.Text = "印字位置(&A)";
            // 
            // GroupBoxTextStyle
            // 
            this.GroupBoxTextStyle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GroupBoxTextStyle.AutoTopMargin = false;
            this.GroupBoxTextStyle.Controls.Add(this.tormetoFlowLayoutPanel1);
            this.GroupBoxTextStyle.LabeledLineVisible = true;
            this.GroupBoxTextStyle.Location = new System.Drawing.Point(12, 60);
            this.GroupBoxTextStyle.Name = "GroupBoxTextStyle";
            this.GroupBoxTextStyle.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBoxTextStyle.Size = new System.Drawing.Size(395, 130);
            this.GroupBoxTextStyle.TabIndex = 118;
            this.GroupBoxTextStyle.TabStop = false;
            this.GroupBoxTextStyle.Text = "文字体裁";
            // 
            // GroupBoxEditType
            // 
            this.GroupBoxEditType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GroupBoxEditType.AutoTopMargin = false;
            this.flowLayoutPanel1.SetFlowBreak(this.GroupBoxEditType, true);
            this.GroupBoxEditType.LabeledLineVisible = true;
            this.GroupBoxEditType.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxEditType.Name = "GroupBoxEditType";
            this.GroupBoxEditType.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBoxEditType.Size = new System.Drawing.Size(391, 30);
            this.GroupBoxEditType.TabIndex = 119;
            this.GroupBoxEditType.TabStop = false;
            this.GroupBoxEditType.Text = "編集形式";
            // 
            // GroupBoxPrintCondition
            // 
            this.GroupBoxPrintCondition.AutoTopMargin = false;
            this.flowLayoutPanel1.SetFlowBreak(this.GroupBoxPrintCondition, true);
            this.GroupBoxPrintCondition.LabeledLineVisible = true;
            this.GroupBoxPrintCondition.Location = new System.Drawing.Point(0, 30);
            this.GroupBoxPrintCondition.Name = "GroupBoxPrintCondition";
            this.GroupBoxPrintCondition.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBoxPrintCondition.Size = new System.Drawing.Size(391, 30);
            this.GroupBoxPrintCondition.TabIndex = 120;
            this.GroupBoxPrintCondition.TabStop = false;
            this.GroupBoxPrintCondition.Text = "印字条件";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxEditType);
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxPrintCondition);
            this.flowLayoutPanel1.Controls.Add(this.MultiCheckBoxPrintPage);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 190);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(400, 109);
            this.flowLayoutPanel1.TabIndex = 122;
            // 
            // tormetoFlowLayoutPanel1
            // 
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxFont);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxSize);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxFontStyle);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.ConditionSetterGap);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabelColor);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.ButtonColor);
            this.tormetoFlowLayoutPanel1.Location = new System.Drawing.Point(6, 22);
            this.tormetoFlowLayoutPanel1.Name = "tormetoFlowLayoutPanel1";
            this.tormetoFlowLayoutPanel1.Size = new System.Drawing.Size(296, 100);
            this.tormetoFlowLayoutPanel1.TabIndex = 118;
            // 
            // ConditionDialogText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonAutoLayout = false;
            this.ClientSize = new System.Drawing.Size(416, 368);
            this.Controls.Add(this.GroupBoxPrintLocation);
            this.Controls.Add(this.GroupBoxTextStyle);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ConditionDialogText";
            this.OkText = "OK";
            this.StatusBarVisible = false;
            this.Text = "TextItemDialog";
            this.Controls.SetChildIndex(this.ButtonOK, 0);
            this.Controls.SetChildIndex(this.ButtonCancel, 0);
            this.Controls.SetChildIndex(this.ButtonHelp, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.GroupBoxTextStyle, 0);
            this.Controls.SetChildIndex(this.GroupBoxPrintLocation, 0);
            this.GroupBoxPrintLocation.ResumeLayout(false);
            this.GroupBoxTextStyle.ResumeLayout(false);
            this.tormetoFlowLayoutPanel1.ResumeLayout(false);
            this.tormetoFlowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion フォームのメンバ
    }
}

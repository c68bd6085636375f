/*
 * Dialog for setting print conditions on one text item of a barcode label layout. The controls it
 * shows depend on the item's RevNo, read as a BarCodeItem kind. CreateConditionSetter adds combo
 * boxes or numeric spinners to the print-condition list or the edit-type list. The change handlers
 * write each selection into the cloned m_ModifiedItemText, in some cases inverting a two-choice
 * index, and then call SetFormItemValues. When values are retrieved, RetrieveFormItemValuesCore
 * resets PrintCondition1 on the selected item if its Digit is too small for the chosen edit, and
 * validation checks the item's start point against the label size.
 */
using System;
using System.Windows.Forms;
using TORMETO.UITools;
using TORMETO.Controls;
using TORMETO.Kon.Client.Format;

namespace TORMETO.Kon.Client.Format.C1B00
{
    /// <summary>バーコードの文字項目の条件設定ダイアログです。</summary>
    public class ConditionDialogTextBarCode : ConditionDialogText
    {
        #region 構築・初期化
        /// <summary>コンストラクタです。</summary>
        public ConditionDialogTextBarCode()
            : base()
        {
            // Runs after base(), so the inherited controls that InitializeComponent resizes have
            // already been constructed by the base dialog.
            this.InitializeComponent();
        }

        /// <summary>コンストラクタです。</summary>
        /// <param name="item">編集する明細行</param>
        /// <param name="pairItem">編集する項目と対になる項目</param>
        public ConditionDialogTextBarCode(FormatItemTextBarCode item, FormatItemTextBarCode pairItem)
            : base(item, pairItem, null)
        {
            this.InitializeComponent();
        }

        /// <summary>処理の実体 ディープコピーを実行します。</summary>
        protected override void CloneItem()
        {
            // The change handlers below write only to these copies, so m_SelectedItemText keeps
            // its values while the dialog is being edited. If Clone returns something other than
            // FormatItemTextBarCode, the as cast yields null.
            this.m_ModifiedItemText = this.m_SelectedItemText.Clone() as FormatItemTextBarCode;
            // A pair copy is made only when a pair item was passed in; otherwise
            // m_ModifiedPairItem is left unassigned here.
            if (this.m_SelectedPairItem != null)
            {
                this.m_ModifiedPairItem = this.m_SelectedPairItem.Clone() as FormatItemTextBarCode;
            }
        }

        /// <summary>
        /// Hides and disables the print-page checkbox for barcode text items. It then shrinks
        /// flowLayoutPanel1 by the checkbox height so the hidden control leaves no empty gap.
        /// </summary>
        protected override void InitingBaseCore()
        {
            this.MultiCheckBoxPrintPage.Visible = false;
            this.MultiCheckBoxPrintPage.Enabled = false;
            this.flowLayoutPanel1.Height -= this.MultiCheckBoxPrintPage.Height;
        }

        /// <summary>条件設定の各種コンボボックスを生成・破棄する処理の実体です。</summary>
        protected override void CreateConditionSetter()
        {
            // The base setters are built first, and the cases below then add item-specific setters
            // or adjust ConditionSetterDigit. Kinds with no case get only the base setters.
            base.CreateConditionSetter();

            switch ((BarCodeItem)this.m_SelectedItemText.RevNo)
            {
                // The code-edit combo has four entries. Its index is stored unchanged, because
                // ValueExchangePrintCondition1 is false for SyohinCode: 0 means no edit and 1 to 3
                // are the bracket styles. Choosing a bracket style also changes Digit (see
                // PrintCondition1SelectedIndexChangedCore).
                case BarCodeItem.SyohinCode:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]
                        {
                            "しない","( )編集","[ ]編集","< >編集"
                        };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case BarCodeItem.KikakuKataban:
                    // The two-line combo lists "する" first. Because ValueExchangePrintCondition1 is
                    // true for this kind, the stored value is 1 minus the index, so "する" is saved
                    // as 1 and "しない" as 0.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    // The upper line may hold at most Digit - 1 characters, so at least one is
                    // left for the lower line. For Digit 10 the maximum is 9. For Digit 1,
                    // Math.Max lifts the maximum to 1, so it never falls below the minimum of 1.
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    // The priority choice only matters when a paired item exists, so it starts
                    // disabled without one. The PrintCondition1 handler re-evaluates this flag
                    // later.
                    this.ConditionSetterPrintCondition3.Enabled = (this.m_SelectedPairItem != null);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
                case BarCodeItem.SyohinMei:
                    // Besides the two-line controls, the product-name kinds also clamp the digit
                    // setter to 1..Digit-1, using the Digit value captured when the dialog was
                    // built.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 3;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.ConditionSetterPrintCondition3.Enabled = (this.m_SelectedPairItem != null);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    // The second choice is the text of BaseSetting.ProductName2, so the combo
                    // shows that setting's current name rather than a fixed label.
                    this.ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", this.m_SelectedItemText.BaseSetting.ProductName2 };
                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);
                    break;
                case BarCodeItem.SyohinMei2:
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(PrintCondition2NumericUpDownValidated);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    this.ConditionSetterPrintCondition2.UnitText = "桁";
                    this.ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterPrintCondition2.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition2.NumericLimitLength = 3;
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "文字数による優先(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.ConditionSetterPrintCondition3.Enabled = (this.m_SelectedPairItem != null);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);
                    break;
                // Lower-line items get only the priority combo. Their index is stored unchanged,
                // since these kinds are not in ValueExchangePrintCondition1. The digit label is
                // also renamed so that Digit means the lower-line width.
                case BarCodeItem.SyohinMeiGedan:
                case BarCodeItem.KikakuKatabanGedan:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;
                case BarCodeItem.SyohinMei2Gedan:
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.m_SelectedItemText.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "文字数による優先";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "上段に印字する", "下段に印字する" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterDigit.LabelHeaderText = "下段に印字する桁数(&I)";
                    break;
                // "単位の印字" goes to the print-condition list and is inverted when stored, so "する" is
                // saved as 1. "小数点以下の０" goes to the edit-type list and its index is stored
                // unchanged.
                case BarCodeItem.Irisu:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case BarCodeItem.SyohinKomoku1:
                case BarCodeItem.SyohinKomoku2:
                case BarCodeItem.SyohinKomoku3:
                    // These items only get the decimal-zero combo, stored unchanged: 0 means print
                    // trailing zeros and 1 means follow the data.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case BarCodeItem.HyojunKakakuKomi:
                case BarCodeItem.HyojunKakakuNuki:
                case BarCodeItem.GenkaKomi:
                case BarCodeItem.GenkaNuki:
                case BarCodeItem.Baika1Komi:
                case BarCodeItem.Baika1Nuki:
                case BarCodeItem.Baika2Komi:
                case BarCodeItem.Baika2Nuki:
                case BarCodeItem.Baika3Komi:
                case BarCodeItem.Baika3Nuki:
                case BarCodeItem.Baika4Komi:
                case BarCodeItem.Baika4Nuki:
                case BarCodeItem.Baika5Komi:
                case BarCodeItem.Baika5Nuki:
                case BarCodeItem.ShireGenkaKomi:
                case BarCodeItem.ShireGenkaNuki:
                    // Price kinds get a tax-comment combo, which is inverted when stored and then
                    // checked against Digit in RetrieveFormItemValuesCore. They also get the
                    // decimal-zero and yen combos, both in the edit-type list.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "税コメントの印字";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    this.ConditionSetterPrintYen = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintYen.LabelHeaderText = "￥の印字(&P)";
                    this.ConditionSetterPrintYen.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintYen.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintYen_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintYen);
                    break;
                case BarCodeItem.Zeiritsu:
                case BarCodeItem.ShireZeiritsu:
                    // Tax-rate kinds first add the unit setter, then the decimal-zero combo, and
                    // then the reduced-rate mark setter.
                    this.InitializeZeiritsuTaniSetter();
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０(&N)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    // 税率・単位共通（軽減税率）
                    this.InitializeZeiritsuKeigenMarkSetter("P");
                    break;
            }
        }

        #endregion

        #region フォーム入力値の制約
        /// <summary>各コントロールで共通となる、入力値に対するエラーチェックを行ないます。</summary>
        protected override bool ValidateFormItemValuesCommon()
        {
            // 項目がラベルの枠を飛び出さないか検査する
            PageSettingsBarCode pageSettings = this.m_PageSettings as PageSettingsBarCode;
            // LabelWidth and LabelHeight are divided by 10 to give millimetres before conversion,
            // so they are held in tenths of a millimetre. For example, 500 becomes 50 mm, which is
            // then converted to twips and then to pixels.
            double iW = UnitConverter.Instance.MilliToTwips(pageSettings.LabelWidth / 10d);
            double iH = UnitConverter.Instance.MilliToTwips(pageSettings.LabelHeight / 10d);
            // The cast to int truncates any fractional pixel of the label width and height.
            int selWidth = (int)UnitConverter.Instance.TwipsToPixelsX(iW);
            int selHeight = (int)UnitConverter.Instance.TwipsToPixelsY(iH);

            // The start point is also held in tenths of a millimetre and is converted by the
            // static helpers. The result is whatever ValidateItemLocation returns for this
            // position against the label size.
            int startX = UnitConverter.LocationMilliXPerTenToX(this.m_ModifiedItemText.StartPointX);
            int startY = UnitConverter.LocationMilliYPerTenToY(this.m_ModifiedItemText.StartPointY);

            return this.ValidateItemLocation(selWidth, selHeight, startX, startY);
        }
        #endregion

        #region 入力コントロールの値変更時
        /// <summary>印字条件１変更</summary>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by every PrintCondition1 combo. The individual step runs first, while
            // m_ModifiedItemText.PrintCondition1 still holds the old value. The SyohinCode Digit
            // adjustment compares against that old value, so moving the assignment above it would
            // break the adjustment.
            TormetoComboBox comboBoxSender = sender as TormetoComboBox;
            this.PrintCondition1SelectedIndexChangedCore(comboBoxSender);
            if (this.ValueExchangePrintCondition1())
            {
                // Inverts a two-entry index: "する" at index 0 is stored as 1, and "しない" at index 1
                // is stored as 0.
                this.m_ModifiedItemText.PrintCondition1 = 1 - comboBoxSender.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition1 = comboBoxSender.SelectedIndex;
            }
            // Called after the stored value changes, as in the other combo handlers here, so the
            // form picks up the new condition and any changed Digit.
            this.SetFormItemValues();

        }

        /// <summary>印字条件１変更時の特別値入替要否</summary>
        protected override bool ValueExchangePrintCondition1()
        {
            // Kinds listed here store PrintCondition1 as 1 minus the selected index. All other
            // kinds, such as SyohinCode, the lower-line kinds and tax rates, store the index as
            // is.
            switch ((BarCodeItem)this.m_SelectedItemText.RevNo)
            {
                case BarCodeItem.SyohinMei:
                case BarCodeItem.KikakuKataban:
                case BarCodeItem.SyohinKomoku1:
                case BarCodeItem.HyojunKakakuKomi:
                case BarCodeItem.HyojunKakakuNuki:
                case BarCodeItem.GenkaKomi:
                case BarCodeItem.GenkaNuki:
                case BarCodeItem.Baika1Komi:
                case BarCodeItem.Baika1Nuki:
                case BarCodeItem.Baika2Komi:
                case BarCodeItem.Baika2Nuki:
                case BarCodeItem.Baika3Komi:
                case BarCodeItem.Baika3Nuki:
                case BarCodeItem.Baika4Komi:
                case BarCodeItem.Baika4Nuki:
                case BarCodeItem.Baika5Komi:
                case BarCodeItem.Baika5Nuki:
                case BarCodeItem.ShireGenkaKomi:
                case BarCodeItem.ShireGenkaNuki:
                case BarCodeItem.Irisu:
                case BarCodeItem.SyohinMei2:
                    return true;
            }
            return false;
        }

        /// <summary>印字条件１変更時のコンボボックス個別処理</summary>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            switch ((BarCodeItem)this.m_SelectedItemText.RevNo)
            {
                case BarCodeItem.SyohinCode:// 特別値代入："しない","( )編集","[ ]編集","< >編集"
                    // Digit grows by 2 only when moving from no edit to a bracket style, and
                    // shrinks by 2 only on the way back. Switching between bracket styles leaves
                    // it unchanged. For example, Digit 8 becomes 10 with "( )" and returns to 8
                    // with "しない". Digit 2 returns to Math.Max(0, 1) = 1.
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
                            this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.Digit + 2;
                        }
                    }
                    break;
                case BarCodeItem.SyohinMei:
                case BarCodeItem.KikakuKataban:
                case BarCodeItem.SyohinMei2:
                    // Index 0 is "する" here, so the upper-line digit control is enabled only for
                    // two-line printing. The priority control additionally needs a pair item,
                    // matching the check made in CreateConditionSetter.
                    this.ConditionSetterPrintCondition2.Enabled = (comboBox.SelectedIndex == 0);
                    this.ConditionSetterPrintCondition3.Enabled = (this.m_SelectedPairItem != null && comboBox.SelectedIndex == 0);
                    break;

            }
        }

        /// <summary>印字条件２変更時のコンボボックス個別処理</summary>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the index unchanged, so 0 means print zeros and 1 means follow the data.
            this.m_ModifiedItemText.PrintCondition2 = (sender as TormetoComboBox).SelectedIndex;
            this.SetFormItemValues();
        }
        private void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            // Stored on Validated, when the spinner loses focus, rather than on each value change,
            // and no SetFormItemValues call follows. The decimal value is truncated by the int
            // cast.
            this.m_ModifiedItemText.PrintCondition2 = (int)(sender as TormetoNumericUpDown).Value;
        }
        /// <summary>印字条件３変更時のコンボボックス個別処理</summary>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            TormetoComboBox comboBoxSender = sender as TormetoComboBox;

            // 入力した値でModifiedItemを更新
            this.m_ModifiedItemText.PrintCondition3 = comboBoxSender.SelectedIndex;
            // Refreshes the form after the priority index is stored, in the same way as the other
            // combo handlers.
            this.SetFormItemValues();
        }

        #endregion

        #region フォーム設定の取得
        /// <summary>フォーム項目の値取得 個別操作部分</summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // The base retrieval runs first. The cases below then correct m_SelectedItemText
            // itself, not the modified copy, by resetting PrintCondition1 to 0 when Digit cannot
            // hold the chosen edit.
            base.RetrieveFormItemValuesCore();

            switch ((BarCodeItem)this.m_SelectedItemText.RevNo)
            {
                case BarCodeItem.SyohinCode:// 文字数１ならば編集種別を無効にする
                    // A bracket edit needs at least 2 characters. For Digit 1 or less the
                    // code-edit type is cleared.
                    if (this.m_SelectedItemText.PrintCondition1 != 0 && this.m_SelectedItemText.Digit < 2)
                    {
                        this.m_SelectedItemText.PrintCondition1 = 0;
                    }
                    break;
                case BarCodeItem.SyohinKomoku1:
                    // Here the threshold is Digit 2 or less, one more than for SyohinCode.
                    if (this.m_SelectedItemText.PrintCondition1 != 0 && this.m_SelectedItemText.Digit <= 2)
                    {
                        this.m_SelectedItemText.PrintCondition1 = 0;
                    }
                    break;
                case BarCodeItem.HyojunKakakuKomi:
                case BarCodeItem.HyojunKakakuNuki:
                case BarCodeItem.GenkaKomi:
                case BarCodeItem.GenkaNuki:
                case BarCodeItem.Baika1Komi:
                case BarCodeItem.Baika1Nuki:
                case BarCodeItem.Baika2Komi:
                case BarCodeItem.Baika2Nuki:
                case BarCodeItem.Baika3Komi:
                case BarCodeItem.Baika3Nuki:
                case BarCodeItem.Baika4Komi:
                case BarCodeItem.Baika4Nuki:
                case BarCodeItem.Baika5Komi:
                case BarCodeItem.Baika5Nuki:
                case BarCodeItem.ShireGenkaKomi:
                case BarCodeItem.ShireGenkaNuki:
                    if (this.m_SelectedItemText.PrintCondition1 != 0)
                    {
                        // The minimum width is 5 for the tax comment, plus 1 if PrintDecimal is
                        // set, plus the number of decimal places. For example, PrintDecimal with
                        // DecimalPoint.Two needs 5 + 1 + 2 = 8, so Digit 7 clears the comment. Any
                        // other DecimalPlace value adds nothing.
                        int minimumDigit = 5;// ￥コメントの印字
                        if (this.m_SelectedItemText.PrintDecimal)
                        {
                            minimumDigit++;// .
                        }
                        switch (this.m_SelectedItemText.DecimalPlace)
                        {
                            case DecimalPoint.One:
                                minimumDigit += 1;
                                break;
                            case DecimalPoint.Two:
                                minimumDigit += 2;
                                break;
                            case DecimalPoint.Three:
                                minimumDigit += 3;
                                break;
                            case DecimalPoint.Four:
                                minimumDigit += 4;
                                break;
                        }

                        if (this.m_SelectedItemText.Digit < minimumDigit)
                        {
                            this.m_SelectedItemText.PrintCondition1 = 0;// 文字数を満たさないので編集無しに変更
                        }
                    }
                    break;
                case BarCodeItem.Irisu:
                    // The two checks run in order: value 1 is cleared at Digit 2 or less, and
                    // value 2 only at Digit 1 or less. Once the first check sets the value to 0,
                    // the second no longer matches.
                    if (this.m_SelectedItemText.Digit <= 2 && this.m_SelectedItemText.PrintCondition1 == 1)
                    {// 文字数が２以下なので「単位の印字」は、以下の「単位の表示」と重ならないように出力しない
                        this.m_SelectedItemText.PrintCondition1 = 0;
                    }
                    if (this.m_SelectedItemText.Digit <= 1 && this.m_SelectedItemText.PrintCondition1 == 2)
                    {
                        this.m_SelectedItemText.PrintCondition1 = 0;
                    }
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Stays null unless designer components are added. Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released, and only on an explicit dispose. The base
            // Dispose always runs afterwards.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It resizes inherited controls and sets a 416x368 client area with
        /// font-based autoscaling from a 6x12 base. SuspendLayout and ResumeLayout(false) batch
        /// these changes into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.LabeledNumericUpDownLocationX.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownLocationY.Size = new System.Drawing.Size(96, 20);
            this.ButtonOK.Size = new System.Drawing.Size(84, 22);
            this.ButtonCancel.Size = new System.Drawing.Size(84, 22);
            this.ButtonHelp.Size = new System.Drawing.Size(84, 22);
            // 
            // ConditionDialogTextBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 368);
            this.Name = "ConditionDialogTextBarCode";
            this.Text = "C1B00ConditionDialogTextBarCode";
            this.ResumeLayout(false);

        }
    }
}

/*
 * Lays out a single condition row: a header label followed by one value input, chosen by
 * ControlKind. The input is a read-only label, a combo box, a numeric up-down with a unit label,
 * or a title text box. Setting ControlKind shows and enables the matching child and hides and
 * disables the others, then resizes the flow panel to the summed width of the visible children.
 * Value reads and writes that input as one int, scaling numeric values by their decimal places.
 * Events from the inner combo box and numeric control are passed on through this control's own
 * public events. Properties that feed the numeric control, such as decimal places, minimum and
 * maximum, must be set before Value, because Value scales and clamps with whatever settings are
 * current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 条件設定のユーザーコントロール
    /// </summary>
    public partial class ConditionSetter : UserControl
    {
        /// <summary>
        /// Read only when LabelHeaderText is set, so it must be assigned before the header text.
        /// Changing it later does not rewrite a header that is already shown.
        /// </summary>
        private string m_MnemonicText = string.Empty;

        /// <summary>
        /// 条件ヘッダーラベルのニーモニック
        /// </summary>
        /// <remarks>設定すると、ヘッダラベルの末尾に表示されます。</remarks>
        public string MnemonicText
        {
            get
            {
                return m_MnemonicText;
            }
            set
            {
                m_MnemonicText = value;
            }
        }

        /// <summary>
        /// Starts at the enum's default until a constructor assigns a kind.
        /// </summary>
        private UseControlKind m_ControlKind;
        /// <summary>
        /// 操作対象コントロールの種類
        /// </summary>
        /// <remarks>Noneを設定するとコントロール領域すべてが消える。</remarks>
        public UseControlKind ControlKind
        {
            get
            {
                return m_ControlKind;
            }
            set
            {
                m_ControlKind = value;

                // Only the Label kind draws a border around the header and takes the whole control
                // out of tab order, since a static label has nothing to edit.
                if (value == UseControlKind.Label)
                {
                    this.LabelHeader.TextBoxBorder = true;
                    this.TabStop = false;
                    this.SetStyle(ControlStyles.Selectable, false);
                }
                else
                {
                    this.LabelHeader.TextBoxBorder = false;
                    this.TabStop = true;
                    this.SetStyle(ControlStyles.Selectable, true);
                }

                if (value == UseControlKind.None)
                {
                    // Noneの場合はTabストップを確実に切る
                    this.SetStyle(ControlStyles.Selectable, false);
                }

                // Visibility must be updated before UpdateLayout, because the width sum only
                // counts children that are visible.
                this.SetControlState();
                UpdateLayout();
            }
        }

        /// <summary>
        /// コントロールの表示状態を操作対象の種類に応じて変更する
        /// </summary>
        private void SetControlState()
        {
            // Layout is suspended so the flow panel reflows once for all ten Visible and Enabled
            // changes, not after each one.
            this.SuspendLayout();

            // Each case makes one input visible and enabled, plus the unit label for
            // NumericUpDown. None hides every input, so only the header remains. A kind with no
            // case leaves the children as they were.
            switch (this.m_ControlKind)
            {
                case UseControlKind.None:
                    this.LabelValue.Visible = false;
                    this.LabelValue.Enabled = false;

                    this.ComboBoxValue.Visible = false;
                    this.ComboBoxValue.Enabled = false;

                    this.NumericUpDownValue.Visible = false;
                    this.NumericUpDownValue.Enabled = false;

                    this.LabelUnit.Visible = false;
                    this.LabelUnit.Enabled = false;

                    this.TextBoxTitle.Visible = false;
                    this.TextBoxTitle.Enabled = false;
                    break;
                case UseControlKind.Label:
                    this.LabelValue.Visible = true;
                    this.LabelValue.Enabled = true;

                    this.ComboBoxValue.Visible = false;
                    this.ComboBoxValue.Enabled = false;

                    this.NumericUpDownValue.Visible = false;
                    this.NumericUpDownValue.Enabled = false;

                    this.LabelUnit.Visible = false;
                    this.LabelUnit.Enabled = false;

                    this.TextBoxTitle.Visible = false;
                    this.TextBoxTitle.Enabled = false;
                    break;
                case UseControlKind.ComboBox:
                    this.LabelValue.Visible = false;
                    this.LabelValue.Enabled = false;

                    this.ComboBoxValue.Visible = true;
                    this.ComboBoxValue.Enabled = true;

                    this.NumericUpDownValue.Visible = false;
                    this.NumericUpDownValue.Enabled = false;

                    this.LabelUnit.Visible = false;
                    this.LabelUnit.Enabled = false;

                    this.TextBoxTitle.Visible = false;
                    this.TextBoxTitle.Enabled = false;
                    break;
                case UseControlKind.NumericUpDown:
                    this.LabelValue.Visible = false;
                    this.LabelValue.Enabled = false;

                    this.ComboBoxValue.Visible = false;
                    this.ComboBoxValue.Enabled = false;

                    this.NumericUpDownValue.Visible = true;
                    this.NumericUpDownValue.Enabled = true;

                    this.LabelUnit.Visible = true;
                    this.LabelUnit.Enabled = true;

                    this.TextBoxTitle.Visible = false;
                    this.TextBoxTitle.Enabled = false;
                    break;
                case UseControlKind.TextBox:
                    this.LabelValue.Visible = false;
                    this.LabelValue.Enabled = false;

                    this.ComboBoxValue.Visible = false;
                    this.ComboBoxValue.Enabled = false;

                    this.NumericUpDownValue.Visible = false;
                    this.NumericUpDownValue.Enabled = false;

                    this.LabelUnit.Visible = false;
                    this.LabelUnit.Enabled = false;

                    this.TextBoxTitle.Visible = true;
                    this.TextBoxTitle.Enabled = true;
                    break;
            }

            this.ResumeLayout();
            this.Invalidate();
        }

        /// <summary>
        /// 条件ヘッダーのテキスト
        /// </summary>
        /// <remarks><see cref="TORMETO.Kon.Client.Format.ConditionSetter.MnemonicText">MnemonicText</see>が設定されていれば、ニーモニックが付加される。</remarks>
        public string LabelHeaderText
        {
            get
            {
                return this.LabelHeader.Text;
            }
            set
            {
                if (!string.IsNullOrEmpty(this.MnemonicText)) 
                {
                    // "&" in Windows Forms text marks the next character as the access key. For
                    // example, value "Title" with MnemonicText "A" is stored as "Title(&A)", and
                    // the getter returns that whole decorated string.
                    this.LabelHeader.Text = string.Format("{0}(&{1})", value, this.MnemonicText);
                }
                else 
                {
                    this.LabelHeader.Text = value;
                }
            }
        }

        /// <summary>
        /// 単位ラベルのテキスト
        /// </summary>
        public string UnitText
        {
            get
            {
                return this.LabelUnit.Text;
            }
            // Also read by GetDigitText, and an empty unit stops the Label case of Value from
            // writing any text.
            set
            {
                this.LabelUnit.Text = value;
            }
        }

        /// <summary>
        /// Holds the last value assigned. The getter returns it only for kinds other than ComboBox
        /// and NumericUpDown, which read their live controls instead.
        /// </summary>
        private int m_Value;

        /// <summary>
        /// 操作対象コントロールの値
        /// </summary>
        public int Value
        {
            get
            {
                switch (this.ControlKind)
                {
                    case UseControlKind.ComboBox:
                        return this.ComboBoxValue.SelectedIndex;
                    case UseControlKind.NumericUpDown:
                        // Turns the decimal into an int with the decimal point removed. For
                        // example, with DecimalPlaces 2 and Value 1.25, the result is 1.25 × 100 =
                        // 125. The cast drops any remaining fraction toward zero.
                        return (int)(this.NumericUpDownValue.Value * (decimal)Math.Pow(10, this.NumericUpDownValue.DecimalPlaces));
                }
                return this.m_Value;
            }
            set
            {
                m_Value = value;

                switch (ControlKind)
                {
                    case UseControlKind.Label:
                        // The label is only rewritten when a unit is set. Otherwise LabelValue
                        // keeps its previous text even though m_Value has changed.
                        if (!String.IsNullOrEmpty(LabelUnit.Text))
                        {
                            LabelValue.Text = GetDigitText(this.m_Value);
                        }
                        break;
                    case UseControlKind.ComboBox:
                        // An index past the end falls back to the first item, or to -1 (no
                        // selection) when the list is empty. Any index below the count, including
                        // -1, is passed straight through.
                        if (ComboBoxValue.Items.Count <= value)
                        {
                            this.ComboBoxValue.SelectedIndex = ComboBoxValue.Items.Count > 0 ? 0 : -1;
                        }
                        else
                        {
                            this.ComboBoxValue.SelectedIndex = value;
                        }
                        break;
                    case UseControlKind.NumericUpDown:
                        // This is the reverse of the getter's scaling, followed by a clamp. For
                        // example, with DecimalPlaces 1, Minimum 0 and Maximum 50, value 123
                        // becomes 12.3, while value 900 becomes 90.0 and is clamped to 50.
                        NumericUpDownValue.Value = Math.Max(Math.Min((decimal)value / (decimal)Math.Pow(10, this.NumericUpDownValue.DecimalPlaces), this.NumericUpDownValue.Maximum), this.NumericUpDownValue.Minimum);

                        break;
                }
            }
        }
        /// <summary>
        /// Builds the display text for the Label kind from a number and UnitText.
        /// </summary>
        private string GetDigitText(int digit)
        {
            string Result = string.Empty;
            // Digits 1 through 9 are shown as full-width characters. Zero, negative numbers and
            // numbers of more than one digit fall to default and use ordinary ToString.
            switch (digit)
            {
                case 1:
                    Result = "１";
                    break;
                case 2:
                    Result = "２";
                    break;
                case 3:
                    Result = "３";
                    break;
                case 4:
                    Result = "４";
                    break;
                case 5:
                    Result = "５";
                    break;
                case 6:
                    Result = "６";
                    break;
                case 7:
                    Result = "７";
                    break;
                case 8:
                    Result = "８";
                    break;
                case 9:
                    Result = "９";
                    break;
                default:
                    Result = digit.ToString();
                    break;
            }
            // Puts five spaces on each side of the number. For example, 3 with unit "個" gives "
            // ３     個".
            return String.Format("     {0}     {1}", Result, UnitText);
        }

        /// <summary>
        /// コンボボックスの値が選択された場合に発生
        /// </summary>
        public event EventHandler ComboBoxSelectedIndexChanged;
        /// <summary>
        /// 数値アップダウンのフォーカスが外れそうなときに発生
        /// </summary>
        public event CancelEventHandler NumericUpDownValidating;
        /// <summary>
        /// 数値アップダウンのフォーカスが外れたときに発生
        /// </summary>
        public event EventHandler NumericUpDownValidated;

        /// <summary>
        /// ヘッダラベルのマウス押下時に操作対象にフォーカスを設定する
        /// </summary>
        /// <remarks>フォーカスはコントロールが Visible=true かつ Enabled=true な場合のみ設定可能。</remarks>
        private void LabelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click on the header moves focus to the active input. Label and None have no
            // case because there is nothing to focus.
            if (e.Button == MouseButtons.Left)
            {
                switch (this.ControlKind)
                {
                    case UseControlKind.ComboBox:
                        this.ComboBoxValue.Select();
                        break;
                    case UseControlKind.NumericUpDown:
                        this.NumericUpDownValue.Select();
                        break;
                    case UseControlKind.TextBox:
                        this.TextBoxTitle.Select();
                        break;
                }
            }
        }

        #region ﾌﾟﾛﾊﾟﾃｨ

        /// <summary>
        /// 条件ラベルのテキスト
        /// </summary>
        /// <remarks>ControlKindをLabelにした場合にしか使用しない。</remarks>
        public string LabelText
        {
            get
            {
                return this.LabelValue.Text;
            }
            set
            {
                this.LabelValue.Text = value;
            }
        }

        /// <summary>
        /// 条件ｺﾝﾎﾞﾎﾞｯｸｽのアイテムリスト
        /// </summary>
        /// <remarks>ControlKindを ComboBox にした場合にしか使用しない。</remarks>
        public string[] ComboItems
        {
            set
            {
                // Adds to the existing items and never clears them, so assigning the list twice
                // leaves both sets in the combo box.
                this.ComboBoxValue.Items.AddRange(value);
            }
        }

        /// <summary>
        /// 条件数値ｺﾝﾄﾛｰﾙの小数点以下桁数
        /// </summary>
        /// <remarks>ControlKindを NumericUpDown にした場合にしか使用しない。</remarks>
        public int NumericDecimalDigit
        {
            set
            {
                // This changes how Value scales in both directions, so set it before assigning
                // Value.
                this.NumericUpDownValue.DecimalPlaces = value;
            }
        }

        /// <summary>
        /// 条件数値ｺﾝﾄﾛｰﾙの最大値
        /// </summary>
        /// <remarks>ControlKindを NumericUpDown にした場合にしか使用しない。</remarks>
        public decimal NumericMaxValue
        {
            set
            {
                this.NumericUpDownValue.Maximum = value;
            }
        }

        /// <summary>
        /// 条件数値ｺﾝﾄﾛｰﾙの最小値
        /// </summary>
        /// <remarks>ControlKindを NumericUpDown にした場合にしか使用しない。</remarks>
        public decimal NumericMinValue
        {
            set
            {
                this.NumericUpDownValue.Minimum = value;
            }
        }

        /// <summary>
        /// 条件数値ｺﾝﾄﾛｰﾙの入力桁数制約
        /// </summary>
        /// <remarks>ControlKindを NumericUpDown にした場合にしか使用しない。</remarks>
        public int NumericLimitLength
        {
            set
            {
                this.NumericUpDownValue.LimitLength = value;
            }
        }

        /// <summary>
        /// 条件数値ｺﾝﾄﾛｰﾙのインクリメント単位
        /// </summary>
        /// <remarks>ControlKindを NumericUpDown にした場合にしか使用しない。</remarks>
        public decimal NumericIncrement
        {
            set
            {
                this.NumericUpDownValue.Increment = value;
            }
        }

        /// <summary>
        /// Gives the raw displayed text, which can hold typed input before the control commits it
        /// to its numeric Value.
        /// </summary>
        public string NumericText
        {
            get
            {
                return this.NumericUpDownValue.Text;
            }

            set
            {
                this.NumericUpDownValue.Text = value;
            }
        }

        /// <summary>
        /// 条件題名テキストボックスのテキスト
        /// </summary>
        /// <remarks>ControlKindを TextBox にした場合にしか使用しない。</remarks>
        public string TextBoxTitleText
        {
            get
            {
                // Trailing whitespace is removed on read only. The setter stores the text exactly
                // as given.
                return this.TextBoxTitle.Text.TrimEnd();
            }
            set
            {
                this.TextBoxTitle.Text = value;
            }
        }

        /// <summary>
        /// 条件題名テキストボックスの入力桁数制約
        /// </summary>
        /// <remarks>ControlKindを TextBox にした場合にしか使用しない。</remarks>
        public int TextBoxLimitLength
        {
            get
            {
                return this.TextBoxTitle.LimitLength;
            }
            set
            {
                // After the new limit is stored, any current text longer than the limit, as
                // measured by StringTool.GetStringLength, is cut down to fit by
                // StringTool.GetStartSubString.
                this.TextBoxTitle.LimitLength = value;

                // 現在の制限長を越えてる場合は切り詰める。
                if (StringTool.GetStringLength(this.TextBoxTitle.Text) > value)
                {
                    this.TextBoxTitle.Text = StringTool.GetStartSubString(this.TextBoxTitle.Text, value);
                }
            }
        }

        /// <summary>
        /// 条件ｺﾝﾎﾞボックスの有効・無効
        /// </summary>
        public bool ComboBoxEnabled
        {
            set
            {
                // This bypasses SetControlState, so the next ControlKind assignment overwrites it.
                // The same is true of TextBoxEnabled.
                this.ComboBoxValue.Enabled = value;
            }
        }

        /// <summary>
        /// 条件題名テキストボックスの有効・無効
        /// </summary>
        public bool TextBoxEnabled
        {
            set
            {
                this.TextBoxTitle.Enabled = value;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 条件題名テキストボックスにフォーカスを設定する。
        /// </summary>
        public void FocusTitle()
        {
            // Focus only succeeds when the text box is visible and enabled, which means the
            // TextBox kind.
            this.TextBoxTitle.Focus();
        }

        #endregion

        #region Constractor

        public ConditionSetter()
        {
            // Creates the child controls, which the ControlKind setter below needs.
            InitializeComponent();

            // UseControlKind.None のデフォルトから変える
            this.ControlKind = UseControlKind.NumericUpDown;
            // The handlers are attached after ControlKind is set, so nothing set up during
            // construction reaches subscribers.
            this.ComboBoxValue.SelectedIndexChanged += new EventHandler(this.ComboBoxValue_SelectedIndexChanged);

            //バリデートイベントを通さないとV4にバインディングされる値が変更されないのでアクションを拾っておく
            this.NumericUpDownValue.Validated += new EventHandler(this.NumericUpDownValue_Validated);
            this.NumericUpDownValue.Validating += new CancelEventHandler(this.NumericUpDownValue_Validating);
        }

        /// <summary>
        /// 表示したいコントロールのタイプを指定して作成します。
        /// </summary>
        /// <param name="controlKind"></param>
        public ConditionSetter(UseControlKind controlKind)
        {
            InitializeComponent();
            // The ControlKind setter already sets visibility and runs UpdateLayout for the chosen
            // kind.
            this.ControlKind = controlKind;
            this.ComboBoxValue.SelectedIndexChanged += new EventHandler(this.ComboBoxValue_SelectedIndexChanged);

            //バリデートイベントを通さないとV4にバインディングされる値が変更されないのでアクションを拾っておく
            this.NumericUpDownValue.Validated += new EventHandler(this.NumericUpDownValue_Validated);
            this.NumericUpDownValue.Validating += new CancelEventHandler(this.NumericUpDownValue_Validating);

            // 背景を透過させるためにスタイルを変更
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Measures the row again after the style change, at the end of construction.
            this.UpdateLayout();
        }

        #endregion

        #region レイアウト

        private void UpdateLayout()
        {
            // Sums the widths of the visible children only, with no margins added. For example,
            // with the NumericUpDown kind, header 139 + numeric 60 + unit 48 = 247.
            int FlowWidth = 0;
            foreach (Control Ctrl in this.FlowLayoutPanel.Controls)
            {
                if (Ctrl.Visible)
                {
                    FlowWidth += Ctrl.Width;
                }
            }

            // With AutoSize set to GrowAndShrink, the user control itself grows or shrinks to
            // follow this panel's size.
            this.FlowLayoutPanel.Width = FlowWidth;
            // The row is always exactly one header tall, whatever the heights of the inputs.
            this.FlowLayoutPanel.Height = this.LabelHeader.Height;
        }

        // フォントによるサイズ変更時にコントロールレイアウト調整
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A new font can change the children's widths, so the row width is summed again.
            this.UpdateLayout();
        }

        // 表示されたときにコントロールレイアウト調整
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Mono builds a dialog (OnLoad) before it is shown, when no child counts as visible
            // and the widths sum to nothing; the row is measured again once it is shown.
            if (this.Visible)
            {
                this.UpdateLayout();
            }
        }
        #endregion

        #region バリデート

        /// <summary>
        /// [数値ｺﾝﾄﾛｰﾙ]数値の確定前に検証イベントを発生させる。
        /// </summary>
        private void NumericUpDownValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes on the inner control as sender and the same CancelEventArgs, so a subscriber
            // that sets Cancel stops the inner control's validation and focus stays there.
            if (NumericUpDownValidating != null)
            {
                NumericUpDownValidating.Invoke(sender, e);
            }
        }

        /// <summary>
        /// [数値ｺﾝﾄﾛｰﾙ]バリデートされた後に検証済みイベントを発生させる。
        /// </summary>
        private void NumericUpDownValue_Validated(object sender, System.EventArgs e)
        {
            // Fires after the inner numeric control has validated, with that control as sender.
            if (NumericUpDownValidated != null)
            {
                NumericUpDownValidated.Invoke(sender, e);
            }
        }

        /// <summary>
        /// [ｺﾝﾎﾞボックス]値の選択時に選択変更イベントを発生させる。
        /// </summary>
        private void ComboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when the Value setter changes SelectedIndex from code, not only when a
            // user picks an item. The sender is the inner combo box.
            if (ComboBoxSelectedIndexChanged != null)
            {
                ComboBoxSelectedIndexChanged.Invoke(sender, e);
            }
        }
        #endregion
    }
}

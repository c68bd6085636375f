using System;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 合計行などの題名（TitleRecordEntity）の設定を１行で編集するユーザーコントロールです。
    /// </summary>
    /// <remarks>
    /// 印字の有無・題名・印字位置Ｘを編集します。合計では税額あり・なしの題名（TitleText2/TitleText3）を、
    /// 消費税では消費税の表示方法を合わせて編集します。印字位置はミリでは 0.1mm 単位で持ち mm で表示し、
    /// インチでは桁位置（1 が左端、1 桁 1/10 インチ）です。
    /// </remarks>
    public class TitleConditionSetter : UserControl
    {
        #region 変数

        private TormetoCheckBox CheckBoxPrint;
        private TormetoTextBox TextBoxTitle;
        private TormetoLabel LabelTitle2;
        private TormetoTextBox TextBoxTitle2;
        private TormetoLabel LabelTitle3;
        private TormetoTextBox TextBoxTitle3;
        private TormetoComboBox ComboBoxHyojiHoho;
        private TormetoLabeledNumericUpDown LabeledNumericUpDownLocationX;
        private TormetoFlowLayoutPanel FlowLayoutPanel;

        private TitleKind m_TitleKind;
        private Unit m_DesignUnit = Unit.Milli;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化します。
        /// </summary>
        public TitleConditionSetter()
        {
            // InitializeComponent must run first, because the TitleKind and DesignUnit setters
            // write to the child controls. Running both setters here applies the heading, the
            // visibility and the unit label, which the field defaults alone do not set.
            InitializeComponent();
            this.TitleKind = TitleKind.SubTotal;
            this.DesignUnit = Unit.Milli;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 題名の種類を取得・設定します。見出しと、編集する項目が変わります。
        /// </summary>
        public TitleKind TitleKind
        {
            get { return m_TitleKind; }
            set
            {
                m_TitleKind = value;
                // The check box text also serves as the heading of the row for this kind.
                this.CheckBoxPrint.Text = GetKindName(value);
                // TitleText2 and TitleText3 are shown only for Total, and the display-method combo
                // only for Tax. Hidden controls still hold their values, and the properties still
                // return them.
                bool total = (value == TitleKind.Total);
                this.LabelTitle2.Visible = total;
                this.TextBoxTitle2.Visible = total;
                this.LabelTitle3.Visible = total;
                this.TextBoxTitle3.Visible = total;
                this.ComboBoxHyojiHoho.Visible = (value == TitleKind.Tax);
            }
        }

        /// <summary>
        /// 設計単位を取得・設定します。印字位置Ｘの表示が変わります。
        /// </summary>
        public Unit DesignUnit
        {
            get { return m_DesignUnit; }
            set
            {
                // The location is read before m_DesignUnit changes, because the getter reads the
                // control value by the current unit. The integer is carried over as it is, not
                // converted: 125 (12.5 mm) becomes column 125.
                int location = this.PrintLocationX;
                m_DesignUnit = value;
                bool milli = (value == Unit.Milli);
                this.LabeledNumericUpDownLocationX.LabelText = milli ? "位置(mm)" : "位置(桁)";
                // DecimalPlaces and Maximum are set before the value is written back, so the clamp
                // uses the new unit's range: 9999 (999.9 mm) becomes column 999.
                this.LabeledNumericUpDownLocationX.DecimalPlaces = milli ? 1 : 0;
                this.LabeledNumericUpDownLocationX.Maximum = milli ? 999.9m : 999m;
                this.PrintLocationX = location;
            }
        }

        /// <summary>印字するかどうか</summary>
        public bool Print
        {
            get { return this.CheckBoxPrint.Checked; }
            set { this.CheckBoxPrint.Checked = value; }
        }

        /// <summary>印字位置Ｘ（ミリは 0.1mm 単位、インチは桁位置）</summary>
        public int PrintLocationX
        {
            get
            {
                decimal value = this.LabeledNumericUpDownLocationX.Value;
                // The cast truncates. With one decimal place shown, 12.3 mm gives 123.
                return (int)((m_DesignUnit == Unit.Milli) ? value * 10m : value);
            }
            set
            {
                // The value is clamped to the control's range: -5 gives 0, and in millimetres
                // 12345 gives 999.9.
                decimal shown = (m_DesignUnit == Unit.Milli) ? value / 10m : value;
                this.LabeledNumericUpDownLocationX.Value = Math.Max(this.LabeledNumericUpDownLocationX.Minimum,
                    Math.Min(this.LabeledNumericUpDownLocationX.Maximum, shown));
            }
        }

        /// <summary>題名</summary>
        public string TitleText
        {
            get { return this.TextBoxTitle.Text; }
            set { this.TextBoxTitle.Text = value ?? string.Empty; }
        }

        /// <summary>題名２（合計で税額があるとき）</summary>
        public string TitleText2
        {
            get { return this.TextBoxTitle2.Text; }
            set { this.TextBoxTitle2.Text = value ?? string.Empty; }
        }

        /// <summary>題名３（合計で税額がないとき）</summary>
        public string TitleText3
        {
            get { return this.TextBoxTitle3.Text; }
            set { this.TextBoxTitle3.Text = value ?? string.Empty; }
        }

        /// <summary>消費税の表示方法</summary>
        public SyohizeiHyojiHoho SyohizeiHyojiHoho
        {
            // Index 1 is the second Items entry (税率別に表示). Any other index, including no selection,
            // reads as Gokei, so this mapping must follow the Items order.
            get { return (this.ComboBoxHyojiHoho.SelectedIndex == 1) ? SyohizeiHyojiHoho.Kahu : SyohizeiHyojiHoho.Gokei; }
            set { this.ComboBoxHyojiHoho.SelectedIndex = (value == SyohizeiHyojiHoho.Kahu) ? 1 : 0; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 題名の入力欄にフォーカスを移します。
        /// </summary>
        public void FocusTitle()
        {
            this.TextBoxTitle.Focus();
            // Selecting all lets typed text replace the current title.
            this.TextBoxTitle.SelectAll();
        }

        /// <summary>
        /// 題名の種類の見出しを取得します。
        /// </summary>
        private static string GetKindName(TitleKind kind)
        {
            switch (kind)
            {
                case TitleKind.SubTotal: return "小計";
                case TitleKind.Blank: return "以下余白";
                case TitleKind.EveryTaxRate: return "税率別";
                case TitleKind.TotalWithoutTax: return "金額合計";
                case TitleKind.Tax: return "消費税計";
                // Total, and any kind not listed above, gets this heading.
                default: return "税込合計";
            }
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.FlowLayoutPanel = new TormetoFlowLayoutPanel();
            this.CheckBoxPrint = new TormetoCheckBox();
            this.TextBoxTitle = new TormetoTextBox();
            this.LabelTitle2 = new TormetoLabel();
            this.TextBoxTitle2 = new TormetoTextBox();
            this.LabelTitle3 = new TormetoLabel();
            this.TextBoxTitle3 = new TormetoTextBox();
            this.ComboBoxHyojiHoho = new TormetoComboBox();
            this.LabeledNumericUpDownLocationX = new TormetoLabeledNumericUpDown();
            this.FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckBoxPrint
            // 
            this.CheckBoxPrint.Name = "CheckBoxPrint";
            this.CheckBoxPrint.Size = new Size(86, 20);
            this.CheckBoxPrint.TabIndex = 0;
            // 
            // TextBoxTitle
            // 
            this.TextBoxTitle.ImeMode = ImeMode.Hiragana;
            this.TextBoxTitle.MaxLength = TitleRecordEntity.MaxTitleLengthSeikyuShiharai;
            this.TextBoxTitle.Name = "TextBoxTitle";
            this.TextBoxTitle.Size = new Size(200, 20);
            this.TextBoxTitle.TabIndex = 1;
            // 
            // LabeledNumericUpDownLocationX
            // 
            this.LabeledNumericUpDownLocationX.MaxTextLength = 10;
            this.LabeledNumericUpDownLocationX.Minimum = 0m;
            this.LabeledNumericUpDownLocationX.Name = "LabeledNumericUpDownLocationX";
            this.LabeledNumericUpDownLocationX.Size = new Size(140, 20);
            this.LabeledNumericUpDownLocationX.TabIndex = 2;
            this.LabeledNumericUpDownLocationX.TextAlign = HorizontalAlignment.Right;
            // 
            // ComboBoxHyojiHoho
            // 
            this.ComboBoxHyojiHoho.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxHyojiHoho.Items.AddRange(new object[] { "合計で表示（税率なし）", "税率別に表示" });
            this.ComboBoxHyojiHoho.Name = "ComboBoxHyojiHoho";
            this.ComboBoxHyojiHoho.SelectedIndex = 0;
            this.ComboBoxHyojiHoho.Size = new Size(160, 20);
            this.ComboBoxHyojiHoho.TabIndex = 3;
            // 
            // LabelTitle2 / TextBoxTitle2
            // 
            this.LabelTitle2.AutoSize = true;
            this.LabelTitle2.Name = "LabelTitle2";
            this.LabelTitle2.Text = "税額あり";
            this.TextBoxTitle2.ImeMode = ImeMode.Hiragana;
            this.TextBoxTitle2.MaxLength = TitleRecordEntity.MaxTitleLengthSeikyuShiharai;
            this.TextBoxTitle2.Name = "TextBoxTitle2";
            this.TextBoxTitle2.Size = new Size(160, 20);
            this.TextBoxTitle2.TabIndex = 4;
            // 
            // LabelTitle3 / TextBoxTitle3
            // 
            this.LabelTitle3.AutoSize = true;
            this.LabelTitle3.Name = "LabelTitle3";
            this.LabelTitle3.Text = "税額なし";
            this.TextBoxTitle3.ImeMode = ImeMode.Hiragana;
            this.TextBoxTitle3.MaxLength = TitleRecordEntity.MaxTitleLengthSeikyuShiharai;
            this.TextBoxTitle3.Name = "TextBoxTitle3";
            this.TextBoxTitle3.Size = new Size(160, 20);
            this.TextBoxTitle3.TabIndex = 5;
            // 
            // FlowLayoutPanel
            // 
            this.FlowLayoutPanel.AutoSize = true;
            this.FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FlowLayoutPanel.Controls.Add(this.CheckBoxPrint);
            this.FlowLayoutPanel.Controls.Add(this.TextBoxTitle);
            this.FlowLayoutPanel.Controls.Add(this.LabeledNumericUpDownLocationX);
            this.FlowLayoutPanel.Controls.Add(this.ComboBoxHyojiHoho);
            this.FlowLayoutPanel.Controls.Add(this.LabelTitle2);
            this.FlowLayoutPanel.Controls.Add(this.TextBoxTitle2);
            this.FlowLayoutPanel.Controls.Add(this.LabelTitle3);
            this.FlowLayoutPanel.Controls.Add(this.TextBoxTitle3);
            this.FlowLayoutPanel.SetFlowBreak(this.LabeledNumericUpDownLocationX, true);
            this.FlowLayoutPanel.Location = new Point(0, 0);
            this.FlowLayoutPanel.Name = "FlowLayoutPanel";
            this.FlowLayoutPanel.TabIndex = 0;
            // 
            // TitleConditionSetter
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.FlowLayoutPanel);
            this.Margin = new Padding(0, 0, 0, 4);
            this.Name = "TitleConditionSetter";
            this.FlowLayoutPanel.ResumeLayout(false);
            this.FlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Lays out the page-setting dialog. A top-down flow panel stacks five group boxes: paper settings,
 * the detail section, print position adjustment, the printer, and other settings. Each box holds
 * labeled text, combo and numeric inputs. InitializeComponent suspends layout on every container,
 * creates and configures the controls, and wires their Validated, SelectedIndexChanged,
 * CheckedChanged and Click events to handlers in the other half of the class. It then resumes
 * layout on each container. Many sizes, positions, ranges and labels set here are replaced at load
 * and whenever the design or adjustment unit changes.
 */
using System.Windows.Forms;
using System;

namespace TORMETO.Kon.Client.Format
{
    partial class PageSettingDialog
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose (disposing true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case, so the form's own resources are freed even when
            // components is null.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxPageSettingBase = new TORMETO.Controls.TormetoGroupBox();
            this.PanelPageSettingBase = new System.Windows.Forms.Panel();
            this.MultiRadioButtonStyle = new TORMETO.Controls.TormetoMultiRadioButton();
            this.FlowLayoutPanelPageSetting = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabeledTextBoxName = new TORMETO.Controls.TormetoLabeledTextBox();
            this.LabeledComboBoxKind = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledComboBoxDesignUnit = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledComboBoxPaperHeight = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledNumericUpDownPaperHeight = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelPaperHeightUnit = new TORMETO.Controls.TormetoLabel();
            this.LabeledComboBoxRowPitch = new TORMETO.Controls.TormetoLabeledComboBox();
            this.FlowLayoutBase = new System.Windows.Forms.FlowLayoutPanel();
            this.GroupBoxDetail = new TORMETO.Controls.TormetoGroupBox();
            this.PanelDetail = new System.Windows.Forms.Panel();
            this.MultiRadioButtonTotalRow = new TORMETO.Controls.TormetoMultiRadioButton();
            this.GroupBoxDetailClass = new TORMETO.Controls.TormetoGroupBox();
            this.CheckBoxPageBreak = new TORMETO.Controls.TormetoCheckBox();
            this.RadioButtonDate = new TORMETO.Controls.TormetoRadioButton();
            this.RadioButtonPartner = new TORMETO.Controls.TormetoRadioButton();
            this.FlowLayoutPanelDetail = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabeledNumericUpDownDetailHeight = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelDetailHeight = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownDetailCount = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelDetailCount = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownDetailRowCount = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelDetailRowCount = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownDetailStartY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelDetailStartY = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownDetailRowCountInData = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelDetailRowCountInData = new TORMETO.Controls.TormetoLabel();
            this.GroupBoxPrintLocation = new TORMETO.Controls.TormetoGroupBox();
            this.PanelPrintLocation = new System.Windows.Forms.Panel();
            this.LabelPrintCaption = new TORMETO.Controls.TormetoLabel();
            this.tormetoFlowLayoutPanel1 = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabeledComboBoxAdjustUnit = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledNumericUpDownAdjustX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelPrintAdjustXUnit = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericUpDownAdjustY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelPrintAdjustYUnit = new TORMETO.Controls.TormetoLabel();
            this.GroupBoxPrinter = new TORMETO.Controls.TormetoGroupBox();
            this.ButtonPrintCondition = new TORMETO.Controls.TormetoButton();
            this.LabelPrinterName = new TORMETO.Controls.TormetoLabel();
            this.GroupBoxOthers = new TORMETO.Controls.TormetoGroupBox();
            this.ButtonMultiPage = new TORMETO.Controls.TormetoButton();
            this.ButtonBackImage = new TORMETO.Controls.TormetoButton();
            this.GroupBoxPageSettingBase.SuspendLayout();
            this.PanelPageSettingBase.SuspendLayout();
            this.FlowLayoutPanelPageSetting.SuspendLayout();
            this.FlowLayoutBase.SuspendLayout();
            this.GroupBoxDetail.SuspendLayout();
            this.PanelDetail.SuspendLayout();
            this.GroupBoxDetailClass.SuspendLayout();
            this.FlowLayoutPanelDetail.SuspendLayout();
            this.GroupBoxPrintLocation.SuspendLayout();
            this.PanelPrintLocation.SuspendLayout();
            this.tormetoFlowLayoutPanel1.SuspendLayout();
            this.GroupBoxPrinter.SuspendLayout();
            this.GroupBoxOthers.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(272, 477);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(350, 477);
            this.ButtonCancel.Text = "閉じる";
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(428, 477);
            // 
            // GroupBoxPageSettingBase
            // 
            this.GroupBoxPageSettingBase.AutoTopMargin = false;
            this.GroupBoxPageSettingBase.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxPageSettingBase.BottomControl = null;
            this.GroupBoxPageSettingBase.Controls.Add(this.PanelPageSettingBase);
            this.GroupBoxPageSettingBase.LabeledLineVisible = true;
            this.GroupBoxPageSettingBase.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxPageSettingBase.Name = "GroupBoxPageSettingBase";
            this.GroupBoxPageSettingBase.Padding = new System.Windows.Forms.Padding(3, 8, 12, 12);
            this.GroupBoxPageSettingBase.Size = new System.Drawing.Size(332, 129);
            this.GroupBoxPageSettingBase.TabIndex = 0;
            this.GroupBoxPageSettingBase.TabStop = false;
            this.GroupBoxPageSettingBase.Text = "用紙の設定";
            // 
            // PanelPageSettingBase
            // 
            this.PanelPageSettingBase.AutoSize = true;
            this.PanelPageSettingBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanelPageSettingBase.BackColor = System.Drawing.SystemColors.Control;
            this.PanelPageSettingBase.Controls.Add(this.MultiRadioButtonStyle);
            this.PanelPageSettingBase.Controls.Add(this.FlowLayoutPanelPageSetting);
            this.PanelPageSettingBase.Location = new System.Drawing.Point(6, 22);
            this.PanelPageSettingBase.Name = "PanelPageSettingBase";
            this.PanelPageSettingBase.Size = new System.Drawing.Size(437, 100);
            this.PanelPageSettingBase.TabIndex = 105;
            // 
            // MultiRadioButtonStyle
            // 
            this.MultiRadioButtonStyle.AutoTopMargin = false;
            this.MultiRadioButtonStyle.BindingEntity = null;
            this.MultiRadioButtonStyle.ClientProcess = null;
            this.MultiRadioButtonStyle.FixColumnCount = 1;
            this.MultiRadioButtonStyle.FixRowCount = 3;
            this.MultiRadioButtonStyle.GroupBoxVisible = true;
            this.MultiRadioButtonStyle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MultiRadioButtonStyle.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "品名版(&F)", 13, ""));
            this.MultiRadioButtonStyle.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "伝票版(&G)", 13, ""));
            this.MultiRadioButtonStyle.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "合計版(&H)", 13, ""));
            this.MultiRadioButtonStyle.Location = new System.Drawing.Point(335, 2);
            this.MultiRadioButtonStyle.Name = "MultiRadioButtonStyle";
            this.MultiRadioButtonStyle.Size = new System.Drawing.Size(102, 78);
            this.MultiRadioButtonStyle.TabIndex = 1;
            this.MultiRadioButtonStyle.TargetProperty = null;
            this.MultiRadioButtonStyle.Text = "様式";
            this.MultiRadioButtonStyle.XMargin = 12;
            this.MultiRadioButtonStyle.YMargin = 6;
            this.MultiRadioButtonStyle.SelectedValueChanged += new System.EventHandler(this.MultiRadioButtonStyle_SelectedValueChanged);
            this.MultiRadioButtonStyle.Validated += new System.EventHandler(this.MultiRadioButtonStyle_Validated);
            // 
            // FlowLayoutPanelPageSetting
            // 
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledTextBoxName);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledComboBoxKind);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledComboBoxDesignUnit);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledComboBoxPaperHeight);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledNumericUpDownPaperHeight);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabelPaperHeightUnit);
            this.FlowLayoutPanelPageSetting.Controls.Add(this.LabeledComboBoxRowPitch);
            this.FlowLayoutPanelPageSetting.Location = new System.Drawing.Point(0, 0);
            this.FlowLayoutPanelPageSetting.Name = "FlowLayoutPanelPageSetting";
            this.FlowLayoutPanelPageSetting.Size = new System.Drawing.Size(326, 100);
            this.FlowLayoutPanelPageSetting.TabIndex = 0;
            // 
            // LabeledTextBoxName
            // 
            this.LabeledTextBoxName.ClientProcess = null;
            this.FlowLayoutPanelPageSetting.SetFlowBreak(this.LabeledTextBoxName, true);
            this.LabeledTextBoxName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.LabeledTextBoxName.LabelText = "用紙の名称(&A)";
            this.LabeledTextBoxName.LimitLength = 28;
            this.LabeledTextBoxName.Location = new System.Drawing.Point(0, 0);
            this.LabeledTextBoxName.MaxTextLength = 29;
            this.LabeledTextBoxName.Name = "LabeledTextBoxName";
            this.LabeledTextBoxName.Size = new System.Drawing.Size(294, 20);
            this.LabeledTextBoxName.TabIndex = 0;
            this.LabeledTextBoxName.Validated += new System.EventHandler(this.LabeledTextBoxName_Validated);
            // 
            // LabeledComboBoxKind
            // 
            this.LabeledComboBoxKind.ClientProcess = null;
            this.LabeledComboBoxKind.DropDownWidth = 120;
            this.FlowLayoutPanelPageSetting.SetFlowBreak(this.LabeledComboBoxKind, true);
            this.LabeledComboBoxKind.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxKind.Items.AddRange(new object[] {
            "連続用紙",
            "単票用紙"});
            this.LabeledComboBoxKind.LabelText = "用紙の種類(&B)";
            this.LabeledComboBoxKind.Location = new System.Drawing.Point(0, 19);
            this.LabeledComboBoxKind.Name = "LabeledComboBoxKind";
            this.LabeledComboBoxKind.SelectedIndex = -1;
            this.LabeledComboBoxKind.SelectedItem = null;
            this.LabeledComboBoxKind.SelectedText = "";
            this.LabeledComboBoxKind.SelectedValue = null;
            this.LabeledComboBoxKind.Size = new System.Drawing.Size(240, 20);
            this.LabeledComboBoxKind.TabIndex = 1;
            this.LabeledComboBoxKind.Validated += new System.EventHandler(this.LabeledComboBoxKind_Validated);
            // 
            // LabeledComboBoxDesignUnit
            // 
            this.LabeledComboBoxDesignUnit.ClientProcess = null;
            this.LabeledComboBoxDesignUnit.DropDownWidth = 120;
            this.FlowLayoutPanelPageSetting.SetFlowBreak(this.LabeledComboBoxDesignUnit, true);
            this.LabeledComboBoxDesignUnit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxDesignUnit.Items.AddRange(new object[] {
            "インチ(桁と行)",
            "ミリ"});
            this.LabeledComboBoxDesignUnit.LabelText = "設計の単位(&C)";
            this.LabeledComboBoxDesignUnit.Location = new System.Drawing.Point(0, 38);
            this.LabeledComboBoxDesignUnit.Name = "LabeledComboBoxDesignUnit";
            this.LabeledComboBoxDesignUnit.SelectedIndex = -1;
            this.LabeledComboBoxDesignUnit.SelectedItem = null;
            this.LabeledComboBoxDesignUnit.SelectedText = "";
            this.LabeledComboBoxDesignUnit.SelectedValue = null;
            this.LabeledComboBoxDesignUnit.Size = new System.Drawing.Size(240, 20);
            this.LabeledComboBoxDesignUnit.TabIndex = 2;
            this.LabeledComboBoxDesignUnit.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxDesignUnit_SelectedIndexChanged);
            this.LabeledComboBoxDesignUnit.Validated += new System.EventHandler(this.LabeledComboBoxDesignUnit_Validated);
            // 
            // LabeledComboBoxPaperHeight
            // 
            this.LabeledComboBoxPaperHeight.ClientProcess = null;
            this.LabeledComboBoxPaperHeight.DropDownWidth = 120;
            this.LabeledComboBoxPaperHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxPaperHeight.LabelText = "１頁の縦サイズ(&D)";
            this.LabeledComboBoxPaperHeight.Location = new System.Drawing.Point(0, 57);
            this.LabeledComboBoxPaperHeight.Name = "LabeledComboBoxPaperHeight";
            this.LabeledComboBoxPaperHeight.SelectedIndex = -1;
            this.LabeledComboBoxPaperHeight.SelectedItem = null;
            this.LabeledComboBoxPaperHeight.SelectedText = "";
            this.LabeledComboBoxPaperHeight.SelectedValue = null;
            this.LabeledComboBoxPaperHeight.Size = new System.Drawing.Size(240, 20);
            this.LabeledComboBoxPaperHeight.TabIndex = 3;
            this.LabeledComboBoxPaperHeight.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxPaperHeight_SelectedIndexChanged);
            // 
            // LabeledNumericUpDownPaperHeight
            // 
            this.LabeledNumericUpDownPaperHeight.ClientProcess = null;
            this.LabeledNumericUpDownPaperHeight.HelpContentsId = "";
            this.LabeledNumericUpDownPaperHeight.LabelText = "１頁の行数(&D)";
            this.LabeledNumericUpDownPaperHeight.LimitLength = 3;
            this.LabeledNumericUpDownPaperHeight.Location = new System.Drawing.Point(239, 57);
            this.LabeledNumericUpDownPaperHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownPaperHeight.MaxTextLength = 10;
            this.LabeledNumericUpDownPaperHeight.Name = "LabeledNumericUpDownPaperHeight";
            this.LabeledNumericUpDownPaperHeight.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericUpDownPaperHeight.TabIndex = 3;
            this.LabeledNumericUpDownPaperHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownPaperHeight.Validated += new System.EventHandler(this.LabeledNumericUpDownPaperHeight_Validated);
            // 
            // LabelPaperHeightUnit
            // 
            this.LabelPaperHeightUnit.CorrectHeight = -1;
            this.FlowLayoutPanelPageSetting.SetFlowBreak(this.LabelPaperHeightUnit, true);
            this.LabelPaperHeightUnit.Location = new System.Drawing.Point(419, 57);
            this.LabelPaperHeightUnit.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelPaperHeightUnit.MaxTextLength = 4;
            this.LabelPaperHeightUnit.Name = "LabelPaperHeightUnit";
            this.LabelPaperHeightUnit.Size = new System.Drawing.Size(24, 19);
            this.LabelPaperHeightUnit.TabIndex = 4;
            this.LabelPaperHeightUnit.Text = "mm";
            // 
            // LabeledComboBoxRowPitch
            // 
            this.LabeledComboBoxRowPitch.ClientProcess = null;
            this.LabeledComboBoxRowPitch.DropDownWidth = 120;
            this.LabeledComboBoxRowPitch.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxRowPitch.Items.AddRange(new object[] {
            "1/6インチ",
            "1/8インチ"});
            this.LabeledComboBoxRowPitch.LabelText = "行ピッチ(&E)";
            this.LabeledComboBoxRowPitch.Location = new System.Drawing.Point(0, 76);
            this.LabeledComboBoxRowPitch.Name = "LabeledComboBoxRowPitch";
            this.LabeledComboBoxRowPitch.SelectedIndex = -1;
            this.LabeledComboBoxRowPitch.SelectedItem = null;
            this.LabeledComboBoxRowPitch.SelectedText = "";
            this.LabeledComboBoxRowPitch.SelectedValue = null;
            this.LabeledComboBoxRowPitch.Size = new System.Drawing.Size(240, 20);
            this.LabeledComboBoxRowPitch.TabIndex = 5;
            this.LabeledComboBoxRowPitch.Validated += new System.EventHandler(this.LabeledComboBoxRowPitch_Validated);
            // 
            // FlowLayoutBase
            // 
            this.FlowLayoutBase.AutoSize = true;
            this.FlowLayoutBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FlowLayoutBase.BackColor = System.Drawing.SystemColors.Control;
            this.FlowLayoutBase.Controls.Add(this.GroupBoxPageSettingBase);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxDetail);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxPrintLocation);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxPrinter);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxOthers);
            this.FlowLayoutBase.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowLayoutBase.Location = new System.Drawing.Point(12, 12);
            this.FlowLayoutBase.Name = "FlowLayoutBase";
            this.FlowLayoutBase.Size = new System.Drawing.Size(478, 423);
            this.FlowLayoutBase.TabIndex = 104;
            // 
            // GroupBoxDetail
            // 
            this.GroupBoxDetail.AutoTopMargin = false;
            this.GroupBoxDetail.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxDetail.BottomControl = null;
            this.GroupBoxDetail.Controls.Add(this.PanelDetail);
            this.GroupBoxDetail.LabeledLineVisible = true;
            this.GroupBoxDetail.Location = new System.Drawing.Point(0, 129);
            this.GroupBoxDetail.Name = "GroupBoxDetail";
            this.GroupBoxDetail.Padding = new System.Windows.Forms.Padding(3, 8, 12, 12);
            this.GroupBoxDetail.Size = new System.Drawing.Size(478, 106);
            this.GroupBoxDetail.TabIndex = 1;
            this.GroupBoxDetail.TabStop = false;
            this.GroupBoxDetail.Text = "明細部の設定";
            // 
            // PanelDetail
            // 
            this.PanelDetail.AutoSize = true;
            this.PanelDetail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanelDetail.BackColor = System.Drawing.SystemColors.Control;
            this.PanelDetail.Controls.Add(this.MultiRadioButtonTotalRow);
            this.PanelDetail.Controls.Add(this.GroupBoxDetailClass);
            this.PanelDetail.Controls.Add(this.FlowLayoutPanelDetail);
            this.PanelDetail.Location = new System.Drawing.Point(6, 22);
            this.PanelDetail.Name = "PanelDetail";
            this.PanelDetail.Size = new System.Drawing.Size(438, 96);
            this.PanelDetail.TabIndex = 106;
            // 
            // MultiRadioButtonTotalRow
            // 
            this.MultiRadioButtonTotalRow.AutoTopMargin = false;
            this.MultiRadioButtonTotalRow.BindingEntity = null;
            this.MultiRadioButtonTotalRow.ClientProcess = null;
            this.MultiRadioButtonTotalRow.FixColumnCount = 1;
            this.MultiRadioButtonTotalRow.FixRowCount = 2;
            this.MultiRadioButtonTotalRow.GroupBoxVisible = true;
            this.MultiRadioButtonTotalRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MultiRadioButtonTotalRow.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "自由設計(&I)", 19, ""));
            this.MultiRadioButtonTotalRow.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "明細行と同期(&J)", 19, ""));
            this.MultiRadioButtonTotalRow.Location = new System.Drawing.Point(243, 3);
            this.MultiRadioButtonTotalRow.Name = "MultiRadioButtonTotalRow";
            this.MultiRadioButtonTotalRow.Size = new System.Drawing.Size(138, 62);
            this.MultiRadioButtonTotalRow.TabIndex = 2;
            this.MultiRadioButtonTotalRow.TargetProperty = null;
            this.MultiRadioButtonTotalRow.Text = "合計行の配置";
            this.MultiRadioButtonTotalRow.XMargin = 12;
            this.MultiRadioButtonTotalRow.YMargin = 6;
            this.MultiRadioButtonTotalRow.Validated += new System.EventHandler(this.MultiRadioButtonTotalRow_Validated);
            // 
            // GroupBoxDetailClass
            // 
            this.GroupBoxDetailClass.AutoTopMargin = false;
            this.GroupBoxDetailClass.BottomControl = null;
            this.GroupBoxDetailClass.Controls.Add(this.CheckBoxPageBreak);
            this.GroupBoxDetailClass.Controls.Add(this.RadioButtonDate);
            this.GroupBoxDetailClass.Controls.Add(this.RadioButtonPartner);
            this.GroupBoxDetailClass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GroupBoxDetailClass.Location = new System.Drawing.Point(279, 3);
            this.GroupBoxDetailClass.Name = "GroupBoxDetailClass";
            this.GroupBoxDetailClass.Size = new System.Drawing.Size(159, 81);
            this.GroupBoxDetailClass.TabIndex = 1;
            this.GroupBoxDetailClass.TabStop = false;
            this.GroupBoxDetailClass.Text = "明細分類";
            // 
            // CheckBoxPageBreak
            // 
            this.CheckBoxPageBreak.Location = new System.Drawing.Point(23, 36);
            this.CheckBoxPageBreak.MaxTextLength = 22;
            this.CheckBoxPageBreak.Name = "CheckBoxPageBreak";
            this.CheckBoxPageBreak.Size = new System.Drawing.Size(132, 20);
            this.CheckBoxPageBreak.TabIndex = 1;
            this.CheckBoxPageBreak.Text = "納入先毎の改頁(&M)";
            this.CheckBoxPageBreak.UseVisualStyleBackColor = true;
            this.CheckBoxPageBreak.Validated += new System.EventHandler(this.CheckBoxPageBreak_Validated);
            // 
            // RadioButtonDate
            // 
            this.RadioButtonDate.AutoSize = true;
            this.RadioButtonDate.Location = new System.Drawing.Point(12, 56);
            this.RadioButtonDate.Name = "RadioButtonDate";
            this.RadioButtonDate.Size = new System.Drawing.Size(120, 20);
            this.RadioButtonDate.TabIndex = 2;
            this.RadioButtonDate.TabStop = true;
            this.RadioButtonDate.Text = "全日付順(&N)";
            this.RadioButtonDate.UseVisualStyleBackColor = true;
            this.RadioButtonDate.Validated += new System.EventHandler(this.RadioButtonDate_Validated);
            // 
            // RadioButtonPartner
            // 
            this.RadioButtonPartner.AutoSize = true;
            this.RadioButtonPartner.Location = new System.Drawing.Point(12, 18);
            this.RadioButtonPartner.MaxTextLength = 24;
            this.RadioButtonPartner.Name = "RadioButtonPartner";
            this.RadioButtonPartner.Size = new System.Drawing.Size(144, 20);
            this.RadioButtonPartner.TabIndex = 0;
            this.RadioButtonPartner.TabStop = true;
            this.RadioButtonPartner.Text = "納入先別・日付順(&L)";
            this.RadioButtonPartner.UseVisualStyleBackColor = true;
            this.RadioButtonPartner.CheckedChanged += new System.EventHandler(this.RadioButtonPartner_CheckedChanged);
            this.RadioButtonPartner.Validated += new System.EventHandler(this.RadioButtonDate_Validated);
            // 
            // FlowLayoutPanelDetail
            // 
            this.FlowLayoutPanelDetail.AutoSize = true;
            this.FlowLayoutPanelDetail.Controls.Add(this.LabeledNumericUpDownDetailHeight);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabelDetailHeight);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabeledNumericUpDownDetailCount);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabelDetailCount);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabeledNumericUpDownDetailRowCount);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabelDetailRowCount);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabeledNumericUpDownDetailStartY);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabelDetailStartY);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabeledNumericUpDownDetailRowCountInData);
            this.FlowLayoutPanelDetail.Controls.Add(this.LabelDetailRowCountInData);
            this.FlowLayoutPanelDetail.Location = new System.Drawing.Point(0, 0);
            this.FlowLayoutPanelDetail.Name = "FlowLayoutPanelDetail";
            this.FlowLayoutPanelDetail.Size = new System.Drawing.Size(246, 96);
            this.FlowLayoutPanelDetail.TabIndex = 0;
            // 
            // LabeledNumericUpDownDetailHeight
            // 
            this.LabeledNumericUpDownDetailHeight.ClientProcess = null;
            this.LabeledNumericUpDownDetailHeight.DecimalPlaces = 1;
            this.LabeledNumericUpDownDetailHeight.HelpContentsId = "";
            this.LabeledNumericUpDownDetailHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericUpDownDetailHeight.LabelText = "明細部縦サイズ(&E)";
            this.LabeledNumericUpDownDetailHeight.LimitLength = 3;
            this.LabeledNumericUpDownDetailHeight.Location = new System.Drawing.Point(0, 0);
            this.LabeledNumericUpDownDetailHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownDetailHeight.MaxTextLength = 10;
            this.LabeledNumericUpDownDetailHeight.Name = "LabeledNumericUpDownDetailHeight";
            this.LabeledNumericUpDownDetailHeight.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericUpDownDetailHeight.TabIndex = 0;
            this.LabeledNumericUpDownDetailHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownDetailHeight.Validated += new System.EventHandler(this.LabeledNumericUpDownDetailHeight_Validated);
            // 
            // LabelDetailHeight
            // 
            this.LabelDetailHeight.CorrectHeight = -1;
            this.FlowLayoutPanelDetail.SetFlowBreak(this.LabelDetailHeight, true);
            this.LabelDetailHeight.Location = new System.Drawing.Point(180, 0);
            this.LabelDetailHeight.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelDetailHeight.MaxTextLength = 4;
            this.LabelDetailHeight.Name = "LabelDetailHeight";
            this.LabelDetailHeight.Size = new System.Drawing.Size(24, 19);
            this.LabelDetailHeight.TabIndex = 6;
            this.LabelDetailHeight.Text = "mm";
            // 
            // LabeledNumericUpDownDetailCount
            // 
            this.LabeledNumericUpDownDetailCount.ClientProcess = null;
            this.LabeledNumericUpDownDetailCount.HelpContentsId = "";
            this.LabeledNumericUpDownDetailCount.LabelText = "明細数(&F)";
            this.LabeledNumericUpDownDetailCount.LimitLength = 3;
            this.LabeledNumericUpDownDetailCount.Location = new System.Drawing.Point(0, 19);
            this.LabeledNumericUpDownDetailCount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LabeledNumericUpDownDetailCount.MaxTextLength = 10;
            this.LabeledNumericUpDownDetailCount.Name = "LabeledNumericUpDownDetailCount";
            this.LabeledNumericUpDownDetailCount.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericUpDownDetailCount.TabIndex = 1;
            this.LabeledNumericUpDownDetailCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownDetailCount.Validated += new System.EventHandler(this.LabeledNumericUpDownDetailCount_Validated);
            // 
            // LabelDetailCount
            // 
            this.LabelDetailCount.CorrectHeight = -1;
            this.FlowLayoutPanelDetail.SetFlowBreak(this.LabelDetailCount, true);
            this.LabelDetailCount.Location = new System.Drawing.Point(180, 19);
            this.LabelDetailCount.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelDetailCount.MaxTextLength = 4;
            this.LabelDetailCount.Name = "LabelDetailCount";
            this.LabelDetailCount.Size = new System.Drawing.Size(24, 19);
            this.LabelDetailCount.TabIndex = 7;
            this.LabelDetailCount.Text = "行";
            // 
            // LabeledNumericUpDownDetailRowCount
            // 
            this.LabeledNumericUpDownDetailRowCount.ClientProcess = null;
            this.LabeledNumericUpDownDetailRowCount.HelpContentsId = "";
            this.LabeledNumericUpDownDetailRowCount.LabelText = "１明細の行数(&G)";
            this.LabeledNumericUpDownDetailRowCount.LimitLength = 3;
            this.LabeledNumericUpDownDetailRowCount.Location = new System.Drawing.Point(0, 38);
            this.LabeledNumericUpDownDetailRowCount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LabeledNumericUpDownDetailRowCount.MaxTextLength = 10;
            this.LabeledNumericUpDownDetailRowCount.Name = "LabeledNumericUpDownDetailRowCount";
            this.LabeledNumericUpDownDetailRowCount.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericUpDownDetailRowCount.TabIndex = 2;
            this.LabeledNumericUpDownDetailRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownDetailRowCount.Validated += new System.EventHandler(this.LabeledNumericUpDownDetailRowCount_Validated);
            // 
            // LabelDetailRowCount
            // 
            this.LabelDetailRowCount.CorrectHeight = -1;
            this.FlowLayoutPanelDetail.SetFlowBreak(this.LabelDetailRowCount, true);
            this.LabelDetailRowCount.Location = new System.Drawing.Point(180, 38);
            this.LabelDetailRowCount.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelDetailRowCount.MaxTextLength = 4;
            this.LabelDetailRowCount.Name = "LabelDetailRowCount";
            this.LabelDetailRowCount.Size = new System.Drawing.Size(24, 19);
            this.LabelDetailRowCount.TabIndex = 8;
            this.LabelDetailRowCount.Text = "行";
            // 
            // LabeledNumericUpDownDetailStartY
            // 
            this.LabeledNumericUpDownDetailStartY.ClientProcess = null;
            this.LabeledNumericUpDownDetailStartY.HelpContentsId = "";
            this.LabeledNumericUpDownDetailStartY.LabelText = "明細開始位置(&H)";
            this.LabeledNumericUpDownDetailStartY.LimitLength = 3;
            this.LabeledNumericUpDownDetailStartY.Location = new System.Drawing.Point(0, 57);
            this.LabeledNumericUpDownDetailStartY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownDetailStartY.MaxTextLength = 10;
            this.LabeledNumericUpDownDetailStartY.Name = "LabeledNumericUpDownDetailStartY";
            this.LabeledNumericUpDownDetailStartY.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericUpDownDetailStartY.TabIndex = 3;
            this.LabeledNumericUpDownDetailStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownDetailStartY.Validated += new System.EventHandler(this.LabeledNumericUpDownDetailStartY_Validated);
            // 
            // LabelDetailStartY
            // 
            this.LabelDetailStartY.CorrectHeight = -1;
            this.FlowLayoutPanelDetail.SetFlowBreak(this.LabelDetailStartY, true);
            this.LabelDetailStartY.Location = new System.Drawing.Point(180, 57);
            this.LabelDetailStartY.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelDetailStartY.MaxTextLength = 9;
            this.LabelDetailStartY.Name = "LabelDetailStartY";
            this.LabelDetailStartY.Size = new System.Drawing.Size(54, 19);
            this.LabelDetailStartY.TabIndex = 9;
            this.LabelDetailStartY.Text = "行目から";
            // 
            // LabeledNumericUpDownDetailRowCountInData
            // 
            this.LabeledNumericUpDownDetailRowCountInData.ClientProcess = null;
            this.LabeledNumericUpDownDetailRowCountInData.HelpContentsId = "";
            this.LabeledNumericUpDownDetailRowCountInData.LabelText = "売上データ１明細の行数(&R)";
            this.LabeledNumericUpDownDetailRowCountInData.LimitLength = 3;
            this.LabeledNumericUpDownDetailRowCountInData.Location = new System.Drawing.Point(0, 76);
            this.LabeledNumericUpDownDetailRowCountInData.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LabeledNumericUpDownDetailRowCountInData.MaxLabelLength = 27;
            this.LabeledNumericUpDownDetailRowCountInData.MaxTextLength = 10;
            this.LabeledNumericUpDownDetailRowCountInData.Name = "LabeledNumericUpDownDetailRowCountInData";
            this.LabeledNumericUpDownDetailRowCountInData.Size = new System.Drawing.Size(222, 20);
            this.LabeledNumericUpDownDetailRowCountInData.TabIndex = 4;
            this.LabeledNumericUpDownDetailRowCountInData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownDetailRowCountInData.Validated += new System.EventHandler(this.LabeledNumericUpDownDetailRowCountInData_Validated);
            // 
            // LabelDetailRowCountInData
            // 
            this.LabelDetailRowCountInData.CorrectHeight = -1;
            this.FlowLayoutPanelDetail.SetFlowBreak(this.LabelDetailRowCountInData, true);
            this.LabelDetailRowCountInData.Location = new System.Drawing.Point(222, 76);
            this.LabelDetailRowCountInData.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelDetailRowCountInData.MaxTextLength = 4;
            this.LabelDetailRowCountInData.Name = "LabelDetailRowCountInData";
            this.LabelDetailRowCountInData.Size = new System.Drawing.Size(24, 19);
            this.LabelDetailRowCountInData.TabIndex = 5;
            this.LabelDetailRowCountInData.Text = "行";
            // 
            // GroupBoxPrintLocation
            // 
            this.GroupBoxPrintLocation.AutoTopMargin = false;
            this.GroupBoxPrintLocation.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxPrintLocation.BottomControl = null;
            this.GroupBoxPrintLocation.Controls.Add(this.PanelPrintLocation);
            this.GroupBoxPrintLocation.LabeledLineVisible = true;
            this.GroupBoxPrintLocation.Location = new System.Drawing.Point(0, 235);
            this.GroupBoxPrintLocation.Name = "GroupBoxPrintLocation";
            this.GroupBoxPrintLocation.Padding = new System.Windows.Forms.Padding(3, 8, 12, 12);
            this.GroupBoxPrintLocation.Size = new System.Drawing.Size(320, 90);
            this.GroupBoxPrintLocation.TabIndex = 2;
            this.GroupBoxPrintLocation.TabStop = false;
            this.GroupBoxPrintLocation.Text = "印字位置の調整(&K):";
            // 
            // PanelPrintLocation
            // 
            this.PanelPrintLocation.AutoSize = true;
            this.PanelPrintLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanelPrintLocation.BackColor = System.Drawing.SystemColors.Control;
            this.PanelPrintLocation.Controls.Add(this.LabelPrintCaption);
            this.PanelPrintLocation.Controls.Add(this.tormetoFlowLayoutPanel1);
            this.PanelPrintLocation.Location = new System.Drawing.Point(6, 22);
            this.PanelPrintLocation.Name = "PanelPrintLocation";
            this.PanelPrintLocation.Size = new System.Drawing.Size(288, 60);
            this.PanelPrintLocation.TabIndex = 107;
            // 
            // LabelPrintCaption
            // 
            this.LabelPrintCaption.Location = new System.Drawing.Point(0, 40);
            this.LabelPrintCaption.MaxTextLength = 48;
            this.LabelPrintCaption.Name = "LabelPrintCaption";
            this.LabelPrintCaption.Size = new System.Drawing.Size(288, 20);
            this.LabelPrintCaption.TabIndex = 113;
            this.LabelPrintCaption.Text = "※設計終了後に、テストプリントして調整します。";
            // 
            // tormetoFlowLayoutPanel1
            // 
            this.tormetoFlowLayoutPanel1.AutoSize = true;
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxAdjustUnit);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledNumericUpDownAdjustX);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabelPrintAdjustXUnit);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledNumericUpDownAdjustY);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabelPrintAdjustYUnit);
            this.tormetoFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tormetoFlowLayoutPanel1.Name = "tormetoFlowLayoutPanel1";
            this.tormetoFlowLayoutPanel1.Size = new System.Drawing.Size(240, 39);
            this.tormetoFlowLayoutPanel1.TabIndex = 105;
            // 
            // LabeledComboBoxAdjustUnit
            // 
            this.LabeledComboBoxAdjustUnit.ClientProcess = null;
            this.LabeledComboBoxAdjustUnit.DropDownWidth = 120;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxAdjustUnit, true);
            this.LabeledComboBoxAdjustUnit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxAdjustUnit.Items.AddRange(new object[] {
            "インチ(桁と行)",
            "ミリ"});
            this.LabeledComboBoxAdjustUnit.LabelText = "調整値の単位";
            this.LabeledComboBoxAdjustUnit.Location = new System.Drawing.Point(0, 0);
            this.LabeledComboBoxAdjustUnit.Name = "LabeledComboBoxAdjustUnit";
            this.LabeledComboBoxAdjustUnit.SelectedIndex = -1;
            this.LabeledComboBoxAdjustUnit.SelectedItem = null;
            this.LabeledComboBoxAdjustUnit.SelectedText = "";
            this.LabeledComboBoxAdjustUnit.SelectedValue = null;
            this.LabeledComboBoxAdjustUnit.Size = new System.Drawing.Size(240, 20);
            this.LabeledComboBoxAdjustUnit.TabIndex = 3;
            this.LabeledComboBoxAdjustUnit.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxAdjustUnit_SelectedIndexChanged);
            this.LabeledComboBoxAdjustUnit.Validated += new System.EventHandler(this.LabeledComboBoxAdjustUnit_Validated);
            // 
            // LabeledNumericUpDownAdjustX
            // 
            this.LabeledNumericUpDownAdjustX.ClientProcess = null;
            this.LabeledNumericUpDownAdjustX.HelpContentsId = "";
            this.LabeledNumericUpDownAdjustX.LabelText = "横";
            this.LabeledNumericUpDownAdjustX.LimitLength = 3;
            this.LabeledNumericUpDownAdjustX.Location = new System.Drawing.Point(0, 19);
            this.LabeledNumericUpDownAdjustX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownAdjustX.MaxLabelLength = 4;
            this.LabeledNumericUpDownAdjustX.MaxTextLength = 10;
            this.LabeledNumericUpDownAdjustX.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
            this.LabeledNumericUpDownAdjustX.Name = "LabeledNumericUpDownAdjustX";
            this.LabeledNumericUpDownAdjustX.Size = new System.Drawing.Size(84, 20);
            this.LabeledNumericUpDownAdjustX.TabIndex = 4;
            this.LabeledNumericUpDownAdjustX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownAdjustX.Validated += new System.EventHandler(this.LabeledNumericUpDownAdjustX_Validated);
            // 
            // LabelPrintAdjustXUnit
            // 
            this.LabelPrintAdjustXUnit.Location = new System.Drawing.Point(84, 19);
            this.LabelPrintAdjustXUnit.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelPrintAdjustXUnit.MaxTextLength = 6;
            this.LabelPrintAdjustXUnit.Name = "LabelPrintAdjustXUnit";
            this.LabelPrintAdjustXUnit.Size = new System.Drawing.Size(36, 20);
            this.LabelPrintAdjustXUnit.TabIndex = 5;
            this.LabelPrintAdjustXUnit.Text = "mm";
            // 
            // LabeledNumericUpDownAdjustY
            // 
            this.LabeledNumericUpDownAdjustY.ClientProcess = null;
            this.LabeledNumericUpDownAdjustY.HelpContentsId = "";
            this.LabeledNumericUpDownAdjustY.LabelText = "縦";
            this.LabeledNumericUpDownAdjustY.LimitLength = 3;
            this.LabeledNumericUpDownAdjustY.Location = new System.Drawing.Point(120, 19);
            this.LabeledNumericUpDownAdjustY.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabeledNumericUpDownAdjustY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownAdjustY.MaxLabelLength = 4;
            this.LabeledNumericUpDownAdjustY.MaxTextLength = 10;
            this.LabeledNumericUpDownAdjustY.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
            this.LabeledNumericUpDownAdjustY.Name = "LabeledNumericUpDownAdjustY";
            this.LabeledNumericUpDownAdjustY.Size = new System.Drawing.Size(84, 20);
            this.LabeledNumericUpDownAdjustY.TabIndex = 6;
            this.LabeledNumericUpDownAdjustY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownAdjustY.Validated += new System.EventHandler(this.LabeledNumericUpDownAdjustY_Validated);
            // 
            // LabelPrintAdjustYUnit
            // 
            this.LabelPrintAdjustYUnit.Location = new System.Drawing.Point(204, 19);
            this.LabelPrintAdjustYUnit.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.LabelPrintAdjustYUnit.MaxTextLength = 4;
            this.LabelPrintAdjustYUnit.Name = "LabelPrintAdjustYUnit";
            this.LabelPrintAdjustYUnit.Size = new System.Drawing.Size(24, 20);
            this.LabelPrintAdjustYUnit.TabIndex = 7;
            this.LabelPrintAdjustYUnit.Text = "mm";
            // 
            // GroupBoxPrinter
            // 
            this.GroupBoxPrinter.AutoTopMargin = false;
            this.GroupBoxPrinter.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxPrinter.BottomControl = null;
            this.GroupBoxPrinter.Controls.Add(this.ButtonPrintCondition);
            this.GroupBoxPrinter.Controls.Add(this.LabelPrinterName);
            this.GroupBoxPrinter.LabeledLineVisible = true;
            this.GroupBoxPrinter.Location = new System.Drawing.Point(0, 325);
            this.GroupBoxPrinter.Name = "GroupBoxPrinter";
            this.GroupBoxPrinter.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxPrinter.Size = new System.Drawing.Size(308, 49);
            this.GroupBoxPrinter.TabIndex = 3;
            this.GroupBoxPrinter.TabStop = false;
            this.GroupBoxPrinter.Text = "使用するプリンタ";
            // 
            // ButtonPrintCondition
            // 
            this.ButtonPrintCondition.Location = new System.Drawing.Point(195, 20);
            this.ButtonPrintCondition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ButtonPrintCondition.MaxTextLength = 16;
            this.ButtonPrintCondition.Name = "ButtonPrintCondition";
            this.ButtonPrintCondition.Size = new System.Drawing.Size(96, 22);
            this.ButtonPrintCondition.TabIndex = 0;
            this.ButtonPrintCondition.Text = "印刷設定(F11)...";
            this.ButtonPrintCondition.UseVisualStyleBackColor = true;
            this.ButtonPrintCondition.Click += new System.EventHandler(this.ButtonPrintCondition_Click);
            // 
            // LabelPrinterName
            // 
            this.LabelPrinterName.Location = new System.Drawing.Point(6, 22);
            this.LabelPrinterName.MaxTextLength = 30;
            this.LabelPrinterName.Name = "LabelPrinterName";
            this.LabelPrinterName.Size = new System.Drawing.Size(180, 20);
            this.LabelPrinterName.TabIndex = 105;
            this.LabelPrinterName.Text = "プリンタ名";
            // 
            // GroupBoxOthers
            // 
            this.GroupBoxOthers.AutoTopMargin = false;
            this.GroupBoxOthers.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxOthers.BottomControl = null;
            this.GroupBoxOthers.Controls.Add(this.ButtonMultiPage);
            this.GroupBoxOthers.Controls.Add(this.ButtonBackImage);
            this.GroupBoxOthers.LabeledLineVisible = true;
            this.GroupBoxOthers.Location = new System.Drawing.Point(0, 374);
            this.GroupBoxOthers.Name = "GroupBoxOthers";
            this.GroupBoxOthers.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxOthers.Size = new System.Drawing.Size(212, 49);
            this.GroupBoxOthers.TabIndex = 4;
            this.GroupBoxOthers.TabStop = false;
            this.GroupBoxOthers.Text = "その他設定";
            // 
            // ButtonMultiPage
            // 
            this.ButtonMultiPage.Location = new System.Drawing.Point(6, 22);
            this.ButtonMultiPage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ButtonMultiPage.MaxTextLength = 16;
            this.ButtonMultiPage.Name = "ButtonMultiPage";
            this.ButtonMultiPage.Size = new System.Drawing.Size(96, 22);
            this.ButtonMultiPage.TabIndex = 1;
            this.ButtonMultiPage.Text = "多面式(F7)...";
            this.ButtonMultiPage.UseVisualStyleBackColor = true;
            this.ButtonMultiPage.Click += new System.EventHandler(this.ButtonMultiPage_Click);
            // 
            // ButtonBackImage
            // 
            this.ButtonBackImage.Location = new System.Drawing.Point(108, 22);
            this.ButtonBackImage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ButtonBackImage.MaxTextLength = 16;
            this.ButtonBackImage.Name = "ButtonBackImage";
            this.ButtonBackImage.Size = new System.Drawing.Size(96, 22);
            this.ButtonBackImage.TabIndex = 2;
            this.ButtonBackImage.Text = "背景(F8)...";
            this.ButtonBackImage.UseMnemonic = false;
            this.ButtonBackImage.UseVisualStyleBackColor = true;
            this.ButtonBackImage.Click += new System.EventHandler(this.ButtonBackImage_Click);
            // 
            // PageSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelText = "閉じる";
            this.ClientSize = new System.Drawing.Size(512, 511);
            this.Controls.Add(this.FlowLayoutBase);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PageSettingDialog";
            this.StatusBarVisible = false;
            this.Text = "フォームの設定";
            this.Controls.SetChildIndex(this.FlowLayoutBase, 0);
            this.Controls.SetChildIndex(this.ButtonOK, 0);
            this.Controls.SetChildIndex(this.ButtonCancel, 0);
            this.Controls.SetChildIndex(this.ButtonHelp, 0);
            this.GroupBoxPageSettingBase.ResumeLayout(false);
            this.GroupBoxPageSettingBase.PerformLayout();
            this.PanelPageSettingBase.ResumeLayout(false);
            this.FlowLayoutPanelPageSetting.ResumeLayout(false);
            this.FlowLayoutBase.ResumeLayout(false);
            this.GroupBoxDetail.ResumeLayout(false);
            this.GroupBoxDetail.PerformLayout();
            this.PanelDetail.ResumeLayout(false);
            this.GroupBoxDetailClass.ResumeLayout(false);
            this.GroupBoxDetailClass.PerformLayout();
            this.FlowLayoutPanelDetail.ResumeLayout(false);
            this.GroupBoxPrintLocation.ResumeLayout(false);
            this.GroupBoxPrintLocation.PerformLayout();
            this.PanelPrintLocation.ResumeLayout(false);
            this.tormetoFlowLayoutPanel1.ResumeLayout(false);
            this.GroupBoxPrinter.ResumeLayout(false);
            this.GroupBoxOthers.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected TORMETO.Controls.TormetoGroupBox GroupBoxPageSettingBase;
        protected TORMETO.Controls.TormetoLabeledTextBox LabeledTextBoxName;
        protected System.Windows.Forms.FlowLayoutPanel FlowLayoutBase;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxDetail;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintLocation;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrinter;
        protected TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxKind;
        protected TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxDesignUnit;
        /// <summary>
        /// Holds the page height either as a whole number of rows or as millimetres with one
        /// decimal. The designer's Maximum of 999.9 (a decimal with scale 1) is replaced by the
        /// design-unit handler with 132 rows or 558.7 mm.
        /// </summary>
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownPaperHeight;
        protected TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxRowPitch;
        protected TORMETO.Controls.TormetoLabel LabelPaperHeightUnit;
        protected TORMETO.Controls.TormetoMultiRadioButton MultiRadioButtonStyle;
        protected TORMETO.Controls.TormetoLabel LabelDetailStartY;
        protected TORMETO.Controls.TormetoLabel LabelDetailRowCount;
        protected TORMETO.Controls.TormetoLabel LabelDetailCount;
        protected TORMETO.Controls.TormetoLabel LabelDetailHeight;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownDetailStartY;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownDetailRowCount;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownDetailCount;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownDetailHeight;
        protected TORMETO.Controls.TormetoMultiRadioButton MultiRadioButtonTotalRow;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownDetailRowCountInData;
        protected TORMETO.Controls.TormetoLabel LabelDetailRowCountInData;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxDetailClass;
        protected TORMETO.Controls.TormetoCheckBox CheckBoxPageBreak;
        protected TORMETO.Controls.TormetoRadioButton RadioButtonDate;
        /// <summary>
        /// Its Validated event is wired to RadioButtonDate_Validated, so whichever radio button
        /// loses focus, the detail classification is stored from the state of both buttons.
        /// </summary>
        protected TORMETO.Controls.TormetoRadioButton RadioButtonPartner;
        protected TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxAdjustUnit;
        /// <summary>
        /// The designer range of -999.9 to 999.9 is kept in millimetres but narrowed to whole
        /// numbers from -999 to 999 when the adjustment unit is columns and rows.
        /// </summary>
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownAdjustX;
        protected TORMETO.Controls.TormetoLabel LabelPrintAdjustXUnit;
        protected TORMETO.Controls.TormetoLabel LabelPrintAdjustYUnit;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownAdjustY;
        protected TORMETO.Controls.TormetoLabel LabelPrintCaption;
        protected TORMETO.Controls.TormetoButton ButtonPrintCondition;
        protected TORMETO.Controls.TormetoButton ButtonMultiPage;
        protected TORMETO.Controls.TormetoButton ButtonBackImage;
        protected System.Windows.Forms.Panel PanelPageSettingBase;
        protected System.Windows.Forms.Panel PanelDetail;
        protected System.Windows.Forms.Panel PanelPrintLocation;
        protected TORMETO.Controls.TormetoLabel LabelPrinterName;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxOthers;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutPanelPageSetting;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutPanelDetail;
        private TORMETO.Controls.TormetoFlowLayoutPanel tormetoFlowLayoutPanel1;
        /// <summary>
        /// Holds the paper-size presets. Its items come from InitComboBoxItem through a data
        /// source, and the combo is visible only when the design unit is millimetres.
        /// </summary>
        protected TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxPaperHeight;
    }
}

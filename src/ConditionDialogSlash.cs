/*
 * Shows a modal editor for one line, box or image item on a print format. It loads the item's
 * coordinates into millimetre fields that step in 0.1 mm, and its line style, pen width and
 * per-page print flags into the other controls. On OK it writes the values back into the same item
 * object. Colour and fill edits go to a lazily made clone through ConditionDialogColor, and are
 * copied back only when OK is pressed. The controller passed in with the item supplies the paper
 * settings, the unit and the row pitch that set the vertical limits and decide whether the
 * multi-page group is shown.
 */
namespace TORMETO.Kon.Client.Format {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TORMETO.UITools;
    using TORMETO.Kon.ClTools;

    /// <summary>
    /// 項目設定（直線・斜線・箱・画像）のﾀﾞｲｱﾛｸﾞｸﾗｽです。
    /// </summary>
    public class ConditionDialogSlash : TormetoDialog {

        /// <summary>イメージ書式項目操作の線クラス</summary>
        protected FormatItemSlash m_SelectedItem;
        /// <summary>編集後の情報を保持する項目</summary>
        protected FormatItemSlash m_ModifiedItem;
        /// <summary>選択項目の型</summary>
        private Type m_Itemtype;
        /// <summary>プロパティ設定エディタのオーナークラス</summary>
        protected Controller m_Controller;
        /// <summary>ﾀﾞｲｱﾛｸﾞの表題文字列</summary>
        private const string CaptionTextBase = "項目設定 (直線・斜線・箱・画像({0}))";

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The item order here must match the DashStyle mapping in InitDialogCore and
        /// RetrieveFormItemValuesCore: Solid, Dash, Dot, DashDot, DashDotDot.
        /// </summary>
        private TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxLineStyle;
        /// <summary>
        /// The pen width is the selected index plus one, so index 0 means a width of 1.
        /// </summary>
        private TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxPenSize;
        private TORMETO.Controls.TormetoLabel LabelMilliStartX;
        private TORMETO.Controls.TormetoLabel LabelMilliStartY;
        private TORMETO.Controls.TormetoLabel LabelMilliEndX;
        private TORMETO.Controls.TormetoLabel LabelMilliEndY;
        private TORMETO.Controls.TormetoButton ButtonColor;
        private TORMETO.Controls.TormetoLabel LabelColorCondition;
        /// <summary>
        /// Holds four fixed slots, one per entry of the item's PrintPage array. InitDialog enables
        /// only as many as the paper's PageCount.
        /// </summary>
        private TORMETO.Controls.TormetoMultiCheckBox MultiCheckBoxPrintPage;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxEditType;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownStartX;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownStartY;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownEndX;
        protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownEndY;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintStart;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintEnd;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxMultiPage;
        private TORMETO.Controls.TormetoFlowLayoutPanel tormetoFlowLayoutPanel1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // components is checked for null so that a dialog with no designer container can still
            // be disposed.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.LabeledNumericUpDownStartX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabeledNumericUpDownStartY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabeledNumericUpDownEndX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabeledNumericUpDownEndY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabeledComboBoxLineStyle = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabeledComboBoxPenSize = new TORMETO.Controls.TormetoLabeledComboBox();
            this.LabelMilliStartX = new TORMETO.Controls.TormetoLabel();
            this.LabelMilliStartY = new TORMETO.Controls.TormetoLabel();
            this.LabelMilliEndX = new TORMETO.Controls.TormetoLabel();
            this.LabelMilliEndY = new TORMETO.Controls.TormetoLabel();
            this.ButtonColor = new TORMETO.Controls.TormetoButton();
            this.LabelColorCondition = new TORMETO.Controls.TormetoLabel();
            this.MultiCheckBoxPrintPage = new TORMETO.Controls.TormetoMultiCheckBox();
            this.GroupBoxPrintStart = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxPrintEnd = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxEditType = new TORMETO.Controls.TormetoGroupBox();
            this.tormetoFlowLayoutPanel1 = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.GroupBoxMultiPage = new TORMETO.Controls.TormetoGroupBox();
            this.GroupBoxPrintStart.SuspendLayout();
            this.GroupBoxPrintEnd.SuspendLayout();
            this.GroupBoxEditType.SuspendLayout();
            this.tormetoFlowLayoutPanel1.SuspendLayout();
            this.GroupBoxMultiPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(127, 264);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(3, 13, 3, 13);
            this.ButtonOK.Text = "OK(F5)";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(205, 264);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 13);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(283, 264);
            // 
            // LabeledNumericUpDownStartX
            // 
            this.LabeledNumericUpDownStartX.ClientProcess = null;
            this.LabeledNumericUpDownStartX.DecimalPlaces = 1;
            this.LabeledNumericUpDownStartX.HelpContentsId = "";
            this.LabeledNumericUpDownStartX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericUpDownStartX.LabelText = "横";
            this.LabeledNumericUpDownStartX.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownStartX.Location = new System.Drawing.Point(6, 22);
            this.LabeledNumericUpDownStartX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownStartX.MaxLabelLength = 6;
            this.LabeledNumericUpDownStartX.MaxTextLength = 10;
            this.LabeledNumericUpDownStartX.Name = "LabeledNumericUpDownStartX";
            this.LabeledNumericUpDownStartX.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownStartX.TabIndex = 103;
            this.LabeledNumericUpDownStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabeledNumericUpDownStartY
            // 
            this.LabeledNumericUpDownStartY.ClientProcess = null;
            this.LabeledNumericUpDownStartY.DecimalPlaces = 1;
            this.LabeledNumericUpDownStartY.HelpContentsId = "";
            this.LabeledNumericUpDownStartY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericUpDownStartY.LabelText = "縦";
            this.LabeledNumericUpDownStartY.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownStartY.Location = new System.Drawing.Point(126, 22);
            this.LabeledNumericUpDownStartY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownStartY.MaxLabelLength = 6;
            this.LabeledNumericUpDownStartY.MaxTextLength = 10;
            this.LabeledNumericUpDownStartY.Name = "LabeledNumericUpDownStartY";
            this.LabeledNumericUpDownStartY.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownStartY.TabIndex = 104;
            this.LabeledNumericUpDownStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabeledNumericUpDownEndX
            // 
            this.LabeledNumericUpDownEndX.ClientProcess = null;
            this.LabeledNumericUpDownEndX.DecimalPlaces = 1;
            this.LabeledNumericUpDownEndX.HelpContentsId = "";
            this.LabeledNumericUpDownEndX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericUpDownEndX.LabelText = "横";
            this.LabeledNumericUpDownEndX.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownEndX.Location = new System.Drawing.Point(6, 22);
            this.LabeledNumericUpDownEndX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownEndX.MaxLabelLength = 6;
            this.LabeledNumericUpDownEndX.MaxTextLength = 10;
            this.LabeledNumericUpDownEndX.Name = "LabeledNumericUpDownEndX";
            this.LabeledNumericUpDownEndX.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownEndX.TabIndex = 105;
            this.LabeledNumericUpDownEndX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabeledNumericUpDownEndY
            // 
            this.LabeledNumericUpDownEndY.ClientProcess = null;
            this.LabeledNumericUpDownEndY.DecimalPlaces = 1;
            this.LabeledNumericUpDownEndY.HelpContentsId = "";
            this.LabeledNumericUpDownEndY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericUpDownEndY.LabelText = "縦";
            this.LabeledNumericUpDownEndY.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabeledNumericUpDownEndY.Location = new System.Drawing.Point(126, 22);
            this.LabeledNumericUpDownEndY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericUpDownEndY.MaxLabelLength = 6;
            this.LabeledNumericUpDownEndY.MaxTextLength = 10;
            this.LabeledNumericUpDownEndY.Name = "LabeledNumericUpDownEndY";
            this.LabeledNumericUpDownEndY.Size = new System.Drawing.Size(96, 20);
            this.LabeledNumericUpDownEndY.TabIndex = 106;
            this.LabeledNumericUpDownEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabeledComboBoxLineStyle
            // 
            this.LabeledComboBoxLineStyle.ClientProcess = null;
            this.LabeledComboBoxLineStyle.DropDownWidth = 144;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxLineStyle, true);
            this.LabeledComboBoxLineStyle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxLineStyle.Items.AddRange(new object[] {
            "実線　　 ──────",
            "鎖線　　 ------------",
            "点線　　 ‥‥‥‥‥‥",
            "一点鎖線 ─・─・─・",
            "二点鎖線 ─・・─・・"});
            this.LabeledComboBoxLineStyle.LabelText = "線の種類(&C)";
            this.LabeledComboBoxLineStyle.Location = new System.Drawing.Point(0, 0);
            this.LabeledComboBoxLineStyle.MaxLabelLength = 14;
            this.LabeledComboBoxLineStyle.MaxTextLength = 24;
            this.LabeledComboBoxLineStyle.Name = "LabeledComboBoxLineStyle";
            this.LabeledComboBoxLineStyle.SelectedIndex = 4;
            this.LabeledComboBoxLineStyle.SelectedItem = "二点鎖線 ─・・─・・";
            this.LabeledComboBoxLineStyle.SelectedText = "";
            this.LabeledComboBoxLineStyle.SelectedValue = null;
            this.LabeledComboBoxLineStyle.Size = new System.Drawing.Size(228, 20);
            this.LabeledComboBoxLineStyle.TabIndex = 107;
            this.LabeledComboBoxLineStyle.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxLineStyle_SelectedIndexChanged);
            // 
            // LabeledComboBoxPenSize
            // 
            this.LabeledComboBoxPenSize.ClientProcess = null;
            this.LabeledComboBoxPenSize.DisplayMember = "1";
            this.LabeledComboBoxPenSize.DropDownWidth = 144;
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.LabeledComboBoxPenSize, true);
            this.LabeledComboBoxPenSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LabeledComboBoxPenSize.Items.AddRange(new object[] {
            "１ポイント",
            "２ポイント",
            "３ポイント",
            "４ポイント",
            "５ポイント",
            "６ポイント",
            "７ポイント",
            "８ポイント"});
            this.LabeledComboBoxPenSize.LabelText = "線の太さ(&D)";
            this.LabeledComboBoxPenSize.Location = new System.Drawing.Point(0, 19);
            this.LabeledComboBoxPenSize.MaxLabelLength = 14;
            this.LabeledComboBoxPenSize.MaxTextLength = 24;
            this.LabeledComboBoxPenSize.Name = "LabeledComboBoxPenSize";
            this.LabeledComboBoxPenSize.SelectedIndex = 0;
            this.LabeledComboBoxPenSize.SelectedItem = "１ポイント";
            this.LabeledComboBoxPenSize.SelectedText = "";
            this.LabeledComboBoxPenSize.SelectedValue = null;
            this.LabeledComboBoxPenSize.Size = new System.Drawing.Size(228, 20);
            this.LabeledComboBoxPenSize.TabIndex = 108;
            // 
            // LabelMilliStartX
            // 
            this.LabelMilliStartX.Location = new System.Drawing.Point(102, 22);
            this.LabelMilliStartX.MaxTextLength = 4;
            this.LabelMilliStartX.Name = "LabelMilliStartX";
            this.LabelMilliStartX.Size = new System.Drawing.Size(24, 20);
            this.LabelMilliStartX.TabIndex = 113;
            this.LabelMilliStartX.Text = "mm";
            this.LabelMilliStartX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelMilliStartY
            // 
            this.LabelMilliStartY.Location = new System.Drawing.Point(222, 22);
            this.LabelMilliStartY.MaxTextLength = 4;
            this.LabelMilliStartY.Name = "LabelMilliStartY";
            this.LabelMilliStartY.Size = new System.Drawing.Size(24, 20);
            this.LabelMilliStartY.TabIndex = 114;
            this.LabelMilliStartY.Text = "mm";
            this.LabelMilliStartY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelMilliEndX
            // 
            this.LabelMilliEndX.Location = new System.Drawing.Point(102, 22);
            this.LabelMilliEndX.MaxTextLength = 4;
            this.LabelMilliEndX.Name = "LabelMilliEndX";
            this.LabelMilliEndX.Size = new System.Drawing.Size(24, 20);
            this.LabelMilliEndX.TabIndex = 115;
            this.LabelMilliEndX.Text = "mm";
            this.LabelMilliEndX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelMilliEndY
            // 
            this.LabelMilliEndY.Location = new System.Drawing.Point(222, 22);
            this.LabelMilliEndY.MaxTextLength = 4;
            this.LabelMilliEndY.Name = "LabelMilliEndY";
            this.LabelMilliEndY.Size = new System.Drawing.Size(24, 20);
            this.LabelMilliEndY.TabIndex = 116;
            this.LabelMilliEndY.Text = "mm";
            this.LabelMilliEndY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonColor
            // 
            this.ButtonColor.Location = new System.Drawing.Point(84, 38);
            this.ButtonColor.MaxTextLength = 24;
            this.ButtonColor.Name = "ButtonColor";
            this.ButtonColor.Size = new System.Drawing.Size(144, 22);
            this.ButtonColor.TabIndex = 117;
            this.ButtonColor.Text = "色の設定(F8)...";
            this.ButtonColor.UseVisualStyleBackColor = true;
            this.ButtonColor.Click += new System.EventHandler(this.tormetoButton1_Click);
            // 
            // LabelColorCondition
            // 
            this.LabelColorCondition.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LabelColorCondition.CorrectWidth = 1;
            this.LabelColorCondition.GradientMode = TORMETO.Controls.LabelGradientMode.TopToBottom;
            this.LabelColorCondition.Location = new System.Drawing.Point(0, 38);
            this.LabelColorCondition.MaxTextLength = 14;
            this.LabelColorCondition.Name = "LabelColorCondition";
            this.LabelColorCondition.Size = new System.Drawing.Size(85, 20);
            this.LabelColorCondition.TabIndex = 118;
            this.LabelColorCondition.Text = "色の設定";
            this.LabelColorCondition.UseDisabledColor = false;
            this.LabelColorCondition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelColorCondition_MouseDown);
            // 
            // MultiCheckBoxPrintPage
            // 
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
            this.MultiCheckBoxPrintPage.Location = new System.Drawing.Point(6, 22);
            this.MultiCheckBoxPrintPage.MaxLabelLength = 21;
            this.MultiCheckBoxPrintPage.Name = "MultiCheckBoxPrintPage";
            this.MultiCheckBoxPrintPage.SelectedIndices = new int[0];
            this.MultiCheckBoxPrintPage.SelectedItems = new TORMETO.Controls.TormetoMultiCheckBox.Item[0];
            this.MultiCheckBoxPrintPage.Size = new System.Drawing.Size(328, 20);
            this.MultiCheckBoxPrintPage.TabIndex = 121;
            this.MultiCheckBoxPrintPage.Text = "多面式での印字設定";
            this.MultiCheckBoxPrintPage.XMargin = 5;
            this.MultiCheckBoxPrintPage.YMargin = 0;
            // 
            // GroupBoxPrintStart
            // 
            this.GroupBoxPrintStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GroupBoxPrintStart.AutoTopMargin = false;
            this.GroupBoxPrintStart.Controls.Add(this.LabeledNumericUpDownStartX);
            this.GroupBoxPrintStart.Controls.Add(this.LabeledNumericUpDownStartY);
            this.GroupBoxPrintStart.Controls.Add(this.LabelMilliStartX);
            this.GroupBoxPrintStart.Controls.Add(this.LabelMilliStartY);
            this.GroupBoxPrintStart.LabeledLineVisible = true;
            this.GroupBoxPrintStart.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxPrintStart.Name = "GroupBoxPrintStart";
            this.GroupBoxPrintStart.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxPrintStart.Size = new System.Drawing.Size(341, 50);
            this.GroupBoxPrintStart.TabIndex = 122;
            this.GroupBoxPrintStart.TabStop = false;
            this.GroupBoxPrintStart.Text = "印字開始位置(&A)";
            // 
            // GroupBoxPrintEnd
            // 
            this.GroupBoxPrintEnd.AutoTopMargin = false;
            this.GroupBoxPrintEnd.Controls.Add(this.LabeledNumericUpDownEndX);
            this.GroupBoxPrintEnd.Controls.Add(this.LabelMilliEndX);
            this.GroupBoxPrintEnd.Controls.Add(this.LabeledNumericUpDownEndY);
            this.GroupBoxPrintEnd.Controls.Add(this.LabelMilliEndY);
            this.GroupBoxPrintEnd.LabeledLineVisible = true;
            this.GroupBoxPrintEnd.Location = new System.Drawing.Point(12, 63);
            this.GroupBoxPrintEnd.Name = "GroupBoxPrintEnd";
            this.GroupBoxPrintEnd.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxPrintEnd.Size = new System.Drawing.Size(341, 44);
            this.GroupBoxPrintEnd.TabIndex = 123;
            this.GroupBoxPrintEnd.TabStop = false;
            this.GroupBoxPrintEnd.Text = "印字終了位置(&B)";
            // 
            // GroupBoxEditType
            // 
            this.GroupBoxEditType.AutoTopMargin = false;
            this.GroupBoxEditType.Controls.Add(this.tormetoFlowLayoutPanel1);
            this.GroupBoxEditType.LabeledLineVisible = true;
            this.GroupBoxEditType.Location = new System.Drawing.Point(12, 114);
            this.GroupBoxEditType.Name = "GroupBoxEditType";
            this.GroupBoxEditType.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxEditType.Size = new System.Drawing.Size(344, 91);
            this.GroupBoxEditType.TabIndex = 126;
            this.GroupBoxEditType.TabStop = false;
            this.GroupBoxEditType.Text = "編集形式";
            // 
            // tormetoFlowLayoutPanel1
            // 
            this.tormetoFlowLayoutPanel1.AutoSize = true;
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxLineStyle);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledComboBoxPenSize);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabelColorCondition);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.ButtonColor);
            this.tormetoFlowLayoutPanel1.Location = new System.Drawing.Point(6, 22);
            this.tormetoFlowLayoutPanel1.Name = "tormetoFlowLayoutPanel1";
            this.tormetoFlowLayoutPanel1.Size = new System.Drawing.Size(228, 60);
            this.tormetoFlowLayoutPanel1.TabIndex = 119;
            // 
            // GroupBoxMultiPage
            // 
            this.GroupBoxMultiPage.AutoTopMargin = false;
            this.GroupBoxMultiPage.Controls.Add(this.MultiCheckBoxPrintPage);
            this.GroupBoxMultiPage.LabeledLineVisible = true;
            this.GroupBoxMultiPage.Location = new System.Drawing.Point(12, 205);
            this.GroupBoxMultiPage.Name = "GroupBoxMultiPage";
            this.GroupBoxMultiPage.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxMultiPage.Size = new System.Drawing.Size(344, 43);
            this.GroupBoxMultiPage.TabIndex = 127;
            this.GroupBoxMultiPage.TabStop = false;
            this.GroupBoxMultiPage.Text = "印字条件(&E)";
            // 
            // ConditionDialogSlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonAutoLayout = false;
            this.ClientSize = new System.Drawing.Size(367, 299);
            this.Controls.Add(this.GroupBoxMultiPage);
            this.Controls.Add(this.GroupBoxEditType);
            this.Controls.Add(this.GroupBoxPrintEnd);
            this.Controls.Add(this.GroupBoxPrintStart);
            this.Name = "ConditionDialogSlash";
            this.OkText = "OK";
            this.StatusBarVisible = false;
            this.Text = "ConditionDialogBase";
            this.Controls.SetChildIndex(this.ButtonOK, 0);
            this.Controls.SetChildIndex(this.ButtonCancel, 0);
            this.Controls.SetChildIndex(this.ButtonHelp, 0);
            this.Controls.SetChildIndex(this.GroupBoxPrintStart, 0);
            this.Controls.SetChildIndex(this.GroupBoxPrintEnd, 0);
            this.Controls.SetChildIndex(this.GroupBoxEditType, 0);
            this.Controls.SetChildIndex(this.GroupBoxMultiPage, 0);
            this.GroupBoxPrintStart.ResumeLayout(false);
            this.GroupBoxPrintEnd.ResumeLayout(false);
            this.GroupBoxEditType.ResumeLayout(false);
            this.tormetoFlowLayoutPanel1.ResumeLayout(false);
            this.GroupBoxMultiPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 用紙定義情報の設定を取得します。
        /// </summary>
        protected PageSettingsBase PaperSettings {
            get {
                // Read on every access rather than cached. It needs a non-null controller, which
                // only the public constructor sets.
                return m_Controller.ModifiedPaperSettings;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 標準のコンストラクタです。
        /// </summary>
        /// <remarks>本クラスでは使用しません。</remarks>
        private ConditionDialogSlash() {
            // Leaves m_Controller null, so InitDialog returns at once and the controls keep their
            // designer defaults.
            InitializeComponent();
        }

        /// <summary>
        /// 引数付きのコンストラクタです。
        /// </summary>
        /// <param name="item">選択項目情報</param>
        public ConditionDialogSlash(FormatItemSlash item) {
            // The controller is taken before InitializeComponent. item must not be null, because
            // its Controller is read here.
            this.m_Controller = item.Controller;

            InitializeComponent();

            m_SelectedItem = item;
            // The exact runtime type is stored. The later comparisons use ==, so a subclass of
            // Box, Line or Image does not match these branches.
            m_Itemtype = m_SelectedItem.GetType();
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// ロード時の処理です。
        /// </summary>
        /// <param name="e">イベントデータ。</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The controls are filled only after the base load has run, so the dialog is set up on
            // first display and not in the constructor.
            InitDialog();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// コントロールの初期化を行います。
        /// </summary>
        private void InitDialog() {
            if (m_Controller == null) return;
            // RevNo is shown one-based in the caption, so RevNo 0 appears as 1.
            this.Text = string.Format(CaptionTextBase, m_SelectedItem.RevNo + 1);

            //単位(ミリ)
            decimal MilliMaxY = 0;
            if (m_Controller.DesignUnit == Unit.Milli) {
                // In millimetre units, RowCount is divided by 10 to give the Y limit. For example,
                // 2970 gives 297.0.
                MilliMaxY = m_Controller.ModifiedPaperSettings.RowCount / 10M;
            }
            else {
                // In inch units, the row pitch gives rows per inch. For example, 66 rows at 6 per
                // inch is 11 inches, which InchToMilli turns into the Y limit in millimetres.
                decimal row = m_Controller.RowPitch == RowHeightPitch.PerSix
                   ? 6 : 8;
                MilliMaxY = (decimal)UnitConverter.Instance.InchToMilli((double)(m_Controller.ModifiedPaperSettings.RowCount / row));
            }
            // Coordinates are stored as whole tenths of a millimetre. A StartPointX of 125 shows
            // as 12.5.
            LabeledNumericUpDownStartX.Value = m_SelectedItem.StartPointX / 10M;
            LabeledNumericUpDownStartX.Maximum = 381.3M;
            LabeledNumericUpDownStartX.LimitLength = 3;
            LabeledNumericUpDownStartY.Value = m_SelectedItem.StartPointY / 10M;
            LabeledNumericUpDownStartY.Maximum = MilliMaxY;
            LabeledNumericUpDownStartY.LimitLength = 3;
            LabeledNumericUpDownEndX.Value = m_SelectedItem.EndPointX / 10M;
            LabeledNumericUpDownEndX.Maximum = 381.3M;
            LabeledNumericUpDownEndX.LimitLength = 3;
            LabeledNumericUpDownEndY.Value = m_SelectedItem.EndPointY / 10M;
            LabeledNumericUpDownEndY.Maximum = MilliMaxY;
            LabeledNumericUpDownEndY.LimitLength = 3;

            // Called after the coordinate ranges are set, so subclasses can override the style
            // setup without repeating the coordinate code.
            InitDialogCore();

            if (m_Itemtype == typeof(FormatItemImage)) {
                this.GroupBoxEditType.Text = "画像編集";
                this.LabeledComboBoxLineStyle.Visible = false;
                this.LabeledComboBoxLineStyle.Enabled = false;
                this.LabeledComboBoxPenSize.Visible = false;
                this.LabeledComboBoxPenSize.Enabled = false;
                this.LabelColorCondition.Visible = false;
                this.ButtonColor.Visible = false;
                this.ButtonColor.Enabled = false;
            } else if (m_Itemtype == typeof(FormatItemLine)) {
                // A line with equal X ends is treated as vertical. End X is locked, and leaving
                // Start X copies its value over, so the line stays vertical. Any other line keeps
                // End Y equal to Start Y instead.
                if (m_SelectedItem.StartPointX == m_SelectedItem.EndPointX) {
                    this.LabeledNumericUpDownEndX.Enabled = false;
                    this.LabeledNumericUpDownStartX.Validated += LabeledNumericUpDownStartX_Validated;
                } else {
                    this.LabeledNumericUpDownEndY.Enabled = false;
                    this.LabeledNumericUpDownStartY.Validated += LabeledNumericUpDownStartY_Validated;
                }
            }
            if (this.PaperSettings.Type == FormatType.RolledPaper) {
                // The form shrinks by the height of the hidden group, so no empty band is left
                // above the buttons.
                this.Height -= this.GroupBoxMultiPage.Height;
                this.GroupBoxMultiPage.Visible = false;
                this.GroupBoxMultiPage.Enabled = false;
                SetGroupBoxWidth();
            }
            else {
                // Slots at or beyond PageCount are disabled and keep their designer state. Pages
                // past the fourth have no slot.
                for (int i = 0;i < 4;i++) {
                    if(i < m_Controller.ModifiedPaperSettings.PageCount) {
                        MultiCheckBoxPrintPage.SetEnabled(i, true);
                        MultiCheckBoxPrintPage.SetSelected(i, m_SelectedItem.PrintPage[i]);
                    }
                    else {
                        MultiCheckBoxPrintPage.SetEnabled(i, false);
                    }
                }
            }

            LabeledNumericUpDownStartX.Select();
        }

        protected virtual void SetGroupBoxWidth()
        {
            // With the designer width of 228, baseWidth is 250. The form then loses 344 - 250 = 94
            // pixels, and the three group boxes are narrowed to match.
            int baseWidth = this.LabeledComboBoxLineStyle.Width + 22;
            this.Width -= this.GroupBoxEditType.Width - baseWidth;
            this.GroupBoxEditType.Width = baseWidth;
            this.GroupBoxPrintEnd.Width = baseWidth;
            this.GroupBoxPrintStart.Width = baseWidth;
        }

        /// <summary>
        /// 印字開始位置Xのフォーカス移動時（印字開始位置Xの値を印字終了位置Xに設定する）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabeledNumericUpDownStartX_Validated(object sender, EventArgs e) {
            // Runs only for vertical lines, where it is wired in InitDialog, and it keeps both X
            // values equal.
            LabeledNumericUpDownEndX.Value = LabeledNumericUpDownStartX.Value;
        }
        /// <summary>
        /// 印字開始位置Yのフォーカス移動時（印字開始位置Yの値を印字終了位置Yに設定する）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabeledNumericUpDownStartY_Validated(object sender, EventArgs e) {
            // Runs only for non-vertical lines, and keeps both Y values equal.
            LabeledNumericUpDownEndY.Value = LabeledNumericUpDownStartY.Value;
        }

        /// <summary>
        /// コントロールの初期化を行います。
        /// </summary>
        protected virtual void InitDialogCore() {
            //線種
            switch(m_SelectedItem.PenStyle) {
                // Any other DashStyle leaves the combo at its designer default, which is index 4.
                case System.Drawing.Drawing2D.DashStyle.Solid:
                    this.LabeledComboBoxLineStyle.SelectedIndex = 0;    // Solid（実線）
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dash:
                    this.LabeledComboBoxLineStyle.SelectedIndex = 1;    // Dash（鎖線）
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dot:
                    this.LabeledComboBoxLineStyle.SelectedIndex = 2;    // Dot（点線）
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDot:
                    this.LabeledComboBoxLineStyle.SelectedIndex = 3;    // DashDot（一点鎖線）
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDotDot:
                    this.LabeledComboBoxLineStyle.SelectedIndex = 4;    // DashDotDot（二点鎖線）
                    break;
                default:
                    break;
            }
            //線幅
            this.LabeledComboBoxPenSize.SelectedIndex = m_SelectedItem.PenWidth - 1;
        }

        #endregion    // 初期化

        #region イベント制御
        protected override void ClickOkButton()
        {
            if (!ValidatePrintPage()) {
                TormetoMessageBox.ShowExclamation(this, "面を１つ以上選択してください。", this.Text);
                // Setting DialogResult to None keeps the dialog open, so the user can fix the page
                // selection.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The coordinates and page flags are written before the style values. All writes go
            // straight into m_SelectedItem, so nothing changes unless OK gets past validation.
            RetrieveFormItemValuesCommon();
            RetrieveFormItemValuesCore();
            base.ClickOkButton();
        }

        private bool ValidatePrintPage() {
            // On non-rolled paper at least one checkbox must be ticked. All four slots are
            // checked, whether enabled or not.
            if (m_Controller.ModifiedPaperSettings.Type != FormatType.RolledPaper) { // 多面機に対しての処理
                for (int i = 0; i < this.MultiCheckBoxPrintPage.ItemList.Count; i++) {
                    if (this.MultiCheckBoxPrintPage.GetSelected(i) == true) {
                        return true;
                    }
                }
            }
            else {
                // Rolled paper has no page selection, so it always passes.
                return true;
            }
            // Focus moves to the checkboxes only on failure, just before the warning is shown.
            MultiCheckBoxPrintPage.Focus();
            return false;
        }

        /// <summary>
        /// 画面上の編集形式の値を項目情報へ格納する。
        /// </summary>
        private void RetrieveFormItemValuesCommon() {
            // 座標
            m_SelectedItem.StartPointX = (int)(LabeledNumericUpDownStartX.Value * 10);
            // The cast to int truncates. 12.5 mm becomes 125, and any digit beyond the first
            // decimal is dropped.
            m_SelectedItem.StartPointY = (int)(LabeledNumericUpDownStartY.Value * 10);
            m_SelectedItem.EndPointX = (int)(LabeledNumericUpDownEndX.Value * 10);
            m_SelectedItem.EndPointY = (int)(LabeledNumericUpDownEndY.Value * 10);
            // 印字ページ条件
            if (GroupBoxMultiPage.Visible) {
                // All four slots are copied, including disabled ones. This happens only when the
                // group is visible, which means the paper is not rolled.
                m_SelectedItem.PrintPage[0] = this.MultiCheckBoxPrintPage.GetSelected(0);
                m_SelectedItem.PrintPage[1] = this.MultiCheckBoxPrintPage.GetSelected(1);
                m_SelectedItem.PrintPage[2] = this.MultiCheckBoxPrintPage.GetSelected(2);
                m_SelectedItem.PrintPage[3] = this.MultiCheckBoxPrintPage.GetSelected(3);
            }
        }

        protected virtual void RetrieveFormItemValuesCore() {
            // m_ModifiedItem exists only if the colour dialog was opened. Otherwise the item's
            // colour and fill are left as they were.
            if (m_ModifiedItem != null) {
                m_SelectedItem.PenColor = m_ModifiedItem.PenColor;
                // Fill settings are copied only for box items, because both objects are cast to
                // FormatItemBox here.
                if (m_Itemtype == typeof(FormatItemBox)) {
                    FormatItemBox selBox = m_SelectedItem as FormatItemBox;
                    FormatItemBox modifyBox = m_ModifiedItem as FormatItemBox;
                    selBox.FillLineStyle = modifyBox.FillLineStyle;
                    selBox.Fill = modifyBox.Fill;
                    selBox.FillColor = modifyBox.FillColor;
                }
            }
            // 線種類
            switch (LabeledComboBoxLineStyle.SelectedIndex) {
                case 0:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case 1:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case 2:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case 3:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
                case 4:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;
                default:
                    this.m_SelectedItem.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
            // 線幅
            this.m_SelectedItem.PenWidth = this.LabeledComboBoxPenSize.SelectedIndex + 1;
        }



        #endregion    // イベント制御

        private void tormetoButton1_Click(object sender, EventArgs e) {
            ConditionDialogColor.DialogType dialogType = ConditionDialogColor.DialogType.Slash;

            if (m_ModifiedItem == null) {
                if (m_Itemtype == typeof(FormatItemBox)) {
                    // The clone is made once and reused, so colour edits from repeated openings
                    // add up. m_SelectedItem itself stays untouched until OK.
                    m_ModifiedItem = m_SelectedItem.Clone() as FormatItemBox;
                }
                else {
                    m_ModifiedItem = m_SelectedItem.Clone() as FormatItemSlash;
                }
            }

            if (m_Itemtype == typeof(FormatItemBox)) {
                // Box items open the colour dialog in Box mode. All other types use Slash mode.
                dialogType = ConditionDialogColor.DialogType.Box;
            }

            // The colour dialog edits the clone and is disposed when it closes. Its result is not
            // checked here.
            using (ConditionDialogColor dialog = new ConditionDialogColor(dialogType, (FormatItemBase)m_ModifiedItem, this.m_Controller.ModifiedPaperSettings)) {
                dialog.ShowDialog(this);
            }
        }

        private void LabeledComboBoxLineStyle_SelectedIndexChanged(object sender, EventArgs e) {
            // Any style other than solid forces the width to index 0, a width of 1, and locks the
            // width combo. Choosing solid unlocks it again.
            if (LabeledComboBoxLineStyle.SelectedIndex != 0) {
                LabeledComboBoxPenSize.SelectedIndex = 0;
                LabeledComboBoxPenSize.Enabled = false;
            }
            else {
                LabeledComboBoxPenSize.Enabled = true;
            }
        }

        /// <summary>
        /// ファンクションキーの処理です。
        /// </summary>
        /// <param name="keyData">キー情報</param>
        /// <returns>処理を行った場合は、<c>true</c>が返ります。</returns>
        protected override bool ProcessDialogKey(Keys keyData) {
            if (keyData == Keys.F8) {
                // F8 runs the same handler as clicking the colour button, and returning true stops
                // further key handling.
                this.ButtonColor.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        private void LabelColorCondition_MouseDown(object sender, MouseEventArgs e) {
            // A left click on the label only moves focus to the colour button. It does not open
            // the colour dialog.
            if(e.Button == MouseButtons.Left) {
                ButtonColor.Focus();
            }
        }

    }
}

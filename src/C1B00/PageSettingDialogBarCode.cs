/*
 * Edits a bar-code label page setting in a modal dialog. The constructor stores the settings
 * object, the controller and the item list. OnLoad fills the boxes from the settings and loads the
 * print condition for the layout number. The print-settings button, or F11, edits and saves that
 * condition at once. OK checks the name, writes the boxes back into the same settings object and
 * has the controller delete items whose start point lies beyond the new label size. Sizes and
 * offsets are stored as whole numbers worth ten times the millimetre value shown, so every
 * transfer divides or multiplies by 10.
 */
using TORMETO.Kon.Tools;
using TORMETO.UITools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMETO.Kon.Client.Format.C1B00
{
    /// <summary>
    /// ラベルの設定ダイアログです。
    /// </summary>
    public class PageSettingDialogBarCode : TormetoDialog
    {
        /// <summary>
        /// 選択した設定情報格納用プロパティ
        /// </summary>
        private PageSettingsBarCode m_SelectedPageSettings = null;

        /// <summary>
        /// コントローラオブジェクト
        /// </summary>
        private Controller m_Controller = null;

        /// <summary>
        /// 帳票データ
        /// </summary>
        private List<FormatItemBase> m_Items = null;

        #region 初期化

        /// <summary>
        /// コンストラクター
        /// </summary>
        private PageSettingDialogBarCode()
        {
            // Builds the designer-laid-out controls; the internal constructor chains here through
            // this(), so the controls exist before any field is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pageSettings">ページサイズ情報</param>
        /// <param name="items">帳票データ</param>
        internal PageSettingDialogBarCode(Controller controller, PageSettingsBarCode pageSettings, List<FormatItemBase> items)
            : this()
        {
            // This is the object RetrieveFormItemValues writes into when OK succeeds; on cancel or
            // a failed check nothing is written to it.
            m_SelectedPageSettings = pageSettings;
            // Neither the controller nor the page settings is checked for null, and OnLoad
            // dereferences both, so callers must pass real objects.
            m_Controller = controller;
            // A null list becomes an empty one, so ClearItemOutOfPaper can enumerate it without a
            // null check and simply deletes nothing.
            if (items == null)
                m_Items = new List<FormatItemBase>();
            else
                m_Items = items;
        }

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Order matters here: the base load runs first, then the boxes are filled with each
            // stored value divided by 10 (LabelHeight 505 shows as 50.5). After that the print
            // condition for this layout number is loaded, and that load must come before
            // PrinterName is read from the controller.
            base.OnLoad(e);

            // 設定用紙情報初期化
            InitializeFormItemValues();

            // 印刷条件読込
            m_Controller.LoadPrintCondition(m_SelectedPageSettings.LayoutNumber);
            // プリンタ名を画面に設定
            this.LabelPrinterName.Text = m_Controller.PrintCondition.PrinterName;


            // Gives the name box the first focus once every value is in place, so the dialog opens
            // ready for typing the label name.
            LabeledTextBoxName.Select();
        }

        /// <summary>
        /// 設定情報の初期表示
        /// </summary>
        private void InitializeFormItemValues()
        {
            // ラベルの名称
            this.LabeledTextBoxName.Text = m_SelectedPageSettings.PaperName;

            // ラベルの高さ
            LabeledNumericLabelHeight.Value = (decimal)m_SelectedPageSettings.LabelHeight / 10;
            // ラベルの幅
            LabeledNumericLabelWidth.Value = (decimal)m_SelectedPageSettings.LabelWidth / 10;

            // 横の補正値
            LabeledNumericAdjustLeft.Value = (decimal)m_SelectedPageSettings.PrintAdjustX / 10;
            // 縦の補正値
            LabeledNumericAdjustTop.Value = (decimal)m_SelectedPageSettings.PrintAdjustY / 10;
        }
        #endregion

        #region ダイレクトイベント処理系

        /// <summary>
        /// プロセスダイアログキーの処理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // 印刷条件
            if (keyData == Keys.F11)
            {
                // The shortcut goes through PerformClick, so F11 runs the same handler as a mouse
                // click. keyData includes modifier bits, so Shift+F11 and similar combinations do
                // not equal Keys.F11 and fall through.
                this.ButtonPrintCondition.PerformClick();
                // Returning true marks the key as handled, so the base class does no further
                // processing of it.
                return true;
            }
            // Every other key keeps whatever handling the base dialog gives it.
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Opens the print settings dialog on the controller's print condition. Only when that
        /// dialog ends with OK does it save the condition under this layout number and refresh the
        /// printer name shown. The using block disposes the dialog on every path.
        /// </summary>
        private void ButtonPrintCondition_Click(object sender, EventArgs e)
        {
            // 印刷設定を実施。実施後設定した印刷条件を画面に設定する
            using (var form = new PrintSettingsDialog())
            {
                // Hands the dialog the condition the controller loaded in OnLoad for this layout
                // number.
                form.PrintCondition = m_Controller.PrintCondition;
                form.FontGradationDisable = true;
                // Selects the bar-code printer item set of the shared print dialog; these options
                // are set before ShowDialog is called.
                form.FormalPrintItemFlags = PrintSettingItemFlags.BarCodePrinter;
                form.StartUpFormalPrintVisible = false;

                // Cancel or any other result skips both the save and the refresh of the printer
                // name.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The save happens now, whatever way this label dialog itself later closes, OK
                    // or Cancel.
                    m_Controller.SavePrintCondition(m_SelectedPageSettings.LayoutNumber);
                    // プリンタ名を画面に設定
                    this.LabelPrinterName.Text = m_Controller.PrintCondition.PrinterName;
                }
            }
        }

        
        #endregion

        #region イベント処理系

        /// <summary>
        /// OKボタンを Click したときに発生するイベントです。
        /// </summary>
        protected override void ClickOkButton()
        {
            // Moving focus to the OK button takes it away from the box being edited, so a value
            // still being typed is committed before it is checked and read.
            this.ButtonOK.Select();
            if (!ValidateFormItemValues())
            {
                // Setting DialogResult to None keeps the modal dialog open after a failed check.
                // Returning skips both the write-back and base.ClickOkButton, so the settings
                // object stays untouched.
                DialogResult = DialogResult.None;
                return;
            }

            // Values are written back only after the check passes and before the base OK handling
            // runs.
            RetrieveFormItemValues();

            base.ClickOkButton();
        }
        /// <summary>
        /// コントロールの内容が妥当かチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidateFormItemValues()
        {
            // Only the name is checked here. Sizes and offsets are held in range by the numeric
            // boxes' Minimum and Maximum set in InitializeComponent: 0.1 to 381.3 for sizes and
            // -999.9 to 999.9 for offsets.
            if (string.IsNullOrEmpty(this.LabeledTextBoxName.Text))
            {
                // Shows the warning with the dialog's title as its caption; returning false makes
                // ClickOkButton keep the dialog open.
                TormetoMessageBox.ShowExclamation(this, "用紙の名称が未入力です。", this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力値を選択した用紙情報に設定します
        /// </summary>
        private void RetrieveFormItemValues()
        {
            // Trailing spaces are removed before the name is stored; leading spaces are kept.
            m_SelectedPageSettings.PaperName = this.LabeledTextBoxName.Text.TrimEnd();
            // Each box is multiplied by 10 and cast to int, the reverse of the division done on
            // load, so 50.5 becomes 505. The cast truncates toward zero and drops any digit past
            // the first decimal. The 0.1 to 381.3 range of the size boxes therefore stores 1 to
            // 3813.
            m_SelectedPageSettings.LabelHeight = (int)(LabeledNumericLabelHeight.Value * 10);
            m_SelectedPageSettings.LabelWidth = (int)(LabeledNumericLabelWidth.Value * 10);
            // Offsets may be negative: -12.3 stores as -123, and the box range -999.9 to 999.9
            // stores -9999 to 9999.
            m_SelectedPageSettings.PrintAdjustX = (int)(LabeledNumericAdjustLeft.Value * 10);
            // The new width and height written above are what ClearItemOutOfPaper compares
            // against, so the removal must run after these assignments.
            m_SelectedPageSettings.PrintAdjustY = (int)(LabeledNumericAdjustTop.Value * 10);

            // 用紙外にあるアイテムを削除する
            ClearItemOutOfPaper();
        }

        /// <summary>
        /// 用紙外にあるアイテムを削除する
        /// </summary>
        private void ClearItemOutOfPaper()
        {
            // Items to delete are gathered first and deleted after the loop, so m_Items is not
            // changed while foreach walks it. This matters if the controller's DeleteItem removes
            // from that same list. Each deletion goes through the controller, keyed by the item's
            // Flid and RevNo pair.
            List<FormatItemBase> removeList = new List<FormatItemBase>();

            // Only each item's start point is tested; an item that starts inside the label but
            // reaches past its edge is kept.
            foreach (FormatItemBase item in m_Items)
            {
                // Read from the settings object just updated, so the new label size decides
                // removal, not the size the dialog opened with.
                int width = m_SelectedPageSettings.LabelWidth;
                int height = m_SelectedPageSettings.LabelHeight;
                
                // The test is strict: with LabelWidth 500, an item at StartPointX 500 stays and
                // one at 501 is removed. Either coordinate over its limit is enough, and the print
                // offsets play no part.
                if (item.StartPointX > width ||
                    item.StartPointY > height)
                    // 幅、高さを超える場合はアイテム削除
                    removeList.Add(item);
            }

            // 削除されるアイテムを削除する
            removeList.ForEach(remove => m_Controller.DeleteItem(new KeyValuePair<int, int>(remove.Flid, remove.RevNo)));
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true) and only
            // when it is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs on both the explicit and the finalizer path, so the inherited
            // dialog releases its own resources.
            base.Dispose(disposing);
        }

        #endregion
        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent ()
		{
            this.FlowLayoutBase = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.GroupBoxLabel = new TORMETO.Controls.TormetoGroupBox();
            this.FlowLayoutPage = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabeledTextBoxName = new TORMETO.Controls.TormetoLabeledTextBox();
            this.LabeledNumericLabelHeight = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelHeightUnit = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericLabelWidth = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabelWidthUnit = new TORMETO.Controls.TormetoLabel();
            this.GroupBoxAdjust = new TORMETO.Controls.TormetoGroupBox();
            this.tormetoFlowLayoutPanel1 = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabeledNumericAdjustLeft = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.tormetoLabel1 = new TORMETO.Controls.TormetoLabel();
            this.LabeledNumericAdjustTop = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.tormetoLabel2 = new TORMETO.Controls.TormetoLabel();
            this.GroupBoxPrinter = new TORMETO.Controls.TormetoGroupBox();
            this.ButtonPrintCondition = new TORMETO.Controls.TormetoButton();
            this.LabelPrinterName = new TORMETO.Controls.TormetoLabel();
            // Layout is suspended on every container before the many property changes below, so
            // they produce one layout pass at ResumeLayout rather than one per change.
            this.FlowLayoutBase.SuspendLayout();
            this.GroupBoxLabel.SuspendLayout();
            this.FlowLayoutPage.SuspendLayout();
            this.GroupBoxAdjust.SuspendLayout();
            this.tormetoFlowLayoutPanel1.SuspendLayout();
            this.GroupBoxPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(94, 230);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(172, 230);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(250, 230);
            // 
            // FlowLayoutBase
            // 
            this.FlowLayoutBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // FlowLayoutBase stacks the three group boxes. The flow breaks set on the first two
            // put each box on its own row, giving label settings, then print offsets, then
            // printer, from top to bottom.
            this.FlowLayoutBase.Controls.Add(this.GroupBoxLabel);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxAdjust);
            this.FlowLayoutBase.Controls.Add(this.GroupBoxPrinter);
            this.FlowLayoutBase.Location = new System.Drawing.Point(9, 9);
            this.FlowLayoutBase.Name = "FlowLayoutBase";
            this.FlowLayoutBase.Size = new System.Drawing.Size(313, 209);
            this.FlowLayoutBase.TabIndex = 0;
            // 
            // GroupBoxLabel
            // 
            this.GroupBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxLabel.AutoTopMargin = false;
            this.GroupBoxLabel.Controls.Add(this.FlowLayoutPage);
            this.FlowLayoutBase.SetFlowBreak(this.GroupBoxLabel, true);
            this.GroupBoxLabel.LabeledLineVisible = true;
            this.GroupBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxLabel.Name = "GroupBoxLabel";
            this.GroupBoxLabel.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.GroupBoxLabel.Size = new System.Drawing.Size(313, 89);
            this.GroupBoxLabel.TabIndex = 0;
            this.GroupBoxLabel.TabStop = false;
            this.GroupBoxLabel.Text = "ラベル設定";
            // 
            // FlowLayoutPage
            // 
            this.FlowLayoutPage.Controls.Add(this.LabeledTextBoxName);
            // Flow breaks after the name box and after each mm label put the name alone on the
            // first row and each size box with its unit on the rows below.
            this.FlowLayoutPage.Controls.Add(this.LabeledNumericLabelHeight);
            this.FlowLayoutPage.Controls.Add(this.LabelHeightUnit);
            this.FlowLayoutPage.Controls.Add(this.LabeledNumericLabelWidth);
            this.FlowLayoutPage.Controls.Add(this.LabelWidthUnit);
            this.FlowLayoutPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPage.Location = new System.Drawing.Point(6, 20);
            this.FlowLayoutPage.Name = "FlowLayoutPage";
            this.FlowLayoutPage.Size = new System.Drawing.Size(307, 69);
            this.FlowLayoutPage.TabIndex = 0;
            // 
            // LabeledTextBoxName
            // 
            this.LabeledTextBoxName.ClientProcess = null;
            this.FlowLayoutPage.SetFlowBreak(this.LabeledTextBoxName, true);
            this.LabeledTextBoxName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.LabeledTextBoxName.LabelText = "ラベルの名称(&A)";
            this.LabeledTextBoxName.LimitLength = 28;
            this.LabeledTextBoxName.Location = new System.Drawing.Point(0, 0);
            this.LabeledTextBoxName.MaxTextLength = 29;
            this.LabeledTextBoxName.Name = "LabeledTextBoxName";
            this.LabeledTextBoxName.Size = new System.Drawing.Size(294, 20);
            this.LabeledTextBoxName.TabIndex = 1;
            // 
            // LabeledNumericLabelHeight
            // 
            this.LabeledNumericLabelHeight.ClientProcess = null;
            // One decimal place with an increment of 0.1 matches the storage in tenths, so each
            // spinner step changes the stored integer by exactly 1.
            this.LabeledNumericLabelHeight.DecimalPlaces = 1;
            this.LabeledNumericLabelHeight.HelpContentsId = "";
            // The decimal(int[]) arguments are the low, middle and high 32 bits and a flags word.
            // Flags 65536 put a scale of 1 in bits 16 to 23, so {1,0,0,65536} is 0.1.
            this.LabeledNumericLabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericLabelHeight.LabelText = "ラベル高さ(&B)";
            this.LabeledNumericLabelHeight.Location = new System.Drawing.Point(0, 19);
            // {3813,0,0,65536} is 381.3, the largest height the box accepts; it is stored as 3813.
            this.LabeledNumericLabelHeight.Maximum = new decimal(new int[] {
            3813,
            0,
            0,
            65536});
            this.LabeledNumericLabelHeight.MaxTextLength = 10;
            // A minimum of 0.1 stops a zero or negative size from being entered; the smallest
            // stored size is 1.
            this.LabeledNumericLabelHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericLabelHeight.Name = "LabeledNumericLabelHeight";
            this.LabeledNumericLabelHeight.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericLabelHeight.TabIndex = 3;
            this.LabeledNumericLabelHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Designer default of 0.1; InitializeFormItemValues replaces it with the stored size
            // in OnLoad.
            this.LabeledNumericLabelHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelHeightUnit
            // 
            this.FlowLayoutPage.SetFlowBreak(this.LabelHeightUnit, true);
            this.LabelHeightUnit.Location = new System.Drawing.Point(182, 19);
            this.LabelHeightUnit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LabelHeightUnit.MaxTextLength = 12;
            this.LabelHeightUnit.Name = "LabelHeightUnit";
            this.LabelHeightUnit.Size = new System.Drawing.Size(72, 20);
            this.LabelHeightUnit.TabIndex = 4;
            this.LabelHeightUnit.Text = "mm";
            // 
            // LabeledNumericLabelWidth
            // 
            this.LabeledNumericLabelWidth.ClientProcess = null;
            this.LabeledNumericLabelWidth.DecimalPlaces = 1;
            this.LabeledNumericLabelWidth.HelpContentsId = "";
            this.LabeledNumericLabelWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericLabelWidth.LabelText = "ラベル幅(&C)";
            this.LabeledNumericLabelWidth.Location = new System.Drawing.Point(0, 38);
            // The width shares the height's range of 0.1 to 381.3 and its 0.1 step.
            this.LabeledNumericLabelWidth.Maximum = new decimal(new int[] {
            3813,
            0,
            0,
            65536});
            this.LabeledNumericLabelWidth.MaxTextLength = 10;
            this.LabeledNumericLabelWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericLabelWidth.Name = "LabeledNumericLabelWidth";
            this.LabeledNumericLabelWidth.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericLabelWidth.TabIndex = 5;
            this.LabeledNumericLabelWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericLabelWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelWidthUnit
            // 
            this.FlowLayoutPage.SetFlowBreak(this.LabelWidthUnit, true);
            this.LabelWidthUnit.Location = new System.Drawing.Point(182, 38);
            this.LabelWidthUnit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LabelWidthUnit.MaxTextLength = 12;
            this.LabelWidthUnit.Name = "LabelWidthUnit";
            this.LabelWidthUnit.Size = new System.Drawing.Size(72, 20);
            this.LabelWidthUnit.TabIndex = 6;
            this.LabelWidthUnit.Text = "mm";
            // 
            // GroupBoxAdjust
            // 
            this.GroupBoxAdjust.AutoTopMargin = false;
            this.GroupBoxAdjust.Controls.Add(this.tormetoFlowLayoutPanel1);
            this.FlowLayoutBase.SetFlowBreak(this.GroupBoxAdjust, true);
            this.GroupBoxAdjust.LabeledLineVisible = true;
            this.GroupBoxAdjust.Location = new System.Drawing.Point(0, 88);
            this.GroupBoxAdjust.Name = "GroupBoxAdjust";
            this.GroupBoxAdjust.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.GroupBoxAdjust.Size = new System.Drawing.Size(313, 68);
            this.GroupBoxAdjust.TabIndex = 1;
            this.GroupBoxAdjust.TabStop = false;
            this.GroupBoxAdjust.Text = "印字位置補正";
            // 
            // tormetoFlowLayoutPanel1
            // 
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledNumericAdjustLeft);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.tormetoLabel1);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.LabeledNumericAdjustTop);
            this.tormetoFlowLayoutPanel1.Controls.Add(this.tormetoLabel2);
            this.tormetoFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tormetoFlowLayoutPanel1.Location = new System.Drawing.Point(6, 20);
            this.tormetoFlowLayoutPanel1.Name = "tormetoFlowLayoutPanel1";
            this.tormetoFlowLayoutPanel1.Size = new System.Drawing.Size(307, 48);
            this.tormetoFlowLayoutPanel1.TabIndex = 0;
            // 
            // LabeledNumericAdjustLeft
            // 
            this.LabeledNumericAdjustLeft.ClientProcess = null;
            this.LabeledNumericAdjustLeft.DecimalPlaces = 1;
            this.LabeledNumericAdjustLeft.HelpContentsId = "";
            this.LabeledNumericAdjustLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericAdjustLeft.LabelText = "横(&D)";
            this.LabeledNumericAdjustLeft.Location = new System.Drawing.Point(0, 0);
            // 9999 with scale 1 is 999.9, the largest offset the box accepts.
            this.LabeledNumericAdjustLeft.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericAdjustLeft.MaxTextLength = 10;
            // Flags -2147418112 are 0x80010000: the sign bit set plus a scale of 1. This minimum
            // is therefore -999.9, making the offset range symmetric.
            this.LabeledNumericAdjustLeft.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
            this.LabeledNumericAdjustLeft.Name = "LabeledNumericAdjustLeft";
            this.LabeledNumericAdjustLeft.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericAdjustLeft.TabIndex = 7;
            // No Value is set for the offset boxes, so they start at 0 until OnLoad fills them.
            this.LabeledNumericAdjustLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tormetoLabel1
            // 
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.tormetoLabel1, true);
            this.tormetoLabel1.Location = new System.Drawing.Point(182, 0);
            this.tormetoLabel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tormetoLabel1.MaxTextLength = 12;
            this.tormetoLabel1.Name = "tormetoLabel1";
            this.tormetoLabel1.Size = new System.Drawing.Size(72, 20);
            this.tormetoLabel1.TabIndex = 8;
            this.tormetoLabel1.Text = "mm";
            // 
            // LabeledNumericAdjustTop
            // 
            this.LabeledNumericAdjustTop.ClientProcess = null;
            this.LabeledNumericAdjustTop.DecimalPlaces = 1;
            this.LabeledNumericAdjustTop.HelpContentsId = "";
            this.LabeledNumericAdjustTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.LabeledNumericAdjustTop.LabelText = "縦(&E)";
            this.LabeledNumericAdjustTop.Location = new System.Drawing.Point(0, 19);
            // The vertical offset has the same 999.9 maximum as the horizontal one.
            this.LabeledNumericAdjustTop.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.LabeledNumericAdjustTop.MaxTextLength = 10;
            // The same sign-and-scale flags give a vertical minimum of -999.9.
            this.LabeledNumericAdjustTop.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
            this.LabeledNumericAdjustTop.Name = "LabeledNumericAdjustTop";
            this.LabeledNumericAdjustTop.Size = new System.Drawing.Size(180, 20);
            this.LabeledNumericAdjustTop.TabIndex = 9;
            this.LabeledNumericAdjustTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tormetoLabel2
            // 
            this.tormetoFlowLayoutPanel1.SetFlowBreak(this.tormetoLabel2, true);
            this.tormetoLabel2.Location = new System.Drawing.Point(182, 19);
            this.tormetoLabel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tormetoLabel2.MaxTextLength = 12;
            this.tormetoLabel2.Name = "tormetoLabel2";
            this.tormetoLabel2.Size = new System.Drawing.Size(72, 20);
            this.tormetoLabel2.TabIndex = 10;
            this.tormetoLabel2.Text = "mm";
            // 
            // GroupBoxPrinter
            // 
            this.GroupBoxPrinter.AutoTopMargin = false;
            this.GroupBoxPrinter.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxPrinter.Controls.Add(this.ButtonPrintCondition);
            this.GroupBoxPrinter.Controls.Add(this.LabelPrinterName);
            this.GroupBoxPrinter.LabeledLineVisible = true;
            this.GroupBoxPrinter.Location = new System.Drawing.Point(0, 155);
            this.GroupBoxPrinter.Name = "GroupBoxPrinter";
            this.GroupBoxPrinter.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
            this.GroupBoxPrinter.Size = new System.Drawing.Size(313, 49);
            this.GroupBoxPrinter.TabIndex = 4;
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
            // This wiring is what both mouse clicks and the F11 PerformClick reach.
            this.ButtonPrintCondition.Click += new System.EventHandler(this.ButtonPrintCondition_Click);
            // 
            // LabelPrinterName
            // 
            this.LabelPrinterName.Location = new System.Drawing.Point(6, 22);
            this.LabelPrinterName.MaxTextLength = 30;
            this.LabelPrinterName.Name = "LabelPrinterName";
            this.LabelPrinterName.Size = new System.Drawing.Size(180, 20);
            this.LabelPrinterName.TabIndex = 105;
            // Placeholder text, shown only until OnLoad replaces it with the controller's printer
            // name.
            this.LabelPrinterName.Text = "プリンタ名";
            // 
            // PageSettingDialogBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // Font-based autoscaling against the 6 by 12 base size rescales the fixed pixel
            // locations above when the system font differs.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 264);
            this.Controls.Add(this.FlowLayoutBase);
            this.Name = "PageSettingDialogBarCode";
            this.StatusBarVisible = false;
            this.Text = "ラベルの設定";
            // Each SetChildIndex to 0 brings that control to the front of the z-order in turn.
            // After these calls ButtonHelp is frontmost, then ButtonCancel and ButtonOK, with the
            // layout panel behind them.
            this.Controls.SetChildIndex(this.FlowLayoutBase, 0);
            this.Controls.SetChildIndex(this.ButtonOK, 0);
            this.Controls.SetChildIndex(this.ButtonCancel, 0);
            this.Controls.SetChildIndex(this.ButtonHelp, 0);
            // ResumeLayout(false) turns layout back on without forcing an immediate pass; the form
            // lays itself out when shown.
            this.FlowLayoutBase.ResumeLayout(false);
            this.GroupBoxLabel.ResumeLayout(false);
            this.FlowLayoutPage.ResumeLayout(false);
            this.GroupBoxAdjust.ResumeLayout(false);
            this.tormetoFlowLayoutPanel1.ResumeLayout(false);
            this.GroupBoxPrinter.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Of these controls, the code reads or writes the name box, the four numeric boxes, the
        /// printer name label and the print condition button. Fields marked protected can also be
        /// reached from derived dialogs.
        /// </summary>
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutBase;
        private TORMETO.Controls.TormetoGroupBox GroupBoxLabel;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutPage;
        protected TORMETO.Controls.TormetoLabeledTextBox LabeledTextBoxName;
        private TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericLabelHeight;
        private TORMETO.Controls.TormetoLabel LabelHeightUnit;
        private TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericLabelWidth;
        private TORMETO.Controls.TormetoLabel LabelWidthUnit;
        private TORMETO.Controls.TormetoGroupBox GroupBoxAdjust;
        private TORMETO.Controls.TormetoFlowLayoutPanel tormetoFlowLayoutPanel1;
        private TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericAdjustLeft;
        private TORMETO.Controls.TormetoLabel tormetoLabel1;
        private TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericAdjustTop;
        private TORMETO.Controls.TormetoLabel tormetoLabel2;
        protected TORMETO.Controls.TormetoGroupBox GroupBoxPrinter;
        protected TORMETO.Controls.TormetoButton ButtonPrintCondition;
        protected TORMETO.Controls.TormetoLabel LabelPrinterName;
		#endregion
	}
}

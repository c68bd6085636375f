namespace TORMETO.Kon.Client.Format
{
	partial class ConditionDialogBarCode
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ で生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.FlowLayoutBase = new TORMETO.Controls.TormetoFlowLayoutPanel();
			this.GroupBoxPrintStart = new TORMETO.Controls.TormetoGroupBox();
			this.FlowLayoutStart = new TORMETO.Controls.TormetoFlowLayoutPanel();
			this.LabeledNumericUpDownStartX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabelMilliStartY = new TORMETO.Controls.TormetoLabel();
			this.LabeledNumericUpDownStartY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabelMilliStartX = new TORMETO.Controls.TormetoLabel();
			this.GroupBoxPrintEnd = new TORMETO.Controls.TormetoGroupBox();
			this.FlowLayoutEnd = new TORMETO.Controls.TormetoFlowLayoutPanel();
			this.LabeledNumericUpDownEndX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabelMilliEndY = new TORMETO.Controls.TormetoLabel();
			this.LabeledNumericUpDownEndY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabelMilliEndX = new TORMETO.Controls.TormetoLabel();
			this.GroupBoxEdit = new TORMETO.Controls.TormetoGroupBox();
			this.FlowLayoutEdit = new TORMETO.Controls.TormetoFlowLayoutPanel();
			this.LabeledComboTarget = new TORMETO.Controls.TormetoLabeledComboBox();
			this.MultiRadioType = new TORMETO.Controls.TormetoMultiRadioButton();
			this.MultiRadioStartStop = new TORMETO.Controls.TormetoMultiRadioButton();
			this.LabeledComboStartStop = new TORMETO.Controls.TormetoLabeledComboBox();
			this.LabeledComboCheckDigit = new TORMETO.Controls.TormetoLabeledComboBox();
			this.CheckBoxPrintCode = new TORMETO.Controls.TormetoCheckBox();
			this.FlowLayoutBase.SuspendLayout();
			this.GroupBoxPrintStart.SuspendLayout();
			this.FlowLayoutStart.SuspendLayout();
			this.GroupBoxPrintEnd.SuspendLayout();
			this.FlowLayoutEnd.SuspendLayout();
			this.GroupBoxEdit.SuspendLayout();
			this.FlowLayoutEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(200, 238);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Location = new System.Drawing.Point(278, 238);
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Location = new System.Drawing.Point(356, 238);
			// 
			// FlowLayoutBase
			// 
			this.FlowLayoutBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.FlowLayoutBase.Controls.Add(this.GroupBoxPrintStart);
			this.FlowLayoutBase.Controls.Add(this.GroupBoxPrintEnd);
			this.FlowLayoutBase.Controls.Add(this.GroupBoxEdit);
			this.FlowLayoutBase.Location = new System.Drawing.Point(9, 9);
			this.FlowLayoutBase.Name = "FlowLayoutBase";
			this.FlowLayoutBase.Size = new System.Drawing.Size(419, 217);
			this.FlowLayoutBase.TabIndex = 0;
			// 
			// GroupBoxPrintStart
			// 
			this.GroupBoxPrintStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GroupBoxPrintStart.AutoTopMargin = false;
			this.GroupBoxPrintStart.BottomControl = null;
			this.GroupBoxPrintStart.Controls.Add(this.FlowLayoutStart);
			this.FlowLayoutBase.SetFlowBreak(this.GroupBoxPrintStart, true);
			this.GroupBoxPrintStart.LabeledLineVisible = true;
			this.GroupBoxPrintStart.Location = new System.Drawing.Point(0, 0);
			this.GroupBoxPrintStart.Name = "GroupBoxPrintStart";
			this.GroupBoxPrintStart.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
			this.GroupBoxPrintStart.Size = new System.Drawing.Size(414, 50);
			this.GroupBoxPrintStart.TabIndex = 0;
			this.GroupBoxPrintStart.TabStop = false;
			this.GroupBoxPrintStart.Text = "印字開始位置(&A)";
			// 
			// FlowLayoutStart
			// 
			this.FlowLayoutStart.Controls.Add(this.LabeledNumericUpDownStartX);
			this.FlowLayoutStart.Controls.Add(this.LabelMilliStartY);
			this.FlowLayoutStart.Controls.Add(this.LabeledNumericUpDownStartY);
			this.FlowLayoutStart.Controls.Add(this.LabelMilliStartX);
			this.FlowLayoutStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlowLayoutStart.Location = new System.Drawing.Point(6, 20);
			this.FlowLayoutStart.Name = "FlowLayoutStart";
			this.FlowLayoutStart.Size = new System.Drawing.Size(408, 30);
			this.FlowLayoutStart.TabIndex = 115;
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
			this.LabeledNumericUpDownStartX.Location = new System.Drawing.Point(0, 0);
			this.LabeledNumericUpDownStartX.Maximum = new decimal(new int[] {
            3813,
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
			// LabelMilliStartY
			// 
			this.LabelMilliStartY.Location = new System.Drawing.Point(98, 0);
			this.LabelMilliStartY.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.LabelMilliStartY.MaxTextLength = 4;
			this.LabelMilliStartY.Name = "LabelMilliStartY";
			this.LabelMilliStartY.Size = new System.Drawing.Size(24, 20);
			this.LabelMilliStartY.TabIndex = 114;
			this.LabelMilliStartY.Text = "mm";
			this.LabelMilliStartY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.LabeledNumericUpDownStartY.Location = new System.Drawing.Point(124, 0);
			this.LabeledNumericUpDownStartY.Maximum = new decimal(new int[] {
            3813,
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
			// LabelMilliStartX
			// 
			this.LabelMilliStartX.Location = new System.Drawing.Point(222, 0);
			this.LabelMilliStartX.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.LabelMilliStartX.MaxTextLength = 4;
			this.LabelMilliStartX.Name = "LabelMilliStartX";
			this.LabelMilliStartX.Size = new System.Drawing.Size(24, 20);
			this.LabelMilliStartX.TabIndex = 113;
			this.LabelMilliStartX.Text = "mm";
			this.LabelMilliStartX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GroupBoxPrintEnd
			// 
			this.GroupBoxPrintEnd.AutoTopMargin = false;
			this.GroupBoxPrintEnd.BottomControl = null;
			this.GroupBoxPrintEnd.Controls.Add(this.FlowLayoutEnd);
			this.FlowLayoutBase.SetFlowBreak(this.GroupBoxPrintEnd, true);
			this.GroupBoxPrintEnd.LabeledLineVisible = true;
			this.GroupBoxPrintEnd.Location = new System.Drawing.Point(0, 49);
			this.GroupBoxPrintEnd.Name = "GroupBoxPrintEnd";
			this.GroupBoxPrintEnd.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
			this.GroupBoxPrintEnd.Size = new System.Drawing.Size(414, 50);
			this.GroupBoxPrintEnd.TabIndex = 1;
			this.GroupBoxPrintEnd.TabStop = false;
			this.GroupBoxPrintEnd.Text = "印字終了位置(&B)";
			// 
			// FlowLayoutEnd
			// 
			this.FlowLayoutEnd.Controls.Add(this.LabeledNumericUpDownEndX);
			this.FlowLayoutEnd.Controls.Add(this.LabelMilliEndY);
			this.FlowLayoutEnd.Controls.Add(this.LabeledNumericUpDownEndY);
			this.FlowLayoutEnd.Controls.Add(this.LabelMilliEndX);
			this.FlowLayoutEnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlowLayoutEnd.Location = new System.Drawing.Point(6, 20);
			this.FlowLayoutEnd.Name = "FlowLayoutEnd";
			this.FlowLayoutEnd.Size = new System.Drawing.Size(408, 30);
			this.FlowLayoutEnd.TabIndex = 117;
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
			this.LabeledNumericUpDownEndX.Location = new System.Drawing.Point(0, 0);
			this.LabeledNumericUpDownEndX.Maximum = new decimal(new int[] {
            3813,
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
			// LabelMilliEndY
			// 
			this.LabelMilliEndY.Location = new System.Drawing.Point(98, 0);
			this.LabelMilliEndY.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.LabelMilliEndY.MaxTextLength = 4;
			this.LabelMilliEndY.Name = "LabelMilliEndY";
			this.LabelMilliEndY.Size = new System.Drawing.Size(24, 20);
			this.LabelMilliEndY.TabIndex = 116;
			this.LabelMilliEndY.Text = "mm";
			this.LabelMilliEndY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.LabeledNumericUpDownEndY.Location = new System.Drawing.Point(124, 0);
			this.LabeledNumericUpDownEndY.Maximum = new decimal(new int[] {
            3813,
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
			// LabelMilliEndX
			// 
			this.LabelMilliEndX.Location = new System.Drawing.Point(222, 0);
			this.LabelMilliEndX.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.LabelMilliEndX.MaxTextLength = 4;
			this.LabelMilliEndX.Name = "LabelMilliEndX";
			this.LabelMilliEndX.Size = new System.Drawing.Size(24, 20);
			this.LabelMilliEndX.TabIndex = 115;
			this.LabelMilliEndX.Text = "mm";
			this.LabelMilliEndX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GroupBoxEdit
			// 
			this.GroupBoxEdit.AutoTopMargin = false;
			this.GroupBoxEdit.BottomControl = null;
			this.GroupBoxEdit.Controls.Add(this.FlowLayoutEdit);
			this.FlowLayoutBase.SetFlowBreak(this.GroupBoxEdit, true);
			this.GroupBoxEdit.LabeledLineVisible = true;
			this.GroupBoxEdit.Location = new System.Drawing.Point(0, 98);
			this.GroupBoxEdit.Name = "GroupBoxEdit";
			this.GroupBoxEdit.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
			this.GroupBoxEdit.Size = new System.Drawing.Size(414, 118);
			this.GroupBoxEdit.TabIndex = 2;
			this.GroupBoxEdit.TabStop = false;
			this.GroupBoxEdit.Text = "編集形式";
			// 
			// FlowLayoutEdit
			// 
			this.FlowLayoutEdit.Controls.Add(this.LabeledComboTarget);
			this.FlowLayoutEdit.Controls.Add(this.MultiRadioType);
			this.FlowLayoutEdit.Controls.Add(this.MultiRadioStartStop);
			this.FlowLayoutEdit.Controls.Add(this.LabeledComboStartStop);
			this.FlowLayoutEdit.Controls.Add(this.LabeledComboCheckDigit);
			this.FlowLayoutEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlowLayoutEdit.Location = new System.Drawing.Point(6, 20);
			this.FlowLayoutEdit.Name = "FlowLayoutEdit";
			this.FlowLayoutEdit.Size = new System.Drawing.Size(408, 98);
			this.FlowLayoutEdit.TabIndex = 0;
			// 
			// LabeledComboTarget
			// 
			this.LabeledComboTarget.ClientProcess = null;
			this.LabeledComboTarget.DropDownWidth = 120;
			this.FlowLayoutEdit.SetFlowBreak(this.LabeledComboTarget, true);
			this.LabeledComboTarget.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.LabeledComboTarget.LabelText = "出力対象(&C)";
			this.LabeledComboTarget.Location = new System.Drawing.Point(0, 0);
			this.LabeledComboTarget.MaxLabelLength = 22;
			this.LabeledComboTarget.Name = "LabeledComboTarget";
			this.LabeledComboTarget.SelectedIndex = -1;
			this.LabeledComboTarget.SelectedItem = null;
			this.LabeledComboTarget.SelectedText = "";
			this.LabeledComboTarget.SelectedValue = null;
			this.LabeledComboTarget.Size = new System.Drawing.Size(252, 20);
			this.LabeledComboTarget.TabIndex = 0;
			this.LabeledComboTarget.SelectedIndexChanged += new System.EventHandler(this.LabeledComboTarget_SelectedIndexChanged);
			// 
			// MultiRadioType
			// 
			this.MultiRadioType.AutoTopMargin = false;
			this.MultiRadioType.BindingEntity = null;
			this.MultiRadioType.ClientProcess = null;
			this.FlowLayoutEdit.SetFlowBreak(this.MultiRadioType, true);
			this.MultiRadioType.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "JAN", 10, ""));
			this.MultiRadioType.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "ITF", 10, ""));
			this.MultiRadioType.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "NW7", 10, ""));
			this.MultiRadioType.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "CODE39", 10, ""));
			this.MultiRadioType.Location = new System.Drawing.Point(0, 19);
			this.MultiRadioType.MaxLabelLength = 22;
			this.MultiRadioType.Name = "MultiRadioType";
			this.MultiRadioType.Size = new System.Drawing.Size(386, 20);
			this.MultiRadioType.TabIndex = 1;
			this.MultiRadioType.TargetProperty = null;
			this.MultiRadioType.Text = "バーコードの種類(&D)";
			this.MultiRadioType.SelectedValueChanged += new System.EventHandler(this.MultiRadioType_SelectedValueChanged);
			// 
			// MultiRadioStartStop
			// 
			this.MultiRadioStartStop.AutoTopMargin = false;
			this.MultiRadioStartStop.BindingEntity = null;
			this.MultiRadioStartStop.ClientProcess = null;
			this.MultiRadioStartStop.FixColumnCount = 2;
			this.FlowLayoutEdit.SetFlowBreak(this.MultiRadioStartStop, true);
			this.MultiRadioStartStop.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "a(t)", 10, ""));
			this.MultiRadioStartStop.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "b(n)", 10, ""));
			this.MultiRadioStartStop.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "c(*)", 10, ""));
			this.MultiRadioStartStop.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "d(e)", 10, ""));
			this.MultiRadioStartStop.ItemList.Add(new TORMETO.Controls.TormetoMultiRadioButton.Item("0", "付加しない", 14, ""));
			this.MultiRadioStartStop.Location = new System.Drawing.Point(0, 38);
			this.MultiRadioStartStop.MaxLabelLength = 22;
			this.MultiRadioStartStop.Name = "MultiRadioStartStop";
			this.MultiRadioStartStop.Size = new System.Drawing.Size(290, 52);
			this.MultiRadioStartStop.TabIndex = 2;
			this.MultiRadioStartStop.TargetProperty = null;
			this.MultiRadioStartStop.Text = "ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ(&F)";
			// 
			// LabeledComboStartStop
			// 
			this.LabeledComboStartStop.ClientProcess = null;
			this.LabeledComboStartStop.DropDownWidth = 120;
			this.FlowLayoutEdit.SetFlowBreak(this.LabeledComboStartStop, true);
			this.LabeledComboStartStop.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.LabeledComboStartStop.Items.AddRange(new object[] {
            "付加しない",
            "付加する"});
			this.LabeledComboStartStop.LabelText = "ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ(&G)";
			this.LabeledComboStartStop.Location = new System.Drawing.Point(0, 89);
			this.LabeledComboStartStop.MaxLabelLength = 22;
			this.LabeledComboStartStop.Name = "LabeledComboStartStop";
			this.LabeledComboStartStop.SelectedIndex = -1;
			this.LabeledComboStartStop.SelectedItem = null;
			this.LabeledComboStartStop.SelectedText = "";
			this.LabeledComboStartStop.SelectedValue = null;
			this.LabeledComboStartStop.Size = new System.Drawing.Size(252, 20);
			this.LabeledComboStartStop.TabIndex = 3;
			this.LabeledComboStartStop.SelectedIndexChanged += new System.EventHandler(this.LabeledComboStartStop_SelectedIndexChanged);
			// 
			// LabeledComboCheckDigit
			// 
			this.LabeledComboCheckDigit.ClientProcess = null;
			this.LabeledComboCheckDigit.DropDownWidth = 120;
			this.FlowLayoutEdit.SetFlowBreak(this.LabeledComboCheckDigit, true);
			this.LabeledComboCheckDigit.Items.AddRange(new object[] {
            "付加しない",
            "付加する"});
			this.LabeledComboCheckDigit.LabelText = "ﾁｪｯｸﾃﾞｨｼﾞｯﾄ(&E)";
			this.LabeledComboCheckDigit.Location = new System.Drawing.Point(0, 108);
			this.LabeledComboCheckDigit.MaxLabelLength = 22;
			this.LabeledComboCheckDigit.Name = "LabeledComboCheckDigit";
			this.LabeledComboCheckDigit.SelectedIndex = -1;
			this.LabeledComboCheckDigit.SelectedItem = null;
			this.LabeledComboCheckDigit.SelectedText = "";
			this.LabeledComboCheckDigit.SelectedValue = null;
			this.LabeledComboCheckDigit.Size = new System.Drawing.Size(252, 20);
			this.LabeledComboCheckDigit.TabIndex = 4;
			// 
			// CheckBoxPrintCode
			// 
			this.CheckBoxPrintCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CheckBoxPrintCode.Location = new System.Drawing.Point(9, 240);
			this.CheckBoxPrintCode.MaxTextLength = 24;
			this.CheckBoxPrintCode.Name = "CheckBoxPrintCode";
			this.CheckBoxPrintCode.Size = new System.Drawing.Size(144, 20);
			this.CheckBoxPrintCode.TabIndex = 1;
			this.CheckBoxPrintCode.Text = "コードを出力する(&H)";
			this.CheckBoxPrintCode.UseVisualStyleBackColor = true;
			// 
			// ConditionDialogBarCode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 272);
			this.Controls.Add(this.FlowLayoutBase);
			this.Controls.Add(this.CheckBoxPrintCode);
			this.Name = "ConditionDialogBarCode";
			this.StatusBarVisible = false;
			this.Text = "項目設定(バーコード)";
			this.Controls.SetChildIndex(this.CheckBoxPrintCode, 0);
			this.Controls.SetChildIndex(this.FlowLayoutBase, 0);
			this.Controls.SetChildIndex(this.ButtonOK, 0);
			this.Controls.SetChildIndex(this.ButtonCancel, 0);
			this.Controls.SetChildIndex(this.ButtonHelp, 0);
			this.FlowLayoutBase.ResumeLayout(false);
			this.GroupBoxPrintStart.ResumeLayout(false);
			this.FlowLayoutStart.ResumeLayout(false);
			this.GroupBoxPrintEnd.ResumeLayout(false);
			this.FlowLayoutEnd.ResumeLayout(false);
			this.GroupBoxEdit.ResumeLayout(false);
			this.FlowLayoutEdit.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


		private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutBase;
		protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintStart;
		protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownStartX;
		protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownStartY;
		private TORMETO.Controls.TormetoLabel LabelMilliStartX;
		private TORMETO.Controls.TormetoLabel LabelMilliStartY;
		protected TORMETO.Controls.TormetoGroupBox GroupBoxPrintEnd;
		protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownEndX;
		private TORMETO.Controls.TormetoLabel LabelMilliEndX;
		protected TORMETO.Controls.TormetoLabeledNumericUpDown LabeledNumericUpDownEndY;
		private TORMETO.Controls.TormetoLabel LabelMilliEndY;
		private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutStart;
		private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutEnd;
		private TORMETO.Controls.TormetoGroupBox GroupBoxEdit;
		private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutEdit;
		private TORMETO.Controls.TormetoLabeledComboBox LabeledComboTarget;
		private TORMETO.Controls.TormetoMultiRadioButton MultiRadioType;
		private TORMETO.Controls.TormetoMultiRadioButton MultiRadioStartStop;
		private TORMETO.Controls.TormetoLabeledComboBox LabeledComboStartStop;
		private TORMETO.Controls.TormetoLabeledComboBox LabeledComboCheckDigit;
		private TORMETO.Controls.TormetoCheckBox CheckBoxPrintCode;
	}
}

using System.Windows.Forms;
using TORMETO.Controls;
namespace TORMETO.Kon.Client.Format {
	partial class CopySettingDialog {
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.ButtonTest = new TORMETO.Controls.TormetoButton();
			this.GroupBoxCopySetting = new TORMETO.Controls.TormetoGroupBox();
			this.FlowLayoutBase = new TORMETO.Controls.TormetoFlowLayoutPanel();
			this.LabeledNumericUpDownCount = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabeledComboBoxDirection = new TORMETO.Controls.TormetoLabeledComboBox();
			this.LabeledComboBoxInterval = new TORMETO.Controls.TormetoLabeledComboBox();
			this.LabeledNumericUpDownIntervalWidth = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			this.LabelUnit = new TORMETO.Controls.TormetoLabel();
			this.GroupBoxCopySetting.SuspendLayout();
			this.FlowLayoutBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(18, 125);
			this.ButtonOK.TabIndex = 1;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Location = new System.Drawing.Point(174, 125);
			this.ButtonCancel.TabIndex = 3;
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Location = new System.Drawing.Point(252, 125);
			this.ButtonHelp.TabIndex = 4;
			// 
			// ButtonTest
			// 
			this.ButtonTest.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonTest.Location = new System.Drawing.Point(96, 125);
			this.ButtonTest.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
			this.ButtonTest.Name = "ButtonTest";
			this.ButtonTest.Size = new System.Drawing.Size(72, 22);
			this.ButtonTest.TabIndex = 2;
			this.ButtonTest.Text = "テスト(F9)";
			this.ButtonTest.UseVisualStyleBackColor = true;
			this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
			// 
			// GroupBoxCopySetting
			// 
			this.GroupBoxCopySetting.AutoTopMargin = false;
			this.GroupBoxCopySetting.Controls.Add(this.FlowLayoutBase);
			this.GroupBoxCopySetting.LabeledLineVisible = true;
			this.GroupBoxCopySetting.Location = new System.Drawing.Point(9, 9);
			this.GroupBoxCopySetting.Name = "GroupBoxCopySetting";
			this.GroupBoxCopySetting.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
			this.GroupBoxCopySetting.Size = new System.Drawing.Size(315, 109);
			this.GroupBoxCopySetting.TabIndex = 0;
			this.GroupBoxCopySetting.TabStop = false;
			this.GroupBoxCopySetting.Text = "複写の設定";
			// 
			// FlowLayoutBase
			// 
			this.FlowLayoutBase.AutoSize = true;
			this.FlowLayoutBase.Controls.Add(this.LabeledNumericUpDownCount);
			this.FlowLayoutBase.Controls.Add(this.LabeledComboBoxDirection);
			this.FlowLayoutBase.Controls.Add(this.LabeledComboBoxInterval);
			this.FlowLayoutBase.Controls.Add(this.LabeledNumericUpDownIntervalWidth);
			this.FlowLayoutBase.Controls.Add(this.LabelUnit);
			this.FlowLayoutBase.Location = new System.Drawing.Point(6, 22);
			this.FlowLayoutBase.Name = "FlowLayoutBase";
			this.FlowLayoutBase.Size = new System.Drawing.Size(252, 77);
			this.FlowLayoutBase.TabIndex = 5;
			// 
			// LabeledNumericUpDownCount
			// 
			this.LabeledNumericUpDownCount.ClientProcess = ((TORMETO.BaseFramework.IClientProcess)(null));
			this.FlowLayoutBase.SetFlowBreak(this.LabeledNumericUpDownCount, true);
			this.LabeledNumericUpDownCount.HelpContentsId = "";
			this.LabeledNumericUpDownCount.LabelText = "複写数(&A)";
			this.LabeledNumericUpDownCount.LimitLength = 3;
			this.LabeledNumericUpDownCount.Location = new System.Drawing.Point(0, 0);
			this.LabeledNumericUpDownCount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.LabeledNumericUpDownCount.MaxLabelLength = 14;
			this.LabeledNumericUpDownCount.MaxTextLength = 10;
			this.LabeledNumericUpDownCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.LabeledNumericUpDownCount.Name = "LabeledNumericUpDownCount";
			this.LabeledNumericUpDownCount.Size = new System.Drawing.Size(144, 20);
			this.LabeledNumericUpDownCount.TabIndex = 0;
			this.LabeledNumericUpDownCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LabeledNumericUpDownCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// LabeledComboBoxDirection
			// 
			this.LabeledComboBoxDirection.ClientProcess = ((TORMETO.BaseFramework.IClientProcess)(null));
			this.LabeledComboBoxDirection.DropDownWidth = 168;
			this.FlowLayoutBase.SetFlowBreak(this.LabeledComboBoxDirection, true);
			this.LabeledComboBoxDirection.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.LabeledComboBoxDirection.Items.AddRange(new object[] {
            "下方向に複写する",
            "右方向に複写する"});
			this.LabeledComboBoxDirection.LabelText = "複写方向(&B)";
			this.LabeledComboBoxDirection.Location = new System.Drawing.Point(0, 19);
			this.LabeledComboBoxDirection.MaxLabelLength = 14;
			this.LabeledComboBoxDirection.MaxTextLength = 28;
			this.LabeledComboBoxDirection.Name = "LabeledComboBoxDirection";
			this.LabeledComboBoxDirection.SelectedIndex = 0;
			this.LabeledComboBoxDirection.SelectedItem = "下方向に複写する";
			this.LabeledComboBoxDirection.SelectedText = "";
			this.LabeledComboBoxDirection.SelectedValue = null;
			this.LabeledComboBoxDirection.Size = new System.Drawing.Size(252, 20);
			this.LabeledComboBoxDirection.TabIndex = 1;
			this.LabeledComboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxDirection_SelectedIndexChanged);
			// 
			// LabeledComboBoxInterval
			// 
			this.LabeledComboBoxInterval.ClientProcess = ((TORMETO.BaseFramework.IClientProcess)(null));
			this.LabeledComboBoxInterval.DropDownWidth = 168;
			this.FlowLayoutBase.SetFlowBreak(this.LabeledComboBoxInterval, true);
			this.LabeledComboBoxInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.LabeledComboBoxInterval.Items.AddRange(new object[] {
            "カラムに合わせる",
            "指定幅に合わせる",
            "１明細の高さに合わせる"});
			this.LabeledComboBoxInterval.LabelText = "複写間隔(&C)";
			this.LabeledComboBoxInterval.Location = new System.Drawing.Point(0, 38);
			this.LabeledComboBoxInterval.MaxLabelLength = 14;
			this.LabeledComboBoxInterval.MaxTextLength = 28;
			this.LabeledComboBoxInterval.Name = "LabeledComboBoxInterval";
			this.LabeledComboBoxInterval.SelectedIndex = 0;
			this.LabeledComboBoxInterval.SelectedItem = "カラムに合わせる";
			this.LabeledComboBoxInterval.SelectedText = "";
			this.LabeledComboBoxInterval.SelectedValue = null;
			this.LabeledComboBoxInterval.Size = new System.Drawing.Size(252, 20);
			this.LabeledComboBoxInterval.TabIndex = 2;
			this.LabeledComboBoxInterval.SelectedIndexChanged += new System.EventHandler(this.LabeledComboBoxInterval_SelectedIndexChanged);
			// 
			// LabeledNumericUpDownIntervalWidth
			// 
			this.LabeledNumericUpDownIntervalWidth.ClientProcess = ((TORMETO.BaseFramework.IClientProcess)(null));
			this.LabeledNumericUpDownIntervalWidth.HelpContentsId = "";
			this.LabeledNumericUpDownIntervalWidth.LabelText = "複写幅(&D)";
			this.LabeledNumericUpDownIntervalWidth.Location = new System.Drawing.Point(0, 57);
			this.LabeledNumericUpDownIntervalWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.LabeledNumericUpDownIntervalWidth.MaxLabelLength = 14;
			this.LabeledNumericUpDownIntervalWidth.MaxTextLength = 10;
			this.LabeledNumericUpDownIntervalWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.LabeledNumericUpDownIntervalWidth.Name = "LabeledNumericUpDownIntervalWidth";
			this.LabeledNumericUpDownIntervalWidth.Size = new System.Drawing.Size(144, 20);
			this.LabeledNumericUpDownIntervalWidth.TabIndex = 3;
			this.LabeledNumericUpDownIntervalWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LabeledNumericUpDownIntervalWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// LabelUnit
			// 
			this.LabelUnit.Location = new System.Drawing.Point(144, 57);
			this.LabelUnit.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.LabelUnit.MaxTextLength = 10;
			this.LabelUnit.Name = "LabelUnit";
			this.LabelUnit.Size = new System.Drawing.Size(60, 20);
			this.LabelUnit.TabIndex = 4;
			this.LabelUnit.Text = "カラム";
			// 
			// CopySettingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonAutoLayout = false;
			this.ClientSize = new System.Drawing.Size(336, 158);
			this.Controls.Add(this.GroupBoxCopySetting);
			this.Controls.Add(this.ButtonTest);
			this.Name = "CopySettingDialog";
			this.OkText = "実行";
			this.StatusBarVisible = false;
			this.Text = "直線・斜線・箱・画像の複写入力";
			this.Controls.SetChildIndex(this.ButtonCancel, 0);
			this.Controls.SetChildIndex(this.ButtonTest, 0);
			this.Controls.SetChildIndex(this.ButtonHelp, 0);
			this.Controls.SetChildIndex(this.ButtonOK, 0);
			this.Controls.SetChildIndex(this.GroupBoxCopySetting, 0);
			this.GroupBoxCopySetting.ResumeLayout(false);
			this.FlowLayoutBase.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private TormetoButton ButtonTest;
		private TormetoGroupBox GroupBoxCopySetting;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownIntervalWidth;
		private TormetoLabeledComboBox LabeledComboBoxInterval;
		private TormetoLabeledComboBox LabeledComboBoxDirection;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownCount;
		private TormetoLabel LabelUnit;
		private TormetoFlowLayoutPanel FlowLayoutBase;
	}
}

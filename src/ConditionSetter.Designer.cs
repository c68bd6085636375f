namespace TORMETO.Kon.Client.Format
{
    partial class ConditionSetter
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.LabelHeader = new TORMETO.Controls.TormetoLabel();
            this.FlowLayoutPanel = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabelValue = new TORMETO.Controls.TormetoLabel();
            this.ComboBoxValue = new TORMETO.Controls.TormetoComboBox();
            this.NumericUpDownValue = new TORMETO.Controls.TormetoNumericUpDown();
            this.LabelUnit = new TORMETO.Controls.TormetoLabel();
            this.TextBoxTitle = new TORMETO.Controls.TormetoTextBox();
            this.FlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownValue)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelHeader
            // 
            this.LabelHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LabelHeader.CorrectWidth = 1;
            this.LabelHeader.GradientMode = (TORMETO.Controls.LabelGradientMode)4;
            this.LabelHeader.Location = new System.Drawing.Point(0, 0);
            this.LabelHeader.MaxTextLength = 23;
            this.LabelHeader.Name = "LabelHeader";
            this.LabelHeader.Size = new System.Drawing.Size(139, 20);
            this.LabelHeader.TabIndex = 0;
            this.LabelHeader.Text = "LabelHeader";
            this.LabelHeader.TextBoxBorder = true;
            this.LabelHeader.UseDisabledColor = false;
            this.LabelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelHeader_MouseDown);
            // 
            // FlowLayoutPanel
            // 
            this.FlowLayoutPanel.Controls.Add(this.LabelHeader);
            this.FlowLayoutPanel.Controls.Add(this.LabelValue);
            this.FlowLayoutPanel.Controls.Add(this.ComboBoxValue);
            this.FlowLayoutPanel.Controls.Add(this.NumericUpDownValue);
            this.FlowLayoutPanel.Controls.Add(this.LabelUnit);
            this.FlowLayoutPanel.Controls.Add(this.TextBoxTitle);
            this.FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.FlowLayoutPanel.Name = "FlowLayoutPanel";
            this.FlowLayoutPanel.Size = new System.Drawing.Size(797, 20);
            this.FlowLayoutPanel.TabIndex = 1;
            // 
            // LabelValue
            // 
            this.LabelValue.CorrectHeight = -2;
            this.LabelValue.Enabled = false;
            this.LabelValue.Location = new System.Drawing.Point(138, 1);
            this.LabelValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.LabelValue.MaxTextLength = 25;
            this.LabelValue.Name = "LabelValue";
            this.LabelValue.Size = new System.Drawing.Size(150, 18);
            this.LabelValue.TabIndex = 1;
            this.LabelValue.Text = "LabelValue";
            this.LabelValue.Visible = false;
            // 
            // ComboBoxValue
            // 
            this.ComboBoxValue.DropDownWidth = 156;
            this.ComboBoxValue.Enabled = false;
            this.ComboBoxValue.FormattingEnabled = true;
            this.ComboBoxValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ComboBoxValue.Location = new System.Drawing.Point(287, 0);
            this.ComboBoxValue.MaxTextLength = 26;
            this.ComboBoxValue.Name = "ComboBoxValue";
            this.ComboBoxValue.Size = new System.Drawing.Size(156, 20);
            this.ComboBoxValue.TabIndex = 2;
            this.ComboBoxValue.Visible = false;
            // 
            // NumericUpDownValue
            // 
            this.NumericUpDownValue.Enabled = false;
            this.NumericUpDownValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.NumericUpDownValue.Location = new System.Drawing.Point(442, 0);
            this.NumericUpDownValue.MaxTextLength = 10;
            this.NumericUpDownValue.MinimumSize = new System.Drawing.Size(0, 20);
            this.NumericUpDownValue.Name = "NumericUpDownValue";
            this.NumericUpDownValue.Size = new System.Drawing.Size(60, 20);
            this.NumericUpDownValue.TabIndex = 3;
            this.NumericUpDownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownValue.Visible = false;
            // 
            // LabelUnit
            // 
            this.LabelUnit.CorrectHeight = -2;
            this.LabelUnit.Enabled = false;
            this.LabelUnit.Location = new System.Drawing.Point(502, 1);
            this.LabelUnit.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.LabelUnit.MaxTextLength = 8;
            this.LabelUnit.Name = "LabelUnit";
            this.LabelUnit.Size = new System.Drawing.Size(48, 18);
            this.LabelUnit.TabIndex = 4;
            this.LabelUnit.Visible = false;
            // 
            // TextBoxTitle
            // 
            this.TextBoxTitle.CellValue = "";
            this.TextBoxTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TextBoxTitle.Location = new System.Drawing.Point(549, 0);
            this.TextBoxTitle.MaxTextLength = 41;
            this.TextBoxTitle.Name = "TextBoxTitle";
            this.TextBoxTitle.Size = new System.Drawing.Size(246, 20);
            this.TextBoxTitle.TabIndex = 5;
            // 
            // ConditionSetter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.FlowLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ConditionSetter";
            this.Size = new System.Drawing.Size(797, 20);
            this.FlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TORMETO.Controls.TormetoLabel LabelHeader;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutPanel;
        private TORMETO.Controls.TormetoLabel LabelValue;
        private TORMETO.Controls.TormetoComboBox ComboBoxValue;
        private TORMETO.Controls.TormetoNumericUpDown NumericUpDownValue;
        private TORMETO.Controls.TormetoLabel LabelUnit;
        private TORMETO.Controls.TormetoTextBox TextBoxTitle;
    }
}

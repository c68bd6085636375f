namespace TORMETO.Kon.Client.Format
{
    partial class ConditionDialogTitle
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.FlowLayoutPanelBase = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(194, 314);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(3);
            this.ButtonOK.MaxTextLength = 14;
            this.ButtonOK.Size = new System.Drawing.Size(84, 22);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(284, 314);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(3);
            this.ButtonCancel.MaxTextLength = 14;
            this.ButtonCancel.Size = new System.Drawing.Size(84, 22);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(376, 314);
            this.ButtonHelp.Margin = new System.Windows.Forms.Padding(3);
            this.ButtonHelp.MaxTextLength = 14;
            this.ButtonHelp.Size = new System.Drawing.Size(84, 22);
            // 
            // FlowLayoutPanelBase
            // 
            this.FlowLayoutPanelBase.AutoSize = true;
            this.FlowLayoutPanelBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FlowLayoutPanelBase.BackColor = System.Drawing.SystemColors.Control;
            this.FlowLayoutPanelBase.Location = new System.Drawing.Point(12, 12);
            this.FlowLayoutPanelBase.MaximumSize = new System.Drawing.Size(444, 0);
            this.FlowLayoutPanelBase.Name = "FlowLayoutPanelBase";
            this.FlowLayoutPanelBase.Size = new System.Drawing.Size(0, 0);
            this.FlowLayoutPanelBase.TabIndex = 103;
            // 
            // ConditionDialogTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ButtonAutoLayout = false;
            this.ClientSize = new System.Drawing.Size(472, 348);
            this.Controls.Add(this.FlowLayoutPanelBase);
            this.MaximumSize = new System.Drawing.Size(561, 1200);
            this.Name = "ConditionDialogTitle";
            this.StatusBarVisible = false;
            this.Text = "ConditionDialogTitle";
            this.Controls.SetChildIndex(this.ButtonHelp, 0);
            this.Controls.SetChildIndex(this.ButtonCancel, 0);
            this.Controls.SetChildIndex(this.ButtonOK, 0);
            this.Controls.SetChildIndex(this.FlowLayoutPanelBase, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelBase;

    }
}

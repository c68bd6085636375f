/*
 * Page-setting dialog for the HR400 delivery slip. It passes its controller, settings and items to
 * PageSettingDialog, and it extends the detail-section retrieval step.
 */
using System.ComponentModel;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 納品書のページ印刷設定ダイアログのクラスです。
    /// </summary>
    public class PageSettingDialogOkuri : PageSettingDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PageSettingDialogOkuri(Controller controller, PageSettingsOkuri pageSettings, System.Collections.Generic.List<FormatItemBase> items) : base(controller, pageSettings, items) { }

        /// <summary>
        /// 溢れ明細のみのコントロールを取得設定する
        /// </summary>
        protected override void RetrieveFormItemValuesDetail()
        {
            // Runs the base retrieval first, then sets which detail controls are enabled. Last, it
            // copies DetailRowCount from the modified settings into the selected settings, so the
            // selected settings take the edited row count.
            base.RetrieveFormItemValuesDetail();

            //[Enable設定]
            CheckDetailItemEnable();

            //[入力値の取得]
            m_SelectedPageSettings.DetailRowCount = m_ModifiedPageSettings.DetailRowCount;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PageSettingDialogOkuri";
        }
    }
}

/*
 * Provides the HR400 layout designer window. Its overrides give the shared designer base class the
 * shipping-label versions of page settings, the page-setting dialog, text items and the design
 * layout factory. It also adds header, detail and fixed-text buttons to the main toolbar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR400
{
    public class MainForm : FormatFormBase
    {
        #region フォーム初期化

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Marks this form as the designer for the HR400 format type.
        /// </summary>
        internal override TORMETO.Kon.ClTools.FormatType Type
        {
            get { return TORMETO.Kon.ClTools.FormatType.HR400; }
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a record, page settings start from defaults. The overload that takes a record
        /// loads them from a saved layout.
        /// </summary>
        protected override PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsOkuri();
        }

        protected override PageSettingsBase CreatePageSettings(TORMETO.Kon.BusinessEntity.BERAY beRay)
        {
            return new PageSettingsOkuri(beRay);
        }

        protected override PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // If pageSettings is not a PageSettingsOkuri, the as cast hands the dialog null.
            return new PageSettingDialogOkuri(this.m_Controller, pageSettings as PageSettingsOkuri, items);
        }

        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            return new FormatItemTextOkuri(this.m_Controller, revNo);
        }

        internal override FormatItemTextBase CreateFormatItemText(TORMETO.Kon.BusinessEntity.BERAY beRay)
        {
            return new FormatItemTextOkuri(this.m_Controller, beRay);
        }

        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactoryOkuri();
        }

        protected override void InitToolStripButton()
        {
            ToolStripButton t = this.CreateToolStripButton("ヘッダー", SelectItemType.Top, TORMETO.Kon.Client.Format.Properties.Resources.Design_ヘッダー);
            ToolStripButton m = this.CreateToolStripButton("明細", SelectItemType.Middle, TORMETO.Kon.Client.Format.Properties.Resources.Design_明細);
            ToolStripButton f = this.CreateToolStripButton("固定印字", SelectItemType.FixText, TORMETO.Kon.Client.Format.Properties.Resources.Edit_文字列);

            // The buttons are inserted one after another at positions 2, 3 and 4, so they appear
            // in the order header, detail, fixed text. The toolbar must already hold at least two
            // items, because Insert throws when the index is beyond the item count.
            this.ToolStripMain.Items.Insert(2, t);
            this.ToolStripMain.Items.Insert(3, m);
            this.ToolStripMain.Items.Insert(4, f);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only after
            // InitializeComponent has created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormatFormOkuri";
        }

        #endregion フォーム初期化
    }

}

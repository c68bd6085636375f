/*
 * Adapts the shared format-designer form to the HR300 format type by overriding factory methods
 * that the base class calls, so each returns the Mitsumori variant of page settings, page-setting
 * dialog, text item or design layout factory. It also adds four tool strip buttons, for header,
 * detail, total and fixed-text items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.Properties;

namespace TORMETO.Kon.Client.Format.HR300
{

    //--------------------------------------
    // 見積書フォーム
    //--------------------------------------
    public class MainForm : FormatFormBase
    {
        private IContainer components;

        internal override FormatType Type
        {
            get { return FormatType.HR300; }
        }

        public MainForm()
        {
            InitializeComponent();
        }

        protected override PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsMitsumori();
        }

        /// <summary>
        /// Builds settings from an existing BERAY record, where the parameterless overload starts
        /// from defaults.
        /// </summary>
        protected override PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            return new PageSettingsMitsumori(beRay);
        }

        protected override PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // The as cast passes null to the dialog when pageSettings is not a
            // PageSettingsMitsumori.
            return new PageSettingDialogMitsumori(m_Controller, pageSettings as PageSettingsMitsumori, items);
        }

        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            return new FormatItemTextMitsumori(m_Controller, revNo);
        }

        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            return new FormatItemTextMitsumori(m_Controller, beRay);
        }

        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactoryMitsumori();
        }

        protected override void InitToolStripButton()
        {
            var tool1 = CreateToolStripButton("ヘッダー", SelectItemType.Top,
                                   Properties.Resources.Design_ヘッダー);
            var tool2 = CreateToolStripButton("明細", SelectItemType.Middle,
                                   Properties.Resources.Design_明細);
            var tool3 = CreateToolStripButton("合計", SelectItemType.Bottom,
                                   Properties.Resources.Design_合計);
            var tool4 = CreateToolStripButton("固定印字", SelectItemType.FixText,
                                   Properties.Resources.Edit_文字列);

            // Inserting at 2, 3, 4 and 5 in order keeps the four buttons together, right after the
            // first two existing items, and needs at least two items already in the strip.
            ToolStripMain.Items.Insert(2, tool1);
            ToolStripMain.Items.Insert(3, tool2);
            ToolStripMain.Items.Insert(4, tool3);
            ToolStripMain.Items.Insert(5, tool4);
            this.toolStripSeparator3.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, not on the finalizer
            // path.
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
            this.Text = "FormatFormMitsumori";
        }
    }

}

/*
 * Provides the delivery-slip layout editor window. It overrides the factory methods of
 * FormatFormBase, so the shared editor builds Nouhin-specific page settings, page-setting dialog,
 * text items and design layout factory. It also adds four item-type buttons to the main toolbar.
 * Type reports HR100 so the base class can tell which format it is editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Properties;

namespace TORMETO.Kon.Client.Format.HR100
{
	///-------------------------------------------------------------------------------------
    /// <summary>
    ///     納品書レイアウトを設定する画面クラスです</summary>
    ///-------------------------------------------------------------------------------------
	public class MainForm : FormatFormBase
	{
        private IContainer components;

        #region 画面タイプ

        internal override FormatType Type
        {
            get { return FormatType.HR100; }
        }

        #endregion

        #region コンストラクタ

		/// <summary>
        /// ノンプログラミングの画面用のコンストラクタです
        /// </summary>
		public MainForm()
		{
			InitializeComponent();
		}
        #endregion

        #region 各種オブジェクト作成関数

		protected override PageSettingsBase CreatePageSettings()
		{
			return new PageSettingsNouhin();
		}

		protected override PageSettingsBase CreatePageSettings(BusinessEntity.BERAY beRay)
		{
			return new PageSettingsNouhin(beRay);
		}

		protected override PageSettingDialog CreatePageSettingDialog(
			PageSettingsBase pageSettings, List<FormatItemBase> items)
		{
			// The page settings are cast with as. Settings that are not PageSettingsNouhin reach
			// the dialog as null.
			return new PageSettingDialogNouhin(
				m_Controller, pageSettings as PageSettingsNouhin, items);
		}

		/// <summary>
		/// Both text-item factories pass the same m_Controller, so items created from a number or
		/// from a record share this form's controller.
		/// </summary>
		protected override FormatItemTextBase CreateFormatItemText(int revNo)
		{
			return new FormatItemTextNouhin(m_Controller, revNo);
		}

		internal override FormatItemTextBase CreateFormatItemText(BusinessEntity.BERAY beRay)
		{
			return new FormatItemTextNouhin(m_Controller, beRay);
		}

        internal override Client.Format.Output.DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactoryNouhin();
        }

		protected override void InitToolStripButton()
		{
			// Each button is tied to one SelectItemType: header, detail, total, or fixed text.
			ToolStripButton ts1 = CreateToolStripButton(
				"ヘッダー", SelectItemType.Top, Properties.Resources.Design_ヘッダー);
			ToolStripButton ts2 = CreateToolStripButton(
				"明細", SelectItemType.Middle, Properties.Resources.Design_明細);
			ToolStripButton ts3 = CreateToolStripButton(
				"合計", SelectItemType.Bottom, Properties.Resources.Design_合計);
			ToolStripButton ts4 = CreateToolStripButton(
				"固定印字", SelectItemType.FixText, Properties.Resources.Edit_文字列);

			// The buttons are inserted at indexes 2 to 5 in order, so they follow the first two
			// existing toolbar items. ToolStripItemCollection.Insert throws if the toolbar holds
			// fewer than two items at that point.
			ToolStripMain.Items.Insert(2, ts1);
			ToolStripMain.Items.Insert(3, ts2);
			ToolStripMain.Items.Insert(4, ts3);
			ToolStripMain.Items.Insert(5, ts4);
		}

        #endregion

        #region コンテナ破棄処理

        /// <summary>
        /// This disposes the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormatFormNouhin";
        }

        #endregion
    }
}

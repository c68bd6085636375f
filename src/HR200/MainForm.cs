/*
 * Invoice-specific form for the layout designer. Through the base class's factory overrides it
 * supplies invoice page settings, the settings dialog, text items and the design layout factory.
 * It also inserts four toolbar buttons for header, mirror, detail and fixed-text items. When a
 * text item is created by number for a tax header, its tax display method is copied from a saved
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR200
{
	/// <summary>
	/// 帳票フォーマット設定 請求書フォーム
	/// </summary>
	public class MainForm : FormatFormBase
	{
        #region フィールド
        private System.ComponentModel.IContainer components;
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力帳票種別
        /// </summary>
        internal override FormatType Type
        {
            get
            {
                return FormatType.HR200;
            }
        }
		#endregion

		#region コンストラクタ

		/// <summary>
		/// 初期化処理
		/// </summary>
		public MainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // Relabels the base form's menu items for the invoice sections after the designer
            // setup has run.
            this.EditItemMiddle.Text = "鏡部(&M)";
            this.EditItemBottom.Text = "明細部(&E)";
		}

		#endregion

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成コード

		/// <summary>
		/// コンポーネント デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormatFormSeikyu";
		}
		#endregion

		protected override PageSettingsBase CreatePageSettings()
		{
			return new PageSettingsSeikyu();
		}

        protected override PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            return new PageSettingsSeikyu(beRay);
        }

        protected override PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // The settings are passed with an as cast, so a settings object that is not a
            // PageSettingsSeikyu reaches the dialog as null.
            return new PageSettingDialogSeikyu(m_Controller, pageSettings as PageSettingsSeikyu, items);
        }

        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            FormatItemTextSeikyu itemText = new FormatItemTextSeikyu(m_Controller, revNo);
            // Runs after construction so that a saved tax display method replaces the
            // constructor's default.
            EditDenpyoSyohizei(revNo, itemText);
            return itemText;
        }

        /// <summary>
        /// Applies only to number 244 and its offsets 644, 944 and 1244. It takes the first
        /// controller entity with ray_flid 2 whose ray_eda is in that same set and copies its tax
        /// display method, so a new copy matches whichever one is found first.
        /// </summary>
        private void EditDenpyoSyohizei(int revNo, FormatItemTextSeikyu textSeikyu)
        {
            int syohizeiHeaderRevNo = 244;
            if (
                (revNo == syohizeiHeaderRevNo) ||
                (revNo == syohizeiHeaderRevNo + 400) ||
                (revNo == syohizeiHeaderRevNo + 700) ||
                (revNo == syohizeiHeaderRevNo + 1000)
                )
            {

                var beray = m_Controller.GetEntities()
                    .Where(item =>
                    {
                        return item.ray_flid == 2;
                    })
                    .Where(item => item.ray_eda == syohizeiHeaderRevNo ||
                        item.ray_eda == syohizeiHeaderRevNo + 400 ||
                        item.ray_eda == syohizeiHeaderRevNo + 700 ||
                        item.ray_eda == syohizeiHeaderRevNo + 1000)
                    .FirstOrDefault();

                // With no matching record, the item keeps the value its constructor set.
                if (beray != null)
                {
                    textSeikyu.SyohizeiHyojiHoho = (SyohizeiHyojiHoho)beray.ray_intg29;
                }
            }
        }

        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            return new FormatItemTextSeikyu(m_Controller, beRay);
        }

        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactorySeikyu();
        }
        /// <summary>
        /// Insert at indexes 2 to 5 needs at least two existing toolbar items, or it throws
        /// ArgumentOutOfRangeException. Inserting in this order keeps the four buttons together in
        /// the order header, mirror, detail, fixed text.
        /// </summary>
        protected override void InitToolStripButton()
        {
            var headerButton = CreateToolStripButton("ヘッダー", SelectItemType.Top, Properties.Resources.Design_ヘッダー);
            var middleButton = CreateToolStripButton("鏡部", SelectItemType.Middle, Properties.Resources.Design_明細);
            var bottomJantorButton = CreateToolStripButton("明細", SelectItemType.Bottom, Properties.Resources.Design_合計);
            var fixTextButton = CreateToolStripButton("固定印字", SelectItemType.FixText, Properties.Resources.Edit_文字列);


            this.ToolStripMain.Items.Insert(2, headerButton);
            this.ToolStripMain.Items.Insert(3, middleButton);
            this.ToolStripMain.Items.Insert(4, bottomJantorButton);
            this.ToolStripMain.Items.Insert(5, fixTextButton);
        }
	}
}

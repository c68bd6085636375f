/*
 * Editor form for the HR500 order-slip format. It overrides the factory hooks of FormatFormBase so
 * that page settings, the page setting dialog, text items and the layout factory are the
 * order-specific classes. It also adds four section buttons to the main tool strip. Every text
 * item it creates is a FormatItemTextJutyu bound to the form's m_Controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.Properties;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 受注伝票用フォーマット作成フォームクラス
    /// </summary>
    public partial class MainForm : FormatFormBase
    {
        #region Constructors

        /// <summary>クラスのインスタンスを初期化します。
        /// </summary>
        public MainForm() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>帳票タイプ
        /// </summary>
        internal override FormatType Type
        {
            get { return FormatType.HR500; }
        }

        #endregion

        #region Methods

        /// <summary>ページ設定を返します
        /// </summary>
        /// <returns></returns>
        protected override PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsJutyu();
        }

        /// <summary>ページ設定を返します
        /// </summary>
        /// <returns></returns>
        protected override PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            // Builds page settings from a stored record instead of from defaults.
            return new PageSettingsJutyu(beRay);
        }

        /// <summary>ページ設定のダイアログを返します
        /// </summary>
        /// <returns></returns>
        protected override PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // The as cast passes null to the dialog whenever pageSettings is not a
            // PageSettingsJutyu, such as settings built outside the two overrides above.
            return new PageSettingDialogJutyu(m_Controller, pageSettings as PageSettingsJutyu, items);
        }

        /// <summary>項目クラスを返します
        /// </summary>
        /// <param name="revNo"></param>
        /// <returns></returns>
        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            // Each new item gets the shared controller and an item code, from which
            // FormatItemTextJutyu.ItemType derives its section.
            return new FormatItemTextJutyu(m_Controller, revNo);
        }

        /// <summary>項目クラスを返します
        /// </summary>
        /// <param name="beRay"></param>
        /// <returns></returns>
        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            // Record-based counterpart of the overload above, building the item from a stored
            // BERAY.
            return new FormatItemTextJutyu(m_Controller, beRay);
        }

        /// <summary>レイアウトを描くクラスを返します
        /// </summary>
        /// <returns></returns>
        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactoryJutyu();
        }

        /// <summary>ツールストリップのボタンを生成します
        /// </summary>
        protected override void InitToolStripButton()
        {
            ToolStripButton header = CreateToolStripButton("ヘッダー", SelectItemType.Top, Properties.Resources.Design_ヘッダー);
            ToolStripButton middle = CreateToolStripButton("明細", SelectItemType.Middle, Properties.Resources.Design_明細);
            ToolStripButton bottom = CreateToolStripButton("合計", SelectItemType.Bottom, Properties.Resources.Design_合計);
            ToolStripButton text = CreateToolStripButton("固定印字", SelectItemType.FixText, Properties.Resources.Edit_文字列);

            // Inserting at 2 through 5 in turn places the four buttons consecutively, in this
            // order, after the first two existing items. ToolStripItemCollection.Insert throws if
            // the strip holds fewer than two items at this point.
            ToolStripMain.Items.Insert(2, header);
            ToolStripMain.Items.Insert(3, middle);
            ToolStripMain.Items.Insert(4, bottom);
            ToolStripMain.Items.Insert(5, text);
        }

        #endregion
    }
}

/*
 * Configures the SR100 form on top of FormatFormBase. Type reports SR100, and each factory
 * override hands the base the Tyumon version of the page settings, the page setting dialog, the
 * text items and the design layout factory. Where a constructor takes a controller, the override
 * passes m_Controller. InitToolStripButton adds header, detail, total and fixed text buttons to
 * the main tool strip.
 */
using System;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// メイン画面クラス
    /// </summary>
    public partial class MainForm : FormatFormBase
    {
        #region メンバ

        /// <summary>
        /// フォームの初期化に使用する
        /// </summary>
        internal override FormatType Type { get { return FormatType.SR100; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // This sets up the designer component container, font-based scaling and the window
            // caption.
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        protected override TORMETO.Kon.Client.Format.PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsTyumon();
        }

        /// <summary>
        /// 用紙設定を初期化
        /// </summary>
        /// <param name="beRay">用紙を表すビジネスエンティティ</param>
        /// <returns>用紙設定を表す新しいインスタンス</returns>
        protected override TORMETO.Kon.Client.Format.PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            // The parameterless overload above starts from default page settings, while this one
            // builds them from a stored paper record.
            return new PageSettingsTyumon(beRay);
        }

        /// <summary>
        /// 用紙設定ダイアログを初期化
        /// </summary>
        /// <param name="pageSettings">用紙設定を表すインスタンス</param>
        /// <param name="items">残りの帳票項目のリスト</param>
        /// <returns>用紙設定ダイアログを表す新しいインスタンス</returns>
        protected override TORMETO.Kon.Client.Format.PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, System.Collections.Generic.List<FormatItemBase> items)
        {
            // The as cast yields null when pageSettings is not a PageSettingsTyumon, so the dialog
            // is given null rather than an exception being thrown at this point.
            return new PageSettingDialogTyumon(this.m_Controller, pageSettings as PageSettingsTyumon, items);
        }

        /// <summary>
        /// 帳票項目を初期化。
        /// 同じ種類で異なるサイズの用紙の場合はこっちを呼び出す
        /// </summary>
        /// <param name="revNo">相殺番号</param>
        /// <returns>帳票項目を表す新しいインスタンス</returns>
        protected override TORMETO.Kon.Client.Format.FormatItemTextBase CreateFormatItemText(int revNo)
        {
            // Both CreateFormatItemText overloads pass m_Controller, so every item this form
            // creates works against this form's controller.
            return new FormatItemTextTyumon(this.m_Controller, revNo);
        }

        /// <summary>
        /// 帳票項目を初期化。
        /// 違う種類の用紙の場合はこっちを呼び出す
        /// </summary>
        /// <param name="beRay">帳票項目情報を表すビジネスエンティティ</param>
        /// <returns>帳票項目を表す新しいインスタンス</returns>
        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            return new FormatItemTextTyumon(this.m_Controller, beRay);
        }

        /// <summary>
        /// 描画用帳票ファクトリを初期化
        /// </summary>
        /// <returns>描画用帳票ファクトリを表す新しいインスタンス</returns>
        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new DesignLayoutFactoryTyumon();
        }

        /// <summary>
        /// ItemButtonを初期化
        /// </summary>
        protected override void InitToolStripButton()
        {
            var h = base.CreateToolStripButton("ヘッダー", SelectItemType.Top, TORMETO.Kon.Client.Format.Properties.Resources.Design_ヘッダー);
            var m = base.CreateToolStripButton("明細", SelectItemType.Middle, TORMETO.Kon.Client.Format.Properties.Resources.Design_明細);
            var t = base.CreateToolStripButton("合計", SelectItemType.Bottom, TORMETO.Kon.Client.Format.Properties.Resources.Design_合計);
            var s = base.CreateToolStripButton("固定印字", SelectItemType.FixText, TORMETO.Kon.Client.Format.Properties.Resources.Edit_文字列);
            // Inserting at 2, 3, 4 and 5 in this order places the four buttons side by side, right
            // after the first two existing items. ToolStripItemCollection.Insert throws if the
            // strip holds fewer than two items at that point.
            this.ToolStripMain.Items.Insert(2, h);
            this.ToolStripMain.Items.Insert(3, m);
            this.ToolStripMain.Items.Insert(4, t);
            this.ToolStripMain.Items.Insert(5, s);
        }

        #endregion
    }
}

/*
 * Barcode format design form: it plugs barcode-specific page settings, item text, page-settings
 * dialog and design layout factory into the base form through overrides the base calls. It adds
 * two toolbar buttons and drops the copy command from the Edit menu. It also stops the revision 0
 * print-item button from creating a second item for that revision.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Properties;

namespace TORMETO.Kon.Client.Format.C1B00
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public class MainForm : FormatFormBase
    {
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>帳票種別</summary>
        internal override FormatType Type
        {
            // Fixed report type for this form; it never depends on the loaded data.
            get { return FormatType.C1B00; }
        }

        /// <summary>
        /// Always returns "C1B00"; the setter discards any assigned value.
        /// </summary>
        public string CallerId
        {
            get { return "C1B00"; }
            set { }
        }

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ページ設定の作成
        /// </summary>
        /// <returns>作成したページ設定</returns>
        protected override PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsBarCode();
        }

        /// <summary>
        /// Overload that builds the barcode page settings from stored format data instead of
        /// defaults.
        /// </summary>
        protected override PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            return new PageSettingsBarCode(beRay);
        }

        #endregion

        #region "メソッドのオーバーライド"

        /// <summary>
        /// ページ設定画面表示
        /// </summary>
        /// <param name="pageSettings">ページ設定情報</param>
        /// <param name="items">フォーマット項目Collection</param>
        /// <returns>DialogResult</returns>
        protected override DialogResult ShowPageSettingsDialogCore(PageSettingsBase pageSettings,
            List<FormatItemBase> items)
        {
            // The `as` cast passes null to the dialog if the settings are not barcode settings.
            // The using block disposes the dialog once the modal call returns.
            using (var dlg = new PageSettingDialogBarCode(m_Controller, pageSettings as PageSettingsBarCode, items))
            {
                return dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// フォーマット項目文字列のインスタンスを作成
        /// </summary>
        /// <param name="revNo">改訂No</param>
        /// <returns>フォーマット項目文字列インスタンス</returns>
        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            return new FormatItemTextBarCode(m_Controller, revNo);
        }

        /// <summary>
        /// フォーマット項目文字列のインスタンスを作成
        /// </summary>
        /// <param name="beRay">帳票フォーマット情報BE</param>
        /// <returns>フォーマット項目文字列インスタンス</returns>
        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            // Same item text type as the revision-number overload, but built from stored format
            // data.
            return new FormatItemTextBarCode(m_Controller, beRay);
        }

        /// <summary>
        /// 設計画面レイアウト生成用のクラスのインスタンスを取得します
        /// </summary>
        /// <returns>Output.DesignLayoutFactoryBase派生クラスのインスタンス</returns>
        internal override Client.Format.Output.DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            return new Kon.Barcode.DesignLayoutFactoryBarcode();
        }

        /// <summary>
        /// ツールバー上のボタンを初期化します。
        /// </summary>
        protected override void InitToolStripButton()
        {
            // The buttons go in at index 2 and then 3, so "固定印字" lands right after "項目". The strip
            // must already hold at least two items, or Insert throws.
            ToolStripButton b1 = CreateToolStripButton(
                "項目", SelectItemType.Top, Properties.Resources.Acc_自動仕訳);
            ToolStripMain.Items.Insert(2, b1);

            ToolStripButton b2 = CreateToolStripButton(
                "固定印字", SelectItemType.FixText, Properties.Resources.Edit_文字列);
            ToolStripMain.Items.Insert(3, b2);

            // メニューから [コピー] を削除
            EditItemTop.Text = "項目(&H)";
            // With copy removed, the separator is hidden, presumably so no empty divider is left
            // behind.
            MenuItemEdit.DropDownItems.Remove(EditItemCopy);
            toolStripSeparator3.Visible = false;
        }

        /// <summary>
        /// 共通フォーマットボタン（印刷項目）の管理処理
        /// </summary>
        /// <param name="button">クリックされた共通フォーマットボタン</param>
        protected override void ItemSelectButtonClickCore(CustomButton button)
        {
            //基本的にはBase側の処理でよいが、改訂０とフラグ０を区別してない印字項目は新規作成させない
            if (button.RevNo != 0)
            {
                base.ItemSelectButtonClickCore(button);
                return;
            }


            // Find returns the first item with RevNo 0. If that item is not a FormatItemBarCode,
            // the cast yields null and a new item is created.
            var item = m_Controller.ItemsCollection.Find(i => i.RevNo == 0) as FormatItemBarCode;
            if (item != null)
            {
                // An existing revision 0 item is selected rather than duplicated.
                SelectUseItem(item);
            }
            else
            {
                item = new FormatItemBarCode(m_Controller);
                CreateItem(item);
            }
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base form disposes everything
            // else.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "C1B00MainForm";
            this.Text = "C1B00MainForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

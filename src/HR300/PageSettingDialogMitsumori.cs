/*
 * Adapts the shared page settings dialog to the estimate form. It hides the slip style, detail
 * class, data row count and multi-page controls, maps the total-row output choice to a radio
 * selection, and carries the chosen values into the selected PageSettingsMitsumori. When
 * validation finds the total output set to SyncDetail while total items are placed, it asks for
 * confirmation and deletes those items through the controller. The PageSetting property is the
 * typed view of the selected settings that the retrieve methods write to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Tools;
using TORMETO.Kon.UIParts;
using TORMETO.OutputTools;
using TORMETO.UITools;
using TORMETO.Controls;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// [帳票デザイン]見積書検索画面の用紙設定ダイアログ。
    /// </summary>
    public class PageSettingDialogMitsumori : PageSettingDialog
    {
        private System.ComponentModel.IContainer components;

	    /// <summary>
        /// 合計行印字方法変更確認メッセージ
        ///「合計行の印字方法が変更されていますので、<<改行>>
        ///                               現在配置されている合計行項目はすべて削除されます。、<<改行>>
        ///                               合計行の印字方法を変更しますか？」
        /// </summary>
        protected readonly string ConfirmChangeTotalRow =
            "合計行の印字方法が変更されていますので、" + Environment.NewLine +
            "現在配置されている合計行項目はすべて削除されます。" + Environment.NewLine +
            "合計行の印字方法を変更しますか？";

        /// <summary>
        /// 現在設定している用紙設定オブジェクトを取得します。
        /// </summary>
        private PageSettingsMitsumori PageSetting
        {
            // The as operator gives null when the selected settings are not PageSettingsMitsumori,
            // so the retrieve methods below need that type to be selected.
            get { return m_SelectedPageSettings as PageSettingsMitsumori; }
        }

        #region Constructor

        /// <summary>
        /// 指定したコントローラ、用紙設定情報、各種情報を設定して、ダイアログの初期化を行います。
        /// </summary>
        /// <param name="controller">帳票デザイン処理を統括しているコントローラ。</param>
        /// <param name="pageSettings">[帳票デザイン]見積書の用紙設定情報。</param>
        /// <param name="items">帳票一画面分のレイアウトに関わる印字項目情報リスト。</param>
        public PageSettingDialogMitsumori(Controller controller,
            PageSettingsMitsumori pageSettings,
            List<FormatItemBase> items)
            : base(controller, pageSettings, items)
        { }

        #endregion

        /// <summary>
        /// [帳票デザイン]見積書検索の各コントロールの初期化処理を行います。
        /// </summary>
        protected override void InitControlsCore()
        {
            // 伝票区分
            MultiRadioButtonStyle.Enabled = false;
            MultiRadioButtonStyle.Visible = false;

            // 明細区分
            GroupBoxDetailClass.Enabled = false;
            GroupBoxDetailClass.Visible = false;

            // [a]データ
            LabeledNumericUpDownDetailRowCountInData.Enabled = false;
            LabeledNumericUpDownDetailRowCountInData.Visible = false;

            // [a]データ行数
            LabelDetailRowCountInData.Enabled = false;
            LabelDetailRowCountInData.Visible = false;

            // 明細解除等
            ButtonMultiPage.Enabled = false;
            // Hidden buttons keep their Location, so the background image button is moved into the
            // multi-page button's place after that button is hidden.
            ButtonMultiPage.Visible = false;

            // 背景イメージ
            ButtonBackImage.Location = ButtonMultiPage.Location;
        }

        /// <summary>
        /// [帳票デザイン]見積書検索画面内の各コントロールの初期化処理を行います。
        /// </summary>
        /// <param name="pageSettings">[帳票デザイン]見積書検索の用紙設定情報。</param>
        protected override void InitializeFormItemValuesCore(PageSettingsBase pageSettings)
        {
             // Free selects the first radio option and every other value selects the second,
             // matching the 0 and 1 that PageSettingsMitsumori writes to ray_intg26.
             switch (pageSettings.OutputTotal)
             {
                 // 明細連動 
                 case OutputTotalType.Free:
                     MultiRadioButtonTotalRow.SelectedIndex = 0;
                     break;
                 // バック連動 
                 default:
                     MultiRadioButtonTotalRow.SelectedIndex = 1;
                     break;
             }
         }

        /// <summary>
        /// [帳票デザイン]見積書検索画面内の各コントロールの入力検証を行います。
        /// </summary>
        /// <returns>入力検証が正常終了した場合は true それ以外は false</returns>
        protected override bool ValidateFormItemValues()
        {
            // The base checks run first; if they fail, false is returned without looking at total
            // items.
            if (base.ValidateFormItemValues())
            {
                // The prompt appears whenever the modified setting is SyncDetail and at least one
                // Total item is placed.
                if (m_ModifiedPageSettings.OutputTotal == OutputTotalType.SyncDetail)
                {
                    // Each text item is cast with as before ItemType is read, so TextItems is
                    // expected to hold FormatItemTextMitsumori items here.
                    List<FormatItemTextBase> paired = TextItems.FindAll(item =>
                        (item as FormatItemTextMitsumori).ItemType == MitsumoriItemType.Total);
                    if (paired.Count > 0)
                    {
                        if (TormetoMessageBox.ShowQuestion(
                            this, ConfirmChangeTotalRow, this.Text, true))
                        {
                            // 対象印字項目を特定して削除する
                            var keyList = new List<KeyValuePair<int, int>>();
                            // Flid and RevNo pairs are collected first, so the controller
                            // deletions run only after the loop over paired has finished.
                            foreach (var item in paired)
                            {
                                keyList.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                            }
                            keyList.ForEach(pair => { m_Controller.DeleteItem(pair); });
                            return true;
                        }
                        else
                        {
                            // Declining leaves the items in place and fails validation.
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// [帳票デザイン]見積書検索の明細情報を画面から取得し、情報を格納している用紙設定情報
        /// オブジェクトを更新します。
        /// </summary>
        protected override void RetrieveFormItemValuesDetail()
        {
            base.RetrieveFormItemValuesDetail();

            CheckDetailItemEnable();
            // Base retrieval and CheckDetailItemEnable run first; then the detail row count is
            // copied from the modified settings into the selected ones.
            PageSetting.DetailRowCount = m_ModifiedPageSettings.DetailRowCount;
        }

        /// <summary>
        /// [帳票デザイン]見積書検索の共通の種情報を画面から取得し、情報を格納している用紙設定情報
        /// オブジェクトを更新します。
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // 合計行の生成方式 
            PageSetting.OutputTotal = m_ModifiedPageSettings.OutputTotal;
        }

        #region -- Windows フォーム デザイナで生成されたコード --

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
	    {
		    // This is standard designer disposal: the component container is disposed only for an
		    // explicit dispose call, and then the base releases its resources.
		    if (disposing && components != null)
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    /// <summary>
	    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	    /// コード エディタで変更しないでください。
	    /// </summary>
	    private void InitializeComponent()
	    {
		    this.components = new System.ComponentModel.Container();
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.Text = "PageSettingDialogMitsumori";
	    }

	    #endregion
    }
}

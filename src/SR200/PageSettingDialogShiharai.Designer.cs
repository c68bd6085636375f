using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using TORMETO.UITools;
using TORMETO.Controls;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common.ClientProxy;
using TORMETO.Kon.Common.Util;
using FormatBusiness = TORMETO.Kon.BusinessEntity.Format;

namespace TORMETO.Kon.Client.Format.SR200
{
    public class PageSettingDialogShiharai : PageSettingDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 選択されているページ種類
        /// </summary>
        private PageSettingsShiharai PageSetting
        {
            get { return m_SelectedPageSettings as PageSettingsShiharai; }
        }

        /// <summary>
        /// 様式変更の確認メッセージ
        /// </summary>
        protected readonly string ConfirmChangeStyle = "様式が変更されていますので、" + Environment.NewLine
                                                     + "現在配置されている項目で削除される項目があります。" + Environment.NewLine
                                                     + "様式設定を変更しますか？";

        /// <summary>
        /// 明細分類変更の確認メッセージ
        /// </summary>
        protected readonly string ConfirmChangeDetailClassType = "明細分類が変更されていますので、" + Environment.NewLine
                                                               + "現在配置されている項目で削除される項目があります。" + Environment.NewLine
                                                               + "明細分類設定を変更しますか？";

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pageSettings">ページ種類</param>
        /// <param name="items">フォーム上の項目(フォーマット種類)</param>
        public PageSettingDialogShiharai(Controller controller, PageSettingsShiharai pageSettings, List<FormatItemBase> items)
            : base(controller, pageSettings, items)
        {
        }
        #endregion

        #region フォーム初期化処理(InitController、InitControls、RetrieveFormItemValues)

        /// <summary>
        /// フォームコントロールの初期化
        /// </summary>
        protected override void InitControlsCore()
        {
            // 縦サイズはチェックできない。
            MultiRadioButtonTotalRow.Enabled = false;
            MultiRadioButtonTotalRow.Visible = false;
            LabeledNumericUpDownDetailRowCount.Enabled = false;
            LabeledNumericUpDownDetailRowCount.Visible = false;
            LabelDetailRowCount.Enabled = false;
            LabelDetailRowCount.Visible = false;

            // ラベルを設定する
            LabeledNumericUpDownDetailHeight.LabelText = "明細部縦サイズ(&I)";
            LabeledNumericUpDownDetailCount.LabelText = "明細数(&J)";
            LabeledNumericUpDownDetailStartY.LabelText = "明細開始位置(&K)";
            LabeledNumericUpDownDetailRowCountInData.LabelText = "仕入データ１明細の行数(&R)";

            // 明細分類
            RadioButtonPartner.Text = "入荷先別・日付順(&L)";

            // 入荷先毎の改頁を設定する
            CheckBoxPageBreak.Text = "入荷先毎の改頁(&M)";

            GroupBoxPrintLocation.Text = "印字位置の調整(&O)";

            // ラベルの最大長を設定する
            SetMaxLabelLength();
        }

        /// <summary>
        /// [非Inch]使用時の数値レイアウトを初期化します。
        /// </summary>
        protected override void AdjustNumericLocationMilli()
        {
            // 明細部縦サイズ下の配置
            LabeledNumericUpDownDetailCount.Location
                        = LabeledNumericUpDownDetailHeight.Location + new Size(0, LabeledNumericUpDownDetailHeight.Height - 1);

            // 明細開始位置下の配置
            LabeledNumericUpDownDetailStartY.Location
                        = LabeledNumericUpDownDetailCount.Location + new Size(0, LabeledNumericUpDownDetailCount.Height - 1);

            LabeledNumericUpDownDetailRowCountInData.Location
                        = LabeledNumericUpDownDetailStartY.Location + new Size(0, LabeledNumericUpDownDetailStartY.Height - 1);
        }

        /// <summary>
        /// [Inch]使用時の数値レイアウトを初期化します。
        /// </summary>
        protected override void AdjustNumericLocationInch()
        {
            // 明細行数左位置
            LabeledNumericUpDownDetailCount.Location
                        = new Point(LabeledTextBoxName.Left, 0);

            // 明細行数下の配置
            LabeledNumericUpDownDetailStartY.Location
                        = LabeledNumericUpDownDetailCount.Location + new Size(0, LabeledNumericUpDownDetailRowCount.Height - 1);

            LabeledNumericUpDownDetailRowCountInData.Location
                        = LabeledNumericUpDownDetailStartY.Location + new Size(0, LabeledNumericUpDownDetailStartY.Height - 1);
        }

        /// <summary>
        /// 印刷位置の初期化
        /// </summary>
        /// <param name="pageSettings">選択されている帳票設定</param>
        protected override void InitializeFormItemValuesDetail(PageSettingsBase pageSettings)
        {
            if (pageSettings.PageStyle == Style.Total)
            {
                LabeledNumericUpDownDetailRowCountInData.Value = 0;
            }
            else
            {
                LabeledNumericUpDownDetailRowCountInData
                    .Value = (pageSettings as PageSettingsShiharai).DetailRowCountInStockData;
            }
            base.InitializeFormItemValuesDetail(pageSettings);
        }
        /// <summary>
        /// 帳票設定の初期化
        /// </summary>
        /// <param name="pageSettings">選択されている帳票設定</param>
        protected override void InitializeFormItemValuesCore(PageSettingsBase pageSettings)
        {
            MultiRadioButtonStyle.SelectedIndex = (int)pageSettings.PageStyle;

            if (pageSettings.DetailClassType == DetailClass.Partner)
            {
                RadioButtonPartner.Checked = true;
            }
            else
            {
                RadioButtonDate.Checked = true;
                CheckBoxPageBreak.Enabled = false;
            }
            CheckBoxPageBreak.Checked = pageSettings.PageBreakEveryPartner;
        }
        #endregion

        #region 印刷位置等のパラメータ取得

        /// <summary>
        /// 入力値の取得
        /// </summary>
        protected override void RetrieveFormItemValuesDetail()
        {
            if (m_ModifiedPageSettings.PageStyle == Style.Total)
            {
                PageSetting.DetailHeight = 0;
                PageSetting.DetailCount = 0;
                PageSetting.DetailStartY = 0;
                PageSetting.DetailRowCountInStockData = 0;
            }
            else
            {
                base.RetrieveFormItemValuesDetail();
                PageSetting.DetailRowCountInStockData
                    = (m_ModifiedPageSettings as PageSettingsShiharai).DetailRowCountInStockData;
            }
        }

        /// <summary>
        /// 入力値の取得
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            PageSetting.DetailClassType = m_ModifiedPageSettings.DetailClassType;
            PageSetting.PageBreakEveryPartner = m_ModifiedPageSettings.PageBreakEveryPartner;
            PageSetting.PageStyle = m_ModifiedPageSettings.PageStyle;
        }
        /// <summary>
        /// フォーム上の値を検証します。
        /// </summary>
        /// <returns>検証結果。問題がなければ true、問題があれば false。</returns>
        protected override bool ValidateFormItemValues()
        {
            if (base.ValidateFormItemValues())
            {
                List<FormatItemTextBase> list;
                if (m_ModifiedPageSettings.PageStyle == Style.Total)
                {
                    // 総合計表のときに明細部の項目が配置されていたら
                    List<FormatItemTextBase> detailItems = TextItems.FindAll(item => item.IsDetailItem);
                    if (detailItems.Count > 0)
                    {
                        // 確認する
                        if (TormetoMessageBox.ShowQuestion(this, ConfirmChangeStyle, Text, true))
                        {
                            // 削除する
                            List<KeyValuePair<int, int>> delList = new List<KeyValuePair<int, int>>();
                            foreach (FormatItemTextBase item in detailItems)
                            {
                                delList.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                            }
                            delList.ForEach(pair => m_Controller.DeleteItem(pair));
                            return true;
                        }
                        return false;
                    }
                }

                list = new List<FormatItemTextBase>();

                // 納品書のときに消費税区分の項目があれば
                if (m_ModifiedPageSettings.PageStyle == Style.Denpyou)
                {
                    int denpyoSyohizeiRevNo = (int)ShiharaiItemDetail.DenpyouShouhizei;

                    List<FormatItemTextBase> zeiKubun
                                = TextItems.FindAll(item => !(item as FormatItemTextShiharai).GetEnabled(Style.Denpyou));
                    if (zeiKubun.Count > 0)
                    {
                        if (TormetoMessageBox.ShowQuestion(this, ConfirmChangeStyle, Text, true))
                        {
                            list.AddRange(zeiKubun);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    foreach (FormatItemTextBase item in TextItems.Where(item2 => item2.Flid == 2).Where(item => item.RevNo == denpyoSyohizeiRevNo || item.RevNo == denpyoSyohizeiRevNo + 400 || item.RevNo == denpyoSyohizeiRevNo + 700 || item.RevNo == denpyoSyohizeiRevNo + 1000))
                    {
                        (item as FormatItemTextShiharai).SyohizeiHyojiHoho = Kon.BusinessEntity.SyohizeiHyojiHoho.Gokei;
                    }
                }

                // 入荷先別・日付順から日付順に変更する時に入荷先別の項目があれば
                if (m_SelectedPageSettings.DetailClassType == DetailClass.Partner
                    && m_ModifiedPageSettings.DetailClassType == DetailClass.Date)
                {
                    List<FormatItemTextBase> partnerItems
                                = TextItems.FindAll(item => !(item as FormatItemTextShiharai).GetEnabled(DetailClass.Date));
                    if (partnerItems.Count > 0)
                    {
                        if (TormetoMessageBox.ShowQuestion(this, ConfirmChangeDetailClassType, Text, true))
                        {
                            list.AddRange(partnerItems);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                List<KeyValuePair<int, int>> delList2 = new List<KeyValuePair<int, int>>();
                foreach (FormatItemTextBase item in list)
                {
                    delList2.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                }
                delList2.ForEach(pair => m_Controller.DeleteItem(pair));
                return true;
            }
            return false;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// 画面が破棄されたときの処理
        /// </summary>
        /// <param name="disposing">アンマネージリソースの削除を行う場合は true、行わない場合は false</param>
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
			this.Text = "PageSettingDialogShiharai";
        }

        #endregion
    }
}

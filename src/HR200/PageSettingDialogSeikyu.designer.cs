using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace TORMETO.Kon.Client.Format.HR200
{
    public class PageSettingDialogSeikyu : PageSettingDialog
    {

        private System.ComponentModel.IContainer components = null;


        #region プロパティ
        private PageSettingsSeikyu PageSetting
        {
            get { return m_SelectedPageSettings as PageSettingsSeikyu; }
        }
        #endregion
        #region 変数
        protected readonly string ConfirmChangeStyle = "様式が変更されていますので、" + Environment.NewLine + "現在配置されている項目で削除される項目があります。" + Environment.NewLine + "様式設定を変更しますか？";
        protected readonly string ConfirmChangeDetailClassType = "明細分類が変更されていますので、" + Environment.NewLine + "現在配置されている項目で削除される項目があります。" + Environment.NewLine + "明細分類設定を変更しますか？";
        #endregion


        public PageSettingDialogSeikyu(Controller controller, PageSettingsSeikyu pageSettings, List<FormatItemBase> items)
            : base(controller, pageSettings, items)
        {
        }

        #region 初期配置

        protected override void InitControlsCore()
        {
            MultiRadioButtonTotalRow.Enabled = false;
            MultiRadioButtonTotalRow.Visible = false;
            LabeledNumericUpDownDetailRowCount.Enabled = false;
            LabeledNumericUpDownDetailRowCount.Visible = false;
            LabelDetailRowCount.Enabled = false;
            LabelDetailRowCount.Visible = false;

            LabeledNumericUpDownDetailHeight.LabelText = "明細部縦サイズ(&I)";
            LabeledNumericUpDownDetailCount.LabelText = "明細数(&J)";
            LabeledNumericUpDownDetailStartY.LabelText = "明細開始位置(&K)";
            LabeledNumericUpDownDetailRowCountInData.LabelText = "売上データ１明細の行数(&R)";
            RadioButtonPartner.Text = "納入先別・日付順(&L)";
            CheckBoxPageBreak.Text = "納入先毎の改頁(&M)";
            GroupBoxPrintLocation.Text = "印字位置の調整(&O)";

            SetMaxLabelLength();
        }

        protected override void AdjustNumericLocationMilli()
        {
            LabeledNumericUpDownDetailCount.Location = LabeledNumericUpDownDetailHeight.Location + new Size(0, LabeledNumericUpDownDetailHeight.Height - 1);
            LabeledNumericUpDownDetailStartY.Location = LabeledNumericUpDownDetailCount.Location + new Size(0, LabeledNumericUpDownDetailCount.Height - 1);
            LabeledNumericUpDownDetailRowCountInData.Location = LabeledNumericUpDownDetailStartY.Location + new Size(0, LabeledNumericUpDownDetailStartY.Height - 1);
        }

        protected override void AdjustNumericLocationInch()
        {
            LabeledNumericUpDownDetailCount.Location = new Point(LabeledTextBoxName.Left, 0);
            LabeledNumericUpDownDetailStartY.Location = LabeledNumericUpDownDetailCount.Location + new Size(0, LabeledNumericUpDownDetailRowCount.Height - 1);
            LabeledNumericUpDownDetailRowCountInData.Location = LabeledNumericUpDownDetailStartY.Location + new Size(0, LabeledNumericUpDownDetailStartY.Height - 1);
        }

        protected override void InitializeFormItemValuesDetail(PageSettingsBase pageSettings)
        {
            if (pageSettings.PageStyle == Style.Total)
            {
                LabeledNumericUpDownDetailRowCountInData.Value = 0;
            }
            else
            {
                LabeledNumericUpDownDetailRowCountInData.Value = (pageSettings as PageSettingsSeikyu).DetailRowCountInSaleData;
            }
            base.InitializeFormItemValuesDetail(pageSettings);
        }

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

        #region 検証

        protected override bool ValidateFormItemValues()
        {
            if (base.ValidateFormItemValues())
            {
                if (m_ModifiedPageSettings.PageStyle == Style.Total)
                {
                    var items = TextItems.FindAll(item => item.IsDetailItem);
                    if (items.Count > 0)
                    {
                        if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, ConfirmChangeStyle, this.Text, true))
                        {
                            List<KeyValuePair<int, int>> pairs = new List<KeyValuePair<int, int>>();
                            items.ForEach(item => pairs.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo)));
                            pairs.ForEach(pair => m_Controller.DeleteItem(pair));
                            return true;
                        }
                        else
                            return false;
                    }
                }

                List<FormatItemTextBase> deletedItems = new List<FormatItemTextBase>();
                if (m_ModifiedPageSettings.PageStyle == Style.Denpyou)
                {
                    var items = TextItems.FindAll(item => !(item as FormatItemTextSeikyu).GetEnabled(Style.Denpyou));
                    if (items.Count > 0)
                    {
                        if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, ConfirmChangeStyle, this.Text, true))
                        {
                            deletedItems.AddRange(items);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    int revNo = 244;
                    foreach (var item in TextItems.Where(item => item.Flid == 2).Where(item => item.RevNo == revNo ||
                                                                                 item.RevNo == revNo + 400 ||
                                                                                 item.RevNo == revNo + 700 ||
                                                                                 item.RevNo == revNo + 1000))
                    {
                        (item as FormatItemTextSeikyu).SyohizeiHyojiHoho = TORMETO.Kon.BusinessEntity.SyohizeiHyojiHoho.Gokei;
                    }
                }

                if (m_SelectedPageSettings.DetailClassType == DetailClass.Partner && m_ModifiedPageSettings.DetailClassType == DetailClass.Date)
                {
                    var items = TextItems.FindAll(item => !(item as FormatItemTextSeikyu).GetEnabled(DetailClass.Date));
                    if (items.Count > 0)
                    {
                        if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, ConfirmChangeDetailClassType, this.Text, true))
                        {
                            deletedItems.AddRange(items);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                List<KeyValuePair<int, int>> deletedIndices = new List<KeyValuePair<int, int>>();
                foreach (var item in deletedItems)
                {
                    deletedIndices.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                }

                deletedIndices.ForEach(pair => m_Controller.DeleteItem(pair));
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 更新
        protected override void RetrieveFormItemValuesDetail()
        {
            if (m_ModifiedPageSettings.PageStyle == Style.Total)
            {
                PageSetting.DetailHeight = 0;
                PageSetting.DetailCount = 0;
                PageSetting.DetailStartY = 0;
                PageSetting.DetailRowCountInSaleData = 0;
            }
            else
            {
                base.RetrieveFormItemValuesDetail();
                PageSetting.DetailRowCountInSaleData = (m_ModifiedPageSettings as PageSettingsSeikyu).DetailRowCountInSaleData;
            }
        }


        protected override void RetrieveFormItemValuesCore()
        {
            m_SelectedPageSettings.DetailClassType = m_ModifiedPageSettings.DetailClassType;
            m_SelectedPageSettings.PageBreakEveryPartner = m_ModifiedPageSettings.PageBreakEveryPartner;
            m_SelectedPageSettings.PageStyle = m_ModifiedPageSettings.PageStyle;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナにより生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PageSettingDialogSeikyu";
        }

        #endregion

    }
}

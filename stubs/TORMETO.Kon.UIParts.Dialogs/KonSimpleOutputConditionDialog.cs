// Stand-in for the maker's TORMETO.Kon.UIParts.Dialogs assembly: KonSimpleOutputConditionDialog,
// the output-condition dialog that starts from a saved OutputConditionEx and writes the method and
// option chosen back into it.
using System;
using System.ComponentModel;

using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.OutputClients;

namespace TORMETO.Kon.UIParts.Dialogs
{
    /// <summary>
    /// 保存された出力条件を使う出力条件ダイアログです。
    /// </summary>
    public class KonSimpleOutputConditionDialog : TormetoOutputConditionDialog
    {
        private OutputConditionEx m_OutputCondition = new OutputConditionEx();

        /// <summary>
        /// 出力条件を取得または設定します。設定すると前回の出力方法とオプションを選び、OK で書き戻します。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OutputConditionEx OutputCondition
        {
            get { return this.m_OutputCondition; }
            set
            {
                this.m_OutputCondition = value ?? new OutputConditionEx();
                OutputMethodType method = this.m_OutputCondition.OutputMethod == OutputMethodType.Printing
                    ? OutputMethodType.Printing
                    : OutputMethodType.Preview;
                this.SelectedOutputMethodType = method;
                this.OutputMethods[method].OptionSelectedIndex = this.m_OutputCondition.OptionSelectedIndex;
            }
        }

        /// <summary>カラー印刷ボタンを常に隠すかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool ColorButtonAllwaysHide { get; set; }

        /// <summary>
        /// 選ばれた出力方法とオプションを出力条件に書き戻して閉じます。
        /// </summary>
        protected override void ClickOkButton()
        {
            base.ClickOkButton();
            this.m_OutputCondition.OutputMethod = this.SelectedOutputMethodType;
            this.m_OutputCondition.OptionSelectedIndex = this.OutputMethods[this.SelectedOutputMethodType].OptionSelectedIndex;
        }
    }
}

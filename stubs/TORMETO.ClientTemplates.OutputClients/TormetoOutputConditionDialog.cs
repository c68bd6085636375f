// Stand-in for the maker's TORMETO.ClientTemplates.OutputClients assembly:
// TormetoOutputConditionDialog, where the user chooses how to output (print or preview) and, per
// method, an option (for the test print: 0 standard, 1 test data).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.BaseFramework;
using TORMETO.UITools;

namespace TORMETO.ClientTemplates.OutputClients
{
    /// <summary>
    /// 出力方法ごとの設定です。
    /// </summary>
    public class OutputMethodItem
    {
        internal OutputMethodItem(OutputMethodType methodType, string text, string[] options)
        {
            this.MethodType = methodType;
            this.Text = text;
            this.Options = options;
        }

        /// <summary>出力方法を取得します。</summary>
        public OutputMethodType MethodType { get; private set; }

        /// <summary>表示文字列を取得します。</summary>
        public string Text { get; private set; }

        /// <summary>選べるオプションの表示文字列を取得します。</summary>
        public string[] Options { get; private set; }

        /// <summary>選ばれているオプションの位置を取得または設定します。</summary>
        public int OptionSelectedIndex { get; set; }
    }

    /// <summary>
    /// 出力方法ごとの設定の一覧です。
    /// </summary>
    public class OutputMethodCollection
    {
        private readonly Dictionary<OutputMethodType, OutputMethodItem> m_Items = new Dictionary<OutputMethodType, OutputMethodItem>();

        internal void Add(OutputMethodItem item)
        {
            this.m_Items[item.MethodType] = item;
        }

        /// <summary>出力方法の設定を返します。</summary>
        public OutputMethodItem this[OutputMethodType methodType]
        {
            get { return this.m_Items[methodType]; }
        }
    }

    /// <summary>
    /// 出力条件ダイアログです。印刷かプレビューか、とそのオプションを選びます。
    /// </summary>
    public class TormetoOutputConditionDialog : TormetoDialog
    {
        private static readonly string[] DataOptions = { "標準(&N)", "テストデータ(&T)" };

        private readonly OutputMethodCollection m_OutputMethods = new OutputMethodCollection();
        private readonly RadioButton m_PrintingRadio;
        private readonly RadioButton m_PreviewRadio;
        private readonly GroupBox m_OptionGroup;
        private readonly RadioButton[] m_OptionRadios;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoOutputConditionDialog()
        {
            this.SuspendLayout();
            this.Text = "出力条件";
            this.StatusBarVisible = false;
            this.ClientSize = new Size(300, 170);

            this.m_OutputMethods.Add(new OutputMethodItem(OutputMethodType.Printing, "印刷(&P)", DataOptions));
            this.m_OutputMethods.Add(new OutputMethodItem(OutputMethodType.Preview, "プレビュー(&V)", DataOptions));

            GroupBox methodGroup = new GroupBox { Text = "出力方法", Location = new Point(12, 8), Size = new Size(130, 70) };
            this.m_PrintingRadio = new RadioButton { Text = this.m_OutputMethods[OutputMethodType.Printing].Text, Location = new Point(10, 18), AutoSize = true };
            this.m_PreviewRadio = new RadioButton { Text = this.m_OutputMethods[OutputMethodType.Preview].Text, Location = new Point(10, 42), AutoSize = true };
            methodGroup.Controls.Add(this.m_PrintingRadio);
            methodGroup.Controls.Add(this.m_PreviewRadio);
            this.m_PrintingRadio.CheckedChanged += this.MethodRadio_CheckedChanged;
            this.m_PreviewRadio.CheckedChanged += this.MethodRadio_CheckedChanged;

            this.m_OptionGroup = new GroupBox { Text = "出力内容", Location = new Point(150, 8), Size = new Size(138, 70) };
            this.m_OptionRadios = new RadioButton[DataOptions.Length];
            for (int i = 0; i < DataOptions.Length; i++)
            {
                this.m_OptionRadios[i] = new RadioButton { Text = DataOptions[i], Location = new Point(10, 18 + 24 * i), AutoSize = true };
                this.m_OptionGroup.Controls.Add(this.m_OptionRadios[i]);
            }

            this.Controls.Add(methodGroup);
            this.Controls.Add(this.m_OptionGroup);
            this.ResumeLayout(false);
        }

        /// <summary>出力方法ごとの設定を取得します。</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OutputMethodCollection OutputMethods
        {
            get { return this.m_OutputMethods; }
        }

        /// <summary>選ばれた出力方法を取得または設定します。</summary>
        [DefaultValue(OutputMethodType.Preview)]
        public OutputMethodType SelectedOutputMethodType { get; set; } = OutputMethodType.Preview;

        /// <summary>出力内容の確認欄を表示するかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool CheckOutputDetailsVisible { get; set; } = true;

        /// <summary>
        /// 選ばれている出力方法とオプションを画面に表示します。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.SelectedOutputMethodType == OutputMethodType.Printing)
            {
                this.m_PrintingRadio.Checked = true;
            }
            else
            {
                this.SelectedOutputMethodType = OutputMethodType.Preview;
                this.m_PreviewRadio.Checked = true;
            }
            this.ShowOption();
        }

        /// <summary>
        /// 選ばれた出力方法とオプションを確定して閉じます。
        /// </summary>
        protected override void ClickOkButton()
        {
            this.SelectedOutputMethodType = this.m_PrintingRadio.Checked ? OutputMethodType.Printing : OutputMethodType.Preview;
            this.StoreOption();
            base.ClickOkButton();
        }

        private void MethodRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                // Each method keeps its own option, so the option shown follows the method.
                this.StoreOption();
                this.SelectedOutputMethodType = radio == this.m_PrintingRadio ? OutputMethodType.Printing : OutputMethodType.Preview;
                this.ShowOption();
            }
        }

        private void ShowOption()
        {
            int index = this.m_OutputMethods[this.SelectedOutputMethodType].OptionSelectedIndex;
            for (int i = 0; i < this.m_OptionRadios.Length; i++)
            {
                this.m_OptionRadios[i].Checked = (i == index);
            }
        }

        private void StoreOption()
        {
            for (int i = 0; i < this.m_OptionRadios.Length; i++)
            {
                if (this.m_OptionRadios[i].Checked)
                {
                    this.m_OutputMethods[this.SelectedOutputMethodType].OptionSelectedIndex = i;
                }
            }
        }
    }
}

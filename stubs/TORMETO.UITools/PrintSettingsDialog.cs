// Stand-in for the maker's TORMETO.UITools assembly: PrintSettingsDialog, the printer settings of a
// layout: the printer (from the installed printers) and the print scale, written back to
// PrintCondition on OK. FormalPrintItemFlags chooses which of them are shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TORMETO.UITools
{
    /// <summary>
    /// 印刷設定ダイアログです。
    /// </summary>
    public class PrintSettingsDialog : Form
    {
        private readonly Label m_PrinterLabel;
        private readonly ComboBox m_PrinterComboBox;
        private readonly Label m_ScaleLabel;
        private readonly NumericUpDown m_ScaleNumericUpDown;
        private readonly Button m_OkButton;
        private readonly Button m_CancelButton;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public PrintSettingsDialog()
        {
            this.Text = "印刷設定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 110);

            this.m_PrinterLabel = new Label { Text = "プリンタ名(&P)", Location = new Point(12, 15), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleLeft };
            this.m_PrinterComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(104, 15), Size = new Size(244, 20) };
            this.m_ScaleLabel = new Label { Text = "印刷倍率(&S)", Location = new Point(12, 43), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleLeft };
            this.m_ScaleNumericUpDown = new TORMETO.Controls.TormetoNumericUpDown { Location = new Point(104, 43), Size = new Size(60, 20), Minimum = 10, Maximum = 400, Value = 100, TextAlign = HorizontalAlignment.Right };
            this.m_OkButton = new Button { Text = "OK", Location = new Point(192, 76), Size = new Size(75, 23), UseVisualStyleBackColor = true };
            this.m_CancelButton = new Button { Text = "キャンセル", Location = new Point(273, 76), Size = new Size(75, 23), DialogResult = DialogResult.Cancel, UseVisualStyleBackColor = true };
            this.m_OkButton.Click += this.OkButton_Click;

            this.Controls.AddRange(new Control[] { this.m_PrinterLabel, this.m_PrinterComboBox, this.m_ScaleLabel, this.m_ScaleNumericUpDown, this.m_OkButton, this.m_CancelButton });
            this.AcceptButton = this.m_OkButton;
            this.CancelButton = this.m_CancelButton;
        }

        /// <summary>編集する印刷条件を取得または設定します。OK で書き戻します。</summary>
        [DefaultValue(null)]
        public PrintCondition PrintCondition { get; set; }

        /// <summary>文字の濃淡の設定を無効にするかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool FontGradationDisable { get; set; }

        /// <summary>表示する項目を取得または設定します。</summary>
        [DefaultValue(PrintSettingItemFlags.None)]
        public PrintSettingItemFlags FormalPrintItemFlags { get; set; }

        /// <summary>起動時に正式印刷の設定欄を表示するかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool StartUpFormalPrintVisible { get; set; }

        /// <summary>
        /// 印刷条件を画面に表示します。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            bool printerVisible = (this.FormalPrintItemFlags & (PrintSettingItemFlags.PrinterNameVisible | PrintSettingItemFlags.BarCodePrinter)) != 0;
            bool scaleVisible = (this.FormalPrintItemFlags & PrintSettingItemFlags.PrintScaleVisible) != 0;
            this.m_PrinterLabel.Visible = this.m_PrinterComboBox.Visible = printerVisible;
            this.m_ScaleLabel.Visible = this.m_ScaleNumericUpDown.Visible = scaleVisible;

            this.m_PrinterComboBox.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                this.m_PrinterComboBox.Items.Add(printer);
            }

            PrintCondition condition = this.PrintCondition ?? new PrintCondition();
            string printerName = string.IsNullOrEmpty(condition.PrinterName) ? new PrinterSettings().PrinterName : condition.PrinterName;
            int index = this.m_PrinterComboBox.Items.IndexOf(printerName ?? string.Empty);
            if (index < 0 && !string.IsNullOrEmpty(printerName))
            {
                // A printer that is no longer installed is still shown, so it is not lost silently.
                index = this.m_PrinterComboBox.Items.Add(printerName);
            }
            this.m_PrinterComboBox.SelectedIndex = index;

            this.m_ScaleNumericUpDown.Value = Math.Max(this.m_ScaleNumericUpDown.Minimum, Math.Min(this.m_ScaleNumericUpDown.Maximum, condition.PrintScale));
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (this.PrintCondition != null)
            {
                if (this.m_PrinterComboBox.Visible && this.m_PrinterComboBox.SelectedItem != null)
                {
                    this.PrintCondition.PrinterName = this.m_PrinterComboBox.SelectedItem.ToString();
                }
                if (this.m_ScaleNumericUpDown.Visible)
                {
                    this.PrintCondition.PrintScale = (int)this.m_ScaleNumericUpDown.Value;
                }
                if (this.FontGradationDisable)
                {
                    this.PrintCondition.PrintFontGradations = 0;
                }
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Edits the multi-page count and the top offsets of pages 2–4 on the MultiPageSettings object it
 * is given. The constructor copies the stored values into the numeric controls, converting
 * millimetre values from 0.1 mm units and clamping everything into the controls' ranges.
 * ClickOkButton converts the values back and zeroes the offsets of pages beyond the count. The
 * settings object is written only in ClickOkButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Controls;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 多面式の設定ダイアログです。面数と、２～４面目の上端からの距離を設定します。
    /// </summary>
    /// <remarks>
    /// 距離の単位は設計の単位（<see cref="MultiPageSettings.PageUnit"/>）です。ミリは 0.1mm 単位で持ち mm で表示し、
    /// インチは行数です。使わない面の距離は 0 にします。
    /// </remarks>
    public class MultiPageSettingsDialog : TormetoDialog
    {
        /// <summary>面数の最大値</summary>
        private const int MaxPageCount = 4;

        /// <summary>面数</summary>
        private TormetoLabeledNumericUpDown LabeledNumericUpDownPageCount;

        /// <summary>２～４面目の距離</summary>
        private TormetoLabeledNumericUpDown[] LabeledNumericUpDownDistances;

        /// <summary>単位の表示</summary>
        private TormetoLabel LabelUnit;

        /// <summary>編集する多面式の設定</summary>
        private readonly MultiPageSettings m_Settings;

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        /// <param name="settings">多面式の設定（OK で書き換えます）</param>
        public MultiPageSettingsDialog(MultiPageSettings settings)
        {
            m_Settings = settings;
            InitializeComponent();

            // Any unit other than Milli is treated as rows, with whole-number steps.
            bool milli = (settings.PageUnit == Unit.Milli);
            this.LabelUnit.Text = milli ? "距離の単位：mm" : "距離の単位：行";
            // A stored count outside 1–4 is clamped for display, so 0 shows as 1 and 6 shows as 4.
            this.LabeledNumericUpDownPageCount.Value = Math.Max(1, Math.Min(MaxPageCount, settings.PageCount));
            int[] distances = { settings.Distance2, settings.Distance3, settings.Distance4 };
            for (int i = 0; i < distances.Length; i++)
            {
                TormetoLabeledNumericUpDown numeric = this.LabeledNumericUpDownDistances[i];
                numeric.DecimalPlaces = milli ? 1 : 0;
                // The bounds are set before Value so the clamp below uses this unit's range.
                numeric.Maximum = milli ? 999.9m : 999m;
                numeric.Minimum = 0m;
                // Stored 0.1 mm values are shown in mm, so 125 shows as 12.5, while row counts are
                // shown unchanged.
                decimal value = milli ? distances[i] / 10m : distances[i];
                // Out-of-range stored values are clamped, so 12000 (1200.0 mm) shows as 999.9.
                numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, value));
            }
        }

        /// <summary>
        /// 入力を設定に書き戻します。
        /// </summary>
        protected override void ClickOkButton()
        {
            int pageCount = (int)this.LabeledNumericUpDownPageCount.Value;
            bool milli = (m_Settings.PageUnit == Unit.Milli);
            int[] distances = new int[3];
            for (int i = 0; i < distances.Length; i++)
            {
                // With one decimal place, mm × 10 gives a whole number: 12.5 becomes 125. With
                // pageCount 2, Distance3 and Distance4 are saved as 0.
                decimal value = this.LabeledNumericUpDownDistances[i].Value;
                // i 番目は (i + 2) 面目。使わない面は 0 にします。
                distances[i] = (i + 2 <= pageCount) ? (int)(milli ? value * 10m : value) : 0;
            }

            // All fields are written together, only after every value has been converted.
            m_Settings.PageCount = pageCount;
            m_Settings.Distance2 = distances[0];
            m_Settings.Distance3 = distances[1];
            m_Settings.Distance4 = distances[2];
            base.ClickOkButton();
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.LabeledNumericUpDownPageCount = new TormetoLabeledNumericUpDown();
            this.LabeledNumericUpDownDistances = new TormetoLabeledNumericUpDown[]
            {
                new TormetoLabeledNumericUpDown(), new TormetoLabeledNumericUpDown(), new TormetoLabeledNumericUpDown()
            };
            this.LabelUnit = new TormetoLabel();
            this.SuspendLayout();
            // 
            // LabeledNumericUpDownPageCount
            // 
            this.LabeledNumericUpDownPageCount.LabelText = "面数(&P)";
            this.LabeledNumericUpDownPageCount.Location = new Point(12, 12);
            this.LabeledNumericUpDownPageCount.Maximum = MaxPageCount;
            this.LabeledNumericUpDownPageCount.Minimum = 1;
            this.LabeledNumericUpDownPageCount.Name = "LabeledNumericUpDownPageCount";
            this.LabeledNumericUpDownPageCount.Size = new Size(200, 20);
            this.LabeledNumericUpDownPageCount.TabIndex = 0;
            // 
            // LabeledNumericUpDownDistances（２～４面目の上端からの距離）
            // 
            string[] captions = { "２面目の位置(&2)", "３面目の位置(&3)", "４面目の位置(&4)" };
            for (int i = 0; i < this.LabeledNumericUpDownDistances.Length; i++)
            {
                TormetoLabeledNumericUpDown numeric = this.LabeledNumericUpDownDistances[i];
                numeric.LabelText = captions[i];
                numeric.Location = new Point(12, 40 + i * 28);
                numeric.Name = "LabeledNumericUpDownDistance" + (i + 2);
                numeric.Size = new Size(200, 20);
                numeric.TabIndex = i + 1;
                numeric.TextAlign = HorizontalAlignment.Right;
                this.Controls.Add(numeric);
            }
            // 
            // LabelUnit
            // 
            this.LabelUnit.AutoSize = true;
            this.LabelUnit.Location = new Point(12, 128);
            this.LabelUnit.Name = "LabelUnit";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new Point(12, 156);
            this.ButtonOK.TabIndex = 4;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new Point(95, 156);
            this.ButtonCancel.TabIndex = 5;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new Point(178, 156);
            this.ButtonHelp.TabIndex = 6;
            // 
            // MultiPageSettingsDialog
            // 
            this.ButtonAutoLayout = false;
            this.ClientSize = new Size(264, 190);
            this.Controls.Add(this.LabeledNumericUpDownPageCount);
            this.Controls.Add(this.LabelUnit);
            this.Name = "MultiPageSettingsDialog";
            this.StatusBarVisible = false;
            this.Text = "多面式の設定";
            this.ResumeLayout(false);
        }
    }
}

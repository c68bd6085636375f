/*
 * Shows a drop-down color palette with one row of small swatch buttons per ColumnCount colors, a
 * 自動 button on top that reports the system window-text color and, when UseColorDialog is true, a
 * bottom button that opens a ColorDialog. InitItems builds every item once, from the constructor,
 * so the palette, column count and dialog option must be settled by then. Each pick goes to the
 * handler passed to the constructor, and the drop-down then closes; with no handler, clicks report
 * nothing and it stays open. The dialog's 16 custom colors are read from and written back to the
 * roaming user profile under one section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// Uses table layout; each row is a ToolStripFlowLayout item whose FlowLayout holds ordinary
    /// Button controls.
    /// </summary>
    internal class ToolStripDropDownColorSelect : ToolStripDropDown
    {

        /// <summary>
        /// Forty swatches; with the default eight columns InitItems lays them out as five full
        /// rows. This is an instance field, and the first constructor uses this very list rather
        /// than a copy.
        /// </summary>
        readonly List<Color> DefaultColors = new List<Color>()
        {
            Color.FromArgb(0x00, 0x00, 0x00),
            Color.FromArgb(0x99, 0x33, 0x00),
            Color.FromArgb(0x33, 0x33, 0x00),
            Color.FromArgb(0x00, 0x33, 0x00),
            Color.FromArgb(0x00, 0x33, 0x66),
            Color.FromArgb(0x00, 0x00, 0x80),
            Color.FromArgb(0x33, 0x33, 0x99),
            Color.FromArgb(0x33, 0x33, 0x33),
            Color.FromArgb(0x80, 0x00, 0x00),
            Color.FromArgb(0xFF, 0x66, 0x00),
            Color.FromArgb(0x80, 0x80, 0x00),
            Color.FromArgb(0x00, 0x80, 0x00),
            Color.FromArgb(0x00, 0x80, 0x80),
            Color.FromArgb(0x00, 0x00, 0xFF),
            Color.FromArgb(0x66, 0x66, 0x99),
            Color.FromArgb(0x80, 0x80, 0x80),
            Color.FromArgb(0xFF, 0x00, 0x00),
            Color.FromArgb(0xFF, 0x99, 0x00),
            Color.FromArgb(0x99, 0xCC, 0x00),
            Color.FromArgb(0x33, 0x99, 0x66),
            Color.FromArgb(0x33, 0xCC, 0xCC),
            Color.FromArgb(0x33, 0x66, 0xFF),
            Color.FromArgb(0x80, 0x00, 0x80),
            Color.FromArgb(0x99, 0x99, 0x99),
            Color.FromArgb(0xFF, 0x00, 0xFF),
            Color.FromArgb(0xFF, 0xCC, 0x00),
            Color.FromArgb(0xFF, 0xFF, 0x00),
            Color.FromArgb(0x00, 0xFF, 0x00),
            Color.FromArgb(0x00, 0xFF, 0xFF),
            Color.FromArgb(0x00, 0xCC, 0xFF),
            Color.FromArgb(0x99, 0x33, 0x66),
            Color.FromArgb(0xC0, 0xC0, 0xC0),
            Color.FromArgb(0xFF, 0x99, 0xCC),
            Color.FromArgb(0xFF, 0xCC, 0x99),
            Color.FromArgb(0xFF, 0xFF, 0x99),
            Color.FromArgb(0xCC, 0xFF, 0xCC),
            Color.FromArgb(0xCC, 0xFF, 0xFF),
            Color.FromArgb(0x99, 0xCC, 0xFF),
            Color.FromArgb(0xCC, 0x99, 0xFF),
            Color.FromArgb(0xFF, 0xFF, 0xFF)
        };


        /// <summary>
        /// The swatch colors; only InitItems reads this, so changing the list afterward does not
        /// alter buttons that are already built.
        /// </summary>
        private List<Color> m_UsingColors;
        /// <summary>
        /// Receives every selection; each click handler checks it for null, calls it, and only then
        /// closes the drop-down.
        /// </summary>
        private ColorSelectedEventHandler m_ColorSelected;
        /// <summary>
        /// Read by InitItems during construction only, so assigning it later through UseColorDialog
        /// does not add or remove the dialog button.
        /// </summary>
        private bool m_UseColorDialog = true;
        /// <summary>
        /// Swatches per row, also read only during construction. It must be positive: with 0, i * 0
        /// stays below a non-empty count and the row loop in InitItems never ends.
        /// </summary>
        private int m_ColumnCount = 8;
        /// <summary>
        /// Used to open the roaming user profile that stores the dialog's custom colors; only the
        /// first constructor sets it.
        /// </summary>
        private ClientProcessInfo m_ClientInfo;
        #region プロパティ
        public bool UseColorDialog
        {
            get { return m_UseColorDialog; }
            set { m_UseColorDialog = value; }
        }

        public int ColumnCount
        {
            get { return m_ColumnCount; }
            set { m_ColumnCount = value; }
        }
        #endregion

        #region 初期化ロジック
        /// <summary>
        /// Uses DefaultColors and keeps clientInfo for the profile reads and writes in
        /// GetCustomColor and SetCustomColor.
        /// </summary>
        internal ToolStripDropDownColorSelect(ColorSelectedEventHandler colorSelected, ClientProcessInfo clientInfo)
        {
            this.m_UsingColors = DefaultColors;
            this.LayoutStyle = ToolStripLayoutStyle.Table;
            this.m_ColorSelected = colorSelected;
            this.m_ClientInfo = clientInfo;
            this.InitItems();
        }

        /// <summary>
        /// Takes the caller's swatch list as is; clientInfo is not set here.
        /// </summary>
        internal ToolStripDropDownColorSelect(List<Color> usingColors, ColorSelectedEventHandler colorSelected)
        {
            this.m_UsingColors = usingColors;
            this.LayoutStyle = ToolStripLayoutStyle.Table;
            this.m_ColorSelected = colorSelected;
            this.InitItems();
        }

        /// <summary>
        /// Builds rows by index: row i holds colors i*ColumnCount up to the next multiple and stops
        /// early at the end of the list. For example, 10 colors with 8 columns give row 0 with
        /// indices 0 to 7 and row 1 with 8 and 9, where j = 2 reaches index 10 and breaks.
        /// </summary>
        private void InitItems()
        {
            for (int i = 0; i * m_ColumnCount < m_UsingColors.Count; i++)
            {
                var layout = new ToolStripFlowLayout();
                layout.BackColor = Color.WhiteSmoke;
                layout.FlowLayout.WrapContents = false;

                for (int j = 0; j < m_ColumnCount; j++)
                {
                    if ((i * m_ColumnCount) + j >= m_UsingColors.Count)
                    {
                        break;
                    }
                    Button button = new Button();
                    button.Size = new Size(12, 12);
                    button.FlatStyle = FlatStyle.Flat;
                    button.BackColor = m_UsingColors[(i * m_ColumnCount) + j];
                    // All swatches share one handler, which reads the color back from the clicked
                    // button's BackColor.
                    button.Click += new EventHandler(this.button_Click);
                    layout.FlowLayout.Controls.Add(button);
                }
                Items.Add(layout);
            }
            // Layout runs here, after the swatch rows exist and before the widths below, so
            // this.Width reflects the rows that the full-width buttons are sized against.
            this.PerformLayout();

            var windowTextLayout = new ToolStripFlowLayout();
            windowTextLayout.BackColor = Color.WhiteSmoke;
            // 自動ボタン
            WindowTextColorButton windowTextButton = new WindowTextColorButton();
            windowTextButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            windowTextButton.Text = "自動";
            windowTextButton.TextAlign = ContentAlignment.MiddleCenter;
            windowTextButton.FlatStyle = FlatStyle.Popup;

            // The width is the drop-down width less its own left and right padding, the row's
            // padding and the button's margins, so the button spans the row.
            windowTextButton.Width =
                this.Width - this.Padding.Left - this.Padding.Right -
                windowTextLayout.FlowLayout.Padding.Left - windowTextLayout.FlowLayout.Padding.Right -
                windowTextButton.Margin.Left - windowTextButton.Margin.Right;

            windowTextButton.Click += new EventHandler(this.windowTetxtButton_Click);
            windowTextLayout.FlowLayout.Controls.Add(windowTextButton);

            // Inserted at index 0, so the 自動 row appears above the swatches even though it is
            // built after them.
            Items.Insert(0, windowTextLayout);

            // その他の色(K)...
            if (m_UseColorDialog)
            {
                ToolStripFlowLayout colorSelectLayout = new ToolStripFlowLayout();
                colorSelectLayout.BackColor = Color.WhiteSmoke;

                // カスタムカラーから選択
                Button colorSelectButton = new Button();
                colorSelectButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
                colorSelectButton.Text = "その他の色...";
                colorSelectButton.TextAlign = ContentAlignment.MiddleCenter;
                colorSelectButton.FlatStyle = FlatStyle.Popup;

                colorSelectButton.Width =
                    this.Width - this.Padding.Left - this.Padding.Right -
                    colorSelectLayout.FlowLayout.Padding.Left - colorSelectLayout.FlowLayout.Padding.Right -
                    colorSelectButton.Margin.Left - colorSelectButton.Margin.Right;

                colorSelectButton.Click += new EventHandler(this.colorSelectButton_Click);
                colorSelectLayout.FlowLayout.Controls.Add(colorSelectButton);

                // Added at the end, so this button sits below the last swatch row.
                this.Items.Add(colorSelectLayout);
            }
        }

        // ダイアログ表示を行いません
        private void windowTetxtButton_Click(Object sender, EventArgs e)
        {
            // With no handler the click does nothing and the drop-down stays open.
            if (this.m_ColorSelected != null)
            {
                // Color.FromArgb copies the four components into a plain color, so the handler
                // gets the current window-text value rather than the system color itself.
                this.m_ColorSelected(this, new ColorSelectedEventArgs()
                {
                    SelectedColor = Color.FromArgb(SystemColors.WindowText.A,
                                        SystemColors.WindowText.R,
                                        SystemColors.WindowText.G,
                                        SystemColors.WindowText.B)
                });
                this.Close();
            }
        }

        // ダイアログ表示を行います
        private void colorSelectButton_Click(Object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not the user confirms.
            using (ColorDialog colorDialog = new ColorDialog())
            {
                // Fills the dialog's 16 custom slots from the profile before showing it.
                colorDialog.CustomColors = this.GetCustomColor();
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // カスタムカラーの値を更新
                    this.SetCustomColor(colorDialog.CustomColors);
                    // SetCustomColor runs before this check, so custom colors are saved on OK even
                    // with no handler; on Cancel nothing is saved or reported.
                    if (this.m_ColorSelected != null)
                    {
                        this.m_ColorSelected(this, new ColorSelectedEventArgs()
                        {
                            SelectedColor = colorDialog.Color
                        });
                        this.Close();
                    }
                }
            }
        }
        // 選択した背景色を親に伝えます
        private void button_Click(object sender, EventArgs e)
        {
            if (this.m_ColorSelected != null)
            {
                // sender is the swatch button itself; its BackColor, set in InitItems, is the
                // chosen color.
                Control ctrl = sender as Control;
                this.m_ColorSelected(this, new ColorSelectedEventArgs()
                {
                    SelectedColor = ctrl.BackColor
                });
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// プロファイルから色を取得
        /// </summary>
        /// <returns></returns>
        private Int32[] GetCustomColor()
        {
            // Parsing "ffffff" in base 16 gives 16777215 (0xFFFFFF, white), which is passed to
            // every GetInt below as the default.
            Int32 defaultValue = System.Convert.ToInt32("ffffff", 16);
            // Opens the roaming profile for m_ClientInfo; the using block disposes it once the
            // values are read.
            using (ProfileSettings settings = ProfileSettings.CreateRoamingUserProfile(this.m_ClientInfo))
            {
                // Returns exactly 16 values in slot order, Pallet01 to Pallet16, which matches the
                // length ColorDialog.CustomColors uses.
                return new int[]
                {
                    settings.Sections[Sections].Entries["Pallet01"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet02"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet03"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet04"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet05"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet06"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet07"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet08"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet09"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet10"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet11"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet12"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet13"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet14"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet15"].GetInt(defaultValue),
                    settings.Sections[Sections].Entries["Pallet16"].GetInt(defaultValue),
                };
            }
        }
        /// <summary>
        /// プロファイルに保存
        /// </summary>
        /// <param name="profileItems"></param>
        private void SetCustomColor(Int32[] profileItems)
        {
            // Writes profileItems[0] to [15] into Pallet01 to Pallet16, so the array needs at
            // least 16 entries; ColorDialog.CustomColors supplies that many.
            using (ProfileSettings settings = ProfileSettings.CreateRoamingUserProfile(this.m_ClientInfo))
            {
                settings.Sections[Sections].Entries["Pallet01"].SetInt(profileItems[0]);
                settings.Sections[Sections].Entries["Pallet02"].SetInt(profileItems[1]);
                settings.Sections[Sections].Entries["Pallet03"].SetInt(profileItems[2]);
                settings.Sections[Sections].Entries["Pallet04"].SetInt(profileItems[3]);
                settings.Sections[Sections].Entries["Pallet05"].SetInt(profileItems[4]);
                settings.Sections[Sections].Entries["Pallet06"].SetInt(profileItems[5]);
                settings.Sections[Sections].Entries["Pallet07"].SetInt(profileItems[6]);
                settings.Sections[Sections].Entries["Pallet08"].SetInt(profileItems[7]);
                settings.Sections[Sections].Entries["Pallet09"].SetInt(profileItems[8]);
                settings.Sections[Sections].Entries["Pallet10"].SetInt(profileItems[9]);
                settings.Sections[Sections].Entries["Pallet11"].SetInt(profileItems[10]);
                settings.Sections[Sections].Entries["Pallet12"].SetInt(profileItems[11]);
                settings.Sections[Sections].Entries["Pallet13"].SetInt(profileItems[12]);
                settings.Sections[Sections].Entries["Pallet14"].SetInt(profileItems[13]);
                settings.Sections[Sections].Entries["Pallet15"].SetInt(profileItems[14]);
                settings.Sections[Sections].Entries["Pallet16"].SetInt(profileItems[15]);
                // Save runs only after all 16 entries are set, so the profile is written once per
                // call.
                settings.Save();
            }
        }

        // カスタムカラー呼び出しの値を保持する情報
        private const string Sections = "CustamColor";

        // 自動用色ボタン
        private class WindowTextColorButton : Button
        {
            /// <summary>
            /// Draws the normal button first and then a 12 by 12 window-text square over it, so
            /// both the text and the color sample show.
            /// </summary>
            protected override void OnPaint(PaintEventArgs pevent)
            {
                base.OnPaint(pevent);
                Graphics g = pevent.Graphics;
                // This offset centers 12 pixels vertically and is reused for the left edge; for
                // Height 23, x = 11 / 2 = 5, so the square starts at (5, 5).
                int x = (this.Height - 12) / 2;

                g.FillRectangle(new SolidBrush(SystemColors.WindowText),
                    x,
                    x,
                    12,
                    12);

                // The outline uses the same rectangle; GDI+ strokes its right and bottom edges one
                // pixel beyond the fill, while the left and top edges lie over the fill's first
                // column and row.
                g.DrawRectangle(Pens.Gainsboro,
                    x,
                    x,
                    12,
                    12);
            }
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: Win32API, window helpers. The printer fonts are
// listed as the installed TrueType families, which every Windows printer driver can print.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// ウィンドウ操作の補助です。
    /// </summary>
    public static class Win32API
    {
        /// <summary>
        /// プリンタで使えるフォントの名前を、ウィンドウハンドルのコンボボックス（またはそれを含むコントロール）に設定します。
        /// </summary>
        /// <param name="printerName">プリンタ名</param>
        /// <param name="hWnd">コンボボックス、またはコンボボックスを含むコントロールのハンドル</param>
        public static void ShowSelectedPrinterFonts(string printerName, IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            ComboBox.ObjectCollection items = FindItems(control);
            if (items == null)
            {
                return;
            }

            items.Clear();
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    // Vertical-writing variants (named with a leading '@') are not offered.
                    if (!family.Name.StartsWith("@", StringComparison.Ordinal) && family.IsStyleAvailable(FontStyle.Regular))
                    {
                        items.Add(family.Name);
                    }
                }
            }
        }

        private static ComboBox.ObjectCollection FindItems(Control control)
        {
            if (control == null)
            {
                return null;
            }

            TormetoLabeledComboBox labeled = control as TormetoLabeledComboBox;
            if (labeled != null)
            {
                return labeled.Items;
            }

            ComboBox comboBox = control as ComboBox;
            if (comboBox != null)
            {
                return comboBox.Items;
            }

            foreach (Control child in control.Controls)
            {
                ComboBox.ObjectCollection items = FindItems(child);
                if (items != null)
                {
                    return items;
                }
            }
            return null;
        }
    }
}

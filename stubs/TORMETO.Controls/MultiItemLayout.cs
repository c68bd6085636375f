// Stand-in for the maker's TORMETO.Controls assembly: the layout and title drawing shared by
// TormetoMultiCheckBox and TormetoMultiRadioButton (a titled grid of buttons).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// 複数のボタンを見出しの下に格子状に並べます。
    /// </summary>
    internal static class MultiItemLayout
    {
        internal const int RowHeight = 22;

        /// <summary>見出しの高さです。</summary>
        internal static int TitleHeight(Control owner)
        {
            return owner.Font.Height + 6;
        }

        /// <summary>
        /// ボタンを並べます。列数は columns（0 以下なら rows から、どちらもなければ幅に入るだけ）です。
        /// </summary>
        internal static void Arrange(Control owner, IList<ButtonBase> buttons, IList<int> textLengths, bool autoTextSize,
            int columns, int rows, int xMargin, int yMargin, bool groupBoxVisible)
        {
            if (buttons.Count == 0)
            {
                return;
            }

            int unit = ControlSizeUnit.CalculateSize(owner).Width;
            int left = xMargin + (groupBoxVisible ? 6 : 0);
            int top = TitleHeight(owner);
            int[] widths = new int[buttons.Count];
            int cellWidth = 0;
            for (int i = 0; i < buttons.Count; i++)
            {
                int width = (!autoTextSize && textLengths[i] > 0)
                    ? unit * textLengths[i]
                    : TextRenderer.MeasureText(buttons[i].Text ?? string.Empty, owner.Font).Width + 20;
                widths[i] = width;
                cellWidth = Math.Max(cellWidth, width);
            }

            if (columns <= 0)
            {
                columns = rows > 0
                    ? (buttons.Count + rows - 1) / rows
                    : Math.Max(1, (owner.ClientSize.Width - left) / (cellWidth + xMargin));
            }

            for (int i = 0; i < buttons.Count; i++)
            {
                int column = i % columns;
                int row = i / columns;
                buttons[i].SetBounds(
                    left + column * (cellWidth + xMargin),
                    top + row * (RowHeight + Math.Max(0, yMargin - 6)),
                    widths[i],
                    RowHeight - 2);
            }
        }

        /// <summary>
        /// 見出しを描きます。枠あり、見出しと横線、見出しのみのいずれかです。
        /// </summary>
        internal static void PaintTitle(Control owner, Graphics graphics, string text, bool groupBoxVisible, bool labeledLineVisible)
        {
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine;
            Color textColor = owner.Enabled ? owner.ForeColor : SystemColors.GrayText;
            Size textSize = string.IsNullOrEmpty(text) ? Size.Empty : TextRenderer.MeasureText(graphics, text, owner.Font, Size.Empty, flags);
            int textLeft = groupBoxVisible ? 8 : 0;
            int y = owner.Font.Height / 2;

            if (groupBoxVisible)
            {
                Rectangle frame = new Rectangle(0, y, owner.ClientSize.Width - 1, owner.ClientSize.Height - y - 1);
                ControlPaint.DrawBorder3D(graphics, frame, Border3DStyle.Etched);
            }
            else if (labeledLineVisible)
            {
                int x = textSize.Width + 2;
                if (x < owner.ClientSize.Width)
                {
                    graphics.DrawLine(SystemPens.ControlDark, x, y, owner.ClientSize.Width - 1, y);
                    graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, owner.ClientSize.Width - 1, y + 1);
                }
            }

            if (textSize.Width > 0)
            {
                Rectangle textRect = new Rectangle(textLeft, 0, textSize.Width, textSize.Height);
                using (SolidBrush back = new SolidBrush(owner.BackColor))
                {
                    graphics.FillRectangle(back, textRect);
                }
                TextRenderer.DrawText(graphics, text, owner.Font, textRect.Location, textColor, flags);
            }
        }

        /// <summary>
        /// 見出しのニーモニックで最初の有効なボタンにフォーカスを移します。
        /// </summary>
        internal static bool ProcessMnemonic(Control owner, char charCode, IList<ButtonBase> buttons)
        {
            if (!Control.IsMnemonic(charCode, owner.Text) || !owner.CanSelect)
            {
                return false;
            }

            foreach (ButtonBase button in buttons)
            {
                if (button.Enabled && button.Visible)
                {
                    RadioButton radio = button as RadioButton;
                    if (radio != null)
                    {
                        foreach (ButtonBase other in buttons)
                        {
                            RadioButton checkedRadio = other as RadioButton;
                            if (checkedRadio != null && checkedRadio.Checked && checkedRadio.Enabled)
                            {
                                checkedRadio.Select();
                                return true;
                            }
                        }
                    }
                    button.Select();
                    return true;
                }
            }

            return false;
        }
    }
}

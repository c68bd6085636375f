// Stand-in for the maker's TORMETO.OutputTools assembly: text drawn at a fixed character pitch.
using System;
using System.Drawing;

namespace TORMETO.OutputTools.Utility
{
    /// <summary>
    /// 文字列を表示桁数の送り（半角1桁、全角2桁）で描きます。
    /// </summary>
    internal static class TextPainter
    {
        /// <summary>
        /// 文字の表示幅（半角1、全角2）
        /// </summary>
        internal static int GetCharWidth(char c)
        {
            // ASCII, Latin-1 and half-width katakana are one column; everything else is two.
            return (c < 0x100 || (c >= '\uFF61' && c <= '\uFF9F')) ? 1 : 2;
        }

        /// <summary>
        /// 文字列の表示幅（半角1、全角2）
        /// </summary>
        internal static int GetWidth(string text)
        {
            int width = 0;
            foreach (char c in text)
            {
                width += GetCharWidth(c);
            }
            return width;
        }

        /// <summary>
        /// 表示幅で先頭から切り取ります。
        /// </summary>
        internal static string CutTail(string text, int width)
        {
            int used = 0;
            for (int i = 0; i < text.Length; i++)
            {
                used += GetCharWidth(text[i]);
                if (used > width)
                {
                    return text.Substring(0, i);
                }
            }
            return text;
        }

        /// <summary>
        /// 文字列を描きます。displayDigits が正なら、枠の幅を桁数で割った送りで1文字ずつ置きます。
        /// 文字列が桁数より長ければ、送りを詰めて枠に収めます。
        /// </summary>
        internal static void Draw(Graphics graphics, string text, Font font, Color color, RectangleF rect,
            int displayDigits, TormetoStringAlignment alignment, TormetoStringAlignment lineAlignment)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            float lineHeight = lines.Length > 1 ? rect.Height / lines.Length : rect.Height;
            // The font is sized in the page's own unit (1/300 inch) rather than in points: Mono sizes a point
            // font at 96 dpi whatever the page unit, which printed text at about a third of its size.
            using (var pageFont = new Font(font.FontFamily, font.SizeInPoints * 300f / 72f, font.Style, GraphicsUnit.World))
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                format.LineAlignment = ToStringAlignment(lineAlignment);
                for (int i = 0; i < lines.Length; i++)
                {
                    var lineRect = new RectangleF(rect.X, rect.Y + lineHeight * i, rect.Width, lineHeight);
                    if (displayDigits <= 0)
                    {
                        format.Alignment = ToStringAlignment(alignment);
                        graphics.DrawString(lines[i], pageFont, brush, lineRect, format);
                        continue;
                    }
                    DrawPitched(graphics, lines[i], pageFont, brush, lineRect, displayDigits, alignment, format);
                }
            }
        }

        private static void DrawPitched(Graphics graphics, string line, Font font, Brush brush, RectangleF rect,
            int displayDigits, TormetoStringAlignment alignment, StringFormat format)
        {
            int width = GetWidth(line);
            int cells = Math.Max(width, displayDigits);
            float pitch = rect.Width / cells;
            // Far puts the text against the right edge of its digits; anything else starts at the left.
            float x = rect.X + (alignment == TormetoStringAlignment.Right ? (cells - width) * pitch : 0f);
            format.Alignment = StringAlignment.Center;
            foreach (char c in line)
            {
                int charWidth = GetCharWidth(c);
                if (c != ' ' && c != '\u3000')
                {
                    graphics.DrawString(c.ToString(), font, brush, new RectangleF(x, rect.Y, pitch * charWidth, rect.Height), format);
                }
                x += pitch * charWidth;
            }
        }

        private static StringAlignment ToStringAlignment(TormetoStringAlignment alignment)
        {
            switch (alignment)
            {
                case TormetoStringAlignment.Left: return StringAlignment.Near;
                case TormetoStringAlignment.Right: return StringAlignment.Far;
                default: return StringAlignment.Center;
            }
        }
    }
}

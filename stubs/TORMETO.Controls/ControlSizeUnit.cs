// Stand-in for the maker's TORMETO.Controls assembly: ControlSizeUnit, the unit in which the
// Tormeto controls measure widths (one half-width character of the control's font).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// コントロールの幅・高さの単位（半角１文字）を計算します。
    /// </summary>
    public static class ControlSizeUnit
    {
        /// <summary>
        /// コントロールのフォントでの半角１文字の幅と１行の高さを返します。
        /// </summary>
        /// <param name="control">対象のコントロール</param>
        /// <returns>幅 = 半角１文字の幅、高さ = １行の高さ</returns>
        public static Size CalculateSize(Control control)
        {
            Font font = control == null ? Control.DefaultFont : control.Font;
            return CalculateSize(font);
        }

        /// <summary>
        /// フォントでの半角１文字の幅と１行の高さを返します。
        /// </summary>
        internal static Size CalculateSize(Font font)
        {
            // A full-width character is one em wide (the font's size in pixels, not its line height);
            // a half-width one is half of it.
            int em = (int)Math.Round(font.SizeInPoints * 96f / 72f);
            return new Size(Math.Max(1, (em + 1) / 2), font.Height);
        }

        /// <summary>
        /// 半角文字数をピクセル幅に換算します。
        /// </summary>
        internal static int ToWidth(Control control, int textLength)
        {
            return CalculateSize(control).Width * textLength;
        }

        /// <summary>
        /// 文字列の長さを半角文字数で返します（全角文字は２）。
        /// </summary>
        internal static int GetTextLength(string text)
        {
            int length = 0;
            foreach (char c in text ?? string.Empty)
            {
                length += IsHalfWidth(c) ? 1 : 2;
            }
            return length;
        }

        /// <summary>
        /// 文字列を半角文字数 limit 以内に切り詰めます。
        /// </summary>
        internal static string CutText(string text, int limit)
        {
            if (string.IsNullOrEmpty(text) || limit <= 0)
            {
                return text;
            }

            int length = 0;
            for (int i = 0; i < text.Length; i++)
            {
                length += IsHalfWidth(text[i]) ? 1 : 2;
                if (length > limit)
                {
                    return text.Substring(0, i);
                }
            }
            return text;
        }

        private static bool IsHalfWidth(char c)
        {
            // ASCII and the half-width katakana block take one column; everything else takes two.
            return c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F');
        }
    }
}

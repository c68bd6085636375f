// Stand-in for the maker's TORMETO.BaseFramework assembly: string helpers that count in display
// width (a half-width character is 1, a full-width character is 2).
using System.Collections.Generic;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 表示幅（半角 = 1、全角 = 2）で文字列を測り、切り出し、埋める。
    /// </summary>
    public static class StringTool
    {
        /// <summary>
        /// 1文字の表示幅。半角（ASCII・半角カナ・¥・‾）は 1、その他は 2。
        /// サロゲートペアは上位で 2、下位で 0 と数える。
        /// </summary>
        private static int CharWidth(char c)
        {
            if (char.IsLowSurrogate(c))
            {
                return 0;
            }
            if (c <= '\u007F' || c == '\u00A5' || c == '\u203E' || (c >= '\uFF61' && c <= '\uFF9F'))
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// 文字列の長さを表示幅で返します。null は 0。
        /// </summary>
        public static int GetStringLength(this string text)
        {
            if (text == null)
            {
                return 0;
            }
            int length = 0;
            foreach (char c in text)
            {
                length += CharWidth(c);
            }
            return length;
        }

        /// <summary>
        /// 文字列の表示幅を返します（<see cref="GetStringLength"/> と同じ数え方）。
        /// </summary>
        public static int GetStringWidth(this string text)
        {
            return GetStringLength(text);
        }

        /// <summary>
        /// 先頭から表示幅 length までの部分を返します。全角文字の途中では切らず、その文字を含めません。
        /// </summary>
        public static string GetStartSubString(this string text, int length)
        {
            return GetSubString(text, 0, length);
        }

        /// <summary>
        /// 表示幅の位置 start から表示幅 length の部分を返します。
        /// 位置をまたぐ全角文字は含めません。start が負のときは 0 とします。
        /// </summary>
        public static string GetSubString(this string text, int start, int length)
        {
            if (string.IsNullOrEmpty(text) || length <= 0)
            {
                return string.Empty;
            }
            if (start < 0)
            {
                start = 0;
            }
            int end = start + length;
            StringBuilder result = new StringBuilder();
            int position = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int width = CharWidth(text[i]);
                if (width == 0)
                {
                    // サロゲートの下位は上位と一緒に扱う。
                    continue;
                }
                int next = position + width;
                if (position >= start && next <= end)
                {
                    result.Append(text[i]);
                    if (char.IsHighSurrogate(text[i]) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                    {
                        result.Append(text[i + 1]);
                    }
                }
                if (next >= end)
                {
                    break;
                }
                position = next;
            }
            return result.ToString();
        }

        /// <summary>
        /// 右に半角空白を足して表示幅 length にします。すでに長い文字列は切りません。null は空文字とみなします。
        /// </summary>
        public static string PadRightSpace(this string text, int length)
        {
            text = text ?? string.Empty;
            int pad = length - GetStringLength(text);
            return pad > 0 ? text + new string(' ', pad) : text;
        }

        /// <summary>
        /// 左に半角空白を足して表示幅 length にします。すでに長い文字列は切りません。null は空文字とみなします。
        /// </summary>
        public static string PadLeftSpace(this string text, int length)
        {
            text = text ?? string.Empty;
            int pad = length - GetStringLength(text);
            return pad > 0 ? new string(' ', pad) + text : text;
        }

        /// <summary>
        /// 表示幅 length ごとに区切ります。全角文字は途中で分けません。空文字（null）は空文字ひとつを返します。
        /// </summary>
        public static IEnumerable<string> SplitByLength(this string text, int length)
        {
            if (string.IsNullOrEmpty(text) || length <= 0)
            {
                yield return text ?? string.Empty;
                yield break;
            }
            StringBuilder part = new StringBuilder();
            int partWidth = 0;
            foreach (char c in text)
            {
                int width = CharWidth(c);
                if (partWidth + width > length && part.Length > 0)
                {
                    yield return part.ToString();
                    part.Clear();
                    partWidth = 0;
                }
                part.Append(c);
                partWidth += width;
            }
            if (part.Length > 0)
            {
                yield return part.ToString();
            }
        }
    }
}

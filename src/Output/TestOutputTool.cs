/*
 * Builds placeholder text for test printing: fixed runs of 99 half-width X, full-width X or '9'
 * characters, format strings filled with clipped sample text, and numeric or date formats turned
 * into strings of '9'.
 */
using System;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    public class TestOutputTool
    {
        public static readonly string HalfX = new string('X', 99);

        public static readonly string FullX = new string('Ｘ', 99);

        public static readonly string Nine = new string('9', 99);

        /// <summary>
        /// フォーマットにデータを入れる。
        /// </summary>
        public static string GetFormatedText(string format, string baseText, int dispDigit, int reduceDigit)
        {
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(baseText))
            {
                return string.Empty;
            }

            string clipedText;
            // The sample text is cut to the display digits minus the reduce digits, or to 0 if
            // that is negative, placed into the format, and the result is cut to the display
            // digits. For example, format "({0})" with 6 display digits and 2 reduce digits holds
            // 4 sample characters.
            if (dispDigit - reduceDigit < 0)//表示桁数＜減らす桁数の場合は0を渡す
            {
                clipedText = StringTool.GetStartSubString(baseText, 0);
            }
            else
            {
                clipedText = StringTool.GetStartSubString(baseText, dispDigit - reduceDigit);
            }

            return StringTool.GetStartSubString(string.Format(format, clipedText), dispDigit);
        }

        /// <summary>
        /// テスト印刷時の数値フォーマット情報を'9'に置き換えた文字列を返す。
        /// 'Z'、'S'は'9'に変換する。
        /// '|'がある場合は日付の書式文字を'9'に変換し、
        /// "|||JPN"を含む場合はその後の表示部分のみ、それ以外は'|'より前の部分のみとする。
        /// </summary>
        /// <param name="format">フォーマット情報文字列</param>
        /// <returns>変換済みの数値フォーマット情報文字列</returns>
        public static string GetFormatedNumberText(string format)
        {
            //テスト印刷時の表示アルゴリズムを参考
            string testPrintFormat = format.Replace('Z', '9').Replace('S', '9');

            //「999|||JPN」範囲演算形式の場合「|||JPN」より後の表示部分のみとする
            if (format.Contains('|'))
            {
                // In the "|||JPN" form, "yyyy" is shortened to "yy", the date letters and every
                // '2' become '9', and only the part after the first '|' is kept. That position is
                // taken before "|||JPN" is removed. "gg" is then replaced by the current era name,
                // placed at the front.
                if (testPrintFormat.Contains("|||JPN"))
                {
                    testPrintFormat = testPrintFormat.Replace("yyyy", "yy");

                    //9に置き換える
                    testPrintFormat = testPrintFormat.Replace('y', '9').Replace('M', '9').Replace('d', '9').Replace('2', '9');

                    var index = testPrintFormat.IndexOf('|')+1;
                    testPrintFormat = testPrintFormat.Replace("|||JPN", "");
                    testPrintFormat = testPrintFormat.Substring(index, (testPrintFormat.Length - index));

                    if (testPrintFormat.Contains("gg"))
                    {
                        testPrintFormat = testPrintFormat.Replace("gg", "");
                        testPrintFormat = FFCalendar.GetNengo() + testPrintFormat;
                    }
                }
                else
                {
                    //9に置き換える
                    testPrintFormat = testPrintFormat.Replace('y', '9').Replace('M', '9').Replace('d', '9').Replace('2', '9');

                    // Without "|||JPN", only the part before the first '|' is kept, after the same
                    // date-letter replacement.
                    testPrintFormat = testPrintFormat.Substring(0, testPrintFormat.IndexOf('|'));
                }
            }

            return testPrintFormat;
        }

    }
}

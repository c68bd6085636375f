// Stand-in for the maker's TORMETO.Kon.ClTools assembly: small text helpers of the clients.
using System.Globalization;
using System.Text.RegularExpressions;

namespace TORMETO.Kon.ClTools
{
    /// <summary>
    /// クライアント共通の文字列の補助。
    /// </summary>
    public static class ClTool
    {
        /// <summary>税率の置き場所（# と 0 の並び、小数部を含む。例："##.#"）。</summary>
        private static readonly Regex s_RateMask = new Regex(@"[#0]*#[#0]*(\.[#0]+)?");

        /// <summary>
        /// '&amp;' を "&amp;&amp;" にして、ラベルやステータスでアクセスキーにならず文字として表示されるようにします。
        /// </summary>
        public static string EscapeUseMnemonic(string text)
        {
            return text == null ? null : text.Replace("&", "&&");
        }

        /// <summary>
        /// 見出しの税率の置き場所（例："消費税等##.#%" の "##.#"）を、その書式で編集した税率に置き換えます。
        /// 例：10 → "消費税等10%"、6.5 → "消費税等6.5%"。置き場所が無い見出しはそのまま返します。
        /// </summary>
        /// <param name="caption">見出し</param>
        /// <param name="zeiritsu">税率（%）</param>
        public static string ReplaceZeiritsuCaption(string caption, decimal zeiritsu)
        {
            if (string.IsNullOrEmpty(caption))
            {
                return caption;
            }
            return s_RateMask.Replace(caption, match => zeiritsu.ToString(match.Value, CultureInfo.InvariantCulture));
        }
    }
}

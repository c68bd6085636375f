// Stand-in for the maker's TORMETO.Kon.Tools assembly: string checks for item values and codes.
namespace TORMETO.Kon.Tools
{
    /// <summary>
    /// 文字列の判定。
    /// </summary>
    public static class KonStringTool
    {
        /// <summary>
        /// null、空文字、または空白（全角空白を含む）だけの文字列なら true を返します。
        /// 桁を空白で埋めたコードや、空白で桁揃えした数字の文字列も空とみなします。
        /// </summary>
        public static bool IsNullOrEmpty(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}

// Stand-in for the maker's TORMETO.BaseFramework assembly (TextFileTools): an error met while a
// text file was read.
namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// テキストファイル読込のエラー。
    /// </summary>
    public class TextFileError
    {
        /// <summary>利用者に示すメッセージ。</summary>
        public string ErrorMessage { get; set; }
    }
}

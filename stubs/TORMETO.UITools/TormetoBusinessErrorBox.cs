// Stand-in for the maker's TORMETO.UITools assembly: TormetoBusinessErrorBox, the message of a
// failed business call, on MessageBox.
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.UITools
{
    /// <summary>
    /// 業務エラーのメッセージボックスです。
    /// </summary>
    public static class TormetoBusinessErrorBox
    {
        private const string DefaultCaption = "エラー";
        private const string DefaultMessage = "処理を完了できませんでした。";

        /// <summary>業務エラーを表示します。</summary>
        public static void Show(IWin32Window owner, BusinessResult result)
        {
            Show(owner, result, DefaultCaption);
        }

        /// <summary>業務エラーを表示します。</summary>
        public static void Show(IWin32Window owner, BusinessResult result, string caption)
        {
            string message = (result == null || string.IsNullOrEmpty(result.Message)) ? DefaultMessage : result.Message;
            MessageBox.Show(owner, message, string.IsNullOrEmpty(caption) ? DefaultCaption : caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

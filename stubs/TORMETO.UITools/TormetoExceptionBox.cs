// Stand-in for the maker's TORMETO.UITools assembly: TormetoExceptionBox, an unexpected exception
// shown to the user, on MessageBox.
using System;
using System.Windows.Forms;

namespace TORMETO.UITools
{
    /// <summary>
    /// 例外のメッセージボックスです。
    /// </summary>
    public static class TormetoExceptionBox
    {
        /// <summary>例外の内容を表示します。</summary>
        public static void Show(IWin32Window owner, Exception ex)
        {
            string text = "予期しないエラーが発生しました。\r\n\r\n" + ex.GetType().FullName + ": " + ex.Message;
            MessageBox.Show(owner, text, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

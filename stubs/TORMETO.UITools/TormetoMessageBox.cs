// Stand-in for the maker's TORMETO.UITools assembly: TormetoMessageBox, the standard messages
// (exclamation, information, Yes/No question, Yes/No/Cancel confirmation) on MessageBox.
using System.Windows.Forms;

namespace TORMETO.UITools
{
    /// <summary>
    /// メッセージボックスです。
    /// </summary>
    public static class TormetoMessageBox
    {
        /// <summary>警告を表示します。</summary>
        public static void ShowExclamation(IWin32Window owner, string text, string caption)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>情報を表示します。</summary>
        public static void ShowInformation(IWin32Window owner, string text, string caption)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// はい・いいえで問い合わせます。
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">見出し</param>
        /// <param name="defaultNo">true なら「いいえ」を既定のボタンにします</param>
        /// <returns>「はい」なら true</returns>
        public static bool ShowQuestion(IWin32Window owner, string text, string caption, bool defaultNo)
        {
            MessageBoxDefaultButton defaultButton = defaultNo ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            return MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton) == DialogResult.Yes;
        }

        /// <summary>
        /// はい・いいえ・キャンセルで確認します。
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">見出し</param>
        /// <param name="yesResult">「はい」なら true、「いいえ」なら false。呼び出し時の値が既定のボタン（true なら「はい」）です</param>
        /// <returns>キャンセルなら false</returns>
        public static bool ShowConfirm(IWin32Window owner, string text, string caption, ref bool yesResult)
        {
            MessageBoxDefaultButton defaultButton = yesResult ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            DialogResult result = MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defaultButton);
            if (result == DialogResult.Cancel)
            {
                return false;
            }

            yesResult = (result == DialogResult.Yes);
            return true;
        }
    }
}

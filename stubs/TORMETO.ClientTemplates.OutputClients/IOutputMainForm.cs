// Stand-in for the maker's TORMETO.ClientTemplates.OutputClients assembly: IOutputMainForm, the
// main window of an output client (owner of its dialogs).
using System.Windows.Forms;

namespace TORMETO.ClientTemplates.OutputClients
{
    /// <summary>
    /// 出力クライアントのメイン画面です。
    /// </summary>
    public interface IOutputMainForm : IWin32Window
    {
        /// <summary>画面を閉じます。</summary>
        void Close();
    }
}

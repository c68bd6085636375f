// Stand-in for the maker's TORMETO.BaseFramework assembly: ClientBase, the base form of a client
// screen started by the host program.
using System;
using System.Windows.Forms;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// クライアント画面の基底フォームです。
    /// </summary>
    public class ClientBase : Form
    {
        private int m_WaitCursorDepth;

        /// <summary>
        /// 処理の間、砂時計カーソルを表示します。処理が例外で終わってもカーソルは元に戻します。
        /// </summary>
        /// <param name="action">実行する処理</param>
        public void WaitCursorScope(MethodInvoker action)
        {
            Cursor previous = Cursor.Current;
            this.m_WaitCursorDepth++;
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                action();
            }
            finally
            {
                // Nested scopes restore the cursor only when the outermost one ends.
                this.m_WaitCursorDepth--;
                if (this.m_WaitCursorDepth == 0)
                {
                    this.UseWaitCursor = false;
                    Cursor.Current = previous;
                }
            }
        }
    }
}

// Stand-in for the maker's TORMETO.BaseFramework assembly: ClientBase, the base form of a client
// screen started by the host program.
using System;
using System.Drawing;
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
        /// ステータスバーが置かれたとき、その高さを文字 1 行分より低くしません。
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Mono sizes a status strip whose label is empty to its padding alone; the strip then grew
            // when a message was shown and pushed the function bar up over the paper's scroll bar.
            StatusStrip strip = e.Control as StatusStrip;
            if (strip != null)
            {
                using (ToolStripStatusLabel line = new ToolStripStatusLabel("あ"))
                {
                    line.Font = strip.Font;
                    strip.MinimumSize = new Size(0, line.GetPreferredSize(Size.Empty).Height
                        + line.Margin.Vertical + strip.Padding.Vertical);
                }
            }
        }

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

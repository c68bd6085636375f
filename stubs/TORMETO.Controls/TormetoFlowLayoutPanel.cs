// Stand-in for the maker's TORMETO.Controls assembly: TormetoFlowLayoutPanel, a FlowLayoutPanel
// with per-control top blanks.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// フローレイアウトパネルです。
    /// </summary>
    public class TormetoFlowLayoutPanel : FlowLayoutPanel
    {
        private readonly Dictionary<Control, int> m_TopBlanks = new Dictionary<Control, int>();
        private bool m_IgnoreNotVisible = true;
        private Size m_EdgeOverSize = Size.Empty;

        /// <summary>
        /// 非表示のコントロールを配置から除くかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool IgnoreNotVisible
        {
            get { return this.m_IgnoreNotVisible; }
            set { this.m_IgnoreNotVisible = value; }
        }

        /// <summary>
        /// 端からはみ出してよい大きさを取得または設定します。
        /// </summary>
        public Size EdgeOverSize
        {
            get { return this.m_EdgeOverSize; }
            set { this.m_EdgeOverSize = value; }
        }

        /// <summary>
        /// コントロールの上に空白（ピクセル）を追加します。同じコントロールに再度設定すると置き換えます。
        /// </summary>
        /// <param name="control">対象のコントロール</param>
        /// <param name="blank">上の空白</param>
        public void SetTopBlank(Control control, int blank)
        {
            int old;
            this.m_TopBlanks.TryGetValue(control, out old);
            this.m_TopBlanks[control] = blank;

            Padding margin = control.Margin;
            control.Margin = new Padding(margin.Left, margin.Top - old + blank, margin.Right, margin.Bottom);
        }

        /// <summary>
        /// コントロールの上の空白を返します。
        /// </summary>
        public int GetTopBlank(Control control)
        {
            int blank;
            return this.m_TopBlanks.TryGetValue(control, out blank) ? blank : 0;
        }

        /// <summary>
        /// 取り除かれたコントロールの空白の記録を消します。
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            this.m_TopBlanks.Remove(e.Control);
            base.OnControlRemoved(e);
        }
    }
}

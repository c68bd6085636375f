/*
 * Wraps a FlowLayoutPanel in a ToolStripControlHost so the panel can sit on a ToolStrip as one
 * item. Each constructor creates its own panel, turns AutoSize on and zeroes the host's margin.
 * The constructors differ only in whether a name is passed to the base class or the flow direction
 * is chosen by the caller.
 */
namespace TORMETO.Kon.Client.Format {
    using TORMETO.UITools;
    using System.Windows.Forms;

    /// <summary>
    /// ツールストリップ板FlowLayoutPanelクラスです。
    /// </summary>
    internal class ToolStripFlowLayout : ToolStripControlHost {

        /// <summary>
        /// 親のFlowLayoutPanelオブジェクトです。
        /// </summary>
        internal FlowLayoutPanel FlowLayout {
            // The cast always succeeds for hosts built by these constructors, since each one
            // passes a new FlowLayoutPanel to the base class.
            get { return this.Control as FlowLayoutPanel; }
        }

        /// <summary>
        /// ツールストリップ板FlowLayoutPanelクラスの初期化を実行します。
        /// </summary>
        internal ToolStripFlowLayout()
            : base(new FlowLayoutPanel()) {
            this.FlowLayout.FlowDirection = FlowDirection.LeftToRight;
            // AutoSize lets the panel size itself to its contents instead of keeping a fixed size.
            this.FlowLayout.AutoSize = true;
            // An empty Padding gives the host a zero margin, so it sits flush against neighbouring
            // strip items.
            this.Margin = new Padding();
        }

        /// <summary>
        /// ツールストリップ板FlowLayoutPanelクラスの初期化を実行します。
        /// </summary>
        /// <param name="name">コントロールの名前です。</param>
        internal ToolStripFlowLayout(string name)
            : base(new FlowLayoutPanel(), name) {
            this.FlowLayout.FlowDirection = FlowDirection.LeftToRight;
            this.FlowLayout.AutoSize = true;
            this.Margin = new Padding();
        }

        /// <summary>
        /// ツールストリップ板FlowLayoutPanelクラスの初期化を実行します。
        /// </summary>
        /// <param name="flowDirection">ツールストリップ板FlowLayoutPanelの方向性です。</param>
        internal ToolStripFlowLayout(FlowDirection flowDirection)
            : base(new FlowLayoutPanel()) {
            // This is the only constructor where the direction is not fixed to LeftToRight.
            this.FlowLayout.FlowDirection = flowDirection;
            this.FlowLayout.AutoSize = true;
            this.Margin = new Padding();
        }

    }
}

/*
 * Draws a toolbar button with a 3D frame on top of the normal button drawing: sunken while Checked
 * and raised otherwise. DrawBorderLine turns the frame off. The button also keeps a pushed flag,
 * which reads as false whenever push mode is disabled. On disposal it releases its component
 * container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Kon.Client.Format
{
    public class ToolStripButtonCustom : System.Windows.Forms.ToolStripButton
    {
        #region メンバー変数定義
        /// <summary>
        /// フレーム表示フラグ 
        /// </summary>
        private bool m_DrawBorderLine = true;

        /// <summary>
        /// 押し込むON/OFF
        /// </summary>
        private bool m_PushStateEnabled = true;

        /// <summary>
        /// 押されたかどうか
        /// </summary>
        private bool m_Pushed = false;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region プロパティ
        /// <summary>
        /// 外枠を表示するかを設定する
        /// </summary>
        [Browsable(true)]
        [Description("ボタンの境界線を描画するかどうかを取得、設定します。")]
        public bool DrawBorderLine
        {
            get
            {
                return m_DrawBorderLine;
            }
            set
            {
                m_DrawBorderLine = value;
            }
        }

        /// <summary>
        /// 押されたかどうか
        /// </summary>
        public bool Pushed
        {
            get
            {
                // With push mode off, reads give false even if true was stored, and turning the
                // mode back on shows the stored value again.
                if (!m_PushStateEnabled) return false;
                return m_Pushed;
            }
            // The value is stored whether or not PushStateEnabled is set.
            set { m_Pushed = value; }
        }

        /// <summary>
        /// 押し込みモードで動作するか 
        /// </summary>
        [Browsable(true)]
        [Description("クリックするたびに、ボタンの外観を押された状態と押されていない状態に切り替えるかどうかを取得、設定します。")]
        public bool PushStateEnabled
        {
            get
            {
                return m_PushStateEnabled;
            }
            set
            {
                m_PushStateEnabled = value;
            }
        }
        #endregion


        #region 親クラスのメソッド
        /// <summary>
        /// 描写イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first so that the frame is drawn over the background, image and
            // text.
            base.OnPaint(e);

            if (m_DrawBorderLine)
            {
                // The frame follows the area painted in this pass, which is not necessarily the
                // whole button.
                Rectangle rc = e.ClipRectangle;

                // Checked, not Pushed, picks the style, so Checked true gives Sunken and false
                // gives Raised.
                if (this.Checked)
                    ControlPaint.DrawBorder3D(e.Graphics, rc, Border3DStyle.Sunken);
                else
                    ControlPaint.DrawBorder3D(e.Graphics, rc, Border3DStyle.Raised);
            }
        }

        /// <summary>
        /// リソースを開放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true を破棄されない場合は、
        /// false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run, so the null check keeps
            // Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs on every dispose so the base ToolStripButton frees its own resources.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}

// Stand-in for the maker's TORMETO.UITools assembly: TormetoDialog, the base of the modal dialogs,
// with OK (F5), Cancel (Esc) and Help buttons. OK calls ClickOkButton(); the dialog closes with OK
// only when ClickOkButton() runs through to the base. An override that finds an error sets
// DialogResult to None and returns without calling the base, which keeps the dialog open.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.Controls;

namespace TORMETO.UITools
{
    /// <summary>
    /// OK・キャンセル・ヘルプボタンを持つダイアログの基底です。
    /// </summary>
    public class TormetoDialog : Form
    {
        private const string OkKeyText = "(F5)";
        private const int ButtonMargin = 9;

        private string m_OkText = "OK";
        private string m_CancelText = "キャンセル";
        private bool m_ButtonAutoLayout = true;
        private bool m_StatusBarVisible = true;
        private readonly StatusStrip m_StatusBar;

        /// <summary>OKボタンです。</summary>
        protected TormetoButton ButtonOK;

        /// <summary>キャンセルボタンです。</summary>
        protected TormetoButton ButtonCancel;

        /// <summary>ヘルプボタンです。</summary>
        protected TormetoButton ButtonHelp;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public TormetoDialog()
        {
            this.SuspendLayout();

            this.ButtonOK = new TormetoButton();
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(75, 23);
            this.ButtonOK.Text = this.m_OkText + OkKeyText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonOK.TabIndex = 1000;
            this.ButtonOK.Click += this.ButtonOK_Click;

            this.ButtonCancel = new TormetoButton();
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.Text = this.m_CancelText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel.TabIndex = 1001;

            this.ButtonHelp = new TormetoButton();
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new Size(75, 23);
            this.ButtonHelp.Text = "ヘルプ";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonHelp.TabIndex = 1002;
            this.ButtonHelp.Click += this.ButtonHelp_Click;

            this.m_StatusBar = new StatusStrip();
            this.m_StatusBar.Name = "StatusBar";
            this.m_StatusBar.SizingGrip = false;

            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.m_StatusBar);

            this.CancelButton = this.ButtonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// ボタンを右下に自動で並べるかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool ButtonAutoLayout
        {
            get { return this.m_ButtonAutoLayout; }
            set
            {
                this.m_ButtonAutoLayout = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// ステータスバーを表示するかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool StatusBarVisible
        {
            get { return this.m_StatusBarVisible; }
            set
            {
                this.m_StatusBarVisible = value;
                this.m_StatusBar.Visible = value;
            }
        }

        /// <summary>
        /// OKボタンの文字列（キー表示を除く）を取得または設定します。
        /// </summary>
        [DefaultValue("OK")]
        public string OkText
        {
            get { return this.m_OkText; }
            set
            {
                this.m_OkText = value;
                this.ButtonOK.Text = value + OkKeyText;
            }
        }

        /// <summary>
        /// キャンセルボタンの文字列を取得または設定します。
        /// </summary>
        [DefaultValue("キャンセル")]
        public string CancelText
        {
            get { return this.m_CancelText; }
            set
            {
                this.m_CancelText = value;
                this.ButtonCancel.Text = value;
            }
        }

        /// <summary>
        /// OKボタンの処理です。基底の処理は DialogResult を OK にして閉じます。
        /// 入力に誤りがあるときは、派生クラスで DialogResult を None にして基底を呼ばずに戻ります。
        /// </summary>
        protected virtual void ClickOkButton()
        {
            this.DialogResult = DialogResult.OK;
            if (!this.Modal)
            {
                this.Close();
            }
        }

        /// <summary>
        /// F5 で OK ボタンを押します。
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                if (this.ButtonOK.Enabled && this.ButtonOK.Visible)
                {
                    this.ButtonOK.Select();
                    this.ButtonOK.PerformClick();
                }
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// ButtonAutoLayout のとき、ボタンを右下に OK・キャンセル・ヘルプの順に並べます。
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!this.m_ButtonAutoLayout || this.ButtonOK == null)
            {
                return;
            }

            int bottom = this.ClientSize.Height - ButtonMargin;
            if (this.m_StatusBarVisible && this.m_StatusBar.Visible)
            {
                bottom -= this.m_StatusBar.Height;
            }

            int right = this.ClientSize.Width - ButtonMargin;
            foreach (TormetoButton button in new TormetoButton[] { this.ButtonHelp, this.ButtonCancel, this.ButtonOK })
            {
                if (!button.Visible && this.Visible)
                {
                    continue;
                }
                button.Location = new Point(right - button.Width, bottom - button.Height);
                right = button.Left - 3;
            }
        }

        /// <summary>
        /// ダイアログは設計した寸法で表示します。派生クラスの InitializeComponent が
        /// AutoScaleDimensions を設定し直すたびに、実行環境のフォントの寸法に合わせて
        /// 拡大縮小し直すことはしません。
        /// </summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        /// <summary>
        /// ダイアログ自身の寸法も設計した寸法のままにします。
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClickOkButton();
            }
            catch
            {
                // A failure inside ClickOkButton must not close the dialog with OK.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
        }
    }
}

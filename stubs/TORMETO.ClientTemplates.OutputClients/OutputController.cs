// Stand-in for the maker's TORMETO.ClientTemplates.OutputClients assembly: OutputController, the
// output side of a client screen. It holds the screen's start-up information and printer settings
// dialog, shows the output-condition dialog and, on OK, runs ExecuteOutput with the chosen method.
using System;
using System.Windows.Forms;

using TORMETO.BaseFramework;
using TORMETO.UITools;

namespace TORMETO.ClientTemplates.OutputClients
{
    /// <summary>
    /// 出力クライアントのコントローラです。
    /// </summary>
    public abstract class OutputController : IDisposable
    {
        private readonly IOutputMainForm m_MainForm;
        private readonly ClientProcessInfo m_ClientInfo = new ClientProcessInfo();
        private PrintSettingsDialog m_PrintSettingsDialog;
        private bool m_Disposed;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        protected OutputController(IOutputMainForm mainForm)
        {
            this.m_MainForm = mainForm;
        }

        /// <summary>クライアントの起動情報を取得します。</summary>
        public ClientProcessInfo ClientInfo
        {
            get { return this.m_ClientInfo; }
        }

        /// <summary>呼出元IDを取得します。</summary>
        public string CallerId
        {
            get { return this.m_ClientInfo.CallerId; }
        }

        /// <summary>印刷設定ダイアログを取得します。</summary>
        protected PrintSettingsDialog PrintSettingsDialog
        {
            get
            {
                if (this.m_PrintSettingsDialog == null)
                {
                    this.m_PrintSettingsDialog = new PrintSettingsDialog();
                }
                return this.m_PrintSettingsDialog;
            }
        }

        /// <summary>出力範囲の条件ダイアログを取得します。なければ null です。</summary>
        protected abstract TormetoConditionDialog ConditionDialog { get; }

        /// <summary>出力条件ダイアログを取得します。</summary>
        protected abstract TormetoOutputConditionDialog OutputConditionDialog { get; }

        /// <summary>
        /// 出力条件ダイアログを表示し、OK なら選ばれた出力方法で出力します。
        /// </summary>
        /// <param name="parent">親画面</param>
        /// <param name="type">出力の種類</param>
        public virtual void ShowOutputConditionDialog(Form parent, OutputMethodType type)
        {
            TormetoConditionDialog conditionDialog = this.ConditionDialog;
            if (conditionDialog != null && conditionDialog.ShowDialog(parent) != DialogResult.OK)
            {
                return;
            }

            TormetoOutputConditionDialog dialog = this.OutputConditionDialog;
            if (dialog == null)
            {
                this.ExecuteOutput(parent, type);
                return;
            }

            if (type == OutputMethodType.Printing || type == OutputMethodType.Preview)
            {
                dialog.SelectedOutputMethodType = type;
            }
            if (!string.IsNullOrEmpty(this.m_ClientInfo.Caption))
            {
                dialog.Text = this.m_ClientInfo.Caption;
            }

            if (dialog.ShowDialog(parent) != DialogResult.OK)
            {
                return;
            }

            this.ExecuteOutput(parent, dialog.SelectedOutputMethodType);
        }

        /// <summary>
        /// 出力します。
        /// </summary>
        /// <param name="parent">親画面</param>
        /// <param name="methodType">出力方法（印刷またはプレビュー）</param>
        protected abstract void ExecuteOutput(Form parent, OutputMethodType methodType);

        /// <summary>
        /// ダイアログを破棄します。
        /// </summary>
        public void Dispose()
        {
            if (this.m_Disposed)
            {
                return;
            }
            this.m_Disposed = true;

            if (this.m_PrintSettingsDialog != null)
            {
                this.m_PrintSettingsDialog.Dispose();
                this.m_PrintSettingsDialog = null;
            }
            TormetoOutputConditionDialog dialog = this.OutputConditionDialog;
            if (dialog != null)
            {
                dialog.Dispose();
            }
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: the command manager. Named commands
// (TormetoCommandItem) are bound to menu items, tool buttons and function-key commands; a click on
// any of them raises Command, and UpdateCommandUI is raised for each command when the application
// is idle, so the handler can set Enabled/Visible/Checked, which are then shown on every bound item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// コマンドの種類です。
    /// </summary>
    public enum CommandItemType
    {
        /// <summary>通常のコマンド</summary>
        Normal,
        /// <summary>ヘルプの目次</summary>
        HelpContents,
        /// <summary>ヘルプの検索</summary>
        HelpSearch,
        /// <summary>ヘルプのキーワード</summary>
        HelpKeyword,
    }

    /// <summary>
    /// コマンドのイベント データです。
    /// </summary>
    public class CommandItemEventArgs : EventArgs
    {
        /// <summary>新しいインスタンスを初期化します。</summary>
        /// <param name="commandItem">対象のコマンド</param>
        public CommandItemEventArgs(TormetoCommandItem commandItem)
        {
            this.CommandItem = commandItem;
        }

        /// <summary>対象のコマンドを取得します。</summary>
        public TormetoCommandItem CommandItem { get; private set; }
    }

    /// <summary>
    /// 名前付きのコマンドです。状態（有効・表示・チェック）は結び付けたメニュー等に反映されます。
    /// </summary>
    [ToolboxItem(false)]
    public class TormetoCommandItem : Component
    {
        private bool m_Enabled = true;
        private bool m_Visible = true;
        private bool m_Checked;

        /// <summary>状態が変わったときに発生します。</summary>
        internal event EventHandler StateChanged;

        /// <summary>コマンド名を取得または設定します。</summary>
        [DefaultValue("")]
        public string CommandName { get; set; } = string.Empty;

        /// <summary>コマンドの種類を取得または設定します。</summary>
        [DefaultValue(CommandItemType.Normal)]
        public CommandItemType CommandItemType { get; set; }

        /// <summary>有効かどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { if (this.m_Enabled != value) { this.m_Enabled = value; this.OnStateChanged(); } }
        }

        /// <summary>表示するかどうかを取得または設定します。</summary>
        [DefaultValue(true)]
        public bool Visible
        {
            get { return this.m_Visible; }
            set { if (this.m_Visible != value) { this.m_Visible = value; this.OnStateChanged(); } }
        }

        /// <summary>チェックされているかどうかを取得または設定します。</summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get { return this.m_Checked; }
            set { if (this.m_Checked != value) { this.m_Checked = value; this.OnStateChanged(); } }
        }

        private void OnStateChanged()
        {
            EventHandler handler = this.StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>コマンド名を返します。</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(this.CommandName) ? base.ToString() : this.CommandName;
        }
    }

    /// <summary>
    /// コマンドの一覧です。
    /// </summary>
    public class TormetoCommandItemCollection : Collection<TormetoCommandItem>
    {
        /// <summary>まとめて追加します。</summary>
        public void AddRange(TormetoCommandItem[] items)
        {
            foreach (TormetoCommandItem item in items)
            {
                this.Add(item);
            }
        }
    }

    /// <summary>
    /// コマンドを管理し、メニュー・ツールボタン・ファンクションキーに結び付けます。
    /// </summary>
    public class TormetoCommandManager : Component
    {
        private readonly TormetoCommandItemCollection m_CommandItems = new TormetoCommandItemCollection();
        private readonly Dictionary<Component, TormetoCommandItem> m_Bindings = new Dictionary<Component, TormetoCommandItem>();
        private Control m_Parent;
        private bool m_IdleHooked;

        /// <summary>新しいインスタンスを初期化します。</summary>
        public TormetoCommandManager()
        {
        }

        /// <summary>新しいインスタンスを初期化し、コンテナに追加します。</summary>
        /// <param name="container">コンテナ</param>
        public TormetoCommandManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>コマンドが実行されたときに発生します。</summary>
        public event EventHandler<CommandItemEventArgs> Command;

        /// <summary>コマンドの状態を更新するときに発生します。</summary>
        public event EventHandler<CommandItemEventArgs> UpdateCommandUI;

        /// <summary>コマンドの一覧を取得します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TormetoCommandItemCollection CommandItems
        {
            get { return this.m_CommandItems; }
        }

        /// <summary>
        /// コマンドを使う画面を取得または設定します。画面が表示されている間、アイドル時に状態を更新します。
        /// </summary>
        [DefaultValue(null)]
        public Control Parent
        {
            get { return this.m_Parent; }
            set
            {
                this.m_Parent = value;
                if (value != null && !this.m_IdleHooked)
                {
                    Application.Idle += this.Application_Idle;
                    this.m_IdleHooked = true;
                }
            }
        }

        /// <summary>
        /// 部品（メニュー項目・ツールボタン・ファンクションコマンド）にコマンドを結び付けます。null なら外します。
        /// </summary>
        /// <param name="target">部品</param>
        /// <param name="item">コマンド</param>
        public void SetCommandItem(Component target, TormetoCommandItem item)
        {
            if (target == null)
            {
                return;
            }

            TormetoCommandItem old;
            if (this.m_Bindings.TryGetValue(target, out old))
            {
                this.m_Bindings.Remove(target);
                this.Unhook(target);
            }

            if (item == null)
            {
                return;
            }

            this.m_Bindings[target] = item;
            this.Hook(target);
            item.StateChanged -= this.CommandItem_StateChanged;
            item.StateChanged += this.CommandItem_StateChanged;
            ApplyState(target, item);
        }

        /// <summary>部品に結び付けたコマンドを返します。</summary>
        internal TormetoCommandItem GetCommandItem(Component target)
        {
            TormetoCommandItem item;
            return target != null && this.m_Bindings.TryGetValue(target, out item) ? item : null;
        }

        /// <summary>
        /// すべてのコマンドについて UpdateCommandUI を発生させ、状態を部品に反映します。
        /// </summary>
        internal void UpdateCommands()
        {
            foreach (TormetoCommandItem item in new List<TormetoCommandItem>(this.m_CommandItems))
            {
                this.OnUpdateCommandUI(new CommandItemEventArgs(item));
            }
        }

        /// <summary>
        /// コマンドを実行します。直前に状態を更新し、無効なら実行しません。
        /// </summary>
        /// <param name="item">コマンド</param>
        internal void Execute(TormetoCommandItem item)
        {
            this.OnUpdateCommandUI(new CommandItemEventArgs(item));
            if (item.Enabled && item.Visible)
            {
                this.OnCommand(new CommandItemEventArgs(item));
            }
        }

        /// <summary>Command イベントを発生させます。</summary>
        protected virtual void OnCommand(CommandItemEventArgs e)
        {
            EventHandler<CommandItemEventArgs> handler = this.Command;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>UpdateCommandUI イベントを発生させます。</summary>
        protected virtual void OnUpdateCommandUI(CommandItemEventArgs e)
        {
            EventHandler<CommandItemEventArgs> handler = this.UpdateCommandUI;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>アイドル時の更新をやめます。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.m_IdleHooked)
            {
                Application.Idle -= this.Application_Idle;
                this.m_IdleHooked = false;
            }
            base.Dispose(disposing);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            Control parent = this.m_Parent;
            if (parent == null || parent.IsDisposed || !parent.IsHandleCreated || !parent.Visible)
            {
                return;
            }

            // A modal dialog owned by the screen keeps the screen's commands as they are.
            Form form = parent as Form;
            if (form != null && form.OwnedForms.Length > 0 && !form.CanFocus)
            {
                return;
            }

            this.UpdateCommands();
        }

        private void CommandItem_StateChanged(object sender, EventArgs e)
        {
            TormetoCommandItem item = (TormetoCommandItem)sender;
            foreach (KeyValuePair<Component, TormetoCommandItem> binding in this.m_Bindings)
            {
                if (binding.Value == item)
                {
                    ApplyState(binding.Key, item);
                }
            }
        }

        private void Hook(Component target)
        {
            ToolStripSplitButton splitButton = target as ToolStripSplitButton;
            if (splitButton != null)
            {
                splitButton.ButtonClick += this.Target_Click;
                return;
            }

            ToolStripItem toolStripItem = target as ToolStripItem;
            if (toolStripItem != null)
            {
                toolStripItem.Click += this.Target_Click;
                return;
            }

            TormetoFunctionCommand functionCommand = target as TormetoFunctionCommand;
            if (functionCommand != null)
            {
                functionCommand.Click += this.Target_Click;
                return;
            }

            Control control = target as Control;
            if (control != null)
            {
                control.Click += this.Target_Click;
            }
        }

        private void Unhook(Component target)
        {
            ToolStripSplitButton splitButton = target as ToolStripSplitButton;
            if (splitButton != null)
            {
                splitButton.ButtonClick -= this.Target_Click;
                return;
            }

            ToolStripItem toolStripItem = target as ToolStripItem;
            if (toolStripItem != null)
            {
                toolStripItem.Click -= this.Target_Click;
                return;
            }

            TormetoFunctionCommand functionCommand = target as TormetoFunctionCommand;
            if (functionCommand != null)
            {
                functionCommand.Click -= this.Target_Click;
                return;
            }

            Control control = target as Control;
            if (control != null)
            {
                control.Click -= this.Target_Click;
            }
        }

        private void Target_Click(object sender, EventArgs e)
        {
            TormetoCommandItem item = this.GetCommandItem(sender as Component);
            if (item != null)
            {
                this.Execute(item);
            }
        }

        private static void ApplyState(Component target, TormetoCommandItem item)
        {
            ToolStripItem toolStripItem = target as ToolStripItem;
            if (toolStripItem != null)
            {
                if (toolStripItem.Enabled != item.Enabled)
                {
                    toolStripItem.Enabled = item.Enabled;
                }
                if (toolStripItem.Available != item.Visible)
                {
                    toolStripItem.Available = item.Visible;
                }

                ToolStripMenuItem menuItem = target as ToolStripMenuItem;
                if (menuItem != null && menuItem.Checked != item.Checked)
                {
                    menuItem.Checked = item.Checked;
                }
                ToolStripButton button = target as ToolStripButton;
                if (button != null && button.Checked != item.Checked)
                {
                    button.Checked = item.Checked;
                }
                return;
            }

            TormetoFunctionCommand functionCommand = target as TormetoFunctionCommand;
            if (functionCommand != null)
            {
                functionCommand.SetState(item.Enabled, item.Visible);
                return;
            }

            Control control = target as Control;
            if (control != null)
            {
                control.Enabled = item.Enabled;
                control.Visible = item.Visible;
            }
        }
    }
}

// Stand-in for the maker's TORMETO.Controls assembly: the function-key bar. Each
// TormetoFunctionCommand has a key (F1-F12, optionally with Shift) and a caption; the bar shows
// one button per key at the bottom of the screen, and the key or a click on the button runs the
// command bound to it through the command manager.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORMETO.Controls
{
    /// <summary>
    /// ファンクションキーです。
    /// </summary>
    public enum FunctionKey
    {
        /// <summary>F1</summary>
        F1,
        /// <summary>F2</summary>
        F2,
        /// <summary>F3</summary>
        F3,
        /// <summary>F4</summary>
        F4,
        /// <summary>F5</summary>
        F5,
        /// <summary>F6</summary>
        F6,
        /// <summary>F7</summary>
        F7,
        /// <summary>F8</summary>
        F8,
        /// <summary>F9</summary>
        F9,
        /// <summary>F10</summary>
        F10,
        /// <summary>F11</summary>
        F11,
        /// <summary>F12</summary>
        F12,
    }

    /// <summary>
    /// ファンクションキーと同時に押す修飾キーです。
    /// </summary>
    [Flags]
    public enum FunctionModifierKeys
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>Shift</summary>
        Shift = 1,
    }

    /// <summary>
    /// ファンクションキーに割り当てるコマンドです。
    /// </summary>
    [ToolboxItem(false)]
    public class TormetoFunctionCommand : Component
    {
        private string m_Text = string.Empty;
        private FunctionKey m_FunctionKey = FunctionKey.F1;
        private FunctionModifierKeys m_ModifierKeys = FunctionModifierKeys.None;
        private bool m_Enabled = true;
        private bool m_Visible = true;

        /// <summary>キーまたはボタンで実行されたときに発生します。</summary>
        internal event EventHandler Click;

        /// <summary>表示が変わったときに発生します。</summary>
        internal event EventHandler Changed;

        /// <summary>ファンクションキーを取得または設定します。</summary>
        [DefaultValue(FunctionKey.F1)]
        public FunctionKey FunctionKey
        {
            get { return this.m_FunctionKey; }
            set { this.m_FunctionKey = value; this.OnChanged(); }
        }

        /// <summary>修飾キーを取得または設定します。</summary>
        [DefaultValue(FunctionModifierKeys.None)]
        public FunctionModifierKeys ModifierKeys
        {
            get { return this.m_ModifierKeys; }
            set { this.m_ModifierKeys = value; this.OnChanged(); }
        }

        /// <summary>任意のデータを取得または設定します。</summary>
        [DefaultValue(null)]
        public object Tag { get; set; }

        /// <summary>ボタンの表示文字列を取得または設定します。</summary>
        [DefaultValue("")]
        public string Text
        {
            get { return this.m_Text; }
            set { this.m_Text = value ?? string.Empty; this.OnChanged(); }
        }

        /// <summary>有効かどうかを取得します。</summary>
        internal bool Enabled
        {
            get { return this.m_Enabled; }
        }

        /// <summary>表示するかどうかを取得します。</summary>
        internal bool Visible
        {
            get { return this.m_Visible; }
        }

        /// <summary>押すキー（修飾キーを含む）を返します。</summary>
        internal Keys KeyData
        {
            get
            {
                Keys key = Keys.F1 + (int)this.m_FunctionKey;
                if ((this.m_ModifierKeys & FunctionModifierKeys.Shift) != 0)
                {
                    key |= Keys.Shift;
                }
                return key;
            }
        }

        /// <summary>コマンドの状態を反映します。</summary>
        internal void SetState(bool enabled, bool visible)
        {
            if (this.m_Enabled == enabled && this.m_Visible == visible)
            {
                return;
            }
            this.m_Enabled = enabled;
            this.m_Visible = visible;
            this.OnChanged();
        }

        /// <summary>コマンドを実行します。無効なら何もしません。</summary>
        internal void PerformClick()
        {
            if (!this.m_Enabled || !this.m_Visible)
            {
                return;
            }
            EventHandler handler = this.Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// ファンクションコマンドの一覧です。
    /// </summary>
    public class TormetoFunctionCommandCollection : Collection<TormetoFunctionCommand>
    {
        internal event EventHandler Changed;

        /// <summary>まとめて追加します。</summary>
        public void AddRange(TormetoFunctionCommand[] commands)
        {
            foreach (TormetoFunctionCommand command in commands)
            {
                this.Add(command);
            }
        }

        /// <summary>項目を挿入します。</summary>
        protected override void InsertItem(int index, TormetoFunctionCommand item)
        {
            base.InsertItem(index, item);
            this.OnChanged();
        }

        /// <summary>項目を置き換えます。</summary>
        protected override void SetItem(int index, TormetoFunctionCommand item)
        {
            base.SetItem(index, item);
            this.OnChanged();
        }

        /// <summary>項目を取り除きます。</summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.OnChanged();
        }

        /// <summary>すべての項目を取り除きます。</summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            this.OnChanged();
        }

        private void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// ファンクションキーのバーです。
    /// </summary>
    public class TormetoFunctionBar : Control
    {
        private const int KeyCount = 12;

        private readonly TormetoFunctionCommandCollection m_Commands = new TormetoFunctionCommandCollection();
        private readonly Button[] m_Buttons = new Button[KeyCount];
        private readonly List<TormetoFunctionCommand> m_Hooked = new List<TormetoFunctionCommand>();
        private Form m_Form;
        private bool m_ShiftShown;

        /// <summary>新しいインスタンスを初期化します。</summary>
        public TormetoFunctionBar()
        {
            this.SetStyle(ControlStyles.Selectable, false);
            for (int i = 0; i < KeyCount; i++)
            {
                Button button = new Button();
                button.TabStop = false;
                button.UseMnemonic = false;
                button.UseVisualStyleBackColor = true;
                button.Tag = i;
                button.Click += this.Button_Click;
                this.m_Buttons[i] = button;
            }
            this.Controls.AddRange(this.m_Buttons);
            this.m_Commands.Changed += delegate(object sender, EventArgs e) { this.HookCommands(); this.RefreshButtons(); };
            this.Size = new Size(800, 24);
            this.RefreshButtons();
        }

        /// <summary>ファンクションコマンドの一覧を取得します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TormetoFunctionCommandCollection Commands
        {
            get { return this.m_Commands; }
        }

        /// <summary>ボタンを 12 等分に並べます。</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = this.ClientSize.Width;
            for (int i = 0; i < KeyCount; i++)
            {
                int left = width * i / KeyCount;
                int right = width * (i + 1) / KeyCount;
                this.m_Buttons[i].SetBounds(left, 0, right - left, this.ClientSize.Height);
            }
        }

        /// <summary>画面のキー入力を受け取れるようにします。</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = this.FindForm();
            if (form == this.m_Form)
            {
                return;
            }
            if (this.m_Form != null)
            {
                this.m_Form.KeyDown -= this.Form_KeyDown;
                this.m_Form.KeyUp -= this.Form_KeyUp;
            }
            this.m_Form = form;
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown += this.Form_KeyDown;
                form.KeyUp += this.Form_KeyUp;
            }
        }

        /// <summary>画面のキー入力の受け取りをやめます。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_Form != null)
                {
                    this.m_Form.KeyDown -= this.Form_KeyDown;
                    this.m_Form.KeyUp -= this.Form_KeyUp;
                    this.m_Form = null;
                }
                foreach (TormetoFunctionCommand command in this.m_Hooked)
                {
                    command.Changed -= this.Command_Changed;
                }
                this.m_Hooked.Clear();
            }
            base.Dispose(disposing);
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            this.ShowShift(e.Shift);
            if (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F12)
            {
                return;
            }

            foreach (TormetoFunctionCommand command in this.m_Commands)
            {
                if (command.KeyData == e.KeyData)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    command.PerformClick();
                    return;
                }
            }
        }

        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            this.ShowShift(e.Shift);
        }

        private void ShowShift(bool shift)
        {
            if (this.m_ShiftShown != shift)
            {
                this.m_ShiftShown = shift;
                this.RefreshButtons();
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            TormetoFunctionCommand command = this.FindCommand((int)((Button)sender).Tag);
            if (command != null)
            {
                command.PerformClick();
            }
        }

        private void HookCommands()
        {
            foreach (TormetoFunctionCommand command in this.m_Hooked)
            {
                command.Changed -= this.Command_Changed;
            }
            this.m_Hooked.Clear();
            foreach (TormetoFunctionCommand command in this.m_Commands)
            {
                command.Changed += this.Command_Changed;
                this.m_Hooked.Add(command);
            }
        }

        private void Command_Changed(object sender, EventArgs e)
        {
            this.RefreshButtons();
        }

        /// <summary>
        /// キーの位置に表示するコマンドを返します。Shift を押している間は Shift 付きのものを表示します。
        /// </summary>
        private TormetoFunctionCommand FindCommand(int keyIndex)
        {
            FunctionModifierKeys wanted = this.m_ShiftShown ? FunctionModifierKeys.Shift : FunctionModifierKeys.None;
            foreach (TormetoFunctionCommand command in this.m_Commands)
            {
                if ((int)command.FunctionKey == keyIndex && command.ModifierKeys == wanted)
                {
                    return command;
                }
            }
            return null;
        }

        private void RefreshButtons()
        {
            for (int i = 0; i < KeyCount; i++)
            {
                TormetoFunctionCommand command = this.FindCommand(i);
                Button button = this.m_Buttons[i];
                string key = (this.m_ShiftShown ? "S-" : string.Empty) + "F" + (i + 1).ToString();
                if (command == null || !command.Visible)
                {
                    button.Text = key;
                    button.Enabled = false;
                }
                else
                {
                    button.Text = key + " " + command.Text;
                    button.Enabled = command.Enabled;
                }
            }
        }
    }
}

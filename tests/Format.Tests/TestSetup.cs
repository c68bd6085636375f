using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using Xunit;

// The tests share the process-wide data folder (FORMAT_DATA_DIR) and WinForms state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// Points the layout store at a new empty folder for each test, and holds the helpers the tests share:
    /// opening a designer as the start does, reaching its parts, and answering its dialogs. At the end of each
    /// test the dialog-answer timers are stopped and every window still open is closed; a dialog that did not
    /// show, or one left open with nobody to answer it, fails the test instead of leaking into the next one.
    /// </summary>
    public abstract class DataFolderTest : IDisposable
    {
        protected const string Caller = "TEST";
        protected const string DataArea = "TESTDATA";

        /// <summary>How long When waits for its window, and how long a modal window may stay unanswered.</summary>
        private const int WaitSeconds = 5;

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        // Tests run one at a time, so the running test's timers, forms and failures are kept here.
        private static readonly Dictionary<Timer, string> Waiting = new Dictionary<Timer, string>();
        private static readonly List<Form> Opened = new List<Form>();
        private static readonly List<string> Failures = new List<string>();
        private static readonly Dictionary<Form, Stopwatch> Modals = new Dictionary<Form, Stopwatch>();
        private static Timer s_Guard;

        protected readonly string DataFolder;

        protected DataFolderTest()
        {
            this.DataFolder = Path.Combine(Path.GetTempPath(), "format-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.DataFolder);
            Environment.SetEnvironmentVariable("FORMAT_DATA_DIR", this.DataFolder);
        }

        public void Dispose()
        {
            var failures = new List<string>(Failures);
            foreach (KeyValuePair<Timer, string> pending in Waiting.ToList())
            {
                failures.Add(pending.Value + " was still waited for when the test ended");
                Stop(pending.Key);
            }
            if (s_Guard != null)
            {
                s_Guard.Stop();
                s_Guard.Dispose();
                s_Guard = null;
            }
            foreach (Form form in Opened.Concat(Application.OpenForms.Cast<Form>()).Distinct().ToList())
            {
                form.Dispose();
            }
            Opened.Clear();
            Modals.Clear();
            Failures.Clear();

            Environment.SetEnvironmentVariable("FORMAT_DATA_DIR", null);
            try { Directory.Delete(this.DataFolder, true); } catch (IOException) { }

            if (failures.Count > 0)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, failures));
            }
        }

        /// <summary>The host's side of the screen: only the data area's name is shown.</summary>
        protected sealed class Receiver : IClientCallReceiver
        {
            public string DataAreaDisplayInfo
            {
                get { return DataArea; }
            }

            public void ActivateLauncherMenu()
            {
            }
        }

        /// <summary>Opens the designer as Program.cs does.</summary>
        protected static T Open<T>() where T : FormatFormBase, new()
        {
            return Start(new T());
        }

        /// <summary>The designer of a form by its code (HR100 …), made as Program.cs makes it, not yet shown.</summary>
        protected static FormatFormBase NewForm(string code)
        {
            return (FormatFormBase)Activator.CreateInstance(typeof(FormatFormBase).Assembly.GetType("TORMETO.Kon.Client.Format." + code + ".MainForm"));
        }

        /// <summary>Shows a designer made by the caller as Program.cs does; it is closed when the test ends.</summary>
        protected static TForm Start<TForm>(TForm form) where TForm : FormatFormBase
        {
            form.ProgramId = form.GetType().Namespace.Split('.').Last();
            form.CallerId = Caller;
            form.ClientGuid = Guid.NewGuid();
            form.CallReceiver = new Receiver();
            Opened.Add(form);
            Guard();
            form.Show();
            return form;
        }

        protected static TValue Field<TValue>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    return (TValue)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls the method of that name whose parameters take the arguments.</summary>
        protected static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == name
                    && m.GetParameters().Length == args.Length
                    && m.GetParameters().Select((p, i) => p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
                if (method != null)
                {
                    return method.Invoke(target, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Stores a new layout of 40 rows (detail from row 10, one row a detail) as the designer's new-layout OK does.</summary>
        protected static Controller CreateStoredLayout(FormatFormBase form, PageSettingsBase page, int layoutNo, int detailCount)
        {
            form.CallerId = Caller;
            var controller = new Controller(form);
            controller.LoadInitialData();
            page.LayoutNumber = layoutNo;
            page.RowCount = 40;
            page.DetailCount = detailCount;
            page.DetailStartY = 10;
            page.DetailRowCount = 1;
            Assert.True(controller.CreateCore(page));
            return controller;
        }

        protected static Controller ControllerOf(FormatFormBase form)
        {
            return Field<Controller>(form, "m_Controller");
        }

        /// <summary>
        /// Chooses a menu command as the user does: the screen has gone idle first, so the commands' states are
        /// up to date (a disabled command does nothing).
        /// </summary>
        protected static void Choose(FormatFormBase form, string menuItem)
        {
            Application.RaiseIdle(EventArgs.Empty);
            Field<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        /// <summary>Presses a function key (its TormetoFunctionCommand field) once the screen has gone idle.</summary>
        protected static void Press(FormatFormBase form, string functionCommand)
        {
            Application.RaiseIdle(EventArgs.Empty);
            Field<TormetoFunctionCommand>(form, functionCommand).PerformClick();
        }

        /// <summary>
        /// Runs act on the next visible window of type TForm (or, given typeName, of that class name) when it
        /// shows; act presses the buttons itself. Message boxes are only matched by typeName "MessageBoxForm".
        /// If none shows within a few seconds, or act throws, the test fails and the open dialogs are closed.
        /// </summary>
        protected static void When<TForm>(Action<TForm> act, string typeName = null) where TForm : Form
        {
            var timer = new Timer { Interval = 50 };
            Stopwatch waited = Stopwatch.StartNew();
            string what = "When<" + (typeName ?? typeof(TForm).Name) + ">";
            Waiting.Add(timer, what);
            Guard();
            timer.Tick += delegate
            {
                TForm shown = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && !f.IsDisposed
                    && (typeName == null ? f.GetType().Name != "MessageBoxForm" : f.GetType().Name == typeName));
                if (shown == null)
                {
                    if (waited.Elapsed.TotalSeconds > WaitSeconds)
                    {
                        Stop(timer);
                        Fail(what + ": no such window showed within " + WaitSeconds + " s");
                    }
                    return;
                }
                Stop(timer);
                try
                {
                    act(shown);
                }
                catch (Exception e)
                {
                    Fail(what + ": " + e);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the given button; the text of its question is not read.</summary>
        protected static void AnswerMessage(DialogResult answer, List<string> captions)
        {
            When<Form>(box =>
            {
                captions.Add(box.Text);
                box.DialogResult = answer;
            }, "MessageBoxForm");
        }

        protected static void PressOk(Form dialog)
        {
            Field<Button>(dialog, "ButtonOK").PerformClick();
        }

        protected static List<BERAY> StoredRows(FormatType type, int layoutNo)
        {
            var condition = new BERAYCondition { ray_rayno = (short)layoutNo, ray_raynoOperator = WhereQueryOperator.Equal };
            return DataController.FindFreeFormatEntities(type, condition, Caller).Target;
        }

        private static void Stop(Timer timer)
        {
            timer.Stop();
            timer.Dispose();
            Waiting.Remove(timer);
        }

        /// <summary>Records the failure for the end of the test and closes the modal windows, so the test goes on.</summary>
        private static void Fail(string failure)
        {
            List<Form> modals = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
            Failures.Add(failure + (modals.Count == 0 ? string.Empty : "; closed: " + string.Join(", ", modals.Select(f => f.GetType().Name))));
            foreach (Form modal in modals)
            {
                modal.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Starts the watch that closes a modal window nobody answers, failing the test.</summary>
        private static void Guard()
        {
            if (s_Guard != null)
            {
                return;
            }
            s_Guard = new Timer { Interval = 500 };
            s_Guard.Tick += delegate
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Stopwatch open;
                    if (!Modals.TryGetValue(modal, out open))
                    {
                        Modals.Add(modal, Stopwatch.StartNew());
                    }
                    else if (open.Elapsed.TotalSeconds > 2 * WaitSeconds)
                    {
                        Failures.Add(modal.GetType().Name + " \"" + modal.Text + "\" stayed open with nobody to answer it");
                        modal.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            s_Guard.Start();
        }
    }
}

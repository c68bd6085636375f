// The start of the designer, in place of the host program that loads it: Format.exe <form>
using System;
using System.Windows.Forms;

using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// フォーム設計画面を起動します
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// These codes are used only in the usage text, so this list has to match the cases in
        /// CreateMainForm.
        /// </summary>
        private static readonly string[] FormCodes =
            { "C1B00", "HR100", "HR200", "HR300", "HR400", "HR500", "SR100", "SR200" };

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for the clipboard,
        /// drag-and-drop and the common dialogs.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // Takes exactly one argument, matched without regard to case; with no argument, more
            // than one, or an unknown code, form stays null.
            FormatFormBase form = args.Length == 1 ? CreateMainForm(args[0].ToUpperInvariant()) : null;
            if (form == null)
            {
                Console.Error.WriteLine("usage: Format.exe <form>   form: " + string.Join(" ", FormCodes));
                // Exit code 2 marks bad arguments; 0 is returned only after the form has closed.
                return 2;
            }

            // The upper-cased code becomes the program ID, so "hr100" is stored as "HR100".
            form.ProgramId = args[0].ToUpperInvariant();
            form.CallerId = Environment.UserName;
            // A new GUID is made on each run, so two designers started at the same time get
            // different client IDs.
            form.ClientGuid = Guid.NewGuid();
            form.CallReceiver = new CallReceiver();
            // Blocks on the message loop until the form closes.
            Application.Run(form);
            return 0;
        }

        private static FormatFormBase CreateMainForm(string code)
        {
            switch (code)
            {
                case "C1B00": return new C1B00.MainForm();
                case "HR100": return new HR100.MainForm();
                case "HR200": return new HR200.MainForm();
                case "HR300": return new HR300.MainForm();
                case "HR400": return new HR400.MainForm();
                case "HR500": return new HR500.MainForm();
                case "SR100": return new SR100.MainForm();
                case "SR200": return new SR200.MainForm();
                default: return null;
            }
        }

        /// <summary>
        /// 起動元メニューの代わりです。データ領域の表示名はデータフォルダ（環境変数 FORMAT_DATA_DIR、
        /// なければ既定のフォルダ）で、メニューはありません
        /// </summary>
        private sealed class CallReceiver : IClientCallReceiver
        {
            public string DataAreaDisplayInfo
            {
                get
                {
                    // The variable is read on every get, so the process's current value is used
                    // each time; an empty or white-space value counts as unset.
                    string dir = Environment.GetEnvironmentVariable("FORMAT_DATA_DIR");
                    return string.IsNullOrWhiteSpace(dir)
                        ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Format", "Data")
                        : dir;
                }
            }

            /// <summary>
            /// There is no launcher menu in this program, so this does nothing.
            /// </summary>
            public void ActivateLauncherMenu()
            {
            }
        }
    }
}

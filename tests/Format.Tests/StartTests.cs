/*
 * Launches the built Format.exe under mono with a form code it does not know, and expects exit
 * code 2 with HR100 named on its standard error.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    public class StartTests
    {
        [Fact]
        public void UnknownFormCodeListsTheCodesAndFails()
        {
            string exe = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(FormatFormBase).Assembly.CodeBase).LocalPath), "Format.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" XX999")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(info))
            {
                // Reading standard error to the end before WaitForExit keeps a full pipe from
                // blocking the child while the test waits for it to exit.
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 2, error);
                Assert.Contains("HR100", error);
            }
        }
    }
}

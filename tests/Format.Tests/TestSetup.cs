using System;
using System.IO;
using Xunit;

// The tests share the process-wide data folder (FORMAT_DATA_DIR) and WinForms state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// Points the layout store at a new empty folder for each test class.
    /// </summary>
    public abstract class DataFolderTest : IDisposable
    {
        protected readonly string DataFolder;

        protected DataFolderTest()
        {
            this.DataFolder = Path.Combine(Path.GetTempPath(), "format-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.DataFolder);
            Environment.SetEnvironmentVariable("FORMAT_DATA_DIR", this.DataFolder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FORMAT_DATA_DIR", null);
            try { Directory.Delete(this.DataFolder, true); } catch (IOException) { }
        }
    }
}

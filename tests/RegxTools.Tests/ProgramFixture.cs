using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// Starts the program once, the way Main joins it, on its own UI thread with a message loop,
    /// in a fresh home folder. Tests run their steps on that thread through Run.
    /// </summary>
    public class ProgramFixture
    {
        public readonly string Home = Path.Combine(Path.GetTempPath(), "regxtools-tests-" + Guid.NewGuid().ToString("N"));
        public MainForm MainForm;

        public ProgramFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "RegxTools.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("windir", Path.Combine(root, "stubs", "windir"));

            ManualResetEvent started = new ManualResetEvent(false);
            Thread thread = new Thread(delegate()
            {
                MainForm = Program.Start(new string[0]);
                started.Set();
                Application.Run(MainForm);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.WaitOne();
        }

        public T Run<T>(Func<T> step)
        {
            return (T)MainForm.Invoke(step);
        }

        public void Run(Action step)
        {
            MainForm.Invoke(step);
        }

        /// <summary>
        /// Writes a file of the test's home folder and returns its path.
        /// </summary>
        public string WriteFile(string name, string text)
        {
            string file = Path.Combine(Home, name);
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Opens the file as the program does, in a new tab.
        /// </summary>
        public Wellalix.Tools.Services.IEditor OpenFile(string file)
        {
            return Run(() => Wellalix.Tools.RegxTools.Services.ServiceManager.EditorContainer.LoadFile(new FileInfo(file), false));
        }

        /// <summary>
        /// A control of the main window, found by its name.
        /// </summary>
        public T Find<T>(string name) where T : Control
        {
            return (T)MainForm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Waits until the condition, checked on the UI thread, holds.
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}

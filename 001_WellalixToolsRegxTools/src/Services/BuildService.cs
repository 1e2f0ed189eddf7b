using System.IO;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// Compiles snippets without running them.
    /// </summary>
    public class BuildService
    {
        private static MainForm MainForm
        {
            get { return (MainForm)ServiceManager.Application; }
        }

        /// <summary>
        /// Compiles the current document into a temporary executable.
        /// </summary>
        public void BuildCurrent()
        {
            MainForm.CompileAndRun(false, null, CompileType.Normal, false);
        }

        /// <summary>
        /// Asks for a file name and compiles every open document into it; a .dll name gives a library.
        /// </summary>
        public void BuildAllToFile()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "程序 (*.exe)|*.exe|类库 (*.dll)|*.dll";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                CompileType compileType = Path.GetExtension(dialog.FileName).ToLower() == ".dll" ? CompileType.Library : CompileType.Normal;
                MainForm.CompileAndRun(true, dialog.FileName, compileType, false);
            }
        }
    }
}

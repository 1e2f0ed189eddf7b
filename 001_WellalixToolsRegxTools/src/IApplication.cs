using System.Windows.Forms;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// The main window as the commands and services see it.
    /// </summary>
    public interface IApplication
    {
        void KillSnippetProcess();
        void ShowOptions(string pageName);

        IMenu EditorContextMenu { get; }
        Form MainForm { get; }
        IMenu MainMenu { get; }
        string StatusText { get; set; }
        IToolBarCollection ToolBars { get; }
        ToolStripRenderer ToolStripRenderer { get; }
    }
}

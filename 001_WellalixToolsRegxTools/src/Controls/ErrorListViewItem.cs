using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// An error-list row whose columns are the description, line, column and snippet name.
    /// </summary>
    internal class ErrorListViewItem : ListViewItem
    {
        public readonly int SnippetIndex;
        public readonly CompilerError CompilerError;

        public ErrorListViewItem(int snippetIndex, string snippetName, CompilerError error)
            : base(new string[] { error.ErrorText, error.Line.ToString(), error.Column.ToString(), snippetName })
        {
            this.SnippetIndex = snippetIndex;
            this.CompilerError = error;
        }
    }
}

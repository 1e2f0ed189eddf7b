/*
 * View menu command made once per toolbar that flips that toolbar's visibility.
 */
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Shows or hides one toolbar, from View > 工具栏.
    /// </summary>
    public class ToolBarMenuCommand : CommandBase
    {
        private ToolStrip _toolBar;

        public ToolBarMenuCommand(IToolBar toolBar) : base("View.ToolBar")
        {
            // The cast requires every IToolBar passed in to be a ToolStrip.
            _toolBar = (ToolStrip)toolBar;
        }

        public override void Execute()
        {
            _toolBar.Visible = !_toolBar.Visible;
        }

        public override string Text
        {
            // The label is the toolbar's own Text, so the menu entry follows its name.
            get { return _toolBar.Text; }
        }
    }
}

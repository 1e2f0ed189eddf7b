using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// A toolbar whose buttons run commands.
    /// </summary>
    class ScToolStrip : ToolStrip, IToolBar
    {
        public IToolBarButton AddButton(ICommand command)
        {
            ScToolStripButton button = new ScToolStripButton(command);
            this.Items.Add(button);
            return button;
        }

        /// <summary>
        /// A drop-down button that also runs the command; its items are filled through IMenu.
        /// </summary>
        public IToolBarButton AddMenuButton(string text, ICommand command)
        {
            ScToolStripMenuButton button = new ScToolStripMenuButton(command);
            this.Items.Add(button);
            return button;
        }

        public void AddSeparator()
        {
            this.Items.Add(new ToolStripSeparator());
        }

        /// <summary>
        /// The button's checked state follows the command's Selected state.
        /// </summary>
        public IToolBarButton AddToggleButton(ICommand command)
        {
            return AddButton(command);
        }
    }

    /// <summary>
    /// A menu item placed on a toolbar, so the toolbar can show a command with a drop-down menu.
    /// </summary>
    class ScToolStripMenuButton : ScToolStripMenuItem, IToolBarButton
    {
        public ScToolStripMenuButton(ICommand command) : base(command)
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        IMenu IToolBarButton.Menu
        {
            get { return this; }
        }
    }
}

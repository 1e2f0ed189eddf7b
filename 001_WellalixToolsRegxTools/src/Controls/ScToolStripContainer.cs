using System.Windows.Forms;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// The main window's toolstrip container; toolbars are added to its top panel.
    /// </summary>
    class ScToolStripContainer : ToolStripContainer, IToolBarCollection
    {
        public event ToolBarEventHandler ToolBarAdded;

        /// <summary>
        /// Each new toolbar goes to the left end of the top panel's first row.
        /// </summary>
        public IToolBar AddToolBar(string name, bool visible)
        {
            ScToolStrip toolBar = new ScToolStrip();
            toolBar.Name = name;
            toolBar.Text = name;
            toolBar.Visible = visible;
            this.TopToolStripPanel.Join(toolBar);
            if (ToolBarAdded != null)
            {
                ToolBarAdded(this, new ToolBarEventArgs(toolBar));
            }
            return toolBar;
        }

        /// <summary>
        /// The toolbar with this name, or null.
        /// </summary>
        public IToolBar this[string name]
        {
            get { return this.TopToolStripPanel.Controls[name] as IToolBar; }
        }
    }
}

using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// Summary description for DoubleBufferListView.
    /// </summary>
    internal class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            //为了防止添加项时出现异常InvalidOperationException,增加的设置
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Paint buffering reduces flicker while many items are added.
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            this.UpdateStyles();
        }
    }
}

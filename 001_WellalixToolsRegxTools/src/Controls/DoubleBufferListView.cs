/*
 * A ListView that turns on double buffering and painting only in WM_PAINT in its constructor, then
 * applies them with UpdateStyles, so redraws are drawn off-screen first and flicker less.
 */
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
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            this.UpdateStyles();
        }
    }
}

using System;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// Contains event data for toolbar visibility events.
	/// </summary>
	public class ToolBarEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor; the event data is read-only.
		/// </summary>
		private IToolBar _toolBar;

		/// <summary>
		/// Constructs a new instance of <see cref="ToolBarEventArgs"/>.
		/// </summary>
		/// <param name="toolBar"><see cref="IToolBar"/> instance.</param>
		public ToolBarEventArgs(IToolBar toolBar)
		{
			_toolBar = toolBar;
		}

		/// <summary>
		/// Gets the <see cref="IToolBar"/> instance.
		/// </summary>
		/// <value>A <see cref="IToolBar"/> instance.</value>
		public IToolBar ToolBar
		{
			get
			{
				return _toolBar;
			}
		}
	}
}

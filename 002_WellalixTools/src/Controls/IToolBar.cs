using Wellalix.Tools.Commands;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// A toolbar whose buttons run commands.
	/// </summary>
	public interface IToolBar
	{
		IToolBarButton AddButton(ICommand command);
		/// <summary>
		/// Adds a button that runs the command and opens a drop-down; the result is also an IMenu.
		/// </summary>
		IToolBarButton AddMenuButton(string text, ICommand command);
		void AddSeparator();
		IToolBarButton AddToggleButton(ICommand command);
	}
}

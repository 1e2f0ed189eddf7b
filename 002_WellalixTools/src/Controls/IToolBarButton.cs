using Wellalix.Tools.Commands;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// A toolbar button that runs a command.
	/// </summary>
	public interface IToolBarButton
	{
		void Remove();

		ICommand Command { get; }
		/// <summary>
		/// The button's drop-down menu, or null.
		/// </summary>
		IMenu Menu { get; }
	}
}

using Wellalix.Tools.Commands;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// A menu item that runs a command.
	/// </summary>
	public interface IMenuItem
	{
		void Remove();

		ICommand Command { get; }
	}
}

using System;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Holds the registered commands, one for each command type.
	/// </summary>
	public interface ICommandManager
	{
		/// <summary>
		/// The command registered for the type, or null.
		/// </summary>
		ICommand this[Type commandType] { get; }
	}
}

using System;
using System.Drawing;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// An action shown by menu items and toolbar buttons, which follow its Enabled and Selected state.
	/// </summary>
	public interface ICommand
	{
		event EventHandler EnabledChanged;
		event EventHandler SelectedChanged;

		void Execute();

		bool Enabled { get; set; }
		bool Selected { get; set; }
		Image SmallImage { get; }
		Color SmallImageTransparencyColor { get; }
		string Text { get; }
	}
}

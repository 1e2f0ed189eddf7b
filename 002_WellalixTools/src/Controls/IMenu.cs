using System;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// A menu or submenu that items and further submenus are added to.
	/// </summary>
	public interface IMenu
	{
		event EventHandler DropDownOpening;
		/// <summary>
		/// Raised when the menu's drop-down opens, so its items can be refreshed.
		/// </summary>
		event EventHandler Popup;

		IMenu AddMenu(string text);
		IMenu AddMenu(string text, Image image);
		IMenuItem AddMenuItem(ICommand command);
		IMenuItem AddMenuItem(ICommand command, Keys shortcutKey);
		void AddSeparator();
		IMenuItem AddToggleMenu(ICommand command);
		IMenuItem AddToggleMenu(ICommand command, Shortcut shortcut);
		void Remove();

		bool Enabled { get; set; }
		Image Image { get; set; }
		IMenuCollection MenuItems { get; }
		string Text { get; }
	}
}

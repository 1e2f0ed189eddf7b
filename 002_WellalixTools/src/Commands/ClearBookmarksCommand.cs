namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Clears all the bookmarks.
	/// </summary>
	[AutoRegisterCommand]
	public class ClearBookmarksCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ClearBookmarksCommand"/>.
		/// </summary>
		public ClearBookmarksCommand() : base("Edit.ClearBookmarks")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Removes every bookmark in the current editor.
			Editor.ClearBookmarks();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "ClearBookmarks.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get
			{
				// Text has no ampersand, so the menu item has no access key.
				return "清除所有书签";
			}
		}
	}
}

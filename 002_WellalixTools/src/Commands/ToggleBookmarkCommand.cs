namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Adds/removes a bookmark.
	/// </summary>
	[AutoRegisterCommand]
	public class ToggleBookmarkCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ToggleBookmarkCommand"/>.
		/// </summary>
		public ToggleBookmarkCommand() : base("Edit.ToggleBookmark")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Toggles on the cursor's zero-based line, so a second call removes the bookmark.
			Editor.ToggleBookmark(Editor.Position.Line);
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "ToggleBookmark.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "标注书签&T"; }
		}
	}
}

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Moves the cursor to the next bookmark in the current document.
	/// </summary>
	[AutoRegisterCommand]
	public class NextBookmarkInDocumentCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="NextBookmarkInDocumentCommand"/>.
		/// </summary>
		public NextBookmarkInDocumentCommand() : base("Edit.NextBookmarkInDocument")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Moves to the next bookmark in the current document only.
			Editor.GoToNextBookmark();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "NextBookmarkInDocument.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "下一个书签(&N)"; }
		}
	}
}

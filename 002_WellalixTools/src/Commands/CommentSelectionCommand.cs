namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Comments out the selected lines.
	/// </summary>
	[AutoRegisterCommand]
	public class CommentSelectionCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="CommentSelectionCommand"/>.
		/// </summary>
		public CommentSelectionCommand() : base("Edit.CommentSelection")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Uses the language's single-line comment prefix on each selected line.
			Editor.CommentSelection();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "CommentSelection.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get
			{
				// The ampersand marks the menu access key.
				return "Co&mment Selection";
			}
		}
	}
}

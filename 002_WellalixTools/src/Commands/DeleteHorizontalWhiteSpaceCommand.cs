namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Removes horizontal white space on the current line.
	/// </summary>
	[AutoRegisterCommand]
	public class DeleteHorizontalWhiteSpaceCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="DeleteHorizontalWhiteSpaceCommand"/>.
		/// </summary>
		public DeleteHorizontalWhiteSpaceCommand() : base("Edit.DeleteHorizontalWhiteSpaceCommand")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Acts on the current line only.
			Editor.DeleteHorizontalWhiteSpace();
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
				return "Delete &Horizontal White Space";
			}
		}
	}
}

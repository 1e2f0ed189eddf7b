namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Duplicates the line the cursor is on, or selected lines.
	/// </summary>
	[AutoRegisterCommand]
	public class DuplicateLineCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="DuplicateLineCommand"/>.
		/// </summary>
		public DuplicateLineCommand() : base("Edit.DuplicateLine")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Duplicates the cursor line or every selected line.
			Editor.DuplicateLine();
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
				return "Du&plicate Line";
			}
		}
	}
}

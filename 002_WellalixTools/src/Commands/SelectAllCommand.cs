namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Selects all the text in the document.
	/// </summary>
	[AutoRegisterCommand]
	public class SelectAllCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="SelectAllCommand"/>.
		/// </summary>
		public SelectAllCommand() : base("Edit.SelectAll")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Selects the whole document of the current editor.
			Editor.SelectAll();
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "选择所有(&A)"; }
		}
	}
}

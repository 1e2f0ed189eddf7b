namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Converts the selected text to uppercase.
	/// </summary>
	[AutoRegisterCommand]
	public class MakeUppercaseCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="MakeUppercaseCommand"/>.
		/// </summary>
		public MakeUppercaseCommand() : base("Edit.MakeUppercase")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Acts on the current Editor from the base class; the change applies only to the
			// selected text.
			Editor.MakeUpperCase();
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the following letter as the menu access key.
			get { return "转换为大写(&U)"; }
		}
	}
}

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Causes the current snippet to be printed to the printer.
	/// </summary>
	[AutoRegisterCommand]
	public class PrintCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="PrintCommand"/>.
		/// </summary>
		public PrintCommand() : base("File.Print")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Prints the current editor's snippet.
			Editor.Print();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "Print.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "打印(&P)..."; }
		}
	}
}

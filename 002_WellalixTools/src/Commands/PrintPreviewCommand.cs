namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Shows a print preview of the current snippet.
	/// </summary>
	[AutoRegisterCommand]
	public class PrintPreviewCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="PrintPreviewCommand"/>.
		/// </summary>
		public PrintPreviewCommand() : base("File.PrintPreview")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Shows the preview for the current editor.
			Editor.PrintPreview();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "PrintPreview.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "打印预览(&V)"; }
		}
	}
}

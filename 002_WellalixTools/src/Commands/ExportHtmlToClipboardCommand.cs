namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Converts the snippet to HTML, and puts the result on the clipboard.
	/// </summary>
	[AutoRegisterCommand]
	public class ExportHtmlToClipboardCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ExportHtmlToClipboardCommand"/>.
		/// </summary>
		public ExportHtmlToClipboardCommand() : base("File.ExportHtmlToClipboard")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Puts the current snippet on the clipboard as HTML.
			Editor.ExportHtmlToClipboard();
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
				return "HTML to &Clipboard";
			}
		}
	}
}

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Exports the contents of the current snippet to the clipboard in RTF format.
	/// </summary>
	[AutoRegisterCommand]
	public class ExportRtfToClipboardCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ExportRtfToClipboardCommand"/>.
		/// </summary>
		public ExportRtfToClipboardCommand() : base("File.ExportRtfToClipboard")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Copies the current snippet as RTF so formatting survives pasting into rich text
			// targets.
			Editor.ExportRtfToClipboard(); 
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
				return "RTF to C&lipboard";
			}
		}
	}
}

using System.Windows.Forms;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Converts the snippet to HTML, and saves the result to file.
	/// </summary>
	[AutoRegisterCommand]
	public class ExportHtmlToFileCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ExportHtmlToFileCommand"/>.
		/// </summary>
		public ExportHtmlToFileCommand() : base("File.ExportHtmlToFile")
		{}
		
		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			SaveFileDialog fileDialog = new SaveFileDialog();

			fileDialog.Title = "Export as HTML";
			fileDialog.Filter = "HTML Files (*.html)|*.html;*.htm";
			// Suggests the snippet's name with ".html" appended.
			fileDialog.FileName = Editor.FileInfo + ".html";
			
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				// Exported only after the user confirms the dialog.
				Editor.ExportHtmlToFile(new System.IO.FileInfo(fileDialog.FileName));
			}
			fileDialog.Dispose();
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
				return "&HTML File...";
			}
		}
	}
}

/*
 * Asks the user for a C# or VB.NET project file, optionally closes the open snippets, and then
 * opens each source file the project lists. Execute runs the dialogs and the close decision.
 * GetFilesFromCSharpProject reads the project XML and resolves each relative entry against the
 * project's folder, and each result goes to the editor container in document order.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Imports the C# and VB.NET files in a Visual Studio.NET project.
	/// </summary>
	[AutoRegisterCommand]
	public class ImportVisualStudioProjectCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ImportVisualStudioProjectCommand"/>.
		/// </summary>
		public ImportVisualStudioProjectCommand() : base("File.ImportVisualStudioProject")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			OpenFileDialog dlg = new OpenFileDialog();

			dlg.Filter = "C# Project Files (*.csproj)|*.csproj|VB.NET Project Files (*.vbproj)|*.vbproj|All Valid Project Files (*.vbproj, *.csproj)|*.vbproj;*.csproj";
			dlg.Title = "Import Visual Studio.NET Project";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// With no snippets open the close prompt is skipped; with one open the message
				// reads "snippet", and with two or more it reads "snippets".
				int count = EditorContainer.Count;

				if (count > 0)
				{
					DialogResult result = MessageBox.Show(
						string.Format("Would you like to close the open snippet{0}?", (count > 1) ? "s" : ""),
						"Close snippets",
						MessageBoxButtons.YesNoCancel, 
						MessageBoxIcon.Question
						);

					// Cancel leaves everything as it was, while No keeps the open snippets and
					// adds the imported files beside them.
					if (result == DialogResult.Cancel)
					{
						return;
					}
					else if (result == DialogResult.Yes)
					{
						ICommandManager commandManager = (ICommandManager) ServiceContainer.GetService(typeof(ICommandManager));

						((CloseAllCommand) commandManager[typeof(CloseAllCommand)]).Execute();
					}
				}

				foreach (FileInfo fileInfo in GetFilesFromCSharpProject(dlg.FileName))
				{
					EditorContainer.LoadFile(fileInfo, false);
				}
			}
		}

		/// <summary>
		/// Returns an empty array when no File node matches the path.
		/// </summary>
		private static FileInfo[] GetFilesFromCSharpProject(string filename)
		{
			XmlDocument document = new XmlDocument();
			ArrayList files = new ArrayList();
			string path = Path.GetDirectoryName(filename);

			document.Load(filename);

			foreach (XmlNode node in document.SelectNodes("/VisualStudioProject/*/Files/Include/File"))
			{
				// Each matched File node must carry a RelPath attribute, otherwise reading Value
				// fails.
				string relativePath = node.Attributes["RelPath"].Value;

				// The switch compares extensions exactly, so "Form1.CS" is skipped while
				// "Form1.cs" is kept.
				switch (Path.GetExtension(relativePath))
				{
					case ".cs":
					case ".vb":
					case ".aspx":
						files.Add(new FileInfo(Path.Combine(path, relativePath)));
						break;
				}
			}

			return (FileInfo[]) files.ToArray(typeof(FileInfo));
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get { return "&导出为 VS.NET 项目..."; }
		}
	}
}

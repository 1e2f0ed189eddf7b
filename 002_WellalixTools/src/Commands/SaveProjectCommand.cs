using System;
using System.IO;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Saves a project.
	/// </summary>
	[AutoRegisterCommand]
	public class SaveProjectCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="SaveProjectCommand"/>.
		/// </summary>
		public SaveProjectCommand() : base("File.SaveProject")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.Filter = "Snippet Compiler Projects (*.scproj)|*.scproj";
			dlg.Title = "Save Project";
			
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				SnippetProject project = new SnippetProject();

				// Records which open editor was active so reopening the project can select it
				// again.
				project.SelectedIndex = EditorContainer.IndexOf(Editor);
				// References are taken from the current settings, not from each snippet.
				project.References.AddRange(Settings.References);

				foreach (IEditor editor in EditorContainer)
				{
					// Stores each snippet by full path, so the project depends on those files
					// staying where they are.
					project.Infos.Add(new SnippetInfo(editor.FileInfo.FullName));
				}

				// Written only after the user confirms the dialog; cancelling saves nothing.
				project.Save(dlg.FileName);
			}
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get { return "保存项目(&J)..."; }
		}
	}
}

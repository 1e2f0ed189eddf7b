using System.IO;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Opens a project.
	/// </summary>
	[AutoRegisterCommand]
	public class OpenProjectCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="OpenProjectCommand"/>.
		/// </summary>
		public OpenProjectCommand() : base("File.OpenProject")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			OpenFileDialog dlg = new OpenFileDialog();

			dlg.Filter = "Snippet Compiler Projects (*.scproj)|*.scproj";
			dlg.Title = "Open Project";
			
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Counted before any closing so the prompt wording matches.
				int count = EditorContainer.Count;

				if (count > 0)
				{
					DialogResult result = MessageBox.Show(
						string.Format("Would you like to close the open snippet{0}?", (count > 1) ? "s" : ""),
						"Close snippets",
						MessageBoxButtons.YesNoCancel, 
						MessageBoxIcon.Question
						);

					// Cancel aborts opening; No keeps open snippets alongside the project's.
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

				// Loaded only after the close question, so a Yes answer closes editors first.
				EditorContainer.LoadProject(new FileInfo(dlg.FileName));
			}
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get
			{
				return "打开项目(&R)...";
			}
		}
	}
}

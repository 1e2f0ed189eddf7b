using System;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Saves all the snippets in memory.
	/// </summary>
	[AutoRegisterCommand]
	public class SaveAllCommand : CommandBase
	{
		/// <summary>
		/// Obtained in OnInitialize, so it is null until initialization has run.
		/// </summary>
		private IEditorContainer _editorContainer;

		/// <summary>
		/// Constructs a new instance of <see cref="SaveAllCommand"/>.
		/// </summary>
		public SaveAllCommand() : base("File.SaveAll")
		{}

		private void EditorContainer_SelectedEditorChanged(object sender, EventArgs e)
		{
			// Enabled only while at least one editor is open.
			Enabled = (_editorContainer.Count > 0);
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Saves editors in container order.
			foreach (IEditor editor in EditorContainer)
			{
				// Stops at the first editor whose save fails, so later editors are left unsaved.
				if (editor.Save() == false)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Used to perform command initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			_editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));
			_editorContainer.SelectedEditorChanged += new EventHandler(EditorContainer_SelectedEditorChanged);
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// Image name resolved by the base class.
			get { return "SaveAll.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get { return "保存所有(&A)"; }
		}
	}
}

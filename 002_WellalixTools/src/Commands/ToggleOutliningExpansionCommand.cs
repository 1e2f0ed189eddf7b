using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Toggles outlining expansion.
	/// </summary>
	[AutoRegisterCommand]
	public class ToggleOutliningExpansionCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ToggleOutliningExpansionCommand"/>.
		/// </summary>
		public ToggleOutliningExpansionCommand() : base("Edit.ToggleOutliningExpansion")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			IEditorContainer editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));

			if (editorContainer.SelectedEditor != null)
			{
				editorContainer.SelectedEditor.ToggleOutliningExpansion();
			}
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get { return "&Toggle Outlining Expansion"; }
		}
	}
}

using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Starts, or restarts outlining.
	/// </summary>
	[AutoRegisterCommand]
	public class StartAutomaticOutliningCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="StartAutomaticOutliningCommand"/>.
		/// </summary>
		public StartAutomaticOutliningCommand() : base("Edit.StartAutomaticOutlining")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			IEditorContainer editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));

			// Does nothing when no editor is selected.
			if (editorContainer.SelectedEditor != null)
			{
				// Also restarts outlining if it is already running.
				editorContainer.SelectedEditor.StartAutomaticOutlining();
			}
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// Same text as the start form of the stop-outlining toggle.
			get { return "Start A&utomatic Outlining"; }
		}
	}
}

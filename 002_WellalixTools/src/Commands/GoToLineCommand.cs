using Wellalix.Tools.Forms;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Displays a dialog box allowing the user to move to a specific line in the file.
	/// </summary>
	[AutoRegisterCommand]
	public class GoToLineCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="GoToLineCommand"/>.
		/// </summary>
		public GoToLineCommand() : base("Edit.GoToLine")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// The form receives the service container so it can reach the current editor.
			GoToLineForm dlg = new GoToLineForm(ServiceContainer);

			dlg.ShowDialog();
			// A modal dialog is not disposed when it closes, so it is disposed here.
			dlg.Dispose();
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "转到(&G)"; }
		}
	}
}

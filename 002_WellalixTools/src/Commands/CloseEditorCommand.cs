using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Closes the current snippet.
	/// </summary>
	[AutoRegisterCommand]
	public class CloseEditorCommand : CommandBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="CloseEditorCommand"/>.
		/// </summary>
		public CloseEditorCommand() : base("File.Close")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Closes the current editor only.
			Editor.Close();
		}

		/// <summary>
		/// Used to perform command initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			EditorEventHandler fileCloseHandler = delegate(object sender, EditorEventArgs e)
			{
				this.Enabled = EditorContainer.Count > 0;
			};
			EditorContainer.EditorClosed += fileCloseHandler;
			EditorContainer.FileLoaded += fileCloseHandler;
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			// The ampersand marks the menu access key.
			get { return "关闭(&C)"; }
		}
	}
}

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Closes every snippet, stopping at the first one the user keeps open.
	/// </summary>
	[AutoRegisterCommand]
	public class CloseAllCommand : TextEditorCommand
	{
		public CloseAllCommand() : base("File.CloseAll")
		{}

		public override void Execute()
		{
			EditorContainer.CloseAll();
		}

		public override string Text
		{
			get { return "全部关闭(&L)"; }
		}
	}
}

/*
 * Registers an "Edit.Replace" editor command that copies the editor's current selection into the
 * find-and-replace service's search text before showing the replace view, so the view opens
 * already holding that selection.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
	[AutoRegisterCommand]
	public class ReplaceCommand : TextEditorCommand
	{
		#region Constructors
		
		public ReplaceCommand() : base( "Edit.Replace" ) 
		{
		}

		#endregion
		#region TextEditorCommand Implementation

		public override void Execute()
		{
            ServiceManager.FindReplace.FindText = ServiceManager.Editor.SelectedText;
            ServiceManager.FindReplace.ShowReplace();
        }

		public override string Text
		{
			get { return "替换(&R).."; }
		}

		#endregion
	}
}

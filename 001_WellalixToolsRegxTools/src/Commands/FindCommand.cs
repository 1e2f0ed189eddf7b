/*
 * Edit.Find editor command that opens the find window through the FindReplace service.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class FindCommand : TextEditorCommand
    {
        public FindCommand() : base("Edit.Find")
        {
        }

        public override void Execute()
        {
            // As with replace, the current selection seeds the search box.
            ServiceManager.FindReplace.FindText = ServiceManager.Editor.SelectedText;
            // Called after FindText is set, so the window opens with the selection already in
            // place.
            ServiceManager.FindReplace.ShowFind();
        }

        public override string Text
        {
            get { return "查找(&F)..."; }
        }
    }
}

using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Finds the next match of the last find text without showing the find window.
    /// </summary>
    [AutoRegisterCommand]
    public class FindNextCommand : TextEditorCommand
    {
        public FindNextCommand() : base("Edit.FindNext")
        {
        }

        public override void Execute()
        {
            ServiceManager.FindReplace.FindNext();
        }

        public override string Text
        {
            get { return "查找下一个(&N)"; }
        }
    }
}

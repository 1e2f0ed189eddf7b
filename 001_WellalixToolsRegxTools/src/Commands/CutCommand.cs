/*
 * Edit.Cut command that forwards to the current editor's Cut, with Cut.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class CutCommand : TextEditorCommand
    {
        public CutCommand() : base("Edit.Cut")
        {
        }

        public override void Execute()
        {
            Editor.Cut();
        }

        protected override string SmallImageName
        {
            get { return "Cut.png"; }
        }

        public override string Text
        {
            get { return "剪切(&T)"; }
        }
    }
}

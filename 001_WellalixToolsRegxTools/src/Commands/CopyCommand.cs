/*
 * Edit.Copy command that forwards to the editor's Copy, with Copy.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class CopyCommand : TextEditorCommand
    {
        public CopyCommand() : base("Edit.Copy")
        {
        }

        public override void Execute()
        {
            // Editor is the editor supplied by TextEditorCommand.
            Editor.Copy();
        }

        protected override string SmallImageName
        {
            get { return "Copy.png"; }
        }

        public override string Text
        {
            get { return "复制(&C)"; }
        }
    }
}

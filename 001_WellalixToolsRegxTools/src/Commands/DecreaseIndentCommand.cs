/*
 * Edit.DecreaseIndent command that forwards to the editor's DecreaseIndent, with
 * DecreaseIndent.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class DecreaseIndentCommand : TextEditorCommand
    {
        public DecreaseIndentCommand() : base("Edit.DecreaseIndent")
        {
        }

        public override void Execute()
        {
            // Editor is supplied by TextEditorCommand.
            Editor.DecreaseIndent();
        }

        protected override string SmallImageName
        {
            get { return "DecreaseIndent.png"; }
        }

        public override string Text
        {
            get { return "减少行缩进(&D)"; }
        }
    }
}

/*
 * Edit.Undo command that forwards to the current editor's Undo, with Undo.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class UndoCommand : TextEditorCommand
    {
        public UndoCommand() : base("Edit.Undo")
        {
        }

        public override void Execute()
        {
            Editor.Undo();
        }

        protected override string SmallImageName
        {
            get { return "Undo.png"; }
        }

        public override string Text
        {
            get { return "撤消(&U)"; }
        }
    }
}

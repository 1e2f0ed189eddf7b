/*
 * Edit.Redo command that forwards to the current editor's Redo, with Redo.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class RedoCommand : TextEditorCommand
    {
        public RedoCommand() : base("Edit.Redo")
        {
        }

        public override void Execute()
        {
            Editor.Redo();
        }

        protected override string SmallImageName
        {
            get { return "Redo.png"; }
        }

        public override string Text
        {
            get { return "重做(&R)"; }
        }
    }
}

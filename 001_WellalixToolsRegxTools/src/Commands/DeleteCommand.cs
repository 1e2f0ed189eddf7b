/*
 * Edit.Delete command that forwards to the current editor's Delete, with Delete.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class DeleteCommand : TextEditorCommand
    {
        public DeleteCommand() : base("Edit.Delete")
        {
        }

        public override void Execute()
        {
            Editor.Delete();
        }

        protected override string SmallImageName
        {
            get { return "Delete.png"; }
        }

        public override string Text
        {
            get { return "删除(&D)"; }
        }
    }
}

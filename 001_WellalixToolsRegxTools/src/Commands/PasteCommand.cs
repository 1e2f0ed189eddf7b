/*
 * Edit.Paste command that forwards to the current editor's Paste, with Paste.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class PasteCommand : TextEditorCommand
    {
        public PasteCommand() : base("Edit.Paste")
        {
        }

        public override void Execute()
        {
            Editor.Paste();
        }

        protected override string SmallImageName
        {
            get { return "Paste.png"; }
        }

        public override string Text
        {
            get { return "粘贴(&P)"; }
        }
    }
}

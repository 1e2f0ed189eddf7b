/*
 * Edit.PreviousBookmarkInDocument command that moves the current editor to its previous bookmark,
 * with its own icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class PreviousBookmarkInDocumentCommand : TextEditorCommand
    {
        public PreviousBookmarkInDocumentCommand() : base("Edit.PreviousBookmarkInDocument")
        {
        }

        public override void Execute()
        {
            // Editor is supplied by TextEditorCommand.
            Editor.GoToPreviousBookmark();
        }

        protected override string SmallImageName
        {
            get { return "PreviousBookmarkInDocument.png"; }
        }

        public override string Text
        {
            get { return "上一书签(&P)"; }
        }
    }
}

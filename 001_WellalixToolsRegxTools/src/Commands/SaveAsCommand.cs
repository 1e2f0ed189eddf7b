/*
 * File.SaveAs editor command that forwards to the editor's SaveAs; it has no image, so it shows
 * text only.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class SaveAsCommand : TextEditorCommand
    {
        public SaveAsCommand() : base("File.SaveAs")
        {
        }

        public override void Execute()
        {
            Editor.SaveAs();
        }

        public override string Text
        {
            get { return "另存为(&A)..."; }
        }
    }
}

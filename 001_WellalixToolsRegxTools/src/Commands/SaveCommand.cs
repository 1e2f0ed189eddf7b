/*
 * File.Save command that forwards to the current editor's Save, with Save.png as its icon.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class SaveCommand : TextEditorCommand
    {
        public SaveCommand() : base("File.Save")
        {
        }

        public override void Execute()
        {
            Editor.Save();
        }

        protected override string SmallImageName
        {
            get { return "Save.png"; }
        }

        public override string Text
        {
            get { return "保存(&S)"; }
        }
    }
}

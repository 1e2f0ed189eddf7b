/*
 * File.Open command that opens each file picked in a multi-select dialog in its own editor tab.
 */
using System.IO;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class OpenFileCommand : CommandBase
    {
        public OpenFileCommand() : base("File.Open")
        {
        }

        public override void Execute()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            // Cancelling opens nothing.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in dialog.FileNames)
                {
                    // Each file opens in its own tab as an ordinary document, not a template, so a
                    // save writes back to the file.
                    ServiceManager.EditorContainer.LoadFile(new FileInfo(fileName), false);
                }
            }
        }

        protected override string SmallImageName
        {
            get { return "Open.png"; }
        }

        public override string Text
        {
            get { return "打开文件(&O)..."; }
        }
    }
}

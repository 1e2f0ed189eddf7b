/*
 * Registers the "Build.AllToFile" text-editor command, which hands all of its work to
 * ServiceManager.BuildService.BuildAllToFile; Text supplies the menu caption with an (&L) access
 * key.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    class BuildAllToFileCommand:TextEditorCommand
    {
        public BuildAllToFileCommand() : base("Build.AllToFile") {}

        public override void Execute()
        {
            ServiceManager.BuildService.BuildAllToFile();
        }

        public override string Text
        {
            get { return "生成所有到文件(&L)..."; }
        }
    }
}

/*
 * Defines the auto-registered "Build.Current" text-editor command, which shows a build icon and a
 * fixed caption and hands execution straight to the build service's BuildCurrent.
 */
namespace Wellalix.Tools.RegxTools.Commands {
    using System.Drawing;
    using System.Windows.Forms;
    using Wellalix.Tools.Commands;
    using Wellalix.Tools;
    using Wellalix.Tools.RegxTools;
    using Wellalix.Tools.RegxTools.Services;

    [AutoRegisterCommand]
    internal class BuildCurrentCommand : TextEditorCommand {
        public BuildCurrentCommand() : base("Build.Current") {
        }

        /// <summary>
        /// Holds no state of its own, so each run depends only on the build service.
        /// </summary>
        public override void Execute() {
			ServiceManager.BuildService.BuildCurrent();
        }

        public override Image SmallImage {
            get {
                return Images.Build;
            }
        }

        public override string Text {
            get {
                return "生成当前";
            }
        }
    }
}

/*
 * Defines the auto-registered "Debug.Start" command, which casts the application service to
 * MainForm and calls CompileAndRun with a normal compile type.
 */
namespace Wellalix.Tools.RegxTools.Commands {
    using System.Drawing;
    using Wellalix.Tools.Commands;
    using Wellalix.Tools.RegxTools;
    using Wellalix.Tools.RegxTools.Services;

    [AutoRegisterCommand]
    public class StartCommand : TextEditorCommand {
        public StartCommand() : base("Debug.Start") {
        }

        public override void Execute() {
            CompileType ct = CompileType.Normal;
            ((MainForm)ServiceManager.Application).CompileAndRun(false, null, ct, true);
        }

        public override Image SmallImage {
            get {
                return Images.Start;
            }
        }

        public override string Text {
            get {
                return "启动(&S)";
            }
        }
    }
}

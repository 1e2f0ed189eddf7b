/*
 * Registers a debug command that has the main form compile and run the code as a WinForm with STA
 * compile type, passing true as the first argument where StartAsWinFormCommand passes false.
 */
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.Services;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class StartAllAsWinFormCommand : TextEditorCommand
    {
        public StartAllAsWinFormCommand()
            : base("Debug.StartAllAsWinForm")
        {
        }

        public override string Text
        {
            get { return "启动所有WinForm"; }
        }

        public override void Execute()
        {
            ((MainForm)ServiceManager.Application).CompileAndRun(true, null, CompileType.STA, true);
        }
    }
}

/*
 * Registers a debug command that has the main form compile and run the code as a WinForm with STA
 * compile type, passing false as the first argument where StartAllAsWinFormCommand passes true.
 */
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class StartAsWinFormCommand : TextEditorCommand
    {
        public StartAsWinFormCommand() : base("Debug.StartAsWinForm")
        {
        }

        public override string Text
        {
            get { return "启动 &WinForm"; }
        }

        public override void Execute()
        {           
            ((MainForm)ServiceManager.Application).CompileAndRun(false, null, CompileType.STA, true);
        }
    }
}

/*
 * Debug.StopRegexTest command that stops the main form's regex run; unlike RegexTest it does not
 * derive from TextEditorCommand.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class StopRegexTestCommand : CommandBase
    {
        public StopRegexTestCommand() : base("Debug.StopRegexTest")
        {
        }

        /// <summary>
        /// Casts the application service to MainForm; any other type throws.
        /// </summary>
        public override void Execute()
        {
            ((MainForm)ServiceManager.Application).StopRegexRun();
        }

        protected override string SmallImageName
        {
            get { return "StopRegexTest.png"; }
        }

        public override string Text
        {
            get { return "停止(&S)"; }
        }
    }
}

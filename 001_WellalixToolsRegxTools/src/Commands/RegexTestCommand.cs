/*
 * Debug.RegexTest editor command that starts a regex run on the main form, with RegexTest.png as
 * its icon.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class RegexTestCommand : TextEditorCommand
    {
        public RegexTestCommand() : base("Debug.RegexTest")
        {
        }

        /// <summary>
        /// The application service is cast to MainForm, so any other application type throws
        /// InvalidCastException.
        /// </summary>
        public override void Execute()
        {
            ((MainForm)ServiceManager.Application).RegexRun();
        }

        protected override string SmallImageName
        {
            get { return "RegexTest.png"; }
        }

        public override string Text
        {
            get { return "运行(&R)"; }
        }
    }
}

/*
 * Help.StartHelp command that opens the support page; it has no image.
 */
using System.Diagnostics;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class StartHelpCommand : CommandBase
    {
        public StartHelpCommand() : base("Help.StartHelp")
        {
        }

        /// <summary>
        /// Opens the support page in the browser.
        /// </summary>
        public override void Execute()
        {
            // Process.Start with an address leaves the choice of browser to the shell.
            Process.Start("http://support.example/");
        }

        public override string Text
        {
            get { return "帮助(&H)"; }
        }
    }
}

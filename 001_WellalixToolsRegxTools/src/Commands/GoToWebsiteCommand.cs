/*
 * Help.GoToWebsite command; it has no image, so it shows text only.
 */
using System.Diagnostics;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class GoToWebsiteCommand : CommandBase
    {
        public GoToWebsiteCommand() : base("Help.GoToWebsite")
        {
        }

        /// <summary>
        /// Opens the home page in the browser.
        /// </summary>
        public override void Execute()
        {
            // Process.Start with an address leaves the choice of browser to the shell.
            Process.Start("http://home.example");
        }

        public override string Text
        {
            get { return "访问网站(&W)"; }
        }
    }
}

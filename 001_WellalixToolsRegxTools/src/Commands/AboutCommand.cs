/*
 * Help.About command that shows the about box modally and disposes it once it is closed.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class AboutCommand : CommandBase
    {
        public AboutCommand() : base("Help.About")
        {
        }

        public override void Execute()
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog();
            }
        }

        public override string Text
        {
            get { return "关于(&A)..."; }
        }
    }
}

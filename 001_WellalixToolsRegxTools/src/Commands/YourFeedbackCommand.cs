/*
 * Help.YourFeedback command that shows the feedback form modally and disposes it once it is
 * closed.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class YourFeedbackCommand : CommandBase
    {
        public YourFeedbackCommand() : base("Help.YourFeedback")
        {
        }

        public override void Execute()
        {
            using (SendEmailForm form = new SendEmailForm())
            {
                form.ShowDialog();
            }
        }

        public override string Text
        {
            get { return "反馈(&F)..."; }
        }
    }
}

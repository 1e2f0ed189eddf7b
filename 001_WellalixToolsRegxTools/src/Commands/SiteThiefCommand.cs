using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class SiteThiefCommand : CommandBase
    {
        public SiteThiefCommand() : base("Tools.SiteThief")
        {
        }

        /// <summary>
        /// Asks for an address and opens the page in a new document.
        /// </summary>
        public override void Execute()
        {
            using (OpenUrlForm form = new OpenUrlForm())
            {
                form.ShowDialog();
            }
        }

        public override string Text
        {
            get { return "网站小偷(&S)..."; }
        }
    }
}

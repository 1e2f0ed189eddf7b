/*
 * Registers the "Tools.AddIns" command, which opens the add-ins form as a modal dialog; Text gives
 * its menu caption, where & marks the access key.
 */
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class AddInsCommand:CommandBase
    {
        public AddInsCommand():base("Tools.AddIns")
        {
        }

        public override void Execute()
        {
            AddInsForm f = new AddInsForm();
            f.ShowDialog();
        }

        public override string Text
        {
            get
            {
                return "&添加插件...";
            }
        }
    }
}

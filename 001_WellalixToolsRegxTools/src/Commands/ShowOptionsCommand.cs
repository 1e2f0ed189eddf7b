/*
 * Registers a menu command that looks up the application service and opens its options dialog at
 * the page keyed 常规, the key Program registers for GeneralControl.
 */
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
	[AutoRegisterCommand]
	public class ShowOptionsCommand : CommandBase
	{
		public ShowOptionsCommand() : base("Tools.Options")
		{
		}

		public override string Text
		{
			get { return "选项(&O)..."; }
		}


		public override void Execute()
		{
            IApplication app = (IApplication)ServiceContainer.GetService(typeof(IApplication));
            app.ShowOptions("常规");
		}
	}
}

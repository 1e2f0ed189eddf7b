/*
 * Tools.OrganizeTemplates command that hands the templates path from Settings to the shell.
 */
using System.Diagnostics;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class OrganizeTemplatesCommand : CommandBase
    {
        public OrganizeTemplatesCommand() : base("Tools.OrganizeTemplates")
        {
        }

        /// <summary>
        /// Opens the templates folder in the desktop's file manager.
        /// </summary>
        public override void Execute()
        {
            // A folder that does not exist makes Process.Start throw.
            Process.Start(Settings.TemplatesPath);
        }

        public override string Text
        {
            get { return "管理模板(&T)..."; }
        }
    }
}

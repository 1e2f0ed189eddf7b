/*
 * Debug.KillProcess command that asks the application service to end the snippet process; it has
 * its own toolbar image.
 */
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class KillProcessCommand : CommandBase
    {
        public KillProcessCommand() : base("Debug.KillProcess")
        {
        }

        /// <summary>
        /// Starts disabled; MainForm enables it while a snippet process runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Enabled = false;
        }

        public override void Execute()
        {
            // No check is made here; whether a process exists is left to KillSnippetProcess and to
            // the Enabled state.
            ServiceManager.Application.KillSnippetProcess();
        }

        protected override string SmallImageName
        {
            get { return "KillProcess.png"; }
        }

        public override string Text
        {
            get { return "结束进程(&K)"; }
        }
    }
}

using System.Windows.Forms;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Closes the main window, which ends the program.
    /// </summary>
    public class ExitCommand : CommandBase
    {
        private Form _form;

        public ExitCommand(Form form) : base("File.Exit")
        {
            _form = form;
        }

        public override void Execute()
        {
            _form.Close();
        }

        public override string Text
        {
            get { return "退出(&X)"; }
        }
    }
}

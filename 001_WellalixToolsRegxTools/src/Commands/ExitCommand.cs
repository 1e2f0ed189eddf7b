/*
 * File.Exit command that is built by hand with the main form rather than auto-registered.
 */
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
            ((MainForm)_form).IsExiting = true;
            // IsExiting is true only while Close runs, so code run during the close can tell this
            // exit apart; the casts require a MainForm.
            _form.Close();
            ((MainForm)_form).IsExiting = false;
        }

        public override string Text
        {
            get { return "退出(&X)"; }
        }
    }
}

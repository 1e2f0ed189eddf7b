using System.Windows.Forms;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// A fixed-size dialog with the program's icon, the base of the information forms.
    /// </summary>
    public class BaseInfoForm : Form
    {
        public BaseInfoForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // No application while the designer shows the form.
            if (ServiceManager.Application != null)
            {
                this.Icon = ServiceManager.Application.MainForm.Icon;
            }
        }
    }
}

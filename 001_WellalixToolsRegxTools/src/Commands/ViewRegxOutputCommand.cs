/*
 * Toggles the ShowRegxInput setting and mirrors it in Selected.
 */
using System.ComponentModel;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Shows or hides the regex pane through the ShowRegxInput setting, which MainForm follows.
    /// </summary>
    [AutoRegisterCommand]
    public class ViewRegxOutputCommand : CommandBase
    {
        public ViewRegxOutputCommand() : base("View.RegxOutput")
        {
        }

        protected override void OnInitialize()
        {
            // Only changes whose name matches ShowRegxInput's string update Selected, so changes
            // made elsewhere, such as in options, keep the check mark right.
            Settings.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == SettingName.ShowRegxInput.ToString())
                {
                    Selected = Settings.ShowRegxInput;
                }
            };
            // Initial state, taken from the setting, since no change event has fired yet.
            Selected = Settings.ShowRegxInput;
        }

        public override void Execute()
        {
            // Only the setting is flipped here; Selected follows through the PropertyChanged
            // handler.
            Settings.ShowRegxInput = !Settings.ShowRegxInput;
        }

        protected override string SmallImageName
        {
            get { return "ViewRegxOutput.png"; }
        }

        public override string Text
        {
            get { return "正则表达示窗口(&R)"; }
        }
    }
}

/*
 * Keeps the command's Selected state and MainForm.OutputVisible in step in both directions.
 */
using System;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Shows or hides the output tabs; selecting the command shows them.
    /// </summary>
    [AutoRegisterCommand]
    public class ViewOutputCommand : CommandBase
    {
        public ViewOutputCommand() : base("View.Output")
        {
        }

        private MainForm MainForm
        {
            get { return (MainForm)ServiceManager.Application; }
        }

        protected override void OnInitialize()
        {
            // Setting Selected from anywhere, not only through Execute, shows or hides the tabs
            // through this handler.
            SelectedChanged += delegate(object sender, EventArgs e)
            {
                MainForm.OutputVisible = Selected;
            };
            // Seeded after subscribing, so a change here writes the same value back to the form.
            Selected = MainForm.OutputVisible;
        }

        public override void Execute()
        {
            MainForm.OutputVisible = !MainForm.OutputVisible;
            // If Selected changes, the handler writes the value already set back to OutputVisible,
            // so the check mark follows the tabs.
            Selected = MainForm.OutputVisible;
        }

        protected override string SmallImageName
        {
            get { return "ViewOutput.png"; }
        }

        public override string Text
        {
            get { return "输出(&O)"; }
        }
    }
}

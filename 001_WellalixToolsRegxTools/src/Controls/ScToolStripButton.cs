/*
 * Toolbar button bound to an ICommand. The caption comes from the command's Text, a copy of its
 * small image is shown image-only, and a click runs Execute. It listens to the command's
 * EnabledChanged and SelectedChanged events and mirrors Enabled and Selected onto its own Enabled
 * and Checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// Summary description for ScToolStripButton.
    /// </summary>
    class ScToolStripButton:ToolStripButton,IToolBarButton
    {
        ICommand _command;

        public ScToolStripButton(ICommand command)
            : base(command.Text)
        {
            _command = command;
            _command.EnabledChanged += Command_StateChanged;
            _command.SelectedChanged += Command_StateChanged;

            if(command.SmallImage != null)
            {
                this.Image = new Bitmap(command.SmallImage);
            }
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SetVisualState();
        }

        void Command_StateChanged(object sender, EventArgs e)
        {
            SetVisualState();
        }

        protected override void OnClick(EventArgs e)
        {
            // Base OnClick is not called, so Click event subscribers are not raised; only the
            // command runs.
            _command.Execute();
        }

        void SetVisualState()
        {
            // Owner is null until the button sits on a strip, so the constructor's call runs
            // directly; later changes raised on another thread are marshalled to the strip's UI
            // thread.
            if(Owner != null && Owner.InvokeRequired)
            {
                Owner.Invoke(new MethodInvoker(SetVisualState));
                return;
            }
            this.Enabled = _command.Enabled;
            this.Checked = _command.Selected;
        }
        #region IToolBarButton Members

        void IToolBarButton.Remove()
        {
            throw new Exception("The method or operation is not implemented.");
            
        }

        Wellalix.Tools.Commands.ICommand IToolBarButton.Command
        {
            get { return _command; }
        }

        Wellalix.Tools.Controls.IMenu IToolBarButton.Menu
        {
            get { return null; }
        }

        #endregion
    }
}

/*
 * Modal dialog that asks for a new name: the caller sets CurrentName, which fills the label and
 * pre-fills the text box, then reads NewName after the dialog closes. A result of OK means the
 * name changed, is not blank and has no invalid file-name character; an unchanged name gives
 * Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Asks for a new library name. The name becomes a file name, so invalid file-name characters
    /// are refused.
    /// </summary>
    public class RenameForm : Form
    {
        private Label lblCurrent;
        private Label lblNew;
        private TextBox txtNew;
        private Button btnOK;
        private Button btnCancel;

        public RenameForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblCurrent = new Label();
            this.lblNew = new Label();
            this.txtNew = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new Point(12, 15);
            this.lblCurrent.Text = "原名称：";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new Point(12, 45);
            this.lblNew.Text = "新名称：";
            // 
            // txtNew
            // 
            this.txtNew.Location = new Point(70, 42);
            this.txtNew.Size = new Size(210, 21);
            this.txtNew.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(124, 76);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 76);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // RenameForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 110);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "RenameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "重命名";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Starts empty, so if CurrentName is never set, an empty box counts as unchanged and gives
        /// Cancel rather than the invalid-name message.
        /// </summary>
        private string currentName = string.Empty;

        /// <summary>
        /// Shown in the dialog and suggested as the new name.
        /// </summary>
        public string CurrentName
        {
            // Set-only; the field keeps the value that the OK check compares against.
            set
            {
                currentName = value;
                lblCurrent.Text = "原名称：" + value;
                txtNew.Text = value;
            }
        }

        public string NewName
        {
            get { return txtNew.Text; }
        }

        /// <summary>
        /// An unchanged name counts as Cancel; an empty name or one with an invalid file-name
        /// character keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // String equality is ordinal and case-sensitive, so "Lib" to "lib" counts as a change.
            if (NewName == currentName)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Trim only serves the blank test; a valid name such as " a " is returned with its
            // spaces.
            if (NewName.Trim().Length == 0 || NewName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                MessageBox.Show(string.Format("名称'{0}'无效！", NewName));
                return;
            }
            // The OK button has no DialogResult of its own, so only this line closes a modal
            // dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}

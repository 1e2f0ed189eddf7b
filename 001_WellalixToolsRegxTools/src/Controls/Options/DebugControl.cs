/*
 * Options page that edits two settings: whether a custom assembly filename is used, and that
 * filename. Initialize copies both values from ServiceManager.Settings into the check box and the
 * text box, and Save writes them back. The check box's handler enables or disables the text box
 * and the browse button together. The browse button opens a save dialog whose default extension is
 * exe and puts the chosen path in the text box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Controls;


namespace Wellalix.Tools.RegxTools.Controls.Options
{
    public class DebugControl : UserControl, ISettingsControl
    {
        private System.ComponentModel.IContainer components;
        private Button ellipsisButton;
        private TextBox filenameTextBox;
        private Label label1;
        private Label label2;
        private SaveFileDialog saveFileDialog;
        private CheckBox useCustomFilenameCheckBox;
        private ComponentResourceManager manager;

        public DebugControl()
        {
            InitializeComponent();
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion

        #region filename

        private void ellipsisButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                filenameTextBox.Text = saveFileDialog.FileName;
        }
        #endregion filename


        private void InitializeComponent()
        {
            this.manager = new System.ComponentModel.ComponentResourceManager(typeof(DebugControl));
            this.label1 = new System.Windows.Forms.Label();
            this.useCustomFilenameCheckBox = new System.Windows.Forms.CheckBox();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ellipsisButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "ddd";
            // 
            // useCustomFilenameCheckBox
            // 
            this.useCustomFilenameCheckBox.AutoSize = true;
            this.useCustomFilenameCheckBox.Location = new System.Drawing.Point(0, 59);
            this.useCustomFilenameCheckBox.Name = "useCustomFilenameCheckBox";
            this.useCustomFilenameCheckBox.Size = new System.Drawing.Size(170, 17);
            this.useCustomFilenameCheckBox.TabIndex = 1;
            this.useCustomFilenameCheckBox.Text = "Use custom assembly filename";
            this.useCustomFilenameCheckBox.CheckedChanged += new System.EventHandler(this.useCustomFilenameCheckBox_CheckedChanged);
            // 
            // filenameTextBox
            // 
            this.filenameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filenameTextBox.Enabled = false;
            this.filenameTextBox.Location = new System.Drawing.Point(20, 94);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.Size = new System.Drawing.Size(269, 20);
            this.filenameTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Filename:";
            // 
            // ellipsisButton
            // 
            this.ellipsisButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ellipsisButton.Enabled = false;
            this.ellipsisButton.Location = new System.Drawing.Point(289, 93);
            this.ellipsisButton.Name = "ellipsisButton";
            this.ellipsisButton.Size = new System.Drawing.Size(28, 22);
            this.ellipsisButton.TabIndex = 4;
            this.ellipsisButton.Text = "...";
            this.ellipsisButton.Click += new System.EventHandler(this.ellipsisButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "exe";
            this.saveFileDialog.Title = "Create assembly name";
            // 
            // DebugControl
            // 
            this.Controls.Add(this.ellipsisButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.filenameTextBox);
            this.Controls.Add(this.useCustomFilenameCheckBox);
            this.Controls.Add(this.label1);
            this.Name = "DebugControl";
            this.Size = new System.Drawing.Size(320, 249);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region ISettingsControl Members

        void ISettingsControl.Initialize(System.ComponentModel.Design.ServiceContainer serviceContainer)
        {
            // Both dependent controls start disabled, and the handler fires only when Checked
            // actually changes, so a stored true enables them while a stored false leaves them
            // disabled.
            useCustomFilenameCheckBox.Checked = ServiceManager.Settings.UseCustomAssemblyName;
            filenameTextBox.Text = ServiceManager.Settings.CustomAssemblyName;
        }

        void ISettingsControl.Save()
        {
            ServiceManager.Settings.UseCustomAssemblyName = useCustomFilenameCheckBox.Checked;
            
            ServiceManager.Settings.CustomAssemblyName = filenameTextBox.Text;
            
        }

        #endregion

        private void useCustomFilenameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            filenameTextBox.Enabled = ellipsisButton.Enabled = useCustomFilenameCheckBox.Checked;
        }
    }
}

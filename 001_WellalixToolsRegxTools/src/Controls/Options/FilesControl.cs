/*
 * Edits two folder paths held in ServiceManager.Settings: Initialize copies the templates and
 * saved snippets paths into their text boxes, and Save writes whatever the boxes hold back, with
 * no check that the folders exist. Each path row is built by AddFolderRow, whose browse button
 * fills its own box. Nothing is written to the settings until Save is called, so leaving the page
 * without it keeps the settings as they were.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
    /// <summary>
    /// The 文件 page: the templates folder and the saved snippets folder.
    /// </summary>
    public class FilesControl : UserControl, ISettingsControl
    {
        private GroupBox groupBox1;
        private TextBox txtTemplatesPath;
        private TextBox txtSavedSnippetsPath;

        public FilesControl()
        {
            InitializeComponent();
        }

        #region ISettingsControl Members

        public void Initialize(ServiceContainer serviceContainer)
        {
            txtTemplatesPath.Text = ServiceManager.Settings.TemplatesPath;
            txtSavedSnippetsPath.Text = ServiceManager.Settings.SavedSnippetsPath;
        }

        public void Save()
        {
            ServiceManager.Settings.TemplatesPath = txtTemplatesPath.Text;
            ServiceManager.Settings.SavedSnippetsPath = txtSavedSnippetsPath.Text;
        }

        #endregion

        /// <summary>
        /// Adds a label, a path box and a browse button that picks a folder into the box.
        /// </summary>
        private TextBox AddFolderRow(int top, string text)
        {
            Label label = new Label();
            label.Location = new Point(12, top);
            label.Size = new Size(280, 16);
            label.Text = text;
            TextBox textBox = new TextBox();
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox.Location = new Point(12, top + 18);
            textBox.Size = new Size(266, 21);
            Button button = new Button();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Location = new Point(282, top + 17);
            button.Size = new Size(28, 22);
            button.Text = "...";
            // The handler captures this row's textBox, so each button fills only its own box; the
            // dialog opens at the box's current path and changes the box only on OK, so Cancel
            // keeps the typed text.
            button.Click += delegate
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox.Text;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        textBox.Text = dialog.SelectedPath;
                    }
                }
            };
            this.groupBox1.Controls.Add(label);
            this.groupBox1.Controls.Add(textBox);
            this.groupBox1.Controls.Add(button);
            return textBox;
        }

        /// <summary>
        /// Rows sit 46 pixels apart: the second row's box starts at 66 + 18 = 84 and ends at 105,
        /// inside the group's 116-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.txtTemplatesPath = AddFolderRow(20, "模板文件夹:");
            this.txtSavedSnippetsPath = AddFolderRow(66, "代码片段保存文件夹:");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件";
            // 
            // FilesControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "FilesControl";
            this.Size = new Size(326, 256);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

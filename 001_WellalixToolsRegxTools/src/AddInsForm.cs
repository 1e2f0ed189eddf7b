/*
 * Lists every assembly the AddInManager holds and adds new ones from a file dialog. The manager is
 * fetched from ServiceManager on each use, so the form keeps no state of its own beyond its
 * controls. FillList rebuilds the rows from the manager's AddIns when the form is built and again
 * after every add attempt, whether it succeeded or not.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Lists the loaded add-ins and adds new ones to the AddIns folder.
    /// </summary>
    public class AddInsForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ListView lvAddIns;
        private ColumnHeader colName;
        private ColumnHeader colVersion;
        private ColumnHeader colFile;
        private Button btnAdd;
        private Button btnClose;

        public AddInsForm()
        {
            InitializeComponent();
            FillList();
        }

        /// <summary>
        /// Looked up again on each access, so FillList and btnAdd_Click always see the same
        /// registered manager.
        /// </summary>
        private static AddInManager AddInManager
        {
            get { return (AddInManager)ServiceManager.Instance.GetService(typeof(AddInManager)); }
        }

        private void FillList()
        {
            // Cleared first, so a refill after an add does not duplicate rows.
            lvAddIns.Items.Clear();
            foreach (Assembly assembly in AddInManager.AddIns)
            {
                AssemblyName name = assembly.GetName();
                // One row per assembly, in column order name, version and file location.
                lvAddIns.Items.Add(new ListViewItem(new string[] { name.Name, name.Version.ToString(), assembly.Location }));
            }
        }

        /// <summary>
        /// Copies the chosen assembly into the AddIns folder and loads it; its commands reach the
        /// editor's context menu at the next start.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "插件 (*.dll)|*.dll";
                dialog.Title = "添加插件";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling leaves the list untouched.
                    return;
                }
                try
                {
                    AddInManager.Add(dialog.FileName);
                }
                catch (Exception ex)
                {
                    // Errors are shown, not rethrown, so the form stays open.
                    Util.ShowErrorMessageBox("添加插件'{0}'时出现错误 :\n\n{1}", dialog.FileName, ex.Message);
                }
                // Refills even after a failure, in case the manager changed before the error.
                FillList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvAddIns = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvAddIns
            // 
            this.lvAddIns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddIns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colVersion, this.colFile });
            this.lvAddIns.FullRowSelect = true;
            this.lvAddIns.Location = new System.Drawing.Point(12, 12);
            this.lvAddIns.Name = "lvAddIns";
            this.lvAddIns.Size = new System.Drawing.Size(468, 200);
            this.lvAddIns.TabIndex = 0;
            this.lvAddIns.UseCompatibleStateImageBehavior = false;
            this.lvAddIns.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "插件";
            this.colName.Width = 120;
            // 
            // colVersion
            // 
            this.colVersion.Text = "版本";
            this.colVersion.Width = 70;
            // 
            // colFile
            // 
            this.colFile.Text = "文件";
            this.colFile.Width = 270;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(300, 222);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(99, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加插件(&A)...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(405, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // AddInsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(492, 257);
            this.Controls.Add(this.lvAddIns);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "AddInsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插件";
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// The options dialog: a tree of the pages registered with the settings manager, and the
    /// selected page beside it. OK saves every page that was opened; Cancel changes nothing.
    /// </summary>
    public class OptionsForm : Form
    {
        private TreeView treeView;
        private Panel pagePanel;
        private Button btnOK;
        private Button btnCancel;
        private Dictionary<Type, Control> _pages = new Dictionary<Type, Control>();

        public OptionsForm()
        {
            InitializeComponent();
            AddPageNodes(treeView.Nodes, ((SettingsManager)ServiceManager.SettingsManager).SettingsControls);
            treeView.ExpandAll();
            if (treeView.Nodes.Count > 0)
            {
                SelectPage(treeView.Nodes[0]);
            }
        }

        /// <summary>
        /// Adds a node for each page, where "A|B" puts page B under the node of A. Each node's
        /// Name is the page name up to that node and its Tag the page's control type (null for a
        /// part that is not itself registered).
        /// </summary>
        public static void AddPageNodes(TreeNodeCollection nodes, IEnumerable<KeyValuePair<Type, string>> pages)
        {
            foreach (KeyValuePair<Type, string> page in pages)
            {
                TreeNodeCollection level = nodes;
                TreeNode node = null;
                string key = null;
                foreach (string part in page.Value.Split('|'))
                {
                    key = key == null ? part : key + "|" + part;
                    node = level[key];
                    if (node == null)
                    {
                        node = level.Add(key, part);
                    }
                    level = node.Nodes;
                }
                node.Tag = page.Key;
            }
        }

        /// <summary>
        /// Opens the dialog on the page of that name, or on the first page when there is none.
        /// </summary>
        public DialogResult ShowDialog(string pageName)
        {
            TreeNode[] found = treeView.Nodes.Find(pageName, true);
            if (found.Length > 0)
            {
                SelectPage(found[0]);
            }
            return ShowDialog();
        }

        /// <summary>
        /// The page is shown here as well as on AfterSelect, since a tree without a handle yet
        /// may not raise AfterSelect.
        /// </summary>
        private void SelectPage(TreeNode node)
        {
            treeView.SelectedNode = node;
            ShowPage(node);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowPage(e.Node);
        }

        /// <summary>
        /// Shows the page of the node, creating and initializing its control the first time.
        /// </summary>
        private void ShowPage(TreeNode node)
        {
            Type type = node.Tag as Type;
            if (type == null)
            {
                return;
            }
            Control page;
            if (!_pages.TryGetValue(type, out page))
            {
                page = (Control)Activator.CreateInstance(type);
                ((ISettingsControl)page).Initialize(ServiceManager.Instance);
                page.Dock = DockStyle.Fill;
                _pages.Add(type, page);
                pagePanel.Controls.Add(page);
            }
            foreach (Control control in pagePanel.Controls)
            {
                control.Visible = control == page;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Control page in _pages.Values)
            {
                ((ISettingsControl)page).Save();
            }
            ServiceManager.Settings.Save();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.treeView = new TreeView();
            this.pagePanel = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.treeView.HideSelection = false;
            this.treeView.Location = new Point(8, 8);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(150, 262);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // pagePanel
            // 
            this.pagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pagePanel.Location = new Point(166, 8);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new Size(330, 262);
            this.pagePanel.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(340, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(421, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(504, 311);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选项";
            this.ResumeLayout(false);
        }
    }
}

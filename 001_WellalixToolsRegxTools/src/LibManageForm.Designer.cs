namespace Wellalix.Tools.RegxTools
{
    partial class LibManageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibManageForm));
            this.favMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewLib = new System.Windows.Forms.ToolStripButton();
            this.tsbUseLib = new System.Windows.Forms.ToolStripButton();
            this.tsbRename = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.listView = new System.Windows.Forms.ListView();
            this.应用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // favMenu
            // 
            this.favMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUse,
            this.tsmiRename,
            this.tsmiDelete,
            this.toolStripSeparator1,
            this.toolStripMenuItem2});
            this.favMenu.Name = "favMenu";
            this.favMenu.Size = new System.Drawing.Size(111, 98);
            // 
            // tsmiUse
            // 
            this.tsmiUse.Name = "tsmiUse";
            this.tsmiUse.Size = new System.Drawing.Size(152, 22);
            this.tsmiUse.Text = "使用";
            this.tsmiUse.Click += new System.EventHandler(this.tsbUseLib_Click);
            // 
            // tsmiRename
            // 
            this.tsmiRename.Name = "tsmiRename";
            this.tsmiRename.Size = new System.Drawing.Size(152, 22);
            this.tsmiRename.Text = "重命名";
            this.tsmiRename.Click += new System.EventHandler(this.tsbRename_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(152, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "新建";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbNewLib_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewLib,
            this.tsbUseLib,
            this.tsbRename,
            this.tsbDelete,
            this.tsbDown,
            this.tsbUp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(288, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewLib
            // 
            this.tsbNewLib.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewLib.Image")));
            this.tsbNewLib.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewLib.Name = "tsbNewLib";
            this.tsbNewLib.Size = new System.Drawing.Size(51, 22);
            this.tsbNewLib.Text = "新建";
            this.tsbNewLib.Click += new System.EventHandler(this.tsbNewLib_Click);
            // 
            // tsbUseLib
            // 
            this.tsbUseLib.Image = ((System.Drawing.Image)(resources.GetObject("tsbUseLib.Image")));
            this.tsbUseLib.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUseLib.Name = "tsbUseLib";
            this.tsbUseLib.Size = new System.Drawing.Size(51, 22);
            this.tsbUseLib.Text = "使用";
            this.tsbUseLib.Click += new System.EventHandler(this.tsbUseLib_Click);
            // 
            // tsbRename
            // 
            this.tsbRename.Image = ((System.Drawing.Image)(resources.GetObject("tsbRename.Image")));
            this.tsbRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRename.Name = "tsbRename";
            this.tsbRename.Size = new System.Drawing.Size(63, 22);
            this.tsbRename.Text = "重命名";
            this.tsbRename.Click += new System.EventHandler(this.tsbRename_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(51, 22);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbDown
            // 
            this.tsbDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbDown.Image")));
            this.tsbDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Size = new System.Drawing.Size(23, 22);
            this.tsbDown.Text = "下一项";
            this.tsbDown.Click += new System.EventHandler(this.tsbDown_Click);
            // 
            // tsbUp
            // 
            this.tsbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbUp.Image")));
            this.tsbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Size = new System.Drawing.Size(23, 22);
            this.tsbUp.Text = "上一项";
            this.tsbUp.Click += new System.EventHandler(this.tsbUp_Click);
            // 
            // listView
            // 
            this.listView.ContextMenuStrip = this.favMenu;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 25);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(288, 402);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.List;
            // 
            // 应用ToolStripMenuItem
            // 
            this.应用ToolStripMenuItem.Name = "应用ToolStripMenuItem";
            this.应用ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.应用ToolStripMenuItem.Text = "应用";
            // 
            // LibManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 427);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LibManageForm";
            this.favMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ContextMenuStrip favMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiUse;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ToolStripButton tsbNewLib;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private System.Windows.Forms.ToolStripButton tsbDown;
        private System.Windows.Forms.ToolStripButton tsbUseLib;
        private System.Windows.Forms.ToolStripMenuItem 应用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbRename;
        private System.Windows.Forms.ToolStripMenuItem tsmiRename;
    }
}

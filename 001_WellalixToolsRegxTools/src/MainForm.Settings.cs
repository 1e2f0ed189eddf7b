/*
 * Declares the window's controls and builds them in InitializeComponent. The layout is a regex
 * input panel beside a horizontal split, with editor tabs above a bottom tab control that holds
 * the capture list, replace result, output and error list pages. The same method also builds the
 * main menu, status bar, tray icon and their context menus. Dispose releases the components
 * container, which owns the context menus, image list and tray icon created with it.
 */
using System;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools
{
	partial class MainForm
	{
		internal ScToolStripContainer toolStripContainer;
		private StatusStrip statusBar1;
		private ToolStripStatusLabel toolStripStatusLabel;
		private ToolStripStatusLabel lineStatusStripLabel;
		private ToolStripStatusLabel colStatusStripLabel;
		/// <summary>
		/// Also registered as the IEditorContainer service by RegisterEditorService.
		/// </summary>
		private CodeTabControl tabControl;
		private CodeTabPageContextMenu tabControlContextMenu;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private SplitContainer splitContainer;
		/// <summary>
		/// Its pages, in order: captures, replace result, output, error list.
		/// </summary>
		private TabControl bottomTabControl;
		private TabPage tabCaptures;
		private TabPage tabErrorList;
		private TabPage tabOutput;
		private TextBox txtOutput;
		/// <summary>
		/// Its first column's width is recomputed by ResizeErrorTextColumnInListView to fill the
		/// space left by the other three.
		/// </summary>
		private ListView lvErrors;
		private ContextMenuStrip errorsContextMenu;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ScContextMenuStrip editorContextMenu;
		private ScMenuStrip mainMenuStrip;
		private NotifyIcon notifyIcon;
		private ContextMenuStrip notifyIconContextMenu;
		private ToolStripMenuItem openNotifyIconMenuItem;
		private ToolStripMenuItem exitNotifyIconMenuItem;
		private Panel panel1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private System.ComponentModel.ComponentResourceManager manager;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		/// <summary>
		/// Shared by both list views. Index 0 is the error image and index 1 the information image.
		/// </summary>
		private System.Windows.Forms.ImageList errorsImageList;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Winform Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStripContainer = new Wellalix.Tools.RegxTools.Controls.ScToolStripContainer();
			this.statusBar1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.lineStatusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.colStatusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.contentSplitContainer = new System.Windows.Forms.SplitContainer();
			this.regexControl = new Wellalix.Tools.RegxTools.Controls.RegexControl();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.tabControl = new Wellalix.Tools.RegxTools.Controls.CodeTabControl();
			this.tabControlContextMenu = new Wellalix.Tools.RegxTools.Controls.CodeTabPageContextMenu();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomTabControl = new System.Windows.Forms.TabControl();
			this.tabCaptures = new System.Windows.Forms.TabPage();
			this.listView1 = new Wellalix.Tools.RegxTools.Controls.DoubleBufferListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.caContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.caCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.errorsImageList = new System.Windows.Forms.ImageList(this.components);
			this.tabReplace = new System.Windows.Forms.TabPage();
			this.rtxtResult = new System.Windows.Forms.TextBox();
			this.tabOutput = new System.Windows.Forms.TabPage();
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.tabErrorList = new System.Windows.Forms.TabPage();
			this.lvErrors = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.errorsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editorContextMenu = new Wellalix.Tools.RegxTools.Controls.ScContextMenuStrip();
			this.mainMenuStrip = new Wellalix.Tools.RegxTools.Controls.ScMenuStrip();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.notifyIconContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openCodeLibMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openRegexlibMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openNotifyIconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitNotifyIconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusBar1.SuspendLayout();
			this.contentSplitContainer.Panel1.SuspendLayout();
			this.contentSplitContainer.Panel2.SuspendLayout();
			this.contentSplitContainer.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.tabControlContextMenu.SuspendLayout();
			this.bottomTabControl.SuspendLayout();
			this.tabCaptures.SuspendLayout();
			this.caContextMenuStrip.SuspendLayout();
			this.tabReplace.SuspendLayout();
			this.tabOutput.SuspendLayout();
			this.tabErrorList.SuspendLayout();
			this.errorsContextMenu.SuspendLayout();
			this.notifyIconContextMenu.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.BottomToolStripPanel
			// 
			this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusBar1);
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.AutoScroll = true;
			this.toolStripContainer.ContentPanel.Controls.Add(this.contentSplitContainer);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(563, 532);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.Size = new System.Drawing.Size(563, 580);
			this.toolStripContainer.TabIndex = 0;
			this.toolStripContainer.Text = "toolStripContainer1";
			// 
			// statusBar1
			// 
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.lineStatusStripLabel,
            this.colStatusStripLabel});
			this.statusBar1.Location = new System.Drawing.Point(0, 0);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(563, 23);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(448, 18);
			this.toolStripStatusLabel.Spring = true;
			this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lineStatusStripLabel
			// 
			this.lineStatusStripLabel.AutoSize = false;
			this.lineStatusStripLabel.Name = "lineStatusStripLabel";
			this.lineStatusStripLabel.Size = new System.Drawing.Size(50, 18);
			// 
			// colStatusStripLabel
			// 
			this.colStatusStripLabel.AutoSize = false;
			this.colStatusStripLabel.Name = "colStatusStripLabel";
			this.colStatusStripLabel.Size = new System.Drawing.Size(50, 18);
			// 
			// contentSplitContainer
			// 
			this.contentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.contentSplitContainer.Name = "contentSplitContainer";
			// 
			// contentSplitContainer.Panel1
			// 
			this.contentSplitContainer.Panel1.Controls.Add(this.regexControl);
			// 
			// contentSplitContainer.Panel2
			// 
			this.contentSplitContainer.Panel2.Controls.Add(this.splitContainer);
			this.contentSplitContainer.Size = new System.Drawing.Size(563, 532);
			this.contentSplitContainer.SplitterDistance = 189;
			this.contentSplitContainer.TabIndex = 1;
			// 
			// regexControl
			// 
			this.regexControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.regexControl.Location = new System.Drawing.Point(0, 0);
			this.regexControl.Name = "regexControl";
			this.regexControl.Pattern = "";
			this.regexControl.Replacement = "";
			this.regexControl.Size = new System.Drawing.Size(189, 532);
			this.regexControl.TabIndex = 0;
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.tabControl);
			this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.bottomTabControl);
			this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer.Size = new System.Drawing.Size(370, 532);
			this.splitContainer.SplitterDistance = 295;
			this.splitContainer.SplitterWidth = 5;
			this.splitContainer.TabIndex = 0;
			this.splitContainer.Text = "splitContainer1";
			// 
			// tabControl
			// 
			this.tabControl.AllowDrop = true;
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.ContextMenuStrip = this.tabControlContextMenu;
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Margin = new System.Windows.Forms.Padding(1);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(355, 284);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			// 
			// tabControlContextMenu
			// 
			this.tabControlContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem});
			this.tabControlContextMenu.Name = "tabControlContextMenu";
			this.tabControlContextMenu.Size = new System.Drawing.Size(149, 70);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.ShowShortcutKeys = false;
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.saveToolStripMenuItem.Text = "保存(&S)";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.ContextMenuHandler);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
			this.saveAsToolStripMenuItem.ShowShortcutKeys = false;
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.saveAsToolStripMenuItem.Text = "另存为(&A)";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.ContextMenuHandler);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.closeToolStripMenuItem.Text = "关闭(&C)";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.ContextMenuHandler);
			// 
			// bottomTabControl
			// 
			this.bottomTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bottomTabControl.Controls.Add(this.tabCaptures);
			this.bottomTabControl.Controls.Add(this.tabReplace);
			this.bottomTabControl.Controls.Add(this.tabOutput);
			this.bottomTabControl.Controls.Add(this.tabErrorList);
			this.bottomTabControl.Location = new System.Drawing.Point(8, 4);
			this.bottomTabControl.Multiline = true;
			this.bottomTabControl.Name = "bottomTabControl";
			this.bottomTabControl.SelectedIndex = 0;
			this.bottomTabControl.Size = new System.Drawing.Size(355, 219);
			this.bottomTabControl.TabIndex = 0;
			// 
			// tabCaptures
			// 
			this.tabCaptures.Controls.Add(this.listView1);
			this.tabCaptures.Location = new System.Drawing.Point(4, 21);
			this.tabCaptures.Name = "tabCaptures";
			this.tabCaptures.Size = new System.Drawing.Size(347, 194);
			this.tabCaptures.TabIndex = 2;
			this.tabCaptures.Text = "匹配列表";
			this.tabCaptures.UseVisualStyleBackColor = true;
			// 
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader8});
			this.listView1.ContextMenuStrip = this.caContextMenuStrip;
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(7, 7);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(335, 212);
			this.listView1.SmallImageList = this.errorsImageList;
			this.listView1.TabIndex = 2;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "索引";
			this.columnHeader6.Width = 50;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "匹配文本";
			this.columnHeader5.Width = 141;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "长度";
			this.columnHeader7.Width = 50;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "源位置";
			this.columnHeader8.Width = 75;
			// 
			// caContextMenuStrip
			// 
			this.caContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.caCopyToolStripMenuItem});
			this.caContextMenuStrip.Name = "caContextMenuStrip";
			this.caContextMenuStrip.Size = new System.Drawing.Size(138, 26);
			// 
			// caCopyToolStripMenuItem
			// 
			this.caCopyToolStripMenuItem.Name = "caCopyToolStripMenuItem";
			this.caCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.caCopyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
			this.caCopyToolStripMenuItem.Text = "复制";
			this.caCopyToolStripMenuItem.Click += new System.EventHandler(this.caCopyToolStripMenuItem_Click);
			// 
			// errorsImageList
			// 
			this.errorsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("errorsImageList.ImageStream")));
			this.errorsImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.errorsImageList.Images.SetKeyName(0, "Error.bmp");
			this.errorsImageList.Images.SetKeyName(1, "Information16x16.bmp");
			// 
			// tabReplace
			// 
			this.tabReplace.Controls.Add(this.rtxtResult);
			this.tabReplace.Location = new System.Drawing.Point(4, 21);
			this.tabReplace.Name = "tabReplace";
			this.tabReplace.Padding = new System.Windows.Forms.Padding(3);
			this.tabReplace.Size = new System.Drawing.Size(347, 194);
			this.tabReplace.TabIndex = 3;
			this.tabReplace.Text = "替换结果";
			this.tabReplace.UseVisualStyleBackColor = true;
			// 
			// rtxtResult
			// 
			this.rtxtResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rtxtResult.Location = new System.Drawing.Point(6, 8);
			this.rtxtResult.Multiline = true;
			this.rtxtResult.Name = "rtxtResult";
			this.rtxtResult.ReadOnly = true;
			this.rtxtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.rtxtResult.Size = new System.Drawing.Size(335, 180);
			this.rtxtResult.TabIndex = 0;
			// 
			// tabOutput
			// 
			this.tabOutput.Controls.Add(this.txtOutput);
			this.tabOutput.Location = new System.Drawing.Point(4, 21);
			this.tabOutput.Name = "tabOutput";
			this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
			this.tabOutput.Size = new System.Drawing.Size(347, 193);
			this.tabOutput.TabIndex = 1;
			this.tabOutput.Text = "输出";
			this.tabOutput.UseVisualStyleBackColor = true;
			// 
			// txtOutput
			// 
			this.txtOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutput.Location = new System.Drawing.Point(6, 8);
			this.txtOutput.Multiline = true;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtOutput.Size = new System.Drawing.Size(333, 173);
			this.txtOutput.TabIndex = 1;
			this.txtOutput.WordWrap = false;
			// 
			// tabErrorList
			// 
			this.tabErrorList.Controls.Add(this.lvErrors);
			this.tabErrorList.Location = new System.Drawing.Point(4, 21);
			this.tabErrorList.Name = "tabErrorList";
			this.tabErrorList.Padding = new System.Windows.Forms.Padding(3);
			this.tabErrorList.Size = new System.Drawing.Size(347, 193);
			this.tabErrorList.TabIndex = 0;
			this.tabErrorList.Text = "错误列表";
			this.tabErrorList.UseVisualStyleBackColor = true;
			// 
			// lvErrors
			// 
			this.lvErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.lvErrors.FullRowSelect = true;
			this.lvErrors.HideSelection = false;
			this.lvErrors.Location = new System.Drawing.Point(6, 7);
			this.lvErrors.Name = "lvErrors";
			this.lvErrors.Size = new System.Drawing.Size(333, 174);
			this.lvErrors.SmallImageList = this.errorsImageList;
			this.lvErrors.TabIndex = 1;
			this.lvErrors.UseCompatibleStateImageBehavior = false;
			this.lvErrors.View = System.Windows.Forms.View.Details;
			this.lvErrors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvErrors_MouseUp);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "说明";
			this.columnHeader1.Width = 310;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "行";
			this.columnHeader2.Width = 50;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "列";
			this.columnHeader3.Width = 50;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "词";
			this.columnHeader4.Width = 75;
			// 
			// errorsContextMenu
			// 
			this.errorsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
			this.errorsContextMenu.Name = "errorsContextMenu";
			this.errorsContextMenu.Size = new System.Drawing.Size(153, 26);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.copyToolStripMenuItem.Text = "复制(&C)";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// editorContextMenu
			// 
			this.editorContextMenu.Name = "xxx";
			this.editorContextMenu.Size = new System.Drawing.Size(61, 4);
			// 
			// mainMenuStrip
			// 
			this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.Size = new System.Drawing.Size(563, 24);
			this.mainMenuStrip.TabIndex = 0;
			this.mainMenuStrip.Text = "menuStrip1";
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.notifyIconContextMenu;
			this.notifyIcon.Visible = true;
			this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
			// 
			// notifyIconContextMenu
			// 
			this.notifyIconContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCodeLibMenuItem,
            this.openRegexlibMenuItem,
            this.openNotifyIconMenuItem,
            this.exitNotifyIconMenuItem});
			this.notifyIconContextMenu.Name = "notifyIconContextMenu";
			this.notifyIconContextMenu.Size = new System.Drawing.Size(169, 92);
			// 
			// openCodeLibMenuItem
			// 
			this.openCodeLibMenuItem.Name = "openCodeLibMenuItem";
			this.openCodeLibMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Alt));
			this.openCodeLibMenuItem.Size = new System.Drawing.Size(168, 22);
			this.openCodeLibMenuItem.Text = "代码收藏夹";
			// 
			// openRegexlibMenuItem
			// 
			this.openRegexlibMenuItem.Name = "openRegexlibMenuItem";
			this.openRegexlibMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Alt));
			this.openRegexlibMenuItem.Size = new System.Drawing.Size(168, 22);
			this.openRegexlibMenuItem.Text = "正则收藏夹";
			// 
			// openNotifyIconMenuItem
			// 
			this.openNotifyIconMenuItem.Name = "openNotifyIconMenuItem";
			this.openNotifyIconMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
			this.openNotifyIconMenuItem.ShowShortcutKeys = false;
			this.openNotifyIconMenuItem.Size = new System.Drawing.Size(168, 22);
			this.openNotifyIconMenuItem.Text = "打开(&O)";
			// 
			// exitNotifyIconMenuItem
			// 
			this.exitNotifyIconMenuItem.Name = "exitNotifyIconMenuItem";
			this.exitNotifyIconMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
			this.exitNotifyIconMenuItem.ShowShortcutKeys = false;
			this.exitNotifyIconMenuItem.Size = new System.Drawing.Size(168, 22);
			this.exitNotifyIconMenuItem.Text = "退出(&X)";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStripContainer);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(563, 580);
			this.panel1.TabIndex = 2;
			// 
			// menuItem1
			// 
			this.menuItem1.Index = -1;
			this.menuItem1.Text = "";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = -1;
			this.menuItem2.Text = "";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = -1;
			this.menuItem3.Text = "";
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(563, 604);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mainMenuStrip);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenuStrip;
			this.Name = "MainForm";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "正则表达示";
			this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.statusBar1.ResumeLayout(false);
			this.statusBar1.PerformLayout();
			this.contentSplitContainer.Panel1.ResumeLayout(false);
			this.contentSplitContainer.Panel2.ResumeLayout(false);
			this.contentSplitContainer.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.tabControlContextMenu.ResumeLayout(false);
			this.bottomTabControl.ResumeLayout(false);
			this.tabCaptures.ResumeLayout(false);
			this.caContextMenuStrip.ResumeLayout(false);
			this.tabReplace.ResumeLayout(false);
			this.tabReplace.PerformLayout();
			this.tabOutput.ResumeLayout(false);
			this.tabOutput.PerformLayout();
			this.tabErrorList.ResumeLayout(false);
			this.errorsContextMenu.ResumeLayout(false);
			this.notifyIconContextMenu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private SplitContainer contentSplitContainer;
		
		/// <summary>
		/// The capture list. Its items are CaptureListViewItem objects, read back by
		/// listView1_ItemSelectionChanged and the copy menu.
		/// </summary>
		private DoubleBufferListView listView1;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private TabPage tabReplace;
		private TextBox rtxtResult;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ToolStripMenuItem openCodeLibMenuItem;
		private ToolStripMenuItem openRegexlibMenuItem;
		/// <summary>
		/// Source of Pattern, Replacement, RegexOptions and MatchType for every test run.
		/// </summary>
		private RegexControl regexControl;
		private ContextMenuStrip caContextMenuStrip;
		private ToolStripMenuItem caCopyToolStripMenuItem;
	}
}

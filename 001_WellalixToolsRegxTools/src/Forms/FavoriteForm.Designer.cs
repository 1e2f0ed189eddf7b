using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fireball.CodeEditor.SyntaxFiles;
namespace Wellalix.Tools.RegxTools.Forms
{
    public class FavoriteForm : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteForm));
            Fireball.Windows.Forms.LineMarginRender lineMarginRender3 = new Fireball.Windows.Forms.LineMarginRender();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabRegexPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewRegex = new System.Windows.Forms.ListView();
            this.toolStripRegex = new System.Windows.Forms.ToolStrip();
            this.tspRegexOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbNewRegex = new System.Windows.Forms.ToolStripButton();
            this.tsbRegxDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbRegexManage = new System.Windows.Forms.ToolStripButton();
            this.g2 = new System.Windows.Forms.GroupBox();
            this.rtxtRegxDesc = new System.Windows.Forms.RichTextBox();
            this.gbxRegex = new System.Windows.Forms.GroupBox();
            this.rtxtPatten = new System.Windows.Forms.RichTextBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbRegxUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbBuild = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusTxt = new System.Windows.Forms.StatusStrip();
            this.tabCodePage = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listViewCode = new System.Windows.Forms.ListView();
            this.cmenuCodeFav = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsdCodeLibOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.tsbCodeItemDelete = new System.Windows.Forms.ToolStripButton();
            this.CodeEditor = new Fireball.Windows.Forms.CodeEditorControl();
            this.Document1 = new Fireball.Syntax.SyntaxDocument(this.components);
            this.tsbCode = new System.Windows.Forms.ToolStrip();
            this.tsbCodeUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsdLanguages = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.contentMenuRegexFav = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCodeManage = new System.Windows.Forms.ToolStripButton();
            this.tabs.SuspendLayout();
            this.tabRegexPage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripRegex.SuspendLayout();
            this.g2.SuspendLayout();
            this.gbxRegex.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabCodePage.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cmenuCodeFav.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tsbCode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contentMenuRegexFav.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabRegexPage);
            this.tabs.Controls.Add(this.tabCodePage);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 10);
            this.tabs.Margin = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.tabs.Name = "tabs";
            this.tabs.Padding = new System.Drawing.Point(12, 3);
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(693, 511);
            this.tabs.TabIndex = 0;
            // 
            // tabRegexPage
            // 
            this.tabRegexPage.Controls.Add(this.splitContainer1);
            this.tabRegexPage.Controls.Add(this.panel1);
            this.tabRegexPage.Location = new System.Drawing.Point(4, 21);
            this.tabRegexPage.Name = "tabRegexPage";
            this.tabRegexPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabRegexPage.Size = new System.Drawing.Size(685, 486);
            this.tabRegexPage.TabIndex = 0;
            this.tabRegexPage.Text = "正则表达示收藏夹";
            this.tabRegexPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewRegex);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripRegex);
            this.splitContainer1.Panel1MinSize = 10;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.g2);
            this.splitContainer1.Panel2.Controls.Add(this.gbxRegex);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer1.Size = new System.Drawing.Size(679, 470);
            this.splitContainer1.SplitterDistance = 244;
            this.splitContainer1.SplitterIncrement = 2;
            this.splitContainer1.TabIndex = 4;
            // 
            // listViewRegex
            // 
            this.listViewRegex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRegex.Location = new System.Drawing.Point(0, 25);
            this.listViewRegex.MultiSelect = false;
            this.listViewRegex.Name = "listViewRegex";
            this.listViewRegex.Size = new System.Drawing.Size(244, 445);
            this.listViewRegex.TabIndex = 1;
            this.listViewRegex.UseCompatibleStateImageBehavior = false;
            this.listViewRegex.View = System.Windows.Forms.View.List;
            // 
            // toolStripRegex
            // 
            this.toolStripRegex.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRegex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspRegexOpen,
            this.tsbNewRegex,
            this.tsbRegxDelete,
            this.tsbRegexManage});
            this.toolStripRegex.Location = new System.Drawing.Point(0, 0);
            this.toolStripRegex.Name = "toolStripRegex";
            this.toolStripRegex.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStripRegex.Size = new System.Drawing.Size(244, 25);
            this.toolStripRegex.TabIndex = 0;
            this.toolStripRegex.Text = "toolStrip1";
            // 
            // tspRegexOpen
            // 
            this.tspRegexOpen.Image = ((System.Drawing.Image)(resources.GetObject("tspRegexOpen.Image")));
            this.tspRegexOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspRegexOpen.Name = "tspRegexOpen";
            this.tspRegexOpen.Size = new System.Drawing.Size(60, 22);
            this.tspRegexOpen.Text = "打开";
            // 
            // tsbNewRegex
            // 
            this.tsbNewRegex.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewRegex.Image")));
            this.tsbNewRegex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewRegex.Name = "tsbNewRegex";
            this.tsbNewRegex.Size = new System.Drawing.Size(51, 22);
            this.tsbNewRegex.Text = "新建";
            this.tsbNewRegex.Click += new System.EventHandler(this.tsbNewRegex_Click);
            // 
            // tsbRegxDelete
            // 
            this.tsbRegxDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbRegxDelete.Image")));
            this.tsbRegxDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRegxDelete.Name = "tsbRegxDelete";
            this.tsbRegxDelete.Size = new System.Drawing.Size(51, 22);
            this.tsbRegxDelete.Text = "删除";
            this.tsbRegxDelete.Click += new System.EventHandler(this.tsbRegxDelete_Click);
            // 
            // tsbRegexManage
            // 
            this.tsbRegexManage.Image = ((System.Drawing.Image)(resources.GetObject("tsbRegexManage.Image")));
            this.tsbRegexManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRegexManage.Name = "tsbRegexManage";
            this.tsbRegexManage.Size = new System.Drawing.Size(51, 22);
            this.tsbRegexManage.Text = "管理";
            this.tsbRegexManage.Click += new System.EventHandler(this.tsbRegexManage_Click);
            // 
            // g2
            // 
            this.g2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g2.Controls.Add(this.rtxtRegxDesc);
            this.g2.Location = new System.Drawing.Point(8, 332);
            this.g2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.g2.Name = "g2";
            this.g2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.g2.Size = new System.Drawing.Size(415, 132);
            this.g2.TabIndex = 1;
            this.g2.TabStop = false;
            this.g2.Text = "说明";
            // 
            // rtxtRegxDesc
            // 
            this.rtxtRegxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxtRegxDesc.Location = new System.Drawing.Point(9, 16);
            this.rtxtRegxDesc.Name = "rtxtRegxDesc";
            this.rtxtRegxDesc.Size = new System.Drawing.Size(397, 107);
            this.rtxtRegxDesc.TabIndex = 1;
            this.rtxtRegxDesc.Text = "";
            // 
            // gbxRegex
            // 
            this.gbxRegex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxRegex.Controls.Add(this.rtxtPatten);
            this.gbxRegex.Location = new System.Drawing.Point(9, 28);
            this.gbxRegex.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gbxRegex.Name = "gbxRegex";
            this.gbxRegex.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gbxRegex.Size = new System.Drawing.Size(414, 316);
            this.gbxRegex.TabIndex = 0;
            this.gbxRegex.TabStop = false;
            this.gbxRegex.Text = "正则表达示";
            // 
            // rtxtPatten
            // 
            this.rtxtPatten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxtPatten.Location = new System.Drawing.Point(9, 18);
            this.rtxtPatten.Name = "rtxtPatten";
            this.rtxtPatten.Size = new System.Drawing.Size(396, 289);
            this.rtxtPatten.TabIndex = 0;
            this.rtxtPatten.Text = "更新";
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripMargin = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRegxUpdate,
            this.tsbBuild,
            this.toolStripButton13,
            this.toolStripButton7});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStrip3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip3.ShowItemToolTips = false;
            this.toolStrip3.Size = new System.Drawing.Size(431, 25);
            this.toolStrip3.TabIndex = 2;
            // 
            // tsbRegxUpdate
            // 
            this.tsbRegxUpdate.Enabled = false;
            this.tsbRegxUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbRegxUpdate.Image")));
            this.tsbRegxUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRegxUpdate.Name = "tsbRegxUpdate";
            this.tsbRegxUpdate.Size = new System.Drawing.Size(51, 22);
            this.tsbRegxUpdate.Text = "更新";
            this.tsbRegxUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbRegxUpdate.Click += new System.EventHandler(this.tsbRegxUpdate_Click);
            // 
            // tsbBuild
            // 
            this.tsbBuild.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuild.Image")));
            this.tsbBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuild.Name = "tsbBuild";
            this.tsbBuild.Size = new System.Drawing.Size(51, 22);
            this.tsbBuild.Text = "生成";
            this.tsbBuild.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbBuild.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton13.Text = "复制";
            this.toolStripButton13.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton7.Text = "使用";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.statusTxt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 473);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(679, 10);
            this.panel1.TabIndex = 3;
            // 
            // statusTxt
            // 
            this.statusTxt.Location = new System.Drawing.Point(0, -12);
            this.statusTxt.Name = "statusTxt";
            this.statusTxt.Size = new System.Drawing.Size(679, 22);
            this.statusTxt.TabIndex = 0;
            // 
            // tabCodePage
            // 
            this.tabCodePage.BackColor = System.Drawing.Color.Transparent;
            this.tabCodePage.Controls.Add(this.splitContainer2);
            this.tabCodePage.Controls.Add(this.panel2);
            this.tabCodePage.Location = new System.Drawing.Point(4, 21);
            this.tabCodePage.Name = "tabCodePage";
            this.tabCodePage.Padding = new System.Windows.Forms.Padding(3);
            this.tabCodePage.Size = new System.Drawing.Size(685, 486);
            this.tabCodePage.TabIndex = 1;
            this.tabCodePage.Text = "代码收藏夹";
            this.tabCodePage.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.listViewCode);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.CodeEditor);
            this.splitContainer2.Panel2.Controls.Add(this.tsbCode);
            this.splitContainer2.Size = new System.Drawing.Size(679, 470);
            this.splitContainer2.SplitterDistance = 233;
            this.splitContainer2.TabIndex = 4;
            // 
            // listViewCode
            // 
            this.listViewCode.ContextMenuStrip = this.cmenuCodeFav;
            this.listViewCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCode.Location = new System.Drawing.Point(0, 25);
            this.listViewCode.MultiSelect = false;
            this.listViewCode.Name = "listViewCode";
            this.listViewCode.Size = new System.Drawing.Size(233, 445);
            this.listViewCode.TabIndex = 3;
            this.listViewCode.UseCompatibleStateImageBehavior = false;
            this.listViewCode.View = System.Windows.Forms.View.List;
            // 
            // cmenuCodeFav
            // 
            this.cmenuCodeFav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.cmenuCodeFav.Name = "favMenu";
            this.cmenuCodeFav.Size = new System.Drawing.Size(99, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem3.Text = "删除";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem4.Text = "复制";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdCodeLibOpen,
            this.toolStripButton9,
            this.tsbCodeItemDelete,
            this.tsbCodeManage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(233, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsdCodeLibOpen
            // 
            this.tsdCodeLibOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsdCodeLibOpen.Image")));
            this.tsdCodeLibOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdCodeLibOpen.Name = "tsdCodeLibOpen";
            this.tsdCodeLibOpen.Size = new System.Drawing.Size(60, 22);
            this.tsdCodeLibOpen.Text = "打开";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton9.Text = "新建";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // tsbCodeItemDelete
            // 
            this.tsbCodeItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbCodeItemDelete.Image")));
            this.tsbCodeItemDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCodeItemDelete.Name = "tsbCodeItemDelete";
            this.tsbCodeItemDelete.Size = new System.Drawing.Size(51, 22);
            this.tsbCodeItemDelete.Text = "删除";
            this.tsbCodeItemDelete.Click += new System.EventHandler(this.tsbCodeItemDelete_Click);
            // 
            // CodeEditor
            // 
            this.CodeEditor.ActiveView = Fireball.Windows.Forms.CodeEditor.ActiveView.BottomRight;
            this.CodeEditor.AutoListPosition = null;
            this.CodeEditor.AutoListSelectedText = "a123";
            this.CodeEditor.AutoListVisible = false;
            this.CodeEditor.CopyAsRTF = false;
            this.CodeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodeEditor.Document = this.Document1;
            this.CodeEditor.InfoTipCount = 1;
            this.CodeEditor.InfoTipPosition = null;
            this.CodeEditor.InfoTipSelectedIndex = 1;
            this.CodeEditor.InfoTipVisible = false;
            lineMarginRender3.Bounds = new System.Drawing.Rectangle(19, 0, 19, 16);
            this.CodeEditor.LineMarginRender = lineMarginRender3;
            this.CodeEditor.Location = new System.Drawing.Point(0, 25);
            this.CodeEditor.LockCursorUpdate = false;
            this.CodeEditor.Name = "CodeEditor";
            this.CodeEditor.Saved = false;
            this.CodeEditor.ShowLineNumbers = false;
            this.CodeEditor.ShowScopeIndicator = false;
            this.CodeEditor.Size = new System.Drawing.Size(442, 445);
            this.CodeEditor.SmoothScroll = false;
            this.CodeEditor.SplitView = false;
            this.CodeEditor.SplitviewH = -4;
            this.CodeEditor.SplitviewV = -4;
            this.CodeEditor.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.CodeEditor.TabIndex = 0;
            this.CodeEditor.TextDrawStyle = Fireball.Windows.Forms.CodeEditor.TextDraw.TextDrawType.DoubleBorder;
            this.CodeEditor.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            // 
            // Document1
            // 
            this.Document1.Lines = new string[] {
        ""};
            this.Document1.MaxUndoBufferSize = 1000;
            this.Document1.Modified = false;
            this.Document1.UndoStep = 0;
            // 
            // tsbCode
            // 
            this.tsbCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCodeUpdate,
            this.tsdLanguages,
            this.toolStripButton5,
            this.toolStripButton8});
            this.tsbCode.Location = new System.Drawing.Point(0, 0);
            this.tsbCode.Name = "tsbCode";
            this.tsbCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsbCode.Size = new System.Drawing.Size(442, 25);
            this.tsbCode.TabIndex = 3;
            this.tsbCode.Text = "toolStrip4";
            // 
            // tsbCodeUpdate
            // 
            this.tsbCodeUpdate.Enabled = false;
            this.tsbCodeUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbCodeUpdate.Image")));
            this.tsbCodeUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCodeUpdate.Name = "tsbCodeUpdate";
            this.tsbCodeUpdate.Size = new System.Drawing.Size(51, 22);
            this.tsbCodeUpdate.Text = "更新";
            this.tsbCodeUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbCodeUpdate.Click += new System.EventHandler(this.tsbCodeUpdate_Click);
            // 
            // tsdLanguages
            // 
            this.tsdLanguages.Image = ((System.Drawing.Image)(resources.GetObject("tsdLanguages.Image")));
            this.tsdLanguages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdLanguages.Name = "tsdLanguages";
            this.tsdLanguages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsdLanguages.Size = new System.Drawing.Size(60, 22);
            this.tsdLanguages.Text = "语言";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton5.Text = "使用";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click_1);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton8.Text = "复制";
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.statusStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 473);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(679, 10);
            this.panel2.TabIndex = 3;
            // 
            // statusStrip2
            // 
            this.statusStrip2.Location = new System.Drawing.Point(0, -12);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(679, 22);
            this.statusStrip2.TabIndex = 0;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton1.Text = "选择";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // contentMenuRegexFav
            // 
            this.contentMenuRegexFav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.删除ToolStripMenuItem,
            this.复制ToolStripMenuItem});
            this.contentMenuRegexFav.Name = "favMenu";
            this.contentMenuRegexFav.Size = new System.Drawing.Size(99, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem1.Text = "生成";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.tsbRegxDelete_Click);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // tsbCodeManage
            // 
            this.tsbCodeManage.Image = ((System.Drawing.Image)(resources.GetObject("tsbCodeManage.Image")));
            this.tsbCodeManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCodeManage.Name = "tsbCodeManage";
            this.tsbCodeManage.Size = new System.Drawing.Size(51, 22);
            this.tsbCodeManage.Text = "管理";
            this.tsbCodeManage.Click += new System.EventHandler(this.tsbCodeManage_Click);
            // 
            // FavoriteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 521);
            this.Controls.Add(this.tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FavoriteForm";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Text = "我的收藏夹";
            this.tabs.ResumeLayout(false);
            this.tabRegexPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripRegex.ResumeLayout(false);
            this.toolStripRegex.PerformLayout();
            this.g2.ResumeLayout(false);
            this.gbxRegex.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabCodePage.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.cmenuCodeFav.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tsbCode.ResumeLayout(false);
            this.tsbCode.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contentMenuRegexFav.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabRegexPage;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStrip toolStripRegex;
        private System.Windows.Forms.GroupBox g2;
        private System.Windows.Forms.RichTextBox rtxtRegxDesc;
        private System.Windows.Forms.RichTextBox rtxtPatten;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusTxt;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton tsbRegxDelete;
        private System.Windows.Forms.ContextMenuStrip contentMenuRegexFav;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ListView listViewRegex;
        private System.Windows.Forms.ToolStripDropDownButton tspRegexOpen;
        private Fireball.Syntax.SyntaxDocument Document1;
        private System.Windows.Forms.ToolStripButton tsbNewRegex;
        private System.Windows.Forms.ToolStripButton tsbBuild;
        private System.Windows.Forms.ToolStripButton tsbRegxUpdate;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbxRegex;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabPage tabCodePage;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView listViewCode;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsdCodeLibOpen;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton tsbCodeItemDelete;
        private Fireball.Windows.Forms.CodeEditorControl CodeEditor;
        private System.Windows.Forms.ToolStrip tsbCode;
        private System.Windows.Forms.ToolStripDropDownButton tsdLanguages;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton tsbCodeUpdate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ContextMenuStrip cmenuCodeFav;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton tsbRegexManage;
        private System.Windows.Forms.ToolStripButton tsbCodeManage;

        public string CurrentRegexLibName {
            get { return currentRegexLibName; }
            set { currentRegexLibName = value; }
        }
        public string CurrentCodeLibName {
            get { return currentCodeLibName; }
            set { currentCodeLibName = value; }
        }

        private string currentRegexLibName = "常用";
        private string currentCodeLibName = "常用";

        public FavoriteForm() {
            InitializeComponent();

            InitRegexFavMenu();
            InitRegexFav();
            tspRegexOpen.DropDownItemClicked += new ToolStripItemClickedEventHandler(tspRegexOpen_DropDownItemClicked);

            listViewRegex.ItemSelectionChanged
                += new ListViewItemSelectionChangedEventHandler(listViewRegex_ItemSelectionChanged);

            rtxtPatten.TextChanged += new EventHandler(rtxtPatten_TextChanged);
            rtxtRegxDesc.TextChanged += new EventHandler(rtxtRegxDesc_TextChanged);
            rtxtPatten.Enabled = false;
            rtxtRegxDesc.Enabled = false;
            tsbBuild.Enabled = false;


            tsdCodeLibOpen.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsdCodeLibOpen_DropDownItemClicked);
            InitCodeLibMenu();
            InitCodeLanguages();
            InitDefaultCodeLib();

            listViewCode.ItemSelectionChanged +=
                new ListViewItemSelectionChangedEventHandler(listViewCode_ItemSelectionChanged);
            tsbCodeUpdate.Enabled = false;
            CodeEditor.TextChanged += new EventHandler(CodeEditor_TextChanged);
            tsdLanguages.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsdLanguages_DropDownItemClicked);
        }

        void tsdLanguages_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string lanagageText = e.ClickedItem.Text;
            SyntaxLanguage lang = SyntaxLanguage.Text;
            try {
                 lang = (SyntaxLanguage)Enum.Parse(typeof(SyntaxLanguage), lanagageText);
            }
            catch {
            }
            tsdLanguages.Text = lanagageText;
            CodeEditorSyntaxLoader.SetSyntax(CodeEditor, lang);
        }

        void CodeEditor_TextChanged(object sender, EventArgs e) {
            tsbCodeUpdate.Enabled = true;
        }

        private void listViewCode_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            CodeFavorite cf = e.Item.Tag as CodeFavorite;
            if (cf == null || !e.IsSelected) {
                return;
            }

            CodeEditorSyntaxLoader.SetSyntax(CodeEditor, cf.SyntaxLanguage);
            CodeEditor.Document.Text = cf.Code;
            tsbCodeUpdate.Enabled = false;

            string language = cf.SyntaxLanguage.ToString();
            foreach (ToolStripMenuItem tmi in tsdLanguages.DropDown.Items) {
                if (tmi.Text == language) {
                    tmi.Select();
                    tsdLanguages.Text = tmi.Text;
                    break;
                }
            }
        }
        private void InitDefaultCodeLib() {
            LoadCodeLib(currentCodeLibName);
        }

        private void tsdCodeLibOpen_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string clicked = e.ClickedItem.Text;
            if (!string.IsNullOrEmpty(clicked) && !(e.ClickedItem is ToolStripButton)) {
                LoadCodeLib(clicked);
                tsdCodeLibOpen.Text = clicked;
            }
        }
        /// <summary>
        /// The languages offered for code favourites, by their SyntaxLanguage names.
        /// </summary>
        internal static readonly string[] CodeLanguages = {
                                     "Text",
                                     "XML",
                                     "HTML",
                                     "CSS",
                                     "JavaScript",
                                     "CSharp",
                                     "PHP",
                                     "DataFlex",
                                     "Delphi",
                                     "Java",
                                     "JSP",
                                     "MSIL",
                                     "SqlServer2K5",
                                     "SqlServer2K",
                                     "MySql_SQL",
                                     "Oracle_SQL",
                                     "Perl",
                                     "Python",
                                     "Rtf",
                                     "TurboPascal",
                                     "VBNET",
                                     "Cobol",
                                     "CPP",
                                 };
        private void InitCodeLanguages() {
            foreach (string language in CodeLanguages) {
                tsdLanguages.DropDown.Items.Add(language);
            }
        }
        public void InitCodeLibMenu() {
            tsdCodeLibOpen.DropDown.Items.Clear();
            foreach (string menu in Favorites.GetCodeFileList()) {
                tsdCodeLibOpen.DropDown.Items.Add(menu);
            }
            ToolStripButton tsbNewLib = new ToolStripButton("新建代码库 ", Images.NewFile);
            tsbNewLib.Click += new EventHandler(tsbNewCode_Click);

            ToolStripButton tsbLib = new ToolStripButton("整理代码库 ", Images.Folder);
            tsbLib.Click += new EventHandler(tsbNew2_Click);
            tsdCodeLibOpen.DropDown.Items.Add(tsbLib);

            tsdCodeLibOpen.DropDown.Items.Add(tsbNewLib);
            tsdCodeLibOpen.Text = currentCodeLibName;
        }

        private void tsbNew2_Click(object sender, EventArgs e) {
            LibManageForm lmForm = new LibManageForm(this, LibType.Code);
            lmForm.FormTitle = "整理代码库";
            lmForm.ShowDialog();
            
            LoadCodeLib(currentCodeLibName);
        }
        private void tsbNewCode_Click(object sender, EventArgs e) {
            NewRegexLibForm frm = new NewRegexLibForm();
            frm.Text = "新建代码库";
            DialogResult dr = frm.ShowDialog();
            if(dr != DialogResult.OK) {
                LoadCodeLib(currentCodeLibName);
                return;
            }
            currentCodeLibName = frm.RegexLibName;
            List<CodeFavorite> rfs = new List<CodeFavorite>();
            Favorites.SaveCodeFavorite(currentCodeLibName, rfs);
            InitCodeLibMenu();
            LoadCodeLib(currentCodeLibName);
        }

        public List<CodeFavorite> GetCurrentCodeFavorite() {
            return Favorites.LoadCodeLib(currentCodeLibName);
        }
        public void LoadCodeLib(string fileName) {
            tsbCodeUpdate.Enabled = false;
            List<CodeFavorite> codeFavs = Favorites.LoadCodeLib(fileName);

            currentCodeLibName = fileName;
            listViewCode.Items.Clear();
            foreach (CodeFavorite codeFav in codeFavs) {
                ListViewItem lvi = new ListViewItem(codeFav.Title);
                lvi.ToolTipText = codeFav.Code;
                lvi.Tag = codeFav;
                lvi.UseItemStyleForSubItems = true;
                lvi.Tag = codeFav;
                listViewCode.Items.Add(lvi);
            }
        }
        private void toolStripButton9_Click(object sender, EventArgs e) {
            NewCodeItemForm frm = new NewCodeItemForm();
            DialogResult dr = frm.ShowDialog();
            if (dr != DialogResult.OK) {
                return;
            }
            List<CodeFavorite> fs = GetCurrentCodeFavorite();
            CodeFavorite cf = new CodeFavorite();
            cf.Title = getNewCodeItemName(frm.Title, fs);
            cf.Code = frm.Code;
            cf.SyntaxLanguage = frm.Language;
            fs.Add(cf);

            Favorites.SaveCodeFavorite(currentCodeLibName, fs);
            LoadCodeLib(currentCodeLibName);
        }

        private string getNewCodeItemName(string p, List<CodeFavorite> fs) {
            foreach (CodeFavorite item in fs) {
                if (item.Title == p) {
                    return string.Format("{0}-({1})", p, DateTime.Now.ToString());
                }
            }
            return p;
        }

        void rtxtRegxDesc_TextChanged(object sender, EventArgs e) {
            tsbRegxUpdate.Enabled = true;
        }

        void rtxtPatten_TextChanged(object sender, EventArgs e) {
            tsbRegxUpdate.Enabled = true;
        }

        void listViewRegex_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (e.IsSelected) {
                RegexFavorite rf = e.Item.Tag as RegexFavorite;
                if (rf != null) {
                    showCurrentRegex(rf);
                }
                listViewRegex.ContextMenuStrip.Enabled = true;
                tsbRegxDelete.Enabled = true;
            } else {
                listViewRegex.ContextMenuStrip.Enabled = false;
                tsbRegxDelete.Enabled = false;
            }
        }
        private void showCurrentRegex(RegexFavorite rf) {
            rtxtPatten.Text = rf.Pattern;
            rtxtRegxDesc.Text = rf.Description;
            tsbRegxUpdate.Enabled = false;
            rtxtRegxDesc.Enabled = true;
            rtxtPatten.Enabled = true;
            tsbBuild.Enabled = true;
            gbxRegex.Text = rf.Title;
        }

        public void InitRegexFavMenu() {
            tspRegexOpen.DropDown.Items.Clear();
            foreach (string menu in Favorites.GetRegexFileList()) {
                tspRegexOpen.DropDown.Items.Add(menu);
            }

            ToolStripButton tsbNewLib6 = new ToolStripButton("整理正则库", Images.Folder);
            tsbNewLib6.Click += new EventHandler(tsbNew1_Click);
            tspRegexOpen.DropDown.Items.Add(tsbNewLib6);

            ToolStripButton tsbNewLib = new ToolStripButton("新建正则库", Images.NewFile);
            tsbNewLib.Click += new EventHandler(tsbNewLib_Click);
            tspRegexOpen.DropDown.Items.Add(tsbNewLib);

            tspRegexOpen.Text = currentRegexLibName;
        }
        private void tsbNew1_Click(object sender, EventArgs e) {
            LibManageForm lmForm = new LibManageForm(this, LibType.RegularExpression);
            lmForm.FormTitle = "整理正则库";
            lmForm.ShowDialog();

            LoadRegexLib(CurrentRegexLibName);
        }
        private void tsbNewLib_Click(object sender, EventArgs e) {
            NewRegexLibForm frm = new NewRegexLibForm();
            DialogResult dr = frm.ShowDialog();
            if (dr != DialogResult.OK) {
                LoadRegexLib(currentRegexLibName);
                return;
            }
            currentRegexLibName = frm.RegexLibName;
            List<RegexFavorite> rfs = new List<RegexFavorite>();
            Favorites.SaveRegexFavorite(currentRegexLibName, rfs);
            InitRegexFavMenu();
            LoadRegexLib(currentRegexLibName);
        }


        private void tspRegexOpen_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string clicked = e.ClickedItem.Text;
            if (!string.IsNullOrEmpty(clicked) && !(e.ClickedItem is ToolStripButton)) {
                LoadRegexLib(clicked);
                tspRegexOpen.Text = currentRegexLibName;
            }
        }

        private List<RegexFavorite> GetCurrentRegexLib() {
            return Favorites.LoadRegexLib(currentRegexLibName);
        }
        public void LoadRegexLib(string fileName) {
            tsbRegxDelete.Enabled = false;
            tsbRegxUpdate.Enabled = false;
            List<RegexFavorite> regexFavs = Favorites.LoadRegexLib(fileName);
            currentRegexLibName = fileName;
            listViewRegex.Items.Clear();
            listViewRegex.ContextMenuStrip = contentMenuRegexFav;
            foreach (RegexFavorite regexFav in regexFavs) {
                ListViewItem lvi = new ListViewItem(regexFav.Title);
                lvi.ToolTipText = regexFav.Description;
                lvi.Tag = regexFav;
                lvi.UseItemStyleForSubItems = true;
                lvi.Tag = regexFav;
                listViewRegex.Items.Add(lvi);
            }
        }
        private void InitRegexFav() {
            LoadRegexLib("常用");
        }
        private void tsbNewRegex_Click(object sender, EventArgs e) {
            NewRegexItemForm frm = new NewRegexItemForm();
            frm.IsEdit = false;
            frm.Title = "新建表达示";
            DialogResult dr = frm.ShowDialog();
            if (dr != DialogResult.OK) {
                return;
            }
            List<RegexFavorite> fs = GetCurrentRegexLib();
            RegexFavorite rf = new RegexFavorite();
            rf.Title = getNewRegexItemName(frm.Title, fs);
            rf.Description = frm.Description;
            rf.Pattern = frm.Patten;
            fs.Add(rf);

            Favorites.SaveRegexFavorite(currentRegexLibName, fs);
            LoadRegexLib(currentRegexLibName);
        }

        private string getNewRegexItemName(string p, List<RegexFavorite> fs) {
            foreach (RegexFavorite item in fs) {
                if(item.Title==p) {
                    return string.Format("{0}-({1})", p, DateTime.Now.ToString());
                }
            }
            return p;
        }

        private void tsbRegxDelete_Click(object sender, EventArgs e) {
            if (listViewRegex.FocusedItem != null) {
                string delTitle = listViewRegex.FocusedItem.Text;
                string confirmText = string.Format("您确定要删除正则表达示'{0}'吗？" , delTitle);
                DialogResult dr = MessageBox.Show(confirmText,"删除选则项",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if(dr==DialogResult.Yes) {
                    List<RegexFavorite> rfs = GetCurrentRegexLib();
                    foreach (RegexFavorite item in rfs) {
                        if(item.Title==delTitle) {
                            rfs.Remove(item);
                            StatusText = string.Format("删除表达示'{0}'." ,item.Title);
                            break;
                        }
                    }
                    Favorites.SaveRegexFavorite(currentRegexLibName, rfs);
                    LoadRegexLib(currentRegexLibName);
                }
            }

        }
        private void tsbRegxUpdate_Click(object sender, EventArgs e) {
            if (listViewRegex.FocusedItem != null) {
                string updateTitle = listViewRegex.FocusedItem.Text;

                List<RegexFavorite> rfs = GetCurrentRegexLib();
                foreach (RegexFavorite item in rfs) {
                    if (item.Title == updateTitle) {
                        item.Description = rtxtRegxDesc.Text;
                        item.Pattern =rtxtPatten.Text;
                        StatusText = string.Format("更新表达示'{0}'.", item.Title);
                        break;
                    }
                }
                Favorites.SaveRegexFavorite(currentRegexLibName, rfs);
                LoadRegexLib(currentRegexLibName);
                tsbRegxUpdate.Enabled = false;
            }
        }

        public string StatusText {
            get { return statusTxt.Text; } set {
                
                statusTxt.Text = value;
                statusTxt.Show();
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e) {
            if (listViewRegex.FocusedItem != null) {
                RegexFavorite rf = listViewRegex.FocusedItem.Tag as RegexFavorite;
                if (rf != null) {
                    BuildRegexCodeForm frm = new BuildRegexCodeForm();
                    frm.Pattern = rf.Pattern;
                    frm.ShowDialog();
                }
            }
        }

        private void toolStripButton13_Click(object sender, EventArgs e) {
            if (rtxtPatten.Text != "") {
                Clipboard.SetText(rtxtPatten.Text);
            }
        }

        private void tsbCodeItemDelete_Click(object sender, EventArgs e) {
            if (listViewCode.FocusedItem != null) {
                string delTitle = listViewCode.FocusedItem.Text;
                string confirmText = string.Format("您确定要删除代码'{0}'吗？", delTitle);
                DialogResult dr = MessageBox.Show(confirmText, "删除选则项", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes) {
                    List<CodeFavorite> cfs = GetCurrentCodeFavorite();
                    foreach (CodeFavorite item in cfs) {
                        if (item.Title == delTitle) {
                            cfs.Remove(item);
                            break;
                        }
                    }
                    Favorites.SaveCodeFavorite(currentCodeLibName, cfs);
                    LoadCodeLib(currentCodeLibName);
                    tsbCodeUpdate.Enabled = false;
                }
            }

        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e) {
            tsbCodeItemDelete_Click(sender, e);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e) {
            string txt = CodeEditor.Document.Text;
            if (txt != "") {
                Clipboard.SetText(CodeEditor.Document.Text);
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e) {
            toolStripMenuItem4_Click(sender, e);
        }

        private void tsbCodeUpdate_Click(object sender, EventArgs e) {
            if (listViewCode.FocusedItem != null) {
                string updateTitle = listViewCode.FocusedItem.Text;
                List<CodeFavorite> cfs = GetCurrentCodeFavorite();
                foreach (CodeFavorite item in cfs) {
                    if (item.Title == updateTitle) {
                        item.Code = CodeEditor.Document.Text;
                        item.SyntaxLanguage = GetSyntaxLanguage();
                        break;
                    }
                }
                Favorites.SaveCodeFavorite(currentCodeLibName, cfs);
                LoadCodeLib(currentCodeLibName);
                tsbCodeUpdate.Enabled = false;
            }
        }


        private SyntaxLanguage GetSyntaxLanguage() {
            string lang = tsdLanguages.Text;
            SyntaxLanguage syntaxLang = SyntaxLanguage.Text;
            try {
                syntaxLang = (SyntaxLanguage)Enum.Parse(typeof(SyntaxLanguage), lang);
            }
            catch {
            }
            return syntaxLang;
        }

        private void toolStripButton5_Click_1(object sender, EventArgs e) {
            if (Services.ServiceManager.Editor != null) {
                string txt = CodeEditor.Document.Text;
                if (txt != "") {
                    Clipboard.SetText(CodeEditor.Document.Text);
                    Services.ServiceManager.Editor.Paste();
                }
                Close();
                Services.ServiceManager.Application.MainForm.Visible = true;
                Services.ServiceManager.Application.MainForm.Activate();
            }
        }

        public void ShowForm(LibType type) {
            if (type == LibType.Code) {
                tabs.SelectTab(tabCodePage.Name);
            }
            if (type == LibType.RegularExpression) {
                tabs.SelectTab(tabRegexPage.Name);
            }
            Show();
        }

        private void toolStripButton7_Click(object sender, EventArgs e) {
            MainForm mainForm = (MainForm)Services.ServiceManager.Application;
            mainForm.RegexControl.Pattern = rtxtPatten.Text;
            this.Close();
            Services.ServiceManager.Application.MainForm.Visible = true;
            Services.ServiceManager.Application.MainForm.Activate();

        }
        private void tsbRegexManage_Click(object sender, EventArgs e) {
            LibManageForm lmForm = new LibManageForm(this, LibType.RegularExpression);
            lmForm.FormTitle = "整理正则库";
            lmForm.ShowDialog();

            LoadRegexLib(currentRegexLibName);
        }

        private void tsbCodeManage_Click(object sender, EventArgs e) {
            LibManageForm lmForm = new LibManageForm(this, LibType.Code);
            lmForm.FormTitle = "整理代码库";
            lmForm.ShowDialog();

            LoadCodeLib(currentCodeLibName);
        }        
    }
}

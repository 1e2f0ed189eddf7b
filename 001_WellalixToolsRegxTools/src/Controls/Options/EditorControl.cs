/*
 * Edits the text editor and tab options held in Settings.Default. Initialize copies each setting
 * into its check box or into the spaces-per-tab spinner, and Save copies the control values back
 * into the same settings object, one property per control.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
	/// <summary>
	/// Summary description for EditorControl.
	/// </summary>
	internal class EditorControl : UserControl, ISettingsControl
	{
		private GroupBox groupBox4;
		private CheckBox chkShowLineNumbers;
		private CheckBox chkEnableBraceMatching;
		private CheckBox chkShowWhiteSpace;
		private CheckBox chkInsertSpacesForTabs;
		private Label label1;
		private NumericUpDown spacesPerTabTextBox;
		private GroupBox groupBox5;
		private CheckBox chkShowPathOnTab;
		private CheckBox chkDisplayMultipleTabRows;
		private CheckBox chkAsteriskOnTab;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Assigned only by Initialize, so Initialize must run before Save or Save has no settings
		/// object to write to.
		/// </summary>
		private Settings _settings;

		public EditorControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


		#region ISettingsControl Members

		public void Initialize(ServiceContainer serviceContainer)
		{
            _settings = Settings.Default;
			chkShowLineNumbers.Checked = _settings.ShowLineNumbers;
			chkShowPathOnTab.Checked = _settings.ShowPathOnTab;
			chkEnableBraceMatching.Checked = _settings.EnableBraceMatching;
			chkShowWhiteSpace.Checked = _settings.WhitespaceVisible;
			// This check box is hidden, but its value is still read here and written back in Save,
			// so the stored setting round-trips unchanged.
			chkInsertSpacesForTabs.Checked = _settings.ConvertTabsToSpaces;
			chkDisplayMultipleTabRows.Checked = _settings.MultiRowTabs;
			chkAsteriskOnTab.Checked = _settings.AsteriskOnTab;
			// The stored value must lie within the spinner's range, minimum 2 and the default
			// maximum of 100, because assigning Value outside Minimum..Maximum throws
			// ArgumentOutOfRangeException.
			spacesPerTabTextBox.Value = _settings.SpacesPerTab;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.spacesPerTabTextBox = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkShowLineNumbers = new System.Windows.Forms.CheckBox();
            this.chkEnableBraceMatching = new System.Windows.Forms.CheckBox();
            this.chkShowWhiteSpace = new System.Windows.Forms.CheckBox();
            this.chkInsertSpacesForTabs = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkAsteriskOnTab = new System.Windows.Forms.CheckBox();
            this.chkShowPathOnTab = new System.Windows.Forms.CheckBox();
            this.chkDisplayMultipleTabRows = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spacesPerTabTextBox)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.spacesPerTabTextBox);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.chkShowLineNumbers);
            this.groupBox4.Controls.Add(this.chkEnableBraceMatching);
            this.groupBox4.Controls.Add(this.chkShowWhiteSpace);
            this.groupBox4.Controls.Add(this.chkInsertSpacesForTabs);
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(320, 144);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "文本编辑器";
            // 
            // spacesPerTabTextBox
            // 
            this.spacesPerTabTextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.spacesPerTabTextBox.Location = new System.Drawing.Point(124, 116);
            this.spacesPerTabTextBox.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spacesPerTabTextBox.Name = "spacesPerTabTextBox";
            this.spacesPerTabTextBox.Size = new System.Drawing.Size(44, 21);
            this.spacesPerTabTextBox.TabIndex = 6;
            this.spacesPerTabTextBox.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(12, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "工作区显示标签数:";
            // 
            // chkShowLineNumbers
            // 
            this.chkShowLineNumbers.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkShowLineNumbers.Location = new System.Drawing.Point(12, 20);
            this.chkShowLineNumbers.Name = "chkShowLineNumbers";
            this.chkShowLineNumbers.Size = new System.Drawing.Size(214, 20);
            this.chkShowLineNumbers.TabIndex = 0;
            this.chkShowLineNumbers.Text = "显示行号";
            // 
            // chkEnableBraceMatching
            // 
            this.chkEnableBraceMatching.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkEnableBraceMatching.Location = new System.Drawing.Point(12, 44);
            this.chkEnableBraceMatching.Name = "chkEnableBraceMatching";
            this.chkEnableBraceMatching.Size = new System.Drawing.Size(268, 20);
            this.chkEnableBraceMatching.TabIndex = 2;
            this.chkEnableBraceMatching.Text = "匹配标记、括号..";
            // 
            // chkShowWhiteSpace
            // 
            this.chkShowWhiteSpace.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkShowWhiteSpace.Location = new System.Drawing.Point(12, 68);
            this.chkShowWhiteSpace.Name = "chkShowWhiteSpace";
            this.chkShowWhiteSpace.Size = new System.Drawing.Size(280, 20);
            this.chkShowWhiteSpace.TabIndex = 3;
            this.chkShowWhiteSpace.Text = "显示空格";
            // 
            // chkInsertSpacesForTabs
            // 
            this.chkInsertSpacesForTabs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkInsertSpacesForTabs.Location = new System.Drawing.Point(12, 92);
            this.chkInsertSpacesForTabs.Name = "chkInsertSpacesForTabs";
            this.chkInsertSpacesForTabs.Size = new System.Drawing.Size(280, 20);
            this.chkInsertSpacesForTabs.TabIndex = 4;
            this.chkInsertSpacesForTabs.Text = " ";
            this.chkInsertSpacesForTabs.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.chkAsteriskOnTab);
            this.groupBox5.Controls.Add(this.chkShowPathOnTab);
            this.groupBox5.Controls.Add(this.chkDisplayMultipleTabRows);
            this.groupBox5.FlatStyle = FlatStyle.System;
            this.groupBox5.Location = new System.Drawing.Point(0, 152);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(320, 100);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "选项卡";
            // 
            // chkAsteriskOnTab
            // 
            this.chkAsteriskOnTab.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkAsteriskOnTab.Location = new System.Drawing.Point(12, 68);
            this.chkAsteriskOnTab.Name = "chkAsteriskOnTab";
            this.chkAsteriskOnTab.Size = new System.Drawing.Size(302, 20);
            this.chkAsteriskOnTab.TabIndex = 2;
            this.chkAsteriskOnTab.Text = "星号标注修改";
            // 
            // chkShowPathOnTab
            // 
            this.chkShowPathOnTab.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkShowPathOnTab.Location = new System.Drawing.Point(12, 20);
            this.chkShowPathOnTab.Name = "chkShowPathOnTab";
            this.chkShowPathOnTab.Size = new System.Drawing.Size(214, 20);
            this.chkShowPathOnTab.TabIndex = 0;
            this.chkShowPathOnTab.Text = "标题显示文件路径";
            // 
            // chkDisplayMultipleTabRows
            // 
            this.chkDisplayMultipleTabRows.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.chkDisplayMultipleTabRows.Location = new System.Drawing.Point(12, 44);
            this.chkDisplayMultipleTabRows.Name = "chkDisplayMultipleTabRows";
            this.chkDisplayMultipleTabRows.Size = new System.Drawing.Size(236, 20);
            this.chkDisplayMultipleTabRows.TabIndex = 1;
            this.chkDisplayMultipleTabRows.Text = "显示多行";
            // 
            // EditorControl
            // 
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Name = "EditorControl";
            this.Size = new System.Drawing.Size(326, 256);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spacesPerTabTextBox)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public void Save()
		{
			_settings.ShowLineNumbers = chkShowLineNumbers.Checked;
			_settings.ShowPathOnTab = chkShowPathOnTab.Checked;
			_settings.EnableBraceMatching = chkEnableBraceMatching.Checked;
			_settings.WhitespaceVisible = chkShowWhiteSpace.Checked;
			_settings.ConvertTabsToSpaces = chkInsertSpacesForTabs.Checked;
			_settings.MultiRowTabs = chkDisplayMultipleTabRows.Checked;
			_settings.AsteriskOnTab = chkAsteriskOnTab.Checked;
			// The spinner holds a decimal; the cast to int turns for example 4m into 4.
			_settings.SpacesPerTab = (int)spacesPerTabTextBox.Value;
		}
	}

}

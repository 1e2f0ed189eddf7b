/*
 * Edits a single flag, ServiceManager.Settings.EnableRegexBookmark, through one check box:
 * Initialize loads the flag into the box and Save writes the box back.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// The 正则表达示 page: whether a match run bookmarks the rows of its matches.
    /// </summary>
    public class RegexSetControl : UserControl, ISettingsControl
    {
        private GroupBox groupBox1;
        private CheckBox chkEnableRegexBookmark;

        public RegexSetControl()
        {
            InitializeComponent();
        }

        #region ISettingsControl Members

        public void Initialize(ServiceContainer serviceContainer)
        {
            chkEnableRegexBookmark.Checked = ServiceManager.Settings.EnableRegexBookmark;
        }

        public void Save()
        {
            ServiceManager.Settings.EnableRegexBookmark = chkEnableRegexBookmark.Checked;
        }

        #endregion

        /// <summary>
        /// The group is 52 pixels high, enough for the one 20-pixel check box placed at y = 20.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.chkEnableRegexBookmark = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.chkEnableRegexBookmark);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "正则表达示";
            // 
            // chkEnableRegexBookmark
            // 
            this.chkEnableRegexBookmark.Location = new Point(12, 20);
            this.chkEnableRegexBookmark.Name = "chkEnableRegexBookmark";
            this.chkEnableRegexBookmark.Size = new Size(280, 20);
            this.chkEnableRegexBookmark.TabIndex = 0;
            this.chkEnableRegexBookmark.Text = "匹配结果所在行添加书签";
            // 
            // RegexSetControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "RegexSetControl";
            this.Size = new Size(326, 256);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Options page that sets whether snippets are forced to run on a specific runtime version, and
 * which one. Initialize must run before Save, because it caches ServiceManager.Settings in
 * _settings, which Save writes to. The list box is enabled only while the check box is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
    class RuntimeControl : UserControl, ISettingsControl
    {
        Settings _settings;
        private CheckBox chkForceRuntime;
        private System.ComponentModel.Container components = null;
        private ListBox lstRuntimes;
        private GroupBox themedGroupBox14;
        private Label themedLabel7;

        public RuntimeControl()
        {
            InitializeComponent();
        }

        private void chkForceRuntime_CheckedChanged(object sender, EventArgs e)
        {
            this.lstRuntimes.Enabled = this.chkForceRuntime.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string GetCurrentRuntimeString()
        {
            // Formats the running CLR version as v-major.minor.build and drops the revision; for
            // example, runtime 2.0.50727.x gives "v2.0.50727".
            return string.Format("v{0}.{1}.{2}", Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build);
        }

        #region ISettingsControl Members

        public void Initialize(System.ComponentModel.Design.ServiceContainer serviceContainer)
        {
            _settings = ServiceManager.Settings;
            this.chkForceRuntime.Checked = _settings.ForceRuntime;
            this.lstRuntimes.Items.AddRange(CompilerUtil.GetRuntimeVersions());
            // FindStringExact returns -1 when the stored version is not among the listed ones,
            // which leaves no item selected.
            this.lstRuntimes.SelectedIndex = this.lstRuntimes.FindStringExact(_settings.ForcedRuntimeVersion);
        }

        #endregion
        private void InitializeComponent()
        {
            this.themedGroupBox14 = new System.Windows.Forms.GroupBox();
            this.themedLabel7 = new System.Windows.Forms.Label();
            this.lstRuntimes = new System.Windows.Forms.ListBox();
            this.chkForceRuntime = new System.Windows.Forms.CheckBox();
            this.themedGroupBox14.SuspendLayout();
            this.SuspendLayout();
            // 
            // themedGroupBox14
            // 
            this.themedGroupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.themedGroupBox14.Controls.Add(this.themedLabel7);
            this.themedGroupBox14.Controls.Add(this.lstRuntimes);
            this.themedGroupBox14.Controls.Add(this.chkForceRuntime);
            this.themedGroupBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.themedGroupBox14.Location = new System.Drawing.Point(0, 0);
            this.themedGroupBox14.Name = "themedGroupBox14";
            this.themedGroupBox14.Size = new System.Drawing.Size(320, 140);
            this.themedGroupBox14.TabIndex = 2;
            this.themedGroupBox14.TabStop = false;
            this.themedGroupBox14.Text = "Snippet runtime version";
            // 
            // themedLabel7
            // 
            this.themedLabel7.Location = new System.Drawing.Point(26, 40);
            this.themedLabel7.Name = "themedLabel7";
            this.themedLabel7.Size = new System.Drawing.Size(286, 30);
            this.themedLabel7.TabIndex = 0;
            this.themedLabel7.Text = "Forces the snippet to run against a specific version of the .NET Framework.";
            // 
            // lstRuntimes
            // 
            this.lstRuntimes.Enabled = false;
            this.lstRuntimes.FormattingEnabled = true;
            this.lstRuntimes.Location = new System.Drawing.Point(28, 72);
            this.lstRuntimes.Name = "lstRuntimes";
            this.lstRuntimes.Size = new System.Drawing.Size(284, 43);
            this.lstRuntimes.TabIndex = 1;
            // 
            // chkForceRuntime
            // 
            this.chkForceRuntime.Location = new System.Drawing.Point(12, 16);
            this.chkForceRuntime.Name = "chkForceRuntime";
            this.chkForceRuntime.Size = new System.Drawing.Size(232, 24);
            this.chkForceRuntime.TabIndex = 0;
            this.chkForceRuntime.Text = "Force runtime version";
            this.chkForceRuntime.CheckedChanged += new System.EventHandler(this.chkForceRuntime_CheckedChanged);
            // 
            // RuntimeControl
            // 
            this.Controls.Add(this.themedGroupBox14);
            this.Name = "RuntimeControl";
            this.Size = new System.Drawing.Size(320, 268);
            this.themedGroupBox14.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public void Save()
        {
            _settings.ForceRuntime = this.chkForceRuntime.Checked;
           
            // With nothing selected, SelectedItem is null, so the stored version becomes null.
            _settings.ForcedRuntimeVersion = (string)this.lstRuntimes.SelectedItem;
        }
    }
}

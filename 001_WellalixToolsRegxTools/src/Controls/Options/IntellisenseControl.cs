/*
 * Options page that copies three IntelliSense flags from the shared Settings into check boxes on
 * Initialize and writes them back on Save. Initialize must run first, because Save uses the
 * settings object it stored. The method-information group is enabled only while method signatures
 * are checked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.RegxTools.IntelliSense;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
	/// <summary>
	/// Summary description for IntellisenseControl.
	/// </summary>
	internal partial class IntellisenseControl : UserControl, Wellalix.Tools.Controls.ISettingsControl
	{
        public IntellisenseControl()
		{
			InitializeComponent();
		}

        private void chkMethodSignature_CheckedChanged(object sender, EventArgs e)
        {
            // This also fires when Initialize sets Checked to true, so the group's state follows
            // the loaded setting; a false setting leaves the designer's disabled state in place.
            grpMethodInformation.Enabled = chkMethodSignature.Checked;
        }

        private Wellalix.Tools.Configuration.Settings _settings;

        public void Initialize(ServiceContainer serviceContainer)
        {
            _settings = ServiceManager.Settings;

            chkMethodSignature.Checked = _settings.EnableMethodSignature;
            chkMemberCompletion.Checked = _settings.EnableMemberCompletion;
            chkMethodInformation.Checked = _settings.ShowMethodInformation;
        }

        public void Save()
        {
            // The notice appears only when method information goes from on to off while
            // IntelliSense data is already loaded. The test reads the old setting, so it must come
            // before the assignments below.
            if (_settings.ShowMethodInformation &&
                chkMethodInformation.Checked == false &&
                IntelliSenseUtil.IsLoaded)
            {
                Util.ShowInfoMessageBox("IntelliSense", "IntelliSense method information will stay in memory until you restart SnippetCompiler");
            }
            _settings.EnableMethodSignature = chkMethodSignature.Checked;
            _settings.EnableMemberCompletion = chkMemberCompletion.Checked;
            _settings.ShowMethodInformation = chkMethodInformation.Checked;
        }
	}
}

/*
 * Shows five boolean settings from ServiceManager.Settings as check boxes: Initialize copies each
 * flag into its box and Save copies each box back, one to one, with no link enforced between the
 * flags, so the close-to-tray box can be on while the minimize-to-tray box is off.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
    /// <summary>
    /// The 常规 page: tray, start-up and window settings.
    /// </summary>
    public class GeneralControl : UserControl, ISettingsControl
    {
        private GroupBox groupBox1;
        private CheckBox chkMinimizeToTray;
        private CheckBox chkMinimizeToTrayOnClose;
        private CheckBox chkStartMinimized;
        private CheckBox chkSaveWindowLocation;
        private CheckBox chkShowRegxInput;

        public GeneralControl()
        {
            InitializeComponent();
        }

        #region ISettingsControl Members

        public void Initialize(ServiceContainer serviceContainer)
        {
            Settings settings = ServiceManager.Settings;
            chkMinimizeToTray.Checked = settings.MinimizeToTray;
            chkMinimizeToTrayOnClose.Checked = settings.MinimizeToTrayOnClose;
            chkStartMinimized.Checked = settings.StartMinimized;
            chkSaveWindowLocation.Checked = settings.SaveWindowLocation;
            chkShowRegxInput.Checked = settings.ShowRegxInput;
        }

        public void Save()
        {
            Settings settings = ServiceManager.Settings;
            settings.MinimizeToTray = chkMinimizeToTray.Checked;
            settings.MinimizeToTrayOnClose = chkMinimizeToTrayOnClose.Checked;
            settings.StartMinimized = chkStartMinimized.Checked;
            settings.SaveWindowLocation = chkSaveWindowLocation.Checked;
            settings.ShowRegxInput = chkShowRegxInput.Checked;
        }

        #endregion

        /// <summary>
        /// The check boxes stand 24 pixels apart from y = 20 to y = 116, and the last one ends at
        /// 136, inside the group's 144-pixel height; their TabIndex follows the same top-to-bottom
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.chkMinimizeToTray = new CheckBox();
            this.chkMinimizeToTrayOnClose = new CheckBox();
            this.chkStartMinimized = new CheckBox();
            this.chkSaveWindowLocation = new CheckBox();
            this.chkShowRegxInput = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.chkMinimizeToTray);
            this.groupBox1.Controls.Add(this.chkMinimizeToTrayOnClose);
            this.groupBox1.Controls.Add(this.chkStartMinimized);
            this.groupBox1.Controls.Add(this.chkSaveWindowLocation);
            this.groupBox1.Controls.Add(this.chkShowRegxInput);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "常规";
            // 
            // chkMinimizeToTray
            // 
            this.chkMinimizeToTray.Location = new Point(12, 20);
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.Size = new Size(280, 20);
            this.chkMinimizeToTray.TabIndex = 0;
            this.chkMinimizeToTray.Text = "最小化到系统托盘";
            // 
            // chkMinimizeToTrayOnClose
            // 
            this.chkMinimizeToTrayOnClose.Location = new Point(12, 44);
            this.chkMinimizeToTrayOnClose.Name = "chkMinimizeToTrayOnClose";
            this.chkMinimizeToTrayOnClose.Size = new Size(280, 20);
            this.chkMinimizeToTrayOnClose.TabIndex = 1;
            this.chkMinimizeToTrayOnClose.Text = "关闭时最小化到系统托盘";
            // 
            // chkStartMinimized
            // 
            this.chkStartMinimized.Location = new Point(12, 68);
            this.chkStartMinimized.Name = "chkStartMinimized";
            this.chkStartMinimized.Size = new Size(280, 20);
            this.chkStartMinimized.TabIndex = 2;
            this.chkStartMinimized.Text = "启动时最小化";
            // 
            // chkSaveWindowLocation
            // 
            this.chkSaveWindowLocation.Location = new Point(12, 92);
            this.chkSaveWindowLocation.Name = "chkSaveWindowLocation";
            this.chkSaveWindowLocation.Size = new Size(280, 20);
            this.chkSaveWindowLocation.TabIndex = 3;
            this.chkSaveWindowLocation.Text = "保存窗口位置";
            // 
            // chkShowRegxInput
            // 
            this.chkShowRegxInput.Location = new Point(12, 116);
            this.chkShowRegxInput.Name = "chkShowRegxInput";
            this.chkShowRegxInput.Size = new Size(280, 20);
            this.chkShowRegxInput.TabIndex = 4;
            this.chkShowRegxInput.Text = "显示正则表达示窗口";
            // 
            // GeneralControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "GeneralControl";
            this.Size = new Size(326, 256);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

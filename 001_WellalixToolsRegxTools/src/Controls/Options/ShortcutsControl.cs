/*
 * Lets the user add or remove shortcuts to the running executable in the Start menu programs
 * folder, the Quick Launch folder, the desktop and the SendTo folder. The constructor resolves
 * each folder and the shortcut file inside it, then ticks each check box whose file already
 * exists. Every tick later creates that shortcut at once and every untick deletes it, so Save and
 * Initialize do nothing. All four shortcut files share one name, the product name plus ".lnk".
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using System.Reflection;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
	/// <summary>
	/// Summary description for ShortcutsControl.
	/// </summary>
	public class ShortcutsControl : UserControl, ISettingsControl
	{
		Label label1;
		CheckBox startMenuCheckBox;
		CheckBox quickLaunchCheckBox;
		CheckBox desktopCheckBox;
		CheckBox sendToCheckBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DirectoryInfo _desktopDirectory;
		private FileInfo _desktopShortcutFileInfo;
		private DirectoryInfo _programsMenuDirectory;
		private DirectoryInfo _quickLaunchBarDirectory;
		private FileInfo _startMenuShortcutFileInfo;
		private FileInfo _quickLaunchBarShortcutFileInfo;

		public ShortcutsControl()
		{
			InitializeComponent();
			_desktopDirectory = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			// Uses the "applications" folder under the local application data folder when the
			// system reports no Programs folder.
			_programsMenuDirectory = GetFolder(Environment.SpecialFolder.Programs, "applications");
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			_quickLaunchBarDirectory = new DirectoryInfo(Path.Combine(appData, @"Microsoft\Internet Explorer\Quick Launch"));
			_desktopShortcutFileInfo = new FileInfo(Path.Combine(_desktopDirectory.FullName, s_shortcutFileName));
			_startMenuShortcutFileInfo = new FileInfo(Path.Combine(_programsMenuDirectory.FullName, s_shortcutFileName));
			_quickLaunchBarShortcutFileInfo = new FileInfo(Path.Combine(_quickLaunchBarDirectory.FullName, s_shortcutFileName));
			// Quick Launch can only be chosen when its folder already exists; the folder itself is
			// never created here.
			quickLaunchCheckBox.Enabled = _quickLaunchBarDirectory.Exists;
			quickLaunchCheckBox.Checked = _quickLaunchBarShortcutFileInfo.Exists ;
			desktopCheckBox.Checked = _desktopShortcutFileInfo.Exists;
			sendToCheckBox.Checked = s_sendToShortcutFileInfo.Exists;
			startMenuCheckBox.Checked = _startMenuShortcutFileInfo.Exists;
			// The handlers are attached only after the initial ticks are set, so that loading the
			// current state does not create or delete any shortcut.
			SetUpSimpleEventHandlers();
		}

		public static void CreateSendToMenu()
		{
			CreateShortcut(s_sendToDirectory);
		}

		private static void CreateShortcut(DirectoryInfo directory)
		{
			// The file name is the same for every folder, so creating a shortcut in a folder where
			// one already exists targets that same file.
			string shortcutFilePath = Path.Combine(directory.FullName, s_shortcutFileName);

			// see http://www.vistax64.com/vista-general/12669-elevated-process-calling-wshshortcut-createshortcut-fails.html for reasons why this is being done
			IWshShell_Class shell = new IWshShell_ClassClass();
			IWshShortcut shortcut = (IWshShortcut_Class)shell.CreateShortcut(shortcutFilePath);
			shortcut.Description = GetDescription();
			shortcut.TargetPath = Application.ExecutablePath;
			// The ",0" suffix selects the first icon stored in the executable.
			shortcut.IconLocation = Application.ExecutablePath + ",0";
			// The shortcut starts the program in the folder that holds the executable.
			shortcut.WorkingDirectory = Application.StartupPath;
			shortcut.Save();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private static string GetDescription()
		{
			// Reads the assembly's own AssemblyDescriptionAttribute; when none is found, or the
			// first one is not that type, the description stays empty.
			object[] descriptionAttribute = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			string shortcutDescription = string.Empty;
			if (descriptionAttribute.Length > 0)
			{
				AssemblyDescriptionAttribute a = descriptionAttribute[0] as AssemblyDescriptionAttribute;
				if (a != null)
				{
					shortcutDescription = a.Description;
				}
			}
			return shortcutDescription;
		}

		#region ISettingsControl Members

		public void Initialize(ServiceContainer serviceContainer)
		{
		}
		
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1       = new System.Windows.Forms.Label();
            this.startMenuCheckBox   = new System.Windows.Forms.CheckBox();
            this.quickLaunchCheckBox = new System.Windows.Forms.CheckBox();
            this.desktopCheckBox     = new System.Windows.Forms.CheckBox();
            this.sendToCheckBox      = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "选中创建启动栏，去除请去除勾选";
            // 
            // startMenuCheckBox
            // 
            this.startMenuCheckBox.AutoSize = true;
            this.startMenuCheckBox.FlatStyle = FlatStyle.System;
            this.startMenuCheckBox.Location = new System.Drawing.Point(2, 37);
            this.startMenuCheckBox.Name = "startMenuCheckBox";
            this.startMenuCheckBox.Size = new System.Drawing.Size(85, 18);
            this.startMenuCheckBox.TabIndex = 4;
            this.startMenuCheckBox.Text = "启动菜单";
            // 
            // quickLaunchCheckBox
            // 
            this.quickLaunchCheckBox.AutoSize = true;
            this.quickLaunchCheckBox.FlatStyle = FlatStyle.System;
            this.quickLaunchCheckBox.Location = new System.Drawing.Point(2, 57);
            this.quickLaunchCheckBox.Name = "quickLaunchCheckBox";
            this.quickLaunchCheckBox.Size = new System.Drawing.Size(114, 18);
            this.quickLaunchCheckBox.TabIndex = 5;
            this.quickLaunchCheckBox.Text = "快速启动栏";
            // 
            // desktopCheckBox
            // 
            this.desktopCheckBox.AutoSize = true;
            this.desktopCheckBox.FlatStyle = FlatStyle.System;
            this.desktopCheckBox.Location = new System.Drawing.Point(2, 77);
            this.desktopCheckBox.Name = "desktopCheckBox";
            this.desktopCheckBox.Size = new System.Drawing.Size(71, 18);
            this.desktopCheckBox.TabIndex = 6;
            this.desktopCheckBox.Text = "桌面";
            // 
            // sendToCheckBox
            // 
            this.sendToCheckBox.AutoSize = true;
            this.sendToCheckBox.FlatStyle = FlatStyle.System;
            this.sendToCheckBox.Location = new System.Drawing.Point(2, 97);
            this.sendToCheckBox.Name = "sendToCheckBox";
            this.sendToCheckBox.Size = new System.Drawing.Size(71, 18);
            this.sendToCheckBox.TabIndex = 6;
            this.sendToCheckBox.Text = "发送到...";
            // 
            // ShortcutsControl
            // 
            this.Controls.Add(this.sendToCheckBox);
            this.Controls.Add(this.desktopCheckBox);
            this.Controls.Add(this.quickLaunchCheckBox);
            this.Controls.Add(this.startMenuCheckBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ShortcutsControl";
            this.Size = new System.Drawing.Size(326, 232);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		public void Save()
		{
		}

		/// <summary>
		/// Mono has no SendTo or Programs folder (the path is empty); a folder of the given name
		/// under the local application data folder stands in for it.
		/// </summary>
		private static DirectoryInfo GetFolder(Environment.SpecialFolder folder, string fallback)
		{
			string path = Environment.GetFolderPath(folder);
			// An empty path means the special folder is unavailable; for SendTo the result then
			// becomes the SendTo folder under the local application data folder.
			if (path.Length == 0)
			{
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), fallback);
			}
			return new DirectoryInfo(path);
		}

		/// <summary>
		/// These static fields are initialized in the order written, and the third one combines the
		/// first two, so moving it above them would make its initializer read null values.
		/// </summary>
		private static DirectoryInfo s_sendToDirectory = GetFolder(Environment.SpecialFolder.SendTo, "SendTo");
		private static string s_shortcutFileName = Application.ProductName + ".lnk";
		private static FileInfo s_sendToShortcutFileInfo = new FileInfo(Path.Combine(s_sendToDirectory.FullName, s_shortcutFileName));

		private void SetUpSimpleEventHandlers()
		{
			quickLaunchCheckBox.CheckedChanged += delegate
			{
				if (quickLaunchCheckBox.Checked)
				{
					ShortcutsControl.CreateShortcut(_quickLaunchBarDirectory);
				}
				else
				{
					// FileInfo.Delete does nothing when the file is already absent, so unticking a
					// box whose shortcut was removed elsewhere is harmless.
					_quickLaunchBarShortcutFileInfo.Delete();
				}
			};
			desktopCheckBox.CheckedChanged += delegate
			{
				if(desktopCheckBox.Checked)
				{
					ShortcutsControl.CreateShortcut(_desktopDirectory);
				} 
				else 
				{
					_desktopShortcutFileInfo.Delete();
				}
			};
			startMenuCheckBox.CheckedChanged += delegate
			{
				if(startMenuCheckBox.Checked) 
				{
					ShortcutsControl.CreateShortcut(_programsMenuDirectory);
				} 
				else {
					_startMenuShortcutFileInfo.Delete();
				}
			};
			sendToCheckBox.CheckedChanged += delegate
			{
				if(sendToCheckBox.Checked)
				{
					CreateSendToMenu();
				}
				else
				{
					s_sendToShortcutFileInfo.Delete();
				}
			};
		}
	}

}

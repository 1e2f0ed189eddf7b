/*
 * Main window of the regex tester. It implements IApplication for the rest of the program, runs
 * regex tests on a worker thread, and keeps window settings, the tray icon and toolbar menus in
 * step. RegexRun checks the pattern on the UI thread, picks a handler by match type and starts it
 * with BeginInvoke; OnEndRegexRun restores the Run and Stop commands, while StopRegexRun only
 * raises isStop. OnLoad hooks editor, clipboard and settings events and restores the saved window
 * state. OnFormClosing either minimizes to the tray or closes every editor and saves settings.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;
using Wellalix.Tools.Languages;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Forms;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools
{
	public partial class MainForm : Form, IApplication
	{
		/// <summary>
		/// The shape shared by OnMatchAll, OnReplace and OnSplit, so any of them can be started
		/// with BeginInvoke.
		/// </summary>
		public delegate void RegexTestRun(Regex r);

		#region Control Events

		/// <summary>
		/// Makes OnActivated do its one-time setup only on the first activation.
		/// </summary>
		private bool _firstActivation = true;

		/// <summary>
		/// Result of the last BeginInvoke. It stays null until the first run, which StopRegexRun
		/// and its Run-command check rely on.
		/// </summary>
		IAsyncResult regexResult;

		/// <summary>
		/// Raised by StopRegexRun, read by OnMatchAll between matches, and cleared by RegexRun
		/// before each new run.
		/// </summary>
		bool isStop = false;

		/// <summary>
		/// Runs on the UI thread. It needs an open editor and a non-blank pattern, and builds the
		/// Regex before touching any command. An invalid pattern shows the exception message in
		/// Output and returns with Run still enabled. Otherwise it clears the three result views,
		/// disables Run, enables Stop and hands the work to the worker thread.
		/// </summary>
		public void RegexRun()
		{


			if (ServiceManager.Editor == null)
			{
				ShowOutput("当前没有打开的文档！");
				return;
			}

			string pattern = regexControl.Pattern;

			// A pattern of only whitespace counts as empty.
			if (pattern.Trim() == "")
			{
				ShowOutput("请输入表达示！");
				return;
			}

			RegexOptions options = regexControl.RegexOptions;
			MatchType matchType = regexControl.MatchType;

			OutputVisible = true;

			Regex regex = null;

			try
			{
				regex = new Regex(pattern, options);
			}
			catch (Exception ex)
			{

				txtOutput.Text = ex.Message;
				txtOutput.AppendText(Environment.NewLine);
				OutputVisible = true;
				bottomTabControl.SelectTab(this.tabOutput);

				return;
			}


			listView1.Items.Clear();
			txtOutput.Clear();
			rtxtResult.Clear();

			RegexTestRun method = null;

			ServiceManager.CommandManager[typeof(RegexTestCommand)].Enabled = false;
			ServiceManager.CommandManager[typeof(StopRegexTestCommand)].Enabled = true;

			// Match and MatchAll both run OnMatchAll; Replace and ReplaceAll both run OnReplace.
			switch (matchType)
			{
				case MatchType.Match:
					method = OnMatchAll;
					break;
				case MatchType.MatchAll:
					method = OnMatchAll;
					break;
				case MatchType.Replace:
					method = OnReplace;
					break;
				case MatchType.ReplaceAll:
					method = OnReplace;
					break;
				case MatchType.Split:
					method = OnSplit;
					break;
			}

			// Clears a leftover stop request so the new run is not cut short at its first match.
			if (this.isStop)
			{
				this.isStop = false;
			}

			// Removes the previous run's bookmarks before OnMatchAll sets new ones.
			if (ServiceManager.Settings.EnableRegexBookmark)
			{
				ServiceManager.Editor.ClearBookmarks();
			} 

			// OnEndRegexRun is called on the worker thread when the delegate returns; the delegate
			// goes along as the state, for EndInvoke.
			regexResult = method.BeginInvoke(regex, OnEndRegexRun, method);

		}

		/// <summary>
		/// Completion callback for RegexRun. On the UI thread, it shows an error the run threw and
		/// puts Run and Stop back to their idle states.
		/// </summary>
		public void OnEndRegexRun(IAsyncResult asyncResult)
		{
			// The callback arrives on the worker thread. Invoke runs it again on the UI thread and
			// blocks the worker until that finishes.
			if (InvokeRequired)
			{
				Invoke(new AsyncCallback(OnEndRegexRun), asyncResult);
				return;
			}

			// EndInvoke rethrows any exception the handler threw, and its message is shown in
			// Output.
			try
			{
				((RegexTestRun)asyncResult.AsyncState).EndInvoke(asyncResult);
			}
			catch (Exception ex)
			{
				ShowOutput(ex.Message);
			}

			if (asyncResult.IsCompleted)
			{
				ServiceManager.CommandManager[typeof(RegexTestCommand)].Enabled = true;
				ServiceManager.CommandManager[typeof(StopRegexTestCommand)].Enabled = false;
			}
		}

		/// <summary>
		/// Only raises a flag. OnMatchAll stops at its next match, while OnReplace and OnSplit run
		/// to the end. Stop is disabled at once; Run comes back when the worker has ended, so that
		/// no second run starts beside it.
		/// </summary>
		public void StopRegexRun()
		{
			// Without a run ever started there is no worker to signal, so no flag is raised.
			if (regexResult != null)
			{
				this.isStop = true;
			}

			// Run is enabled again at once only when no run has started or the last one has
			// completed; otherwise OnEndRegexRun enables it.
			ServiceManager.CommandManager[typeof(RegexTestCommand)].Enabled = regexResult == null || regexResult.IsCompleted;
			ServiceManager.CommandManager[typeof(StopRegexTestCommand)].Enabled = false;
		}

		 /// <summary>
		 /// Applies one changed setting. The property name is parsed into SettingName, and
		 /// Enum.Parse throws for a name that has no member there. The four font settings all
		 /// rebuild both fonts.
		 /// </summary>
		 void HandleChangedSetting(string settingName)
		{
			switch ((SettingName)Enum.Parse(typeof(SettingName), settingName))
			{
				case SettingName.MultiRowTabs:
					tabControl.Multiline = ServiceManager.Settings.MultiRowTabs;
					break;

				case SettingName.ShowRegxInput:
					RegexVisible = ServiceManager.Settings.ShowRegxInput;
					break;

				case SettingName.ErrorFontName:
				case SettingName.ErrorFontSize:
				case SettingName.OutputFontName:
				case SettingName.OutputFontSize:
					SetFontInfo();
					break;
			}
		}

		 /// <summary>
		 /// Creates new fonts for the output box and the error list from the current settings.
		 /// </summary>
		 void SetFontInfo()
		{
			Settings settings = ServiceManager.Settings;
			txtOutput.Font = new System.Drawing.Font(settings.OutputFontName, settings.OutputFontSize);
			lvErrors.Font = new System.Drawing.Font(settings.ErrorFontName, settings.ErrorFontSize);
		}


		/// <summary>
		/// Jumps to the selected match. The editor comes from the item's Tag, and an item whose Tag
		/// is not an editor shows the closed-page message. A Match is also a Capture, so both
		/// branches select the same Index and Length in that editor.
		/// </summary>
		private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.IsSelected)
			{
				IEditor p = e.Item.Tag as IEditor;

				CaptureListViewItem m = ((CaptureListViewItem)e.Item);

				if (p == null || m == null)
				{
					Util.ShowErrorMessageBox("页面已关闭", "");
					return;
				}
				else
				{
					Match om = (m.Capture as Match);

					if (om != null)
					{
						ServiceManager.EditorContainer.SelectedEditor = p;
						p.Select(om.Index, om.Length, true);

						return;
					}

					Capture oc = m.Capture;
					if (oc != null)
					{
						ServiceManager.EditorContainer.SelectedEditor = p;
						p.Select(oc.Index, oc.Length, true);
					}
				}
			}
		}




		/// <summary>
		/// Each toolbar added gets a toggle item in View &gt; Toolbars. Both menus are found by the
		/// captions set in CreateMenusAndToolBars.
		/// </summary>
		void ToolBars_ToolBarAdded(object sender, ToolBarEventArgs e)
		{
			IMenu viewMenu = ((IApplication)this).MainMenu.MenuItems["视图(&V)"];
			viewMenu.MenuItems["工具栏(&T)"].AddMenuItem(new ToolBarMenuCommand(e.ToolBar));
		}



		public void ShowOptions()
		{
			new OptionsForm().ShowDialog();
		}

		public void ShowOptions(string pageName)
		{
			new OptionsForm().ShowDialog(pageName);
		}

		IMenu IApplication.EditorContextMenu
		{
			get
			{
				return this.editorContextMenu;
			}
		}

		Form IApplication.MainForm
		{
			get
			{
				return this;
			}
		}

		IMenu IApplication.MainMenu
		{
			get
			{
				return this.mainMenuStrip;
			}
		}

		/// <summary>
		/// Reads and writes the text of the status bar's stretching left label.
		/// </summary>
		public string StatusText
		{
			set
			{
				this.toolStripStatusLabel.Text = value;
			}
			get
			{
				return this.toolStripStatusLabel.Text;
			}
		}

		IToolBarCollection IApplication.ToolBars
		{
			get
			{
				return this.toolStripContainer;
			}
		}

		private ToolStripRenderer _toolStripRenderer;

		ToolStripRenderer IApplication.ToolStripRenderer
		{
			get
			{
				return this._toolStripRenderer;
			}
		}

		/// <summary>
		/// Makes the editor tab control the IEditorContainer service that ServiceManager hands out.
		/// </summary>
		public void RegisterEditorService()
		{
			ServiceManager.Instance.AddService(typeof(IEditorContainer), this.tabControl);
		}

		/// <summary>
		/// True while the bottom pane with the result tabs is not collapsed.
		/// </summary>
		public bool OutputVisible
		{
			get
			{
				return !this.splitContainer.Panel2Collapsed;
			}
			set
			{
				this.splitContainer.Panel2Collapsed = !value;
			}
		}

		/// <summary>
		/// True while the left pane holding regexControl is not collapsed.
		/// </summary>
		public bool RegexVisible
		{
			get
			{
				return !this.contentSplitContainer.Panel1Collapsed;
			}
			set
			{
				this.contentSplitContainer.Panel1Collapsed = !value;
			}
		}

		#endregion

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();


			// Created here so that OnLoad can read it back through IApplication.ToolStripRenderer.
			this._toolStripRenderer = new ToolStripSystemRenderer();


			((IApplication)this).ToolBars.ToolBarAdded += new ToolBarEventHandler(this.ToolBars_ToolBarAdded);
		}

		private ClipboardChangeNotifier _clipboardChangeNotifier;

		/// <summary>
		/// Keeps Paste enabled only while the current editor reports CanPaste. With no editor open
		/// nothing changes.
		/// </summary>
		private void ClipboardChanged(object sender, EventArgs e)
		{
			IEditor ed = ServiceManager.Editor;
			if (ed != null)
			{
				ICommand cmdPaste = ServiceManager.CommandManager[typeof(PasteCommand)];
				cmdPaste.Enabled = ed.CanPaste;
			}
		}

		/// <summary>
		/// Applies the shared renderer to the top tool panel, the main menu and every context menu,
		/// then hooks the clipboard and editor-container events. After that it writes missing
		/// templates, builds the template and open menus, and restores fonts, window size, position
		/// and tray state from the settings.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{

			base.OnLoad(e);


			ToolStripRenderer renderer = Wellalix.Tools.RegxTools.Services.ServiceManager.Application.ToolStripRenderer;
			this.toolStripContainer.TopToolStripPanel.Renderer = renderer;
			this.mainMenuStrip.Renderer = renderer;
			this.editorContextMenu.Renderer = renderer;
			this.notifyIconContextMenu.Renderer = renderer;
			this.tabControlContextMenu.Renderer = renderer;
			this.errorsContextMenu.Renderer = renderer;

			this._clipboardChangeNotifier = new ClipboardChangeNotifier(this);
			this._clipboardChangeNotifier.ClipboardChanged += new EventHandler(this.ClipboardChanged);


			IEditorContainer ec = ServiceManager.EditorContainer;
			ec.SelectedEditorChanged += new System.EventHandler(this.EditorContainer_SelectedEditorChanged);
			ec.EditorClosed += new EditorEventHandler(this.EditorContainer_EditorClosed);
			ec.EditorClosing += new EditorEventHandler(this.EditorContainer_EditorClosing);
			ec.FileLoaded += new EditorEventHandler(this.EditorContainer_FileLoaded);

			//创建内建代码片段模板
			this.CreateTemplateFiles();

			//创建模板菜单项
			MenuBuilder.CreateTemplateMenuItems();

			//创建打开菜单项
			MenuBuilder.CreateOpenMenuItems();

			//设置输出字体
			this.SetFontInfo();

			Settings settings = ServiceManager.Settings;

			if (!this.DesignMode)
			{
				this.notifyIcon.Icon = this.Icon;
				this.notifyIcon.Text = Application.ProductName;
			}

			this.Text = Application.ProductName;

			this.tabControl.Multiline = settings.MultiRowTabs;

			//Reference window location and set to last known position
			this.Size = settings.FormSize;

			// A maximized window keeps its restored size from FormSize; a normal window is placed
			// at the saved location.
			if (settings.SaveWindowLocation)
			{
				if (settings.WindowIsMaximized)
				{
					this.WindowState = FormWindowState.Maximized;
				}
				else
				{
					this.Location = settings.WindowLocation;
				}
			}

			this.notifyIcon.Visible = settings.MinimizeToTray;

			// Starting minimized also hides the taskbar button, which OnActivated shows again.
			if (settings.StartMinimized)
			{
				this.ShowInTaskbar = false;
				this.WindowState = FormWindowState.Minimized;
			}

			listView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listView1_ItemSelectionChanged);

			listView1.KeyDown += new KeyEventHandler(listView1_KeyUp);

			this.RegexVisible = settings.ShowRegxInput;

			this.SetUpSimpleEventHandlers();
		}

		void listView1_KeyUp(object sender, KeyEventArgs e)
		{
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			if( ! this.ShowInTaskbar )
			{
				this.ShowInTaskbar = true;
			}

			// When main form is first activated.
			if (_firstActivation)
			{
				_firstActivation = false;

				// Fits the error column to the window and disables Stop, since no test is running
				// yet.
				ResizeErrorTextColumnInListView();
				ServiceManager.CommandManager[typeof(StopRegexTestCommand)].Enabled = false;
			}
		}

		/// <summary>
		/// Set by ExitCommand while it closes the form, so that close ends the program whatever
		/// MinimizeToTrayOnClose says.
		/// </summary>
		internal bool IsExiting;

		/// <summary>
		/// When MinimizeToTrayOnClose is set and the user closes a window that is not minimized,
		/// the close is cancelled, settings are saved and the window is minimized. Otherwise every
		/// editor must close; if CloseAll returns false the window stays open. When the close goes
		/// ahead, size, panel height, maximized state and location are stored, temporary compile
		/// folders are deleted, and settings are saved only for a user close.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			Settings settings = ServiceManager.Settings;

			if (!IsExiting && e.CloseReason == CloseReason.UserClosing && settings.MinimizeToTrayOnClose && this.WindowState != FormWindowState.Minimized)
			{
				e.Cancel = true;
				this.SaveSettings();
				this.WindowState = FormWindowState.Minimized;
			}
			else if (!ServiceManager.EditorContainer.CloseAll())
			{
				e.Cancel = true;
			}
			else
			{
				// Save window size/location/etc
				switch (this.WindowState)
				{
					case FormWindowState.Normal:
						settings.FormSize = this.Size;
						settings.OutputPanelHeight = this.bottomTabControl.Height;
						break;
					case FormWindowState.Maximized:
						settings.OutputPanelHeight = this.bottomTabControl.Height;
						break;
				}
				settings.WindowIsMaximized = (this.WindowState == FormWindowState.Maximized);

				settings.ShowErrorsOutput = this.bottomTabControl.Visible;
				// A minimized window's location is not stored, so the last normal position is
				// kept.
				if (this.WindowState != FormWindowState.Minimized)
				{
					settings.WindowLocation = this.Location;
				}

				// Delete old compilation folders
				Util.DeleteTempCompileFolder();

				// Save settings if form is closing by the the user
				if (e.CloseReason == CloseReason.UserClosing)
				{
					this.SaveSettings();
				}
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Saves the program's own settings object and the project's Properties settings, in that
		/// order.
		/// </summary>
		private void SaveSettings()
		{
			ServiceManager.Settings.Save();
			Wellalix.Tools.RegxTools.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Creates default code template files. These templates are used in the New... menu and in the toolbar.
		/// </summary>
		private void CreateTemplateFiles()
		{
			// Writes Default.<extension> into the templates folder for each language, for example
			// "Default.cs" when FileExtension is "cs". An existing file is never overwritten, and
			// a language with no template stream is skipped.
			string templatesPath = ServiceManager.Settings.TemplatesPath;

			foreach (ILanguage language in ServiceManager.LanguageManager.Languages)
			{
				string filename = System.IO.Path.Combine(templatesPath, "Default" + "." + language.FileExtension);

				if (!System.IO.File.Exists(filename))
				{
					Stream s = language.DefaultTemplateFileStream;
					if (s != null)
					{
						if (!Directory.Exists(templatesPath))
						{
							Directory.CreateDirectory(templatesPath);
						}

						StreamReader sr = new StreamReader(s);
						StreamWriter sw = new StreamWriter(filename);
						sw.Write(sr.ReadToEnd());
						sr.Close();
						sw.Close();
					}
				}
			}
		}

		/// <summary>
		/// Hooks the tray menu items and sends every settings property change to
		/// HandleChangedSetting.
		/// </summary>
		private void SetUpSimpleEventHandlers()
		{
			this.openNotifyIconMenuItem.Click += delegate
			{
				this.ShowForm();
			};

			this.exitNotifyIconMenuItem.Click += delegate
			{
				this.Close();
			};

			this.openCodeLibMenuItem.Click += delegate
			{
				new FavoriteForm().ShowForm(LibType.Code);
			};

			this.openRegexlibMenuItem.Click += delegate
			{
				new FavoriteForm().ShowForm(LibType.RegularExpression);
			};

			ServiceManager.Settings.PropertyChanged += delegate(object sender, PropertyChangedEventArgs propChangedEventArgs)
			{
				this.HandleChangedSetting(propChangedEventArgs.PropertyName);
			};
		}


		/// <summary>
		/// A minimized window is made visible again and restored to normal; any other window is
		/// only activated.
		/// </summary>
		private void ShowForm()
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
			}
			else
			{
				this.Activate();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// With MinimizeToTray on, minimizing hides the window entirely; ShowForm brings it
			// back.
			if (this.WindowState == FormWindowState.Minimized && ServiceManager.Settings.MinimizeToTray)
			{
				this.Visible = false;
			}
			else
			{
				this.ResizeErrorTextColumnInListView();
			}
		}

		private void outputContextMenu_Popup(object sender, EventArgs e)
		{

		}

		private void ResizeErrorTextColumnInListView()
		{
			// The first column takes what the other three leave, minus 5 pixels. For example, a
			// width of 333 with columns of 50, 50 and 75 leaves 153.
			this.lvErrors.Columns[0].Width = lvErrors.Width - lvErrors.Columns[1].Width - lvErrors.Columns[2].Width - lvErrors.Columns[3].Width - 5;
		}

		private void notifyIcon_DoubleClick(object sender, System.EventArgs e)
		{
			this.ShowForm();
		}

		/// <summary>
		/// Dispatches on the clicked item's text, so the cases must match the texts set in
		/// InitializeComponent. Each action applies to the current editor.
		/// </summary>
		private void ContextMenuHandler(object sender, System.EventArgs e)
		{
			string text = ((ToolStripMenuItem)sender).Text;


			if (String.IsNullOrEmpty(text))
			{
				return;
			}

			switch (text)
			{
				case "保存(&S)":
					ServiceManager.Editor.Save();
					break;
				case "另存为(&A)":
					ServiceManager.Editor.SaveAs();
					break;
				case "关闭(&C)":
					ServiceManager.Editor.Close();
					break;
			}
		}
	}
}

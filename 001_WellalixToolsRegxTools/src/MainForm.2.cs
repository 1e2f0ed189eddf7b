/*
 * Runs regex tests against the current editor's text and shows the results in the bottom tabs. It
 * also builds the main menus and the edit toolbar from the command manager, and compiles and
 * starts the open snippets. The regex handlers run on a worker thread and send every control
 * change through OnUIThread; OnMatchAll reads the shared isStop flag between matches.
 * CompileAndRun picks a single language and writes code files into a fresh compile folder. It then
 * compiles, lists problems through DisplayCompileErrors, and may start the result in
 * _runningProcess, which KillSnippetProcess and RunningProcess_Exited use to keep the kill
 * command's enabled state current.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Text;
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
	partial class MainForm
	{
		/// <summary>
		/// The last program started by CompileAndRun. The reference stays set after the program
		/// exits, so KillSnippetProcess checks HasExited before killing.
		/// </summary>
		private Process _runningProcess;

		/// <summary>
		/// Exposes the designer-made control that holds the pattern, replacement, options and match
		/// type used by RegexRun and OnReplace.
		/// </summary>
		public RegexControl RegexControl
		{
			get
			{
				return regexControl;
			}
		}

		#region Different Search Results--Different Methods

		/// <summary>
		/// Splits the editor text at every match and writes the pieces one per line to the Output
		/// tab. When nothing matches, Regex.Split returns the whole text as one piece, so a pattern
		/// of "," on "a,b" gives "a" and "b", and on "ab" gives "ab".
		/// </summary>
		private void OnSplit(Regex r)
		{
			string[] arr = r.Split(ServiceManager.Editor.Text);
			StringBuilder sb = new StringBuilder();

			foreach (string temp in arr)
			{
				sb.Append(temp);
				// Every piece ends with a newline, the last one included.
				sb.Append(System.Environment.NewLine);
			}

			if (arr.Length > 0)
			{
				ShowOutput(sb.ToString());
				return;
			}

			ShowOutput("没有找到分组项");

		}


		/// <summary>
		/// Replaces every match in the editor text with the replacement from regexControl and shows
		/// the result in the Replace tab. The editor text itself is left unchanged.
		/// </summary>
		private void OnReplace(Regex r)
		{
			bool matchAll = true;

			// Empties the capture list so it does not show items from an earlier match run next to
			// this replace result.
			OnUIThread(delegate { listView1.Items.Clear(); });

			string replacement = regexControl.Replacement;

			string result;
			if (matchAll)
				result = r.Replace(ServiceManager.Editor.Text, replacement);
			else
				result = r.Replace(ServiceManager.Editor.Text, replacement);

			OnUIThread(delegate { rtxtResult.Text = result; bottomTabControl.SelectTab(tabReplace); });
		}

		/// <summary>
		/// Lists the captures of the first match only, numbered from 1, and bookmarks each
		/// capture's offset in the editor. Each item's Tag is the Capture itself, not an editor.
		/// </summary>
		private void OnMatch(Regex r)
		{
			Match m = r.Match(ServiceManager.Editor.Text);
			OnUIThread(delegate { listView1.Items.Clear(); ServiceManager.Editor.ClearBookmarks(); });

			if (m.Success)
			{
				int i = 1;
				CaptureListViewItem item;

				foreach (Capture c in m.Captures)
				{
					item = new CaptureListViewItem(i++, "", c);
					item.Tag = c;
					// Invoke blocks until the step has run, so item still holds this iteration's
					// value even though it is declared outside the loop.
					OnUIThread(delegate { listView1.Items.Add(item); ServiceManager.Editor.ToggleBookmarkByOffset(c.Index); });
				}
			}
			else
			{
				ShowOutput("没有找到匹配项！");
				return;
			}

			OnUIThread(delegate { bottomTabControl.SelectTab(tabCaptures); });
		}

		/// <summary>
		/// Lists every match in the editor text with a number starting at 1. MatchCollection is
		/// evaluated as it is walked, so checking isStop before each match lets a stop request
		/// return early, without bookmarks or the count message.
		/// </summary>
		private void OnMatchAll(Regex r)
		{
			MatchCollection mc = r.Matches(ServiceManager.Editor.Text);

			OnUIThread(delegate { listView1.Items.Clear(); });
			int i = 1;
			CaptureListViewItem item;

			foreach (Match m in mc)
			{
				if (isStop)
				{
					return;
				}

				if (m.Success)
				{
					item = new CaptureListViewItem(i++, "", m.Captures[0]);
					// The editor in the Tag lets listView1_ItemSelectionChanged select the match
					// in that editor later.
					item.Tag = ServiceManager.Editor;
					OnUIThread(delegate { listView1.Items.Add(item); });
				}
			}

			// i always holds the next number to use, so the decrement turns it into the match
			// count: three matches leave i at 4, then 3.
			i--;

			if (ServiceManager.Settings.EnableRegexBookmark)
			{
				OnUIThread(delegate
				{
					// Bookmarks are set only when the list holds exactly this run's items. Each
					// offset comes from the capture's Index.
					if ((listView1.Items.Count > 0) && (listView1.Items.Count == i))
					{
						for (int j = 0; j < i; j++)
						{
							int index = ((CaptureListViewItem)listView1.Items[j]).Capture.Index;
							ServiceManager.Editor.ToggleBookmarkByOffset(index);
						}
					}
				});
			}


			// With no matches the Output tab shows a message instead of an empty capture list.
			if (i == 0)
			{
				ShowOutput("没有找到匹配项！");
				return;
			}



			// The count goes into the output text box while the Captures tab is selected.
			OnUIThread(delegate { txtOutput.Text = string.Format("找到'{0}'项匹配！", i); bottomTabControl.SelectTab(tabCaptures); });
		}

		/// <summary>
		/// Sets the output text and switches to the Output tab. It can be called from either the
		/// worker thread or the UI thread.
		/// </summary>
		private void ShowOutput(string text)
		{
			OnUIThread(delegate { txtOutput.Text = text; bottomTabControl.SelectTab(tabOutput); });
		}

		/// <summary>
		/// Runs the step on the UI thread. The regex runs call it from their worker thread for every
		/// touch of the window's controls: a page first shown there would get its windows on that
		/// thread, which pumps no messages, so they would never paint.
		/// </summary>
		private void OnUIThread(MethodInvoker step)
		{
			// Invoke blocks the worker until the step has finished on the UI thread.
			if (InvokeRequired)
				Invoke(step);
			else
				step();
		}

		#endregion

		/// <summary>
		/// Builds the menus and the text-editing toolbar from commands fetched from the command
		/// manager by type. The same command object backs both its menu item and its toolbar
		/// button. The captions of the View menu and its Toolbars submenu, and of the File menu,
		/// are looked up by text elsewhere, so they must stay identical here.
		/// </summary>
		public void CreateMenusAndToolBars()
		{
			CommandManager cm = ServiceManager.CommandManager;
			IMenu mainMenu = ((IApplication)this).MainMenu;

			IMenu fileMenu = mainMenu.AddMenu("文件(&F)");
			IMenu editMenu = mainMenu.AddMenu("编辑(&E)");
			IMenu viewMenu = mainMenu.AddMenu("视图(&V)");
			IMenu testMenu = mainMenu.AddMenu("测试(&D)");

			ICommand viewOutput = cm[typeof(ViewOutputCommand)];
			ICommand viewRegxOutput = cm[typeof(ViewRegxOutputCommand)];
			viewMenu.AddToggleMenu(viewRegxOutput);
			viewMenu.AddToggleMenu(viewOutput);
			// Starts out empty. ToolBars_ToolBarAdded adds one item to it for each toolbar added
			// later.
			viewMenu.AddMenu("工具栏(&T)");

			// Text editing toolbar
			IToolBar editToolBar = ServiceManager.Application.ToolBars.AddToolBar("文本编辑", true);

			ICommand save = cm[typeof(SaveCommand)];
			ICommand saveAll = cm[typeof(SaveAllCommand)];

			((IMenu)editToolBar.AddMenuButton("", new NewDefaultCommand())).Popup += new EventHandler(MenuBuilder.NewMenuButton_Popup);
			((IMenu)editToolBar.AddMenuButton("", cm[typeof(OpenFileCommand)])).Popup += new EventHandler(MenuBuilder.OpenMenuButton_Popup);
			editToolBar.AddButton(save);
			editToolBar.AddButton(saveAll);
			editToolBar.AddSeparator();

			ICommand cut = cm[typeof(CutCommand)];
			ICommand copy = cm[typeof(CopyCommand)];
			ICommand paste = cm[typeof(PasteCommand)];
			ICommand delete = cm[typeof(DeleteCommand)];
			editToolBar.AddButton(cut);
			editToolBar.AddButton(copy);
			editToolBar.AddButton(paste);
			editToolBar.AddButton(delete);
			editToolBar.AddSeparator();

			ICommand undo = cm[typeof(UndoCommand)];
			ICommand redo = cm[typeof(RedoCommand)];
			editToolBar.AddButton(undo);
			editToolBar.AddButton(redo);
			editToolBar.AddSeparator();

			// File menu
			ICommand closeEditor = cm[typeof(CloseEditorCommand)];
			ICommand saveAs = cm[typeof(SaveAsCommand)];
			ICommand closeAll = cm[typeof(CloseAllCommand)];
			ICommand openProject = cm[typeof(OpenProjectCommand)];
			ICommand saveProject = cm[typeof(SaveProjectCommand)];
			ICommand importProject = cm[typeof(ImportVisualStudioProjectCommand)];

			fileMenu.AddMenu("新建(&N)", Images.NewFile).Popup += new EventHandler(MenuBuilder.NewMenuButton_Popup);
			fileMenu.AddMenu("打开(&O)", Images.Open).Popup += new EventHandler(MenuBuilder.OpenMenuButton_Popup);
			fileMenu.AddMenuItem(closeEditor, Keys.Control | Keys.F4);
			fileMenu.AddSeparator();
			fileMenu.AddMenuItem(save, Keys.Control | Keys.S);
			fileMenu.AddMenuItem(saveAs);
			fileMenu.AddMenuItem(saveAll);
			fileMenu.AddSeparator();
			fileMenu.AddMenuItem(closeAll);
			fileMenu.AddSeparator();
			fileMenu.AddMenuItem(openProject);
			fileMenu.AddMenuItem(saveProject);
			fileMenu.AddMenuItem(importProject);
			fileMenu.AddSeparator();

			ICommand print = cm[typeof(PrintCommand)];
			ICommand printPreview = cm[typeof(PrintPreviewCommand)];
			// Unlike the other commands, ExitCommand is created here with this form and registered
			// through Add, which returns the command used for the menu item.
			ICommand exit = cm.Add(new ExitCommand(this));
			ICommand selectAll = cm[typeof(SelectAllCommand)];

			fileMenu.AddMenuItem(print, Keys.Control | Keys.P);
			fileMenu.AddMenuItem(printPreview);
			fileMenu.AddSeparator();
			fileMenu.AddMenuItem(exit);

			// Edit menu
			editMenu.AddMenuItem(undo, Keys.Control | Keys.Z);
			editMenu.AddMenuItem(redo, Keys.Control | Keys.Y);
			editMenu.AddSeparator();
			editMenu.AddMenuItem(cut, Keys.Control | Keys.X);
			editMenu.AddMenuItem(copy, Keys.Control | Keys.C);
			editMenu.AddMenuItem(paste, Keys.Control | Keys.V);
			editMenu.AddMenuItem(delete);
			editMenu.AddSeparator();
			editMenu.AddMenuItem(selectAll, Keys.Control | Keys.A);
			editMenu.AddSeparator();

			IMenu findMenu = editMenu.AddMenu("查找和替换(&F)");
			ICommand find = cm[typeof(FindCommand)];
			ICommand findNext = cm[typeof(FindNextCommand)];
			ICommand replace = cm[typeof(ReplaceCommand)];
			findMenu.AddMenuItem(find, Keys.Control | Keys.F);
			findMenu.AddMenuItem(findNext, Keys.F3);
			findMenu.AddMenuItem(replace, Keys.Control | Keys.H);

			ICommand goToLine = cm[typeof(GoToLineCommand)];
			editMenu.AddMenuItem(goToLine, Keys.Control | Keys.G);

			IMenu advancedMenu = editMenu.AddMenu("高级");
			advancedMenu.AddMenuItem(cm[typeof(DecreaseIndentCommand)]);
			advancedMenu.AddMenuItem(cm[typeof(IncreaseIndentCommand)]);

			IMenu bookmarkMenu = editMenu.AddMenu("书签");
			ICommand toggleBookmark = cm[typeof(ToggleBookmarkCommand)];
			ICommand nextBookmark = cm[typeof(NextBookmarkInDocumentCommand)];
			ICommand previousBookmark = cm[typeof(PreviousBookmarkInDocumentCommand)];
			ICommand clearBookmarks = cm[typeof(ClearBookmarksCommand)];
			bookmarkMenu.AddMenuItem(toggleBookmark);
			bookmarkMenu.AddMenuItem(nextBookmark);
			bookmarkMenu.AddMenuItem(previousBookmark);
			bookmarkMenu.AddMenuItem(clearBookmarks);

			// Test menu
			ICommand regexTest = cm[typeof(RegexTestCommand)];
			ICommand stopRegexTest = cm[typeof(StopRegexTestCommand)];
			ICommand regxOutput = cm[typeof(ViewRegxOutputCommand)];
			// F5 starts a test, Shift+F5 stops it, and F10 toggles the regex output view.
			testMenu.AddMenuItem(regexTest, Keys.F5);
			testMenu.AddMenuItem(stopRegexTest, Keys.Shift | Keys.F5);
			testMenu.AddMenuItem(regxOutput, Keys.F10);

			// Tools menu
			IMenu toolsMenu = mainMenu.AddMenu("工具(&T)");
			toolsMenu.AddMenuItem(cm[typeof(OpenFavoriteCommand)], Keys.F2);
			toolsMenu.AddMenuItem(cm[typeof(AddInsCommand)]);
			toolsMenu.AddMenuItem(cm[typeof(SiteThiefCommand)]);
			toolsMenu.AddSeparator();
			toolsMenu.AddMenuItem(cm[typeof(OrganizeTemplatesCommand)]);
			toolsMenu.AddSeparator();
			toolsMenu.AddMenuItem(cm[typeof(ShowOptionsCommand)]);

			// Help menu
			IMenu helpMenu = mainMenu.AddMenu("帮助(&H)");
			helpMenu.AddMenuItem(cm[typeof(StartHelpCommand)], Keys.F1);
			helpMenu.AddMenuItem(cm[typeof(YourFeedbackCommand)]);
			helpMenu.AddMenuItem(cm[typeof(GoToWebsiteCommand)]);
			helpMenu.AddSeparator();
			helpMenu.AddMenuItem(cm[typeof(AboutCommand)]);

			// The find button and the output toggle go at the end of the edit toolbar, after the
			// menus are built.
			editToolBar.AddButton(find);
			editToolBar.AddSeparator();
			editToolBar.AddToggleButton(viewOutput);
			editToolBar.AddSeparator();
		}

		/// <summary>
		/// allFiles compiles every open editor together, and all of them must share one language
		/// type. With no editors open it does nothing. When run is false the method stops after
		/// compiling.
		/// </summary>
		internal void CompileAndRun(bool allFiles, string outputFilename, CompileType compileType, bool run)
		{
			ServiceManager.Application.StatusText = "生成...";

			// Removes old error marks only from the editors about to be compiled.
			if (allFiles)
			{
				foreach (IEditor editor in ServiceManager.EditorContainer)
				{
					editor.ClearErrors();
				}
			}
			else
			{
				ServiceManager.Editor.ClearErrors();
			}

			ILanguage language = null;

			if (!allFiles)
			{
				language = ServiceManager.Editor.Language;
			}
			else
			{
				// All snippets must share one language
				ILanguage firstLanguage = null;

				// Compares the runtime type of each editor's language with the first one. The
				// first mismatch lists every open editor with its language and aborts before
				// anything is cleared or compiled.
				foreach (IEditor editor in ServiceManager.EditorContainer)
				{
					if (firstLanguage == null)
					{
						firstLanguage = editor.Language;
					}
					else if (firstLanguage.GetType() != editor.Language.GetType())
					{
						string snippets = "";

						foreach (IEditor other in ServiceManager.EditorContainer)
						{
							snippets += string.Format("{0}: {1}\n", other.FileInfo.Name, other.Language.Name);
						}

						Util.ShowErrorMessageBox("When you Start All, all non-aspx snippets must be of the same language.  The snippets and their types follow:\n\n{0}", snippets);
						return;
					}
				}

				if (firstLanguage == null)
				{
					// No editor is open, so there is nothing to compile.
					return;
				}
				else
				{
					language = firstLanguage;
				}
			}

			lvErrors.Items.Clear();
			txtOutput.Text = "";

			string outputPath;

			// Picks the output path. A custom assembly name is used only when the program will
			// run. Without an output file name a new compile folder plus "output" is used;
			// otherwise the given name is used.
			if (run && ServiceManager.Settings.UseCustomAssemblyName)
			{
				outputPath = ServiceManager.Settings.CustomAssemblyName;
			}
			else if (outputFilename == null)
			{
				outputPath = CompilerUtil.GetNewCompileFolder();
				// GetNewCompileFolder has already told the user why the folder could not be made.
				if (outputPath == null)
				{
					return;
				}
				outputPath = Path.Combine(outputPath, "output");
			}
			else
			{
				outputPath = outputFilename;
			}

			// Forces the extension, so "...\output" with CompileType.Library becomes
			// "...\output.dll", and any other extension already present is replaced.
			outputPath = Path.ChangeExtension(outputPath, compileType == CompileType.Library ? "dll" : "exe");

			// A second fresh folder holds the generated code files, apart from the output folder.
			string compileFolder = CompilerUtil.GetNewCompileFolder();

			if (compileFolder == null)
			{
				MessageBox.Show("A temporary folder required for compilation could not be created. Aborting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			string[] codeFiles;

			if (!allFiles)
			{
				codeFiles = new string[] { CompilerUtil.CreateCodeFile(ServiceManager.Editor, compileFolder) };
			}
			else
			{
				codeFiles = CompilerUtil.CreateCodeFiles(compileFolder);
			}

			// Compiles with the reference list and the debug-symbol choice from the settings.
			CompileResults results = language.Compile(compileType, outputPath, ServiceManager.Settings.References.ToStringArray(), codeFiles, ServiceManager.Settings.GenerateDebugSymbols);

			ServiceManager.Application.StatusText = "Build " + (results.Errors.HasErrors ? "failed" : "succeeded");

			// Warnings alone are listed but do not stop the run; errors show the output view and
			// return.
			if (results.Errors.HasErrors || results.Errors.HasWarnings)
			{
				DisplayCompileErrors(results.Errors);

				if (results.Errors.HasErrors)
				{
					ServiceManager.CommandManager[typeof(ViewOutputCommand)].Selected = true;
					return;
				}
			}

			if (!run)
			{
				return;
			}

			// Compiler output lines are shown before the program starts, each ending in CRLF.
			if (results.Output.Count > 0)
			{
				StringBuilder sb = new StringBuilder();

				foreach (string line in results.Output)
				{
					sb.Append(line).Append("\r\n");
				}

				txtOutput.Text = sb.ToString();
			}

			if (ServiceManager.Settings.ForceRuntime)
			{
				// Builds the running runtime's version as "v{Major}.{Minor}.{Build}". When
				// ForcedRuntimeVersion differs, ConfigFiles\<ForcedRuntimeVersion>.config from the
				// startup folder is copied beside the program as "<output>.config". File.Copy does
				// not overwrite, so an existing target ends in the error box, and the program
				// starts anyway.
				string currentRuntime = string.Format("v{0}.{1}.{2}", Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build);

				if (ServiceManager.Settings.ForcedRuntimeVersion != currentRuntime)
				{
					string sourceConfig = Path.Combine(Path.Combine(Application.StartupPath, "ConfigFiles"), ServiceManager.Settings.ForcedRuntimeVersion + ".config");
					string targetConfig = outputPath + ".config";

					if (!File.Exists(sourceConfig))
					{
						Util.ShowErrorMessageBox("Cannot force the runtime version '{0}' since the file '{1}' does not exist.", ServiceManager.Settings.ForcedRuntimeVersion, sourceConfig);
					}
					else
					{
						try
						{
							File.Copy(sourceConfig, targetConfig);
						}
						catch (Exception ex)
						{
							Util.ShowErrorMessageBox("An error occured while copying the config file '{0}'.  Please ensure this config file exists.\n\n{1}", sourceConfig, ex.Message);
						}
					}
				}
			}

			try
			{
				// With RunFromCommandPrompt, comspec runs the program with /k so the console stays
				// open after it exits. Either way the references go beside the program, and it starts
				// in its own folder.
				string fileName = ServiceManager.Settings.RunFromCommandPrompt ? Environment.GetEnvironmentVariable("comspec") : outputPath;
				string arguments = ServiceManager.Settings.RunFromCommandPrompt ? "/k \"" + outputPath + "\"" : "";

				// References are copied into the program's own folder, which is also its working
				// directory.
				CompilerUtil.CopyReferences(new FileInfo(outputPath).Directory);

				ProcessStartInfo startInfo = new ProcessStartInfo(fileName);
				startInfo.WorkingDirectory = Path.GetDirectoryName(outputPath);
				startInfo.Arguments = arguments;

				// Redirecting standard output requires UseShellExecute to be false.
				if (ServiceManager.Settings.RedirectOutput)
				{
					startInfo.RedirectStandardOutput = true;
					startInfo.UseShellExecute = false;
				}

				_runningProcess = Process.Start(startInfo);

				if (ServiceManager.Settings.RedirectOutput)
				{
					// ReadToEnd blocks the UI thread until the program closes its output, and
					// WaitForExit then waits for the program to end.
					txtOutput.AppendText(_runningProcess.StandardOutput.ReadToEnd());
					_runningProcess.WaitForExit();
					bottomTabControl.SelectedTab = tabOutput;
					ServiceManager.CommandManager[typeof(ViewOutputCommand)].Selected = true;
				}
				else
				{
					// Exited is raised only when EnableRaisingEvents is set. The kill command
					// stays enabled until the program exits.
					_runningProcess.EnableRaisingEvents = true;
					_runningProcess.Exited += new EventHandler(RunningProcess_Exited);
					ServiceManager.CommandManager[typeof(KillProcessCommand)].Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Util.ShowErrorMessageBox("Error while trying to start '{0}':\n\n{1} ", outputPath, ex.Message);
			}
		}

		void IApplication.KillSnippetProcess()
		{
			// Kills only a program that is still running. Close releases the Process object, and
			// the kill command is disabled in every case.
			if (_runningProcess != null && !_runningProcess.HasExited)
			{
				_runningProcess.Kill();
				_runningProcess.Close();
			}

			ServiceManager.CommandManager[typeof(KillProcessCommand)].Enabled = false;
		}

		/// <summary>
		/// Lists each compile error or warning in lvErrors and marks it in its editor. A file name
		/// that parses as an integer is taken as an index into EditorContainer; for example, "2"
		/// puts the mark in editor 2. If the name is non-numeric, or parsing or the lookup throws,
		/// the item keeps the selected tab's name and index.
		/// </summary>
		private void DisplayCompileErrors(CompilerErrorCollection errors)
		{
			CodeTabPage selectedTab = tabControl.SelectedTab;

			foreach (CompilerError error in errors)
			{
				string fileName = Path.GetFileName(error.FileName);
				// These defaults are reset for each error, so a failed parse never carries over
				// the previous error's editor.
				string snippetName = selectedTab.Text;
				int snippetIndex = tabControl.TabPages.IndexOf(selectedTab);

				if (fileName != null)
				{
					try
					{
						snippetIndex = int.Parse(fileName);
						IEditor editor = ServiceManager.EditorContainer[snippetIndex];

						if (editor != null)
						{
							snippetName = editor.FileInfo.Name;
							editor.AddError(error.Line, error.Column, error.ErrorText, error.IsWarning);
						}
					}
					catch
					{
					}
				}

				ListViewItem item = new ErrorListViewItem(snippetIndex, snippetName, error);
				// Image 0 of errorsImageList is the error image and image 1 is the information
				// image, used here for warnings.
				item.ImageIndex = error.IsWarning ? 1 : 0;
				lvErrors.Items.Add(item);
			}
		}

		/// <summary>
		/// Disables the kill command once a program started without redirected output has exited.
		/// </summary>
		private void RunningProcess_Exited(object sender, EventArgs e)
		{
			ServiceManager.CommandManager[typeof(KillProcessCommand)].Enabled = false;
		}
	}
}

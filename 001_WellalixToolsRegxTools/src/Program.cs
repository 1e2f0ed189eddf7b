/*
 * Starts the program. Main hooks the global exception handlers and runs the form that Start
 * builds. Start fills in default references when the list is empty, registers settings and
 * settings pages, and creates the main and find forms. It then registers services in an order
 * where later steps read earlier ones, builds menus and toolbars, loads add-ins, shows the window,
 * and opens command-line files or a new default document. Any unhandled exception other than a
 * thread abort asks whether to open a bug-report form.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;
using Wellalix.Tools.RegxTools.Controls.Options;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    internal static class Program
    {
        #region Main()

        [STAThread]
        private static void Main(string[] args)
        {
            //Add the event handler for handling UI thread exceptions to the event
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Handles exceptions raised on the UI thread; the AppDomain handler above covers the
            // other threads.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // This must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.EnableVisualStyles();

            Application.Run(Start(args));
        }

        /// <summary>
        /// Creates and joins the program's services and shows the main window, which is returned
        /// for Application.Run.
        /// </summary>
        internal static MainForm Start(string[] args)
        {
            // Force default settings to be created
            Settings settings = Settings.Default;

            // An empty reference list gets the standard framework assemblies.
            if (settings.References.Count == 0)
            {
                PopulateReferences();
            }

            if (!settings.OneTime_Shortcuts)
            {
                settings.OneTime_Shortcuts = true;
            }
            if (!settings.OneTime_SendTo)
            {
                // Runs once, because the flag set afterwards stops later starts from repeating it.
                ShortcutsControl.CreateSendToMenu();
                settings.OneTime_SendTo = true;
            }

            // The settings and settings-manager services are added first because the page
            // registrations below go through ServiceManager.SettingsManager.
            ServiceManager.Instance.AddService(typeof(Settings), Settings.Default);
            ServiceManager.Instance.AddService(typeof(Wellalix.Tools.Services.ISettingsManager), new Wellalix.Tools.RegxTools.Services.SettingsManager());

            // Register the core settings controls
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(GeneralControl), "常规");
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(EditorControl), "文本编辑器");
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(FontsControl), "文本编辑器|字体");
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(Controls.RegexSetControl), "正则表达示");
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(FilesControl), "文件");
            ServiceManager.SettingsManager.RegisterSettingsControl(typeof(ShortcutsControl), "常规|快捷启动");

            ServiceManager.Instance.AddService(typeof(ILanguageManager), new LanguageManager());

            MainForm mainForm = new MainForm();
            FindReplaceForm findForm = new FindReplaceForm();
            // Owned by the main form, so the find form stays above it and closes with it.
            findForm.Owner = mainForm;

            mainForm.RegisterEditorService();

            ServiceManager.Instance.AddService(typeof(BuildService), new BuildService());
            ServiceManager.Instance.AddService(typeof(IApplication), mainForm);
            ServiceManager.Instance.AddService(typeof(FindReplaceService), new FindReplaceService(findForm));

            Wellalix.Tools.RegxTools.Services.CommandManager commandManager = new Wellalix.Tools.RegxTools.Services.CommandManager();
            ServiceManager.Instance.AddService(typeof(ICommandManager), commandManager);

            // Add AddIn Manager
            AddInManager addinManager = new AddInManager();
            ServiceManager.Instance.AddService(typeof(AddInManager), addinManager);

            // Commands are registered after all services exist and before the menus and toolbars
            // below are built.
            commandManager.RegisterAssemblies();

            mainForm.CreateMenusAndToolBars();
            MenuBuilder.CreateMainMenu();
            ToolBarBuilder.CreateBuildToolBar();
            ToolBarBuilder.CreateRegexToolBar();
            ToolBarBuilder.CreateTextEditorToolBar();

            // Fetches, by its key, the toolbar that CreateTextEditorToolBar just created and moves
            // it to the top-left; the cast assumes that toolbar is an ScToolStrip.
            Controls.ScToolStrip textEditorToolBar = (Controls.ScToolStrip)ServiceManager.Application.ToolBars["文本编辑栏"];
            textEditorToolBar.Location = new System.Drawing.Point(0, 0);

            // Load add-ins

            addinManager.Load();

            MenuBuilder.CreateContextMenu();

            // The window is shown before files are loaded; Application.Run later receives this
            // same form.
            mainForm.Show();

            if (args.Length > 0)
            {
                // Only the first argument is tested, with no dot required, so "Demo.SCPROJ" or
                // "xscproj" loads a project if the file exists and any further arguments are
                // ignored. Otherwise every argument is opened as a file.
                if (args[0].ToLower().EndsWith("scproj"))
                {
                    FileInfo file = new FileInfo(args[0]);
                    if (file.Exists)
                    {
                        ServiceManager.EditorContainer.LoadProject(file);
                    }
                }
                else
                {
                    foreach (string fileName in args)
                    {
                        ServiceManager.EditorContainer.LoadFile(new FileInfo(fileName), false);
                    }
                }
            }
            else
            {
                // With no arguments, the program starts with a new default document.
                new Commands.NewDefaultCommand().Execute();
            }

            return mainForm;
        }
        #endregion

        #region Global Exception Handlers

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Thread aborts are ignored; every other exception goes to HandleException.
            if (!(e.Exception is ThreadAbortException))
            {
                HandleException(e.Exception);
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (!(e.ExceptionObject is ThreadAbortException))
            {
                HandleException((Exception)e.ExceptionObject);
            }
        }

        private static void HandleException(Exception e)
        {
            // Create the bug report form
            if (MessageBox.Show("应用程序出现错误，是否发送错误报告反馈给作者？", "出错啦", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                // The report uses the exception message as its subject and the full ToString,
                // stack trace included, as extra body text.
                SendEmailForm bugReport = new SendEmailForm();
                bugReport.Subject = e.Message;
                bugReport.AdditionalBody = e.ToString();
                bugReport.ShowDialog();
            }
        }
        #endregion

        private static void PopulateReferences()
        {
            ReferencesCollection references = Settings.Default.References;

            // Each assembly is searched for in the reference directories, and one that is not
            // found is skipped, so the list can end up with fewer than six entries.
            foreach (string assemblyName in new string[] { "mscorlib.dll", "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Xml.dll", "System.Data.dll" })
            {
                FileInfo info = PathUtil.GetFirstFile(assemblyName, PathUtil.GetReferencesDirectories());
                if (info != null)
                {
                    references.Add(info.FullName);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Builds the menus that MainForm.CreateMenusAndToolBars does not: the build menu, the
    /// editor's context menu and the lists of templates and saved snippets.
    /// </summary>
    internal static class MenuBuilder
    {
        /// <summary>
        /// Fills a New menu with one item per template file.
        /// </summary>
        public static void NewMenuButton_Popup(object sender, EventArgs e)
        {
            FillFileMenu((IMenu)sender, ServiceManager.Settings.TemplatesPath, true);
        }

        /// <summary>
        /// Fills an Open menu with the file dialog item and one item per saved snippet.
        /// </summary>
        public static void OpenMenuButton_Popup(object sender, EventArgs e)
        {
            FillFileMenu((IMenu)sender, ServiceManager.Settings.SavedSnippetsPath, false);
        }

        private static void FillFileMenu(IMenu menu, string folder, bool isTemplate)
        {
            menu.MenuItems.Clear();
            if (!isTemplate)
            {
                menu.AddMenuItem(ServiceManager.CommandManager[typeof(OpenFileCommand)]);
            }
            DirectoryInfo directory = new DirectoryInfo(folder);
            if (directory.Exists)
            {
                FileInfo[] files = directory.GetFiles();
                if (!isTemplate && files.Length > 0)
                {
                    menu.AddSeparator();
                }
                foreach (FileInfo file in files)
                {
                    menu.AddMenuItem(new OpenFileMenuCommand(file, isTemplate));
                }
            }
        }

        /// <summary>
        /// The File menu's submenu and the edit toolbar's drop-down button at that index.
        /// </summary>
        private static IMenu[] FileMenus(string fileMenuText, int buttonIndex)
        {
            IApplication app = ServiceManager.Application;
            ToolStrip editToolBar = (ToolStrip)app.ToolBars["文本编辑"];
            return new IMenu[] { app.MainMenu.MenuItems["文件(&F)"].MenuItems[fileMenuText], (IMenu)editToolBar.Items[buttonIndex] };
        }

        public static void CreateTemplateMenuItems()
        {
            foreach (IMenu menu in FileMenus("新建(&N)", 0))
            {
                NewMenuButton_Popup(menu, EventArgs.Empty);
            }
        }

        public static void CreateOpenMenuItems()
        {
            foreach (IMenu menu in FileMenus("打开(&O)", 1))
            {
                OpenMenuButton_Popup(menu, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the build menu before the Tools menu.
        /// </summary>
        public static void CreateMainMenu()
        {
            CommandManager cm = ServiceManager.CommandManager;
            MenuStrip mainMenu = (MenuStrip)ServiceManager.Application.MainMenu;
            ScToolStripMenuItem buildMenuItem = new ScToolStripMenuItem("生成(&B)");
            mainMenu.Items.Insert(mainMenu.Items.IndexOf((ToolStripItem)ServiceManager.Application.MainMenu.MenuItems["工具(&T)"]), buildMenuItem);

            IMenu buildMenu = buildMenuItem;
            buildMenu.AddMenuItem(cm[typeof(BuildCurrentCommand)], Keys.Control | Keys.Shift | Keys.B);
            buildMenu.AddMenuItem(cm[typeof(BuildAllToFileCommand)]);
            buildMenu.AddSeparator();
            buildMenu.AddMenuItem(cm[typeof(StartCommand)], Keys.Control | Keys.F5);
            buildMenu.AddMenuItem(cm[typeof(StartAsWinFormCommand)]);
            buildMenu.AddMenuItem(cm[typeof(StartAllAsWinFormCommand)]);
            buildMenu.AddSeparator();
            buildMenu.AddMenuItem(cm[typeof(KillProcessCommand)]);
        }

        /// <summary>
        /// The editing commands, then the commands that add-ins registered.
        /// </summary>
        public static void CreateContextMenu()
        {
            CommandManager cm = ServiceManager.CommandManager;
            IMenu menu = ServiceManager.Application.EditorContextMenu;
            menu.AddMenuItem(cm[typeof(CutCommand)]);
            menu.AddMenuItem(cm[typeof(CopyCommand)]);
            menu.AddMenuItem(cm[typeof(PasteCommand)]);
            menu.AddMenuItem(cm[typeof(DeleteCommand)]);
            menu.AddSeparator();
            menu.AddMenuItem(cm[typeof(SelectAllCommand)]);

            ICommand[] addInCommands = cm.AddInCommands;
            if (addInCommands.Length > 0)
            {
                menu.AddSeparator();
                foreach (ICommand command in addInCommands)
                {
                    menu.AddMenuItem(command);
                }
            }
        }
    }
}

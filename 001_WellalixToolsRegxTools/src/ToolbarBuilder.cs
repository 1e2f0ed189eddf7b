/*
 * Builds three of the application's toolbars, for building and running, regular-expression
 * testing, and text editing. Each method adds a named toolbar through ServiceManager.Application
 * and fills it with buttons for commands that the shared CommandManager looks up by command type.
 * Buttons appear in the order they are added, and AddSeparator splits them into groups. Each call
 * adds one more toolbar, so every method is meant to run once.
 */
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Services;

using Wellalix.Tools.Commands;
namespace Wellalix.Tools.RegxTools
{
    class ToolBarBuilder
    {
        public static void CreateBuildToolBar()
        {
            Wellalix.Tools.RegxTools.Services.CommandManager commandManager = ServiceManager.CommandManager;
            IToolBar buildToolBar = ServiceManager.Application.ToolBars.AddToolBar("生成", true);
            buildToolBar.AddButton(commandManager[typeof(BuildCurrentCommand)]);
            buildToolBar.AddButton(commandManager[typeof(StartCommand)]);
            buildToolBar.AddButton(commandManager[typeof(KillProcessCommand)]);
        }

        public static void CreateRegexToolBar()
        {
            Wellalix.Tools.RegxTools.Services.CommandManager commandManager = ServiceManager.CommandManager;
            IToolBar regexToolBar = ServiceManager.Application.ToolBars.AddToolBar("正则表达示", true);
            regexToolBar.AddButton(commandManager[typeof(ViewRegxOutputCommand)]);
            // Keeps the output-view button apart from the start and stop test pair.
            regexToolBar.AddSeparator();
            regexToolBar.AddButton(commandManager[typeof(RegexTestCommand)]);
            regexToolBar.AddButton(commandManager[typeof(StopRegexTestCommand)]);
        }

        public static void CreateTextEditorToolBar()
        {
            Wellalix.Tools.RegxTools.Services.CommandManager commandManager = ServiceManager.CommandManager;
            IToolBar editorToolBar = ServiceManager.Application.ToolBars.AddToolBar("文本编辑栏", true);
            editorToolBar.AddButton(commandManager[typeof(DecreaseIndentCommand)]);
            editorToolBar.AddButton(commandManager[typeof(IncreaseIndentCommand)]);
            // Separates the indent buttons from the bookmark group that follows.
            editorToolBar.AddSeparator();
            editorToolBar.AddButton(commandManager[typeof(ToggleBookmarkCommand)]);
            editorToolBar.AddButton(commandManager[typeof(PreviousBookmarkInDocumentCommand)]);
            editorToolBar.AddButton(commandManager[typeof(NextBookmarkInDocumentCommand)]);
            editorToolBar.AddButton(commandManager[typeof(ClearBookmarksCommand)]);
        }

    }
}

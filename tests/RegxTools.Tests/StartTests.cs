/*
 * Checks the main window as the fixture's Program.Start left it. It covers the title, visibility,
 * the top-level menu texts in order, a named toolbar, the regex pane shown, and a first document
 * that has no file or one whose name begins with "Default".
 */
using System.Linq;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Services;
using Xunit;

namespace RegxTools.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture _program;

        public StartTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void MainWindowShowsMenusToolbarsAndDefaultDocument()
        {
            _program.Run(delegate
            {
                MainForm form = _program.MainForm;
                Assert.Equal("RegxTools", form.Text);
                Assert.True(form.Visible);
                MenuStrip menu = (MenuStrip)ServiceManager.Application.MainMenu;
                string[] menus = menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "文件(&F)", "编辑(&E)", "视图(&V)", "测试(&D)", "生成(&B)", "工具(&T)", "帮助(&H)" }, menus);
                Assert.NotNull(ServiceManager.Application.ToolBars["文本编辑栏"]);
                Assert.True(form.RegexVisible);
                // A document with no FileInfo is mapped to "Default", so an unsaved first tab
                // passes as well.
                Assert.StartsWith("Default", ServiceManager.EditorContainer[0].FileInfo == null ? "Default" : ServiceManager.EditorContainer[0].FileInfo.Name);
            });
        }
    }
}

/*
 * Checks that settings saved by Settings.Save come back through Settings.Load, and that changing a
 * setting property reaches an open editor and the main window at once. It also checks how the
 * options tree groups its pages. The first two tests work on the live program's UI thread through
 * the fixture, while the tree test builds a tree of its own on the test thread.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Controls.Options;
using Wellalix.Tools.RegxTools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// The settings file, and settings changes reaching the open windows at once.
    /// </summary>
    [Collection("Program")]
    public class SettingsTests
    {
        private readonly ProgramFixture _program;

        public SettingsTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            _program.Run(delegate
            {
                Settings settings = ServiceManager.Settings;
                float size = settings.EditorFontSize;
                settings.EditorFontSize = 13.5F;
                settings.FormSize = new System.Drawing.Size(640, 480);
                // Adds the custom setting "a" = "b", read back below from the first custom group.
                ServiceManager.SettingsManager.GetSettings(System.Guid.Empty, "page").Add(new Setting("a", "b"));
                settings.Save();
                // The font size is put back in memory after saving, so the read-back can only get
                // 13.5 from the file.
                settings.EditorFontSize = size;

                Settings read = Settings.Load(Paths.SettingsFile);
                Assert.Equal(13.5F, read.EditorFontSize);
                Assert.Equal(new System.Drawing.Size(640, 480), read.FormSize);
                // References are compared by content, as string arrays.
                Assert.Equal(settings.References.ToStringArray(), read.References.ToStringArray());
                Assert.Equal("b", read.CustomSettings[0].Settings[0].Value);
            });
        }

        [Fact]
        public void ChangedSettingReachesTheEditorAndTheWindow()
        {
            _program.Run(delegate
            {
                CodeTabPage page = (CodeTabPage)ServiceManager.EditorContainer.LoadText("settings", "x");
                Settings settings = ServiceManager.Settings;

                settings.ShowLineNumbers = false;
                // No save or reopen is needed: the property setter alone updates the open editor.
                Assert.False(page.CodeEditor.ShowLineNumbers);
                settings.ShowLineNumbers = true;
                Assert.True(page.CodeEditor.ShowLineNumbers);

                ServiceManager.CommandManager[typeof(ViewRegxOutputCommand)].Execute();
                Assert.False(_program.MainForm.RegexVisible);
                // The command's Selected state follows the pane's visibility. Running it a second
                // time shows the pane again, so later tests find it visible.
                Assert.False(ServiceManager.CommandManager[typeof(ViewRegxOutputCommand)].Selected);
                ServiceManager.CommandManager[typeof(ViewRegxOutputCommand)].Execute();
                Assert.True(_program.MainForm.RegexVisible);
            });
        }
    
        [Fact]
        public void OptionsTreeNestsPagesUnderTheNameBeforeTheBar()
        {
            // The tree is never shown; the page control types come from the settings manager, and
            // each node's Tag holds its control's type.
            using (TreeView tree = new TreeView())
            {
                OptionsForm.AddPageNodes(tree.Nodes, ((SettingsManager)ServiceManager.SettingsManager).SettingsControls);
                Assert.Equal(new[] { "常规", "文本编辑器", "正则表达示", "文件" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("快捷启动", tree.Nodes[0].Nodes[0].Text);
                Assert.Equal(typeof(ShortcutsControl), tree.Nodes[0].Nodes[0].Tag);
                Assert.Equal("字体", tree.Nodes[1].Nodes[0].Text);
                Assert.Equal(typeof(FontsControl), tree.Nodes[1].Nodes[0].Tag);
            }
        }
    }
}

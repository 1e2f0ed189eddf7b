/*
 * Exercises the editor container behind the tabs: opening files as editors, editing and saving
 * them, and closing them. It also covers the File menu's New and Open submenus, loading a saved
 * snippet project and reading the files of an older .csproj. Files are written under the fixture's
 * home folder with _program.WriteFile and opened with _program.OpenFile. Anything that touches
 * controls, commands or ServiceManager state runs inside _program.Run. The container, command
 * manager and settings are shared by the whole "Program" collection, so tests measure counts
 * against what is already open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// Opening, saving and closing documents through CodeTabControl, and projects of them.
    /// </summary>
    [Collection("Program")]
    public class DocumentTests
    {
        private readonly ProgramFixture _program;

        public DocumentTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void OpenedFileIsSelectedWithItsLanguage()
        {
            // Close and Save All follow the open editors.
            ICommand[] commands = { ServiceManager.CommandManager[typeof(CloseEditorCommand)], ServiceManager.CommandManager[typeof(SaveAllCommand)] };
            // Both commands are switched off first, so finding them on afterwards shows that
            // opening an editor turned them on.
            _program.Run(delegate { foreach (ICommand command in commands) command.Enabled = false; });
            IEditor editor = _program.OpenFile(_program.WriteFile("open.cs", "class A { }"));
            _program.Run(delegate
            {
                Assert.All(commands, command => Assert.True(command.Enabled));
                Assert.Same(editor, ServiceManager.Editor);
                // The .cs extension selects the C# language, and the tab is titled with the bare
                // file name.
                Assert.Equal("C#", editor.Language.Name);
                Assert.Equal("open.cs", ((TabPage)editor).Text);
                Assert.Equal("class A { }", editor.Text);
            });
        }

        [Fact]
        public void EditMarksTheTabAndSaveWritesTheFile()
        {
            string file = _program.WriteFile("save.txt", "one");
            IEditor editor = _program.OpenFile(file);
            _program.Run(delegate
            {
                // The opened file's caret is at offset 0, so the insert gives "new one". The tab
                // gains " *" while the file is modified and loses it once Save returns true.
                editor.InsertText("new ");
                Assert.True(editor.Modified);
                Assert.Equal("save.txt *", ((TabPage)editor).Text);
                Assert.True(editor.Save());
                Assert.Equal("save.txt", ((TabPage)editor).Text);
            });
            Assert.Equal("new one", File.ReadAllText(file));
        }

        [Fact]
        public void ClosingRemovesTheTabAndRaisesTheEvents()
        {
            IEditor editor = _program.OpenFile(_program.WriteFile("close.txt", "x"));
            IEditor next = _program.OpenFile(_program.WriteFile("next.txt", "y"));
            _program.Run(delegate
            {
                IEditorContainer container = ServiceManager.EditorContainer;
                container.SelectedEditor = editor;
                int count = container.Count;
                IEditor closed = null;
                // The handler is removed straight after Close so that it does not keep firing
                // during later tests on the shared container.
                EditorEventHandler handler = delegate(object sender, EditorEventArgs e) { closed = e.Editor; };
                container.EditorClosed += handler;
                Assert.True(editor.Close());
                container.EditorClosed -= handler;
                Assert.Same(editor, closed);
                Assert.Equal(count - 1, container.Count);
                Assert.Equal(-1, container.IndexOf(editor));
                // The tab that takes its place is shown, and typing goes into it.
                Assert.Same(next, container.SelectedEditor);
                Assert.True(((Control)next).Visible);
                Assert.True(((Control)next).ContainsFocus);
            });
        }

        [Fact]
        public void NewMenuListsTheTemplatesAndOpenMenuTheFileDialog()
        {
            // A template added after start appears when the menu opens.
            File.WriteAllText(Path.Combine(_program.Run(() => ServiceManager.Settings.TemplatesPath), "Extra.cs"), "");
            // Extra.cs is only written to disk and never opened, so finding it below shows that
            // the New submenu reads the templates folder when it drops down.
            _program.Run(delegate
            {
                // Menu items are looked up by their displayed captions, accelerator marks
                // included.
                IMenu fileMenu = ServiceManager.Application.MainMenu.MenuItems["文件(&F)"];
                ToolStripMenuItem newMenu = (ToolStripMenuItem)fileMenu.MenuItems["新建(&N)"];
                ToolStripMenuItem openMenu = (ToolStripMenuItem)fileMenu.MenuItems["打开(&O)"];
                ((ToolStripMenuItem)fileMenu).ShowDropDown();
                newMenu.ShowDropDown();
                Assert.Contains("Default.cs", newMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Contains("Extra.cs", newMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                openMenu.ShowDropDown();
                Assert.Equal("打开文件(&O)...", openMenu.DropDownItems[0].Text);
                // Opening it again clears away the items made before, which still follow their command.
                openMenu.HideDropDown();
                openMenu.ShowDropDown();
                ICommand open = ServiceManager.CommandManager[typeof(OpenFileCommand)];
                // Switching the command off and back on pushes the change to every menu item made
                // for it, including the items from the first drop-down; the test fails if that
                // throws.
                open.Enabled = false;
                open.Enabled = true;
                ((ToolStripMenuItem)fileMenu).HideDropDown();
            });
        }

        [Fact]
        public void SavedProjectOpensItsSnippetsWithTheSelectedOne()
        {
            string first = _program.WriteFile("p1.cs", "class P1 { }");
            string second = _program.WriteFile("p2.cs", "class P2 { }");
            string projectFile = Path.Combine(_program.Home, "two.scproj");
            // The project lists two snippets and one reference, and marks the second snippet
            // (index 1) as selected.
            SnippetProject project = new SnippetProject();
            project.SelectedIndex = 1;
            project.References.Add(typeof(SnippetProject).Assembly.Location);
            project.Infos.Add(new SnippetInfo(first));
            project.Infos.Add(new SnippetInfo(second));
            project.Save(projectFile);

            _program.Run(delegate
            {
                IEditorContainer container = ServiceManager.EditorContainer;
                int count = container.Count;
                // Loading appends both snippets after the editors already open, so the first of
                // them sits at index count. It also selects p2.cs and adds the project's reference
                // to the program's settings.
                container.LoadProject(new FileInfo(projectFile));
                Assert.Equal(count + 2, container.Count);
                Assert.Equal("p2.cs", container.SelectedEditor.FileInfo.Name);
                Assert.Equal("class P1 { }", container[count].Text);
                Assert.Contains(typeof(SnippetProject).Assembly.Location, ServiceManager.Settings.References.ToStringArray());
            });
        }
    
        [Fact]
        public void ImportReadsTheSourceFilesOfAnOldProject()
        {
            // An older project layout that lists C#, VB, ASPX and icon files, one of them in a
            // subfolder given with a backslash path.
            string projectFile = _program.WriteFile("old.csproj", "<VisualStudioProject><CSHARP><Files><Include>"
                + "<File RelPath=\"A.cs\" /><File RelPath=\"Sub\\B.vb\" /><File RelPath=\"Page.aspx\" /><File RelPath=\"App.ico\" />"
                + "</Include></Files></CSHARP></VisualStudioProject>");
            // The reader is private and static, so it is called through reflection with the
            // project path as its only argument.
            FileInfo[] files = (FileInfo[])typeof(ImportVisualStudioProjectCommand)
                .GetMethod("GetFilesFromCSharpProject", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { projectFile });
            // Source and page files come back by bare name in project order, and the icon is
            // dropped.
            Assert.Equal(new[] { "A.cs", "B.vb", "Page.aspx" }, files.Select(f => f.Name));
        }
    }
}

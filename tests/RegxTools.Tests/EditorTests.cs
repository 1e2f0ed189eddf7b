/*
 * Drives an open editor through the IEditor calls and the program's command objects. It covers
 * undo and redo, the clipboard, bookmarks, the status bar, indenting and the Go To Line dialog.
 * Each test opens a fresh editor with Open and then does all its work in one _program.Run
 * delegate. Commands are executed by type through ServiceManager.CommandManager, as the menus
 * would run them. Select takes a start offset and a length, both counted in characters from the
 * start of the text.
 */
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Forms;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// Editing through CodeTabPage (IEditor) and the program's commands, on the stand-in editor.
    /// </summary>
    [Collection("Program")]
    public class EditorTests
    {
        private readonly ProgramFixture _program;

        public EditorTests(ProgramFixture program)
        {
            _program = program;
        }

        private IEditor Open(string text)
        {
            // LoadText opens a new editor from the name "edit" and the given text, and returns it.
            return _program.Run(() => ServiceManager.EditorContainer.LoadText("edit", text));
        }

        private static void Execute<T>()
        {
            // Must be called inside _program.Run, like every other use of the command manager in
            // these tests.
            ServiceManager.CommandManager[typeof(T)].Execute();
        }

        [Fact]
        public void UndoAndRedoFollowTheEdits()
        {
            IEditor editor = Open("abc");
            _program.Run(delegate
            {
                // Offset 3 is the end of "abc", so the typed d is appended.
                editor.Select(3, 0, true);
                editor.InsertText("d");
                Assert.Equal("abcd", editor.Text);
                Assert.True(editor.CanUndo);
                Execute<UndoCommand>();
                Assert.Equal("abc", editor.Text);
                Assert.True(editor.CanRedo);
                Execute<RedoCommand>();
                Assert.Equal("abcd", editor.Text);
            });
        }

        [Fact]
        public void CutAndPasteGoThroughTheClipboard()
        {
            IEditor editor = Open("one two");
            _program.Run(delegate
            {
                // Start 0 and length 4 select "one ".
                editor.Select(0, 4, true);
                Execute<CutCommand>();
                Assert.Equal("two", editor.Text);
                Assert.Equal("one ", Clipboard.GetText());
                // Offset 3 is the end of the remaining "two".
                editor.Select(3, 0, true);
                Execute<PasteCommand>();
                Assert.Equal("twoone ", editor.Text);
            });
        }

        [Fact]
        public void BookmarksAreReachedInTurnAndCleared()
        {
            IEditor editor = Open("l0\nl1\nl2\nl3\nl4");
            _program.Run(delegate
            {
                // Rows 1 and 3 (zero-based) are marked, and the caret starts on row 0.
                editor.ToggleBookmark(1);
                editor.ToggleBookmark(3);
                editor.Select(0, 0, true);
                editor.GoToNextBookmark();
                Assert.Equal(1, editor.Position.Line);
                editor.GoToNextBookmark();
                Assert.Equal(3, editor.Position.Line);
                // Going past the last bookmark wraps to the first, and going back from the first
                // wraps to the last.
                editor.GoToNextBookmark();
                Assert.Equal(1, editor.Position.Line);
                editor.GoToPreviousBookmark();
                Assert.Equal(3, editor.Position.Line);

                editor.ClearBookmarks();
                // With no bookmarks left, the caret stays on row 3.
                editor.GoToNextBookmark();
                Assert.Equal(3, editor.Position.Line);
            });
        }

        [Fact]
        public void StatusBarShowsTheCaretLineAndColumn()
        {
            IEditor editor = Open("ab\ncdef");
            _program.Run(delegate
            {
                // "ab\n" is three characters, so offset 5 is on the second row, third column; the
                // status bar counts both from 1.
                editor.Select(5, 0, true);
                Assert.Equal("行 2", _program.Find<StatusStrip>("statusBar1").Items["lineStatusStripLabel"].Text);
                Assert.Equal("列 3", _program.Find<StatusStrip>("statusBar1").Items["colStatusStripLabel"].Text);
            });
        }
    
        [Fact]
        public void IndentAndOutdentChangeEverySelectedLine()
        {
            IEditor editor = Open("a\nb\nc");
            _program.Run(delegate
            {
                // Offsets 0 to 3 cover "a\nb", so only the first two rows are indented and "c" is
                // left alone; outdenting removes the same tabs.
                editor.Select(0, 3, true);
                Execute<IncreaseIndentCommand>();
                Assert.Equal("\ta\n\tb\nc", editor.Text);
                Execute<DecreaseIndentCommand>();
                Assert.Equal("a\nb\nc", editor.Text);
            });
        }

        [Fact]
        public void GoToLineFormMovesTheCaretToTheLine()
        {
            IEditor editor = Open("l1\nl2\nl3\nl4");
            _program.Run(delegate
            {
                using (GoToLineForm form = new GoToLineForm(ServiceManager.Instance))
                {
                    form.Show();
                    foreach (Control control in form.Controls)
                    {
                        if (control is TextBox) control.Text = "3";
                    }
                    foreach (Control control in form.Controls)
                    {
                        if (control.Text == "确定") ((Button)control).PerformClick();
                    }
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal(2, editor.Position.Line);
            });
        }
    }
}

/*
 * Checks find and replace on a short document opened in the running program, both through the
 * find-next command and by calling Find and ReplaceAll directly. Each test gets its own copy of
 * Text from Open, with the caret at the start. Each test runs its steps on the program's UI thread
 * through the shared fixture, because the editor and the services belong to that thread.
 */
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// Find and replace through FindReplaceService, its commands and IEditor.
    /// </summary>
    [Collection("Program")]
    public class FindTests
    {
        /// <summary>
        /// "foo Foo\n" is 8 characters, so lowercase "foo" stands at offsets 0, 8 (inside "foobar")
        /// and 15, and "Foo" stands at 4.
        /// </summary>
        private const string Text = "foo Foo\nfoobar foo";

        private readonly ProgramFixture _program;

        public FindTests(ProgramFixture program)
        {
            _program = program;
        }

        private IEditor Open()
        {
            return _program.Run(delegate
            {
                IEditor editor = ServiceManager.EditorContainer.LoadText("find", Text);
                editor.Select(0, 0, true);
                return editor;
            });
        }

        [Fact]
        public void FindNextCommandSelectsEachMatchInTurnUntilTheEnd()
        {
            IEditor editor = Open();
            _program.Run(delegate
            {
                ServiceManager.FindReplace.FindText = "foo";
                ServiceManager.CommandManager[typeof(FindNextCommand)].Execute();
                Assert.Equal(0, editor.Selection.StartOffset);
                // The second run lands on "Foo" at 4, so with only FindText set the command
                // matches regardless of case.
                ServiceManager.CommandManager[typeof(FindNextCommand)].Execute();
                Assert.Equal(4, editor.Selection.StartOffset);
                Assert.Equal("Foo", editor.SelectedText);
            });
        }

        [Fact]
        public void MatchCaseWholeWordAndRegexNarrowTheSearch()
        {
            IEditor editor = Open();
            _program.Run(delegate
            {
                FindReplaceService find = ServiceManager.FindReplace;
                Assert.True(find.Find("foo", true, true, false));
                Assert.Equal(0, editor.Selection.StartOffset);
                // With match case and whole word on, "Foo" at 4 and "foobar" at 8 are skipped, so
                // the second find reaches 15 and a third returns false instead of wrapping.
                Assert.True(find.Find("foo", true, true, false));
                Assert.Equal(Text.LastIndexOf("foo"), editor.Selection.StartOffset);
                Assert.False(find.Find("foo", true, true, false));

                editor.Select(0, 0, true);
                // "Foo" is followed by a line break, so the first match of f\w+r is "foobar" at 8.
                Assert.True(find.Find(@"f\w+r", false, false, true));
                Assert.Equal("foobar", editor.SelectedText);
                Assert.False(find.Find("baz", false, false, false));
            });
        }

        [Fact]
        public void ReplaceAllReplacesEveryMatch()
        {
            IEditor editor = Open();
            _program.Run(delegate
            {
                // Match case keeps "Foo", and with whole word off the "foo" inside "foobar" is
                // replaced too, so three matches become "bar".
                Assert.Equal(3, ServiceManager.FindReplace.ReplaceAll("foo", "bar", true, false, false));
                Assert.Equal("bar Foo\nbarbar bar", editor.Text);
                // "(b)arbar" matches only "barbar", and $1 puts back the captured "b".
                Assert.Equal(1, ServiceManager.FindReplace.ReplaceAll("(b)arbar", "$1", false, false, true));
                Assert.Equal("bar Foo\nb bar", editor.Text);
            });
        }
    }
}

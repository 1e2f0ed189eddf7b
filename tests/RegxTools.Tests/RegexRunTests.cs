/*
 * Drives the regex pane end to end, with every read of the UI going through the fixture onto the
 * program's thread. Each test opens a new document and fills in the pane's pattern, replacement,
 * match-type radio button and ignore-case box. It then starts a run through MainForm.RegexRun and
 * reads the results from the main window's list view, output box or result box. Run waits until
 * the regex test command is enabled again before returning, so results are read only after the
 * worker ends. Start does the setup alone on the UI thread, for tests that must act while a run is
 * still going.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// The regex test run on the open document, through the regex pane and MainForm.RegexRun.
    /// </summary>
    [Collection("Program")]
    public class RegexRunTests
    {
        private readonly ProgramFixture _program;

        public RegexRunTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// Opens a document with the text, sets the pane and runs; waits for the worker to end.
        /// </summary>
        private IEditor Run(string text, string pattern, string matchTypeText, bool ignoreCase = false, string replacement = "")
        {
            // The end of the worker is seen only through the command becoming enabled again;
            // reading earlier could find the previous run's results.
            IEditor editor = _program.Run(() => Start(text, pattern, matchTypeText, ignoreCase, replacement));
            _program.WaitFor(() => ServiceManager.CommandManager[typeof(RegexTestCommand)].Enabled);
            return editor;
        }

        /// <summary>
        /// On the program's thread: opens a document with the text, sets the pane and starts a run.
        /// </summary>
        private IEditor Start(string text, string pattern, string matchTypeText, bool ignoreCase = false, string replacement = "")
        {
            // The pane is shared across runs, so pattern, replacement, match type and ignore case
            // are all written on every call.
            IEditor opened = ServiceManager.EditorContainer.LoadText("regex", text);
            RegexControl pane = _program.MainForm.RegexControl;
            pane.Pattern = pattern;
            pane.Replacement = replacement;
            Check<RadioButton>(pane, matchTypeText, true);
            Check<CheckBox>(pane, "忽略大小写", ignoreCase);
            _program.MainForm.RegexRun();
            return opened;
        }

        /// <summary>
        /// Searches the whole control tree, recursing into every child including matched ones, and
        /// sets each button of type T with exactly that Text. The casts through object are needed
        /// because T is known only as ButtonBase, which has no Checked.
        /// </summary>
        private static void Check<T>(Control parent, string text, bool value) where T : ButtonBase
        {
            foreach (Control control in parent.Controls)
            {
                T button = control as T;
                if (button != null && button.Text == text)
                {
                    if (button is RadioButton) ((RadioButton)(object)button).Checked = value; else ((CheckBox)(object)button).Checked = value;
                }
                Check<T>(control, text, value);
            }
        }

        private string[][] Rows()
        {
            return _program.Run(() => _program.Find<ListView>("listView1").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray());
        }

        private string Output()
        {
            return _program.Run(() => _program.Find<TextBox>("txtOutput").Text);
        }

        [Fact]
        public void MatchAllListsEveryMatchAndSelectsOneInTheEditor()
        {
            IEditor editor = Run("a1b22c333", @"\d+", "全部匹配");

            // For "a1b22c333" the columns are ordinal, matched text, length and start offset: "22"
            // is the second match, two characters long, starting at 3.
            Assert.Equal(new[] { new[] { "1", "1", "1", "1" }, new[] { "2", "22", "2", "3" }, new[] { "3", "333", "3", "6" } }, Rows());
            Assert.Equal("找到'3'项匹配！", Output());
            // Selecting the second row selects "22" in the editor, so the row's offset and length
            // set the editor selection.
            _program.Run(delegate { _program.Find<ListView>("listView1").Items[1].Selected = true; });
            Assert.Equal("22", _program.Run(() => editor.SelectedText));
        }

        [Fact]
        public void MatchesAreListedWithTheCrossThreadCheckOn()
        {
            // The flag is static for the whole process, so finally turns it back off. While it is
            // on, touching the list from the worker raises an error, so two rows show they were
            // added on the UI thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Run("a1b22", @"\d+", "全部匹配");
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            Assert.Equal(2, Rows().Length);
        }

        [Fact]
        public void StopLeavesRunOffUntilTheWorkerEndsAndTheEndIsHandledOnTheProgramsThread()
        {
            ICommand run = ServiceManager.CommandManager[typeof(RegexTestCommand)];
            bool? endedOffThread = null;
            // The handler notes which thread raised EnabledChanged; if the event never fires the
            // value stays null, and Assert.False on null fails as well.
            EventHandler changed = delegate { endedOffThread = _program.MainForm.InvokeRequired; };
            run.EnabledChanged += changed;
            try
            {
                // A replace runs to its end whatever Stop says, and this pattern backtracks for a while.
                Assert.False(_program.Run(delegate
                {
                    // Start and StopRegexRun share one Invoke, so the worker cannot end between
                    // them; twenty 'a's with no 'b' make (a+)+b backtrack and keep it busy.
                    Start(new string('a', 20), "(a+)+b", "全部替换");
                    _program.MainForm.StopRegexRun();
                    return run.Enabled;
                }));
                _program.WaitFor(() => run.Enabled);
            }
            finally
            {
                run.EnabledChanged -= changed;
            }
            Assert.False(endedOffThread);
        }

        [Fact]
        public void RowsHoldingAMatchAreBookmarked()
        {
            IEditor editor = Run("a1\nb\nc22", @"\d+", "全部匹配");
            _program.Run(delegate
            {
                editor.Select(0, 0, true);
                editor.GoToNextBookmark();
                Assert.Equal(2, editor.Position.Line);
                editor.GoToNextBookmark();
                Assert.Equal(0, editor.Position.Line);
            });
        }

        [Fact]
        public void IgnoreCaseMatchesOtherCase()
        {
            Run("abc", "[A-Z]", "全部匹配", true);
            Assert.Equal(3, Rows().Length);
            // Without ignore case no lowercase letter matches, and the output box shows the
            // no-match text.
            Run("abc", "[A-Z]", "全部匹配", false);
            Assert.Equal("没有找到匹配项！", Output());
        }

        [Fact]
        public void ReplaceShowsTheResultAndLeavesTheDocument()
        {
            IEditor editor = Run("a1b22c333", @"\d+", "全部替换", false, "#");

            // Each run of digits, whatever its length, becomes a single "#".
            Assert.Equal("a#b#c#", _program.Run(() => _program.Find<TextBoxBase>("rtxtResult").Text));
            // The result page is shown from the program's thread, so its box's window is made there.
            Assert.False(_program.Run(() => _program.Find<TextBoxBase>("rtxtResult").InvokeRequired));
            Assert.Equal("a1b22c333", _program.Run(() => editor.Text));
        }

        [Fact]
        public void SplitWritesEachPieceOnItsOwnLine()
        {
            Run("a1b22c333", @"\d+", "分割");
            // Splitting on \d+ gives "a", "b", "c" and an empty piece after the final "333".
            // Because the output also ends with a line break, splitting it adds a fifth, empty
            // item. The \r characters are dropped so CRLF line ends compare the same.
            Assert.Equal(new[] { "a", "b", "c", "", "" }, Output().Replace("\r", "").Split('\n'));
        }

        [Fact]
        public void EmptyPatternIsRefused()
        {
            _program.Run(delegate
            {
                ServiceManager.EditorContainer.LoadText("regex", "abc");
                // A pattern of only spaces counts as empty; the refusal text is read straight
                // after RegexRun, with no wait for a worker.
                _program.MainForm.RegexControl.Pattern = "  ";
                _program.MainForm.RegexRun();
            });
            Assert.Equal("请输入表达示！", Output());
        }

        [Fact]
        public void BadPatternShowsTheErrorAndKeepsEarlierResults()
        {
            Run("a1b22c333", @"\d+", "全部匹配");
            _program.Run(delegate
            {
                // "(" does not parse; the error in the output quotes the pattern, and the three
                // rows from the run before are left in place.
                _program.MainForm.RegexControl.Pattern = "(";
                _program.MainForm.RegexRun();
            });
            Assert.Contains("(", Output());
            Assert.Equal(3, Rows().Length);
        }
    }
}

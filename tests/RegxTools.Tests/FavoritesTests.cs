/*
 * Checks the Favorites store of regex and code libraries, and two forms built on it. Libraries are
 * saved, read back, listed, renamed and deleted by name. FavoriteForm and BuildRegexCodeForm are
 * driven through their controls. Each library test works on the library named by _name and deletes
 * it in a finally block, so a failed assertion does not leave that library behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fireball.CodeEditor.SyntaxFiles;
using Fireball.Windows.Forms;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Forms;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// The regex and code libraries kept as XML files beside the program. In the program's
    /// collection, so no form is built while the program's thread draws: Mono's font code is not
    /// safe to call from two threads at once.
    /// </summary>
    [Collection("Program")]
    public class FavoritesTests
    {
        private readonly ProgramFixture _program;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own GUID-based library
        /// name, and the libraries of different tests do not share a name.
        /// </summary>
        private readonly string _name = "lib" + Guid.NewGuid().ToString("N");

        public FavoritesTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void RegexLibraryIsSavedAndReadBack()
        {
            // The order, the Chinese titles and an empty description all have to survive the round
            // trip.
            Favorites.SaveRegexFavorite(_name, new List<RegexFavorite> { new RegexFavorite("数字", @"\d+", "整数"), new RegexFavorite("词", @"\w+", "") });
            try
            {
                List<RegexFavorite> read = Favorites.LoadRegexLib(_name);
                Assert.Equal(new[] { "数字", "词" }, read.Select(f => f.Title));
                Assert.Equal(@"\d+", read[0].Pattern);
                Assert.Equal("整数", read[0].Description);
                Assert.Contains(_name, Favorites.GetRegexFileList());
            }
            finally
            {
                Favorites.DeleteLib(_name, LibType.RegularExpression);
            }
            // Deleting also removes the library from the list.
            Assert.DoesNotContain(_name, Favorites.GetRegexFileList());
        }

        [Fact]
        public void CodeLibraryKeepsTheLanguageAndCanBeRenamed()
        {
            Favorites.SaveCodeFavorite(_name, new List<CodeFavorite> { new CodeFavorite("hello", "Console.WriteLine(1);", SyntaxLanguage.CSharp) });
            string renamed = _name + "x";
            // Renaming moves the library, so only the new name is deleted in finally.
            Favorites.RenameLib(_name, renamed, LibType.Code);
            try
            {
                Assert.DoesNotContain(_name, Favorites.GetCodeFileList());
                CodeFavorite read = Favorites.LoadCodeLib(renamed).Single();
                Assert.Equal("hello", read.Title);
                Assert.Equal("Console.WriteLine(1);", read.Code);
                // The language is read back with the code as SyntaxLanguage.CSharp.
                Assert.Equal(SyntaxLanguage.CSharp, read.SyntaxLanguage);
            }
            finally
            {
                Favorites.DeleteLib(renamed, LibType.Code);
            }
        }

        private static T Field<T>(FavoriteForm form, string name)
        {
            // Reads a private instance field of the form by name; a wrong name makes GetField
            // return null, and the call then throws.
            return (T)typeof(FavoriteForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// The library drop-downs' command buttons (organise, new library) and an item deselected by
        /// a click on empty space leave the current library and the edited code as they are.
        /// </summary>
        [Fact]
        public void LibraryCommandsAndDeselectingKeepTheLibraryAndTheEdit()
        {
            Favorites.SaveCodeFavorite(_name, new List<CodeFavorite> { new CodeFavorite("hello", "one", SyntaxLanguage.CSharp) });
            try
            {
                _program.Run(delegate
                {
                    using (FavoriteForm form = new FavoriteForm())
                    {
                        // The current regex library is noted so that the drop-down clicks can be
                        // checked against it.
                        form.LoadCodeLib(_name);
                        string regexLib = form.CurrentRegexLibName;
                        foreach (string drop in new[] { "tsdCodeLibOpen", "tspRegexOpen" })
                        {
                            ToolStripDropDownButton open = Field<ToolStripDropDownButton>(form, drop);
                            // OnDropDownItemClicked is protected, so the click on each drop-down's
                            // first button item is raised through reflection.
                            typeof(ToolStripDropDownItem).GetMethod("OnDropDownItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(open, new object[] { new ToolStripItemClickedEventArgs(open.DropDownItems.OfType<ToolStripButton>().First()) });
                        }
                        Assert.Equal(_name, form.CurrentCodeLibName);
                        Assert.Equal(regexLib, form.CurrentRegexLibName);

                        ListView list = Field<ListView>(form, "listViewCode");
                        CodeEditorControl editor = Field<CodeEditorControl>(form, "CodeEditor");
                        // Selecting the item loads its code into the editor; the edit to "two"
                        // must survive the item being deselected.
                        list.Items[0].Selected = true;
                        Assert.Equal("one", editor.Document.Text);
                        editor.Document.Text = "two";
                        list.Items[0].Selected = false;
                        Assert.Equal("two", editor.Document.Text);
                    }
                });
            }
            finally
            {
                Favorites.DeleteLib(_name, LibType.Code);
            }
        }

        [Fact]
        public void GeneratedCodeHoldsThePatternAsAVerbatimString()
        {
            string code = _program.Run(delegate
            {
                using (BuildRegexCodeForm form = new BuildRegexCodeForm())
                {
                    // The pattern is a"b\d. In the verbatim string the quote is doubled and the
                    // backslash is left single.
                    form.Pattern = "a\"b\\d";
                    // Single requires the form to hold exactly one text box directly, and that box
                    // holds the generated code.
                    return form.Controls.OfType<TextBox>().Single().Text;
                }
            });
            Assert.Contains("new Regex(@\"a\"\"b\\d\")", code);
            Assert.Contains("foreach (Match", code);
        }
    }
}

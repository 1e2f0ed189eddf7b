/*
 * Checks the program's build-and-run path from end to end. A snippet is opened in the editor
 * container, and MainForm.CompileAndRun builds it. The result is then read from the lvErrors list,
 * the txtOutput box, the caret or the file system. Every test except the alias test uses the
 * ProgramFixture shared by the "Program" collection. xUnit therefore runs these tests one at a
 * time, and they share one program with its open editors and settings. Work on the program's
 * controls is wrapped in _program.Run, which hands back the delegate's result.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Wellalix.Tools;
using Wellalix.Tools.Languages;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// Building and running C# snippets through the C# language and MainForm.CompileAndRun.
    /// </summary>
    [Collection("Program")]
    public class BuildTests
    {
        private readonly ProgramFixture _program;

        public BuildTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void StartRunsTheDefaultTemplateAndShowsItsOutput()
        {
            _program.Run(delegate
            {
                // Passes only if the Default.cs template in the templates folder builds with no
                // errors and prints Hello World!.
                string template = Path.Combine(ServiceManager.Settings.TemplatesPath, "Default.cs");
                ServiceManager.EditorContainer.LoadFile(new FileInfo(template), true);
                _program.MainForm.CompileAndRun(false, null, CompileType.Normal, true);
            });
            Assert.Equal(0, _program.Run(() => _program.Find<ListView>("lvErrors").Items.Count));
            Assert.Contains("Hello World!", _program.Run(() => _program.Find<TextBox>("txtOutput").Text));
        }

        [Fact]
        public void SyntaxErrorIsListedAndItsRowMovesTheCaret()
        {
            IEditor editor = _program.OpenFile(_program.WriteFile("Bad.cs", "class A\n{\n    void M() { int x = }\n}\n"));
            _program.Run(() => _program.MainForm.CompileAndRun(false, null, CompileType.Normal, true));

            ListView errors = _program.Find<ListView>("lvErrors");
            Assert.NotEqual(0, _program.Run(() => errors.Items.Count));
            Assert.Equal("3", _program.Run(() => errors.Items[0].SubItems[1].Text));
            // GetOffset takes a one-based row and column: "class A\n{\n" is 10 characters, so row
            // 3, column 5 is offset 10 + 4 = 14.
            Assert.Equal("class A\n{\n".Length + 4, _program.Run(() => editor.GetOffset(3, 5)));

            // A left click on the row jumps to the error.
            _program.Run(delegate
            {
                ((TabControl)errors.Parent.Parent).SelectedTab = (TabPage)errors.Parent;
                errors.Items[0].Selected = true;
                // OnMouseUp is protected, so it is reached through reflection; the error list's
                // tab and its first row are selected first, as they would be before a real click.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(errors, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            });
            // Position.Line is zero-based, so the error's row 3 becomes 2.
            Assert.Equal(2, _program.Run(() => editor.Position.Line));
        }

        [Fact]
        public void CommandPromptRunStartsInTheOutputFolder()
        {
            // The fake command shell prints its working directory. chmod makes it runnable, and
            // the comspec variable points the program at it, so the last output line is the folder
            // the run started in.
            string shell = _program.WriteFile("comspec", "#!/bin/sh\npwd\n");
            Process.Start("chmod", "+x " + shell).WaitForExit();
            Environment.SetEnvironmentVariable("comspec", shell);
            _program.OpenFile(_program.WriteFile("Prompt.cs", "class P { static void Main() { } }"));
            _program.Run(delegate
            {
                ServiceManager.Settings.RunFromCommandPrompt = true;
                try
                {
                    _program.MainForm.CompileAndRun(false, null, CompileType.Normal, true);
                }
                finally
                {
                    // Reset in finally so that the setting does not carry over into the other
                    // tests that share the program.
                    ServiceManager.Settings.RunFromCommandPrompt = false;
                }
            });
            string folder = _program.Run(() => _program.Find<TextBox>("txtOutput").Text).Trim().Split('\n').Last().Trim();
            Assert.True(File.Exists(Path.Combine(folder, "output.exe")), folder);
        }

        [Fact]
        public void AliasIsFoundByItsTypeName()
        {
            AliasProvider aliases = new AliasProvider(false);
            aliases.AddAlias("int", "System.Int32");
            // Lookup by type name ignores case, and a type with no alias gives an empty string.
            Assert.Equal("int", aliases.GetAlias("system.int32"));
            Assert.Equal("", aliases.GetAlias("System.String"));
        }

        [Fact]
        public void BuildAllToLibraryWritesTheAssembly()
        {
            _program.OpenFile(_program.WriteFile("Lib.cs", "public class Lib { }"));
            string output = Path.Combine(_program.Home, "lib-out.dll");
            // With CompileType.Library the assembly is written to the path passed in.
            _program.Run(() => _program.MainForm.CompileAndRun(false, output, CompileType.Library, false));
            Assert.True(File.Exists(output));
        }
    }
}

/*
 * Tests PageUtil.GetPageText against a one-shot HttpListener on the loopback address, the URL form
 * after a refused connection, and adding an add-in compiled while the test runs. Fetch serves a
 * single response from a background thread while the calling thread fetches, then joins that
 * thread and closes the listener. The charset tests show that the header's charset is used when it
 * has one. When the header has none the meta tag's charset is used, and UTF-8 when neither gives
 * one.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools;
using Wellalix.Tools.RegxTools.Services;
using Xunit;

namespace RegxTools.Tests
{
    /// <summary>
    /// The page fetcher's charset choice, against a server on the loopback address, and add-ins.
    /// </summary>
    [Collection("Program")]
    public class ToolsTests
    {
        private readonly ProgramFixture _program;

        public ToolsTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// Serves one response with the content type and body, and fetches it with PageUtil.
        /// </summary>
        private static string Fetch(string contentType, byte[] body, out string charset)
        {
            // Next's upper bound is exclusive, so the port is 20000 to 39999; if it is already
            // taken, Start throws and the test fails.
            int port = new Random().Next(20000, 40000);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(delegate()
            {
                // GetContext blocks until the one request arrives, so the thread serves exactly
                // one response and ends.
                HttpListenerContext context = listener.GetContext();
                context.Response.ContentType = contentType;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            server.Start();
            try
            {
                return PageUtil.GetPageText("http://127.0.0.1:" + port + "/page.html", out charset);
            }
            finally
            {
                // The join is bounded at ten seconds so a fetch that fails before reaching the
                // server cannot hang the test.
                server.Join(10000);
                listener.Close();
            }
        }

        [Fact]
        public void PageIsDecodedWithTheCharsetOfItsMetaTag()
        {
            Encoding gbk = Encoding.GetEncoding("gbk");
            string page = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gbk\"></head><body>正则</body></html>";
            string charset;
            // The body is GBK bytes under a header with no charset, so getting the page back
            // unchanged shows it was decoded with the meta tag's charset.
            Assert.Equal(page, Fetch("text/html", gbk.GetBytes(page), out charset));
            Assert.Equal("gbk", charset.ToLower());
        }

        [Fact]
        public void ContentTypeCharsetComesFirstAndUtf8IsTheDefault()
        {
            string charset;
            Assert.Equal("正则", Fetch("text/plain; charset=GBK", Encoding.GetEncoding("gbk").GetBytes("正则"), out charset));
            Assert.Equal("gbk", charset.ToLower());
            // Neither header nor body names a charset here, so UTF-8 is used.
            Assert.Equal("<p>正则</p>", Fetch("text/html", Encoding.UTF8.GetBytes("<p>正则</p>"), out charset));
            Assert.Equal("utf-8", charset.ToLower());
        }

        [Fact]
        public void FailedPageOpenLetsTheAddressBeTriedAgain()
        {
            _program.Run(delegate
            {
                using (OpenUrlForm form = new OpenUrlForm())
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer())
                {
                    // Closes the error message that the refused connection brings up.
                    closer.Tick += delegate { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) open.Close(); };
                    // The click runs on this thread and the error box is modal, so only a timer
                    // ticking inside the modal loop can close it and let PerformClick return.
                    closer.Start();
                    form.Controls.Find("txtURL", true)[0].Text = "127.0.0.1:1/x";
                    Button button = (Button)form.Controls.Find("btnOpen", true)[0];
                    form.Show();
                    button.PerformClick();
                    // An enabled button and a DialogResult still None show the form stayed open
                    // for another try.
                    Assert.True(button.Enabled);
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
            });
        }

        [Fact]
        public void AddedAddInIsCopiedLoadedAndItsCommandRegistered()
        {
            // A fresh name per run keeps the class, file and assembly apart from any earlier run's
            // add-in.
            string name = "AddIn" + Guid.NewGuid().ToString("N");
            string source = _program.WriteFile(name + ".cs", "[Wellalix.Tools.Commands.AutoRegisterCommand] public class " + name
                + "Command : Wellalix.Tools.Commands.CommandBase { public " + name + "Command() : base(\"AddIn.Try\") {} "
                + "public override void Execute() {} public override string Text { get { return \"try\"; } } }");
            // Compiles against the assembly holding CommandBase and System.Drawing, writing the
            // DLL into the test's home folder.
            CompilerParameters parameters = new CompilerParameters(new[] { typeof(CommandBase).Assembly.Location, "System.Drawing.dll" }, Path.Combine(_program.Home, name + ".dll"));
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromFile(parameters, source).Errors.HasErrors);

            _program.Run(delegate
            {
                AddInManager manager = (AddInManager)ServiceManager.Instance.GetService(typeof(AddInManager));
                manager.Add(parameters.OutputAssembly);
                // Add copies the DLL into AddInsFolder, loads it and registers the command class,
                // which carries AutoRegisterCommand.
                Assert.True(File.Exists(Path.Combine(AddInManager.AddInsFolder, name + ".dll")));
                Assert.Contains(manager.AddIns, a => a.GetName().Name == name);
                Assert.Contains(ServiceManager.CommandManager.AddInCommands, c => c.GetType().Name == name + "Command");
                File.Delete(Path.Combine(AddInManager.AddInsFolder, name + ".dll"));
            });
        }
    }
}

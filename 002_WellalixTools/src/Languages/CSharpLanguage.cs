/*
 * Compiles snippet files with CSharpCodeProvider and turns CompileType into the compiler target.
 * It also names the C# template resource, the file extension, the comment prefix and the
 * highlighting file.
 */
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Snippets written in C#, compiled with the framework's C# compiler.
	/// </summary>
	public class CSharpLanguage : LanguageBase
	{
		public override CompileResults Compile(CompileType compileType, string assemblyName, string[] references, string[] files, bool includeSymbols)
		{
			CompilerParameters parameters = new CompilerParameters(references, assemblyName, includeSymbols);
			// Library turns off GenerateExecutable, which gives a DLL; Normal and STA give an
			// executable.
			parameters.GenerateExecutable = (compileType != CompileType.Library);
			if (compileType == CompileType.STA)
			{
				// Only STA switches the executable to a windows target, one without a console.
				parameters.CompilerOptions = "/target:winexe";
			}
			using (CSharpCodeProvider provider = new CSharpCodeProvider())
			{
				// The results are wrapped before the provider is disposed at the end of the using
				// block.
				return new CompileResults(provider.CompileAssemblyFromFile(parameters, files));
			}
		}

		public override Stream DefaultTemplateFileStream
		{
			get { return typeof(CSharpLanguage).Assembly.GetManifestResourceStream("Wellalix.Tools.Resources.Default.cs"); }
		}

		public override string FileExtension
		{
			get { return "cs"; }
		}

		public override string Name
		{
			get { return "C#"; }
		}

		public override string SingleLineCommentPrefix
		{
			get { return "//"; }
		}

		protected override SyntaxHighlightingFile SyntaxHighlightingFile
		{
			get { return new SyntaxHighlightingFile("CSharp.syn", true); }
		}
	}
}

using System.IO;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// A programming language that snippets are written and compiled in.
	/// </summary>
	public interface ILanguage
	{
		CompileResults Compile(CompileType compileType, string assemblyName, string[] references, string[] files, bool includeSymbols);

		SyntaxHighlightingFile DefaultSyntaxHighlightingFile { get; }
		Stream DefaultTemplateFileStream { get; }
		string FileExtension { get; }
		string Name { get; }
		string SingleLineCommentPrefix { get; }
	}
}

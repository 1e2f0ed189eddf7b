using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using Wellalix.Tools.Languages;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Serves as a base class for <see cref="Wellalix.Tools.Languages.ILanguage"/> implementations.
	/// </summary>
	public abstract class LanguageBase : ILanguage
	{
		/// <summary>
		/// Case-sensitive regardless of CaseSensitive; subclasses can override AliasProvider to
		/// change it.
		/// </summary>
		private AliasProvider _aliasProvider = new AliasProvider(true);
		private ServiceContainer _serviceContainer;

		/// <summary>
		/// Constructs a new instance of <see cref="LanguageBase"/>.
		/// </summary>
		protected LanguageBase()
		{}

		/// <summary>
		/// Initializes the <see cref="ILanguage"/> instance.
		/// </summary>
		/// <param name="serviceContainer">A <see cref="ServiceContainer"/> instance.</param>
		public virtual void Initialize(ServiceContainer serviceContainer)
		{
			// Stored for subclasses; ServiceContainer stays null until Initialize is called.
			_serviceContainer = serviceContainer;
		}

		/// <summary>
		/// Compiles the currently selected snippet.
		/// </summary>
		/// <param name="compileType">Kind of output to generate.</param>
		/// <param name="assemblyName">Name of the assembly to generate.</param>
		/// <param name="references">Array of refences to include.</param>
		/// <param name="files">Array of files to include in the compilation.</param>
		/// <param name="includeSymbols">A value indicating whether or not to include debugging symbols in the assembly (with the same name, but ending in ".pdb").</param>
		/// <returns>Compiler results.</returns>
		public abstract CompileResults Compile(CompileType compileType, string assemblyName, string[] references, string[] files, bool includeSymbols);

		/// <summary>
		/// Gets a <see cref="IAliasProvider"/> instance.
		/// </summary>
		/// <value><see cref="IAliasProvider"/> instance.</value>
		public virtual IAliasProvider AliasProvider
		{
			get
			{
				return _aliasProvider;
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the language is case sensitive.
		/// </summary>
		/// <value>True if the language is case sensitive, false otherwise.</value>
		public virtual bool CaseSensitive
		{
			get
			{
				// Languages that ignore case must override this.
				return true;
			}
		}

		/// <summary>
		/// Gets the file extension used for snippets of this language.
		/// </summary>
		/// <value>File extension.</value>
		public abstract string FileExtension
		{
			get;
		}

		/// <summary>
		/// Gets a default <see cref="SyntaxHighlightingFile"/> instance.
		/// </summary>
		/// <value>A default <see cref="SyntaxHighlightingFile"/> instance.</value>
		public virtual SyntaxHighlightingFile DefaultSyntaxHighlightingFile
		{
			get
			{
				// Returns the first file marked as default, in array order.
				foreach (SyntaxHighlightingFile file in SyntaxHighlightingFiles)
				{
					if (file.IsDefault)
					{
						return file;
					}
				}

				// Null when no file is marked default, so callers must handle it.
				return null;
			}
		}

		/// <summary>
		/// The default template for new snippets in this language.
		/// </summary>
		/// <value>File stream.</value>
		public abstract Stream DefaultTemplateFileStream
		{
			get;
		}

		/// <summary>
		/// Gets the types that handle the options control of this language.
		/// </summary>
		/// <value><see cref="Type"/> Array.</value>
		public virtual Type[] OptionsControlTypes
		{
			get
			{
				// Empty array, not null, so callers can iterate without a check.
				return new Type[0];
			}
		}

		/// <summary>
		/// Gets a <see cref="object"/> containing semantic parser information.
		/// </summary>
		/// <value><see cref="object"/> instance.</value>
		public virtual object SemanticParser
		{
			get
			{
				// Null means the language has no semantic parser.
				return null;
			}
		}

		/// <summary>
		/// Provides access to the <see cref="ServiceContainer"/> instance.
		/// </summary>
		/// <value><see cref="ServiceContainer"/> instance.</value>
		protected ServiceContainer ServiceContainer
		{
			get
			{
				return _serviceContainer;
			}
		}

		/// <summary>
		/// Gets the small image representing this Language.
		/// </summary>
		/// <value>Small Image.</value>
		public virtual Image SmallImage
		{
			get
			{
				// Null means no image is shown for the language.
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the language supports properties.
		/// </summary>
		/// <value>True if the language supports properties, false otherwise.</value>
		public virtual bool SupportsProperties
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Specifies the <see cref="SyntaxHighlightingFile"/> instance to use for this language.
		/// </summary>
		/// <value>Syntax highlighting file.</value>
		protected virtual SyntaxHighlightingFile SyntaxHighlightingFile
		{
			get
			{
				// Subclasses override this to supply a single highlighting file.
				return null;
			}
		}

		/// <summary>
		/// Gets the <see cref="SyntaxHighlightingFile"/> instances available for this language.
		/// </summary>
		/// <value>Syntax highlighting files.</value>
		public virtual SyntaxHighlightingFile[] SyntaxHighlightingFiles
		{
			get
			{
				// Read once so the property is not evaluated twice.
				SyntaxHighlightingFile file = SyntaxHighlightingFile;

				if (file != null)
				{
					return new SyntaxHighlightingFile[] {file};
				}
				
				// Empty array, not null, when no file is supplied.
				return new SyntaxHighlightingFile[0];
			}
		}

		/// <summary>
		/// Gets a regular expression pattern used by this language.
		/// </summary>
		/// <value>Regular expression pattern.</value>
		public virtual string UsingRegex
		{
			get
			{
				// Null means the language supplies no pattern.
				return null;
			}
		}

		/// <summary>
		/// The name of the language.
		/// </summary>
		/// <value>The name of the language.</value>
		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// Gets the prefix for single-line comment characters.
		/// </summary>
		/// <value>The prefix for single-line comment characters.</value>
		public abstract string SingleLineCommentPrefix
		{
			get;
		}
	}
}

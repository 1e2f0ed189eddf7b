using System.CodeDom.Compiler;
using System.Collections.Specialized;
using Wellalix.Tools.Languages;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Contains compile results for the compiled code.
	/// </summary>
	public class CompileResults
	{
		private CompilerErrorCollection _errors;
		private StringCollection _output;

		/// <summary>
		/// Constructs a new instance of <see cref="CompileResults"/>.
		/// </summary>
		public CompileResults()
		{
			// Both collections start empty, never null.
			_errors = new CompilerErrorCollection();
			_output = new StringCollection();
		}

		/// <summary>
		/// Constructs a new instance of <see cref="CompileResults"/>.
		/// </summary>
		public CompileResults(CompilerResults results)
		{
			_errors = new CompilerErrorCollection();
			_output = new StringCollection();

			// Errors and output are copied so the results do not depend on the CompilerResults
			// object.
			foreach (CompilerError error in results.Errors)
			{
				// Keeps the compiler's error order.
				_errors.Add(error);
			}

			foreach (string line in results.Output)
			{
				// Keeps the compiler's output line order.
				_output.Add(line);
			}
		}

		/// <summary>
		/// Gets the compiler errors.
		/// </summary>
		/// <value>Compiler errors.</value>
		public CompilerErrorCollection Errors
		{
			get
			{
				return _errors;
			}
		}

		/// <summary>
		/// Gets the compiler output.
		/// </summary>
		/// <value>Compiler output.</value>
		public StringCollection Output
		{
			get
			{
				return _output;
			}
		}
	}
}

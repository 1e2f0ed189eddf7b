using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains information about a snippet.
	/// </summary>
	public class SnippetInfo
	{
		/// <summary>
		/// The filename of the snippet.
		/// </summary>
		public string Filename;

		/// <summary>
		/// Constructs a new instance of <see cref="SnippetInfo"/>.
		/// </summary>
		public SnippetInfo()
		{
			// Empty by default so serialization never writes a null name.
			Filename = "";
		}

		/// <summary>
		/// Constructs a new instance of <see cref="SnippetInfo"/>.
		/// </summary>
		public SnippetInfo(string filename)
		{
			Filename = "";
			Filename = filename;
		}
	}
}

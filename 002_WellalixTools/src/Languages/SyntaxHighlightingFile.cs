namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Names a syntax highlighting definition of a language.
	/// </summary>
	public class SyntaxHighlightingFile
	{
		private bool _isDefault;
		private string _name;

		public SyntaxHighlightingFile(string name, bool isDefault)
		{
			_name = name;
			_isDefault = isDefault;
		}

		public bool IsDefault
		{
			get { return _isDefault; }
		}

		public string Name
		{
			get { return _name; }
		}
	}
}

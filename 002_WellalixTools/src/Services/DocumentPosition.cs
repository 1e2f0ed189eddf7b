namespace Wellalix.Tools.Services
{
	/// <summary>
	/// Represents a position within a document.
	/// </summary>
	public class DocumentPosition
	{
		/// <summary>
		/// Both fields are zero-based and fixed once constructed.
		/// </summary>
		private int _character;
		private int _line;

		/// <summary>
		/// Constructs a new instance of <see cref="DocumentPosition"/>.
		/// </summary>
		public DocumentPosition(int line, int character)
		{
			// Note the argument order: line first, then character.
			_line = line;
			_character = character;
		}

		/// <summary>
		/// Gets the character index within the line.
		/// </summary>
		/// <value>Character index, starting at 0.</value>
		public int Character
		{
			get
			{
				return _character;
			}
		}

		/// <summary>
		/// Gets the line index.
		/// </summary>
		/// <value>Line index, starting at 0.</value>
		public int Line
		{
			get
			{
				return _line;
			}
		}
	}
}

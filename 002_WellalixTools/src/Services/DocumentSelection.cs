/*
 * Holds a document range that is fixed at construction as a start and an end, each given both as a
 * character offset and as a DocumentPosition. The values are stored as given, with no check that
 * they agree or that the start comes before the end.
 */
namespace Wellalix.Tools.Services
{
	/// <summary>
	/// A range of a document, as offsets and as positions.
	/// </summary>
	public class DocumentSelection
	{
		private int _endOffset;
		private DocumentPosition _endPosition;
		private int _startOffset;
		private DocumentPosition _startPosition;

		public DocumentSelection(int startOffset, DocumentPosition startPosition, int endOffset, DocumentPosition endPosition)
		{
			_startOffset = startOffset;
			_startPosition = startPosition;
			_endOffset = endOffset;
			_endPosition = endPosition;
		}

		public int EndOffset
		{
			get { return _endOffset; }
		}

		public DocumentPosition EndPosition
		{
			get { return _endPosition; }
		}

		public int StartOffset
		{
			get { return _startOffset; }
		}

		public DocumentPosition StartPosition
		{
			get { return _startPosition; }
		}
	}
}

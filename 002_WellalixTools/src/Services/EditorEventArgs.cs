using System;

namespace Wellalix.Tools.Services
{
	/// <summary>
	/// Handles the editor events of <see cref="IEditorContainer"/>.
	/// </summary>
	public delegate void EditorEventHandler(object sender, EditorEventArgs e);

	/// <summary>
	/// Contains the editor an editor container event is about.
	/// </summary>
	public class EditorEventArgs : EventArgs
	{
		private IEditor _editor;

		public EditorEventArgs(IEditor editor)
		{
			_editor = editor;
		}

		public IEditor Editor
		{
			get { return _editor; }
		}
	}
}

/*
 * Toggles outlining for the selected editor and shows Stop or Start text to match. A
 * HybridDictionary keyed by editor holds each editor's on/off flag. The handlers add true when a
 * file loads, drop the entry on close, and copy the selected editor's flag into _outlining when
 * the selection changes. Only _outlining decides Text, and OnTextChanged is raised after each
 * change to it.
 */
using System;
using System.Collections.Specialized;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Stops outlining.
	/// </summary>
	[AutoRegisterCommand]
	public class StopOutliningCommand : TextEditorCommand
	{
		private const string START_TEXT = "Start A&utomatic Outlining";
		private const string STOP_TEXT = "Sto&p Outlining";

		private bool _outlining;
		private HybridDictionary _status;

		/// <summary>
		/// Constructs a new instance of <see cref="StopOutliningCommand"/>.
		/// </summary>
		public StopOutliningCommand() : base("Edit.StopOutlining")
		{
			_outlining = true;
			_status = new HybridDictionary();
		}

		private void EditorContainer_EditorClosed(object sender, EditorEventArgs e)
		{
			_status.Remove(e.Editor);
		}

		private void EditorContainer_FileLoading(object sender, EditorEventArgs e)
		{
			// Add throws if the same editor is already a key.
			_status.Add(e.Editor, true);
		}

		private void EditorContainer_SelectedEditorChanged(object sender, EventArgs e)
		{
			IEditorContainer editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));
			IEditor editor = editorContainer.SelectedEditor;

			if (editor != null)
			{
				// The editor must already have an entry here, because unboxing a missing value to
				// bool throws.
				_outlining = (bool) _status[editor];
			}

			OnTextChanged();
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			IEditorContainer editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));
			IEditor editor = editorContainer.SelectedEditor;

			if (editor != null)
			{
				if (_outlining)
				{
					editor.StopOutlining();
				}
				else
				{
					editor.StartAutomaticOutlining();
				}

				// Flips the stored flag and mirrors it in _outlining: a stored true becomes false,
				// so Text turns to START_TEXT and the next Execute starts outlining again.
				_outlining = !(bool) _status[editor];
				_status[editor] = _outlining;
				
				OnTextChanged();
			}
		}

		/// <summary>
		/// Used to perform command initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			IEditorContainer editorContainer = (IEditorContainer) ServiceContainer.GetService(typeof(IEditorContainer));
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get
			{
				if (_outlining)
				{
					return STOP_TEXT;
				}
				else
				{
					return START_TEXT;
				}
			}
		}
	}
}

/*
 * Declares the set of open editors, which can be loaded from a file, text or a project, closed
 * singly or all together, indexed, and tracked by which one is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Wellalix.Tools.Services
{
    public interface IEditorContainer
    {
        event EditorEventHandler EditorClosed;
        event EditorEventHandler EditorClosing;
        event EditorEventHandler FileLoaded;
        event EditorEventHandler FileLoading;
        event EventHandler SelectedEditorChanged;

        bool Close(IEditor editor);
        bool CloseAll();
        /// <summary>
        /// This non-generic enumerator yields object items, so loops must cast each item to
        /// IEditor.
        /// </summary>
        System.Collections.IEnumerator GetEnumerator();
        int IndexOf(IEditor editor);
        IEditor LoadFile(FileInfo file, bool isTemplate);
        IEditor LoadText(string title, string text);

        void LoadProject(FileInfo file);

        int Count { get; }
        IEditor this[int index] { get; }
        IEditor SelectedEditor { get; set; }
    }
}

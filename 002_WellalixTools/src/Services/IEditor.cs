/*
 * Declares the contract for one open document in the editor, covering editing, clipboard, undo,
 * bookmarks, outlining, search, highlighting, export, printing and saving. Positions come in two
 * forms: a line and character pair, or an int offset. GetOffset takes the pair and returns an int,
 * which is the form that Select, ToggleBookmarkByOffset and the highlight methods accept.
 */
using System;
using Wellalix.Tools.Languages;
using System.IO;
using System.Drawing;

namespace Wellalix.Tools.Services
{
    public interface IEditor
    {
        /// <summary>
        /// This is a plain EventHandler, so handlers get no selection data and must read Selection
        /// or SelectedText themselves.
        /// </summary>
        event EventHandler SelectionChanged;

        /// <summary>
        /// The warning flag lets one method report both errors and warnings, while ClearErrors
        /// takes no flag.
        /// </summary>
        void AddError(int line, int character, string description, bool warning);
        void ClearBookmarks();
        void ClearErrors();
        /// <summary>
        /// Close, Save and SaveAs return a bool that callers can check before going on.
        /// </summary>
        bool Close();
        void CommentSelection();
        void Copy();
        void Cut();
        void DecreaseIndent();
        void Delete();
        void DeleteHorizontalWhiteSpace();
        void DuplicateLine();
        void ExportHtmlToClipboard();
        void ExportHtmlToFile(FileInfo file);
        void ExportRtfToClipboard();
        int GetOffset(int line, int character);
        bool GoToNextBookmark();
        bool GoToPreviousBookmark();
        void IncreaseIndent();
        void IncrementalSearch();
        void InsertText(string text);
        void MakeLowerCase();
        void MakeUpperCase();
        void Paste();
        void Print();
        void PrintPreview();
        void Redo();
        bool Save();        
        bool SaveAs();
        void SaveAsRtf(string filename);
        void ScrollToCaret();
        void Select(int offset, int length, bool ensureVisible);
        void SelectAll();
        void StartAutomaticOutlining();
        void StopOutlining();
        /// <summary>
        /// The highlight lasts for the given TimeSpan over an offset and length range; the Word
        /// variant takes only an offset and leaves the extent to the implementation.
        /// </summary>
        void TemporarilyHighlight(Color foreColor, Color backColor, TimeSpan time, int offset, int length);
        void TemporarilyHighlightWord(Color foreColor, Color backColor, TimeSpan time, int offset);
        void ToggleAllOutlining();
        void ToggleBookmark(int line);
        void ToggleBookmarkByOffset(int offset);
        void ToggleOutliningExpansion();
        void UncommentSelection();
        void Undo();
        bool SelectNext(string Pattern, bool MatchCase, bool WholeWords, bool UseRegEx);
        void GoToLine(int line); 

        bool CanPaste { get; }
        bool CanRedo { get; }
        bool CanUndo { get; }
        FileInfo FileInfo { get; }
        bool IsTemplate { get; set; }
        ILanguage Language { get; }
        string[] Lines { get; }
        bool Modified { get; }
        DocumentPosition Position { get; }
        /// <summary>
        /// Text has only a getter, so changes to the document go through InsertText, this setter or
        /// the editing commands.
        /// </summary>
        string SelectedText { get; set; }
        DocumentSelection Selection { get; }
        string Text { get; }
    }
}

// Stand-in for the outside editor-control library "Fireball", written from the program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fireball.Windows.Forms;

namespace Fireball.Syntax
{
    /// <summary>
    /// The text of an editor. Rows are separated by "\n" only, and every offset is an index into
    /// <see cref="Text"/>. While an editor shows the document the text lives in the editor's box;
    /// otherwise it is kept here.
    /// </summary>
    public class SyntaxDocument : Component
    {
        private string _text = "";
        private bool _modified;
        private readonly List<int> _bookmarks = new List<int>();

        /// <summary>The editor showing this document, or null.</summary>
        internal CodeEditorControl Editor;

        public SyntaxDocument()
        {
            MaxUndoBufferSize = 1000;
        }

        public SyntaxDocument(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Raised whenever <see cref="Modified"/> changes value.</summary>
        public event EventHandler ModifiedChanged;

        /// <summary>Replaces the whole text; bookmarks and the undo history are cleared.</summary>
        public string Text
        {
            get { return Editor != null ? Editor.BoxText : _text; }
            set
            {
                string text = Normalize(value);
                _bookmarks.Clear();
                if (Editor != null)
                {
                    Editor.LoadText(text);
                }
                else
                {
                    _text = text;
                }
                Modified = true;
            }
        }

        public string[] Lines
        {
            get { return Text.Split('\n'); }
            set { Text = value == null ? "" : string.Join("\n", value); }
        }

        public bool Modified
        {
            get { return _modified; }
            set
            {
                if (_modified != value)
                {
                    _modified = value;
                    ModifiedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Most undo steps the editor keeps.</summary>
        public int MaxUndoBufferSize { get; set; }

        public int UndoStep { get; set; }

        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= RowCount)
                {
                    throw new ArgumentOutOfRangeException("index", index, "No such row.");
                }
                return new Row(this, index);
            }
        }

        public void ClearBookmarks()
        {
            _bookmarks.Clear();
            BookmarksChanged();
        }

        /// <summary>Inserts text at an offset and returns the position just after it.</summary>
        public TextPoint Insert(string text, int xPos)
        {
            text = Normalize(text);
            xPos = Math.Max(0, Math.Min(xPos, Text.Length));
            if (Editor != null)
            {
                Editor.Replace(xPos, 0, text);
            }
            else
            {
                TextPoint at = IntPosToPoint(xPos);
                TextEdited(at.Y, at.X == 0, 0, CountRows(text) - 1);
                _text = _text.Insert(xPos, text);
            }
            return IntPosToPoint(xPos + text.Length);
        }

        /// <summary>Column (X) and row (Y) of an offset, both zero-based.</summary>
        public TextPoint IntPosToPoint(int pos)
        {
            string text = Text;
            pos = Math.Max(0, Math.Min(pos, text.Length));
            int row = 0;
            int rowStart = 0;
            for (int i = 0; i < pos; i++)
            {
                if (text[i] == '\n')
                {
                    row++;
                    rowStart = i + 1;
                }
            }
            return new TextPoint(pos - rowStart, row);
        }

        /// <summary>Offset of a position; the row and column are clamped to the text.</summary>
        internal int PointToIntPos(TextPoint point)
        {
            string text = Text;
            int offset = 0;
            for (int row = 0; row < point.Y; row++)
            {
                int next = text.IndexOf('\n', offset);
                if (next < 0)
                {
                    break;
                }
                offset = next + 1;
            }
            int end = text.IndexOf('\n', offset);
            if (end < 0)
            {
                end = text.Length;
            }
            return offset + Math.Max(0, Math.Min(point.X, end - offset));
        }

        internal int RowCount => CountRows(Text);

        internal bool IsBookmarked(int row)
        {
            return _bookmarks.Contains(row);
        }

        internal void SetBookmark(int row, bool value)
        {
            if (value == IsBookmarked(row))
            {
                return;
            }
            if (value)
            {
                _bookmarks.Add(row);
                _bookmarks.Sort();
            }
            else
            {
                _bookmarks.Remove(row);
            }
            BookmarksChanged();
        }

        /// <summary>Bookmarked rows in ascending order.</summary>
        internal int[] Bookmarks => _bookmarks.ToArray();

        /// <summary>
        /// Called after an edit that started on <paramref name="row"/> (at its start when
        /// <paramref name="atRowStart"/>), removed <paramref name="removedRows"/> line breaks and
        /// added <paramref name="addedRows"/>: bookmarks follow their rows, and bookmarks on rows
        /// that were joined into another row go away. Marks the document modified.
        /// </summary>
        internal void TextEdited(int row, bool atRowStart, int removedRows, int addedRows)
        {
            if (removedRows != addedRows && _bookmarks.Count > 0)
            {
                // Rows up to 'last' keep their place. An edit at the very start of a row moves
                // that row's remaining text, so the row counts as coming after the edit.
                int last = atRowStart ? row - 1 : row;
                List<int> kept = new List<int>();
                foreach (int b in _bookmarks)
                {
                    if (b <= last)
                    {
                        kept.Add(b);
                    }
                    else if (b > last + removedRows)
                    {
                        kept.Add(b - removedRows + addedRows);
                    }
                }
                _bookmarks.Clear();
                _bookmarks.AddRange(kept);
                BookmarksChanged();
            }
            Modified = true;
        }

        /// <summary>Editor takes the text over; the document keeps it again after detaching.</summary>
        internal string Attach(CodeEditorControl editor)
        {
            Editor = editor;
            return _text;
        }

        internal void Detach()
        {
            _text = Editor.BoxText;
            Editor = null;
        }

        internal static string Normalize(string text)
        {
            return text == null ? "" : text.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        internal static int CountRows(string text)
        {
            int rows = 1;
            foreach (char c in text)
            {
                if (c == '\n')
                {
                    rows++;
                }
            }
            return rows;
        }

        private void BookmarksChanged()
        {
            if (Editor != null)
            {
                Editor.RefreshMargin();
            }
        }
    }

    /// <summary>One row of a document.</summary>
    public class Row
    {
        private readonly SyntaxDocument _document;
        private readonly int _index;

        internal Row(SyntaxDocument document, int index)
        {
            _document = document;
            _index = index;
        }

        public bool Bookmarked
        {
            get { return _document.IsBookmarked(_index); }
            set { _document.SetBookmark(_index, value); }
        }
    }

    /// <summary>A position: column X and row Y, both zero-based.</summary>
    public class TextPoint
    {
        public TextPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }
    }

    /// <summary>First and last position of a stretch of text.</summary>
    public class TextRange
    {
        internal TextRange(TextPoint first, TextPoint last)
        {
            FirstColumn = first.X;
            FirstRow = first.Y;
            LastColumn = last.X;
            LastRow = last.Y;
        }

        public int FirstRow { get; private set; }

        public int FirstColumn { get; private set; }

        public int LastRow { get; private set; }

        public int LastColumn { get; private set; }
    }
}

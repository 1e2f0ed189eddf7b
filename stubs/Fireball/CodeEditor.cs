// Stand-in for the outside editor-control library "Fireball", written from the program's callers.
using System;
using System.Text.RegularExpressions;
using Fireball.Syntax;

namespace Fireball.Windows.Forms.CodeEditor
{
    /// <summary>Which pane of a split editor is active (the stand-in has one pane).</summary>
    public enum ActiveView
    {
        BottomRight
    }

    /// <summary>The selection of an editor; offsets index into the document text.</summary>
    public class Selection
    {
        private readonly CodeEditorControl _editor;

        internal Selection(CodeEditorControl editor)
        {
            _editor = editor;
        }

        public int SelStart
        {
            get { return _editor.SelectionStart; }
            set { _editor.SetSelection(value, SelLength); }
        }

        public int SelLength
        {
            get { return _editor.SelectionLength; }
            set { _editor.SetSelection(SelStart, value); }
        }

        public int SelEnd
        {
            get { return SelStart + SelLength; }
            set
            {
                int start = SelStart;
                if (value >= start)
                {
                    _editor.SetSelection(start, value - start);
                }
                else
                {
                    _editor.SetSelection(value, start - value);
                }
            }
        }

        /// <summary>The selected text; setting it replaces the selection and puts the caret after the new text.</summary>
        public string Text
        {
            get { return _editor.BoxText.Substring(SelStart, SelLength); }
            set { _editor.Replace(SelStart, SelLength, SyntaxDocument.Normalize(value)); }
        }

        public TextRange Bounds
        {
            get
            {
                SyntaxDocument document = _editor.Document;
                return new TextRange(document.IntPosToPoint(SelStart), document.IntPosToPoint(SelEnd));
            }
        }

        /// <summary>Puts one tab in front of every selected row.</summary>
        public void Indent()
        {
            _editor.ShiftRows(true);
        }

        /// <summary>Takes one tab (or up to a tab's worth of spaces) off the front of every selected row.</summary>
        public void Outdent()
        {
            _editor.ShiftRows(false);
        }
    }

    /// <summary>The caret of an editor.</summary>
    public class Caret
    {
        private readonly CodeEditorControl _editor;

        internal Caret(CodeEditorControl editor)
        {
            _editor = editor;
        }

        /// <summary>A new point each time: column X and row Y of the end of the selection.</summary>
        public TextPoint Position => _editor.Document.IntPosToPoint(_editor.SelectionStart + _editor.SelectionLength);
    }

    /// <summary>The view of an editor that searches its text.</summary>
    public class EditViewControl
    {
        private readonly CodeEditorControl _editor;

        internal EditViewControl(CodeEditorControl editor)
        {
            _editor = editor;
        }

        /// <summary>
        /// Selects the next match after the current selection, wrapping once to the start of the
        /// text. Returns false when there is none (or the regular expression is not valid).
        /// Empty matches are skipped.
        /// </summary>
        public bool SelectNext(string pattern, bool matchCase, bool wholeWords, bool useRegEx)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return false;
            }
            string expression = useRegEx ? pattern : Regex.Escape(pattern);
            if (wholeWords)
            {
                expression = @"(?<!\w)(?:" + expression + @")(?!\w)";
            }
            RegexOptions options = RegexOptions.Multiline;
            if (!matchCase)
            {
                options |= RegexOptions.IgnoreCase;
            }
            Regex regex;
            try
            {
                regex = new Regex(expression, options);
            }
            catch (ArgumentException)
            {
                return false;
            }
            string text = _editor.BoxText;
            int from = Math.Min(_editor.SelectionStart + _editor.SelectionLength, text.Length);
            Match match = FirstNonEmpty(regex.Match(text, from));
            if (match == null)
            {
                match = FirstNonEmpty(regex.Match(text, 0));
            }
            if (match == null)
            {
                return false;
            }
            _editor.SetSelection(match.Index, match.Length);
            _editor.ScrollToSelection();
            return true;
        }

        private static Match FirstNonEmpty(Match match)
        {
            while (match.Success && match.Length == 0)
            {
                match = match.NextMatch();
            }
            return match.Success ? match : null;
        }
    }
}

namespace Fireball.Windows.Forms.CodeEditor.TextDraw
{
    /// <summary>How the editor draws text (stored only).</summary>
    public enum TextDrawType
    {
        DoubleBorder
    }
}

using System.Text.RegularExpressions;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// Finds and replaces text in the selected editor. The find/replace window is its user
    /// interface; Find, Replace and ReplaceAll do the work without showing anything.
    /// </summary>
    public class FindReplaceService
    {
        private FindReplaceForm _form;

        public FindReplaceService(FindReplaceForm form)
        {
            _form = form;
        }

        public string FindText
        {
            get { return _form.FindText; }
            set { _form.FindText = value; }
        }

        public bool Visible
        {
            get { return _form.Visible; }
            set { _form.Visible = value; }
        }

        public void ShowFind()
        {
            _form.ShowFor(false);
        }

        public void ShowReplace()
        {
            _form.ShowFor(true);
        }

        /// <summary>
        /// Finds the next match of the last find text with the window's options, without showing
        /// the window; with no find text yet the find window is shown instead.
        /// </summary>
        public void FindNext()
        {
            if (FindText.Length == 0)
            {
                ShowFind();
            }
            else
            {
                _form.FindNext();
            }
        }

        /// <summary>
        /// Selects the next match after the selection. Returns false when there is none before
        /// the end of the document; the selection is then left as it was.
        /// </summary>
        public bool Find(string text, bool matchCase, bool wholeWord, bool useRegex)
        {
            IEditor editor = ServiceManager.Editor;
            if (editor == null || text.Length == 0)
            {
                return false;
            }
            DocumentSelection before = editor.Selection;
            if (!editor.SelectNext(text, matchCase, wholeWord, useRegex))
            {
                return false;
            }
            // The editor wraps to the start of the document; a match before the old selection's
            // end was found after wrapping.
            if (editor.Selection.StartOffset < before.EndOffset)
            {
                editor.Select(before.StartOffset, before.EndOffset - before.StartOffset, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the selection when it is a match, then selects the next match; returns whether
        /// there was a next match.
        /// </summary>
        public bool Replace(string text, string replaceText, bool matchCase, bool wholeWord, bool useRegex)
        {
            IEditor editor = ServiceManager.Editor;
            if (editor == null || text.Length == 0)
            {
                return false;
            }
            string replacement = GetReplacement(editor.SelectedText, text, replaceText, matchCase, useRegex);
            if (replacement != null)
            {
                editor.SelectedText = replacement;
            }
            return Find(text, matchCase, wholeWord, useRegex);
        }

        /// <summary>
        /// Replaces every match in the document and returns how many were replaced.
        /// </summary>
        public int ReplaceAll(string text, string replaceText, bool matchCase, bool wholeWord, bool useRegex)
        {
            IEditor editor = ServiceManager.Editor;
            if (editor == null || text.Length == 0)
            {
                return 0;
            }
            DocumentSelection before = editor.Selection;
            int count = 0;
            int end = 0;
            editor.Select(0, 0, false);
            while (editor.SelectNext(text, matchCase, wholeWord, useRegex))
            {
                DocumentSelection s = editor.Selection;
                // A match before the end of the last replacement means the search has wrapped.
                if (s.StartOffset < end)
                {
                    break;
                }
                string replacement = GetReplacement(editor.SelectedText, text, replaceText, matchCase, useRegex) ?? replaceText;
                editor.SelectedText = replacement;
                end = s.StartOffset + replacement.Length;
                editor.Select(end, 0, false);
                count++;
            }
            // The search that ended the loop may have selected a match again.
            if (count == 0)
            {
                editor.Select(before.StartOffset, before.EndOffset - before.StartOffset, true);
            }
            else
            {
                editor.Select(end, 0, true);
            }
            return count;
        }

        /// <summary>
        /// The text that replaces selected when it is a whole match of text ($1 etc. expanded for a
        /// regular expression), or null when it is not.
        /// </summary>
        private static string GetReplacement(string selected, string text, string replaceText, bool matchCase, bool useRegex)
        {
            string pattern = useRegex ? text : Regex.Escape(text);
            Match m = Regex.Match(selected, @"\A(?:" + pattern + @")\z", matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                return null;
            }
            return useRegex ? m.Result(replaceText) : replaceText;
        }
    }
}

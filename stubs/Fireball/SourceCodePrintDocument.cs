// Stand-in for the outside editor-control library "Fireball", written from the program's callers.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

namespace Fireball.Syntax
{
    /// <summary>
    /// Prints the rows of a document, page after page, in the editor's font (or a monospace font
    /// when no editor shows the document). Rows too long for the page are cut off.
    /// </summary>
    public class SourceCodePrintDocument : PrintDocument
    {
        private readonly SyntaxDocument _document;
        private string[] _lines = new string[0];
        private int _next;

        public SourceCodePrintDocument(SyntaxDocument document)
        {
            _document = document;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            _lines = _document.Lines;
            _next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Font font = _document.Editor != null
                ? new Font(_document.Editor.BoxFont, FontStyle.Regular)
                : new Font(FontFamily.GenericMonospace, 10f);
            int tabSize = _document.Editor != null ? _document.Editor.TabSizeValue : 4;
            using (font)
            {
                // Rows are drawn at a point and cut off by the clip: Mono's printer graphics draw
                // nothing in a layout box only one line high.
                Rectangle area = e.MarginBounds;
                e.Graphics.SetClip(area);
                float lineHeight = font.GetHeight(e.Graphics);
                float y = area.Top;
                int first = _next;
                while (_next < _lines.Length && (y + lineHeight <= area.Bottom || _next == first))
                {
                    e.Graphics.DrawString(ExpandTabs(_lines[_next], tabSize), font, Brushes.Black, area.Left, y);
                    y += lineHeight;
                    _next++;
                }
            }
            e.HasMorePages = _next < _lines.Length;
        }

        private static string ExpandTabs(string line, int tabSize)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '\t')
                {
                    sb.Append(' ', tabSize - sb.Length % tabSize);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}

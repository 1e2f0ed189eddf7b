using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Controls
{
    public delegate void HtmlLinkClickedEventHandler(object sender, HtmlLinkClickedEventArgs e);

    public class HtmlLinkClickedEventArgs : EventArgs
    {
        private string _href;
        private bool _handled;

        public HtmlLinkClickedEventArgs(string href)
        {
            _href = href;
        }

        public string Href
        {
            get { return _href; }
        }

        /// <summary>
        /// Set by a handler that dealt with the link; otherwise the label opens the href.
        /// </summary>
        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }
    }

    /// <summary>
    /// A label whose text may hold <c>&lt;a href="..."&gt;</c> anchors; it shows the anchors' text
    /// as links.
    /// </summary>
    public class HtmlLinkLabel : LinkLabel
    {
        private static readonly Regex AnchorRegex = new Regex("<a\\s+href\\s*=\\s*[\"']([^\"']*)[\"']\\s*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public event HtmlLinkClickedEventHandler HtmlLinkClicked;

        public HtmlLinkLabel()
        {
            Links.Clear();
        }

        /// <summary>
        /// Setting the text strips the anchors' tags and makes their text links; getting it
        /// returns the shown text.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                string html = value ?? string.Empty;
                MatchCollection anchors = AnchorRegex.Matches(html);
                // The text is set before the links, so each link lies inside it.
                base.Text = AnchorRegex.Replace(html, "$2");
                Links.Clear();
                int removed = 0;
                foreach (Match match in anchors)
                {
                    Links.Add(match.Index - removed, match.Groups[2].Length, match.Groups[1].Value);
                    removed += match.Length - match.Groups[2].Length;
                }
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            HtmlLinkClickedEventArgs args = new HtmlLinkClickedEventArgs((string)e.Link.LinkData);
            if (HtmlLinkClicked != null)
            {
                HtmlLinkClicked(this, args);
            }
            if (!args.Handled)
            {
                Process.Start(args.Href);
            }
        }
    }
}

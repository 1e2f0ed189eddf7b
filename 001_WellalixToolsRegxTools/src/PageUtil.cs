using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Fetches web pages as text.
    /// </summary>
    public static class PageUtil
    {
        private static readonly Regex CharsetRegex = new Regex("charset\\s*=\\s*[\"']?([\\w\\-]+)", RegexOptions.IgnoreCase);
        private static readonly Regex MetaCharsetRegex = new Regex("<meta[^>]+charset\\s*=\\s*[\"']?([\\w\\-]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Downloads the page and decodes it with the charset of the response's Content-Type, else
        /// of the page's meta tag, else UTF-8; <paramref name="charset"/> gets the charset name used.
        /// </summary>
        public static string GetPageText(string url, out string charset)
        {
            byte[] data;
            string contentType;
            using (WebClient client = new WebClient())
            {
                data = client.DownloadData(url);
                contentType = client.ResponseHeaders[HttpResponseHeader.ContentType];
            }

            Match match = CharsetRegex.Match(contentType ?? string.Empty);
            if (!match.Success)
            {
                // The tags are ASCII, whatever the page's charset.
                match = MetaCharsetRegex.Match(Encoding.ASCII.GetString(data));
            }
            Encoding encoding = Encoding.UTF8;
            charset = "utf-8";
            if (match.Success)
            {
                try
                {
                    encoding = Encoding.GetEncoding(match.Groups[1].Value);
                    charset = match.Groups[1].Value;
                }
                catch (ArgumentException)
                {
                    // An unknown charset name falls back to UTF-8.
                }
            }
            return encoding.GetString(data);
        }
    }
}

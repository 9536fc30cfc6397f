// Stands in for EO.WebBrowser's DOM classes (EO.WebBrowser.DOM; the commercial Chromium control is not served): the
// elements of the page text as loaded, found by id; no script runs.
using System.Net;
using System.Text.RegularExpressions;

namespace EO.WebBrowser.DOM
{
    public class Window
    {
        internal Window(Document document)
        {
            this.document = document;
        }

        public Document document { get; }

        /// <summary>No script engine: the function is not called and there is no result.</summary>
        public object InvokeFunction(string name, params object[] args)
        {
            return null;
        }
    }

    public class Document
    {
        private readonly string _html;

        internal Document(string html)
        {
            _html = html;
        }

        /// <summary>The element with the id in the page as loaded, or null.</summary>
        public Element getElementById(string id)
        {
            var match = Regex.Match(_html, "<(\\w+)[^>]*\\bid\\s*=\\s*[\"']" + Regex.Escape(id) + "[\"'][^>]*>(.*?)</\\1\\s*>",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return match.Success ? new Element(match.Groups[2].Value) : null;
        }
    }

    public class Element
    {
        private readonly string _innerHtml;

        internal Element(string innerHtml)
        {
            _innerHtml = innerHtml;
        }

        public string innerText => WebUtility.HtmlDecode(Regex.Replace(_innerHtml, "<[^>]*>", "")).Trim();
    }
}

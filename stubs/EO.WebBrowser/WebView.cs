// Stands in for EO.WebBrowser's WebView and runtime (EO.WebBrowser; the commercial Chromium control is not served): it
// keeps the URL and the page text it is given, reports each load as completed and offers the page's elements by id.
// It renders nothing and runs no script, so no script calls back (JSExtInvoke is never raised).
using System;
using System.IO;
using System.Text.RegularExpressions;
using EO.WebBrowser.DOM;

namespace EO.WebBrowser
{
    public static class Runtime
    {
        /// <summary>The real runtime checks the key; the stand-in accepts none, so it stays unlicensed.</summary>
        public static void AddLicense(string key)
        {
            Licensed = false;
        }

        internal static bool Licensed { get; private set; }
    }

    public class LoadCompletedEventArgs : EventArgs
    {
        internal LoadCompletedEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    public class JSExtInvokeArgs : EventArgs
    {
        internal JSExtInvokeArgs(string functionName)
        {
            FunctionName = functionName;
        }

        public string FunctionName { get; }
    }

    public class WebView
    {
        private string _url;
        private Window _window;

        /// <summary>Setting it loads the page: a local file is read, other addresses (no network here) give an empty
        /// page. LoadCompleted is raised when the page is in place.</summary>
        public string Url
        {
            get => _url;
            set
            {
                _url = value;
                var path = Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : value;
                var html = !string.IsNullOrEmpty(path) && File.Exists(path) ? File.ReadAllText(path) : "";
                var title = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Title = title.Success ? title.Groups[1].Value.Trim() : value;
                _window = new Window(new Document(html));
                Changed?.Invoke(this, EventArgs.Empty);
                LoadCompleted?.Invoke(this, new LoadCompletedEventArgs(value));
            }
        }

        public string Title { get; set; }

        public object ObjectForScripting { get; set; }

        /// <summary>Filters keyboard and mouse input; the stand-in takes none.</summary>
        public object InputMsgFilter { get; set; }

        public event EventHandler<LoadCompletedEventArgs> LoadCompleted;

        /// <summary>Raised by page scripts through eoapi.extInvoke; the stand-in runs no script.</summary>
        public event EventHandler<JSExtInvokeArgs> JSExtInvoke;

        internal event EventHandler Changed;

        /// <summary>No script engine: the script is not run and there is no result.</summary>
        public object EvalScript(string script)
        {
            return null;
        }

        /// <summary>The loaded page's window, or null before a page is loaded.</summary>
        public Window GetDOMWindow()
        {
            return _window;
        }
    }
}

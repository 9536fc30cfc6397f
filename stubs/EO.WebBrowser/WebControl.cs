// Stands in for EO.WinForm's WebControl (the commercial Chromium control is not served): the Windows Forms host of a
// WebView. It renders no page; it shows the page's title and address and that the browser is a stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;
using EO.WebBrowser;

namespace EO.WinForm
{
    public class WebControl : Control
    {
        private WebView _webView;

        public WebControl()
        {
            ResizeRedraw = true;
        }

        public WebView WebView
        {
            get => _webView;
            set
            {
                if (_webView != null) _webView.Changed -= OnWebViewChanged;
                _webView = value;
                if (_webView != null) _webView.Changed += OnWebViewChanged;
                Invalidate();
            }
        }

        private void OnWebViewChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = (_webView?.Title ?? "") + Environment.NewLine + (_webView?.Url ?? "") + Environment.NewLine +
                       "(Browser-Platzhalter: die Seite wird nicht dargestellt" + (Runtime.Licensed ? ")" : "; keine gültige Lizenz)");
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

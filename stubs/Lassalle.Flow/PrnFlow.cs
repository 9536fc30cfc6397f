// Stands in for Lassalle PrnFlow (Lassalle.PrnFlow; the commercial printing add-on is not served): page setup, preview
// and printing of an AddFlow drawing through System.Drawing.Printing, the drawing scaled onto one page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Lassalle.Flow;

namespace Lassalle.PrnFlow
{
    public class PrnFlow
    {
        private readonly PageSettings _pageSettings = new PageSettings();

        public void PageSetup()
        {
            using (var dialog = new PageSetupDialog { PageSettings = _pageSettings })
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>The printable part of a page in drawing units (pixels at the control's resolution).</summary>
        public SizeF GetPageSize(AddFlow flow)
        {
            var bounds = _pageSettings.Bounds;
            var margins = _pageSettings.Margins;
            using (var g = flow.CreateGraphics())
            {
                // Page sizes are in hundredths of an inch.
                return new SizeF((bounds.Width - margins.Left - margins.Right) * g.DpiX / 100,
                    (bounds.Height - margins.Top - margins.Bottom) * g.DpiY / 100);
            }
        }

        public void Preview(AddFlow flow)
        {
            using (var document = CreateDocument(flow))
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                dialog.ShowDialog();
            }
        }

        public void Print(AddFlow flow)
        {
            using (var document = CreateDocument(flow))
            {
                document.Print();
            }
        }

        private PrintDocument CreateDocument(AddFlow flow)
        {
            var document = new PrintDocument { DefaultPageSettings = _pageSettings };
            document.PrintPage += (sender, e) =>
            {
                var extent = flow.Extent;
                var area = e.MarginBounds;
                if (extent.Width > 0 && extent.Height > 0)
                {
                    // Graphics units are hundredths of an inch here; the drawing is in pixels of 1/96 inch.
                    var scale = Math.Min(1, Math.Min(area.Width / (extent.Width * 100 / 96), area.Height / (extent.Height * 100 / 96))) * 100 / 96;
                    e.Graphics.TranslateTransform(area.Left, area.Top);
                    e.Graphics.ScaleTransform(scale, scale);
                    flow.Draw(e.Graphics, item => true);
                }
                e.HasMorePages = false;
            };
            return document;
        }
    }
}

// Stands in for Lassalle AddFlow's SVG export (Lassalle.Flow.SVG.SVGFlow; the commercial add-on is not served): the
// drawing written as an SVG document of polygons, lines and text.
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Lassalle.Flow.SVG
{
    public static class SVGFlow
    {
        private const string Svg = "http://www.w3.org/2000/svg";

        public static XmlDocument FlowToSVG(AddFlow flow)
        {
            var document = new XmlDocument();
            var extent = flow.Extent;
            var root = Add(document, document, "svg", "width", Number(extent.Width + 1), "height", Number(extent.Height + 1));

            foreach (var link in flow.Nodes.SelectMany(n => n.OutLinks))
            {
                Add(document, root, "polyline", "points", Points(AddFlow.LinePoints(link)), "fill", "none",
                    "stroke", Colour(link.DrawColor), "stroke-width", Number(link.DrawWidth),
                    "stroke-dasharray", link.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid ? "none" : "4,3");
            }
            foreach (var node in flow.Nodes)
            {
                using (var path = node.Shape.CreatePath(node.Rect))
                {
                    path.Flatten();
                    Add(document, root, "polygon", "points", Points(path.PathPoints), "fill", Colour(node.FillColor), "stroke", Colour(node.DrawColor));
                }
                var r = node.Rect;
                Add(document, root, "text", "x", Number(r.X + r.Width / 2), "y", Number(r.Y + r.Height / 2), "text-anchor", "middle",
                        "dominant-baseline", "middle", "font-family", node.Font.FontFamily.Name, "font-size", Number(node.Font.Size), "fill", Colour(node.TextColor))
                    .InnerText = node.Text;
            }
            return document;
        }

        private static XmlElement Add(XmlDocument document, XmlNode parent, string name, params string[] attributes)
        {
            var element = document.CreateElement(name, Svg);
            for (var i = 0; i + 1 < attributes.Length; i += 2)
            {
                element.SetAttribute(attributes[i], attributes[i + 1]);
            }
            parent.AppendChild(element);
            return element;
        }

        private static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        private static string Points(PointF[] points) => string.Join(" ", points.Select(p => Number(p.X) + "," + Number(p.Y)));

        private static string Colour(Color color) => color.A == 0 ? "none" : $"#{color.R:X2}{color.G:X2}{color.B:X2}";
    }
}

// Stands in for Lassalle AddFlow's diagram control (Lassalle.Flow.AddFlow; the commercial control is not served): a
// Windows Forms control that keeps nodes and links and draws them plainly (shapes with text, lines with arrows), with
// zoom, scrolling, selection, tooltips and links drawn by dragging from node to node.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Lassalle.Flow
{
    /// <summary>
    /// Keeps a diagram whose links are reached only through the OutLinks of their origin nodes, and
    /// Items, drawing and hit tests all find them from there. Changed does nothing while more
    /// BeginAction calls have run than EndAction calls; otherwise it sizes the scroll area to
    /// Extent times the zoom and redraws. Painting shifts by the scroll position and scales by the
    /// zoom, and PointToAddFlow undoes both, so hit tests work in drawing units. While editing with
    /// CanDrawLink, a left press on a node starts a link, mouse moves draw the dotted drag line,
    /// and releasing over another node adds the link unless the cycle check or BeforeAddLink
    /// cancels it.
    /// </summary>
    public enum MouseAction
    {
        None,
        Normal,
        Selection,
        DrawNode,
        Simulate
    }

    public enum CycleMode
    {
        /// <summary>Links drawn by the user may not close a cycle.</summary>
        None,
        Cycle
    }

    public enum CursorSetting
    {
        None
    }

    public enum HandleSize
    {
        Normal,
        Large
    }

    public enum ScrollbarsDisplayMode
    {
        Enabled,
        NotWhenNodesOut
    }

    public enum ZoomType
    {
        /// <summary>Each axis is scaled on its own to fill the view.</summary>
        Rectangle,
        KeepAspectRatio,
        Enlarge
    }

    public class AddFlow : UserControl
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private Zoom _zoom = new Zoom(1, 1);
        private int _actionDepth;
        private Node _linkStart;
        private Point _dragPoint;

        public AddFlow()
        {
            Nodes = new NodeCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public NodeCollection Nodes { get; }

        /// <summary>All nodes, then all links.</summary>
        public IEnumerable<Item> Items => Nodes.Cast<Item>().Concat(Links);

        public IEnumerable<Item> SelectedItems => Items.Where(i => i.Selected).ToList();

        /// <summary>The item under the mouse at its last move or press, or null.</summary>
        public Item PointedItem { get; private set; }

        public MouseAction MouseAction { get; set; } = MouseAction.Selection;

        public bool CanDrawNode { get; set; }

        public bool CanDrawLink { get; set; } = true;

        public bool CanLabelEdit { get; set; }

        public bool CanStretchLink { get; set; }

        public bool MultiSel { get; set; }

        public bool DisplayHandles { get; set; }

        public CycleMode CycleMode { get; set; } = CycleMode.Cycle;

        public CursorSetting CursorSetting { get; set; }

        public HandleSize SelectionHandleSize { get; set; }

        public HandleSize LinkHandleSize { get; set; }

        public ScrollbarsDisplayMode ScrollbarsDisplayMode { get; set; }

        /// <summary>The properties nodes added with Nodes.Add(x, y, width, height) start with.</summary>
        public Node DefNodeProp { get; } = new Node(0, 0, 0, 0);

        /// <summary>The properties new links start with.</summary>
        public Link DefLinkProp { get; } = new Link(null, null);

        public Grid Grid { get; } = new Grid();

        public Grid PageGrid { get; } = new Grid();

        public Zoom Zoom
        {
            get => _zoom;
            set
            {
                _zoom = value;
                Changed();
            }
        }

        /// <summary>The size of the drawing, from the origin to the right and bottom edges of the farthest nodes.</summary>
        public SizeF Extent
        {
            get
            {
                var nodes = Nodes.ToList();
                return nodes.Count == 0
                    ? SizeF.Empty
                    : new SizeF(nodes.Max(n => n.Rect.Right), nodes.Max(n => n.Rect.Bottom));
            }
        }

        public event EventHandler<BeforeAddLinkEventArgs> BeforeAddLink;

        public event EventHandler<AfterAddLinkEventArgs> AfterAddLink;

        private IEnumerable<Link> Links => Nodes.SelectMany(n => n.OutLinks);

        /// <summary>Starts a group of changes; the control is redrawn when the group ends.</summary>
        public void BeginAction(int code)
        {
            _actionDepth++;
        }

        public void EndAction()
        {
            _actionDepth = Math.Max(0, _actionDepth - 1);
            Changed();
        }

        /// <summary>Zooms so that the rectangle (in drawing units) fills the view and scrolls to it.</summary>
        public void ZoomRectangle(RectangleF rectangle, ZoomType zoomType)
        {
            if (rectangle.Width <= 0 || rectangle.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return;
            }
            var x = ClientSize.Width / rectangle.Width;
            var y = ClientSize.Height / rectangle.Height;
            Zoom = zoomType == ZoomType.Rectangle ? new Zoom(x, y) : new Zoom(Math.Min(x, y), Math.Min(x, y));
            AutoScrollPosition = new Point((int)(rectangle.X * Zoom.X), (int)(rectangle.Y * Zoom.Y));
        }

        /// <summary>Turns a point of the control's client area into drawing units.</summary>
        public PointF PointToAddFlow(Point point)
        {
            return new PointF((point.X - AutoScrollPosition.X) / _zoom.X, (point.Y - AutoScrollPosition.Y) / _zoom.Y);
        }

        /// <summary>The drawing (or its selected items) as a picture at full size.</summary>
        /// <param name="selectedOnly">Only the selected items.</param>
        /// <param name="emfPlus">Kind of metafile record (the stand-in returns a bitmap).</param>
        /// <param name="dual">Kind of metafile record (the stand-in returns a bitmap).</param>
        public Image ExportMetafile(bool selectedOnly, bool emfPlus, bool dual)
        {
            var extent = Extent;
            var image = new Bitmap(Math.Max(1, (int)Math.Ceiling(extent.Width) + 1), Math.Max(1, (int)Math.Ceiling(extent.Height) + 1));
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(BackColor);
                Draw(g, item => !selectedOnly || item.Selected);
            }
            return image;
        }

        /// <summary>Called after each change of the drawing.</summary>
        internal void Changed()
        {
            if (_actionDepth > 0)
            {
                return;
            }
            if (AutoScroll)
            {
                var extent = Extent;
                AutoScrollMinSize = new Size((int)(extent.Width * _zoom.X), (int)(extent.Height * _zoom.Y));
            }
            Invalidate();
        }

        /// <summary>Draws the links, then the nodes, in drawing units.</summary>
        internal void Draw(Graphics g, Func<Item, bool> include)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var link in Links.Where(l => include(l)))
            {
                DrawLink(g, link);
            }
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (var node in Nodes.Where(n => include(n)))
                {
                    using (var path = node.Shape.CreatePath(node.Rect))
                    using (var fill = new SolidBrush(node.FillColor))
                    using (var pen = new Pen(node.DrawColor, node.Selected ? 2 : 1))
                    using (var text = new SolidBrush(node.TextColor))
                    {
                        g.FillPath(fill, path);
                        g.DrawPath(pen, path);
                        g.DrawString(node.Text, node.Font, text, node.Rect, format);
                    }
                }
            }
        }

        /// <summary>The points of the link's line: straight, cascading (right angles) or as a Bézier curve.</summary>
        internal static PointF[] LinePoints(Link link)
        {
            var a = Centre(link.Org.Rect);
            var b = Centre(link.Dst.Rect);
            // Cascades and curves leave and enter along the main direction of the link.
            var across = Math.Abs(b.X - a.X) > Math.Abs(b.Y - a.Y);
            PointF Bend(PointF from) => across ? new PointF((a.X + b.X) / 2, from.Y) : new PointF(from.X, (a.Y + b.Y) / 2);
            switch (link.Line.Style)
            {
                case LineStyle.Cascade:
                    return new[] { a, Bend(a), Bend(b), b };
                case LineStyle.Bezier:
                    using (var path = new GraphicsPath())
                    {
                        path.AddBezier(a, Bend(a), Bend(b), b);
                        path.Flatten();
                        return path.PathPoints;
                    }
                default:
                    return new[] { a, b };
            }
        }

        private static PointF Centre(RectangleF r) => new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);

        private static void DrawLink(Graphics g, Link link)
        {
            if (link.Line.Hidden)
            {
                return;
            }
            // The line runs between the node centres; the nodes, drawn afterwards, cover its ends.
            var points = LinePoints(link);
            using (var pen = new Pen(link.DrawColor, link.Selected ? link.DrawWidth + 1 : link.DrawWidth) { DashStyle = link.DashStyle })
            using (var brush = new SolidBrush(link.DrawColor))
            {
                g.DrawLines(pen, points);
                pen.DashStyle = DashStyle.Solid;
                DrawArrow(g, pen, brush, link.ArrowDst, points, link.Dst.Rect);
                DrawArrow(g, pen, brush, link.ArrowOrg, Enumerable.Reverse(points).ToArray(), link.Org.Rect);
            }
        }

        /// <summary>The point where the line from inside to outside crosses the rectangle's border.</summary>
        private static PointF Border(RectangleF r, PointF inside, PointF outside)
        {
            for (var i = 0; i < 16; i++)
            {
                var middle = new PointF((inside.X + outside.X) / 2, (inside.Y + outside.Y) / 2);
                if (r.Contains(middle)) inside = middle;
                else outside = middle;
            }
            return outside;
        }

        /// <summary>Draws the arrow where the line enters the rectangle it ends in.</summary>
        private static void DrawArrow(Graphics g, Pen pen, Brush brush, Arrow arrow, PointF[] points, RectangleF end)
        {
            var outside = Array.FindLastIndex(points, p => !end.Contains(p));
            if (arrow.Style == ArrowStyle.None || outside < 0 || outside == points.Length - 1)
            {
                return;
            }
            var from = points[outside];
            var tip = Border(end, points[outside + 1], from);
            var angle = Math.Atan2(tip.Y - from.Y, tip.X - from.X);
            var spread = arrow.Angle == ArrowAngle.Degrees90 ? Math.PI / 4 : Math.PI / 8;
            const float length = 10;
            var head = new[]
            {
                tip,
                new PointF(tip.X - length * (float)Math.Cos(angle - spread), tip.Y - length * (float)Math.Sin(angle - spread)),
                new PointF(tip.X - length * (float)Math.Cos(angle + spread), tip.Y - length * (float)Math.Sin(angle + spread))
            };
            if (arrow.Filled) g.FillPolygon(brush, head);
            else g.DrawPolygon(pen, head);
        }

        private void DrawGrid(Graphics g, Grid grid, SizeF area)
        {
            if (!grid.Draw || grid.Size.Width <= 0 || grid.Size.Height <= 0)
            {
                return;
            }
            using (var pen = new Pen(grid.Color))
            using (var brush = new SolidBrush(grid.Color))
            {
                for (float x = 0; x <= area.Width; x += grid.Size.Width)
                {
                    if (grid.Style == GridStyle.Line)
                    {
                        g.DrawLine(pen, x, 0, x, area.Height);
                        continue;
                    }
                    for (float y = 0; y <= area.Height; y += grid.Size.Height)
                    {
                        g.FillRectangle(brush, x, y, 1, 1);
                    }
                }
                for (float y = 0; grid.Style == GridStyle.Line && y <= area.Height; y += grid.Size.Height)
                {
                    g.DrawLine(pen, 0, y, area.Width, y);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            g.ScaleTransform(_zoom.X, _zoom.Y);
            var extent = Extent;
            var area = new SizeF(Math.Max(extent.Width, ClientSize.Width / _zoom.X), Math.Max(extent.Height, ClientSize.Height / _zoom.Y));
            DrawGrid(g, Grid, area);
            DrawGrid(g, PageGrid, area);
            Draw(g, item => true);
            if (_linkStart != null)
            {
                using (var pen = new Pen(ForeColor) { DashStyle = DashStyle.Dot })
                {
                    g.DrawLine(pen, Centre(_linkStart.Rect), PointToAddFlow(_dragPoint));
                }
            }
        }

        /// <summary>The topmost node at the point, else a link passing near it, else null.</summary>
        private Item HitTest(Point client)
        {
            var p = PointToAddFlow(client);
            foreach (var node in Enumerable.Reverse(Nodes.ToList()))
            {
                using (var path = node.Shape.CreatePath(node.Rect))
                {
                    if (path.IsVisible(p)) return node;
                }
            }
            var tolerance = 4 / Math.Min(_zoom.X, _zoom.Y);
            foreach (var link in Links)
            {
                var points = LinePoints(link);
                for (var i = 0; i + 1 < points.Length; i++)
                {
                    if (Distance(p, points[i], points[i + 1]) <= tolerance) return link;
                }
            }
            return null;
        }

        private static float Distance(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            var length = dx * dx + dy * dy;
            var t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
            float x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        private bool Editing => MouseAction != MouseAction.None && MouseAction != MouseAction.Simulate;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var pointed = HitTest(e.Location);
            if (pointed != PointedItem)
            {
                PointedItem = pointed;
                _toolTip.SetToolTip(this, pointed?.Tooltip ?? "");
            }
            if (_linkStart != null)
            {
                _dragPoint = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            PointedItem = HitTest(e.Location);
            if (Editing && e.Button == MouseButtons.Left)
            {
                if (!(MultiSel && ModifierKeys.HasFlag(Keys.Control)))
                {
                    foreach (var item in Items) item.Selected = false;
                }
                if (PointedItem != null && !(PointedItem is Link link && !link.Selectable))
                {
                    PointedItem.Selected = !PointedItem.Selected || !MultiSel;
                }
                if (CanDrawLink && PointedItem is Node node)
                {
                    _linkStart = node;
                    _dragPoint = e.Location;
                }
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            PointedItem = HitTest(e.Location);
            var start = _linkStart;
            _linkStart = null;
            if (start != null && PointedItem is Node end && end != start)
            {
                AddLinkByUser(start, end);
            }
            Invalidate();
            base.OnMouseUp(e);
        }

        private void AddLinkByUser(Node org, Node dst)
        {
            if (CycleMode == CycleMode.None && Reaches(dst, org))
            {
                return;
            }
            var before = new BeforeAddLinkEventArgs(org, dst);
            BeforeAddLink?.Invoke(this, before);
            if (before.Cancel.Cancel)
            {
                return;
            }
            var link = org.OutLinks.Add(dst);
            AfterAddLink?.Invoke(this, new AfterAddLinkEventArgs(link));
        }

        private static bool Reaches(Node from, Node to)
        {
            var seen = new HashSet<Node>();
            var open = new Stack<Node>(new[] { from });
            while (open.Count > 0)
            {
                var node = open.Pop();
                if (node == to) return true;
                if (!seen.Add(node)) continue;
                foreach (var link in node.OutLinks) open.Push(link.Dst);
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

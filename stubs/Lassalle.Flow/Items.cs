// Stands in for Lassalle AddFlow's items and their properties (Lassalle.Flow; the commercial diagram control is not
// served): nodes and the links between them, kept in the AddFlow control that draws them. Only the members the
// callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Lassalle.Flow
{
    public enum ShapeStyle
    {
        Rectangle,
        RoundRectangle,
        RoundedRectangle01,
        ShadowRoundedRectangle01,
        Ellipse,
        Ellipse2,
        Oval,
        Trapezoid,
        Star6,
        QuadHexagon,
        HexagonR
    }

    public enum ShapeOrientation
    {
        Up,
        PointingSouth
    }

    public enum Alignment
    {
        Center,
        Commute
    }

    public enum AutoSize
    {
        None,
        Grow
    }

    public enum ArrowStyle
    {
        None,
        Standard
    }

    public enum ArrowSize
    {
        Normal
    }

    public enum ArrowAngle
    {
        Normal,
        Degrees90
    }

    public enum LineStyle
    {
        Polyline,
        Cascade,
        Bezier
    }

    public enum Jump
    {
        None,
        Arc
    }

    public enum GridStyle
    {
        Line,
        Scatter
    }

    public class Shape
    {
        public Shape(ShapeStyle style, ShapeOrientation orientation)
        {
            Style = style;
            Orientation = orientation;
        }

        public ShapeStyle Style { get; set; }

        public ShapeOrientation Orientation { get; }

        /// <summary>The outline of the shape in the rectangle.</summary>
        internal GraphicsPath CreatePath(RectangleF r)
        {
            var path = new GraphicsPath();
            float x = r.X, y = r.Y, w = r.Width, h = r.Height, cx = x + w / 2, cy = y + h / 2;
            switch (Style)
            {
                case ShapeStyle.Ellipse:
                case ShapeStyle.Ellipse2:
                case ShapeStyle.Oval:
                    path.AddEllipse(r);
                    break;
                case ShapeStyle.RoundRectangle:
                case ShapeStyle.RoundedRectangle01:
                case ShapeStyle.ShadowRoundedRectangle01:
                    var d = Math.Min(w, h) / 3;
                    if (d <= 0) goto default;
                    path.AddArc(x, y, d, d, 180, 90);
                    path.AddArc(x + w - d, y, d, d, 270, 90);
                    path.AddArc(x + w - d, y + h - d, d, d, 0, 90);
                    path.AddArc(x, y + h - d, d, d, 90, 90);
                    path.CloseFigure();
                    break;
                case ShapeStyle.Trapezoid:
                    path.AddPolygon(new[] { new PointF(x + w / 4, y), new PointF(x + 3 * w / 4, y), new PointF(x + w, y + h), new PointF(x, y + h) });
                    break;
                case ShapeStyle.QuadHexagon:
                case ShapeStyle.HexagonR:
                    path.AddPolygon(new[] { new PointF(x + w / 4, y), new PointF(x + 3 * w / 4, y), new PointF(x + w, cy), new PointF(x + 3 * w / 4, y + h), new PointF(x + w / 4, y + h), new PointF(x, cy) });
                    break;
                case ShapeStyle.Star6:
                    var star = new PointF[12];
                    for (var i = 0; i < 12; i++)
                    {
                        var angle = Math.PI * i / 6 - Math.PI / 2;
                        var factor = i % 2 == 0 ? 0.5f : 0.3f;
                        star[i] = new PointF(cx + (float)Math.Cos(angle) * w * factor, cy + (float)Math.Sin(angle) * h * factor);
                    }
                    path.AddPolygon(star);
                    break;
                default:
                    path.AddRectangle(r);
                    break;
            }
            if (Orientation == ShapeOrientation.PointingSouth)
            {
                using (var turn = new Matrix())
                {
                    turn.RotateAt(180, new PointF(cx, cy));
                    path.Transform(turn);
                }
            }
            return path;
        }

        internal Shape Clone() => new Shape(Style, Orientation);
    }

    public class Arrow
    {
        public Arrow(ArrowStyle style, ArrowSize size, ArrowAngle angle, bool filled)
        {
            Style = style;
            Size = size;
            Angle = angle;
            Filled = filled;
        }

        public ArrowStyle Style { get; set; }

        public ArrowSize Size { get; }

        public ArrowAngle Angle { get; }

        public bool Filled { get; set; }

        internal Arrow Clone() => new Arrow(Style, Size, Angle, Filled);
    }

    public class Line
    {
        /// <param name="roundedCorner">Rounded corners of a cascade line (drawn square by the stand-in).</param>
        /// <param name="orthogonalDynamic">Lets a cascade line follow moved nodes (always so here).</param>
        /// <param name="hidden">The line is not drawn.</param>
        public Line(LineStyle style, bool roundedCorner, bool orthogonalDynamic, bool hidden)
        {
            Style = style;
            Hidden = hidden;
        }

        public LineStyle Style { get; set; }

        internal bool Hidden { get; }

        internal Line Clone() => new Line(Style, false, true, Hidden);
    }

    public class Grid
    {
        /// <summary>Whether the grid is drawn.</summary>
        public bool Draw { get; set; }

        public GridStyle Style { get; set; }

        public Color Color { get; set; } = Color.Silver;

        public Size Size { get; set; } = new Size(20, 20);
    }

    public class Zoom
    {
        public Zoom(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }

        public float Y { get; }
    }

    /// <summary>A node or a link.</summary>
    public abstract class Item
    {
        public virtual string Text { get; set; } = "";

        public string Tooltip { get; set; } = "";

        public Color DrawColor { get; set; } = Color.Black;

        public Font Font { get; set; } = SystemFonts.DefaultFont;

        internal bool Selected { get; set; }

        internal abstract AddFlow Flow { get; }
    }

    public class Node : Item
    {
        internal readonly List<Link> AllLinks = new List<Link>();
        private SizeF _size;

        public Node(float x, float y, float width, float height)
        {
            Location = new PointF(x, y);
            _size = new SizeF(width, height);
        }

        internal PointF Location { get; set; }

        internal RectangleF Rect => new RectangleF(Location, _size);

        internal override AddFlow Flow => FlowOwner;

        internal AddFlow FlowOwner { get; set; }

        public SizeF Size
        {
            get => _size;
            set
            {
                _size = value;
                FlowOwner?.Changed();
            }
        }

        public Color FillColor { get; set; } = Color.White;

        public Color TextColor { get; set; } = Color.Black;

        public Shape Shape { get; set; } = new Shape(ShapeStyle.Rectangle, ShapeOrientation.Up);

        public Alignment Alignment { get; set; }

        /// <summary>Whether the node grows with its text; the stand-in keeps the size the node is given.</summary>
        public AutoSize AutoSize { get; set; }

        public bool XSizeable { get; set; } = true;

        public bool YSizeable { get; set; } = true;

        /// <summary>All links that start or end at the node.</summary>
        public LinkCollection Links => new LinkCollection(this, l => true, true);

        public LinkCollection InLinks => new LinkCollection(this, l => l.Dst == this, false);

        public LinkCollection OutLinks => new LinkCollection(this, l => l.Org == this, true);

        internal void CopyLook(Node from)
        {
            FillColor = from.FillColor;
            TextColor = from.TextColor;
            DrawColor = from.DrawColor;
            Font = from.Font;
            Shape = from.Shape.Clone();
            Alignment = from.Alignment;
            AutoSize = from.AutoSize;
        }
    }

    public class Link : Item
    {
        internal Link(Node org, Node dst)
        {
            Org = org;
            Dst = dst;
        }

        public Node Org { get; }

        public Node Dst { get; }

        internal override AddFlow Flow => Org?.FlowOwner ?? Dst?.FlowOwner;

        public Line Line { get; set; } = new Line(LineStyle.Polyline, false, true, false);

        /// <summary>How crossings with other links are drawn; the stand-in draws plain crossings.</summary>
        public Jump Jump { get; set; }

        public int DrawWidth { get; set; } = 1;

        public DashStyle DashStyle { get; set; } = DashStyle.Solid;

        public Arrow ArrowOrg { get; set; } = new Arrow(ArrowStyle.None, ArrowSize.Normal, ArrowAngle.Normal, true);

        public Arrow ArrowDst { get; set; } = new Arrow(ArrowStyle.Standard, ArrowSize.Normal, ArrowAngle.Normal, true);

        public bool Rigid { get; set; }

        public bool Selectable { get; set; } = true;

        public bool Stretchable { get; set; } = true;

        /// <summary>Set by callers that would draw the link themselves; no draw event is offered, so the link is drawn
        /// as usual.</summary>
        public bool OwnerDraw { get; set; }

        internal void CopyLook(Link from)
        {
            Line = from.Line.Clone();
            Jump = from.Jump;
            DrawWidth = from.DrawWidth;
            DashStyle = from.DashStyle;
            ArrowOrg = from.ArrowOrg.Clone();
            ArrowDst = from.ArrowDst.Clone();
            Rigid = from.Rigid;
            Selectable = from.Selectable;
            Stretchable = from.Stretchable;
            DrawColor = from.DrawColor;
            Font = from.Font;
        }
    }

    /// <summary>The links of a node (all, incoming or outgoing). Enumerating takes a snapshot, so links can be
    /// removed while enumerating.</summary>
    public class LinkCollection : IEnumerable<Link>
    {
        private readonly Node _owner;
        private readonly Func<Link, bool> _filter;
        private readonly bool _outgoing;

        internal LinkCollection(Node owner, Func<Link, bool> filter, bool outgoing)
        {
            _owner = owner;
            _filter = filter;
            _outgoing = outgoing;
        }

        public int Count => _owner.AllLinks.Count(_filter);

        /// <summary>Adds a link between the node and the other node (from the node for outgoing links), with the
        /// AddFlow's default link properties.</summary>
        public Link Add(Node node)
        {
            var link = _outgoing ? new Link(_owner, node) : new Link(node, _owner);
            var defaults = link.Flow?.DefLinkProp;
            if (defaults != null)
            {
                link.CopyLook(defaults);
            }
            link.Org.AllLinks.Add(link);
            if (link.Dst != link.Org)
            {
                link.Dst.AllLinks.Add(link);
            }
            link.Flow?.Changed();
            return link;
        }

        /// <summary>Removes the link from both of its nodes.</summary>
        public void Remove(Link link)
        {
            link.Org.AllLinks.Remove(link);
            link.Dst.AllLinks.Remove(link);
            _owner.FlowOwner?.Changed();
        }

        public IEnumerator<Link> GetEnumerator() => _owner.AllLinks.Where(_filter).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The nodes of an AddFlow.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly AddFlow _flow;
        private readonly List<Node> _nodes = new List<Node>();

        internal NodeCollection(AddFlow flow)
        {
            _flow = flow;
        }

        public int Count => _nodes.Count;

        /// <summary>Adds a node with the AddFlow's default node properties.</summary>
        public Node Add(float x, float y, float width, float height)
        {
            var node = new Node(x, y, width, height);
            node.CopyLook(_flow.DefNodeProp);
            return Add(node);
        }

        public Node Add(Node node)
        {
            node.FlowOwner = _flow;
            _nodes.Add(node);
            _flow.Changed();
            return node;
        }

        /// <summary>Removes the node and its links.</summary>
        public void Remove(Node node)
        {
            foreach (var link in node.Links)
            {
                node.Links.Remove(link);
            }
            _nodes.Remove(node);
            node.FlowOwner = null;
            _flow.Changed();
        }

        public void Clear()
        {
            foreach (var node in _nodes)
            {
                node.AllLinks.Clear();
                node.FlowOwner = null;
            }
            _nodes.Clear();
            _flow.Changed();
        }

        public IEnumerator<Node> GetEnumerator() => _nodes.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BeforeAddLinkEventArgs : EventArgs
    {
        internal BeforeAddLinkEventArgs(Node org, Node dst)
        {
            Org = org;
            Dst = dst;
        }

        public Node Org { get; }

        public Node Dst { get; }

        /// <summary>Setting Cancel.Cancel refuses the link.</summary>
        public CancelEventArgs Cancel { get; } = new CancelEventArgs();
    }

    public class AfterAddLinkEventArgs : EventArgs
    {
        internal AfterAddLinkEventArgs(Link link)
        {
            Link = link;
        }

        public Link Link { get; }
    }
}

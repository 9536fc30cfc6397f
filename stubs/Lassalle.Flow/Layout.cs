// Stands in for Lassalle AddFlow's layout add-ons (Lassalle.Flow.Layout.Tree TFlow and Lassalle.Flow.Layout.Hierarchic
// HFlow; the commercial libraries are not served): the tree layout arranges the nodes of a tree (or forest) in levels
// or in rings around the root, the hierarchic layout arranges any graph in layers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Lassalle.Flow.Layout.Tree
{
    /// <summary>Edge, Single and Tidier place the nodes in levels, Radial in rings around the root.</summary>
    public enum DrawingStyle
    {
        Edge,
        Single,
        Tidier,
        Radial
    }

    /// <summary>Where the root is placed.</summary>
    public enum Orientation
    {
        North,
        East,
        South,
        West,
        NorthToSouth = North,
        SouthToNorth = South,
        WestToEast = West,
        EastToWest = East
    }

    public class TFlowException : Exception
    {
        public TFlowException(string message) : base(message)
        {
        }
    }

    public class TFlow
    {
        public DrawingStyle DrawingStyle { get; set; }

        /// <summary>Space between two levels (between two rings in radial style).</summary>
        public float LayerDistance { get; set; } = 40;

        /// <summary>Space between two neighbouring nodes of a level.</summary>
        public float VertexDistance { get; set; } = 20;

        public Orientation Orientation { get; set; }

        /// <summary>Places the nodes; throws a TFlowException when the links do not form trees (a node with several
        /// parents, or a cycle).</summary>
        public void Layout(AddFlow flow)
        {
            var nodes = flow.Nodes.ToList();
            var children = nodes.ToDictionary(n => n, n => n.OutLinks.Select(l => l.Dst).Where(d => d != n).Distinct().ToList());
            foreach (var node in nodes)
            {
                if (node.InLinks.Select(l => l.Org).Where(o => o != node).Distinct().Count() > 1)
                {
                    throw new TFlowException("The node '" + node.Text + "' has more than one parent.");
                }
            }
            var roots = nodes.Where(n => !n.InLinks.Any(l => l.Org != n)).ToList();
            var reached = new HashSet<Node>();
            foreach (var root in roots)
            {
                Collect(root, children, reached);
            }
            if (reached.Count < nodes.Count)
            {
                throw new TFlowException("The links form a cycle.");
            }

            var centres = DrawingStyle == DrawingStyle.Radial ? Radial(roots, children) : Levels(roots, children);
            var horizontal = Orientation == Orientation.East || Orientation == Orientation.West;
            var reversed = Orientation == Orientation.South || Orientation == Orientation.East;
            LayoutHelper.Place(flow, centres, DrawingStyle != DrawingStyle.Radial && horizontal, reversed && DrawingStyle != DrawingStyle.Radial,
                new SizeF(VertexDistance, VertexDistance));
        }

        private static void Collect(Node node, Dictionary<Node, List<Node>> children, HashSet<Node> reached)
        {
            if (!reached.Add(node)) return;
            foreach (var child in children[node]) Collect(child, children, reached);
        }

        /// <summary>Centres as (across, along) the levels: each subtree takes the width of its children side by side,
        /// and a parent is centred over them.</summary>
        private Dictionary<Node, PointF> Levels(List<Node> roots, Dictionary<Node, List<Node>> children)
        {
            var horizontal = Orientation == Orientation.East || Orientation == Orientation.West;
            float Across(Node n) => horizontal ? n.Size.Height : n.Size.Width;
            float Along(Node n) => horizontal ? n.Size.Width : n.Size.Height;

            var width = new Dictionary<Node, float>();
            float Measure(Node n)
            {
                var span = children[n].Sum(Measure) + VertexDistance * Math.Max(0, children[n].Count - 1);
                return width[n] = Math.Max(Across(n), span);
            }
            var level = new Dictionary<Node, int>();
            var across = new Dictionary<Node, float>();
            void Assign(Node n, float start, int depth)
            {
                level[n] = depth;
                across[n] = start + width[n] / 2;
                var span = children[n].Sum(c => width[c]) + VertexDistance * Math.Max(0, children[n].Count - 1);
                var position = start + (width[n] - span) / 2;
                foreach (var child in children[n])
                {
                    Assign(child, position, depth + 1);
                    position += width[child] + VertexDistance;
                }
            }
            float offset = 0;
            foreach (var root in roots)
            {
                Measure(root);
                Assign(root, offset, 0);
                offset += width[root] + VertexDistance;
            }

            // Each level is as deep as its deepest node.
            var depths = level.GroupBy(p => p.Value).ToDictionary(g => g.Key, g => g.Max(p => Along(p.Key)));
            var starts = new Dictionary<int, float>();
            float along = 0;
            foreach (var depth in depths.Keys.OrderBy(d => d))
            {
                starts[depth] = along;
                along += depths[depth] + LayerDistance;
            }
            return level.ToDictionary(p => p.Key, p => new PointF(across[p.Key], starts[p.Value] + depths[p.Value] / 2));
        }

        /// <summary>Centres in rings around each root; every subtree gets an angle in proportion to its leaves.</summary>
        private Dictionary<Node, PointF> Radial(List<Node> roots, Dictionary<Node, List<Node>> children)
        {
            var leaves = new Dictionary<Node, int>();
            int Count(Node n) => leaves[n] = children[n].Count == 0 ? 1 : children[n].Sum(Count);
            var result = new Dictionary<Node, PointF>();
            void Assign(Node n, PointF centre, int depth, double from, double to)
            {
                var angle = (from + to) / 2;
                result[n] = depth == 0
                    ? centre
                    : new PointF(centre.X + (float)(Math.Cos(angle) * depth * LayerDistance), centre.Y + (float)(Math.Sin(angle) * depth * LayerDistance));
                var start = from;
                foreach (var child in children[n])
                {
                    var share = (to - from) * leaves[child] / leaves[n];
                    Assign(child, centre, depth + 1, start, start + share);
                    start += share;
                }
            }
            float offset = 0;
            foreach (var root in roots)
            {
                Count(root);
                var depth = Depth(root, children);
                var radius = depth * LayerDistance + Math.Max(root.Size.Width, root.Size.Height);
                Assign(root, new PointF(offset + radius, radius), 0, 0, 2 * Math.PI);
                offset += 2 * radius + VertexDistance;
            }
            return result;
        }

        private static int Depth(Node n, Dictionary<Node, List<Node>> children)
        {
            return children[n].Count == 0 ? 0 : 1 + children[n].Max(c => Depth(c, children));
        }
    }
}

namespace Lassalle.Flow.Layout.Hierarchic
{
    /// <summary>Where the first layer is placed.</summary>
    public enum Orientation
    {
        North,
        East,
        South,
        West
    }

    public class HFlow
    {
        /// <summary>Space left free around the drawing.</summary>
        public SizeF MarginSize { get; set; } = new SizeF(20, 20);

        public Orientation Orientation { get; set; }

        /// <summary>Space between two neighbouring nodes of a layer.</summary>
        public float VertexDistance { get; set; } = 20;

        /// <summary>Space between two layers.</summary>
        public float LayerDistance { get; set; } = 40;

        /// <summary>The least depth of a layer.</summary>
        public float LayerWidth { get; set; }

        /// <summary>Places the nodes in layers so that links run from one layer to a later one; links that close a
        /// cycle are left out of the layering.</summary>
        public void Layout(AddFlow flow)
        {
            var nodes = flow.Nodes.ToList();
            var horizontal = Orientation == Orientation.East || Orientation == Orientation.West;
            float Across(Node n) => horizontal ? n.Size.Height : n.Size.Width;
            float Along(Node n) => horizontal ? n.Size.Width : n.Size.Height;

            // A depth-first walk gives an order; links against it close cycles and are ignored.
            var order = new List<Node>();
            var seen = new HashSet<Node>();
            void Visit(Node n)
            {
                if (!seen.Add(n)) return;
                foreach (var link in n.OutLinks) Visit(link.Dst);
                order.Insert(0, n);
            }
            foreach (var node in nodes.Where(n => !n.InLinks.Any()).Concat(nodes)) Visit(node);
            var rank = order.Select((n, i) => new { n, i }).ToDictionary(p => p.n, p => p.i);

            var layer = new Dictionary<Node, int>();
            foreach (var node in order)
            {
                var parents = node.InLinks.Select(l => l.Org).Where(o => rank[o] < rank[node]).ToList();
                layer[node] = parents.Count == 0 ? 0 : parents.Max(p => layer[p]) + 1;
            }

            // Within a layer the nodes follow the mean position of their parents.
            var layers = layer.GroupBy(p => p.Value).OrderBy(g => g.Key).Select(g => g.Select(p => p.Key).ToList()).ToList();
            var index = new Dictionary<Node, double>();
            foreach (var nodesOfLayer in layers)
            {
                var sorted = nodesOfLayer.OrderBy(n =>
                {
                    var parents = n.InLinks.Select(l => l.Org).Where(index.ContainsKey).ToList();
                    return parents.Count == 0 ? double.MaxValue : parents.Average(p => index[p]);
                }).ToList();
                nodesOfLayer.Clear();
                nodesOfLayer.AddRange(sorted);
                for (var i = 0; i < sorted.Count; i++) index[sorted[i]] = i;
            }

            var widths = layers.Select(l => l.Sum(Across) + VertexDistance * (l.Count - 1)).ToList();
            var widest = widths.Count == 0 ? 0 : widths.Max();
            var centres = new Dictionary<Node, PointF>();
            float along = 0;
            for (var i = 0; i < layers.Count; i++)
            {
                var depth = Math.Max(LayerWidth, layers[i].Max(Along));
                var across = (widest - widths[i]) / 2;
                foreach (var node in layers[i])
                {
                    centres[node] = new PointF(across + Across(node) / 2, along + depth / 2);
                    across += Across(node) + VertexDistance;
                }
                along += depth + LayerDistance;
            }
            LayoutHelper.Place(flow, centres, horizontal, Orientation == Orientation.South || Orientation == Orientation.East, MarginSize);
        }
    }
}

namespace Lassalle.Flow
{
    internal static class LayoutHelper
    {
        /// <summary>Moves the nodes to the centres, given as (across, along) the levels: along runs downwards, or to
        /// the right when horizontal, and the other way when reversed. The drawing starts at the margin.</summary>
        public static void Place(AddFlow flow, Dictionary<Node, PointF> centres, bool horizontal, bool reversed, SizeF margin)
        {
            if (centres.Count == 0)
            {
                return;
            }
            var points = centres.ToDictionary(p => p.Key, p =>
            {
                var along = reversed ? -p.Value.Y : p.Value.Y;
                return horizontal ? new PointF(along, p.Value.X) : new PointF(p.Value.X, along);
            });
            var left = points.Min(p => p.Value.X - p.Key.Size.Width / 2);
            var top = points.Min(p => p.Value.Y - p.Key.Size.Height / 2);
            foreach (var p in points)
            {
                p.Key.Location = new PointF(p.Value.X - p.Key.Size.Width / 2 - left + margin.Width, p.Value.Y - p.Key.Size.Height / 2 - top + margin.Height);
            }
            flow.Changed();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Tree;
using ItemType = com.mivenia.core.Core.ItemType;
using TreeOrientation = Lassalle.Flow.Layout.Tree.Orientation;
using HierarchicOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation;

namespace com.mivenia.query.dialogs
{
    public partial class DlgOverview : Form
    {
        #region Felder

        /// <summary>Der Abfragedialog, in den die Übersicht eingebettet ist.</summary>
        private readonly DlgQuery _dlgParent;

        private AnzeigeParameter _anzeigeParameter;
        private ItemType _begriffstyp = ItemType.Person;

        /// <summary>
        /// The bounds 1000 and 3000 are the unbounded date range.
        /// </summary>
        private string _datumVon = "1000";
        private string _datumBis = "3000";

        /// <summary>Mindestanzahl Bilder eines Begriffs zum Startobjekt (1. Stufe).</summary>
        private int _mindestAnzahlBilder = 1;

        private bool _showPersonen = true;
        private bool _showSchlagworte = true;
        private bool _showOrte = true;
        private bool _showKategorien = true;
        private bool _showReorgWarning = true;
        private bool _isZoomAll;

        /// <summary>Growth of the node size per power of ten of the picture count.</summary>
        private float _nodeFaktor = 1.0f;

        /// <summary>Layer distance of the radial layout in multiples of the largest node height.</summary>
        private float _radialFaktor = 2.0f;

        private DrawingStyle _drawingStyle = DrawingStyle.Tidier;
        private Orientierung _orientation;
        private TreeOrientation _lastTreeOrientation;
        private HierarchicOrientation _lastHorizontalOrientation;

        /// <summary>
        /// One map per term type, keyed by node text, so a term is drawn at most once.
        /// </summary>
        private readonly Dictionary<string, Node> _mapSchlagworte = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapOrte = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapPersonen = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapKategorien = new Dictionary<string, Node>();

        #endregion

        public DlgOverview(DlgQuery dlgParent)
        {
            using (LogManager.GetTracer(Logger))
            {
                _dlgParent = dlgParent;
                InitializeComponent();

                // The standard size must be set before the first node is built.
                MiveniaNode.StdWidthNode = 80;
                MiveniaNode.StdHeightNode = 40;
                MapOrientierung = Orientierung.Nord;

                _canvas.MouseHover += CanvasMouseHover;
                EnableToolbarButtons();
            }
        }

        /// <summary>
        /// Füllt die vier Begriffsbäume der Übersicht neu aus der Datenbank; sie liefern die
        /// Begriffslisten für die Eingabe und die Baumstruktur beim Verbinden der Knoten.
        /// </summary>
        public void InitTrees()
        {
            using (LogManager.GetTracer(Logger))
            {
                _tvWorte.Nodes.Clear();
                _tvOrte.Nodes.Clear();
                _tvKategorien.Nodes.Clear();
                _tvPersonen.Nodes.Clear();

                TreeViewHelper.FillTree(ref _tvWorte, ItemType.Wort);
                TreeViewHelper.FillTree(ref _tvOrte, ItemType.Location);
                TreeViewHelper.FillTree(ref _tvKategorien, ItemType.Category);
                TreeViewHelper.FillTree(ref _tvPersonen, ItemType.Person);
            }
        }

        private int MaximaleAnzahlTopBegriffe
        {
            get { return (int)_txtAnzahlTopBegriffe.Value; }
        }

        private Orientierung MapOrientierung
        {
            get { return _orientation; }
            set
            {
                _orientation = value;

                // Keeps the tree and hierarchic layout orientations in step with the chosen
                // direction, so either layout type uses the same side.
                switch (value)
                {
                    case Orientierung.Nord:
                        _lastTreeOrientation = TreeOrientation.NorthToSouth;
                        _lastHorizontalOrientation = HierarchicOrientation.North;
                        break;
                    case Orientierung.Ost:
                        _lastTreeOrientation = TreeOrientation.EastToWest;
                        _lastHorizontalOrientation = HierarchicOrientation.East;
                        break;
                    case Orientierung.Sued:
                        _lastTreeOrientation = TreeOrientation.SouthToNorth;
                        _lastHorizontalOrientation = HierarchicOrientation.South;
                        break;
                    case Orientierung.West:
                        _lastTreeOrientation = TreeOrientation.WestToEast;
                        _lastHorizontalOrientation = HierarchicOrientation.West;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        private void CanvasMouseHover(object sender, EventArgs e)
        {
            // Takes focus on hover so that the canvas receives mouse wheel events.
            _canvas.Focus();
        }

        /// <summary>
        /// Clears the canvas nodes together with the four lookup maps, then refreshes the toolbar.
        /// </summary>
        private void ClearCanvas()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblMessageNoItems.Visible = false;
                _canvas.Nodes.Clear();
                _mapSchlagworte.Clear();
                _mapOrte.Clear();
                _mapPersonen.Clear();
                _mapKategorien.Clear();
                EnableToolbarButtons();
            }
        }

        private void ShowAnzahlNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblCountPersonen.Text = "Personen: " + CountEnumerable(PersonenNodes).ToString(CultureInfo.InvariantCulture);
                _lblCountOrte.Text = "Orte: " + CountEnumerable(OrteNodes).ToString(CultureInfo.InvariantCulture);
                _lblCountSchlagworte.Text = "Schlagworte: " + CountEnumerable(SchlagworteNodes).ToString(CultureInfo.InvariantCulture);
                _lblCountKategorien.Text = "Kategorien: " + CountEnumerable(KategorieNodes).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The layout and zoom buttons act only on a drawn graph.
        /// </summary>
        private void EnableToolbarButtons()
        {
            var itemsExists = _canvas.Nodes.Count > 0;

            toolStripButtonTreeNorth.Enabled = itemsExists;
            toolStripButtonTreeWest.Enabled = itemsExists;
            toolStripButtonTreeEast.Enabled = itemsExists;
            toolStripButtonTreeSouth.Enabled = itemsExists;
            toolStripButtonTreeRadial.Enabled = itemsExists;
            toolStripButtonZoomIn.Enabled = itemsExists;
            toolStripButtonZoomOut.Enabled = itemsExists;
            toolStripButtonZoomAll.Enabled = itemsExists;
            toolStripButtonZoomOrig.Enabled = itemsExists;
        }

        /// <summary>
        /// Counts by full enumeration, because the lazy node sequences expose no count.
        /// </summary>
        private static int CountEnumerable<T>(IEnumerable<T> enumerable)
        {
            return enumerable.Count();
        }

        private int CountNodes
        {
            get { return CountEnumerable(Nodes); }
        }

        /// <summary>
        /// Collects the texts of all nodes of the tree, depth first.
        /// </summary>
        private static void GetList(TreeView tv, ref List<string> list)
        {
            var stack = new Stack<TreeNode>(tv.Nodes.Cast<TreeNode>().Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                list.Add(node.Text);
                foreach (TreeNode child in node.Nodes.Cast<TreeNode>().Reverse())
                {
                    stack.Push(child);
                }
            }
        }

        private void AddSpecificSchlagwort(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                _begriffstyp = ItemType.Schlagwort;
                if (!BelegeTopSchlagworte(true, name))
                    ShowTopBegriff(name, false);
            }
        }

        /// <summary>
        /// Walks from the node up through its incoming links to the root and collects every
        /// ancestor's term, and the node's own term, into the filter strings for its type.
        /// Persons are joined with ";", the other types with ",".
        /// </summary>
        private void BelegeBegriffe(MiveniaNode n, ref string person, ref string ort, ref string schlagwort, ref string kategorie)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Link l in n.InLinks)
                {
                    BelegeBegriffe((MiveniaNode)l.Org, ref person, ref ort, ref schlagwort, ref kategorie);
                }
                switch (n.BType)
                {
                    case ItemType.Person:
                        person = string.IsNullOrEmpty(person) ? n.InternalText : person + ";" + n.InternalText;
                        break;
                    case ItemType.Ort:
                        ort = string.IsNullOrEmpty(ort) ? n.InternalText : ort + "," + n.InternalText;
                        break;
                    case ItemType.Schlagwort:
                        schlagwort = string.IsNullOrEmpty(schlagwort) ? n.InternalText : schlagwort + "," + n.InternalText;
                        break;
                    case ItemType.Kategorie:
                        kategorie = string.IsNullOrEmpty(kategorie) ? n.InternalText : kategorie + "," + n.InternalText;
                        break;
                    default:
                        Logger.Error("Unbekannter ItemType: " + n.BType);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets exactly one of the four filter strings to the start term.
        /// </summary>
        private void BelegeBegriffe(ItemType typ, string begriff, out string person, out string wort, out string ort, out string kategorie)
        {
            person = typ == ItemType.Person ? begriff : "";
            wort = typ == ItemType.Schlagwort ? begriff : "";
            ort = typ == ItemType.Ort ? begriff : "";
            kategorie = typ == ItemType.Kategorie ? begriff : "";
        }

        /// <summary>
        /// Connects the given nodes of one type to the root or to each other, following the parent
        /// chain in the matching tree view: a node hangs on its nearest tree parent among the
        /// nodes, else on the root; nodes below the root that have children among the nodes are
        /// dropped. Other types than keyword, location and category are left unlinked.
        /// </summary>
        private void ConnectListOfNodes(Node root, ICollection<Node> nodes, ItemType typ)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeView tv;
                switch (typ)
                {
                    case ItemType.Schlagwort:
                        tv = _tvWorte;
                        break;
                    case ItemType.Ort:
                        tv = _tvOrte;
                        break;
                    case ItemType.Kategorie:
                        tv = _tvKategorien;
                        break;
                    default:
                        return;
                }

                var keep = new List<Node>();
                var unsync = new List<Node>();
                var delete = new List<Node>();

                foreach (Node node in nodes)
                {
                    var treeItem = node.Text.FindNodeInTree(tv);
                    if (treeItem == null)
                    {
                        Logger.Error("Das Element " + node.Text + " wurde im mivenia Baum nicht gefunden.");
                    }
                    else if (treeItem.Nodes.Count == 0 || NoNodeIsRegarded(treeItem, nodes))
                    {
                        keep.Add(node);
                    }
                    else if (!IsParent(node.Text, root.Text, tv, false))
                    {
                        unsync.Add(node);
                    }
                    else
                    {
                        delete.Add(node);
                    }
                }

                // Works upward level by level until no keep nodes remain.
                while (keep.Count > 0)
                {
                    var next = new List<Node>();
                    foreach (Node keepNode in keep)
                    {
                        var parents = unsync.Where(unsyncNode => IsParent(unsyncNode.Text, keepNode.Text, tv, true)).ToList();
                        foreach (Node parent in parents)
                        {
                            LinkNodes(keepNode, parent, "");
                        }
                        next.AddRange(parents);
                        if (parents.Count == 0)
                        {
                            LinkNodes(keepNode, root, "");
                        }
                    }
                    keep = next;
                }

                foreach (Node node in delete)
                {
                    nodes.Remove(node);
                    _canvas.Nodes.Remove(node);
                }

                // Nodes that received no incoming link, such as nodes missing from the tree, hang
                // directly on the root.
                foreach (Node node in nodes)
                {
                    if (node.InLinks.Count == 0)
                    {
                        LinkNodes(node, root, "");
                    }
                }
            }
        }

        /// <summary>
        /// False as soon as any direct child of the tree node matches a node of the collection.
        /// </summary>
        private static bool NoNodeIsRegarded(TreeNode treeNode, IEnumerable<Node> collectionOfNodes)
        {
            var nodes = collectionOfNodes.ToArray();
            foreach (TreeNode tNode in treeNode.Nodes)
            {
                if (nodes.Any(node => tNode.Text.Equals(((MiveniaNode)node).InternalText)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// With directCheck, true only when child's immediate tree parent is parent; otherwise any
        /// ancestor counts. False when either text is not in the tree.
        /// </summary>
        private static bool IsParent(string parent, string child, TreeView tv, bool directCheck)
        {
            var parentNode = parent.FindNodeInTree(tv);
            var childElement = child.FindNodeInTree(tv);
            if (parentNode == null || childElement == null)
            {
                return false;
            }
            if (directCheck)
            {
                return childElement.Parent == parentNode;
            }
            for (var tmpNode = childElement.Parent; tmpNode != null; tmpNode = tmpNode.Parent)
            {
                if (tmpNode == parentNode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds at most one link between two nodes, in either direction; a self-link is ignored.
        /// The new link runs from destination to source, so the source gets the in-link that
        /// BelegeBegriffe follows back toward the root.
        /// </summary>
        private static void LinkNodes(Node source, Node destination, string beschreibung)
        {
            if (source == destination)
            {
                return;
            }
            foreach (Link link in source.OutLinks)
            {
                if (link.Dst == destination)
                {
                    return;
                }
            }
            foreach (Link link in destination.OutLinks)
            {
                if (link.Dst == source)
                {
                    return;
                }
            }
            var newLink = destination.OutLinks.Add(source);
            newLink.Tooltip = beschreibung;
        }
    }
}

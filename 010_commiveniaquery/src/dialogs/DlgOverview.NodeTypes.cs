/*
 * Defines the node kinds drawn on the overview canvas and the helpers around them: an ordinal text
 * comparer for tree nodes, a bundle of display settings with an equality check, and lazy filters
 * over the canvas items. Each node subclass picks its type, colour, shape and tooltip prefix in
 * its constructor, on top of a base class that sizes the node from shared static standard
 * dimensions. Those static width and height setters must run before any node is built, because the
 * base constructor reads them. The enumerators walk the canvas fresh on every call, so they always
 * reflect its current contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.cmdline.result;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Tree;
using System.Diagnostics.CodeAnalysis;
using com.mivenia.core;
using ItemType = com.mivenia.core.Core.ItemType;

// ReSharper disable OperatorIsCanBeUsed

namespace com.mivenia.query.dialogs
{
    /// <summary>
    ///     Dialog-Fenster, das die Baumübersicht des Schlagwortbaums anzeigt
    /// </summary>
    public partial class DlgOverview : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverview));

        /// <summary>
        /// Orders tree nodes by their Text using ordinal comparison, so "Berlin" sorts before
        /// "berlin" ('B' is 66, 'b' is 98). A null, a non-TreeNode object or an empty text all
        /// count as "", so they sort first.
        /// </summary>
        private class NodeSorter : IComparer
        {
            public int Compare(object? x, object? y)
            {
                var tX = x as TreeNode;
                var tY = y as TreeNode;

                var tagText = "";
                var tagY = "";
                if (tX is { Text.Length: > 0 }) tagText = tX.Text;

                if (tY is { Text.Length: > 0 }) tagY = tY.Text;

                return string.CompareOrdinal(tagText, tagY);
            }
        }

        /// <summary>
        /// Common base for the canvas nodes: it holds the raw caption, the picture count and the
        /// item type, and manages the error highlighting.
        /// </summary>
        private class MiveniaNode : Node
        {
            #region Felder

            private string _toolTipPrefix;

            private bool _error;

            /// <summary>
            /// The normal fill colour, which the Error setter restores when the error flag is
            /// cleared. Subclasses set it together with FillColor so the two match.
            /// </summary>
            protected Color MyColor;

            /// <summary>
            /// Shared by every node and read only in the constructor. If it has not been set
            /// through StdWidthNode before a node is created, the node gets width zero.
            /// </summary>
            private static int _stdWidthNode;

            private static int _stdHeightNode;

            #endregion Felder

            #region Konstruktion

            /// <summary>
            /// Size is the standard size times factorSize, e.g. width 80 with factor 1.5 gives 120.
            /// Text swaps commas for spaces ("Müller, Anna" becomes "Müller  Anna"), while
            /// InternalText keeps the caption unchanged.
            /// </summary>
            protected MiveniaNode(string caption, int count, float factorSize) : base(0.0f, 0.0f, _stdWidthNode * factorSize, _stdHeightNode * factorSize)
            {
                Text = caption.Replace(',', ' ');

                Count = count;
                InternalText = caption;
            }

            /// <summary>
            /// Returns early when the value is unchanged, so the warning is not appended to the
            /// tooltip twice. Clearing the flag rebuilds the tooltip with SetToolTip(""), which
            /// keeps the stored prefix, and puts MyColor back.
            /// </summary>
            public bool Error
            {
                set
                {
                    if (_error == value) return;

                    _error = value;
                    if (value)
                    {
                        FillColor = Color.Red;
                        Tooltip = Tooltip + Environment.NewLine + @"Dieser Knoten zeigt, dass der " + BType +
                                  @" -Baum reorganisiert werden muss!";
                    }
                    else
                    {
                        SetToolTip("");
                        FillColor = MyColor;
                    }
                }
            }

            /// <summary>
            /// Sealed so that the assignment in the MiveniaNode constructor cannot reach an
            /// override in a subclass that is not yet constructed.
            /// </summary>
            public sealed override string Text
            {
                get => base.Text;
                set => base.Text = value;
            }
            #endregion Konstruktion

            #region Methoden

            /// <summary>
            /// An empty prefix keeps the one stored earlier. The result is "count prefix text",
            /// e.g. 12, "Bilder zum Ort" and "Berlin" give "12 Bilder zum Ort Berlin".
            /// </summary>
            protected void SetToolTip(string prefix)
            {
                if (!string.IsNullOrEmpty(prefix))
                    _toolTipPrefix = prefix;
                Tooltip = Count + @" " + _toolTipPrefix + @" " + Text;
            }

            #endregion

            #region Eigenschaften

            public string InternalText { get; }

            public static int StdWidthNode
            {
                set => _stdWidthNode = value;
            }

            public static int StdHeightNode
            {
                set => _stdHeightNode = value;
            }

            public ItemType BType { get; protected set; }

            public int Count { get; }

            #endregion Eigenschaften

            public override string ToString()
            {
                return $"{Text}({BType}-Baum)";
            }
        }

        private class PersonNode : MiveniaNode
        {
            /// <summary>
            /// The prefix is set before BType and the colours, but it does not depend on them. The
            /// ellipse shape and salmon colour mark person nodes on the canvas.
            /// </summary>
            public PersonNode(string caption, int count, float factorSize) : base(caption, count, factorSize)
            {
                SetToolTip("Bilder zur Person");
                BType = ItemType.TypePerson;
                MyColor = Color.LightSalmon;
                FillColor = Color.LightSalmon;
                Shape.Style = ShapeStyle.Ellipse;
            }
        }

        private class SchlagwortNode : MiveniaNode
        {
            #region Konstruktion

            /// <summary>
            /// Keyword nodes are drawn as moccasin rectangles, and this colour is also the one
            /// restored after an error.
            /// </summary>
            public SchlagwortNode(string caption, int count, float factorSize) : base(caption, count, factorSize)
            {
                SetToolTip("Bilder zum Schlagwort");
                BType = ItemType.TypeSchlagwort;
                MyColor = Color.Moccasin;
                FillColor = Color.Moccasin;
                Shape.Style = ShapeStyle.Rectangle; ;
            }

            #endregion
        }

        private class OrtNode : MiveniaNode
        {
            #region Konstruktion

            /// <summary>
            /// Place nodes are drawn as light blue trapezoids.
            /// </summary>
            public OrtNode(string caption, int count, float factorSize) : base(caption, count, factorSize)
            {
                SetToolTip("Bilder zum Ort");
                BType = ItemType.TypeOrt;
                MyColor = Color.LightBlue;
                FillColor = Color.LightBlue;
                Shape.Style = ShapeStyle.Trapezoid;
            }

            #endregion Konstruktion
        }

        private class KategorieNode : MiveniaNode
        {
            #region Konstruktion

            /// <summary>
            /// Category nodes are drawn as green-yellow six-pointed stars. FillColor and MyColor
            /// are set to the same value, so clearing an error gives back this colour.
            /// </summary>
            public KategorieNode(string caption, int count, float factorSize) : base(caption, count, factorSize)
            {
                SetToolTip("Bilder zur Kategorie");
                BType = ItemType.TypeKategorie;
                FillColor = Color.GreenYellow;
                MyColor = Color.GreenYellow;
                Shape.Style = ShapeStyle.Star6;
            }

            #endregion
        }

        /// <summary>
        /// Holds one set of overview display settings, meaning the type, the term, the date range,
        /// the minimum picture count and which node kinds to show, so that two settings can be
        /// compared with AreSame.
        /// </summary>
        private class AnzeigeParameter
        {
            #region Felder

            private string _begriff;

            #endregion Felder

            #region Konstruktion

            public AnzeigeParameter(ItemType typ, string begriff, string datumVon, string datumBis, int mindestAnzahlBilder,
                bool showPersonen, bool showSchlagworte, bool showOrte, bool showKategorien)
            {
                Typ = typ;
                Begriff = begriff;
                DatumVon = datumVon;
                DatumBis = datumBis;
                MindestAnzahlBilder = mindestAnzahlBilder;
                ShowPersonen = showPersonen;
                ShowSchlagworte = showSchlagworte;
                ShowOrte = showOrte;
                ShowKategorien = showKategorien;
            }

            #endregion Konstruktion
            #region Methoden

            /// <summary>
            /// True for the same reference or for two nulls, and false when only one of them is
            /// null. After that, every field must match. Strings are compared with Equals
            /// (case-sensitive), so "urlaub" and "Urlaub" are different.
            /// </summary>
            public static bool AreSame(AnzeigeParameter a, AnzeigeParameter b)
            {
                if (ReferenceEquals(a, b)) return true;

                if (a == null && b != null || a != null && b == null) // Ein Parameter ist NULL, der andere aber nicht
                    return false;

                if (a != null && a.Typ != b.Typ)
                    return false;

                if (a != null && a.ShowKategorien != b.ShowKategorien)
                    return false;

                if (a != null && a.ShowPersonen != b.ShowPersonen)
                    return false;

                if (a != null && a.ShowOrte != b.ShowOrte)
                    return false;

                if (a != null && a.ShowSchlagworte != b.ShowSchlagworte)
                    return false;

                if (a != null && !a.Begriff.Equals(b.Begriff))
                    return false;

                if (a != null && !a.DatumVon.Equals(b.DatumVon))
                    return false;

                if (a != null && !a.DatumBis.Equals(b.DatumBis))
                    return false;

                if (a != null && a.MindestAnzahlBilder != b.MindestAnzahlBilder)
                    return false;

                return true; // Alle Parameter sind gleich
            }

            #endregion Methoden

            #region Eigenschaften

            private ItemType Typ { get; }

            /// <summary>
            /// Only the part before the first '|' is kept, trimmed, so "Urlaub | Sommer" becomes
            /// "Urlaub". A value without '|' is stored untrimmed, so "Urlaub " and "Urlaub" then
            /// differ in AreSame.
            /// </summary>
            public string Begriff
            {
                get => _begriff;
                private set
                {
                    if (value.Contains("|"))
                    {
                        var s = value.Split('|');
                        _begriff = s[0].Trim();
                        return;
                    }

                    _begriff = value;
                }
            }

            private string DatumVon { get; }

            private string DatumBis { get; }

            private int MindestAnzahlBilder { get; }

            private bool ShowPersonen { get; }

            private bool ShowSchlagworte { get; }

            private bool ShowOrte { get; }

            private bool ShowKategorien { get; }

            #endregion Eigenschaften
        }

        private enum Orientierung
        {
            Nord,
            Ost,
            Sued,
            West
        }

        #region Überschriebene Eigenschaften

        /// <summary>
        ///     Enumeriert alle Nodes der Baumansicht
        /// </summary>
        public new IEnumerable<Node> Nodes
        {
            // Lazily yields only the Node items of the canvas and skips other item kinds. Each
            // enumeration reads the canvas again.
            get
            {
                foreach (Item item in _canvas.Items)
                {
                    if (item is not Node n) continue;
                    yield return n;
                }
            }
        }

        /// <summary>
        /// Narrows Nodes to MiveniaNode instances, so plain Node objects on the canvas are left
        /// out.
        /// </summary>
        private IEnumerable<MiveniaNode> MiveniaNodes
        {
            get
            {
                foreach (Node n in Nodes)
                {
                    if (n is not MiveniaNode node) continue;
                    yield return node;
                }
            }
        }

        /// <summary>
        /// Same filter as Nodes, applied to the canvas selection instead of all of its items.
        /// </summary>
        public new IEnumerable<Node> SelectedNodes
        {
            get
            {
                foreach (Item item in _canvas.SelectedItems)
                {
                    if (item is not Node node) continue;
                    yield return node;
                }
            }
        }

        /// <summary>
        /// Filters on the concrete subclass but returns the items typed as Node. The three filters
        /// below follow the same pattern for places, persons and keywords.
        /// </summary>
        public new IEnumerable<Node> KategorieNodes
        {
            get
            {
                foreach (Node n in Nodes)
                {
                    if (n is not KategorieNode) continue;
                    yield return n;
                }
            }
        }

        public new IEnumerable<Node> OrteNodes
        {
            get
            {
                foreach (Node n in Nodes)
                {
                    if (n is not OrtNode) continue;
                    yield return n;
                }
            }
        }

        public new IEnumerable<Node> PersonenNodes
        {
            get
            {
                foreach (Node n in Nodes)
                {
                    if (n is not PersonNode) continue;
                    yield return n;
                }
            }
        }

        public new IEnumerable<Node> SchlagworteNodes
        {
            get
            {
                foreach (Node n in Nodes)
                {
                    if (n is not SchlagwortNode) continue;
                    yield return n;
                }
            }
        }

        #endregion
    }
}

/*
 * Defines the helper types of DlgOverview: an ordinal comparer for tree nodes, a family of
 * flow-diagram nodes, and a holder for the search display parameters. Each node kind fixes its own
 * shape, colour, tooltip prefix and item type. Every node takes its size from two static defaults
 * scaled by a per-node factor, so those defaults must be set before any node is built. The Error
 * flag turns a node red and appends a warning to its tooltip, and clearing it restores the node's
 * own colour and rebuilds the tooltip from the stored prefix.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;
using com.mivenia.user;
using Lassalle.Flow;

public partial class DlgOverview : Form {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverview));

    /// <summary>
    /// Sorts tree nodes by their text with an ordinal comparison, so the order follows character
    /// codes, not culture rules.
    /// </summary>
    private class NodeSorter : IComparer
    {
        #region Implementation of IComparer

        public int Compare(object x, object y)
        {
            TreeNode tnX = x as TreeNode;
            TreeNode tnY = y as TreeNode;

            // Anything that is not a TreeNode, or has null or empty text, compares as the empty
            // string and so sorts first.
            string strX = "";
            string strY = "";

            if (tnX != null && !string.IsNullOrEmpty(tnX.Text))
            {
                strX = tnX.Text;
            }

            if (tnY != null && !string.IsNullOrEmpty(tnY.Text))
            {
                strY = tnY.Text;
            }

            return string.CompareOrdinal(strX, strY);
        }

        #endregion
    }

    /// <summary>
    /// Enthält die Grundfunktionen der Nodes
    /// </summary>
    private class MiveniaNode : Node {
        private string _toolTipPrefix;
        private bool   _error;

        protected Color MyColor;

        private static int _stdWidthNode;
        private static int _stdHeightNode;

        /// <summary>
        /// Each side is the static default times factorSize; for example, width 80 and factor 1.5
        /// give 120. Until StdWidthNode and StdHeightNode are set, both defaults are 0.
        /// </summary>
        protected MiveniaNode(string caption, int count, float factorSize) :
            base(0f, 0f, _stdWidthNode * factorSize, _stdHeightNode * factorSize) {
            // Commas become spaces only in the displayed text, so "Müller, Anna" shows as "Müller
            // Anna", while InternalText keeps the caption as given.
            Text = caption.Replace(',', ' ');
            Count = count;
            InternalText = caption;
        }

        /// <summary>
        /// Setzt die Node als Fehlerhaft, d.h. der ItemTree ist fehlerhaft
        /// </summary>
        public bool Error {
            set {
                // Returning on an unchanged value keeps the warning line from being appended to
                // the tooltip more than once.
                if (_error == value)
                    return;
                _error = value;
                if (value) {
                    FillColor =  Color.Red;
                    Tooltip += Environment.NewLine + "Dieser Knoten zeigt, dass der " + BType + " -Baum reorganisiert werden muss!";
                }
                else {
                    // An empty prefix keeps the stored one, so this rebuilds the plain tooltip and
                    // drops the warning line.
                    SetToolTip("");
                    FillColor = MyColor;
                }
            }
        }

        /// <summary>
        /// Kapselt für den Aufrufer den eigentlichen Text aus den Geometrischen Formen heraus. Einzelne Buchstaben
        /// wurden zu groß gedreht
        /// </summary>
        public sealed override string Text {
            get => base.Text;
            set => base.Text = value;
        }

        protected void SetToolTip(string prefix) {
            if (!string.IsNullOrEmpty(prefix))
                _toolTipPrefix = prefix;
            // For example, Count 12, prefix "Bilder zur Person" and Text "Anna" give "12 Bilder
            // zur Person Anna".
            Tooltip = Count + " " + _toolTipPrefix + " " + Text;
        }

        public string InternalText { get; }

        /// <summary>
        /// These write-only setters change the shared defaults read by every node constructor that
        /// runs afterwards.
        /// </summary>
        public static int StdWidthNode  { set { _stdWidthNode = value; } }

        public static int StdHeightNode { set { _stdHeightNode = value; } }

        public Core.ItemType BType { get; protected set; }

        public int Count { get; }

        public override string ToString() {
            return Text + "(" + BType + "-Baum)";
        }
    }

    private class PersonNode : MiveniaNode {
        /// <summary>
        /// Each subclass sets its tooltip prefix, item type, colour and shape. MyColor and
        /// FillColor get the same colour, so clearing Error restores the starting fill.
        /// </summary>
        public PersonNode(string caption, int count, float factorSize) : base(caption, count, factorSize) {
            SetToolTip("Bilder zur Person");
            BType = Core.ItemType.Person;
            MyColor =  Color.LightSalmon;
            FillColor =  Color.LightSalmon;
            Shape.Style = ShapeStyle.QuadHexagon;
        }
    }

    private class SchlagwortNode : MiveniaNode {
        public SchlagwortNode(string caption, int count, float factorSize) : base(caption, count, factorSize) {
            SetToolTip("Bilder zum Schlagwort");
            BType = Core.ItemType.Tag;
            MyColor =  Color.Moccasin;
            FillColor =  Color.Moccasin;
            Shape.Style = ShapeStyle.HexagonR;
        }
    }

    private class OrtNode : MiveniaNode {
        public OrtNode(string caption, int count, float factorSize) : base(caption, count, factorSize) {
            SetToolTip("Bilder zum Ort");
            BType = Core.ItemType.Location;
            MyColor =  Color.LightBlue;
            FillColor =  Color.LightBlue;
            Shape.Style = ShapeStyle.Trapezoid;
        }
    }

    private class KategorieNode : MiveniaNode {
        public KategorieNode(string caption, int count, float factorSize) : base(caption, count, factorSize) {
            SetToolTip("Bilder zur Kategorie");
            BType = Core.ItemType.Category;
            FillColor =  Color.GreenYellow;
            MyColor =  Color.GreenYellow;
            Shape.Style = ShapeStyle.Oval;
        }
    }

    private enum Orientierung {
        Nord,
        Ost,
        Sued,
        West
    }


    /// <summary>
    /// Enthält die Anzeigeparameter der Suche
    /// </summary>
    private class AnzeigeParameter {
        private string _begriff;

        /// <summary>
        /// Begriff is assigned through its setter, which cuts the term at the first '|'.
        /// </summary>
        public AnzeigeParameter(
            Core.ItemType typ,
            string   begriff,
            string   datumVon,
            string   datumBis,
            int      mindestAnzahlBilder,
            bool     showPersonen,
            bool     showSchlagworte,
            bool     showOrte,
            bool     showKategorien) {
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


        /// <summary>
        /// Both null or the same instance count as equal, and exactly one null as unequal.
        /// Otherwise every field must match, with strings compared exactly, so dates written in
        /// different formats count as different.
        /// </summary>
        public static bool AreSame(AnzeigeParameter a, AnzeigeParameter b) {
            if (a == b)
                return true;
            if ((a == null && b != null) || (a != null && b == null))
                return false;
            if (a.Typ != b.Typ)
                return false;
            if (a.ShowKategorien != b.ShowKategorien)
                return false;
            if (a.ShowPersonen != b.ShowPersonen)
                return false;
            if (a.ShowOrte != b.ShowOrte)
                return false;
            if (a.ShowSchlagworte != b.ShowSchlagworte)
                return false;
            if (!a.Begriff.Equals(b.Begriff))
                return false;
            if (!a.DatumVon.Equals(b.DatumVon))
                return false;
            if (!a.DatumBis.Equals(b.DatumBis))
                return false;
            if (a.MindestAnzahlBilder != b.MindestAnzahlBilder)
                return false;
            return true;
        }


        private Core.ItemType Typ { get; }

        public string Begriff {
            get => _begriff;
            private set {
                // Only the part before the first '|' is kept, trimmed, so "Berlin | Mitte" becomes
                // "Berlin". A value without '|' is stored as given, untrimmed.
                if (value.Contains("|")) {
                    var subs = value.Split('|');
                    _begriff = subs[0].Trim();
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
    }
}

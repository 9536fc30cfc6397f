/*
 * Builds and lays out the term graph shown in this dialog: a start term becomes a root node, and
 * related persons, keywords, places and categories from Core are added as child nodes.
 * ShowTopBegriff rebuilds the whole graph from the current settings, and ExpandNode grows it from
 * one node. For that, BelegeBegriffe turns a node's chain of incoming links into filter strings,
 * ErweitereNode asks Core for matching terms, and CreateNode/AddNode put each term on the canvas
 * at most once per type through the per-type dictionaries. After a rebuild the graph is laid out
 * as a tree, or hierarchically if the tree layout throws, then zoomed to fit and checked for nodes
 * whose counts break the tree order. The toolbar and menu handlers switch layout, zoom, and the
 * favourites list, whose selection triggers the next rebuild.
 */
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.metadata;
using com.mivenia.minoVan;
using com.mivenia.user;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Hierarchic;
using Lassalle.Flow.Layout.Tree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ItemType = com.mivenia.core.Core.ItemType;
using BegriffMitVorkommen = com.mivenia.core.Core.BegriffMitVorkommen;
using Orientation = Lassalle.Flow.Layout.Tree.Orientation;
using DrawingStyle = Lassalle.Flow.Layout.Tree.DrawingStyle;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    public partial class DlgOverview : Form
    {
        /// <summary>
        /// Collects the filter terms that lead to node n by walking its incoming links recursively,
        /// so terms from origin nodes are appended before n's own text. For example, if n is person
        /// "Anna" with one in-link from place "Berlin", the result is ort = "Berlin" and person =
        /// "Anna". The caller must pass empty strings to start a fresh collection, since existing
        /// values are extended, not replaced.
        /// </summary>
        private void BelegeBegriffe(MiveniaNode n, ref string person, ref string ort, ref string schlagwort, ref string kategorie)
        {
            using (LogManager.GetTracer(Logger)) 
            {
                // Recursing first puts the terms of the origins ahead of this node's term in each
                // joined string.
                foreach (Link l in n.InLinks)
                {
                    MiveniaNode node = l.Org as MiveniaNode;
                    BelegeBegriffe(node, ref person, ref ort, ref schlagwort, ref kategorie);
                }
                switch (n.BType)
                {
                    // Each type appends to its own string, and the first value is taken as it is,
                    // so no leading separator appears.
                    case ItemType.PERSONEN:
                        if (string.IsNullOrEmpty(person))
                        {
                            person = n.InternalText;
                        }
                        else
                        {
                            // Persons are joined with ';' while places, keywords and categories
                            // below are joined with ','. Two persons in a chain give "A;B", and
                            // two places give "X,Y".
                            person = person + ";" + n.InternalText;
                        }
                        break;
                    case ItemType.ORTE:
                        if (string.IsNullOrEmpty(ort))
                        {
                            ort = n.InternalText;
                        }
                        else
                        {
                            ort = ort + "," + n.InternalText;
                        }
                        break;
                    case ItemType.SCHLAGWORTE:
                        if (string.IsNullOrEmpty(schlagwort))
                        {
                            schlagwort = n.InternalText;
                        }
                        else
                        {
                            schlagwort = schlagwort + "," + n.InternalText;
                        }
                        break;
                    case ItemType.KATEGORIEN:
                        if (string.IsNullOrEmpty(kategorie))
                        {
                            kategorie = n.InternalText;
                        }
                        else
                        {
                            kategorie = kategorie + "," + n.InternalText;
                        }
                        break;
                    default:
                        // Any other node type adds nothing and is only logged, so the walk still
                        // goes on for the remaining nodes.
                        Logger.Error("Unbekannter ItemType: " + n.BType);
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a single term of a known type into the four filter strings used by Core queries.
        /// Exactly one of them is set and the others stay empty. The out order is person, keyword,
        /// place, category, and callers must pass their variables in that order.
        /// </summary>
        private void BelegeBegriffe(ItemType typ, string begriff, out string person, out string wort, out string ort, out string kategorie)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Out parameters must be assigned on every path, including the default branch, so
                // all four are cleared first.
                person = "";
                wort = "";
                ort = "";
                kategorie = "";
                switch (typ)
                {
                    case ItemType.PERSONEN:
                        person = begriff;
                        break;
                    case ItemType.SCHLAGWORTE:
                        wort = begriff;
                        break;
                    case ItemType.ORTE:
                        ort = begriff;
                        break;
                    case ItemType.KATEGORIEN:
                        kategorie = begriff;
                        break;
                    default:
                        Logger.Error("Unbekannter ItemType: " + typ);
                        break;
                }
            }
        }
        /// <summary>
        /// Adds the terms of type typ that Core relates to the given filter to the canvas as
        /// children of root, and returns how many terms the query delivered. Persons are linked to
        /// root one at a time, while the other types are handed to ConnectListOfNodes together.
        /// Above 50 results the user is asked first, and declining adds nothing and returns 0.
        /// </summary>
        private int ErweitereNode(Node root, ItemType typ, int mindestanzahlBilder,
                                           string person, string schlagwort, string ort, string kategorie)
        {
            using (LogManager.GetTracer(Logger))
            {
                int rueckgabe;
                if (typ == ItemType.PERSONEN)
                {
                    // The query is limited to the dialog's date range and to terms with at least
                    // mindestanzahlBilder images.
                    IEnumerable<BegriffMitVorkommen> zugehoerigeBegriffe = Core.GetZugehoerigeBegriffe(ItemType.PERSONEN, _datumVon, _datumBis,
                                       mindestanzahlBilder, person, schlagwort, ort, kategorie);
                    int anzahl = CountEnumerable<BegriffMitVorkommen>(zugehoerigeBegriffe);
                    // Because of &&, the question dialog is only shown when more than 50 results
                    // arrive. With 50 or fewer, the else branch runs without asking.
                    if ((anzahl > 50) && (XMessageBox.Show(this,
                                           "Mit der aktuellen Einstellung würden mehr als 50 Personen zur Ansicht hinzugefügt." + Environment.NewLine +
                                           "Mindest-Anzahl Bilder: " + mindestanzahlBilder.ToString() + Environment.NewLine +
                                           "Bildern pro Begriff im Zeitraum von " + _datumVon + " bis " + _datumBis + " " + Environment.NewLine + 
                                           "Derart große Grafiken sind unhandlich und haben eine lange Ladezeit." + Environment.NewLine +
                                           "Soll die Grafik um so viele Objekte (" + anzahl.ToString() + ") erweitert werden?" + Environment.NewLine +
                                           "Klicken Sie nein, um die Ergänzung um Personen abzubrechen", "Sehr große Grafik",
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "lorneRa.htm#GrafischeAnalyse") == DialogResult.No))
                    {
                        // Declining reports 0 to the caller, which then counts this type as having
                        // added nothing.
                        anzahl = 0;
                    }
                    else
                    {
                        // CreateNode returns null for a term whose text is already on the canvas
                        // for this type, so such terms get no new node and no new link.
                        foreach (BegriffMitVorkommen item in zugehoerigeBegriffe)
                        {
                            Node childNode = CreateNode(ItemType.PERSONEN, item.Begriff, item.AnzahlBilder);
                            if (childNode != null)
                            {
                                LinkNodes(childNode, root, "");
                            }
                        }
                    }
                    // This is the number of query results, not the number of nodes actually
                    // created. For example, with 73 results of which 5 were already present, Yes
                    // still returns 73.
                    rueckgabe = anzahl;
                }
                else //node types are 0,1 or 2 and can be treated the same way
                {
                    IEnumerable<BegriffMitVorkommen> zugehoerigeBegriffe = Core.GetZugehoerigeBegriffe(typ, _datumVon, _datumBis,
                                           mindestanzahlBilder, person, schlagwort, ort, kategorie);
                    int anzahl = CountEnumerable<BegriffMitVorkommen>(zugehoerigeBegriffe);
                    if ((anzahl > 50) && (XMessageBox.Show(this,
                                           "Mit der aktuellen Einstellung würden mehr als 50 Objekte zur Ansicht hinzugefügt." + Environment.NewLine +
                                           "Mindestanzahl Bilder: " + mindestanzahlBilder.ToString() + Environment.NewLine +
                                           "Bei so vielen Bilder pro Begriff im Zeitraum von " + _datumVon + " bis " + _datumBis + " würden mehr als 50 " + typ.ToString() + " zur Ansicht hinzugefügt." + Environment.NewLine +
                                           "Derart große Grafiken sind unhandlich und haben eine lange Ladezeit." + Environment.NewLine +
                                           "Soll die Grafik um so viele Objekte (" + anzahl.ToString() + ") erweitert werden?" + Environment.NewLine +
                                           "Klicken Sie nein, um die Ergänzung um Personen abzubrechen", "Sehr große Grafik",
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "lorneRa.htm#GrafischeAnalyse") == DialogResult.No))
                    {
                        anzahl = 0;
                    }
                    else
                    {
                        // Non-null nodes are gathered first so that ConnectListOfNodes receives
                        // the whole batch for this type at once.
                        List<Node> createdNodes = new List<Node>();
                        foreach (BegriffMitVorkommen item in zugehoerigeBegriffe)
                        {
                            Node childNode = CreateNode(typ, item.Begriff, item.AnzahlBilder);
                            if (childNode != null)
                            {
                                createdNodes.Add(childNode);
                            }
                        }
                        ConnectListOfNodes(root, createdNodes, typ);
                    }
                    rueckgabe = anzahl;
                }
                return rueckgabe;
            }
        }

        /// <summary>
        /// Expands an existing node: its incoming-link chain becomes the filter, so the new
        /// children match every term on the way to it. The types are added in the same order as in
        /// ShowTopBegriff, and the return values of ErweitereNode are not used here.
        /// </summary>
        private void ExpandNode(MiveniaNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                string person = "";
                string ort = "";
                string kategorie = "";
                string schlagwort = "";
                // Expansion uses AnzahlBilderStufeN as the image threshold, while the root level
                // in ShowTopBegriff uses _mindestAnzahlBilder.
                int mindestanzahlBilder = AnzahlBilderStufeN;
                // All four strings start empty so that only the terms found along the link chain
                // end up in the filter.
                BelegeBegriffe(n, ref person, ref ort, ref schlagwort, ref kategorie);
                if (_showSchlagworte)
                {
                    ErweitereNode(n, ItemType.SCHLAGWORTE, mindestanzahlBilder, person, schlagwort, ort, kategorie);
                }
                if (_showOrte)
                {
                    ErweitereNode(n, ItemType.ORTE, mindestanzahlBilder, person, schlagwort, ort, kategorie);
                }
                if (_showKategorien)
                {
                    ErweitereNode(n, ItemType.KATEGORIEN, mindestanzahlBilder, person, schlagwort, ort, kategorie);
                }
                if (_showPersonen)
                {
                    ErweitereNode(n, ItemType.PERSONEN, mindestanzahlBilder, person, schlagwort, ort, kategorie);
                }
                // Only the node count is refreshed here. No new layout or zoom is run after an
                // expansion.
                ShowAnzahlNodes();
            }
        }

        /// <summary>
        /// Checks one node against the nodes it links to. It returns false as soon as one
        /// destination of the same runtime node type has a higher Count than n. For example, a
        /// KategorieNode with Count 10 linking to a KategorieNode with Count 25 gives false.
        /// Destinations of other node types are ignored.
        /// </summary>
        private bool IsKonsistent(MiveniaNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Link l in n.OutLinks)
                {
                    MiveniaNode node = l.Dst as MiveniaNode;
                    // A destination that is not a MiveniaNode enters this branch as null, and the
                    // inner check skips it.
                    if ((node == null) || (node.GetType() == n.GetType()))
                    {
                        if ((node != null) && (n.Count < node.Count))
                        {
                            Logger.Warn("Der Knoten " + n + " zeigt, dass der " + n.BType + "-Baum reorganisiert werden sollte.");
                            // The first offending link ends the check, so only one warning per
                            // node is logged.
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Runs IsKonsistent on every node, without stopping early, so all offending nodes get
        /// Error set. It returns whether at least one was found. Error is only set here, never
        /// cleared.
        /// </summary>
        private bool ShowProblemNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                bool rueckgabe = false;
                foreach (MiveniaNode node in MiveniaNodes)
                {
            	    if (!IsKonsistent(node))
                    {
                        node.Error = rueckgabe = true;
                    }
                }
                return rueckgabe;
            }
        }

        /// <summary>
        /// Rebuilds with the stored start term, because an empty term makes the overload below fall
        /// back to _anzeigeParameter.Begriff.
        /// </summary>
        private void ShowTopBegriff(bool force)
        {
            ShowTopBegriff("", force);
        }

        /// <summary>
        /// Rebuilds the whole graph for a start term of type _itemType with the current date range,
        /// threshold and type switches. It returns early when there is no term, or when nothing
        /// changed, force is false and nodes are already shown.
        /// </summary>
        private void ShowTopBegriff(String topBegriff, bool force)
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty argument means "keep the current term". If no term has ever been set
                // either, there is nothing to draw.
                string neuerBegriff = string.IsNullOrEmpty(topBegriff) ? _anzeigeParameter.Begriff : topBegriff;
                if (string.IsNullOrEmpty(neuerBegriff))
                {
                    return;
                }
            	AnzeigeParameter anzeigeParameter = new AnzeigeParameter(_itemType, neuerBegriff, _datumVon, _datumBis,
                                                                                    _mindestAnzahlBilder, _showPersonen, _showSchlagworte, _showOrte, _showKategorien);
                // All three conditions must hold to skip the rebuild, so force or an empty canvas
                // always rebuilds even with identical parameters.
                if (AnzeigeParameter.AreSame(_anzeigeParameter, anzeigeParameter) && (!force) && (CountNodes > 0))
                {
                    return;
                }
                // The new parameters are stored before the build, so the next identical call is
                // skipped only if this build leaves nodes on the canvas.
                _anzeigeParameter = anzeigeParameter;
                Logger.Info("Grafikaufbau zum Startobjekt " + _itemType + " : " + neuerBegriff + " Datum von " + _datumVon + " bis " + _datumBis +
                    ". Es werden Objekte angezeigt, zu denen es mindestens " + _mindestAnzahlBilder.ToString() + " Bilder in der Datenbank gibt.");
                Logger.Info("Anzeige von Personen: " + _showPersonen + ", Schlagworten: " + _showSchlagworte + ", Orten: " + _showOrte + ", Kategorien: " + _showKategorien);
                // The whole rebuild runs inside a using block that shows a wait cursor and
                // suspends the form until it is disposed.
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // The canvas is cleared before counting, so with zero images the dialog shows
                    // only the message label and no old graph.
                    ClearCanvas();
                    int anzBilder = Core.GetAnzahlBilderZuBegriff(_itemType, _anzeigeParameter.Begriff, _datumVon, _datumBis);
            	    Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzBilder + " Bilder");
                    // Without images for the start term no root node is created. The label
                    // explains why, and commas in the term are shown as spaces.
                    if (anzBilder == 0)
                    {
                        if (_datumVon == _datumBis) 
                        {
                            // Equal from and to values are reported as a single year.
                            _lblMessageNoItems.Text = "Im Jahr " + _datumVon + " gibt es keine Bilder zu " + (_anzeigeParameter.Begriff.Replace(',', ' '));
                        }
                        else if ((_datumVon == "1000") && (_datumBis == "3000")) 
                        {
                            // The from/to pair "1000" and "3000" gets the message without any date
                            // range.
                            _lblMessageNoItems.Text = "Es gibt keine Bilder zu " + (_anzeigeParameter.Begriff.Replace(',', ' '));
                        }
                        else 
                        {
                            _lblMessageNoItems.Text = "Im Zeitraum von " + _datumVon + " bis " + _datumBis + " gibt es keine Bilder zu " + (_anzeigeParameter.Begriff.Replace(',', ' '));
                        }
                        _lblMessageNoItems.Text += Environment.NewLine + "Verändern Sie das Datum oder wählen Sie die Option 'ohne Begrenzung'";
                        _lblMessageNoItems.Visible = true;
                        Logger.Info(_lblMessageNoItems.Text);
                    }
                    else
                    {
                        // The root node's size comes from the image count just read.
                        Node rootNode = CreateNode(_itemType, _anzeigeParameter.Begriff, anzBilder);
                        string person;
                        string schlagwort;
                        string ort;
                        string kategorie;
                        // The root term alone forms the filter for the first level, in the slot
                        // that matches _itemType.
                        BelegeBegriffe(_itemType, _anzeigeParameter.Begriff, out person, out schlagwort, out ort, out kategorie);
                        // Sums the result counts of all enabled types. A type the user declined in
                        // ErweitereNode adds 0.
                        int weitereGebundeneItems = 0;
                        if (_showSchlagworte)
                        {
                            int anzahlSchlagworte = ErweitereNode(rootNode, ItemType.SCHLAGWORTE, _mindestAnzahlBilder, person, schlagwort, ort, kategorie);
                            Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzahlSchlagworte + " Schlagworte");
                            weitereGebundeneItems += anzahlSchlagworte;
                        }
                        if (_showOrte)
                        {
                            int anzahlOrte = ErweitereNode(rootNode, ItemType.ORTE, _mindestAnzahlBilder, person, schlagwort, ort, kategorie);
                            Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzahlOrte + " Orte");
                            weitereGebundeneItems += anzahlOrte;
                        }
                        if (_showKategorien)
                        {
                            int anzahlKategorien = ErweitereNode(rootNode, ItemType.KATEGORIEN, _mindestAnzahlBilder, person, schlagwort, ort, kategorie);
                            Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzahlKategorien + " Kategorien");
                            weitereGebundeneItems += anzahlKategorien;
                        }
                        if (_showPersonen)
                        {
                            int anzahlPersonen = ErweitereNode(rootNode, ItemType.PERSONEN, _mindestAnzahlBilder, person, schlagwort, ort, kategorie);
                            Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzahlPersonen + " Personen");
                            weitereGebundeneItems += anzahlPersonen;
                        }
                        // Shown only when every enabled type returned 0, whether from empty
                        // queries or from the user declining. If no type is enabled the sum also
                        // stays 0.
                        if (weitereGebundeneItems == 0)
                        {
                            XMessageBox.Show("Zum aktuellen Ausgangspunkt (" + _anzeigeParameter.Begriff + ") gibt es " + anzBilder + " Bilder in der Datenbank. " + Environment.NewLine +
                                "Dennoch konnten keine Schlagworte, Orte, Kategorien oder Personen ergänzt werden." + Environment.NewLine +
                                "Verringern Sie die Mindestanzahl Bilder in 1. Stufe und versuchen es erneut.",
                                "Keine Erweiterungen",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, false, "lorneRa.htm#GrafischeAnalyse");
                        }
                        ShowAnzahlNodes();
                        // Layout runs after all children exist, using the stored drawing style and
                        // orientation, and ZoomAll then fits the finished graph into the view.
                        TreeLayout(_drawingStyle, MapOrientierung);
                        ZoomAll();
                        EnableToolbarButtons();
                        // Runs last so that consistency is checked on the complete graph.
                        ShowReorgWarning();
                    }
                }
            }
        }
        /// <summary>
        /// Marks inconsistent nodes and, unless the user switched it off, warns that a term tree
        /// needs reorganising. The extra text depends on whether the current user may reorganise
        /// the database.
        /// </summary>
        private void ShowReorgWarning()
        {
            using (LogManager.GetTracer(Logger))
            {
                // ShowProblemNodes is evaluated first, so nodes are marked red even after the
                // warning has been switched off.
                if (ShowProblemNodes() && _showReorgWarning)
                {
                    string weitereInfo;
                    if (Core.CurrentUserMayReorgDb) {
                        weitereInfo = "Die Reorganisation der betreffenden Bäume kann automatisch direkt nach dem Beenden von mivenia Query durchgeführt werden. " + 
                                "Alternativ kann diese Funktion auch in mivenia über das Menü 'Datenbank-Administration-Bäume aktualisieren' zu einem späteren Zeitpunkt erfolgen.";
                    } else {
                        weitereInfo = "Zur Reorganisation der betreffenden Bäume fehlen Ihnen die nötigen Rechte. " +
                            "Wenden Sie sich bitte an Ihren Administrator, um die Funktion im mivenia Menü 'Datenbank-Administration-Bäume aktualisieren' ausführen zu lassen.";
                    }
                    if (XMessageBox.Show("Mindestens ein Begriffsbaum (Orte,Kategorien,Schlagworte) erfordert eine Reorganisation." + Environment.NewLine +
                        Environment.NewLine + "Problematische Knoten erkennen Sie an der roten Färbung, der Tooltip der Knoten gibt weitere Informationen." + Environment.NewLine +
                        Environment.NewLine + weitereInfo + Environment.NewLine +
                        Environment.NewLine + "Soll diese Warnung weiterhin angezeigt werden?",
                                                "Reorganisation erforderlich",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning, false, "kategoriebaum.htm#DragDrop") == DialogResult.No)
                    {
                        // Answering No switches the warning off for the rest of this dialog's
                        // lifetime. Answering Yes keeps it on.
                        _showReorgWarning = false;
                    }
                }
            }
        }

        /// <summary>
        /// Puts node on the canvas and in the given dictionary, keyed by its Text. If that text is
        /// already present, the node is dropped and null is returned, leaving canvas and dictionary
        /// unchanged. Each type has its own dictionary, so the same text may appear once per type.
        /// </summary>
        private Node AddNode(IDictionary<string, Node> dictionary, Node node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (dictionary.ContainsKey(node.Text))
                {
                    return null;
                }
                // The canvas add comes before the dictionary entry, and both happen only on the
                // non-duplicate path, so the two stay in step.
                _canvas.Nodes.Add(node);
                dictionary[node.Text] = node;
                return node;
            }
        }
        /// <summary>
        /// Creates a node of the matching node class and registers it through AddNode. It returns
        /// null for a duplicate text or an unknown type.
        /// </summary>
        private Node CreateNode(ItemType type, string caption, int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Node size grows with the logarithm of the image count. For example, with count
                // 100 and _nodeFaktor 2 the size is 2 * 2 + 1 = 5, and a count of 1 gives 1.
                float ns = (float)Math.Log10(count) * _nodeFaktor + 1;
                Node node = null;
                switch (type)
                {
                    case ItemType.SCHLAGWORTE:
                        node = AddNode(_mapSchlagworte, new SchlagwortNode(caption, count, ns));
                        break;
                    case ItemType.KATEGORIEN:
                        node = AddNode(_mapKategorien, new KategorieNode(caption, count, ns));
                        break;
                    case ItemType.ORTE:
                        node = AddNode(_mapOrte, new OrtNode(caption, count, ns));
                        break;
                    case ItemType.PERSONEN:
                        node = AddNode(_mapPersonen, new PersonNode(caption, count, ns));
                        break;
                    default:
                        Logger.Error("Unbekannter Typ: " + type);
                        break;
                }
                return node;
            }
        }
        /// <summary>
        /// Lays the canvas out as a tree, with spacing taken from the largest node so that nodes do
        /// not overlap. If the tree layout throws TFlowException, the hierarchic layout is used
        /// instead.
        /// </summary>
        private void TreeLayout(DrawingStyle ds, Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_canvas.Nodes.Count == 0)
                {
                    return;
                }
                // The orientation is stored first, and the code below reads _lastTreeOrientation
                // after this assignment.
                MapOrientierung = orientierung;
                _canvas.BeginAction(1005);
                // The widest and the tallest node are measured separately, and they may be
                // different nodes.
                float maxWidth = 0; float maxHeight = 0;
                foreach (Node node in _canvas.Nodes)
                {
                    maxWidth = Math.Max(maxWidth, node.Size.Width);
                    maxHeight = Math.Max(maxHeight, node.Size.Height);
                }
                TFlow tf = new TFlow
                {
                    DrawingStyle = ds
                };
                // In radial mode only the distance between rings is set, scaled by _radialFaktor,
                // and no orientation is applied.
                if (tf.DrawingStyle == DrawingStyle.Radial)
                {
                    tf.LayerDistance = _radialFaktor * maxHeight;
                }
                else
                {
                    // North/South stacks layers vertically, so layer distance uses height and
                    // vertex distance half the width. East/West swaps them. For example, a largest
                    // size of 120×40 gives 40/60 for North and 120/20 for West.
                    if ((_lastTreeOrientation == Orientation.North) || (_lastTreeOrientation == Orientation.South))
                    {
                        tf.LayerDistance = maxHeight;
                        tf.VertexDistance = maxWidth / 2;
                    }
                    else
                    {
                        tf.LayerDistance = maxWidth;
                        tf.VertexDistance = maxHeight / 2;
                    }
                    tf.Orientation = _lastTreeOrientation;
                }
                // The hierarchic fallback runs inside this canvas action, and EndAction after the
                // try closes it in both cases.
                try
                {
                    tf.Layout(_canvas);
                }
                catch (TFlowException ex)
                {
                    Logger.Info("Treelayout nicht möglich: " + ex.Message);
                    HierarchicLayout(orientierung);
                }
                _canvas.EndAction();
            }
        }

        /// <summary>
        /// Arranges the canvas with the hierarchic layout, using fixed spacing of 50 and a margin
        /// of 48, in the orientation held in _lastHorizontalOrientation.
        /// </summary>
        private void HierarchicLayout(Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_canvas.Nodes.Count == 0)
                {
                    return;
                }
                MapOrientierung = orientierung;
                HFlow hf = new HFlow();
                _canvas.BeginAction(1004);
                hf.MarginSize = new SizeF(48, 48);
                hf.Orientation = _lastHorizontalOrientation;
                hf.VertexDistance = 50;
                hf.LayerDistance = 50;
                hf.LayerWidth = 50;
                hf.Layout(_canvas);
                _canvas.EndAction();
            }
        }

        /// <summary>
        /// Each zoom step records that the view no longer shows the whole graph.
        /// </summary>
        private void ZoomIn()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = false;
                // The factors 1.3 and 0.7 are not reciprocal, so one zoom in followed by one zoom
                // out leaves 0.91 of the starting scale.
                _canvas.Zoom = new Zoom(_canvas.Zoom.X * 1.3f, _canvas.Zoom.Y * 1.3f);
            }
        }
        private void ZoomOut()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = false;
                _canvas.Zoom = new Zoom(_canvas.Zoom.X * 0.7f, _canvas.Zoom.Y * 0.7f);
            }
        }
        private void ZoomOrig()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = false;
                _canvas.Zoom = new Zoom(1, 1);
            }
        }
        /// <summary>
        /// Fits the area from the origin to the canvas extent into the view, keeping the aspect
        /// ratio, and records that the whole graph is shown.
        /// </summary>
        private void ZoomAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = true;
                RectangleF zoomRect = new RectangleF(new PointF(0, 0), _canvas.Extent);
                _canvas.ZoomRectangle(zoomRect, ZoomType.KeepAspectRatio);
            }
        }
        void ToolStripButtonZoomInClick(object sender, EventArgs e)
        {
            ZoomIn();
        }
        void ToolStripButtonZoomOutClick(object sender, EventArgs e)
        {
            ZoomOut();
        }
        void ToolStripButtonZoomAllClick(object sender, EventArgs e)
        {
            ZoomAll();
        }
        void ToolStripButtonZoomOrigClick(object sender, EventArgs e)
        {
            ZoomOrig();
        }
        /// <summary>
        /// Each tree button lays out with a single-tree style and the chosen orientation, then
        /// stores both so later rebuilds in ShowTopBegriff reuse them. _txtKanten is enabled only
        /// in radial mode.
        /// </summary>
        void ToolStripButtonTreeNorthClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Single, Orientierung.Nord);
                MapOrientierung = Orientierung.Nord;
        	    _drawingStyle = DrawingStyle.Single;
                _txtKanten.Enabled = false;
            }
        }
        void ToolStripButtonTreeWestClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Single, Orientierung.West);
                MapOrientierung = Orientierung.West;
                _drawingStyle = DrawingStyle.Single;
                _txtKanten.Enabled = false;
            }
        }
        void ToolStripButtonTreeEastClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Single, Orientierung.Ost);
                MapOrientierung = Orientierung.Ost;
                _drawingStyle = DrawingStyle.Single;
                _txtKanten.Enabled = false;
            }
        }
        void ToolStripButtonTreeSouthClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Single, Orientierung.Sued);
                MapOrientierung = Orientierung.Sued;
                _drawingStyle = DrawingStyle.Single;
                _txtKanten.Enabled = false;
            }
        }
        /// <summary>
        /// Radial keeps the current orientation, so a later switch back to a tree style uses the
        /// last chosen direction.
        /// </summary>
        void ToolStripButtonTreeRadialClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Radial, MapOrientierung);
                _drawingStyle = DrawingStyle.Radial;
                _txtKanten.Enabled = true;
            }
        }
        /// <summary>
        /// The menu handlers fill the favourites with the top terms of one type. clear is false, so
        /// the most frequent term is selected and drawn.
        /// </summary>
        void PersonenToolStripMenuItemPersonenClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopPersonen(false, "");
            }
        }
        /// <summary>
        /// Fills the favourites box with the most frequent persons, and an empty entry at index 0
        /// so that "nothing selected" is possible. Returns whether begriff is among them. With
        /// clear set, that term is selected, or the empty entry if it is absent. Otherwise the top
        /// entry at index 1 is selected, or the empty entry if there is no result. Changing SelectedIndex
        /// raises the selection event and can rebuild the graph.
        /// </summary>
        bool BelegeTopPersonen(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                int ausgewaehlt = 0;
                int i = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                // _itemType is switched before SelectedIndex changes, so the rebuild raised by the
                // selection already uses the new type.
                _itemType = ItemType.PERSONEN;
                IEnumerable<BegriffMitVorkommen> topBegriffe = Core.GetTopBegriffe(ItemType.PERSONEN, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add(string.Empty);
                foreach (BegriffMitVorkommen item in topBegriffe)
                {
                    i += 1;
                    // i counts from 1 because index 0 holds the empty entry, so i equals the combo
                    // index. If the term is the third result, index 3 is selected. With duplicate
                    // terms the last match wins. begriff must not be null.
                    if (begriff.Equals(item.Begriff))
                    {
                        ausgewaehlt = i;
                    }
                    toolStripComboBoxFavoriten.Items.Add(item.Begriff + " | " + item.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = personenToolStripMenuItemPersonen.Image;
                // Selecting index 0 picks the empty entry, whose empty text is ignored by the
                // selection handler, so the graph is not rebuilt.
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (ausgewaehlt > 0) ? ausgewaehlt : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (toolStripComboBoxFavoriten.Items.Count > 1) ? 1 : 0;
                }
                
                return (ausgewaehlt > 0);
            }
        }
        void KategorienToolStripMenuItemKategorienClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopKategorien(false, "");
            }
        }
        /// <summary>
        /// Same steps as BelegeTopPersonen, but for categories: it fills the favourites, sets
        /// _itemType, picks the entry and returns whether begriff was found.
        /// </summary>
        bool BelegeTopKategorien(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                int ausgewaehlt = 0;
                int i = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _itemType = ItemType.KATEGORIEN;
                IEnumerable<BegriffMitVorkommen> topBegriffe = Core.GetTopBegriffe(ItemType.KATEGORIEN, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add(string.Empty);
                foreach (BegriffMitVorkommen item in topBegriffe)
                {
                    i += 1;
                    if (begriff.Equals(item.Begriff))
                    {
                        ausgewaehlt = i;
                    }
                    toolStripComboBoxFavoriten.Items.Add(item.Begriff + " | " + item.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = kategorienToolStripMenuItemKategorien.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (ausgewaehlt > 0) ? ausgewaehlt : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (toolStripComboBoxFavoriten.Items.Count > 1) ? 1 : 0;
                }
                return (ausgewaehlt > 0);
            }
        }
        void SchlagworteToolStripMenuItemSchlagworteClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopSchlagworte(false, "");
            }
        }
        /// <summary>
        /// Same steps as BelegeTopPersonen, but for keywords, with the keyword menu image on the
        /// drop-down button.
        /// </summary>
        bool BelegeTopSchlagworte(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                int ausgewaehlt = 0;
                int i = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _itemType = ItemType.SCHLAGWORTE;
                IEnumerable<BegriffMitVorkommen> topBegriffe = Core.GetTopBegriffe(ItemType.SCHLAGWORTE, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add(string.Empty);
                foreach (BegriffMitVorkommen item in topBegriffe)
                {
                    i += 1;
                    if (begriff.Equals(item.Begriff))
                    {
                        ausgewaehlt = i;
                    }
                    toolStripComboBoxFavoriten.Items.Add(item.Begriff + " | " + item.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = schlagworteToolStripMenuItemSchlagworte.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (ausgewaehlt > 0) ? ausgewaehlt : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (toolStripComboBoxFavoriten.Items.Count > 1) ? 1 : 0;
                }
                return (ausgewaehlt > 0);
            }
        }
        void OrteToolStripMenuItemOrteClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopOrte(false, "");
            }
        }
        /// <summary>
        /// Same steps as BelegeTopPersonen, but for places, with the place menu image on the
        /// drop-down button.
        /// </summary>
        bool BelegeTopOrte(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                int ausgewaehlt = 0;
                int i = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _itemType = ItemType.ORTE;
                IEnumerable<BegriffMitVorkommen> topBegriffe = Core.GetTopBegriffe(ItemType.ORTE, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add(string.Empty);
                foreach (BegriffMitVorkommen item in topBegriffe)
                {
                    i += 1;
                    if (begriff.Equals(item.Begriff))
                    {
                        ausgewaehlt = i;
                    }
                    toolStripComboBoxFavoriten.Items.Add(item.Begriff + " | " + item.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = orteToolStripMenuItemOrte.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (ausgewaehlt > 0) ? ausgewaehlt : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = (toolStripComboBoxFavoriten.Items.Count > 1) ? 1 : 0;
                }
                return (ausgewaehlt > 0);
            }
        }

        /// <summary>
        /// Rebuilds the graph for the chosen favourite. The entry text is passed on as it is, and
        /// force is false, so reselecting with unchanged settings does nothing while nodes are
        /// shown.
        /// </summary>
        private void ToolStripComboBoxFavoritenSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The empty entry at index 0 has empty text and leaves the current graph as it is.
                if (!string.IsNullOrEmpty(toolStripComboBoxFavoriten.Text))
                {
                    ShowTopBegriff(toolStripComboBoxFavoriten.Text, false);
                }
            }
        }
    }
}

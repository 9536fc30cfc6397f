/*
 * Builds and manages an overview graph on a Lassalle.Flow canvas. A start term of one type becomes
 * the root node, and related Person, Schlagwort, Ort and Kategorie terms fetched from Core are
 * attached around it. ShowTopBegriff is the main path: it stores the display parameters, clears
 * the canvas, creates the root, calls ErweitereNode once per enabled type, then lays out, zooms to
 * fit and flags inconsistent nodes. Every node passes through CreateNode and AddNode, which keep
 * one dictionary per type, so a term already on the canvas is not added twice. The BelegeTop*
 * methods fill the favourite combo, and its selection handler passes the chosen term back to
 * ShowTopBegriff, while the layout and zoom handlers only rearrange or rescale what is already
 * drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Hierarchic;
using Lassalle.Flow.Layout.Tree;
using Orientation = Lassalle.Flow.Layout.Tree.Orientation;

namespace com.mivenia.query.dialogs
{
    public partial class DlgOverview : Form
    {
        /// <summary>
        /// Fetches the terms of type typ that match the filter terms and the date range, creates a
        /// node for each term not yet on the canvas, and links the new nodes to root. Above 50
        /// terms the user is asked first, and answering No returns 0 with nothing added. The
        /// returned value is the number of fetched terms, so it also counts terms whose node
        /// already existed, which CreateNode answers with null.
        /// </summary>
        private int ErweitereNode(Node root, Core.ItemType typ, int mindestanzahlBilder, string person,
            string schlagwort, string ort, string kategorie)
        {
            // Each method here runs inside LogManager.GetTracer(Logger), and the using block
            // disposes the tracer on every exit, including early returns.
            using (LogManager.GetTracer(Logger))
            {
                // Person results are linked one by one to root with LinkNodes, while every other
                // type is passed as one batch to ConnectListOfNodes together with the type.
                if (typ == Core.ItemType.Person)
                {
                    var enumerableBegriffe = Core.GetZugehoerigeBegriffe(Core.ItemType.Person, _datumVon, _datumBis,
                        mindestanzahlBilder, person, schlagwort, ort, kategorie);
                    // The count decides the size question before any node is created. For example,
                    // 51 terms trigger the dialog and 50 terms do not.
                    var count = CountEnumerable(enumerableBegriffe);
                    if (count > 50)
                    {
                        if (
                            XMessageBox.Show(this,
                                "Mit der aktuellen Einstellung würden mehr als 50 Personen zur Ansicht hinzugefügt." +
                                Environment.NewLine +
                                "Mindest-Anzahl Bilder: " + mindestanzahlBilder + Environment.NewLine +
                                "Bildern pro Begriff im Zeitraum von " + _datumVon + " bis " + _datumBis + " " +
                                Environment.NewLine +
                                "Derart große Grafiken sind unhandlich und haben eine lange Ladezeit." +
                                Environment.NewLine +
                                "Soll die Grafik um so viele Objekte (" + count +
                                ") erweitert werden?" + Environment.NewLine +
                                "Klicken Sie nein, um die Ergänzung um Personen abzubrechen",
                                "Sehr große Grafik", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, true, "lorneRa.htm#GrafischeAnalyse") == DialogResult.No)
                        {
                            // Declining leaves the canvas unchanged for this type, and callers add
                            // this 0 to their totals as if nothing had been found.
                            return 0;
                        }
                    }
                    foreach (var b in enumerableBegriffe)
                    {
                        var n = CreateNode(Core.ItemType.Person, b.Begriff, b.AnzahlBilder);
                        // Null means a Person node with this text is already on the canvas, so the
                        // term gets no second node and no extra link.
                        if (n != null)
                            LinkNodes(n, root, "");
                    }
                    return count;
                }
                else
                {
                    // The same 50-term check as in the Person branch, with typ named in the
                    // question text.
                    var enumerableBegriffe = Core.GetZugehoerigeBegriffe(typ, _datumVon, _datumBis,
                        mindestanzahlBilder, person, schlagwort, ort, kategorie);
                    var count = CountEnumerable(enumerableBegriffe);
                    if (count > 50)
                    {
                        if (XMessageBox.Show(this,
                                "Mit der aktuellen Einstellung würden mehr als 50 Objekte zur Ansicht hinzugefügt." +
                                Environment.NewLine +
                                "Mindestanzahl Bilder: " + mindestanzahlBilder + Environment.NewLine +
                                "Bei so vielen Bilder pro Begriff im Zeitraum von " + _datumVon + " bis " + _datumBis +
                                " würden mehr als 50 " + typ + " zur Ansicht hinzugefügt." + Environment.NewLine +
                                "Derart große Grafiken sind unhandlich und haben eine lange Ladezeit." +
                                Environment.NewLine +
                                "Soll die Grafik um so viele Objekte (" + count +
                                ") erweitert werden?" + Environment.NewLine +
                                "Klicken Sie nein, um die Ergänzung um Personen abzubrechen",
                                "Sehr große Grafik", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, true, "lorneRa.htm#GrafischeAnalyse") == DialogResult.No)
                        {
                            return 0;
                        }
                    }
                    // Only nodes that AddNode actually placed on the canvas in this call are
                    // collected, so duplicates never reach ConnectListOfNodes.
                    var newNodes = new List<Node>();
                    foreach (var b in enumerableBegriffe)
                    {
                        var n = CreateNode(typ, b.Begriff, b.AnzahlBilder);
                        if (n != null)
                            newNodes.Add(n);
                    }

                    ConnectListOfNodes(root, newNodes, typ);
                    return count;
                }
            }
        }

        /// <summary>
        /// Expands an existing node in place. The minimum picture count is read live from
        /// _trackBarStufeN rather than from _mindestAnzahlBilder, and the four filter terms start
        /// empty before BelegeBegriffe may set them from n.
        /// </summary>
        private void ExpandNode(MiveniaNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                string person = "";
                string schlagwort = "";
                string ort = "";
                string kategorie = "";

                int mindestanzahlBilder = _trackBarStufeN.Value;

                // The ref strings start as empty strings, so any term that BelegeBegriffe leaves
                // untouched is passed on as empty rather than null.
                BelegeBegriffe(n, ref person, ref ort, ref schlagwort, ref kategorie);

                // Types are added in the same order as in ShowTopBegriff. Each call may raise its
                // own size question, and the returned counts are not used here.
                if (_showSchlagworte)
                    ErweitereNode(n, Core.ItemType.Schlagwort, mindestanzahlBilder,
                        person, schlagwort, ort, kategorie);

                if (_showOrte)
                    ErweitereNode(n, Core.ItemType.Ort, mindestanzahlBilder,
                        person, schlagwort, ort, kategorie);

                if (_showKategorien)
                    ErweitereNode(n, Core.ItemType.Kategorie, mindestanzahlBilder,
                        person, schlagwort, ort, kategorie);

                if (_showPersonen)
                    ErweitereNode(n, Core.ItemType.Person, mindestanzahlBilder,
                        person, schlagwort, ort, kategorie);

                // The node count display is refreshed once, after all enabled types have been
                // added.
                ShowAnzahlNodes();
            }
        }

        /// <summary>
        /// Checks every outgoing link of n and returns false at the first destination of exactly
        /// the same node class whose Count is larger than n.Count, logging a warning. Links to
        /// non-MiveniaNode destinations or to other classes are ignored. Example: a node with Count
        /// 10 linking to a same-class node with Count 25 fails, while 10 linking to 10 passes.
        /// </summary>
        private bool IsKonsistent(MiveniaNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Link link in n.OutLinks)
                {
                    var dst = link.Dst as MiveniaNode;
                    // GetType equality requires identical classes, so a destination of a derived
                    // class is treated as a different type and skipped.
                    if (dst == null || dst.GetType() == n.GetType())
                    {
                        if (dst != null)
                        {
                            if (n.Count < dst.Count)
                            {
                                Logger.Warn("Der Knoten " + n + " zeigt, dass der " + n.BType +
                                            "-Baum reorganisiert werden sollte.");
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Sets Error on every node that fails IsKonsistent and reports whether at least one did.
        /// The loop does not stop at the first hit, so all problem nodes are flagged, which the
        /// warning text in ShowReorgWarning asks the user to look for.
        /// </summary>
        private bool ShowProblemNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                var ret = false;
                foreach (MiveniaNode n in MiveniaNodes)
                {
                    if (!IsKonsistent(n))
                    {
                        // Chained assignment sets n.Error and ret to true together, and ret never
                        // returns to false within the loop.
                        ret = n.Error = true;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// An empty topBegriff makes the other overload fall back to the term stored in
        /// _anzeigeParameter, so this overload redraws the current term.
        /// </summary>
        private void ShowTopBegriff(bool force)
        {
            ShowTopBegriff("", force);
        }

        /// <summary>
        /// Rebuilds the whole graph for one start term of type _begriffstyp. It does nothing when
        /// there is no term, or when the new parameters equal the stored ones while force is false
        /// and nodes are already shown, so choosing the same entry again does not redraw.
        /// </summary>
        private void ShowTopBegriff(string topBegriff, bool force)
        {
            using (LogManager.GetTracer(Logger))
            {
                // If neither the argument nor the stored parameters hold a term, the method
                // returns before touching the canvas.
                var reqBegriff = string.IsNullOrEmpty(topBegriff) ? _anzeigeParameter.Begriff : topBegriff;
                if (string.IsNullOrEmpty(reqBegriff))
                {
                    return;
                }

                var ap = new AnzeigeParameter(_begriffstyp, reqBegriff, _datumVon, _datumBis,
                    _mindestAnzahlBilder, _showPersonen, _showSchlagworte, _showOrte, _showKategorien);

                // Both the parameters and the node count matter: with identical parameters but an
                // empty canvas (CountNodes is 0), the graph is still rebuilt.
                if (AnzeigeParameter.AreSame(_anzeigeParameter, ap) && (!force && CountNodes > 0))
                {
                    return;
                }
                // The parameters are stored before the picture count is known, so a start term
                // with zero pictures is still kept as the current term.
                _anzeigeParameter = ap;

                Logger.Info("Grafikaufbau zum Startobjekt " + _begriffstyp + " : " + reqBegriff + " Datum von " +
                            _datumVon
                            + " bis " + _datumBis +
                            ". Es werden Objekte angezeigt, zu denen es mindestens " + _mindestAnzahlBilder +
                            " Bilder in der Datenbank gibt.");
                Logger.Info("Anzeige von Personen: " + _showPersonen + ", Schlagworten: " + _showSchlagworte +
                            ", Orten: " + _showOrte + ", Kategorien: " + _showKategorien);

                // All canvas work runs inside the object returned by
                // Suspender.ShowSandTimerAndSuspend, and the using block disposes it on every
                // exit, including the early return for zero pictures.
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    ClearCanvas();

                    // The root count uses only the start type, the term and the date range; the
                    // minimum picture count is not passed here and applies only to the related
                    // terms.
                    var anzahl = Core.GetAnzahlBilderZuBegriff(_begriffstyp, _anzeigeParameter.Begriff, _datumVon,
                        _datumBis);
                    Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + anzahl + " Bilder");

                    // With zero pictures no node is created and the canvas stays cleared; only the
                    // label explains why.
                    if (anzahl == 0)
                    {
                        // Equal from and to values are worded as a single year. The pair "1000"
                        // and "3000" gets a message with no period, and any other pair names the
                        // range.
                        if (_datumVon == _datumBis)
                        {
                            // Commas in the term are shown as spaces, so "A,B" is displayed as "A
                            // B".
                            _lblMessageNoItems.Text = "Im Jahr " + _datumVon + " gibt es keine Bilder zu " +
                                                      _anzeigeParameter.Begriff.Replace(',', ' ');
                        }
                        else
                        {
                            if (_datumVon == "1000" && _datumBis == "3000")
                            {
                                _lblMessageNoItems.Text = "Es gibt keine Bilder zu " +
                                                          _anzeigeParameter.Begriff.Replace(',', ' ');
                            }
                            else
                            {
                                _lblMessageNoItems.Text = "Im Zeitraum von " + _datumVon + " bis " + _datumBis +
                                                          " gibt es keine Bilder zu " +
                                                          _anzeigeParameter.Begriff.Replace(',', ' ');
                            }
                        }
                        _lblMessageNoItems.Text += Environment.NewLine +
                                                   "Verändern Sie das Datum oder wählen Sie die Option 'ohne Begrenzung'";
                        _lblMessageNoItems.Visible = true;
                        Logger.Info(_lblMessageNoItems.Text);
                        return;
                    }
                    // The root goes through the same CreateNode path as the related terms, so its
                    // type dictionary already holds it, and a related term with the same text and
                    // type is not added a second time.
                    var root = CreateNode(_begriffstyp, _anzeigeParameter.Begriff, anzahl);

                    string person, schlagwort, ort, kategorie;
                    // The filter terms are derived from the start type and term, and they narrow
                    // every ErweitereNode query below.
                    BelegeBegriffe(_begriffstyp, _anzeigeParameter.Begriff, out person, out schlagwort, out ort,
                        out kategorie);

                    // Sums the counts returned by ErweitereNode. Declined types add 0, and terms
                    // already on the canvas still count.
                    int anzahlObjekte = 0;
                    if (_showSchlagworte)
                    {
                        var i = ErweitereNode(root, Core.ItemType.Schlagwort, _mindestAnzahlBilder,
                            person, schlagwort, ort, kategorie);
                        Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + i + " Schlagworte");
                        anzahlObjekte += i;
                    }
                    if (_showOrte)
                    {
                        var i = ErweitereNode(root, Core.ItemType.Ort, _mindestAnzahlBilder,
                            person, schlagwort, ort, kategorie);
                        Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + i + " Orte");
                        anzahlObjekte += i;
                    }
                    if (_showKategorien)
                    {
                        var i = ErweitereNode(root, Core.ItemType.Kategorie, _mindestAnzahlBilder,
                            person, schlagwort, ort, kategorie);
                        Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + i + " Kategorien");
                        anzahlObjekte += i;
                    }
                    if (_showPersonen)
                    {
                        var i = ErweitereNode(root, Core.ItemType.Person, _mindestAnzahlBilder,
                            person, schlagwort, ort, kategorie);
                        Logger.Info("Zum Objekt " + _anzeigeParameter.Begriff + " gibt es " + i + " Personen");
                        anzahlObjekte += i;
                    }

                    // Zero results when every enabled type found nothing or was declined, or when
                    // no type is enabled. The root alone is still laid out and shown after the
                    // message.
                    if (anzahlObjekte == 0)
                    {
                        XMessageBox.Show("Zum aktuellen Ausgangspunkt (" + _anzeigeParameter.Begriff + ") gibt es " +
                                         anzahl +
                                         " Bilder in der Datenbank. " + Environment.NewLine +
                                         "Dennoch konnten keine Schlagworte, Orte, Kategorien oder Personen ergänzt werden." +
                                         Environment.NewLine +
                                         "Verringern Sie die Mindestanzahl Bilder in 1. Stufe und versuchen es erneut.",
                            "Keine Erweiterungen", MessageBoxButtons.OK, MessageBoxIcon.Information,
                            false, "lorneRa.htm#GrafischeAnalyse");
                    }

                    ShowAnzahlNodes();

                    // ZoomAll fits the view to _canvas.Extent, so the nodes are placed by the
                    // layout first and the zoom is applied afterwards.
                    TreeLayout(_drawingStyle, MapOrientierung);

                    ZoomAll();

                    EnableToolbarButtons();

                    // The consistency check runs last, so it sees the finished graph with all
                    // links.
                    ShowReorgWarning();
                }
            }
        }

        /// <summary>
        /// ShowProblemNodes comes first in the condition, so Error flags are set on every call even
        /// after the user has turned the warning off; only the dialog is suppressed.
        /// </summary>
        private void ShowReorgWarning()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ShowProblemNodes() && _showReorgWarning)
                {
                    string hinweis;
                    // The hint depends on Core.CurrentUserMayReorgDb. One text describes how to
                    // run the reorganisation, and the other refers the user to an administrator.
                    if (Core.CurrentUserMayReorgDb)
                        hinweis =
                            "Die Reorganisation der betreffenden Bäume kann automatisch direkt nach dem Beenden von mivenia Query durchgeführt werden. Alternativ kann diese Funktion auch in mivenia über das Menü 'Datenbank-Administration-Bäume aktualisieren' zu einem späteren Zeitpunkt erfolgen.";
                    else
                        hinweis =
                            "Zur Reorganisation der betreffenden Bäume fehlen Ihnen die nötigen Rechte. Wenden Sie sich bitte an Ihren Administrator, um die Funktion im mivenia Menü 'Datenbank-Administration-Bäume aktualisieren' ausführen zu lassen.";

                    if (
                        XMessageBox.Show(
                            "Mindestens ein Begriffsbaum (Orte,Kategorien,Schlagworte) erfordert eine Reorganisation." +
                            Environment.NewLine + Environment.NewLine +
                            "Problematische Knoten erkennen Sie an der roten Färbung, der Tooltip der Knoten gibt weitere Informationen." +
                            Environment.NewLine + Environment.NewLine + hinweis +
                            Environment.NewLine + Environment.NewLine + "Soll diese Warnung weiterhin angezeigt werden?",
                            "Reorganisation erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            false, "kategoriebaum.htm#DragDrop") == DialogResult.No
                        )
                    {
                        // Answering No stops further warning dialogs until _showReorgWarning is
                        // set to true again.
                        _showReorgWarning = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds node to the canvas and to the type's dictionary, keyed by node.Text. If that text
        /// is already present, it returns null and changes neither. Each type has its own
        /// dictionary, so the same text can exist once as an Ort and once as a Kategorie.
        /// </summary>
        private Node AddNode(IDictionary<string, Node> dictionary, Node node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (dictionary.ContainsKey(node.Text))
                {
                    return null;
                }
                _canvas.Nodes.Add(node);
                dictionary[node.Text] = node;
                return node;
            }
        }

        private Node CreateNode(Core.ItemType type, string caption, int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Size grows with the base-10 logarithm of the picture count. Count 1 gives size
                // 1, count 10 gives _nodeFaktor + 1, and count 1000 gives 3 * _nodeFaktor + 1, so
                // a hundredfold count adds only 2 * _nodeFaktor.
                var size = (float)Math.Log10(count) * _nodeFaktor + 1;
                Node node = null;

                switch (type)
                {
                    case Core.ItemType.Schlagwort:
                        node = AddNode(_mapSchlagworte, new SchlagwortNode(caption, count, size));
                        break;
                    case Core.ItemType.Kategorie:
                        node = AddNode(_mapKategorien, new KategorieNode(caption, count, size));
                        break;
                    case Core.ItemType.Ort:
                        node = AddNode(_mapOrte, new OrtNode(caption, count, size));
                        break;
                    case Core.ItemType.Person:
                        node = AddNode(_mapPersonen, new PersonNode(caption, count, size));
                        break;
                    // Any other type logs an error and returns null, which ErweitereNode treats
                    // the same as a duplicate and skips.
                    default:
                        Logger.Error("Unbekannter Typ: " + type);
                        break;
                }
                return node;
            }
        }

        /// <summary>
        /// Arranges all canvas nodes as a TFlow tree, with spacing taken from the widest and the
        /// tallest node. An empty canvas returns early and leaves MapOrientierung unchanged.
        /// </summary>
        private void TreeLayout(DrawingStyle ds, Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_canvas.Nodes.Count == 0)
                {
                    return;
                }
                MapOrientierung = orientierung;
                // BeginAction and EndAction bracket the layout as one canvas action, and the
                // fallback layout below opens its own action inside this one.
                _canvas.BeginAction(1005);
                var maxWidth = 0.0f;
                var maxHeight = 0.0f;
                foreach (Node node in _canvas.Nodes)
                {
                    maxWidth = Math.Max(maxWidth, node.Size.Width);
                    maxHeight = Math.Max(maxHeight, node.Size.Height);
                }
                var layout = new TFlow();
                layout.DrawingStyle = ds;
                // Radial spacing depends only on _radialFaktor times maxHeight, and no orientation
                // is applied.
                if (layout.DrawingStyle == DrawingStyle.Radial)
                {
                    layout.LayerDistance = _radialFaktor * maxHeight;
                }
                else
                {
                    // In north-south trees the layers stack vertically, so layer distance follows
                    // node height and siblings are spaced by half the widest node; east-west trees
                    // swap the two. Example: widest 120 and tallest 40 give LayerDistance 40 and
                    // VertexDistance 60 vertically, or 120 and 20 horizontally.
                    if (_lastTreeOrientation == Orientation.NorthToSouth ||
                        _lastTreeOrientation == Orientation.SouthToNorth)
                    {
                        layout.LayerDistance = maxHeight;
                        layout.VertexDistance = maxWidth / 2.0f;
                    }
                    else
                    {
                        layout.LayerDistance = maxWidth;
                        layout.VertexDistance = maxHeight / 2.0f;
                    }
                    // The direction comes from _lastTreeOrientation, not from the orientierung
                    // argument, which only reaches MapOrientierung above.
                    layout.Orientation = _lastTreeOrientation;
                }
                try
                {
                    layout.Layout(_canvas);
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
        /// Arranges the nodes with HFlow, using a fixed 50 for vertex distance, layer distance and
        /// layer width and a 48 by 48 margin. Its direction comes from _lastHorizontalOrientation.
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
                var layout = new HFlow();
                _canvas.BeginAction(1004);
                layout.MarginSize = new SizeF(48, 48);
                layout.Orientation = _lastHorizontalOrientation;
                layout.VertexDistance = 50;
                layout.LayerDistance = 50;
                layout.LayerWidth = 50;
                layout.Layout(_canvas);
                _canvas.EndAction();
            }
        }

        /// <summary>
        /// Manual zoom clears _isZoomAll. The factors 1.3 and 0.7 are not inverses, so one step in
        /// followed by one step out leaves the zoom at 0.91 of where it started.
        /// </summary>
        private void ZoomIn()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = false;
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

        /// <summary>
        /// Resets the zoom to 1:1 on both axes and clears _isZoomAll.
        /// </summary>
        private void ZoomOrig()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = false;
                _canvas.Zoom = new Zoom(1, 1);
            }
        }

        /// <summary>
        /// Fits the rectangle from the origin to _canvas.Extent into the view and sets _isZoomAll.
        /// </summary>
        private void ZoomAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isZoomAll = true;
                var rect = new RectangleF(new PointF(0, 0), _canvas.Extent);
                _canvas.ZoomRectangle(rect, ZoomType.Rectangle);
            }
        }

        private void ToolStripButtonZoomInClick(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void ToolStripButtonZoomOutClick(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void ToolStripButtonZoomAllClick(object sender, EventArgs e)
        {
            ZoomAll();
        }

        private void ToolStripButtonZoomOrigClick(object sender, EventArgs e)
        {
            ZoomOrig();
        }

        /// <summary>
        /// Each tree-direction button lays out in Tidier style in its own direction and stores that
        /// direction and style, so the next rebuild in ShowTopBegriff reuses them. It also disables
        /// _trackKanten, which only the radial button enables.
        /// </summary>
        private void ToolStripButtonTreeNorthClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Tidier, Orientierung.Nord);
                MapOrientierung = Orientierung.Nord;
                _drawingStyle = DrawingStyle.Tidier;
                _trackKanten.Enabled = false;

            }
        }

        private void ToolStripButtonTreeWestClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Tidier, Orientierung.West);
                MapOrientierung = Orientierung.West;
                _drawingStyle = DrawingStyle.Tidier;
                _trackKanten.Enabled = false;
            }
        }

        private void ToolStripButtonTreeEastClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Tidier, Orientierung.Ost);
                MapOrientierung = Orientierung.Ost;
                _drawingStyle = DrawingStyle.Tidier;
                _trackKanten.Enabled = false;
            }
        }

        private void ToolStripButtonTreeSouthClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Tidier, Orientierung.Sued);
                MapOrientierung = Orientierung.Sued;
                _drawingStyle = DrawingStyle.Tidier;
                _trackKanten.Enabled = false;
            }
        }

        /// <summary>
        /// Radial keeps the current MapOrientierung and enables _trackKanten. Because _drawingStyle
        /// is stored, later rebuilds also use the radial layout.
        /// </summary>
        private void ToolStripButtonTreeRadialClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayout(DrawingStyle.Radial, MapOrientierung);
                _drawingStyle = DrawingStyle.Radial;
                _trackKanten.Enabled = true;
            }
        }

        private void PersonenToolStripMenuItemPersonenClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopPersonen(false, "");
            }
        }

        /// <summary>
        /// Refills the favourite combo with the top Person terms, switches _begriffstyp to Person
        /// and returns whether begriff is among them. Row 0 is always blank and each following row
        /// reads "term | count", so the running counter zeile equals the combo index. Example: if
        /// begriff matches the third term, found is 3 and, with clear, row 3 is selected.
        /// </summary>
        private bool BelegeTopPersonen(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                var found = 0;
                var zeile = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _begriffstyp = Core.ItemType.Person;
                var begriffe = Core.GetTopBegriffe(Core.ItemType.Person, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add("");
                foreach (var b in begriffe)
                {
                    zeile++;
                    // Only an exact, case-sensitive match counts, and if a term appears twice the
                    // later row wins.
                    if (begriff.Equals(b.Begriff)) found = zeile;
                    toolStripComboBoxFavoriten.Items.Add(b.Begriff + " | " + b.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = personenToolStripMenuItemPersonen.Image;
                if (clear)
                {
                    // With clear, the matching row is selected, or the blank row when begriff is
                    // not in the top list.
                    toolStripComboBoxFavoriten.SelectedIndex = found > 0 ? found : 0;
                }
                else
                {
                    // Without clear, the first top entry is selected and shown right away; with no
                    // top entry (an empty archive) the blank row stays selected.
                    toolStripComboBoxFavoriten.SelectedIndex = toolStripComboBoxFavoriten.Items.Count > 1 ? 1 : 0;
                }
                return found > 0;
            }
        }

        private void KategorienToolStripMenuItemKategorienClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopKategorien(false, "");
            }
        }

        /// <summary>
        /// Follows the same steps as BelegeTopPersonen, but for Kategorie terms and the Kategorie
        /// menu icon.
        /// </summary>
        private bool BelegeTopKategorien(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                var found = 0;
                var zeile = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _begriffstyp = Core.ItemType.Kategorie;
                var begriffe = Core.GetTopBegriffe(Core.ItemType.Kategorie, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add("");
                foreach (var b in begriffe)
                {
                    zeile++;
                    if (begriff.Equals(b.Begriff)) found = zeile;
                    toolStripComboBoxFavoriten.Items.Add(b.Begriff + " | " + b.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = kategorienToolStripMenuItemKategorien.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = found > 0 ? found : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = toolStripComboBoxFavoriten.Items.Count > 1 ? 1 : 0;
                }
                return found > 0;
            }
        }

        private void SchlagworteToolStripMenuItemSchlagworteClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopSchlagworte(false, "");
            }
        }

        /// <summary>
        /// Follows the same steps as BelegeTopPersonen, but for Schlagwort terms and the Schlagwort
        /// menu icon.
        /// </summary>
        private bool BelegeTopSchlagworte(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                var found = 0;
                var zeile = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _begriffstyp = Core.ItemType.Schlagwort;
                var begriffe = Core.GetTopBegriffe(Core.ItemType.Schlagwort, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add("");
                foreach (var b in begriffe)
                {
                    zeile++;
                    if (begriff.Equals(b.Begriff)) found = zeile;
                    toolStripComboBoxFavoriten.Items.Add(b.Begriff + " | " + b.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = schlagworteToolStripMenuItemSchlagworte.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = found > 0 ? found : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = toolStripComboBoxFavoriten.Items.Count > 1 ? 1 : 0;
                }
                return found > 0;
            }
        }

        private void OrteToolStripMenuItemOrteClick1(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                BelegeTopOrte(false, "");
            }
        }

        /// <summary>
        /// Follows the same steps as BelegeTopPersonen, but for Ort terms and the Ort menu icon.
        /// </summary>
        private bool BelegeTopOrte(bool clear, string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                var found = 0;
                var zeile = 0;
                toolStripComboBoxFavoriten.Items.Clear();
                _begriffstyp = Core.ItemType.Ort;
                var begriffe = Core.GetTopBegriffe(Core.ItemType.Ort, MaximaleAnzahlTopBegriffe);
                toolStripComboBoxFavoriten.Items.Add("");
                foreach (var b in begriffe)
                {
                    zeile++;
                    if (begriff.Equals(b.Begriff)) found = zeile;
                    toolStripComboBoxFavoriten.Items.Add(b.Begriff + " | " + b.AnzahlBilder);
                }
                toolStripDropDownButtonBegriffe.Image = orteToolStripMenuItemOrte.Image;
                if (clear)
                {
                    toolStripComboBoxFavoriten.SelectedIndex = found > 0 ? found : 0;
                }
                else
                {
                    toolStripComboBoxFavoriten.SelectedIndex = toolStripComboBoxFavoriten.Items.Count > 1 ? 1 : 0;
                }
                return found > 0;
            }
        }

        /// <summary>
        /// Cuts the combo text at the last " | " and shows the part before it, so "A | 42" becomes
        /// "A". The blank row has empty text and is ignored, which leaves the current graph in
        /// place.
        /// </summary>
        private void ToolStripComboBoxFavoritenSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!string.IsNullOrEmpty(toolStripComboBoxFavoriten.Text))
                {
                    var text = toolStripComboBoxFavoriten.Text;
                    var pos = text.LastIndexOf(" | ", StringComparison.Ordinal);
                    // Passing force false lets ShowTopBegriff skip the rebuild when the same term
                    // is chosen again with unchanged settings.
                    ShowTopBegriff(pos >= 0 ? text.Substring(0, pos) : text, false);
                }
            }
        }

        /// <summary>
        /// The MouseHover handler is detached while the modal DlgNew is open and attached again
        /// afterwards, whether the user confirms or cancels.
        /// </summary>
        private void AddPerson()
        {
            using (LogManager.GetTracer(Logger))
            {
                _canvas.MouseHover -= CanvasMouseHover;
                var personen = new List<string>();
                // The names that GetList collects from _tvPersonen are handed to DlgNew as its
                // list of choices.
                GetList(_tvPersonen, ref personen);
                var dlg = new DlgNew(personen, "Personen", "Bitte geben Sie den gewünschten Personennamen ein.", true);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificPerson(dlg.Suchbegriff);
                }
                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        /// If the name is in the top Person list, BelegeTopPersonen selects its combo row;
        /// ShowTopBegriff is called directly only for a name that is not found there.
        /// </summary>
        private void AddSpecificPerson(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                _begriffstyp = Core.ItemType.Person;
                if (!BelegeTopPersonen(true, name))
                    ShowTopBegriff(name, false);
            }
        }

        /// <summary>
        /// Follows the same steps as AddPerson, but for Ort names taken from _tvOrte.
        /// </summary>
        private void AddOrt()
        {
            using (LogManager.GetTracer(Logger))
            {
                _canvas.MouseHover -= CanvasMouseHover;
                var orte = new List<string>();
                GetList(_tvOrte, ref orte);
                var dlg = new DlgNew(orte, "Orte", "Bitte geben Sie den gewünschten Ortsnamen ein.", true);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificOrt(dlg.Suchbegriff);
                }
                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        /// Follows the same steps as AddSpecificPerson, but with the top Ort list.
        /// </summary>
        private void AddSpecificOrt(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                _begriffstyp = Core.ItemType.Ort;
                if (!BelegeTopOrte(true, name))
                    ShowTopBegriff(name, false);
            }
        }

        /// <summary>
        /// Follows the same steps as AddPerson, but for Schlagwort names taken from _tvWorte.
        /// </summary>
        private void AddSchlagwort()
        {
            using (LogManager.GetTracer(Logger))
            {
                _canvas.MouseHover -= CanvasMouseHover;
                var schlagworte = new List<string>();
                GetList(_tvWorte, ref schlagworte);
                var dlg = new DlgNew(schlagworte, "Schlagworte", "Bitte geben Sie das gewünschte Schlagwort ein.",
                    true);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificSchlagwort(dlg.Suchbegriff);
                }
                _canvas.MouseHover += CanvasMouseHover;
            }
        }
    }
}

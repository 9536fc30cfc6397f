/*
 * Builds and manages an overview graph of keywords, locations, categories and persons on a
 * Lassalle AddFlow canvas, alongside WinForms tree views of the same terms. The canvas mouse
 * handlers record the node under the cursor on mouse-down. Mouse-up then opens a context menu and
 * double-click acts on that node, so the three depend on the down event coming first.
 * ConnectListOfNodes sorts a batch of nodes of one type against its tree view and wires them to a
 * root with LinkNodes, and GetSearchParams later walks those links back to collect search terms.
 * Toolbar, menu and count-label state is derived from what is on the canvas, so
 * EnableToolbarButtons and ShowAnzahlNodes must be rerun after the canvas changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.states;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Hierarchic;
using Lassalle.Flow.Layout.Tree;
using Image = System.Drawing.Image;
using TreeOrientation = Lassalle.Flow.Layout.Tree.Orientation;
using HierarchicOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    public partial class DlgOverview : Form
    {
        /// <summary>
        /// Count of keyword nodes on the canvas; each read re-enumerates every canvas item.
        /// </summary>
        private int CountNodesSchlagworte
        {
            get
            {
                return CountEnumerable(NodesSchlagwort);
            }
        }

        /// <summary>
        /// Count of location nodes, recomputed from the canvas items on each read.
        /// </summary>
        private int CountNodesOrte
        {
            get
            {
                return CountEnumerable(NodesOrt);
            }
        }

        /// <summary>
        /// Count of category nodes, recomputed from the canvas items on each read.
        /// </summary>
        private int CountNodesKategorie
        {
            get
            {
                return CountEnumerable(NodesKategorie);
            }
        }

        /// <summary>
        /// Count of person nodes, recomputed from the canvas items on each read.
        /// </summary>
        private int CountNodesPerson
        {
            get
            {
                return CountEnumerable(NodesPerson);
            }
        }

        private int MaximaleAnzahlTopBegriffe
        {
            // Reads the numeric control's decimal Value and casts it to int, which drops any
            // fractional part.
            get { return (int)_txtAnzahlTopBegriffe.Value; }
        }

        /// <summary>
        /// Holds the chosen direction and keeps the matching tree-layout and hierarchic-layout
        /// orientations in step, so either layout can be applied later in the same direction.
        /// </summary>
        private Orientierung MapOrientierung
        {
            get { return _orientation; }
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    // The field is assigned before the switch, so an undefined enum value is
                    // already stored when the exception below is thrown.
                    _orientation = value;

                    switch (value)
                    {
                        case Orientierung.Nord:
                            _lastTreeOrientation = TreeOrientation.North;
                            _lastHorizontalOrientation = HierarchicOrientation.North;
                            break;
                        case Orientierung.Ost:
                            _lastTreeOrientation = TreeOrientation.East;
                            _lastHorizontalOrientation = HierarchicOrientation.East;
                            break;
                        case Orientierung.Sued:
                            _lastTreeOrientation = TreeOrientation.South;
                            _lastHorizontalOrientation = HierarchicOrientation.South;
                            break;
                        case Orientierung.West:
                            _lastTreeOrientation = TreeOrientation.West;
                            _lastHorizontalOrientation = HierarchicOrientation.West;
                            break;
                        default:
                            // Any value outside the four compass directions is rejected.
                            throw new ArgumentOutOfRangeException("value");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the category tree's context menu items for the current user's rights, then passes
        /// the event on to the shared tree mouse-up handling.
        /// </summary>
        private void TvKategorienMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The right is read once and applied to all four editing items, so they are either
                // all on or all off.
                var rightUser = Core.CurrentUserMayChangeKategoriebaum;
                if (!rightUser)
                {
                    Logger.Warn("Der aktuelle Benutzer verfügt nicht über das Recht, den Kategoriebaum zu verändern.");
                }

                löschenToolStripMenuItem.Enabled = rightUser;
                umbenennenToolStripMenuItem.Enabled = rightUser;
                eineEbeneHöherToolStripMenuItem.Enabled = rightUser;
                anAndereStelleToolStripMenuItem.Enabled = rightUser;

                // Showing a category in the graph is offered only while the canvas holds no nodes.
                inDerGrafikZeigenToolStripMenuItem.Enabled = _canvas.Nodes.Count == 0;

                TvMouseUp(e, _tvKategorien);
            }
        }

        /// <summary>
        /// Sorts only the direct children of the given node with NodeSorter, not deeper levels. A
        /// null node or one with fewer than two children is left as it is.
        /// </summary>
        private static void SortTreeElement(TreeNode targetNode)
        {
            if (targetNode != null)
            {
                if (targetNode.Nodes.Count > 1)
                {
                    // The children are copied out first, because the TreeNodeCollection itself
                    // cannot be sorted with a comparer.
                    ArrayList arrNodesToSort = new ArrayList(targetNode.Nodes.Count);
                    foreach (TreeNode tn in targetNode.Nodes)
                    {
                        arrNodesToSort.Add(tn);
                    }
                    arrNodesToSort.Sort(new NodeSorter());

                    // After clearing, the nodes are added back in sorted order. They are the same
                    // TreeNode objects, so their own subtrees come along with them.
                    targetNode.Nodes.Clear();
                    foreach (TreeNode tn in arrNodesToSort)
                    {
                        targetNode.Nodes.Add(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Sets hover texts for toolbar items and option controls. ToolStrip items carry their own
        /// ToolTipText, while ordinary controls get their text through a single ToolTip component.
        /// </summary>
        private void ApplyToolTips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Delays are in milliseconds: the tip appears after 1.5 s, stays 5 s, and takes
                // 0.5 s to reappear when moving between controls. ShowAlways shows tips even when
                // the form is not active.
                var toolTip = new ToolTip
                {
                    AutoPopDelay = 5000,
                    InitialDelay = 1500,
                    ReshowDelay = 500,
                    ShowAlways = true
                };

                // Buttons & Menüs
                toolStripButtonZoomOut.ToolTipText = "Auszoomen";
                toolStripButtonZoomIn.ToolTipText = "Einzoomen";
                toolStripButtonZoomAll.ToolTipText = "Alle Elemente anzeigen";
                toolStripButtonZoomOrig.ToolTipText = "Originalzoom einstellen";

                toolStripButtonTreeEast.ToolTipText = "Layout Baum mit Wurzel rechts";
                toolStripButtonTreeNorth.ToolTipText = "Layout Baum mit Wurzel oben";
                toolStripButtonTreeSouth.ToolTipText = "Layout Baum mit Wurzel unten";
                toolStripButtonTreeWest.ToolTipText = "Layout Baum mit Wurzel links";
                toolStripButtonTreeRadial.ToolTipText = "Layout sternförmig";
                toolStripButtonRefresh.ToolTipText = "Grafik neu anzeigen" + Environment.NewLine + "Dabei werden die manuell vorgenommenen Erweiterungen verworfen.";

                // The same text serves both the top-terms dropdown button and the numeric box that
                // limits how many terms it lists.
                var topClassification = "Damit werden die x wichtigsten Schlagworte, Orte, Kategorien und Personen" + Environment.NewLine + "zur Auswahl sortiert nach Anztahl Vorkommen angezeigt." +
                                        Environment.NewLine +
                                        "Diese Objekte können als Ausgangspunkt der Grafik gewählt werden." + Environment.NewLine + "Die Anzahl der in der Klappliste angezeigten Top-Begriffe wird festgelegt durch die Einstellung Top-Begriffe.";
                toolStripDropDownButtonBegriffe.ToolTipText = topClassification;

                personenToolStripMenuItemPersonen.ToolTipText = "Beliebige Person als Ausgangspunkt der Grafik auswählen";
                kategorienToolStripMenuItemKategorien.ToolTipText = "Beliebige Kategorie als Ausgangspunkt der Grafik auswählen";
                schlagworteToolStripMenuItemSchlagworte.ToolTipText = "Beliebiges Schlagwort als Ausgangspunkt der Grafik auswählen";
                orteToolStripMenuItemOrte.ToolTipText = "Beliebigen Ort als Ausgangspunkt der Grafik auswählen";

                // Optionen
                toolTip.SetToolTip(_txtKnoten, "Verändert die Größe der Darstellung der Knoten");
                toolTip.SetToolTip(_txtKanten, "Verändert die Länge Kanten");
                toolTip.SetToolTip(_txtStufe1, "Legt die Mindestanzahl Bilder fest, die zu einem Begriff existieren müssen" + Environment.NewLine + "damit der Begriff zum Startobjekt angezeigt wird (siehe Hilfe).");
                toolTip.SetToolTip(_txtStufeN, "Legt die Mindestanzahl Bilder fest, die zu einem erweiterten Begriff existieren müssen" + Environment.NewLine + "damit der Begriff zum gewählten Begriff angezeigt wird (siehe Hilfe).");
                toolTip.SetToolTip(_chkKategorien, "Sofern deaktiviert, werden in der Grafik keine Kategorien angezeigt.");
                toolTip.SetToolTip(_chkOrte, "Sofern deaktiviert, werden in der Grafik keine Orte angezeigt.");
                toolTip.SetToolTip(_chkSchlagworte, "Sofern deaktiviert, werden in der Grafik keine Schlagworte angezeigt.");
                toolTip.SetToolTip(_chkPersonen, "Sofern deaktiviert, werden in der Grafik keine Personen angezeigt.");
                toolTip.SetToolTip(_mindestAnzahl, "Erst wenn es mindestens so viele Bilder zu einem Knoten gibt, wird dieser angezeigt.");
                toolTip.SetToolTip(_txtDatumJahr, "Legt das Jahr fest, in dem es die Mindestanzahl von Bildern zu einem Konten geben muss.");
                toolTip.SetToolTip(_radioDatumJahr, "Legt das Jahr fest, in dem es die Mindestanzahl von Bildern zu einem Konten geben muss.");
                toolTip.SetToolTip(_radioDatumOhneBegrenzung, "Legt fest, dass die Mindestanzahl von Bildern auf kein Jahr beschränkt ist.");
                toolTip.SetToolTip(_txtAnzahlTopBegriffe, topClassification);
                toolTip.SetToolTip(txtFindOrt, "Sucht den hier angegebenen Ort im Ortbaum");
                toolTip.SetToolTip(txtFindWort, "Sucht das hier angegebene Schlagwort im Schlagwortbaum");
                toolTip.SetToolTip(txtFindKategorie, "Sucht die hier angegebene Kategorie im Kategorienbaum");
                // A second SetToolTip call on the same control replaces the earlier text, so the
                // three search boxes end up with these last texts.
                toolTip.SetToolTip(txtFindWort, "Geben Sie hier den Begriff ein, den Sie im Wortbaum finden möchten.");
                toolTip.SetToolTip(txtFindOrt, "Geben Sie hier den Begriff ein, den Sie im Ortbaum finden möchten.");
                toolTip.SetToolTip(txtFindKategorie, "Geben Sie hier den Begriff ein, den Sie im Kategoriebaum finden möchten.");
            }
        }

        /// <summary>
        /// Gives the canvas keyboard focus when the mouse rests on it, so that wheel events, which
        /// WinForms sends to the focused control, reach CanvasMouseWheel.
        /// </summary>
        private void CanvasMouseHover(object sender, EventArgs e)
        {
            _canvas.Focus();
        }

        /// <summary>
        /// Restores the mouse mode and then offers the context menu for the node recorded at
        /// mouse-down.
        /// </summary>
        private void CanvasMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A mode of None is left untouched. InitLassalleCanvas sets None, so with that
                // setup this branch does not run.
                if (_canvas.MouseAction != MouseAction.None)
                {
                    _canvas.MouseAction = _canvas.CanDrawNode ? MouseAction.DrawNode : MouseAction.Selection;
                }
                // Uses the node stored by CanvasMouseDown rather than hit-testing again, so the
                // menu refers to the item that was pressed.
                ShowContextMenuOnItem(e, _lastNodeSelected);
            }
        }

        /// <summary>
        /// Records which node the press landed on, for the following mouse-up, double-click and
        /// context menu.
        /// </summary>
        private void CanvasMouseDown(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_canvas.MouseAction != MouseAction.None)
                {
                    _canvas.MouseAction = _canvas.CanDrawNode ? MouseAction.DrawNode : MouseAction.Selection;
                }
                var pointedItem = _canvas.PointedItem;
                // Links, empty space and nodes that are not MiveniaNode all leave the field null;
                // the 'as' cast yields null for a Node of another class.
                _lastNodeSelected = pointedItem is Node ? pointedItem as MiveniaNode : null;
            }
        }

        /// <summary>
        /// Keeps the whole graph fitted to the window while the form is in zoom-all mode.
        /// </summary>
        private void DlgOverviewResize(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_isZoomAll)
                {
                    ZoomAll();
                }
            }
        }

        /// <summary>
        /// Wires the canvas events and sets view, default node, default link and grid settings. It
        /// must run before nodes are added so the defaults apply to them.
        /// </summary>
        private void InitLassalleCanvas()
        {
            using (LogManager.GetTracer(Logger))
            {
                _canvas.MouseDown += CanvasMouseDown;
                _canvas.MouseUp += CanvasMouseUp;
                _canvas.MouseHover += CanvasMouseHover;
                _canvas.DoubleClick += CanvasDoubleClick;
                _canvas.MouseWheel += CanvasMouseWheel;

                // main view properties
                _canvas.MouseAction = MouseAction.None;
                _canvas.AllowDrop = false;
                _canvas.AutoScroll = true;
                _canvas.MultiSel = false;
                _canvas.CanDrawNode = false;
                _canvas.CanDrawLink = false;
                _canvas.CanLabelEdit = false;
                _canvas.CanStretchLink = true;
                _canvas.DisplayHandles = false;
                _canvas.CycleMode = CycleMode.Cycle;
                _canvas.CursorSetting = CursorSetting.None;
                _canvas.SelectionHandleSize = HandleSize.Normal;
                _canvas.ScrollbarsDisplayMode = ScrollbarsDisplayMode.Enabled;
                _canvas.LinkHandleSize = HandleSize.Large;

                // default node properties
                _canvas.DefNodeProp.AutoSize = Lassalle.Flow.AutoSize.Grow;
                _canvas.DefNodeProp.Shape = new Shape(ShapeStyle.RoundedRectangle01, ShapeOrientation.PointingSouth);
                _canvas.DefNodeProp.Alignment = Alignment.Commute;
                // The shape is first created with the plain rounded style, then switched here, so
                // new nodes end up with the shadowed rounded rectangle.
                _canvas.DefNodeProp.Shape.Style = ShapeStyle.ShadowRoundedRectangle01;
                // Node text uses a 4-pixel font, with the unit in pixels rather than points;
                // AutoSize Grow then enlarges nodes to fit it.
                _canvas.DefNodeProp.Font = new Font(new FontFamily("Arial"), 4.0F, FontStyle.Regular, GraphicsUnit.Pixel);

                // default link properties
                _canvas.DefLinkProp.ArrowOrg = new Arrow(ArrowStyle.None, ArrowSize.Normal, ArrowAngle.Degrees90, true);
                _canvas.DefLinkProp.ArrowDst = new Arrow(ArrowStyle.None, ArrowSize.Normal, ArrowAngle.Degrees90, true);
                _canvas.DefLinkProp.Rigid = false;
                _canvas.DefLinkProp.Selectable = true;
                _canvas.DefLinkProp.Stretchable = true;

                // grid and pagegrid
                _canvas.Grid.Style = GridStyle.Line;
                _canvas.Grid.Color = Color.Silver;
                // Fine grid every 20 units and a page grid of 451 x 696 units, drawn as lines in
                // silver and chocolate.
                _canvas.Grid.Size = new Size(20, 20);
                _canvas.PageGrid.Size = new Size(451, 696);
                _canvas.PageGrid.Style = GridStyle.Line;
                _canvas.PageGrid.Color = Color.Chocolate;
            }
        }

        /// <summary>
        /// Acts on the node pressed last, so a double-click on empty space or a link does nothing.
        /// </summary>
        private void CanvasDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lastNodeSelected != null)
                {
                    MarkiereBilderZuSelektiertemKnoten();
                }
            }
        }

        /// <summary>
        /// Empties the canvas and the four maps that track nodes by type, then refreshes the
        /// toolbar. The refresh turns the Add buttons back on and the layout, zoom, print and
        /// export buttons off.
        /// </summary>
        private void ClearCanvas()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The no-items message is hidden here, so callers that find nothing to show must
                // make it visible again after clearing.
                _lblMessageNoItems.Visible = false;
                _canvas.Nodes.Clear();
                _mapSchlagworte.Clear();
                _mapOrte.Clear();
                _mapPersonen.Clear();
                _mapKategorien.Clear();
                EnableToolbarButtons();
            }
        }

        /// <summary>
        /// Writes the per-type node counts to the labels with invariant culture. Each count walks
        /// every canvas item, so this makes four full passes.
        /// </summary>
        private void ShowAnzahlNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblCountPersonen.Text = CountNodesPerson.ToString(CultureInfo.InvariantCulture);
                _lblCountOrte.Text = CountNodesOrte.ToString(CultureInfo.InvariantCulture);
                _lblCountSchlagworte.Text = CountNodesSchlagworte.ToString(CultureInfo.InvariantCulture);
                _lblCountKategorien.Text = CountNodesKategorie.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// One zoom step per wheel event, whatever the size of Delta. A positive delta zooms in;
        /// zero or negative zooms out.
        /// </summary>
        private void CanvasMouseWheel(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Delta > 0)
                {
                    ZoomIn();
                }
                else
                {
                    ZoomOut();
                }
            }
        }

        /// <summary>
        /// Scales every node by the factor using only its current width, so nodes become square.
        /// For example, 40 x 20 with factor 1.5 becomes 60 x 60.
        /// </summary>
        private void ResizeNodes(float factor)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Node item in _canvas.Nodes)
                {
                    var w = item.Size.Width * factor;
                    item.Size = new SizeF(w, w);
                }
            }
        }

        /// <summary>
        /// Makes toolbar state follow whether the canvas has nodes. Layout, print, export, zoom,
        /// refresh and clear need nodes, while the Add buttons work only on an empty canvas, so a
        /// graph is started from exactly one starting item.
        /// </summary>
        private void EnableToolbarButtons()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the Nodes collection is checked, so a canvas with links but no nodes would
                // count as empty.
                var itemsExists = (_canvas.Nodes.Count > 0);

                toolStripButtonTreeNorth.Enabled = itemsExists;
                toolStripButtonTreeWest.Enabled = itemsExists;
                toolStripButtonTreeEast.Enabled = itemsExists;
                toolStripButtonTreeSouth.Enabled = itemsExists;
                toolStripButtonTreeRadial.Enabled = itemsExists;

                toolStripButtonPrintPreview.Enabled = itemsExists;
                toolStripButtonPrint.Enabled = itemsExists;
                toolStripButtonExportImage.Enabled = itemsExists;
                toolStripButtonExportVektor.Enabled = itemsExists;

                toolStripButtonZoomIn.Enabled = itemsExists;
                toolStripButtonZoomOut.Enabled = itemsExists;
                toolStripButtonZoomAll.Enabled = itemsExists;
                toolStripButtonZoomOrig.Enabled = itemsExists;
                toolStripButtonRefresh.Enabled = itemsExists;
                toolStripButtonClear.Enabled = itemsExists;

                toolStripButtonAddKategorie.Enabled = !itemsExists;
                toolStripButtonAddOrt.Enabled = !itemsExists;
                toolStripButtonAddPerson.Enabled = !itemsExists;
                toolStripButtonAddSchlagwort.Enabled = !itemsExists;
            }
        }

        /// <summary>
        /// Sets the year bounds for the minimum-picture filter from the radio choice and rebuilds
        /// the top-terms list with them.
        /// </summary>
        private void EnableDatumBereiche()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_radioDatumJahr.Checked)
                {
                    _txtDatumJahr.Enabled = true;
                    // Both bounds take the year box text unchanged, e.g. "2010" gives a from/to
                    // range of that single year.
                    _datumVon = _datumBis = _txtDatumJahr.Text;
                }
                else
                {
                    _txtDatumJahr.Enabled = false;
                    // Without a year limit, fixed bounds 1000 and 3000 are stored as the range.
                    _datumVon = "1000";
                    _datumBis = "3000";
                }
                ShowTopBegriff(false);
            }
        }

        /// <summary>
        /// Builds the full path of a tree node by recursing to the root and joining texts with " -
        /// ". For example, Berlin under Deutschland under Europa gives "Europa - Deutschland -
        /// Berlin".
        /// </summary>
        private static string GetNodePath(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (node.Parent != null)
                {
                    return GetNodePath(node.Parent) + " - " + node.Text;
                }
                return node.Text;
            }
        }

        /// <summary>
        /// Walks from a node back along its in-links and appends the InternalText of each node it
        /// reaches to the list for that node's type. This covers the node's whole chain up to the
        /// root. Keywords, categories and locations are joined with commas, but persons are joined
        /// with semicolons. A node reachable by several paths is appended once per path. An in-link
        /// whose origin is not a MiveniaNode causes a null dereference in the recursive call.
        /// </summary>
        private static void GetSearchParams(MiveniaNode node, ref string personen, ref string orte, ref string worte, ref string kategorien)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (node.BType)
                {
                    case Core.ItemType.Keyword:
                        // ReSharper disable PossibleNullReferenceException
                        worte = string.IsNullOrEmpty(worte) ? node.InternalText : worte + "," + node.InternalText;
                        // ReSharper restore PossibleNullReferenceException
                        break;
                    case Core.ItemType.Category:
                        kategorien = string.IsNullOrEmpty(kategorien) ? node.InternalText : kategorien + "," + node.InternalText;
                        break;
                    case Core.ItemType.Location:
                        orte = string.IsNullOrEmpty(orte) ? node.InternalText : orte + "," + node.InternalText;
                        break;
                    case Core.ItemType.Person:
                        personen = string.IsNullOrEmpty(personen) ? node.InternalText : personen + ";" + node.InternalText;
                        break;
                    default:
                        Logger.Error("Unbekannter Typ: " + node.BType);
                        break;
                }

                // The walk is depth-first through every in-link. Starting at a Berlin node linked
                // from Deutschland, which is linked from the root, appends Berlin, then
                // Deutschland, then the root's text, each to the list for its own type.
                if (node.InLinks.Count > 0)
                {
                    foreach (Lassalle.Flow.Link inLink in node.InLinks)
                    {
                        GetSearchParams(inLink.Org as MiveniaNode, ref personen, ref orte, ref worte, ref kategorien);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the node menu or the canvas menu at the click point; any button other than the
        /// right one does nothing.
        /// </summary>
        private void ShowContextMenuOnItem(MouseEventArgs e, Item item)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                var point = new System.Drawing.Point(e.X, e.Y);

                if (item != null)
                {
                    // Any non-null item that is not a Node gets no menu.
                    if (item is Node) // Kontextmenü für Knoten erzeugen
                    {
                        // The node's type decides which tree right applies. Person nodes and any
                        // other type keep false, so the warning below is also logged for them.
                        var rightUser = false;

                        if (item is SchlagwortNode)
                        {
                            rightUser = Core.CurrentUserMayChangeSchlagwortbaum;
                        }

                        else if (item is OrtNode)
                        {
                            rightUser = Core.CurrentUserMayChangeOrtbaum;
                        }
                        else if (item is KategorieNode)
                        {
                            rightUser = Core.CurrentUserMayChangeKategoriebaum;
                        }

                        if (!rightUser)
                        {
                            Logger.Warn("Der aktuelle Benutzer verfügt nicht über das Recht, den Baum zu verändern.");
                        }

                        // Person nodes have no tree to show, so that item is off for them. Moving
                        // needs both a non-person node and the matching right; the
                        // non-short-circuit & evaluates both sides.
                        imBaumAnzeigenToolStripMenuItem.Enabled = !(item is PersonNode);
                        verschiebenToolStripMenuItem1.Enabled = !(item is PersonNode) & rightUser;
                        contextMenuNode.Show(_canvas, point);
                    }
                }
                else
                {
                    // On empty space, entering a new starting term is offered only on an empty
                    // canvas, and deleting the graph only when it has nodes. This matches the Add
                    // and Clear rules in EnableToolbarButtons.
                    var isEmpty = _canvas.Nodes.Count == 0;

                    personEingebenToolStripMenuItem.Enabled = isEmpty;
                    ortEingebenToolStripMenuItem.Enabled = isEmpty;
                    schlagwortEingebenToolStripMenuItem.Enabled = isEmpty;
                    kategorieEingebenToolStripMenuItem.Enabled = isEmpty;
                    grafikLöschenToolStripMenuItem.Enabled = !isEmpty;

                    contextMenuCanvas.Show(_canvas, point);
                }
            }
        }

        /// <summary>
        /// Counts items by stepping the enumerator to the end and disposes it afterwards. Lazy
        /// sources such as the properties below are fully evaluated on each call.
        /// </summary>
        private static int CountEnumerable<T>(IEnumerable<T> enumerable)
        {
            var count = 0;
            using (IEnumerator<T> enm = enumerable.GetEnumerator())
            {
                while (enm.MoveNext())
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Lazily yields the canvas items that are nodes, skipping links. Each enumeration reads
        /// the live item collection again, so it reflects the canvas at that moment.
        /// </summary>
        private IEnumerable<Node> Nodes
        {
            get
            {
                foreach (var item in _canvas.Items)
                {
                    var nodeItem = item as Node;
                    if (nodeItem != null)
                    {
                        yield return nodeItem;
                    }
                }
            }
        }

        /// <summary>
        /// Narrows the canvas nodes to MiveniaNode instances; nodes of other classes are skipped.
        /// </summary>
        private IEnumerable<MiveniaNode> MiveniaNodes
        {
            get
            {
                foreach (var node in Nodes)
                {
                    var item = node as MiveniaNode;
                    if (item != null)
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Yields only keyword nodes; the same pattern follows for locations, categories and
        /// persons.
        /// </summary>
        private IEnumerable<Node> NodesSchlagwort
        {
            get
            {
                foreach (var node in Nodes.Where(node => node is SchlagwortNode))
                {
                    yield return node;
                }
            }
        }

        private IEnumerable<Node> NodesOrt
        {
            get
            {
                foreach (var node in Nodes.Where(node => node is OrtNode))
                {
                    yield return node;
                }
            }
        }

        private IEnumerable<Node> NodesKategorie
        {
            get
            {
                foreach (var node in Nodes.Where(node => node is KategorieNode))
                {
                    yield return node;
                }
            }
        }

        private IEnumerable<Node> NodesPerson
        {
            get
            {
                foreach (var node in Nodes.Where(node => node is PersonNode))
                {
                    yield return node;
                }
            }
        }

        /// <summary>
        /// Lazily yields the selected items that are nodes; selected links are skipped.
        /// </summary>
        private IEnumerable<Node> SelectedNodes
        {
            get
            {
                foreach (var item in _canvas.SelectedItems)
                {
                    var node = item as Node;
                    if (node != null)
                    {
                        yield return node;
                    }
                }
            }
        }

        /// <summary>
        /// Total number of nodes on the canvas, counted by enumeration.
        /// </summary>
        private int CountNodes
        {
            get
            {
                return CountEnumerable(Nodes);
            }
        }

        /// <summary>
        /// Number of selected nodes; links in the selection are not counted.
        /// </summary>
        private int CountSelectedNodes
        {
            get
            {
                return CountEnumerable(SelectedNodes);
            }
        }

        /// <summary>
        /// Attaches a batch of nodes of one type under a root so that their links follow the parent
        /// chain in the matching tree view. Persons and other types return at once, unlinked. Nodes
        /// are sorted as keep (tree leaf, or none of its tree children in the batch), unsync (has
        /// children in the batch but is not a tree ancestor of the root) or delete (has children in
        /// the batch and is a tree ancestor of the root).
        /// </summary>
        private void ConnectListOfNodes(Node root, ICollection<Node> nodes, Core.ItemType typ)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeView tv;
                switch (typ)
                {
                    case Core.ItemType.Keyword:
                        tv = _tvWorte;
                        break;
                    case Core.ItemType.Location:
                        tv = _tvOrte;
                        break;
                    case Core.ItemType.Category:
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
                    // The canvas text is searched in the tree; a node not found is logged and then
                    // left out of all three lists.
                    var treeItem = node.Text.FindNodeInTree(tv);
                    if (treeItem == null)
                    {
                        Logger.Error("Das Element " + node.Text + " wurde im mivenia Baum nicht gefunden.");
                    }
                    else if ((treeItem.Nodes.Count == 0) || NoNodeIsRegarded(treeItem, nodes))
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

                var erased = new List<Node>();
                var insert = new List<Node>();

                // Each pass links every keep node to its direct tree parent when that parent is in
                // unsync, and otherwise to the root. The parents then become the keep list for the
                // next pass, so chains are built bottom up. Example with Europa > Deutschland >
                // Berlin and batch {Deutschland, Berlin}: Berlin is keep and Deutschland is
                // unsync. Pass one links Deutschland to Berlin, pass two links the root to
                // Deutschland, and keep is then empty.
                do
                {
                    erased.Clear();
                    insert.Clear();
                    foreach (Node keepNode in keep)
                    {
                        var found = false;
                        foreach (Node unsyncNode in unsync)
                        {
                            if (IsParent(unsyncNode.Text, keepNode.Text, tv, true))
                            {
                                LinkNodes(keepNode, unsyncNode, "");
                                erased.Add(keepNode);
                                insert.Add(unsyncNode);
                                found = true;
                            }
                        }

                        // A keep node that found a parent is not also linked to the root.
                        if (found) continue;
                        LinkNodes(keepNode, root, "");
                        erased.Add(keepNode);
                    }

                    // The list is changed only after the loop over keep, since a collection cannot
                    // be modified while it is being enumerated.
                    foreach (Node node in erased)
                    {
                        keep.Remove(node);
                    }

                    foreach (Node node in insert)
                    {
                        keep.Add(node);
                    }
                } while (keep.Count > 0);

                // Ancestors of the root that have children in the batch are dropped from the
                // caller's collection and from the canvas; the collection passed in is changed in
                // place.
                foreach (Node node in delete)
                {
                    if (nodes.Contains(node))
                    {
                        nodes.Remove(node);
                    }
                    _canvas.Nodes.Remove(node);
                }

                // Any remaining node without an incoming link, such as an unsync node no keep node
                // reached, is hung directly under the root so that every node ends up connected.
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
        /// Returns false as soon as any direct child of the tree node matches, by InternalText, a
        /// node in the collection. Each node is cast to MiveniaNode, so a plain Node in the
        /// collection would throw here. An empty child list returns true.
        /// </summary>
        private static bool NoNodeIsRegarded(TreeNode treeNode, IEnumerable<Node> collectionOfNodes)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Materialises the sequence once so the nested loop does not re-enumerate it for
                // every tree child.
                var nodes = collectionOfNodes as Node[] ?? collectionOfNodes.ToArray();

                foreach (TreeNode tNode in treeNode.Nodes)
                {
                    foreach (Node node in nodes)
                    {
                        if (tNode.Text.Equals(((MiveniaNode)node).InternalText))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Tests a tree relation by text lookup. With directCheck the parent must be the child's
        /// immediate tree parent; otherwise any ancestor counts. Either name not found gives false,
        /// and a node is never its own parent because the walk starts at the child's parent.
        /// </summary>
        private static bool IsParent(string parent, string child, TreeView tv, bool directCheck)
        {
            using (LogManager.GetTracer(Logger))
            {
                var parentNode = parent.FindNodeInTree(tv);
                var childElement = child.FindNodeInTree(tv);
                if ((parentNode == null) || (childElement == null))
                {
                    return false;
                }
                if (directCheck)
                {
                    return childElement.Parent == parentNode;
                }
                var tmpNode = childElement.Parent;
                while (tmpNode != null)
                {
                    if (tmpNode == parentNode)
                    {
                        return true;
                    }
                    tmpNode = tmpNode.Parent;
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a link whose origin is the destination node and whose end is the source node, so
        /// the source gains an in-link from the destination. GetSearchParams relies on this
        /// direction.
        /// </summary>
        private static void LinkNodes(Node source, Node destination, string beschreibung)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Self-links are skipped, and so is any pair already joined in either direction,
                // so this method never adds a second link between the same two nodes.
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
                // New links are dotted Bezier curves, one unit wide, with no arrow at the origin
                // and a filled arrow at the end. They stay selectable and stretchable, and
                // OwnerDraw is switched on for them.
                var link1 = destination.OutLinks.Add(source);
                link1.Line.Style = LineStyle.Bezier;
                link1.Jump = Jump.None;
                link1.DrawWidth = 1;
                link1.Rigid = false;
                link1.DashStyle = DashStyle.Dot;
                link1.ArrowOrg.Style = ArrowStyle.None;
                link1.ArrowDst.Filled = true;
                link1.Selectable = true;
                link1.Stretchable = true;
                link1.OwnerDraw = true;
                // The description becomes the link's tooltip; the calls in ConnectListOfNodes pass
                // an empty string.
                link1.Tooltip = beschreibung;
            }
        }
    }
}

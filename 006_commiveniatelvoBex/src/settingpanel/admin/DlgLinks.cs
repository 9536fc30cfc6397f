/*
 * Shows the links between keywords, categories, locations and persons and lets the user edit them,
 * as a node-and-arrow graph on a diagram canvas and as four text lists. Choosing a type and a term
 * in the two combo boxes, adding a term through a selection dialog, or entering an image ID fills
 * the shared _items collection through the Core.GetLinksFor... calls. CreateMap then rebuilds the
 * canvas from _items, using two dictionaries that map nodes to items and items to nodes, and lays
 * it out as a tree, or as a hierarchy when the tree layout throws. Drawing a link on the canvas,
 * or removing one through the context menu, writes the change through Core before the view is
 * reloaded or patched. A CSV import creates links in bulk, and UpdateCounts refreshes the
 * database-wide totals after each change.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.link;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Hierarchic;
using Lassalle.Flow.Layout.Tree;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Orientation = Lassalle.Flow.Layout.Tree.Orientation;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin
{
    public class DlgLinks : SettingPanelBase
    {
        #region constants

        /// <summary>
        /// Width in canvas units of every node AddItemToMap creates. Nodes are made non-resizable
        /// in JoinItemAndNode, so TreeLayoutElements normally measures 60 as the largest width.
        /// </summary>
        private const int DefaultNodeWidth = 60;
        /// <summary>
        /// Height of every created node. With 60 x 40 nodes, a north or south tree gets a layer
        /// distance of 40 and a vertex distance of 30.
        /// </summary>
        private const int DefaultNodeHeight = 40;
        /// <summary>
        /// These four strings serve as combo entries, link-label texts, list headers and switch
        /// labels. _cbItemType.Text is compared against them, so changing one changes every place
        /// at once. CSV headers are matched separately, in lower case, in CheckColumType.
        /// </summary>
        private const string Person = "Person";
        private const string Ort = "Ort";
        private const string Schlagwort = "Schlagwort";
        private const string Kategorie = "Kategorie";

        #endregion

        #region enums

        /// <summary>
        /// The panel's own direction setting. The MapOrientierung setter translates it into the
        /// tree layout orientation and the hierarchic layout orientation.
        /// </summary>
        public enum Orientierung
        {
            Nord = 0,
            Ost = 1,
            Sued = 2,
            West = 3
        }

        #endregion

        #region logging

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLinks));

        #endregion

        #region members

        /// <summary>
        /// Working set of linked items behind the current view. ReadLinksFromDatabaseAndShow, the
        /// add-term handlers and the image-ID entry fill it, and CreateMap and UpdateItemLists read
        /// it.
        /// </summary>
        private readonly LinkedItemCollection _items = new LinkedItemCollection();
        /// <summary>
        /// Holds the nodes added by the last CreateMap. ClearMap empties it together with the
        /// canvas and both dictionaries.
        /// </summary>
        protected readonly List<Node> Nodes = new List<Node>();


        /// <summary>
        /// Maps each canvas node back to its item so that canvas events (link added, link removed)
        /// can pass items to Core. The indexer throws KeyNotFoundException for a node without an
        /// entry, so every node must be registered through JoinItemAndNode.
        /// </summary>
        private readonly Dictionary<Node, LinkedItem> _node2Item = new Dictionary<Node, LinkedItem>();

        /// <summary>
        /// Reverse map used by CreateMap's link pass. Every item reached through a relation must
        /// already have a node here before the links are drawn.
        /// </summary>
        private readonly Dictionary<LinkedItem, Node> _item2Node = new Dictionary<LinkedItem, Node>();

        /// <summary>
        /// Tree layout direction derived from _orientation. It starts as West to match
        /// _orientation's initial value.
        /// </summary>
        private Orientation _lastTreeOrientation = Orientation.West;

        /// <summary>
        /// Hierarchic layout direction derived from _orientation. It is kept in step by the
        /// MapOrientierung setter.
        /// </summary>
        private Lassalle.Flow.Layout.Hierarchic.Orientation _lastHorizontalOrientation =
            Lassalle.Flow.Layout.Hierarchic.Orientation.West;

        /// <summary>
        /// Current direction for all layouts. Its default West is used by CreateMap until a
        /// direction button is pressed.
        /// </summary>
        private Orientierung _orientation = Orientierung.West;

        /// <summary>
        /// Link picked by the last mouse-down. It is drawn red while selected, and the context
        /// menu's remove action acts on it.
        /// </summary>
        private Link _lastLinkSelected;
        /// <summary>
        /// Node picked by the last mouse-down. Setting it always clears _lastLinkSelected, so at
        /// most one of the two is set.
        /// </summary>
        private Node _lastNodeSelected;

        #endregion

        #region construction

        public DlgLinks()
        {
            // Every method in this class wraps its body in the tracer from LogManager, so entry
            // and exit are logged under this class's logger.
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                _cbItemType.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbItem.DropDownStyle = ComboBoxStyle.DropDownList;

                Init("mivenia_Links", "mivenia", "Link", DlgCfgManager.Instanz.CurrentUser);

                // Layout of the tab control stays suspended until OnShown resumes it and makes it
                // visible. The designer creates it hidden, so the canvas and lists appear only
                // once the panel is shown.
                _tabLinks.SuspendLayout();

                HelpTopic = "verkn.htm";
                // Load does the one-time wiring of canvas, combo boxes and image-ID box. Shown
                // finishes the layout and builds the tooltips.
                Load += OnLoad;
                Shown += OnShown;
            }
        }

        /// <summary>
        /// Asks Core to create the links for all AI terms, then refreshes the totals label. The map
        /// itself is not reloaded here.
        /// </summary>
        private void LblCreateKiLinksLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Core.CreateKIBegriffe();
                UpdateCounts();
            }
        }

        /// <summary>
        /// Marking a key as handled drops it, so only digits and control keys such as Backspace
        /// reach the image-ID box. OnTakeImageId still parses the text before using it.
        /// </summary>
        private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Load comes again each time the panel is shown again; the handlers are attached once.
                Load -= OnLoad;
                _txtEnterImageId.KeyDown += OnTakeImageId;
                _txtEnterImageId.KeyPress += OnAllowNumbersOnly;

                // Sets canvas defaults and attaches the mouse and add-link handlers. It must run
                // only once, because the handlers would otherwise fire repeatedly.
                InitCanvas();

                // Replaces the designer's type list with the order Schlagwort, Ort, Kategorie,
                // Person and leaves the term list empty until a type is chosen.
                _cbItem.Items.Clear();
                _cbItemType.Items.Clear();
                _cbItemType.Items.Add(Schlagwort);
                _cbItemType.Items.Add(Ort);
                _cbItemType.Items.Add(Kategorie);
                _cbItemType.Items.Add(Person);

                // The handlers are attached only after the lists are refilled, so this setup does
                // not trigger a database reload.
                _cbItemType.SelectedIndexChanged += CbItemTypeSelectedIndexChanged;
                _cbItem.SelectedIndexChanged += CbItemSelectedIndexChanged;

                UpdateCounts();
            }
        }

        #endregion

        /// <summary>
        /// Handles the image-ID box. Escape discards the input. Return with a valid, existing ID
        /// replaces the view with the links of every term attached to that image.
        /// </summary>
        private void OnTakeImageId(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Suppressing Return and Escape keeps the single-line text box from beeping or
                // passing these keys on.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                }

                if (e.KeyCode == Keys.Escape)
                {
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;
                    return;
                }

                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_txtEnterImageId.Text))
                {
                    return;
                }

                // TryParse rejects text that is not a number or that is above 4294967295. In that
                // case the box simply stays open with its text.
                if (!uint.TryParse(_txtEnterImageId.Text, out var imageId))
                {
                    return;
                }

                // Check, if mivenia image_id exists
                if (!Core.CheckAssetExists(imageId, false))
                {
                    XMessageBox.Show("Zur eingegebenen Bild-ID wurde kein Bild gefunden." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte geben Sie eine andere ID ein und versuchen es erneut.",
                        "ID nicht vorhanden");
                    return;
                }

                // Resets both combo boxes, _items and the map. The add-term labels are then
                // disabled because the view now shows an image rather than one chosen term.
                InitForNeueVerknuepfung();

                _lblAddWord.Enabled = false;
                _lblAddLocation.Enabled = false;
                _lblAddCategory.Enabled = false;
                _lblAddPerson.Enabled = false;

                _cbItem.Items.Clear();
                _items.Clear();

                var imageInformation = Core.GetImageInformation(imageId);

                // Each term is loaded with top-level and transitive links regardless of the
                // checkboxes. A term already pulled into _items as a link of an earlier term is
                // skipped so that it is not loaded twice.
                foreach (var keyword in imageInformation.Keywords)
                {
                    if (!_items.Contains(keyword, typeof(LinkedKeyword)))
                    {
                        Core.GetLinksForKeyword(keyword, _items, true, true);
                    }
                }

                foreach (var category in imageInformation.Categories)
                {
                    if (!_items.Contains(category, typeof(LinkedCategory)))
                    {
                        Core.GetLinksForCategory(category, _items, true, true);
                    }
                }

                foreach (var location in imageInformation.LocationNames)
                {
                    if (!_items.Contains(location, typeof(LinkedLocation)))
                    {
                        Core.GetLinksForLocation(location, _items, true, true);
                    }
                }

                foreach (var personName in imageInformation.PicturedPersonNames)
                {
                    // Persons are keyed as "Vorname,Nachname" without a space. This is the same
                    // form that the person branches elsewhere split on the comma.
                    var fullName = personName.PreName + "," + personName.LastName;
                    if (!_items.Contains(fullName, typeof(LinkedPerson)))
                    {
                        Core.GetLinksForPerson(personName.PreName, personName.LastName, _items, true, true);
                    }
                }

                // linkedOnly is true here, so terms of the image that have no link of any kind get
                // no node.
                CreateMap(true);

                _txtEnterImageId.Text = "";
                _txtEnterImageId.Visible = false;
            }
        }

        /// <summary>
        ///     updates the counts / availability of buttons just to reflect the stae of the map
        /// </summary>
        private void UpdateCounts()
        {
            // The numbers come from Core for the whole database, not from _items. For example, 7
            // links with 3 keywords, 2 categories, 1 location and 1 person produce "7
            // Verknüpfungen - 3 Schlagwort - 2 Kategorie - 1 Ort - 1 Person".
            using (LogManager.GetTracer(Logger))
            {
                var linkCount = CountLinkedItems;

                if (linkCount > 0)
                {
                    _lblCountLinks.Text = string.Format(
                        "{0} Verknüpfungen - {1} Schlagwort - {2} Kategorie - {3} Ort - {4} Person", linkCount,
                        CountLinkedKeywords, CountLinkedCategories, CountLinkedLocations, CountLinkedPersons);
                }
                else
                {
                    _lblCountLinks.Text = "Es sind noch keine Verknüpfungen definiert";
                }

                // The delete-all link is offered only while the database holds at least one link.
                _lblClearAllConnections.Enabled = linkCount > 0;
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Ends the layout suspension started in the constructor, then shows the tab
                // control, which starts out hidden.
                _tabLinks.ResumeLayout();
                _tabLinks.Visible = true;
                UpdateTooltips();
            }
        }

        /// <summary>
        /// After a click, the canvas returns to normal mode unless it is simulating. CanDrawNode is
        /// false from InitCanvas, so this normally means MouseAction.Normal.
        /// </summary>
        private void CanvasMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (canvas.MouseAction != MouseAction.Simulate)
                {
                    canvas.MouseAction = canvas.CanDrawNode ? MouseAction.DrawNode : MouseAction.Normal;
                }

                // A link takes precedence over a node. ShowContextMenuOnItem opens a menu only for
                // a right click on a link.
                if (_lastLinkSelected != null)
                {
                    ShowContextMenuOnItem(e, _lastLinkSelected);
                }
                else if (_lastNodeSelected != null)
                {
                    ShowContextMenuOnItem(e, _lastNodeSelected);
                }
            }
        }

        private void CanvasMouseDown(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (canvas.MouseAction != MouseAction.Simulate)
                {
                    canvas.MouseAction = canvas.CanDrawNode ? MouseAction.DrawNode : MouseAction.Normal;
                }

                // PointedItem is whatever lies under the mouse: null for empty space, or a Link or
                // a Node.
                var pointedObject = canvas.PointedItem;

                if (pointedObject == null)
                {
                    // Clicking empty space turns the previously selected link black again and
                    // drops both selections.
                    if (_lastLinkSelected != null)
                    {
                        _lastLinkSelected.DrawColor = Color.Black;
                    }

                    _lastNodeSelected = null;
                    _lastLinkSelected = null;
                }

                if (pointedObject is Link pJumpLink)
                {
                    // Dashed links are the soft links drawn by LinkNodes. They cannot be selected
                    // and so cannot be removed from the context menu. The previous selection stays
                    // as it was.
                    if (pJumpLink.DashStyle == DashStyle.Dash)
                    {
                        return;
                    }

                    if (_lastLinkSelected != null)
                    {
                        _lastLinkSelected.DrawColor = Color.Black;
                    }

                    _lastLinkSelected = pJumpLink;
                    // Red marks the selected link. Each later click on empty space, a node or
                    // another link resets it to black.
                    _lastLinkSelected.DrawColor = Color.Red;
                    _lastNodeSelected = null;
                }

                if (pointedObject is Node pNode)
                {
                    if (_lastLinkSelected != null)
                    {
                        _lastLinkSelected.DrawColor = Color.Black;
                    }

                    _lastLinkSelected = null;
                    _lastNodeSelected = pNode;
                }
            }
        }

        /// <summary>
        /// Rebuilds the term list from every linked term of the chosen type that Core knows and
        /// enables the add-term labels. Selecting the first entry fires CbItemSelectedIndexChanged,
        /// which loads and draws that term's links.
        /// </summary>
        private void CbItemTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblAddWord.Enabled = true;
                _lblAddLocation.Enabled = true;
                _lblAddCategory.Enabled = true;
                _lblAddPerson.Enabled = true;

                _cbItem.Items.Clear();

                var type = _cbItemType.Text;

                switch (type)
                {
                    case Schlagwort:
                        foreach (var linkedKeyword in Core.LinkedKeywords)
                        {
                            _cbItem.Items.Add(linkedKeyword);
                        }

                        break;

                    case Ort:
                        foreach (var linkedLocation in Core.LinkedLocations)
                        {
                            _cbItem.Items.Add(linkedLocation);
                        }

                        break;

                    case Kategorie:
                        foreach (var linkedCategory in Core.LinkedCategories)
                        {
                            _cbItem.Items.Add(linkedCategory);
                        }

                        break;

                    case Person:
                        foreach (var linkedPersons in Core.LinkedPersons)
                        {
                            _cbItem.Items.Add(linkedPersons);
                        }

                        break;
                }

                // When the type has no linked terms, the term box stays empty and
                // ReadLinksFromDatabaseAndShow clears the map.
                if (_cbItem.Items.Count > 0)
                {
                    _cbItem.Text = _cbItem.Items[0].ToString();
                }
                else
                {
                    ReadLinksFromDatabaseAndShow();
                }
            }
        }

        private void BtnNeueVerknuepfungClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitForNeueVerknuepfung();
            }
        }

        /// <summary>
        /// Puts the panel back into an empty state so that a fresh term can be picked or added.
        /// </summary>
        private void InitForNeueVerknuepfung()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblAddWord.Enabled = true;
                _lblAddLocation.Enabled = true;
                _lblAddCategory.Enabled = true;
                _lblAddPerson.Enabled = true;

                // The selection handlers are detached while both combo boxes are rebuilt.
                // Otherwise clearing the lists could start a reload in the middle of the reset.
                _cbItemType.SelectedIndexChanged -= CbItemTypeSelectedIndexChanged;
                _cbItem.SelectedIndexChanged -= CbItemSelectedIndexChanged;

                _cbItem.Items.Clear();
                _cbItemType.Items.Clear();
                _cbItemType.Items.Add(Schlagwort);
                _cbItemType.Items.Add(Ort);
                _cbItemType.Items.Add(Kategorie);
                _cbItemType.Items.Add(Person);

                _cbItemType.SelectedIndexChanged += CbItemTypeSelectedIndexChanged;
                _cbItem.SelectedIndexChanged += CbItemSelectedIndexChanged;

                // Data and map are cleared only after the handlers are back in place.
                // UpdateItemLists then empties the four text lists.
                _items.Clear();
                ClearMap();
                UpdateItemLists();
                // With no term selected, this leaves the new-link button disabled.
                EnableAddButton();
            }
        }

        /// <summary>
        /// Each term choice reloads the view from the database and updates the new-link button.
        /// </summary>
        private void CbItemSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadLinksFromDatabaseAndShow();
                EnableAddButton();
            }
        }

        private void EnableAddButton()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The second test catches text made only of whitespace. For example, " " passes
                // IsNullOrEmpty but trims to "", so the button is disabled.
                if (!string.IsNullOrEmpty(_cbItem.Text) && !string.IsNullOrEmpty(_cbItem.Text.Trim()))
                {
                    _btnNeueVerknuepfung.Enabled = true;
                }
                else
                {
                    _btnNeueVerknuepfung.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Toggling the transitive option reloads with the new flag. ShowIndirectElementMessage
        /// relies on this when it checks the box.
        /// </summary>
        private void ChkTransitivCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadLinksFromDatabaseAndShow();
            }
        }

        /// <summary>
        /// Toggling the top-level option reloads the view with the new flag.
        /// </summary>
        private void ChkTopLevelItemsCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadLinksFromDatabaseAndShow();
            }
        }

        /// <summary>
        /// Refresh rereads both the current term's links and the database-wide totals.
        /// </summary>
        private void BtnRefreshClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadLinksFromDatabaseAndShow();
                UpdateCounts();
            }
        }

        /// <summary>
        /// Deleting all links needs three things in order: superuser rights, a Yes in the
        /// confirmation, and a successful Core.UnlinkAll. Local state is cleared only after all
        /// three.
        /// </summary>
        private void LblClearAllConnectionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DlgCfgManager.IsSuperuser)
                {
                    XMessageBox.Show("Alle Verknüpfungen entfernen ist nicht möglich." + Environment.NewLine +
                                     "Es wurde vergeblich versucht alle Verknüpfungen in der Datenbank zu löschen." +
                                     Environment.NewLine + Environment.NewLine +
                                     "Zum Löschen aller Verknüpfungen sind Administratoren berechtigt, dieüber das Recht CLASSIC_ADM_Berechtigen verfügen.",
                        "Alle Verknüpfungen nicht gelöscht", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                if (XMessageBox.Show("Möchten Sie alle Verknüpfungen in der Datenbank löschen?" + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte beachten Sie, dass alle Verknüpfungen nur mit Administrator-Rechten gelöscht" +
                                     Environment.NewLine + "werden können.", "Alle Verknüpfungen löschen?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,
                    "hauptmas.htm#Meldungen") == DialogResult.No)
                {
                    return;
                }

                // When the delete fails, the map and lists are left untouched, so the view still
                // shows what was loaded before.
                if (!Core.UnlinkAll())
                {
                    XMessageBox.Show("Alle Verknüpfungen wurden nicht gelöscht." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte prüfen Sie die Diagnose und versuchen es anschließend erneut.",
                        "Alle Verknüpfungen nicht gelöscht",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }

                // Clearing the term list, the items, the map and the text lists and then
                // recounting makes the panel reflect the emptied database.
                _cbItem.Items.Clear();
                _items.Clear();
                ClearMap();
                UpdateItemLists();
                UpdateCounts();
            }
        }

        /// <summary>
        /// Called after a link is drawn. When its source is not the selected term and transitive
        /// links are hidden, the reload would not show the new link, so the user is offered to turn
        /// the option on.
        /// </summary>
        private void ShowIndirectElementMessage(string sourceElement)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_cbItem.Text))
                {
                    Logger.ErrorFormat("Es wurde noch kein Initial-Element ausgewählt");
                    return;
                }

                if (string.IsNullOrEmpty(sourceElement))
                {
                    Logger.ErrorFormat("Es wurde kein Element übergeben");
                    return;
                }

                // A link drawn from the selected term itself is always visible, so no question is
                // asked.
                if (_cbItem.Text == sourceElement)
                {
                    return;
                }

                if (_chkTransitiv.Checked)
                {
                    return;
                }

                if (XMessageBox.Show("Möchten Sie transitive Verknüpfungen anzeigen?" + Environment.NewLine +
                                     Environment.NewLine + "Es wurde eine transitive Verknüpfung erzeugt." +
                                     Environment.NewLine + "Die Verknüpfung zu " + sourceElement +
                                     " wird derzeit ausgeblendet, " + Environment.NewLine +
                                     "da die Option 'transitive Verknüpfungen anzeigen' nicht gewählt ist." +
                                     Environment.NewLine + "Sie können diese Option jetzt auswählen." +
                                     Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie transitive Verknüpfungen anzeigen und somit auch die Verknüpfung zu " +
                                     sourceElement + " sehen?",
                    "Transitive Verknüpfungen anzeigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    true, "hauptmas.htm#Meldungen") == DialogResult.Yes)
                {
                    // Checking the box fires ChkTransitivCheckedChanged, which reloads once. The
                    // caller then reloads a second time.
                    _chkTransitiv.Checked = true;
                }
            }
        }

        /// <summary>
        /// Saves a link that the user drew between two nodes. On success, the reload redraws the
        /// map from the database, replacing the link drawn by hand.
        /// </summary>
        private void OnCanvasAfterAddLink(object sender, AfterAddLinkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var link = e.Link;
                // Both ends are nodes created by CreateMap, because InitCanvas forbids drawing
                // nodes. The lookups therefore find registered items.
                var sourceElement = _node2Item[link.Org];
                var destinationElement = _node2Item[link.Dst];

                // The update-all-assets checkbox is read only here and is passed to Core along
                // with the two items.
                if (Core.Link(sourceElement, destinationElement, _chkUpdateAllAssets.Checked))
                {
                    ShowIndirectElementMessage(sourceElement.Text);
                    ReadLinksFromDatabaseAndShow();
                    UpdateCounts();
                }
            }
        }


        /// <summary>
        /// Vetoes a link before the canvas adds it. This happens when the two items are already
        /// linked, hard or soft, in either direction, or when a node is linked to itself.
        /// </summary>
        private void OnCanvasBeforeAddLink(object sender, BeforeAddLinkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var org = e.Org;
                var dst = e.Dst;

                var li1 = _node2Item[org];
                var li2 = _node2Item[dst];

                if (li2.IsLinkedByItem(li1) || li1.IsLinkedByItem(li2) ||
                    li2.IsSoftLinkedByItem(li1) || li1.IsSoftLinkedByItem(li2) || li2 == li1)
                {
                    e.Cancel.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Makes an added term the selected term, but only when nothing is selected yet. Otherwise
        /// the added term just joins the current view.
        /// </summary>
        private void InitSelector(string type, string element)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!string.IsNullOrEmpty(_cbItem.Text))
                {
                    return;
                }

                // The type must be one of the four strings put into _cbItemType by OnLoad or
                // InitForNeueVerknuepfung.
                if (!_cbItemType.Items.Contains(type))
                {
                    Logger.ErrorFormat("Typ falsch: {0}", type);
                    return;
                }

                // Setting the type can fire CbItemTypeSelectedIndexChanged, which refills the term
                // list and reloads for its first entry. Selecting element afterwards then reloads
                // _items for element.
                _cbItemType.Text = type;
                if (!_cbItem.Items.Contains(element))
                {
                    _cbItem.Items.Add(element);
                }

                _cbItem.Text = element;
            }
        }

        /// <summary>
        /// Adds a keyword picked in the base class's selection dialog to the current view. Nothing
        /// happens when the dialog returns false.
        /// </summary>
        private void LblAddWordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string selectedKeyword;
                if (!SelectKeyword(out selectedKeyword))
                {
                    return;
                }

                // _items matches by text and item type, so the same text may still appear once as
                // a keyword and once as a category.
                if (_items.Contains(selectedKeyword, typeof(LinkedKeyword)))
                {
                    XMessageBox.Show("Das ausgewählte Schlagwort ist bereits verknüpft." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte wählen Sie einen anderen Begriff und versuchen es anschließend erneut.",
                        "Schlagwort schon verknüpft", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                // _items is not cleared first, so the keyword's links join the terms already
                // shown. The text lists are refreshed only when Core reports success.
                if (Core.GetLinksForKeyword(selectedKeyword, _items, _chkTopLevelItems.Checked,
                    _chkTransitiv.Checked))
                {
                    UpdateItemLists();
                }

                InitSelector(Schlagwort, selectedKeyword);
                // CreateMap is called with linkedOnly false, so the new keyword gets a node even
                // when it has no links yet and can be linked by drawing.
                CreateMap();
            }
        }

        /// <summary>
        /// Same flow as the keyword handler, for a location: pick, reject duplicates in the view,
        /// load links, select if nothing is selected, and redraw.
        /// </summary>
        private void LblAddLocationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string selectedLocation;
                if (!SelectLocation(out selectedLocation))
                {
                    return;
                }

                if (_items.Contains(selectedLocation, typeof(LinkedLocation)))
                {
                    XMessageBox.Show("Der ausgewählte Ort ist bereits verknüpft." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte wählen Sie einen anderen Begriff und versuchen es anschließend erneut.",
                        "Ort schon verknüpft", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                if (Core.GetLinksForLocation(selectedLocation, _items, _chkTopLevelItems.Checked,
                    _chkTransitiv.Checked))
                {
                    UpdateItemLists();
                }

                InitSelector(Ort, selectedLocation);
                CreateMap();
            }
        }

        /// <summary>
        /// Same flow as the keyword handler, for a category.
        /// </summary>
        private void LblAddCategoryLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string selectedCategory;
                if (!SelectCategory(out selectedCategory))
                {
                    return;
                }

                if (_items.Contains(selectedCategory, typeof(LinkedCategory)))
                {
                    XMessageBox.Show("Die ausgewählte Kategorie ist bereits verknüpft." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte wählen Sie einen anderen Begriff und versuchen es anschließend erneut.",
                        "Kategorie schon verknüpft", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                if (Core.GetLinksForCategory(selectedCategory, _items, _chkTopLevelItems.Checked,
                    _chkTransitiv.Checked))
                {
                    UpdateItemLists();
                }

                InitSelector(Kategorie, selectedCategory);
                CreateMap();
            }
        }

        /// <summary>
        /// Same flow as the keyword handler, for a person picked as "Vorname,Nachname".
        /// </summary>
        private void LblAddPersonLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string selectedPerson;
                if (!SelectPerson(out selectedPerson))
                {
                    return;
                }

                if (_items.Contains(selectedPerson, typeof(LinkedPerson)))
                {
                    XMessageBox.Show("Die ausgewählte Person ist bereits verknüpft." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte wählen Sie einen anderen Begriff und versuchen es anschließend erneut.",
                        "Person schon verknüpft", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                // Splitting on the comma gives the first name at index 0 and the last name at
                // index 1. These are passed to Core as separate arguments.
                var seperatedFullName = selectedPerson.Split(',');

                if (Core.GetLinksForPerson(seperatedFullName[0], seperatedFullName[1], _items,
                    _chkTopLevelItems.Checked, _chkTransitiv.Checked))
                {
                    UpdateItemLists();
                }

                InitSelector(Person, selectedPerson);
                CreateMap();
            }
        }

        /// <summary>
        /// The four tree buttons each set a fixed direction. TreeLayoutElements stores it, so later
        /// radial, horizontal or reload layouts keep it.
        /// </summary>
        private void BtnTreeNordClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Edge, Orientierung.Nord);
            }
        }

        private void BtnTreeEastClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Edge, Orientierung.Ost);
            }
        }

        private void BtnTreeSouthClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Edge, Orientierung.Sued);
            }
        }

        private void BtnTreeWestClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Edge, Orientierung.West);
            }
        }

        /// <summary>
        /// The hierarchic layout keeps the current direction instead of choosing one of its own.
        /// </summary>
        private void BtnHorizontalClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HierarchicLayout(MapOrientierung);
            }
        }

        /// <summary>
        /// The radial layout uses the stored direction only to keep MapOrientierung unchanged.
        /// TreeLayoutElements sets no orientation for radial drawing.
        /// </summary>
        private void BtnRadialClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Radial, MapOrientierung);
            }
        }

        private void BtnZoomInClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each click multiplies the zoom by 1.3, so 1.0 becomes 1.3 and then 1.69.
                canvas.Zoom = new Zoom(canvas.Zoom.X * 1.3f, canvas.Zoom.Y * 1.3f);
            }
        }

        private void BtnZoomOutClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each click multiplies the zoom by 0.7. This is not the inverse of zooming in:
                // 1.3 x 0.7 = 0.91, so in and then out does not return to 1.
                canvas.Zoom = new Zoom(canvas.Zoom.X * 0.7f, canvas.Zoom.Y * 0.7f);
            }
        }

        private void BtnZoomOrigClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Resets to the unscaled view, in contrast with ZoomAll, which fits the drawing.
                canvas.Zoom = new Zoom(1, 1);
            }
        }

        private void BtnZoomAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ZoomAll();
            }
        }

        /// <summary>
        /// Removes the link selected at the last mouse-down. The context menu is shown only when
        /// such a link exists.
        /// </summary>
        private void CtxMnuBeziehungEntfernenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var org = _lastLinkSelected.Org;
                var dst = _lastLinkSelected.Dst;

                var li1 = _node2Item[org];
                var li2 = _node2Item[dst];

                // The relation is deleted in the database first. Only on success is the arrow
                // removed from its origin node's outgoing links and the canvas repainted, without
                // rebuilding the map.
                if (Core.Unlink(li1, li2))
                {
                    org.OutLinks.Remove(_lastLinkSelected);
                    _lastLinkSelected = null;
                    canvas.Refresh();
                    UpdateCounts();
                }
            }
        }

        #region private properties

        /// <summary>
        /// Single place that keeps the panel's direction and the two library orientations
        /// consistent. Both layout methods assign it before reading the library fields.
        /// </summary>
        private Orientierung MapOrientierung
        {
            get => _orientation;


            set
            {
                _orientation = value;

                switch (value)
                {
                    case Orientierung.Nord:
                        _lastTreeOrientation = Orientation.North;
                        _lastHorizontalOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation.North;

                        break;
                    case Orientierung.Ost:
                        _lastTreeOrientation = Orientation.East;
                        _lastHorizontalOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation.East;

                        break;
                    case Orientierung.Sued:
                        _lastTreeOrientation = Orientation.South;
                        _lastHorizontalOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation.South;

                        break;
                    case Orientierung.West:
                        _lastTreeOrientation = Orientation.West;
                        _lastHorizontalOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation.West;

                        break;
                    // Reached only for values outside 0 to 3. The error is logged, and the library
                    // orientations keep their previous values while _orientation takes the new
                    // one.
                    default:
                        Logger.ErrorFormat("Problem beim Setzen der Orientierung der Map");
                        break;
                }
            }
        }

        /// <summary>
        /// Total number of links in the database as reported by Core, independent of the current
        /// view.
        /// </summary>
        private static int CountLinkedItems => Core.CountLinks;

        /// <summary>
        /// Counts by enumerating Core's linked keywords. The three properties below work the same
        /// way for their own types.
        /// </summary>
        private static int CountLinkedKeywords => EnumeratorHelper.Count(Core.LinkedKeywords);

        private static int CountLinkedCategories => EnumeratorHelper.Count(Core.LinkedCategories);

        private static int CountLinkedLocations => EnumeratorHelper.Count(Core.LinkedLocations);

        private static int CountLinkedPersons => EnumeratorHelper.Count(Core.LinkedPersons);

        #endregion

        /// <summary>
        /// Opens the link context menu at the mouse position on a right click. Nodes have no menu.
        /// </summary>
        private void ShowContextMenuOnItem(MouseEventArgs e, Item item)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Button == MouseButtons.Right)
                {
                    var showPoint = new Point(e.X, e.Y);
                    if (item is Link)
                    {
                        contextMenuLink.Show(canvas, showPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the canvas so that users can select and stretch items and draw links, but cannot
        /// draw nodes or edit labels. New links go through the BeforeAddLink and AfterAddLink
        /// handlers attached below.
        /// </summary>
        private void InitCanvas()
        {
            using (LogManager.GetTracer(Logger))
            {
                canvas.AllowDrop = true;
                canvas.AutoScroll = true;

                canvas.MultiSel = true;
                canvas.CanDrawNode = false;
                canvas.CanDrawLink = true;

                canvas.CanLabelEdit = false;
                canvas.CanStretchLink = true;

                canvas.DisplayHandles = false;
                // Links that would form a cycle are neither allowed nor checked by the canvas's
                // own cycle mode. Duplicate and self links are vetoed in OnCanvasBeforeAddLink
                // instead.
                canvas.CycleMode = CycleMode.None;
                canvas.CursorSetting = CursorSetting.None;
                canvas.SelectionHandleSize = HandleSize.Normal;
                canvas.ScrollbarsDisplayMode = ScrollbarsDisplayMode.NotWhenNodesOut;
                canvas.LinkHandleSize = HandleSize.Normal;

                canvas.DefNodeProp.AutoSize = Lassalle.Flow.AutoSize.None;
                canvas.DefNodeProp.Shape = new Shape(ShapeStyle.Ellipse2, ShapeOrientation.Up);
                canvas.DefNodeProp.Alignment = Alignment.Center;
                canvas.DefNodeProp.Shape.Style = ShapeStyle.RoundRectangle;
                // Replaces the node text color set in InitializeComponent, so node labels are
                // drawn in dark blue.
                canvas.DefNodeProp.TextColor = Color.MidnightBlue;

                // Default link look: no arrow at the origin and cascaded lines. LinkNodes sets its
                // own line and arrow values on each link it creates.
                canvas.DefLinkProp.ArrowOrg = new Arrow(ArrowStyle.None, ArrowSize.Normal, ArrowAngle.Normal, true);
                canvas.DefLinkProp.Line = new Line(LineStyle.Cascade, false, true, false);
                canvas.DefLinkProp.Rigid = false;
                canvas.DefLinkProp.Selectable = true;
                canvas.DefLinkProp.Stretchable = true;

                canvas.Grid.Style = GridStyle.Scatter;
                canvas.Grid.Color = Color.Silver;
                canvas.Grid.Size = new Size(20, 20);

                canvas.PageGrid.Size = new Size(451, 696);
                canvas.PageGrid.Style = GridStyle.Scatter;
                canvas.PageGrid.Color = Color.Chocolate;

                // The handlers are attached here rather than in the designer code, so they depend
                // on InitCanvas running once from OnLoad.
                canvas.MouseUp += CanvasMouseUp;
                canvas.MouseDown += CanvasMouseDown;
                canvas.BeforeAddLink += OnCanvasBeforeAddLink;
                canvas.AfterAddLink += OnCanvasAfterAddLink;
            }
        }

        /// <summary>
        /// Removes the previous tooltips and registers one per control. It is called from OnShown,
        /// after the tab control has become visible.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_cbItemType,
                    "Die Auswahl des Typs baut die Liste der Begriffe auf" + Environment.NewLine +
                    "zu denen die Verknüpfungen angezeigt werden");
                AdditionalToolTip(_cbItem, "Begriff zu denen Verknüpfungen angezeigt werden");
                AdditionalToolTip(_chkTransitiv, "Verknüfungen auch der verknüpften Begriffe anzeigen");
                AdditionalToolTip(_chkTopLevelItems, "Indirekte Verknüpfungen zu Oberbegriffen anzeigen");
                AdditionalToolTip(_chkUpdateAllAssets, "Änderungen der Verknüpfungen auf alle Assets anwenden");
                AdditionalToolTip(_btnZoomIn, "Einzoomen, um Elemente zu vergrößern");
                AdditionalToolTip(_btnZoomOut, "Auszoomen, um mehr Elemenete zu sehen");
                AdditionalToolTip(_btnZoomOrig, "Original Zoomlevel einstellen");
                AdditionalToolTip(_btnZoomAll, "Zoomlevel anpassen, um alle Elemente zu sehen");
                AdditionalToolTip(_btnTreeNord, "Baumartige Nord-Ausrichtung der Begriffe");
                AdditionalToolTip(_btnTreeEast, "Baumartige Ost-Ausrichtung der Begriffe");
                AdditionalToolTip(_btnTreeWest, "Baumartige West-Ausrichtung der Begriffe");
                AdditionalToolTip(_btnTreeSouth, "Baumartige Süd-Ausrichtung der Begriffe");
                AdditionalToolTip(_btnHorizontal, "Horizontale Ausrichtung der Begriffe");
                AdditionalToolTip(_btnRadial, "Radiale Ausrichtung der Begriffe");
                AdditionalToolTip(_btnRefresh, "Anzeige aktualisieren");
                AdditionalToolTip(_btnNeueVerknuepfung, "Vorbereitung für die Neuanlage einer Verknüpfung");
                AdditionalToolTip(_lblClearAllConnections, "Alle Verknüpfungen zu allen Begriffen löschen");
                AdditionalToolTip(_lblCreateKILinks, "Verknüpfungen aller KI-Begriffe auf Schlagwort erzeugen");
                AdditionalToolTip(_lblAddCategory, "Kategorie auswählen und verknüpfen");
                AdditionalToolTip(_lblAddLocation, "Ort auswählen und verknüpfen");
                AdditionalToolTip(_lblAddPerson, "Person auswählen und verknüpfen");
                AdditionalToolTip(_lblAddWord, "Schlagwort auswählen und verknüpfen");
                AdditionalToolTip(_tsBildID,
                    "Eingabe einer Bild-ID, um alle verknüpften Begriffe" + Environment.NewLine +
                    "des zugehörigen Bildes zu prüfen");
                
                MainDialog.UpdateTooltips();
            }
        }

        /// <summary>
        /// Central reload. It clears _items, loads the selected term's links with the current
        /// top-level and transitive flags, refreshes the text lists on success, and redraws the
        /// map.
        /// </summary>
        private void ReadLinksFromDatabaseAndShow()
        {
            using (LogManager.GetTracer(Logger))
            {
                _items.Clear();

                // With no term selected, the map is emptied and the text lists are left as they
                // are.
                if (string.IsNullOrEmpty(_cbItem.Text))
                {
                    ClearMap();
                    return;
                }

                var ok = false;

                // A type text that matches none of the four cases leaves ok false, so CreateMap
                // draws an empty _items.
                switch (_cbItemType.Text)
                {
                    case Schlagwort:
                        ok = Core.GetLinksForKeyword(_cbItem.Text, _items, _chkTopLevelItems.Checked,
                            _chkTransitiv.Checked);
                        break;

                    case Ort:
                        ok = Core.GetLinksForLocation(_cbItem.Text, _items, _chkTopLevelItems.Checked,
                            _chkTransitiv.Checked);
                        break;

                    case Kategorie:
                        ok = Core.GetLinksForCategory(_cbItem.Text, _items, _chkTopLevelItems.Checked,
                            _chkTransitiv.Checked);
                        break;

                    case Person:
                        // The person entry "Vorname,Nachname" is split on the comma into the two
                        // name arguments that Core expects.
                        var seperatedFullName = _cbItem.Text.Split(',');
                        ok = Core.GetLinksForPerson(seperatedFullName[0], seperatedFullName[1], _items,
                            _chkTopLevelItems.Checked, _chkTransitiv.Checked);
                        break;
                }

                if (ok)
                {
                    UpdateItemLists();
                }

                CreateMap();
            }
        }

        /// <summary>
        /// Rebuilds the four text lists from _items, one per item kind, showing each item's Text.
        /// </summary>
        private void UpdateItemLists()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstWords.Items.Clear();
                _lstCategories.Items.Clear();
                _lstLocations.Items.Clear();
                _lstPersons.Items.Clear();

                foreach (var keyword in _items.Keywords)
                {
                    _lstWords.Items.Add(keyword.Text);
                }

                foreach (var category in _items.Categories)
                {
                    _lstCategories.Items.Add(category.Text);
                }

                foreach (var location in _items.Locations)
                {
                    _lstLocations.Items.Add(location.Text);
                }

                foreach (var person in _items.Persons)
                {
                    _lstPersons.Items.Add(person.Text);
                }
            }
        }

        /// <summary>
        /// Ties an item to its node. Fixed node size keeps the layout spacing predictable, the
        /// tooltip shows the item's full ToString, and both dictionaries are updated together.
        /// </summary>
        private void JoinItemAndNode(LinkedItem item, Node node)
        {
            using (LogManager.GetTracer(Logger))
            {
                node.XSizeable = false;
                node.YSizeable = false;
                node.Tooltip = item.ToString();
                node.Text = item.Text;

                // Assigning through the indexer overwrites any earlier entry for the same key
                // instead of throwing.
                _item2Node[item] = node;
                _node2Item[node] = item;
            }
        }

        /// <summary>
        /// Creates a sized node, colors it by item kind and registers it. (0,0) means the node is
        /// placed at the origin and positioned later by the layout.
        /// </summary>
        private Node AddItemToMap(LinkedItem item, int x, int y)
        {
            using (LogManager.GetTracer(Logger))
            {
                Node node;
                if (x == 0 && y == 0)
                {
                    node = canvas.Nodes.Add(0, 0, DefaultNodeWidth, DefaultNodeHeight);
                }
                else
                {
                    // Any other point is converted from screen to client coordinates and then into
                    // canvas coordinates.
                    var clientPt = canvas.PointToClient(new Point(x, y));
                    var flowPt = canvas.PointToAddFlow(clientPt);
                    node = canvas.Nodes.Add(flowPt.X, flowPt.Y, DefaultNodeWidth, DefaultNodeHeight);
                }

                // Colors tell the kinds apart: keyword AliceBlue, category Cornsilk, location
                // LightGreen, person LightCyan.
                switch (item)
                {
                    case LinkedKeyword _:
                        node.FillColor = Color.AliceBlue;
                        break;

                    case LinkedCategory _:
                        node.FillColor = Color.Cornsilk;
                        break;

                    case LinkedLocation _:
                        node.FillColor = Color.LightGreen;
                        break;

                    case LinkedPerson _:
                        node.FillColor = Color.LightCyan;
                        break;
                }

                JoinItemAndNode(item, node);

                return node;
            }
        }

        /// <summary>
        /// Solid link, used for hard relations.
        /// </summary>
        private static void LinkNodes(Node source, Node destination)
        {
            using (LogManager.GetTracer(Logger))
            {
                LinkNodes(source, destination, false);
            }
        }

        /// <summary>
        /// Adds an arrow from source to destination unless one already exists. CreateMap sees each
        /// relation twice, as A's outgoing and B's incoming, and this check draws only one arrow.
        /// The check looks in one direction only, so B to A is still added.
        /// </summary>
        private static void LinkNodes(Node source, Node destination, bool dashed)
        {
            using (LogManager.GetTracer(Logger))
            {
                // return if a link to the destination already exists
                foreach (var link in source.OutLinks)
                {
                    if (((Link)link).Dst == destination)
                    {
                        return;
                    }
                }

                var pLink = source.OutLinks.Add(destination);
                pLink.Line.Style = LineStyle.Cascade;
                pLink.Jump = Jump.Arc;
                pLink.DrawWidth = 2;
                pLink.Rigid = false;
                // Dashed style marks soft relations. CanvasMouseDown uses it to keep them from
                // being selected.
                pLink.DashStyle = dashed ? DashStyle.Dash : DashStyle.Solid;
                pLink.ArrowOrg.Style = ArrowStyle.None;
                pLink.ArrowDst.Style = ArrowStyle.Standard;
                pLink.ArrowDst.Filled = true;
                pLink.Selectable = true;
                pLink.Stretchable = true;
                pLink.OwnerDraw = true;
            }
        }

        /// <summary>
        /// Clears the node list, both dictionaries and the canvas together, so no dictionary entry
        /// points at a node that is gone.
        /// </summary>
        private void ClearMap()
        {
            using (LogManager.GetTracer(Logger))
            {
                Nodes.Clear();
                _node2Item.Clear();
                _item2Node.Clear();
                canvas.Nodes.Clear();
            }
        }

        /// <summary>
        /// Redraws the whole map from _items in two passes. Nodes are created first so that the
        /// link pass finds both ends in _item2Node, then layout and zoom follow.
        /// </summary>
        private void CreateMap(bool linkedOnly = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearMap();

                foreach (var item in _items.Items)
                {
                    // With linkedOnly set, an item with no hard or soft relation in either
                    // direction gets no node. Such an item has no relations either, so the link
                    // pass never looks it up.
                    if (!linkedOnly || EnumeratorHelper.Any(item.LinkedIns) || EnumeratorHelper.Any(item.LinkedOuts) ||
                        EnumeratorHelper.Any(item.LinkedInsSoft) || EnumeratorHelper.Any(item.LinkedOutsSoft))
                    {
                        Nodes.Add(AddItemToMap(item, 0, 0));
                    }
                }

                foreach (var item in _items.Items)
                {
                    // Incoming relations draw from the other item to this one and outgoing
                    // relations from this one to the other. Soft relations below are drawn the
                    // same way but dashed.
                    foreach (LinkedItem itemInfo in item.LinkedIns)
                    {
                        LinkNodes(_item2Node[itemInfo], _item2Node[item]);
                    }

                    foreach (LinkedItem itemInfo in item.LinkedOuts)
                    {
                        LinkNodes(_item2Node[item], _item2Node[itemInfo]);
                    }

                    foreach (var itemInfo in item.LinkedInsSoft)
                    {
                        LinkNodes(_item2Node[itemInfo], _item2Node[item], true);
                    }

                    foreach (var itemInfo in item.LinkedOutsSoft)
                    {
                        LinkNodes(_item2Node[item], _item2Node[itemInfo], true);
                    }
                }

                // The new map is laid out as a tree in the current direction and then zoomed to
                // fit.
                TreeLayoutElements(DrawingStyle.Edge, MapOrientierung);
                ZoomAll();
            }
        }

        /// <summary>
        /// Fixed caption text for this panel.
        /// </summary>
        public override string ToString()
        {
            return "Verknüpfungen";
        }

        /// <summary>
        /// The panel exposes no settings values. Link changes are written directly through Core.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break; }
        }

        /// <summary>
        /// Public way to relayout the map as a tree in the given direction.
        /// </summary>
        public void SwitchToOrientation(Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeLayoutElements(DrawingStyle.Edge, orientierung);
            }
        }

        /// <summary>
        /// Lays the map out as a tree or as a radial drawing, with spacing taken from the largest
        /// node. When the tree layout throws, it falls back to the hierarchic layout.
        /// </summary>
        private void TreeLayoutElements(DrawingStyle ds, Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty canvas returns early, before the new direction is stored.
                if (canvas.Nodes.Count == 0)
                {
                    return;
                }

                MapOrientierung = orientierung;

                // Largest node width and height over all nodes. For the default nodes this is 60
                // and 40.
                float maxWidth = 0;
                float maxHeight = 0;

                foreach (Node node in canvas.Nodes)
                {
                    maxWidth = Math.Max(maxWidth, node.Size.Width);
                    maxHeight = Math.Max(maxHeight, node.Size.Height);
                }

                var treeLayout = new TFlow
                {
                    DrawingStyle = ds
                };

                if (treeLayout.DrawingStyle == DrawingStyle.Radial)
                {
                    // Radial rings are three node heights apart, for example 3 x 40 = 120.
                    treeLayout.LayerDistance = 3 * maxHeight;
                }
                else
                {
                    // For north or south the layers stack vertically, so the layer distance is the
                    // height (40) and siblings are half a width apart (30). For east or west the
                    // values swap to 60 and 20.
                    if (_lastTreeOrientation == Orientation.North || _lastTreeOrientation == Orientation.South)
                    {
                        treeLayout.LayerDistance = maxHeight;
                        treeLayout.VertexDistance = maxWidth / 2;
                    }
                    else
                    {
                        treeLayout.LayerDistance = maxWidth;
                        treeLayout.VertexDistance = maxHeight / 2;
                    }

                    treeLayout.Orientation = _lastTreeOrientation;
                }

                try
                {
                    treeLayout.Layout(canvas);
                }
                catch (TFlowException e)
                {
                    // On failure, the hierarchic layout is tried with the same direction so that
                    // the map still gets a layout.
                    Logger.Info($"Treelayout nicht möglich: {e.Message}");
                    HierarchicLayout(orientierung);
                }
            }
        }

        /// <summary>
        /// Layered layout with fixed 50-unit spacings and a 48-unit margin, whatever the node size.
        /// </summary>
        private void HierarchicLayout(Orientierung orientierung)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (canvas.Nodes.Count == 0)
                {
                    return;
                }

                MapOrientierung = orientierung;

                var hierarchicLayout = new HFlow
                {
                    MarginSize = new SizeF(48, 48),
                    Orientation = _lastHorizontalOrientation,
                    VertexDistance = 50,
                    LayerDistance = 50,
                    LayerWidth = 50
                };

                hierarchicLayout.Layout(canvas);
            }
        }

        private void ZoomAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The zoom rectangle spans from the origin to the canvas extent, so the zoom fits
                // everything drawn.
                var rect = new RectangleF(new PointF(0, 0), canvas.Extent);

                canvas.ZoomRectangle(rect, ZoomType.Enlarge);
            }
        }

        /// <summary>
        /// Reveals the hidden image-ID box and focuses it. OnTakeImageId handles the keys that
        /// follow.
        /// </summary>
        private void TsBildIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtEnterImageId.Visible = true;
                _txtEnterImageId.Focus();
            }
        }

        /// <summary>
        /// Explains the expected CSV format, asks for confirmation, and lets the user pick one .csv
        /// file, which HandleImportLinks then processes.
        /// </summary>
        private void LblImportLinksLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (XMessageBox.Show("Verknüpfungen aus CSV-Datei importieren" + Environment.NewLine +
                                     Environment.NewLine +
                                     "Wählen Sie bitte eine CSV Datei zum Import von zu verknüpfenden Begriffen." +
                                     Environment.NewLine +
                                     "Die CSV Datei muss durch Semikolons getrennt folgende Spalten enthalten:" +
                                     Environment.NewLine +
                                     "Die Überschrift legt fest, welche Begriffe verknüpft werden, also z.B.:" +
                                     Environment.NewLine + Environment.NewLine +
                                     "Schlagwort;Kategorie - oder" + Environment.NewLine +
                                     "Ort;Schlagwort - etc." + Environment.NewLine + Environment.NewLine +
                                     "In den Daten-Spalten darunter werden dann passend zu den Überschriften die " +
                                     Environment.NewLine + "Quelle und das Verknüpfungsziel angegeben. " +
                                     Environment.NewLine +
                                     "Personen werden in der Form Vorname,Nachname angegeben." +
                                     Environment.NewLine + Environment.NewLine +
                                     "Folgende Begriffe sind in der Überschrift möglich:" + Environment.NewLine +
                                     "Schlagwort, Ort, Kategorie, Person" + Environment.NewLine +
                                     Environment.NewLine + "Möchten Sie jetzt eine CSV-Datei importieren?",
                    "Verknüpfungen importieren?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,
                    "hauptmas.htm#Meldungen") == DialogResult.No)
                {
                    return;
                }

                var dialog = new OpenFileDialog
                {
                    Filter = "CSV Dateien (*.csv)|*.csv", Multiselect = false
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    HandleImportLinks(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Runs the import and reports its counts. Only the totals label is refreshed, not the map.
        /// </summary>
        private void HandleImportLinks(string csvFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // ImportLinks returns true only when at least one link was created, so a file
                // whose rows were all skipped reports that no links were made.
                if (ImportLinks(csvFileName, out var countCreated, out var countSkip, out var countErrors))
                {
                    UpdateCounts();

                    if (countErrors > 0)
                    {
                        XMessageBox.Show(
                            string.Format("Es wurden {0} Verknüpfungen erzeugt, {1} übersprungen und es gab {2} Fehler.",
                                countCreated, countSkip, (object)countErrors), "Import von Verknüpfungen",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        XMessageBox.Show(
                            string.Format("Es wurden {0} Verknüpfungen erzeugt - {1} Zeilen wurde übersprungen.",
                                countCreated, countSkip),
                            "Import von Verknüpfungen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    XMessageBox.Show("Es wurden keine Verknüpfungen erzeugt.",
                        "Import von Verknüpfungen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Maps a trimmed, lower-case header word to an item type. For example " Kategorie "
        /// becomes "kategorie" and then Category. Any other word returns false.
        /// </summary>
        private static bool CheckColumType(string header, out Core.ItemType typ)
        {
            using (LogManager.GetTracer(Logger))
            {
                // typ is preset so that the out parameter is assigned even when false is returned.
                typ = Core.ItemType.Keyword;
                if (string.IsNullOrEmpty(header))
                {
                    return false;
                }

                switch (header)
                {
                    case "schlagwort":
                        typ = Core.ItemType.Keyword;
                        break;

                    case "ort":
                        typ = Core.ItemType.Location;
                        break;

                    case "person":
                        typ = Core.ItemType.Person;
                        break;

                    case "kategorie":
                        typ = Core.ItemType.Category;
                        break;

                    default:
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reads a two-column, semicolon-separated file. The header row names the source and target
        /// types, and each later row names a source and a target term. Missing terms are created in
        /// the database and new links are saved, each row counted as created, skipped or failed.
        /// </summary>
        private static bool ImportLinks(string csvFileName, out int countCreated, out int countSkip,
            out int countErrors)
        {
            using (LogManager.GetTracer(Logger))
            {
                countSkip = 0;
                countCreated = 0;
                countErrors = 0;

                // StreamReader opened on a path reads UTF-8 by default and detects a byte order
                // mark. The using block closes the file on every return.
                using (var sr = new StreamReader(csvFileName))
                {
                    var lineFromCsv = sr.ReadLine();
                    if (lineFromCsv == null)
                    {
                        Logger.WarnFormat("Leere Datei wurde nicht importiert");
                        return false;
                    }

                    var header = lineFromCsv.Split(';');
                    // The header must split into exactly two parts. "Schlagwort;Ort;" gives three
                    // parts because of the trailing semicolon, and the file is rejected.
                    if (header.Length != 2)
                    {
                        Logger.WarnFormat("Ungültige Überschrift (keine 2 Spalten)");
                        return false;
                    }

                    // first master type
                    var headerItem1 = header[0].Trim().ToLower();
                    var headerItem2 = header[1].Trim().ToLower();


                    // get item type
                    if (!CheckColumType(headerItem1, out var sType))
                    {
                        Logger.WarnFormat(
                            "Ungültiger Quelltyp {0} - darf sein Schlagwort, Ort, Kategorie oder Person", headerItem1);
                        return false;
                    }

                    if (!CheckColumType(headerItem2, out var wType))
                    {
                        Logger.WarnFormat(
                            "Ungültiger Zieltyp {0} - darf sein Schlagwort, Ort, Kategorie oder Person", headerItem2);
                        return false;
                    }


                    // Each data row is handled on its own. A row that fails a check adds one to a
                    // counter and moves on to the next row.
                    while ((lineFromCsv = sr.ReadLine()) != null)
                    {
                        var tokens = lineFromCsv.Split(';');

                        // An empty line splits into one part and "a;b;c" into three. Both count as
                        // skipped.
                        if (tokens.Length != 2)
                        {
                            Logger.WarnFormat("Ungültige Zeile (keine 2 Spalten) übersprungen: {0}", lineFromCsv);
                            countSkip++;
                            continue;
                        }

                        var sourceItem = tokens[0].Trim();
                        var destinationItem = tokens[1].Trim();

                        if (string.IsNullOrEmpty(sourceItem))
                        {
                            Logger.WarnFormat("Ungültige Zeile (Quelle leer) übersprungen: {0}", lineFromCsv);
                            countSkip++;
                            continue;
                        }

                        if (string.IsNullOrEmpty(destinationItem))
                        {
                            Logger.WarnFormat("Ungültige Zeile (Ziel leer) übersprungen: {0}", lineFromCsv);
                            countSkip++;
                            continue;
                        }


                        // The source item is built for the header's type. A term missing from the
                        // database is inserted, and a failed insert skips the row.
                        LinkedItem source = null;
                        switch (sType)
                        {
                            case Core.ItemType.Keyword:
                                source = new LinkedKeyword(sourceItem);

                                if (!Core.CheckKeywordExists(sourceItem, false) &&
                                    !Core.InsertKeyword(sourceItem))
                                {
                                    Logger.WarnFormat(
                                        "Das angegebene Quell-Schlagwort {0} existiert nicht und konnte nicht angelegt werden",
                                        sourceItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Category:
                                source = new LinkedCategory(sourceItem);

                                if (!Core.CheckCategoryExists(sourceItem, false) &&
                                    !Core.InsertCategory(sourceItem))
                                {
                                    Logger.WarnFormat(
                                        "Die angegebene Quell-Kategorie {0} existiert nicht und konnte nicht angelegt werden",
                                        sourceItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Location:
                                source = new LinkedLocation(sourceItem);

                                if (!Core.CheckLocationExists(sourceItem, false) &&
                                    !Core.InsertLocation(sourceItem))
                                {
                                    Logger.WarnFormat(
                                        "Der angegebene Quell-Ort {0} existiert nicht und konnte nicht angelegt werden",
                                        sourceItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Person:
                                // LinkedPerson takes the raw "Vorname,Nachname" cell. Existence
                                // check and insert use its separate first and last name.
                                source = new LinkedPerson(sourceItem);

                                var personSource1 = (LinkedPerson)source;
                                if (!Core.CheckPersonExists(personSource1.Vorname, personSource1.Name) &&
                                    !Core.InsertPersonQuiet(personSource1.Vorname, personSource1.Name))
                                {
                                    Logger.WarnFormat(
                                        "Die angegebene Person mit Vorname {0} und Name {1} existiert nicht und konnte nicht angelegt werden",
                                        personSource1.Vorname, personSource1.Name);
                                    countSkip++;
                                    continue;
                                }

                                break;
                        }

                        // The target is handled the same way. A source term inserted above stays
                        // in the database even when the target check then skips the row.
                        LinkedItem destination = null;
                        switch (wType)
                        {
                            case Core.ItemType.Keyword:
                                destination = new LinkedKeyword(destinationItem);

                                if (!Core.CheckKeywordExists(destinationItem, false) &&
                                    !Core.InsertKeyword(destinationItem))
                                {
                                    Logger.WarnFormat(
                                        "Das angegebene Ziel-Schlagwort {0} existiert nicht und konnte nicht angelegt werden",
                                        destinationItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Category:
                                destination = new LinkedCategory(destinationItem);

                                if (!Core.CheckCategoryExists(destinationItem, false) &&
                                    !Core.InsertCategory(destinationItem))
                                {
                                    Logger.WarnFormat(
                                        "Die angegebene Ziel-Kategorie {0} existiert nicht und konnte nicht angelegt werden",
                                        destinationItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Location:
                                destination = new LinkedLocation(destinationItem);

                                if (!Core.CheckLocationExists(destinationItem, false) &&
                                    !Core.InsertLocation(destinationItem))
                                {
                                    Logger.WarnFormat(
                                        "Der angegebene Ziel-Ort {0} existiert nicht und konnte nicht angelegt werden",
                                        destinationItem);
                                    countSkip++;
                                    continue;
                                }

                                break;
                            case Core.ItemType.Person:
                                destination = new LinkedPerson(destinationItem);

                                var personSource2 = (LinkedPerson)destination;
                                if (!Core.CheckPersonExists(personSource2.Vorname, personSource2.Name) &&
                                    !Core.InsertPersonQuiet(personSource2.Vorname, personSource2.Name))
                                {
                                    Logger.WarnFormat(
                                        "Die angegebene Person mit Vorname {0} und Name {1} existiert nicht und konnte nicht angelegt werden",
                                        personSource2.Vorname, personSource2.Name);
                                    countSkip++;
                                    continue;
                                }

                                break;
                        }

                        // CheckColumType sets only the four types handled above, so both items are
                        // always built when this point is reached.
                        if (source != null && destination != null)
                        {
                            // An existing link between the two items counts as skipped, not as an
                            // error.
                            if (Core.IsLinked(source, destination))
                            {
                                Logger.InfoFormat("Begriff {0} ist bereits mit {1} verlinkt - übersprungen.",
                                    source.Text, destination.Text);
                                countSkip++;
                                continue;
                            }

                            // Imported links are saved with false for the third Core.Link
                            // argument, the position that OnCanvasAfterAddLink fills from the
                            // update-all-assets checkbox. A failed save counts as an error.
                            if (Core.Link(source, destination, false))
                            {
                                countCreated++;
                                continue;
                            }

                            countErrors++;
                        }
                    }
                }

                // The counters are returned through the out parameters in every case. The result
                // is true only when at least one link was created.
                return countCreated > 0;
            }
        }

        #region clean up

        /// <summary>
        ///     removes all resources allocated by the form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the designer-created parts added to it, including the
            // link context menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _groupAll = new XGroupBox();
            _lblImportLinks = new LinkLabel();
            _txtEnterImageId = new TextBox();
            _tsBildID = new LinkLabel();
            _lblCreateKILinks = new LinkLabel();
            _lblCountLinks = new Label();
            _btnNeueVerknuepfung = new FramelessImageButton();
            _lblClearAllConnections = new LinkLabel();
            _chkTopLevelItems = new CheckBox();
            _btnRefresh = new FramelessImageButton();
            _chkTransitiv = new CheckBox();
            _tabLinks = new TabControl();
            tabPageGrafic = new TabPage();
            label6 = new Label();
            _lblAddPerson = new LinkLabel();
            _lblAddCategory = new LinkLabel();
            _lblAddLocation = new LinkLabel();
            _lblAddWord = new LinkLabel();
            _btnZoomAll = new Button();
            canvas = new AddFlow();
            _btnZoomOrig = new Button();
            _btnZoomOut = new Button();
            _btnRadial = new Button();
            _btnZoomIn = new Button();
            _btnHorizontal = new Button();
            _btnTreeNord = new Button();
            _btnTreeEast = new Button();
            _btnTreeSouth = new Button();
            _btnTreeWest = new Button();
            tabPageText = new TabPage();
            splitContainer1 = new XSplitContainer();
            splitContainer4 = new XSplitContainer();
            label2 = new Label();
            _lstWords = new ListBox();
            splitContainer2 = new XSplitContainer();
            splitContainer5 = new XSplitContainer();
            label3 = new Label();
            _lstCategories = new ListBox();
            splitContainer3 = new XSplitContainer();
            splitContainer6 = new XSplitContainer();
            label4 = new Label();
            _lstLocations = new ListBox();
            splitContainer7 = new XSplitContainer();
            label5 = new Label();
            _lstPersons = new ListBox();
            label1 = new Label();
            _lblSuche = new Label();
            _cbItem = new ComboBox();
            _cbItemType = new ComboBox();
            contextMenuLink = new ContextMenuStrip(components);
            toolStripMenuItemBeziehungEntfernen = new ToolStripMenuItem();
            _chkUpdateAllAssets = new CheckBox();
            _groupAll.SuspendLayout();
            _tabLinks.SuspendLayout();
            tabPageGrafic.SuspendLayout();
            tabPageText.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            ((ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            contextMenuLink.SuspendLayout();
            SuspendLayout();
            // 
            // _groupAll
            // 
            _groupAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _groupAll.Controls.Add(_chkUpdateAllAssets);
            _groupAll.Controls.Add(_lblImportLinks);
            _groupAll.Controls.Add(_txtEnterImageId);
            _groupAll.Controls.Add(_tsBildID);
            _groupAll.Controls.Add(_lblCreateKILinks);
            _groupAll.Controls.Add(_lblCountLinks);
            _groupAll.Controls.Add(_btnNeueVerknuepfung);
            _groupAll.Controls.Add(_lblClearAllConnections);
            _groupAll.Controls.Add(_chkTopLevelItems);
            _groupAll.Controls.Add(_btnRefresh);
            _groupAll.Controls.Add(_chkTransitiv);
            _groupAll.Controls.Add(_tabLinks);
            _groupAll.Controls.Add(label1);
            _groupAll.Controls.Add(_lblSuche);
            _groupAll.Controls.Add(_cbItem);
            _groupAll.Controls.Add(_cbItemType);
            _groupAll.Location = new Point(0, 0);
            _groupAll.MinimumSize = new Size(621, 337);
            _groupAll.Name = "_groupAll";
            _groupAll.ParentForm = this;
            _groupAll.Size = new Size(641, 383);
            _groupAll.TabIndex = 27;
            _groupAll.TabStop = false;
            // 
            // _lblImportLinks
            // 
            _lblImportLinks.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _lblImportLinks.AutoSize = true;
            _lblImportLinks.Location = new Point(159, 362);
            _lblImportLinks.Name = "_lblImportLinks";
            _lblImportLinks.Size = new Size(60, 13);
            _lblImportLinks.TabIndex = 75;
            _lblImportLinks.TabStop = true;
            _lblImportLinks.Text = "CSV Import";
            _lblImportLinks.LinkClicked += LblImportLinksLinkClicked;
            // 
            // _txtEnterImageId
            // 
            _txtEnterImageId.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _txtEnterImageId.BorderStyle = BorderStyle.None;
            _txtEnterImageId.Location = new Point(277, 362);
            _txtEnterImageId.Name = "_txtEnterImageId";
            _txtEnterImageId.Size = new Size(58, 13);
            _txtEnterImageId.TabIndex = 74;
            _txtEnterImageId.Visible = false;
            // 
            // _tsBildID
            // 
            _tsBildID.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _tsBildID.AutoSize = true;
            _tsBildID.Location = new Point(236, 362);
            _tsBildID.Name = "_tsBildID";
            _tsBildID.Size = new Size(38, 13);
            _tsBildID.TabIndex = 73;
            _tsBildID.TabStop = true;
            _tsBildID.Text = "Bild ID";
            _tsBildID.LinkClicked += TsBildIdLinkClicked;
            // 
            // _lblCreateKILinks
            // 
            _lblCreateKILinks.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _lblCreateKILinks.AutoSize = true;
            _lblCreateKILinks.Location = new Point(341, 362);
            _lblCreateKILinks.Name = "_lblCreateKILinks";
            _lblCreateKILinks.Size = new Size(140, 13);
            _lblCreateKILinks.TabIndex = 72;
            _lblCreateKILinks.TabStop = true;
            _lblCreateKILinks.Text = "KI Verknüpfungen erzeugen";
            _lblCreateKILinks.LinkClicked += LblCreateKiLinksLinkClicked;
            // 
            // _lblCountLinks
            // 
            _lblCountLinks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _lblCountLinks.AutoSize = true;
            _lblCountLinks.Location = new Point(13, 362);
            _lblCountLinks.Name = "_lblCountLinks";
            _lblCountLinks.Size = new Size(95, 13);
            _lblCountLinks.TabIndex = 71;
            _lblCountLinks.Text = "Verknpfte Begriffe:";
            // 
            // _btnNeueVerknuepfung
            // 
            _btnNeueVerknuepfung.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnNeueVerknuepfung.Cursor = Cursors.Hand;
            _btnNeueVerknuepfung.Enabled = false;
            _btnNeueVerknuepfung.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnNeueVerknuepfung.FlatAppearance.BorderSize = 0;
            _btnNeueVerknuepfung.FlatStyle = FlatStyle.Flat;
            _btnNeueVerknuepfung.Image = Resources.plus_32;
            _btnNeueVerknuepfung.Location = new Point(576, 30);
            _btnNeueVerknuepfung.Name = "_btnNeueVerknuepfung";
            _btnNeueVerknuepfung.Size = new Size(20, 20);
            _btnNeueVerknuepfung.TabIndex = 68;
            _btnNeueVerknuepfung.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnNeueVerknuepfung.UseVisualStyleBackColor = true;
            _btnNeueVerknuepfung.Click += BtnNeueVerknuepfungClick;
            // 
            // _lblClearAllConnections
            // 
            _lblClearAllConnections.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _lblClearAllConnections.AutoSize = true;
            _lblClearAllConnections.Location = new Point(489, 362);
            _lblClearAllConnections.Name = "_lblClearAllConnections";
            _lblClearAllConnections.Size = new Size(140, 13);
            _lblClearAllConnections.TabIndex = 67;
            _lblClearAllConnections.TabStop = true;
            _lblClearAllConnections.Text = "Alle Verknüpfungen löschen";
            _lblClearAllConnections.LinkClicked += LblClearAllConnectionsLinkClicked;
            // 
            // _chkTopLevelItems
            // 
            _chkTopLevelItems.AutoSize = true;
            _chkTopLevelItems.FlatStyle = FlatStyle.Flat;
            _chkTopLevelItems.Location = new Point(375, 15);
            _chkTopLevelItems.Name = "_chkTopLevelItems";
            _chkTopLevelItems.Size = new Size(177, 17);
            _chkTopLevelItems.TabIndex = 56;
            _chkTopLevelItems.Text = "toplevel Begriffe berücksichtigen";
            _chkTopLevelItems.UseVisualStyleBackColor = true;
            _chkTopLevelItems.CheckedChanged += ChkTopLevelItemsCheckedChanged;
            // 
            // _btnRefresh
            // 
            _btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnRefresh.Cursor = Cursors.Hand;
            _btnRefresh.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnRefresh.FlatAppearance.BorderSize = 0;
            _btnRefresh.FlatStyle = FlatStyle.Flat;
            _btnRefresh.Image = Resources.Refresh;
            _btnRefresh.Location = new Point(602, 30);
            _btnRefresh.Name = "_btnRefresh";
            _btnRefresh.Size = new Size(20, 20);
            _btnRefresh.TabIndex = 55;
            _btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnRefresh.UseVisualStyleBackColor = true;
            _btnRefresh.Click += BtnRefreshClick;
            // 
            // _chkTransitiv
            // 
            _chkTransitiv.AutoSize = true;
            _chkTransitiv.FlatStyle = FlatStyle.Flat;
            _chkTransitiv.Location = new Point(375, 32);
            _chkTransitiv.Name = "_chkTransitiv";
            _chkTransitiv.Size = new Size(187, 17);
            _chkTransitiv.TabIndex = 54;
            _chkTransitiv.Text = "transitive Verknüpfungen anzeigen";
            _chkTransitiv.UseVisualStyleBackColor = true;
            _chkTransitiv.CheckedChanged += ChkTransitivCheckedChanged;
            // 
            // _tabLinks
            // 
            _tabLinks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _tabLinks.Controls.Add(tabPageGrafic);
            _tabLinks.Controls.Add(tabPageText);
            _tabLinks.Location = new Point(12, 65);
            _tabLinks.Name = "_tabLinks";
            _tabLinks.SelectedIndex = 0;
            _tabLinks.Size = new Size(617, 294);
            _tabLinks.TabIndex = 53;
            _tabLinks.Visible = false;
            // 
            // tabPageGrafic
            // 
            tabPageGrafic.BackColor = Color.Transparent;
            tabPageGrafic.Controls.Add(label6);
            tabPageGrafic.Controls.Add(_lblAddPerson);
            tabPageGrafic.Controls.Add(_lblAddCategory);
            tabPageGrafic.Controls.Add(_lblAddLocation);
            tabPageGrafic.Controls.Add(_lblAddWord);
            tabPageGrafic.Controls.Add(_btnZoomAll);
            tabPageGrafic.Controls.Add(canvas);
            tabPageGrafic.Controls.Add(_btnZoomOrig);
            tabPageGrafic.Controls.Add(_btnZoomOut);
            tabPageGrafic.Controls.Add(_btnRadial);
            tabPageGrafic.Controls.Add(_btnZoomIn);
            tabPageGrafic.Controls.Add(_btnHorizontal);
            tabPageGrafic.Controls.Add(_btnTreeNord);
            tabPageGrafic.Controls.Add(_btnTreeEast);
            tabPageGrafic.Controls.Add(_btnTreeSouth);
            tabPageGrafic.Controls.Add(_btnTreeWest);
            tabPageGrafic.Location = new Point(4, 22);
            tabPageGrafic.Name = "tabPageGrafic";
            tabPageGrafic.Padding = new Padding(3);
            tabPageGrafic.Size = new Size(609, 268);
            tabPageGrafic.TabIndex = 1;
            tabPageGrafic.Text = "Grafik";
            tabPageGrafic.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(136, 7);
            label6.Name = "label6";
            label6.Size = new Size(59, 13);
            label6.TabIndex = 70;
            label6.Text = "hinzufügen";
            // 
            // _lblAddPerson
            // 
            _lblAddPerson.AutoSize = true;
            _lblAddPerson.Location = new Point(330, 7);
            _lblAddPerson.Name = "_lblAddPerson";
            _lblAddPerson.Size = new Size(40, 13);
            _lblAddPerson.TabIndex = 69;
            _lblAddPerson.TabStop = true;
            _lblAddPerson.Text = Person;
            _lblAddPerson.LinkClicked += LblAddPersonLinkClicked;
            // 
            // _lblAddCategory
            // 
            _lblAddCategory.AutoSize = true;
            _lblAddCategory.Location = new Point(278, 7);
            _lblAddCategory.Name = "_lblAddCategory";
            _lblAddCategory.Size = new Size(52, 13);
            _lblAddCategory.TabIndex = 68;
            _lblAddCategory.TabStop = true;
            _lblAddCategory.Text = Kategorie;
            _lblAddCategory.LinkClicked += LblAddCategoryLinkClicked;
            // 
            // _lblAddLocation
            // 
            _lblAddLocation.AutoSize = true;
            _lblAddLocation.Location = new Point(257, 7);
            _lblAddLocation.Name = "_lblAddLocation";
            _lblAddLocation.Size = new Size(21, 13);
            _lblAddLocation.TabIndex = 67;
            _lblAddLocation.TabStop = true;
            _lblAddLocation.Text = Ort;
            _lblAddLocation.LinkClicked += LblAddLocationLinkClicked;
            // 
            // _lblAddWord
            // 
            _lblAddWord.AutoSize = true;
            _lblAddWord.Location = new Point(197, 7);
            _lblAddWord.Name = "_lblAddWord";
            _lblAddWord.Size = new Size(60, 13);
            _lblAddWord.TabIndex = 66;
            _lblAddWord.TabStop = true;
            _lblAddWord.Text = Schlagwort;
            _lblAddWord.LinkClicked += LblAddWordLinkClicked;
            // 
            // _btnZoomAll
            // 
            _btnZoomAll.Cursor = Cursors.Hand;
            _btnZoomAll.FlatAppearance.BorderSize = 0;
            _btnZoomAll.FlatStyle = FlatStyle.Flat;
            _btnZoomAll.Image = Resources.ZoomAll_16;
            _btnZoomAll.Location = new Point(84, 3);
            _btnZoomAll.Name = "_btnZoomAll";
            _btnZoomAll.Size = new Size(20, 20);
            _btnZoomAll.TabIndex = 65;
            _btnZoomAll.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnZoomAll.UseVisualStyleBackColor = true;
            _btnZoomAll.Click += BtnZoomAllClick;
            // 
            // canvas
            // 
            canvas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            canvas.BackColor = SystemColors.GradientInactiveCaption;
            canvas.BackgroundImageLayout = ImageLayout.None;
            canvas.DefLinkProp.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            canvas.DefNodeProp.DrawColor = SystemColors.ControlDark;
            canvas.DefNodeProp.Font = new Font("Arial", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            canvas.DefNodeProp.TextColor = SystemColors.ButtonFace;
            canvas.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            canvas.Location = new Point(3, 26);
            canvas.Name = "canvas";
            canvas.Size = new Size(603, 239);
            canvas.TabIndex = 1;
            // 
            // _btnZoomOrig
            // 
            _btnZoomOrig.Cursor = Cursors.Hand;
            _btnZoomOrig.FlatAppearance.BorderSize = 0;
            _btnZoomOrig.FlatStyle = FlatStyle.Flat;
            _btnZoomOrig.Image = Resources.Zoom_orig_16;
            _btnZoomOrig.Location = new Point(58, 3);
            _btnZoomOrig.Name = "_btnZoomOrig";
            _btnZoomOrig.Size = new Size(20, 20);
            _btnZoomOrig.TabIndex = 64;
            _btnZoomOrig.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnZoomOrig.UseVisualStyleBackColor = true;
            _btnZoomOrig.Click += BtnZoomOrigClick;
            // 
            // _btnZoomOut
            // 
            _btnZoomOut.Cursor = Cursors.Hand;
            _btnZoomOut.FlatAppearance.BorderSize = 0;
            _btnZoomOut.FlatStyle = FlatStyle.Flat;
            _btnZoomOut.Image = Resources.ZoomOut_16;
            _btnZoomOut.Location = new Point(32, 3);
            _btnZoomOut.Name = "_btnZoomOut";
            _btnZoomOut.Size = new Size(20, 20);
            _btnZoomOut.TabIndex = 63;
            _btnZoomOut.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnZoomOut.UseVisualStyleBackColor = true;
            _btnZoomOut.Click += BtnZoomOutClick;
            // 
            // _btnRadial
            // 
            _btnRadial.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnRadial.Cursor = Cursors.Hand;
            _btnRadial.FlatAppearance.BorderSize = 0;
            _btnRadial.FlatStyle = FlatStyle.Flat;
            _btnRadial.Image = Resources.Stammhalter_16;
            _btnRadial.Location = new Point(583, 3);
            _btnRadial.Name = "_btnRadial";
            _btnRadial.Size = new Size(20, 20);
            _btnRadial.TabIndex = 60;
            _btnRadial.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnRadial.UseVisualStyleBackColor = true;
            _btnRadial.Click += BtnRadialClick;
            // 
            // _btnZoomIn
            // 
            _btnZoomIn.Cursor = Cursors.Hand;
            _btnZoomIn.FlatAppearance.BorderSize = 0;
            _btnZoomIn.FlatStyle = FlatStyle.Flat;
            _btnZoomIn.Image = Resources.ZoomIn_16;
            _btnZoomIn.Location = new Point(6, 3);
            _btnZoomIn.Name = "_btnZoomIn";
            _btnZoomIn.Size = new Size(20, 20);
            _btnZoomIn.TabIndex = 62;
            _btnZoomIn.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnZoomIn.UseVisualStyleBackColor = true;
            _btnZoomIn.Click += BtnZoomInClick;
            // 
            // _btnHorizontal
            // 
            _btnHorizontal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnHorizontal.Cursor = Cursors.Hand;
            _btnHorizontal.FlatAppearance.BorderSize = 0;
            _btnHorizontal.FlatStyle = FlatStyle.Flat;
            _btnHorizontal.Image = Resources.HorizontalLayout_16;
            _btnHorizontal.Location = new Point(557, 3);
            _btnHorizontal.Name = "_btnHorizontal";
            _btnHorizontal.Size = new Size(20, 20);
            _btnHorizontal.TabIndex = 59;
            _btnHorizontal.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnHorizontal.UseVisualStyleBackColor = true;
            _btnHorizontal.Click += BtnHorizontalClick;
            // 
            // _btnTreeNord
            // 
            _btnTreeNord.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnTreeNord.Cursor = Cursors.Hand;
            _btnTreeNord.FlatAppearance.BorderSize = 0;
            _btnTreeNord.FlatStyle = FlatStyle.Flat;
            _btnTreeNord.Image = Resources.TreeNorth_16;
            _btnTreeNord.Location = new Point(453, 3);
            _btnTreeNord.Name = "_btnTreeNord";
            _btnTreeNord.Size = new Size(20, 20);
            _btnTreeNord.TabIndex = 55;
            _btnTreeNord.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnTreeNord.UseVisualStyleBackColor = true;
            _btnTreeNord.Click += BtnTreeNordClick;
            // 
            // _btnTreeEast
            // 
            _btnTreeEast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnTreeEast.Cursor = Cursors.Hand;
            _btnTreeEast.FlatAppearance.BorderSize = 0;
            _btnTreeEast.FlatStyle = FlatStyle.Flat;
            _btnTreeEast.Image = Resources.Easttree_16;
            _btnTreeEast.Location = new Point(479, 3);
            _btnTreeEast.Name = "_btnTreeEast";
            _btnTreeEast.Size = new Size(20, 20);
            _btnTreeEast.TabIndex = 56;
            _btnTreeEast.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnTreeEast.UseVisualStyleBackColor = true;
            _btnTreeEast.Click += BtnTreeEastClick;
            // 
            // _btnTreeSouth
            // 
            _btnTreeSouth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnTreeSouth.Cursor = Cursors.Hand;
            _btnTreeSouth.FlatAppearance.BorderSize = 0;
            _btnTreeSouth.FlatStyle = FlatStyle.Flat;
            _btnTreeSouth.Image = Resources.Southtree_16;
            _btnTreeSouth.Location = new Point(505, 3);
            _btnTreeSouth.Name = "_btnTreeSouth";
            _btnTreeSouth.Size = new Size(20, 20);
            _btnTreeSouth.TabIndex = 57;
            _btnTreeSouth.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnTreeSouth.UseVisualStyleBackColor = true;
            _btnTreeSouth.Click += BtnTreeSouthClick;
            // 
            // _btnTreeWest
            // 
            _btnTreeWest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnTreeWest.Cursor = Cursors.Hand;
            _btnTreeWest.FlatAppearance.BorderSize = 0;
            _btnTreeWest.FlatStyle = FlatStyle.Flat;
            _btnTreeWest.Image = Resources.Westtree_16;
            _btnTreeWest.Location = new Point(531, 3);
            _btnTreeWest.Name = "_btnTreeWest";
            _btnTreeWest.Size = new Size(20, 20);
            _btnTreeWest.TabIndex = 58;
            _btnTreeWest.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnTreeWest.UseVisualStyleBackColor = true;
            _btnTreeWest.Click += BtnTreeWestClick;
            // 
            // tabPageText
            // 
            tabPageText.Controls.Add(splitContainer1);
            tabPageText.Location = new Point(4, 22);
            tabPageText.Name = "tabPageText";
            tabPageText.Padding = new Padding(3);
            tabPageText.Size = new Size(609, 268);
            tabPageText.TabIndex = 0;
            tabPageText.Text = "Text";
            tabPageText.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer4);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new Size(603, 262);
            splitContainer1.SplitterDistance = 140;
            splitContainer1.TabIndex = 0;
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.FixedPanel = FixedPanel.Panel1;
            splitContainer4.IsSplitterFixed = true;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.BackColor = SystemColors.GradientInactiveCaption;
            splitContainer4.Panel1.Controls.Add(label2);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(_lstWords);
            splitContainer4.Size = new Size(140, 262);
            splitContainer4.SplitterDistance = 25;
            splitContainer4.TabIndex = 0;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(140, 25);
            label2.TabIndex = 46;
            label2.Text = Schlagwort;
            // 
            // _lstWords
            // 
            _lstWords.Dock = DockStyle.Fill;
            _lstWords.FormattingEnabled = true;
            _lstWords.Location = new Point(0, 0);
            _lstWords.Name = "_lstWords";
            _lstWords.Size = new Size(140, 233);
            _lstWords.TabIndex = 45;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(splitContainer5);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer3);
            splitContainer2.Size = new Size(459, 262);
            splitContainer2.SplitterDistance = 129;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer5
            // 
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.FixedPanel = FixedPanel.Panel1;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(label3);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(_lstCategories);
            splitContainer5.Size = new Size(129, 262);
            splitContainer5.SplitterDistance = 25;
            splitContainer5.TabIndex = 1;
            // 
            // label3
            // 
            label3.BackColor = SystemColors.GradientInactiveCaption;
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(0, 0);
            label3.Name = "label3";
            label3.Size = new Size(129, 25);
            label3.TabIndex = 48;
            label3.Text = Kategorie;
            // 
            // _lstCategories
            // 
            _lstCategories.Dock = DockStyle.Fill;
            _lstCategories.FormattingEnabled = true;
            _lstCategories.Location = new Point(0, 0);
            _lstCategories.Name = "_lstCategories";
            _lstCategories.Size = new Size(129, 233);
            _lstCategories.TabIndex = 47;
            // 
            // splitContainer3
            // 
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(splitContainer6);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(splitContainer7);
            splitContainer3.Size = new Size(326, 262);
            splitContainer3.SplitterDistance = 152;
            splitContainer3.TabIndex = 0;
            // 
            // splitContainer6
            // 
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(label4);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(_lstLocations);
            splitContainer6.Size = new Size(152, 262);
            splitContainer6.SplitterDistance = 25;
            splitContainer6.TabIndex = 1;
            // 
            // label4
            // 
            label4.BackColor = SystemColors.GradientInactiveCaption;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(0, 0);
            label4.Name = "label4";
            label4.Size = new Size(152, 25);
            label4.TabIndex = 50;
            label4.Text = Ort;
            // 
            // _lstLocations
            // 
            _lstLocations.Dock = DockStyle.Fill;
            _lstLocations.FormattingEnabled = true;
            _lstLocations.Location = new Point(0, 0);
            _lstLocations.Name = "_lstLocations";
            _lstLocations.Size = new Size(152, 233);
            _lstLocations.TabIndex = 49;
            // 
            // splitContainer7
            // 
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.FixedPanel = FixedPanel.Panel1;
            splitContainer7.IsSplitterFixed = true;
            splitContainer7.Location = new Point(0, 0);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(label5);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(_lstPersons);
            splitContainer7.Size = new Size(170, 262);
            splitContainer7.SplitterDistance = 25;
            splitContainer7.TabIndex = 1;
            // 
            // label5
            // 
            label5.BackColor = SystemColors.GradientInactiveCaption;
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(0, 0);
            label5.Name = "label5";
            label5.Size = new Size(170, 25);
            label5.TabIndex = 52;
            label5.Text = Person;
            // 
            // _lstPersons
            // 
            _lstPersons.Dock = DockStyle.Fill;
            _lstPersons.FormattingEnabled = true;
            _lstPersons.Location = new Point(0, 0);
            _lstPersons.Name = "_lstPersons";
            _lstPersons.Size = new Size(170, 233);
            _lstPersons.TabIndex = 51;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(164, 15);
            label1.Name = "label1";
            label1.Size = new Size(37, 13);
            label1.TabIndex = 43;
            label1.Text = "Begriff";
            // 
            // _lblSuche
            // 
            _lblSuche.AutoSize = true;
            _lblSuche.Location = new Point(12, 15);
            _lblSuche.Name = "_lblSuche";
            _lblSuche.Size = new Size(51, 13);
            _lblSuche.TabIndex = 42;
            _lblSuche.Text = "ItemType";
            // 
            // _cbItem
            // 
            _cbItem.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbItem.FlatStyle = FlatStyle.Flat;
            _cbItem.FormattingEnabled = true;
            _cbItem.Items.AddRange(new object[] { Schlagwort, Kategorie, Ort, Person });
            _cbItem.Location = new Point(164, 31);
            _cbItem.Name = "_cbItem";
            _cbItem.Size = new Size(192, 21);
            _cbItem.TabIndex = 41;
            // 
            // _cbItemType
            // 
            _cbItemType.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbItemType.FlatStyle = FlatStyle.Flat;
            _cbItemType.FormattingEnabled = true;
            _cbItemType.Items.AddRange(new object[] { Schlagwort, Kategorie, Ort, Person });
            _cbItemType.Location = new Point(12, 31);
            _cbItemType.Name = "_cbItemType";
            _cbItemType.Size = new Size(146, 21);
            _cbItemType.TabIndex = 40;
            // 
            // contextMenuLink
            // 
            contextMenuLink.Items.AddRange(new ToolStripItem[] { toolStripMenuItemBeziehungEntfernen });
            contextMenuLink.Name = "contextMenuStripGrid";
            contextMenuLink.Size = new Size(184, 26);
            // 
            // toolStripMenuItemBeziehungEntfernen
            // 
            toolStripMenuItemBeziehungEntfernen.Image = Resources.cancel;
            toolStripMenuItemBeziehungEntfernen.Name = "toolStripMenuItemBeziehungEntfernen";
            toolStripMenuItemBeziehungEntfernen.Size = new Size(183, 22);
            toolStripMenuItemBeziehungEntfernen.Text = "Beziehung entfernen";
            toolStripMenuItemBeziehungEntfernen.Click += CtxMnuBeziehungEntfernenClick;
            // 
            // _chkUpdateAllAssets
            // 
            _chkUpdateAllAssets.AutoSize = true;
            _chkUpdateAllAssets.FlatStyle = FlatStyle.Flat;
            _chkUpdateAllAssets.Location = new Point(375, 49);
            _chkUpdateAllAssets.Name = "_chkUpdateAllAssets";
            _chkUpdateAllAssets.Size = new Size(135, 17);
            _chkUpdateAllAssets.TabIndex = 76;
            _chkUpdateAllAssets.Text = "alle Assets aktualisieren";
            _chkUpdateAllAssets.UseVisualStyleBackColor = true;
            // 
            // DlgLinks
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(663, 399);
            Controls.Add(_groupAll);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgLinks";
            Text = "dlgOption1";
            _groupAll.ResumeLayout(false);
            _groupAll.PerformLayout();
            _tabLinks.ResumeLayout(false);
            tabPageGrafic.ResumeLayout(false);
            tabPageGrafic.PerformLayout();
            tabPageText.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer6).EndInit();
            splitContainer6.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer7).EndInit();
            splitContainer7.ResumeLayout(false);
            contextMenuLink.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Container created in InitializeComponent and passed to the context menu. It is disposed
        /// in Dispose.
        /// </summary>
        private IContainer components = null;

        private XGroupBox _groupAll;
        /// <summary>
        /// Its Text selects which Core lookup runs in the type-based switches, and it drives the
        /// refill of _cbItem.
        /// </summary>
        private ComboBox _cbItemType;
        /// <summary>
        /// Holds the selected term. The person entry must have the "Vorname,Nachname" form that the
        /// code splits on the comma.
        /// </summary>
        private ComboBox _cbItem;
        private Label label1;
        private Label _lblSuche;
        private Label label2;
        /// <summary>
        /// The four lists on the text tab are rebuilt by UpdateItemLists from _items.
        /// </summary>
        private ListBox _lstWords;
        private Label label5;
        private ListBox _lstPersons;
        private Label label4;
        private ListBox _lstLocations;
        private Label label3;
        private ListBox _lstCategories;
        /// <summary>
        /// Starts hidden and with its layout suspended. OnShown resumes the layout and shows it.
        /// </summary>
        private TabControl _tabLinks;
        private TabPage tabPageText;
        private XSplitContainer splitContainer1;
        private XSplitContainer splitContainer4;
        private XSplitContainer splitContainer2;
        private XSplitContainer splitContainer5;
        private XSplitContainer splitContainer3;
        private XSplitContainer splitContainer6;
        private XSplitContainer splitContainer7;
        private TabPage tabPageGrafic;
        /// <summary>
        /// Passed as the transitive flag to every Core.GetLinksFor... call made from the
        /// checkboxes' state.
        /// </summary>
        private CheckBox _chkTransitiv;
        /// <summary>
        /// Diagram surface. Its nodes are tied to items through _node2Item and _item2Node.
        /// </summary>
        private AddFlow canvas;
        private Button _btnTreeNord;
        private Button _btnRadial;
        private Button _btnHorizontal;
        private Button _btnTreeWest;
        private Button _btnTreeSouth;
        private Button _btnTreeEast;
        private Button _btnZoomOut;
        private Button _btnZoomIn;
        private Button _btnZoomAll;
        private Button _btnZoomOrig;
        /// <summary>
        /// Shown only for right clicks on a solid link. Its single entry removes that link.
        /// </summary>
        private ContextMenuStrip contextMenuLink;
        private ToolStripMenuItem toolStripMenuItemBeziehungEntfernen;
        private Label label6;
        private LinkLabel _lblAddPerson;
        private LinkLabel _lblAddCategory;
        private LinkLabel _lblAddLocation;
        private LinkLabel _lblAddWord;
        private FramelessImageButton _btnRefresh;
        /// <summary>
        /// Passed as the top-level flag to the Core.GetLinksFor... calls.
        /// </summary>
        private CheckBox _chkTopLevelItems;
        private LinkLabel _lblClearAllConnections;
        /// <summary>
        /// Enabled by EnableAddButton only while a non-blank term is selected.
        /// </summary>
        private FramelessImageButton _btnNeueVerknuepfung;
        private Label _lblCountLinks;
        private LinkLabel _lblCreateKILinks;
        /// <summary>
        /// Accepts digits only and stays hidden until the image-ID link is clicked.
        /// </summary>
        private TextBox _txtEnterImageId;
        private LinkLabel _tsBildID;
        private LinkLabel _lblImportLinks;
        /// <summary>
        /// Read only when a link is drawn on the canvas. The CSV import always passes false in its
        /// place.
        /// </summary>
        private CheckBox _chkUpdateAllAssets;

        #endregion
    }
}

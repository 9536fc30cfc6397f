/*
 * Modal picker that shows a flat list or a hierarchy of strings in a TreeView and returns the
 * chosen text, or the checked texts joined by a separator when multi-selection is allowed. The
 * static Select methods build the dialog for a fixed ItemType or for a caller-supplied Items
 * source, show it modally, and return SelectedItem on OK or an empty string otherwise. The
 * constructors store the mode, source and separator before wiring events. OnLoad fills the tree,
 * and click and selection handlers keep SelectedItem and the accept button's visibility in step.
 * Window bounds are saved on closing and restored on showing, in static fields grouped by mode, so
 * they carry over to later instances for the life of the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;
using static com.mivenia.core.Core;

namespace com.mivenia.telvoBex.commondialog
{
    public class DlgSelectTree : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectTree));

        /// <summary>
        /// Remembered window bounds per mode group, stored as "x,y,width,height" in invariant
        /// culture. They are static, so every dialog of the same group shares them. An empty string
        /// means no bounds are stored yet, and the form keeps its CenterParent placement.
        /// </summary>
        private static string _initLocationSchlagwortSelection = string.Empty;
        private static string _initLocationKategorieSelection = string.Empty;
        private static string _initLocationOrteSelection = string.Empty;
        /// <summary>
        /// Person and Author modes both read and write this slot, so they share one remembered
        /// position.
        /// </summary>
        private static string _initLocationPersonenSelection = string.Empty;
        private static string _initLocationDefault = string.Empty;

        /// <summary>
        /// Only consulted when _items is null; with a caller-supplied source the mode keeps its
        /// default value and only the default bounds slot applies.
        /// </summary>
        private ItemType _mode;
        /// <summary>
        /// Caller-supplied source that is invoked in OnLoad to yield the node texts. When it is
        /// set, it takes priority over _mode in loading and captions.
        /// </summary>
        private Items _items;
        private string _itemCaption;
        /// <summary>
        /// Null or empty means single selection only: the multi/single toggle buttons stay hidden.
        /// Otherwise it joins the checked texts in multi-selection mode.
        /// </summary>
        private string _separator;
        private readonly ToolTip _formToolTip = new ToolTip();

        private IContainer components;
        private TreeView _treeView;
        private Button _btnAccept;
        private Button _btnCancel;
        private Button _btnMultiselect;
        private Button _btnSingleSelect;
        private Label _lblCount;

        /// <summary>
        /// Picks the slot for the current mode and applies the stored bounds. Example:
        /// "100,50,300,400" gives location (100,50) and size 300x400. With only two parts the
        /// location is applied and the current Size is kept. With one part the location falls back
        /// to (0,0). Parsing throws if a part is not an integer.
        /// </summary>
        private void RestoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                string init;
                switch (_mode)
                {
                    case ItemType.Keyword:
                        init = _initLocationSchlagwortSelection;
                        break;
                    case ItemType.Category:
                        init = _initLocationKategorieSelection;
                        break;
                    case ItemType.Location:
                        init = _initLocationOrteSelection;
                        break;
                    case ItemType.Person:
                    case ItemType.Author:
                        init = _initLocationPersonenSelection;
                        break;
                    default:
                        init = _initLocationDefault;
                        break;
                }

                var initPos = string.IsNullOrEmpty(init) ? new string[] { } : init.Split(',');
                if (initPos.Any())
                {
                    DesktopBounds = new Rectangle(
                        initPos.Length >= 2 ? new Point(int.Parse(initPos[0]), int.Parse(initPos[1])) : new Point(0, 0),
                        initPos.Length >= 4 ? new Size(int.Parse(initPos[2]), int.Parse(initPos[3])) : Size
                        );
                }
            }
        }

        /// <summary>
        /// Records the normal-state bounds even when the form is maximized or minimized.
        /// RestoreBounds supplies those, so a maximized close does not store the screen-sized
        /// rectangle.
        /// </summary>
        private void StoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                var loc = Location;
                var size = Size;
                if (WindowState != FormWindowState.Normal)
                {
                    loc = RestoreBounds.Location;
                    size = RestoreBounds.Size;
                }

                int[] result = { loc.X, loc.Y, size.Width, size.Height };
                // Invariant culture keeps the stored string in a form that int.Parse in
                // RestoreLastWindowPosition reads back.
                var init = string.Join(",", result.Select(x => x.ToString(CultureInfo.InvariantCulture)).ToArray());
                switch (_mode)
                {
                    case ItemType.Keyword:
                        _initLocationSchlagwortSelection = init;
                        break;
                    case ItemType.Category:
                        _initLocationKategorieSelection = init;
                        break;
                    case ItemType.Location:
                        _initLocationOrteSelection = init;
                        break;
                    case ItemType.Author:
                    case ItemType.Person:
                        _initLocationPersonenSelection = init;
                        break;
                    default:
                        _initLocationDefault = init;
                        break;
                }
            }
        }

        /// <summary>
        /// Restoring here, after base.OnShown, overrides the CenterParent placement that has
        /// already been applied. The first dialog of a group therefore opens centred, and later
        /// ones open where the last one closed.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                base.OnShown(e);
                RestoreLastWindowPosition();
            }
        }

        /// <summary>
        /// Shows the dialog over a caller-supplied source in single-selection mode. OK returns the
        /// selected node's text, and Cancel or Escape returns an empty string.
        /// </summary>
        public static string SelectItem(Items enumeration, string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(enumeration, caption);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        /// <summary>
        /// Same as SelectItem, but the separator enables the multi-selection toggle. With several
        /// checked nodes the result is their texts joined by the separator.
        /// </summary>
        public static string SelectItems(Items enumeration, string caption, string separator)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(enumeration, caption, separator);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectKeyword()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Keyword);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectKeywords()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Keyword, ",");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectCategory()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Category);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectCategories()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Category, ",");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectLocation()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Location);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectLocations()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Location, ",");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectPerson()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Person);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        /// <summary>
        /// Person, author, web-user and classic-user lists join with ";", while keywords,
        /// categories, locations and visibility groups join with ",".
        /// </summary>
        public static string SelectPersons()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Person, ";");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectAutor()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Author);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectAutoren()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Author, ";");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectUrheber()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Creator);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectSonderformat()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.SpecialFormat);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectDsgvo()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Dsgvo);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectKameramarke()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.CameraMake);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectWebuser()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Webuser);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectWebusers()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Webuser, ";");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }
        public static string SelectClassicUser()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Classicuser);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectClassicUsers()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.Classicuser, ";");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectSichtbarkeitsgruppe()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.VisibilityGroup);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        public static string SelectSichtbarkeitsgruppen()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectTree(ItemType.VisibilityGroup, ",");
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedItem : string.Empty;
            }
        }

        /// <summary>
        /// Shared second half of both constructors. It must run after the data Init overload,
        /// because UpdateCaption and the toggle-button visibility read _items, _itemCaption, _mode
        /// and _separator.
        /// </summary>
        private void Init()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                Closing += OnClosing;
                KeyDown += OnKeyDown;
                _treeView.NodeMouseDoubleClick += OnNodeMouseDoubleClick;
                _treeView.AfterSelect += OnAfterSelect;
                _treeView.NodeMouseClick += OnNodeMouseClick;
                // MultiSelection is still false here, so the first caption is always the singular
                // wording.
                UpdateCaption();
                UpdateTooltips();
                _btnMultiselect.Visible = _btnSingleSelect.Visible = !string.IsNullOrEmpty(_separator);
            }
        }

        /// <summary>
        /// Clears _items so the mode-based branches in OnLoad and UpdateCaption are taken.
        /// </summary>
        private void Init(ItemType mode, string separator = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                _mode = mode;
                _items = null;
                _separator = separator;
            }
        }

        private void Init(Items items, string itemCaption, string separator = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                _items = items;
                _itemCaption = itemCaption;
                _separator = separator;
            }
        }

        protected DlgSelectTree(ItemType type, string separator = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                Init(type, separator);
                Init();
            }
        }

        protected DlgSelectTree(Items items, string itemCaption, string separator = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                Init(items, itemCaption, separator);
                Init();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the tree
        /// does. Return only accepts while the accept button is visible, i.e. when something
        /// acceptable is selected or checked.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape) OnCancel(this, null);
                if (e.KeyCode == Keys.Return && _btnAccept.Visible) OnAccept(this, null);
            }
        }

        /// <summary>
        /// In multi-selection mode, a click on a node that is not currently selected checks it and
        /// selects it, which raises AfterSelect and recomputes SelectedItem. A click on the already
        /// selected node unchecks it. Because the selection does not change then, OnAfterSelect is
        /// called directly. The null event args are harmless because the multi-selection branch
        /// ignores them.
        /// </summary>
        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!MultiSelection) return;
                e.Node.Checked = !e.Node.IsSelected;
                if (e.Node.Checked)
                {
                    _treeView.SelectedNode = e.Node;
                }
                else
                {
                    OnAfterSelect(_treeView, null);
                }
            }
        }

        /// <summary>
        /// Result read by the static Select methods after ShowDialog. It holds either one node text
        /// or the separator-joined checked texts.
        /// </summary>
        public string SelectedItem { get; set; }

        private bool MultiSelection { get; set; }

        /// <summary>
        /// Walks the whole tree on each read, so it counts checked nodes at every depth, minus
        /// those whose text starts with ":".
        /// </summary>
        private int CountSelected => GetCheckedNodes(_treeView.Nodes).Count();

        /// <summary>
        /// Sealed so that assigning Text from the constructor path (UpdateCaption) cannot dispatch
        /// to an override in a subclass.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // RemoveAll first clears any earlier registrations on the shared ToolTip before
                // the four button tips are set.
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnAccept, "auswählen und schließen");
                _formToolTip.SetToolTip(_btnCancel, "ohne Auswahl abbrechen");
                _formToolTip.SetToolTip(_btnMultiselect, "Checkboxen anzeigen, um mehrere auszuwählen");
                _formToolTip.SetToolTip(_btnSingleSelect, "Multiselektion beenden");
            }
        }

        /// <summary>
        /// Recursively copies a Node&lt;string&gt; hierarchy under an existing TreeNode, depth
        /// first, keeping the order of SubNodes at each level.
        /// </summary>
        private static void Add(Node<string> node, TreeNode tnode)
        {
            foreach (var n in node.SubNodes)
            {
                var tn = tnode.Nodes.Add(n.Data);
                Add(n, tn);
            }
        }

        /// <summary>
        /// Collects checked node texts in pre-order. Nodes whose text starts with ":" are never
        /// collected, but their children are still visited. Example: checked "A" with checked child
        /// ":x" and checked grandchild "B" yields ["A", "B"]. A null collection yields an empty
        /// list.
        /// </summary>
        private static List<string> GetCheckedNodes(IEnumerable nodes)
        {
            var checkedNodes = new List<string>();
            if (nodes == null) return checkedNodes;
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && !node.Text.StartsWith(":")) checkedNodes.Add(node.Text);
                checkedNodes.AddRange(GetCheckedNodes(node.Nodes));
            }
            return checkedNodes;
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StoreLastWindowPosition();
            }
        }

        /// <summary>
        /// Double-click accepts only when the accept button is visible, so it does nothing on a
        /// ":"-prefixed node or with nothing checked.
        /// </summary>
        private void OnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_btnAccept.Visible) return;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Fills the tree from the caller's source, from a hierarchy for keyword, category and
        /// location modes, or from a flat list for the other modes. A mode without a case here
        /// leaves the tree empty.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> tree = null;
                if (_items != null)
                {
                    // The Items source is invoked once per load, and each string becomes a
                    // top-level node.
                    foreach (var x in _items())
                    {
                        _treeView.Nodes.Add(x);
                    }
                }
                else
                {
                    switch (_mode)
                    {
                        case ItemType.Keyword:
                            tree = GetKeywordTree();
                            break;
                        case ItemType.Category:
                            tree = GetCategoryTree();
                            break;
                        case ItemType.Location:
                            tree = GetLocationTree();
                            break;
                        case ItemType.Person:
                            foreach (var x in Persons)
                            {
                                // Person and author names pass through SwapPersonName before
                                // display, and SelectedItem returns that displayed form.
                                var txt = SwapPersonName(x);
                                _treeView.Nodes.Add(txt);
                            }
                            break;
                        case ItemType.Author:
                            foreach (var x in Authors)
                            {
                                var txt = SwapPersonName(x);
                                _treeView.Nodes.Add(txt);
                            }
                            break;
                        case ItemType.VisibilityGroup:
                            foreach (var x in VisibilityGroups)
                            {
                                _treeView.Nodes.Add(x);
                            }
                            break;
                        case ItemType.Webuser:
                            foreach (var x in WebUsers)
                            {
                                _treeView.Nodes.Add(x);
                            }
                            break;
                        case ItemType.Classicuser:
                            foreach (var x in ClassicUsers)
                            {
                                _treeView.Nodes.Add(x);
                            }
                            break;
                        case ItemType.Creator:
                            foreach (var x in Urheber)
                            {
                                _treeView.Nodes.Add(x);
                            }
                            break;
                        case ItemType.Dsgvo:
                            foreach (var x in DsgvoAgreements)
                            {
                                // Agreements appear as their ToString text and special formats as
                                // their Beschreibung, so those are the strings returned on accept.
                                _treeView.Nodes.Add(x.ToString());
                            }
                            break;
                        case ItemType.SpecialFormat:
                            foreach (var x in Sonderformate)
                            {
                                _treeView.Nodes.Add(x.Beschreibung);
                            }
                            break;
                        case ItemType.CameraMake:
                            foreach (var x in CameraMakes)
                            {
                                _treeView.Nodes.Add(x);
                            }
                            break;
                    }

                    // The hierarchical modes only fill tree in the switch and add their nodes
                    // here. A null tree cancels and closes the dialog during Load, so the caller
                    // gets an empty string without a visible dialog.
                    if (_mode == ItemType.Category || _mode == ItemType.Keyword || _mode == ItemType.Location)
                    {
                        if (tree == null)
                        {
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }
                        // The root node itself is not shown; its direct children become the
                        // top-level nodes and their descendants are added recursively.
                        foreach (var x in tree.SubNodes)
                        {
                            var tn = _treeView.Nodes.Add(x.Data);
                            Add(x, tn);
                        }
                    }
                }

                // Counts top-level nodes only, so a hierarchy of 3 roots with 20 descendants shows
                // "3 Elemente".
                _lblCount.Text = string.Format("{0} Elemente", _treeView.Nodes.Count);
            }
        }

        /// <summary>
        /// Keeps SelectedItem and the accept button in step with the tree. In multi-selection mode
        /// it rebuilds the joined checked texts and shows accept if any are checked. In single mode
        /// it takes the selected node's text and hides accept for ":"-prefixed nodes, so such nodes
        /// cannot be returned.
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (MultiSelection)
                {
                    SelectedItem = string.Join(_separator, GetCheckedNodes(_treeView.Nodes).ToArray());
                    _btnAccept.Visible = CountSelected > 0;
                }
                else
                {
                    // Relies on a node being selected; this runs from AfterSelect, which the
                    // TreeView raises after a node becomes selected.
                    SelectedItem = _treeView.SelectedNode.Text;
                    _btnAccept.Visible = !_treeView.SelectedNode.Text.StartsWith(":");
                }
            }
        }

        private void OnAccept(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Sets the window title from the selection mode. Plural wording is used in multi-selection
        /// and singular in single selection. A caller-supplied source appends _itemCaption, and
        /// modes without a case use the generic "Elemente"/"Element" wording.
        /// </summary>
        private void UpdateCaption()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (MultiSelection)
                {
                    if (_items != null)
                    {
                        Text = "Bitte wählen Sie " + _itemCaption;
                        return;
                    }

                    switch (_mode)
                    {
                        case ItemType.Keyword:
                            Text = "Bitte wählen Sie Schlagworte";
                            break;
                        case ItemType.Category:
                            Text = "Bitte wählen Sie Kategorien";
                            break;
                        case ItemType.Location:
                            Text = "Bitte wählen Sie Orte";
                            break;
                        case ItemType.Person:
                            Text = "Bitte wählen Sie Personen";
                            break;
                        case ItemType.Author:
                            Text = "Bitte wählen Sie Autoren";
                            break;
                        case ItemType.VisibilityGroup:
                            Text = "Bitte wählen Sie Sichtbarkeitsgruppen";
                            break;
                        default:
                            Text = "Bitte wählen Sie Elemente";
                            break;
                    }
                }
                else
                {
                    if (_items != null)
                    {
                        Text = "Bitte wählen Sie ein " + _itemCaption;
                        return;
                    }

                    switch (_mode)
                    {
                        case ItemType.Keyword:
                            Text = "Bitte wählen Sie ein Schlagwort";
                            break;
                        case ItemType.Category:
                            Text = "Bitte wählen Sie eine Kategorie";
                            break;
                        case ItemType.Location:
                            Text = "Bitte wählen Sie einen Ort";
                            break;
                        case ItemType.Person:
                            Text = "Bitte wählen Sie eine Person";
                            break;
                        case ItemType.Author:
                            Text = "Bitte wählen Sie einen Autor";
                            break;
                        case ItemType.VisibilityGroup:
                            Text = "Bitte wählen Sie eine Sichtbarkeitsgruppe";
                            break;
                        default:
                            Text = "Bitte wählen Sie ein Element";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns on checkboxes and multi-selection, swaps which toggle button is enabled, clears
        /// the tree's selection and switches the caption to the plural form.
        /// </summary>
        private void OnBtnMultiselectClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                MultiSelection = _treeView.CheckBoxes = true;
                _btnSingleSelect.Enabled = true;
                _btnMultiselect.Enabled = false;
                _treeView.SelectedNode = null;
                UpdateCaption();
            }
        }

        /// <summary>
        /// Hides checkboxes and returns to single selection. SelectedItem and accept visibility
        /// keep their last values until the next selection change.
        /// </summary>
        private void OnBtnSingleSelectClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                MultiSelection = _treeView.CheckBoxes = false;
                _btnSingleSelect.Enabled = false;
                _btnMultiselect.Enabled = true;
                UpdateCaption();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and form layout. The accept button starts hidden, so nothing can be
        /// accepted before a selection. Single-select starts disabled because the dialog opens in
        /// single-selection mode. KeyPreview routes keys to OnKeyDown, and the count label's text
        /// is overwritten in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DlgSelectTree));
            _treeView = new TreeView();
            _btnCancel = new Button();
            _btnAccept = new Button();
            _btnMultiselect = new Button();
            _btnSingleSelect = new Button();
            _lblCount = new Label();
            SuspendLayout();

            // _treeView
            _treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _treeView.BorderStyle = BorderStyle.None;
            _treeView.Location = new Point(0, 0);
            _treeView.Name = "_treeView";
            _treeView.Size = new Size(280, 244);
            _treeView.TabIndex = 0;

            // _btnCancel
            _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnCancel.Cursor = Cursors.Hand;
            _btnCancel.FlatAppearance.BorderSize = 0;
            _btnCancel.FlatStyle = FlatStyle.Flat;
            _btnCancel.Image = Resources.cancel24;
            _btnCancel.Location = new Point(241, 250);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(27, 27);
            _btnCancel.TabIndex = 24;
            _btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += OnCancel;

            // _btnAccept
            _btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnAccept.Cursor = Cursors.Hand;
            _btnAccept.FlatAppearance.BorderSize = 0;
            _btnAccept.FlatStyle = FlatStyle.Flat;
            _btnAccept.Image = Resources.Accept;
            _btnAccept.Location = new Point(208, 250);
            _btnAccept.Name = "_btnAccept";
            _btnAccept.Size = new Size(27, 27);
            _btnAccept.TabIndex = 23;
            _btnAccept.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnAccept.UseVisualStyleBackColor = true;
            _btnAccept.Visible = false;
            _btnAccept.Click += OnAccept;

            // _btnMultiselect
            _btnMultiselect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnMultiselect.Cursor = Cursors.Hand;
            _btnMultiselect.FlatAppearance.BorderSize = 0;
            _btnMultiselect.FlatStyle = FlatStyle.Flat;
            _btnMultiselect.Image = Resources.CheckAll;
            _btnMultiselect.Location = new Point(81, 253);
            _btnMultiselect.Name = "_btnMultiselect";
            _btnMultiselect.Size = new Size(20, 20);
            _btnMultiselect.TabIndex = 25;
            _btnMultiselect.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnMultiselect.UseVisualStyleBackColor = true;
            _btnMultiselect.Click += OnBtnMultiselectClick;

            // _btnSingleSelect
            _btnSingleSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnSingleSelect.Cursor = Cursors.Hand;
            _btnSingleSelect.Enabled = false;
            _btnSingleSelect.FlatAppearance.BorderSize = 0;
            _btnSingleSelect.FlatStyle = FlatStyle.Flat;
            _btnSingleSelect.Image = Resources.CheckNone;
            _btnSingleSelect.Location = new Point(101, 253);
            _btnSingleSelect.Name = "_btnSingleSelect";
            _btnSingleSelect.Size = new Size(20, 20);
            _btnSingleSelect.TabIndex = 26;
            _btnSingleSelect.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnSingleSelect.UseVisualStyleBackColor = true;
            _btnSingleSelect.Click += OnBtnSingleSelectClick;

            // _lblCount
            _lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _lblCount.AutoSize = true;
            _lblCount.Location = new Point(12, 257);
            _lblCount.Name = "_lblCount";
            _lblCount.Size = new Size(66, 13);
            _lblCount.TabIndex = 51;
            _lblCount.Text = "22 Elemente";

            // DlgSelectTree
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(280, 282);
            ControlBox = false;
            Controls.Add(_lblCount);
            Controls.Add(_btnSingleSelect);
            Controls.Add(_btnMultiselect);
            Controls.Add(_btnCancel);
            Controls.Add(_btnAccept);
            Controls.Add(_treeView);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgSelectTree";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bitte auswählen";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Builds a settings panel that loads term trees from dropped or downloaded CSV structure files,
 * edits them in one or two tree views, and prepares them for import. The constructor creates the
 * background workers for download, unzip, spell check, file reading and tree reading, and wires
 * the tree and file drag-and-drop handlers. OnLoad wires the remaining control events, and
 * ActivatePanel gates the whole tab control on the user's thesaurus permission. Dragging a tree
 * node depends on call order: OnTreeDataItemDrag records the source node and tree,
 * OnTreeDataDragOver picks the destination tree, and OnTreeDataDragDrop uses both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.minoVan;
using com.mivenia.core;
using com.mivenia.telvoBex.thesaurusservice;
using Lassalle.Flow;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    public partial class DlgThesaurus : SettingPanelBase
    {
        #region xml file para

        private string _headerLokaleSdLaden;
        private string _descriptionLokaleSdLaden;

        private string _headerOeffentlicheSdLaden;
        private string _descriptionOeffentlicheSdLaden;

        private string _headerSchlagwortbaumImportieren;
        private string _descriptionUploadUndSpeichern;
        private string _descriptionParameterZumSchlagwortbaumImportieren;
        private string _descriptionParameterZumOrtbaumImportieren;
        private string _descriptionParameterZumKategoriebaumImportieren;
        private string _descriptionInSchlagwortbaumImportieren;
        private string _descriptionInOrtbaumImportieren;
        private string _descriptionInKategoriebaumImportieren;

        private string _headerOrtbaumImportieren;
        private string _headerKategoriebaumImportieren;

        private string _headerBaumdarstellung;
        private string _descriptionBaumdarstellung;

        private string _headerTextdarstellung;
        private string _descriptionTextdarstellung;

        private string _headerImportparameter;
        private string _descriptionImportparameter;

        private string _headerSimulationSchlagwortbaum;
        private string _descriptionSimulationSchlagwortbaum;

        private string _headerSimulationOrtbaum;
        private string _descriptionSimulationOrtbaum;

        private string _headerSimulationKategoriebaum;
        private string _descriptionSimulationKategoriebaum;

        private string _headerSimulation;
        private string _descriptionSimulation;

        /// <summary>
        /// _isAllowed is set on every ActivatePanel call from Core.CurrentUserMayUseThesaurus.
        /// _twoViewDisplay is read by OnTreeDataDragDrop to decide whether the second view must be
        /// rebuilt after a move.
        /// </summary>
        private bool _isAllowed;
        private bool _twoViewDisplay;

        #endregion

        /// <summary>
        /// Static, so it is shared by all instances. ActivatePanel shows its information box only
        /// while this is false and then sets it, so the box appears once per process however many
        /// panels are created.
        /// </summary>
        private static bool _formIsShown;


        /// <summary>
        /// Two unrelated types named MinoVan are in scope through the usings, so this
        /// field and _thesaurus must keep their fully qualified names or the compiler cannot tell
        /// them apart.
        /// </summary>
        private readonly com.mivenia.telvoBex.thesaurusservice.MinoVan _webservice = new com.mivenia.telvoBex.thesaurusservice.MinoVan();
        private bool _readLocalFile = true;

        /// <summary>
        /// Drag state shared across the tree handlers. OnTreeDataItemDrag sets the dragged node and
        /// its source tree. _currentDragDestinationTree is set only in OnTreeDataDragOver, so
        /// OnTreeDataDragDrop relies on at least one DragOver having run first.
        /// </summary>
        private TreeNode _currentDraggedNode;
        private TreeView _currentDragTree;
        private TreeView _currentDragDestinationTree;

        private string _filterAutor;
        private string _filterKategorie;
        private string _filterBeschreibung;


        private const int MaxLenKategorie = 30;
        private const int MaxLenSchlagwort = 60;
        private const int MaxLenOrt = 65;


        private bool _hasChanges;
        private bool _simulationDurchgefuehrt;


        private int _countBegriffeGekuerzt;
        private int _countBegriffeKorrigiert;

        private StructureFileInfo _sfi;
        /// <summary>
        /// Created in the constructor with the culture "de_DE" and disposed in Dispose; being
        /// readonly, it can only be assigned there.
        /// </summary>
        private readonly com.mivenia.minoVan.MinoVan _thesaurus;
        private bool _bSimulation;
        private string _wurzelImMiveniaBaum;

        /// <summary>
        /// Defaults for reading local files, a ';' field separator and UTF-7 encoding.
        /// ActivatePanel calls EncodingChanged and OnSeparatorChanged on every activation.
        /// </summary>
        private string _seperator = ";";
        private Encoding _encoding = Encoding.UTF7;
        private bool _simulationEnabled = true;

        private int _countSelected;
        private string _readFilePath;
        private string _readFirstFilePath;
        /// <summary>
        /// OnDragDrop sets this to false when it replaces the data, and to true when it reads more
        /// than one file in one drop. In the second case _readFilePath holds a placeholder text
        /// instead of a real path.
        /// </summary>
        private bool _needAskForNewFileName;
        /// <summary>
        /// Line count of the last read. After a multi-file drop, OnDragDrop overwrites it with the
        /// sum over all files read.
        /// </summary>
        private int _countLines;
        private int _countNotUnique;
        private readonly Dictionary<TreeNode, SpellInfo> _spellResults = new Dictionary<TreeNode, SpellInfo>();
        private readonly Dictionary<string, TreeNode> _importTreenodes = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Each worker is wired in the constructor. The three tree-reading workers share one
        /// completion handler, ThreadReadSimulationBaumRunWorkerCompleted.
        /// </summary>
        private readonly BackgroundWorker _threadReadFile = new BackgroundWorker();
        private readonly BackgroundWorker _threadReadWortBaum = new BackgroundWorker();
        private readonly BackgroundWorker _threadReadKategorieBaum = new BackgroundWorker();
        private readonly BackgroundWorker _threadReadOrtBaum = new BackgroundWorker();
        private readonly BackgroundWorker _threadCheckSpell = new BackgroundWorker();
        private readonly BackgroundWorker _downloadService = new BackgroundWorker();
        private readonly BackgroundWorker _unzipService = new BackgroundWorker();
        /// <summary>
        /// OnLoad starts this at _treeData, and TvMiveniaDoubleClick sets it back to _treeData
        /// before looking a term up.
        /// </summary>
        private TreeView _currentTreeViewInContext;

        private TreeNode _copiedTreenode;
        private string _localDownloadedFile = "";
        private string _localDownloadPath = "";
        private string _filenameToDownload;
        private bool _downloadCanceled;
        private bool _unzipCanceled;

        /// <summary>
        /// Download site of the structure definition files; can be set in the application's config (appSettings
        /// ThesaurusDownloadPath), e.g. to a stand-in on this machine.
        /// </summary>
        private static readonly string RemoteDownloadPath =
            System.Configuration.ConfigurationManager.AppSettings["ThesaurusDownloadPath"] ?? "http://www.mivenia.example/downloads/Thesaurus/";

        private const string MiveniaWrongChars = ",#'\"~^";

        /// <summary>
        /// Liste der Strukturdefinitionen,
        /// die vom Webservice zur Verfügung gestellt werden
        /// </summary>
        private readonly List<StructureFileInfo> _lstFiles = new List<StructureFileInfo>();
        private const string LocalDownloadedFile = "minoVanSD.zip";
        private const string App = "mivenia-Classic";
        /// <summary>
        /// Passed to Init as the panel's component name and used as the caption of the one-time
        /// information box.
        /// </summary>
        private const string Component = "Thesaurus";

        #region designer code stuff

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private TreeView _treeData;
        private TabControl tabControl1;
        private TabPage tabPageTree;
        private TabPage tabPageText;
        private TabPage tabPageReadData;
        private TabPage tabPageImport;

        private FramelessImageButton btnZurueck;
        private FramelessImageButton _btnWeiter;

        private Panel panel1;

        private Label lblDescription;
        private Label lblHeader;
        private FramelessImageButton _btnSelectAll;
        private FramelessImageButton _btnSelectNone;
        private CheckBox _chkSelectUnterbegriffe;
        private ListBox _lstBoxAllItems;
        private ListBox _lstBoxSelectedItems;
        private CheckBox _chkShowSelectedOnly;
        private GroupBox _goupActions;

        private FramelessImageButton _btnExpandTree;
        private FramelessImageButton _btnSaveSelection;
        private Label _lblKeineDaten;
        private Label _lblNullSelektion;
        private TabPage tabPageSimulationTab;
        private TreeView _tvMivenia;
        private FramelessImageButton _btnBaumAufbauen;
        private FramelessImageButton _btnFindNode;
        private ContextMenuStrip _contextMenuStripTree;
        private ToolStripMenuItem begriffHinzufügenToolStripMenuItem;
        private ToolStripMenuItem gleicheEbeneToolStripMenuItem;
        private ToolStripMenuItem untergeordnetToolStripMenuItem;
        private ToolStripMenuItem begriffLöschenToolStripMenuItem;
        private ToolStripMenuItem begriffUmbenennenToolStripMenuItem;
        private ToolStripMenuItem googleToolStripMenuItem;
        private FramelessImageButton _btnCollapseTree;
        private FramelessImageButton _btnSimulateImport;
        private ToolStripMenuItem verschiebenToolStripMenuItem;
        private ToolStripMenuItem eineEbeneHöherToolStripMenuItem;
        private ToolStripMenuItem andereStelleToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private FramelessImageButton _btnSaveMiveniaTree;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem synonymeSuchenToolStripMenuItem;
        private ToolStripMenuItem rechtschreibkontrolleToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private PictureBox _btnSpellCheck;
        private PictureBox _btnShowLexikon;
        private Panel panel2;
        private LinkLabel _linkPixaWebseiteThesaurus;
        private Label label11;
        private Label label10;
        private BindingSource structureFileInfoBindingSource;
        private GroupBox groupBox2;
        private GroupBox groupLocalFileAccessParameters;
        private Label _lblSeparator;
        private Label _lblKodierung;
        private GroupBox groupRemoteFileAccessParameters;
        private Label lblCountSDs;
        private PictureBox btnRefreshClient;
        private DataGridView dataGridView1;
        private Label label3;
        private ComboBox comboBox1;
        private RadioButton radioButtonUseRemoteFile;
        private RadioButton radioButtonUseLocalFile;
        private FramelessImageButton _btnUploadSelection;
        private TabPage tabPageImportParameters;
        private GroupBox groupBox3;
        private Label label13;
        private Label label14;
        private PictureBox _imgSchlagwortbaum;
        private PictureBox _imgKetegorieSynonym;
        private PictureBox _imgOrtSynonym;
        private PictureBox _imgSchlagwortSynonym;
        private PictureBox _imgOrtbaum;
        private RadioButton radio_Import_Ortbaum;
        private PictureBox _imgKategoriebaum;
        private RadioButton radio_Import_Kategoriebaum;
        private RadioButton radio_Import_Schlagwortbaum;
        private Label _lblSelectd;
        private Label label5;
        private Label _lblZusammenfassung;
        private ToolStripMenuItem begriffToolStripMenuItem;
        private ToolStripMenuItem begriffsketteToolStripMenuItem;
        private ToolStripMenuItem kopierenToolStripMenuItem;
        private ToolStripMenuItem einfügenToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem sortierenToolStripMenuItem;
        private CheckBox _checkHinzuladen;
        private ToolStripMenuItem aktuellenKnotenToolStripMenuItem;
        private ToolStripMenuItem alleUntergeordnetenKnotenToolStripMenuItem;
        private PictureBox btnFilter;
        private Label lblCountCurrentView;
        private PictureBox _btnSucheBegriff;
        private Panel _panelFilterWarning;
        private Panel _panelSuchBegriffWarning;
        private SplitContainer splitContainer1;
        private TreeView _treeData_2;
        private PictureBox _btnTwoView;
        private PictureBox _btnBaumUmstrukturieren;
        private DataGridViewTextBoxColumn Kategorie;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn countItemsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn authorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn datePublishedDataGridViewTextBoxColumn;
        private ToolStripMenuItem alleKnotenToolStripMenuItem;
        private Label _lblStatus;
        private XGroupBox _groupAll;
        private LinkLabel _lblLizenzAnzeigen;
        private FramelessImageButton _btnSettings;
        private FramelessImageButton _tsTipp;
        
        #endregion
        /// <summary>
        /// Static, so every instance sees the user recorded by the most recently constructed panel.
        /// The constructor reads it from DlgCfgManager.Instanz.CurrentUser.
        /// </summary>
        private static string User { get; set; }

        /// <summary>
        /// InitializeComponent must run first because every handler below attaches to controls it
        /// creates. Init then registers the panel with the base class under the current user. Both
        /// tree views get the same four drag handlers, so a node can be moved within one view or
        /// across the two views through the shared drag fields. Handlers for tabs, lists, the grid
        /// and keys are attached later in OnLoad.
        /// </summary>
        public DlgThesaurus()
        {
            using (LogManager.GetTracer(Logger))
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                User = DlgCfgManager.Instanz.CurrentUser;

                // tell base class name of panel
                this.Init("mivenia_thesaurus", "mivenia-Tools", Component, User);
                this.HelpTopic = @"thesaurus.htm";
                // background Thread to download
                // the selected file
                _downloadService.DoWork += DownloadFileThread;
                // Both the download and unzip workers support cancellation, and their completion
                // handlers run after DoWork finishes, including after a cancel.
                _downloadService.RunWorkerCompleted += DownloadFileThreadCompleted;
                _downloadService.WorkerSupportsCancellation = true;

                _unzipService.RunWorkerCompleted += UnzipDownloadedFileCompleted;
                _unzipService.DoWork += UnzipDownloadedFile;
                _unzipService.WorkerSupportsCancellation = true;
                _unzipService.WorkerReportsProgress = false;

                _threadCheckSpell.DoWork += ThreadCheckSpellDoWork;
                _threadCheckSpell.WorkerSupportsCancellation = true;
                _threadCheckSpell.WorkerReportsProgress = true;
                _threadCheckSpell.RunWorkerCompleted += ThreadCheckSpellRunWorkerCompleted;

                _threadReadFile.DoWork += ThreadReadFileDoWork;
                _threadReadFile.WorkerSupportsCancellation = true;
                _threadReadFile.WorkerReportsProgress = true;
                _threadReadFile.RunWorkerCompleted += ThreadReadFileRunWorkerCompleted;

                _threadReadWortBaum.DoWork += ThreadReadWortbaum;
                _threadReadWortBaum.WorkerSupportsCancellation = true;
                _threadReadWortBaum.WorkerReportsProgress = true;
                // The word, category and location tree readers all finish in the same completion
                // handler.
                _threadReadWortBaum.RunWorkerCompleted += ThreadReadSimulationBaumRunWorkerCompleted;

                _threadReadKategorieBaum.DoWork += ThreadReadKategorieBaumDoWork;
                _threadReadKategorieBaum.WorkerSupportsCancellation = true;
                _threadReadKategorieBaum.WorkerReportsProgress = true;
                _threadReadKategorieBaum.RunWorkerCompleted += ThreadReadSimulationBaumRunWorkerCompleted;

                _threadReadOrtBaum.DoWork += ThreadReadOrtBaumDoWork;
                _threadReadOrtBaum.WorkerSupportsCancellation = true;
                _threadReadOrtBaum.WorkerReportsProgress = true;
                _threadReadOrtBaum.RunWorkerCompleted += ThreadReadSimulationBaumRunWorkerCompleted;

                // Assigned here because the field is readonly.
                _thesaurus = new com.mivenia.minoVan.MinoVan("de_DE");
                // treeview ereigniss

                _treeData.Click += TreeDataClick;

                // Each view has its own AfterSelect handler, but they share the drag handlers
                // below.
                _treeData.AfterSelect += TreeDataAfterSelect;
                _treeData_2.AfterSelect += TreeDataAfterSelect2;

                //testing if treeview allowed drag/drop

                _treeData.DragDrop += OnTreeDataDragDrop;
                _treeData.ItemDrag += OnTreeDataItemDrag;
                _treeData.DragEnter += OnTreeDataDragEnter;
                _treeData.DragOver += OnTreeDataDragOver;


                _treeData_2.DragDrop += OnTreeDataDragDrop;
                // Same handlers as _treeData, which is why they decide the destination tree from
                // the pointer position instead of from the sender.
                _treeData_2.ItemDrag += OnTreeDataItemDrag;
                _treeData_2.DragEnter += OnTreeDataDragEnter;
                _treeData_2.DragOver += OnTreeDataDragOver;

                // testing for file drop
                DragDrop += OnDragDrop;
                // Panel-level drop of files from outside. DragEnter grants Copy only when a .csv
                // file is present; otherwise the effect stays unset and DragDrop is never raised.
                DragEnter += OnDragEnter;
                Load += OnLoad;
                UpdateTooltips();
            }
        }

        private void TreeDataClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Enables the Next button only when _countSelected is above zero at the moment of
                // the click.
                _btnWeiter.Enabled = _countSelected > 0;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            using (LogManager.GetTracer(Logger))
            {
                // _thesaurus is disposed on both the explicit and the finalizer path, while the
                // designer components are disposed only when disposing is true.
                _thesaurus?.Dispose();
                if (disposing)
                {
                    components?.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        private static void OnDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The drop must offer the "FileName" format, but the file list itself is read from
                // the FileDrop format.
                if (!e.Data.GetDataPresent("FileName")) return;
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (var f in files)
                {
                    // The extension test ignores case. Dropping "a.txt" and "B.CSV" sets Copy when
                    // "B.CSV" is reached and stops scanning.
                    if (!string.Equals(Path.GetExtension(f), @".csv", StringComparison.OrdinalIgnoreCase)) continue;
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
        }
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Without the append box checked, Clear() runs first, and the drop is abandoned
                // entirely if it returns false. With the box checked, the old data is kept and the
                // panel is marked as changed.
                if (_checkHinzuladen.Checked == false)
                {
                    if (!Clear()) return;
                    _needAskForNewFileName = false;
                }
                else
                {
                    HasChanges = true; // Merkposten, weil Daten von aussen geholt
                }
                radioButtonUseLocalFile.Checked = true;
                // Dropping several files always appends, so each file adds to the data read from
                // the one before it.
                if (files.Length > 1)
                {
                    _checkHinzuladen.Checked = true;
                }
                var countFiles = 0;
                var countData = 0;
                // Files that are not .csv or no longer exist are skipped and not counted. Each
                // accepted file is read synchronously on the UI thread, and its line count is
                // added to countData right after the read.
                foreach (var f in files)
                {
                    if (!string.Equals(Path.GetExtension(f), @".csv", StringComparison.OrdinalIgnoreCase)) continue;
                    if (!File.Exists(f)) continue;
                    if (!string.Equals(Path.GetExtension(f), @".csv", StringComparison.OrdinalIgnoreCase)) continue;
                    _readFirstFilePath = _readFilePath = f;
                    ReadSynchron(f);
                    SetStatus(_readFilePath);
                    countFiles++;
                    countData += _countLines;
                }
                Logger.Info(@"Es wurden " + countFiles + @" Dateien eingelesen.");
                // Shown even when countFiles is 0, for example when every dropped file was
                // skipped.
                XMessageBox.Show(@"Es wurden Daten eingelesen" + Environment.NewLine + "Anzahl Dateien: " + countFiles, @"Drag and Drop",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                _checkHinzuladen.Visible = true;
                // Two files of 10 and 15 lines give countFiles 2 and countData 25, so
                // _readFilePath becomes the placeholder text and _countLines becomes 25. For a
                // single file, both fields keep that file's own values.
                if (countFiles > 1)
                {
                    _readFilePath = @"mehrere Dateien";
                    _needAskForNewFileName = true;
                    _countLines = countData;
                }
                // Runs after every drop that got past Clear(), whether or not any file was read.
                AfterFileRead();
            }
        }

        /// <summary>
        /// handle drop event of tree node 
        /// exit when another node is drop
        /// </summary>
        /// <param name="sender">treeView dropped on</param>
        /// <param name="e">data</param>
        private void OnTreeDataDragOver(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only tree-node drags are handled here; file drops go to OnDragEnter and
                // OnDragDrop.
                if (!e.Data.GetDataPresent(typeof(TreeNode))) return;

                // e.X and e.Y are screen coordinates. They are converted into each view's client
                // coordinates, and the bounds test includes the right and bottom edges. _treeData
                // is tested first.
                var pt = new Point(e.X, e.Y);
                var screen = _treeData.PointToClient(pt);
                if (screen.X >= 0 && screen.Y >= 0 && screen.X <= _treeData.Width && screen.Y <= _treeData.Height)
                {
                    _currentDragDestinationTree = _treeData;
                }
                else
                {
                    screen = _treeData_2.PointToClient(pt);
                    if (screen.X >= 0 && screen.Y >= 0 && screen.X <= _treeData_2.Width && screen.Y <= _treeData_2.Height)
                    {
                        _currentDragDestinationTree = _treeData_2;

                    }
                }
                // If the pointer is in neither view, the destination from the previous DragOver is
                // kept. screen then holds _treeData_2's coordinates for the node lookup.
                _currentDragDestinationTree.Focus();
                var destinationNode = _currentDragDestinationTree.GetNodeAt(screen);

                var draggedNode = _currentDraggedNode;
                // In a cross-view drag, the dragged node is looked up by its text in the
                // destination view, because the two views hold separate node objects.
                if (_currentDragDestinationTree != _currentDragTree)
                {
                    draggedNode = FindNodeInTree(_currentDraggedNode.Text, _currentDragDestinationTree);
                }



                // On every rejected target the method returns without changing the selection.
                // Otherwise the destination node is selected so the user sees where the node will
                // land.
                if (destinationNode == null || destinationNode == draggedNode) return;

                // A target is rejected when IsDirectParentNode(destination, dragged) holds, when
                // no counterpart of the dragged node was found, or when the target is already the
                // node's parent.
                if (IsDirectParentNode(destinationNode, draggedNode) || draggedNode == null ||
                     draggedNode.Parent == destinationNode) return;
                _currentDragDestinationTree.SelectedNode = destinationNode;
            }
        }

        private static void OnTreeDataDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Move is allowed only for tree-node payloads, and None for anything else.
                e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
            }
        }

        /// <summary>
        /// handle drag event of tree node
        /// exit when another node is drap
        /// <param name="sender">sender control</param>
        /// <param name="e">data</param>
        /// </summary>
        private void OnTreeDataItemDrag(object sender, ItemDragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The node and its owning view are recorded before DoDragDrop, which returns only
                // when the drag ends. DragOver and DragDrop therefore run while this call is still
                // active and read these fields.
                var node = (TreeNode) e.Item;
                _currentDraggedNode = node;
                _currentDragTree = _currentDraggedNode.TreeView;
                DoDragDrop(node, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// handle drop event of tree node 
        /// exit when another node is dropped
        /// <param name="sender">treeView dropped on</param>
        /// <param name="e">data</param>
        /// </summary>
        private void OnTreeDataDragDrop(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // draggedNode is the payload object itself, while the guards below check
                // _currentDraggedNode. Both must be non-null for the move to proceed.
                var draggedNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

                // The target is resolved in the view chosen by the last DragOver, not in the
                // sender.
                var screen = _currentDragDestinationTree.PointToClient(new Point(e.X, e.Y));
                var destinationNode = _currentDragDestinationTree.GetNodeAt(screen);
                if (destinationNode == null || destinationNode == _currentDraggedNode || _currentDraggedNode == null ||
                     IsDirectParentNode(destinationNode, _currentDraggedNode)) return;
                if (draggedNode == null) return;
                // Checks the moved node so it counts as selected, and marks the panel as changed.
                _currentDraggedNode.Checked = true;
                HasChanges = true;
                // For a cross-view drop, the source view is kept in step. The node in the source
                // view whose text equals the target's text receives a clone of the dragged node,
                // and the dragged node's counterpart in the destination view is removed.
                if (_currentDragDestinationTree != _currentDragTree)
                {
                    var draggedNodeInDraggedTree = FindNodeInTree(destinationNode.Text, _currentDragTree);
                    var cloneNode = (TreeNode) draggedNode.Clone();
                    draggedNodeInDraggedTree.Nodes.Add(cloneNode);
                    draggedNodeInDraggedTree.Expand();
                    FindNodeInTree(draggedNode.Text, _currentDragDestinationTree).Remove();
                }

                // A move is a clone, an add under the target, and then a remove of the original.
                // The clone carries the node's children, so the whole subtree moves. Cloning must
                // happen before Remove.
                var node2 = (TreeNode) draggedNode.Clone();
                destinationNode.Nodes.Add(node2);
                destinationNode.Expand();
                draggedNode.Remove();

                // After a move inside one view while two views are shown, the other view is
                // emptied and rebuilt from the view that changed, so both show the same structure.
                if (_currentDragDestinationTree == _currentDragTree && _twoViewDisplay)
                {
                    var source = _currentDragTree;
                    var destination = _treeData == _currentDragTree ? _treeData_2 : _treeData;
                    destination.Nodes.Clear();
                    CopyTree(source, destination);
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // KeyPreview lets OnKeyDown see keys before the focused control does.
                KeyPreview = true;
                KeyDown += OnKeyDown;
                InitStrings();
                _goupActions.Visible = true;
                // Called directly once, before the handler is subscribed, so the state for the
                // initially selected tab is applied without a tab change.
                OnIndexChanged(null, null);

                HideImages();
                _imgSchlagwortbaum.Visible = true;

                tabControl1.SelectedIndexChanged += OnIndexChanged;
                _treeData.AfterCheck += TreeDataAfterCheck;
                _treeData.MouseUp += TreeDataMouseUp;
                // Delete and F2 handling is attached only to _treeData, not to _treeData_2.
                _treeData.KeyDown += TreeDataKeyDown;
                _tvMivenia.MouseUp += TreeViewMiveniaMouseUp;
                _tvMivenia.DoubleClick += TvMiveniaDoubleClick;

                _lstBoxSelectedItems.KeyDown += LstBoxSelectedItemsKeyDown;
                _lstBoxSelectedItems.DoubleClick += LstBoxSelectedItemsDoubleClick;
                _lstBoxAllItems.DoubleClick += LstBoxAllItemsDoubleClick;

                radioButtonUseRemoteFile.CheckedChanged += RadioButtonUseRemoteFileCheckedChanged;
                radioButtonUseLocalFile.CheckedChanged += RadioButtonUseLocalFileCheckedChanged;
                // Starts in single-view mode with local-file settings, and makes _treeData the
                // tree for context actions.
                Disable2TreeView();
                SetSettingsForLocalFileUsage();
                _currentTreeViewInContext = _treeData;
                dataGridView1.SelectionChanged += DataGridView1SelectionChanged;
                dataGridView1.DoubleClick += DataGridView1DoubleClick;
                comboBox1.SelectedIndexChanged += ComboBox1SelectedIndexChanged;
                // Set after the handler is subscribed, so ComboBox1SelectedIndexChanged runs
                // whenever this changes the index.
                comboBox1.SelectedIndex = 0;
                SortableBindingList<StructureFileInfo>.AddCustomSortedColumn("CountItems");
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Runs on every activation. It refreshes tooltips, encoding and separator, then applies
        /// the permission gate. Without the right, it replaces the description, disables the tab
        /// control and the Next button, shows the tip button and returns early, so the tab refresh
        /// and the one-time information box are skipped.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                UpdateTooltips();

                EncodingChanged();
                OnSeparatorChanged();

                if (Core.CurrentUserMayUseThesaurus == false)
                {
                    lblDescription.Text =
                        @"Es fehlt ein Recht zur Nutzung von mivenia Thesaurus. " + Environment.NewLine +
                        @"Klicken Sie auf Tipps für weitere Details.";
                    tabControl1.Enabled = false;
                    _isAllowed = false;
                    _tsTipp.Visible = true;
                    _btnWeiter.Enabled = false;
                    return;
                }
                _btnWeiter.Enabled = true;
                _tsTipp.Visible = false;
                _isAllowed = true;
                tabControl1.Enabled = true;
                // Reapplies the current tab's state now that the tab control is enabled again.
                OnIndexChanged(null, null);

                // Static flag, so the information box appears on the first permitted activation in
                // the process only.
                if (_formIsShown) return;
                XMessageBox.Show(
                    @"Information zum Bearbeiten von Begriffsbäumen" + Environment.NewLine +
                    Environment.NewLine +
                    @"Sie können mit dem Thesaurus vorgefertigte Begriffsbäume einlesen (aus lokaler Datei oder vom mivenia Server)" + Environment.NewLine +
                    @"und diese Begriffe ganz oder zu Teilen in Ihren Begriffsbam (für Kategorie, Schlagwort oder Ort) einlesen." + Environment.NewLine +
                    Environment.NewLine +
                    @"Wenn Sie keine neuen Begriffe dazuladen, sondern Ihre Bäume nur umformatieren, oder eine Rechtschreibkontrolle durchführen " + Environment.NewLine +
                    @"möchten, beachten Sie bitte auch die Dokumentation durch Klick auf das blaue Fragezeichen, F1 und den folgenden Link:" + Environment.NewLine +
                    @"http://www.mivenia.example/downloads/KorrekturVonBegriffen.pdf", Component, MessageBoxButtons.OK,
                    MessageBoxIcon.Information, true, @"Thesaurus.htm");
                _formIsShown = true;
            }
        }
        private void TvMiveniaDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Maps the term selected in _tvMivenia to a node in _treeData by its text. If one
                // is found, it selects that node and switches to the tree tab; otherwise it
                // explains that only new terms can be changed.
                if (_tvMivenia.SelectedNode == null) return;
                _currentTreeViewInContext = _treeData;
                var node = FindNode(_tvMivenia.SelectedNode.Text);

                if (node != null)
                {
                    _treeData.SelectedNode = node;
                    tabControl1.SelectedTab = tabPageTree;
                }
                else
                {
                    XMessageBox.Show(@"Bei dem gewählten Begriff handelt es sich um keinen neuen Begriff" + Environment.NewLine +
                           @"Darum ist dieser nicht in der Liste der neuen Begriffe vorhanden und " +
                           Environment.NewLine +
                           @"kann somit auch nicht verändert werden.", @"Begriff ändern",
                           MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                }
            }
        }


        /// <summary>
        /// Does nothing; this panel reads no registry values.
        /// </summary>
        public override void UpdateFromRegistry()
        {
        }

        private void TreeDataKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The two key checks are independent. Delete removes the selected node, and F2
                // opens the rename dialog for it.
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteSelectedNode();
                }

                if (e.KeyCode == Keys.F2)
                {
                    OpenDialogForRenameNode();
                }
            }
        }

        private void DataGridView1DoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The wait cursor is shown and the panel suspended before the remote file is
                // opened from the selected grid row.
                Suspender.ShowSandTimerAndSuspend(this);
                OpenSelectedRemoteFile();
            }
        }
    }
}

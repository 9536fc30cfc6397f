/*
 * Scans a chosen source folder tree and classifies each file by type, duplicate key, invalid
 * characters, over-long name and missing Exif date, then lets the user back up, move or delete the
 * flagged files. A scan starts in ReadIncludeFolder: it collects paths recursively, builds one
 * FileInformation per file in CheckFile, and hands off to the find worker, whose
 * FindDuplicateFiles fills the category lists, the key map, the path list and the grid. The
 * process button runs ManageFileThread on a second worker, which copies or moves files into a
 * backup subfolder and deletes others according to the per-category remove and save options.
 * _allFileInfos, the seven category lists, _mapItemKeys, the path list box and the grid are shared
 * state that every removal, rename and filter must keep in step; RemoveItem and UpdateItem do
 * that. Both workers report through one progress handler that reads the shared _currentFileIndex
 * and _countProcessed counters, so each run sets them before its loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.metadata;
using com.mivenia.telvoBex.settingpanel.admin.tools.filemgr.dialog;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.shell;
using TabPage = System.Windows.Forms.TabPage;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using FileAttributes = System.IO.FileAttributes;


namespace com.mivenia.telvoBex.settingpanel.admin.tools.filemgr
{
    /// <summary>
    /// Settings panel holding the file analysis UI. It owns two BackgroundWorkers and a timer that
    /// hides the progress status 2 seconds after a run ends. All scan results live only in memory,
    /// until the next scan or Clear.
    /// </summary>
    public class DlgFileManager : SettingPanelBase
    {
        #region private Methods

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgFileManager));
        /// <summary>
        /// Static, so every instance of the panel shares it; each run restarts it so that files per
        /// second and remaining time are measured from the start of that run.
        /// </summary>
        private static readonly Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// When true, RemoveItem(string) skips the linear search of grid rows; each call recomputes
        /// it from the size of the path list against _speedCount.
        /// </summary>
        private bool _speed;
        /// <summary>
        /// Path list size above which RemoveItem(string) switches to the fast mode: 200 entries.
        /// </summary>
        private int _speedCount = 200;

        /// <summary>
        /// Both counters are set to zero at the start of ManageFileThread and reported in the
        /// summary box when the run completes; a moved file counts as both backed up and deleted.
        /// </summary>
        private int _filesDeleted;
        private int _filesBackedUp;
        /// <summary>
        /// The FileInformation the context menu acts on. A right-click on a grid row or a mouse-up
        /// on a selected list entry sets it, and every grid mouse-up resets it to null before the
        /// hit test.
        /// </summary>
        private FileInformation _fiInContext;
        /// <summary>
        /// Tells CtxMenuContextMenuOpening whether the menu was opened from the grid (true) or from
        /// the path list (false), which decides which items are enabled.
        /// </summary>
        private bool _contextOnGrid;
        /// <summary>
        /// Position of the file being processed, read by the progress handler. LookupFiles,
        /// ManageFiles, ManageFileThread and Clear reset it to 0, and each loop increments it
        /// before handling a file.
        /// </summary>
        private long _currentFileIndex;
        /// <summary>
        /// Total number of files in the current run; the remaining-time estimate uses it together
        /// with _currentFileIndex.
        /// </summary>
        private int _countProcessed;

        /// <summary>
        /// Fires 2000 ms after a worker completes to hide the progress bar and status labels, then
        /// stops itself.
        /// </summary>
        private readonly Timer _delayedThreadFinishedTimer = new Timer();
        private readonly BackgroundWorker _workerThreadFind = new BackgroundWorker();
        private readonly BackgroundWorker _workerThreadManageFiles = new BackgroundWorker();
        /// <summary>
        /// Every file that passed CheckFile in the last scan; it is the source for classification,
        /// filtering and the grid.
        /// </summary>
        private readonly List<FileInformation> _allFileInfos = new List<FileInformation>();
        /// <summary>
        /// Raw paths gathered by CollectFilePathes, before any metadata is read.
        /// </summary>
        private readonly List<string> _allFiles = new List<string>();
        /// <summary>
        /// The duplicate lists hold only the second and later files with a given key, in scan
        /// order. The first file with a key goes only into _mapItemKeys, so removing duplicates
        /// keeps one copy.
        /// </summary>
        private readonly List<FileInformation> _lstDuplicatedVideos = new List<FileInformation>();
        private readonly List<FileInformation> _lstDuplicatedImages = new List<FileInformation>();
        private readonly List<FileInformation> _lstDuplicatedRaws = new List<FileInformation>();
        private readonly List<FileInformation> _lstDuplicatedOtherfiles = new List<FileInformation>();
        /// <summary>
        /// Files whose name contains one of the characters rejected by the invalid-character check.
        /// </summary>
        private readonly List<FileInformation> _lstWrongCharfiles = new List<FileInformation>();
        /// <summary>
        /// Files whose name without extension is longer than MaxLenFileName; FindDuplicateFiles
        /// also adds files whose full path contains a comma.
        /// </summary>
        private readonly List<FileInformation> _lstLongFilenames = new List<FileInformation>();
        /// <summary>
        /// Filled by FindDuplicateFiles with images and raws that lack an original date.
        /// </summary>
        private readonly List<FileInformation> _lstNoExifDate = new List<FileInformation>();
        /// <summary>
        /// Maps each key string to every file that shares it, in scan order. An entry with more
        /// than one file marks a duplicate group, and the context menu's duplicate list is built
        /// from it.
        /// </summary>
        private readonly Dictionary<string, List<FileInformation>> _mapItemKeys = new Dictionary<string, List<FileInformation>>();

        /// <summary>
        /// Operation name passed to GridFormatter.ExecuteOperation and matched again in
        /// GridFormatterBusinessObjectOperationExecuted.
        /// </summary>
        private const string OperationDelete = "delete";
        private const string App = "mivenia-Classic";
        private const string Component = "FileManager";

        /// <summary>
        /// Limit on the file name without extension: a base name of 61 characters is flagged as too
        /// long, one of 60 is not.
        /// </summary>
        private const int MaxLenFileName = 60;

        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnSelectRootFolder;
        private System.Windows.Forms.TextBox _txtRootFolder;
        private System.Windows.Forms.Label _lblQuellVerzeichnis;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnProcessFiles;
        private System.Windows.Forms.BindingSource gridTOFileInformationBindingSource;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnShowDuplicates;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnFilter;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _ctxMenuopenFile;
        private System.Windows.Forms.ToolStripMenuItem _openFileWith;
        private System.Windows.Forms.ToolStripMenuItem _deleteFile;
        private System.Windows.Forms.ToolStripMenuItem _fileShowPath;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.Label _lblSortedElementsCount;
        private System.Windows.Forms.Label _lblSortedElementsLabel;
        private System.Windows.Forms.ToolStripMenuItem _fileShowDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem _openFolder;
        private System.Windows.Forms.ToolStripMenuItem _showDuplicates;
        private System.Windows.Forms.Label _lblDragOutHint;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnRereadFolder;
        private System.Windows.Forms.ToolStripMenuItem _renameFile;
        private System.Windows.Forms.ToolStripMenuItem _copyPathToClipboard;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnCleanupEmptySubfolders;
        private System.Windows.Forms.Label _tsLabelDateien;
        private System.Windows.Forms.Label _tsRestZeit;
        private System.Windows.Forms.Label _tsDateienPerSek;
        private System.Windows.Forms.Label _tsEnde;
        private System.Windows.Forms.ProgressBar _progressBar;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnCancel;
        private System.Windows.Forms.Label _lblCountFiles;
        private System.Windows.Forms.Label _lblRemainingTime;
        private System.Windows.Forms.Label _lblFilesPerSec;
        private System.Windows.Forms.Label _lblEnde;
        private com.mivenia.framework.common.ui.XGroupBox _groupAll;
        private System.Windows.Forms.TabControl _tabInfos;
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.DataGridView _grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeBytesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExifDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastChaangedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn durationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filePathDataGridViewTextBoxColumn;
        private System.Windows.Forms.TabPage tabPageFiles;
        private System.Windows.Forms.ListBox _lstFilesFound;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnSettings;
        private System.Windows.Forms.LinkLabel _llFoldersConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblHeader;

        #endregion

        #region Public Methods

        /// <summary>
        /// Wires both workers. Each handler is removed before it is added, so the subscription
        /// exists exactly once. Both workers report to the same progress handler, and only the find
        /// worker's completion goes straight to workerThreadCompleted.
        /// </summary>
        public DlgFileManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("mivenia_filemgr", "mivenia-Tools", Component, DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "miveniaFilemanager.htm";
                UpdateCtxEvents();
                PropertiesRootPath = string.Empty;
                // Starts with simple Exif analysis; CheckFile switches the mode per file,
                // depending on the Exif-date options.
                ExifAnalyzer.SimpleAnalysis = true;

                _grid.MultiSelect = true;
                _grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                StatusVisible = false;

                Load += OnLoad;
                Shown += OnShown;

                _delayedThreadFinishedTimer.Tick += delayedThreadFinished;
                // 2 seconds pass between a worker finishing and the status area being hidden.
                _delayedThreadFinishedTimer.Interval = 2000;

                _workerThreadFind.WorkerSupportsCancellation = true;
                _workerThreadFind.WorkerReportsProgress = true;
                _workerThreadFind.RunWorkerCompleted -= workerThreadCompleted;
                _workerThreadFind.RunWorkerCompleted += workerThreadCompleted;
                _workerThreadFind.DoWork -= workerThread_find_work;
                _workerThreadFind.DoWork += workerThread_find_work;
                _workerThreadFind.ProgressChanged -= workerThreadFind_ProgressChanged;
                _workerThreadFind.ProgressChanged += workerThreadFind_ProgressChanged;

                _workerThreadManageFiles.WorkerSupportsCancellation = true;
                _workerThreadManageFiles.WorkerReportsProgress = true;
                _workerThreadManageFiles.DoWork -= workerThread_manageFiles_work;
                _workerThreadManageFiles.DoWork += workerThread_manageFiles_work;
                _workerThreadManageFiles.RunWorkerCompleted -= manageFiles_workerThreadCompleted;
                _workerThreadManageFiles.RunWorkerCompleted += manageFiles_workerThreadCompleted;
                _workerThreadManageFiles.ProgressChanged -= workerThreadFind_ProgressChanged;
                _workerThreadManageFiles.ProgressChanged += workerThreadFind_ProgressChanged;
            }
        }

        public override void UpdateFromRegistry()
        {
        }

        /// <summary>
        /// UpdateTooltips reads the options fresh each time, so tooltips and the process button
        /// state follow the current options on every call.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                UpdateTooltips();
            }
        }

        #endregion

        #region Eventhandler


        /// <summary>
        /// Runs after OnLoad has filled the root folder from the settings. If the clipboard holds
        /// text naming an existing directory, that path replaces the root and the clipboard is
        /// cleared, so the same path is not picked up again. A valid root leads to a scan prompt
        /// and an invalid one is blanked. An empty root leads to a prompt to pick a folder, which
        /// is then scanned at once.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (Clipboard.ContainsText())
                {
                    string path = Clipboard.GetText();
                    if (Directory.Exists(path))
                    {
                        _txtRootFolder.Text = path;
                        Clipboard.Clear();
                    }
                }

                if (!string.IsNullOrEmpty(_txtRootFolder.Text))
                {
                    if (Directory.Exists(_txtRootFolder.Text))
                    {
                        // FileInformation.RootPath must match the text box before
                        // ReadIncludeFolder runs; SelectSourceFolderAndStartScan sets it the same
                        // way.
                        FileInformation.RootPath = _txtRootFolder.Text;
                        if (
                            XMessageBox.Show(
                                    "Start Scan der Dateien im konfigurierten Quellverzeichnis" + Environment.NewLine +
                                    "Quellverzeichnis: " + _txtRootFolder.Text + Environment.NewLine +
                                    Environment.NewLine +
                                    "Möchten Sie die Datein im konfigurierten Ordner analysieren?",
                                    "Dateien analysieren",
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true,
                                    "miveniaFilemanager.htm#Funktionen") == DialogResult.Yes)
                            ReadIncludeFolder();
                    }
                    else
                        _txtRootFolder.Text = string.Empty;
                }

                // A non-empty root here means a valid folder was offered, whether or not the user
                // chose to scan it, so the folder picker is not shown.
                if (!string.IsNullOrEmpty(_txtRootFolder.Text))
                    return;

                if (
                    XMessageBox.Show("Zur Analyse muss ein Quellverzeichnis angegeben werden. " + Environment.NewLine +
                                     Environment.NewLine +
                                     "Möchten Sie jetzt ein Verzeichnis auswählen?","Startverzeichnis auswählen",
                                    MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question, true, "miveniaFilemanager.htm#Funktionen") == DialogResult.Yes)
                    SelectSourceFolderAndStartScan();
            }
        }

        /// <summary>
        /// Hooks the mouse and menu handlers and registers the sort comparer for each grid column
        /// (strings, longs or dates, per column). It also applies the saved excluded folders and
        /// fills the header texts. It runs before OnShown, which relies on the root folder text set
        /// here.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstFilesFound.MouseUp += LstFilesFoundMouseUp;
                _grid.MouseUp += GridDetailsMouseUp;
                _grid.MouseDown += GridMouseDown;
                _grid.DoubleClick += GridDoubleClick;
                _lstFilesFound.DoubleClick += LstFilesFoundDoubleClick;
                _contextMenu.Opened += CtxMenuOpened;

                GridFormatter.BusinessObjectOperationExcuted += GridFormatterBusinessObjectOperationExecuted;
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"FileName",
                                                        GridFormatter.CustomSortMethod.SortStrings);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"FileType",
                                                      GridFormatter.CustomSortMethod.SortStrings);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"SizeBytes",
                                                        GridFormatter.CustomSortMethod.SortLongs);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"LastChanged",
                                                        GridFormatter.CustomSortMethod.SortDates);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"Width",
                                                      GridFormatter.CustomSortMethod.SortLongs);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"Height",
                                                        GridFormatter.CustomSortMethod.SortLongs);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"Duration",
                                                        GridFormatter.CustomSortMethod.SortLongs);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<GridToFileInformation>), @"FilePath",
                                                        GridFormatter.CustomSortMethod.SortStrings);

                // The saved exclusions are a comma-separated list, as written by EditFolders; an
                // empty setting still yields one empty string, which is passed to Exclude.
                foreach (var f in PropertiesExcludedPaths.Split(new char[] { ',' }))
                {
                    FileInformation.Exclude(f);
                    Logger.Info(@"Auszuschließendes Verzeichnis festgelegt: " + f);
                }

                // Empty when the saved folder no longer exists, because the property getter checks
                // for it.
                _txtRootFolder.Text = PropertiesRootPath;
                EnableExport();
                UpdateTooltips();
                Header = @"Dateianalyse vor dem Import";
                Description = "Analysieren und bereinigen Sie Verzeichnisse vor dem Massenimport in die Bilddatenbank." + Environment.NewLine +
                              @"So können Sie vor dem Autoinsert zu kleine Bilder, zu kurze Videos, Duplikate und unerwünschte Dateien entfernen.";
            }
        }

        /// <summary>
        /// Ctrl plus the left button on a data row starts a drag of the selected files' paths as a
        /// file drop. The test is for Control alone, so Ctrl+Shift does not start a drag.
        /// </summary>
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Button != MouseButtons.Left)
                    return;
                if (Control.ModifierKeys != Keys.Control)
                    return;
                DataGridView.HitTestInfo hitTest = _grid.HitTest(e.X, e.Y);
                if (hitTest.RowIndex < 0)
                    return;
                GridToFileInformation gtai =
                    (GridToFileInformation)_grid.Rows[hitTest.RowIndex].DataBoundItem;
                if (gtai == null)
                    return;

                // The drag carries the whole selection, not only the row under the mouse.
                string[] selected = (SelectedDisplays().ToArray()).Select(f=>f.FilePath).ToArray();
                DataObject dragData = new DataObject(DataFormats.FileDrop, selected);
                _grid.DoDragDrop(dragData, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Makes the selected path the context file for the list's context menu by looking it up
        /// among the grid rows. A path with no matching row leaves the context null, so every menu
        /// action then does nothing.
        /// </summary>
        private void LstFilesFoundMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstFilesFound.SelectedItem == null)
                    return;

                _fiInContext = null;
                // Marks the menu as opened from the list, so CtxMenuContextMenuOpening enables
                // details and disables rename and show path.
                _contextOnGrid = false;
                object selected = _lstFilesFound.SelectedItem;
                var fiForPath = GetFiForPath(selected.ToString());
                if (fiForPath != null)
                    _fiInContext = fiForPath;
            }
        }

        private void GridDetailsMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowContextMenuOnGrid(e, _grid, _contextMenu);
            }
        }

        /// <summary>
        /// Every mouse-up clears the context first, so a left click forgets the previous
        /// right-click target. Only a right click on a bound row sets the context and enables all
        /// menu items except show details, since the details view is already shown. Open is enabled
        /// only when the shell has an application linked to the file.
        /// </summary>
        private void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
        {
            using (LogManager.GetTracer(Logger))
            {
                _fiInContext = null;

                if (e.Button != MouseButtons.Right)
                    return;

                if (dataGridView == null)
                    return;

                Point point = new Point(e.X, e.Y);

                int row = dataGridView.HitTest(e.X, e.Y).RowIndex;
                // HitTest returns -1 outside the rows, for example on the header or on empty space
                // below the last row.
                if ((row < 0) || (row >= dataGridView.Rows.Count))
                    return;

                GridToFileInformation ft = dataGridView.Rows[row].DataBoundItem as GridToFileInformation;
                if (ft == null)
                    return;
                _fiInContext = ft.Info;
                _contextOnGrid = true;

                foreach (object o in menuStrip.Items)
                {
                    ((ToolStripItem)o).Enabled = true;
                }
                _fileShowDetails.Enabled = false;

                _ctxMenuopenFile.Enabled = MiveniaShell.IsApplicationLinked(ft.FilePath);
                menuStrip.Show(dataGridView, point);
            }
        }

        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { SetDescription(value); }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-posts itself to the label's
        /// thread and blocks until the text is set.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                IAsyncResult asyncResult = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
                lblDescription.EndInvoke(asyncResult);
            }
            else
                lblDescription.Text = s;
        }

        /// <summary>
        /// Write-only switch for the remaining-time, files-per-second and end-time labels with
        /// their captions; the file count label is handled separately.
        /// </summary>
        private bool StatusVisible
        {
            set
            {
                _tsRestZeit.Visible = value;
                _lblRemainingTime.Visible = value;
                _tsDateienPerSek.Visible = value;
                _lblFilesPerSec.Visible = value;
                _tsEnde.Visible = value;
                _lblEnde.Visible = value;
            }
        }

        /// <summary>
        /// Shown for any failure to read or save the application settings, with the exception
        /// message.
        /// </summary>
        private static void ShowErrorMessageMissingConfigFile(string message)
        {
            XMessageBox.Show("Problem beim Zugriff auf die .exe.config.Datei" + Environment.NewLine + "Fehlermeldung: " + Environment.NewLine + message, "Fehlende Datei");
            Logger.Error(@"Fehler beim Zugriff auf die Configdatei: " + message);
        }

#endregion

        #region main Properties

        /// <summary>
        /// The saved source folder. Reading returns empty when the folder no longer exists or the
        /// settings cannot be read. Writing stores empty for a path that does not exist, and saves
        /// at once.
        /// </summary>
        private static string PropertiesRootPath
        {
            get
            {
                try
                {
                    string rootPath = com.mivenia.telvoBex.Properties.Settings.Default.RootPath;
                    if (!Directory.Exists(rootPath))
                        rootPath = string.Empty;
                    return rootPath;
                }
                catch
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    string path = value;
                    if (!Directory.Exists(path))
                        path = string.Empty;
                    com.mivenia.telvoBex.Properties.Settings.Default.RootPath = path;
                    com.mivenia.telvoBex.Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Comma-separated excluded folders; a failed read yields empty and a failed save shows the
        /// config-file message.
        /// </summary>
        public static string PropertiesExcludedPaths
        {
            get
            {
                try
                {
                    return com.mivenia.telvoBex.Properties.Settings.Default.ExcludedPaths;
                }
                catch
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    com.mivenia.telvoBex.Properties.Settings.Default.ExcludedPaths = value;
                    com.mivenia.telvoBex.Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Backup folder from the file-manager options with environment variables expanded, e.g.
        /// %TEMP%\Backup. It is empty when the folder does not exist, which keeps the process
        /// button disabled in EnableExport.
        /// </summary>
        public static string BackupVerzeichnis
        {
            get
            {
                try
                {
                    string path = Environment.ExpandEnvironmentVariables(DlgOptionClassicFilemanager.Instanz.BackupVerzeichnis);
                    if (!Directory.Exists(path))
                        path = string.Empty;

                    return path;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Search pattern for Directory.GetFiles; an empty or unreadable option falls back to *.*,
        /// which matches every file.
        /// </summary>
        public static string Suchmuster
        {
            get
            {
                try
                {
                    string pattern = DlgOptionClassicFilemanager.Instanz.Suchmuster;
                    return string.IsNullOrEmpty(pattern) ? "*.*" : pattern;
                }
                catch
                {
                    return "*.*";
                }
            }
        }

        /// <summary>
        /// These properties read the file-manager options on each access, so a change in the
        /// settings panel applies from the next scan, filter or processing run.
        /// </summary>
        public static bool DateierweiterungAutomatischKorrigieren
        { get { return DlgOptionClassicFilemanager.Instanz.DateierweiterungAutomatischKorrigieren; } }

        /// <summary>
        /// Videos whose Duration is below this value count as live-view clips in ManageFileThread.
        /// </summary>
        public static int PropertiesLiveViewSeconds
        { get { return DlgOptionClassicFilemanager.Instanz.DauerKuerzerAls; } }

        /// <summary>
        /// An image counts as small when it is narrower than this width or lower than
        /// PropertiesSmallImageHeight; either dimension alone is enough.
        /// </summary>
        public static int PropertiesSmallImageWidth
        { get { return DlgOptionClassicFilemanager.Instanz.BreiteKleinerAls; } }

        public static int PropertiesSmallImageHeight
        { get { return DlgOptionClassicFilemanager.Instanz.HoeheKleinerAls; } }

        /// <summary>
        /// Master switch for the backup pass in ManageFileThread; the per-category save flags act
        /// only while it is on.
        /// </summary>
        public static bool DateienSichern { get { return DlgOptionClassicFilemanager.Instanz.DateienSichern; } }

        public static bool LiveViewVideosEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.LiveViewVideosEntfernen; } }

        public static bool DoppelteBilderEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteBilderEntfernen; } }

        public static bool DoppelteVideosEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteVideosEntfernen; } }

        public static bool KleineBilderEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.KleineBilderEntfernen; } }

        public static bool SonstigeDateienEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.SonstigeDateienEntfernen; } }

        public static bool DoppelteSonstigeDateienEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteSonstigeDateienEntfernen; } }

        public static bool UngueltigeDateienEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.UngueltigeDateienEntfernen; } }

        public static bool LeereOrdnerLoeschen
        { get { return DlgOptionClassicFilemanager.Instanz.LeereOrdnerEntfernen; } }

        public static bool ZuLangeDateinamenEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.ZuLangeDateinamenEntfernen; } }

        public static bool KeinExifDatumEntfernen
        { get { return DlgOptionClassicFilemanager.Instanz.KeinExifDatumEntfernen; } }

        public static bool LiveViewVideosSichern
        { get { return DlgOptionClassicFilemanager.Instanz.LiveViewVideosSichern; } }

        public static bool DoppelteBilderSichern
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteBilderSichern; } }

        public static bool DoppelteVideosSichern
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteVideosSichern; } }

        public static bool KleineBilderSichern
        { get { return DlgOptionClassicFilemanager.Instanz.KleineBilderSichern; } }

        public static bool SonstigeDateienSichern
        { get { return DlgOptionClassicFilemanager.Instanz.SonstigeDateienSichern; } }

        public static bool DoppelteSonstigeDateienSichern
        { get { return DlgOptionClassicFilemanager.Instanz.DoppelteSonstigeDateienSichern; } }

        public static bool UngueltigeDateienSichern
        { get { return DlgOptionClassicFilemanager.Instanz.UngueltigeDateienSichern; } }

        public static bool ZuLangeDateinamenSichern
        { get { return DlgOptionClassicFilemanager.Instanz.ZuLangeDateinamenSichern; } }

        public static bool KeinExifDatumSichern
        { get { return DlgOptionClassicFilemanager.Instanz.KeinExifDatumSichern; } }
        #endregion

        #region Workerthread

        /// <summary>
        /// Shared by both workers. Values outside 1..100 are ignored, which also drops the
        /// ReportProgress(0) that ManageFileThread sends at its start. The estimate scales the
        /// average time per file so far to the files left. With 1000 files, 200 done and 10000 ms
        /// elapsed: 50 ms per file gives 800 × 50 / 1000 = 40 s remaining, 20 files per second, and
        /// an end time 40 s from now.
        /// </summary>
        private void workerThreadFind_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage > 100)
                return;
            if (e.ProgressPercentage <= 0)
                return;

            _progressBar.Value = e.ProgressPercentage;

            long elapsedMilliSeconds = _stopwatch.ElapsedMilliseconds;
            // Integer division truncates the milliseconds per file before they are multiplied by
            // the number of files left.
            long remainingSec = ((_countProcessed - (int)_currentFileIndex) * (elapsedMilliSeconds / _currentFileIndex)) / 1000;
            double filesPerSec = (int)(1000 / ((double)elapsedMilliSeconds / (double)_currentFileIndex));
            _lblRemainingTime.Text = (DateTime.Now.AddSeconds(remainingSec) - DateTime.Now).ToString();
            _lblFilesPerSec.Text = filesPerSec.ToString(CultureInfo.InvariantCulture);
            _lblEnde.Text = DateTime.Now.AddSeconds((int)remainingSec).ToShortTimeString();
            StatusVisible = true;
        }

        /// <summary>
        /// The process button needs at least one grid row and an existing backup folder, even when
        /// the options only delete files.
        /// </summary>
        public void EnableExport()
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnProcessFiles.Enabled = _grid.Rows.Count > 0 && Directory.Exists(BackupVerzeichnis);
                EnableRefreshDirectory();
            }
        }

        private void delayedThreadFinished(object sender, EventArgs e)
        {
            StatusVisible = false;
            _progressBar.Visible = false;
            _delayedThreadFinishedTimer.Stop();
        }

        /// <summary>
        /// Ends the wait state started by FindDuplicateFiles, refreshes the button states and arms
        /// the timer that hides the status area 2 seconds later. The manage worker's completion
        /// handler calls it as well.
        /// </summary>
        private void workerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.EndSuspension();
                _btnCancel.Visible = false;
                EnableExport();
                EnableRefreshDirectory();
                _delayedThreadFinishedTimer.Start();
            }
        }

        /// <summary>
        /// First runs the shared completion steps. A second EndSuspension follows, matching the two
        /// ShowSandTimerAndSuspend calls made by ManageFiles and ManageFileThread. When any file
        /// was deleted or moved, LookupFiles reclassifies the remaining in-memory files without
        /// rereading the disk. The summary is shown in every case, including after cancellation.
        /// </summary>
        private void manageFiles_workerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                workerThreadCompleted(sender, e);
                Suspender.EndSuspension();

                if (_filesDeleted > 0)
                {
                    LookupFiles();
                }
                string s = "Es wurden " + _filesBackedUp + " Dateien gesichert und " + _filesDeleted + " Dateien gelöscht.";
                XMessageBox.Show(s, "Dateibearbeitung");
                Logger.Info(s);
            }
        }

        /// <summary>
        /// Runs on the manage worker's thread.
        /// </summary>
        private void workerThread_manageFiles_work(object sender, DoWorkEventArgs e)
        {
            ManageFileThread();
            EnableRefreshDirectory();
        }

        /// <summary>
        /// FindDuplicateFiles marshals its work back to the UI thread, so this worker mostly waits
        /// for it.
        /// </summary>
        private void workerThread_find_work(object sender, DoWorkEventArgs e)
        {
            FindDuplicateFiles();
        }

        #endregion

        #region IEnumerable Properties

        /// <summary>
        /// Lazy filters over _allFileInfos by type name. Each enumeration walks the whole list;
        /// BtnFilterClick counts them for the filter dialog.
        /// </summary>
        private IEnumerable<FileInformation> AllVideos
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    if (info.FileType == @"Video")
                        yield return info;
                }
            }
        }

        private IEnumerable<FileInformation> AllImages
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    if (info.FileType == @"Bild")
                        yield return info;
                }
            }
        }
        private IEnumerable<FileInformation> AllRaws
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    if (info.FileType == @"Raw")
                        yield return info;
                }
            }
        }

        private IEnumerable<FileInformation> AllOtherfiles
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    // Files whose type is not recognized carry the type name ???.
                    if (info.FileType == @"???")
                        yield return info;
                }
            }
        }

        /// <summary>
        /// Checks the file name only, while the filter in BtnFilterClick checks the complete path.
        /// </summary>
        private IEnumerable<FileInformation> AllWrongCharFiles
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    if (ContainsWrongMiveniaChar(info.FileName))
                    {
                        yield return info;
                    }
                }
            }
        }

        private IEnumerable<FileInformation> AllLongFilenames
        {
            get
            {
                foreach (FileInformation info in _allFileInfos)
                {
                    if (info.FileNameWithoutExtension.Length > MaxLenFileName)
                    {
                        yield return info;
                    }
                }
            }
        }

        #endregion

        #region Local Methods


        /// <summary>
        /// Depth-first: each child is cleared of empty subfolders before it is tested itself. For
        /// Root\A\B with nothing in B or A, one call removes B and then A. The start folder itself
        /// is never deleted, and a folder holding any file stays. Access errors are not caught
        /// here.
        /// </summary>
        private static void RemoveEmptyDirectory(string startLocation)
        {
            // Remove child folders first. 
            foreach (var directory in Directory.GetDirectories(startLocation))
            {
                RemoveEmptyDirectory(directory);
                if (Directory.GetFiles(directory).Length != 0) continue;
                if (Directory.GetDirectories(directory).Length != 0) continue;
                // The delete is not recursive, so it fails rather than removing content if
                // something appeared in the folder in the meantime.
                Directory.Delete(directory, false);
                Logger.Info("Leeres Verzeichnis gelöscht: " + directory);
            }
        }

        /// <summary>
        /// The reread and cleanup buttons depend on an existing root folder, so both are shown and
        /// enabled together.
        /// </summary>
        private void EnableRefreshDirectory()
        {
            bool show = !string.IsNullOrEmpty(_txtRootFolder.Text) && Directory.Exists(_txtRootFolder.Text);
            _btnRereadFolder.Visible = show;
            _btnRereadFolder.Enabled = show;
            _btnCleanupEmptySubfolders.Visible = show;
            _btnCleanupEmptySubfolders.Enabled = show;
        }

        /// <summary>
        /// True when backup is on and at least one category is set both to remove and to save;
        /// ManageFileThread moves such files into the backup folder. It only picks the process
        /// button's tooltip.
        /// </summary>
        private static bool IsMove
        {
            get
            {
                return DateienSichern &&
                       ((DoppelteBilderEntfernen && DoppelteBilderSichern) ||
                        (DoppelteVideosEntfernen && DoppelteVideosSichern) ||
                        (LiveViewVideosEntfernen && LiveViewVideosSichern) ||
                        (KleineBilderEntfernen && KleineBilderSichern) ||
                        (UngueltigeDateienEntfernen && UngueltigeDateienSichern) ||
                        (ZuLangeDateinamenEntfernen && ZuLangeDateinamenSichern) ||
                        (KeinExifDatumEntfernen && KeinExifDatumSichern) ||
                        (SonstigeDateienEntfernen && SonstigeDateienSichern));
            }
        }

        /// <summary>
        /// True when backup is on, no category is set to remove and at least one is set to save, so
        /// a run only copies files.
        /// </summary>
        private static bool IsBackup
        {
            get
            {
                return DateienSichern &&
                       !DoppelteBilderEntfernen &&
                       !DoppelteVideosEntfernen &&
                       !LiveViewVideosEntfernen &&
                       !KleineBilderEntfernen &&
                       !SonstigeDateienEntfernen &&
                       !UngueltigeDateienEntfernen &&
                       !ZuLangeDateinamenEntfernen &&
                       !KeinExifDatumEntfernen &&
                       (DoppelteBilderSichern ||
                        DoppelteVideosSichern ||
                        LiveViewVideosSichern ||
                        KleineBilderSichern ||
                        UngueltigeDateienSichern ||
                        ZuLangeDateinamenSichern ||
                        KeinExifDatumSichern ||
                        SonstigeDateienSichern);
            }
        }

        /// <summary>
        /// True when some category is set to remove without being saved, so those files are deleted
        /// outright. BtnBackupClick warns about this before running. It ignores the master backup
        /// switch.
        /// </summary>
        private static bool IsDelete
        {
            get
            {
                return (DoppelteBilderEntfernen && !DoppelteBilderSichern) ||
                       (DoppelteVideosEntfernen && !DoppelteVideosSichern) ||
                       (LiveViewVideosEntfernen && !LiveViewVideosSichern) ||
                       (KleineBilderEntfernen && !KleineBilderSichern) ||
                       (UngueltigeDateienEntfernen && !UngueltigeDateienSichern) ||
                       (ZuLangeDateinamenEntfernen && !ZuLangeDateinamenSichern) ||
                       (KeinExifDatumEntfernen && !KeinExifDatumSichern) ||
                       (SonstigeDateienEntfernen && !SonstigeDateienSichern);
            }
        }

        /// <summary>
        /// True when any category is set to remove, whether or not it is saved; BtnBackupClick
        /// bases its second warning on it.
        /// </summary>
        private static bool IsDeleteAny
        {
            get
            {
                return ((DoppelteBilderEntfernen) ||
                        (DoppelteVideosEntfernen) ||
                        (LiveViewVideosEntfernen) ||
                        (KleineBilderEntfernen) ||
                        (UngueltigeDateienEntfernen) ||
                        (ZuLangeDateinamenEntfernen) ||
                        (KeinExifDatumEntfernen) ||
                        (SonstigeDateienEntfernen));
            }
        }


        /// <summary>
        /// True when no remove flag and no save flag is set, so a run would do nothing;
        /// UpdateTooltips then disables the process button.
        /// </summary>
        private static bool IsNoOperation
        {
            get
            {
                return !DoppelteBilderEntfernen &&
                       !DoppelteVideosEntfernen &&
                       !LiveViewVideosEntfernen &&
                       !KleineBilderEntfernen &&
                       !UngueltigeDateienEntfernen &&
                       !ZuLangeDateinamenEntfernen &&
                       !KeinExifDatumEntfernen &&
                       !SonstigeDateienEntfernen &&
                       !DoppelteSonstigeDateienEntfernen &&
                       (!DoppelteBilderSichern &&
                        !DoppelteVideosSichern &&
                        !LiveViewVideosSichern &&
                        !KleineBilderSichern &&
                        !UngueltigeDateienSichern &&
                        !ZuLangeDateinamenSichern &&
                        !KeinExifDatumSichern &&
                        !SonstigeDateienSichern);
            }
        }

        /// <summary>
        /// The move and delete conditions can hold at once, so the process button may get more than
        /// one tooltip. The no-operation check runs after EnableExport, so its disable wins.
        /// </summary>
        private void UpdateTooltips()
        {
            ClearToolTips();
            AdditionalToolTip(_btnSettings, "Einstellungen anpassen");
            AdditionalToolTip(_btnSelectRootFolder, "Quellverzeichnis auswählen");
            AdditionalToolTip(_btnFilter, "Dateien zur Anzeige und Verarbeitung filtern");
            AdditionalToolTip(_btnShowDuplicates, "Übersicht zu gefundenen Dateien anzeigen");
            AdditionalToolTip(_btnRereadFolder, "Quellverzeichnis durchsuchen");
            AdditionalToolTip(_btnCleanupEmptySubfolders, "Löscht alle leeren Unterverzeichnisse im Quellverzeichnis");

            EnableExport();
            if (IsMove) AdditionalToolTip(_btnProcessFiles, "Dateien verschieben");
            if (IsBackup) AdditionalToolTip(_btnProcessFiles, "Dateien sichern");
            if (IsDelete)
            {
                AdditionalToolTip(_btnProcessFiles, "Dateien löschen");
            }
            if (IsNoOperation)
            {
                _btnProcessFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Resets all scan results, the filter and the folder lists in FileInformation. Every list
        /// used by classification and the grid is emptied together, so none keeps entries from an
        /// earlier root.
        /// </summary>
        private void Clear()
        {
            DlgFilterFileType.ClearFilter();
            _allFiles.Clear();
            _grid.Rows.Clear();
            _lstFilesFound.Items.Clear();
            _currentFileIndex = 0;
            _allFileInfos.Clear();
            _mapItemKeys.Clear();
            FileInformation.ClearFolders();
            _lblCountFiles.Text = string.Empty;
            _tsLabelDateien.Visible = false;

            _lstDuplicatedVideos.Clear();
            _lstDuplicatedImages.Clear();
            _lstDuplicatedRaws.Clear();
            _lstDuplicatedOtherfiles.Clear();
            _lstWrongCharfiles.Clear();
            _lstLongFilenames.Clear();
            _lstNoExifDate.Clear();
        }

        /// <summary>
        /// Set for the duration of a scan, so ReadIncludeFolder ignores a second call until the
        /// first has finished.
        /// </summary>
        private bool _scanningIncludeFolder;
        /// <summary>
        /// The synchronous part of a scan, run under a wait dialog: path collection and per-file
        /// metadata reading happen on the UI thread, then LookupFiles starts the find worker for
        /// classification. The dialog's update delegate is called at each step. A true result ends
        /// that step early, and the files read so far are still classified.
        /// </summary>
        private void ReadIncludeFolder()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_scanningIncludeFolder)
                    return;

                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    try
                    {
                        _scanningIncludeFolder = true;
                        using (DlgWaitInfo waitDialog = DlgWaitInfo.ShowWaitDialog(DlgCfgManager.ActiveWindow, "Bitte warten Sie, während die Verzeichnisse analysiert werden...",
                            Suchmuster, PropertiesRootPath))
                        {
                            DlgWaitInfo.UpdateWaitInfoDelegate updateMethod = waitDialog.UpdateMethod;
                            // Clear runs after the wait dialog is up, so the old results vanish
                            // only when the new scan begins.
                            Clear();
                            // The filter button and drag hint stay hidden until FindDuplicateFiles
                            // has filled the grid.
                            _lblDragOutHint.Visible = _btnFilter.Visible = false;
                            CollectFilePathes(_txtRootFolder.Text, Suchmuster, updateMethod);
                            GetFileInformations(_txtRootFolder.Text, updateMethod);
                        }

                        _lblCountFiles.Text = _allFileInfos.Count.ToString();
                        _tsLabelDateien.Visible = true;
                        LookupFiles();
                    }
                    finally
                    {
                        _scanningIncludeFolder = false;
                    }
                }
            }
        }

        private delegate void UpdateUiDelegate();
        private delegate void UpdateUiDelegateString(string s);

        /// <summary>
        /// Called on the find worker's thread. Because it fills the list box and the grid, it
        /// re-runs itself on the UI thread through the label's BeginInvoke and blocks the worker
        /// until done. Each file gets its type and is added to the path list and the grid list. It
        /// is tested for invalid characters, commas in the path, a long name and a missing Exif
        /// date. The first file with a key enters _mapItemKeys alone, and each later one also joins
        /// the duplicate list for its type. Example: three identical images put two files in
        /// _lstDuplicatedImages and three in the map entry.
        /// </summary>
        private void FindDuplicateFiles()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lblQuellVerzeichnis.InvokeRequired)
                {
                    IAsyncResult res = _lblQuellVerzeichnis.BeginInvoke(new UpdateUiDelegate(FindDuplicateFiles));
                    _lblQuellVerzeichnis.EndInvoke(res);
                    return;
                }
                // No window handle means the panel is not shown yet, so classification is skipped
                // without an error.
                if (_lblQuellVerzeichnis.IsHandleCreated == false)
                    return;

                if (_lblQuellVerzeichnis.IsDisposed)
                    throw new Exception("Objects ist bereits disposed.");
                
                // workerThreadCompleted ends the wait state started here.
                Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
                
                _lstDuplicatedImages.Clear();
                _lstDuplicatedRaws.Clear();
                _lstDuplicatedOtherfiles.Clear();
                _lstDuplicatedVideos.Clear();
                _lstWrongCharfiles.Clear();
                _lstLongFilenames.Clear();
                _lstNoExifDate.Clear();

                List<GridToFileInformation> lstAllGrid = new List<GridToFileInformation>();
                _mapItemKeys.Clear();

                // The stopwatch and the total feed the progress handler; LookupFiles reset
                // _currentFileIndex before the worker started.
                _stopwatch.Restart();
                _countProcessed = _allFileInfos.Count;
                foreach (FileInformation fi in _allFileInfos)
                {
                    _currentFileIndex++;

                    // The type is recomputed from the file name on every pass, so renamed files
                    // are reclassified.
                    fi.FileType = ExifAnalyzer.GetFileTypeName(fi.FileName);

                    _lstFilesFound.Items.Add(fi.CompletePath);

                    if (ContainsWrongMiveniaChar(fi.FileName))
                    {
                        Logger.WarnFormat("Die Datei {0} enthält ungültige Zeichen für den mivenia Import.", fi.FileName);
                        _lstWrongCharfiles.Add(fi);
                    }
                    if (fi.CompletePath.Contains(","))
                    {
                        Logger.WarnFormat("Die Datei {0} liegt in einem Ordner, der ein Komma enthält, das ist  für die Option Dateinamen als Schlagwort in mivenia Import nicht möglich.", fi.FileName);
                        _lstLongFilenames.Add(fi);
                    }

                    if (fi.FileNameWithoutExtension.Length > MaxLenFileName)
                    {
                        Logger.WarnFormat("Die Datei {0} hat einen zu langen Dateinamen für die Option Dateinamen als Schlagwort in mivenia Import.", fi.FileName);
                        _lstLongFilenames.Add(fi);
                    }

                    // Missing original dates are tracked for images and raws only; videos and
                    // other files never enter this list here.
                    if ((fi.FileType == @"Bild") || (fi.FileType == @"Raw"))
                    {
                        if (!fi.HasDateTimeOriginal)
                        {
                            _lstNoExifDate.Add(fi);
                        }
                    }

                    string key = fi.Key.Key();
                    if (_mapItemKeys.ContainsKey(key))
                    {
                        // A file whose item type matches none of the cases still joins the map
                        // entry, but no duplicate list.
                        switch (fi.Key.ItemType())
                        {
                            case @"Video":
                                _lstDuplicatedVideos.Add(fi);
                                break;
                            case @"Bild":
                                _lstDuplicatedImages.Add(fi);
                                break;
                            case @"Raw":
                                _lstDuplicatedRaws.Add(fi);
                                break;
                            case @"???":
                                _lstDuplicatedOtherfiles.Add(fi);
                                break;
                        }
                        _mapItemKeys[key].Add(fi);
                    }
                    else
                        _mapItemKeys[key] = new List<FileInformation> { fi };

                    lstAllGrid.Add(new GridToFileInformation(fi));

                    if (!_workerThreadFind.CancellationPending)
                    {
                        // Progress is reported only at multiples of 10 percent that differ from
                        // the bar. With 50 files, the 4th file gives (4+1) × 100 / 50 = 10 and is
                        // reported; the 5th gives 12 and is not.
                        int indexIn100 = (int)((_currentFileIndex + 1) * 100 / _allFileInfos.Count);
                        if ((indexIn100%10 == 0) & (indexIn100 > 0) & (_progressBar.Value != indexIn100))
                            _workerThreadFind.ReportProgress(indexIn100);
                    }
                    else
                    {
                        // Cancelling leaves the grid bound to its previous data source, while the
                        // path list keeps the entries added so far.
                        return;
                    }
                }
                _lblDragOutHint.Visible = _btnFilter.Visible = lstAllGrid.Count > 0;

                // The grid is rebound in one step from the collected rows, as the list type that
                // OnLoad registered sort methods for.
                _grid.DataSource = SortableBindingList<GridToFileInformation>.GetList(lstAllGrid);
            }
        }
        /// <summary>
        /// Recognizes names that already carry a sibling extension appended by
        /// HandleAutoRenamedSibling, such as img.jpg.mov or clip.mp4.jpg, so the same file is not
        /// renamed a second time. The test is a case-insensitive substring check anywhere in the
        /// path, not only at its end.
        /// </summary>
        private static bool IsAlreadyCorrected(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;

            string check = fileName.ToLower();
            bool isMov = check.Contains(".mov");
            bool isMp4 = check.Contains(".mp4");
            bool isJpg = check.Contains(".jpg");
            return (isMov && isJpg) || (isMp4 && isJpg);
        }

        /// <summary>
        /// Builds FileInformation entries for the collected paths through CheckFile. Any exception
        /// other than OutOfMemoryException skips that file silently. An OutOfMemoryException
        /// triggers the extension correction when that option is on and the name is not yet
        /// corrected; otherwise the user is asked whether to ignore the file. Answering no
        /// rethrows; the outer catch logs it, and the scan ends with the files read so far.
        /// </summary>
        private void GetFileInformations(string root, DlgWaitInfo.UpdateWaitInfoDelegate updateWaitInfoDelegate)
        {
            string currentFile = string.Empty;
            // Remembers paths already handled by a rename, so a renamed sibling that also appears
            // later in _allFiles is not read twice.
            PathCache processed = new PathCache();

            try
            {
                foreach (string s in _allFiles)
                {
                    try
                    {
                        currentFile = s;
                        // A true result from the wait dialog means stop.
                        if (updateWaitInfoDelegate(s))
                            return;

                        // Paths stored by an earlier rename are skipped; the comparison ignores
                        // case and doubled backslashes.
                        if (processed.HasPath(s))
                            continue;

                        CheckFile(s);
                    }
                    catch (Exception e)
                    {
                        if (!(e is OutOfMemoryException))
                        {
                            continue;
                        }

                        if (DateierweiterungAutomatischKorrigieren && !IsAlreadyCorrected(currentFile))
                        {
                            try
                            {
                                // The path pieces come from the lower-cased path, so the sibling
                                // name built from them is lower case, while currentFile keeps its
                                // original casing.
                                string path = currentFile.ToLower();
                                string extension = Path.GetExtension(path);
                                string fileNameInPath = Path.GetFileName(path);
                                string problemDir = Path.GetDirectoryName(path);

                                if (string.IsNullOrEmpty(extension) || string.IsNullOrEmpty(fileNameInPath) || string.IsNullOrEmpty(problemDir))
                                {
                                    continue;
                                }

                                string problemFilenameWithoutExtension = Path.GetFileNameWithoutExtension(path).ToLower();

                                // Only .jpg, .mov and .mp4 are corrected; for any other extension
                                // nothing is renamed and the file is skipped.
                                switch (extension.ToLower())
                                {
                                    case ".jpg":
                                        HandleAutoRenamedSibling(processed, e, problemDir, currentFile, problemFilenameWithoutExtension, ".mov", ".jpg");
                                        break;
                                    case ".mov":
                                        HandleAutoRenamedSibling(processed, e, problemDir, currentFile, problemFilenameWithoutExtension, ".jpg", ".mov");
                                        break;
                                    case ".mp4":
                                        HandleAutoRenamedSibling(processed, e, problemDir, currentFile, problemFilenameWithoutExtension, ".jpg", ".mp4");
                                        break;
                                }
                                // After a correction the file is skipped here, because CheckFile
                                // already ran on the renamed path inside HandleAutoRenamedSibling.
                                continue;
                            }
                            catch (Exception auto)
                            {
                                string msgAuto = "Problem beim Zugriff auf eine Datei" + Environment.NewLine + Environment.NewLine +
                                                 "Pfad: " + root + Environment.NewLine +
                                                 "Datei: " + s + Environment.NewLine + Environment.NewLine +
                                                 "Fehlermeldung:" + Environment.NewLine +
                                                 e.Message + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie die Datei ignorieren und fortfahren?";
                                Logger.Warn(auto);
                                // Rethrows the correction failure into the outer catch, which logs
                                // it and ends the loop.
                                if (XMessageBox.Show(msgAuto, "Zugriffsproblem", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                    throw;
                                Logger.Info("Anwender wählte ignorieren...");
                                continue;
                            }
                        }

                        // Reached when correction is off or the name is already corrected; the
                        // message suggests turning the option on.
                        string msg = "Problem beim Zugriff auf eine Datei" + Environment.NewLine + Environment.NewLine +
                                     "Pfad: " + root + Environment.NewLine +
                                     "Datei: " + s + Environment.NewLine + Environment.NewLine +
                                     "Fehlermeldung:" + e.Message + Environment.NewLine + Environment.NewLine +
                                     "Dieses Problem kann eventuell durch Setzen der Option " + Environment.NewLine +
                                     "'Dateierweiterungen automatisch korrigieren' behoben werden. " + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie die Datei ignorieren und fortfahren?";
                        Logger.Warn(msg);
                        if (XMessageBox.Show(msg, "Zugriffsproblem", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            throw;
                        Logger.Info("Anwender wählte ignorieren...");
                    }
                }
            }
            catch (Exception f)
            {
                // A rethrown error ends the whole scan. It is logged but not shown, and the files
                // read before it stay in _allFileInfos.
                string msgF = "Problem beim Zugriff auf eine Datei" + Environment.NewLine + Environment.NewLine +
                             "Pfad: " + root + Environment.NewLine +
                             "Datei: " + currentFile + Environment.NewLine + Environment.NewLine +
                             "Fehlermeldung:" + Environment.NewLine +
                             f.Message;
                Logger.Error(msgF);
            }
        }

        /// <summary>
        /// Renames the failing file by appending siblingExtension and reads it again. If a file
        /// with the same base name and siblingExtension exists, that file gets otherExtension
        /// appended too. For D:\A\img.jpg with .mov and .jpg, the file becomes D:\A\img.jpg.mov and
        /// an existing d:\a\img.mov becomes d:\a\img.mov.jpg. On any failure the renames already
        /// done are undone, and the original exception goes back to GetFileInformations.
        /// </summary>
        private void HandleAutoRenamedSibling(PathCache alreadyProcessed, Exception exception, string problemDir, string currentFile, string problemFilenameWithoutExtension, string siblingExtension, string otherExtension)
        {
            using (LogManager.GetTracer(Logger))
            {
                string problemfileWithoutExtensionAndExtension = Path.Combine(problemDir, problemFilenameWithoutExtension + siblingExtension);
                // Checked before the first rename; true means both files of a pair get renamed.
                bool bothCorrected = File.Exists(problemfileWithoutExtensionAndExtension);

                string withExt = currentFile + siblingExtension;
                string otherExt = problemfileWithoutExtensionAndExtension + otherExtension;

                bool firstMoved = false;
                bool secondMoved = false;

                try
                {
                    File.Move(currentFile, withExt);
                    firstMoved = true;
                    CheckFile(withExt);

                    // The paths are stored only after CheckFile succeeds on the new name.
                    alreadyProcessed.StorePath(currentFile);
                    alreadyProcessed.StorePath(withExt);
                    Logger.Info(bothCorrected ? "Es wurden Dateien automatisch umbenannt, um Typ Fehler zu beheben!" : "Es wurde eine Dateien automatisch umbenannt, um Typ Fehler zu beheben!");
                    Logger.Info("Datei: " + currentFile + " -> " + withExt);

                    if (!bothCorrected)
                        return;

                    alreadyProcessed.StorePath(problemfileWithoutExtensionAndExtension);

                    File.Move(problemfileWithoutExtensionAndExtension, otherExt);
                    secondMoved = true;
                    CheckFile(otherExt);

                    alreadyProcessed.StorePath(otherExt);
                    Logger.Info("Datei: " + problemfileWithoutExtensionAndExtension + " -> " + otherExt);
                }
                catch
                {
                    // Roll back the renames that already happened.
                    try { if (firstMoved) File.Move(withExt, currentFile); }
                    catch { Logger.Error("Problem in der Fehlerbehanldung: Dateiumbenennen " + withExt + " -> " + currentFile); }
                    try { if (secondMoved) File.Move(otherExt, problemfileWithoutExtensionAndExtension); }
                    catch { Logger.Error("Problem in der Fehlerbehanldung: Dateiumbenennen " + otherExt + " -> " + problemfileWithoutExtensionAndExtension); }
                    throw exception;
                }
            }
        }
        /// <summary>
        /// Depth-first walk: a folder's files matching the pattern come first, then each subfolder
        /// accepted by FileInformation.IsNeededPath. An error in one folder ends that folder and
        /// its remaining subfolders and shows a message. The parent then continues with its next
        /// subfolder.
        /// </summary>
        private void CollectFilePathes(string root, string pattern, DlgWaitInfo.UpdateWaitInfoDelegate updateWaitInfoDelegate)
        {
            string current = string.Empty;
            try
            {
                foreach (string f in Directory.GetFiles(root, pattern))
                {
                    current = f;
                    // The cancel check runs per file and per subfolder, so a cancel in the wait
                    // dialog stops the walk quickly.
                    if (updateWaitInfoDelegate(""))
                        return;

                    _allFiles.Add(f);
                }

                foreach (string d in Directory.GetDirectories(root))
                {
                    if (FileInformation.IsNeededPath(d))
                    {
                        if (updateWaitInfoDelegate(""))
                            return;
                        CollectFilePathes(d, pattern, updateWaitInfoDelegate);
                    }
                }
            }
            catch (Exception e)
            {
                string msg = "Problem beim Zugriff auf einen Pfad" + Environment.NewLine +
                             "Pfad: " + root + Environment.NewLine +
                             "Datei: " + current + Environment.NewLine + Environment.NewLine +
                             "Fehlermeldung:" + Environment.NewLine +
                             e.Message;
                XMessageBox.Show(msg, "Zugriffsproblem");
                Logger.Error(msg);
            }
        }

        /// <summary>
        /// Adds one FileInformation unless IsNeeded rejects it. Other files are read for width,
        /// height, duration and original date as strings. Files where the analyzer finds no
        /// metadata are still added.
        /// </summary>
        private void CheckFile(string f)
        {
            FileInformation fi = new FileInformation(f);

            if (!fi.IsNeeded)
                return;

            // Names beginning with ._ are kept in the list, but their contents are not analysed.
            if (!(fi.FileName.StartsWith(@"._")))
            {
                // The mode is set before each file: full analysis only when an Exif-date option
                // for saving or removing is on, so an option change applies from the next file
                // read.
                ExifAnalyzer.SimpleAnalysis = !KeinExifDatumSichern && !KeinExifDatumEntfernen;
                ExifAnalyzer analyzer = new ExifAnalyzer { Filename = fi.CompletePath };
                Logger.Info("Check Metadata for " + fi.CompletePath);
                // Reset first, so a file whose metadata cannot be read ends with an empty date.
                fi.DateTimeOriginal = string.Empty;

                if (analyzer.HasMetaData)
                {
                    fi.WidthAsString = analyzer.GetTagByNameIgnoreCase("ImageWidth");
                    fi.HeightAsString = analyzer.GetTagByNameIgnoreCase("ImageHeight");
                    fi.DurationAsString = analyzer.GetTagByNameIgnoreCase("Duration");

                    if (string.IsNullOrEmpty(fi.WidthAsString) && string.IsNullOrEmpty(fi.HeightAsString) &&
                        string.IsNullOrEmpty(fi.DurationAsString))
                    {
                        Logger.Info("Keine Metadaten gefunden in " + fi.CompletePath);
                    }

                    fi.DateTimeOriginal = analyzer.DateTimeOriginal;
                }
            }
            _allFileInfos.Add(fi);
        }

        /// <summary>
        /// Starts classification of the current _allFileInfos on the find worker; it resets the
        /// shared index first because the progress handler divides by it. Called after a scan and
        /// after a run that deleted files. It must not be called while the find worker is busy,
        /// since RunWorkerAsync then throws.
        /// </summary>
        private void LookupFiles()
        {
            _currentFileIndex = 0;
            _lstFilesFound.Items.Clear();
            _progressBar.Visible = true;
            _btnCancel.Visible = true;
            _btnCancel.Enabled = true;
            Refresh();

            _workerThreadFind.RunWorkerAsync();
        }

        /// <summary>
        /// Mirrors the file's folder below rootPath inside destinationPath, creates missing folders
        /// and returns the target file path. completeSource must start with rootPath followed by
        /// one separator, which the +1 drops. Example: root C:\Src, destination D:\Bak\Run and
        /// source C:\Src\Sub\a.jpg give the relative path Sub\a.jpg. D:\Bak\Run\Sub is created and
        /// D:\Bak\Run\Sub\a.jpg is returned.
        /// </summary>
        private static string CreateShaddowFolder(string rootPath, string destinationPath, string completeSource)
        {
            using (LogManager.GetTracer(Logger))
            {
                string file = Path.GetFileName(completeSource);
                // The relative part after the root, split on backslash and on the platform
                // separator.
                string source = completeSource.Substring(rootPath.Length + 1);
                string[] arr = source.Split(new char[] { '\\', Path.DirectorySeparatorChar });
                string dest = destinationPath;
                foreach (string s in arr)
                {
                    // Skips the file-name segment, so only folders are created.
                    if (string.IsNullOrEmpty(s) || (s == file))
                        continue;
                    dest = Path.Combine(dest, s);
                    if (Directory.Exists(dest))
                        continue;
                    Directory.CreateDirectory(dest);
                    Logger.Info("Verzeichnis angelegt: " + dest);
                }
                if (string.IsNullOrEmpty(file))
                    return dest;
                // A file directly in the root leaves dest as destinationPath, which is created
                // here if it is still missing.
                if (Directory.Exists(dest))
                    return Path.Combine(dest, file);

                Directory.CreateDirectory(dest);
                Logger.Info("Verzeichnis angelegt: " + dest);
                return Path.Combine(dest, file);
            }
        }

        /// <summary>
        /// Name of a per-run backup subfolder as year-month-day-hour-minute-second; each part after
        /// the year is padded to two digits, e.g. month 3 becomes 03. It is built anew on each
        /// read, so two reads can differ.
        /// </summary>
        public static string BackupTimestampFolder
        {
            get
            {
                DateTime dt = DateTime.Now;

                string year = dt.Year.ToString();
                string month = dt.Month < 10 ? "0" + dt.Month : dt.Month.ToString();
                string day = dt.Day < 10 ? "0" + dt.Day : dt.Day.ToString();
                string hour = dt.Hour < 10 ? "0" + dt.Hour : dt.Hour.ToString();
                string minute = dt.Minute < 10 ? "0" + dt.Minute : dt.Minute.ToString();
                string second = dt.Second < 10 ? "0" + dt.Second : dt.Second.ToString();

                return year + "-" + month + "-" + day + "-" + hour + "-" + minute + "-" + second;
            }
        }

        /// <summary>
        /// Custom backup subfolder name chosen in BtnBackupClick; empty means the timestamp name is
        /// used.
        /// </summary>
        public string NewSubfolderName { get; set; }

        /// <summary>
        /// Runs on the manage worker, and reads the options once into locals, so a settings change
        /// during the run has no effect. Only files in the shown grid rows are processed, so an
        /// active filter limits the run. Each file goes through a backup pass and, unless it was
        /// moved, a delete pass. The run can be cancelled between files. Empty folders below the
        /// root are removed at the end only if that option is on and the run was not cancelled.
        /// </summary>
        private void ManageFileThread()
        {
            // Computed once, so all files of a run land in the same subfolder of the backup
            // folder.
            string destinationFolder = Path.Combine(BackupVerzeichnis,
                                string.IsNullOrEmpty(NewSubfolderName)
                                ? BackupTimestampFolder
                                : NewSubfolderName);

            _workerThreadManageFiles.ReportProgress(0);

            bool backupSelection = DateienSichern;
            bool smallImagesRemove = KleineBilderEntfernen;
            bool videosRemove = LiveViewVideosEntfernen;
            bool othersRemove = SonstigeDateienEntfernen;
            bool dupImagesRemove = DoppelteBilderEntfernen;
            bool dupVideosRemove = DoppelteVideosEntfernen;
            bool dupOthersremove = DoppelteSonstigeDateienEntfernen;
            bool wrongRemove = UngueltigeDateienEntfernen;
            bool longRemove = ZuLangeDateinamenEntfernen;
            bool exifRemove = KeinExifDatumEntfernen;
            bool smallImagesSave = KleineBilderSichern;
            bool videosSave = LiveViewVideosSichern;
            bool othersSave = SonstigeDateienSichern;
            bool dupImagesSave = DoppelteBilderSichern;
            bool dupVideosSave = DoppelteVideosSichern;
            bool dupOthersSave = DoppelteSonstigeDateienSichern;
            bool wrongSave = UngueltigeDateienSichern;
            bool longSave = ZuLangeDateinamenSichern;
            bool exifSave = KeinExifDatumSichern;
            bool deleteEmpty = LeereOrdnerLoeschen;

            int smallImageWidth = PropertiesSmallImageWidth;
            int smallImageHeight = PropertiesSmallImageHeight;

            // Matched by the second EndSuspension in manageFiles_workerThreadCompleted.
            Suspender.ShowSandTimerAndSuspend(this);

            long liveViewDuration = PropertiesLiveViewSeconds;
            _filesDeleted = 0;
            _filesBackedUp = 0;

            List<FileInformation> removeFileInfos = new List<FileInformation>();
            // The files are collected first because moving or deleting them removes grid rows
            // through RemoveItem.
            foreach (DataGridViewRow row in _grid.Rows)
            {
                GridToFileInformation gridToFileInformation = row.DataBoundItem as GridToFileInformation;
                if (gridToFileInformation == null)
                    continue;
                removeFileInfos.Add(gridToFileInformation.Info);
            }

            _currentFileIndex = 0;
            _stopwatch.Restart();
            _countProcessed = removeFileInfos.Count;
            foreach (FileInformation fi in removeFileInfos)
            {
                bool toBackup = false;
                bool toRemove = false;
                bool moved = false;
                _currentFileIndex++;

                // First evaluation - Backup
                if (backupSelection)
                {
                    string shadow = string.Empty;
                    try
                    {
                        // A matching category with its save flag sets moved when that category is
                        // also set to remove, and toBackup otherwise. Example: a 600 × 400 image
                        // with a 640 minimum width, small-image save on and small-image remove
                        // off, is only copied.
                        if (smallImagesSave && fi.FileType == @"Bild" &&
                            (fi.Width < smallImageWidth || fi.Height < smallImageHeight))
                        {
                            if (smallImagesRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (videosSave && fi.FileType == @"Video" && fi.Duration < liveViewDuration)
                        {
                            if (videosRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (othersSave && fi.FileType == @"???")
                        {
                            if (othersRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        // Duplicates are the files in the duplicate lists, so the first file of
                        // each key group never matches and stays where it is.
                        if (dupImagesSave && (fi.FileType == @"Bild" || fi.FileType == @"Raw") &&
                            (_lstDuplicatedImages.Contains(fi) || _lstDuplicatedRaws.Contains(fi)))
                        {
                            if (dupImagesRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (dupVideosSave && fi.FileType == @"Video" && _lstDuplicatedVideos.Contains(fi))
                        {
                            if (dupVideosRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (dupOthersSave && fi.FileType == @"???" && _lstDuplicatedOtherfiles.Contains(fi))
                        {
                            if (dupOthersremove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (wrongSave && ContainsWrongMiveniaChar(fi.FileName) && _lstWrongCharfiles.Contains(fi))
                        {
                            if (wrongRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (longSave && (fi.FileNameWithoutExtension.Length > MaxLenFileName) && _lstLongFilenames.Contains(fi))
                        {
                            if (longRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        if (exifSave && (fi.FileType == @"Bild" || fi.FileType == @"Raw") && !fi.HasDateTimeOriginal && _lstNoExifDate.Contains(fi))
                        {
                            if (exifRemove)
                                moved = true;
                            else
                                toBackup = true;
                        }
                        // A copy leaves the source in place. A move also removes the file from all
                        // lists and the grid, and counts as both backed up and deleted.
                        if (toBackup)
                        {
                            shadow = CreateShaddowFolder(_txtRootFolder.Text, destinationFolder, fi.CompletePath);
                            // File.Copy does not overwrite, so an existing target from an earlier
                            // run with the same subfolder name makes it fail, and the catch below
                            // reports it.
                            File.Copy(fi.CompletePath, shadow);
                            _filesBackedUp++;
                            Logger.Info(@"Datei gesichert: " + fi.CompletePath);
                        }
                        else if (moved)
                        {
                            shadow = CreateShaddowFolder(_txtRootFolder.Text, destinationFolder, fi.CompletePath);

                            // As with the copy, an existing target makes the move fail and the
                            // file stays in place.
                            File.Move(fi.CompletePath, shadow);
                            // Removal goes by path, since the same file may sit in several
                            // category lists.
                            RemoveItem(fi.CompletePath);
                            _filesBackedUp++;
                            _filesDeleted++;
                            Logger.Info(@"Datei verschoben " + fi.CompletePath + @" --> " + shadow);
                        }
                    }
                    catch (Exception e)
                    {
                        // moved was set during evaluation, so a failed move still skips the delete
                        // pass for this file.
                        string msg = @"Problem beim Kopieren einer Datei" + Environment.NewLine +
                                     @"Quelle: " + fi.CompletePath + Environment.NewLine +
                                     @"Ziel: " + shadow + Environment.NewLine +
                                     @"Fehler: " + e.Message;
                        XMessageBox.Show(msg, @"Datei Kopieren");
                        Logger.Error(msg);
                    }
                }

                // Files moved in the first pass are gone from the source, so the delete pass is
                // skipped for them.
                if (!moved)
                {
                    // Second evaluation - Delete
                    try
                    {
                        // The same category tests as in the backup pass, now with only the remove
                        // flags; any match deletes the file from the source.
                        if (smallImagesRemove && fi.FileType == @"Bild"
                            && (fi.Width < smallImageWidth || fi.Height < smallImageHeight))
                        {
                            toRemove = true;
                        }
                        if (videosRemove && fi.FileType == @"Video" && fi.Duration < liveViewDuration)
                        {
                            toRemove = true;
                        }
                        if (othersRemove && fi.FileType == @"???")
                        {
                            toRemove = true;
                        }
                        if (dupImagesRemove && (fi.FileType == @"Bild" || fi.FileType == @"Raw"))
                        {
                            if (_lstDuplicatedImages.Contains(fi))
                                toRemove = true;
                            if (_lstDuplicatedRaws.Contains(fi))
                                toRemove = true;
                        }
                        if (dupVideosRemove && fi.FileType == @"Video" && _lstDuplicatedVideos.Contains(fi))
                        {
                            toRemove = true;
                        }
                        if (dupOthersremove && fi.FileType == @"???" && _lstDuplicatedOtherfiles.Contains(fi))
                        {
                            toRemove = true;
                        }
                        if (wrongRemove && ContainsWrongMiveniaChar(fi.FileName) && _lstWrongCharfiles.Contains(fi))
                        {
                            toRemove = true;
                        }
                        if (longRemove && (fi.FileNameWithoutExtension.Length > MaxLenFileName) && _lstLongFilenames.Contains(fi))
                        {
                            toRemove = true;
                        }
                        if (exifRemove && (fi.FileType == @"Bild" || fi.FileType == @"Raw") && !fi.HasDateTimeOriginal && _lstNoExifDate.Contains(fi))
                        {
                            toRemove = true;
                        }
                        if (toRemove)
                        {
                            RemoveFile(fi);
                            _filesDeleted++;
                        }
                    }
                    catch (Exception e)
                    {
                        string msg = @"Problem beim Löschen einer Datei" + Environment.NewLine +
                                     @"Datei: " + fi.CompletePath + Environment.NewLine +
                                     @"Fehler: " + e.Message;
                        XMessageBox.Show(msg, @"Datei Löschen");
                        Logger.Error(msg);
                    }
                }

                // Cancellation is checked after each file, so the file in progress is finished
                // first; returning here also skips the empty-folder cleanup.
                if (_workerThreadManageFiles.CancellationPending)
                {
                    return;
                }

                // With 8 files, the 3rd gives 3 × 100 / 8 = 37 percent; the handler ignores 0.
                int progress = (int)((_currentFileIndex * 100) / removeFileInfos.Count);
                if (progress > 0)
                {
                    _workerThreadManageFiles.ReportProgress(progress);
                }
            }

            if (!deleteEmpty || !Directory.Exists(_txtRootFolder.Text)) return;
            Logger.Info(@"Lösche leere Verzeichnisse unter " + _txtRootFolder.Text);
            RemoveEmptyDirectory(_txtRootFolder.Text);
        }

        /// <summary>
        /// True when the name contains any of # ^ ~ | ? or a comma; null or empty gives false. For
        /// a#b.jpg the loop stops at the first character tested.
        /// </summary>
        public static bool ContainsWrongMiveniaChar(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(name))
                    return false;

                string wrongChars = @"#^~|?,";
                foreach (char c in wrongChars)
                {
                    if (name.Contains(c))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets the attributes to Normal so that File.Delete does not fail on a read-only file,
        /// then drops the entry from every list and the grid by reference. Errors are shown and
        /// logged here and do not reach the caller.
        /// </summary>
        private void RemoveFile(FileInformation fi)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    File.SetAttributes(fi.CompletePath, FileAttributes.Normal);
                    File.Delete(fi.CompletePath);
                    RemoveItem(fi);
                    Logger.Info(@"Datei gelöscht: " + fi.CompletePath);
                }
                catch (Exception e)
                {
                    string msg = @"Problem beim Löschen einer Datei" + Environment.NewLine +
                                 @"Datei: " + fi.CompletePath + Environment.NewLine +
                                 @"Fehler: " + e.Message;
                    XMessageBox.Show(msg, @"Datei Löschen");
                    Logger.Error(msg);
                }
            }
        }

        /// <summary>
        /// Renames on disk, then swaps the entry through UpdateItem; a new name can change the
        /// type, key and flags, so every file is reclassified.
        /// </summary>
        private void RenameFile(FileInformation fi, string newFileCompletePath)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    File.SetAttributes(fi.CompletePath, FileAttributes.Normal);
                    File.Move(fi.CompletePath, newFileCompletePath);

                    FileInformation fiNew = FileInformation.Clone(fi, newFileCompletePath);

                    UpdateItem(fi, fiNew);

                    Logger.InfoFormat("Datei {0} umbenannt zu {1}", fi.CompletePath, newFileCompletePath);
                }
                catch (Exception e)
                {
                    string msg = @"Problem beim Umbenennen einer Datei" + Environment.NewLine +
                                 @"Datei: " + fi.CompletePath + Environment.NewLine +
                                 @"Fehler: " + e.Message;
                    XMessageBox.Show(msg, @"Datei Umbenennen");
                    Logger.Error(msg);
                }
            }
        }

        /// <summary>
        /// Removes every entry with this complete path from all lists, the path list and the grid,
        /// matching by path rather than by reference. Watcher events, DeleteSelectedItem and the
        /// move in ManageFileThread use this overload.
        /// </summary>
        private void RemoveItem(string fiPath)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Above _speedCount list entries, the grid row search is skipped to save time. In
                // that mode the grid still shows the removed row until it is rebound.
                _speed = _lstFilesFound.Items.Count > _speedCount;

                // A call from a worker thread is re-run on the UI thread and waited for.
                if (_grid.InvokeRequired)
                {
                    IAsyncResult result = _grid.BeginInvoke(new UpdateUiDelegateString(RemoveItem), fiPath);
                    _grid.EndInvoke(result);
                    return;
                }

                // These checks apply only in normal mode; fast mode leaves the grid untouched, so
                // its handle does not matter.
                if (!_speed && !_grid.IsHandleCreated)
                    return;

                if (!_speed && _grid.IsDisposed)
                    throw new Exception("Objects ist bereits disposed.");


                SafeDelete(_lstDuplicatedVideos, fiPath);
                SafeDelete(_lstDuplicatedImages, fiPath);
                SafeDelete(_lstDuplicatedRaws, fiPath);
                SafeDelete(_lstDuplicatedOtherfiles, fiPath);
                SafeDelete(_lstWrongCharfiles, fiPath);
                SafeDelete(_lstLongFilenames, fiPath);
                SafeDelete(_lstNoExifDate, fiPath);
                SafeDelete(_allFileInfos, fiPath);
                // The path list holds plain path strings, so removal matches by string equality.
                _lstFilesFound.Items.Remove(fiPath);
                if (!_speed)
                {
                    foreach (DataGridViewRow row in _grid.Rows)
                    {
                        if (row == null)
                            continue;
                        GridToFileInformation item = row.DataBoundItem as GridToFileInformation;
                        if (item == null)
                            continue;
                        if (item.FilePath != fiPath)
                            continue;
                        _grid.Rows.RemoveAt(row.Index);
                        // Each path has one grid row, so the loop stops at the first match.
                        break;
                    }
                }
                _lblSortedElementsCount.Text = _lstFilesFound.Items.Count.ToString();
                _lblCountFiles.Text = _allFileInfos.Count.ToString();
            }
        }

        /// <summary>
        /// Counterpart to the path overload that removes by reference, used by RemoveFile. It
        /// marshals to the UI thread in the same way, and the shown count comes from the remaining
        /// grid rows.
        /// </summary>
        private void RemoveItem(FileInformation fi)
        {
            if (_grid.InvokeRequired)
            {
                IAsyncResult result = _grid.BeginInvoke(new Action<FileInformation>(RemoveItem), fi);
                _grid.EndInvoke(result);
                return;
            }
            _lstDuplicatedVideos.Remove(fi);
            _lstDuplicatedImages.Remove(fi);
            _lstDuplicatedRaws.Remove(fi);
            _lstDuplicatedOtherfiles.Remove(fi);

            _lstWrongCharfiles.Remove(fi);
            _lstLongFilenames.Remove(fi);
            _lstNoExifDate.Remove(fi);
            _lstFilesFound.Items.Remove(fi.CompletePath);
            foreach (DataGridViewRow row in _grid.Rows)
            {
                GridToFileInformation item = row?.DataBoundItem as GridToFileInformation;
                if (item == null)
                    continue;
                if (item.FilePath != fi.CompletePath)
                    continue;
                _grid.Rows.RemoveAt(row.Index);
                break;
            }
            _allFileInfos.Remove(fi);

            _lblSortedElementsCount.Text = _grid.Rows.Count.ToString();
            _lblCountFiles.Text = _allFileInfos.Count.ToString();
        }

        /// <summary>
        /// Swaps a renamed entry and rebuilds every classification from scratch. If fiOld is no
        /// longer in _allFileInfos nothing changes, not even the grid. The grid rows are rebuilt in
        /// their current order with only the renamed row replaced, so an active filter stays in
        /// effect.
        /// </summary>
        private void UpdateItem(FileInformation fiOld, FileInformation fiNew)
        {
            if (!_allFileInfos.Remove(fiOld))
                return;

            _allFileInfos.Add(fiNew);

            _lstDuplicatedImages.Clear();
            _lstDuplicatedRaws.Clear();
            _lstDuplicatedOtherfiles.Clear();
            _lstDuplicatedVideos.Clear();
            _lstWrongCharfiles.Clear();
            _lstLongFilenames.Clear();
            _lstNoExifDate.Clear();

            _mapItemKeys.Clear();
            foreach (FileInformation fi in _allFileInfos)
            {
                fi.FileType = ExifAnalyzer.GetFileTypeName(fi.FileName);

                if (ContainsWrongMiveniaChar(fi.FileName))
                {
                    _lstWrongCharfiles.Add(fi);
                }
                if (fi.FileNameWithoutExtension.Length > MaxLenFileName)
                {
                    _lstLongFilenames.Add(fi);
                }
                if (!fi.HasDateTimeOriginal)
                {
                    _lstNoExifDate.Add(fi);
                }

                string key = fi.Key.Key();
                if (_mapItemKeys.ContainsKey(key))
                {
                    switch (fi.Key.ItemType())
                    {
                        case @"Video":
                            _lstDuplicatedVideos.Add(fi);
                            break;
                        case @"Bild":
                            _lstDuplicatedImages.Add(fi);
                            break;
                        case @"Raw":
                            _lstDuplicatedRaws.Add(fi);
                            break;
                        case @"???":
                            _lstDuplicatedOtherfiles.Add(fi);
                            break;
                    }
                    _mapItemKeys[key].Add(fi);
                }
                else
                    _mapItemKeys[key] = new List<FileInformation> { fi };
            }

            List<GridToFileInformation> lstAllGrid = new List<GridToFileInformation>();

            foreach (DataGridViewRow row in _grid.Rows)
            {
                GridToFileInformation gtfi = row?.DataBoundItem as GridToFileInformation;
                if (gtfi == null)
                    continue;
                // Rows are matched by the old complete path.
                lstAllGrid.Add(gtfi.FilePath == fiOld.CompletePath ? new GridToFileInformation(fiNew) : gtfi);
            }

            _grid.DataSource = SortableBindingList<GridToFileInformation>.GetList(lstAllGrid);
        }

        /// <summary>
        /// Matches are collected first and removed afterwards, because removing from a List while
        /// enumerating it throws InvalidOperationException; every entry with the path is removed,
        /// not only the first.
        /// </summary>
        private static void SafeDelete(ICollection<FileInformation> src, string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<FileInformation> lst = new List<FileInformation>();

                foreach (FileInformation fi in src)
                {
                    if (fi.CompletePath == path)
                        lst.Add(fi);
                }

                foreach (FileInformation fi in lst)
                {
                    src.Remove(fi);
                }

                lst.Clear();
            }
        }

        /// <summary>
        /// Shows the progress UI and the cancel button and starts the manage worker; the first
        /// EndSuspension in workerThreadCompleted follows the suspension started here.
        /// </summary>
        private void ManageFiles()
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentFileIndex = 0;

                _progressBar.Visible = true;
                _btnCancel.Visible = true;
                _btnCancel.Enabled = true;
                Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow, _btnCancel);

                _workerThreadManageFiles.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Opens the file-manager options panel, where the options read by this panel's properties
        /// are set.
        /// </summary>
        private static void EditSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_FileManager));
            }
        }

        /// <summary>
        /// Selects the matching path in the list, scrolls it to the top and shows the paths tab
        /// (index 1); without a match nothing changes.
        /// </summary>
        private void SwitchToList(string filepath)
        {
            using (LogManager.GetTracer(Logger))
            {
                int i = 0;
                foreach (object o in _lstFilesFound.Items)
                {
                    if (o.ToString() == filepath)
                    {
                        _lstFilesFound.SelectedItem = o;
                        _lstFilesFound.TopIndex = i;
                        _tabInfos.SelectTab(1);
                        return;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Linear search over the grid rows, so only files the current filter shows can be found.
        /// </summary>
        private FileInformation GetFiForPath(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    GridToFileInformation gtfi = row?.DataBoundItem as GridToFileInformation;
                    if (gtfi == null)
                        continue;
                    if (gtfi.FilePath != path)
                        continue;
                    return gtfi.Info;
                }
                return null;
            }
        }

        /// <summary>
        /// Clears the grid selection, then selects every row with this path, scrolls to it and
        /// shows the details tab (index 0). Without a match the grid is left with no selection.
        /// </summary>
        private void SwitchToDetails(string filepath)
        {
            using (LogManager.GetTracer(Logger))
            {
                _grid.ClearSelection();
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    if (row == null)
                        continue;

                    GridToFileInformation gtfi = row.DataBoundItem as GridToFileInformation;
                    if (gtfi == null)
                        continue;

                    if (gtfi.FilePath != filepath)
                        continue;

                    _grid.Rows[row.Index].Selected = true;
                    _grid.FirstDisplayedScrollingRowIndex = row.Index;
                    _tabInfos.SelectTab(0);
                }
            }
        }


        /// <summary>
        /// The folder dialog gets copies of the current folder lists, so cancelling changes
        /// nothing. On OK each listed folder is applied to FileInformation, and only the excluded
        /// ones are saved, joined by commas: A and B build ,A,B, and the leading comma is cut to
        /// give A,B. The current scan is not redone.
        /// </summary>
        private void EditFolders()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> included = new List<string>();
                List<string> excluded = new List<string>();
                foreach (string s in FileInformation.IncludedFolders)
                {
                    included.Add(s);
                }
                foreach (string s in FileInformation.ExcludedFolders)
                {
                    excluded.Add(s);
                }

                DlgFolderView view = new DlgFolderView(included, excluded);
                if (view.ShowDialog(this) != DialogResult.OK)
                    return;
                StringBuilder sb = new StringBuilder();
                foreach (string s in view.ExcludedFolders)
                {
                    sb.Append(@",");
                    sb.Append(s);
                    FileInformation.Exclude(s);
                }
                foreach (string s in view.IncludedFolders)
                {
                    FileInformation.Include(s);
                }
                PropertiesExcludedPaths = sb.Length > 0 ? sb.ToString().Substring(1) : string.Empty;
            }
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// Jumps from a path in the list to its grid row.
        /// </summary>
        private void LstFilesFoundDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ListBox lb = sender as ListBox;
                if (lb == null)
                    return;
                if (lb.SelectedItems.Count <= 0)
                    return;

                string path = lb.SelectedItem.ToString();
                _tabInfos.SelectTab(0); // Workaround zur Problembehebung. Nach Mausklick zum DatagridView smooth scroll bis zur dumm vorgegebenen Zelle(?)
                _tabInfos.SelectTab(1);
                SwitchToDetails(path);
            }
        }

        /// <summary>
        /// Jumps from the first selected grid row to its path in the list.
        /// </summary>
        private void GridDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataGridView grid = sender as DataGridView;
                DataGridViewRow r = grid?.SelectedRows.Count > 0 ? grid.SelectedRows[0] : null;
                GridToFileInformation row = r?.DataBoundItem as GridToFileInformation;

                if (row != null)
                {
                    SwitchToList(row.FilePath);
                }
            }
        }

        private void BtnSelectRootFolderClicked(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectSourceFolderAndStartScan();
            }
        }

        /// <summary>
        /// Cancelling the folder dialog leaves the root unchanged. A chosen folder is saved, set as
        /// the FileInformation root and scanned at once.
        /// </summary>
        private void SelectSourceFolderAndStartScan()
        {
            using (LogManager.GetTracer(Logger))
            {
                FolderBrowserDialogEx fd1 = new FolderBrowserDialogEx { SelectedPath = "", ShowNewFolderButton = false, ShowEditBox = true, Description = "Quellverzeichnis zur Analyse auswählen" };
                if (fd1.ShowDialog() != DialogResult.OK)
                    return;

                _txtRootFolder.Text = fd1.SelectedPath;
                PropertiesRootPath = _txtRootFolder.Text;
                FileInformation.RootPath = _txtRootFolder.Text;
                ReadIncludeFolder();
            }
        }

        /// <summary>
        /// Warns before runs that delete: when a category removes without saving, both prompts
        /// appear in turn. Yes to either prompt opens the settings and aborts. The user may then
        /// name the backup subfolder: Cancel aborts, while No or a cancelled name dialog keeps the
        /// timestamp name.
        /// </summary>
        private void BtnBackupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IsDelete)
                {
                    if (XMessageBox.Show("Dateien werden im Quellverzeichnis gelöscht, ohne sie zu sichern." + Environment.NewLine + Environment.NewLine +
                                         "Sie können in den Einstellungen festlegen, diese Daten im Backupverzeicnis zu sichern." + Environment.NewLine +
                                         "Möchten Sie die Einstellungen jetzt anpassen?",
                                               @"Einstellungen anpassen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "miveniaFilemanager.htm#Einstellungen") == DialogResult.Yes)
                    {
                        EditSettings();
                        return;
                    }
                }
                if (IsDeleteAny)
                {
                    if (XMessageBox.Show("Dateien werden im Quellverzeichnis gelöscht." + Environment.NewLine + Environment.NewLine +
                                         "Sie können in den Einstellungen festlegen, dass keine Dateien gelöscht werden." + Environment.NewLine +
                                         "Möchten Sie die Einstellungen jetzt anpassen?",
                                               @"Einstellungen anpassen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "miveniaFilemanager.htm#Einstellungen") == DialogResult.Yes)
                    {
                        EditSettings();
                        return;
                    }
                }

                // Reset first, so a name from an earlier run is not reused.
                NewSubfolderName = string.Empty;
                DialogResult dr = XMessageBox.Show("Verschobene Dateien werden im Zielverzeichnis in einem Unterverzeichnis abgelegt." + Environment.NewLine +
                                                   "Name des Unterverzeichnis z.B.:" + BackupTimestampFolder + Environment.NewLine + Environment.NewLine +
                                                   "Sie können hierzu auch einen eigenen sprechenden Namen vergeben (z.B. Duplikate)." + Environment.NewLine + Environment.NewLine +
                                                   "Möchten Sie jetzt einen sprechenden Verzeichnisnamen vergeben?",
                                                   @"Zielverzeichnis benennen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "miveniaFilemanager.htm#Einstellungen");

                if (dr == DialogResult.Cancel)
                    return;
                string newSubfolderName;
                if (dr == DialogResult.Yes && DlgEnterFolderName.EnterNewSubfolderName(BackupVerzeichnis, out newSubfolderName))
                    NewSubfolderName = newSubfolderName;
                ManageFiles();
            }
        }

        /// <summary>
        /// The total counts the later copies across the four duplicate lists, not the groups: two
        /// groups of three identical images give 4. Raw duplicates are included in the image count
        /// and shown again in brackets. The missing-date count appears only when
        /// ExifAnalyzer.SimpleAnalysis is false, i.e. after a full analysis.
        /// </summary>
        private void BtnShowDuplicatesClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                int countVideoDoubles = _lstDuplicatedVideos.Count;
                int countImageDoubles = _lstDuplicatedImages.Count;
                int countRawDoubles = _lstDuplicatedRaws.Count;
                int countOtherFilesDoubles = _lstDuplicatedOtherfiles.Count;
                int wrongCharFiles = _lstWrongCharfiles.Count;
                int countLongFilenames = _lstLongFilenames.Count;
                int countNoExifDate = _lstNoExifDate.Count;

                string msg =
                    string.Format(
                        "Es wurden {0} doppelte Dateien gefunden:" + Environment.NewLine + Environment.NewLine +
                        "{1} doppelte Videos" + Environment.NewLine +
                        "{2} doppelte Bilder - ({3} Raw)" + Environment.NewLine +
                        "{4} doppelte sonstige Dateien. " + Environment.NewLine + Environment.NewLine
                        , countVideoDoubles + countImageDoubles + countRawDoubles + countOtherFilesDoubles
                        , countVideoDoubles, countImageDoubles + countRawDoubles, countRawDoubles, countOtherFilesDoubles);

                if (wrongCharFiles > 0)
                {
                    msg = msg + Environment.NewLine + string.Format("{0} Dateien mit ungültigen Dateinamen für mivenia Import.", wrongCharFiles);
                }
                if (countLongFilenames > 0)
                {
                    msg = msg + Environment.NewLine + string.Format("{0} Dateien mit zu langen Dateinamen für Dateiname als Schlagwort beim mivenia Import.", countLongFilenames);
                }
                if (countNoExifDate > 0 && !ExifAnalyzer.SimpleAnalysis)
                {
                    msg = msg + Environment.NewLine + string.Format("{0} Dateien ohne EXIF Datum (DateTimeOriginal).", countNoExifDate);
                }
                XMessageBox.Show(msg, "Doppelte Dateien", false, "miveniaFilemanager.htm#Einstellungen");
            }
        }

        /// <summary>
        /// Asks the filter dialog for the criteria, updates the filter icon and count visibility,
        /// then rebuilds the path list and the grid from all files. A file must pass, in order: the
        /// name regex, the invalid-character test on the complete path, the long-name test, the
        /// last-changed range (both ends included) and its type check. Images and raws can be
        /// limited further to duplicates, to files without an original date, or to both; videos and
        /// others only to duplicates. Files of any other type never appear.
        /// </summary>
        private void BtnFilterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool active = DlgFilterFileType.GetFilterElements(_allFileInfos,
                                                                  EnumeratorHelper.Count(AllImages), EnumeratorHelper.Count(AllRaws),
                                                                  EnumeratorHelper.Count(AllVideos), EnumeratorHelper.Count(AllOtherfiles),
                        EnumeratorHelper.Count(AllWrongCharFiles), EnumeratorHelper.Count(AllLongFilenames),
                        out List<string> fileTypes, out bool wrongCharactersChecked, out bool longFilenameChecked, out bool datumChecked,
                        out DateTime fromTime, out DateTime toTime,
                        out bool limitToDuplicates, out bool limitToMetafilesWithout, out string fileNamePattern);

                _btnFilter.Image = active ? Resources.FilterAktiv : Resources.Filter;
                _lblSortedElementsLabel.Visible = active;
                _lblSortedElementsCount.Visible = active;

                // An active filter with no type selected returns before anything is cleared, so
                // the grid keeps its previous rows.
                if (active && fileTypes.Count == 0)
                    return;

                List<GridToFileInformation> lstAllGrid = new List<GridToFileInformation>();
                _lstFilesFound.Items.Clear();

                // Without an active filter every type passes.
                bool bImageChecked = !active || fileTypes.Contains(@"Bild");
                bool bRawChecked = !active || fileTypes.Contains(@"Raw");
                bool bVideoChecked = !active || fileTypes.Contains(@"Video");
                bool bUnknownChecked = !active || fileTypes.Contains(@"???");

                bool filterFilenamePattern = !string.IsNullOrEmpty(fileNamePattern);
                bool filterWrongChars = wrongCharactersChecked;
                bool filterLongFilenames = longFilenameChecked;
                Regex fileNameRegex = null;
                if (filterFilenamePattern)
                {
                    try
                    {
                        fileNameRegex = new Regex(fileNamePattern);
                    }
                    catch (ArgumentException)
                    {
                        XMessageBox.Show(@"Der eingegebene reguläre Ausdruck im Filter ist ungültig" + Environment.NewLine +
                           @"Eingegebener Ausdruck: " + fileNamePattern + Environment.NewLine + Environment.NewLine +
                           @"Weitere Informationen zum Aufbau von regulären Ausdrücken finden Sie hier:" + Environment.NewLine +
                           @"https://de.wikipedia.org/wiki/Regul%C3%A4rer_Ausdruck" + Environment.NewLine + Environment.NewLine +
                           @"Es wird derzeit nicht nach dem Pattern gefiltert. Um das zu ändern, " + Environment.NewLine +
                           @"korrigieren Sie Ihre Einstellung und versuchen es anschließend erneut.",
                           @"Regulärer Ausdruck", false, "miveniaFilemanager.htm#Einstellungen");
                        // An invalid pattern is reported and ignored, and the other criteria still
                        // apply.
                        filterFilenamePattern = false;
                    }
                }
                foreach (FileInformation fi in _allFileInfos)
                {
                    if (filterFilenamePattern && !fileNameRegex.IsMatch(fi.FileName))
                        continue;

                    if (filterWrongChars && !ContainsWrongMiveniaChar(fi.CompletePath))
                        continue;

                    if (filterLongFilenames && (fi.FileNameWithoutExtension.Length <= MaxLenFileName))
                        continue;

                    if (datumChecked && ((fi.LastChanged < fromTime) || (fi.LastChanged > toTime)))
                        continue;

                    switch (fi.FileType)
                    {
                        case @"Bild":
                            if (!bImageChecked)
                                continue;
                            if (limitToMetafilesWithout && limitToDuplicates)
                            {
                                if (!fi.HasDateTimeOriginal && _lstDuplicatedImages.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else if (limitToMetafilesWithout)
                            {
                                if (!fi.HasDateTimeOriginal)
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else if (limitToDuplicates)
                            {
                                if (_lstDuplicatedImages.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else
                            {
                                lstAllGrid.Add(new GridToFileInformation(fi));
                                _lstFilesFound.Items.Add(fi.CompletePath);
                            }
                            break;
                        case @"Raw":
                            if (!bRawChecked)
                                continue;
                            if (limitToMetafilesWithout && limitToDuplicates)
                            {
                                if (!fi.HasDateTimeOriginal && _lstDuplicatedRaws.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else if (limitToMetafilesWithout)
                            {
                                if (!fi.HasDateTimeOriginal)
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else if (limitToDuplicates)
                            {
                                if (_lstDuplicatedRaws.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else
                            {
                                lstAllGrid.Add(new GridToFileInformation(fi));
                                _lstFilesFound.Items.Add(fi.CompletePath);
                            }
                            break;

                        case @"Video":
                            if (!bVideoChecked)
                                continue;
                            if (limitToDuplicates)
                            {
                                if (_lstDuplicatedVideos.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else
                            {
                                lstAllGrid.Add(new GridToFileInformation(fi));
                                _lstFilesFound.Items.Add(fi.CompletePath);
                            }
                            break;

                        case @"???":
                            if (!bUnknownChecked)
                                continue;
                            if (limitToDuplicates)
                            {
                                if (_lstDuplicatedOtherfiles.Contains(fi))
                                {
                                    lstAllGrid.Add(new GridToFileInformation(fi));
                                    _lstFilesFound.Items.Add(fi.CompletePath);
                                }
                            }
                            else
                            {
                                lstAllGrid.Add(new GridToFileInformation(fi));
                                _lstFilesFound.Items.Add(fi.CompletePath);
                            }
                            break;
                    }
                }

                // The shown count is the filtered row count; _lblCountFiles keeps the scan total.
                _lblSortedElementsCount.Text = lstAllGrid.Count.ToString();
                _grid.DataSource = SortableBindingList<GridToFileInformation>.GetList(lstAllGrid);
            }
        }

        #endregion

        #region Kontextmenu

        /// <summary>
        /// Removes each handler before adding it, so every menu item has its click handler once;
        /// Open with and Open folder are wired in InitializeComponent instead.
        /// </summary>
        private void UpdateCtxEvents()
        {
            _ctxMenuopenFile.Click -= CtxMenuOpenFileClick;
            _ctxMenuopenFile.Click += CtxMenuOpenFileClick;
            _deleteFile.Click -= CtxMenuDeleteFileClick;
            _deleteFile.Click += CtxMenuDeleteFileClick;
            _renameFile.Click -= CtxMenuRenameFileClick;
            _renameFile.Click += CtxMenuRenameFileClick;
            _showDuplicates.Click -= CtxMenuShowDuplicatesClick;
            _showDuplicates.Click += CtxMenuShowDuplicatesClick;
            _fileShowPath.Click -= CtxMenuFileShowPathClick;
            _fileShowPath.Click += CtxMenuFileShowPathClick;
            _fileShowDetails.Click -= CtxMenuFileShowDetailsClick;
            _fileShowDetails.Click += CtxMenuFileShowDetailsClick;
            _copyPathToClipboard.Click -= CtxMenuCopyPathToClipboardClick;
            _copyPathToClipboard.Click += CtxMenuCopyPathToClipboardClick;
        }

        /// <summary>
        /// Opens the file with the application the shell associates with it.
        /// </summary>
        private void CtxMenuOpenFileClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                    Process.Start(_fiInContext.CompletePath);
            }
        }

        /// <summary>
        /// Lets the user pick an executable, then starts it with the file path as argument.
        /// </summary>
        private void CtxMenuOpenFileWithClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    _openFileDialog.FileName = string.Empty;
                    _openFileDialog.Filter = @"Programme (*.exe)|*.exe";
                    _openFileDialog.Title = @"Bitte wählen Sie das Programm aus";
                    if (_openFileDialog.ShowDialog() == DialogResult.OK)
                        Process.Start(_openFileDialog.FileName, _fiInContext.CompletePath);
                }
            }
        }

        /// <summary>
        /// With several grid rows selected, all of them are deleted after a confirmation; otherwise
        /// only the context file is deleted, without asking.
        /// </summary>
        private void CtxMenuDeleteFileClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    if (_grid.SelectedRows.Count > 1)
                    {
                        DeleteSelectedRows();
                    }
                    else
                    {
                        RemoveFile(_fiInContext);
                    }
                }
            }
        }

        /// <summary>
        /// Renaming is limited to one file; with more rows selected the click does nothing.
        /// </summary>
        private void CtxMenuRenameFileClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    if (_grid.SelectedRows.Count > 1)
                        return;

                    string path, originalName;

                    if (DlgRenameFile.EnterNewFilename(_fiInContext.CompletePath, out path, out originalName))
                        RenameFile(_fiInContext, path);
                }
            }
        }

        private void CtxMenuCopyPathToClipboardClick(object sender, EventArgs e)
        {
            if (_fiInContext != null)
                Clipboard.SetText(_fiInContext.CompletePath);
        }

        private void CtxMenuFileShowPathClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    SwitchToList(_fiInContext.CompletePath);
                }
            }
        }

        private void CtxMenuFileShowDetailsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    SwitchToDetails(_fiInContext.CompletePath);
                }
            }
        }

        /// <summary>
        /// Adjusts the items before the menu shows. From the path list, details can be shown, but
        /// the path view and rename cannot. From the grid, rename needs exactly one selected row.
        /// </summary>
        private void CtxMenuContextMenuOpening(object sender, CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_contextOnGrid)
                {
                    _fileShowDetails.Enabled = true;
                    _fileShowPath.Enabled = false;
                    _renameFile.Enabled = false;
                }
                if (_contextOnGrid)
                    _renameFile.Enabled = _grid.SelectedRows.Count == 1;
            }
        }
        /// <summary>
        /// Show duplicates is enabled only when the context file's key maps to more than one file.
        /// </summary>
        private void CtxMenuOpened(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext != null)
                {
                    _showDuplicates.Enabled = false;
                    if (_mapItemKeys.ContainsKey(_fiInContext.Key.Key()))
                        _showDuplicates.Enabled = _mapItemKeys[_fiInContext.Key.Key()].Count > 1;
                }
            }
        }

        /// <summary>
        /// Opens the folder that contains the context file in the shell.
        /// </summary>
        private void CtxMenuOpenFolderClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext == null)
                    return;

                string folder = Path.GetDirectoryName(_fiInContext.CompletePath);
                if (!string.IsNullOrEmpty(folder))
                    Process.Start(folder);
            }
        }

        /// <summary>
        /// Lists the other files of the context file's key group that still exist. On Yes it opens
        /// each existing member, the context file included, with its associated application. Each
        /// opened file gets a watcher, and a rename or delete then goes to
        /// HandleExternalFileDeletion.
        /// </summary>
        private void CtxMenuShowDuplicatesClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_fiInContext == null)
                    return;

                string key = _fiInContext.Key.Key();
                string msg = "Duplikate zu " + _fiInContext.FileName + @":" + Environment.NewLine + Environment.NewLine;
                // The message leaves out the context file itself and members already gone from
                // disk.
                foreach (var fi in _mapItemKeys[key])
                {
                    if (fi.CompletePath == _fiInContext.CompletePath)
                        continue;

                    if (!File.Exists(fi.CompletePath))
                        continue;

                    msg = msg + fi.CompletePath + Environment.NewLine;
                }
                if (XMessageBox.Show(msg + Environment.NewLine + Environment.NewLine + "Möchten Sie alle Duplikate anzeigen?", "Duplikate",
                     MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "miveniaFilemanager.htm#Einstellungen") != DialogResult.Yes)
                    return;
                foreach (var fi in _mapItemKeys[key])
                {
                    if (!File.Exists(fi.CompletePath))
                        continue;
                    string path = Path.GetDirectoryName(fi.CompletePath) ?? ".\\";
                    string filename = Path.GetFileName(fi.CompletePath);
                    if (string.IsNullOrEmpty(filename))
                        continue;

                    // Watching ends after the first rename or delete, when
                    // HandleExternalFileDeletion disposes the watcher.
                    FileSystemWatcher watcher = new FileSystemWatcher(path, filename)
                    {
                        IncludeSubdirectories = true
                    };
                    watcher.Renamed += FileSystemWatcherRenamed;
                    watcher.Deleted += OnFileSystemWatcherDeleted;
                    watcher.EnableRaisingEvents = true;

                    Process.Start(fi.CompletePath);
                }
            }
        }

        private void OnFileSystemWatcherDeleted(object sender, FileSystemEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HandleExternalFileDeletion(sender, e.FullPath);
            }
        }

        /// <summary>
        /// Watcher events arrive on a thread-pool thread; this disposes the watcher after its first
        /// event, and RemoveItem marshals the removal of entries with the reported path to the UI
        /// thread.
        /// </summary>
        private void HandleExternalFileDeletion(object sender, string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                FileSystemWatcher watcher = sender as FileSystemWatcher;
                watcher?.Dispose();
                RemoveItem(path);
            }
        }

        private void FileSystemWatcherRenamed(object sender, RenamedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HandleExternalFileDeletion(sender, e.FullPath);
            }
        }

        #endregion

        #region eventhandler buttons

        /// <summary>
        /// Keeps the reread and cleanup buttons in step with the root text.
        /// </summary>
        private void TxtRootFolderTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableRefreshDirectory();
            }
        }

        /// <summary>
        /// Only requests cancellation; each worker loop checks CancellationPending after a file,
        /// and the button stays disabled until the next run enables it.
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnCancel.Enabled = false;
                if (_workerThreadManageFiles.IsBusy)
                    _workerThreadManageFiles.CancelAsync();
                if (_workerThreadFind.IsBusy)
                    _workerThreadFind.CancelAsync();
            }
        }

        /// <summary>
        /// After confirmation, discards all results and scans the same root again.
        /// </summary>
        private void BtnRereadFolderClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (XMessageBox.Show("Dateien im Quellverzeichnis erneut analysieren" + Environment.NewLine +
                                     "Quellverzeichnis: " + _txtRootFolder.Text + Environment.NewLine + Environment.NewLine +
                                     "Zur erneuten Analyse werden die derzeit ermittelten Ergebnisse verworfen." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Möchten Sie die Datein im konfigurierten Ordner wirklich erneut analysieren?",
                                     "Quellverzeichnis erneut analysieren",
                                     MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true,
                                     "miveniaFilemanager.htm#Funktionen") != DialogResult.Yes)
                    return;

                Clear();
                ReadIncludeFolder();
            }
        }

        /// <summary>
        /// After confirmation, runs the empty-folder cleanup on the UI thread; the root itself is
        /// kept.
        /// </summary>
        private void BtnCleanupEmptySubfoldersClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_txtRootFolder.Text) || !Directory.Exists(_txtRootFolder.Text))
                {
                    Logger.Error(@"Verzeichnis existiert nicht...");
                    return;
                }

                if (XMessageBox.Show("Leere Unterverzeichnisse im Quellverzeichnis löschen" + Environment.NewLine +
                                     "Quellverzeichnis: " + _txtRootFolder.Text + Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie die leeren Unterverzeichnisse löschen?",
                                     "Unterverzeichnisse löschen",
                                     MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true,
                                     "miveniaFilemanager.htm#Funktionen") != DialogResult.Yes)
                    return;

                Logger.Info(@"Lösche leere Verzeichnisse unter " + _txtRootFolder.Text);
                RemoveEmptyDirectory(_txtRootFolder.Text);
            }
        }


        /// <summary>
        /// Yields each selected row's bound item, or null for a row without one.
        /// </summary>
        private IEnumerable<GridToFileInformation> SelectedDisplays()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (DataGridViewRow selectedRow in _grid.SelectedRows)
                {
                    yield return selectedRow.DataBoundItem as GridToFileInformation;
                }
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        private static bool ConfirmDelete(IEnumerable<GridToFileInformation> selected)
        {
            using (LogManager.GetTracer(Logger))
            {
                string count = @"Es würden aktuell " + selected.Count().ToString() + " Dateien gelöscht.";
                if (XMessageBox.Show("Löschen ausgewählter Dateien" + Environment.NewLine + Environment.NewLine + count + Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie die markierten Dateien löschen?", "Löschen markierter Zeilen",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,
                                     "miveniaFilemanager.htm#Einstellungen") != DialogResult.Yes)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// After confirmation, hands the delete to GridFormatter under the operation name that
        /// GridFormatterBusinessObjectOperationExecuted handles.
        /// </summary>
        private void DeleteSelectedRows()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ConfirmDelete(SelectedDisplays().ToArray()))
                    return;
                GridFormatter.ExecuteOperation(_grid, OperationDelete);
            }
        }
        /// <summary>
        /// Acts only on delete operations whose sender is a grid; other operations and senders are
        /// ignored.
        /// </summary>
        private void GridFormatterBusinessObjectOperationExecuted(object[] selectedItems, string operation, object sender)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (sender is DataGridView)
                {
                    switch (operation)
                    {
                        case OperationDelete:
                            DeleteSelectedItems(selectedItems);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Stops at the first item that is not a grid row object; a file that cannot be deleted is
        /// reported, but the loop goes on.
        /// </summary>
        private void DeleteSelectedItems(IEnumerable<object> selectedItems)
        {
            foreach (object selectedItem in selectedItems)
            {
                if (!DeleteSelectedItem(selectedItem))
                    return;
            }
        }

        /// <summary>
        /// Deletes by path after resetting the attributes; the return value tells only whether the
        /// item had the right type.
        /// </summary>
        private bool DeleteSelectedItem(object selectedItem)
        {
            using (LogManager.GetTracer(Logger))
            {
                GridToFileInformation gtf = selectedItem as GridToFileInformation;
                if (gtf == null)
                    return false;

                try
                {
                    File.SetAttributes(gtf.FilePath, FileAttributes.Normal);
                    File.Delete(gtf.FilePath);
                    RemoveItem(gtf.FilePath);
                    Logger.Info(@"Datei gelöscht: " + gtf.FilePath);
                }
                catch (Exception e)
                {
                    string msg = @"Problem beim Löschen einer Datei" + Environment.NewLine +
                                 @"Datei: " + gtf.FilePath + Environment.NewLine +
                                 @"Fehler: " + e.Message;
                    XMessageBox.Show(msg, @"Datei Löschen");
                    Logger.Error(msg);
                }
                return true;
            }
        }

        private void BtnSettingsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }

        private void LlFoldersConfigLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditFolders();
            }
        }
        #endregion

        #region Override standard

        public override string ToString()
        {
            return @"mivenia File Manager";
        }

        /// <summary>
        /// The panel contributes no settings entries; its options are read from the file-manager
        /// options instead.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the grid is read-only with full-row selection and fixed columns bound
        /// to GridToFileInformation properties; the path column is hidden but used to match rows.
        /// The path list gets the context menu directly, while the grid shows it from
        /// GridDetailsMouseUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgFileManager));
            this._txtRootFolder = new System.Windows.Forms.TextBox();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._ctxMenuopenFile = new System.Windows.Forms.ToolStripMenuItem();
            this._openFileWith = new System.Windows.Forms.ToolStripMenuItem();
            this._openFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._deleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this._renameFile = new System.Windows.Forms.ToolStripMenuItem();
            this._copyPathToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this._showDuplicates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._fileShowPath = new System.Windows.Forms.ToolStripMenuItem();
            this._fileShowDetails = new System.Windows.Forms.ToolStripMenuItem();
            this._lblQuellVerzeichnis = new System.Windows.Forms.Label();
            this.gridTOFileInformationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._lblSortedElementsCount = new System.Windows.Forms.Label();
            this._lblSortedElementsLabel = new System.Windows.Forms.Label();
            this._lblDragOutHint = new System.Windows.Forms.Label();
            this._btnCleanupEmptySubfolders = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnRereadFolder = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnFilter = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnShowDuplicates = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnProcessFiles = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectRootFolder = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._tsLabelDateien = new System.Windows.Forms.Label();
            this._tsRestZeit = new System.Windows.Forms.Label();
            this._tsDateienPerSek = new System.Windows.Forms.Label();
            this._tsEnde = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._btnCancel = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lblCountFiles = new System.Windows.Forms.Label();
            this._lblRemainingTime = new System.Windows.Forms.Label();
            this._lblFilesPerSec = new System.Windows.Forms.Label();
            this._lblEnde = new System.Windows.Forms.Label();
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnSettings = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._llFoldersConfig = new System.Windows.Forms.LinkLabel();
            this._tabInfos = new System.Windows.Forms.TabControl();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this._grid = new System.Windows.Forms.DataGridView();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeBytesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExifDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastChaangedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.durationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageFiles = new System.Windows.Forms.TabPage();
            this._lstFilesFound = new System.Windows.Forms.ListBox();
            this._contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTOFileInformationBindingSource)).BeginInit();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this._tabInfos.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this.tabPageFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // _txtRootFolder
            // 
            this._txtRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtRootFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtRootFolder.Enabled = false;
            this._txtRootFolder.Location = new System.Drawing.Point(123, 115);
            this._txtRootFolder.Name = "_txtRootFolder";
            this._txtRootFolder.Size = new System.Drawing.Size(626, 13);
            this._txtRootFolder.TabIndex = 1;
            this._txtRootFolder.TextChanged += new System.EventHandler(this.TxtRootFolderTextChanged);
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctxMenuopenFile,
            this._openFileWith,
            this._openFolder,
            this.toolStripMenuItem2,
            this._deleteFile,
            this._renameFile,
            this._copyPathToClipboard,
            this._showDuplicates,
            this.toolStripMenuItem1,
            this._fileShowPath,
            this._fileShowDetails});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(219, 214);
            this._contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CtxMenuContextMenuOpening);
            // 
            // _ctxMenuopenFile
            // 
            this._ctxMenuopenFile.Image = global::com.mivenia.telvoBex.Properties.Resources.Openfile;
            this._ctxMenuopenFile.Name = "_ctxMenuopenFile";
            this._ctxMenuopenFile.Size = new System.Drawing.Size(218, 22);
            this._ctxMenuopenFile.Text = "Öffnen";
            // 
            // _openFileWith
            // 
            this._openFileWith.Name = "_openFileWith";
            this._openFileWith.Size = new System.Drawing.Size(218, 22);
            this._openFileWith.Text = "Öffnen mit...";
            this._openFileWith.Click += new System.EventHandler(this.CtxMenuOpenFileWithClick);
            // 
            // _openFolder
            // 
            this._openFolder.Name = "_openFolder";
            this._openFolder.Size = new System.Drawing.Size(218, 22);
            this._openFolder.Text = "Ordner öffnen";
            this._openFolder.Click += new System.EventHandler(this.CtxMenuOpenFolderClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(215, 6);
            // 
            // _deleteFile
            // 
            this._deleteFile.Image = global::com.mivenia.telvoBex.Properties.Resources.DeleteDocument;
            this._deleteFile.Name = "_deleteFile";
            this._deleteFile.Size = new System.Drawing.Size(218, 22);
            this._deleteFile.Text = "Löschen";
            // 
            // _renameFile
            // 
            this._renameFile.Image = global::com.mivenia.telvoBex.Properties.Resources.Renamefile;
            this._renameFile.Name = "_renameFile";
            this._renameFile.Size = new System.Drawing.Size(218, 22);
            this._renameFile.Text = "Umbenennen";
            // 
            // _copyPathToClipboard
            // 
            this._copyPathToClipboard.Image = global::com.mivenia.telvoBex.Properties.Resources.Copy;
            this._copyPathToClipboard.Name = "_copyPathToClipboard";
            this._copyPathToClipboard.Size = new System.Drawing.Size(218, 22);
            this._copyPathToClipboard.Text = "Pfad in die Zwischenablage";
            // 
            // _showDuplicates
            // 
            this._showDuplicates.Image = global::com.mivenia.telvoBex.Properties.Resources.FindList;
            this._showDuplicates.Name = "_showDuplicates";
            this._showDuplicates.Size = new System.Drawing.Size(218, 22);
            this._showDuplicates.Text = "Duplikate anzeigen";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 6);
            // 
            // _fileShowPath
            // 
            this._fileShowPath.Image = global::com.mivenia.telvoBex.Properties.Resources.List;
            this._fileShowPath.Name = "_fileShowPath";
            this._fileShowPath.Size = new System.Drawing.Size(218, 22);
            this._fileShowPath.Text = "Pfad anzeigen";
            // 
            // _fileShowDetails
            // 
            this._fileShowDetails.Image = global::com.mivenia.telvoBex.Properties.Resources.Table;
            this._fileShowDetails.Name = "_fileShowDetails";
            this._fileShowDetails.Size = new System.Drawing.Size(218, 22);
            this._fileShowDetails.Text = "Details anzeigen";
            // 
            // _lblQuellVerzeichnis
            // 
            this._lblQuellVerzeichnis.AutoSize = true;
            this._lblQuellVerzeichnis.Location = new System.Drawing.Point(33, 115);
            this._lblQuellVerzeichnis.Name = "_lblQuellVerzeichnis";
            this._lblQuellVerzeichnis.Size = new System.Drawing.Size(84, 13);
            this._lblQuellVerzeichnis.TabIndex = 11;
            this._lblQuellVerzeichnis.Text = "Quellverzeichnis";
            // 
            // gridTOFileInformationBindingSource
            // 
            this.gridTOFileInformationBindingSource.DataSource = typeof(GridToFileInformation);
            // 
            // _openFileDialog
            // 
            this._openFileDialog.FileName = "openFileDialog1";
            // 
            // _lblSortedElementsCount
            // 
            this._lblSortedElementsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblSortedElementsCount.Location = new System.Drawing.Point(767, 39);
            this._lblSortedElementsCount.Name = "_lblSortedElementsCount";
            this._lblSortedElementsCount.Size = new System.Drawing.Size(45, 13);
            this._lblSortedElementsCount.TabIndex = 26;
            this._lblSortedElementsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lblSortedElementsCount.Visible = false;
            // 
            // _lblSortedElementsLabel
            // 
            this._lblSortedElementsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblSortedElementsLabel.AutoSize = true;
            this._lblSortedElementsLabel.Location = new System.Drawing.Point(672, 137);
            this._lblSortedElementsLabel.Name = "_lblSortedElementsLabel";
            this._lblSortedElementsLabel.Size = new System.Drawing.Size(99, 13);
            this._lblSortedElementsLabel.TabIndex = 27;
            this._lblSortedElementsLabel.Text = "angezeigte Dateien";
            this._lblSortedElementsLabel.Visible = false;
            // 
            // _lblDragOutHint
            // 
            this._lblDragOutHint.AutoSize = true;
            this._lblDragOutHint.Location = new System.Drawing.Point(190, 136);
            this._lblDragOutHint.Name = "_lblDragOutHint";
            this._lblDragOutHint.Size = new System.Drawing.Size(97, 13);
            this._lblDragOutHint.TabIndex = 28;
            this._lblDragOutHint.Text = "Drag Out mit CTRL";
            this._lblDragOutHint.Visible = false;
            // 
            // _btnCleanupEmptySubfolders
            // 
            this._btnCleanupEmptySubfolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCleanupEmptySubfolders.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCleanupEmptySubfolders.Enabled = false;
            this._btnCleanupEmptySubfolders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCleanupEmptySubfolders.FlatAppearance.BorderSize = 0;
            this._btnCleanupEmptySubfolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCleanupEmptySubfolders.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete_List;
            this._btnCleanupEmptySubfolders.Location = new System.Drawing.Point(755, 111);
            this._btnCleanupEmptySubfolders.Name = "_btnCleanupEmptySubfolders";
            this._btnCleanupEmptySubfolders.Size = new System.Drawing.Size(18, 18);
            this._btnCleanupEmptySubfolders.TabIndex = 32;
            this._btnCleanupEmptySubfolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCleanupEmptySubfolders.UseVisualStyleBackColor = true;
            this._btnCleanupEmptySubfolders.Click += new System.EventHandler(this.BtnCleanupEmptySubfoldersClick);
            // 
            // _btnRereadFolder
            // 
            this._btnRereadFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRereadFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRereadFolder.Enabled = false;
            this._btnRereadFolder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRereadFolder.FlatAppearance.BorderSize = 0;
            this._btnRereadFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRereadFolder.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRereadFolder.Location = new System.Drawing.Point(779, 112);
            this._btnRereadFolder.Name = "_btnRereadFolder";
            this._btnRereadFolder.Size = new System.Drawing.Size(18, 18);
            this._btnRereadFolder.TabIndex = 30;
            this._btnRereadFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnRereadFolder.UseVisualStyleBackColor = true;
            this._btnRereadFolder.Click += new System.EventHandler(this.BtnRereadFolderClick);
            // 
            // _btnFilter
            // 
            this._btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFilter.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnFilter.FlatAppearance.BorderSize = 0;
            this._btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFilter.Image = global::com.mivenia.telvoBex.Properties.Resources.Filter;
            this._btnFilter.Location = new System.Drawing.Point(803, 112);
            this._btnFilter.Name = "_btnFilter";
            this._btnFilter.Size = new System.Drawing.Size(18, 18);
            this._btnFilter.TabIndex = 25;
            this._btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnFilter.UseVisualStyleBackColor = true;
            this._btnFilter.Visible = false;
            this._btnFilter.Click += new System.EventHandler(this.BtnFilterClick);
            // 
            // _btnShowDuplicates
            // 
            this._btnShowDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnShowDuplicates.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowDuplicates.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnShowDuplicates.FlatAppearance.BorderSize = 0;
            this._btnShowDuplicates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowDuplicates.Image = global::com.mivenia.telvoBex.Properties.Resources.Duplicates;
            this._btnShowDuplicates.Location = new System.Drawing.Point(827, 112);
            this._btnShowDuplicates.Name = "_btnShowDuplicates";
            this._btnShowDuplicates.Size = new System.Drawing.Size(18, 18);
            this._btnShowDuplicates.TabIndex = 23;
            this._btnShowDuplicates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnShowDuplicates.UseVisualStyleBackColor = true;
            this._btnShowDuplicates.Click += new System.EventHandler(this.BtnShowDuplicatesClick);
            // 
            // _btnProcessFiles
            // 
            this._btnProcessFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnProcessFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnProcessFiles.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnProcessFiles.FlatAppearance.BorderSize = 0;
            this._btnProcessFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnProcessFiles.Image = global::com.mivenia.telvoBex.Properties.Resources.ExportFiles;
            this._btnProcessFiles.Location = new System.Drawing.Point(851, 112);
            this._btnProcessFiles.Name = "_btnProcessFiles";
            this._btnProcessFiles.Size = new System.Drawing.Size(18, 18);
            this._btnProcessFiles.TabIndex = 22;
            this._btnProcessFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnProcessFiles.UseVisualStyleBackColor = true;
            this._btnProcessFiles.Click += new System.EventHandler(this.BtnBackupClick);
            // 
            // _btnSelectRootFolder
            // 
            this._btnSelectRootFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectRootFolder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectRootFolder.FlatAppearance.BorderSize = 0;
            this._btnSelectRootFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectRootFolder.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectRootFolder.Location = new System.Drawing.Point(6, 112);
            this._btnSelectRootFolder.Name = "_btnSelectRootFolder";
            this._btnSelectRootFolder.Size = new System.Drawing.Size(18, 18);
            this._btnSelectRootFolder.TabIndex = 0;
            this._btnSelectRootFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectRootFolder.UseVisualStyleBackColor = true;
            this._btnSelectRootFolder.Click += new System.EventHandler(this.BtnSelectRootFolderClicked);
            // 
            // _tsLabelDateien
            // 
            this._tsLabelDateien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._tsLabelDateien.AutoSize = true;
            this._tsLabelDateien.Location = new System.Drawing.Point(1, 490);
            this._tsLabelDateien.Name = "_tsLabelDateien";
            this._tsLabelDateien.Size = new System.Drawing.Size(44, 13);
            this._tsLabelDateien.TabIndex = 33;
            this._tsLabelDateien.Text = "Dateien";
            // 
            // _tsRestZeit
            // 
            this._tsRestZeit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._tsRestZeit.AutoSize = true;
            this._tsRestZeit.Location = new System.Drawing.Point(79, 490);
            this._tsRestZeit.Name = "_tsRestZeit";
            this._tsRestZeit.Size = new System.Drawing.Size(45, 13);
            this._tsRestZeit.TabIndex = 34;
            this._tsRestZeit.Text = "Restzeit";
            // 
            // _tsDateienPerSek
            // 
            this._tsDateienPerSek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._tsDateienPerSek.AutoSize = true;
            this._tsDateienPerSek.Location = new System.Drawing.Point(158, 490);
            this._tsDateienPerSek.Name = "_tsDateienPerSek";
            this._tsDateienPerSek.Size = new System.Drawing.Size(66, 13);
            this._tsDateienPerSek.TabIndex = 35;
            this._tsDateienPerSek.Text = "Dateien/sek";
            // 
            // _tsEnde
            // 
            this._tsEnde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._tsEnde.AutoSize = true;
            this._tsEnde.Location = new System.Drawing.Point(258, 490);
            this._tsEnde.Name = "_tsEnde";
            this._tsEnde.Size = new System.Drawing.Size(32, 13);
            this._tsEnde.TabIndex = 36;
            this._tsEnde.Text = "Ende";
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressBar.Location = new System.Drawing.Point(362, 491);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(268, 10);
            this._progressBar.TabIndex = 37;
            this._progressBar.Visible = false;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCancel.Enabled = false;
            this._btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCancel.FlatAppearance.BorderSize = 0;
            this._btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnCancel.Location = new System.Drawing.Point(636, 487);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(18, 18);
            this._btnCancel.TabIndex = 38;
            this._btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Visible = false;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _lblCountFiles
            // 
            this._lblCountFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblCountFiles.AutoSize = true;
            this._lblCountFiles.Location = new System.Drawing.Point(51, 490);
            this._lblCountFiles.Name = "_lblCountFiles";
            this._lblCountFiles.Size = new System.Drawing.Size(10, 13);
            this._lblCountFiles.TabIndex = 39;
            this._lblCountFiles.Text = "-";
            // 
            // _lblRemainingTime
            // 
            this._lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblRemainingTime.AutoSize = true;
            this._lblRemainingTime.Location = new System.Drawing.Point(130, 490);
            this._lblRemainingTime.Name = "_lblRemainingTime";
            this._lblRemainingTime.Size = new System.Drawing.Size(10, 13);
            this._lblRemainingTime.TabIndex = 40;
            this._lblRemainingTime.Text = "-";
            // 
            // _lblFilesPerSec
            // 
            this._lblFilesPerSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblFilesPerSec.AutoSize = true;
            this._lblFilesPerSec.Location = new System.Drawing.Point(230, 490);
            this._lblFilesPerSec.Name = "_lblFilesPerSec";
            this._lblFilesPerSec.Size = new System.Drawing.Size(10, 13);
            this._lblFilesPerSec.TabIndex = 41;
            this._lblFilesPerSec.Text = "-";
            // 
            // _lblEnde
            // 
            this._lblEnde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblEnde.AutoSize = true;
            this._lblEnde.Location = new System.Drawing.Point(296, 490);
            this._lblEnde.Name = "_lblEnde";
            this._lblEnde.Size = new System.Drawing.Size(10, 13);
            this._lblEnde.TabIndex = 42;
            this._lblEnde.Text = "-";
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this._lblDragOutHint);
            this._groupAll.Controls.Add(this._btnCleanupEmptySubfolders);
            this._groupAll.Controls.Add(this._btnRereadFolder);
            this._groupAll.Controls.Add(this._lblSortedElementsLabel);
            this._groupAll.Controls.Add(this._btnFilter);
            this._groupAll.Controls.Add(this._btnShowDuplicates);
            this._groupAll.Controls.Add(this._btnProcessFiles);
            this._groupAll.Controls.Add(this._lblQuellVerzeichnis);
            this._groupAll.Controls.Add(this._txtRootFolder);
            this._groupAll.Controls.Add(this._btnSelectRootFolder);
            this._groupAll.Controls.Add(this._llFoldersConfig);
            this._groupAll.Controls.Add(this._tabInfos);
            this._groupAll.Controls.Add(this._progressBar);
            this._groupAll.Controls.Add(this._tsLabelDateien);
            this._groupAll.Controls.Add(this._lblEnde);
            this._groupAll.Controls.Add(this._tsRestZeit);
            this._groupAll.Controls.Add(this._lblSortedElementsCount);
            this._groupAll.Controls.Add(this._lblFilesPerSec);
            this._groupAll.Controls.Add(this._tsDateienPerSek);
            this._groupAll.Controls.Add(this._lblRemainingTime);
            this._groupAll.Controls.Add(this._tsEnde);
            this._groupAll.Controls.Add(this._lblCountFiles);
            this._groupAll.Controls.Add(this._btnCancel);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(785, 428);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(889, 509);
            this._groupAll.TabIndex = 43;
            this._groupAll.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._btnSettings);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Location = new System.Drawing.Point(6, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 93);
            this.panel1.TabIndex = 72;
            // 
            // _btnSettings
            // 
            this._btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSettings.FlatAppearance.BorderSize = 0;
            this._btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools;
            this._btnSettings.Location = new System.Drawing.Point(845, 7);
            this._btnSettings.Name = "_btnSettings";
            this._btnSettings.Size = new System.Drawing.Size(18, 18);
            this._btnSettings.TabIndex = 44;
            this._btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSettings.UseVisualStyleBackColor = true;
            this._btnSettings.Click += new System.EventHandler(this.BtnSettingsClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(814, 40);
            this.lblDescription.TabIndex = 52;
            this.lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(76, 25);
            this.lblHeader.TabIndex = 51;
            this.lblHeader.Text = "label5";
            // 
            // _llFoldersConfig
            // 
            this._llFoldersConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llFoldersConfig.AutoSize = true;
            this._llFoldersConfig.Location = new System.Drawing.Point(713, 488);
            this._llFoldersConfig.Name = "_llFoldersConfig";
            this._llFoldersConfig.Size = new System.Drawing.Size(156, 13);
            this._llFoldersConfig.TabIndex = 45;
            this._llFoldersConfig.TabStop = true;
            this._llFoldersConfig.Text = "berücksichtigte Verzeichnisse...";
            this._llFoldersConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlFoldersConfigLinkClicked);
            // 
            // _tabInfos
            // 
            this._tabInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabInfos.Controls.Add(this.tabPageDetails);
            this._tabInfos.Controls.Add(this.tabPageFiles);
            this._tabInfos.Location = new System.Drawing.Point(4, 131);
            this._tabInfos.Name = "_tabInfos";
            this._tabInfos.SelectedIndex = 0;
            this._tabInfos.Size = new System.Drawing.Size(873, 356);
            this._tabInfos.TabIndex = 43;
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this._grid);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDetails.Size = new System.Drawing.Size(865, 330);
            this.tabPageDetails.TabIndex = 1;
            this.tabPageDetails.Text = "Dateien";
            this.tabPageDetails.UseVisualStyleBackColor = true;
            // 
            // _grid
            // 
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToDeleteRows = false;
            this._grid.AutoGenerateColumns = false;
            this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameDataGridViewTextBoxColumn,
            this.fileTypeDataGridViewTextBoxColumn,
            this.sizeBytesDataGridViewTextBoxColumn,
            this.ExifDate,
            this.lastChaangedDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.heightDataGridViewTextBoxColumn,
            this.durationDataGridViewTextBoxColumn,
            this.filePathDataGridViewTextBoxColumn});
            this._grid.DataSource = this.gridTOFileInformationBindingSource;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._grid.Location = new System.Drawing.Point(3, 3);
            this._grid.Name = "_grid";
            this._grid.ReadOnly = true;
            this._grid.RowHeadersVisible = false;
            this._grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._grid.Size = new System.Drawing.Size(859, 324);
            this._grid.TabIndex = 44;
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "Dateiname";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fileTypeDataGridViewTextBoxColumn
            // 
            this.fileTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.fileTypeDataGridViewTextBoxColumn.DataPropertyName = "FileType";
            this.fileTypeDataGridViewTextBoxColumn.HeaderText = "Typ";
            this.fileTypeDataGridViewTextBoxColumn.Name = "fileTypeDataGridViewTextBoxColumn";
            this.fileTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileTypeDataGridViewTextBoxColumn.Width = 50;
            // 
            // sizeBytesDataGridViewTextBoxColumn
            // 
            this.sizeBytesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sizeBytesDataGridViewTextBoxColumn.DataPropertyName = "SizeBytes";
            this.sizeBytesDataGridViewTextBoxColumn.HeaderText = "Dateigröße";
            this.sizeBytesDataGridViewTextBoxColumn.Name = "sizeBytesDataGridViewTextBoxColumn";
            this.sizeBytesDataGridViewTextBoxColumn.ReadOnly = true;
            this.sizeBytesDataGridViewTextBoxColumn.Width = 84;
            // 
            // ExifDate
            // 
            this.ExifDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ExifDate.DataPropertyName = "ExifDate";
            this.ExifDate.HeaderText = "Exif Datum";
            this.ExifDate.MinimumWidth = 112;
            this.ExifDate.Name = "ExifDate";
            this.ExifDate.ReadOnly = true;
            this.ExifDate.Width = 112;
            // 
            // lastChaangedDataGridViewTextBoxColumn
            // 
            this.lastChaangedDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.lastChaangedDataGridViewTextBoxColumn.DataPropertyName = "LastChanged";
            this.lastChaangedDataGridViewTextBoxColumn.HeaderText = "Änderungsdatum";
            this.lastChaangedDataGridViewTextBoxColumn.Name = "lastChaangedDataGridViewTextBoxColumn";
            this.lastChaangedDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastChaangedDataGridViewTextBoxColumn.Width = 112;
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn.HeaderText = "Breite";
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            this.widthDataGridViewTextBoxColumn.ReadOnly = true;
            this.widthDataGridViewTextBoxColumn.Width = 59;
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn.HeaderText = "Höhe";
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            this.heightDataGridViewTextBoxColumn.ReadOnly = true;
            this.heightDataGridViewTextBoxColumn.Width = 58;
            // 
            // durationDataGridViewTextBoxColumn
            // 
            this.durationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.durationDataGridViewTextBoxColumn.DataPropertyName = "Duration";
            this.durationDataGridViewTextBoxColumn.HeaderText = "Dauer";
            this.durationDataGridViewTextBoxColumn.Name = "durationDataGridViewTextBoxColumn";
            this.durationDataGridViewTextBoxColumn.ReadOnly = true;
            this.durationDataGridViewTextBoxColumn.Width = 61;
            // 
            // filePathDataGridViewTextBoxColumn
            // 
            this.filePathDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.filePathDataGridViewTextBoxColumn.DataPropertyName = "FilePath";
            this.filePathDataGridViewTextBoxColumn.HeaderText = "Pfad";
            this.filePathDataGridViewTextBoxColumn.Name = "filePathDataGridViewTextBoxColumn";
            this.filePathDataGridViewTextBoxColumn.ReadOnly = true;
            this.filePathDataGridViewTextBoxColumn.Visible = false;
            // 
            // tabPageFiles
            // 
            this.tabPageFiles.Controls.Add(this._lstFilesFound);
            this.tabPageFiles.Location = new System.Drawing.Point(4, 22);
            this.tabPageFiles.Name = "tabPageFiles";
            this.tabPageFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFiles.Size = new System.Drawing.Size(865, 330);
            this.tabPageFiles.TabIndex = 0;
            this.tabPageFiles.Text = "Pfade";
            this.tabPageFiles.UseVisualStyleBackColor = true;
            // 
            // _lstFilesFound
            // 
            this._lstFilesFound.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstFilesFound.ContextMenuStrip = this._contextMenu;
            this._lstFilesFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lstFilesFound.FormattingEnabled = true;
            this._lstFilesFound.Location = new System.Drawing.Point(3, 3);
            this._lstFilesFound.Name = "_lstFilesFound";
            this._lstFilesFound.Size = new System.Drawing.Size(859, 324);
            this._lstFilesFound.TabIndex = 10;
            // 
            // DlgFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 573);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFileManager";
            this.Text = "mivenia Filemanager";
            this._contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTOFileInformationBindingSource)).EndInit();
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._tabInfos.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this.tabPageFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region eigene Helfer
        private class PathCache
        {
            // The same file may show up with paths that differ only in casing;
            // such paths are treated as one so the file is processed only once.
            readonly Dictionary<string, bool> _alreadyProcessed = new Dictionary<string, bool>();

            /// <summary>
            /// Collapses each doubled backslash and lower-cases the path, so C:\Data\\IMG.JPG and
            /// c:\data\img.jpg are stored under one key; a null or empty path is ignored.
            /// </summary>
            public void StorePath(string path)
            {
                if (string.IsNullOrEmpty(path))
                    return;

                string realPath = path.Replace(@"\\", @"\").ToLower();
                _alreadyProcessed[realPath] = true;
            }

            /// <summary>
            /// Applies the same normalization as StorePath; an empty cache or an empty path gives
            /// false.
            /// </summary>
            public bool HasPath(string path)
            {
                if (_alreadyProcessed.Count == 0)
                    return false;

                if (string.IsNullOrEmpty(path))
                    return false;
                string realPath = path.Replace(@"\\", @"\").ToLower();
                return _alreadyProcessed.TryGetValue(realPath, out bool found) && found;
            }
        }
        #endregion
    }
}

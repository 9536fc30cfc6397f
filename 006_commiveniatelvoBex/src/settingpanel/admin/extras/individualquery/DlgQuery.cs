/*
 * Provides the settings panel for individual database queries: it opens query files from disk, by
 * drag and drop or from a grid of server entries, and lets the user generate, parameterise, save
 * and run the SQL. Remote files go through two BackgroundWorkers, one for the download and one for
 * the unzip, and their completion handlers carry control back to the UI. Worker code can update
 * the description label through SetDescription, which marshals the change onto the UI thread.
 * IsDirty and CurrentFileName both refresh the caption, and the dirty flag decides whether opening
 * a file, switching statements or passivating the panel first asks about or performs a save. The
 * parameter and result tab pages are removed and re-inserted at fixed indexes, so the order of the
 * pages on tabQuery matters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.FtpClient;
using System.Security;
using System.Security.Cryptography;
using System.Xml.Serialization;
using com.mivenia.telvoBex.queryservice;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
    public partial class DlgQuery : SettingPanelBase
    {
        #region delegates

        /// <summary>
        /// Signature for re-invoking a string setter on the UI thread; SetDescription passes itself
        /// through it.
        /// </summary>
        public delegate void UpdateUiDelegateString(string s);

        #endregion delegates

        /// <summary>
        /// Enables the overview tabs only when the current user holds the query right, and
        /// otherwise shows the tip button in place of them.
        /// </summary>
        public override void ActivatePanel()
        {
            base.ActivatePanel();
            if (!Core.CurrentUserMayUseQuery)
            {
                lblDescription.Text = "Es fehlt ein Recht zur Nutzung von mivenia Query. " + Environment.NewLine +
                                      "Klicken Sie auf Tipps für weitere Details.";
                tabOverview.Enabled = false;
                // The right is rechecked each time the panel activates, so revoking it takes
                // effect on the next activation.
                _isAllowed = false;
                _tsTipp.Visible = true;
            }
            else
            {
                tabOverview.Enabled = true;
                _tsTipp.Visible = false;
            }
        }

        /// <summary>
        /// On leaving the panel, unsaved work is saved first, and the tree reorganisation is
        /// offered only when one is needed and the user may run it.
        /// </summary>
        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
                // The save comes before the early return, so it happens even when no
                // reorganisation is needed.
                if (IsDirty)
                    SaveData();

                if (!Core.NeedsReorganisation() || !Core.CurrentUserMayReorgDb)
                    return;

                string question = "Die Baumstruktur wurde geändert, das hat zur Folge, dass aktuell Bilder in der" +
                                  Environment.NewLine +
                                  "Datenbank existieren können, die nicht mit allen relevanten Oberbegriffen beschriftet sind." +
                                  Environment.NewLine + Environment.NewLine +
                                  "Soll die Strukuränderung auf die Bildbeschriftung jetzt aktualisiert werden?" +
                                  Environment.NewLine + Environment.NewLine +
                                  "Achtung: Je nach Umfang des Baumes kann diese Aktion mehrere Minuten dauern." +
                                  Environment.NewLine +
                                  "Sie können auch später alle Bäume auf einmal über das Menü Datenbank-Administration-Bäume aktualisieren korrigieren.";
                DialogResult answer = XMessageBox.Show(question, "Baumstruktur Reorganisation",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only Yes starts the reorganisation; No and Cancel both leave the trees as they
                // are.
                if (answer == DialogResult.Yes)
                    Core.ReorganisationAlleBaume();
            }
        }

        /// <summary>
        /// Service object for the server-side query files; it is created once per panel.
        /// </summary>
        private readonly LorneRa _webservice = new LorneRa();

        /// <summary>
        /// Query file entries shown in the remote grid.
        /// </summary>
        private readonly List<StructureQueryFileInfo> _lstFiles = new List<StructureQueryFileInfo>();
        /// <summary>
        /// Per-query data keyed by string; AnzahlAbfragen reports the count of SQL statements held
        /// here.
        /// </summary>
        private readonly Dictionary<string, string> _mapSqlStatements = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _mapDescriptions = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> _mapFlagBildsuche = new Dictionary<string, bool>();
        /// <summary>
        /// Only the keys of this map feed the Attribute property; the bool values are ignored
        /// there.
        /// </summary>
        private readonly Dictionary<string, bool> _mapAttributes = new Dictionary<string, bool>();

        #region IAdd - A040910: Members

        /// <summary>
        /// Downloads the remote file named by _filenameToDownload; cancellation is enabled, but no
        /// progress is reported.
        /// </summary>
        private readonly BackgroundWorker _downloadService = new BackgroundWorker();
        /// <summary>
        /// Extracts the downloaded archive on a second worker, so the download and the unzip are
        /// separate steps.
        /// </summary>
        private readonly BackgroundWorker _unzipService = new BackgroundWorker();

        #endregion IAdd

        public DlgQuery()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // User is static, so every constructed panel overwrites the value shared by all
                // instances.
                User = DlgCfgManager.Instanz.CurrentUser;
                Init("mivenia_query", "mivenia-Query", "Query", User);
                HelpTopic = "lorneRa.htm";
                _chkAbfrage.Checked = false;

                // Each focus handler records its own box number in _lastactiveParam.
                txtParam1.GotFocus += TxtParam1GotFocus;
                txtParam2.GotFocus += TxtParam2GotFocus;
                txtParam3.GotFocus += TxtParam3GotFocus;
                txtParam4.GotFocus += TxtParam4GotFocus;
                txtParam5.GotFocus += TxtParam5GotFocus;
                txtParam6.GotFocus += TxtParam6GotFocus;
                txtParam7.GotFocus += TxtParam7GotFocus;
                txtParam8.GotFocus += TxtParam8GotFocus;
                txtParam9.GotFocus += TxtParam9GotFocus;

                // All nine parameter boxes share one handler for ElementsCanBeRemovedChanged.
                txtParam1.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam2.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam3.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam4.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam5.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam6.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam7.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam8.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
                txtParam9.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;

                // The remaining wiring waits for Load, because OnLoad sets initial control states
                // without triggering the handlers it attaches afterwards.
                Load += OnLoad;

                // SortEvent is reached through the generic type, so the static handler applies to
                // every SortableBindingList of StructureQueryFileInfo, not just this grid; each
                // construction adds one more subscription.
                SortableBindingList<StructureQueryFileInfo>.SortEvent += DlgQuerySortEvent;

                #region IAdd - A040910: ADDED

                // Both workers are wired once here; calling RunWorkerAsync again while a worker is
                // still busy makes BackgroundWorker throw InvalidOperationException.
                _downloadService.DoWork += DownloadFileThread;
                _downloadService.RunWorkerCompleted += DownloadFileThreadCompleted;
                _downloadService.WorkerSupportsCancellation = true;

                _unzipService.RunWorkerCompleted += UnzipDownloadedFileCompleted;
                _unzipService.DoWork += UnzipDownloadedFile;
                _unzipService.WorkerSupportsCancellation = true;
                _unzipService.WorkerReportsProgress = false;

                #endregion IAdd
            }
        }



        #region ADDED-A060818

        /// <summary>
        /// Set to false when ActivatePanel finds the query right missing.
        /// </summary>
        private bool _isAllowed = false;
        private bool _isBereitstellen = false;
        /// <summary>
        /// Embedded graphical overview form; it is created in OnLoad and is null before Load.
        /// </summary>
        private DlgOverview _overView = null;

        /// <summary>
        /// Grid entry selected for the current remote open; OpenSelectedRemoteFile sets it.
        /// </summary>
        private StructureQueryFileInfo _sfi = null;

        #region B080505 Problem der doppelten Speicherung durch IsDirty und CurrentFileName

        /// <summary>
        /// Separates saving to a new file from saving to CurrentFileName; it works together with
        /// IsDirty and CurrentFileName.
        /// </summary>
        private bool _saveNewFile;
        /// <summary>
        /// Every assignment refreshes the caption, even when the value does not change.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
                SetCaption();
            }
        }


        private bool _isDirty;
        private string _currentQueryName;

        public string Header
        {
            get
            {
                return lblHeader.Text;
            }
            set
            {
                lblHeader.Text = value;
            }
        }

        public string Description
        {
            set
            {
                SetDescription(value);
            }
            get
            {
                return lblDescription.Text;
            }
        }

        /// <summary>
        /// From a worker thread the call is re-posted to the UI thread and EndInvoke blocks until
        /// the label has been set, so the caller continues only after the update.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                IAsyncResult ar = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), new object[] { s });
                lblDescription.EndInvoke(ar);
                return;
            }
            lblDescription.Text = s;
        }

        #endregion B080505 Problem der doppelten Speicherung durch IsDirty und CurrentFileName

        /// <summary>
        /// Holds the remote open state shared between the download and unzip workers and their
        /// completion handlers.
        /// </summary>
        private string _readFilePath;
        private bool _downloadCanceled = false;
        private bool _unzipCanceled = false;

        /// <summary>
        /// Download site of the query files; can be set in the application's config (appSettings
        /// QueryDownloadPath), e.g. to a stand-in on this machine.
        /// </summary>
        private static readonly string RemoteDownloadPath =
            System.Configuration.ConfigurationManager.AppSettings["QueryDownloadPath"] ?? "http://www.query-downloads.example/downloads/Query/";
        /// <summary>
        /// Fixed archive file name, kept apart from the per-query _filenameToDownload.
        /// </summary>
        private const string LocalDownloadedFile = "lorneRaSD.zip";
        private string _filenameToDownload;

        /// <summary>
        /// Filter terms for the remote grid: author, attribute and description.
        /// </summary>
        private string _filterAutor;
        private string _filterAttribut;
        private string _filterBeschreibung;
        #endregion ADDED-A060818

        #region ADDED-A060917: OpenClose-Methoden + Properties
        /// <summary>
        /// Flag around _txtResult changes, kept apart from the other dirty tracking.
        /// </summary>
        private bool _txtResultsBusy = false;
        /// <summary>
        /// Mirror of _chkKeepMarks, kept in sync by CheckBox1CheckedChanged.
        /// </summary>
        private bool _bMarkierungenBeibehalten;

        public string Beschreibung
        {
            get
            {
                return _txtBeschreibung.Text;
            }
        }

        /// <summary>
        /// Joins the attribute keys with single spaces, e.g. keys "a" and "b" give "a b" and an
        /// empty map gives ""; the order is the dictionary's enumeration order.
        /// </summary>
        public string Attribute
        {
            get
            {
                string attribute = "";
                foreach(string attr in _mapAttributes.Keys)
                {
                    if (string.IsNullOrEmpty(attribute))
                        attribute = attr;
                    else
                        attribute += " " + attr;
                }
                return attribute;
            }
        }
        public int AnzahlAbfragen
        {
            get
            {
                return _mapSqlStatements.Count;
            }
        }

        private bool _ergebnisseSichtbar = true;
        /// <summary>
        /// Removes or re-inserts the result page; the equality guard stops it from being removed or
        /// inserted twice.
        /// </summary>
        public bool ErgebnisseSichtbar
        {
            get
            {
                return _ergebnisseSichtbar;
            }
            set
            {
                if (_ergebnisseSichtbar == value)
                    return;
                _ergebnisseSichtbar = value;

                if (!_ergebnisseSichtbar)
                    tabQuery.TabPages.Remove(tabErgebnis);
                else
                {
                    // With the parameter page present at index 2 the result page goes to 4, and
                    // without it to 3. The two setters may run in either order: inserting the
                    // parameter page later at 2 pushes a result page from 3 to 4.
                    if (!_parameterEingabe)
                        tabQuery.TabPages.Insert(3, tabErgebnis);
                    else
                        tabQuery.TabPages.Insert(4, tabErgebnis);

                }
            }
        }
        private bool _parameterEingabe = true;
        /// <summary>
        /// Also shows or hides the button for entering new parameters, and hides the parameter
        /// inputs before the page is removed.
        /// </summary>
        public bool ParameterEingabe
        {
            get
            {
                return _parameterEingabe;
            }
            set
            {
                if (_parameterEingabe == value)
                    return;
                _parameterEingabe = value;

                _btnNeueParameterEingeben.Visible = value;
                if (!_parameterEingabe)
                {
                    HideParams();
                    tabQuery.TabPages.Remove(tabParameter);
                }
                else
                    tabQuery.TabPages.Insert(2, tabParameter);
            }
        }

        /// <summary>
        /// Every assignment is logged and refreshes the caption; GetSelectedSfi also sets it when a
        /// grid row is picked.
        /// </summary>
        public string CurrentFileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                Logger.Info("Current Filename: " + value);
                _fileName = value;
                SetCaption();
            }
        }
        #endregion ADDED-A060917: OpenClose-Methoden + Properties

        #region ADDED-A060920 - LokalDownload definieren

        private string _fileName = "";
        private string _localDownloadedFile = "";
        private string _localDownloadPath = "";

        /// <summary>
        /// Reads the shared network availability singleton at the moment of the call.
        /// </summary>
        private static bool IsOnline
        {
            get
            {
                return NetworkConnectionAvailability.Instanz.IsOnline;
            }
        }

        private string _miveniaAnfrage = "";

        /// <summary>
        /// Static, so it is shared by all instances; the constructor sets it from the configuration
        /// manager's current user.
        /// </summary>
        public static string User
        {
            get; set;
        } 

        #endregion ADDED-A060920 - LokalDownload definieren

        #region ADDED-A061026: Mehrarbeitsplatz

        /// <summary>
        /// Number (1 to 9) of the parameter box that last got focus; it starts at 1 until a box is
        /// focused.
        /// </summary>
        private int _lastactiveParam = 1;

        private void TxtParam1GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 1;
        }
        private void TxtParam2GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 2;
        }
        private void TxtParam3GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 3;
        }
        private void TxtParam4GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 4;
        }
        private void TxtParam5GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 5;
        }
        private void TxtParam6GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 6;
        }
        private void TxtParam7GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 7;
        }
        private void TxtParam8GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 8;
        }
        private void TxtParam9GotFocus(object sender, EventArgs e)
        {
            _lastactiveParam = 9;
        }

        #endregion ADDED-A061026: Mehrarbeitsplatz

        #region LoadActions

        /// <summary>
        /// Wires the remaining handlers and puts the panel into its start state: local file mode,
        /// parameter and result pages hidden, the read tab selected and the overview form embedded.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateToolTipps();

                // KeyPreview lets the form see keys before the focused control, so the two
                // form-level KeyDown handlers react to shortcuts typed into any box.
                KeyPreview = true;
                KeyDown += DlgQueryKeyDown;
                DragDrop += DlgQueryDragDrop;
                DragEnter += DlgQueryDragEnter;

                tabOverview.SelectedIndexChanged += TabOverviewSelectedIndexChanged;

                // The radio states are set before their CheckedChanged handlers are attached, so
                // this initial state triggers neither handler.
                radioButtonUseLocalFile.Checked = true;
                radioButtonUseRemoteFile.Checked = false;
                radioButtonUseRemoteFile.CheckedChanged += RadioButtonUseRemoteFileCheckedChanged;
                radioButtonUseLocalFile.CheckedChanged += RadioButtonUseLocalFileCheckedChanged;

                dataGridView1.DoubleClick += DataGridView1DoubleClick; //+ Download Datei/
                _txtUserInput.TextChanged += TxtUserInputTextChanged;
                _txtBeschreibung.TextChanged += TxtBeschreibungTextChanged;
                _txtResult.TextChanged += TxtResultTextChanged;
                KeyDown += TxtAnfrageKeyDown;
                ShowMarked();

                // Both properties default to true, so these assignments pass the equality guards
                // and actually remove the two pages.
                ParameterEingabe = false;
                ErgebnisseSichtbar = false;

                txtAnfrage.Text = "Anfrage muss noch generiert werden";
                // The remote access controls start disabled, to match local file mode.
                this.EnableControltree(groupRemoteFileAccessParameters, false);
                tabQuery.SelectedTab = tabEinlesen;
                // TopLevel must be false before a Form can be added as a child control; Dock Fill
                // makes it take up the whole panel.
                _overView = new DlgOverview(this)
                {
                    TopLevel = false,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill,
                    Visible = true
                };
                panelDialog.Controls.Add(_overView);
                Header = "Individuelle Datenbankabfragen";
                Description = "Erstellen Sie Ihre eigenen Suchen und Datenbankabfragen für Reports.";
            }
        }

        /// <summary>
        /// The trees of the overview are rebuilt every time the second tab is selected, not just
        /// the first time.
        /// </summary>
        private void TabOverviewSelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabOverview.SelectedIndex == 1)
            {
                _overView.InitTrees();
            }
        }

        /// <summary>
        /// The hourglass is shown before opening; OpenSelectedRemoteFile ends the suspension on its
        /// failure paths.
        /// </summary>
        private void DataGridView1DoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.ShowSandTimerAndSuspend(this);
                OpenSelectedRemoteFile();
                
            }
        }

        /// <summary>
        /// Only the "Datum" column gets its own comparison, by DatePublished; e.g. an earlier first
        /// date gives -1, and a descending sort turns that into 1. Handled is set for every column.
        /// </summary>
        private static void DlgQuerySortEvent(SortableBindingListSortCompareEventArgs args)
        {
            if (args.ColumnName == "Datum")
            {
                var sfi1 = (StructureQueryFileInfo)args.Value1;
                var sfi2 = (StructureQueryFileInfo)args.Value2;
                var d1 = sfi1.DatePublished;
                var d2 = sfi2.DatePublished;
                if (d1 == d2)
                    args.SortResult = 0;
                if (d1 < d2)
                    args.SortResult = -1;
                if (d1 > d2)
                    args.SortResult = 1;
            }
            if (args.Direction == ListSortDirection.Descending)
                args.SortResult *= -1;
            args.Handled = true;
        }
        /// <summary>
        /// Accepts the drag as a copy as soon as one dropped name ends in ".pql"; the match is
        /// case-sensitive, so ".PQL" is refused, and without a match the effect stays unchanged.
        /// </summary>
        private static void DlgQueryDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Data.GetDataPresent("FileName"))
                {
                    var s = (string[]) e.Data.GetData(DataFormats.FileDrop);
                    foreach (string file in s)
                    {
                        if (Path.GetExtension(file) != ".pql")
                            continue;
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// A Yes in PrepareOpenNewFile aborts the drop; otherwise only the first existing ".pql"
        /// file is read and the rest are ignored.
        /// </summary>
        private void DlgQueryDragDrop(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Here only ReadFile is called, with none of the follow-up steps of the dialog
                // path in OpenFileLocalOrRemote.
                if (PrepareOpenNewFile()) return;

                var s = (string[]) e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in s)
                {
                    if (Path.GetExtension(file) != ".pql")
                        continue;
                    if(File.Exists(file))
                    if (Path.GetExtension(file) == ".pql")
                    {
                        ReadFile(file);
                        return;
                    }
                }
            }
        }
        private void TxtAnfrageKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only Ctrl+Enter is handled here. DlgQueryKeyDown also reacts to this key
                // combination on the Parameter tab, but not on the Generate tab.
                if (e.KeyCode != Keys.Return || !e.Control) return;
                // When GenerateSql returns true the query runs at once; otherwise the parameters
                // are first inserted, if parameter entry is active, before it runs.
                if (GenerateSql())
                    ExecuteQuery();
                else
                {
                    if (ParameterEingabe)
                        ParmeterEinsetzen();
                    ExecuteQuery();
                }
            }
        }

        /// <summary>
        /// Ctrl+O opens a file, Ctrl+S saves only when the save button is enabled, and Enter acts
        /// according to the selected tab.
        /// </summary>
        private void DlgQueryKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.O && e.Control)
                {
                    OpenFileLocalOrRemote();
                    return;
                }

                if (e.KeyCode == Keys.S && e.Control)
                {
                    if (_btnSaveQuery.Enabled)
                        SaveData();
                    return;
                }
                if (e.KeyCode == Keys.Return)
                {
                    if (tabQuery.SelectedTab == tabParameter)
                        ParmeterEinsetzen();
                    // On the generate tab only a plain Enter runs the query; Ctrl+Enter is left to
                    // TxtAnfrageKeyDown.
                    if (tabQuery.SelectedTab == tabGenerat && !e.Control)
                        ExecuteQuery();
                }
            }
        }
        /// <summary>
        /// Clears the tips first, so calling this again does not add duplicates.
        /// </summary>
        private void UpdateToolTipps()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnAbfrageEinlesen, "Datei mit Datenbankabfragen öffnen (CTRL-O)");
                AdditionalToolTip(_btnFilter, "Die auf dem Server verfügbaren Abfragen filtern");
                AdditionalToolTip(_btnRefreshClient, "Anzeige aktualisieren");

                AdditionalToolTip(_btnClearSQL, "Aktuell angezeigte Abfrage löschen");
                AdditionalToolTip(_btnSaveQuery, "Datenbankabfrage speichern (CTRL-S)");
                AdditionalToolTip(_btnBereitstellen, "Abfrage als Eigene Abfrage in mivenia Classic bereitstellen");
                AdditionalToolTip(_btnGenerate, "Zugriff generieren (CTRL-Enter)");
                AdditionalToolTip(_chkBoxNewFile, "Muss ausgewählt werden, wenn in eine neue Datei gespeichert werden soll.");
                AdditionalToolTip(_chkAbfrage, "Muss ausgewählt werden, wenn mit der Abfrage " +
                                               Environment.NewLine + "Bilder selektiert werden sollen (anstelle eines textuellen Ergebnisses)");

                AdditionalToolTip(_btnParameterEinsetzen, "Eingabe-Parameter in die Datenbankabfrage einsetzen");
                // The parameter boxes are registered with empty tip text.
                AdditionalToolTip(txtParam1, "");
                AdditionalToolTip(txtParam2, "");
                AdditionalToolTip(txtParam3, "");
                AdditionalToolTip(txtParam4, "");
                AdditionalToolTip(txtParam5, "");
                AdditionalToolTip(txtParam6, "");
                AdditionalToolTip(txtParam7, "");
                AdditionalToolTip(txtParam8, "");
                AdditionalToolTip(txtParam9, "");
                
                AdditionalToolTip(_btnExecute, "Datenbankabfrage ausführen und Bilder markieren oder Ergebnis" +
                                               Environment.NewLine + "als Tabelle im Reiter Ergebnis anzeigen.");
                AdditionalToolTip(_btnCopy, "Datenbankabfrage als SQL in die Zwischenablage kopieren");

                AdditionalToolTip(_chkKeepMarks, "Bestehende Markierungen beibehalten und die Ergebnisse der Abfrage" +
                                                 Environment.NewLine + "zusätzlich markieren.");
                AdditionalToolTip(_btnExportResult, "Ergebnis in Textdatei exportieren");

                AdditionalToolTip(_btnSelectWorte, "Schlagworte auswählen und als Parameter einsetzen");
                AdditionalToolTip(_btnSelectKategorien, "Kategorien auswählen und als Parameter einsetzen");
                AdditionalToolTip(_btnSelectOrte, "Orte auswählen und als Parameter einsetzen");
                AdditionalToolTip(_btnSelectPersonen, "Personen auswählen und als Parameter einsetzen");
                AdditionalToolTip(_btnSelectSichtbarkeitsgruppen, "Sichtbarkeitsgruppen auswählen und als Parameter einsetzen");
                AdditionalToolTip(_btnRefreshMarked, "Anzeige aktualisieren");
                AdditionalToolTip(_btnClearResults, "Ergebnisausgabe löschen");
                AdditionalToolTip(_btnClearMarks, "Bildmarkierungen in der Datenbank entfernen");
                AdditionalToolTip(_btnSucheBegriff, "Zeigt die Datenbankabfragen an, die zu den eingegebenen Begriffen / Attributen suchen");
                AdditionalToolTip(_btnAddQuery, "Eingabefelder leeren, um eine weitere Abfrage eingeben zu können.");
                AdditionalToolTip(_btnNewQuery, "Eingabefelder leeren, um eine neue Abfrage eingeben zu können.");
                AdditionalToolTip(btnClearParams, "Eingabeparameter löschen");
            }
        }
        #endregion LoadActions

        #region ButtonActions

        private void CheckBox1CheckedChanged(object sender, System.EventArgs e)
        {
            using(LogManager.GetTracer(Logger))
                _bMarkierungenBeibehalten = _chkKeepMarks.Checked;
        }
        /// <summary>
        /// The button and Ctrl+O share OpenFileLocalOrRemote.
        /// </summary>
        private void BtnAbfrageEinlesenClick(object sender, System.EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                OpenFileLocalOrRemote();
        }

        /// <summary>
        /// The radio buttons choose between a file dialog and the selected grid row; the dirty flag
        /// is cleared at the end, even when the dialog is cancelled.
        /// </summary>
        private void OpenFileLocalOrRemote()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (PrepareOpenNewFile()) return;

                if (radioButtonUseLocalFile.Checked)
                {
                    var fileDlg = new OpenFileDialog
                    {
                        Filter = "PQL-Dateien|*.pql",
                        Title = @"Datei öffnen..."
                    };
                    if (fileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // CurrentFileName is set before ReadFile, so the file is read from the
                        // path just chosen.
                        CurrentFileName = fileDlg.FileName;
                        ReadFile(CurrentFileName);
                        SetFirstQuery();
                        _btnBereitstellen.Enabled = true;
                    }
                }
                else
                {
                    Suspender.ShowSandTimerAndSuspend(this);
                    OpenSelectedRemoteFile();

                }
                IsDirty = false;
            }
        }
        /// <summary>
        /// Returns true to abort the open: Yes means the user wants to save first, and nothing is
        /// saved here. Otherwise the dirty flag is dropped and the tool is cleared, and it returns
        /// false.
        /// </summary>
        private bool PrepareOpenNewFile()
        {
            if (IsDirty)
            {
                if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                    "Ungespeicherte Daten",
                    MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.Yes)
                    return true;
                IsDirty = false;
            }
            ClearTool();
            return false;
        }
        /// <summary>
        /// Requires exactly one selected row and returns null otherwise; as a side effect it sets
        /// CurrentFileName from the entry's file name.
        /// </summary>
        private StructureQueryFileInfo GetSelectedSfi()
        {
            if (dataGridView1.SelectedRows.Count != 1)
                return null;
            var sfi = dataGridView1.SelectedRows[0].DataBoundItem as StructureQueryFileInfo;
            if (sfi != null) 
                CurrentFileName = sfi.DateiName;
            return sfi;
        }
        /// <summary>
        /// Only approved entries are downloaded, asynchronously through _downloadService;
        /// unapproved or missing selections end the suspension immediately.
        /// </summary>
        private void OpenSelectedRemoteFile()
        {
            _sfi = GetSelectedSfi();
            if(_sfi != null)
            {
                if (_sfi.Approved)
                {
                    _filenameToDownload = _sfi.DateiName;
                    // The suspension stays active once the worker has started.
                    _downloadService.RunWorkerAsync();
                }
                else
                {
                    Suspender.EndSuspension();
                    XMessageBox.Show("Kann nicht angezeigt werden (noch nicht freigegeben) " + _sfi.DateiName);
                }
                return;
            }
            Suspender.EndSuspension();
        }

        /// <summary>
        /// Yes cancels the selection change so the user can save first; No discards the dirty flag
        /// and lets the change go ahead.
        /// </summary>
        private void CbStatementsSelectedIndexChanging(object sender, CancelEventArgs e)
        {
            if (!IsDirty) return;
            if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                    "Ungespeicherte Daten",
                    MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") != DialogResult.Yes)
                IsDirty = false;
            else
                e.Cancel = true;
        }
        #endregion ButtonActions

        #region Controls

        /// <summary>
        /// Fields filled by InitializeComponent; the constructor uses them only after that call.
        /// </summary>
        private IContainer components;
        private TextBox _txtUserInput;
        private TextBox txtAnfrage;
        private CheckBox _chkKeepMarks;
        private TabControl tabQuery;
        private TabPage tabAnfrage;
        private TabPage tabParameter;
        private TabPage tabGenerat;
        private XTextBox txtParam1;
        private Label lblParam1;
        private Label lblParam2;
        private XTextBox txtParam2;
        private Label lblParam3;
        private XTextBox txtParam3;
        private Label lblParam4;
        private XTextBox txtParam4;
        private Label lblParam9;
        private XTextBox txtParam9;
        private Label lblParam8;
        private XTextBox txtParam8;
        private Label lblParam7;
        private XTextBox txtParam7;
        private Label lblParam6;
        private XTextBox txtParam6;
        private Label lblParam5;
        private XTextBox txtParam5;
        private ComboBoxCommitable _cbStatements;
        private Label label1;
        private Label label3;
        private TextBox _txtBeschreibung;
        private Label label2;
        private SaveFileDialog saveFileDialog1;
        private Button _btnGenerate;
        private Button _btnSaveQuery;
        private Button _btnClearSQL;
        private Button _btnExecute;
        private CheckBox _chkBoxNewFile;
        private TableLayoutPanel tableLayoutPanel1;
        private Label _lblQueryBeschreibung;
        private Button _btnCopy;
        private Button _btnRefreshMarked;
        private Label label5;
        private CheckBox _chkAbfrage;
        private TabPage tabErgebnis;
        private TextBox _txtResult;
        private Label label6;
        private Button _btnParameterEinsetzen;
        private Button _btnClearResults;
        private Button _btnClearMarks;
        private TabPage tabEinlesen;
        private GroupBox groupBox2;
        private RadioButton radioButtonUseRemoteFile;
        private RadioButton radioButtonUseLocalFile;
        private GroupBox groupRemoteFileAccessParameters;
        private Label lblCountCurrentView;
        private Label lblCountSDs;
        private PictureBox _btnRefreshClient;
        private DataGridView dataGridView1;
        private PictureBox _btnFilter;
        private Panel _panelFilterWarning;
        private FramelessImageButton _btnAbfrageEinlesen;
        private BindingSource structureQueryFileInfoBindingSource;
        private Button _btnAddQuery;
        private PictureBox _btnSucheBegriff;
        private Panel _panelSuchBegriffWarning;
        private Button _btnNewQuery;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn authorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn datePublishedDataGridViewTextBoxColumn;
        private Button _btnExportResult;
        private FolderBrowserDialog folderBrowserDialog;
        private TabControl tabOverview;
        private TabPage tabPageQuery;
        private TabPage tabPageGrafical;
        private Panel panelDialog;
        private ImageList imageList1;
        private Button btnClearParams;
        private Button _btnBereitstellen;
        private Label _tsMarkiert;
        private Panel panel1;
        private FramelessImageButton _tsTipp;
        private Label lblDescription;
        private Label lblHeader;
        private FramelessImageButton _btnSelectOrte;
        private FramelessImageButton _btnSelectKategorien;
        private FramelessImageButton _btnSelectWorte;
        private FramelessImageButton _btnSelectSichtbarkeitsgruppen;
        private FramelessImageButton _btnSelectPersonen;
        private FramelessImageButton framelessImageButton1;
        private FramelessImageButton _btnSelectKameramarken;
        private FramelessImageButton _btnSelectClassicUser;
        private FramelessImageButton _btnSelectKameraModels;
        private FramelessImageButton _btnNeueParameterEingeben;
        private XGroupBox _groupAll;

        #endregion Controls
    }
}

/*
 * Runs the main query window: the constructor wires the nine parameter boxes and two background
 * workers, and the Load handler wires the rest of the UI, then shows the authentication dialog in
 * a loop until the user is authenticated or cancels. After login it sets the status strip, removes
 * the parameter and result tabs, embeds an overview form and fills four term trees.
 * Double-clicking a tree node appends its text to whichever parameter box last had focus, which
 * _lastactiveParam records. Closing and CloseApplication use the dirty flag to decide which
 * confirmation questions to ask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.logging;
using com.mivenia.query.dialogs;
using com.mivenia.query.lorneRaService;
using System.IO;
using com.mivenia.core;
using ICSharpCode.SharpZipLib.Zip;
using Lassalle.Flow;

namespace com.mivenia.query.dialogs
{
    /// <summary>
    /// Description for dlgQuery.
    /// </summary>
    public partial class DlgQuery : Form
    {
        /// <summary>
        /// Index of the parameter box (1 to 9) that last got focus. It starts at 1, so a tree
        /// double-click before any box was focused appends to txtParam1.
        /// </summary>
        private int _lastactiveParam = 1;

        #region Constructor and Initialization

        /// <summary>
        /// Only wiring is done here, and none of it depends on data loaded later. Most UI event
        /// hookups are deferred to DlgQueryLoad.
        /// </summary>
        public DlgQuery()
        {
            using (LogManager.GetTracer(Logger))
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Forces the checkbox off whatever the designer state was, before any handler can
                // react to it.
                _chkAbfrage.Checked = false;
                _toolTip1.ShowAlways = true;

                // Each box stores its own index when focused. Clicking a tree node moves focus to
                // the tree, so the current focus can't tell which box a double-clicked node
                // belongs to; this stored index can.
                txtParam1.GotFocus += TxtParam1GotFocus;
                txtParam2.GotFocus += TxtParam2GotFocus;
                txtParam3.GotFocus += TxtParam3GotFocus;
                txtParam4.GotFocus += TxtParam4GotFocus;
                txtParam5.GotFocus += TxtParam5GotFocus;
                txtParam6.GotFocus += TxtParam6GotFocus;
                txtParam7.GotFocus += TxtParam7GotFocus;
                txtParam8.GotFocus += TxtParam8GotFocus;
                txtParam9.GotFocus += TxtParam9GotFocus;

                // The rest of the setup, including authentication, runs in DlgQueryLoad once the
                // form is about to be shown. The closing confirmation runs in DlgQueryClosing.
                Load += DlgQueryLoad;
                Closing += DlgQueryClosing;

                // SortEvent is reached through the generic type, so it is static. The handler then
                // applies to every SortableBindingList<StructureQueryFileInfo> in the process and
                // stays attached for the life of the process.
                SortableBindingList<StructureQueryFileInfo>.SortEvent += DlgQuerySortEvent;
                // BackgroundWorker runs DoWork on a pool thread and raises RunWorkerCompleted on
                // the thread that called RunWorkerAsync. Setting WorkerSupportsCancellation is
                // required, because CancelAsync throws InvalidOperationException without it.
                _downloadService.DoWork += DownloadFileThread;
                _downloadService.RunWorkerCompleted += DownloadFileThreadCompleted;
                _downloadService.WorkerSupportsCancellation = true;

                // Same pattern as the download worker. Progress reporting is off, so calling
                // ReportProgress on this worker would throw InvalidOperationException.
                _unzipService.RunWorkerCompleted += UnzipDownloadedFileCompleted;
                _unzipService.DoWork += UnzipDownloadedFile;
                _unzipService.WorkerSupportsCancellation = true;
                _unzipService.WorkerReportsProgress = false;
            }
        }

        #region TextFieldEvents
        /// <summary>
        /// Each of these nine handlers does only one thing: it records its box number for
        /// AddSelectedElementToParam.
        /// </summary>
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
        #endregion

        /// <summary>
        /// With unsaved data, a No answer cancels the close, and a Yes closes without calling
        /// ExitApplicationWithQuestion. Without unsaved data, only ExitApplicationWithQuestion
        /// decides, and a false result cancels. CloseApplication asks both questions on the dirty
        /// path, so the two differ there.
        /// </summary>
        private void DlgQueryClosing(object sender, CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IsDirty)
                {
                    Logger.Info("Ask to close application with changes...");
                    if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie mivenia Query dennoch beenden?", "mivenia Query beenden?",
                                         MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.No)
                    {
                        Logger.Info("User selects not to close.");
                        e.Cancel = true;
                    }
                    else
                    {
                        Logger.Info("User selects to close.");
                    }
                }
                else
                {
                    if (!ExitApplicationWithQuestion())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the manager dialog modally and blocks until the user closes it.
        /// </summary>
        private void OnToolbarButtonMessageboxClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBoxManager xmbManager = new XMessageBoxManager();
                xmbManager.ShowDialog();
            }
        }

        /// <summary>
        /// Receives the count from XMessageBox.CountChanged, subscribed in DlgQueryLoad. For 0 the
        /// toolbar button is hidden. For 1 the tooltip uses the singular form. Any other value, for
        /// example 3, shows the button with the plural text "3 ausgeblendete Meldungen verwalten".
        /// </summary>
        private void XMessageBoxCountChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (count == 0)
                {
                    toolbarButtonMessagebox.Visible = false;
                }
                else
                {
                    toolbarButtonMessagebox.Visible = true;
                    if (count == 1)
                    {
                        toolbarButtonMessagebox.ToolTipText = count + " ausgeblendete Meldung verwalten";
                    }
                    else
                    {
                        toolbarButtonMessagebox.ToolTipText = count + " ausgeblendete Meldungen verwalten";
                    }
                }
            }
        }

        /// <summary>
        /// The order of steps matters. Handlers are attached before authentication, and the trees
        /// and overview are built only after the login loop ends.
        /// </summary>
        private void DlgQueryLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ApplyToolTipps();

                // Subscribed before LoadSuppressedMessages, so a CountChanged raised while loading
                // already updates the toolbar button.
                XMessageBox.CountChanged += XMessageBoxCountChanged;
                // The file name is resolved inside the application documents folder by
                // Io.GetFileNameInAppDocuments.
                XMessageBox.LoadSuppressedMessages(Io.GetFileNameInAppDocuments(FileNameSuppressedMessages));

                // KeyPreview makes the form receive KeyDown before the focused control does.
                // Without it, the Ctrl+Enter handler TxtAnfrageKeyDown and DlgQueryKeyDown would
                // fire only when the form itself had focus.
                KeyPreview = true;
                KeyDown += DlgQueryKeyDown;

                DragDrop += DlgQueryDragDrop;
                DragEnter += DlgQueryDragEnter;

                tabOverview.SelectedIndexChanged += TabOverviewSelectedIndexChanged;

                // These values are set before the CheckedChanged handlers are attached further
                // down, so this initial state triggers neither radio handler.
                radioButtonUseLocalFile.Checked = true;
                radioButtonUseRemoteFile.Checked = false;

                // All four trees share one single-click handler that shows the node path. Each
                // tree has its own double-click handler, and all four append the node text to a
                // parameter box.
                _tvWorte.NodeMouseClick += TvNodeMouseClick;
                _tvOrte.NodeMouseClick += TvNodeMouseClick;
                _tvKategorien.NodeMouseClick += TvNodeMouseClick;
                _tvPersonen.NodeMouseClick += TvNodeMouseClick;
                _tvWorte.NodeMouseDoubleClick += TvWorteNodeMouseDoubleClick;
                _tvOrte.NodeMouseDoubleClick += TvOrteNodeMouseDoubleClick;
                _tvKategorien.NodeMouseDoubleClick += TvKategorienNodeMouseDoubleClick;
                _tvPersonen.NodeMouseDoubleClick += TvPersonenNodeMouseDoubleClick;

                radioButtonUseRemoteFile.CheckedChanged += RadioButtonUseRemoteFileCheckedChanged;
                radioButtonUseLocalFile.CheckedChanged += RadioButtonUseLocalFileCheckedChanged;
                dataGridView1.DoubleClick += DataGridView1DoubleClick;

                _txtUserInput.TextChanged += TxtUserInputTextChanged;
                _txtBeschreibung.TextChanged += TxtBeschreibungTextChanged;
                _txtResult.TextChanged += TxtResultTextChanged;

                // These are events on shared objects rather than on controls of this form, so the
                // subscriptions reach this form from outside its own controls.
                NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += _networkConnectionAvailability_OnlineStateChangedEvent;
                LogManager.TraceEnabledChanged += LogManagerTraceEnabledChanged;
                LogManager.HealthChanged += LogManagerOnHealthChanged;
                // Log files are checked here and again after authentication.
                LogManager.CheckLogfiles();

                // um "<ctrl> + <enter>" für Ausführung zu unterstützen
                KeyDown += TxtAnfrageKeyDown;

                // The dialog is shown again as long as _bAuthenticated stays false. The loop ends
                // only when the flag is set, or when the user cancels while still unauthenticated.
                // Any other dialog result without authentication reopens the dialog.
                bool bCancelled = false;
                while (!_bAuthenticated)
                {
                    DlgAuthentication authenticationDlg = new DlgAuthentication(this);
                    DialogResult dialogResult = authenticationDlg.ShowDialog();
                    if (!_bAuthenticated && dialogResult == DialogResult.Cancel)
                    {
                        bCancelled = true;
                        break;
                    }
                }
                if (bCancelled)
                {
                    System.Windows.Forms.Application.Exit();
                }

                LogManager.CheckLogfiles();

                statusStrip1.ShowItemToolTips = true;
                // Sets the initial network icons from the current state. Later changes arrive
                // through _networkConnectionAvailability_OnlineStateChangedEvent.
                tsNetworkConnected.Visible = IsOnline;
                tsNetworkDisconnected.Visible = !IsOnline;
                // The status icons start in the OK state until LogManagerOnHealthChanged reports
                // counts.
                tsStateOK.Visible = true;
                tsStateError.Visible = false;
                tsStateWarning.Visible = false;
                ShowMarked();

                // Both backing fields start as true, so these false assignments pass the change
                // check in the setters. They hide the parameter boxes, remove tabParameter and
                // then remove tabErgebnis.
                ParameterEingabe = false;
                ErgebnisseSichtbar = false;

                // Placeholder text shown until a query is generated.
                txtAnfrage.Text = "Anfrage muss noch generiert werden";

                // The local-file radio button is checked at this point, so the remote access
                // controls start disabled.
                FormExtension.EnableControltree(this, groupRemoteFileAccessParameters, false);

                tabQuery.SelectedTab = tabEinlesen;
                // A Form can only be added to another control's Controls collection when TopLevel
                // is false. Otherwise WinForms throws ArgumentException. Docking fills
                // panelDialog.
                _overView = new DlgOverview(this)
                {
                    TopLevel = false,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill,
                    Visible = true
                };
                panelDialog.Controls.Add(_overView);

                // Each tree is filled for one item type and then fully expanded.
                TreeViewHelper.FillTree(ref _tvWorte, com.mivenia.core.Core.ItemType.Wort);
                TreeViewHelper.FillTree(ref _tvOrte, com.mivenia.core.Core.ItemType.Location);
                TreeViewHelper.FillTree(ref _tvKategorien, com.mivenia.core.Core.ItemType.Category);
                TreeViewHelper.FillTree(ref _tvPersonen, com.mivenia.core.Core.ItemType.Person);

                _tvWorte.ExpandAll();
                _tvOrte.ExpandAll();
                _tvKategorien.ExpandAll();
                _tvPersonen.ExpandAll();

                // The overview trees are built once at load and rebuilt whenever the tab at index
                // 1 of tabOverview is selected.
                _overView.InitTrees();
            }
        }

        private void TabOverviewSelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabOverview.SelectedIndex == 1)
            {
                _overView.InitTrees();
            }
        }

        private void TvWorteNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Appends the text and never replaces it, so repeated double-clicks add to the box
                // contents.
                AddSelectedElementToParam(e.Node.Text);
            }
        }

        private void TvNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // GetNodePath turns the clicked node into the text shown in _lbPath. Only a single
                // click updates it.
                _lbPath.Text = GetNodePath(e.Node);
            }
        }

        private void TvOrteNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddSelectedElementToParam(e.Node.Text);
            }
        }

        private void TvKategorienNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddSelectedElementToParam(e.Node.Text);
            }
        }

        private void TvPersonenNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddSelectedElementToParam(e.Node.Text);
            }
        }

        /// <summary>
        /// Appends without a separator. Example: with _lastactiveParam 3 and txtParam3 containing
        /// "Haus", double-clicking a node "Berlin" leaves "HausBerlin". The focus handlers only
        /// store 1 to 9, so the default branch just logs an error and changes nothing.
        /// </summary>
        private void AddSelectedElementToParam(string selectedText)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (_lastactiveParam)
                {
                    case 1:
                        txtParam1.Text += selectedText;
                        break;
                    case 2:
                        txtParam2.Text += selectedText;
                        break;
                    case 3:
                        txtParam3.Text += selectedText;
                        break;
                    case 4:
                        txtParam4.Text += selectedText;
                        break;
                    case 5:
                        txtParam5.Text += selectedText;
                        break;
                    case 6:
                        txtParam6.Text += selectedText;
                        break;
                    case 7:
                        txtParam7.Text += selectedText;
                        break;
                    case 8:
                        txtParam8.Text += selectedText;
                        break;
                    case 9:
                        txtParam9.Text += selectedText;
                        break;
                    default:
                        Logger.Error("unerwarteter Wert in _lastactiveParam: " + _lastactiveParam);
                        break;
                }
            }
        }

        private void DataGridView1DoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The wait cursor and suspension are set before OpenSelectedRemoteFile runs for
                // the selected grid row.
                Suspender.ShowSandTimerAndSuspend(this);
                OpenSelectedRemoteFile();
            }
        }

        /// <summary>
        /// Errors take precedence over warnings, and warnings over OK. Example: 5 infos, 2 warnings
        /// and 0 errors hide OK, show Warning and hide Error. With non-negative counts, exactly one
        /// of the three labels is visible. Tooltips are written on all three labels whatever their
        /// visibility.
        /// </summary>
        private void LogManagerOnHealthChanged(int countInformations, int countWarnings, int countErrors)
        {
            tsStateOK.Visible = ((countWarnings == 0) && (countErrors == 0));
            tsStateOK.ToolTipText = countInformations + " Infos, keine Warnungen, keine Fehler";
            tsStateWarning.Visible = ((countErrors == 0) && (countWarnings > 0));
            tsStateWarning.ToolTipText = countInformations + " Infos, " + countWarnings + " Warnungen, keine Fehler";
            tsStateError.Visible = (countErrors > 0);
            tsStateError.ToolTipText = countErrors + " Fehler";
            tsStateError.ToolTipText = countInformations + " Infos, " + countWarnings + " Warnungen, " + countErrors + " Fehler";
        }

        /// <summary>
        /// All three labels are cleared first, then at most one is shown. Error wins over warning,
        /// and warning over plain diagnose. When tracing is disabled, none is shown.
        /// </summary>
        private void LogManagerTraceEnabledChanged(bool isTraceEnabled, bool isTraceWarning, bool isTraceError)
        {
            using (LogManager.GetTracer(Logger))
            {
                tsDiagnoseError.Visible = false;
                tsDiagnoseWarning.Visible = false;
                tsDiagnose.Visible = false;
                if (isTraceEnabled)
                {
                    if (isTraceError)
                    {
                        tsDiagnoseError.Visible = true;
                    }
                    else
                    {
                        if (isTraceWarning)
                        {
                            tsDiagnoseWarning.Visible = true;
                        }
                        else
                        {
                            tsDiagnose.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps exactly one of the two network labels visible for each state change.
        /// </summary>
        private void _networkConnectionAvailability_OnlineStateChangedEvent(bool bIsOnline)
        {
            using (LogManager.GetTracer(Logger))
            {
                tsNetworkConnected.Visible = bIsOnline;
                tsNetworkDisconnected.Visible = !bIsOnline;
            }
        }

        #endregion

        /// <summary>
        /// Compares two grid rows by DatePublished when the grid sorts by the "Datum" column. Both
        /// values are cast to StructureQueryFileInfo, so rows of any other type would throw
        /// InvalidCastException. DateTime is totally ordered, so exactly one of the three checks
        /// sets the result. For example, a row with the earlier date yields -1 when ascending.
        /// </summary>
        private static void DlgQuerySortEvent(SortableBindingListSortCompareEventArgs args)
        {
            if (args.ColumnName == "Datum")
            {
                StructureQueryFileInfo bind1 = (StructureQueryFileInfo)args.Value1;
                StructureQueryFileInfo bind2 = (StructureQueryFileInfo)args.Value2;

                DateTime dtBinder1 = bind1.DatePublished;
                DateTime dtBinder2 = bind2.DatePublished;
                if (dtBinder1 == dtBinder2)
                {
                    args.SortResult = 0;
                }

                if (dtBinder1 < dtBinder2)
                {
                    args.SortResult = -1;
                }

                if (dtBinder1 > dtBinder2)
                {
                    args.SortResult = 1;
                }
            }

            // The flip applies only to "Datum". Other columns are left to the default comparison
            // of the sortable list.
            if (args.ColumnName == "Datum" && args.Direction == ListSortDirection.Descending)
            {
                args.SortResult *= -1;
            }

            // Handled is set only for "Datum", so the default comparison of the sortable list
            // runs for every other column.
            args.Handled = args.ColumnName == "Datum";
        }

        /// <summary>
        /// Static because it touches no form state. The drag effect becomes Copy as soon as one
        /// dropped path ends in ".pql". The check is case-sensitive, so ".PQL" does not match.
        /// Otherwise Effect keeps its default and the drop is refused.
        /// </summary>
        private static void DlgQueryDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Data.GetDataPresent("FileName"))
                {
                    foreach (string sErkannteDatei in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if (Path.GetExtension(sErkannteDatei) == ".pql")
                        {
                            e.Effect = DragDropEffects.Copy;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads at most one file: the first dropped path with the ".pql" extension that exists on
        /// disk. Paths that don't exist are skipped, and the return stops after the first ReadFile
        /// call.
        /// </summary>
        private void DlgQueryDragDrop(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!PrepareOpenNewFile())
                {
                    foreach (string sErkannteDatei in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if (Path.GetExtension(sErkannteDatei) != ".pql")
                        {
                            continue;
                        }

                        if (!File.Exists(sErkannteDatei))
                        {
                            continue;
                        }

                        if (Path.GetExtension(sErkannteDatei) != ".pql")
                        {
                            continue;
                        }

                        ReadFile(sErkannteDatei);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+Enter always ends in ExecuteQuery. When GenerateSql returns false and parameter
        /// input is enabled, the parameters are substituted first. When GenerateSql returns true,
        /// the query runs directly.
        /// </summary>
        private void TxtAnfrageKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if ((e.KeyCode == Keys.Enter) && (e.Control))
                {
                    bool bNachGenerierenAusfuehren = GenerateSql();
                    if (bNachGenerierenAusfuehren == true)
                    {
                        ExecuteQuery();
                    }
                    else
                    {
                        if (ParameterEingabe == true)
                        {
                            ParmeterEinsetzen();
                        }
                        ExecuteQuery();
                    }
                }
            }
        }

        #region public properties

        /// <summary>
        /// Exposes the current text of the description box.
        /// </summary>
        public string Beschreibung
        {
            get { return _txtBeschreibung.Text; }
        }

        /// <summary>
        /// Liefert aus der Dictionary die Attribute Separated by whitespace
        /// </summary>
        public string Attribute
        {
            // Joins the keys of _mapAttributes with single spaces in dictionary enumeration order,
            // and ignores the bool values. Example: keys "a" and "b" give "a b". An empty
            // dictionary gives "".
            get
            {
                string sAttr = "";
                foreach (string attr in _mapAttributes.Keys)
                {
                    if (string.IsNullOrEmpty(sAttr))
                    {
                        sAttr = attr;
                    }
                    else
                    {
                        sAttr = sAttr + " " + attr;
                    }
                }

                return sAttr;
            }
        }

        /// <summary>
        /// Liefert die Anzahl der Abfragen
        /// </summary>
        public int AnzahlAbfragen
        {
            // Counts the entries of _mapSqlStatements, one for each key.
            get { return _mapSqlStatements.Count; }
        }

        /// <summary>
        /// Setzt, wenn notwendig, die 'Dirty'-Flag der Datei
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            // The caption is refreshed on every assignment, even when the value is unchanged.
            set
            {
                _isDirty = value;
                SetCaption();
            }
        }

        /// <summary>
        /// Should the data results be visible?
        /// </summary>
        public bool ErgebnisseSichtbar
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    return _ergebnisseSichtbar;
                }
            }
            // Acts only when the value really changes, so repeated assignments don't add or remove
            // the tab twice.
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    if (_ergebnisseSichtbar != value)
                    {
                        _ergebnisseSichtbar = value;

                        if (_ergebnisseSichtbar == false)
                        {
                            // Ausblenden des Register 'Ergebnisse'
                            tabQuery.TabPages.Remove(tabErgebnis);
                        }
                        else
                        {
                            // Einblenden des Register 'Ergebnisse'
                            tabQuery.TabPages.Insert(_parameterEingabe ? 4 : 3, tabErgebnis);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Should the user be able to enter the search parameters?
        /// </summary>
        public bool ParameterEingabe
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    return _parameterEingabe;
                }
            }
            // Same change-only rule as ErgebnisseSichtbar. The button for entering new parameters
            // follows the value.
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    if (_parameterEingabe != value)
                    {
                        _parameterEingabe = value;

                        _btnNeueParameterEingeben.Visible = value;

                        if (_parameterEingabe == false)
                        {
                            // Ausblenden des Register 'Parameter'
                            HideParams();
                            // HideParams runs before the tab is removed.
                            tabQuery.TabPages.Remove(tabParameter);
                        }
                        else
                        {
                            // Einblenden des Register 'Parameter'
                            tabQuery.TabPages.Insert(2, tabParameter);
                        }
                    }
                }
            }
        }

        public string CurrentFileName
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    return _fileName;
                }
            }
            // Every assignment is logged and updates the caption through SetCaption.
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    Logger.Info("Current Filename: " + value);
                    _fileName = value;
                    SetCaption();
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the shared availability instance each time, so the value is never cached.
        /// </summary>
        private static bool IsOnline
        {
            get { return NetworkConnectionAvailability.Instanz.IsOnline; }
        }

        #region private fields

        /// <summary>
        /// The fields below hold the form state. The maps are keyed by string and read by the
        /// properties above; for example, AnzahlAbfragen counts _mapSqlStatements.
        /// </summary>
        private bool _isBereitstellen;
        private DlgOverview _overView;
        private StructureQueryFileInfo _sfi;
        private bool _saveNewFile;
        private bool _isDirty;
        private string _currentQueryName;
        private string _readFilePath;
        private bool _downloadCanceled;
        private bool _unzipCanceled;

        private const string FileNameSuppressedMessages = "lorneRaSuppressedMessages";

        /// <summary>
        /// Read once from application settings when the type is initialized. Changing the setting
        /// afterwards does not affect this value.
        /// </summary>
        private static readonly string RemoteDownloadPath = Properties.Settings.Default.RemoteDownloadPath;
        private const string LocalDownloadedFile = "lorneRaSD.zip";
        private readonly ToolTip _toolTip1 = new ToolTip();
        private string _filenameToDownload;
        private string _filterAutor;
        private string _filterAttribut;
        private string _filterBeschreibung;
        private bool _txtResultsBusy;
        /// <summary>
        /// One service client instance is created with the form and reused for all calls.
        /// </summary>
        private readonly LorneRa _webservice = new LorneRa();
        /// <summary>
        /// List of remote query file infos.
        /// </summary>
        private readonly List<StructureQueryFileInfo> _lstFiles = new List<StructureQueryFileInfo>();

        /// <summary>
        /// Both start as true, so the first false assignment in DlgQueryLoad passes the change
        /// check and removes the tabs.
        /// </summary>
        private bool _parameterEingabe = true;
        private bool _ergebnisseSichtbar = true;
        private string _fileName = "";

        /// <summary>
        /// Keyed by string. AnzahlAbfragen reports its count.
        /// </summary>
        private readonly Dictionary<string, string> _mapSqlStatements = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _mapDescriptions = new Dictionary<string, string>();

        private readonly Dictionary<string, bool> _mapFlagBildsuche = new Dictionary<string, bool>();
        /// <summary>
        /// Only the keys are used by the Attribute property; the bool values are ignored there.
        /// </summary>
        private readonly Dictionary<string, bool> _mapAttributes = new Dictionary<string, bool>();
        /// <summary>
        /// Stays false until authentication succeeds. DlgQueryLoad loops on it.
        /// </summary>
        private bool _bAuthenticated;
        private readonly BackgroundWorker _downloadService = new BackgroundWorker();
        private string _localDownloadedFile = "";
        private readonly BackgroundWorker _unzipService = new BackgroundWorker();
        private string _localDownloadPath = "";
        private string _user = "";
        private string _pass = "";

        private bool _bMarkierungenBeibehalten;
        private string _miveniaAnfrage = "";
        #endregion

        #region designer fields

        /// <summary>
        /// Designer-managed controls, created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private TextBox _txtUserInput;
        private TextBox txtAnfrage;
        private CheckBox _chkKeepMarks;
        private TabControl tabQuery;
        private TabPage tabAnfrage;
        private TabPage tabParameter;
        private TabPage tabGenerat;
        private TextBox txtParam1;
        private Label lblParam1;
        private Label lblParam2;
        private TextBox txtParam2;
        private Label lblParam3;
        private TextBox txtParam3;
        private Label lblParam4;
        private TextBox txtParam4;
        private Label lblParam9;
        private TextBox txtParam9;
        private Label lblParam8;
        private TextBox txtParam8;
        private Label lblParam7;
        private TextBox txtParam7;
        private Label lblParam6;
        private TextBox txtParam6;
        private Label lblParam5;
        private TextBox txtParam5;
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
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel _statusLabel;
        private ToolStripStatusLabel _tsSpacer;
        private ToolStripStatusLabel _tsFile;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel _tsMarkiert;
        private Label _lblQueryBeschreibung;
        private Button _btnCopy;
        private Button _btnRefreshMarked;
        private Label label5;
        private Button _btnAbout;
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
        private Panel panel2;
        private Label label12;
        private Label label10;
        private LinkLabel _linkPixaWebseiteQuery;
        private LinkLabel _linkPixaForumQuery;
        private LinkLabel linkLabelQuery;
        private Label label11;
        private Label label13;
        private Button _btnAbfrageEinlesen;
        private Button _btnClose;
        private BindingSource structureQueryFileInfoBindingSource;
        private Button _btnAddQuery;
        private Button _btnNeueParameterEingeben;
        private PictureBox _btnSucheBegriff;
        private Panel _panelSuchBegriffWarning;
        private ToolStripStatusLabel tsNetworkConnected;
        private ToolStripStatusLabel tsNetworkDisconnected;
        private ToolStripStatusLabel tsDiagnoseError;
        private ToolStripStatusLabel tsDiagnoseWarning;
        private ToolStripStatusLabel tsDiagnose;
        private ToolStripStatusLabel tsSpacer2;
        private Button _btnNewQuery;
        private ToolStripStatusLabel tsStateOK;
        private ToolStripStatusLabel tsStateWarning;
        private ToolStripStatusLabel tsStateError;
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
        private TabControl tabBegriffe;
        private TabPage tabSchlagworte;
        private TabPage tabKategorien;
        private TabPage tabOrte;
        private TabPage tabPersonen;
        private TreeView _tvOrte;
        private TreeView _tvWorte;
        private TreeView _tvKategorien;
        private TreeView _tvPersonen;
        private TextBox txtFindOrt;
        private TextBox txtFindWort;
        private TextBox txtFindKategorie;
        private TextBox txtFindPerson;
        private ImageList imageList1;
        private Button btnClearParams;
        private Label _lbPath;
        private Button _btnBereitstellen;
        private ToolStripStatusLabel toolbarButtonMessagebox;
        #endregion

        /// <summary>
        /// Returns true when the application may close. Without unsaved data, only
        /// ExitApplicationWithQuestion decides. With unsaved data, a No returns false at once, and
        /// a Yes still goes through ExitApplicationWithQuestion, so the user can be asked twice.
        /// </summary>
        private bool CloseApplication()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsDirty)
                {
                    return ExitApplicationWithQuestion();
                }

                Logger.Info("Ask to close application with changes...");
                if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie mivenia Query dennoch beenden?", "mivenia Query beenden",
                                     MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.No)
                {
                    Logger.Info("User selects not to close.");
                    return false;
                }

                return ExitApplicationWithQuestion();
            }
        }
    }
}

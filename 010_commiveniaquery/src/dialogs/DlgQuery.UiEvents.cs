/*
 * Event handlers of the query dialog: a background-worker pair unpacks a downloaded archive and
 * then loads its SD.csv, other handlers fit the result box's scroll bars, search the four term
 * trees, and fetch the list of definition files from the server, filtered by author, attribute and
 * description. _lstFiles holds the approved files of the last server call, and DataBind shows only
 * those that pass the three filter fields. _unzipCanceled carries the outcome of the unzip from
 * UnzipDownloadedFile to UnzipDownloadedFileCompleted. BtnBereitstellenClick stores the current
 * query in the shared statement, description and image-search maps, generates it, and writes it as
 * a single line to a file the user names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.query.lorneRaService;
using ICSharpCode.SharpZipLib.Zip;

namespace com.mivenia.query.dialogs
{
    public partial class DlgQuery : Form
    {
        /// <summary>
        /// One logger shared by every method of the dialog; each handler wraps its body in a tracer
        /// built from it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgQuery));

        /// <summary>
        /// Entpacken einer bereits heruntergeladenen Datei
        /// </summary>
        private void UnzipDownloadedFile(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reset at the start of every run so the completed handler judges only this run,
                // not an earlier cancelled one.
                _unzipCanceled = false;

                // ZipInputStream walks the entries in order; after GetNextEntry, Read returns only
                // the bytes of that entry and then 0.
                using (var zipInputStream = new ZipInputStream(File.OpenRead(_localDownloadedFile)))
                {
                    ZipEntry zipEntry;
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        // Cancellation is checked once per entry, so an entry already being copied
                        // is written in full; on cancel the files unpacked so far stay in the
                        // folder.
                        if (CheckUserCancelation(sender, e))
                        {
                            _unzipCanceled = true;
                            Logger.Warn("Unzip wurde abgebrochen.");
                            return;
                        }
                        // Folder parts of the entry are dropped, so all files land directly in
                        // the temp directory; folder entries give an empty name and are skipped.
                        var fileName = Path.GetFileName(zipEntry.Name);
                        if (fileName == string.Empty)
                        {
                            continue;
                        }
                        var finalPath = Path.Combine(_localDownloadPath, fileName);
                        // Because folder parts are dropped, two entries with the same file name in
                        // different folders end up at one path, and the later one replaces the
                        // earlier.
                        if (File.Exists(finalPath))
                        {
                            Logger.Info("Die Zieldatei '" + finalPath + "' existiert bereits und wird zuvor gelöscht.");
                            File.Delete(finalPath);
                        }

                        using (var outputStream = File.Create(finalPath))
                        {
                            // Copies in 2048-byte chunks until Read returns 0 at the end of the
                            // current entry.
                            var buffer = new byte[2048];
                            int size;
                            while ((size = zipInputStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                outputStream.Write(buffer, 0, size);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reentry des SandTimers: die entpackte Datei SD.csv wird eingelesen.
        /// </summary>
        private void UnzipDownloadedFileCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Ends the suspension before either branch, so the form is released whether or not
                // the unzip was cancelled.
                Suspender.EndSuspension();

                if (_unzipCanceled == false)
                {
                    // The archive is expected to contain SD.csv; only that file is read.
                    _readFilePath = Path.Combine(_localDownloadPath, "SD.csv");
                    Logger.Info("New file provided: " + _readFilePath);
                    // The file is read first so that SetFirstQuery has queries to choose from; the
                    // provide button is enabled only after a successful load.
                    ReadFile(_readFilePath);
                    SetFirstQuery();
                    _btnBereitstellen.Enabled = true;
                }
                else
                {
                    Logger.Warn("Unzip cancelled.");
                    XMessageBox.Show("Das Entpacken der heruntergeladenen Datei wurde abgebrochen, " +
                                     Environment.NewLine + "darum kann die Datei auch nicht angezeigt werden.",
                        "Abbruch Datei Laden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void TxtBeschreibungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Any edit of the description marks the query as unsaved; ClearTool sets it back
                // to false.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Setzt, je nach Textvorhandensein, den Zustand der Buttons und die Scrollbalken.
        /// </summary>
        private void TxtResultTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both buttons follow the same rule: enabled only while the result box holds text.
                _btnClearResults.Enabled = string.IsNullOrEmpty(_txtResult.Text) == false;
                _btnExportResult.Enabled = _btnClearResults.Enabled;

                // Guards against re-entry while the scroll bars of the same box are changed.
                if (_txtResultsBusy)
                {
                    return;
                }
                // Set before the scroll bars change and cleared at the end, so a nested
                // TextChanged returns after updating the buttons.
                _txtResultsBusy = true;

                // Vertical scrolling is needed when the measured text height plus the font size
                // exceeds the client height; e.g. text 200 px high with a 9 pt font needs a bar
                // below a 209 px client height. WordWrap is off, so a line wider than the box
                // needs the horizontal bar.
                Size textSize = TextRenderer.MeasureText(_txtResult.Text, _txtResult.Font);
                bool verticalScrolling = _txtResult.ClientSize.Height < textSize.Height + Convert.ToInt32(_txtResult.Font.Size);
                bool horizontalScrolling = _txtResult.ClientSize.Width < textSize.Width;

                // Maps the two needs onto the four ScrollBars values: both, none, vertical only,
                // horizontal only.
                if (verticalScrolling && horizontalScrolling)
                    _txtResult.ScrollBars = ScrollBars.Both;
                else if (!verticalScrolling && !horizontalScrolling)
                    _txtResult.ScrollBars = ScrollBars.None;
                else if (verticalScrolling)
                    _txtResult.ScrollBars = ScrollBars.Vertical;
                else
                    _txtResult.ScrollBars = ScrollBars.Horizontal;

                _txtResultsBusy = false;
            }
        }

        #region Begriffe in den Bäumen suchen
        private void TxtFindWortTextChanged(object sender, EventArgs e)
        {
            // Each search box searches only its own tree; the four handlers differ only in the box
            // and tree they pass.
            FindInTree(txtFindWort.Text, _tvWorte);
        }

        private void TxtFindOrtTextChanged(object sender, EventArgs e)
        {
            FindInTree(txtFindOrt.Text, _tvOrte);
        }

        private void TxtFindKategorieTextChanged(object sender, EventArgs e)
        {
            FindInTree(txtFindKategorie.Text, _tvKategorien);
        }

        private void TxtFindPersonTextChanged(object sender, EventArgs e)
        {
            FindInTree(txtFindPerson.Text, _tvPersonen);
        }

        private void FindInTree(string text, TreeView tv)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the returned node is used here; null means no match.
                var n = TreeViewExtension.FindNodeInTree(text, tv, true);
                if (n != null)
                {
                    tv.SelectedNode = n;
                    _lbPath.Text = GetNodePath(n);
                }
                else
                {
                    _lbPath.Text = "";
                    // With no match the path label is emptied and the tree folded up, so a stale
                    // selection path is not left showing.
                    tv.CollapseAll();
                }
            }
        }

        /// <summary>
        /// Builds the path from the root down to the node, joined by " - ".
        /// </summary>
        private static string GetNodePath(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (node.Parent != null)
                {
                    // Recurses up to the root and appends on the way back; a node "Berlin" under
                    // "Deutschland" under "Europa" gives "Europa - Deutschland - Berlin".
                    return GetNodePath(node.Parent) + " - " + node.Text;
                }
                return node.Text;
            }
        }
        #endregion

        private void BtnRefreshMarkedClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reloads the display of the marked entries from the current state.
                ShowMarked();
            }
        }

        private void BtnClearResultsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtResult.Text = "";
            }
        }

        private void BtnClearMarksClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Entferne Markierungen in mivenia...");
                // Marks are removed first and the display refreshed afterwards, so the view shows
                // the cleared state.
                Core.MarkierungenEntfernen();
                ShowMarked();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void RadioButtonUseLocalFileCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Local mode: the server list and its buttons are disabled and the load button
                // turns back into a file-open button.
                FormExtension.EnableControltree(this, groupRemoteFileAccessParameters, false);
                _btnAbfrageEinlesen.Text = "Einlesen ...";
                _toolTip1.SetToolTip(_btnAbfrageEinlesen, "Datei mit Datenbankabfragen öffnen (CTRL-O)");
            }
        }

        private void RadioButtonUseRemoteFileCheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons report their change; only the one that became checked acts.
            if (!radioButtonUseRemoteFile.Checked)
            {
                return;
            }
            // The sand timer stays up while the server is queried and goes away when the using
            // block disposes it.
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // On failure GetStrukturDefinitionenFromServer has already shown a message and
                // switched back to local mode, so nothing is enabled here.
                if (GetStrukturDefinitionenFromServer())
                {
                    FormExtension.EnableControltree(this, groupRemoteFileAccessParameters, true);
                    _btnAbfrageEinlesen.Text = "Laden";
                    _toolTip1.SetToolTip(_btnAbfrageEinlesen, "Ausgewählte Datenbankabfragen vom Server laden (CTRL-O)");
                }
            }
            // The grid gets the focus only when it has rows to select.
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Abrufen der verfügbaren Dateien der Datenbankabfragen vom Server, mit einem Suchbegriff
        /// nur die Dateien, die ihn enthalten.
        /// </summary>
        private bool GetStrukturDefinitionenFromServer(string wort = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The list is emptied before the call, so after a failed call it holds no files.
                _lstFiles.Clear();
                try
                {
                    // Without a keyword all versions are fetched, with one only the versions for
                    // that keyword.
                    var files = wort == null ? _webservice.GetVersions() : _webservice.GetVersionsForKeyword(wort);
                    if (files != null)
                    {
                        foreach (var file in files)
                        {
                            // Only approved files are kept; the others are dropped before any
                            // filter applies.
                            if (file.Approved)
                                _lstFiles.Add(file);
                        }
                        // The two texts count differently: without a keyword the approved files,
                        // with one every file returned; e.g. 5 returned of which 3 approved shows
                        // "3" or "mit wort: 5".
                        lblCountSDs.Text = wort == null
                            ? "Verfügbare Definitionsdateien: " + _lstFiles.Count
                            : "Verfügbare Definitionsdateien: mit " + wort + ": " + files.Length;
                    }
                    else
                    {
                        lblCountSDs.Text = "Keine Definitionsdateien verfügbar.";
                    }
                    // Rebinding applies the current author, attribute and description filters to
                    // the new list.
                    DataBind();
                    return true;
                }
                catch (WebException)
                {
                    // A WebException is reported as the server being unreachable; any other
                    // exception shows its message.
                    XMessageBox.Show("Der mivenia Query-Server ist aktuell nicht verfügbar." + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception exception)
                {
                    XMessageBox.Show("Beim Aufruf des mivenia Query-Servers kam es zu einem Fehler: " + Environment.NewLine +
                                     Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                // Reached only after an exception, since the success path returns true above.
                ResetRadioToLocal();
                return false;
            }
        }

        /// <summary>
        /// Setzt die Auswahl auf lokale Dateien zurück, ohne die Handler auszulösen.
        /// </summary>
        private void ResetRadioToLocal()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The handlers are detached so that setting Checked below neither starts another
                // server call nor runs the local handler; they are attached again at the end.
                radioButtonUseRemoteFile.CheckedChanged -= RadioButtonUseRemoteFileCheckedChanged;
                radioButtonUseLocalFile.CheckedChanged -= RadioButtonUseLocalFileCheckedChanged;
                radioButtonUseLocalFile.Checked = true;
                radioButtonUseRemoteFile.Checked = false;
                // Done here because the local handler, which would normally disable the group, is
                // detached at this point.
                FormExtension.EnableControltree(this, groupRemoteFileAccessParameters, false);
                radioButtonUseRemoteFile.CheckedChanged += RadioButtonUseRemoteFileCheckedChanged;
                radioButtonUseLocalFile.CheckedChanged += RadioButtonUseLocalFileCheckedChanged;
            }
        }

        /// <summary>
        /// Bindet die gefilterten Dateiinformationen an die Tabelle.
        /// </summary>
        private void DataBind()
        {
            using (LogManager.GetTracer(Logger))
            {
                // A new list is built on every bind from the filtered enumeration, so the grid
                // never shares its list with _lstFiles.
                var list = new SortableBindingList<StructureQueryFileInfo>();
                foreach (var info in AlleInformationen)
                {
                    list.Add(info);
                }
                structureQueryFileInfoBindingSource.DataSource = list;
                // Read after the new data source is set, so the count is that of the filtered
                // rows; adding rows is off, so no empty new-row line is counted.
                lblCountCurrentView.Text = dataGridView1.RowCount + " Sätze";
            }
        }

        /// <summary>
        /// Liefert alle Informationen zu abgelegten Dateien, die den drei Filtern entsprechen.
        /// </summary>
        private IEnumerable<StructureQueryFileInfo> AlleInformationen
        {
            get
            {
                // Lazy iterator: every enumeration reads _lstFiles and the filters as they are at
                // that moment.
                foreach (var info in _lstFiles)
                {
                    // All three filters must pass; an empty filter never excludes anything.
                    if (MatchesFilter(_filterAutor, info.Author) &&
                        MatchesFilter(_filterAttribut, info.Attributes) &&
                        MatchesFilter(_filterBeschreibung, info.Description))
                    {
                        yield return info;
                    }
                }
            }
        }

        /// <summary>
        /// Ein leerer Filter passt immer, sonst ein Teilstring-Vergleich ohne Groß-/Kleinschreibung.
        /// </summary>
        private static bool MatchesFilter(string filter, string property)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return true;
            }
            // A null property is compared as empty text, so it matches only an empty filter; e.g.
            // filter "foto" matches "Fotos, Alben" but not null.
            return (property ?? "").ToLower().Contains(filter.ToLower());
        }

        private void BtnFilterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The dialog opens with the current filters; its constructor takes author,
                // description, attribute in that order.
                DlgFilter dlg = new DlgFilter(_filterAutor, _filterBeschreibung, _filterAttribut);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _filterAutor = dlg.Autor;
                    _filterAttribut = dlg.Attribut;
                    _filterBeschreibung = dlg.Beschreibung;

                    // The hint shows whenever at least one of the three filters is non-empty.
                    _panelFilterWarning.Visible =
                        !string.IsNullOrEmpty(_filterAutor) ||
                        !string.IsNullOrEmpty(_filterAttribut) ||
                        !string.IsNullOrEmpty(_filterBeschreibung);

                    DataBind();
                }
            }
        }

        private void BtnRefreshClientClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reloads without a keyword; the filters stay and are applied again on binding.
                GetStrukturDefinitionenFromServer();
            }
        }

        private void BtnSucheBegriffClick(object sender, EventArgs e)
        {
            // The dialog either returns a search term or asks for a reset via IsReset.
            var dlg = new DlgNewNode();
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // A reset reloads all definitions and hides the search warning.
            if (dlg.IsReset)
            {
                _panelSuchBegriffWarning.Visible = false;
                GetStrukturDefinitionenFromServer();
            }
            else if (GetStrukturDefinitionenFromServer(dlg.Suchbegriff))
            {
                // The hint appears after any successful call, even one that returned no files.
                _panelSuchBegriffWarning.Visible = true;
            }
            else
            {
                // Reached only when the server call failed; its error message has already been
                // shown by then.
                XMessageBox.Show("Es konnte keine Strukturdefinitionsdatei gefunden werden.", "Begriff suchen",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
            }
        }

        private void BtnAddQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the input fields are cleared; the label list and IsDirty stay.
                _cbStatements.Text = "";
                _txtBeschreibung.Text = "";
                _txtUserInput.Text = "";

                // Only the input fields on the query tab are cleared; the stored label list stays.
                tabQuery.SelectedTab = tabAnfrage;
            }
        }

        private void ChkAbfrageCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                IsDirty = true;
                // The keep-marks option is offered only while image marking is on.
                _chkKeepMarks.Visible = _chkAbfrage.Checked;
            }
        }

        /// <summary>
        /// Setzt die Eingabefelder zurück
        /// </summary>
        private void ClearTool()
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbStatements.Text = "";
                // Unlike adding a query, a full reset also removes all stored labels from the
                // list.
                _cbStatements.Items.Clear();
                _txtBeschreibung.Text = "";
                _txtUserInput.Text = "";

                ClearParameter();
                // Set after the fields are cleared, so a text-change handler that sets IsDirty
                // during the clearing cannot leave it true.
                IsDirty = false;
            }
        }

        private void ClearParameter()
        {
            // The nine parameter boxes are fixed; setting each Text raises that box's TextChanged
            // handler.
            txtParam1.Text = "";
            txtParam2.Text = "";
            txtParam3.Text = "";
            txtParam4.Text = "";
            txtParam5.Text = "";
            txtParam6.Text = "";
            txtParam7.Text = "";
            txtParam8.Text = "";
            txtParam9.Text = "";
        }

        private void BtnNewQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Answering "Yes" to "save first?" returns without clearing.
                if (IsDirty &&
                    XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                        "Ungespeicherte Daten", MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.Yes)
                {
                    return;
                }

                // Reached when nothing is unsaved or the user answered "No" to saving first.
                ClearTool();
                tabQuery.SelectedTab = tabAnfrage;
            }
        }

        private void BtnExportResultClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only a folder is chosen; the file name inside it is fixed.
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string path = Path.Combine(folderBrowserDialog.SelectedPath, "lorneRa.txt");

                // Overwriting an existing file needs a "Yes"; "No" leaves the file untouched and
                // ends the export.
                if (File.Exists(path) && XMessageBox.Show(
                        "Die Datei " + path + " existiert bereits, möchten Sie diese überschreiben?",
                        "Datei exportieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,
                        "hauptmas.htm#Meldungen") == DialogResult.No)
                {
                    return;
                }

                // The false argument overwrites instead of appending; Encoding.Default writes in
                // the system's default encoding, and WriteLine adds a final line break.
                using (TextWriter writer = new StreamWriter(path, false, Encoding.Default))
                {
                    writer.WriteLine(_txtResult.Text);
                }
                XMessageBox.Show("Die Datei " + path + " wurde erfolgreich exportiert.", "Datei exportieren",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void BtnClearParamsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The parameters are cleared first so that ParamsChanged works on the empty
                // fields.
                ClearParameter();
                ParamsChanged();
            }
        }

        /// <summary>
        /// Die aktuell angezeigte Abfrage als Eigene Abfrage für mivenia Classic im Abfrageordner
        /// des Benutzers bereitstellen.
        /// </summary>
        private void BtnBereitstellenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only a warning: with several statements the method still goes on with the one
                // under the current label.
                if (_mapSqlStatements.Count > 1)
                {
                    Logger.Warn("Es können nur einzelne Abfragen bereitgestellt werden.");
                    XMessageBox.Show(this, "Es können nur einzelne Abfragen bereitgestellt werden." + Environment.NewLine +
                                           "Die aktuelle Abfrage besteht aus " + _mapSqlStatements.Count + " Einzelabfragen. " +
                                           Environment.NewLine + Environment.NewLine +
                                           "Bitte beachten Sie, dass nur die aktuell angezeigte Teilabfrage bereitgestellt wird.",
                        "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false, "lorneRa.htm#Abfrage");
                }

                // Picks the first missing field in order label, description, SQL; e.g. a label
                // with an empty description reports the missing description, not the SQL.
                string fehlt = _cbStatements.Text.Length == 0 ? "eine Bezeichnung für den Zugriff angegeben"
                    : _txtBeschreibung.Text.Length == 0 ? "eine Beschreibung für den Zugriff angegeben"
                    : _txtUserInput.Text.Length == 0 ? "ein SQL-Statement eingegeben" : null;
                if (fehlt != null)
                {
                    Logger.Warn("Es muss " + fehlt + " werden.");
                    XMessageBox.Show(this, "Es muss " + fehlt + " werden", "mivenia Query",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false, "lorneRa.htm#Abfrage");
                    return;
                }

                // Marks the providing run for the called methods; the finally block clears it on
                // every return path and on exceptions.
                _isBereitstellen = true;
                try
                {
                    // The SQL is converted and written back into the input box before it is
                    // stored, so map and box hold the same text.
                    _txtUserInput.Text = ConvertSql(_txtUserInput.Text);
                    string key = _cbStatements.Text;
                    // The indexer adds a new label or overwrites the stored entry of an existing
                    // one.
                    _mapSqlStatements[key] = _txtUserInput.Text;
                    _mapDescriptions[key] = _txtBeschreibung.Text;
                    _mapFlagBildsuche[key] = _chkAbfrage.Checked;

                    QueryAttributes(_txtUserInput.Text);

                    // If generation fails the provide button is disabled and nothing is saved.
                    if (!GenerateSql())
                    {
                        _btnBereitstellen.Enabled = false;
                        return;
                    }

                    tabQuery.SelectedTab = tabAnfrage;
                    // Adds the label only once, so repeated providing does not list it twice.
                    if (!_cbStatements.Items.Contains(key))
                    {
                        _cbStatements.Items.Add(key);
                    }
                    ParameterEingabe = false;

                    // The save dialog is passed the negated image-marking flag.
                    DlgSaveName saveName = new DlgSaveName(!_chkAbfrage.Checked);
                    if (saveName.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The chosen name becomes the current file and is the one written below.
                    CurrentFileName = saveName.FileName;
                    // Format: <Anfragelabel>;<sqlString>;[~]<Beschreibung des Zugriffs>
                    using (var writer = new StreamWriter(new FileStream(CurrentFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.Default))
                    {
                        // FileMode.Create replaces any existing file; the single line starts its
                        // third field with "~" when image search is on, e.g. a label "Q1" with
                        // image search gives "Q1;<sql>;~<description>".
                        writer.WriteLine(key + ";" + SimplifyString(FlatString(_mapSqlStatements[key])) + ";" +
                                         (_mapFlagBildsuche[key] ? "~" : "") + FlatString(_mapDescriptions[key]));
                    }
                }
                finally
                {
                    // Cleared here so that cancelling the save dialog or failing generation never
                    // leaves the flag set.
                    _isBereitstellen = false;
                }
            }
        }

        private void BtnNeueParameterEingebenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only switches to the parameter tab; the parameter values already entered stay.
                tabQuery.SelectedTab = tabParameter;
            }
        }
    }
}

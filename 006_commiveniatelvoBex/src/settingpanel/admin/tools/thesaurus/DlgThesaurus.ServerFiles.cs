/*
 * Lists structure-definition files offered by the thesaurus web service, downloads the one the
 * user picks as an archive into the temp directory, unpacks it and starts reading the extracted
 * CSV. It also holds tree-view helpers for sorting, mirroring a tree into a second view and
 * building the import summary. GetStrukturDefinitionenFromServer or the keyword search fills
 * _lstFiles with approved entries, and DataBind shows them in the grid through the filtered
 * iterators. OpenSelectedRemoteFile starts _downloadService, whose completion handler starts
 * _unzipService, whose completion handler starts _threadReadFile, so each stage begins only after
 * the previous one has finished. The wait state from Suspender has to be ended on every path that
 * stops this chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.thesaurusservice;
using com.mivenia.settinginterface;


namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    public partial class DlgThesaurus : settingpanel.@base.SettingPanelBase
    {
        /// <summary>
        /// Integer form of a StructureType value. CreateSummary maps it to the name of the import
        /// target, and a value outside the three known types adds no name at all.
        /// </summary>
        public int IdStrukturdefinitionsTyp { get; set; }
        /// <summary>
        /// Setting this also rewrites the window title, so unsaved changes show up as a trailing
        /// asterisk.
        /// </summary>
        public bool HasChanges {
            get => _hasChanges; set {
                _hasChanges = value;
                Text = _hasChanges ? "mivenia - Thesaurus *" : "mivenia - Thesaurus";
            }
        }

        /// <summary>
        /// Rebinds the grid to the entries chosen in the combo box. Any text starting with "Alle"
        /// shows every type. Otherwise the text is converted to a StructureType, and a type with no
        /// case here leaves the previous data source bound. The row-count label is updated in both
        /// branches.
        /// </summary>
        private void DataBind() {
            if (comboBox1.Text.StartsWith("Alle")) {
                // Clears the current binding before the new list is assigned.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = ToList(AlleInformationen);
            } else {
                switch (ThesaurusTools.ConvertFromString(comboBox1.Text)) {
                    case StructureType.SchlagwortBaum:
                        this.dataGridView1.DataSource = ToList(SchlagwortBaumInformationen);
                        break;
                    case StructureType.OrtBaum:
                        this.dataGridView1.DataSource = ToList(OrtBaumInformationen);
                        break;
                    case StructureType.KategorieBaum:
                        this.dataGridView1.DataSource = ToList(KategorieBaumInformationen);
                        break;
                }
            }
            this.lblCountCurrentView.Text = dataGridView1.RowCount + " Sätze";
        }

        /// <summary>
        /// Lazy iterator that re-reads _lstFiles and the current filter fields each time it is
        /// enumerated, so calling DataBind after a filter change picks up the new values. A file is
        /// yielded only if its type matches and all three filters accept it.
        /// </summary>
        private IEnumerable<StructureFileInfo> SchlagwortBaumInformationen {
            get {
                foreach (StructureFileInfo file in _lstFiles) {
                    if (file.Type == StructureType.SchlagwortBaum && MatchesFilter(_filterKategorie, file.Kategorie) &&
                        MatchesFilter(_filterAutor, file.Author) && MatchesFilter(_filterBeschreibung, file.Description)) yield return file;
                }
            }
        }
        /// <summary>
        /// Same filtering as SchlagwortBaumInformationen, restricted to OrtBaum files.
        /// </summary>
        private IEnumerable<StructureFileInfo> OrtBaumInformationen {
            get {
                foreach (StructureFileInfo file in _lstFiles) {
                    if (file.Type == StructureType.OrtBaum  && MatchesFilter(_filterKategorie, file.Kategorie) &&
                        MatchesFilter(_filterAutor, file.Author) && MatchesFilter(_filterBeschreibung, file.Description)) yield return file;
                }
            }
        }
        /// <summary>
        /// Same filtering as SchlagwortBaumInformationen, restricted to KategorieBaum files.
        /// </summary>
        private IEnumerable<StructureFileInfo> KategorieBaumInformationen {
            get {
                foreach (StructureFileInfo file in _lstFiles) {
                    if (file.Type == StructureType.KategorieBaum  && MatchesFilter(_filterKategorie, file.Kategorie) &&
                        MatchesFilter(_filterAutor, file.Author) && MatchesFilter(_filterBeschreibung, file.Description)) yield return file;
                }
            }
        }

        /// <summary>
        /// Returns an entry only when exactly one grid row is selected. No selection or a multi-row
        /// selection gives null. As a side effect, a found entry's file name is written to the
        /// status line.
        /// </summary>
        private StructureFileInfo GetSelectedSfi() {
            if (dataGridView1.SelectedRows.Count == 1) {
                StructureFileInfo ret = dataGridView1.SelectedRows[0].DataBoundItem as StructureFileInfo;
                if(ret != null)  SetStatus("Gewählte Strukturdefinitionsdatei: " + ret.DateiName);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Loads the full file list. The list is emptied first, so a failed call leaves no stale
        /// entries in _lstFiles. Returns false only when there is no service or the call throws. A
        /// null result still counts as success, with a "none available" label.
        /// </summary>
        private bool GetStrukturDefinitionenFromServer() {
            
            _lstFiles.Clear();
            _panelSuchBegriffWarning.Visible = false;
            if (_webservice == null) return false;
            try {
                StructureFileInfo[] sfi = _webservice.GetVersions();
                if (sfi != null) {
                    // The count shows everything the server returned, but only approved files are
                    // kept. For example, 10 files with 3 unapproved give a label of 10 and at most
                    // 7 grid rows.
                    lblCountSDs.Text = "Verfügbare Strukturdefinitionsdateien: " + sfi.Length;
                    foreach (StructureFileInfo file in sfi) {
                        if (file.Approved) _lstFiles.Add(file);
                    }

                    DataBind();
                }
                else lblCountSDs.Text = "Keine Strukturdefinitionsdateien verfügbar.";
                return true;
            }
            catch (WebException) {
                XMessageBox.Show("Der Thesaurus-Server ist aktuell nicht verfügbar." + Environment.NewLine + "Bitte versuchen Sie es später erneut.",
                                 "Thesaurus-Server", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception e) {
                XMessageBox.Show("Beim Aufruf des Thesaurus-Servers kam es zu einem Fehler: " +
                                 Environment.NewLine + Environment.NewLine + e.Message + Environment.NewLine + Environment.NewLine +
                                 "Bitte versuchen Sie es später erneut.", "Thesaurus-Server", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
            }
            return false;
        }

        /// <summary>
        /// Keyword search. Unlike the full load, _lstFiles is replaced only after a non-null result
        /// arrives. A null result keeps the previous list and grid and returns false.
        /// </summary>
        private bool GetStrukturDefinitionenZuWortFromServer(string wort) {
            if (_webservice == null) return false;
            try {
                StructureFileInfo[] sfi = _webservice.GetVersionsForKeyword(wort);
                if (sfi != null) {
                    lblCountSDs.Text = "Strukturdefinitionsdateien mit " + wort + ": " + sfi.Length;
                    _lstFiles.Clear();
                    foreach (StructureFileInfo file in sfi) {
                        if (file.Approved) _lstFiles.Add(file);
                    }

                   DataBind();
                    return true;
                }
                return false;
            }
            catch (WebException) {
                XMessageBox.Show("Der Thesaurus-Server ist aktuell nicht verfügbar." + Environment.NewLine + "Bitte versuchen Sie es später erneut.",
                                 "Thesaurus-Server", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception e) {
                XMessageBox.Show("Beim Aufruf des Thesaurus-Servers kam es zu einem Fehler: " +
                                 Environment.NewLine + Environment.NewLine + e.Message + Environment.NewLine + Environment.NewLine +
                                 "Bitte versuchen Sie es später erneut.", "Thesaurus-Server", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
            }
            return false;
        }

        /// <summary>
        /// The button is disabled first, so no selection or a multi-row selection leaves it off.
        /// </summary>
        private void EnableOpenfileDependingOnSelectedRow() {
            _btnWeiter.Enabled = false;
            StructureFileInfo sfi = GetSelectedSfi();
            if (sfi != null)
                _btnWeiter.Enabled = sfi.Approved;
        }

        /// <summary>
        /// Starts the download chain for the selected grid entry. Every path that does not start
        /// the download ends the Suspender wait state here, because only the background workers end
        /// it otherwise.
        /// </summary>
        private void OpenSelectedRemoteFile() {
            _sfi = GetSelectedSfi();
            if (_sfi != null) {
                if (_sfi.Approved) {
                    // Without "Hinzuladen" the existing data must be cleared successfully before
                    // loading. With it, the existing data is kept and marked as changed.
                    if (!_checkHinzuladen.Checked) {
                        if (!Clear()) { Suspender.EndSuspension(); return; }
                    } else HasChanges = true;
                    Logger.Info("Starte Download von Datei: " + _sfi.DateiName);
                    // Hands the file name to the background worker through a field, because DoWork
                    // receives no argument.
                    _filenameToDownload = _sfi.DateiName;
                    _downloadService.RunWorkerAsync();
                } else {
                    Suspender.EndSuspension();
                    Logger.Warn("Die Datei: " + _sfi.DateiName + "Kann nicht angezeigt werden (noch nicht freigegeben)");
                    XMessageBox.Show("Eine Datei kann nicht angezeigt werden (noch nicht freigegeben) " + Environment.NewLine + "Dateiname: " + _sfi.DateiName,
                                     "Entfernte Datei", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                }
            } else Suspender.EndSuspension();
        }

        /// <summary>
        /// Local mode: reading is always possible, so the continue button is enabled without
        /// checking a grid selection.
        /// </summary>
        private void SetSettingsForLocalFileUsage() {
            _readLocalFile = true;
            ShowInfosForReadingFile();
            _btnWeiter.Enabled = true;
            SetStatus("");
            ThesaurusTools.EnableControltree(groupLocalFileAccessParameters, true);
            ThesaurusTools.EnableControltree(groupRemoteFileAccessParameters, false);
        }

        /// <summary>
        /// Remote mode runs under a wait cursor. If the server list cannot be loaded, the method
        /// falls back to the local-file radio button and leaves the continue button enabled.
        /// </summary>
        private void SetSettingsForRemoteFileUsage() {
            using (Suspender.ShowSandTimerAndSuspend(this)) {
                _readLocalFile = false;
                ShowInfosForReadingFile();
                ThesaurusTools.EnableControltree(groupLocalFileAccessParameters, false);
                ThesaurusTools.EnableControltree(groupRemoteFileAccessParameters, true);
                if (!GetStrukturDefinitionenFromServer()) {
                    radioButtonUseLocalFile.Checked = true;
                    _btnWeiter.Enabled = true;
                    // Returning inside the using block still disposes the suspension.
                    return;
                }
            }
            // Runs only after a successful load, so the button reflects the current grid
            // selection.
            EnableOpenfileDependingOnSelectedRow();
        }

        #region Machine to machine communication
        /// <summary>
        /// Runs on the download worker's background thread. It streams the remote file into the
        /// temp directory under the LocalDownloadedFile name and overwrites any earlier download.
        /// </summary>
        private void DownloadFileThread(object sender, DoWorkEventArgs e) {
            _downloadCanceled = false;
            string tempPath = System.IO.Path.GetTempPath();

            _localDownloadedFile = tempPath + LocalDownloadedFile;
            _localDownloadPath = tempPath;
            HttpWebResponse response;
            try {
                response = (HttpWebResponse)WebRequest.Create(RemoteDownloadPath + _filenameToDownload).GetResponse();
            }
            catch (Exception) {
                Suspender.EndSuspension();
                _downloadCanceled = true;
                return;
            }

            using (FileStream filestream = new FileStream(_localDownloadedFile, FileMode.Create)) {
                using (Stream responseStream = response.GetResponseStream()) {
                    if (responseStream == null) {
                        Suspender.EndSuspension();
                        _downloadCanceled = true;
                        return;
                    }

                    // Copies in 4096-byte chunks. A read of 0 bytes marks the end of the response
                    // and finishes the worker normally.
                    while (true) {
                        if (CheckUserCancelation(sender, e)) {
                            Suspender.EndSuspension();
                            return;
                        }
                        byte[] buffer = new byte[4096];
                        int bytesrequred = responseStream.Read(buffer, 0, 4096);
                        if (bytesrequred == 0) {
                            return;
                        }
                        filestream.Write(buffer, 0, bytesrequred);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the download worker finishes. It first records the download with the service
        /// and then starts unzipping. An exception from either call stops the chain and ends the
        /// wait state.
        /// </summary>
        private void DownloadFileThreadCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (!_downloadCanceled) {
                try {
                    _webservice.CountDownload(_filenameToDownload);
                    _unzipService.RunWorkerAsync();
                }
                catch (Exception ex) {
                    Suspender.EndSuspension();
                    Logger.Warn("Download abgebrochen: " + ex.Message);
                    XMessageBox.Show("Download abgebrochen.");
                }
            }
            else {
                Logger.Warn("Download abgebrochen");
                XMessageBox.Show("Download abgebrochen.");
            }
        }

        /// <summary>
        /// Unpacks every archive entry into the temp directory and flattens folder paths.
        /// Path.GetFileName turns an entry such as "data/SD.csv" into "SD.csv", and a directory
        /// entry such as "data/" yields an empty name and is skipped.
        /// </summary>
        private void UnzipDownloadedFile(object sender, DoWorkEventArgs e) {
            _unzipCanceled = false;
            Logger.Info("Entpacke Datei " + _localDownloadedFile);
            using (ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(_localDownloadedFile))) {
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null) {
                    if (CheckUserCancelation(sender, e)) {
                        Suspender.EndSuspension();
                        Logger.Warn("Entpacken abgebrochen");
                        return;
                    }
                    string directoryName = Path.GetFileName(theEntry.Name);
                    if (directoryName != string.Empty) {
                        string target = _localDownloadPath + "\\" + directoryName;
                        // A file left by an earlier download is deleted before being recreated.
                        if (File.Exists(target)) File.Delete(target);
                        using (FileStream streamWriter = File.Create(target)) {
                            // Copies the current entry in 2048-byte blocks until Read signals its
                            // end with a non-positive count.
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true) {
                                size = s.Read(data, 0, data.Length);
                                if (size <= 0) break;
                                streamWriter.Write(data, 0, size);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends the wait state and then reads the extracted file. Only an entry named SD.csv in the
        /// archive is picked up.
        /// </summary>
        private void UnzipDownloadedFileCompleted(object sender, RunWorkerCompletedEventArgs e) {
            Suspender.EndSuspension();
            if (!_unzipCanceled) {
                _readFilePath = _localDownloadPath + "\\SD.csv";
                _needAskForNewFileName = true;
                SetStatus(_readFilePath);
                _threadReadFile.RunWorkerAsync();
            } else {
                XMessageBox.Show("Das Entpacken der heruntergeladenen Datei wurde abgebrochen, " + Environment.NewLine +
                                 "darum kann die Datei auch nicht angezeigt werden.", "Abbruch Datei Laden", MessageBoxButtons.OK,
                                 MessageBoxIcon.Exclamation);
            }
        }
        #endregion


        /// <summary>
        /// Builds the summary label text and logs it. When nothing was read or nothing is selected,
        /// only the "Import nicht möglich" note is shown and the method returns early.
        /// </summary>
        private void CreateSummary() {
            _lblZusammenfassung.Text = "Eingelesene Strukturdefinitionen ";
            if (_countLines == 0 || _countSelected == 0) {
                _lblZusammenfassung.Text += Environment.NewLine + Environment.NewLine;
                _lblZusammenfassung.Text += "Import nicht möglich: keine Daten eingelesen / selektiert.";
                return;
            }
            if (_readLocalFile) _lblZusammenfassung.Text += "aus lokaler Datei " + _readFilePath;
            else {
                _lblZusammenfassung.Text += "aus öffentlichen Daten vom Server: ";
                _lblZusammenfassung.Text += Environment.NewLine + " - Kategorie: " + _sfi.Kategorie;
                _lblZusammenfassung.Text += Environment.NewLine + " - Beschreibung: " + _sfi.Description;
                _lblZusammenfassung.Text += Environment.NewLine + " - Autor: " + _sfi.Author;
            }
            _lblZusammenfassung.Text += Environment.NewLine;
            _lblZusammenfassung.Text += "Anzahl Datensätze: " + _countLines;
            _lblZusammenfassung.Text += Environment.NewLine;
            _lblZusammenfassung.Text += "Anzahl zu importierender Begriffe: " + _countSelected;
            if (_countLines == 0) {
                _lblZusammenfassung.Text += Environment.NewLine + Environment.NewLine;
                _lblZusammenfassung.Text += "Import nicht möglich: keine Daten eingelesen.";
            } else if (_countSelected == 0) {
                _lblZusammenfassung.Text += Environment.NewLine + Environment.NewLine;
                _lblZusammenfassung.Text += "Import nicht möglich: keine Begriffe selektiert.";
            } else {
                _lblZusammenfassung.Text += Environment.NewLine + Environment.NewLine;
                _lblZusammenfassung.Text += "Ziel des Imports: ";
                switch (IdStrukturdefinitionsTyp) {
                    case (int)StructureType.SchlagwortBaum:
                        _lblZusammenfassung.Text += "Schlagwortbaum";
                        break;
                    case (int)StructureType.OrtBaum:
                        _lblZusammenfassung.Text += "Ortbaum";
                        break;
                    case (int)StructureType.KategorieBaum:
                        _lblZusammenfassung.Text += "Kategoriebaum";
                        break;
                }
                _lblZusammenfassung.Text += Environment.NewLine + Environment.NewLine;
                _lblZusammenfassung.Text += "Simulation durchgeführt: ";
                _lblZusammenfassung.Text += _simulationDurchgefuehrt ? "ja" : "nein";
            }
            Logger.Info(_lblZusammenfassung.Text);
        }

        /// <summary>
        /// Sorts only the direct children of one node. They are copied into an ArrayList, sorted
        /// with NodeSorter, and re-added in that order after the collection is cleared. Fewer than
        /// two children need no sorting.
        /// </summary>
        private static void SortTreeElement(TreeNode targetNode) {
            if (targetNode == null) return;
            if (targetNode.Nodes.Count <= 1) return;
            ArrayList ar = new ArrayList(targetNode.Nodes.Count);
            foreach (TreeNode node in targetNode.Nodes) {
                ar.Add(node);
            }
            ar.Sort(new NodeSorter());
            targetNode.Nodes.Clear();
            foreach (TreeNode node in ar) {
                targetNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Sorts a whole subtree, parent level first. Re-adding a node keeps its own child nodes,
        /// so the recursion then visits the re-added nodes.
        /// </summary>
        private static void SortTreeElements(TreeNode node) {
            SortTreeElement(node);
            foreach (TreeNode subNode in node.Nodes) {
                SortTreeElements(subNode);
            }
        }

        /// <summary>
        /// Copies the node texts of one tree into another, without any other node data. The target
        /// stays hidden while it is filled. Expansion state is copied in a second pass, once every
        /// node exists.
        /// </summary>
        private static void CopyTree(TreeView src, TreeView dst) {
            dst.Visible = false;
            foreach (TreeNode node in src.Nodes) {
                TreeNode newNode = new TreeNode(node.Text);
                dst.Nodes.Add(newNode);
                CloneTreeNodes(node, dst, newNode);
            }
            foreach (TreeNode node in src.Nodes) {
                CloneExpansion(node, dst);
            }
            TreeNode selectedNode = src.SelectedNode;
            // The selection is matched by text, so with duplicate texts the first node
            // FindNodeInTree returns is selected.
            if (selectedNode != null) {
                TreeNode destNode = FindNodeInTree(selectedNode.Text, dst);
                dst.SelectedNode = destNode;
            }
            dst.Visible = true;
        }

        /// <summary>
        /// Switches between one tree view and a side-by-side view. Turning it on refills the second
        /// tree from the first each time.
        /// </summary>
        private void ToggleTwoViewDiwsplay() {
            _twoViewDisplay = !_twoViewDisplay;
            if (_twoViewDisplay) {
                splitContainer1.Panel2Collapsed = false;
                // Keeps the left tree at least half the container width.
                splitContainer1.Panel1MinSize = splitContainer1.Width / 2;
                _treeData.BorderStyle = BorderStyle.FixedSingle;
                _treeData_2.BorderStyle = BorderStyle.FixedSingle;
                _treeData_2.Nodes.Clear();
                _treeData_2.Visible = true;
                CopyTree(_treeData, _treeData_2);
            }
            else 
                Disable2TreeView();
        }

        /// <summary>
        /// Hides and empties the second tree and sets the flag directly, so this gives a consistent
        /// single view no matter which state came before.
        /// </summary>
        private void Disable2TreeView() {
            _treeData.BorderStyle = BorderStyle.None;
            _treeData_2.BorderStyle = BorderStyle.None;
            _treeData_2.Nodes.Clear();
            _treeData_2.Visible = false;
            splitContainer1.Panel2Collapsed = true;
            AktuelleSelektionAnzeigen();
            _twoViewDisplay = false;
        }

        /// <summary>
        /// Mirrors the expanded or collapsed state node by node. Destination nodes are found by
        /// text, so duplicate texts all map to the first match.
        /// </summary>
        private static void CloneExpansion(TreeNode sourceNode, TreeView destTree) {
            TreeNode destNode = FindNodeInTree(sourceNode.Text, destTree);
            if (sourceNode.IsExpanded)
                destNode.Expand();
            else destNode.Collapse();

            foreach (TreeNode node in sourceNode.Nodes) {
                CloneExpansion(node, destTree);
            }
        }

        /// <summary>
        /// Recursively copies child texts below rootNodeDest. The nodes are added by way of the
        /// destination tree's SelectedNode, which moves the selection on each step. CopyTree sets
        /// the final selection afterwards.
        /// </summary>
        private static void CloneTreeNodes(TreeNode sourceNode, TreeView tvDest, TreeNode rootNodeDest) {
            foreach (TreeNode subNode in sourceNode.Nodes) {
                TreeNode newNode = new TreeNode(subNode.Text);
                tvDest.SelectedNode = rootNodeDest;
                tvDest.SelectedNode.Nodes.Add(newNode);
                CloneTreeNodes(subNode, tvDest, newNode);
            }
        }

        private static TreeNode FindNodeInTree(string text, TreeView tree) {
            foreach (TreeNode node in tree.Nodes) {
                TreeNode searchRes = FindNode(node, text);
                if (searchRes != null) return searchRes;
            }
            return null;
        }

        /// <summary>
        /// Same sorting as SortTreeElement, but for any node collection, including a tree's root
        /// nodes. Null entries are left out of the re-added list.
        /// </summary>
        private static void SortTree(TreeNodeCollection collection) {
            if (collection == null) return;
            if (collection.Count <= 1) return;
            ArrayList ar = new ArrayList(collection.Count);
            IEnumerator enu = collection.GetEnumerator();
            while (enu.MoveNext()) {
                if (enu.Current != null)
                    ar.Add(enu.Current);
            }
            ar.Sort(new NodeSorter());
            collection.Clear();
            foreach (TreeNode node in ar) {
                collection.Add(node);
            }
        }

        /// <summary>
        /// Shows the missing-rights message only while _isAllowed is false. Otherwise the click
        /// does nothing.
        /// </summary>
        private void OnTippClick(object sender, EventArgs e) {
            if (!_isAllowed) XMessageBox.Show(this,
                "Sie verfügen derzeit nicht über das für mivenia Thesaurus erforderliche Recht," + Environment.NewLine + 
                "um mivenia Thesaurus zu verwenden." + Environment.NewLine + Environment.NewLine + 
                "Es fehlt: das Recht: CLASSIC-EXT-Thesaurus" + Environment.NewLine + Environment.NewLine + 
                "Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
                "Fehlende Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
        }
        public override string ToString() {
            return "mivenia Thesaurus";
        }

        /// <summary>
        /// This panel contributes no settings, and yield break returns an empty sequence.
        /// </summary>
        public override IEnumerable<ISetting> Settings {
            get {
                yield break;
            }
        }
    }
}

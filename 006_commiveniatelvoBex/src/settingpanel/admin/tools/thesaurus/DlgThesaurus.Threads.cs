/*
 * Backs the thesaurus settings dialog: builds a term tree and flat lists from a delimited text
 * file, lets the user check terms, and either imports the checked terms into one of three target
 * trees through Core or simulates that import in the shown target tree. Long-running steps run as
 * BackgroundWorker handlers, and each one opens a DlgProgress whose abort callback is
 * ThreadsAbbrechen; that method cancels every busy worker, and the handlers then stop at their
 * next CheckUserCancelation call. Helpers that touch controls from a worker either marshal to the
 * UI thread and wait for it, or, like AddTreeElements, post the work and return at once. Terms
 * longer than the target limit or holding characters from MiveniaWrongChars are shortened or
 * corrected, and shared counters record how many were changed so that a status line can report it
 * after the import or simulation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
using com.mivenia.user;
using ICSharpCode.SharpZipLib.Zip;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    public partial class DlgThesaurus : SettingPanelBase
    {

        #region Tooltip

        /// <summary>
        /// Starts with ClearToolTips so that calling it again rebuilds the tooltip set instead of
        /// stacking entries on the same controls; each following call binds one control to its
        /// German help text.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnSettings, "Einstellungen anpassen");
                AdditionalToolTip(btnRefreshClient, @"Informationen zu öffentlichen Strukturdefinitionsdateien erneut vom Server laden.b");
                AdditionalToolTip(_chkSelectUnterbegriffe, @"Untergeordnete Begriffe beim Selektieren autimatisch anwählen." + Environment.NewLine
                + @"Übergeordnete Begriffe werden und müssen immer automatisch selektiert werden.");
                AdditionalToolTip(_btnFindNode, "Begriff im Baum suchen... (CTRL-F)");
                AdditionalToolTip(_btnSimulateImport, "Simuliert den Import der selektierten Begriffe in den gewählten mivenia-Baum." + Environment.NewLine
                    + "Dazu muss zunächst der entsprechende mivenia-Baum angezeigt werden. Die neuen Begriffe werden dann einsortiert.");
                AdditionalToolTip(_btnBaumAufbauen, "Zeigt den gewünschten Baum an, der sich aktuell in der mivenia Datenbank befindet." + Environment.NewLine
                    + "Nach der Anzeige des Baumes kann der Import der selektierten Begriffe in dem Baum simuliert werden." + Environment.NewLine
                    + "Nach der Simulation kann durch erneuten Klick auf die Schaltfläche wieder der Originalbaum angezeigt werden.");
                AdditionalToolTip(_btnSaveSelection, "Speichert die selektierten Begriffe in einer neuen CSV-Datendatei ab.");
                AdditionalToolTip(_btnUploadSelection, "Veröffentlicht die selektierten Begriffe.");
                AdditionalToolTip(_btnSaveMiveniaTree, "Speichert den Baum in einer neuen CSV-Datendatei ab.");
                AdditionalToolTip(_chkShowSelectedOnly, "Zeigt nur die selektierten Begriffe an." + Environment.NewLine
                    + @"In dieser Ansicht können selektierte Begriffe mit DEL entfernt werden.");
                AdditionalToolTip(_linkPixaWebseiteThesaurus, "Öffnet den Internet Explorer mit der mivenia Thesaurus Webseite." + Environment.NewLine
                + "Hier gibt es kostenlose CSV-Dateien zum Download.");
                AdditionalToolTip(_btnShowLexikon, "Zeigt das benutzerspezifische Lexikon an");
                AdditionalToolTip(_btnSpellCheck, "Führt die Rechtschreibkontrolle durch");
                AdditionalToolTip(btnFilter, "Filtert die angezeigten Strukturdefinitionsdateien nach unterschiedlichen Kriterien");
                AdditionalToolTip(_btnSucheBegriff, "Sucht einen einzugebenden Begriff in den vorhandenen Strukturdefinitionen.");
                AdditionalToolTip(_checkHinzuladen, "Wenn diese Option gewählt ist, " + Environment.NewLine + "werden eingelesene Daten zu aktuellen Begriffen dazu geladen.");
                AdditionalToolTip(_btnTwoView, "Öffnet / schließt die 2-Baum-Ansicht zum einfachen Umsortieren des Baumes.");
                AdditionalToolTip(_btnBaumUmstrukturieren, "Ermöglicht die Umstrukturierung des mivenia Baums hier im Thesaurus");
            }
        }

        #endregion Tooltip

        #region ListView

        /// <summary>
        /// Delete in the selected-items list unchecks the matching tree term and removes the entry
        /// only when Uncheck succeeds; otherwise a message explains that subordinate terms must be
        /// removed first.
        /// </summary>
        private void LstBoxSelectedItemsKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Other keys are ignored, and so are an empty list and a list with no selection,
                // so the SelectedItem access below never sees null.
                if (e.KeyCode != Keys.Delete) return;

                if (_lstBoxSelectedItems.Items.Count <= 0) return;

                if (_lstBoxSelectedItems.SelectedItem == null) return;

                // The index is saved before removal so that the selection can stay where it was
                // afterwards.
                var actIndex = _lstBoxSelectedItems.SelectedIndex;

                if (Uncheck(_lstBoxSelectedItems.SelectedItem.ToString()))
                {
                    _lstBoxSelectedItems.Items.Remove(_lstBoxSelectedItems.SelectedItem);
                    // im gleichen Index bleiben      
                    if (actIndex >= _lstBoxSelectedItems.Items.Count)
                        actIndex -= 1;

                    // With no entries left there is nothing to select, and setting an index would
                    // be out of range.
                    if (_lstBoxSelectedItems.Items.Count > 0)
                        _lstBoxSelectedItems.SelectedIndex = actIndex;
                }
                else
                {
                    XMessageBox.Show(this, "Der Eintrag kann nicht gelöscht werden, da es untergeordnete Begriffe " + Environment.NewLine
                                         + "gibt, die zuvor gelöscht werden müssen." + Environment.NewLine + Environment.NewLine
                                         + "Bitte löschen Sie zuvor die untergeordneten Begriffe und " + Environment.NewLine
                                         + "versuchen es anschließend erneut."
                                           , "Entfernen des Begriffes nicht möglich"
                                           , MessageBoxButtons.OK
                                           , MessageBoxIcon.Exclamation);
                }
            }
        }

        private void LstBoxSelectedItemsDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstBoxSelectedItems.SelectedItem == null) return;

                // The list text is turned back into a tree path with NodeNameToLine before lookup;
                // if FindNode finds nothing, the double-click does nothing and the tab stays as it
                // is.
                string path = NodeNameToLine(_lstBoxSelectedItems.SelectedItem.ToString());
                TreeNode node = FindNode(path);
                if (node == null) return;
                _treeData.SelectedNode = node;
                // Switching to the tree tab shows the node that was just selected.
                tabControl1.SelectedTab = tabPageTree;
            }
        }

        /// <summary>
        /// Same jump-to-node behaviour as the selected-items list, but for the list of every read
        /// line.
        /// </summary>
        private void LstBoxAllItemsDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstBoxAllItems.SelectedItem == null) return;

                string path = NodeNameToLine(_lstBoxAllItems.SelectedItem.ToString());
                TreeNode node = FindNode(path);
                if (node == null) return;
                _treeData.SelectedNode = node;
                tabControl1.SelectedTab = tabPageTree;
            }
        }

        #endregion ListView

        #region TV Daten

        /// <summary>
        /// Keeps the check state of a term's subtree and ancestors consistent, then invalidates any
        /// earlier simulation because it was built from the old selection.
        /// </summary>
        private void TreeDataAfterCheck(object sender, TreeViewEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The handler detaches itself while SelectSubTree and SelectTopTree change Checked
                // on other nodes, so those changes do not raise AfterCheck again; it is attached
                // again below.
                _treeData.AfterCheck -= TreeDataAfterCheck;
                TreeNode eventnode = e.Node;

                // The third argument is true whenever the node was unchecked, so unchecking always
                // cascades to children, while checking cascades only when the "select subterms"
                // option is ticked.
                SelectSubTree(eventnode, eventnode.Checked, _chkSelectUnterbegriffe.Checked || !eventnode.Checked);

                // Only a check propagates upward, matching the tooltip rule that parent terms must
                // always be selected with their children.
                if (eventnode.Checked)
                    SelectTopTree(eventnode, eventnode.Checked);

                _countSelected = CountAnzahlSelektiert();

                _treeData.SelectedNode = eventnode;
                _simulationDurchgefuehrt = false;  //simulation is done only for selected elements!!
                _treeData.AfterCheck += TreeDataAfterCheck;

                //delete simulation-tree
                _btnSimulateImport.Enabled = false;
                // The simulated target tree is emptied and its button disabled, so a simulation
                // cannot be shown or rerun against an outdated selection.
                _tvMivenia.Nodes.Clear();
            }
        }

        /// <summary>
        /// Keyboard shortcuts: Ctrl+O reads a file only while the read tab is active, and Ctrl+F
        /// opens the node search only while its button is enabled. O without Ctrl returns at once.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.O:
                        if (!e.Control) return;

                        if (tabControl1.SelectedTab == tabPageReadData)
                            ReadFile();
                        break;
                    case Keys.F:
                        if (e.Control)
                        {
                            if (!_btnFindNode.Enabled) return;
                            FindNode();
                        }
                        break;
                }
            }
        }

        #endregion TV Daten

        #region Events FileLocation

        /// <summary>
        /// Switching between remote and local source clears the loaded data unless the "add to
        /// current terms" option is on, in which case the next read adds to what is already loaded.
        /// </summary>
        private void OnRadioButtonUseRemoteFileCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_checkHinzuladen.Checked)
                    Clear();
            }
        }

        private void OnRadioButtonUseLocalFileCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_checkHinzuladen.Checked)
                    Clear();
            }
        }




        #endregion

        #region RunWorkerCompleted

        /// <summary>
        /// Runs when the simulation or import worker finishes. After a simulation, the target
        /// subtree under the current root is sorted; after a real import, the Core changes are
        /// committed only if the worker was neither cancelled nor failed.
        /// </summary>
        private void ThreadReadSimulationBaumRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_bSimulation)
                    SortTreeElements(FindMiveniaNode(_wurzelImMiveniaBaum));
                else if (!e.Cancelled && e.Error == null)
                {
                    Core.Commit();
                    // The checks are independent, so if several radio buttons were checked the
                    // last match wins; with none checked the name stays empty in the message.
                    string basis = "";
                    if (radio_Import_Schlagwortbaum.Checked)
                        basis = "Schlagwortbaum";
                    if (radio_Import_Ortbaum.Checked)
                        basis = "Ortbaum";
                    if (radio_Import_Kategoriebaum.Checked)
                        basis = "Kategoriebaum";

                    XMessageBox.Show("Der Import in den " + basis + " wurde erfolgreich abgeschlossen." + Environment.NewLine + Environment.NewLine +
                        "Um die Änderungen in mivenia Classic sehen zu können, muss der " + basis + Environment.NewLine +
                        " geschlossen und neu geöffnet werden.",
                        "Import abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The target tree is shown again and the simulation flag reset in every case,
                // including cancellation and error, so the next run starts as a real import unless
                // the flag is set again.
                _tvMivenia.Visible = true;
                _bSimulation = false;
            }
        }

        #endregion

        #region Threads

        /// <summary>
        /// Abort callback for every progress dialog: asks each busy worker to cancel. Workers only
        /// stop when their DoWork reaches CheckUserCancelation, so this returns before they have
        /// actually ended.
        /// </summary>
        private void ThreadsAbbrechen()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_downloadService.IsBusy)
                {
                    _downloadService.CancelAsync();
                    // The flags record that download and unzip were cancelled by the user, for
                    // code that inspects them later.
                    _downloadCanceled = true;
                }

                if (_unzipService.IsBusy)
                {
                    _unzipService.CancelAsync();
                    _unzipCanceled = true;
                }

                if (_threadReadFile.IsBusy)
                {
                    _threadReadFile.CancelAsync();
                    // Partial read results are discarded right away, so a cancelled read does not
                    // leave a half-built tree.
                    Clear();
                }

                if (_threadReadWortBaum.IsBusy)
                    _threadReadWortBaum.CancelAsync();

                if (_threadReadOrtBaum.IsBusy)
                    _threadReadOrtBaum.CancelAsync();

                if (_threadCheckSpell.IsBusy)
                    _threadCheckSpell.CancelAsync();

                if (_threadReadKategorieBaum.IsBusy)
                    _threadReadKategorieBaum.CancelAsync();
            }
        }

        /// <summary>
        /// Returns true and marks the DoWork result as cancelled when the sender is a
        /// BackgroundWorker with a pending cancel request; any other sender, or no pending request,
        /// yields false, and the caller is expected to return immediately after a true.
        /// </summary>
        private static bool CheckUserCancelation(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var bw = sender as BackgroundWorker;

                if (bw == null) return false;

                if (!bw.CancellationPending) return false;

                e.Cancel = true;
                return true;
            }
        }

        /// <summary>
        /// Weighted length in which each of ä, Ä, ö, Ö, ü, Ü and ß counts twice. Splitting on a
        /// character gives one more part than there are occurrences, hence the -1. Example: "Größe"
        /// has length 5 plus ö and ß, giving 7.
        /// </summary>
        private static int StringLengthUmlaute(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                var len = text.Length;

                var count = text.Split('ä').Length - 1;
                count += text.Split('Ä').Length - 1;
                count += text.Split('ö').Length - 1;
                count += text.Split('Ö').Length - 1;
                count += text.Split('ü').Length - 1;
                count += text.Split('Ü').Length - 1;
                count += text.Split('ß').Length - 1;
                return len + count;
            }
        }

        /// <summary>
        /// Drops characters from the end one at a time until the weighted length fits maxLen.
        /// Example with maxLen 5: "Größe" (7) becomes "Größ" (6), then "Grö" (4), which is
        /// returned.
        /// </summary>
        private string TruncateUmlaute(string text, int maxLen)
        {
            using (LogManager.GetTracer(Logger))
            {
                string res = text;

                while (StringLengthUmlaute(res) > maxLen)
                {
                    res = res.Substring(0, res.Length - 1);
                }

                // Only a shortened result is counted and logged; text that already fits comes back
                // unchanged and leaves the counter as it is.
                if (res.Length < text.Length)
                {
                    _countBegriffeGekuerzt++;
                    Logger.Warn("Der Begriff " + text + " wird auf gekürzt zu " + res);
                }

                return res;
            }
        }

        /// <summary>
        /// Stops at the first character from MiveniaWrongChars found in the text; if none occurs,
        /// the result is false.
        /// </summary>
        private static bool ContainsWrongChars(string toCheck)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var c in MiveniaWrongChars)
                {
                    if (toCheck.IndexOf(c) != -1)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the input unchanged when it holds no listed character, so the correction counter
        /// is not touched in that case.
        /// </summary>
        private String CorrectWrongChars(string toCorrect)
        {
            string res;

            using (LogManager.GetTracer(Logger))
            {
                if (!ContainsWrongChars(toCorrect))
                {
                    return toCorrect;
                }

                var text = toCorrect;
                foreach (var c in MiveniaWrongChars)
                {
                    if (text.IndexOf(c) != -1)
                    {
                        // Every character listed in MiveniaWrongChars becomes '?', so distinct
                        // bad characters collapse to the same replacement.
                        text = text.Replace(c, '?');
                    }
                }

                // The counter grows once per corrected term, no matter how many characters in it
                // were replaced.
                _countBegriffeKorrigiert++;
                Logger.Warn("Der Begriff " + toCorrect + " enthält ungültige Zeichen - diese wurden ersetzt zu " + text);

                res = text;
            }

            return res;
        }

        #region Import in mivenia

        /// <summary>
        /// Worker body for both real import and simulation. Each selected CSV line becomes a chain
        /// of parent/child pairs. Depending on _bSimulation, each pair either goes to
        /// SimulationBegriffsBaum or is written through Core into the chosen tree type.
        /// </summary>
        private void ImportBaumIntoMivenia(object sender, DoWorkEventArgs e, Ordnungsbegriff beg)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CheckUserCancelation(sender, e))
                    return;

                string si = string.Empty;
                string wurzel = string.Empty;

                // Sets the progress caption and the root term name; for any other value of beg
                // both stay empty.
                switch (beg)
                {
                    case Ordnungsbegriff.Schlagworte:
                        si = "Schlagwortbaum importieren";
                        wurzel = "Schlagworte";
                        break;
                    case Ordnungsbegriff.Orte:
                        si = "Ortbaum importieren";
                        wurzel = "Orte";
                        break;
                    case Ordnungsbegriff.Kategorien:
                        si = "Kategoriebaum importieren";
                        wurzel = "Kategorien";
                        break;
                }

                // Stored for ThreadReadSimulationBaumRunWorkerCompleted, which sorts the simulated
                // tree below this root.
                _wurzelImMiveniaBaum = wurzel;

                // Only a simulation resets the shortened and corrected counters, so the status
                // reported at the end covers just this run.
                if (_bSimulation)
                {
                    si = si + " (Simulation)";
                    _simulationDurchgefuehrt = true;
                    _countBegriffeGekuerzt = 0;
                    _countBegriffeKorrigiert = 0;
                }

                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    using (var _dlg = new DlgProgress(DlgCfgManager.ActiveWindow))
                    {
                        _dlg.ProgressCaption = si;
                        _dlg.Maximum = _countLines;
                        _dlg.AbbruchMethode = ThreadsAbbrechen;

                        foreach (var item in SelectedCsvLines)
                        {
                            if (CheckUserCancelation(sender, e))
                                return;

                            // Only the first character of _seperator splits the line.
                            string[] termini = item.Split(_seperator[0]);
                            if (termini.Length == 0)
                                continue;
                            // A line with a single term is attached directly under the root, for
                            // example "Hund" under Orte becomes the pair Orte -> Hund; a line that
                            // is just the root name is skipped.
                            if (termini.Length == 1)
                            {
                                if (termini[0] == wurzel)
                                    continue;
                                termini = new string[2];
                                termini[0] = wurzel;
                                termini[1] = item;
                            }

                            string parent = "";

                            // Adjacent non-empty columns form the pairs: "A;B;C" gives A -> B and
                            // B -> C. Empty columns are skipped without breaking the chain, so
                            // "A;;C" gives A -> C, and a term repeated right after itself is
                            // skipped.
                            foreach (var begriff in termini)
                            {
                                if (begriff.Length <= 0) continue;

                                if (parent.Length == 0)
                                {
                                    parent = begriff;
                                    continue;
                                }


                                if (parent.Equals(begriff)) continue;

                                _dlg.ProgressText = parent + " -> " + begriff;

                                if (_bSimulation)
                                {
                                    SimulationBegriffsBaum(begriff, parent, wurzel);
                                }
                                else
                                {
                                    switch (beg)
                                    {
                                        case Ordnungsbegriff.Schlagworte:
                                            // Terms over the limit are first cleaned of invalid
                                            // characters and then truncated; the parent is
                                            // cleaned and truncated the same way, so it matches
                                            // the name it was stored under.
                                            if (StringLengthUmlaute(begriff) > MaxLenSchlagwort)
                                            {
                                                // Cleaned first and then shortened, so the final
                                                // text is measured after the replacements.
                                                string tmp = CorrectWrongChars(begriff);
                                                tmp = TruncateUmlaute(tmp, MaxLenSchlagwort);
                                                // A false result from Core is only logged, and the
                                                // loop goes on with the next pair.
                                                if (Core.WortBaum(tmp, TruncateUmlaute(CorrectWrongChars(parent), MaxLenSchlagwort), wurzel) == false)
                                                    Logger.Warn("Das Schlagwort " + tmp + " konnte nicht in den Schlagwortbaum aufgenommen werden.");
                                            }
                                            else
                                            {
                                                string tmpbe = CorrectWrongChars(begriff);
                                                if (Core.WortBaum(tmpbe, TruncateUmlaute(CorrectWrongChars(parent), MaxLenSchlagwort), wurzel) == false)
                                                    Logger.Warn("Das Schlagwort " + tmpbe + " konnte nicht in den Schlagwortbaum aufgenommen werden.");
                                            }
                                            break;
                                        case Ordnungsbegriff.Orte:
                                            if (StringLengthUmlaute(begriff) > MaxLenOrt)
                                            {
                                                string tmp = CorrectWrongChars(begriff);
                                                tmp = TruncateUmlaute(tmp, MaxLenOrt);
                                                if (Core.OrtBaum(tmp, TruncateUmlaute(CorrectWrongChars(parent), MaxLenOrt), wurzel) == false)
                                                    Logger.Warn("Der Ort " + tmp + " konnte nicht in den Ortbaum aufgenommen werden.");
                                            }
                                            else
                                            {
                                                string tmpbe = CorrectWrongChars(begriff);
                                                if (Core.OrtBaum(tmpbe, TruncateUmlaute(CorrectWrongChars(parent), MaxLenOrt), wurzel) == false)
                                                    Logger.Warn("Der Ort " + tmpbe + " konnte nicht in den Ortbaum aufgenommen werden.");
                                            }
                                            break;
                                        case Ordnungsbegriff.Kategorien:
                                            if (StringLengthUmlaute(begriff) > MaxLenKategorie)
                                            {
                                                string tmp = CorrectWrongChars(begriff);
                                                tmp = TruncateUmlaute(tmp, MaxLenKategorie);
                                                if (Core.KategorieBaum(tmp, TruncateUmlaute(CorrectWrongChars(parent), MaxLenKategorie), wurzel) == false)
                                                    Logger.Warn("Die Kategorie " + tmp + " konnte nicht in den Kategoriebaum aufgenommen werden.");
                                            }
                                            else
                                            {

                                                string tmpbe = CorrectWrongChars(begriff);
                                                if (Core.KategorieBaum(tmpbe, TruncateUmlaute(CorrectWrongChars(parent), MaxLenKategorie), wurzel) == false)
                                                    Logger.Warn("Die Kategorie " + tmpbe + " konnte nicht in den Kategoriebaum aufgenommen werden.");
                                            }
                                            break;
                                    }
                                }


                                // The raw child name becomes the next parent; it is cleaned and
                                // shortened again when it is passed to Core as a parent.
                                parent = begriff;
                            }

                            // One progress step per CSV line, not per pair.
                            _dlg.PerformStep();
                        }
                    }
                }

                // SetStatus replaces the label text, and AddStatus then appends the second
                // message, so both counts can show together.
                if (_countBegriffeGekuerzt > 0)
                    SetStatus("Die " + _countBegriffeGekuerzt + " roten Begriffe wurden gekürzt!");

                if (_countBegriffeKorrigiert > 0)
                    AddStatus(" Die " + _countBegriffeKorrigiert + " roten Begriffe wurden korrigiert!");
            }
        }

        /// <summary>
        /// Sets the status label from any thread. From a worker it posts itself to the UI thread
        /// and then blocks on EndInvoke until the label is set, and the nested call takes the
        /// direct branch.
        /// </summary>
        private void SetStatus(string label)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lblStatus.InvokeRequired)
                {
                    IAsyncResult dummy = _lblStatus.BeginInvoke(new MethodStringDelegate(SetStatus), label);
                    _lblStatus.EndInvoke(dummy);
                }
                else
                    _lblStatus.Text = label;
            }
        }

        /// <summary>
        /// Like SetStatus, but appends to the current label text instead of replacing it.
        /// </summary>
        private void AddStatus(string label)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lblStatus.InvokeRequired)
                {
                    IAsyncResult dummy = _lblStatus.BeginInvoke(new MethodStringDelegate(AddStatus), label);
                    _lblStatus.EndInvoke(dummy);
                }
                else
                    _lblStatus.Text += label;
            }
        }


        /// <summary>
        /// Simulierter Import eines Begriffes in den angezeigten Baum
        /// </summary>
        /// <param name="begriff">Begriff</param>
        private void SimulationBegriffsBaum(string begriff, string basis, string wurzel)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Called from the import worker, so the tree change is marshalled to the UI thread
                // and waited for before the next pair is processed.
                if (_tvMivenia.InvokeRequired)
                {
                    IAsyncResult dummy = _tvMivenia.BeginInvoke(new SimulationDelegate(SimulationBegriffsBaum), begriff, basis, wurzel);
                    _tvMivenia.EndInvoke(dummy);
                }
                else
                {
                    // Assumes the root node for this tree is already shown; FindMiveniaNode
                    // returning null here would throw on the Add below.
                    TreeNode nodeWurzel = FindMiveniaNode(wurzel);

                    // A missing parent is first created directly under the root and coloured blue
                    // to mark it as new for this simulation.
                    var parNode = FindMiveniaNode(basis);

                    if (parNode == null)
                    {
                        nodeWurzel.Nodes.Add(basis, basis);
                        parNode = FindMiveniaNode(basis);
                        parNode.ForeColor = Color.Blue;
                    }

                    // A missing term is likewise created under the root in blue; it is moved below
                    // its parent at the end.
                    var beg = FindMiveniaNode(begriff);

                    if (beg == null)
                    {
                        nodeWurzel.Nodes.Add(begriff, begriff);
                        beg = FindMiveniaNode(begriff);
                        beg.ForeColor = Color.Blue;
                    }

                    var len = 0;
                    // The length limit follows the root name; for a root other than these three,
                    // len stays 0.
                    switch (wurzel)
                    {
                        case "Kategorien":
                            len = MaxLenKategorie;
                            break;
                        case "Orte":
                            len = MaxLenOrt;
                            break;
                        case "Schlagworte":
                            len = MaxLenSchlagwort;
                            break;
                    }

                    // Shortened or corrected terms turn red. TruncateUmlaute and CorrectWrongChars
                    // also raise the counters that ImportBaumIntoMivenia reset for the simulation,
                    // which feeds the status line.
                    if (StringLengthUmlaute(begriff) > len)
                    {
                        beg.ForeColor = Color.Red;
                        beg.Text = TruncateUmlaute(begriff, len);
                    }

                    if (ContainsWrongChars(beg.Text))
                    {
                        beg.ForeColor = Color.Red;
                        beg.Text = CorrectWrongChars(beg.Text);
                    }

                    // Moves the term under its parent by adding a clone, which carries its child
                    // nodes with it, and then removing the original from its old place.
                    parNode.Nodes.Add((TreeNode)beg.Clone());
                    beg.Remove();
                }
            }

        }

        #endregion Import in mivenia

        #region Check Lexikon

        /// <summary>
        /// Spell-check worker: gathers every node of the tree currently in context, resets the
        /// thesaurus statistics, and passes each node to Spellcheck with the progress dialog.
        /// Colouring and renaming happen later on the UI thread in
        /// ThreadCheckSpellRunWorkerCompleted.
        /// </summary>
        private void ThreadCheckSpellDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CheckUserCancelation(sender, e))
                    return;

                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    using (var dlg = new DlgProgress(DlgCfgManager.ActiveWindow))
                    {
                        dlg.ProgressCaption = "Rechtschreibkontrolle";
                        dlg.ProgressText = "";
                        dlg.AbbruchMethode = ThreadsAbbrechen;
                        dlg.Refresh();

                        var toCheck = GetAllNodes(_currentTreeViewInContext);
                        dlg.Maximum = toCheck.Count;

                        // Clearing first means CountWrong, CountWrongCase and CountCorrect shown
                        // in the final message cover only this run.
                        _thesaurus.ClearStatistics();
                        foreach (var tn in toCheck)
                        {
                            if (CheckUserCancelation(sender, e))
                                return;

                            Spellcheck(sender, e, tn, _thesaurus, dlg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the results collected in _spellResults: correct terms turn black; terms wrong
        /// only in case are renamed in the database and in the tree and turn green; all others turn
        /// red.
        /// </summary>
        private void ThreadCheckSpellRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    using (var dlg = new DlgProgress(DlgCfgManager.ActiveWindow))
                    {
                        dlg.ProgressCaption = "Aktualisiere Baum";
                        dlg.ProgressText = "";
                        dlg.AbbruchMethode = ThreadsAbbrechen;
                        dlg.Refresh();

                        dlg.Maximum = _spellResults.Keys.Count;
                        foreach (var tn in _spellResults.Keys)
                        {
                            SpellInfo info = _spellResults[tn];
                            if (info.CorrectSpell)
                                tn.ForeColor = Color.Black;
                            else if (info.OnlyCaseWrong)
                            {
                                // The database is renamed using the old node text, so it must
                                // happen before tn.Text is overwritten on the next line.
                                RenameDb(tn.Text, info.CorrectWord);
                                tn.Text = info.CorrectWord;
                                tn.ForeColor = Color.Green;
                            }
                            else
                                tn.ForeColor = Color.Red;

                            dlg.PerformStep();
                        }
                    }
                }

                // Layout and visibility of the checked tree are restored here even when the worker
                // was cancelled, because this handler runs in both cases.
                _currentTreeViewInContext.ResumeLayout();
                _currentTreeViewInContext.Visible = true;

                XMessageBox.Show(this, string.Format("Bei der Prüfung wurden folgende Ergebnisse ermittelt:" + Environment.NewLine + Environment.NewLine +
                  "{0} Begriffe konnten im Lexikon nicht gefunden werden," + Environment.NewLine +
                  "    diese sind nun rot gefärbt." + Environment.NewLine + Environment.NewLine +
                  "{1} Begriffe wurden automatisch korrigiert, " + Environment.NewLine +
                  "    es wurde die Groß- Kleinschreibung korrigiert." + Environment.NewLine +
                  "    Diese Begriffe sind nun grün gefärbt." + Environment.NewLine + Environment.NewLine +
                  "{2} Begriffe wurden erfolgreich geprüft.", _thesaurus.CountWrong, _thesaurus.CountWrongCase, _thesaurus.CountCorrect)
                  , "Rechtschreibprüfung abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion Check Lexikon
        #endregion Threads

        #region read file loaded

        /// <summary>
        /// True when every entry is empty or whitespace, and also for an empty sequence.
        /// </summary>
        private static bool AllEntriesAreEmpty(IEnumerable<string> entries)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var entry in entries)
                {
                    if (!string.IsNullOrEmpty(entry.Trim()))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Adds one split line to the data tree and the full list. The first column is the
        /// top-level node and each later column a child of the previous one. Every created node is
        /// registered in _importTreenodes by name, and a name met again at a new place is renamed
        /// through GetUniqueEntry and marked red.
        /// </summary>
        private void AddTreeElements(string line)
        {
            using (LogManager.GetTracer(Logger))
            {
                // From a worker the call is posted to the UI thread and the method returns without
                // waiting, so lines are added asynchronously, in posting order.
                if (_lstBoxAllItems.InvokeRequired)
                {
                    _lstBoxAllItems.BeginInvoke(new MethodStringDelegate(AddTreeElements), line);
                    return;
                }

                if (string.IsNullOrEmpty(line)) return;

                var path = "";
                var subLines = line.Split(_seperator[0]);

                if (AllEntriesAreEmpty(subLines)) return;

                TreeNode parentNode = null;

                // The top-level key is trimmed; an existing top-level node with that key is
                // reused, so lines sharing a first column grow one subtree.
                var key = subLines[0].Trim();

                if (_treeData.Nodes.ContainsKey(key))
                {
                    parentNode = _treeData.Nodes.Find(key, false)[0];
                }
                else if (!_treeData.Nodes.ContainsKey(key))
                {
                    parentNode = _treeData.Nodes.Add(key, key);

                    // A new top-level node whose name is already registered, for example as a
                    // nested term from an earlier line, keeps its key but gets a unique text and
                    // is counted in _countNotUnique.
                    if (!_importTreenodes.ContainsKey(key))
                        _importTreenodes.Add(key, parentNode);
                    else
                    {
                        _countNotUnique++;
                        var newKey = GetUniqueEntry(key);
                        _importTreenodes.Add(newKey, parentNode);
                        parentNode.Text = newKey;
                        parentNode.ToolTipText = "angepasster Name";
                        parentNode.ForeColor = Color.Red;
                    }
                }

                _currentTreeViewInContext = _treeData;

                var first = true;
                foreach (string subLine in subLines)
                {
                    var bg = subLine.Trim();

                    // The first empty column ends the chain, so "A;B;;C" builds only A -> B, while
                    // the path text below also stops at B.
                    if (string.IsNullOrEmpty(bg))
                        break;

                    if (first)
                    {
                        path = bg;
                        first = false;
                    }
                    else
                    {
                        // The list entry shows the chain joined with " <- ", for example "Tiere <-
                        // Hund".
                        path = path + " <- " + bg;

                        //bäumchen
                        if (parentNode != null)
                        {
                            // An existing child with this name is followed, so repeated prefixes
                            // such as "Tiere;Hund" and "Tiere;Hund;Dackel" share nodes.
                            if (parentNode.Nodes.ContainsKey(bg))
                            {
                                parentNode = parentNode.Nodes.Find(bg, true)[0];
                            }
                            else if (_importTreenodes.ContainsKey(bg))
                            {
                                _countNotUnique++;
                                var newKey = GetUniqueEntry(bg);
                                parentNode = parentNode.Nodes.Add(newKey, newKey);
                                parentNode.ToolTipText = "angepasster Name";
                                parentNode.ForeColor = Color.Red;
                                _importTreenodes.Add(newKey, parentNode);
                            }
                            else
                            {
                                parentNode = parentNode.Nodes.Add(bg, bg);

                                _importTreenodes.Add(bg, parentNode);
                            }
                        }
                    }
                }

                _lstBoxAllItems.Items.Add(path);
            }
        }

        /// <summary>
        /// Read worker: resets the name map and counters, counts the file's lines in a first pass
        /// to set the progress maximum, then reads it again and feeds each line to AddTreeElements.
        /// </summary>
        private void ThreadReadFileDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CheckUserCancelation(sender, e))
                    return;

                _importTreenodes.Clear();

                _countLines = 0;
                _countNotUnique = 0;

                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    using (var dlg = new DlgProgress(DlgCfgManager.ActiveWindow))
                    {
                        dlg.ProgressCaption = "Lese Datei";
                        dlg.ProgressText = _readFilePath;
                        dlg.AbbruchMethode = ThreadsAbbrechen;
                        dlg.Refresh();

                        Logger.Info("Lese Datei: " + _readFilePath);

                        try
                        {
                            //how many lines will be read?
                            using (var fileStream = new FileStream(_readFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                using (var stream = new StreamReader(fileStream, _encoding))
                                {
                                    while (stream.ReadLine() != null)
                                    {
                                        if (CheckUserCancelation(sender, e))
                                            return;

                                        // The count is also used as the progress maximum during a
                                        // later import.
                                        _countLines++;
                                    }
                                }
                            }                   

                            dlg.Maximum = _countLines;

                            //put lines to tree and progressbar
                            using (var fileStream = new FileStream(_readFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                using (var stream = new StreamReader(fileStream, _encoding))
                                {
                                    string line;
                                    while ((line = stream.ReadLine()) != null)
                                    {
                                        if (CheckUserCancelation(sender, e))
                                            return;

                                        // All double quotes are removed before the line is split,
                                        // so quoted CSV fields lose their quoting and a separator
                                        // inside quotes still splits.
                                        line = line.Replace("\"", "");

                                        AddTreeElements(line);

                                        dlg.PerformStep();
                                    }
                                }
                            }

                            Logger.Info("Anzahl gelesener Zeilen: " + _countLines);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Problem beim Lesen der Datei: " + _readFilePath + " : " + ex.Message);
                            XMessageBox.Show("Eine Datei konnte nicht gelesen werden " + Environment.NewLine +
                                "Dateiname:" + _readFilePath + Environment.NewLine + Environment.NewLine + ex.Message, "Problem beim Datei Öffnen",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        #endregion read file loaded

    }
}

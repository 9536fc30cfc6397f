/*
 * Builds, inspects, saves and imports word trees in a settings panel. The build handler fills
 * _tvMivenia for the checked tree type. It sums the counts returned by CheckNodes and marks the
 * duplicates that method reports. It then enables the follow-up buttons according to whether any
 * root node exists. It also points _currentTreeViewInContext at that tree, and expand, collapse
 * and spell check all act on that shared field. The import methods check the user's permission
 * unless _bSimulation is set, then start background workers. The radio handlers set
 * IdStrukturdefinitionsTyp and the texts from InitStrings, and Clear offers to save pending
 * changes before resetting the tree, the lists and the selection count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
using com.mivenia.minoVan;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    /// <summary>
    /// Dialog Komponente: Importieren von Worten aus einem Worttbaum in die mivenia Datenbank.
    /// </summary>

    public partial class DlgThesaurus : SettingPanelBase
    {
        #region Events

        /// <summary>
        /// Rebuilds the tree from scratch. Checkboxes are turned off and all nodes are removed
        /// first, so marks and entries from an earlier build never survive. The three radio tests
        /// are independent, and if none is checked the tree stays empty, so every later step sees
        /// zero root nodes.
        /// </summary>
        void BtnBaumAufbauenClick(object sender, EventArgs e)
        {
            // The using block disposes the tracer when the method is left, whether normally or
            // through an exception.
            using (LogManager.GetTracer(Logger))
            {
                _tvMivenia.CheckBoxes = false;
                _tvMivenia.Nodes.Clear();

                if (radio_Import_Schlagwortbaum.Checked)
                    TreeViewHelper.FillTree(ref _tvMivenia, Core.ItemType.Word);

                if (radio_Import_Ortbaum.Checked)
                    TreeViewHelper.FillTree(ref _tvMivenia, Core.ItemType.Location);

                if (radio_Import_Kategoriebaum.Checked)
                    TreeViewHelper.FillTree(ref _tvMivenia, Core.ItemType.Category);

                // CheckNodes returns a count for one root's subtree and appends problem nodes to
                // duplicates. The counts of all roots are summed: roots returning 12 and 30 give
                // 42 in the status text.
                List<TreeNode> duplicates = new List<TreeNode>();
                int allBegriffeCount = 0;
                string useStatus;

                foreach (TreeNode node in _tvMivenia.Nodes)
                    allBegriffeCount += CheckNodes(node, duplicates);

                useStatus = "Anzahl Begriffe im mivenia Baum: " + allBegriffeCount;

                if (duplicates.Count > 0)
                {
                    // Checkboxes appear only when problems exist, and every reported node is then
                    // checked, so the checks act as a highlight. Without problems the tree keeps
                    // the checkbox-free state set at the start.
                    _tvMivenia.CheckBoxes = true;
                    //zeigt an dass ein Problem existiert.

                    useStatus += " Probleme: " + duplicates.Count + " sind markiert";

                    foreach (TreeNode node in duplicates)
                    {
                            node.Checked = true;
                    }
                }

                // From here on, expand, collapse and spell check operate on this tree.
                _currentTreeViewInContext = _tvMivenia;

                SetStatus(useStatus);

                // This handler does not change _countSelected, so the simulate button follows
                // whatever selection count was stored before the rebuild.
                _btnSimulateImport.Enabled = _countSelected > 0;
                // Save, spell check, expand, collapse and restructure are all tied to the tree
                // having at least one root node; with zero roots they are disabled or hidden.
                _btnSaveMiveniaTree.Enabled = _tvMivenia.Nodes.Count > 0;
                _btnSpellCheck.Visible = _tvMivenia.Nodes.Count > 0;

                _btnExpandTree.Enabled = _tvMivenia.Nodes.Count > 0;
                _btnCollapseTree.Enabled = _tvMivenia.Nodes.Count > 0;

                _btnBaumUmstrukturieren.Visible = _tvMivenia.Nodes.Count > 0;

                // Gives the tree a defined current node. This is skipped on an empty tree, where
                // index 0 does not exist.
                if (_tvMivenia.Nodes.Count > 0)
                    _tvMivenia.SelectedNode = _tvMivenia.Nodes[0];
            }
        }

        void BtnFindNodeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                FindNode();
            }
        }

        void BtnExpandTreeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ExpandAllOfTreeData();
            }
        }

        /// <summary>
        /// The tree is hidden while layout is suspended, so the nodes are not repainted one by one
        /// as they expand. Visibility returns after ResumeLayout. Afterwards the expand button
        /// hides and the collapse button shows, so the two buttons swap places.
        /// </summary>
        private void ExpandAllOfTreeData()
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentTreeViewInContext.SuspendLayout();
                _currentTreeViewInContext.Visible = false;

                _currentTreeViewInContext.ExpandAll();

                _currentTreeViewInContext.ResumeLayout();
                _currentTreeViewInContext.Visible = true;

                _btnExpandTree.Visible = false;
                _btnCollapseTree.Visible = true;
                // Selection goes back to the first root after expanding.
                _currentTreeViewInContext.SelectedNode = _currentTreeViewInContext.Nodes[0];
            }
        }

        /// <summary>
        /// Mirrors ExpandAllOfTreeData: it collapses with layout suspended and the view hidden,
        /// moves the selection to the first root, and then swaps the two buttons back.
        /// </summary>
        void BtnCollapseAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentTreeViewInContext.SuspendLayout();
                _currentTreeViewInContext.Visible = false;

                _currentTreeViewInContext.CollapseAll();
                _currentTreeViewInContext.SelectedNode = _currentTreeViewInContext.Nodes[0];

                _currentTreeViewInContext.ResumeLayout();
                _currentTreeViewInContext.Visible = true;

                _btnExpandTree.Visible = true;
                _btnCollapseTree.Visible = false;

            }
        }

        /// <summary>
        /// Reads the record separator from the configuration for the current user, app and
        /// component. When nothing is stored the default ";" is used, and the value is echoed in
        /// the label.
        /// </summary>
        private void OnSeparatorChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                _seperator =
                    Core.CfgGetString(User, App, Component, "_txtTrennzeichenDerDatensaetze", ";");
                _lblSeparator.Text = "Trennzeichen der Datensätze " + _seperator;
            }
        }

        /// <summary>
        /// Maps the configured encoding name to an Encoding object. Only "ASCII" and "UTF-7" have
        /// their own cases. Every other value, including "UTF-8", an unknown name or a misspelling,
        /// falls through to UTF-8. When nothing is stored, the default name gives UTF-7.
        /// </summary>
        private void EncodingChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                string sEncoding =
                    Core.CfgGetString(User, App, Component, "_txtKodierungDerDatei", "UTF-7");

            // The label is set before the switch, so it shows the raw configured name even when
            // that name ended in the UTF-8 default.
            _lblKodierung.Text = "Kodierung der Datei: " + sEncoding;

                switch (sEncoding)
                {
                    case "ASCII":
                        _encoding = System.Text.Encoding.ASCII;
                        break;

                    case "UTF-7":
                        _encoding = System.Text.Encoding.UTF7;
                        break;

                    default:
                        _encoding = System.Text.Encoding.UTF8;
                        break;
                }
            }
        }

        void ChkShowSelectedOnlyCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HandleSelectionOnly();
            }
        }

        /// <summary>
        /// The selected list is refreshed first, which only happens when the checkbox is on. Then
        /// exactly one of the two list boxes is shown according to the checkbox, and afterwards
        /// ShowInfoNoSelection runs.
        /// </summary>
        private void HandleSelectionOnly()
        {
            using (LogManager.GetTracer(Logger))
            {
                BuildSelectedList();

                // The two Visible assignments use opposite values of the same checkbox, so the
                // list boxes never show at the same time.
                _lstBoxAllItems.Visible = !_chkShowSelectedOnly.Checked;
                _lstBoxSelectedItems.Visible = _chkShowSelectedOnly.Checked;

                ShowInfoNoSelection();
            }
        }

        void BtnSaveMiveniaTreeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SaveToFileAs();
            }
        }

        /// <summary>
        /// The save dialog offers only CSV files. If the user cancels, SaveToFile is not called and
        /// no file is touched.
        /// </summary>
        private void SaveToFileAs()
        {
            using (LogManager.GetTracer(Logger))
            {
                SaveFileDialog dlg = new SaveFileDialog
                {
                    Filter = "CSV-Dateien|*.csv",                   
                    Title = @"Datei speichern...",

                };


                if (dlg.ShowDialog() == DialogResult.OK)
                    SaveToFile(dlg.FileName);
            }
        }

        /// <summary>
        /// FileMode.Create replaces an existing file or creates a new one. FileShare.ReadWrite lets
        /// other processes keep the file open for reading and writing while it is written.
        /// </summary>
        private void SaveToFile(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Counts one per written line, for the log entry made after both writers are
                    // closed.
                    int linesWritten = 0;

                    Logger.Info("Schreibe Datei: " + fileName);

                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // The lines are written with Encoding.Default, the platform default. This
                        // is independent of the _encoding field chosen in EncodingChanged.
                        using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                        {
                            foreach (string line in MiveniaTreeCsvLines)
                            {
                                sw.WriteLine(line);
                                linesWritten++;
                            }
                        }
                    }

                    Logger.Info("Geschriebene Zeilen: " + linesWritten);

                }
                catch (Exception ex)
                {
                    // Any exception while opening or writing is logged and shown in a message box
                    // with the file name and exception text, and does not propagate to the caller.
                    Logger.Error("Fehler beim Schreiben der Datei " + fileName + " " + ex.Message);
                    XMessageBox.Show("Eine Datei konnte nict geschrieben werden." + Environment.NewLine + "Datei: '" + fileName + "'" + Environment.NewLine + Environment.NewLine + ex.Message,
                       "Problem beim Datei Schreiben", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                }

            }
        }

        /// <summary>
        /// Starts the spell check on the background worker. A click while the worker is busy
        /// returns at once, because RunWorkerAsync on a busy BackgroundWorker throws
        /// InvalidOperationException.
        /// </summary>
        void PictureBox2Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_threadCheckSpell.IsBusy)
                    return;

                // The tree stays hidden with layout suspended after this method returns, while the
                // worker runs.
                _currentTreeViewInContext.SuspendLayout();
                _currentTreeViewInContext.Visible = false;
                // Results from an earlier run are discarded before the new run starts.
                _spellResults.Clear();

                _threadCheckSpell.RunWorkerAsync();
            }
        }

        void BtnShowLexikonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The lexicon dialog opens modally over _thesaurus, and this handler resumes only
                // after it closes.
                DlgLexikon dlg = new DlgLexikon(_thesaurus);
                dlg.ShowDialog();
            }
        }


        void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches the configuration manager to the links panel, whose name comes from the
                // SettingPanel enum.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_Links), -1);
            }
        }

        void BtnSettingsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same navigation as above, but to the thesaurus settings panel.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_miveniaClassic_Thesaurus), -1);
            }
        }

        /// <summary>
        /// Read anew on every access from the shared availability instance, so it reflects the
        /// current connection state.
        /// </summary>
        public bool IsOnline => NetworkConnectionAvailability.Instanz.IsOnline;

        /// <summary>
        /// Outside simulation, the word tree import runs only if the current user may change that
        /// tree. Otherwise a warning is logged, a message box with a help topic appears, and the
        /// method returns without starting the worker. In simulation the permission check is
        /// skipped entirely. The OK/Cancel result of the message box is not read.
        /// </summary>
        private void ImportWortBaum()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_bSimulation && !Core.CurrentUserMayChangeSchlagwortbaum)
                {
                    Logger.Warn("Der aktuelle Benutzer verfügt nicht über das Recht, den Schlagwort-Baum zu verändern.");
                    XMessageBox.Show("Der aktuelle Benutzer verfügt derzeit nicht über das Recht, den Schlagwortbaum zu verändern." + Environment.NewLine + Environment.NewLine +
                        "Bitte prüfen Sie unter Einstellungen die Benutzerrechtesteuerung und versuchen es anschließend erneut.",
                         "Fehlende Berechtigung", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, true, "einstSonstige.htm#BenutzerrechteStererung");

                    return;
                }

                Logger.Info("Importiere in den Schlagwortbaum");
                // RunWorkerAsync returns at once, and the tree is read on the worker's DoWork
                // thread.
                _threadReadWortBaum.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same permission gate as ImportWortBaum, using the category tree permission and starting
        /// the category worker.
        /// </summary>
        private void ImportKategorieBaum()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_bSimulation && !Core.CurrentUserMayChangeKategoriebaum)
                {
                    Logger.Warn("Der aktuelle Benutzer verfügt nicht über das Recht, den Kategorie-Baum zu verändern.");
                            XMessageBox.Show("Der aktuelle Benutzer verfügt derzeit nicht über das Recht, den Kategoriebaum zu verändern." + Environment.NewLine + Environment.NewLine +
                                "Bitte prüfen Sie unter Einstellungen die Benutzerrechtesteuerung und versuchen es anschließend erneut.",
                                "Fehlende Berechtigung", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, true, "einstSonstige.htm#BenutzerrechteStererung");
                    
                    return;
               }

                Logger.Info("Importiere in den Kategorienbaum");
                _threadReadKategorieBaum.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same permission gate as ImportWortBaum, using the location tree permission and starting
        /// the location worker.
        /// </summary>
        private void ImportOrtBaum()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_bSimulation && !Core.CurrentUserMayChangeOrtbaum)
                {
                    Logger.Warn("Der aktuelle Benutzer verfügt nicht über das Recht, den Ort-Baum zu verändern.");
                    XMessageBox.Show("Der aktuelle Benutzer verfügt derzeit nicht über das Recht, den Ortbaum zu verändern." + Environment.NewLine + Environment.NewLine +
                        "Bitte prüfen Sie unter Einstellungen die Benutzerrechtesteuerung und versuchen es anschließend erneut", 
                        "Fehlende Berechtigung", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, true, "einstSonstige.htm#BenutzerrechteStererung");

                    return;
                }

                Logger.Info("Importiere in den Ortbaum");
                _threadReadOrtBaum.RunWorkerAsync();
            }
        }

        /// <summary>
        /// _bSimulation is set before DoImport, so the import methods skip their permission checks.
        /// This handler does not reset the flag. The tree and the spell check button are hidden
        /// while the simulation runs.
        /// </summary>
        void BtnSimulateImportClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Starte die Simulation");

                _bSimulation = true;

                _tvMivenia.Visible = false;
                _btnSpellCheck.Visible = false;

                DoImport();
            }
        }

        /// <summary>
        /// Shows a modal warning owned by this panel, saying that no internet connection exists and
        /// the network should be checked.
        /// </summary>
        public void NoNetWarning()
        {
            XMessageBox.Show(this,
              "Es besteht keine Internetverbindung, darum kann auf diese Ressourcen nicht zugegriffen werden." + System.Environment.NewLine +
              "Bitte prüfen Sie die Netzwerkverbindung Ihres Computers und versuchen es anschließend erneut.",
              "Keine Netzwerkverbindung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the help web page in the default browser only when IsOnline is true. Otherwise it
        /// shows NoNetWarning and starts no process.
        /// </summary>
        void LinkPixaWebseiteThesaurusLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (IsOnline)
                System.Diagnostics.Process.Start("http://www.thesaurus-hilfe.example/produkte/komponenten/thesaurus.html");
            else
                NoNetWarning();
        }

        /// <summary>
        /// Hides all six tree and synonym images, so each radio handler can then show exactly one.
        /// </summary>
        private void HideImages()
        {
            using (LogManager.GetTracer(Logger))
            {
                _imgKategoriebaum.Visible = false;
                _imgKetegorieSynonym.Visible = false;
                _imgOrtbaum.Visible = false;
                _imgOrtSynonym.Visible = false;
                _imgSchlagwortbaum.Visible = false;
                _imgSchlagwortSynonym.Visible = false;
            }
        }

        /// <summary>
        /// The handler does not read Checked, so it runs the same way when its button is checked
        /// and when it is unchecked. It clears the tree, shows the word tree image, sets type 0,
        /// enables simulation and sets the header texts.
        /// </summary>
        void RadioImportSchlagwortbaumCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HideImages();

                _tvMivenia.Nodes.Clear();
                _imgSchlagwortbaum.Visible = true;
                // Type 0 goes with the word tree. The location handler sets 1 and the category
                // handler sets 2.
                IdStrukturdefinitionsTyp = 0;

                EnableSimulation(true);

                lblHeader.Text = _headerSchlagwortbaumImportieren;
                lblDescription.Text = _descriptionParameterZumSchlagwortbaumImportieren;
            }
        }

        /// <summary>
        /// Same steps as the word tree handler, with the category image, type 2 and the category
        /// texts.
        /// </summary>
        void RadioImportKategoriebaumCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HideImages();

                _tvMivenia.Nodes.Clear();
                _imgKategoriebaum.Visible = true;
                IdStrukturdefinitionsTyp = 2;

                EnableSimulation(true);

                lblHeader.Text = _headerKategoriebaumImportieren;
                lblDescription.Text = _descriptionParameterZumKategoriebaumImportieren;
            }
        }

        /// <summary>
        /// Same steps as the word tree handler, with the location image, type 1 and the location
        /// texts.
        /// </summary>
        void RadioImportOrtbaumCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                HideImages();

                _tvMivenia.Nodes.Clear();
                _imgOrtbaum.Visible = true;
                IdStrukturdefinitionsTyp = 1;

                EnableSimulation(true);

                lblHeader.Text = _headerOrtbaumImportieren;
                lblDescription.Text = _descriptionParameterZumOrtbaumImportieren;
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Fills the header and description fields for each step. If a handler copies one of these
        /// fields into lblHeader or lblDescription before this has run, the label shows empty text,
        /// because a null Text becomes an empty string.
        /// </summary>
        void InitStrings()
        {
            using (LogManager.GetTracer(Logger))
            {
                _descriptionUploadUndSpeichern = " 'Selektion Speichern ...' sichert die markierten Begriffe lokal in eine CSV-Datei, " + Environment.NewLine +
                     "'Upload ...' veröffentlicht die markierten Begriffe.";
                _headerLokaleSdLaden = "Lokale Strukturdefinitionen einlesen";
                _descriptionLokaleSdLaden =
                    "Klicken Sie auf 'Einlesen ...', um eine lokale CSV-Datei mit Strukturdefinitionen einzulesen." + Environment.NewLine +
                    "Die gelesenen Begriffe können anschließend zum Import in die mivenia Bäume einzeln ausgewählt werden.";

                _headerOeffentlicheSdLaden = "Öffentliche Strukturdefinitionen laden";
                _descriptionOeffentlicheSdLaden =
                    "Klicken Sie auf 'Laden ...', um öffentliche Strukturdefinitionen zu laden." + Environment.NewLine +
                    "Die gelesenen Begriffe können anschließend zum Import in die mivenia Bäume einzeln ausgewählt werden.";

                _headerSchlagwortbaumImportieren = "In den Schlagwortbaum importieren";
                _descriptionParameterZumSchlagwortbaumImportieren =
                    "Klicken Sie auf 'Weiter', um die selektierten Begriffe in den Schlagwortbaum zu laden." + Environment.NewLine +
                    "Die Auswirkungen des Imports können zuvor zur Prüfung simuliert werden.";

                _descriptionInSchlagwortbaumImportieren =
                    "Klicken Sie auf 'mivenia Import', um die selektierten Begriffe in den Schlagwortbaum zu laden.";

                _headerOrtbaumImportieren = "In den Ortbaum importieren";
                _descriptionParameterZumOrtbaumImportieren =
                    "Klicken Sie auf 'Weiter', um die die selektierten Begriffe in den Ortbaum zu laden." + Environment.NewLine +
                    "Die Auswirkungen des Imports können zuvor zur Prüfung simuliert werden.";

                _descriptionInOrtbaumImportieren =
                    "Klicken Sie auf 'mivenia Import', um die die selektierten Begriffe in den Ortbaum zu laden."; ;

                _headerKategoriebaumImportieren = "In den Kategoriebaum importieren";
                _descriptionParameterZumKategoriebaumImportieren =
                    "Klicken Sie auf 'Weiter', um die die selektierten Begriffe in den Kategoriewortbaum zu laden." + Environment.NewLine +
                    "Die Auswirkungen des Imports können zuvor zur Prüfung simuliert werden.";

                _descriptionInKategoriebaumImportieren =
                    "Klicken Sie auf 'mivenia Import', um die die selektierten Begriffe in den Kategoriewortbaum zu laden.";

                _headerBaumdarstellung = "Selektion der eingelesenen Begriffe";
                _descriptionBaumdarstellung =
                    "Wählen Sie die Begriffe aus, die Sie nach mivenia importieren möchten." + Environment.NewLine +
                    "Selektierte Begriffe werden anschließend in reiner Textdarstellung zur Prüfung angezeigt.";

                _headerTextdarstellung = "Prüfung der selektierten Begriffe";
                _descriptionTextdarstellung =
                    "Mit der Entfernen-Taste (DEL) kann die Selektion reduziert werden (wenn 'Nur selektierte anzeigen' gewählt ist.) " + Environment.NewLine +
                    "Durch Doppelklick auf eine Zeile erfolgt ein Wechsel in die Baumdarstellung.";

                _headerImportparameter = "Importparameter festlegen";
                _descriptionImportparameter =
                    "Bitte legen Sie fest, wie die markierten Begriffe importiert werden sollen." + Environment.NewLine +
                    "Sie können entweder in bestehende Bäume importiert, oder zur Erstellung von Synonymen verwendet werden.";

                _headerSimulationSchlagwortbaum = "Simulation Schlagwortbaum-Import";
                _descriptionSimulationSchlagwortbaum =
                    "Bei der Simulation des Imports in den Schlagwortbaum werden die neuen Worte in blau dargestellt." + Environment.NewLine +
                    "Klicken Sie zunächst auf 'Worte anzeigen' und anschließend auf 'Simulation' um den Import zu testen. ";

                _headerSimulationOrtbaum = "Simulation Ortbaum-Import";
                _descriptionSimulationOrtbaum =
                    "Bei der Simulation des Imports in den Ortbaum werden die neuen Begriffe in blau dargestellt." + Environment.NewLine +
                    "Klicken Sie zunächst auf 'Orte anzeigen' und anschließend auf 'Simulation' um den Import zu testen. ";

                _headerSimulationKategoriebaum = "Simulation Kategoriebaum-Import";
                _descriptionSimulationKategoriebaum =
                    "Bei der Simulation des Imports in den Kategoriebaum werden die neuen Begriffe in blau dargestellt." + Environment.NewLine +
                    "Klicken Sie zunächst auf 'Kategorien anzeigen' und anschließend auf 'Simulation' um den Import zu testen. ";

                _headerSimulation = "Simulation";
                _descriptionSimulation = "Die Simulation des Imports steht für Synonymverknüpfungen nicht zur Verfügung.";
            }

        }

        /// <summary>
        /// Calls GetSelection only when 'show selected only' is checked; otherwise the method does
        /// nothing.
        /// </summary>
        private void BuildSelectedList()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_chkShowSelectedOnly.Checked)
                    GetSelection();
            }
        }

        // Alles Löschen.
        private bool Clear()
        {
            // Returns false only when the user cancels the save question, so a caller can stop.
            // Yes saves first and No discards the changes, and both then reset the panel and
            // return true. Without changes there is no question at all.
            using (LogManager.GetTracer(Logger))
            {
                if (HasChanges)
                {
                    var answer = XMessageBox.Show("Möchten Sie die Änderungen zuvor in Datei speichern?", "Änderungen speichern", MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen");
                    if (answer == DialogResult.Cancel)
                        return false;
                    if (answer == DialogResult.Yes)
                    {
                        // Every node in _treeData is checked before either save method runs, so
                        // the save acts on a full selection.
                        CheckAllNodes();

                        // A file name is asked for when _needAskForNewFileName is set or no first
                        // read path is known. Otherwise SaveSelectionAs receives the path of the
                        // first file read, together with true.
                        if (_needAskForNewFileName || String.IsNullOrEmpty(_readFirstFilePath))
                            SaveSelection();
                        else
                            this.SaveSelectionAs(_readFirstFilePath, true);
                    }
                }

                _tvMivenia.CheckBoxes = false;
                _tvMivenia.Nodes.Clear();
                _countSelected = 0;
                // After the reset the panel is in selected-only view with empty lists and a zero
                // count. HasChanges is false, so an immediate second Clear does not ask again.
                _chkShowSelectedOnly.Checked = true;
                _lstBoxAllItems.Items.Clear();
                _lstBoxSelectedItems.Items.Clear();
                _treeData.Nodes.Clear();
                SetStatus("");

                _checkHinzuladen.Visible = false;
                _checkHinzuladen.Checked = false;
                this.HasChanges = false;
                return true;
            }
        }

        private void CheckAllNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                // TreeDataAfterCheck is detached while every node is checked, so it does not run
                // once per node. It is attached again afterwards.
                _treeData.AfterCheck -= TreeDataAfterCheck;

                foreach (TreeNode treeNode in _treeData.Nodes)
                    SelectSubTree(treeNode, true,true);

                _treeData.AfterCheck += TreeDataAfterCheck;
            }
        }

        private void ShowInfosForReadingFile()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The continue button label and the texts depend on whether a local CSV file or
                // public definitions are being read.
                if (_readLocalFile)
                {
                    _btnWeiter.Text = "Einlesen ...";
                    lblHeader.Text = _headerLokaleSdLaden;
                    lblDescription.Text = _descriptionLokaleSdLaden;

                }
                else
                {
                    _btnWeiter.Text = "Laden ...";
                    lblHeader.Text = _headerOeffentlicheSdLaden;
                    lblDescription.Text = _descriptionOeffentlicheSdLaden;
                }
            }
        }

        private void ShowInfosForImport()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The button captions get the '&' mnemonic prefix, which turns the following
                // letter into the keyboard shortcut.
                btnZurueck.Text = "&Zurück";
                _btnWeiter.Text = "&mivenia Import";

                // Each radio button is tested separately. The matching import text is always
                // followed by the shared save-and-upload description.
                if (radio_Import_Schlagwortbaum.Checked)
                {
                    lblHeader.Text = _headerSchlagwortbaumImportieren;
                    lblDescription.Text = _descriptionInSchlagwortbaumImportieren + Environment.NewLine + _descriptionUploadUndSpeichern;
                }
                if (radio_Import_Ortbaum.Checked)
                {
                    lblHeader.Text = _headerOrtbaumImportieren;
                    lblDescription.Text = _descriptionInOrtbaumImportieren + Environment.NewLine + _descriptionUploadUndSpeichern;
                }
                if (radio_Import_Kategoriebaum.Checked)
                {
                    lblHeader.Text = _headerKategoriebaumImportieren;
                    lblDescription.Text = _descriptionInKategoriebaumImportieren + Environment.NewLine + _descriptionUploadUndSpeichern;
                }
            }


        }

        // Eigene Ableitung als Hilfsfunktion, da FromQueryHandling die Methode kapselt.
        // Dadurch leider der Transfer in ein FormBase Object ohne Refactoring schwierig.
        private void RecurisiveAllowDrop(Control c, bool allow)
        {
            // Sets AllowDrop on the control and adds or removes the two drag handlers, then
            // recurses into every child control, so the whole subtree behaves the same way. Each
            // call with true adds one more subscription of each handler, and each call with false
            // removes one.
            c.AllowDrop = allow;

            if (allow)
            {
                c.DragEnter += OnDragEnter;
                c.DragDrop += OnDragDrop;
            }
            else
            {
                c.DragEnter -= OnDragEnter;
                c.DragDrop -= OnDragDrop;
            }

            foreach (Control child in c.Controls)
                RecurisiveAllowDrop(child, allow);
        }

        // Und der Aufruf als Executor des Hilfsmethode.
        private void RecurisiveAllowDrop(bool allow)
        {
            // Sets AllowDrop on the panel itself without attaching handlers to it directly, then
            // applies the recursive helper to each top-level child.
            this.AllowDrop = allow;

            foreach (Control c in this.Controls)
                RecurisiveAllowDrop(c, allow);

        }

        #endregion


    }
}

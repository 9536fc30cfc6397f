/*
 * Handles most of the query dialog's user actions: opening query files from disk or from the web
 * service, switching between named statements, saving, inserting parameters, running a query and
 * closing the application. Each named statement lives in three parallel maps keyed by the combo
 * box text (SQL, description, image-search flag), and the editor fields are loaded from and
 * written back to those maps. A query moves from the editor (_txtUserInput) through generation
 * into txtAnfrage, where parameter values are inserted from _miveniaAnfrage before ExecuteQuery
 * runs it. IsDirty is set by edits and cleared after loads, saves and discards, and the
 * unsaved-data prompts read it before the current statement or file is replaced.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Principal;

using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

using com.mivenia.framework.common.ui;
using System.Net.Security;

using System.Security.Cryptography.X509Certificates;

using com.mivenia.core;
using com.mivenia.core.query;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.query.lorneRaService;

namespace com.mivenia.query.dialogs
{
    public partial class DlgQuery : Form
    {
        /// <summary>
        /// Returns true when the caller should exit and false when the user declined. Declining the
        /// first prompt returns at once; after that, every path returns true. Before returning
        /// true, it first tries to save the suppressed-message settings and then may offer a tree
        /// reorganisation.
        /// </summary>
        private bool ExitApplicationWithQuestion()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Warnhinweis beim Beenden
                DialogResult dr = XMessageBox.Show("Möchten Sie mivenia Query beenden?", "mivenia Query beenden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen");
                if (dr != DialogResult.Yes)
                {
                    return false;
                }

                string fileName = "";
                // Clearing the file attributes to Normal removes a read-only flag, so the store
                // can overwrite an existing file. A failure is only reported, and the exit still
                // goes ahead.
                try
                {
                    fileName = Io.GetFileNameInAppDocuments(FileNameSuppressedMessages);
                    if (File.Exists(fileName))
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    XMessageBox.StoreSuppressedMessages(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Die Einstellungen der ausgeblendeten Meldungen konnten nicht gespeichert werden." + Environment.NewLine +
                        "Beim Schreibzugriff auf die Datei " + fileName + Environment.NewLine +
                        "kam es zu folgendem Fehler:" + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine +
                        "Bitte stellen Sie den Zugriff auf diese Datei sicher und versuchen es erneut.",
                        "Konfigurierbare Meldungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The reorganisation prompt appears only when the core reports it is needed and
                // the current user may reorganise. Otherwise the method returns true here.
                if (!Core.NeedsReorganisation() 
                    || Core.CurrentUserMayReorgDb == false)
                {
                    return true;
                }
                DialogResult dialogResult = XMessageBox.Show("Die Baumstruktur wurde geändert, das hat zur Folge, dass aktuell Bilder in der" + Environment.NewLine +
                    "Datenbank existieren können, die nicht mit allen relevanten Oberbegriffen beschriftet sind." + Environment.NewLine + Environment.NewLine +
                    "Soll die Strukuränderung auf die Bildbeschriftung jetzt aktualisiert werden?" + Environment.NewLine + Environment.NewLine +
                    "Achtung: Je nach Umfang des Baumes kann diese Aktion mehrere Minuten dauern." + Environment.NewLine +
                    "Sie können auch später alle Bäume auf einmal über das Menü Datenbank-Administration-Bäume aktualisieren korrigieren.",
                    "Baumstruktur Reorganisation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Any answer other than Yes still exits. The reorganisation can then be done later
                // from the administration menu.
                if (dialogResult != DialogResult.Yes)
                {
                    return true;
                }
                // The form is hidden first, so it is not left on screen during a reorganisation
                // that can take several minutes.
                Hide();
                Core.ReorganisationAlleBaume();
                return true;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the whole form. Escape does not return after declining the exit
        /// prompt, but Escape matches none of the later key checks.
        /// </summary>
        private void DlgQueryKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape && ExitApplicationWithQuestion())
                {
                    // User aborts close application
                    System.Windows.Forms.Application.Exit();
                }

                // F1 opens the query help topic in the compiled help file through ShowOnlineHelp.
                if (e.KeyCode == Keys.F1)
                {
                    ShowOnlineHelp("lorneRa.htm");
                    return;
                }

                if (e.KeyCode == Keys.O && e.Control)
                {
                    OpenFileLocalOrRemote();
                    return;
                }

                // Ctrl+S follows the save button's enabled state, which TxtUserInputTextChanged
                // keeps in step with whether the editor holds any SQL.
                if (e.KeyCode == Keys.S && e.Control)
                {
                    if (_btnSaveQuery.Enabled)
                        SaveData();
                    return;
                }

                // Return is handled whatever modifier keys are held, and the action depends on the
                // active tab. On the parameter tab it inserts the values; on the generated-query
                // tab it runs the query. On any other tab it does nothing.
                if (e.KeyCode == Keys.Return)
                {
                    if (tabQuery.SelectedTab == tabParameter)
                        ParmeterEinsetzen();
                    if (tabQuery.SelectedTab == tabGenerat)
                        ExecuteQuery();
                    return;
                }
            }
        }

        /// <summary>
        /// Assigns the German tooltip texts for the buttons, check boxes and search fields. It has
        /// no effect beyond the shared ToolTip component.
        /// </summary>
        private void ApplyToolTipps()
        {
            using (LogManager.GetTracer(Logger))
            {
                _toolTip1.SetToolTip(_btnAbfrageEinlesen, "Datei mit Datenbankabfragen öffnen (CTRL-O)");
                _toolTip1.SetToolTip(_btnFilter, "Die auf dem Server verfügbaren Abfragen filtern");
                _toolTip1.SetToolTip(_btnClose, "mivenia Query schließen");
                _toolTip1.SetToolTip(_btnRefreshClient, "Anzeige aktualisieren");
                _toolTip1.SetToolTip(_btnClearSQL, "Aktuell angezeigte Abfrage löschen");
                _toolTip1.SetToolTip(_btnSaveQuery, "Datenbankabfrage speichern (CTRL-S)");
                _toolTip1.SetToolTip(_btnBereitstellen, "Abfrage als Eigene Abfrage in mivenia Classic bereitstellen");

                _toolTip1.SetToolTip(_btnGenerate, "Zugriff generieren (CTRL-Enter)");
                _toolTip1.SetToolTip(_chkBoxNewFile, "Muss ausgewählt werden, wenn in eine neue Datei gespeichert werden soll.");
                _toolTip1.SetToolTip(_chkAbfrage, "Muss ausgewählt werden, wenn mit der Abfrage " + Environment.NewLine +
                                                  "Bilder selektiert werden sollen (anstelle eines textuellen Ergebnisses)");

                _toolTip1.SetToolTip(_btnParameterEinsetzen, "Eingabe-Parameter in die Datenbankabfrage einsetzen");

                _toolTip1.SetToolTip(_btnExecute, "Datenbankabfrage ausführen und Bilder markieren oder Ergebnis" + Environment.NewLine +
                                                  "als Tabelle im Reiter Ergebnis anzeigen.");
                _toolTip1.SetToolTip(_btnCopy, "Datenbankabfrage als SQL in die Zwischenablage kopieren");
                _toolTip1.SetToolTip(_chkKeepMarks, "Bestehende Markierungen beibehalten und die Ergebnisse der Abfrage" + Environment.NewLine + "zusätzlich markieren.");
                _toolTip1.SetToolTip(_btnExportResult, "Ergebnis in Textdatei exportieren");
                _toolTip1.SetToolTip(_btnRefreshMarked, "Anzeige aktualisieren");
                _toolTip1.SetToolTip(_btnAbout, "Hilfe zu mivenia Query");
                _toolTip1.SetToolTip(_btnClearResults, "Ergebnisausgabe löschen");
                _toolTip1.SetToolTip(_btnClearMarks, "Bildmarkierungen in der Datenbank entfernen");
                _toolTip1.SetToolTip(_btnSucheBegriff, "Zeigt die Datenbankabfragen an, die zu den eingegebenen Begriffen / Attributen suchen");
                _toolTip1.SetToolTip(_btnAddQuery, "Eingabefelder leeren, um eine weitere Abfrage eingeben zu können.");
                _toolTip1.SetToolTip(_btnNewQuery, "Eingabefelder leeren, um eine neue Abfrage eingeben zu können.");
                _toolTip1.SetToolTip(btnClearParams, "Eingabeparameter löschen");

                #region Search-Attribute
                _toolTip1.SetToolTip(txtFindWort, "Geben Sie hier den Begriff ein, den Sie im Wortbaum finden möchten.");
                _toolTip1.SetToolTip(txtFindOrt, "Geben Sie hier den Begriff ein, den Sie im Ortbaum finden möchten.");
                _toolTip1.SetToolTip(txtFindKategorie, "Geben Sie hier den Begriff ein, den Sie im Kategoriebaum finden möchten.");
                _toolTip1.SetToolTip(txtFindPerson, "Geben Sie hier den Namen ein, den Sie in der Personenliste finden möchten.");
                #endregion
            }
        }

        /// <summary>
        /// Static, so it can be called without a dialog instance. The help file is resolved
        /// relative to the folder of the executing assembly's first module, one directory up. For
        /// example, a module in C:\App\bin gives C:\App\bin\..\mivenia.chm.
        /// </summary>
        public static void ShowOnlineHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName); // notwendig für xsd.exe
                string file = exeDir + @"\..\mivenia.chm";
                Logger.Info("Open helpfile: " + file);
                Help.ShowHelp(null, file, HelpNavigator.Topic, topic);
            }
        }

        /// <summary>
        /// Zugriff auf die Datenbank - erst Aktivierung machen, wenn alles vorhanden ist.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        public void Authenticate(string user, string pass)
        {
            // _bAuthenticated is reset first, so a failed or incomplete attempt also clears an
            // earlier successful login.
            using (LogManager.GetTracer(Logger))
            {
                _user = user;
                _pass = pass;
                _bAuthenticated = false;

                // Both user and password must be non-empty before a connection is tried. Otherwise
                // execution falls through to the admin-credentials warning at the end.
                if (_user.Length > 0 && _pass.Length > 0)
                {
                    // A false result from ConnectToDb means the credentials were wrong; that is
                    // reported and the method returns. An exception is logged and shown,
                    // preferring the inner exception's message, and then rethrown to the caller.
                    try
                    {
                        if (Core.ConnectToDb(_user, _pass))
                        {
                            _bAuthenticated = true;
                            return;
                        }
                        // else Fehlermeldung und Rückgabe
                        Logger.Warn("Kennung und/oder Passwort falsch user: " + user);
                        XMessageBox.Show("Kennung und/oder Passwort falsch", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message);
                        XMessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                        throw;
                    }
                }
                Logger.Warn("Kennung und Passwort des mivenia Admins benoetigt - user: " + user);
                XMessageBox.Show("Kennung und Passwort des mivenia Admins benötigt.", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
            }
        }

        void BtnAboutClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgAbout about = new DlgAbout(IsOnline);
                about.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the keep-marks check box into _bMarkierungenBeibehalten. ExecuteQuery reads that
        /// field to decide whether existing image marks are removed first.
        /// </summary>
        void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _bMarkierungenBeibehalten = (_chkKeepMarks.Checked ? true : false);
            }
        }

        void BtnAbfrageEinlesenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenFileLocalOrRemote();
            }
        }

        /// <summary>
        /// Eine Datei mit Suchanfragen zum Bearbeiten öffnen.
        /// </summary>
        private void OpenFileLocalOrRemote()
        {
            // PrepareOpenNewFile returns true when the user chose to save first; the open is then
            // abandoned. If it returns false, the dirty flag is already cleared and ClearTool has
            // already run.
            using (LogManager.GetTracer(Logger))
            {
                if(PrepareOpenNewFile()) return;        // für Abbruch

                if (radioButtonUseLocalFile.Checked)
                {
                    using (OpenFileDialog dlg = new OpenFileDialog())
                    {
                        dlg.Filter = "PQL-Dateien|*.pql";
                        dlg.Title = "Datei öffnen...";
                        // After a local file is read, the first statement in it is loaded into the
                        // editor. The publish button is re-enabled because loading may have
                        // disabled it through TextChanged.
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            CurrentFileName = dlg.FileName;
                            ReadFile(CurrentFileName);
                            SetFirstQuery();
                            _btnBereitstellen.Enabled = true;       // wieder aktivieren
                        }
                    }
                }
                else
                {
                    Suspender.ShowSandTimerAndSuspend(this);        // Sanduhr starten, da der Webservice wegen der Analyseabfrage langsam ist.
                    OpenSelectedRemoteFile();
                }

                // This runs even when the file dialog was cancelled. For a remote file, it runs
                // before the background download has finished.
                IsDirty = false;
            }
        }

        /// <summary>
        /// Returns true to mean "abort the open". Answering Yes to "save first?" aborts, so the
        /// user can save by hand. Answering No discards the dirty state. In both non-abort cases
        /// the tool is cleared before the new file is loaded.
        /// </summary>
        private bool PrepareOpenNewFile()
        {
            if (IsDirty)
            {
                if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                                     "Ungespeicherte Daten", MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.Yes)
                {
                    return true;        // also Abbruch
                }
                IsDirty = false;        // nicht mehr weiter speichern
            }
            ClearTool();
            return false;               // also nix
        }

        /// <summary>
        /// Returns null unless exactly one grid row is selected and that row is bound to a
        /// StructureQueryFileInfo. As a side effect, a valid selection also sets CurrentFileName to
        /// that entry's file name.
        /// </summary>
        private StructureQueryFileInfo GetSelectedSfi()
        {
            if (dataGridView1.SelectedRows.Count != 1)
                return null;
            StructureQueryFileInfo sfi = dataGridView1.SelectedRows[0].DataBoundItem as StructureQueryFileInfo;

            if (sfi != null)
                CurrentFileName = sfi.DateiName;
            return sfi;
        }

        // Die vom User ausgewählte Datei vom Webservice holen...
        private void OpenSelectedRemoteFile()
        {
            // The selection is stored in _sfi and the file name in _filenameToDownload, where the
            // background download can read them.
            _sfi = GetSelectedSfi();
            if (_sfi != null)
            {
                // Only approved entries are downloaded. The suspension stays active while
                // _downloadService runs. The unapproved and no-selection paths end it here,
                // because no worker was started.
                if (_sfi.Approved)
                {
                    _filenameToDownload = _sfi.DateiName;
                    _downloadService.RunWorkerAsync();
                }
                else
                {
                    Suspender.EndSuspension();
                    XMessageBox.Show("Kann nicht angezeigt werden (noch nicht freigegeben) " + _sfi.DateiName);
                }
            }
            else
            {
                Suspender.EndSuspension();
            }
        }
        
        /// <summary>
        /// Runs before the statement combo box changes. Answering Yes cancels the change, so the
        /// unsaved edits stay in the editor to be saved. Answering No clears IsDirty and lets the
        /// change happen, and the edits are lost.
        /// </summary>
        void CbStatementsSelectedIndexChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsDirty)
                return;

            if (XMessageBox.Show(this, "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                                 "Ungespeicherte Daten", MessageBoxButtons.YesNo, true, "hauptmas.htm#Meldungen") == DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            IsDirty = false;
        }

        void CbStatementsSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The TextChanged handlers are detached while the editor is filled from the maps.
                // Without this, TxtUserInputTextChanged would set IsDirty and overwrite txtAnfrage
                // with the "must be generated" notice on every statement switch. The finally block
                // reattaches them even if loading throws.
                _txtUserInput.TextChanged -= new EventHandler(TxtUserInputTextChanged);
                _txtBeschreibung.TextChanged -= new EventHandler(TxtBeschreibungTextChanged);
                try
                {
                    // The combo box text is the key into all three maps. A statement name that is
                    // missing from one of them cannot be loaded here.
                    _currentQueryName = _cbStatements.Text;
                    _txtUserInput.Text = _mapSqlStatements[_cbStatements.Text];
                    _txtBeschreibung.Text = _mapDescriptions[_cbStatements.Text];
                    _chkAbfrage.Checked = _mapFlagBildsuche[_cbStatements.Text];
                    HideParams();
                    ClearParameter();
                }
                finally
                {
                    // TextChange wieder einschalten - nix reseten
                    _txtUserInput.TextChanged += new EventHandler(TxtUserInputTextChanged);
                    _txtBeschreibung.TextChanged += new EventHandler(TxtBeschreibungTextChanged);
                }

                // With the handlers detached, the Generate and Clear button states must be set
                // here by hand, from whether the loaded SQL is empty.
                if (_txtUserInput.Text.Length == 0)
                {
                    _btnGenerate.Enabled = false;
                    _btnClearSQL.Enabled = false;
                }
                else
                {
                    _btnGenerate.Enabled = true;
                    _btnClearSQL.Enabled = true;
                }
                IsDirty = false;
            }
        }

        /// <summary>
        /// The notice written by TxtUserInputTextChanged disables Copy and Execute. The notice
        /// written by ParamsChanged starts with different text, so it leaves both enabled;
        /// ExecuteQuery rejects that one by its "Es müssen" prefix.
        /// </summary>
        void TxtAnfrageTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (txtAnfrage.Text.Length == 0 || txtAnfrage.Text.StartsWith("Anfrage muss noch generiert werden"))
                {
                    _btnCopy.Enabled = false;
                    _btnExecute.Enabled = false;
                }
                else
                {
                    _btnCopy.Enabled = true;
                    _btnExecute.Enabled = true;
                }
            }
        }

        void BtnGenerateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GenerateSql();
            }
        }

        void BtnSaveQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SaveData();
            }
        }

        /// <summary>
        /// Checks, in this order, that there is a name, a description and SQL, and stops at the
        /// first one missing. The converted SQL is then written to the editor and stored under the
        /// combo box text in all three maps. A new name is added to the combo box before the file
        /// is written.
        /// </summary>
        private void SaveData()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_cbStatements.Text.Length == 0)
                {
                    Logger.Warn("Es muss eine Bezeichnung für den Zugriff angegeben werden.");
                    XMessageBox.Show(this, "Es muss eine Bezeichnung für den Zugriff angegeben werden", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }
                if (_txtBeschreibung.Text.Length == 0)
                {
                    Logger.Warn("Es muss eine Beschreibung für den Zugriff angegeben werden.");
                    XMessageBox.Show(this, "Es muss eine Beschreibung für den Zugriff angegeben werden", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }
                if (_txtUserInput.Text.Length == 0)
                {
                    Logger.Warn("Es muss ein SQL-Statement eingegeben werden.");
                    XMessageBox.Show(this, "Es muss ein SQL-Statement eingegeben werden", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }

                // Writing the converted SQL back to the editor raises TxtUserInputTextChanged.
                // That marks the form dirty and replaces txtAnfrage with the "must be generated"
                // notice.
                _txtUserInput.Text = ConvertSql(_txtUserInput.Text);
                _mapSqlStatements[_cbStatements.Text] = _txtUserInput.Text;
                _mapDescriptions[_cbStatements.Text] = _txtBeschreibung.Text;
                _mapFlagBildsuche[_cbStatements.Text] = _chkAbfrage.Checked;

                // Adds to _mapAttributes the attribute names found after each dot in the saved
                // SQL. Names already present are kept as they are.
                QueryAttributes(_txtUserInput.Text); // für die Suchattribute Liste ergänzen / ändern

                if (!_cbStatements.Items.Contains(_cbStatements.Text))
                    _cbStatements.Items.Add(_cbStatements.Text);

                ParameterEingabe = false;
                // If the file write fails, the method stops here. The new-file check box stays
                // set, and there is no offer to publish.
                if (!WriteFile())
                    return;

                _chkBoxNewFile.Checked = false;
                // Publishing is offered only while online. DlgUpload receives this dialog and the
                // web service client.
                if (IsOnline)
                {
                    if (XMessageBox.Show(this, "Möchten Sie die Datenbankabfrage veröffentlichen?" + Environment.NewLine + Environment.NewLine +
                        "Wenn Ihre Datenbankfrage auf dem mivenia Server abgelegt wird, können andere diese Abfrage zur Suche verwenden." + Environment.NewLine + Environment.NewLine +
                        "Ein wichtiger Vorteil für Sie:" + Environment.NewLine + "Sie sammeln damit Treuepunkte, die Ihnen kostenlose Updates ermöglichen. " + Environment.NewLine + "Bitte informieren Sie sich dazu im Anwenderforum.",
                                     "Datenbankabfrage veröffentlichen", MessageBoxButtons.YesNo, MessageBoxIcon.Information, true, "lorneRa.htm#Veroeffentlichen") == DialogResult.Yes)
                    {
                        using (DlgUpload dlg = new DlgUpload(this, _webservice))
                        {
                            dlg.ShowDialog();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Removes the current statement from the SQL and description maps and from the combo box
        /// list, then loads the first remaining statement. _mapFlagBildsuche is not touched here.
        /// </summary>
        void BtnClearSqlClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_mapSqlStatements.ContainsKey(_cbStatements.Text))
                {
                    _mapSqlStatements.Remove(_cbStatements.Text);
                }
                if (_mapDescriptions.ContainsKey(_cbStatements.Text))
                {
                    _mapDescriptions.Remove(_cbStatements.Text);
                }
                // Clearing the editor raises TxtUserInputTextChanged, which sets IsDirty.
                // Resetting IsDirty afterwards keeps the removal from counting as an unsaved edit.
                _chkAbfrage.Checked = false;
                _txtUserInput.Text = "";
                _txtBeschreibung.Text = "";
                IsDirty = false;
                // The name to remove is read from the combo box text. That text is unchanged,
                // because only the two text boxes were cleared.
                _cbStatements.Items.Remove(_cbStatements.Text); // Bezeichnung aus Liste entfernen

                SetFirstQuery();
                ParameterEingabe = false;
            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 does not raise SelectedIndexChanged when the index is already
        /// 0. The handler is therefore called directly, so the editor is always loaded from the
        /// maps. With no statements left, only the name field is cleared.
        /// </summary>
        private void SetFirstQuery()
        {
            if (_cbStatements.Items.Count > 0)
            {
                _cbStatements.SelectedIndex = 0;
                CbStatementsSelectedIndexChanged(this, null);
            }
            else
                _cbStatements.Text = "";
        }

        /// <summary>
        /// Builds the parameter summary for the result log from each $1 to $9 placeholder found in
        /// the editor SQL. For example, SQL using $1 and $3, with labels Ort and Jahr and values
        /// Bonn and 1990, gives "Ort: Bonn Jahr: 1990". Trim removes the leading space left when $1
        /// is absent. No placeholders gives "keine".
        /// </summary>
        private string GetParameter()
        {
            using (LogManager.GetTracer(Logger))
            {
                string streetVal = "";
                if (_txtUserInput.Text.Contains("$1"))
                    streetVal = lblParam1.Text + ": " + txtParam1.Text;
                if (_txtUserInput.Text.Contains("$2"))
                    streetVal += " " + lblParam2.Text + ": " + txtParam2.Text;
                if (_txtUserInput.Text.Contains("$3"))
                    streetVal += " " + lblParam3.Text + ": " + txtParam3.Text;
                if (_txtUserInput.Text.Contains("$4"))
                    streetVal += " " + lblParam4.Text + ": " + txtParam4.Text;
                if (_txtUserInput.Text.Contains("$5"))
                    streetVal += " " + lblParam5.Text + ": " + txtParam5.Text;
                if (_txtUserInput.Text.Contains("$6"))
                    streetVal += " " + lblParam6.Text + ": " + txtParam6.Text;
                if (_txtUserInput.Text.Contains("$7"))
                    streetVal += " " + lblParam7.Text + ": " + txtParam7.Text;
                if (_txtUserInput.Text.Contains("$8"))
                    streetVal += " " + lblParam8.Text + ": " + txtParam8.Text;
                if (_txtUserInput.Text.Contains("$9"))
                    streetVal += " " + lblParam9.Text + ": " + txtParam9.Text;
                streetVal = streetVal.Trim();
                if (String.IsNullOrEmpty(streetVal))
                    streetVal = "keine";
                return streetVal;
            }
        }
      
        void BtnParameterEinsetzenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParmeterEinsetzen();
            }
        }

        private void ParmeterEinsetzen()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Parameters are always replaced in _miveniaAnfrage, not in the text already
                // shown. Pressing the button again therefore starts from the placeholders, not
                // from the values inserted last time.
                string anfrage = _miveniaAnfrage;
                Logger.Info("Parameter werden ersetzt in " + anfrage);

                // A value is inserted only for parameter fields that are visible, using the
                // position 1 to 9 as the placeholder number.
                if (txtParam1.Visible) anfrage = ReplaceParameterValue(anfrage, 1, txtParam1.Text);
                if (txtParam2.Visible) anfrage = ReplaceParameterValue(anfrage, 2, txtParam2.Text);
                if (txtParam3.Visible) anfrage = ReplaceParameterValue(anfrage, 3, txtParam3.Text);
                if (txtParam4.Visible) anfrage = ReplaceParameterValue(anfrage, 4, txtParam4.Text);
                if (txtParam5.Visible) anfrage = ReplaceParameterValue(anfrage, 5, txtParam5.Text);
                if (txtParam6.Visible) anfrage = ReplaceParameterValue(anfrage, 6, txtParam6.Text);
                if (txtParam7.Visible) anfrage = ReplaceParameterValue(anfrage, 7, txtParam7.Text);
                if (txtParam8.Visible) anfrage = ReplaceParameterValue(anfrage, 8, txtParam8.Text);
                if (txtParam9.Visible) anfrage = ReplaceParameterValue(anfrage, 9, txtParam9.Text);

                // Each pair of spaces becomes one in a single pass, so a run of four spaces
                // becomes two. The view then switches to the generated-query tab.
                txtAnfrage.Text = anfrage.Replace("  ", " ");
                tabQuery.SelectedTab = tabGenerat;
            }
        }

        // Gibt die Suchattribute aus der eingegebenen SQL-Anfrage zurück
        // Group and split on '.', '(', '[', ')', ']', ' ', ',', '-', '='
        // betrifft die Person als auch die Veranstaltungstabelle und die Felder TEXT und ERSTER_BEGRIFF
        private void QueryAttributes(string query)
        {
            using (LogManager.GetTracer(Logger))
            {
                string[] parts = query.Split(new char[] { '.' });
                bool firstTime = true;
                foreach (string part in parts)
                {
                    // When a piece has none of these characters, i is -1 and the whole piece is
                    // kept as the attribute name.
                    int i = part.IndexOfAny(new char[] { ' ', '.', ',', '(', ')', '-', '=' , '+' });
                    string part1 = (i < 0) ? part : part.Substring(0, i);
                    if (!_mapAttributes.ContainsKey(part1) && !firstTime)
                        _mapAttributes.Add(part1, true);
                    firstTime = false;
                }
            }
        }

        // bei Aenderung eines Editierfelds die SQL-Anweisung um den Hinweis ergaenzen
        private void ParamsChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Es muessen Parameter eingegeben und eingesetzt werden!");
                txtAnfrage.Text = "Es müssen Parameter eingegeben und eingesetzt werden!";
            }
        }

        void TxtParam1TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam2TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam3TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam4TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam5TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam6TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam7TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam8TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        void TxtParam9TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        void BtnExecuteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ExecuteQuery();
            }
        }
        
        // im Reiter Ergebnis werden Bilder markiert und die Tabelle anzeigen
        private void ExecuteQuery()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (txtAnfrage.Text.Length == 0)
                {
                    Logger.Warn("Es muss erst eine Anfrage generiert werden!");
                    XMessageBox.Show(this, "Es muss erst eine Anfrage generiert werden!", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Error, false, "lorneRa.htm#Abfrage");
                    return;
                }

                if (txtAnfrage.Text.StartsWith("Es müssen"))
                {
                    Logger.Warn("Es muessen noch Parameter eingegeben und eingesetzt werden!");
                    XMessageBox.Show(this, "Es müssen noch Parameter eingegeben und eingesetzt werden!", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Error, false, "lorneRa.htm#Abfrage");
                    return;
                }

                if (txtAnfrage.Text.Length >= 4000)
                {
                    Logger.Warn("Die Anfrage ist zu lang!");
                    XMessageBox.Show(this, "Das Anfragestatement ist zu lang, es darf maximal 4000 Zeichen lang sein.!", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Error, false, "lorneRa.htm#Abfrage");
                    return;
                }

                if (!_chkAbfrage.Checked)                       // keine Bildbasierte Anfrage
                {
                    IndividuelleAbfrageAusfuehren();
                    tabQuery.SelectedTab = tabErgebnis;
                    return;
                }

                // number is filled by Core.Query through ref with the count of marked images.
                // Existing marks are removed first unless the keep-marks box is checked, and
                // otherwise the new marks are added to them.
                long number = 0;
                if (!_bMarkierungenBeibehalten)
                {
                    Logger.Info("Entferne Markierunzgen in mivenia...");
                    Core.MarkierungenEntfernen();
                }

                // Attributes are collected from the final SQL with its parameters inserted, not
                // from the editor text.
                QueryAttributes(txtAnfrage.Text); // Suchattribute neu generieren

                if (Core.Query(txtAnfrage.Text, ref number))
                {
                    string message = "Es wurden " + number + " Bilder  markiert.";
                    Logger.Info(message);
                    _statusLabel.Text = message;

                    // The new entry is put before the existing result text, so the latest run is
                    // at the top. Select(0, 0) moves the caret to the start, so that entry is in
                    // view.
                    ShowMarked();
                    _txtResult.Text = DateTime.Now + ": " + _currentQueryName + " ausgeführt " + Environment.NewLine + Environment.NewLine + 
                                                            " Parameter: " + GetParameter() + Environment.NewLine + Environment.NewLine + 
                                                            " -> " + message + Environment.NewLine + Environment.NewLine + _txtResult.Text;
                    _txtResult.Select(0, 0);
                    ErgebnisseSichtbar = true;
                    tabQuery.SelectedTab = tabErgebnis;
                    return;
                }
                // A false return from Core.Query is reported as a faulty query, and the view stays
                // on the current tab.
                Logger.Warn("Die Anfrage ist fehlerhaft: " + txtAnfrage.Text);
                XMessageBox.Show(this, "Die Anfrage ist fehlerhaft!", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Error, false, "lorneRa.htm#Abfrage");
            }
        }

        void BntCopyClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A clipboard failure is only logged. SetText also cannot take an empty string, so
                // copying an empty query ends here too.
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtAnfrage.Text);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Any edit to the SQL makes the generated query stale, so txtAnfrage gets the notice that
        /// TxtAnfrageTextChanged uses to disable Copy and Execute. Save, Generate, Clear and
        /// Publish are enabled only while the editor holds text, and the form is marked dirty.
        /// </summary>
        void TxtUserInputTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                txtAnfrage.Text = "Anfrage muss noch generiert werden";
                if (_txtUserInput.Text.Length == 0)
                {
                    _btnSaveQuery.Enabled = false;
                    _btnGenerate.Enabled = false;
                    _btnClearSQL.Enabled = false;
                    _btnBereitstellen.Enabled = false;
                }
                else
                {
                    _btnSaveQuery.Enabled = true;
                    _btnBereitstellen.Enabled = true;
                    _btnGenerate.Enabled = true;
                    _btnClearSQL.Enabled = true;
                }
                IsDirty = true;
            }
        }
    }
}

/*
 * Handles the user events of a query settings panel, which is one part of the partial class
 * DlgQuery. Picker buttons send the parameter text box chosen by _lastactiveParam to the selection
 * helpers. The filter dialog sets three filter strings, and AlleInformationen uses them to narrow
 * _lstFiles. Other handlers reload the structure definitions, clear the inputs, export the result
 * text and publish the current statement. Publishing validates the label, description and SQL,
 * stores them in three maps keyed by the label, and writes them as one semicolon-separated line to
 * a file the user names. IsDirty and _isBereitstellen are the state these handlers share.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.queryservice;
using com.mivenia.metadata;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using System.Collections;
using com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;
using com.mivenia.user;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
    public partial class DlgQuery : SettingPanelBase
    {
        #region Tooltips
        private void OnElementsCanBeRemovedChanged(object sender, EventArgs e)
        {
            // The panel's own tooltips are refreshed first, then those held by the shared
            // DlgCfgManager instance, so both reflect the changed removal setting.
            UpdateToolTipps();
            DlgCfgManager.Instanz.UpdateTooltips();
        }

        

        private void BtnWorteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Every picker handler in this region passes LatestParam, the text box of the last
                // active parameter, together with true; if no parameter slot is active, that box
                // is null.
                SelectKeywords(LatestParam, true);
            }
        }



        private void BtnKategorienClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectCategories( LatestParam, true);
            }
        }

        private void BtnOrteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectLocations(LatestParam, true);
            }
        }

        private void BtnPersonenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectPersons(LatestParam, true);
            }
        }

        private void BtnSichtbarkeitsgruppenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectSichtbarkeitsgruppen(LatestParam, true);
            }
        }

        private void OnSelectWebusers(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The user pickers and the camera pickers share SelectItem and differ only in the
                // Core item source and the caption string passed with it.
                SelectItem(LatestParam, new Core.Items(Core.GetWebUsers), "Webuser", true);
            }
        }

        private void OnSelectClassicUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectItem(LatestParam, new Core.Items(Core.GetClassicUsers), "Classic User", true);
            }
        }

        private void OnSelectCameraMakes(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectItem(LatestParam, new Core.Items(Core.GetCameraMakes), "Kameramarken", true);
            }
        }

        private void OnSelectKameraModelsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectItem(LatestParam, new Core.Items(Core.GetCameraModels), "Kameramaodelle", true);
            }
        }
        #endregion

        /// <summary>
        /// Liefert alle Informationen zu abgelegten Dateien zurück, die dem angegebenen Suchraster entsprechen.
        /// </summary>
        /// <returns>Alle Informationen zu abgelegten Abfragen die dem angegebenen Filter entsprechen</returns>
        private IEnumerable<StructureQueryFileInfo> AlleInformationen
        {
            get
            {
                // Because this getter is an iterator, nothing runs until the sequence is
                // enumerated, and the tracer stays open until enumeration ends or the enumerator
                // is disposed.
                using (LogManager.GetTracer(Logger))
                {
                    // iterate over all files
                    foreach (var info in _lstFiles)
                    {
                        // check if all fiters matches
                        if (MatchesFilter(_filterAutor, info.Author) &&
                            MatchesFilter(_filterAttribut, info.Attributes) &&
                            MatchesFilter(_filterBeschreibung, info.Description))
                        {
                            // return a single file
                            yield return info;
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Prüft, ob der angegebene Wert dem Filter entspricht. Ist der Filter leer, gilt immer die Wertung true
        /// </summary>
        /// <param name="filter">Der anzuwendende Filter</param>
        /// <param name="property">Der zu prüfende Wert</param>
        /// <returns>true, wenn der entsprechende Filter leer ist oder der Wert dem Filter entspricht</returns>
        private static bool MatchesFilter(string filter, string property)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(filter))
                {
                    return true;
                }

                // Both sides are lowercased, so the match ignores case and looks for the filter
                // anywhere in the value; for example, filter "mei" matches author "Meier".
                var propertyLC = property.ToLower();
                var filterLC = filter.ToLower();
                return propertyLC.Contains(filterLC);
            }
        }

        /// <summary>
        /// Öffnet das Filterfenster und wendet die gewählten Filter an.
        /// </summary>
        private void BtnFilterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The dialog opens with the current filter values, so the user edits the active
                // filters rather than starting from blank.
                DlgFilter dlg = new DlgFilter(_filterAutor, _filterBeschreibung, _filterAttribut);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The new filters are stored before DataBind runs, so it sees the updated
                    // values; on Cancel, nothing changes.
                    _filterAutor = dlg.Autor;
                    _filterAttribut = dlg.Attribut;
                    _filterBeschreibung = dlg.Beschreibung;

                    // The warning panel is shown while at least one of the three filters is
                    // non-empty, and it is hidden again once all three are cleared.
                    _panelFilterWarning.Visible =
                        !string.IsNullOrEmpty(_filterAutor) ||
                        !string.IsNullOrEmpty(_filterAttribut) ||
                        !string.IsNullOrEmpty(_filterBeschreibung);

                    DataBind();
                }
            }
        }

        /// <summary>
        /// Setzt die angezeigten Definitionen für strukturierte Abfragen auf die vorhandenen Definitionen zurück.
        /// </summary>
        private void BtnRefreshClientClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Called with no search term, which also undoes an earlier term search.
                GetStrukturDefinitionenFromServer();
            }
        }

        #region UI events
        private void BtnAddQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Unlike ClearTool, this keeps the combo box items and the parameters and leaves
                // IsDirty unchanged; it only blanks the three input fields and switches to the
                // query tab.
                _cbStatements.Text = "";
                _txtBeschreibung.Text = "";
                _txtUserInput.Text = "";

                tabQuery.SelectedTab = tabAnfrage;
            }
        }

        /// <summary>
        /// Zeigt die Notwendigkeit der Markierung an
        /// </summary>        
        private void ChkAbfrageCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Toggling the image-search flag counts as an unsaved change, and the keep-marks
                // option is offered only while the flag is checked.
                IsDirty = true;
                _chkKeepMarks.Visible = _chkAbfrage.Checked;
            }
        }

        /// <summary>
        /// Sucht nach Strukturdefinitionen zum eingegebenen Begriff oder setzt die Suche zurück.
        /// </summary>        
        private void BtnSucheBegriffClick(object sender, EventArgs e)
        {
            var dlg = new DlgNewNode();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A reset hides the search-term warning and reloads the definitions without a
                // term.
                if (dlg.IsReset)
                {
                    _panelSuchBegriffWarning.Visible = false;

                    GetStrukturDefinitionenFromServer();
                }
                else
                {
                    // The overload with a term returns whether a definition was found; the warning
                    // appears only on success, and otherwise the user gets a message while the
                    // previous listing and warning state stay as they were.
                    if (GetStrukturDefinitionenFromServer(dlg.Suchbegriff))
                    {
                        _panelSuchBegriffWarning.Visible = true;
                    }
                    else
                    {
                        XMessageBox.Show(
                            "Es konnte keine Strukturdefinitionsdatei gefunden werden.",
                            "Begriff suchen",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false
                            );
                    }
                }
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
                // Besides the text, the list of statement labels is emptied, and IsDirty is reset
                // last so that the cleared state does not count as unsaved.
                _cbStatements.Items.Clear();
                _txtBeschreibung.Text = "";
                _txtUserInput.Text = "";

                ClearParameter();
                IsDirty = false;
            }
        }

        private void ClearParameter()
        {
            // Clears all nine parameter boxes without calling ParamsChanged, unlike
            // BtnClearParamsClick.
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

        /// <summary>
        /// Es soll eine neue Abfrage bearbeitet werden. Dazu muss das Eingabefeld geleert werden.
        /// </summary>        
        private void BtnNewQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Answering Yes to "save first?" returns without clearing, so the user can save;
                // answering No, or having no unsaved changes, discards the input.
                if (IsDirty &&
                    XMessageBox.Show(this,
                    "Es gibt noch ungespeicherte Daten. Möchten Sie zuvor speichern?",
                    "Ungespeicherte Daten",
                    MessageBoxButtons.YesNo,
                    true,
                    "hauptmas.htm#Meldungen"
                    ) == DialogResult.Yes)
                {
                    return;
                }

                ClearTool();

                tabQuery.SelectedTab = tabAnfrage;
            }
        }

        private void BtnExportResultClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                const string FILE_NAME = "lorneRa.txt";
                // The export always uses this fixed file name inside the chosen folder, joined
                // with a backslash.
                string path = folderBrowserDialog.SelectedPath + @"\" + FILE_NAME;

                // The overwrite question is asked only when the file already exists, and only a No
                // answer aborts; the && skips the dialog for a new file.
                bool isAbort = File.Exists(path) && XMessageBox.Show(
                    "Die Datei " + path + " existiert bereits, möchten Sie diese überschreiben?",
                    "Datei exportieren",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    true,
                    "hauptmas.htm#Meldungen"
                    ) == DialogResult.No;


                if (isAbort)
                {
                    return;
                }

                // With append set to false, an existing file is overwritten; WriteLine puts a line
                // break after the result text.
                using (TextWriter writer = new StreamWriter(path, false, Encoding.Default))
                {
                    writer.WriteLine(_txtResult.Text);

                    XMessageBox.Show(
                            "Die Datei " + path + " wurde erfolgreich exportiert.",
                            "Datei exportieren",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                }
            }
        }

        /// <summary>
        /// Alle aktuellen Parameter löschen
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void BtnClearParamsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                txtParam1.Text = "";
                txtParam2.Text = "";
                txtParam3.Text = "";
                txtParam4.Text = "";
                txtParam5.Text = "";
                txtParam6.Text = "";
                txtParam7.Text = "";
                txtParam8.Text = "";
                txtParam9.Text = "";
                // After the nine boxes are emptied, ParamsChanged is called so that the rest of
                // the panel reacts to the empty parameters.
                ParamsChanged();
            }
        }


        private XTextBox LatestParam
        {
            get
            {
                // Values 1 to 9 pick the matching parameter box; any other value, including 0,
                // gives null.
                switch (_lastactiveParam)
                {
                    case 1:
                        return this.txtParam1;

                    case 2:
                        return this.txtParam2;

                    case 3:
                        return this.txtParam3;

                    case 4:
                        return this.txtParam4;

                    case 5:
                        return this.txtParam5;

                    case 6:
                        return this.txtParam6;

                    case 7:
                        return this.txtParam7;

                    case 8:
                        return this.txtParam8;

                    case 9:
                        return this.txtParam9;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Die ausgewählten Abfragen in zuvor als Template geladenem SQL-Text speichern.
        /// Abzufragende Parameter sind in  [...]  Klammern enthalten.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void BtnBereitstellenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // _isBereitstellen is true while this handler runs; every early return and the
                // normal end set it back to false.
                _isBereitstellen = true;
                // ensure that only one sql statement is saved. 
			    var numStatements = _mapSqlStatements.Keys.Count;
                    // Having more than one statement only triggers a warning; the handler
                    // continues and publishes just the statement whose label is in the combo box.
                    if (numStatements > 1)
                    {
                        Logger.Warn("Es können nur einzelne Abfragen bereitgestellt werden.");
                        XMessageBox.Show(this,
                            "Es können nur einzelne Abfragen bereitgestellt werden." +
						    Environment.NewLine +
						    "Die aktuelle Abfrage besteht aus " + numStatements +
                            " Einzelabfragen. " + Environment.NewLine + Environment.NewLine +
						    "Bitte beachten Sie, dass nur die aktuell angezeigte Teilabfrage bereitgestellt wird.",
                            "mivenia Query", 
						    MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false,
						    "lorneRa.htm#Abfrage");
                    }

                    // The label, the description and the SQL text are checked in that order, and
                    // the first empty one stops the handler with a message.
                    if (_cbStatements.Text.Length == 0)
                    {
                        Logger.Warn("Es muss eine Bezeichnung für den Zugriff angegeben werden.");
                        XMessageBox.Show(this,
                            "Es muss eine Bezeichnung für den Zugriff angegeben werden",
                            "mivenia Query",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false,
                            "lorneRa.htm#Abfrage");
                        _isBereitstellen = false; 
                        return;
                    }
                    
                    if (_txtBeschreibung.Text.Length == 0)
                    {
                        Logger.Warn("Es muss eine Beschreibung für den Zugriff angegeben werden.");
                        XMessageBox.Show(this,
                            "Es muss eine Beschreibung für den Zugriff angegeben werden",
                            "mivenia Query",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false,
                            "lorneRa.htm#Abfrage");
                        _isBereitstellen = false;
                        return;
                    }

                    if (_txtUserInput.Text.Length == 0)
                    {                        
                        Logger.Warn("Es muss ein SQL-Statement eingegeben werden.");
                        XMessageBox.Show(this, 
                            "Es muss ein SQL-Statement eingegeben werden",
                            "mivenia Query",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            false,
                            "lorneRa.htm#Abfrage");
                        _isBereitstellen = false;
                        return;
                    }

                    // The SQL is converted first, and the converted text is written back into the
                    // input box, so that what is stored and shown is the same text.
                    _txtUserInput.Text = ConvertSql(_txtUserInput.Text);

                    // Removing any entry under the same label from all three maps before adding
                    // means that publishing an existing label replaces its SQL, description and
                    // flag instead of adding a second entry.
                    _mapSqlStatements.Remove(_cbStatements.Text);
                    _mapDescriptions.Remove(_cbStatements.Text);
                    _mapFlagBildsuche.Remove(_cbStatements.Text);

                    _mapSqlStatements.Add(_cbStatements.Text, _txtUserInput.Text);         
                    _mapDescriptions.Add(_cbStatements.Text, _txtBeschreibung.Text);   
                    _mapFlagBildsuche.Add(_cbStatements.Text, _chkAbfrage.Checked);

                    // QueryAttributes and GenerateSql work on the statements already stored above;
                    // if generation fails, the publish button is disabled and the maps keep the
                    // new entry.
                    QueryAttributes(_txtUserInput.Text);

                    if (!GenerateSql())
                    {
                        _btnBereitstellen.Enabled = false;
                        _isBereitstellen = false;
                        return;
                    }

                    tabQuery.SelectedTab = tabAnfrage;

                    // A new label is added to the combo box only once, so publishing the same
                    // label again does not duplicate it.
                    if (!_cbStatements.Items.Contains(_cbStatements.Text))
                    {
                        _cbStatements.Items.Add(_cbStatements.Text);
                    }                   
                    
                    ParameterEingabe = false;
                    
                    // The save dialog receives the inverse of the image-search flag.
                    DlgSaveName saveName = new DlgSaveName(!_chkAbfrage.Checked);
                    if (saveName.ShowDialog() == DialogResult.OK)
                    {
                        this.CurrentFileName = saveName.FileName;
                        // FileMode.Create replaces any existing file of that name, so the file
                        // holds only this one published statement.
                        using (var fs = new FileStream(this.CurrentFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            
                            using (var writer = new StreamWriter(fs, Encoding.Default))
                            {
                                var key = _cbStatements.Text;

                                // für die Abgestimmuing mit dem ClusterProxy muss der String in der Reihenfolge
                                // aufgebaut sein: <Anfragelabel>;<sqlString>; Markierung ob Bildanfrage (optional); <Beschreibung des Zugriffs>
                                var content = key + ";" + SimplifyString(FlatString(_mapSqlStatements[key])) + ";";
                                if (_mapFlagBildsuche[key])
                                {
                                    content += "~";
                                }

                                content += FlatString(_mapDescriptions[key]);
                                writer.WriteLine(content);
                            }
                        }
                    }
            }

            // Also reached when the user cancels the save dialog, so the flag is cleared on every
            // path that does not throw.
            _isBereitstellen = false;
        }

        private void BtnNeueParameterEingebenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                tabQuery.SelectedTab = tabParameter;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // before the base class releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            // Returns the fixed text "Query" whatever the panel's state.
            return "Query";
        }

        private void OnTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The missing-permission message is shown only when _isAllowed is false; otherwise
                // the click does nothing.
                if (!_isAllowed)
                {
                    XMessageBox.Show(this,
                        "Sie verfügen derzeit nicht über das für mivenia Query erforderliche Recht," +
                        Environment.NewLine + "um mivenia Query zu verwenden." + Environment.NewLine +
                        Environment.NewLine + "Es fehlt: das Recht: CLASSIC-EXT-Query" +
                        Environment.NewLine + Environment.NewLine +
                        "Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
                        "Fehlende Berechtigung",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        false
                    );
                }
            }
        }
    }
}

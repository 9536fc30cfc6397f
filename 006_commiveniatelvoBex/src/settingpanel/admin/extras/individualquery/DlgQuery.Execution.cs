/*
 * Drives the query editor dialog: picking a saved query name loads its SQL, description and
 * image-marking flag from three maps keyed by that name, and SaveData writes edits back to those
 * maps before calling WriteFile. GenerateSql checks the user SQL and builds the text to run into
 * _miveniaAnfrage, either the plain SQL or an INSERT INTO MARKIERUNG statement. ParmeterEinsetzen
 * substitutes $1 to $9 into that text, puts the result in txtAnfrage and calls ExecuteQuery.
 * ExecuteQuery marks images through Core.Query, or runs Core.ArbitraryQuery into a result file
 * that is read back into _txtResult. The fixed marker texts written into txtAnfrage tell
 * TxtAnfrageTextChanged and ExecuteQuery that no runnable query exists yet.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using System.Text;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
	public partial class DlgQuery : SettingPanelBase
	{
		#region Private Methods
		/// <summary>
        /// Wechsel der anzuzeigenden Query
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void CbStatementsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Register for all methods arrived in function to easier find problems!
            using (LogManager.GetTracer(Logger))
            {
                // Deregister Test Events!
                _txtUserInput.TextChanged -= TxtUserInputTextChanged;
                _txtBeschreibung.TextChanged -= TxtBeschreibungTextChanged;
                
                // Both TextChanged handlers are detached before these assignments so that loading
                // a saved query does not run TxtUserInputTextChanged, which would overwrite
                // txtAnfrage with the not-generated marker and set IsDirty. The finally reattaches
                // them even if a map lookup throws.
                try
                {
                    // _currentQueryName is used later as the label of each result entry that
                    // ExecuteQuery and IndividuelleAbfrageAusfuehren prepend to _txtResult.
                    _currentQueryName = _cbStatements.Text; // Save SelectedQuery 
                    // Get SQL from map 
                    _txtUserInput.Text = _mapSqlStatements[_cbStatements.Text];
                    // Get Beschreibung from map for selected Query
                    _txtBeschreibung.Text = _mapDescriptions[_cbStatements.Text];
                    // Get Bildsuche flag from map for selected Query
                    _chkAbfrage.Checked = _mapFlagBildsuche[_cbStatements.Text];
                    // Hidde Param-Fields
                    HideParams();
                    // ClearParam
                    ClearParameter();
                }
                finally
                {
                    // Register Test
                    _txtUserInput.TextChanged += TxtUserInputTextChanged;
                    _txtBeschreibung.TextChanged += TxtBeschreibungTextChanged;
                }
                // Check Button Generate -> nothing in _txtUserInput ? Disable Button
                if (_txtUserInput.Text.Length == 0)
                {
                    // Button state is set here, after the finally, because the handler that
                    // normally keeps it in step with the SQL text was detached while the text was
                    // loaded.
                    _btnGenerate.Enabled = false; // Button Generieren
                    _btnClearSQL.Enabled = false; // Button SQL leeren
                }
                else
                {
                    _btnGenerate.Enabled = true;
                    _btnClearSQL.Enabled = true;
                }
                // Avoid that the user is got asked if he really wants to save???
                IsDirty = false;
            }
        }

        /// <summary>
        /// Copy and Execute are disabled while txtAnfrage is empty or starts with the marker that
        /// TxtUserInputTextChanged writes. The parameter marker from ParamsChanged still enables
        /// them, and ExecuteQuery rejects that text with a message instead.
        /// </summary>
        private void TxtAnfrageTextChanged(object sender, EventArgs e)
        {
            // Register for all methods arrived in function to easier find problems!
            using (LogManager.GetTracer(Logger))
            {
                if ((txtAnfrage.Text.Length == 0) || (txtAnfrage.Text.StartsWith(@"Anfrage muss noch generiert werden")))
                {
                    _btnCopy.Enabled = false;
                    _btnExecute.Enabled = false;
                    return;
                }

                _btnCopy.Enabled = true;
                _btnExecute.Enabled = true;
            }
        }

        /// <summary>
        /// GenerateSql's boolean result is discarded here, because GenerateSql shows its own
        /// validation messages.
        /// </summary>
        private void BtnGenerateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GenerateSql();
            }
        }

        /// <summary>
        /// Btm 'Abfrage speichern'  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSaveQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SaveData();
            }
        }


        /// <summary>
        /// Name, description and SQL are checked in that order, and the first empty one stops the
        /// save with a message. After that the SQL is normalised by ConvertSql and stored with the
        /// other two values under the combo text, overwriting any entry of the same name. The name
        /// is added to the combo only if it is new, and the result is persisted through WriteFile.
        /// </summary>
        private void SaveData()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_cbStatements.Text.Length == 0)
                {
                    Logger.Warn(@"Es muss eine Bezeichnung für den Zugriff angegeben werden.");
                    XMessageBox.Show(this, @"Es muss eine Bezeichnung für den Zugriff angegeben werden", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }

                if (_txtBeschreibung.Text.Length == 0)
                {
                    Logger.Warn(@"Es muss eine Beschreibung für den Zugriff angegeben werden.");
                    XMessageBox.Show(this, @"Es muss eine Beschreibung für den Zugriff angegeben werden", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }

                if (_txtUserInput.Text.Length == 0)
                {
                    Logger.Warn(@"Es muss ein SQL-Statement eingegeben werden.");
                    XMessageBox.Show(this, @"Es muss ein SQL-Statement eingegeben werden", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }

                //  Eventuell vorhandene Umbrüche bzw. Linefeed ersersetz
                _txtUserInput.Text = ConvertSql(_txtUserInput.Text);

                // Clear Old SqlStatemnt for actual queryname
                _mapSqlStatements[_cbStatements.Text] = _txtUserInput.Text;
                _mapDescriptions[_cbStatements.Text] = _txtBeschreibung.Text;
                _mapFlagBildsuche[_cbStatements.Text] = _chkAbfrage.Checked;
                // Attribute names from the saved SQL are added to _mapAttributes, which
                // accumulates entries across saves.
                QueryAttributes(_txtUserInput.Text); // check which parameters are used
                // avoid double entry of queryname into _cbstatements
                if (!_cbStatements.Items.Contains(_cbStatements.Text))
                {
                    // fuege den neuen Eintrag _queryname mit SQL zur Liste hinzu
                    _cbStatements.Items.Add(_cbStatements.Text);
                }

                // This runs before WriteFile, so the dialog is back in editing mode and the maps
                // and combo already hold the new values even when writing the file fails.
                ParameterEingabe = false; // Fenster ist im Bearbeitungsstatus

                // If writing fails the method returns early, and _chkBoxNewFile keeps its current
                // state.
                if (!WriteFile()) // try to Write user_queries.sql
                {
                    return; // Problem beim Schreiben der Datei
                }

                // _chkBoxNewFile is cleared only after a successful write.
                _chkBoxNewFile.Checked = false; //Der erste Speicherversuch war erfolgreich, kein Problem mit leserechten für Datei
            }
        }

        /// <summary>
        /// The current name is removed from the SQL and description maps, the editor is emptied,
        /// the name is removed from the combo and the first remaining query is shown. The
        /// ContainsKey guards make removal a no-op for a name that was never saved.
        /// </summary>
        private void BtnClearSqlClick(object sender, EventArgs e)
        {
            // Register for all methods arrived in function to easier find problems!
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

                _chkAbfrage.Checked = false;
                // These assignments run with the handlers attached, so TxtUserInputTextChanged
                // disables the buttons and sets IsDirty to true. IsDirty is reset afterwards so
                // that the cleared dialog does not count as unsaved.
                _txtUserInput.Text = "";
                _txtBeschreibung.Text = "";
                IsDirty = false;
                // The item is removed by the combo's current text, which still holds the deleted
                // query's name at this point.
                _cbStatements.Items.Remove(_cbStatements.Text);

                SetFirstQuery();

                ParameterEingabe = false; // Fenster ist im Bearbeitungsstatus
            }
        }

		
        /// <summary>
        /// Sets the First Query
        /// </summary>
        private void SetFirstQuery()
        {
            // The handler is called directly so that the first entry's SQL, description and flag
            // are loaded even when SelectedIndex is already 0 and so raises no change event.
            if (_cbStatements.Items.Count > 0)
            {
                _cbStatements.SelectedIndex = 0;
                CbStatementsSelectedIndexChanged(this, null);
            }
            else
            {
                // With no saved queries left, only the combo text is cleared, and the editor
                // fields keep whatever the caller left in them.
                _cbStatements.Text = "";
            }
        }

        /// <summary>
        /// Builds the parameter summary for the result log. For each of $1 to $9 that appears in
        /// the editor SQL, it appends "label: value" from the matching label and textbox. For
        /// example, SQL using $1 and $3 with labels Name and Jahr and values x and 2020 gives
        /// "Name: x Jahr: 2020". If $1 is absent, the leading space is removed by the Trim below.
        /// </summary>
        private string GetParameter()
        {
            // Register for all methods arrived in function to easier find problems!
            using (LogManager.GetTracer(Logger))
            {
                string param = "";
                if (_txtUserInput.Text.Contains(@"$1"))
                {
                    param = lblParam1.Text + @": " + txtParam1.Text;
                }
                if (_txtUserInput.Text.Contains(@"$2"))
                {
                    param = param + @" " + lblParam2.Text + @": " + txtParam2.Text;
                }
                if (_txtUserInput.Text.Contains(@"$3"))
                {
                    param = param + @" " + lblParam3.Text + @": " + txtParam3.Text;
                }
                if (_txtUserInput.Text.Contains(@"$4"))
                {
                    param = param + @" " + lblParam4.Text + @": " + txtParam4.Text;
                }
                if (_txtUserInput.Text.Contains(@"$5"))
                {
                    param = param + @" " + lblParam5.Text + @": " + txtParam5.Text;
                }
                if (_txtUserInput.Text.Contains(@"$6"))
                {
                    param = param + @" " + lblParam6.Text + @": " + txtParam6.Text;
                }
                if (_txtUserInput.Text.Contains(@"$7"))
                {
                    param = param + @" " + lblParam7.Text + @": " + txtParam7.Text;
                }
                if (_txtUserInput.Text.Contains(@"$8"))
                {
                    param = param + @" " + lblParam8.Text + @": " + txtParam8.Text;
                }
                if (_txtUserInput.Text.Contains(@"$9"))
                {
                    param = param + @" " + lblParam9.Text + @": " + txtParam9.Text;
                }
                param = param.Trim();
                // When the SQL uses none of the nine placeholders, the summary reads "keine"
                // rather than an empty string.
                if (string.IsNullOrEmpty(param))
                {
                    param = @"keine";
                }

                return param;
            }
        }


        private void BtnParameterEinsetzenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParmeterEinsetzen();
            }
        }

       
        /// <summary>
        /// Works from _miveniaAnfrage, the text stored by GenerateSql, and not from txtAnfrage,
        /// which may hold the marker written by ParamsChanged. Only visible parameter boxes are
        /// substituted, so box visibility determines which placeholders get replaced. The result
        /// goes into txtAnfrage and is executed at once.
        /// </summary>
        private void ParmeterEinsetzen()
        {
            using (LogManager.GetTracer(Logger))
            {
                string pixAnfrage = _miveniaAnfrage;
                Logger.Debug(@"Parameter werden ersetzt in " + pixAnfrage);

                if (txtParam1.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 1, txtParam1.Text);
                }

                if (txtParam2.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 2, txtParam2.Text);
                }
                if (txtParam3.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 3, txtParam3.Text);
                }
                if (txtParam4.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 4, txtParam4.Text);
                }
                if (txtParam5.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 5, txtParam5.Text);
                }
                if (txtParam6.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 6, txtParam6.Text);
                }
                if (txtParam7.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 7, txtParam7.Text);
                }
                if (txtParam8.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 8, txtParam8.Text);
                }
                if (txtParam9.Visible)
                {
                    pixAnfrage = ReplaceParameterValue(pixAnfrage, 9, txtParam9.Text);
                }

                // Replace makes a single non-overlapping pass, so two spaces become one but four
                // spaces become two, not one.
                txtAnfrage.Text = pixAnfrage.Replace(@"  ", @" ");

                // ExecuteQuery reads txtAnfrage, so it must run after the assignment above.
                ExecuteQuery();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="query"></param>
        private void QueryAttributes(string query)
        {
            // Register for all methods arrived in function to easier find problems!
            using (LogManager.GetTracer(Logger))
            {
                // split string by points
                string[] parts = query.Split('.');
                // The SQL is split on dots, and the text up to the first delimiter in each part
                // after the first is taken as an attribute name; the first part precedes any dot,
                // so it is skipped. For example, "select x.name, y.id from t" gives the parts
                // "select x", "name, y" and "id from t", from which it adds name and id.
                bool bfirst = true;

                // go thru attrange string parts
                foreach (string element in parts)
                {
                    // '.' in this set never matches because the split already removed dots. A part
                    // starting with a delimiter, such as one after "..", yields an empty name.
                    int index = element.IndexOfAny(new[] { ' ', '.', ',', '(', ')', '-', '=', '+' });
                    string attrName = (index < 0)
                                          ? element
                                          : element.Substring(0, index);
                    // Names already in the map are not added again, so repeated calls across
                    // queries only extend _mapAttributes.
                    if (!_mapAttributes.ContainsKey(attrName) && !bfirst)
                    {
                        _mapAttributes.Add(attrName, true);
                    }
                    bfirst = false;
                }
            }
        }

        /// <summary>
        /// Puts a marker beginning with "Es müssen" into txtAnfrage, which ExecuteQuery refuses to
        /// run until ParmeterEinsetzen replaces it with the substituted query.
        /// </summary>
        private void ParamsChanged()
        {
            // Register for all methods arrived in function to easier find problems!
            using (LogManager.GetTracer(Logger))
            {
                Logger.Debug(@"Es müssen Parameter eingegeben und eingesetzt werden!");
                txtAnfrage.Text = @"Es müssen Parameter eingegeben und eingesetzt werden!";
            }
        }
        
        
        /// <summary>
        /// Each of the nine parameter boxes has its own handler, and all of them only invalidate
        /// txtAnfrage through ParamsChanged.
        /// </summary>
        private void TxtParam1TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void TxtParam2TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void TxtParam3TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
        
        private void TxtParam4TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void TxtParam5TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
		
        private void TxtParam6TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }
	        
        private void TxtParam7TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void TxtParam8TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void TxtParam9TextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ParamsChanged();
            }
        }

        private void BtnExecuteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ExecuteQuery();
            }
        }


        /// <summary>
        /// Executes the Query
        /// </summary>
        private void ExecuteQuery()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The checks run in order: empty text, the parameter marker, then length. A text
                // of 4000 or more characters is rejected, so 3999 is the longest accepted.
                if (txtAnfrage.Text.Length == 0)
                {
                    Logger.Warn(@"Es muss erst eine Anfrage generiert werden!");
                    XMessageBox.Show(this, @"Es muss erst eine Anfrage generiert werden!", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return;
                }

                if (txtAnfrage.Text.StartsWith(@"Es müssen"))
                {
                    Logger.Warn(@"Es muessen noch Parameter eingegeben und eingesetzt werden!");
                    XMessageBox.Show(this, @"Es müssen noch Parameter eingegeben und eingesetzt werden!", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return;
                }

                if (txtAnfrage.Text.Length >= 4000)
                {
                    Logger.Warn(@"Die Anfrage ist zu lang!");
                    XMessageBox.Show(this, @"Das Anfragestatement ist zu lang, es darf maximal 4000 Zeichen lang sein.!",
                                     @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return;
                }
                
                // When image marking is off, the text is run as a free query whose rows go to the
                // result tab, and no marks are changed.
                if (!_chkAbfrage.Checked)
                {
                    IndividuelleAbfrageAusfuehren();
                    tabQuery.SelectedTab = tabErgebnis;
                    return;
                }

                long iResults = 0;
                // Existing marks are removed before the new query runs unless
                // _bMarkierungenBeibehalten asks to keep them, in which case new marks add to the
                // old ones.
                if (!_bMarkierungenBeibehalten)
                {
                    Logger.Info(@"Entferne Markierunzgen in mivenia...");
                    // Aufräumen der Markierungen
                    Core.MarkierungenEntfernen();
                }

                // Query Attributes 
                QueryAttributes(txtAnfrage.Text);
                // Core.Query reports success through its return value and the number of marked
                // images through the ref argument, which fills the result message.
                if (Core.Query(txtAnfrage.Text, ref iResults))
                {
                    string iresmsg = string.Concat(@"Es wurden ", iResults.ToString(), @" Bilder  markiert.");
                    Logger.Info(iresmsg);

                    // Each new entry is put in front of the existing _txtResult text, so the
                    // newest run appears at the top. Select(0, 0) then moves the caret and view to
                    // that entry.
                    ShowMarked();
                    // Trage Query und Result in die Result-Maske ein
                    _txtResult.Text = DateTime.Now + @": " + _currentQueryName + @" ausgeführt " +
                                      Environment.NewLine + Environment.NewLine + @" Parameter: " + GetParameter() +
                                      Environment.NewLine + Environment.NewLine + @" -> " + iresmsg +
                                      Environment.NewLine + Environment.NewLine + _txtResult.Text;
                    _txtResult.Select(0, 0); // Cursor and Scroll in Textbox
                    ErgebnisseSichtbar = true; // Ergebnisse sind sichtbar
                    tabQuery.SelectedTab = tabErgebnis;
                }
                else
                {
                    Logger.Warn(@"Die Anfrage ist fehlerhaft: " + txtAnfrage.Text);
                    // A failed query leaves _txtResult and the selected tab unchanged and only
                    // shows the error.
                    XMessageBox.Show(this, @"Die Anfrage ist fehlerhaft!", @"mivenia Query", MessageBoxButtons.OK,
                                     MessageBoxIcon.Error, false, @"lorneRa.htm#Abfrage");
                }
            }
        }

        private void BntCopyClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Clipboard.SetText throws for an empty string, and clipboard access can fail
                    // when another process holds it. Both cases are caught and only logged. Copy
                    // is normally disabled for empty text by TxtAnfrageTextChanged.
                    Clipboard.Clear();
                    Clipboard.SetText(txtAnfrage.Text);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            }
        }

        private void TxtUserInputTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Any edit of the user SQL invalidates the generated query by writing the marker
                // that TxtAnfrageTextChanged treats as "not generated yet". The user then has to
                // run Generate again before Copy or Execute become available.
                txtAnfrage.Text = @"Anfrage muss noch generiert werden";
                // Check Button Generate -> nothing in _txtUserInput ? Disable Button
                if (_txtUserInput.Text.Length == 0)
                {
                    _btnSaveQuery.Enabled = false;
                    _btnGenerate.Enabled = false; // Button Generieren
                    _btnClearSQL.Enabled = false; // Button SQL leeren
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

        /// <summary>
        /// Setzt je nach Parameternummer durch herausparsen des Anfragestrings den anzuzeigenden Parameternamen
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="parameterNumber"></param>
        private void SetParameterName(Control lbl, int parameterNumber)
        {
            // The greedy "^.*" makes the regex find the last "$n<...>" on the first line of
            // _miveniaAnfrage, because "." does not cross line breaks without options. The lazy
            // group takes the text between the angle brackets. For example, "id = $2<Jahr>" labels
            // parameter 2 as Jahr; without a hint the label becomes "Parameter 2".
            using (LogManager.GetTracer(Logger))
            {
                if (Regex.IsMatch(_miveniaAnfrage, @"^.*\$" + parameterNumber + "<.*?>"))
                {
                    string sParameterName = Regex.Match(_miveniaAnfrage, @"^.*\$" + parameterNumber + "<(.*?)>").Groups[1].Value;
                    lbl.Text = sParameterName;
                    Logger.Info(@"Setze Parameter Name fuer " + parameterNumber + " --> " + sParameterName);
                }
                else
                {
                    lbl.Text = @"Parameter " + parameterNumber;
                }
            }
        }

        /// <summary>
        /// Entfernt den im Parameternamen vorhandenen Hinweistext und tauscht Parameter mit Parameterwert bzw.NULL
        /// </summary>
        /// <param name="anfrageString"></param>
		/// <param name="parameterNumber"></param>
		/// <param name="parameterValue"></param>
        private string ReplaceParameterValue(string anfrageString, int parameterNumber, string parameterValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The hint is searched for in anfrageString but read from _miveniaAnfrage. This
                // works because ParmeterEinsetzen passes text derived from _miveniaAnfrage, so the
                // same hints are present in both.
                string sParameterName = "";
                
                // Parameter Name herausfischen
                if (Regex.IsMatch(anfrageString, @"^.*\$" + parameterNumber + "<.*?>"))
                {
                    sParameterName = Regex.Match(_miveniaAnfrage, @"^.*\$" + parameterNumber + "<(.*?)>").Groups[1].Value;
                }

                // Hinweistext austauschen gegen nichts
                if (!string.IsNullOrEmpty(sParameterName))
                {
                    // Every "<hint>" occurrence is removed first, so the placeholder replacement
                    // below leaves no hint text behind. For example, "id = $1<Nummer>" becomes "id
                    // = $1" and then "id = 42" for the value 42.
                    anfrageString = anfrageString.Replace(@"<" + sParameterName + ">", "");
                }

                // Parameter austauschen
                string sReturnString = anfrageString.Replace("$" + parameterNumber, parameterValue);
                // The value is inserted as typed for every "$n" occurrence, with no quoting added.
                // An empty value leaves nothing where the placeholder was.
                Logger.Debug(@"Austausch von Parameter mit Wert " + parameterNumber + " --> " + sReturnString);

                return sReturnString;
            }
        }
		/// <summary>
		/// Prüft und führt die Abfrage durch
		/// </summary>
		private void IndividuelleAbfrageAusfuehren()
		{
			using (LogManager.GetTracer(Logger))
			{
                // Core.ArbitraryQuery writes its rows to this fixed file in the private log
                // folder, and the result is read back from that file after the query returns.
                string file = LogManager.GetPrivateLogfile("queryResultClassic.txt");
                // When this check fails the method returns without a message, so the result tab is
                // not updated.
                if (!Io.VerifyDeleteFileFullAccess(file)) // no full access - false.

			    {
			        return;
			    }

                // delete result file, if document exists
			    if (File.Exists(file))
			    {
			        // A leftover file is deleted first so that a file present after the query can
			        // only come from this run, which the File.Exists check after the query relies
			        // on.
			        if (!Io.DeleteFile(file, 20, 50))
			        {
                        Logger.Error(@"Konnte Ergebnisdatei " + file + " nicht löschen");
			            return;
			        }
			    }

                // Query Attributes 
			    QueryAttributes(txtAnfrage.Text);


                long iResults = 0;
                // if the anfrage is legal then the function returns true, otherwise false
                if (Core.ArbitraryQuery(txtAnfrage.Text, file, ref iResults))
                {
                    Logger.Info(@"Datenbankabfrage erfolgreich.");
                    if (File.Exists(file))
                    {
                        var sb = new StringBuilder();

                        // FileShare.ReadWrite lets the file be read while another handle to it may
                        // still be open. Encoding.Default is the system's default code page, and
                        // each line is trimmed before it is appended.
                        using (var sr = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                line = line.Trim();
                                sb.AppendLine(line);
                            }
                        }
                        // As in ExecuteQuery, the new block is put in front of earlier results, so
                        // the newest run is at the top.
                        _txtResult.Text = DateTime.Now + @": " + _currentQueryName + @" ausgeführt " +
                                          Environment.NewLine + Environment.NewLine + sb +
                                          Environment.NewLine + Environment.NewLine + _txtResult.Text;
                        _txtResult.Select(0, 0); // Cursor and Scroll in Textbox

                        // show recordcount in status line
                        string iresmsg = @"Es wurden " + iResults + @" Sätze gefunden.";
                        // The row count only goes to the debug log and is not added to the result
                        // text.
                        Logger.Debug(iresmsg);

                        ErgebnisseSichtbar = true; // Ergebnisse sind sichtbar
                        tabQuery.SelectedTab = tabErgebnis;
                    }
                    else
                    {
                        Logger.Error(@"Keine Ergebnisse von der Datenbank erhalten!");
                    }
                }
                else
                {
                    // A failed query is only logged, and the user sees no message box here.
                    Logger.Error(@"Datenbankabfrage nicht erfolgreich!");
                }
			}
		}

        
        /// <summary>
        /// Pruefe die Query.
        /// </summary>
        private bool GenerateSql()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_txtUserInput.Text.Length == 0)
                {
                    Logger.Warn(@"Es wurde noch keine Abfrage eingegeben!");
                    XMessageBox.Show(this, @"Es wurde noch keine Abfrage eingegeben!", @"mivenia Query", MessageBoxButtons.OK,
                                     MessageBoxIcon.Error, false, @"lorneRa.htm#Abfrage");
                    return false;
                }

                // Semicolons and line breaks become spaces so that the statement is a single line
                // for the index, prefix and substring checks below.
                string p2 = _txtUserInput.Text.Replace(';', ' ');
                p2 = p2.Replace(Environment.NewLine, @" ");

                // This BildID test is case-sensitive. If BildID is missing, marking is switched
                // off silently. If it is present while marking is off, the user is asked whether
                // to switch marking on.
                if (!p2.Contains("BildID"))
                {
                    _chkAbfrage.Checked = false;
                }
                else if (!_chkAbfrage.Checked &&
                         XMessageBox.Show(this,
                                          "Die aktuelle Abfrage sieht so aus, als sollten Bilder markiert werden." +
                                          Environment.NewLine +
                                          "Dies ist aber durch die Auswahl von 'Keine Bilder markieren' deaktiviert." +
                                          Environment.NewLine + Environment.NewLine +
                                          "Soll diese Auswahl umgeschaltet werden?", @"mivenia Query",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, @"lorneRa.htm#Abfrage") == DialogResult.Yes)
                {
                    _chkAbfrage.Checked = true;
                }

                // Falls die Markierung nicht gewünscht ist!
                if (!_chkAbfrage.Checked)
                {
                    // Anfrage
                    txtAnfrage.Text = ConvertSql(p2);
                    tabQuery.SelectedTab = tabGenerat;

                    // Without marking, the runnable text is the converted SQL itself. It is stored
                    // in _miveniaAnfrage so that ParmeterEinsetzen can substitute parameters into
                    // it, and then the parameters are checked for consistency.
                    _miveniaAnfrage = txtAnfrage.Text;

                    if (CheckConsistentParameter())
                    {
                        return CheckParameter();
                    }
                    else
                    {
                        MessageInkonsistentParameters();
                        return false;
                    }
                }

                // The first case-insensitive occurrence of "where" marks the split point between
                // the FROM part and the condition.
                int p = p2.IndexOf(@"where", StringComparison.CurrentCultureIgnoreCase);
                if (p == -1)
                {
                    Logger.Warn(@"Es wurde keine WHERE Bedingung angegeben!");
                    XMessageBox.Show(this, @"Es wurde keine WHERE Bedingung angegeben", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return false;
                }
                if (!p2.StartsWith(@"select BildID from", StringComparison.CurrentCultureIgnoreCase))
                {
                    Logger.Warn(@"Jede Anfrage muss beginnen mit: select BildID from!");
                    XMessageBox.Show(this, @"Jede Anfrage muss beginnen mit: select BildID from ", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return false;
                }

                // "SELECT BILDID FROM" is 18 characters. For "select BildID from bild b where
                // BildID>5", p is 26, from becomes "SELECT BILDID FROM BILD B" and Substring(19)
                // leaves "BILD B". The FROM part is uppercased, so aliases taken from it are
                // uppercase too.
                string from = p2.Substring(0, p).ToUpper().Trim();

                // A length of 19 or less means nothing follows the prefix and its space. A
                // one-character table name, at length 20, passes this check.
                if (from.Length <= 19)
                {
                    Logger.Warn(@"Es wurde keine Tabelle im FROM-Teil angegeben.");
                    XMessageBox.Show(this, @"Es wurde keine Tabelle im FROM-Teil angegeben.", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return false;
                }

                from = from.Substring(19);
                // p + 6 skips "where" and the character after it. In the example above this leaves
                // "BildID>5", which becomes "xbild.id>5" after the replacement below.
                string where = p2.Substring(p + 6);

                // This check and the replacement below are case-sensitive, so only the exact
                // spelling BildID is found and rewritten to xbild.id.
                if (!where.Contains(@"BildID"))
                {
                    Logger.Warn(@"In jeder WHERE Bedingung muss nach BildID gesucht werden!");
                    XMessageBox.Show(this, @"In jeder WHERE Bedingung muss nach BildID gesucht werden!", @"mivenia Query",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                     @"lorneRa.htm#Abfrage");
                    return false;
                }

                where = where.Replace(@"BildID", @"xbild.id");

                //letzter Teil des Where Strings, enthaelt ggf. Anzahl der zu beruecksichtigenden Protokolleintraege oder unnötiges "where"
                int lastSpaceIndex = where.LastIndexOf(' ');
                // The last token keeps its leading space. For example, "... XLOGDESC 10" gives "
                // 10", which becomes the FETCH FIRST row count. It is empty only when the
                // condition contains no space at all.
                string iLastIndexWhereString = lastSpaceIndex < 0 ? "" : where.Substring(lastSpaceIndex);

                // A trailing space is required after XLOGASC or XLOGDESC. Using either keyword
                // also requires a row count and the table LOGBOOK with alias log in the FROM part,
                // because the statements built below order by log.date.
                if (where.ToUpper().Contains(@"XLOGASC ") || where.ToUpper().Contains(@"XLOGDESC "))
                {
                    if (string.IsNullOrEmpty(iLastIndexWhereString))
                    {
                        Logger.Warn(@"Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe der zu berücksichtigenden Zeilen");
                        XMessageBox.Show(this,
                                         "Bei Verwendung von XLOGASC und XLOGDESC muss eine Anzahl Zeilen eingegeben werden!",
                                         @"mivenia Query",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                         @"lorneRa.htm#Abfrage");
					    return false;
                    }
                    if (!from.ToUpper().Contains(@"LOGBOOK LOG"))
                    {
                        Logger.Warn(@"Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe von Tabelle LOGBOOK log");
                        XMessageBox.Show(this,
                                         "Bei Verwendung von XLOGASC und XLOGDESC muss die Tabelle " + Environment.NewLine + "LOGBOOK mit dem Namen log im FROM Bereich angegeben werden!",
                                         @"mivenia Query",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                         @"lorneRa.htm#Abfrage");
					    return false;
                    }
                }

                // The last XLOGASC occurrence cuts off the keyword and the row count. For example,
                // "xbild.id=log.bildid XLOGASC 5" keeps "xbild.id=log.bildid " in the subquery and
                // ends with "ORDER BY xdate ASC FETCH FIRST  5 ROWS ONLY". XLOGASC is tested
                // first, so it wins when both keywords appear.
                if (where.ToUpper().Contains(@"XLOGASC "))
                {
                    int iIndex = where.ToUpper().LastIndexOf(@"XLOGASC ", StringComparison.Ordinal);
                    
                    _miveniaAnfrage =
                        "INSERT INTO MARKIERUNG SELECT userid, bildid FROM ( SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                        from + " WHERE xuser.login=user AND " + where.Substring(0, iIndex) +
                        ") AS xxx ORDER BY xdate ASC FETCH FIRST " + iLastIndexWhereString + " ROWS ONLY";
                }
                else if (where.ToUpper().Contains(@"XLOGDESC "))
                {
                    int iIndex = where.ToUpper().LastIndexOf(@"XLOGDESC ", StringComparison.Ordinal);

                    _miveniaAnfrage =
                        "INSERT INTO MARKIERUNG SELECT userid, bildid FROM ( SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                        from + " WHERE xuser.login=user AND " + where.Substring(0, iIndex) +
                        ") AS xxx ORDER BY xdate desc FETCH FIRST " + iLastIndexWhereString + " ROWS ONLY";
                }
                else
                {
                    // The plain case inserts one row per distinct user and image pair. In the
                    // example above this gives "INSERT INTO MARKIERUNG SELECT DISTINCT xuser.id,
                    // xbild.id from USER xuser, BILD xbild, BILD B WHERE xuser.login=user AND
                    // xbild.id>5".
                    _miveniaAnfrage =
                        "INSERT INTO MARKIERUNG SELECT DISTINCT xuser.id, xbild.id from USER xuser, BILD xbild, " +
                        from + " WHERE xuser.login=user AND " + where;

                    // Reaching this branch with a keyword still present means the keyword had no
                    // trailing space, as in "XLOGDESC5" or a keyword at the very end. Such a
                    // statement is rejected.
                    if (_miveniaAnfrage.ToUpper().Contains(@"XLOGASC") || _miveniaAnfrage.ToUpper().Contains(@"XLOGDESC"))
                    {
                        Logger.Warn(@"Problem mit XLOGASC/XLOGFIRST: Es fehlt ein Leerzeichen zwischen der Angabe der zu berücksichtigenden Zeilen");
                        XMessageBox.Show(this,
                                         "Bei Verwendung von XLOGASC und XLOGDESC muss nach einem Leerzeichen eine Anzahl Zeilen eingegeben werden!",
                                         @"mivenia Query",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error, false,
                                         @"lorneRa.htm#Abfrage");
                        return false;
                    }
                }

                Logger.Info(@"Anfrage: " + _miveniaAnfrage);

                // The marking path ends with the same parameter checks as the non-marking path,
                // run against the statement just built.
                if (CheckConsistentParameter())
                {
                    return CheckParameter();
                }
                else
                {
                    MessageInkonsistentParameters();
                    return false;
                }
            }
        }


        /// <summary>
        /// Zeige Messagebox — inkonsistente parameter
        /// </summary>
        private void MessageInkonsistentParameters()
        {
            // Only shows the explanation: placeholders must run from $1 upward without gaps. The
            // caller returns false after this message, and nothing is logged here.
            XMessageBox.Show(this,
                             "Die aktuelle Abfrage enthält keine konsistenten Parameter." + System.Environment.NewLine +
                             "Parameter müssen mit $1...$9 durchnummeriert werden und auch fortlaufend ohne Lücken vergeben sein." + Environment.NewLine +
                             "Es ist beispielsweise unzulässig nur einen Parameter zu definieren und diesen mit $2 zu benennen", "Inkonsistente Parameter",
                             MessageBoxButtons.OK, MessageBoxIcon.Information, false, @"lorneRa.htm#Abfrage");
        }
        #endregion
    }
}

/*
 * Builds, checks and runs the query text of the query dialog, and keeps its collection of queries
 * on disk. GenerateSql turns the user's input into the shared _miveniaAnfrage. That is either the
 * converted SQL itself or an INSERT INTO MARKIERUNG built from the FROM and WHERE parts.
 * CheckConsistentParameter and CheckParameter then look for $1 to $9 placeholders, reveal an input
 * row for each one and either stop at the parameter tab or put the ConvertSql form into
 * txtAnfrage. WriteFile, SaveSelectionAs and Readfile share a one-line-per-query layout of
 * key;SQL;description, and FlatString and UnFlatString map line breaks to '#'. DownloadFileThread
 * fetches a remote file on a background worker, and DownloadFileThreadCompleted then counts the
 * download and starts the unzip worker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Windows.Forms;
using Lassalle.PrnFlow;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.query.Properties;
using ICSharpCode.SharpZipLib.Zip;

// ReSharper disable once CheckNamespace
namespace com.mivenia.query.dialogs {
    public partial class DlgQuery : Form {



        /// <summary>
        /// Erzeuge für Parameter den Parameternamen
        /// </summary>
        /// <param name="lbl">Label</param>
        /// <param name="parameterNumber">Nummer des Parameters</param>
        private void SetParameterName(Control lbl, int parameterNumber) {
            using (LogManager.GetTracer(Logger)) { 
                // The name must follow the digit directly, as in $2<Datum>. The greedy ^.* makes
                // the last such occurrence win. Because ^ anchors to the start of the whole text
                // and . does not match a line feed, only a name on the first line is found.
                // Without a name the label reads 'Parameter 2'.
                if (Regex.IsMatch(_miveniaAnfrage, "^.*\\$" + parameterNumber + "<.*?>")) {
                    string x = Regex.Match(_miveniaAnfrage, @"^.*\$" + parameterNumber + "<(.*?)>").Groups[1].Value;                    
                    lbl.Text = x;                                               
                    Logger.Info("Setze Parameter Name fuer " + parameterNumber + " --> " + x);
                }
                else {
                    lbl.Text = "Parameter " + parameterNumber;
                }
            }
        }


        /// <summary>
        /// Ersetze Parameter in Anfrage mit neuem Wert.
        /// </summary>
        /// <param name="anfrageString">Anfrage</param>
        /// <param name="parameterNumber">Parameter-Nummer</param>
        /// <param name="parameterValue">Parameter-Wert</param>
        /// <returns>Ersetzte Anfrage</returns>
        private string ReplaceParameterValue(string anfrageString, int parameterNumber, string parameterValue) {
            using (LogManager.GetTracer(Logger)) {
                // The match is tested on anfrageString, but the name is read from _miveniaAnfrage.
                // Removal and substitution both work on anfrageString. Example: '... = $1<Nummer>'
                // with value 42 first loses '<Nummer>' and then becomes '... = 42'.
                string x = "";
                if (Regex.IsMatch(anfrageString, "^.*\\$" + parameterNumber + "<.*?>")) {
                    x = Regex.Match(_miveniaAnfrage, @"^.*\$" + parameterNumber + "<(.*?)>").Groups[1].Value;                    
                }
                // Every occurrence of '<name>' is removed; an empty name removes nothing.
                if (!String.IsNullOrEmpty(x)) anfrageString = anfrageString.Replace("<" + x + ">", "");
                // String.Replace swaps every '$n', so a parameter used twice gets the value in
                // both places.
                string neueAnfrage = anfrageString.Replace("$" + parameterNumber, parameterValue);
                Logger.Info("Austausch von Parameter mit Wert " + parameterNumber + " --> " + neueAnfrage);
                return neueAnfrage;
            }
        }

        /// <summary>
        /// Die vom Benutzer eingegebene Abfrage ausführen.
        /// </summary>
        private void IndividuelleAbfrageAusfuehren() {
            using (LogManager.GetTracer(Logger)) {
                // Core.ArbitraryQuery writes its rows into this private log file. A leftover file
                // from an earlier run is deleted first, so the file's existence below shows fresh
                // output. If the deletion fails, the query is not run at all.
                string file = LogManager.GetPrivateLogfile("lorneRaResult.txt");

                if (File.Exists(file)) {
                    try {
                        File.Delete(file);
                    }
                    catch (Exception ex) {
                        Logger.Error("Konnte Ergebnisdatei " + file + " nicht löschen: " + ex.Message);
                        return;
                    }
                }

                QueryAttributes(txtAnfrage.Text);

                Int64 result = 0;
                // result receives the number of records found. The boolean only reports success,
                // so the result file is checked separately.
                if (Core.ArbitraryQuery(txtAnfrage.Text, file, ref result)) {
                    Logger.Info("Datenbankabfrage erfolgreich.");
                    if (File.Exists(file)) {
                        StringBuilder fileLines = new StringBuilder();
                        // FileShare.ReadWrite allows reading while another handle may still hold
                        // the file open. Each line is trimmed before it is collected.
                        using (FileStream fs0 = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (StreamReader inF = new StreamReader(fs0, Encoding.Default)) {
                            string s;
                            while ((s = inF.ReadLine()) != null) {
                                s = s.Trim();
                                fileLines.AppendLine(s);
                            }
                        }

                        // New output goes above the earlier contents of the result box, headed by
                        // the time and the current query name. Select(0, 0) moves the caret to the
                        // top so the newest block shows first.
                        _txtResult.Text = DateTime.Now + ": " + _currentQueryName + " ausgeführt " + Environment.NewLine + Environment.NewLine +
                                          fileLines + Environment.NewLine + Environment.NewLine + _txtResult.Text;
                        _txtResult.Select(0, 0);
                        string msg = "Es wurden " + result + " Sätze gefunden.";
                        Logger.Info(msg);
                        _statusLabel.Text = msg;
                        ErgebnisseSichtbar = true;
                        tabQuery.SelectedTab = tabErgebnis;
                    }
                    else {
                        // A successful query without a result file clears the status text and only
                        // logs an error.
                        _statusLabel.Text = "";
                        Logger.Error("Keine Ergebnisse von der Datenbank erhalten!");
                    }
                }
                else {
                    _statusLabel.Text = "";
                    Logger.Error("Datenbankabfrage nicht erfolgreich!");
                }
            }
        }

        /// <summary>
        /// Erzeuge SQL-Anfrage.
        /// </summary>
        private bool GenerateSql() {
            using (LogManager.GetTracer(Logger)) {
                string query;

                // GenerateSql returns true only when the final SQL is in txtAnfrage and no
                // parameter input is pending. Every false return has already shown a message.
                if (_txtUserInput.Text.Length == 0) {
                    Logger.Warn("Es wurde noch keine Abfrage eingegeben!");
                    XMessageBox.Show(this, "Es wurde noch keine Abfrage eingegeben!", "mivenia Query",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                    return (false);
                }

                // Semicolons and line breaks become spaces, so the input is one line before it is
                // cut apart by index below.
                query = _txtUserInput.Text.Replace(';', ' ');
                query = query.Replace(Environment.NewLine, " ");

                // The test for 'BildID' is case-sensitive. Without it, marking is switched off.
                // With it and marking off, the user is asked whether to switch marking on.
                if (!query.Contains("BildID"))
                    _chkAbfrage.Checked = false;
                else {
                    if (!_chkAbfrage.Checked && XMessageBox.Show(this, "Die aktuelle Abfrage sieht so aus, als sollten Bilder markiert werden." + Environment.NewLine + 
                                                                       "Dies ist aber durch die Auswahl von 'Keine Bilder markieren' deaktiviert." + Environment.NewLine + Environment.NewLine +
                                                                       "Soll diese Auswahl umgeschaltet werden?", "mivenia Query", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, 
                                                                       "lorneRa.htm#Abfrage") == System.Windows.Forms.DialogResult.Yes)
                        _chkAbfrage.Checked = true;
                }


                // Query mit select Bildid wird direkt als Abfrage verwendet
                if (!_chkAbfrage.Checked) {
                    // In the non-marking case the converted query itself becomes _miveniaAnfrage,
                    // followed by the same consistency and parameter checks as at the end.
                    txtAnfrage.Text = ConvertSql(query);
                    tabQuery.SelectedTab = tabGenerat;
                    _miveniaAnfrage = txtAnfrage.Text;
                    if (!CheckConsistentParameter()) {
                        MessageInkonsistentParameters();
                        return (false);
                    }
                    return (CheckParameter());
                }

                // Query mit select userId, bildId wird die Where Bedingung geschnappt
                int whereIndex = query.IndexOf("where", StringComparison.CurrentCultureIgnoreCase);
                if (whereIndex == -1) {
                    Logger.Warn("Es wurde keine WHERE Bedingung angegeben!");
                    XMessageBox.Show(this, "Es wurde keine WHERE Bedingung angegeben", "mivenia Query",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                    return (false);
                }

                // The prefix check ignores case but needs single spaces between the words, as in
                // 'select BildID from'.
                if (!query.StartsWith("select BildID from", StringComparison.CurrentCultureIgnoreCase)) {
                    Logger.Warn("Jede Anfrage muss beginnen mit: select BildID from!");
                    XMessageBox.Show(this, "Jede Anfrage muss beginnen mit: select BildID from ", "mivenia Query",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                    return (false);
                }

                // The prefix 'SELECT BILDID FROM ' has 19 characters with its trailing space, so a
                // trimmed part of at most 19 characters names no table. Example: 'select BildID
                // from LOGBOOK log where ...' gives 'SELECT BILDID FROM LOGBOOK LOG', and
                // Substring(19) leaves 'LOGBOOK LOG'. The table list is upper-cased.
                string from = query.Substring(0, whereIndex).ToUpper().Trim();
                if (from.Length <= 19) {
                    Logger.Warn("Es wurde keine Tabelle im FROM-Teil angegeben.");
                    XMessageBox.Show(this, "Es wurde keine Tabelle im FROM-Teil angegeben.", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                    return (false);
                }
                // Abschneiden von SELECT BildID FROM
                from = from.Substring(19);

                // Bestimmung des WHERE Teils
                string where = query.Substring(whereIndex + 6);
                // The WHERE text starts 6 characters after the match, skipping 'where' and one
                // following space. It must name BildID in exactly that case, and each BildID is
                // renamed to xbild.id to match the alias of the BILD table in the generated
                // statement.
                if (!where.Contains("BildID")) {
                    Logger.Warn("In jeder WHERE Bedingung muss nach BildID gesucht werden!");
                    XMessageBox.Show(this, "In jeder WHERE Bedingung muss nach BildID gesucht werden!", "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                    return (false);
                }
                where = where.Replace("BildID", "xbild.id");

                // The last space-separated token is taken as the row count for XLOGASC/XLOGDESC.
                // Example: '... = log.bildid XLOGDESC 10' gives anzahl '10', while a trailing
                // space makes it empty.
                int lastSpace = where.LastIndexOf(' ');
                string anzahl = lastSpace >= 0 ? where.Substring(lastSpace).Trim() : "";
                // The markers count only when followed by a space. Using them also requires the
                // LOGBOOK table under the alias log in the FROM part, because the generated
                // statement orders by log.date.
                if (where.ToUpper().Contains("XLOGASC ")  || where.ToUpper().Contains("XLOGDESC ")) {                    
                    if (String.IsNullOrEmpty(anzahl)) {
                        Logger.Warn("Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe der zu berücksichtigenden Zeilen");
                        XMessageBox.Show(this, "Bei Verwendung von XLOGASC und XLOGDESC muss eine Anzahl Zeilen eingegeben werden!",
                            "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                        return (false);
                    }

                    if (!from.ToUpper().Contains("LOGBOOK LOG")) {
                        Logger.Warn("Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe von Tabelle LOGBOOK log");
                        XMessageBox.Show(this, "Bei Verwendung von XLOGASC und XLOGDESC muss die Tabelle " + Environment.NewLine + 
                                                "LOGBOOK mit dem Namen log im FROM Bereich angegeben werden!",
                            "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                        return (false);
                    }

                    if (where.ToUpper().Contains("XLOGASC ")) {
                        // LastIndexOf cuts the WHERE text just before the last marker, so the
                        // marker and the count stay out of the inner SELECT. The outer SELECT
                        // orders by log.date ascending and keeps the first anzahl rows. Example:
                        // 'xbild.id = log.bildid XLOGASC 5' keeps 'xbild.id = log.bildid ' and
                        // fetches 5 rows.
                        int where2 = where.ToUpper().LastIndexOf("XLOGASC ", StringComparison.Ordinal);
                        _miveniaAnfrage = "INSERT INTO MARKIERUNG SELECT userid, bildid FROM ( SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " + from + " WHERE xuser.login=user AND " +
                                        where.Substring(0, where2) + ") AS xxx ORDER BY xdate ASC FETCH FIRST " + anzahl + " ROWS ONLY";
                    }
                    else if (where.ToUpper().Contains("XLOGDESC ")) {
                        // Same as the ascending case, but ordered by log.date descending, so the
                        // latest dates come first.
                        int where2 = where.ToUpper().LastIndexOf("XLOGDESC ", StringComparison.Ordinal);
                        _miveniaAnfrage = "INSERT INTO MARKIERUNG SELECT userid, bildid FROM ( SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " + from + " WHERE xuser.login=user AND " +
                                         where.Substring(0, where2) + ") AS xxx ORDER BY xdate desc FETCH FIRST " + anzahl + " ROWS ONLY";
                    }
                }
                else {
                    // Without markers, each distinct pair of user id and picture id is inserted,
                    // joined to the user whose login equals user.
                    _miveniaAnfrage = "INSERT INTO MARKIERUNG SELECT DISTINCT xuser.id, xbild.id from USER xuser, BILD xbild, " + from + " WHERE xuser.login=user AND " + where;
                    // A marker still present here lacks its trailing space, as in 'XLOGDESC10' or
                    // a marker at the very end, so the statement is rejected.
                    if (_miveniaAnfrage.ToUpper().Contains("XLOGASC") || _miveniaAnfrage.ToUpper().Contains("XLOGDESC")) {
                        Logger.Warn("Problem mit XLOGASC/XLOGFIRST: Es fehlt ein Leerzeichen zwischen der Angabe der zu berücksichtigenden Zeilen");
                        XMessageBox.Show(this, "Bei Verwendung von XLOGASC und XLOGDESC muss nach einem Leerzeichen eine Anzahl Zeilen eingegeben werden!",
                            "mivenia Query", MessageBoxButtons.OK, MessageBoxIcon.Hand, false, "lorneRa.htm#Abfrage");
                        return (false);
                    }
                }

                Logger.Info("Anfrage: " + _miveniaAnfrage);

                // The checks run on the generated statement, which carries over any $n
                // placeholders from the user's WHERE part.
                if (!CheckConsistentParameter()) {
                    MessageInkonsistentParameters();
                    return (false);
                }

                return (CheckParameter());
            }
        }

        /// <summary>
        /// Meldung, dass Parameter inkonsistent sind.
        /// </summary>
        private void MessageInkonsistentParameters() {
            XMessageBox.Show(this, "Die aktuelle Abfrage enthält keine konsistenten Parameter." + Environment.NewLine + 
                                   "Parameter müssen mit $1...$9 durchnummeriert werden und auch fortlaufend ohne Lücken vergeben sein." + Environment.NewLine + 
                                   "Es ist beispielsweise unzulässig nur einen Parameter zu definieren und diesen mit $2 zu benennen", "Inkonsistente Parameter",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false, "lorneRa.htm#Abfrage");
        }


        /// <summary>
        /// Überprüfe Parameter
        /// </summary>
        private bool CheckParameter() {
            using (LogManager.GetTracer(Logger)) {
                // ParameterEingabe starts false and becomes true once any placeholder is found.
                // Rows for absent placeholders are not hidden here; that is done by HideParams.
                ParameterEingabe = false;

                if (_miveniaAnfrage.Contains("$1"))  {
                    SetParameterName(lblParam1, 1);
                    lblParam1.Visible = true;
                    txtParam1.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$2"))  {
                    SetParameterName(lblParam2, 2);
                    lblParam2.Visible = true;
                    txtParam2.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$3")) {
                    SetParameterName(lblParam3, 3);
                    lblParam3.Visible = true;
                    txtParam3.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$4"))  {
                    SetParameterName(lblParam4, 4);
                    lblParam4.Visible = true;
                    txtParam4.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$5"))  {
                    SetParameterName(lblParam5, 5);
                    lblParam5.Visible = true;
                    txtParam5.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$6"))  {
                    SetParameterName(lblParam6, 6);
                    lblParam6.Visible = true;
                    txtParam6.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$7"))  {
                    SetParameterName(lblParam7, 7);
                    lblParam7.Visible = true;
                    txtParam7.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$8"))  {
                    SetParameterName(lblParam8, 8);
                    lblParam8.Visible = true;
                    txtParam8.Visible = true;
                    ParameterEingabe = true;
                }
                if (_miveniaAnfrage.Contains("$9"))  {
                    SetParameterName(lblParam9, 9);
                    lblParam9.Visible = true;
                    txtParam9.Visible = true;
                    ParameterEingabe = true;
                }

                // With parameters present and _isBereitstellen false, the user must fill them in
                // on the parameter tab and insert them with _btnParameterEinsetzen. txtAnfrage
                // shows a notice instead of SQL, and false is returned.
                if (ParameterEingabe && !_isBereitstellen)  {
                    txtAnfrage.Text = "Es müssen Parameter eingegeben und eingesetzt werden!";
                    tabQuery.SelectedTab = tabParameter;
                    _lblQueryBeschreibung.Text = _txtBeschreibung.Text;
                    _btnParameterEinsetzen.Visible = true;
                    return (false);
                }

                // Otherwise txtAnfrage receives the normalized statement, which still contains any
                // placeholders when _isBereitstellen is true.
                txtAnfrage.Text = ConvertSql(_miveniaAnfrage);
                tabQuery.SelectedTab = tabGenerat;
                return (true);
            }
        }

        /// <summary>
        /// Überprüfe, ob Parameter konsistent durchgezählt sind.
        /// </summary>
        /// <returns><c>true</c> falls konsistent, sonst <c>false</c>.</returns>
        private bool CheckConsistentParameter() {
            using (LogManager.GetTracer(Logger)) {
                // Each present $n requires all of $1 to $n-1. Examples: $1 with $2 passes, $1 with
                // $3 fails at the $3 test, $2 alone fails on the last line, and no placeholder at
                // all passes.
                if (_miveniaAnfrage.Contains("$9") &&
                    (!_miveniaAnfrage.Contains("$8") || !_miveniaAnfrage.Contains("$7") || !_miveniaAnfrage.Contains("$6") || !_miveniaAnfrage.Contains("$5") ||
                     !_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                        return false;
                if (_miveniaAnfrage.Contains("$8") && (!_miveniaAnfrage.Contains("$7") || !_miveniaAnfrage.Contains("$6") || !_miveniaAnfrage.Contains("$5") ||
                                                      !_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                if (_miveniaAnfrage.Contains("$7") && (!_miveniaAnfrage.Contains("$6") || !_miveniaAnfrage.Contains("$5") ||
                                                      !_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                if (_miveniaAnfrage.Contains("$6") && (!_miveniaAnfrage.Contains("$5") || !_miveniaAnfrage.Contains("$4") ||
                                                      !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                if (_miveniaAnfrage.Contains("$5") && (!_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") ||
                                                      !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                if (_miveniaAnfrage.Contains("$4") && (!_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                if (_miveniaAnfrage.Contains("$3") && (!_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1")))
                    return false;
                return (!_miveniaAnfrage.Contains("$2") || _miveniaAnfrage.Contains("$1"));
            }
        }

        private static string ConvertSql(string query) {
            using (LogManager.GetTracer(Logger)) {
                // Damit das "Hack mit dem Leerzeichen vorne" auch im Unix funktioniert        
                query = " " + query;
                query = query.Replace("\t", " ");
                query = query.Replace("(", " ( ");
                query = query.Replace(")", " ) ");
                // Windows line breaks are parked as ' <X> ' so the whitespace collapse cannot
                // remove them. They are restored at the end, each with a single space on either
                // side.
                query = query.Replace("\r\n", " <X> ");
                // Only lowercase keywords framed by spaces are upper-cased; the replacement is
                // case-sensitive, so 'Select' stays as typed.
                query = query.Replace(" select ", " SELECT ");
                query = query.Replace(" from ", " FROM ");
                query = query.Replace(" where ", " WHERE ");
                query = query.Replace(" and ", " AND ");
                query = query.Replace(" distinct ", " DISTINCT ");
                query = query.Replace(" or ", " OR ");
                query = query.Replace(" in ", " IN ");
                query = query.Replace(" is ", " IS ");
                query = query.Replace(" as ", " AS ");
                query = query.Replace(" by ", " BY ");
                query = query.Replace(" null ", " NULL ");
                query = query.Replace(" case ", " CASE ");
                query = query.Replace(" when ", " WHEN ");
                query = query.Replace(" else ", " ELSE ");
                query = query.Replace(" count ", " COUNT ");
                query = query.Replace(" order ", " ORDER ");
                query = query.Replace(" group ", " GROUP ");
                query = query.Replace(" having ", " HAVING ");
                query = query.Replace(" concat ", " CONCAT ");
                query = query.Replace(" year ", " YEAR ");
                query = query.Replace(" month ", " MONTH ");
                query = query.Replace(" day ", " DAY ");
                query = query.Replace(" char ", " CHAR ");
                // Lowercase insert, update and delete become '???'. The upper-case INSERT built by
                // GenerateSql is unaffected, since matching is case-sensitive.
                query = query.Replace(" insert ", " ??? ");
                query = query.Replace(" update ", " ??? ");
                query = query.Replace(" delete ", " ??? ");
                // Runs of two or more whitespace characters shrink to one space, which also
                // removes the extra padding added above.
                query = Regex.Replace(query, @"\s\s+", " ");
                // Wegnahme des vorderen Hank
                query = query.Trim();
                query = query.Replace("<X>", "\r\n");
                Logger.Debug("Convert SQL: " + query);
                return (query);
            }
        }

        /// <summary>
        /// Verstecken der Parameter lbl und txt Controls
        /// </summary>
        private void HideParams() {
            using (LogManager.GetTracer(Logger)) {
                // Hides all nine parameter rows; CheckParameter only ever sets rows visible.
                lblParam1.Visible = false;
                txtParam1.Visible = false;
                lblParam2.Visible = false;
                txtParam2.Visible = false;
                lblParam3.Visible = false;
                txtParam3.Visible = false;
                lblParam4.Visible = false;
                txtParam4.Visible = false;
                lblParam5.Visible = false;
                txtParam5.Visible = false;
                lblParam6.Visible = false;
                txtParam6.Visible = false;
                lblParam7.Visible = false;
                txtParam7.Visible = false;
                lblParam8.Visible = false;
                txtParam8.Visible = false;
                lblParam9.Visible = false;
                txtParam9.Visible = false;
            }
        }

        public void ShowMarked() {
            using (LogManager.GetTracer(Logger)) {
                // The clear-marks button is enabled only while at least one picture is marked.
                Int64 count = Core.AnzahlMarkiert;
                _tsMarkiert.Text = "Markierte Bilder: " + count;
                _btnClearMarks.Enabled = (count > 0);
            }
        }

        /// <summary>
        /// Überschrift ändern
        /// </summary>
        private void SetCaption() {
            using (LogManager.GetTracer(Logger)) {
                // The asterisk in the title and the enabled save button both follow IsDirty. The
                // status strip shows the file name without its directory, plus AnzahlAbfragen.
                Text = IsDirty ? "mivenia Query *" : "mivenia Query";
                _btnSaveQuery.Enabled = IsDirty;
                _tsFile.Text = Path.GetFileName(_fileName) + " - " + AnzahlAbfragen + " Abfragen";
            }
        }

        /// <summary>
        /// Datei schreiben.
        /// </summary>
        /// <remarks>
        /// Falls der Dateiname leer ist, fuege stattdessen Defaults ein.
        /// </remarks>
        private bool WriteFile() {
            using (LogManager.GetTracer(Logger)) {
                // A save dialog appears when no file name is set yet or _saveNewFile asks for a
                // new file. For an existing name it proposes '<name>_kopie.pql' in the same
                // directory, and cancelling returns false without writing.
                if ((CurrentFileName.Length == 0) || (_saveNewFile)) {
                    SaveFileDialog dialog = new SaveFileDialog {Filter = "PQL-Dateien|*.pql", Title = "Datei wählen"};
                    if (!string.IsNullOrEmpty(CurrentFileName)) {
                        string filenameWithoutExtension = Path.GetFileNameWithoutExtension(CurrentFileName);
                        string directoryName = Path.GetDirectoryName(CurrentFileName);

                        if (!String.IsNullOrEmpty(directoryName))
                            dialog.FileName = Path.Combine(directoryName, filenameWithoutExtension + "_kopie.pql");
                    }
                    if (dialog.ShowDialog() == DialogResult.OK)
                        CurrentFileName = dialog.FileName;
                    else {
                        return false;
                    }
                }

                // FileMode.Create replaces the whole file. Each line is key;SQL;description, with
                // '~' just before the description when the entry's _mapFlagBildsuche flag is true;
                // Readfile reads this layout back. Every key of _mapSqlStatements must also exist
                // in the other two maps. Keys are written unflattened, so they must not contain
                // ';' or a line break.
                using (FileStream fs1 = new FileStream(CurrentFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                using (StreamWriter outF = new StreamWriter(fs1)) {
                    foreach (string key in _mapSqlStatements.Keys) {
                        string s2 = key + ";" + FlatString(_mapSqlStatements[key]) + ";";
                        if (_mapFlagBildsuche[key]) {
                            s2 += "~";
                        }
                        s2 += FlatString(_mapDescriptions[key]);
                        outF.WriteLine(s2);
                    }
                }
                // IsDirty is cleared only after the whole file is written; an exception from the
                // stream leaves it set and reaches the caller.
                IsDirty = false;
                return true;
            }
        }

        public bool SaveSelectionAs(string fileName) {
            using (LogManager.GetTracer(Logger)) {
                // Writes the same layout as WriteFile but without the '~' marker, so Readfile
                // loads these entries with the flag false. Write errors are logged, shown and
                // turned into a false result.
                try {
                    using (FileStream fs1 = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    using (StreamWriter outF = new StreamWriter(fs1)) {
                        foreach (string key in _mapSqlStatements.Keys) {
                            string s2 = key + ";" + FlatString(_mapSqlStatements[key]) + ";" + FlatString(_mapDescriptions[key]);
                            outF.WriteLine(s2);
                        }
                    }
                    return true;
                }
                catch(Exception err) {
                    string msg = "Die Datei " + Environment.NewLine + fileName + Environment.NewLine + Environment.NewLine + Environment.NewLine + "kontte nicht geschrieben werden." + err.Message;
                    Logger.Warn(msg);
                    XMessageBox.Show(msg, "Problem beim Datei Schreiben");
                }
                return false;
            }
        }

        /// <summary>
        /// Erzeuge aus einem normalen String einen, der in max. einer Zeile geschrieben ist.
        /// </summary>
        /// <param name="v">Text</param>
        private static string FlatString(string v) {
            using (LogManager.GetTracer(Logger)) {
                // Line breaks become '#', one pass halves runs of double spaces, and every ';' is
                // dropped so the field separator cannot appear. Example: 'a;' plus NewLine plus
                // 'b' gives 'a#b'. A literal '#' comes back as a line break through UnFlatString.
                return (v.Replace(Environment.NewLine, "#").Trim().Replace("  ", " ").Replace(";", ""));
            }
        }

        private static string SimplifyString(string v) {
            using (LogManager.GetTracer(Logger)) {
                // Turns German umlauts and ß into two-letter ASCII forms; for example 'Größe'
                // becomes 'Groesse'.
                return v.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");
            }
        }

        private int Readfile(string name) {
            using (LogManager.GetTracer(Logger)) { 
                int zaehler = 0;

                // All maps and the combo box are cleared before the file is opened, so a file that
                // fails to open or parse leaves them empty or partly filled.
                _mapDescriptions.Clear();
                _mapSqlStatements.Clear();
                _mapFlagBildsuche.Clear();
                _mapAttributes.Clear();
                _cbStatements.Items.Clear();

                using (FileStream fs0 = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader inF = new StreamReader(fs0)) {
                    string s;
                    while ((s = inF.ReadLine()) != null) {
                        s = s.Trim();

                        // Each line, blank ones included, needs at least two ';', or fields[1] or
                        // fields[2] is out of range and the exception ends the read. A later line
                        // with an existing key overwrites the map entries, but that key is added
                        // to the combo box again and counted again.
                        string[] fields = s.Split(';');
                        _mapSqlStatements[fields[0]] = UnFlatString(fields[1]);

                        // UnFlatString trims, so a '~' written right after the second ';' is the
                        // first character here.
                        string beschreibung = UnFlatString(fields[2]);

                        // Flagvariable prüfen, ob es sich um eine Bildsuche handelt
                        // ~ steht vor Beschreibungstext
                        if (beschreibung.StartsWith("~")) {
                            _mapDescriptions[fields[0]] = beschreibung.Substring(1);
                            _mapFlagBildsuche[fields[0]] = true;
                        }
                        else {
                            _mapDescriptions[fields[0]] = beschreibung;
                            _mapFlagBildsuche[fields[0]] = false;
                        }
                        _cbStatements.Items.Add(fields[0]);

                        // Eine Statement gelesen
                        zaehler++;
                    }
                }
                // The count includes duplicate keys, so it can exceed the number of distinct
                // queries.
                return zaehler;
            }
        }

        /// <summary>
        /// Lese Datei von Platte.
        /// </summary>
        /// <param name="fileName">Absoluter Dateiname</param>
        private void ReadFile(string fileName) {
            using (LogManager.GetTracer(Logger)) {
                // When zero queries are read, the file name, selection and dirty state stay
                // unchanged, although Readfile has already emptied the maps. Exceptions from
                // Readfile are not caught here.
                int ok = Readfile(fileName);
                if (ok > 0) {
                    if (ok == 1)
                        _statusLabel.Text = "Es wurde eine Abfrage gelesen";
                    else
                        _statusLabel.Text = "Es wurden " + ok + " Abfragen gelesen";
                    CurrentFileName = fileName;
                    // The combo box shows the first key read. SetFirstQuery is called only after
                    // the maps, file name and tab are set.
                    _cbStatements.Text = _cbStatements.Items[0].ToString();
                    IsDirty = false;
                    _btnBereitstellen.Enabled = true;
                    tabQuery.SelectedTab = tabAnfrage;
                    SetFirstQuery();
                }
            }
        }

        void TabQuerySelectedIndexChanged(object sender, EventArgs e) {            
            // On the read tab, focus goes to the selected source option, and for the remote option
            // to the grid when it has rows. On the parameter tab, the first parameter box gets
            // focus.
            if (tabQuery.SelectedTab == tabEinlesen) {
                if (radioButtonUseLocalFile.Checked) {
                    radioButtonUseLocalFile.Focus();
                } else {
                    radioButtonUseRemoteFile.Focus();
                    if (dataGridView1.RowCount > 0) {
                        dataGridView1.Focus();
                    }
                }
            }
            if (tabQuery.SelectedTab == tabParameter) txtParam1.Focus();
        }

        /// <summary>
        /// Erzeuge aus einem einzeiligen String einen "normalen".
        /// </summary>
        /// <param name="v">Text</param>
        private static string UnFlatString(string v) {
            using (LogManager.GetTracer(Logger)) {
                // Reverses FlatString as far as it can: '#' becomes a line break, then a trim and
                // one pass of double-space reduction follow. Dropped ';' characters are not
                // restored.
                return (v.Replace("#", Environment.NewLine).Trim().Replace("  ", " "));
            }
        }


        void ChkBoxNewFileCheckedChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // _saveNewFile makes the next WriteFile ask for a file name even when one is set.
                // The enabled state of the provide button is copied from the save button.
                _saveNewFile = _chkBoxNewFile.Checked;
                _btnBereitstellen.Enabled = _btnSaveQuery.Enabled;
            }
        }

        private void DownloadFileThread(object sender, DoWorkEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Runs as a BackgroundWorker DoWork handler. _downloadCanceled is reset here and
                // read by DownloadFileThreadCompleted to decide whether to go on to unzipping.
                _downloadCanceled = false;

                // localDownloadPath extrahieren
                // -----------------------------------------
                string localWebPath = Path.GetTempPath();

                // Path.GetTempPath ends with a directory separator, so plain concatenation yields
                // a path inside the temp directory.
                _localDownloadedFile = localWebPath + LocalDownloadedFile;
                _localDownloadPath = localWebPath;

                HttpWebResponse resp;
                try {
                    // The URL is RemoteDownloadPath with _filenameToDownload appended. Any failure
                    // of the request ends the suspension, marks the download cancelled and
                    // returns.
                    HttpWebRequest fileReq = (HttpWebRequest) WebRequest.Create(RemoteDownloadPath + _filenameToDownload);
                    resp = (HttpWebResponse) fileReq.GetResponse();
                }
                catch (Exception ex) {
                    Suspender.EndSuspension();
                    _downloadCanceled = true;
                    Logger.Warn("Download cancelled: " + ex.Message);
                    return;
                }

                // FileMode.Create overwrites an earlier download of the same name.
                using (FileStream sw = new FileStream(_localDownloadedFile, FileMode.Create))
                using (Stream sr = resp.GetResponseStream()) {
                    if (sr == null) {
                        _downloadCanceled = true;
                        Suspender.EndSuspension();
                        Logger.Warn("Download cancelled.");
                        return;
                    }

                    // Cancellation is checked before each 4096-byte chunk, and a cancelled run
                    // leaves the partly written file behind. A Read result of 0 marks the end of
                    // the stream and leaves the loop with _downloadCanceled still false.
                    while (true) {
                        if (CheckUserCancelation(sender, e)) {
                            _downloadCanceled = true;
                            Suspender.EndSuspension();
                            Logger.Warn("Download cancelled.");
                            return;
                        }

                        byte[] buffer = new byte[4096];
                        int bytesRead = sr.Read(buffer, 0, 4096);
                        if (bytesRead == 0) return;
                        sw.Write(buffer, 0, bytesRead);
                    }
                }
            }
        }

        private static bool CheckUserCancelation(object sender, DoWorkEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                BackgroundWorker worker;
                // A sender that is not a BackgroundWorker never counts as cancelled. When
                // cancellation is pending, e.Cancel is set so the completion event reports a
                // cancelled run.
                if ((worker = sender as BackgroundWorker) == null) return false;
                if (!worker.CancellationPending) return false;

                Logger.Info("Cancelled by User");
                e.Cancel = true;
                return true;
            }
        }

        private void DownloadFileThreadCompleted(object sender, RunWorkerCompletedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Each cancelled path in DownloadFileThread has already ended the suspension, so
                // only the message remains here. On success the web service counts the download
                // and the unzip worker is started. A failure of either ends the suspension and is
                // shown to the user.
                if (!_downloadCanceled) {
                    try {                        
                        _webservice.CountDownload(_filenameToDownload);                        
                        _unzipService.RunWorkerAsync();                        
                    }
                    catch (Exception ex) {
                        Suspender.EndSuspension();
                        Logger.Error("Download abgebrochen: " + ex.Message);
                        XMessageBox.Show("Download abgebrochen.");
                    }
                }
                else {
                    Logger.Error("Download abgebrochen");
                    XMessageBox.Show("Download abgebrochen.");
                }
            }
        }     
    }
}

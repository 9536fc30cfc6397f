/*
 * Handles the query dialog's parameter checks, the formatting of SQL for display, the query file
 * on disk and the download of a packed query file from a server. _miveniaAnfrage is the statement
 * that CheckParameter, CheckConsistentParameter and ConvertSql inspect. Readfile fills
 * _mapSqlStatements, _mapDescriptions and _mapFlagBildsuche under one key per line, and WriteFile
 * and SaveSelectionAs write those maps back through FlatString, which UnFlatString reverses on
 * reading. A remote load chains two background workers: DownloadFileThread saves the response into
 * the temp folder, its completion handler counts the download and starts _unzipService, and
 * UnzipDownloadedFileCompleted reads SD.csv from the extracted files. Suspender's sand timer is
 * ended in the failure branches of the download and in the unzip completion handler.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.queryservice;
using com.mivenia.settinginterface;
using ICSharpCode.SharpZipLib.Zip;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
    /// <summary>
    ///     Description of DlgQuery.
    /// </summary>
    public partial class DlgQuery : SettingPanelBase
    {
        #region Parameterpermutation;
        /// <summary>
        /// Es wird geprüft,ob in einer SQL Anweisung Parameter enthalten sind.
        /// Wenn ja, dann die maximal verwendeten Parameter überprüfen.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckParameter()
        {
            // For each marker $1 to $9 found in the statement, it names and shows that parameter's
            // label and text box and sets ParameterEingabe. It only ever sets controls visible, so
            // pairs shown for an earlier statement stay visible unless HideParams ran first.
            using (LogManager.GetTracer(Logger))
            {
                // Cleared first so the flag reflects only markers in the current statement; the
                // check at the end depends on it.
                ParameterEingabe = false;
                if (_miveniaAnfrage.Contains("$1"))
                {
                    SetParameterName(lblParam1, 1);

                    lblParam1.Visible = true;
                    txtParam1.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$2"))
                {
                    SetParameterName(lblParam2, 2);
                    lblParam2.Visible = true;
                    txtParam2.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$3"))
                {
                    SetParameterName(lblParam3, 3);
                    lblParam3.Visible = true;
                    txtParam3.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$4"))
                {
                    SetParameterName(lblParam4, 4);
                    lblParam4.Visible = true;
                    txtParam4.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$5"))
                {
                    SetParameterName(lblParam5, 5);
                    lblParam5.Visible = true;
                    txtParam5.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$6"))
                {
                    SetParameterName(lblParam6, 6);
                    lblParam6.Visible = true;
                    txtParam6.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$7"))
                {
                    SetParameterName(lblParam7, 7);
                    lblParam7.Visible = true;
                    txtParam7.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$8"))
                {
                    SetParameterName(lblParam8, 8);
                    lblParam8.Visible = true;
                    txtParam8.Visible = true;
                    ParameterEingabe = true;
                }

                if (_miveniaAnfrage.Contains("$9"))
                {
                    SetParameterName(lblParam9, 9);
                    lblParam9.Visible = true;
                    txtParam9.Visible = true;
                    ParameterEingabe = true;
                }


                // With markers present and _isBereitstellen unset, a placeholder text is shown
                // instead of SQL, the parameter tab is opened with the description copied and the
                // insert button shown, and false is returned. For example, "select a from t where
                // b = $1" returns false here.
                if (ParameterEingabe && !_isBereitstellen)
                {
                    txtAnfrage.Text = "Es müssen Parameter eingegeben und eingesetzt werden!";
                    tabQuery.SelectedTab = tabParameter;
                    _lblQueryBeschreibung.Text = _txtBeschreibung.Text;
                    _btnParameterEinsetzen.Visible = true;
                    return false;
                }
                // Reached when there are no markers, or when _isBereitstellen is set. ConvertSql
                // leaves "$n" text untouched, so in the second case the markers pass into the
                // displayed SQL unchanged.
                txtAnfrage.Text = ConvertSql(_miveniaAnfrage);
                tabQuery.SelectedTab = tabGenerat;
                return true;
            }
        }
        /// <summary>
        /// Es wird geprüft, ob in einer SQl Statment die Parameter der Reihe nach verwendent wurden.
        /// (z.B. $1,$2,$3 ..)
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckConsistentParameter()
        {
            // Any marker that is used requires every lower-numbered marker to be present, checked
            // from $9 downwards. "$1 and $3" fails in the $3 block because $2 is missing, and "$2"
            // alone fails for lack of $1. Only presence is tested, not order of appearance, so "$2
            // ... $1" passes.
            using (LogManager.GetTracer(Logger))
            {
                if (_miveniaAnfrage.Contains("$9"))
                {
                    if (!_miveniaAnfrage.Contains("$8") || !_miveniaAnfrage.Contains("$7") ||
                       !_miveniaAnfrage.Contains("$6") || !_miveniaAnfrage.Contains("$5") ||
                       !_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") ||
                       !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$8"))
                {
                    if (!_miveniaAnfrage.Contains("$7") || !_miveniaAnfrage.Contains("$6") ||
                       !_miveniaAnfrage.Contains("$5") || !_miveniaAnfrage.Contains("$4") ||
                       !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") ||
                       !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$7"))
                {
                    if (!_miveniaAnfrage.Contains("$6") || !_miveniaAnfrage.Contains("$5") ||
                       !_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") ||
                       !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$6"))
                {
                    if (!_miveniaAnfrage.Contains("$5") || !_miveniaAnfrage.Contains("$4") ||
                       !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$5"))
                {
                    if (!_miveniaAnfrage.Contains("$4") || !_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") ||
                       !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$4"))
                {
                    if (!_miveniaAnfrage.Contains("$3") || !_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$3"))
                {
                    if (!_miveniaAnfrage.Contains("$2") || !_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }

                if (_miveniaAnfrage.Contains("$2"))
                {
                    if (!_miveniaAnfrage.Contains("$1"))
                    {
                        return false;
                    }
                }


                // Reached when no marker is present or every used marker has all its lower
                // numbers.
                return true;
            }
        }

        /// <summary>
        /// Die mivenia SQL Anweisung wird in die "richtige" SQL Anweisung umgewandelt und 
        /// in der Anzeige entsprechend formatiert.
        /// </summary>
        /// <param name="query"></param>
        /// <returns>string</returns>
        private static string ConvertSql(string query)
        {
            // Uppercases a fixed list of lowercase keywords, collapses whitespace and keeps line
            // breaks, returning the text used for display in txtAnfrage.
            using (LogManager.GetTracer(Logger))
            {
                // The leading space lets a keyword at the very start match, since every pattern
                // below needs a space on both sides.
                var  anweisung = " " + query;
                anweisung = anweisung.Replace("\t", " ");
                // Padding parentheses lets "count(" match " count ". Trace: "count(x)" becomes "
                // count ( x ) ", then " COUNT ( x ) ", and after the collapse and Trim it becomes
                // "COUNT ( x )", so parentheses stay padded in the result.
                anweisung = anweisung.Replace("(", " ( ");
                anweisung = anweisung.Replace(")", " ) ");
                // Each CRLF becomes a marker token so the collapse at the regex step cannot merge
                // the line break away; the padding also lets a keyword at a line end match.
                anweisung = anweisung.Replace("\r\n", " <X> ");
                // Replacements are case-sensitive and each runs as its own pass over the output of
                // the previous one, so "group by" becomes "GROUP BY" even though both patterns
                // share the middle space.
                anweisung = anweisung.Replace(" select ", " SELECT ");
                anweisung = anweisung.Replace(" from ", " FROM ");
                anweisung = anweisung.Replace(" where ", " WHERE ");
                anweisung = anweisung.Replace(" and ", " AND ");
                anweisung = anweisung.Replace(" distinct ", " DISTINCT ");
                anweisung = anweisung.Replace(" or ", " OR ");
                anweisung = anweisung.Replace(" in ", " IN ");
                anweisung = anweisung.Replace(" is ", " IS ");
                anweisung = anweisung.Replace(" as ", " AS ");
                anweisung = anweisung.Replace(" by ", " BY ");
                anweisung = anweisung.Replace(" null ", " NULL ");
                anweisung = anweisung.Replace(" case ", " CASE ");
                anweisung = anweisung.Replace(" when ", " WHEN ");
                anweisung = anweisung.Replace(" else ", " ELSE ");
                anweisung = anweisung.Replace(" count ", " COUNT ");
                anweisung = anweisung.Replace(" order ", " ORDER ");
                anweisung = anweisung.Replace(" group ", " GROUP ");
                anweisung = anweisung.Replace(" having ", " HAVING ");
                anweisung = anweisung.Replace(" concat ", " CONCAT ");
                anweisung = anweisung.Replace(" year ", " YEAR ");
                anweisung = anweisung.Replace(" month ", " MONTH ");
                anweisung = anweisung.Replace(" day ", " DAY ");
                anweisung = anweisung.Replace(" char ", " CHAR ");

                // The space-delimited lowercase words insert, update and delete are replaced by
                // "???" in the shown text.
                anweisung= anweisung.Replace(" insert ", " ??? ");
                anweisung= anweisung.Replace(" update ", " ??? ");
                anweisung= anweisung.Replace(" delete ", " ??? ");

                // Collapses each run of two or more whitespace characters into one space, removing
                // the doubled spaces left by the padding steps above.
                anweisung = Regex.Replace(anweisung, @"\s\s+", " ");
                anweisung = anweisung.Trim();
                // The token had one space on each side after the collapse, so lines keep those
                // spaces. Trace: "select a\r\nfrom t" becomes "SELECT a <X> FROM t" and then
                // "SELECT a \r\n FROM t".
                anweisung = anweisung.Replace("<X>", "\r\n");

                Logger.Debug("Convert SQL: " + anweisung);

                return anweisung;
            }
        }     

        /// <summary>
        /// Alle Input Felder der Parameter werden unsichtbar gemacht.
        /// </summary>
        private void HideParams()
        {
            // Hides all nine label and text box pairs, the reverse of what CheckParameter shows.
            using (LogManager.GetTracer(Logger))
            {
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

        /// <summary>
        /// Abfrage der Markierungen, die sich aktuell in mivenia befinden.
        /// </summary>
        public void ShowMarked()
        {
            // The count from Core is shown in the status item; the clear button is enabled only
            // for a count above zero.
            using (LogManager.GetTracer(Logger))
            {
                var nr = Core.AnzahlMarkiert;
                _tsMarkiert.Text = "Anzahl markiert: " + nr;
                _btnClearMarks.Enabled = nr > 0;
                _tsMarkiert.Visible = true;
            }
        }

        /// <summary>
        /// Es wird der Titel des Dialoges in Abhängigkeit ndes Änderungszustandes aktualisiert.
        /// </summary>
        private void SetCaption()
        {
            // A trailing asterisk in the title marks unsaved changes, and the save button is
            // enabled only in that state.
            using (LogManager.GetTracer(Logger))
            {
                Text = IsDirty ? "mivenia Query *" : "mivenia Query";
                _btnSaveQuery.Enabled = IsDirty;
            }
        }

        /// <summary>
        /// Write file without dialogbox if no new file and if Flag _saveNewFile
        /// is not set.
        /// </summary>
        /// <returns>true if ok (at least no Exception occured)</returns>
        private bool WriteFile()
        {
            // Writes every entry of the three maps as one line, asking for a file name first when
            // needed. Opening or writing errors are not caught here; they propagate to the caller
            // with IsDirty still true.
            using (LogManager.GetTracer(Logger))
            {
                // The dialog appears when there is no current file name yet or when _saveNewFile
                // is set, which ChkBoxNewFileCheckedChanged controls.
                if (CurrentFileName.Length == 0 || _saveNewFile)
                {
                    var saveFileDialog = new SaveFileDialog
                    {
                        Filter = "PQL-Dateien|*.pql",
                        Title = "Datei wählen"
                     };

                    // Versuchen, aktuellen Dateinamen mit _kopie zu versehen. Nicht schlimm, wenn nicht klappt.
                    if (string.IsNullOrEmpty (CurrentFileName) == false)
                    {
                        var fileNameOnly = Path.GetFileNameWithoutExtension(CurrentFileName);
                        var directory = Path.GetDirectoryName(CurrentFileName);
                        // With "C:\q\abc.pql" the proposed name is "C:\q\abc_kopie.pql". A current
                        // name without a directory part gets no proposal.
                        if (string.IsNullOrEmpty(directory) == false)
                        {
                            saveFileDialog.FileName = Path.Combine(directory, fileNameOnly + "_kopie.pql");
                        }
                    }

                    // Cancelling returns false and leaves CurrentFileName and IsDirty as they
                    // were.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        CurrentFileName = saveFileDialog.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }

                // FileMode.Create truncates an existing file, so the file holds exactly the lines
                // written below.
                using (var inStream = new FileStream(CurrentFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (var streamWriter = new StreamWriter(inStream))
                    {
                        // Line layout is key;sql;[~]description. With key "A", SQL "select x" plus
                        // a line break plus "from t", description "Test" and the flag set, the
                        // line is "A;select x#from t;~Test". The indexers into the other two maps
                        // throw if a key is missing there, so all three maps must hold the same
                        // keys, as Readfile produces them.
                        foreach (var key in _mapSqlStatements.Keys)
                        {
                            var str = key + ";" + FlatString(_mapSqlStatements[key]) + ";";
                            if (_mapFlagBildsuche[key]) str += "~";
                            str += FlatString(_mapDescriptions[key]);
                            streamWriter.WriteLine(str);
                        }
                    }
                }

                // Only reached after the writers are disposed, so the file is flushed before the
                // state counts as saved.
                IsDirty = false;
                return true;
            }
            
        }

        /// <summary>
        /// Write file without dialogbox
        /// </summary>
        /// <param name="fileName">Filename</param>
        /// <returns>true on success</returns>
        public bool SaveSelectionAs(string fileName)
        {
            // Uses the same line layout as WriteFile but without the "~" flag, and changes neither
            // CurrentFileName nor IsDirty. Reading such a file back therefore sets each Bildsuche
            // flag to false, unless a description itself starts with "~".
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var inStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        using (var streamWriter = new StreamWriter(inStream))
                        {
                            foreach (var key in _mapSqlStatements.Keys)
                            {
                                var str = key + ";" + FlatString(_mapSqlStatements[key]) + ";" +
                                          FlatString(_mapDescriptions[key]);
                                streamWriter.WriteLine(str);
                            }
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure is logged, shown to the user and turned into a false result
                    // instead of an exception.
                    var str = "Die Datei " + Environment.NewLine +
                              fileName + Environment.NewLine + Environment.NewLine +
                              Environment.NewLine + "kontte nicht geschrieben werden." + ex.Message;
                    Logger.Warn(str);
                    XMessageBox.Show(str, "Problem beim Datei Schreiben");
                }
            }
            // Reached only through the catch block, since the success path returns inside the try.
            return false;
        }

        /// <summary>
        /// Methode, um einen mehrzeiligen SQL Text einzeilig zu machen. 
        /// Notwendigerweise wird hier ";" entfernt, da der SQL Text per se per csv transportiert wird und ";" 
        /// dort als Sonderzeichen fungiert.
        /// </summary>
        /// <param name="v">"SQL Text</param>
        /// <returns>einzeiliger SQL Text</returns>
        private static string FlatString(string v)
        {
            // Each Environment.NewLine becomes "#", the ends are trimmed and ";" is removed so the
            // field separator stays unique. The double-space replace runs once, so four spaces
            // become two, not one. A "#" that is already in the SQL becomes a line break when
            // UnFlatString reads it back. v must not be null.
            using (LogManager.GetTracer(Logger))
            {
                return v.Replace(Environment.NewLine, "#").Trim().Replace("  ", " ").Replace(";", "");
            }
        }

        /// <summary>
        /// Ersetzt Umlaute und ß durch ihre Umschreibungen.
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private static string SimplifyString(string v)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each German umlaut and ß is replaced by its two-letter spelling, for example
                // "Größe" becomes "Groesse".
                return v.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae")
                    .Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");
            }
        }

        /// <summary>
        /// Die Anfragedatei wird eingelesen. 
        /// </summary>
        /// <param name="name">Dateiname</param>
        /// <returns>Anzahl der eingelesenen Zeilen</returns>
        private int Readfile(string name)
        {
            // Reloads all state from the file and returns the number of accepted lines. The maps
            // and combo items are cleared before the file is opened, so if opening throws, the
            // dialog keeps no entries. A repeated key overwrites the earlier map entries, but the
            // combo box gets the key again and the count includes both lines.
            using (LogManager.GetTracer(Logger))
            {
                _mapDescriptions.Clear();
                _mapSqlStatements.Clear();
                _mapFlagBildsuche.Clear();
                _mapAttributes.Clear();
                _cbStatements.Items.Clear();

                var anzahlInput = 0;

                using (var inStream = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var streamReader = new StreamReader(inStream))
                    {
                        string line;
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            // Trimming removes surrounding blanks before the split; fields after
                            // the third are ignored.
                            line = line.Trim();
                            var split = line.Split(';');
                            // Each line must be key;sql[;description]. A line with no ";"
                            // (including an empty line) has no split[1] and is skipped.
                            if (split.Length < 2) continue;
                            // _mapAttributes is cleared above but not filled by this loop.
                            _mapSqlStatements[split[0]]= UnFlatString(split[1]);
                            // A line with only key and SQL gets an empty description.
                            var s = split.Length > 2 ? UnFlatString(split[2]) : "";
                            // The "~" is checked after UnFlatString trimmed the field. "A;select
                            // x;~Bilder" gives description "Bilder" with the flag set, and
                            // "A;select x;Bilder" gives the same description with the flag
                            // cleared.
                            if (s.StartsWith("~"))
                            {
                                _mapDescriptions[split[0]] = s.Substring(1);
                                _mapFlagBildsuche[split[0]] = true;
                            } else
                            {
                                _mapDescriptions[split[0]] = s;
                                _mapFlagBildsuche[split[0]] = false;
                            }
                            // Combo order follows line order, which the later Items[0] access
                            // relies on.
                            _cbStatements.Items.Add(split[0]);
                            anzahlInput++;
                        }
                    }
                }

                return anzahlInput;
            }
        }

        /// <summary>
        /// Reads the db query file
        /// </summary>
        /// <param name="fileName">Name and path of the db query file</param>
        private void ReadFile(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // When no line is accepted the method returns early, yet the maps and combo box
                // were already cleared by Readfile and CurrentFileName keeps its old value.
                var count = Readfile(fileName);

                if (count <= 0)
                {
                    return;
                }

                CurrentFileName = fileName;
                // Safe because a positive count means at least one key was added to the combo box.
                _cbStatements.Text = _cbStatements.Items[0].ToString();
                IsDirty = false;
                _btnBereitstellen.Enabled = true;
                tabQuery.SelectedTab = tabAnfrage;
                SetFirstQuery();
            }
        }

        /// <summary>
        /// Ereignisbehandlung für die Auswahl des ersten Tab.
        /// Je nach Konfiguration wird dort der eine oder andere RadioButton fokussiert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabQuerySelectedIndexChanged(object sender, EventArgs e)
        {
            // When the read tab is opened, the focus goes to the radio button that is selected. In
            // remote mode the grid takes the focus after the radio button whenever it has rows.
            // The parameter tab puts the focus on the first parameter box.
            if (tabQuery.SelectedTab == tabEinlesen)
            {
                if (radioButtonUseLocalFile.Checked)
                {
                    radioButtonUseLocalFile.Focus();
                }
                else
                {
                    radioButtonUseRemoteFile.Focus();
                    if (dataGridView1.RowCount > 0)
                    {
                        dataGridView1.Focus();
                    }
                }
            }

            if (tabQuery.SelectedTab == tabParameter)
            {
                txtParam1.Focus();
            }
        }

        /// <summary>
        /// Umformatieren von #, \r\n wieder zurück in Umbrüche
        /// </summary>
        /// <param name="v">Inputstring</param>
        /// <returns>richtigen Umbruch</returns>
        private static string UnFlatString(string v)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reverses FlatString as far as possible: each "#" becomes Environment.NewLine,
                // but removed ";" characters and halved spaces cannot be restored. "select x#from
                // t" becomes "select x", a line break and "from t", and a "#" at either end
                // disappears through Trim.
                return v.Replace("#", Environment.NewLine).Trim().Replace("  ", " ");
            }
        }

        /// <summary>
        /// Event Behandlung des Zustandes der "nur noch im Speicher" Checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkBoxNewFileCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // When set, WriteFile asks for a file name even if one exists. The provide button
                // takes the save button's state, which SetCaption ties to IsDirty.
                _saveNewFile = _chkBoxNewFile.Checked;
                _btnBereitstellen.Enabled = _btnSaveQuery.Enabled;
            }
        }

        /// <summary>
        /// Download der aktuell ausgewählten Datei vom Server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadFileThread(object sender, DoWorkEventArgs e)
        {
            // Runs as a BackgroundWorker's DoWork and reports failure through _downloadCanceled,
            // which the completion handler reads. The file is copied in 4096-byte chunks until
            // Read returns 0, and cancellation is polled before each chunk.
            using (LogManager.GetTracer(Logger))
            {
                _downloadCanceled = false;
                var tempPath = Path.GetTempPath();
                // Path.GetTempPath ends with a directory separator, so plain concatenation places
                // the file directly in the temp folder.
                _localDownloadedFile = tempPath + LocalDownloadedFile;
                _localDownloadPath = tempPath;
                HttpWebResponse response;

                try
                {
                    // The URL is the remote base path joined directly to the selected file name.
                    // GetResponse throws for connection failures and HTTP error statuses, which
                    // ends the attempt through the catch below.
                    response = (HttpWebResponse)(HttpWebRequest.Create(RemoteDownloadPath + _filenameToDownload))
                        .GetResponse();
                }
                catch (Exception ex)
                {
                    Suspender.EndSuspension();
                    _downloadCanceled = true;
                    Logger.Warn("Download cancelled: " + ex.Message);
                    return;
                }

                // FileMode.Create overwrites a file left by an earlier download.
                using (var fileStream = new FileStream(_localDownloadedFile, FileMode.Create))
                {
                    using (var stream = response.GetResponseStream())
                    {
                        if (stream == null)
                        {
                            _downloadCanceled = true;
                            Suspender.EndSuspension();
                            Logger.Warn("Download cancelled.");
                            return;
                        }
                        while (true)
                        {
                            if (CheckUserCancelation(sender, e))
                            {
                                _downloadCanceled = true;
                                Suspender.EndSuspension();
                                Logger.Warn("Download cancelled.");
                                return;
                            }
                            var bytes = new byte[4096];
                            var length = stream.Read(bytes, 0, 4096);
                            if (length == 0)
                                break;
                            fileStream.Write(bytes, 0, length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Überprüfen, ob der Anwender den Vorgang abbrechen möchte
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">DoWorkEventArgs</param>
        /// <returns>true, wenn der Anwender sich für einen Abbruch entschieden hat.</returns>
        private static bool CheckUserCancelation(object sender, DoWorkEventArgs e)
        {
            // Returns false when sender is not a BackgroundWorker or no cancellation is pending.
            // Otherwise it sets e.Cancel so the worker's completed event reports the run as
            // cancelled.
            using (LogManager.GetTracer(Logger))
            {
                if (!(sender is BackgroundWorker worker) || !worker.CancellationPending)
                {
                    return false;
                }
                Logger.Info("Cancelled by User");
                e.Cancel = true;
                return true;
            }
        }

        /// <summary>
        /// Zähler im WebServer, der den Download der aktuellen Datei aufvoranschreibt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadFileThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DownloadFileThread. A successful download is counted on the server and
            // the unzip worker is started, so the sand timer stays on until
            // UnzipDownloadedFileCompleted ends it. RunWorkerAsync throws if that worker is still
            // busy, and this lands in the catch, which ends the timer itself.
            using (LogManager.GetTracer(Logger))
            {
                if (_downloadCanceled == false)
                {
                    try
                    {
                        _webservice.CountDownload(_filenameToDownload);
                        _unzipService.RunWorkerAsync();
                    }
                    catch (Exception exception)
                    {
                        Suspender.EndSuspension();
                        Logger.Error("Download abgebrochen: " + exception.Message);
                        XMessageBox.Show("Download abgebrochen.");
                    }
                }
                else
                {
                    // In this branch the timer was already ended inside DownloadFileThread.
                    Logger.Error("Download abgebrochen");
                    XMessageBox.Show("Download abgebrochen.");
                }
            }
        }

        /// <summary>
        /// Entpacken einer bereits heruntergeladenen Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnzipDownloadedFile(object sender, DoWorkEventArgs e)
        {
            // Extracts each archive entry into the download folder. Path.GetFileName drops folder
            // parts, so "dir/SD.csv" becomes "SD.csv"; folder entries such as "dir/" give an empty
            // name and are skipped. Entries with the same file name in different folders overwrite
            // each other, with the last one kept. Cancellation is checked between entries, not
            // within one.
            using (LogManager.GetTracer(Logger))
            {
                _unzipCanceled = false;

                using (var zipInputStream = new ZipInputStream(File.OpenRead(_localDownloadedFile)))
                {
                    ZipEntry zipEntry;
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        if (CheckUserCancelation(sender, e))
                        {
                            _unzipCanceled = true;
                            Logger.Warn("Unzip wurde abgrbrochen.");
                            return;
                        }
                        var directoryName = Path.GetFileName(zipEntry.Name);
                        if (directoryName != string.Empty)
                        {
                            var finalPath = _localDownloadPath + @"\" + directoryName;
                            // An existing file of that name is deleted first, so an older
                            // extraction is replaced.
                            if (File.Exists(finalPath))
                            {
                                Logger.Info("Die Zieldatei '" + finalPath +
                                            "' existiert bereits und wird zuvor gelöscht.");
                                File.Delete(finalPath);
                            }

                            using (var outputStream = File.Create(finalPath))
                            {
                                var buffer = new byte[2048];
                                while (true)
                                {
                                    // Read on the zip stream returns 0 at the end of the current
                                    // entry, which ends this copy loop before GetNextEntry moves
                                    // on.
                                    var size = zipInputStream.Read(buffer, 0, buffer.Length);
                                    if (size <= 0) break;
                                    outputStream.Write(buffer, 0, size);
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reentry des SandTimers. Nicht abgebrochen und fehlerfrei.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnzipDownloadedFileCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Ends the sand timer in both branches, since this is the last step of the download
            // chain. On success it expects the archive to have contained SD.csv; if that file is
            // absent, opening it in Readfile throws.
            using (LogManager.GetTracer(Logger))
            {
                Suspender.EndSuspension();

                if (_unzipCanceled == false)
                {

                    _readFilePath = _localDownloadPath + @"\SD.csv";
                    Logger.Info("New file provided: " + _readFilePath);
                    // ReadFile calls SetFirstQuery itself when lines were read. The call below
                    // runs it again, also when no line was read, and the provide button is enabled
                    // in both cases.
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

        /// <summary>
        /// Event Behandlung für Textveränderungen im Beschreibungs-Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBeschreibungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // TextChanged fires for changes made by code as well as by typing, so both mark
                // the query as changed.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Buton Handler für "markierte Sätze aktualiseren"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefreshMarkedClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Rereads the marked count and updates the status text and the clear button.
                ShowMarked();
            }
        }

        /// <summary>
        /// Buton Handler für Results löschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClearResultsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Emptying the text raises TxtResultTextChanged, which disables the clear and
                // export buttons.
                _txtResult.Text = "";
            }
        }

        // Workaround für Fehler im Framework: 
        // Seite: https://social.msdn.microsoft.com/Forums/en-US/9cd64985-b782-4f49-af06-000f90ead60e/windows-forms-textbox-scrollbardisplay-falsely-displays-horizontal-scrollbar-?forum=winforms
        // wenn ReadOnly genutzt wird, können grau ungesetzt Scrollbalken angezeigt werden

        /// <summary>
        /// Workaround: Setzt, je nach Textvorhandensein den Zustand von Buttons
        /// und beseitigt Probleme mit den ScrollBalken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtResultTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {

                // The buttons are updated before the busy check, so they follow the text even when
                // the scrollbar logic is skipped.
                _btnClearResults.Enabled = string.IsNullOrEmpty(_txtResult.Text) == false;
                _btnExportResult.Enabled = _btnClearResults.Enabled;

                // The flag keeps a nested TextChanged call from running the measurement while one
                // is already in progress.
                if (_txtResultsBusy)
                {
                    return;
                }
                _txtResultsBusy = true;

                TextBox textBox = _txtResult;

                // Vertical scrolling is needed when the measured text height plus the font size as
                // a margin exceeds the client height. For example, a 100-pixel client area with 90
                // pixels of text and a 12-point font gives 102, so a vertical bar is shown. Width
                // is compared without a margin.
                Size textSize = TextRenderer.MeasureText(textBox.Text, textBox.Font);
                bool verticalScrolling = textBox.ClientSize.Height < textSize.Height + Convert.ToInt32(textBox.Font.Size);
                bool horizontalScrolling = textBox.ClientSize.Width < textSize.Width;

                if (verticalScrolling && horizontalScrolling)
                {
                    textBox.ScrollBars = ScrollBars.Both;
                }
                else if (!verticalScrolling && !horizontalScrolling)
                {
                    textBox.ScrollBars = ScrollBars.None;
                }
                else if (verticalScrolling)
                {
                    textBox.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    textBox.ScrollBars = ScrollBars.Horizontal;
                }


                _txtResultsBusy = false;

            }
        }

        /// <summary>
        /// Löschen der markierten Sätze in mivenia.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClearMarksClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Entferne Markierunzgen in mivenia...");
                // Removes the marks through Core, then ShowMarked rereads the count and sets the
                // clear button from it.
                Core.MarkierungenEntfernen();
                ShowMarked();
            }
        }

        /// <summary>
        /// Event Handler für RadioButtons -->checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonUseLocalFileCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // CheckedChanged is raised both when a radio button is checked and when it is
                // unchecked, and neither radio handler tests Checked. Here the remote group is
                // disabled and the button and tooltip are set for opening a local file.
                this.EnableControltree(groupRemoteFileAccessParameters, false);
                _btnAbfrageEinlesen.Text = "Einlesen ...";
                AdditionalToolTip(_btnAbfrageEinlesen, "Datei mit Datenbankabfragen öffnen (CTRL-O)");
            }
        }

        /// <summary>
        /// Event Handler für RadioButtons -->checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonUseRemoteFileCheckedChanged(object sender, EventArgs e)
        {
            // The server list is fetched while the sand timer is shown; the group is enabled and
            // the button switched to loading only when that fetch succeeds. On failure,
            // GetStrukturDefinitionenFromServer has already switched back to local mode.
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                if (GetStrukturDefinitionenFromServer())
                {
                    this.EnableControltree(groupRemoteFileAccessParameters, true);
                    _btnAbfrageEinlesen.Text = "Laden";
                    DataBind();
                    AdditionalToolTip(_btnAbfrageEinlesen, "Ausgewählte Datenbankabfragen vom Server laden (CTRL-O)");
                }
            }
            // Runs after the sand timer is disposed, so the focus lands on the grid once the
            // dialog is active again.
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.Focus();
            }
        }

        /// <summary>
        /// gemeinsame Fehlermeldung
        /// </summary>
        public void NoNetWarning()
        {
            // Shows the no-network warning as a modal box while the sand timer is shown.
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                XMessageBox.Show(this,
                    "Es besteht keine Internetverbindung, " +
                    "darum kann auf diese Ressourcen nicht zugegriffen werden." + Environment.NewLine +
                    "Bitte prüfen Sie die Netzwerkverbindung Ihres Computers und versuchen es anschließend erneut.",
                    "Keine Netzwerkverbindung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// convert from LINQ IEnumerable to .net  SortableBindingList
        /// </summary>
        /// <param name="iter"></param>
        /// <returns></returns>
        private static SortableBindingList <StructureQueryFileInfo> ToList(IEnumerable<StructureQueryFileInfo> iter)
        {
            // Copies the items into a new SortableBindingList in order, enumerating iter once, so
            // the grid gets a list of its own to bind to.
            using (LogManager.GetTracer(Logger))
            {
                var sortableBindingList = new SortableBindingList<StructureQueryFileInfo >();
                foreach (var item in iter)
                {
                    sortableBindingList.Add(item);
                }
                return sortableBindingList;
            }
        }

        /// <summary>
        /// Abrufen der aktualisierten Dateien der Datenbankabfragen vom Server
        /// </summary>
        /// <returns>Erfolg/ Misserfolg</returns>
        private bool GetStrukturDefinitionenFromServer()
        {
            // Clears _lstFiles first, so after a missing service or a failure the list is empty.
            // Only approved entries are kept and counted in the label. A null result still returns
            // true, but without DataBind, so the grid keeps its earlier rows. Both error kinds
            // show a message, switch back to local mode and return false.
            using (LogManager.GetTracer(Logger))
            {
                _lstFiles.Clear();
                if (_webservice == null)
                {
                    return false;
                }
                try
                {
                    // Information über die verfügbaren Dateien vom Service abfragen
                    var files = _webservice.GetVersions();
                    if (files != null)
                    {
                        foreach (var file in files)
                        {
                            if (file.Approved)
                                _lstFiles.Add(file);
                        }
                        lblCountSDs.Text = @"Verfügbare Definitionsdateien: " + _lstFiles.Count;
                        DataBind();
                    }
                    else
                    {
                        lblCountSDs.Text = @"Keine Definitionsdateien verfügbar.";
                    }

                    return true;
                }
                catch (WebException exc)
                {
                    XMessageBox.Show("Der mivenia Query-Server ist aktuell nicht verfügbar." + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ResetRadioToLocal();
                }
                catch (Exception exception)
                {
                    XMessageBox.Show("Beim Aufruf des mivenia Query-Servers kam es zu einem Fehler: " + Environment.NewLine +
                                     Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    ResetRadioToLocal();
                }

                return false;
            }

        }

        /// <summary>
        /// Abrufen der aktualisierten Dateien der Datenbankabfragen vom Server
        /// </summary>
        /// <returns>Erfolg/ Misserfolg</returns>
        private bool GetStrukturDefinitionenFromServer(string wort)
        {
            // Same flow as the overload without a keyword, but the label shows files.Length, which
            // counts unapproved entries too, while the list and grid hold only approved ones.
            using (LogManager.GetTracer(Logger))
            {
                _lstFiles.Clear();
                if (_webservice == null)
                {
                    return false;
                }
                try
                {
                    // Information über die verfügbaren Dateien vom Service abfragen
                    var files = _webservice.GetVersionsForKeyword(wort);
                    if (files != null)
                    {
                        lblCountSDs.Text = @"Verfügbare Definitionsdateien: mit " + wort + ": " + files.Length;
                        foreach (var file in files)
                        {
                            if (file.Approved)
                            _lstFiles.Add(file);
                        }
                        DataBind();
                    }
                    else
                    {
                        lblCountSDs.Text = @"Keine Definitionsdateien verfügbar.";
                    }

                    return true;
                }
                catch (WebException exc)
                {
                    XMessageBox.Show("Der mivenia Query-Server ist aktuell nicht verfügbar." + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ResetRadioToLocal();
                }
                catch (Exception exception)
                {
                    XMessageBox.Show("Beim Aufruf des mivenia Query-Servers kam es zu einem Fehler: " + Environment.NewLine +
                                     Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine +
                                     "Bitte versuchen Sie es später erneut.", "mivenia Query-Server", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, false);
                    ResetRadioToLocal();
                }

                return false;
            }
        }

        /// <summary>
        /// Entfernen und dann wieder anmelden der Event Handler doppelt gesichert
        /// per try/catch, da wir in einem ggf. korrumpierten Zustanbd herein geraten sind. 
        /// (Man kann per Code keine Ursache für die Exception feststellen, UI Testing geht
        /// mangels QB nicht).
        /// </summary>
        private void ResetRadioToLocal()
        {
            // Detaching both handlers keeps the Checked changes below from starting another server
            // query or the local handler's relabelling; the group is disabled directly instead. As
            // a result the button text and tooltip are not reset here. Removal with a new
            // EventHandler works because delegates compare equal when target and method match.
            using (LogManager.GetTracer(Logger))
            {
                radioButtonUseRemoteFile.CheckedChanged -=
                    new EventHandler(RadioButtonUseRemoteFileCheckedChanged);
                radioButtonUseLocalFile.CheckedChanged -=
                    new EventHandler(RadioButtonUseLocalFileCheckedChanged);
                radioButtonUseLocalFile.Checked = true;
                radioButtonUseRemoteFile.Checked = false;
                this.EnableControltree(groupRemoteFileAccessParameters, false);
                radioButtonUseRemoteFile.CheckedChanged +=
                    new EventHandler(RadioButtonUseRemoteFileCheckedChanged);
                radioButtonUseLocalFile.CheckedChanged +=
                    new EventHandler(RadioButtonUseLocalFileCheckedChanged);
            }
        }

        /// <summary>
        /// Databind with SortableBindingList
        /// </summary>
        private void DataBind()
        {
            // The source is set to null first so the grid drops its old binding before it gets a
            // freshly copied list; the label then reports the new row count.
            using (LogManager.GetTracer(Logger))
            {
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = ToList(AlleInformationen);
                lblCountCurrentView.Text = dataGridView1.RowCount + @" Sätze";
            }
        }
        #endregion
    }
}

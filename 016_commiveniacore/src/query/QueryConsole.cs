/*
 * Runs one command-line query against the picture database. It logs in, takes a query either from
 * a literal option string or from a chosen line of a file, and rewrites it into SQL. A query that
 * selects BildID becomes an INSERT into a marking table, optionally limited by XLOGASC/XLOGDESC
 * ordering, and the marked pictures can then be labelled with keywords, persons, categories and
 * locations. Any other query runs as a report whose rows are printed or saved. Placeholders $1 to
 * $9 are filled from the options first. Run drives the sequence and owns the writer the Show
 * helpers use, and _sqlAbfrage and _isSqlReport carry state between the steps.
 */
using System.Diagnostics;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace com.mivenia.core.query
{
    /// <summary>
    /// Each instance serves a single Run call, because the fields hold the state of one query as it
    /// passes through generation, substitution and execution.
    /// </summary>
    public class QueryConsole
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(QueryConsole));
        /// <summary>
        /// Supplied once by the caller and read by every step: the query source, parameters, mode
        /// flags and labels.
        /// </summary>
        private readonly QueryCmdLineOptions _options;

        /// <summary>
        /// Query text exactly as read from the option string or the file, kept so the
        /// too-few-parameters warning can show it.
        /// </summary>
        private string _geleseneSqlAbfrageInRohformat;
        /// <summary>
        /// Working SQL, first set by GenerateSql and then rewritten in place by ParmeterEinsetzen
        /// and CheckParameter before either execute method reads it.
        /// </summary>
        private string _sqlAbfrage;

        /// <summary>
        /// Set by GenerateSql when the query never mentions BildID, which routes Run to
        /// ExecuteReport instead of ExecuteQuery.
        /// </summary>
        private bool _isSqlReport;

        /// <summary>
        /// Becomes true only in CrossCall mode, and then every Show helper also writes its message
        /// to queryResult.txt.
        /// </summary>
        private bool _outputToFile;

        /// <summary>
        /// Assigned and disposed by the using block in Run, so it is usable only while Run is
        /// executing.
        /// </summary>
        private StreamWriter _streamWriter;

        /// <summary>
        /// Sends a message to the log at info level and to the console, and to the result file as
        /// well when _outputToFile is set, which requires _streamWriter to be open at that moment.
        /// </summary>
        private void ShowInfo(string s)
        {
            Logger.Info(s);
            Console.WriteLine(s);
            if (_outputToFile)
                _streamWriter.WriteLine(s);
        }

        /// <summary>
        /// Same three destinations as ShowInfo, with the log entry at warning level.
        /// </summary>
        private void ShowWarning(string s)
        {
            Logger.Warn(s);
            Console.WriteLine(s);
            if (_outputToFile)
                _streamWriter.WriteLine(s);

        }

        /// <summary>
        /// Same three destinations as ShowInfo, with the log entry at error level.
        /// </summary>
        private void ShowError(string s)
        {
            Logger.Error(s);
            Console.WriteLine(s);
            if (_outputToFile)
                _streamWriter.WriteLine(s);
        }

        public QueryConsole(QueryCmdLineOptions options)
        {
            _options = options;
        }

        /// <summary>
        /// Builds the results folder path under the user's Personal folder and creates the
        /// directory if it is absent, on every read, so callers can rely on it existing.
        /// </summary>
        public static string QueryDocuments
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    string temp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "lorneRaResults");
                    if (!Directory.Exists(temp))
                    {
                        Directory.CreateDirectory(temp);
                    }
                    return temp;
                }
            }
        }

        /// <summary>
        /// Order matters here: the output file is opened first so that later messages can reach it,
        /// then login, reading, SQL generation, parameter checks and substitution, and execution
        /// follow. Any failed step returns early, and the using blocks then close the file.
        /// </summary>
        public void Run()
        {
            using (LogManager.GetTracer(Logger))
            {
                // In CrossCall mode every message is mirrored into the result file as well as the
                // console.
                if (_options.CrossCall)
                    _outputToFile = true;

                // The result file always sits in the folder from QueryDocuments under a fixed
                // name.
                string pathOutputFile = Path.Combine(QueryDocuments, "queryResult.txt");

                // Run stops before touching the file when Io.VerifyDeleteFileFullAccess returns
                // false for it.
                if (!Io.VerifyDeleteFileFullAccess(pathOutputFile))
                    return;

                // FileMode.Create empties the file on every run, in every mode, though messages
                // only reach it in CrossCall mode. FileShare.ReadWrite lets other processes read
                // it while it is open.
                using (var fs = new FileStream(pathOutputFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                using (_streamWriter = new StreamWriter(fs, Encoding.Default))
                {
                    // Login comes after the file is opened, so in CrossCall mode a login failure
                    // is also written to the file.
                    if (!Authenticate()) return;

                    if (String.IsNullOrEmpty(_options.PqlString) && String.IsNullOrEmpty(_options.PqlFile))
                    {
                        ShowError("Es muss entweder eine PQL Datei oder ein PQL Abfragestring angegeben werden!");
                    }

                    // A literal query string takes precedence over a file whenever both are given.
                    if (!string.IsNullOrEmpty(_options.PqlString))
                    {
                        // The option string uses '#' in place of line breaks, which UnFlatString
                        // restores.
                        _geleseneSqlAbfrageInRohformat = UnFlatString(_options.PqlString);
                    }
                    else if (!ReadSql(_options.PqlFile))
                        return;

                    // On success GenerateSql has set _sqlAbfrage and chosen between report and
                    // marking mode through _isSqlReport.
                    if (!GenerateSql(_geleseneSqlAbfrageInRohformat))
                        return;

                    // Both counts only compare how many placeholders exist against how many
                    // parameters are filled, and a mismatch in either direction only produces a
                    // message.
                    int anzahlBenoetigt = GetCountNeededParameters(_sqlAbfrage);
                    int anzahlVorhanden = GetGivenParameters();
                    if (anzahlVorhanden < anzahlBenoetigt)
                    {
                        ShowWarning($"Es wurden zu wenig Parameter ({anzahlVorhanden}) statt ({anzahlBenoetigt}) für PQL angebenen --> {_geleseneSqlAbfrageInRohformat} ");
                    }

                    if (anzahlVorhanden > anzahlBenoetigt)
                    {
                        ShowInfo($"Es wurden zu viele Parameter ({anzahlVorhanden}) statt ({anzahlBenoetigt}) für die PQL angebenen.");
                    }

                    // Substitution runs only when at least one of $1 to $9 appears in the SQL.
                    if (anzahlBenoetigt > 0)
                    {
                        ParmeterEinsetzen(_sqlAbfrage);
                    }

                    // Fails while any $1 to $9 is left unreplaced. On success CheckParameter also
                    // runs ConvertSql again over the substituted SQL.
                    if (!CheckParameter(_sqlAbfrage))
                    {
                        ShowError("Problem mit den Parametern.");
                        return;
                    }

                    // KeepAfter matters only for marking queries; reports never clear markings
                    // afterwards.
                    if (_isSqlReport)
                    {
                        ExecuteReport();
                    }
                    else
                    {
                        ExecuteQuery();
                        if (!_options.KeepAfter)
                        {
                            ShowInfo("Entferne alle Markierungen nach Query");
                            Core.MarkierungenEntfernen();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects with the user name stripped by WithoutDomain and the password passed through
        /// Escape(true). The failure message shows the user but replaces the password with a fixed
        /// mask.
        /// </summary>
        private bool Authenticate()
        {
            using (LogManager.GetTracer(Logger))
            {
                // try to login
                if (!Core.ConnectToDb(_options.User.WithoutDomain(), _options.Password.Escape(true)))
                {
                    ShowError("Kennung und/oder Passwort falsch. Kennung: " + _options.User +
                                      " Passwort: " + "xxx");
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Turns '#' into Environment.NewLine, trims, then replaces each pair of spaces with one in
        /// a single pass. For example "select BildID#from T" becomes "select BildID", a newline,
        /// and "from T", and four spaces in a row become two.
        /// </summary>
        private static string UnFlatString(string v)
        {
            using (LogManager.GetTracer(Logger))
            {
                return v.Replace("#", Environment.NewLine).Trim().Replace("  ", " ");
            }
        }

        /// <summary>
        /// Reads the query from one line of a semicolon-separated file and stores it in
        /// _geleseneSqlAbfrageInRohformat. It returns true only when the selected line was found.
        /// </summary>
        private bool ReadSql(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                // PqlIndex is a 1-based line number and defaults to the first line.
                int index = 1;

                if (_options.PqlIndex != null)
                {
                    index = _options.PqlIndex.Value;
                }

                int zeile = 0;

                if (File.Exists(name))
                {
                    using (var fs = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string line;

                        while ((line = sr.ReadLine()) != null)
                        {
                            zeile++;

                            // Only the selected line is parsed; every earlier line is just
                            // counted.
                            if (index == zeile)
                            {
                                line = line.Trim();
                                // The query is the second semicolon-separated field, so for
                                // "Name;select BildID from T where ...;" it is the text between
                                // the first and second semicolons.
                                string[] teile = line.Split(';');
                                _geleseneSqlAbfrageInRohformat = UnFlatString(teile[1]);
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    ShowError("Die angegebene PQL-Datei " + name + " existiert nicht.");
                }
                // When the file does not exist zeile stays 0, so with an index of 1 or more this
                // message follows the missing-file message.
                if (index > zeile)
                {
                    ShowError("Angegebener Index im PQL File zu groß. Es wurden  " + zeile + " Queries gelesen.");
                }
            }

            return false;
        }

        /// <summary>
        /// Validates the query and builds _sqlAbfrage. A query without BildID becomes a report as
        /// it is. A BildID query must start with "select BildID from", have a WHERE clause that
        /// mentions BildID, and is turned into an INSERT of user id and picture id, either DISTINCT
        /// or ordered by log date and limited by XLOGASC/XLOGDESC.
        /// </summary>
        private bool GenerateSql(string sql)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(sql))
                {
                    ShowWarning("Es wurde noch keine Abfrage eingegeben!");
                    return false;
                }

                // entferne ; und ersetze Zeilenumbrüche durch Leerzeichen
                string tempPql = sql.Replace(';', ' ');
                // ConvertSql uppercases keywords and restores line breaks, and those breaks are
                // then flattened to spaces so the string searches below see one line.
                tempPql = ConvertSql(tempPql).Replace(Environment.NewLine, " ");

                // Any text without BildID anywhere is treated as a report and returned after a
                // second normalisation.
                if (!tempPql.Contains("BildID"))
                {
                    _isSqlReport = true;
                    _sqlAbfrage = ConvertSql(tempPql);
                    return true;
                }
                // The first "where" in any case marks where the table list ends and the condition
                // starts.
                int wherePos = tempPql.IndexOf("where", System.StringComparison.CurrentCultureIgnoreCase);
                if (wherePos == -1)
                {
                    ShowWarning("Es wurde keine WHERE Bedingung angegeben!");
                    return false;
                }

                if (!tempPql.StartsWith("select BildID from", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    ShowWarning("Jede Anfrage muss beginnen mit: select BildID from!");
                    return false;
                }

                // For "SELECT BildID FROM LOGBOOK log WHERE ..." the text before WHERE, uppercased
                // and trimmed, is "SELECT BILDID FROM LOGBOOK LOG". Its first 19 characters are
                // the "SELECT BILDID FROM " prefix, leaving "LOGBOOK LOG".
                string tableName = tempPql.Substring(0, wherePos).ToUpper().Trim();
                if (tableName.Length <= 19)
                {
                    ShowWarning("Es wurde keine Tabelle im FROM-Teil angegeben.");
                    return false;
                }
                // The table part stays uppercased, which the later "LOGBOOK LOG" check relies on.
                tableName = tableName.Substring(19);

                // Skipping six characters passes over "where" and the space after it.
                string whereBedingung = tempPql.Substring(wherePos + 6);
                if (!whereBedingung.Contains("BildID"))
                {
                    ShowWarning("In jeder WHERE Bedingung muss nach BildID gesucht werden!");
                    return false;
                }

                // BildID in the condition is rebound to the id of the BILD alias xbild joined
                // below.
                whereBedingung = whereBedingung.Replace("BildID", "xbild.id");

                // Target table depends on the mode. The CrossCall statements below add a constant
                // third column 0 to each inserted row.
                string beginSql = "INSERT INTO MARKIERUNG SELECT ";
                if (_options.CrossCall)
                    beginSql = "INSERT INTO T_MARKIERUNG SELECT ";

                // The row limit is the last space-separated word of the condition; for "...
                // XLOGDESC 10" it is "10".
                string xLogZAHL = whereBedingung.Substring(whereBedingung.LastIndexOf(' ') + 1);

                // The keywords count only when followed by a space. Both then need a row count and
                // the LOGBOOK table under alias log, whose date column the ordering uses.
                if (whereBedingung.ToUpper().Contains("XLOGASC ") ||
                    whereBedingung.ToUpper().Contains("XLOGDESC "))
                {
                    if (String.IsNullOrEmpty(xLogZAHL))
                    {
                        ShowWarning(
                            "Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe der zu berücksichtigenden Zeilen");
                        return false;
                    }
                    if (!tableName.ToUpper().Contains("LOGBOOK LOG"))
                    {
                        ShowWarning("Problem mit XLOGASC/XLOGDESC: Es fehlt die Angabe von Tabelle LOGBOOK log");
                        return false;
                    }
                }

                // Everything before the last XLOGASC stays as the inner condition. The inner
                // DISTINCT rows of user, picture and log date are ordered by date ascending, and
                // only the first xLogZAHL rows are inserted.
                if (whereBedingung.ToUpper().Contains("XLOGASC "))
                {
                    var xLogAscIndex = whereBedingung.ToUpper().LastIndexOf("XLOGASC ", System.StringComparison.Ordinal);

                    if (_options.CrossCall)
                    {
                        _sqlAbfrage =
                            beginSql +
                            "userid, bildid,0  FROM ( " +
                            "SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                            tableName +
                            " WHERE xuser.login=user AND " +
                            whereBedingung.Substring(0, xLogAscIndex) + ") AS xxx " +
                            "ORDER BY xdate ASC FETCH FIRST " + xLogZAHL +
                            " ROWS ONLY";
                    }
                    else
                    {
                        _sqlAbfrage =
                            beginSql +
                            "userid, bildid  FROM ( " +
                            "SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                            tableName +
                            " WHERE xuser.login=user AND " +
                            whereBedingung.Substring(0, xLogAscIndex) + ") AS xxx " +
                            "ORDER BY xdate ASC FETCH FIRST " + xLogZAHL +
                            " ROWS ONLY";
                    }
                }
                else if (whereBedingung.ToUpper().Contains("XLOGDESC "))
                {
                    // Same construction as the XLOGASC branch, but ordered by log date descending.
                    var xLogDescIndex = whereBedingung.ToUpper().LastIndexOf("XLOGDESC ", System.StringComparison.Ordinal);

                    if (_options.CrossCall)
                    {
                        _sqlAbfrage =
                            beginSql +
                            "userid, bildid,0  FROM ( " +
                            "SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                            tableName +
                            " WHERE xuser.login=user AND " +
                            whereBedingung.Substring(0, xLogDescIndex) + ") AS xxx " +
                            "ORDER BY xdate desc FETCH FIRST " + xLogZAHL +
                            " ROWS ONLY";
                    }
                    else
                    {
                        _sqlAbfrage =
                            beginSql +
                            "userid, bildid  FROM ( " +
                            "SELECT DISTINCT xuser.id as userid, xbild.id as bildid, log.date as xdate FROM USER xuser, BILD xbild, " +
                            tableName +
                            " WHERE xuser.login=user AND " +
                            whereBedingung.Substring(0, xLogDescIndex) + ") AS xxx " +
                            "ORDER BY xdate desc FETCH FIRST " + xLogZAHL +
                            " ROWS ONLY";
                    }
                }
                else
                {
                    // Without an ordering keyword the picture ids are inserted DISTINCT from the
                    // join of USER, BILD and the given tables.
                    beginSql += " DISTINCT ";

                    if (_options.CrossCall)
                    {
                        _sqlAbfrage = beginSql + "xuser.id, xbild.id,0 from USER xuser, BILD xbild, " +
                        tableName + " WHERE xuser.login=user AND " + whereBedingung;
                    }
                    else
                    {
                        _sqlAbfrage = beginSql + "xuser.id, xbild.id from USER xuser, BILD xbild, " +
                                      tableName + " WHERE xuser.login=user AND " + whereBedingung;
                    }

                    // Reaching here with XLOGASC or XLOGDESC still in the SQL means the keyword
                    // was not followed by a space, so it did not match the branches above.
                    if (_sqlAbfrage.ToUpper().Contains("XLOGASC") ||
                        _sqlAbfrage.ToUpper().Contains("XLOGDESC"))
                    {
                        ShowWarning(
                            "Problem mit XLOGASC/XLOGFIRST: Es fehlt ein Leerzeichen zwischen der Angabe der zu berücksichtigenden Zeilen");
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Normalises query text. Quoted literals are masked with numbered tokens, brackets are
        /// padded, known lowercase keywords framed by spaces are uppercased, runs of whitespace are
        /// collapsed, and then the literals and line breaks are put back unchanged.
        /// </summary>
        private static string ConvertSql(string query)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The leading space lets a keyword at the very start match the space-framed
                // patterns below.
                string result = " " + query;
                // CRLF pairs become a "<X>" marker so the whitespace collapse keeps them and they
                // can be restored at the end.
                result = result.Replace("\r\n", " <X> ");

                var replaceMent = new Dictionary<string, string>();
                int count = 0;
                // Lazy matching takes each single-quoted literal separately. In "x = 'a and b'"
                // the literal becomes "--Parameter 0--", so its " and " is not uppercased.
                var compareRegex = new Regex(@"\'(.*?)\'");
                foreach (Match match in compareRegex.Matches(result))
                {
                    string token = "--" + "Parameter " + count + "--";
                    replaceMent[token] = match.Value;
                    ++count;
                    var sqlString = new Regex(Regex.Escape(match.Value));
                    // Only the first remaining occurrence is replaced, so each equal literal that
                    // appears again gets its own token on a later match.
                    result = sqlString.Replace(result, token, 1);
                }

                result = result.Replace("\t", " ");
                result = result.Replace("(", " ( ");
                result = result.Replace(")", " ) ");
                // Only exact lowercase words with a space on each side change, so "Select" or
                // "select(" before padding stay as they are.
                result = result.Replace(" select ", " SELECT ");
                result = result.Replace(" from ", " FROM ");
                result = result.Replace(" where ", " WHERE ");
                result = result.Replace(" and ", " AND ");
                result = result.Replace(" distinct ", " DISTINCT ");
                result = result.Replace(" or ", " OR ");
                result = result.Replace(" in ", " IN ");
                result = result.Replace(" is ", " IS ");
                result = result.Replace(" as ", " AS ");
                result = result.Replace(" by ", " BY ");
                result = result.Replace(" null ", " NULL ");
                result = result.Replace(" case ", " CASE ");
                result = result.Replace(" when ", " WHEN ");
                result = result.Replace(" else ", " ELSE ");
                result = result.Replace(" count ", " COUNT ");
                result = result.Replace(" order ", " ORDER ");
                result = result.Replace(" group ", " GROUP ");
                result = result.Replace(" having ", " HAVING ");
                result = result.Replace(" concat ", " CONCAT ");
                result = result.Replace(" year ", " YEAR ");
                result = result.Replace(" month ", " MONTH ");
                result = result.Replace(" day ", " DAY ");
                result = result.Replace(" char ", " CHAR ");
                // Space-framed insert, update and delete are replaced by the text "???".
                result = result.Replace(" insert ", " ??? ");
                result = result.Replace(" update ", " ??? ");
                result = result.Replace(" delete ", " ??? ");
                // Padding and the replacements leave double spaces, which are collapsed here into
                // one space each.
                result = Regex.Replace(result, @"\s\s+", " ");
                result = result.Trim();


                // Each token is swapped back, first occurrence only, for the literal it masked.
                foreach (string key in replaceMent.Keys)
                {
                    var sqlString = new Regex(Regex.Escape(key));
                    result = sqlString.Replace(result, replaceMent[key], 1);
                }

                // Each "<X>" marker becomes "\r\n" again, and any spaces that the collapse left
                // around it remain.
                result = result.Replace("<X>", "\r\n");

                Logger.Debug("Convert SQL: " + result);

                return result;
            }
        }

        /// <summary>
        /// Counts which of $1 to $9 occur at least once, not how often, so "$1 and $3" gives 2.
        /// </summary>
        private static int GetCountNeededParameters(string miveniaAnfrage)
        {
            int tempAnzahlParameter = 0;
            using (LogManager.GetTracer(Logger))
            {
                if (miveniaAnfrage.Contains("$1")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$2")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$3")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$4")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$5")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$6")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$7")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$8")) tempAnzahlParameter++;
                if (miveniaAnfrage.Contains("$9")) tempAnzahlParameter++;
            }
            return tempAnzahlParameter;
        }

        /// <summary>
        /// Counts the non-empty parameter options wherever they sit, so Parameter1 and Parameter3
        /// give 2.
        /// </summary>
        private int GetGivenParameters()
        {
            using (LogManager.GetTracer(Logger))
            {
                int anzahlParameter = 0;

                if (!String.IsNullOrEmpty(_options.Parameter1)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter2)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter3)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter4)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter5)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter6)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter7)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter8)) anzahlParameter++;
                if (!String.IsNullOrEmpty(_options.Parameter9)) anzahlParameter++;

                return anzahlParameter;
            }
        }

        /// <summary>
        /// Returns false if any placeholder is left. Otherwise it stores the ConvertSql-normalised
        /// SQL in _sqlAbfrage.
        /// </summary>
        private bool CheckParameter(string miveniaAnfrage)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (miveniaAnfrage.Contains("$1") ||
                    miveniaAnfrage.Contains("$2") ||
                    miveniaAnfrage.Contains("$3") ||
                    miveniaAnfrage.Contains("$4") ||
                    miveniaAnfrage.Contains("$5") ||
                    miveniaAnfrage.Contains("$6") ||
                    miveniaAnfrage.Contains("$7") ||
                    miveniaAnfrage.Contains("$8") ||
                    miveniaAnfrage.Contains("$9"))
                {
                    return false;
                }

                _sqlAbfrage = ConvertSql(miveniaAnfrage);
            }
            return true;
        }

        /// <summary>
        /// Replaces placeholders in order and stops at the first empty parameter. With Parameter1
        /// and Parameter3 set but Parameter2 empty only $1 is replaced, and $3 then makes
        /// CheckParameter fail.
        /// </summary>
        private void ParmeterEinsetzen(string miveniaAnfrage)
        {
            using (LogManager.GetTracer(Logger))
            {
                string tempSql = miveniaAnfrage;

                Logger.Info("Parameter werden ersetzt in " + tempSql);

                if (!String.IsNullOrEmpty(_options.Parameter1))
                {
                    tempSql = ReplaceParameterValue(tempSql, 1, _options.Parameter1);

                    if (!String.IsNullOrEmpty(_options.Parameter2))
                    {
                        tempSql = ReplaceParameterValue(tempSql, 2, _options.Parameter2);

                        if (!String.IsNullOrEmpty(_options.Parameter3))
                        {
                            tempSql = ReplaceParameterValue(tempSql, 3, _options.Parameter3);

                            if (!String.IsNullOrEmpty(_options.Parameter4))
                            {
                                tempSql = ReplaceParameterValue(tempSql, 4, _options.Parameter4);

                                if (!String.IsNullOrEmpty(_options.Parameter5))
                                {
                                    tempSql = ReplaceParameterValue(tempSql, 5, _options.Parameter5);

                                    if (!String.IsNullOrEmpty(_options.Parameter6))
                                    {
                                        tempSql = ReplaceParameterValue(tempSql, 6, _options.Parameter6);

                                        if (!String.IsNullOrEmpty(_options.Parameter7))
                                        {
                                            tempSql = ReplaceParameterValue(tempSql, 7, _options.Parameter7);

                                            if (!String.IsNullOrEmpty(_options.Parameter8))
                                            {
                                                tempSql = ReplaceParameterValue(tempSql, 8, _options.Parameter8);

                                                if (!String.IsNullOrEmpty(_options.Parameter9))
                                                {
                                                    tempSql = ReplaceParameterValue(tempSql, 9, _options.Parameter9);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Each pair of spaces left by removed annotations is halved here.
                _sqlAbfrage = tempSql.Replace("  ", " ");
            }
        }

        /// <summary>
        /// A placeholder may carry an annotation in angle brackets, as in "$1&lt;Nummer&gt;". The
        /// annotation text is found, every "&lt;Nummer&gt;" is removed, and every "$1" is replaced
        /// by the value, so "id = $1&lt;Nummer&gt;" with value 42 becomes "id = 42".
        /// </summary>
        private static string ReplaceParameterValue(string anfrageString, int parameterNumber, string parameterValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                string tempEhValue = "";
                // The greedy leading ".*" makes the match pick the last "$N<...>" on the first
                // line of the string.
                if (Regex.IsMatch(anfrageString, @"^.*\$" + parameterNumber + "<.*?>"))
                {
                    tempEhValue = Regex.Match(anfrageString, @"^.*\$" + parameterNumber + "<(.*?)>").Groups[1].Value;
                }

                if (!string.IsNullOrEmpty(tempEhValue))
                {
                    anfrageString = anfrageString.Replace("<" + tempEhValue + ">", "");
                }

                // Plain replace, so the value is inserted as given and every occurrence of "$N" is
                // replaced.
                string tempResult = anfrageString.Replace("$" + parameterNumber, parameterValue);

                Logger.Info("Austausch von Parameter mit Wert " + parameterNumber + " --> " + tempResult);

                return tempResult;
            }
        }

        /// <summary>
        /// Runs the marking INSERT, reports the hit count, then checks the label options and
        /// applies them to the marked pictures.
        /// </summary>
        private void ExecuteQuery()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(_sqlAbfrage))
                {
                    ShowError("Es muss erst eine Anfrage generiert werden!");
                    return;
                }

                // SQL of 4000 characters or more is rejected before execution.
                if (_sqlAbfrage.Length >= 4000)
                {
                    ShowError("Die Anfrage ist zu lang!");
                    return;
                }

                long anzahlTreffer = 0;

                // Outside CrossCall, markings are cleared first unless KeepBefore is set. In
                // CrossCall mode the temporary markings are always cleared and KeepBefore is
                // ignored.
                if (!_options.CrossCall)
                {
                    if (_options.KeepBefore)
                    {
                        ShowInfo("Behalte alle Markierungen vor Query");
                    }
                    else
                    {
                        ShowInfo("Entferne alle Markierungen vor Query");
                        Core.MarkierungenEntfernen();
                    }
                }
                else
                {
                    if (_options.KeepBefore)
                    {
                        ShowInfo("Das Behalten aller Markierungen vor Query hat bei Option X keinen Effekt");
                    }
                    Core.TempMarkierungenEntfernen();
                }

                // Core.Query fills anzahlTreffer through ref. In CrossCall mode the count is taken
                // from Core.AnzahlTempMarkiert instead.
                if (Core.Query(_sqlAbfrage, ref anzahlTreffer))
                {
                    if (_options.CrossCall)
                        anzahlTreffer = Core.AnzahlTempMarkiert;

                    ShowInfo("Es wurden " + anzahlTreffer + " Bilder  gefunden.");
                }
                else
                {
                    ShowError("Die Anfrage ist fehlerhaft: " + _sqlAbfrage);
                }

                // Labelling is skipped when the count is zero or less.
                if (anzahlTreffer <= 0) return;

                // Keywords are comma-separated. Every keyword longer than 59 characters is
                // reported, and then no labels at all are written.
                if (!String.IsNullOrEmpty(_options.Keywords))
                {
                    // ist schlagwort zu lang?
                    string[] keywords = _options.Keywords.Split(',');
                    bool ok = false;
                    foreach (var keyword in keywords)
                    {
                        if (keyword.Length > 59)
                        {
                            ShowError("Das angegebene Schlagwort " + keyword + " ist zu lang. Es dfürfen maxumal 59 Zeichen verwendet werden.");
                            ok = true;
                        }
                    }
                    if (ok) return;
                    ShowInfo("Beschrifte markierte Bilder mit den Schlagworten: " + _options.Keywords);
                }

                if (!String.IsNullOrEmpty(_options.Persons))
                {
                    // Persons are semicolon-separated "first,last" pairs, such as "A,B;C,D". A
                    // malformed entry stops the loop at once, while every length violation is
                    // reported.
                    string[] personen = _options.Persons.Split(';');
                    bool ok = false;

                    foreach (var person in personen)
                    {
                        string[] teile = person.Split(',');
                        if (teile.Length != 2)
                        {
                            ShowError("Der angegebene Name " + person + " entspricht nicht dem geforderten Format Vorname,Nachname.");
                            ok = true;
                            break;
                        }
                        if (teile[0].Length > 24 || teile[1].Length > 34)
                        {
                            ShowError("Der angegebene Name " + person + " ist zu lang. Vorname max 24 Zeichen, Nachname max 34 Zeichen.");
                            ok = true;
                        }
                    }

                    if (ok) return;

                    ShowInfo("Beschrifte markierte Bilder mit den Personen: " + _options.Persons);
                }

                // Categories are comma-separated. Every entry longer than 29 characters is
                // reported before nothing is labelled.
                if (!String.IsNullOrEmpty(_options.Categories))
                {
                    // ist kategorie zu lang?
                    string[] categories = _options.Categories.Split(',');
                    bool ok = false;
                    foreach (var category in categories)
                    {
                        if (category.Length > 29)
                        {
                            ShowError("Die angegebene Kategorie " + category + " ist zu lang. Es dfürfen maxumal 29 Zeichen verwendet werden.");
                            ok = true;
                        }
                    }
                    if (ok) return;
                    ShowInfo("Beschrifte markierte Bilder mit den Kategorien: " + _options.Categories);
                }

                // Locations are comma-separated, and entries over 29 characters stop labelling.
                if (!String.IsNullOrEmpty(_options.Locations))
                {
                    string[] locations = _options.Locations.Split(',');
                    bool ok = false;
                    foreach (var loc in locations)
                    {
                        if (loc.Length > 29)
                        {
                            ShowError("Der angegebene Ort " + loc + " ist zu lang. Es dfürfen maxumal 64 Zeichen verwendet werden.");
                            ok = true;
                        }
                    }
                    if (ok) return;
                    ShowInfo("Beschrifte markierte Bilder mit den Orten: " + _options.Locations);
                }

                // All four label strings go to one call only after each non-empty option passed
                // its checks above.
                if (!String.IsNullOrEmpty(_options.Persons) ||
                    !String.IsNullOrEmpty(_options.Keywords) ||
                    !String.IsNullOrEmpty(_options.Categories) ||
                    !String.IsNullOrEmpty(_options.Locations))
                {
                    if (Core.MarkierteBilderBeschriften(_options.Persons, _options.Keywords, _options.Categories, _options.Locations))
                    {
                        ShowInfo("Es wurden " + anzahlTreffer + " Bilder  erfolgreich beschriftet.");
                    }
                    else
                    {
                        ShowError("Fehler beim Beschriften.");
                    }
                }
            }
        }

        /// <summary>
        /// Runs a report query through Core.ArbitraryQuery, which writes rows to a private log
        /// file. In CrossCall mode the rows are copied into queryResult.txt; otherwise they go to
        /// the console or to ResultsFile.
        /// </summary>
        private void ExecuteReport()
        {
            using (LogManager.GetTracer(Logger))
            {
                string pathOutPut = LogManager.GetPrivateLogfile("lorneRaResult.txt");

                // The report file is checked with Io.VerifyDeleteFileFullAccess before the query
                // writes it.
                if (!Io.VerifyDeleteFileFullAccess(pathOutPut)) return;

                long anzahlTreffer = 0;

                if (Core.ArbitraryQuery(_sqlAbfrage, pathOutPut, ref anzahlTreffer))
                {
                    if (File.Exists(pathOutPut))
                    {
                        string tempMessage = "Es wurden " + anzahlTreffer + " Sätze gefunden.";

                        Logger.Debug(tempMessage);

                        // In CrossCall mode the raw report text is appended to queryResult.txt
                        // without the hit-count message.
                        if (_options.CrossCall)
                        {
                            _streamWriter.Write(File.ReadAllText(pathOutPut, Encoding.Default));

                        }
                        else
                        {
                            // The hit count goes straight to the console here, not through
                            // ShowInfo.
                            Console.WriteLine(tempMessage);
                            var result = new StringBuilder();

                            using (StreamReader sr = new StreamReader(new FileStream(pathOutPut, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
                            {
                                string line;

                                // Each row is trimmed before being collected.
                                while ((line = sr.ReadLine()) != null)
                                {
                                    line = line.Trim();
                                    result.AppendLine(line);
                                }
                            }
                            // A results file is written only when hits exist. An existing file is
                            // kept and the run stops unless OverwriteResults is set.
                            if (!String.IsNullOrEmpty(_options.ResultsFile) && anzahlTreffer > 0)
                            {
                                if (File.Exists(_options.ResultsFile) && !_options.OverwriteResults)
                                {
                                    ShowError("Die Ergenisdatei exsistiert bereits und overwriteResults wurde nicht angebeben!");
                                    return;
                                }
                                using (TextWriter outFilestream = new StreamWriter(_options.ResultsFile, false, Encoding.Default))
                                {
                                    outFilestream.WriteLine(result.ToString());
                                }
                                ShowInfo("Ergebnisdatei " + _options.ResultsFile + " gespeichert.");
                            }
                            else
                            {
                                if (anzahlTreffer > 0)
                                    ShowInfo(result.ToString());
                            }
                        }
                    }
                    else
                    {
                        ShowError("Keine Ergebnisse von der Datenbank erhalten!");
                    }

                }
                else
                {
                    ShowError("Datenbankabfrage nicht erfolgreich!");
                }
            }
        }
    }
}

/*
 * Provides static operations on the picture database: free-form report queries, top and related
 * terms, bulk labelling of marked pictures, logbook maintenance, last-change information and links
 * between terms. ExecuteQueryReport is the hub for query text. It runs the query console
 * in-process under a LorneRaSemaphore lock and reads the rows back from the shared results file.
 * ExecuteQuery, ExecuteRunFetch, Query<T> and the last-change properties build on it, and
 * ExecuteQuery and ExecuteRunFetch share one static row cursor. The other methods wrap
 * native-style calls that return 0 on success and fill ref parameters; they log failures and map
 * them to false, empty results or defaults instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using com.mivenia.core.link;
using com.mivenia.core.util;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core {
    public partial class Core {
        /// <summary>
        /// Runs a query through the query console and returns its data rows, trimmed and without
        /// the two header lines. It returns null when a precondition fails: no database connection,
        /// old results that cannot be removed, more than nine parameters, a missing QueryPath file,
        /// or an old results file that cannot be deleted. If the console produces no results file,
        /// it returns an empty list instead.
        /// </summary>
        public static List<string> ExecuteQueryReport(string queryString, params object[] parameters) {
            using (LogManager.GetTracer(Logger)) {
                List<string> _ret;

                // The lock is held for the whole run because each call deletes, writes and reads
                // the same results file. Every early return below leaves through this using block.
                using (LorneRaSemaphore _lock = LorneRaSemaphore.Access("ExecuteQueryReport 1")) {

                    if (!IsDbConnected) {
                        Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es besteht keine Verbindung zur Datenbank");
                        return null;
                    }


                    // Results of the previous query are cleared first; if that reports failure, no
                    // query is started.
                    if (!QueryResultsEntfernen()) {
                        Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Entfernen der vorigen Ergebnisse fehlgeschlagen");
                        return null;
                    }

                    const int MaximaleParameter = 9;

                    // PQL kennt maximal 9 Parameter
                    if (parameters.Length > MaximaleParameter) {
                        Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es dürfen maximal " + MaximaleParameter + " Parameter verwendet werden, angegeben wurden " + parameters.Length);
                        return null;
                    }


                    // ReSharper disable AssignNullToNotNullAttribute
                    if (!File.Exists(QueryPath)) {
                        // ReSharper restore AssignNullToNotNullAttribute
                        Logger.ErrorFormat("Fehler beim Ausführen einer individuellen Abfrage (Report): mivenia Query {0} existiert nicht.", QueryPath);
                        return null;
                    }

                    // Used only to build the log text; the real values go to the console as
                    // separate entries in arguments.
                    string ParameterList;

                    // Deleting the old file means any results file read after Run comes from this
                    // run and not from an earlier one.
                    if (File.Exists(QueryResultsfilename)) {

                        try {
                            File.Delete(QueryResultsfilename);
                        } catch (Exception ex) {
                            Logger.ErrorFormat("Fehler beim Zugriff auf die Datei {0}: Fehlermeldung:{1}", QueryResultsfilename, ex.Message);
                            return null;
                        }
                    }

                    // Each value is an argument of its own, so spaces and quotes in it stay part
                    // of the value.
                    var arguments = new List<string> { "-U", _connectedUser, "-P", _connectedUserPassword, "-X", "-x", "-A", "-S", queryString };

                    // Starts as a single space, so with no parameters the log shows a blank in the
                    // parameter slot.
                    ParameterList = " ";

                    // Example: parameters "a" and "b" produce -1 "a" -2 "b" for the log and the
                    // same switches and values after the query string.
                    if (parameters.Length != 0) {
                        int CurrentIndex = 1;
                        foreach (var parameter in parameters) {

                            // Each value is wrapped in quotes only in this log text; the argument
                            // added below holds the bare value.
                            ParameterList = ParameterList + " -" + CurrentIndex.ToString(CultureInfo.InvariantCulture).Trim() + " \"" + parameter + "\"";
                            // Trimming removes the single leading space the list starts with, so
                            // the logged text begins directly with -1.
                            ParameterList = ParameterList.Trim();
                            arguments.Add("-" + CurrentIndex.ToString(CultureInfo.InvariantCulture));
                            // Convert.ToString turns a boxed number such as a uint into its
                            // decimal text, so the overloads that pass numbers end up with plain
                            // digits.
                            arguments.Add(Convert.ToString(parameter));
                            CurrentIndex++;
                        }
                    }


                    // The password is replaced by *** so that it never reaches the log.
                    Logger.InfoFormat("Starte mivenia Query Report: DB User: {0}, DB Passwort: {1}, PQL Abfrage: {2}, Parameter: {3}", _connectedUser, "***", queryString, ParameterList);

                    var consoleOptions = new query.QueryCmdLineOptions();
                    var args = arguments.ToArray();
                    // Parser messages go to the standard error stream.
                    cmdline.parser.ICommandLineParser parser = new cmdline.parser.CommandLineParser(new cmdline.parser.CommandLineParserSettings(Console.Error));
                    // If the arguments do not parse, no query runs. The outcome then depends only
                    // on the results file, which the delete step above has already removed.
                    if (parser.ParseArguments(args, consoleOptions)) {
                        query.QueryConsole queryConsole = new query.QueryConsole(consoleOptions);
                        // Runs in the current process and in this thread, so the results file is
                        // complete once Run returns.
                        queryConsole.Run();
                    }

                    var _output = new List<string>();


                    if (File.Exists(QueryResultsfilename)) {

                        Logger.DebugFormat("LorneRaResults gefunden: {0}.", QueryResultsfilename);

                        var CurrentLine = 0;
                        // Read with Encoding.Default, the platform default encoding, so non-ASCII
                        // characters come out right only if the console writes the file in that
                        // same encoding.
                        using (TextReader reader = new StreamReader(QueryResultsfilename, Encoding.Default)) {
                            while (true) {
                                var readline = reader.ReadLine();

                                if (readline == null) {
                                    break;
                                }
                                    
                                CurrentLine++;
                                // Die ersten 2 Zeilen der Datei enthalten die Tabellenüberschriften
                                if (CurrentLine > 2) {
                                    // The first empty data line ends the table, and anything after
                                    // it is dropped. Example: lines H1, H2, "a ", "b", "", "x"
                                    // give the rows ["a", "b"].
                                    if (string.IsNullOrEmpty(readline)) {
                                        break;
                                    }
                                    _output.Add(readline.Trim());
                                }
                            }
                            // CurrentLine counts header lines too, so with two data rows and no
                            // blank line the log shows 4.
                            Logger.DebugFormat("Es wurden {0} Zeilen gelesen.", CurrentLine);
                        }
                    } else {
                        Logger.WarnFormat("LorneRaResults nicht gefunden: {0}.", QueryResultsfilename);
                    }

                    // Released explicitly on the success path; the early returns rely on disposing
                    // the lock.
                    _lock.Done();

                    _ret = _output;
                }
                return _ret;
            }
        }

        /// <summary>
        /// Zeilen und Position des Cursors von ExecuteQuery/ExecuteRunFetch. Es gibt nur einen Cursor
        /// je Prozess: eine neue Abfrage ersetzt die Zeilen der vorigen.
        /// </summary>
        private static List<string> _fetchRows = new List<string>();
        /// <summary>
        /// Index of the next row that ExecuteRunFetch will deliver; ExecuteQuery resets it to 0,
        /// and it runs from 0 to _fetchRows.Count.
        /// </summary>
        private static int _fetchIndex;

        /// <summary>
        /// Führt die Abfrage aus und liefert in value die erste Zeile. Rückgabe: Anzahl der Zeilen ab
        /// der gelieferten, 0 wenn es keine (weitere) Zeile gibt.
        /// </summary>
        public static uint ExecuteQuery(string queryString, out string value) {
            // A failed report (null) becomes an empty list, so the caller sees 0 and an empty
            // value, the same as for a query with no rows.
            _fetchRows = ExecuteQueryReport(queryString) ?? new List<string>();
            _fetchIndex = 0;
            return ExecuteRunFetch(out value);
        }

        /// <summary>
        /// Wie ExecuteQuery(string, out string), mit dem Wert für den Parameter $1.
        /// </summary>
        public static uint ExecuteQuery(string queryString, uint parameter, out string value) {
            // The uint is passed as the value of the first parameter switch, -1, in
            // ExecuteQueryReport.
            _fetchRows = ExecuteQueryReport(queryString, parameter) ?? new List<string>();
            _fetchIndex = 0;
            return ExecuteRunFetch(out value);
        }

        /// <summary>
        /// Liefert in value die nächste Zeile der letzten ExecuteQuery; Rückgabe wie dort.
        /// </summary>
        public static uint ExecuteRunFetch(out string value) {
            // Past the end, value becomes an empty string and the result is 0. Calling again keeps
            // returning 0 until ExecuteQuery loads new rows.
            if (_fetchIndex >= _fetchRows.Count) {
                value = string.Empty;
                return 0;
            }
            value = _fetchRows[_fetchIndex++];
            // The index has already moved on, so the +1 counts the row just delivered. With 3 rows
            // the calls return 3, 2, 1 and then 0.
            return (uint)(_fetchRows.Count - _fetchIndex + 1);
        }

        /// <summary>
        /// Liefert die erste Spalte der Abfrage als Werte vom Typ T; Zeilen, die sich nicht umwandeln
        /// lassen, werden übergangen. null, wenn die Abfrage scheitert.
        /// </summary>
        private static List<T> Query<T>(string queryString) {
            // Each report row is taken whole as the first column.
            List<string> rows = ExecuteQueryReport(queryString);
            if (rows == null)
                return null;
            var values = new List<T>();
            foreach (string row in rows) {
                try {
                    // Conversion uses the invariant culture, so decimals need a dot. Only a
                    // FormatException skips a row; other conversion exceptions, such as overflow
                    // or an invalid cast, reach the caller.
                    values.Add((T)Convert.ChangeType(row, typeof(T), CultureInfo.InvariantCulture));
                } catch (FormatException) {
                    Logger.WarnFormat("Abfrageergebnis {0} ist kein {1}", row, typeof(T).Name);
                }
            }
            return values;
        }

        private static class EnumerationHelper<T> {
            /// <summary>
            /// Eine gescheiterte Abfrage (null) ergibt eine leere Aufzählung.
            /// </summary>
            public static IEnumerable<T> Create(IEnumerable<T> values) {
                return values ?? new List<T>();
            }
        }

        /// <summary>
        /// Returns true only when the underlying call reports 0; an exception is logged and gives
        /// false.
        /// </summary>
        public static bool RebuildWebsurrogateOfMarkedVideos() {
            using (LogManager.GetTracer(Logger)) {
                try {
                    return _removeWebsurrogateOfMarkedVideos() == 0;
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem bei RebuildWebsurrogateOfMarkedVideos: {0}", ex.Message);
                    return false;
                }

            }
        }


        /// <summary>
        /// On success nCountFound holds whatever _lorneRa wrote. If an exception occurs, it is
        /// reset to 0 and the result is false.
        /// </summary>
        public static bool Query(string anfrage, ref long nCountFound) {
            using (LogManager.GetTracer(Logger)) {
                bool _ret = false;
                try {
                    _ret = _lorneRa(anfrage, ref nCountFound) == 0;
                } catch (Exception ex) {
                    Logger.Warn("Fehler bei Query: " + ex.Message);
                    nCountFound = 0;
                }
                return _ret;
            }
        }

        /// <summary>
        /// Unlike Query, an exception leaves nCountFound as it was before the call or as
        /// _lorneRaArbitrary left it.
        /// </summary>
        public static bool ArbitraryQuery(string anfrage, string fileName, ref long nCountFound) {
            using (LogManager.GetTracer(Logger)) {
                bool _ret = false;
                try {
                    _ret = _lorneRaArbitrary(anfrage, fileName, ref nCountFound) == 0;
                } catch (Exception ex) {
                    Logger.Warn("Fehler bei ArbitraryQuery: " + ex.Message);
                }
                return _ret;
            }
        }


        /// <summary>
        /// True only when _clearTempMarks reports 0; exceptions are logged and give false.
        /// </summary>
        public static bool TempMarkierungenEntfernen() {
            using (LogManager.GetTracer(Logger)) {
                bool _ret = false;
                try {
                    _ret = _clearTempMarks() == 0;
                } catch (Exception ex) {
                    Logger.Error("Problem bei TempMarkierungenEntfernen : " + ex.Message);
                }
                return _ret;
            }

        }



        #region Top begriffe

        /// <summary>
        /// Fetches the top terms for one item type and optional date bounds. The raw result is a
        /// '~'-separated list of '#'-separated fields. Any exception is logged and ends parsing,
        /// and the terms collected up to that point are returned as an array.
        /// </summary>
        public static IEnumerable<BegriffMitVorkommen> GetTopBegriffe(ItemType typ, int anzahl, string datumVon, string datumBis) {
            using (LogManager.GetTracer(Logger)) {
                var _result = new List<BegriffMitVorkommen>();
                try {
                    var _ret = string.Empty;
                    int _retVal;
                    switch (typ) {
                    case ItemType.Schlagwort:
                        // Each helper fills _ret through ref; a return value other than 0 leaves
                        // _result empty.
                        _retVal = _getFavoritenListWorte(ref _ret, datumVon, datumBis, anzahl);
                        break;

                    case ItemType.Ort:
                        _retVal = _getFavoritenListOrte(ref _ret, datumVon, datumBis, anzahl);
                        break;

                    case ItemType.Kategorie:
                        _retVal = _getFavoritenListKategorien(ref _ret, datumVon, datumBis, anzahl);
                        break;

                    case ItemType.Person:
                        _retVal = _getFavoritenListPersons(ref _ret, datumVon, datumBis, anzahl);
                        break;

                    default:
                        Logger.Error("Fehler in GetTopBegriffe (unbekannter Typ): " + typ);
                        // An unknown type is treated like a failed call, so the result is an empty
                        // array.
                        _retVal = 1;
                        break;
                    }

                    if (_retVal == 0) {
                        var _begriffe = _ret.Split('~');

                        foreach (var _begriff in _begriffe) {
                            // Field 0 is never used; only the later fields carry the term and its
                            // count.
                            var _splitted = _begriff.Split('#');
                            switch (_splitted.Length) {
                            case 3:
                                // begriff nicht in der form a,b
                                _result.Add(new BegriffMitVorkommen(_splitted[1], _splitted[2]));
                                break;
                            case 4:
                                // aparter Person, der InsertOrder wird noch angewendet
                                _result.Add(
                                    SortNamesByLastName
                                        ? new BegriffMitVorkommen(_splitted[2] + "," + _splitted[1], _splitted[3])
                                        : new BegriffMitVorkommen(_splitted[1] + "," + _splitted[2], _splitted[3]));
                                break;
                            default:
                                // Entries with any other number of fields are skipped, for example
                                // an empty piece left after a trailing '~'.
                                break;
                            }
                        }
                    }
                } catch (Exception ex) {
                    Logger.Error("Fehler in GetTopBegriffe: " + ex.Message);
                }
                return _result.ToArray();
            }
        }

        public static IEnumerable<BegriffMitVorkommen> GetTopBegriffe(ItemType typ, int anzahl) {
            // Null bounds pass no date restriction to the helper.
            return GetTopBegriffe(typ, anzahl, null, null);
        }

        public static IEnumerable<BegriffMitVorkommen> GetTopBegriffe(ItemType typ) {
            return GetTopBegriffe(typ, 1000, null, null);  // 1000 ist eine "unendlich große Zahl"
        }

        #endregion Top begriffe

        #region ZugehoerigeBegriffe


        /// <summary>
        /// Wählt im Bilderpool Bilder (aus) heraus, die zu den angegebenen Basiskriterien passen.
        /// </summary>
        /// <param name="datumVon">Datum "von" oder null</param>
        /// <param name="datumBis">Datum "bis" oder null</param>
        /// <param name="personen">Personen getrennt durch , (nach + und - sortiert)</param>
        /// <param name="worte">Schlagworte getrennt durch , (nach + und - sortiert)</param>
        /// <param name="orte">Orte getrennt durch , (nach + und - sortiert)</param>
        /// <param name="kategorien">Kategorien getrennt durch , (nach + und - sortiert)</param>
        public static void MarkiereBilderZuStandardKriterien(string datumVon, string datumBis, string personen, string worte, string orte, string kategorien) {
            // Builds a dynamicselect command line from the non-empty criteria and hands it to
            // MarkBilderZuKriterien. Any exception is only logged.
            using (LogManager.GetTracer(Logger)) {
                try {
                    var q = "";
                    if (!string.IsNullOrEmpty(personen)) {
                        // Person names go through SwapPersonNames before use, as they do in
                        // GetZugehoerigeBegriffe.
                        q = q + " -p " + SwapPersonNames(personen);
                    }
                    if (!string.IsNullOrEmpty(worte)) {
                        q = q + " -s " + worte;
                    }
                    if (!string.IsNullOrEmpty(orte)) {
                        q = q + " -o " + orte;
                    }
                    if (!string.IsNullOrEmpty(kategorien)) {
                        q = q + " -k " + kategorien;
                    }
                    // A date switch is added only when both bounds are set and equal, so a real
                    // range is not passed on. Example: worte "w" and orte "o" with no dates give
                    // "dynamicselect  -s w -o o".
                    if (!string.IsNullOrEmpty(datumVon) && !string.IsNullOrEmpty(datumBis) && datumVon.Equals(datumBis)) {
                        q = q + " -d " + datumVon;
                    }
                    MarkBilderZuKriterien("dynamicselect " + q);
                } catch (Exception ex) {
                    Logger.Error("Fehler in MarkiereBilderZuStandardKriterien: " + ex.Message);
                }


            }
        }

        /// <summary>
        /// Gets the terms that occur together with the given criteria, keeping only those with a
        /// count of at least mindestAnzahl. Entries look like Begriff#Anzahl. Exceptions are
        /// logged, and the terms added before the failure are returned.
        /// </summary>
        public static IEnumerable<BegriffMitVorkommen> GetZugehoerigeBegriffe(ItemType typ, string datumVon, string datumBis, int mindestAnzahl, string personen, string worte, string orte, string kategorien) {
            using (LogManager.GetTracer(Logger)) {
                var _result = new List<BegriffMitVorkommen>();
                try {
                    var _ret = string.Empty;
                    int _retVal;
                    switch (typ) {
                    case ItemType.Person:
                        // Every type receives the same criteria, and the person names are swapped
                        // by SwapPersonNames in each case.
                        _retVal = _getZugehoerigePersonenMulti_Datum(ref _ret, SwapPersonNames(personen), worte, orte, kategorien, datumVon, datumBis);
                        break;

                    case ItemType.Ort:
                        _retVal = _getZugehoerigeOrteMulti_Datum(ref _ret, SwapPersonNames(personen), worte, orte, kategorien, datumVon, datumBis);
                        break;

                    case ItemType.Kategorie:
                        _retVal = _getZugehoerigeKategorienMulti_Datum(ref _ret, SwapPersonNames(personen), worte, orte, kategorien, datumVon, datumBis);
                        break;

                    case ItemType.Schlagwort:
                        _retVal = _getZugehoerigeWorteMulti_Datum(ref _ret, SwapPersonNames(personen), worte, orte, kategorien, datumVon, datumBis);
                        break;

                    default:
                        Logger.Error("Fehler in GetZugehoerigeBegriffe (unbekannter Typ): " + typ);
                        _retVal = 1;
                        break;
                    }

                    // A result without any '~' is ignored completely, even if it holds a single
                    // well-formed entry.
                    if (_retVal == 0 && !(string.IsNullOrEmpty(_ret)) && _ret.Contains("~")) {

                        var _begriffe = _ret.Split('~');

                        foreach (var _begriff in _begriffe) {

                            // Format ist <Begriff>#<Anzahl>
                            //         Ederauen#1

                            var _details = _begriff.Split('#');

                            // An entry without '#' or with a count that is not numeric throws
                            // here. The catch below then ends the loop, and the terms already
                            // added are kept.
                            var _anzahl = int.Parse(_details[1]);
                            // Example: with mindestAnzahl 2, "Ederauen#1" is left out and
                            // "Ederauen#3" is kept.
                            if (_anzahl >= mindestAnzahl) {
                                _result.Add(new BegriffMitVorkommen(_details[0], _anzahl));
                            }
                        }
                    }
                } catch (Exception ex) {
                    Logger.Error("Fehler in GetZugehoerigeBegriffe: " + ex.Message);
                }
                return _result.ToArray();
            }
        }

        public static IEnumerable<BegriffMitVorkommen> GetZugehoerigeBegriffe(ItemType typ, string datumVon, string datumBis, int mindestAnzahl, string personen, string worte, string orte) {
            // The missing criteria are passed as empty strings, which the helpers receive
            // unchanged.
            return GetZugehoerigeBegriffe(typ, datumVon, datumBis, mindestAnzahl, personen, worte, orte, "");
        }

        public static IEnumerable<BegriffMitVorkommen> GetZugehoerigeBegriffe(ItemType typ, string datumVon, string datumBis, int mindestAnzahl, string personen, string worte) {
            return GetZugehoerigeBegriffe(typ, datumVon, datumBis, mindestAnzahl, personen, worte, "", "");
        }

        public static IEnumerable<BegriffMitVorkommen> GetZugehoerigeBegriffe(ItemType typ, string datumVon, string datumBis, int mindestAnzahl, string personen) {
            return GetZugehoerigeBegriffe(typ, datumVon, datumBis, mindestAnzahl, personen, "", "", "");
        }

        #endregion ZugehoerigeBegriffe

        #region Auto-Beschreibung

        #region AutoInsert

        /// <summary>
        /// Reads and writes a string value under the current user's registry key; the value name
        /// comes from AiSchlagworte. MarkierteBilderBeschriften sets this value before labelling
        /// and then puts the old one back.
        /// </summary>
        private static string AutoInsertSchlagworte {
            get {
                return RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiSchlagworte);
            }
            set {
                RegistryAccessor.HKCUWrite(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiSchlagworte, value);
            }
        }

        /// <summary>
        /// Same registry key as AutoInsertSchlagworte; the value name comes from AiPersonen.
        /// </summary>
        private static string AutoInsertPersonen {
            get {
                return RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiPersonen);
            }
            set {
                RegistryAccessor.HKCUWrite(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiPersonen, value);
            }
        }

        /// <summary>
        /// Same registry key; the value name comes from AiOrte.
        /// </summary>
        private static string AutoInsertOrte {
            get {
                return RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiOrte);
            }
            set {
                RegistryAccessor.HKCUWrite(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiOrte, value);
            }
        }

        /// <summary>
        /// Same registry key; the value name comes from AiKategorien.
        /// </summary>
        private static string AutoInsertKategorien {
            get {
                return RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiKategorien);
            }
            set {
                RegistryAccessor.HKCUWrite(@"Software\VB and VBA Program Settings\PictureDB\picdb", AiKategorien, value);
            }
        }

        #endregion AutoInsert

        /// <summary>
        /// Labels the marked pictures with the given terms by swapping them into the four
        /// registry-backed AutoInsert values around a call to MarkierteBeschriften. True only when
        /// that call reports 0.
        /// </summary>
        public static bool MarkierteBilderBeschriften(string personen, string schlagworte, string kategorien, string orte) {
            using (LogManager.GetTracer(Logger)) {
                var _ret = false;
                try {
                    // gewünschte Werte sichern und im Anschluß wieder herstellen
                    var _saveSchlagworte = AutoInsertSchlagworte;
                    var _saveOrte = AutoInsertOrte;
                    var _saveKategorien = AutoInsertKategorien;
                    var _savePersonen = AutoInsertPersonen;

                    // put database in quiet mode
                    int _prevQuiet = 0;
                    // The previous quiet setting is saved so that the restore step below can put
                    // it back.
                    _getQuiet(ref _prevQuiet);
                    _setQuiet(1);

                    AutoInsertSchlagworte = schlagworte;
                    AutoInsertOrte = orte;
                    AutoInsertKategorien = kategorien;
                    AutoInsertPersonen = personen;

                    // The labelling runs while the caller's terms are in the registry values and
                    // quiet mode is set to 1.
                    _ret = MarkierteBeschriften() == 0;

                    // The restore steps run only when nothing above them has thrown; an exception
                    // jumps straight to the catch.
                    AutoInsertSchlagworte = _saveSchlagworte;
                    AutoInsertOrte = _saveOrte;
                    AutoInsertKategorien = _saveKategorien;
                    AutoInsertPersonen = _savePersonen;

                    _setQuiet(_prevQuiet);
                } catch (Exception ex) {
                    Logger.Warn("Fehler bei MarkierteBilderBeschriften: " + ex.Message);
                }
                return _ret;
            }
        }

        #endregion Auto-Beschreibung

        #region Logbook-Administration

        /// <summary>
        ///   Entfernt alle Einträge vor einem bestimmten Datum im Logbook.
        /// </summary>
        /// <param name="dateBefore">Datum vor dem alle Einträge im Logbook entfernt werden. Erlaubte Datumsformate für diesen Parameter sind "{yyyy}-{mm}-{dd}" oder "{yyyy}-{mm}-{dd} {hh}:{mm}:{ss}".</param>
        /// <param name="dateDeleted">Bei einem erfolgreichen Funktionsaufruf gibt die Variable an, ob Einträge (dateDeleted == true) gefunden wurden, die entfernt werden konnten oder ob keine Einträge (dateDeleted == false) gefunden wurden, die entfernt werden konnten.</param>
        /// <returns>True, wenn es sich bei dem überwachenden Prozess um einen laufenden Superuser-Prozess handelt und die Funktion erfolgreich aufgerufen wurde. Ansonsten wird False zurück geliefert, beispielsweise wenn es sich nicht um einen Superuser-Prozess handelt oder der Datenbankdienst nicht angesprochen werden konnte.</returns>
        public static bool ClearLogbookBefore(string dateBefore, out bool dateDeleted) {
            // dateDeleted is set to false first, so it is false on every failure path.
            using (LogManager.GetTracer(Logger)) {
                dateDeleted = false;

                // The superuser check comes before any database call, so other users never reach
                // _adminClearLogbookBefore.
                if (!user.User.IsSuperuser) {
                    Logger.ErrorFormat("Diese Funktion steht nur für den Superuser zur Verfügung.");
                    return false;
                }

                var _count = 0;

                try {
                    if (_adminClearLogbookBefore(dateBefore, ref _count) != 0) {
                        Logger.ErrorFormat("Die Bereinigung aller Datensätze älter als {0} im Logbook schlug fehl.", dateBefore);
                        return false;
                    }
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in ClearLogbookBefore: {0}", ex.Message);
                    return false;
                }

                // A successful run that removed nothing still returns true; only dateDeleted tells
                // the two cases apart.
                dateDeleted = _count > 0;
                Logger.InfoFormat(dateDeleted ? "Es wurden alle Datensätze vor {0} aus dem Logbook entfernt." : "Es wurden keine Datensätze vor {0} gefunden.", dateBefore);

                return true;
            }
        }

        /// <summary>
        /// Ermittelt den Status des Logbooks, also, wieviele Datensätze vorhanden sind
        ///  und von wie bis wann das Logbook Datensätze führt
        /// </summary>
        /// <param name="countSets">Die Anzahl der Datensätze im Logbook</param>
        /// <param name="minDate">Der älteste Eintrag im Logbook; Aus Platzgründen ohne Zeit</param>
        /// <param name="maxDate">Der neueste Eintrag im Logbook; Aus Platzgründen ohne Zeit</param>
        /// <returns>true bei Erfolg, false bei Misserfolg</returns>
        public static bool LogbookStatus(ref uint countSets, ref string minDate, ref string maxDate) {
            // countSets is written only after the call succeeds. minDate and maxDate are passed
            // straight through, so they hold whatever _logbookStatus wrote to them.
            using (LogManager.GetTracer(Logger)) {
                try {
                    Int64 numSets = 0;

                    if (_logbookStatus(ref numSets, ref minDate, ref maxDate) != 0) {
                        Logger.Error("Konnte den Status des Logbooks nicht ermitteln.");
                        return false;
                    }
                    // The 64-bit count is narrowed to uint.
                    countSets = (uint)numSets;
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in LogbookStatus: {0}", ex.Message);
                    return false;
                }

                Logger.InfoFormat("Status des Logbooks: {0} Datensätze von {1} bis {2}",
                    countSets, minDate, maxDate);
                return true;
            }
        }

        #endregion Logbook-Administration

        #region letzte aenderung

        /// <summary>
        /// Queries the newest logbook date on every access. It uses the ExecuteQueryReport overload
        /// that takes two numbers before the query text, and it expects exactly one row.
        /// </summary>
        public static DateTime LastChangeTimestamp {
            get {
                var _result = ExecuteQueryReport(0, 1, "select max(date) from logbook");
                if (_result == null || _result.Count != 1) {
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                    // When the result is not exactly one row, the current time is returned
                    // instead, the same as when no value parses.
                    return DateTime.Now;
                }
                // The first value in the row that DatabaseTypeConverter can parse becomes the
                // result.
                foreach (var str in _result[0]) {
                    DateTime date;
                    if (DatabaseTypeConverter.TryParse(str, out date)) {
                        return date;
                    }
                }
                return DateTime.Now;
            }
        }

        public static string LastChangeUser {
            get {
                // Looks up the login of the user linked to the newest logbook date; one row is
                // expected.
                var _result = ExecuteQueryReport(0, 1, "select login from user where id in (select userid from logbook where date in (select max(date) from logbook))");
                if (_result == null || _result.Count != 1) {
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                    return string.Empty;
                }
                foreach (var str in _result[0]) {
                    // Returns the first value of the single row, or an empty string if the row has
                    // no values.
                    return str;
                }
                return string.Empty;
            }
        }

        public static string LastChangeDate {
            get {
                // Runs the logbook query again on every access and formats the result with the
                // current culture's short date pattern.
                return LastChangeTimestamp.ToShortDateString();
            }
        }

        public static string LastChangeTime {
            get {
                // A separate query from LastChangeDate, so reading both properties runs the query
                // twice.
                return LastChangeTimestamp.ToShortTimeString();
            }
        }

        #endregion letzte aenderung

        #region kategorien

        public static string OberWort(string wort) {
            using (LogManager.GetTracer(Logger)) {
                var _ret = string.Empty;
                // The return code is ignored; _ret stays empty unless _getOberWort fills it.
                _getOberWort(ref _ret, wort);
                return _ret;
            }
        }

        public static string OberKategorie(string kat) {
            using (LogManager.GetTracer(Logger)) {
                var _ret = string.Empty;
                // As in OberWort, only the text written to _ret is returned.
                _getOberKategorie(ref _ret, kat);
                return _ret;
            }
        }

        public static string OberOrt(string ort) {
            using (LogManager.GetTracer(Logger)) {
                var _ret = string.Empty;
                // As in OberWort, only the text written to _ret is returned.
                _getOberOrt(ref _ret, ort);
                return _ret;
            }
        }

        #endregion kategorien

        #region Links

        public static int CountLinkedKeywords {
            get {
                // Counts by enumerating the whole sequence that LinkedKeywords returns, on every
                // access.
                return LinkedKeywords.Count();
            }
        }

        public static int CountLinkedLocations {
            get {
                return LinkedLocations.Count();
            }
        }

        public static int CountLinkedPersons {
            get {
                return LinkedPersons.Count();
            }
        }

        public static int CountLinkedCategories {
            get {
                return LinkedCategories.Count();
            }
        }

        /// <summary>
        /// Returns 0 when the call fails or throws, so a failure looks the same as having no links.
        /// </summary>
        public static int CountLinks {
            get {
                try {
                    var count = 0;
                    if (_countLinks(ref count) == 0) {
                        return count;
                    }
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem bei _countLinks: {0}", ex.Message);
                }
                return 0;
            }
        }

        /// <summary>
        /// Links source to dest by choosing one of sixteen connect calls from the runtime types of
        /// both items. update is passed on as 1 or 0. Returns false if dest is already linked by
        /// source, if the connect call does not report 0, or if either type is not one of the four
        /// handled.
        /// </summary>
        public static bool Link(LinkedItem source, LinkedItem dest, bool update) {
            using (LogManager.GetTracer(Logger)) {

                // Checked before any connect call, so an existing link is never requested twice.
                if (dest.IsLinkedByItem(source)) {
                    Logger.ErrorFormat("{0} ist bereits mit {1} verknüpft", dest, source);
                    return false;
                }

                var _iupdate = update ? 1 : 0;

                // The chain of is checks picks the first matching type, for dest as well as for
                // source.
                if (source is LinkedKeyword) {
                    if (dest is LinkedKeyword) {
                        if (_connectSchlagwortSchlagwort(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectSchlagwortSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedCategory) {
                        if (_connectSchlagwortKategorie(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectSchlagwortKategorie");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedLocation) {
                        if (_connectSchlagwortOrt(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectSchlagwortOrt");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedPerson) {
                        if (_connectSchlagwortPerson(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectSchlagwortPerson");
                            return false;
                        }
                        return true;
                    }
                    // Reached when dest is none of the four types; control then falls through to
                    // the final return false.
                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                } else if (source is LinkedCategory) {
                    if (dest is LinkedKeyword) {
                        if (_connectKategorieSchlagwort(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectKategorieSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedCategory) {
                        if (_connectKategorieKategorie(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectKategorieKategorie");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedLocation) {
                        if (_connectKategorieOrt(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectKategorieOrt");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedPerson) {
                        if (_connectKategoriePerson(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectKategoriePerson");
                            return false;
                        }
                        return true;
                    }
                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                } else if (source is LinkedLocation) {
                    if (dest is LinkedKeyword) {
                        if (_connectOrtSchlagwort(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectOrtSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedCategory) {
                        if (_connectOrtKategorie(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectOrtKategorie");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedLocation) {
                        if (_connectOrtOrt(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectOrtOrt");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedPerson) {
                        if (_connectOrtPerson(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectOrtPerson");
                            return false;
                        }
                        return true;
                    }
                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                } else if (source is LinkedPerson) {
                    if (dest is LinkedKeyword) {
                        if (_connectPersonSchlagwort(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectPersonSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedCategory) {
                        if (_connectPersonKategorie(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectPersonKategorie");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedLocation) {
                        if (_connectPersonOrt(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectPersonOrt");
                            return false;
                        }
                        return true;
                    }
                    if (dest is LinkedPerson) {
                        if (_connectPersonPerson(source.Text, dest.Text, _iupdate) != 0) {
                            Logger.ErrorFormat("Problem bei _connectPersonPerson");
                            return false;
                        }
                        return true;
                    }
                    Logger.ErrorFormat("Unbekannter Dest Typ!");
                } else {
                    // Reached when source is none of the four types.
                    Logger.ErrorFormat("Unbekannter Source Typ!");
                }
                return false;
            }
        }

        #endregion Links
    }
}

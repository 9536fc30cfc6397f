using System.Configuration;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using com.mivenia.cmdline;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.user;
using Environment = System.Environment;

namespace com.mivenia.core {
    public partial class Core {


        /// <summary>
        /// The native function fills a single '~'-separated string. Empty segments are dropped, and
        /// person names are swapped. Duplicates are kept here, unlike in GetItems(domain, values).
        /// </summary>
        private static IEnumerable<string> GetItems(Item domain, bool topLevelOnly, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest) {
            using (LogManager.GetTracer(Logger)) {
                var items = new List<string>();

                // An unknown domain or topLevelOnly combination gives no function, and the method
                // returns an empty list.
                var getBelongingTreeFunction = BelongingTreeFunction(domain,  topLevelOnly);
                if (getBelongingTreeFunction == null)
                    return items;

                var treebelongingString = string.Empty;
                // MaxListCountIgnorer wraps only the native call, so the list-count limit is
                // lifted just for this fetch.
                using (new MaxListCountIgnorer()) {
                    getBelongingTreeFunction(ref treebelongingString, personen, schlagworte, orte , kategorien , daten, idWebUser, idGuest);
                }

                foreach (var item in treebelongingString.Split('~')) {
                    if (string.IsNullOrEmpty(item))
                        continue;
                    items.Add(domain == Item.Persons ? SwapPersonName(item) : item);
                }

                return items;
            }
        }

        /// <summary>
        /// Abfrage der zu verwaltenden IDs (für die edit Page)
        /// </summary>
        /// <param name="idWebUser">WebUser ID</param>
        /// <param name="idGuest">Guest ID</param>
        private static IEnumerable<string> GetItems(Item domain, string prefix, bool topLevelOnly , int idWebUser, int idGuest) {
            var items = new List<string>();

            var listfunktion = ListFunktionForWebuser(domain, topLevelOnly);
            if (listfunktion == null)
                return items;

            var listString = string.Empty;
            using (new MaxListCountIgnorer()) {
                try {
                    listfunktion(ref listString, prefix, idWebUser, idGuest);
                } catch (Exception ex) {
                    Logger.Error("GetItems " + domain + ": " + ex.Message);
                }
            }

            foreach (var item in listString.Split('~')) {
                if (string.IsNullOrEmpty(item))
                    continue;
                items.Add(domain == Item.Persons || domain == Item.Authors? SwapPersonName(item) : item);
            }

            return items;
        }

        /// <summary>
        /// The values are '~'-separated, and empty segments are skipped. Duplicates are compared
        /// after names are swapped, so the order of first appearance is kept. The contains check is
        /// linear, which makes this O(n²) for long lists.
        /// </summary>
        private static IEnumerable<string> GetItems(Item domain, string values) {
            var items = new List<string>();
            foreach (var item in values.Split('~')) {
                if (string.IsNullOrEmpty(item))
                    continue;
                var pd = domain == Item.Persons || domain == Item.Authors ? SwapPersonName(item) : item;
                if (!items.Contains(pd)) {
                    items.Add(pd);
                }
            }

            return items;
        }


        /// <summary>
        /// This is a lazy iterator, so nothing runs until the caller enumerates. Each id is yielded
        /// once; $1 is the user when one is given, the limit comes last when maxCount is positive.
        /// </summary>
        public static IEnumerable<uint> GetLatestItemsDistinct(string query, int maxCount, string user = null) {
	        return QueryAssetIds(user, maxCount, query);
        }


        /// <summary>
        /// Werden die Begriffe auf die Sichtbarkeit des (Web-)Benutzers beschränkt?
        /// </summary>
        public static bool RestrictItemsToVisibility() {
            return Sichtbarkeitsbeschraenkung;
        }

        public static void RestrictItemsToVisibility(bool bFlag) {
            using (LogManager.GetTracer(Logger)) {
	            try {
			        _WebSetMinimizedBegriffe(bFlag ? 1 : 0);
	            } catch (Exception ex) {
		            Logger.Error("_WebSetMinimizedBegriffe: " + ex.Message);
	            }
            }
        }
        public static bool ClearTempItems() {
            using (LogManager.GetTracer(Logger)) {
	            try {
		            _clearTempItems();
		            return true;
	            } catch (Exception ex) {
		            Logger.Error("_clearTempItems: " + ex.Message);
	            }

	            return false;
            }
        }

        /// <summary>
        /// Summe der Anzahlen von Bildern mit Schlagworten, Kategorien, Orten und Personen
        /// </summary>
        public static uint CountTemporaryImageItems {
                  // This adds up four separate distinct-image counts. An image that has both a
                  // keyword and a person is counted twice, so the total can be higher than the
                  // number of tagged images.
                  get { return CountTemporaryImageKeywords + CountTemporaryImageCategories + CountTemporaryImageLocations + CountTemporaryImagePersons; }
        } 

        /// <summary>
        /// Abfrage der Anzahl von Bildern mit Schlagworten
        /// </summary>
        public static uint CountTemporaryImageKeywords {
            get {
                var countStrings = ExecuteQueryReport("select count(distinct idbild) from t_bild_wort");
                // A null result, or any row count other than one, gives 0. A value that does not
                // parse also gives 0, so 0 does not tell an error apart from an empty table.
                if (countStrings == null || countStrings.Count != 1)
                    return 0;

                uint countMax;
                return uint.TryParse(countStrings[0], out countMax) ? countMax : 0;
            }
        }


        /// <summary>
        /// Abfrage der Anzahl von Bildern mit Kategorien
        /// </summary>
        public static uint CountTemporaryImageCategories {
            get {
                var countStrings = ExecuteQueryReport("select count(distinct idbild) from t_bild_kategorie");
                if (countStrings == null || countStrings.Count != 1)
                    return 0;

                uint countMax;
                return uint.TryParse(countStrings[0], out countMax) ? countMax : 0;
            }
        }

        /// <summary>
        /// Abfrage der Anzahl von Bildern mit Orten
        /// </summary>
        public static uint CountTemporaryImageLocations {
            get {
                var countStrings = ExecuteQueryReport("select count(distinct idbild) from t_bild_ort");
                if (countStrings == null || countStrings.Count != 1)
                    return 0;

                uint countMax;
                return uint.TryParse(countStrings[0], out countMax) ? countMax : 0;
            }
        }

        /// <summary>
        /// Abfrage der Anzahl von Bildern mit Personen
        /// </summary>
        public static uint CountTemporaryImagePersons {
            get {
                var countStrings = ExecuteQueryReport("select count(distinct idbild) from t_bild_person");
                if (countStrings == null || countStrings.Count != 1)
                    return 0;

                uint countMax;
                return uint.TryParse(countStrings[0], out countMax) ? countMax : 0;
            }
        }


        /// <summary>
        /// Sendet an den gewünschten Classic-Benutzer eine Message (Benutzername ist nicht case-sensitiv)
        /// </summary>
        /// <returns>true bei Erfolg, false bei Fehler</returns>
        public static bool PostUserAlert(string login, string message) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    // Any existing alert is cleared before the new one is posted. If the clear
                    // fails, nothing is posted and false is returned.
                    if (_clearUserAlert(login) != 0) {
                        Logger.ErrorFormat("Konnte an classic user {0} Clear Alert nicht aufrufen.", login);
                        return false;
                    }

                    if (_postUserAlert(login, message) != 0) {
                        Logger.ErrorFormat("Konnte den Alert '{0}' nicht an classic user {1} senden.", message, login);
                        return false;
                    }

                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in PostUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alert '{0}' erfolgreich an user {1} gesendet.", message, login);
                return true;
            }
        }
        

        /// <summary>
        /// Sendet an den gewünschten Web-Benutzer eine Message (Benutzername ist nicht case-sensitiv)
        /// </summary>
        /// <returns>true bei Erfolg, false bei Fehler</returns>
        public static bool PostWebUserAlert(string login, string message) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    // Any existing alert is cleared before the new one is posted. If the clear
                    // fails, nothing is posted and false is returned.
                    if (_clearWebUserAlert(login) != 0) {
                        Logger.ErrorFormat("Konnte an Web user {0} Clear Alert nicht aufrufen.", login);
                        return false;
                    }

                    if (_postWebUserAlert(login, message) != 0) {
                        Logger.ErrorFormat("Konnte den Alert '{0}' nicht an web user {1} senden.", message, login);
                        return false;
                    }

                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in PostWebUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alert '{0}' erfolgreich an Web user {1} gesendet.", message, login);
                return true;
            }
        }






        /// <summary>
        /// Löscht den Alert beim gewünschten Benutzer
        /// </summary>
        public static bool ClearUserAlert(string login) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    if (_clearUserAlert(login) != 0) {
                        Logger.ErrorFormat("Konnte den Alert nicht bei user {0} löschen.", login);
                        return false;
                    }
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in ClearUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alert erfolgreich bei user {0} gelöscht.", login);
                return true;
            }
        }
        /// <summary>
        /// Löscht den Alert beim gewünschten Webser-Benutzer
        /// </summary>
        public static bool ClearWebUserAlert(string login) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    if (_clearWebUserAlert(login) != 0) {
                        Logger.ErrorFormat("Konnte den Alert nicht bei Web user {0} löschen.", login);
                        return false;
                    }
                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in ClearWebUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alert erfolgreich bei Web user {0} gelöscht.", login);
                return true;
            }
        }
        /// <summary>
        /// Alle Alerts löschen
        /// </summary>
        public static bool ClearAllUserAlerts()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_clearAllUserAlerts() != 0)
                    {
                        Logger.ErrorFormat("Konnte nicht bei allen Usern die Alerts löschen.");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem in ClearAllUserAlerts: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alerts erfolgreich bei allen Usern gelöscht.");
                return true;
            }
        }

        /// <summary>
        /// Alle Webuer Alerts löschen
        /// </summary>
        public static bool ClearAllWebUserAlerts()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_clearAllWebUserAlerts() != 0)
                    {
                        Logger.ErrorFormat("Konnte nicht bei allen Web-Usern die Alerts löschen.");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem in ClearAllWebUserAlerts: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("Alerts erfolgreich bei allen Web Usern gelöscht.");
                return true;
            }
        }




        /// <summary>
        /// Ermittelt den Status des angeforderten Benutzers
        /// </summary>
        /// <param name="shown">Der Hinweis ist dem Benutzer noch nicht angezeigt</param>
        /// <param name="veto">Dem Hinweis muss vom Benutzer noch widersprochen werden</param>
        /// <param name="answer">Text des Hinweises, welches m Widerspruchfall als testimonium pauperatis verwendet wird</param>
        public static bool GetUserAlert(string login,ref bool shown, ref string veto, ref string answer) 
        {
            using (LogManager.GetTracer(Logger)) 
            {
                try 
                {
                    // The native call reports its flags as ints. shown is true for any value other
                    // than 0. veto maps -1 to "?", 0 to "-", and any other value to "X".
                    int shown1 = 0, veto1 = 0;
                    if (_getUserAlert(login, ref shown1, ref veto1, ref answer) != 0) {
                        Logger.ErrorFormat("Konnte den Alert nicht an classic user {0} abfragen.", login);
                        return false;
                    }
                    shown = shown1 != 0;
                    switch (veto1) {
                        case -1: veto = "?";
                            break;
                        case 0:
                            veto = "-";
                            break;
                        default: veto = "X";
                            break; 
                    }
                    

                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in GetUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("GetUserAlert erfolgreich an user {0} abgefragt.", login);
                return true;
            }
        }

        /// <summary>
        /// Ermittelt den Status des angeforderten Webuser
        /// </summary>
        /// <param name="shown">Der Hinweis ist dem Benutzer noch nicht angezeigt</param>
        /// <param name="veto">Dem Hinweis muss vom Benutzer noch widersprochen werden</param>
        /// <param name="answer">Text des Hinweises, welches m Widerspruchfall als testimonium pauperatis verwendet wird</param>
        public static bool GetWebUserAlert(string login, ref bool shown, ref string veto, ref string answer) 
        {
            using (LogManager.GetTracer(Logger)) 
            {
                try 
                {
                    // The native call reports its flags as ints. shown is true for any value other
                    // than 0. veto maps -1 to "?", 0 to "-", and any other value to "X".
                    int shown1 = 0, veto1 = 0;
                    if (_getWebUserAlert(login, ref shown1, ref veto1, ref answer) != 0) {
                        Logger.ErrorFormat("Konnte den Alert nicht an Web user {0} abfragen.", login);
                        return false;
                    }
                    shown = shown1 != 0;
                    switch (veto1) {
                        case -1: veto = "?";
                            break;
                        case 0:
                            veto = "-";
                            break;
                        default: veto = "X";
                            break; 
                    }
                    

                } catch (Exception ex) {
                    Logger.ErrorFormat("Problem in GetWebUserAlert: {0}", ex.Message);
                    return false;
                }
                Logger.InfoFormat("GetWebUserAlert erfolgreich an user {0} abgefragt.", login);
                return true;
            }
        }



        /// <summary>
        /// Gibt es für den gewünschten Webser-Benutzer einen noch nicht quittierten Alert 
        /// </summary>
        /// <param name="alert">Der wiederzugebende Text</param>
        public static bool HasWebUserAlert(string login, ref String alert) {
            using (LogManager.GetTracer(Logger)) {
                var alert1 = "";
                try {
                    if (_getMyWebUserAlert(login, ref alert1) != 0) {
                        Logger.Error("_getMyWebUserAlert nicht erfolgreich --> logfile");
                        return false;
                    }
                    // An empty alert text counts as no alert, and in that case the ref alert is
                    // left unchanged.
                    if (!string.IsNullOrEmpty(alert1)) {
                        alert = alert1;
                        return true;
                    }


                } catch (Exception ex) {
                    // An exception is logged and then falls through to return false, the same
                    // result as having no alert.
                    Logger.Error("_getMyWebUserAlert: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// bestätige den notwendigen Hinweis vom Webser-Benutzer 
        /// </summary>
        public static void AcceptWebUserAlert(string login) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    if (_acceptMyWebUserAlert(login) != 0) {
                        Logger.Error("_acceptMyWebUserAlert nicht erfolgreich --> logfile");
                    }

                } catch (Exception ex) {
                    Logger.Error("_acceptMyWebUserAlert: " + ex.Message);
                }

            }
        }
        
        /// <summary>
        /// beantworte den notwendigen Hinweis vom Webser-Benutzer 
        /// </summary>
        /// <param name="answer">Der wiederzugebende Text</param>
        /// <param name="veto">Ein widerspruch liegt vor, Grund steht in alert</param>
        public static void AnswerWebUserAlert(string login, string answer, bool veto) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    // veto is passed to the native call as 1 or 0.
                    if (_answerWebUserAlert(login, answer, veto ? 1 : 0) != 0) {
                        Logger.Error("_answerWebUserAlert nicht erfolgreich --> logfile");
                    }

                } catch (Exception ex) {
                    Logger.Error("_answerWebUserAlert: " + ex.Message);
                }

            }
        }


        /// <summary>
        /// Ermittelt die Zusatzdateien für ein Bild:
        /// </summary>
        /// <param name="path">Der Pfad zum Bild</param>
        /// <param name="count">Anzahl der zurückgegebenen Zusatzdateien</param>
        /// <param name="out1">Beschreibung des ersten Zusatzbildes</param>
        /// <param name="out2">Pfad des ersten Zusatzbildes</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool GetZusatzdateien(string path, out int count, ref string out1, ref string out2) {
            using (LogManager.GetTracer(Logger)) {

                count = 0;
                // The count comes back as a long and is narrowed to int. The method reports
                // success only when at least one file was found; a count of zero returns false
                // even if the native call succeeded.
                var tmp = 0l;
                try {
                    _getZusatzdateien(path, ref tmp, ref out1, ref out2);
                    count = (int) tmp;
                    if (tmp > 0) {
                        return true;
                    }


                } catch (Exception ex) {
                    Logger.Error("Fehler bei _getZusatzdateien: " + ex.Message);
                }

                return false;
            }
        }

        /// <summary>
        /// Iterator-Funktion über alle Bilder in der Datenbank: Mit call=0 wird zuerst total_rows und Filter gesetzt, dann wird immer ein Pfad zurückgegeben. 
        /// </summary>
        /// <param name="call">Initial muss 0 übergeben werden. Fortgesetzt wird mit der zurückgegebenen rows!</param>
        /// <param name="end">Kommt eine 1 zurück, ist das Sammeln mit diesem call beendet.</param>
        /// <param name="rows">Es gibt einige Flags, um z.B. db auf read-only zu schalten und einige mehr.</param>
        /// <param name="path">Derzeitiger Pfadname des Bildes, falls kein Filter gesetzt war.</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool SelectAllImages(int call, ref int end, ref int rows, ref string path) {
            using (LogManager.GetTracer(Logger)) {
                {
                    try {
                        if (_selectAllImages(call, ref end, ref rows, ref path) == 0) {
                            return true;
                        }

                    } catch (Exception ex) {
                        Logger.Error("Fehler bei _selectAllImages: " + ex.Message);
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Iterator-Funktion über alle Eumei-Bilder in der Datenbank: Mit call=0 wird zuerst total_rows und Filter gesetzt, dann wird immer ein Pfad zurückgegeben. 
        /// </summary>
        /// <param name="call">Initial muss 0 übergeben werden. Fortgesetzt wird mit der zurückgegebenen rows!</param>
        /// <param name="end">Kommt eine 1 zurück, ist das Sammeln mit diesem call beendet.</param>
        /// <param name="rows">Es gibt einige Flags, um z.B. db auf read-only zu schalten und einige mehr.</param>
        /// <param name="path">Derzeitiger Pfadname des Bildes, falls kein Filter gesetzt war.</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool SelectAllRawImages(int call, ref int end, ref int rows, ref string path) {
            using (LogManager.GetTracer(Logger)) {
                {
                    try {
                        if (_selectAllRawImages(call, ref end, ref rows, ref path) == 0) {
                            return true;
                        }

                    } catch (Exception ex) {
                        Logger.Error("Fehler bei _selectAllRawImages: " + ex.Message);
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Iterator-Funktion über alle Spectrum-Bilder in der Datenbank: Mit call=0 wird zuerst total_rows und Filter gesetzt, dann wird immer ein Pfad zurückgegeben. 
        /// </summary>
        /// <param name="call">Initial muss 0 übergeben werden. Fortgesetzt wird mit der zurückgegebenen rows!</param>
        /// <param name="end">Kommt eine 1 zurück, ist das Sammeln mit diesem call beendet.</param>
        /// <param name="rows">Es gibt einige Flags, um z.B. db auf read-only zu schalten und einige mehr.</param>
        /// <param name="path">Derzeitiger Pfadname des Bildes, falls kein Filter gesetzt war.</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool SelectAllSpcImages(int call, ref int end, ref int rows, ref string path) {
            using (LogManager.GetTracer(Logger)) {
                {
                    try {
                        if (_selectAllSpcImages(call, ref end, ref rows, ref path) == 0) {
                            return true;
                        }

                    } catch (Exception ex) {
                        Logger.Error("Fehler bei _selectAllSpcImages: " + ex.Message);
                    }

                    return false;
                }
            }
        }

        private static UInt32 GetCountElementsForFilter(int filter) {
            using (LogManager.GetTracer(Logger)) {
                Logger.ErrorFormat("To be implemented");
	            return 0;
            }
        }

        /// <summary>
        /// Abfrage der aktuellen Anzahl von Bildern mit GeoCoordinaten
        /// </summary>
        public static UInt32 CountImagesWithGeoData {
            get {
                // Unlike the keyword counts, this one trims the result before parsing and logs
                // when parsing fails.
                var countStrings = ExecuteQueryReport("select count(*) from bild_geo");
                if (countStrings == null) {
                    return 0;
                }
                if (countStrings.Count != 1)
                    return 0;

                uint countMax;
                if (uint.TryParse(countStrings[0].Trim(), out countMax))
                    return countMax;

                Logger.ErrorFormat("Problem mit dem Ergebnis von select count(*) from bild_geo");
                return 0;
            }
        }

        /// <summary>
        /// Iterator-Funktion über alle Videos mit "websurrogate" in der Datenbank: Mit call=0 wird zuerst total_rows und Filter gesetzt, dann wird immer ein Pfad zurückgegeben. 
        /// </summary>
        /// <param name="call">Initial muss 0 übergeben werden. Fortgesetzt wird mit der zurückgegebenen rows!</param>
        /// <param name="end">Kommt eine 1 zurück, ist das Sammeln mit diesem call beendet.</param>
        /// <param name="rows">Am dem ersten call (=0) wird die Anzahl der betroffenen Bilder gesetzt, ansonsten ist das Ergebnisobjekt unbestimmt.</param>
        /// <param name="path">Derzeitiger Pfadname des Videofiles, falls kein Filter gesetzt war.</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool SelectAllVideosWithWebsurrogates(int call, ref int end, ref int rows, ref string path) {
            using (LogManager.GetTracer(Logger)) {
                {

                    try {
                        // Only call 0 rebuilds the shared static list. Later calls index into it,
                        // so two callers iterating at the same time would overwrite each other's
                        // list.
                        if (call == 0) {
                            LstVideosWithWebSurrogates.Clear();
                            rows = 0;
                            foreach (var id in Videos) {
                                LstVideosWithWebSurrogates.Add(id);
                                rows++;
                            }

                        }
                        // The end flag is set once call reaches rows, or when the list is empty.
                        // For example, with 3 videos, calls 0, 1 and 2 return paths and call 3
                        // returns false with end = 1. The caller has to pass the rows value from
                        // call 0 back on every later call, because only call 0 fills it.
                        end = rows == 0 || call == rows ? 1 : 0;
                        if (end != 0)
                            return false;


                        // This guards against a call value that is past the list, for example when
                        // rows was not carried over from call 0.
                        if (call >= LstVideosWithWebSurrogates.Count) {
                            Logger.ErrorFormat("Unerwarteter Wert für 'call' ({0}) größer als Maximalwert ({1})!", call, LstVideosWithWebSurrogates.Count);
                            return false;
                        }


                        // Video ids are passed with an "x" prefix, which GetVideoPath expects
                        // here.
                        if (!GetVideoPath("x" + LstVideosWithWebSurrogates[call], ref path)) {
                            Logger.Error("Fehler bei _getVideoPath");
                            return false;
                        }
                        return true;

                    } catch (Exception ex) {
                        Logger.Error("Fehler bei SelectAllVideosWithWebsurrogates: " + ex.Message);
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Iterator-Funktion über alle markierten Bilder in der Datenbank: Mit call=0 wird zuerst total_rows und Filter gesetzt, dann wird immer ein Pfad zurückgegeben. 
        /// </summary>
        /// <param name="call">Initial muss 0 übergeben werden. Fortgesetzt wird mit der zurückgegebenen rows!</param>
        /// <param name="end">Kommt eine 1 zurück, ist das Sammeln mit diesem call beendet.</param>
        /// <param name="rows">Programminterne Kennung des Bildes.</param>
        /// <param name="path">Derzeitiger Pfadname des Bildes. Immer auf den Pfad gesetzt.</param>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool SelectMarked(int call, ref int end, ref int rows, ref string path) {
            using (LogManager.GetTracer(Logger)) {
                {
                    try {
                        if (_selectMarked(call, ref end, ref rows, ref path) == 0) {
                            return true;
                        }

                    } catch (Exception ex) {
                        Logger.Error("Fehler bei _selectMarked: " + ex.Message);
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Auftrag an die picdb.dll das Arbeitsverzeichnis zu leeren
        /// </summary>
        /// <returns>true bei OK, false bei Problem</returns>
        public static bool ArbeitsverzeichnisLeeren() {
            using (LogManager.GetTracer(Logger)) {
                {
                    var ret = false;
                    try {
                        ret = _clearWorkingDirectory() == 0;
                    } catch (Exception ex) {
                        Logger.Error("Problem beim leeren des Arbeitsverzeichnisses: " + ex.Message);
                    }
                    return ret;
                }
            }
        }

        /// <summary>
        /// The DLL is searched for in this order: the assembly's own folder, then its parent, then
        /// the configured "pixafepath", then the parent again, and finally the registry program
        /// folder. The first existing file wins. Exceptions in the file search are logged and fall
        /// through to the registry lookup.
        /// </summary>
        private static string GetMiveniaPath() {
            using (LogManager.GetTracer(Logger)) {
                var filename = "";
                var miveniaDll = "";
                try {
                    // im selben Verzeichnis, wie pixafelCfg.exe
                    var path = Assembly.GetExecutingAssembly().Location;
                    miveniaDll = Path.Combine(Directory.GetParent(path).ToString(),MiveniaDll);

                    if (!File.Exists(miveniaDll)) {
                        // ein Verzeichnis unter pixafelCfg.exe
                        miveniaDll = Directory.GetParent(path).ToString();
                        miveniaDll = Directory.GetParent(miveniaDll).ToString();
                        miveniaDll = Path.Combine(miveniaDll, MiveniaDll);

                        if (!File.Exists(miveniaDll)) {
                            // aus Konfigurationsdatei
                            miveniaDll = ConfigurationManager.AppSettings["pixafepath"];
                            if (!string.IsNullOrEmpty(miveniaDll)) {
                                if (!miveniaDll.EndsWith("/") && !miveniaDll.EndsWith("\\"))
                                    miveniaDll += "/";

                                // Each "/" becomes two backslashes, which gives doubled
                                // separators. The trailing separator was added before this step,
                                // so Path.Combine does not insert another one.
                                miveniaDll = miveniaDll.Replace("/", "\\\\");
                                miveniaDll = Path.Combine(miveniaDll, MiveniaDll);
                                if (!File.Exists(miveniaDll)) {
                                    // ein Verzeichnis unter pixafelCfg.exe
                                    miveniaDll = Directory.GetParent(path).ToString();
                                    miveniaDll = Directory.GetParent(miveniaDll).ToString();
                                    miveniaDll = Path.Combine(miveniaDll, MiveniaDll);
                                }

                            }

                        }

                    }
                } catch (Exception ex) {
                    Logger.Error("Fehler: " + ex.Message);
                }

                if (File.Exists(miveniaDll)) {
                    // Datei existert im selben Verzeichnis, wie pixafelCfg.exe --> also benutzen!
                    filename = miveniaDll;
                } else {
                    // V3: jetzt muss in der Registry am Pfad suchen!
                    var regKey = Registry.LocalMachine.OpenSubKey(MiveniaRegistryPathSchema, false);
                    if (regKey != null) {
                        // get installation path
                        filename = regKey.GetValue(RegKeyProgrammverzeichnis) as string;

                        if (string.IsNullOrEmpty(filename)) {
                            Logger.Debug("no mivenia dll path in registry found ");
                        } else {
                            filename = Path.Combine(filename, MiveniaDll);
                            Logger.Debug("using mivenia dll from registry: " + filename);
                        }

                        regKey.Close();
                    } else {
                        Logger.Debug("no mivenia dll path in registry found ");
                    }
                }


                // This throws if no candidate exists. The two path properties are therefore only
                // set on success.
                if (!File.Exists(filename))
                    throw new Exception("Die erforderliche Programmdatei picdb.dll konnte nicht geladen werden. " + Environment.NewLine + Environment.NewLine +
                                        "Diese Datei muss entweder selben Verzeichnis wie telvoBex.exe liegen " + Environment.NewLine +
                                        "a) oder es muss den Eintrag 'pixafepath' in der Konfigurationsdatei telvoBex.exe.config geben, der den Pfad der Datei enthält" + Environment.NewLine +
                                        "b) oder es muss die Datei ein Verzeichnis höber liegen, " + Environment.NewLine +
                                        "c) oder es muss der Eintrag in der Registry HK_LOCAL_MACHINE 'SOFTWARE\\mivenia Programmverzeichnis definiert sein!");


                ProgramPath = System.IO.Path.GetDirectoryName(filename);
                // GetDirectoryName returns null only for a root path, and since the file exists by
                // this point, that branch throws instead of passing null on.
                PixinProgramPath = Path.Combine(Path.GetDirectoryName(filename) ?? throw new InvalidOperationException(), PixinProgramName);

                return filename;
            }
        }
        
        private static IEnumerable<string> AssetFolders {
            get {
                var folders = new List<string>();

                // The registry key is opened writable, although this code only reads it.
                using (var regKey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\PictureDB\\picdb", true)) {

                    if (regKey == null)
                        return folders;  // keine Verzeichnisse an Klassic lt. Registry xxx! 

                    var directories = regKey.GetValue(RegistryKeyDataBaseDirectories) as string;
                    if (string.IsNullOrEmpty(directories)) {
                        return folders;
                    }


                    // Entries are separated by ';' and trimmed. A trailing backslash is removed
                    // before the existence check and the duplicate check, so "C:\a\" and "C:\a"
                    // count as one folder. Missing, non-empty folders are only warned about.
                    foreach (var t in directories.Split(';')) {
                        var folder = t.Trim();
                        // folder darf nicht mit '\' enden:
                        if (folder.EndsWith("\\"))
                            folder = folder.Substring(0, folder.Length - 1);

                        if (Directory.Exists(folder)) {
                            Logger.Info("Bildverzeichnis " + folder + " existert.");
                            if (!folders.Contains(folder))
                                folders.Add(folder);
                        } else if (!String.IsNullOrEmpty(folder)) {
                            Logger.Warn("Bildverzeichnis " + folder + " existert nicht.");
                            
                        }
                    }
                    return folders;
                }
            }
        }


        public static IEnumerable<string> WebFolders {
            get {

                // The subfolder is appended with PathSeparator. Folders without the web subfolder
                // are left out.
                return from folder in AssetFolders where Directory.Exists(folder+PathSeparator + WebContainer) select folder+ PathSeparator + WebContainer;
            }
        }

        public static IEnumerable<string> DsgvoFolders {
            get {
                return from folder in AssetFolders where Directory.Exists(folder+PathSeparator + DsgvoContainer) select folder+PathSeparator + DsgvoContainer;
            }
        }


        /// <summary>
        /// Gets the currently default asset folder.
        /// </summary>
        /// <value>The default asset folder.</value>
        public static string DefaultAssetFolder {
            get {
                // This reads the same registry value that AssetFolders splits on ';'. With more
                // than one folder configured, the whole string is not an existing directory, so
                // the result is empty.
                var folder = AssetFolder;
                if (!Directory.Exists(folder))
                    return string.Empty;
                return folder;
            }
        }


        /// <summary>
        /// Gets Where user queries should be saved (as xml)
        /// </summary>
        public static string UserQueryFolder {
            get {
                var folder = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", RegistryKeyUserQueryFolderName);
                return string.IsNullOrEmpty(folder) ? Io.XMiveniaDocuments : folder;
            }
        }

        /// <summary>
        /// Gets the currently default asset folder.
        /// </summary>
        /// <value>The configured asset folder.</value>
        private static string AssetFolder {
            get {
                return RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", RegistryKeyDataBaseDirectories);
            }
        }



        /// <summary>
        /// Gets the configured working cache directory.
        /// </summary>
        /// <value>The working cache directory, or empty if it does not exist.</value>
        private static string CacheDirectory {
            get {
                // A non-empty value is cached for the life of the process. A missing directory
                // resets the cache to empty, so the registry is read again on the next access.
                if (!string.IsNullOrEmpty(_miveniaWorkingCachePath)) {
                    return _miveniaWorkingCachePath;
                }
                _miveniaWorkingCachePath = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", RegKeyMiveniaWorkingCachDirectory);
                if (!string.IsNullOrEmpty(_miveniaWorkingCachePath) && Directory.Exists(_miveniaWorkingCachePath)) {
                    return _miveniaWorkingCachePath;
                }
                Logger.Info("mivenia Cache Path does not exist: " + _miveniaWorkingCachePath);
                _miveniaWorkingCachePath = "";
                return _miveniaWorkingCachePath;
            }
        }

        /// <summary>
        /// Gets the currently configured workingpath for current user (working dir is configured in miveniaClassic)!
        /// </summary>
        public static string Arbeitsverzeichnis {
            get {
                var dir = CfgGetString(ConnectedUser, "mivenia-Classic", "Pfade", "_txtArbeitsverzeichnis");
                // An unset path gives an empty string. Environment variables such as %TEMP% are
                // expanded.
                return string.IsNullOrEmpty(dir) ? string.Empty : Environment.ExpandEnvironmentVariables(dir);
            }
        }
        /// <summary>
        /// Gets the currently configured trasbinspath for current user (trash dir is configured in miveniaClassic)!
        /// </summary>
        public static string PapierkorbVerzeichnis {
            get {
                var dir = CfgGetString(ConnectedUser, "mivenia-Classic", "Pfade", "_txtPapierkorb");
                return string.IsNullOrEmpty(dir) ? string.Empty : Environment.ExpandEnvironmentVariables(dir);
            }
        }

        /// <summary>
        /// Gets the disc usage of the configured working folder
        /// </summary>
        public static string ArbeitsverzeichnisDiskUsage {
            get {
                // Only top-level files are summed; subfolders are not included. The getter reads
                // the configuration several times per call.
                if (string.IsNullOrEmpty(Arbeitsverzeichnis) || !Directory.Exists(Arbeitsverzeichnis)) {
                    return "nicht konfiguriert";
                }

                long dirSize = 0;
                foreach (var file in Directory.GetFiles(Arbeitsverzeichnis)) {
                    dirSize += new FileInfo(file).Length;
                }
                return DiskInspector.GetFileSizeInfo((ulong)dirSize);
            }
        }
        /// <summary>
        /// Gets whether the working directory is empty
        /// </summary>
        public static bool ArbeitsverzeichnisIsEmpty {
            get {
                if (string.IsNullOrEmpty(Arbeitsverzeichnis) || !Directory.Exists(Arbeitsverzeichnis)) {
                    return true;
                }

                return Directory.GetFiles(Arbeitsverzeichnis).Length == 0;
            }
        }
        /// <summary>
        /// Gets the disc usage of the trash folder
        /// </summary>
        public static string PapierkorbDiskUsage {
            get {
                if (string.IsNullOrEmpty(PapierkorbVerzeichnis) || !Directory.Exists(PapierkorbVerzeichnis)) {
                    return "nicht konfiguriert";
                }

                long dirSize = 0;
                foreach (var file in Directory.GetFiles(PapierkorbVerzeichnis)) {
                    dirSize += new FileInfo(file).Length;
                }
                return DiskInspector.GetFileSizeInfo((ulong)dirSize);
            }
        }
        /// <summary>
        /// Gets whether the trash is empty
        /// </summary>
        public static bool PapierkorbIsEmpty {
            get {
                // A missing or unconfigured folder counts as empty, so ClearTrash is not needed.
                if (string.IsNullOrEmpty(PapierkorbVerzeichnis) || !Directory.Exists(PapierkorbVerzeichnis)) {
                    return true;
                }

                return Directory.GetFiles(PapierkorbVerzeichnis).Length == 0;
            }
        }
        /// <summary>
        /// Empties the trash
        /// </summary>
        public static void ClearTrash() {
            using (LogManager.GetTracer(Logger)) {
                try {
                    // If the trash path is empty, GetFiles throws, and the outer catch logs it. A
                    // failure on one file is logged and does not stop the remaining deletions.
                    foreach (var file in Directory.GetFiles(PapierkorbVerzeichnis)) {

                        try {
                            var fi = new FileInfo(file);
                            // Full control for Everyone is granted, and then the hidden and
                            // read-only flags are removed, so that FileInfo.Delete can succeed on
                            // protected files. The attributes are updated in place, so clearing
                            // the second flag does not restore the first.
                            var fileSecurity = File.GetAccessControl(file);

                            // Now add the rule
                            var rule = new FileSystemAccessRule(
                                new SecurityIdentifier(WellKnownSidType.WorldSid, null)
                                , FileSystemRights.FullControl
                                , AccessControlType.Allow
                            );

                            fileSecurity.AddAccessRule(rule);
                            File.SetAccessControl(file, fileSecurity);
                            var attributes = File.GetAttributes(file);

                            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden) {
                                attributes = RemoveAttribute(attributes, FileAttributes.Hidden);
                                File.SetAttributes(file, attributes);
                            }

                            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                                attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                                File.SetAttributes(file, attributes);
                            }

                            fi.Delete();
                        } catch (Exception e) {
                            // The format has no {1}, so the exception is not written to the log.
                            Logger.WarnFormat("Problem beim Löschen der Datei {0} im Papierkorb:", file, e);
                        }
                    }
                } catch (Exception e) {
                    Logger.WarnFormat("Problem beim leeren des Papierkorbs: {0}", e);
                }
            }
        }
        /// <summary>
        /// For example, ReadOnly|Archive with ReadOnly removed leaves Archive.
        /// </summary>
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove) {
            return attributes & ~attributesToRemove;
        }

        public static void ClearCache() {
            using (LogManager.GetTracer(Logger)) {
                try {
                    // This works the same way as ClearTrash, but on the working folder.
                    foreach (var file in Directory.GetFiles(Arbeitsverzeichnis)) {

                        try {
                            var fi = new FileInfo(file);
                            var fileSecurity = File.GetAccessControl(file);

                            // Now add the rule
                            var rule = new FileSystemAccessRule(
                                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                FileSystemRights.FullControl,
                                AccessControlType.Allow
                            );

                            fileSecurity.AddAccessRule(rule);
                            File.SetAccessControl(file, fileSecurity);
                            var attributes = File.GetAttributes(file);

                            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden) {
                                attributes = RemoveAttribute(attributes, FileAttributes.Hidden);
                                File.SetAttributes(file, attributes);
                            }
                            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                                attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                                File.SetAttributes(file, attributes);
                            }

                            fi.Delete();
                        } catch (Exception e) {
                            Logger.WarnFormat("Problem beim Löschen der Datei {0} im Arbeitsverzeichnis:", file, e);
                        }
                    }
                } catch (Exception e) {
                    Logger.WarnFormat("Problem beim leeren des Papierkorbs: {0}", e);
                }
            }
        }

        public static string PixinProgramPath { get; private set; }

        /// <summary>
        /// mivenia Query (lorneRa.exe) im Programmverzeichnis
        /// </summary>
        public static string QueryPath {
            get {
                if (string.IsNullOrEmpty(_lorneRaPath)) {
                    _lorneRaPath = Path.Combine(ProgramPath, QueryProgrammName);
                }
                return _lorneRaPath;
            }
        }

        /// <summary>
        /// Austauschdatei, über die mivenia Classic eine Abfrage (PQL#) oder ein Bild (IMG#) anzeigt
        /// </summary>
        public static string ClassicExchangeFilePath {
            get {
                if (string.IsNullOrEmpty(_classicExchangeFilePath)) {
                    _classicExchangeFilePath = Path.Combine(QueryDocuments, "classicExchange.txt");
                }
                return _classicExchangeFilePath;
            }
        }

        /// <summary>
        /// Pfad des Webservers (HKLM SOFTWARE\mivenia, Wert Webserverpfad); leer, wenn keiner eingerichtet ist
        /// </summary>
        public static string WebserverPath {
            get { return RegistryAccessor.HKLMReadString(MiveniaRegistryPathSchema, RegKeyWebserverPfad); }
        }

        /// <summary>
        /// Gets the path, where the mivenia-Classic.exe program resides
        /// </summary>
        public static string ProgramPath { get; private set; }

        /// <summary>
        /// Queries that were made using mivenia.classic resided in the user documents folder (in queryResult.txt),
        /// now, there is a separate folder created for that purpose:
        /// </summary>
        /// <value>The query documents.</value>
        public static string QueryDocuments {
            get {
                using (LogManager.GetTracer(Logger)) {

                    // The folder is created on first access, so reading this property has that
                    // side effect.
                    var subfolderOfDocuments = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "lorneRaResults");
                    if (!Directory.Exists(subfolderOfDocuments)) {
                        Directory.CreateDirectory(subfolderOfDocuments);
                    }

                    return subfolderOfDocuments;
                }
            }
        }


        private static string QueryResultsfilename {
            get {
                // The path is built once and then reused from the cached field.
                if (string.IsNullOrEmpty(_lorneRaResultsfilename)) {
                    _lorneRaResultsfilename = Path.Combine(QueryDocuments, "queryResult.txt");
                }
                return _lorneRaResultsfilename;
            }
        }
    }
}

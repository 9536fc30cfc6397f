using System;
using System.Collections.Generic;

namespace com.mivenia.constants
{
    /// <summary>
    /// konstanten für den internen gebrauch
    /// </summary>
    public class ApplicationConstants
    {
        public const String CockpitStandardKey = "CHANGE_ME_ENCRYPTION_KEY";
        /// <summary>
        /// Ausgabewert für Demoversion
        /// </summary>
        public const String Demoversion = "Demoversion";

        /// <summary>
        /// Ausgabewert für Einplatz System
        /// </summary>
        public const String EinplatzSystem = "Einplatz System";
        /// <summary>
        /// Ausgabewert für Client Server System
        /// </summary>
        public const String ClientServer = "Client Server System";
        /// <summary>
        /// Ausgabewert für Webserver System
        /// </summary>
        public const String WebserverSystem = "Webserver System";

        /// <summary>
        /// Ausgabewert für Community Edition
        /// </summary>
        public const String CommunityEdition = "Community Edition";
        /// <summary>
        /// Ausgabewert für Professional Edition
        /// </summary>
        public const String ProfessionalEdition = "Professional Edition";
        /// <summary>
        /// Ausgabewert für Enterprise Edition
        /// </summary>
        public const String EnterpriseEdition = "Enterprise Edition";

        /// <summary>
        /// Ausgabewert für Tagging Light Edition
        /// </summary>
        public const String TaggingEditionLight = "0.5629 CT-Light";
        /// <summary>
        /// Ausgabewert für Tagging Professional Edition
        /// </summary>
        public const String TaggingEditionProfessional = "0.5629  CT  FA";

        /// <summary>
        /// Wert wird angezeigt wenn Version des Datenmodells nicht ermittelt werdenkonnte
        /// </summary>
        public const String NotApplicable = "n/a";

        /// <summary>
        /// Registry Pfad unter dem die Registry Variablen in HKey_Current_User gelistet werden
        /// </summary>
        public const String MiveniaRegistryPathUser = "Software\\VB and VBA Program Settings\\PictureDB\\picdb";

        /// <summary>
        /// fix used Strings in der Applikation
        /// </summary>
        public const String False = "false";
        public const String True = "true";

        public const String NotUsed = "not in use";
        public const String Used = "in use";

        public const String NoData = "NO DATA";

        public const String AlleAuswaehlen = "alle auswählen";
        public const String AlleAbwaehlen = "alle abwählen";
        public const string Diagnoselink = "Diagnose";

        public const string Original = "Original";

        /// <summary>
        /// Ungültige Zeichen im Titel, Kategorie, Keyword etc.
        /// </summary>
        public const string InvalidChars = ",;#'\"~^";

        /// <summary>
        /// Maximum length of a keyword in characters; a category may be at most 30.
        /// </summary>
        public const Int32 MaxlenKeyword = 60;
        public const Int32 MaxlenCategory = 30;

        /// <summary>
        /// The fixed suffixes cannot change at run time; only the list below grows.
        /// </summary>
        private static readonly string[] _uiLabelExtensions = new[]
        {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
            "klein", "mittel", "gross",
            "original",
            "entfernen", "sichern"
        };

        /// <summary>
        /// Starts empty and only grows; nothing in this class removes entries.
        /// </summary>
        private static readonly List<string> _uiLabelExtensionsDynamic = new List<string>();
       /// <summary>
       /// Adds a suffix that UiLabelExtensions reports from then on. Suffixes are stored
       /// lower-cased, so "Gross" is kept as "gross".
       /// </summary>
       public static void AddUiLabelSuffix(string suffix)
            {
            // Null or empty suffixes are ignored rather than stored.
            if (string.IsNullOrEmpty(suffix)) return;
            // The check uses the lower-cased form, so a suffix differing only in case from one
            // already added is dropped. Only the run-time list is checked, not the fixed suffixes.
            if (_uiLabelExtensionsDynamic.Contains(suffix.ToLower())) return;
            _uiLabelExtensionsDynamic.Add(suffix.ToLower());
          
            }
        /// <summary>
        /// Yields the fixed suffixes first, in their declared order, then the ones added at run
        /// time, in the order they were added. The sequence is lazy, so adding a suffix while it is
        /// being enumerated makes the enumeration throw.
        /// </summary>
        public static IEnumerable<string> UiLabelExtensions
        {
            get
            {
                foreach (var ext in _uiLabelExtensions)
                {
                    yield return ext;
                }

                foreach (var ext in _uiLabelExtensionsDynamic)
                {
                    yield return ext;
                }
            }
        }

        /// <summary>
        /// Dateitypen im System
        /// </summary>
        public class Dateiformat
        {
            public const String Jpg = "JPG";
            public const String Tif = "TIF";
        }

        /// <summary>
        /// DB Einstellungsnamen
        /// </summary>
        public class SettingNames
        {            
            /// <summary>
            /// Setting name of Initiales Webuser Password.
            /// </summary>
            public const String InitialPasswortWebuser = "_txtInitialPasswortWebuser";

            /// <summary>
            /// Setting name of Language for new Webusers.
            /// </summary>
            public const String SpracheNeuerWebuser = "_cbSpracheNeuerWebuser";
        }

        /// <summary>
        /// Holds each supported language both as an ISO code and as its German name. IsValid and
        /// IsoCode both rely on these constant values.
        /// </summary>
        public static class Sprache
        {
            public const String IsoEn = "en";
            public const String IsoDe = "de";
            public const String IsoFr = "fr";
            public const String IsoIt = "it";
            public const String IsoEs = "es";
            public const String Deutsch = "deutsch";
            public const String Englisch = "englisch";
            public const String Franzoesisch = "französisch";
            public const String Italienisch = "italienisch";
            public const String Spanisch = "spanisch";

            /// <summary>
            /// Prüft, ob die als ISO Code angegebene Sprache im Programm unterstützt wird.
            /// </summary>
            /// <param name="language"></param>
            /// <returns></returns>
            public static bool IsValid(String language)
            {
                // Returning here keeps Trim from being called on null.
                if (string.IsNullOrEmpty(language))
                {
                    return false;
                }

                // The switch labels are the constants below, so every one of them must stay lower
                // case. An upper-case letter in a constant would make its case unreachable after
                // ToLower.
                switch (language.Trim().ToLower())
                {
                    case IsoEn:
                    case IsoDe:
                    case IsoFr:
                    case IsoIt:
                    case IsoEs:
                    case Deutsch:
                    case Englisch:
                    case Franzoesisch:
                    case Italienisch:
                    case Spanisch:
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Gibt den ISO Code zur angegebenen Sprache zurück.
            /// </summary>
            /// <param name="language">Die Sprache. Dies kann der ISO-Code oder die Sprache als Text sein (egal ob engl. oder deutsch)</param>
            /// <returns></returns>
            public static String IsoCode(String language)
            {
                // Null or empty input yields the German code instead of throwing.
                if (string.IsNullOrEmpty(language))
                {
                    return IsoDe;
                }

                // Input is trimmed and lower-cased before matching, so " Französisch " maps to
                // "fr" and "EN" maps to "en".
                switch (language.Trim().ToLower())
                {
                    case IsoEn:
                    case Englisch:
                        return IsoEn;
                    case IsoFr:
                    case Franzoesisch:
                        return IsoFr;
                    case IsoIt:
                    case Italienisch:
                        return IsoIt;
                    case IsoEs:
                    case Spanisch:
                        return IsoEs;
                    // Anything unrecognised falls back to German, as null or empty input does
                    // above. This method therefore never reports an unknown language; call IsValid
                    // first if that must be told apart.
                    default:
                        return IsoDe;
                }
            }
        }

        /// <summary>
        /// Enthaltene Diagnoselevel
        /// </summary>
        public class DiagnoseLevel
        {
            public const String Aus = "Aus";
            public const String Fehler = "Fehler";
            public const String Warnungen = "Warnungen";
            public const String Informationen = "informationen";
            public const String Tracing = "Tracing";
        }
    }


    /// <summary>
    /// Applikationsnamen
    /// </summary>
    public class ApplicationName
    {
        /// <summary>
        /// Name der "mivenia-Classic-Server" Applikation
        /// </summary>
        public const string miveniaClassicServer = "mivenia-Classic-Server";

        /// <summary>
        /// Name der "mivenia-Classic" Applikation
        /// </summary>
        public const string miveniaClassic = "mivenia-Classic";

        /// <summary>
        /// Name der "mivenia-Autotagging" Applikation
        /// </summary>
        public const string miveniaAutotagging = "mivenia-Autotagging";

        /// <summary>
        /// Name der "mivenia-CFG-Manager" Applikation
        /// </summary>
        public const string telvoBex = "mivenia-CFG-Manager";

        /// <summary>
        /// Name der "mivenia-Datenschutzdialog" applikation
        /// </summary>
        public const string miveniaDsgvo = "mivenia-Datenschutzdialog";

        /// <summary>
        /// Name der "mivenia-ADS-Manager" applikation
        /// </summary>
        public const string miveniaAds = "mivenia-ADS-Manager";

        /// <summary>
        /// Name der "mivenia-Query" Applikation
        /// </summary>
        public const string lorneRa = "mivenia-Query";

        /// <summary>
        /// Name der "mivenia-Webserver" Applikation
        /// </summary>
        public const string miveniaWebserver = "mivenia-Webserver";

        /// <summary>
        /// Name der "mivenia" Applikation - Webserver Master
        /// </summary>
        public const string mivenia = "mivenia";

        /// <summary>
        /// Name der "mivenia-Tools" Applikation
        /// </summary>
        public const string miveniaTools = "mivenia-Tools";

        /// <summary>
        /// Name der "mivenia-APP" Applikation
        /// </summary>
        public const string miveniaApp = "mivenia-APP";
    }

    public class ComponentName
    {
        public const string Allgemein = "Allgemein";

        public const string Overview = "Übersicht";

        public const string Import = "Import";

        public const string App = "App";

        public const string Dubletten = "Dubletten";

        public const string Autotagging = "Autotagging";

        public const string Signatur = "Signatur";

        public const string Export = "Export";

        public const string Gfx = "Gfx";

        public const string Pfade = "Pfade";

        public const string Protokolle = "Protokolle";

        public const string Diagnose = "Diagnose";

        public const string Sonderformate = "Sonderformate";

        public const string Lizenz = "Lizenz";

        public const string Logbook = "Logbook";

        public const string UserOnline = "UserOnline";

        public const string UserStatistics = "UserStatistics";

        public const string Camera = "Camera";

        public const string Backup = "Backup";

        public const string VisibilityGroup = "VisibilityGroup";

        public const string Link = "Link";

        public const string UserManagement = "UserManagement";

        public const string Thesaurus = "Thesaurus";

        public const string Query = "Query";

        public const string Dsgvo = "Dsgvo";

        public const string Video = "Video";

        public const string Transfer = "Transfer";

        public const string RadiusSearch = "RadiusSearch";

        public const string Cockpit = "Cockpit";

        public const string AdsManager = "AdsManager";

        public const string FileManager = "FileManager";

        public const string ServiceManager = "ServiceManager";

        public const string DbCheck = "DbCheck";
    }
}

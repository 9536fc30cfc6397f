/*
 * Declares the enums, label constants and delegate types shared by the partial transfer dialog
 * class. Nothing here holds state or runs code. The enums give fixed choices for colour space,
 * scaling mode and the kind of an info entry. The delegate types fix the shapes of callbacks for
 * enabling controls, progress values with text, per-file transmission, worker completion and film
 * conversion reports.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain : SettingPanelBase
    {
        #region enum

        /// <summary>
        /// Public enum offering RGB, CMYK, grey and an Original member as colour-space choices, so
        /// callers outside the dialog can name one.
        /// </summary>
        public enum Farbraum
        {
            Rgb,
            Cmyk,
            Grey,
            Original
        }

        /// <summary>
        /// Public enum whose three members select how a file's scaling value is to be read.
        /// </summary>
        public enum DateiSkalierung
        {
            Aufloesung,
            Dimension,
            Prozentwert
        }

        /// <summary>
        /// Private enum that tells an informational entry apart from an error entry.
        /// </summary>
        private enum InfoEntry
        {
            Info,
            Error
        }

        /// <summary>
        /// Used only as a holder for const strings. Each const is inlined where it is used, so
        /// changing a value here changes every comparison that uses it.
        /// </summary>
        private struct MetaDataNames
        {
            public const string Schlagwort = "Schlagwort";
            public const string Kategorie = "Kategorie";
            public const string Ort = "Ort";
            public const string Person = "Person";
            public const string Bilddatum = "Bilddatum";
            public const string Bildbeschreibung = "Bildbeschreibung";
            public const string Autor = "Autor";
            public const string Kuenstler = "Kuenstler";
            public const string Kunstwerkdatum = "Kunstwerkdatum";
            public const string Einfügedatum = "Einfügedatum";
            public const string Blitz = "Blitz";
            public const string Kameramarke = "Kameramarke";
            public const string Kameramodell = "Kameramodell";
            public const string Uhrzeit = "Uhrzeit";
            public const string Blende = "Blende";
            public const string Fokus = "Fokus";
            public const string Belichtungszeit = "Belichtungszeit";
            public const string Brennweite = "Brennweite";
            public const string Dateierweiterung = "Dateierweiterung";
            /// <summary>
            /// The identifier is spelled with oe, but the stored text contains the umlaut. Any
            /// matching against label text must use the constant's value, not its name; the same
            /// applies to IptcUeberschrift.
            /// </summary>
            public const string Aufloesung = "Auflösung";
            public const string IptcAutor = "IPTC-Autor";
            public const string IptcUeberschrift = "IPTC-Überschrift";
            public const string IptcInfos = "IPTC-Infos";
            public const string IptcAutorname = "IPTC-Autorname";
            public const string IptcTitel = "IPTC-Titel";
            public const string IptcRechte = "IPTC-Rechte";
            public const string IptcStadt = "IPTC-Stadt";
            public const string IptcStaat = "IPTC-Staat";
            public const string IptcLand = "IPTC-Land";
            public const string IptcAuftraggeberCode = "IPTC-AuftraggeberCode";
            public const string IptcCopyright = "IPTC-Copyright";
            public const string IptcDringlichkeit = "IPTC-Dringlichkeit";
            public const string Dateiname = "Dateiname";
            public const string Dateigroesse = "Dateigroesse";
        }

        /// <summary>
        /// Private callback shapes: a flag, an int progress value with its message, a file path,
        /// the sender and completion arguments of a BackgroundWorker, or a single int.
        /// </summary>
        private delegate void SetEnabledDelegate(bool enabled);

        private delegate void SetProgressValueDelegate(int val, string message);

        private delegate void TransmissionMethod(string filePath);

        private delegate void TransMissionRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e);

        private delegate void UpdateUiDelegateInt(int i1);

        /// <summary>
        /// Public callback shapes for conversion progress: a message with total and current counts,
        /// the name of one converted film, or the two file names that result from a split.
        /// </summary>
        public delegate void VcConversionStepDelegate(string message, int total, int current);

        public delegate void VcFilmConvertedDelegate(string filename);

        public delegate void VcFilmSplittedDelegate(string filenamePart1, string filenamePart2);

        #endregion
        #region Fields

        #endregion
    }
}

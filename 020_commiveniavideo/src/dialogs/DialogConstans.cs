/*
 * Collects constant strings: a registry subkey path, German user-facing messages (some of them
 * composite format patterns with {0} and {1} placeholders), lower-case operation keywords and mode
 * names.
 */
using System;
namespace com.mivenia.video.dialogs
{
    public class DialogConstans
    {
        /// <summary>
        /// Verbatim literal, so the backslashes are kept as path separators; the path names no
        /// hive.
        /// </summary>
        public const string PicdbRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";

        public const String AbbruchDurchDenBenutzer = "Abbruch ohne Operation.";

        public const String KonnteThumbnailNichtErzeugen = "Konnte Thumbnail nicht erzeugen.";
        public const String StartOhneArgumente = "Start ohne Argumente";
        public const String StartMitDatei = "Start mit Datei '{0}'";
        /// <summary>
        /// Two placeholders: formatting with "a.mp4" and "silent" yields "Start mit Datei 'a.mp4'
        /// und Optionen 'silent'".
        /// </summary>
        public const String StartMitDateiUndOptionen = "Start mit Datei '{0}' und Optionen '{1}'";

        public const String DieVideoDateiIstBeschaedigt = "Die Videodatei '{0}' ist beschädigt.";
        public const String KonnteDateiNichtOeffnen = "Konnte Datei '{0}' nicht lesen weil: {1}";
        public const String FehlerBeimOeffnen = "Fehler beim Öffnen";

        /// <summary>
        /// Takes two arguments, {0} and {1}, inserted in that order before the verb.
        /// </summary>
        public const String KonnteDateiNichtLoeschen = "Konnte {0} {1} nicht löschen.";

        public const String EinstellungenLink = "Einstellungen";

        public const String OperationSilent = "silent";
        public const String OperationRotateLeft = "rotateleft";
        public const String OperationRotateRight = "rotateright";
        public const String OperationExplode = "explode";
        public const String OperationConvert4Web = "convert4web";
        public const String OperationSceneChangeDetection = "scenechangedetection";

        public const String ModeEdit = "editmode";
        public const String ModeStandard = "standard";

    }
}

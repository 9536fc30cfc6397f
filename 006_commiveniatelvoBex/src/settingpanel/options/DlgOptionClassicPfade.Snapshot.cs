/*
 * Connects the controls of the classic paths option page to the shared SettingRegistry and keeps
 * them consistent. CreateSnapShot registers each text box and check box with a key, a type, a help
 * text and the user, dialog, application and component names. UpdateFromRegistry then lets the
 * base class load the values and adjusts the page: it adds a trailing backslash to the database
 * directory, fills the sidecar rows and activates a sidecar set. CrossCheckSettings compares the
 * name and path boxes of the three image editors, looks their settings up by control name, and
 * reports the first pair where only one box is filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
#region Verwendete Namensräume

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.validation;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

#endregion
namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade : SettingPanelBase
    {
        #region implementing SettingPanelBase_Manager

        /// <summary>
        /// Binds every box and check box on this page to its stored setting and help text for the
        /// given user. Each control is registered once. The order of the calls follows the
        /// on-screen layout and does not affect storage.
        /// </summary>
        public override void CreateSnapShot(string user)
        {
            // The tracer is created in a using block, so it is disposed when the method leaves the
            // block, whether it returns normally or throws partway through the registrations.
            using (LogManager.GetTracer(Logger))
            {
                // Register alle formularabhängigen Variablen

                SettingRegistry.Instanz.Register(_txtDatenbankverzeichnis, "DBDir", SettingType.String, "Verzeichnis, in dem alle von mivenia verwalteten Dateien abgelegt werden.\nEs können mehrere Verzeichnisse durch Semikolon getrennt angegeben werden.",
                                                     user, DialogKey, AppName, CompName);

                // The trash directory stored under DelDir belongs with the check box registered
                // near the end under PapierkorbDeaktivieren. One box holds the directory and the
                // other switches its use off, so a change to one usually needs a look at the
                // other.
                SettingRegistry.Instanz.Register(_txtPapierkorb, "DelDir", SettingType.String, "Verzeichnis, in dem gelöschte Dateien abgelegt werden \nVor der physischen Löschung werden alle Dateien zunächst in dieses Verzeichnis kopiert \n(analog zum Windows-Papierkorb) - um sie notfalls wiederherstellen zu können.",
                                                     user, DialogKey, AppName, CompName);


                // The help text requires a local disk for the table backups. Nothing in this
                // registration checks that, and CrossCheckSettings below does not look at
                // directories at all.
                SettingRegistry.Instanz.Register(_txtBackupVerzeichnis, "DBBackupDir", SettingType.String, "Lokales Verzeichnis, in dem die Backupdateien (*.IXF) aller Datenbank-Tabellen gespeichert werden \nDas Backupverzeichnis muss aus technischen Gründen auf einer lokalen Festplatte abgelegt werden.",
                                                     user, DialogKey, AppName, CompName);

                // This box takes the same registry key as the table backup directory above: the
                // old settings had one backup directory, so a user without settings starts with it
                // in both boxes. Each box is stored under its own control name.
                SettingRegistry.Instanz.Register(_txtBackupVerzeichnisAssets, "DBBackupDir", SettingType.String, "Lokales Verzeichnis, in dem die Assets portionsweise abgelegt werden können \num sie auf Medien (DVDs, Bänder, externe Festplatten) sichern zu können.",
                                                     user, DialogKey, AppName, CompName);

                // The cache directory under TempDir pairs with the Cleanup check box at the end of
                // this method, which the help text ties to emptying this directory on exit.
                SettingRegistry.Instanz.Register(_txtArbeitsverzeichnis, "TempDir", SettingType.String, "Cache Verzeichnis zur Zwichenspeicherung aller Dateien um die Anzeige zu beschleunigen.\nDurch eine Option kann dieses Verzeichnis beim Beenden geleert werden.",
                                                     user, DialogKey, AppName, CompName);

                // Each registration passes the same user, DialogKey, AppName and CompName. Only
                // the control, the key, the type and the help text differ from call to call.
                SettingRegistry.Instanz.Register(_txtEigeneAbfragenVerzeichnis, "UserQueryDir", SettingType.String, "Verzeichnis zur Ablage von eigenen Abfragen im mivenia Query Format (*.pql).",
                                                     user, DialogKey, AppName, CompName);

                // The key ZIDUpdateFolder does not follow the naming of the other directory keys.
                // It is used exactly as it stands, so renaming it here would break the link to any
                // value already stored under it.
                SettingRegistry.Instanz.Register(_txtAutoUpdateVerzeichnis, "ZIDUpdateFolder", SettingType.String, "Verzeichnis zur Ablage des neuesten Updatepaketes, das auf dem Server installiert wurde.\nDiese Einstellung ist für größere Client/Server Installationen sinnvoll, da sich dann die \nClients beim Start selbst passend zum Server aktualisieren.",
                                                     user, DialogKey, AppName, CompName);

                // Each of the three image editors uses three boxes: a name, a file extension and
                // an exe path. Their keys run EBVName, EBVTyp, EBV for editor 1, then EBV2Name,
                // EBV2Typ, EBV2 and EBV3Name, EBV3Typ, EBV3. CrossCheckSettings pairs only the
                // name box with the path box.
                SettingRegistry.Instanz.Register(_txtBildeditor_1, "EBVName", SettingType.String, "Name eines externen Bildeditors (1) zur grafischen Bearbeitung von Bildern \nEs können bis zu 3 unterschiedliche Bildbearbeitungsprogramme hinterlegt werden. \nDurch Angabe der Dateierweiterung wird dieser automatisch gestartet.",
                                                     user, DialogKey, AppName, CompName);

                // The extension box is registered as a plain string with no length or format check
                // here. CrossCheckSettings does not inspect it either, so an empty extension
                // passes every check.
                SettingRegistry.Instanz.Register(_txtBildeditor_Erweiterung_1, "EBVTyp", SettingType.String, "Dateierweiterung für den externen Bildeditor (1) \nDie Dateierweiterung wird in 3 Zeichen ohne führenden Punkt angegeben z.B. JPG \nOhne Angabe einer Dateierweiterung erfolgt die Rückfrage welcher Editior verwendet werden soll.",
                                                     user, DialogKey, AppName, CompName);

                // CrossCheckSettings fetches this setting with _txtBildeditor_Pfad_1.Name, so the
                // control name must stay the one it was registered under.
                SettingRegistry.Instanz.Register(_txtBildeditor_Pfad_1, "EBV", SettingType.String, "Pfad zur EXE-Datei des Bildeditors (1)",
                                                     user, DialogKey, AppName, CompName);

                // Editor 2 repeats the name, extension and path pattern of editor 1, using the
                // EBV2 prefix.
                SettingRegistry.Instanz.Register(_txtBildeditor_2, "EBV2Name", SettingType.String, "Name eines externen Bildeditors (2) zur grafischen Bearbeitung von Bildern \nEs können bis zu 3 unterschiedliche Bildbearbeitungsprogramme hinterlegt werden. \nDurch Angabe der Dateierweiterung wird dieser automatisch gestartet.",
                                                     user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtBildeditor_Erweiterung_2, "EBV2Typ", SettingType.String, "Dateierweiterung für den externen Bildeditor (2) \nDie Dateierweiterung wird in 3 Zeichen ohne führenden Punkt angegeben z.B. JPG \nOhne Angabe einer Dateierweiterung erfolgt die Rückfrage welcher Editior verwendet werden soll.",
                                                     user, DialogKey, AppName, CompName);

                // Together with _txtBildeditor_2, this path box forms the second name and path
                // pair that CrossCheckSettings checks.
                SettingRegistry.Instanz.Register(_txtBildeditor_Pfad_2, "EBV2", SettingType.String, "Pfad zur EXE-Datei des Bildeditors (2)",
                                                     user, DialogKey, AppName, CompName);

                // Editor 3 follows the same pattern again with the EBV3 prefix. Its name and path
                // boxes are the last pair that CrossCheckSettings checks.
                SettingRegistry.Instanz.Register(_txtBildeditor_3, "EBV3Name", SettingType.String, "Name eines externen Bildeditors (1) zur grafischen Bearbeitung von Bildern \nEs können bis zu 3 unterschiedliche Bildbearbeitungsprogramme hinterlegt werden. \nDurch Angabe der Dateierweiterung wird dieser automatisch gestartet.",
                                                     user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtBildeditor_Erweiterung_3, "EBV3Typ", SettingType.String, "Dateierweiterung für den externen Bildeditor (3) \nDie Dateierweiterung wird in 3 Zeichen ohne führenden Punkt angegeben z.B. JPG \nOhne Angabe einer Dateierweiterung erfolgt die Rückfrage welcher Editior verwendet werden soll.",
                                                     user, DialogKey, AppName, CompName);

                // This path box completes editor 3. If it is filled while the name box above is
                // empty, or empty while the name is filled, CrossCheckSettings rejects the pair.
                SettingRegistry.Instanz.Register(_txtBildeditor_Pfad_3, "EBV3", SettingType.String, "Pfad zur EXE-Datei des Bildeditors (3)",
                                                     user, DialogKey, AppName, CompName);

                // The sidecar rows 1 to 9 each consist of four boxes: the RAW extension, the
                // sidecar extension, a description and the sidecar editor path. Unlike the boxes
                // above, they are all registered with an empty key string.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_1, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.B. cr2 (1) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. xmp (1) in mivenia verwaltet werden soll.",
                                                     user, DialogKey, AppName, CompName);
                // UpdateFromRegistry later reads this sidecar extension box's Text and passes it
                // to the path lookup for row 1.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_1, "", SettingType.String, "Dateierweiterung des Sidecars (1) zum RAW-Bild (1) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann.",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_1, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei (1 )mit Dateierweiterung (1).",
                                                     user, DialogKey, AppName, CompName);
                // This path box is passed by ref to GetSideCarPathFromRegistry in
                // UpdateFromRegistry, together with the text of the row 1 sidecar extension box.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_1, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (1)",
                                                     user, DialogKey, AppName, CompName);

                // Row 2 repeats the four boxes of row 1. Each row uses its own controls and shares
                // nothing with its neighbours.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_2, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. png (2) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. xmp (2) in mivenia verwaltet werden soll",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_2, "", SettingType.String, "Dateierweiterung des Sidecars (2) zum RAW-Bild (2) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_2, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung 2",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_2, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) (2) zum RAW-Bild 2",
                                                     user, DialogKey, AppName, CompName);

                // Rows 3 to 9 continue the same four-box pattern. Only the number suffix of the
                // controls changes from row to row.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_3, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (3) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (3) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_3, "", SettingType.String, "Dateierweiterung des Sidecars (3) zum RAW-Bild (3) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_3, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (3)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_3, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (3)",
                                                     user, DialogKey, AppName, CompName);

                // A new row means four new registrations here and one more
                // GetSideCarPathFromRegistry call in UpdateFromRegistry. That call needs the row's
                // sidecar extension box and its path box.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_4, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (4) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (4) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_4, "", SettingType.String, "Dateierweiterung des Sidecars (4) zum RAW-Bild (4) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_4, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (4)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_4, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (4)",
                                                     user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_5, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (5) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (5) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_5, "", SettingType.String, "Dateierweiterung des Sidecars (4) zum RAW-Bild (5) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_5, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (5)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_5, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (5)",
                                                     user, DialogKey, AppName, CompName);

                // Row 6 follows the same four boxes as the rows before it.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_6, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (6) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (6) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_6, "", SettingType.String, "Dateierweiterung des Sidecars (4) zum RAW-Bild (6) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_6, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (6)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_6, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (6)",
                                                     user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_7, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (7) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (7) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_7, "", SettingType.String, "Dateierweiterung des Sidecars (7) zum RAW-Bild (7) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_7, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (7)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_7, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (7)",
                                                     user, DialogKey, AppName, CompName);

                // Row 8 follows the same four boxes as the rows before it.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_8, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (8) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (8) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_8, "", SettingType.String, "Dateierweiterung des Sidecars (8) zum RAW-Bild (8) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_8, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (8)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_8, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (8)",
                                                     user, DialogKey, AppName, CompName);

                // Row 9 is the last sidecar row registered here, and it matches the last
                // GetSideCarPathFromRegistry call in UpdateFromRegistry.
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Erweiterung_9, "", SettingType.String, "Dateierweiterung des RAW-Bildes z.b. crw (9) zu dem die Zusatzdatei (Sidecar) mit der \nangegebenen Dateierweiterung z.b. txt (9) in mivenia verwaltet werden soll",
                                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Side_Erweiterung_9, "", SettingType.String, "Dateierweiterung des Sidecars (9) zum RAW-Bild (9) das mittels Editor (Sidecar-Editorpfad) \nin mivenia Classic angezeigt werden kann",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_Beschreibung_9, "", SettingType.String, "Beschreibung der Zusatzdatei (Sidecar) zur RAW-Datei mit Dateierweiterung (9)",
                                                     user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZusatzdatei_SidePfad_9, "", SettingType.String, "Editorpfad zur Anzeige der Zusatzdatei (Sidecar) zum RAW-Bild (9)",
                                                     user, DialogKey, AppName, CompName);

                // Check boxes are registered as SettingType.Bool and text boxes as
                // SettingType.String. The type given here has to match the kind of control passed
                // in.
                SettingRegistry.Instanz.Register(_chkPapierkorbDeaktivieren, "PapierkorbDeaktivieren", SettingType.Bool, "Zur Beschleunigung der Löschung großer Dateien kann der Papierkorb deaktiviert werden\nAnschließend sollte der Papierkorb wieder aktiviert werden, um notfalls versehentlich \ngelöschte Dateien wiederherstellen zu können",
                                                     user, DialogKey, AppName, CompName);

                // Cleanup is the last registration. Its check box goes with the TempDir box
                // registered above.
                SettingRegistry.Instanz.Register(_chkArbeitsverzeichnisBeimBeendenLeeren, "Cleanup", SettingType.Bool, "Löscht alle Dateien im Arbeitsverzeichnis (Cache) beim Beenden von mivenia Classic",
                                                   user, DialogKey, AppName, CompName);
            }
        }
        /// <summary>
        /// Reloads the page from the stored values and then corrects and completes what the base
        /// reload leaves behind. The tracer, the base call, the backslash fix, the sidecar rows and
        /// the sidecar set run in that order.
        /// </summary>
        public override void UpdateFromRegistry()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The base reload runs first, so every step after it works on the values just
                // loaded into the controls rather than on what the user had typed before.
                base.UpdateFromRegistry();

                // Only a non-empty text without a final backslash is changed. An empty box stays
                // empty and does not become a lone backslash.
                if (!string.IsNullOrEmpty(_txtDatenbankverzeichnis.Text) &&
                    !_txtDatenbankverzeichnis.Text.EndsWith(@"\"))
                {
                    // Example: "D:\Daten" becomes "D:\Daten\", while "D:\Daten\" is left as it is.
                    // The check looks only at the end of the whole text, so "C:\A;D:\B" becomes
                    // "C:\A;D:\B\", and the first directory in the list gets no backslash.
                    _txtDatenbankverzeichnis.Text += @"\";
                }

                // ReadSidCars runs before the nine path lookups below, because each lookup reads a
                // sidecar extension box's Text at the moment it is called. Whatever ReadSidCars
                // puts into those boxes is what the lookups see.
                ReadSidCars();

                // The path box field is passed by ref, so the called method can assign a different
                // TextBox to _txtZusatzdatei_SidePfad_1 as well as change its contents. The rows
                // run from 1 to 9, each pairing its own sidecar extension box with its own path
                // box.
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_1.Text, ref _txtZusatzdatei_SidePfad_1);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_2.Text, ref _txtZusatzdatei_SidePfad_2);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_3.Text, ref _txtZusatzdatei_SidePfad_3);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_4.Text, ref _txtZusatzdatei_SidePfad_4);
                // Row 5 pairs _txtZusatzdatei_Side_Erweiterung_5 with _txtZusatzdatei_SidePfad_5,
                // just like the other rows.
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_5.Text, ref _txtZusatzdatei_SidePfad_5);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_6.Text, ref _txtZusatzdatei_SidePfad_6);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_7.Text, ref _txtZusatzdatei_SidePfad_7);
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_8.Text, ref _txtZusatzdatei_SidePfad_8);
                // Row 9 is the last lookup. Its order among the rows does not matter, since each
                // call touches only its own row's controls.
                GetSideCarPathFromRegistry(_txtZusatzdatei_Side_Erweiterung_9.Text, ref _txtZusatzdatei_SidePfad_9);

                // SideCarPart
                int sideCarPart = RegistryAccessor.HKCUReadInt(@"Software\VB and VBA Program Settings\PictureDB\picdb", "SideCarPart", 1);
                // The set number comes from a fixed HKCU path, with 1 given as the third argument,
                // and not through DialogKey, AppName or the user passed to CreateSnapShot. It is
                // activated last, after all the rows have been filled.
                ActivateSideCarSet(sideCarPart);
            }
        }


        /// <summary>
        /// Returns a fixed caption that does not depend on the user or on any loaded value.
        /// </summary>
        public override string ToString()
        {
            // Every instance of this page returns the same text.
            return "Option Classic Pfade";
        }
        #endregion
        /// <summary>
        /// Prüft ob alle abhängigen Felder angegeben wurden
        /// </summary>
        /// <param name="settings">Liste der fehlerhaften Einstellungen</param>
        /// <param name="errorMessage">Fehlermeldung zu den fehlerhaften Einstellungen</param>
        /// <returns>true - alles ok, false fehlende Felder</returns>
        private bool CrossCheckSettings(out List<ISetting> settings, out string errorMessage)
        {
            // A new list is created on each call, so the caller receives an empty list rather than
            // null when every check passes.
            settings = new List<ISetting>();

            // Wenn es ein Pfad gibt ohne Bildeditor 
            errorMessage = "Wenn ein Pfad angegeben wird muss auch ein Bildeditorname eingegeben werden.";
            // Rows 1 to 3 are checked in order, and the method returns at the first failure.
            // Example: if name 1 is empty with path "C:\x.exe", and name 2 is "Editor" with path 2
            // empty, only row 1 is reported. Row 2 shows up only once row 1 is fixed.
            if (string.IsNullOrEmpty(_txtBildeditor_1.Text) &&
              !string.IsNullOrEmpty(_txtBildeditor_Pfad_1.Text))
            {
                // Both settings of the pair are added, name first and then path, so the caller can
                // mark both boxes. Each is looked up by the control's Name under AppName and
                // CompName.
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_1.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_1.Name));
                // On this early return, errorMessage still holds the first message, about a path
                // given without a name.
                return false;
            }

            // Row 2 runs the same test as row 1, a path without a name, and is reached only if row
            // 1 passed.
            if (string.IsNullOrEmpty(_txtBildeditor_2.Text) &&
              !string.IsNullOrEmpty(_txtBildeditor_Pfad_2.Text))
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_2.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_2.Name));
                return false;
            }

            // Row 3 is the last test for a path without a name. After it, errorMessage is
            // overwritten for the second group of checks.
            if (string.IsNullOrEmpty(_txtBildeditor_3.Text) &&
              !string.IsNullOrEmpty(_txtBildeditor_Pfad_3.Text))
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_3.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_3.Name));
                return false;
            }


            // Wenn es Namen aber keine Pfade gitb, dann Fehler
            errorMessage = "Wenn ein Bildeditor definiert wird, muss auch ein Pfad angegeben werden.";
            // The second group runs only when no row had a path without a name. It catches the
            // reverse case, a name without a path, again in row order 1 to 3.
            if (!string.IsNullOrEmpty(_txtBildeditor_1.Text) &&
              string.IsNullOrEmpty(_txtBildeditor_Pfad_1.Text))
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_1.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_1.Name));
                return false;
            }

            // Row 2 is tested for a name without a path only after row 1 has passed the same test.
            if (!string.IsNullOrEmpty(_txtBildeditor_2.Text) &&
              string.IsNullOrEmpty(_txtBildeditor_Pfad_2.Text))
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_2.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_2.Name));
                return false;
            }

            // Row 3 is the last check. If it fails, the list holds exactly two settings, just as
            // with every other failure.
            if (!string.IsNullOrEmpty(_txtBildeditor_3.Text) &&
              string.IsNullOrEmpty(_txtBildeditor_Pfad_3.Text))
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_3.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtBildeditor_Pfad_3.Name));
                return false;
            }

            // On success, errorMessage still holds the second message rather than an empty string,
            // so callers have to go by the return value alone.
            return true;
        }
    }
}

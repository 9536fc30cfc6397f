/*
 * Shows and stores the import settings of the mivenia-Classic settings dialog, using check boxes,
 * two combo boxes, a date control and a group of IPTC text boxes. The constructor builds the
 * controls and passes the panel key, "mivenia-Classic", "Import" and the current user to Init.
 * LoadSettingsFromDatabase fills every control through SettingHelper.CfgUpdateControl, and
 * CreateSnapShot registers the same controls with SettingRegistry. CheckedChanged handlers enable
 * or disable dependent controls, and one handler chains into another, so the order of loading
 * matters. Link labels switch the dialog to related panels, and ActivatePanel enables the
 * visibility-group link only for superusers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.date;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// The outer tab control has two pages, "Import Optionen" and "Massenimport Optionen (Import)".
    /// The second page holds an inner tab control with an "Allgemein" page and an "IPTC Daten"
    /// page.
    /// </summary>
    public class DlgOptionClassicImport : SettingPanelBase
    {
        /// <summary>
        /// One logger serves the whole class. Every method except ToString, Dispose and
        /// InitializeComponent opens a tracer on it in a using block, so the tracer is disposed
        /// when that block ends, even if the body throws.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicImport));
        /// <summary>
        /// Holds the fixed picture date. It can be edited only while date detection is unchecked
        /// (see ChkDatumErmittelnCheckedChanged).
        /// </summary>
        [StringDate]
        private DateControl _txtBildDatumVergeben;
        /// <summary>
        /// Each StringLength limit on these text boxes equals the MaxLength that
        /// InitializeComponent gives the same box (255, 128, 64 or 32), so typed input stays within
        /// the attribute's limit.
        /// </summary>
        [StringLength(255)]
        private XTextBox _txtUeberschrift;
        [StringLength(255)]
        private XTextBox _txtBesondereHinweise;
        [StringLength(32)]
        private XTextBox _txtAutor;
        [StringLength(32)]
        private XTextBox _txtNameDesAutors;
        [StringLength(64)]
        private XTextBox _txtLand;
        [StringLength(32)]
        private XTextBox _txtAuftraggeberCode;
        [StringLength(32)]
        private XTextBox _txtTitelDesAutors;
        [StringLength(32)]
        private XTextBox _txtBildrechte;
        [StringLength(32)]
        private XTextBox _txtQuelle;
        [StringLength(128)]
        private XTextBox _txtCopyrightVermerk;
        [StringLength(64)]
        private XTextBox _txtObjektname;
        [StringLength(32)]
        private XTextBox _txtOrt;
        [StringLength(32)]
        private XTextBox _txtStaat;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private CheckBox _chkVerzeichnisseAlsSchlagworte;
        private CheckBox _chkDateienVerschieben;
        /// <summary>
        /// This box is on the bulk-import page. _chkBilderAutomatischDrehen1 is on the general
        /// import page. They are separate settings, registered under AI_AutoRotate and
        /// BilderAutomatischDrehen respectively.
        /// </summary>
        private CheckBox _chkBilderAutomatischDrehen;
        private CheckBox _chkThumbnailsErstellen;
        private CheckBox _chkRekursiveVerarbeitung;
        /// <summary>
        /// Its handler copies its state into _chkDatumErmitteln. _chkExifDatenEinlesen1 on the
        /// other page has no handler and is a separate setting (AI_EXIF versus ExifAnzeigen).
        /// </summary>
        private CheckBox _chkExifdatenEinlesen;
        private CheckBox _chkPfadAlsBeschreibung;
        private CheckBox _chkDateinamenAlsSchlagworte;
        /// <summary>
        /// While this box is checked, _cbBewertung is disabled.
        /// </summary>
        private CheckBox _chkBewertungNichtAendern;
        private Label label9;
        /// <summary>
        /// The constructor switches this combo to DropDownList, so only its five list entries can
        /// be chosen.
        /// </summary>
        private ComboBox _cbBewertung;
        /// <summary>
        /// Its state is driven by _chkExifdatenEinlesen, and it in turn enables or disables
        /// _txtBildDatumVergeben.
        /// </summary>
        private CheckBox _chkDatumErmitteln;
        private Label label1;
        private GroupBox grpDatum;
        private GroupBox groupBox2;
        private TabControl _tabControl;
        private TabPage _tabPageAllgemein;
        private TabPage _tabPageIPTC;
        private Label label2;
        /// <summary>
        /// Starts checked in InitializeComponent, which matches _grpIptcDaten starting disabled.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkIPTCDatenEinlesen;
        /// <summary>
        /// Holds the preset IPTC fields. It is enabled only while IPTC reading is unchecked.
        /// </summary>
        private GroupBox _grpIptcDaten;
        private Label label3;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label7;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label14;
        private Label label15;
        private Label _lblDringlichkeit;
        /// <summary>
        /// Has nine fixed entries and is also limited to them by DropDownList. Its default is
        /// "Keine", the first entry.
        /// </summary>
        private ComboBox _cbDringlichkeit;
        private TabControl tabControl1;
        private TabPage _tabPageImport;
        private TabPage _tabPageMassenimport;
        private GroupBox groupBox4;
        private CheckBox _chkNeueBegriffeGruppieren;
        private CheckBox _chkExifDatenEinlesen1;
        private CheckBox _chkExifDetailsErmitteln;
        private CheckBox _chkBilderAutomatischDrehen1;
        private LinkLabel _lblJumpToFilemanager;
        private GroupBox groupBox5;
        private LinkLabel _lblManageDuplicates;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.LinkLabel _lblJumSonderfornate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.LinkLabel _lblConfigureAutotagging;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Enabled or disabled in ActivatePanel according to User.IsSuperuser, so what the designer
        /// sets is overridden on every activation.
        /// </summary>
        private System.Windows.Forms.LinkLabel _lblManageVisibilityGroups;
        private System.Windows.Forms.Label label20;

        /// <summary>
        /// Builds the controls and sets up the panel. Init runs only after InitializeComponent and
        /// the style changes, so every control exists before the panel is set up.
        /// </summary>
        public DlgOptionClassicImport()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Erforderlich für die Windows Form-Designerunterstützung
                InitializeComponent();

                // Done after InitializeComponent, which leaves both combos in their default style.
                // The defaults used when loading, "3 - gut" and "Keine", are both entries of their
                // lists.
                _cbBewertung.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDringlichkeit.DropDownStyle = ComboBoxStyle.DropDownList;
                // The first argument is the panel key and the next two are the application and
                // component names. The user comes from DlgCfgManager.Instanz.CurrentUser at
                // construction time.
                Init("Settings_miveniaClassic_Import", "mivenia-Classic", "Import", DlgCfgManager.Instanz.CurrentUser);
                // Sets the help topic name for this panel.
                HelpTopic = "autoinse.htm";
            }
        }

        /// <summary>
        /// Runs the base activation first, then re-evaluates the visibility-group link. Because
        /// this happens on each activation, the link follows whatever User is at that moment.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                _lblManageVisibilityGroups.Enabled = User.IsSuperuser;
            }
        }

        /// <summary>
        /// Inverts the check box onto the combo. For example, when "Bewertung nicht ändern" is
        /// checked, _cbBewertung is disabled and its fixed rating cannot be changed.
        /// </summary>
        private void ChkBewertungNichtAendernCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbBewertung.Enabled = !_chkBewertungNichtAendern.Checked;
            }
        }

        /// <summary>
        /// The manual date and automatic date detection exclude each other. Checked detection
        /// disables the date control, and unchecked detection enables it.
        /// </summary>
        private void ChkDatumErmittelnCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtBildDatumVergeben.Enabled = !_chkDatumErmitteln.Checked;
            }
        }


        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so this cascades into
        /// ChkDatumErmittelnCheckedChanged. Unchecking EXIF therefore unchecks date detection and
        /// enables the manual date; checking EXIF does the reverse. Afterwards the user can still
        /// toggle date detection by hand.
        /// </summary>
        private void ChkExifdatenEinlesenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkDatumErmitteln.Checked = _chkExifdatenEinlesen.Checked;
            }
        }

        /// <summary>
        /// The logic is inverted. When IPTC reading is checked, the preset group is disabled; when
        /// unchecked, the presets can be edited.
        /// </summary>
        private void ChkIptcDatenEinlesenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _grpIptcDaten.Enabled = !_chkIPTCDatenEinlesen.Checked;
            }
        }

        /// <summary>
        /// Each link handler looks up a panel name from a SettingPanel value with GetPanelName and
        /// asks DlgCfgManager to switch to it, passing -1 unchanged. Only the SettingPanel value
        /// differs between these handlers.
        /// </summary>
        private void LblJumpToFilemanagerLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Settings_miveniaClassic_FileManager), -1);
            }
        }
        private void LblManageDuplicatesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Settings_miveniaClassic_Dubletten), -1);
            }
        }
        /// <summary>
        /// This target is the mivenia_Sichtbarkeitsgruppen panel, not one of the miveniaClassic
        /// panels. The link is only clickable for superusers (see ActivatePanel).
        /// </summary>
        private void LblManageVisibilityGroupsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_Sichtbarkeitsgruppen), -1);
            }
        }
        private void LblJumSonderfornateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Settings_miveniaClassic_Sonderformate), -1);
            }
        }
        private void LblConfigureAutotaggingLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Settings_miveniaClassic_Autotagging), -1);
            }
        }



        /// <summary>
        /// Returns a fixed label that does not depend on the user or the control state.
        /// </summary>
        public override string ToString()
        {
            return "Option Classic Import";
        }

        /// <summary>
        /// Every call passes a control, a literal value, the user, AppName and CompName to
        /// SettingHelper.CfgUpdateControl. The calls run in order, so any CheckedChanged handler
        /// triggered by one control has already run before the later lines execute.
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The first four controls belong to the "Import Optionen" page; everything after
                // the blank line belongs to the bulk-import page.
                SettingHelper.CfgUpdateControl(_chkNeueBegriffeGruppieren, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkExifDatenEinlesen1, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkExifDetailsErmitteln, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBilderAutomatischDrehen1, "true", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkBilderAutomatischDrehen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDateienVerschieben, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDateinamenAlsSchlagworte, "false", user, AppName, CompName);
                // If loading changes this box, its handler overwrites _chkDatumErmitteln. Because
                // _chkDatumErmitteln is loaded later, the stored date-detection value is the one
                // kept. Moving that line above this one would let the EXIF state replace it.
                SettingHelper.CfgUpdateControl(_chkExifdatenEinlesen, "true", user, AppName, CompName);
                // Its handler only toggles _cbBewertung.Enabled, so loading it before the combo
                // does not alter the combo's value.
                SettingHelper.CfgUpdateControl(_chkBewertungNichtAendern, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkPfadAlsBeschreibung, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkRekursiveVerarbeitung, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkThumbnailsErstellen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkVerzeichnisseAlsSchlagworte, "true", user, AppName, CompName);
                // "3 - gut" is the third of the five entries of _cbBewertung.
                SettingHelper.CfgUpdateControl(_cbBewertung, "3 - gut", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDatumErmitteln, "true", user, AppName, CompName);
                // The value given here is the current date at the time of loading, so it differs
                // from one load to the next.
                SettingHelper.CfgUpdateControl(_txtBildDatumVergeben, DateInformation.Now, user, AppName, CompName);
                // Given as "true". That leaves _grpIptcDaten disabled through the inverted logic
                // in ChkIptcDatenEinlesenCheckedChanged.
                SettingHelper.CfgUpdateControl(_chkIPTCDatenEinlesen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_cbDringlichkeit, "Keine", user, AppName, CompName);
                // All IPTC text fields are given the empty string.
                SettingHelper.CfgUpdateControl(_txtUeberschrift, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBesondereHinweise, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAutor, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtNameDesAutors, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtTitelDesAutors, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildrechte, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtQuelle, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtCopyrightVermerk, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtObjektname, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtOrt, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtStaat, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtLand, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAuftraggeberCode, "", user, AppName, CompName);
            }
        }

        /// <summary>
        /// Registers the same 31 controls that LoadSettingsFromDatabase fills, all under the same
        /// user, DialogKey, AppName and CompName, so a new stored control needs an entry in both
        /// methods. The old keys of the bulk-import controls start with "AI_", while the four
        /// general-page keys do not.
        /// </summary>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each Register call links a control to its registry key, a value type and a help
                // text. The registry key only names the old setting a user without settings starts
                // with (none when empty); the value is stored under the control's name.
                SettingRegistry.Instanz.Register(_chkNeueBegriffeGruppieren, "BegriffeGruppieren", SettingType.Bool, "Ist diese Option gewählt, dann werden beim Import von Bildern alle neuen Begriffe,\nin den Bäumen (Schlagworbaum, Ortbaum und Kategoriebaum) unterhalb eines neuen\nStrukturbegriffes in Datumsform eingeordnet.\nSo kann die gezielte Einordnung in die vorhandenen Bäume später manuell vorgenommen werden. ", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkExifDatenEinlesen1, "ExifAnzeigen", SettingType.Bool, "Bei abfotografierten Dias oder Papierbildern ist es nicht von Interesse,\nwann das Bild eingescannt wurde, welche Verschlusszeit oder Blende der Scanner \nhatte usw. Darum kann über den Schalter Exif-Daten einlesen das Lesen der \nExif-Daten ausgeschaltet werden.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkExifDetailsErmitteln, "GeoDatenPruefen", SettingType.Bool, "Wenn Exif-Daten ermitteln aktiv ist, erfolgt die Exifdatenermittlung im Gfx-Kernel\nim langsameren Modus, d.h. es werden beispielsweise auch GEO-Daten ermittelt und\ndie Favoritenbewertungen (Sterne) analyisert, die mit Lightroom oder Aperture vergeben wurden.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkBilderAutomatischDrehen1, "BilderAutomatischDrehen", SettingType.Bool, "Wenn diese Einstellung aktiv ist, werden beim Import die Bilder automatisch gedreht, \ndie in den Exif-Daten das Feld Orientation gesetzt haben und die im Hochformat \naufgenommen wurden. Bitte beachten Sie, dass die Einstellung beim Massenimport \n(Import) separat gesetzt werden muss. ", user, DialogKey, AppName, CompName);


                // From here to _txtBildDatumVergeben, these are the bulk-import "Allgemein"
                // controls.
                SettingRegistry.Instanz.Register(_chkBilderAutomatischDrehen, "AI_AutoRotate", SettingType.Bool, "Es werden die eingefügten Bilder automatisch passend gedreht.\nDas funktioniert allerdings nur dann, wenn die Digitalkamera die korrekten Daten \nzur Orientierung des aufgenommenen Bildes erstellt hat.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDateienVerschieben, "AI_DateienVerschieben", SettingType.Bool, "Es werden alle Dateien in die Datenbank verschoben, d.h. die Ursprungsdateien nach dem Import gelöscht.\nDas bringt eine starke Beschleunigung beim Import, wenn sich die Dateien auf der Festplatte befinden, \nauf der auch das Datenbankverzeichnis der Datenbank eingestellt ist.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDateinamenAlsSchlagworte, "AI_DateinameAlsSchlagwort", SettingType.Bool, "Es werden die Namen der Bilddateien als Schlagwort für die Bilder in die Datenbank übernommen.\nDie Dateierweiterungen (wie .JPG) werden abgeschnitten.\nEs können Dateinamen mit einer Länge bis zu 60 Zeichen verwendet werden.\nSollten Sie Dateien mit längeren Namen importieren, nutzen Sie den mivenia FileManager,\num die Dateinamen vor dem Import anzupassen.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkExifdatenEinlesen, "AI_EXIF", SettingType.Bool, "Bei abfotografierten Dias oder Papierbildern ist es nicht von Interesse,\nwann das Foto vom Dia gemacht wurde, welche Verschlusszeit und Blende verwendet wurde usw.\nDarum kann über diesen Schalter das Einlesen der EXIF-Daten ausgeschaltet werden.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkPfadAlsBeschreibung, "AI_Pfad_Als_Beschreibung", SettingType.Bool, "Wenn ausgewählt, werden alle eingefügten Bilder im Feld Beschreibung mit dem Datei-Pfad\nder jeweils eingefügten Bilddatei beschriftet", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkRekursiveVerarbeitung, "AI_Rekursiv", SettingType.Bool, "Es werden alle Dateien eines Verzeichnisses inklusive sämtlicher Unterverzeichnisse\nin die Datenbank importiert.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkThumbnailsErstellen, "AI_AutoThumbs", SettingType.Bool, "Es werden beim Impot zu den eingefügten Bildern automatisch Thumbnails erstellt.\nDiese Option hat keinen Einfluß auf die Qualität der erstellten Thumbnails.\nWenn Thumbnails immer neu gerechnet werden sollen, ist die Option Thumbnails immer erstellen\nin den allgemeinen Einstellungen zu setzen.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkVerzeichnisseAlsSchlagworte, "AI_VerzAlsSchlagwort", SettingType.Bool, "Es werden die Namen aller Verzeichnisse als Schlagwort für die neuen Bilder übernommen.\nDabei werden alle Verzeichnisse beachtet, die sich unterhalb des Startverzeichnisses\nbefinden, für Import aufgerufen wurde.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkBewertungNichtAendern, "AI_FavoritenIgnorieren", SettingType.Bool, "Diese Option bewirkt, dass keine neue Bewertung von mivenia zugewiesen wird,\nsondern dass die Bewertung aus den IPTC Daten im Bild verwendet wird.", user, DialogKey, AppName, CompName);
                // Both combos and the date control are registered as SettingType.String, while the
                // check boxes are registered as SettingType.Bool.
                SettingRegistry.Instanz.Register(_cbBewertung, "AI_Favorit", SettingType.String, "Durch Auswahl der 5-Sterne-Bewertung werden die importierten Bilder mit der gewählten Bewertung versehen.\nSoll die Bewertung der markierten Bilder nicht verändert werden, also die Bewertzung verwendet werden,\ndie bereits mit einem Bildbearbeitungsprogramm als IPTC Datum ins Bild geschrieben wurde, so wählen Sie\ndie Option Bewertung nicht ändern!", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDatumErmitteln, @"", SettingType.Bool, "Wenn diese Option aktiviert wurde, werden die Datumsangaben der Bilder,\naus den EXIF Daten eingelesen.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtBildDatumVergeben, "AI_Datum", SettingType.String, "Das hier angegebene Datum wird als Bilddatum beim Import eingetragen.\nDas dient dazu, abfotografierte Bilder mit anderen Datumswerten zu versehen, als\ndas Datum, an dem die Bilder abfotografiert (eingescannt) wurden.\nDas Datum kann exakt (TT.MM.JJJJ) oder beliebig (Mai 90) eingegeben oder \nmittels Kalender ausgewählt werden.\nZur Reduktion auf ungenauere Angaben (MM.JJJJ bzw. JJJJ) kann die Eingabe\nmittels Kontextmenu angepasst werden.", user, DialogKey, AppName, CompName);

                // The help text describes presets that are used when reading is off, which matches
                // the group being enabled only while this box is unchecked.
                SettingRegistry.Instanz.Register(_chkIPTCDatenEinlesen, "AI_IPTC_LESEN", SettingType.Bool, "Es werden die IPTC Daten aus den Bildern eingelesen.\nWenn ausgeschaltet, können IPTC Daten für alle eingelesenen Bilder \nmit den folgenden Daten vorbelegt werden.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_cbDringlichkeit, "AI_IPTC_DRINGLICHKEIT", SettingType.String, "Dringlichkeit des Bildes gemäß IPTC Datendefinition", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtUeberschrift, "AI_IPTC_UEBERSCHRIFT", SettingType.String, "Kurzform der Bildbeschreibung (255 Zeichen), die als Überschrift an das Bild \ngeklebt werden könnte. Zum Beispiel Olympiaturm in der Abenddämmerung", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtBesondereHinweise, "AI_IPTC_HINWEISE", SettingType.String, "Hinweise (255 Zeichen) z.B. gibt es Probleme mit den Persönlichkeitsrechten? müssen Person geblendet werden?\nGibt es besondere Honorarforderungen? Aber auch: hat die Aufnahme technische Besonderheiten wie zum Beispiel:\nBild ist gewollt dunkel oder farbstichig oder Veröffentlichungseinschränkungen", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtAutor, "AI_IPTC_AUTOR", SettingType.String, "IPTC Autor (32 Zeichen) ist der Name des Fotografen, der das Bild fotografiert hat ", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtNameDesAutors, "AI_IPTC_AUTORNAME", SettingType.String, "Autorname (32 Zeichen) Wer hat die Bildbeschriftung geschrieben? \nAn wen kann man sich bei Nachfragen wenden?", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtTitelDesAutors, "AI_IPTC_TITEL", SettingType.String, "Titel  (32 Zeichen) desjenigen, der unter Name des Autors angegeben wurde. \nDas kann ein akademischer Grad sein oder aber auch eine Berufsbezeichnung wie Chefredakteur.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtBildrechte, "AI_IPTC_RECHTE", SettingType.String, "IPTC Bildrechte (32 Zeichen) wer bekommt das Honorar?", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtQuelle, "AI_IPTC_QUELLE", SettingType.String, "IPTC Quelle (32 Zeichen) Zum Beispiel die Email Adresse desjenigen, der das Bild zur \nVerfügung stellt oder die Adresse der Website desjenigen, der unter Bildrechte angegeben wurde.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtCopyrightVermerk, "AI_IPTC_COPYRIGHT", SettingType.String, "IPTC Copyrightvermerk (128 Zeichen) z.B. (C) 2004 Erika Beispiel", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtObjektname, "AI_IPTC_OBJEKTNAME", SettingType.String, "IPTC Objektname (64 Zeichen) Name des Fotos z.B. Olympiaturm im Herbst", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtOrt, "AI_IPTC_ORT", SettingType.String, "IPTC Ort (32 Zeichen) Auf der mivenia Hauptmaske können im Feld Ort beliebige Ortsangaben \ngemacht werden, wie z.B. München,Olympiapark,Bayern,Deutschland. Die IPTC-Ortsangabe verlangt, \ndass nur ein Ortsname angegeben wird.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtStaat, "AI_IPTC_STAAT", SettingType.String, "IPTC Staat (32 Zeichen) In welcher Region (Bundesland, Staat) wurde das Bild aufgenommen?", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtLand, "AI_IPTC_LAND", SettingType.String, "IPTC Land (32 Zeichen) In welchem Land ist das Bild aufgenommen worden?", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtAuftraggeberCode, "AI_IPTC_CODE", SettingType.String, "IPTC Auftraggeber Code (32 Zeichen) Ein Code des Auftraggebers.", user, DialogKey, AppName, CompName);
            }
        }

        /// <summary>
        /// When called with disposing true, the component container is released if it exists. The
        /// base disposal runs in every case, so the child controls go through the base class's
        /// cleanup either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Builds the control tree: _groupAll holds tabControl1, whose bulk-import page holds
        /// _tabControl with the "Allgemein" and "IPTC Daten" pages. Layout is suspended on every
        /// container before the controls are configured and resumed at the end. Four CheckedChanged
        /// handlers and five LinkClicked handlers are wired here, and _grpIptcDaten starts disabled
        /// while _chkIPTCDatenEinlesen starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this._tabPageImport = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._lblManageVisibilityGroups = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this._lblConfigureAutotagging = new System.Windows.Forms.LinkLabel();
            this.label19 = new System.Windows.Forms.Label();
            this._lblJumSonderfornate = new System.Windows.Forms.LinkLabel();
            this.label18 = new System.Windows.Forms.Label();
            this._lblManageDuplicates = new System.Windows.Forms.LinkLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this._lblJumpToFilemanager = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._chkNeueBegriffeGruppieren = new System.Windows.Forms.CheckBox();
            this._chkExifDatenEinlesen1 = new System.Windows.Forms.CheckBox();
            this._chkExifDetailsErmitteln = new System.Windows.Forms.CheckBox();
            this._chkBilderAutomatischDrehen1 = new System.Windows.Forms.CheckBox();
            this._tabPageMassenimport = new System.Windows.Forms.TabPage();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageAllgemein = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this._cbBewertung = new System.Windows.Forms.ComboBox();
            this._chkBewertungNichtAendern = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._chkDateienVerschieben = new System.Windows.Forms.CheckBox();
            this._chkBilderAutomatischDrehen = new System.Windows.Forms.CheckBox();
            this._chkThumbnailsErstellen = new System.Windows.Forms.CheckBox();
            this._chkRekursiveVerarbeitung = new System.Windows.Forms.CheckBox();
            this._chkExifdatenEinlesen = new System.Windows.Forms.CheckBox();
            this._chkPfadAlsBeschreibung = new System.Windows.Forms.CheckBox();
            this._chkDateinamenAlsSchlagworte = new System.Windows.Forms.CheckBox();
            this._chkVerzeichnisseAlsSchlagworte = new System.Windows.Forms.CheckBox();
            this.grpDatum = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._txtBildDatumVergeben = new com.mivenia.framework.common.ui.date.DateControl();
            this._chkDatumErmitteln = new System.Windows.Forms.CheckBox();
            this._tabPageIPTC = new System.Windows.Forms.TabPage();
            this._chkIPTCDatenEinlesen = new System.Windows.Forms.CheckBox();
            this._grpIptcDaten = new System.Windows.Forms.GroupBox();
            this._lblDringlichkeit = new System.Windows.Forms.Label();
            this._cbDringlichkeit = new System.Windows.Forms.ComboBox();
            this._txtAuftraggeberCode = new com.mivenia.framework.common.ui.XTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this._txtLand = new com.mivenia.framework.common.ui.XTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this._txtStaat = new com.mivenia.framework.common.ui.XTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._txtOrt = new com.mivenia.framework.common.ui.XTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._txtObjektname = new com.mivenia.framework.common.ui.XTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._txtCopyrightVermerk = new com.mivenia.framework.common.ui.XTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this._txtQuelle = new com.mivenia.framework.common.ui.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtBildrechte = new com.mivenia.framework.common.ui.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._txtTitelDesAutors = new com.mivenia.framework.common.ui.XTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._txtNameDesAutors = new com.mivenia.framework.common.ui.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtBesondereHinweise = new com.mivenia.framework.common.ui.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtUeberschrift = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtAutor = new com.mivenia.framework.common.ui.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this._tabPageImport.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._tabPageMassenimport.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageAllgemein.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpDatum.SuspendLayout();
            this._tabPageIPTC.SuspendLayout();
            this._grpIptcDaten.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this.tabControl1);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(485, 367);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(519, 468);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this._tabPageImport);
            this.tabControl1.Controls.Add(this._tabPageMassenimport);
            this.tabControl1.Location = new System.Drawing.Point(11, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(495, 447);
            this.tabControl1.TabIndex = 31;
            // 
            // _tabPageImport
            // 
            this._tabPageImport.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageImport.Controls.Add(this.groupBox5);
            this._tabPageImport.Controls.Add(this.groupBox4);
            this._tabPageImport.Location = new System.Drawing.Point(4, 22);
            this._tabPageImport.Name = "_tabPageImport";
            this._tabPageImport.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageImport.Size = new System.Drawing.Size(487, 421);
            this._tabPageImport.TabIndex = 0;
            this._tabPageImport.Text = "Import Optionen";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._lblManageVisibilityGroups);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this._lblConfigureAutotagging);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this._lblJumSonderfornate);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this._lblManageDuplicates);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this._lblJumpToFilemanager);
            this.groupBox5.Location = new System.Drawing.Point(8, 135);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(375, 151);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Weitere Optionen zum Import";
            // 
            // _lblManageVisibilityGroups
            // 
            this._lblManageVisibilityGroups.AutoSize = true;
            this._lblManageVisibilityGroups.Location = new System.Drawing.Point(92, 114);
            this._lblManageVisibilityGroups.Name = "_lblManageVisibilityGroups";
            this._lblManageVisibilityGroups.Size = new System.Drawing.Size(107, 13);
            this._lblManageVisibilityGroups.TabIndex = 52;
            this._lblManageVisibilityGroups.TabStop = true;
            this._lblManageVisibilityGroups.Text = "Sichtbarkeitsgruppen";
            this._lblManageVisibilityGroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblManageVisibilityGroupsLinkClicked);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 114);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(81, 13);
            this.label20.TabIndex = 51;
            this.label20.Text = "Verwaltung von";
            // 
            // _lblConfigureAutotagging
            // 
            this._lblConfigureAutotagging.AutoSize = true;
            this._lblConfigureAutotagging.Location = new System.Drawing.Point(98, 72);
            this._lblConfigureAutotagging.Name = "_lblConfigureAutotagging";
            this._lblConfigureAutotagging.Size = new System.Drawing.Size(138, 13);
            this._lblConfigureAutotagging.TabIndex = 50;
            this._lblConfigureAutotagging.TabStop = true;
            this._lblConfigureAutotagging.Text = "automatischen Beschriftung";
            this._lblConfigureAutotagging.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblConfigureAutotaggingLinkClicked);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(87, 13);
            this.label19.TabIndex = 49;
            this.label19.Text = "Konfiguration der";
            // 
            // _lblJumSonderfornate
            // 
            this._lblJumSonderfornate.AutoSize = true;
            this._lblJumSonderfornate.Location = new System.Drawing.Point(208, 51);
            this._lblJumSonderfornate.Name = "_lblJumSonderfornate";
            this._lblJumSonderfornate.Size = new System.Drawing.Size(67, 13);
            this._lblJumSonderfornate.TabIndex = 48;
            this._lblJumSonderfornate.TabStop = true;
            this._lblJumSonderfornate.Text = "Dateiformate";
            this._lblJumSonderfornate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumSonderfornateLinkClicked);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(197, 13);
            this.label18.TabIndex = 47;
            this.label18.Text = "Konfiguration der zu berücksichtigenden";
            // 
            // _lblManageDuplicates
            // 
            this._lblManageDuplicates.AutoSize = true;
            this._lblManageDuplicates.Location = new System.Drawing.Point(157, 93);
            this._lblManageDuplicates.Name = "_lblManageDuplicates";
            this._lblManageDuplicates.Size = new System.Drawing.Size(53, 13);
            this._lblManageDuplicates.TabIndex = 46;
            this._lblManageDuplicates.TabStop = true;
            this._lblManageDuplicates.Text = "Dubletten";
            this._lblManageDuplicates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblManageDuplicatesLinkClicked);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 93);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(146, 13);
            this.label17.TabIndex = 45;
            this.label17.Text = "Erkennen und entfernen von ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(168, 13);
            this.label16.TabIndex = 44;
            this.label16.Text = "Aussortieren von Dateien mit dem ";
            // 
            // _lblJumpToFilemanager
            // 
            this._lblJumpToFilemanager.AutoSize = true;
            this._lblJumpToFilemanager.Location = new System.Drawing.Point(179, 30);
            this._lblJumpToFilemanager.Name = "_lblJumpToFilemanager";
            this._lblJumpToFilemanager.Size = new System.Drawing.Size(96, 13);
            this._lblJumpToFilemanager.TabIndex = 42;
            this._lblJumpToFilemanager.TabStop = true;
            this._lblJumpToFilemanager.Text = "mivenia FileManager";
            this._lblJumpToFilemanager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToFilemanagerLinkClicked);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._chkNeueBegriffeGruppieren);
            this.groupBox4.Controls.Add(this._chkExifDatenEinlesen1);
            this.groupBox4.Controls.Add(this._chkExifDetailsErmitteln);
            this.groupBox4.Controls.Add(this._chkBilderAutomatischDrehen1);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 121);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Allgemeine Import Optionen";
            // 
            // _chkNeueBegriffeGruppieren
            // 
            this._chkNeueBegriffeGruppieren.AutoSize = true;
            this._chkNeueBegriffeGruppieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkNeueBegriffeGruppieren.Location = new System.Drawing.Point(14, 79);
            this._chkNeueBegriffeGruppieren.Name = "_chkNeueBegriffeGruppieren";
            this._chkNeueBegriffeGruppieren.Size = new System.Drawing.Size(139, 17);
            this._chkNeueBegriffeGruppieren.TabIndex = 14;
            this._chkNeueBegriffeGruppieren.Text = "neue Begriffe gruppieren";
            this._chkNeueBegriffeGruppieren.UseVisualStyleBackColor = true;
            // 
            // _chkExifDatenEinlesen1
            // 
            this._chkExifDatenEinlesen1.AutoSize = true;
            this._chkExifDatenEinlesen1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkExifDatenEinlesen1.Location = new System.Drawing.Point(14, 28);
            this._chkExifDatenEinlesen1.Name = "_chkExifDatenEinlesen1";
            this._chkExifDatenEinlesen1.Size = new System.Drawing.Size(120, 17);
            this._chkExifDatenEinlesen1.TabIndex = 18;
            this._chkExifDatenEinlesen1.Text = "EXIF-Daten einlesen";
            this._chkExifDatenEinlesen1.UseVisualStyleBackColor = true;
            // 
            // _chkExifDetailsErmitteln
            // 
            this._chkExifDetailsErmitteln.AutoSize = true;
            this._chkExifDetailsErmitteln.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkExifDetailsErmitteln.Location = new System.Drawing.Point(14, 45);
            this._chkExifDetailsErmitteln.Name = "_chkExifDetailsErmitteln";
            this._chkExifDetailsErmitteln.Size = new System.Drawing.Size(123, 17);
            this._chkExifDetailsErmitteln.TabIndex = 19;
            this._chkExifDetailsErmitteln.Text = "EXIF-Details ermitteln";
            this._chkExifDetailsErmitteln.UseVisualStyleBackColor = true;
            // 
            // _chkBilderAutomatischDrehen1
            // 
            this._chkBilderAutomatischDrehen1.AutoSize = true;
            this._chkBilderAutomatischDrehen1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderAutomatischDrehen1.Location = new System.Drawing.Point(14, 62);
            this._chkBilderAutomatischDrehen1.Name = "_chkBilderAutomatischDrehen1";
            this._chkBilderAutomatischDrehen1.Size = new System.Drawing.Size(145, 17);
            this._chkBilderAutomatischDrehen1.TabIndex = 21;
            this._chkBilderAutomatischDrehen1.Text = "Bilder automatisch drehen";
            this._chkBilderAutomatischDrehen1.UseVisualStyleBackColor = true;
            // 
            // _tabPageMassenimport
            // 
            this._tabPageMassenimport.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageMassenimport.Controls.Add(this._tabControl);
            this._tabPageMassenimport.Location = new System.Drawing.Point(4, 22);
            this._tabPageMassenimport.Name = "_tabPageMassenimport";
            this._tabPageMassenimport.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageMassenimport.Size = new System.Drawing.Size(487, 421);
            this._tabPageMassenimport.TabIndex = 1;
            this._tabPageMassenimport.Text = "Massenimport Optionen (Import)";
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._tabPageAllgemein);
            this._tabControl.Controls.Add(this._tabPageIPTC);
            this._tabControl.Location = new System.Drawing.Point(6, 6);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(459, 449);
            this._tabControl.TabIndex = 30;
            // 
            // _tabPageAllgemein
            // 
            this._tabPageAllgemein.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageAllgemein.Controls.Add(this.groupBox2);
            this._tabPageAllgemein.Controls.Add(this.groupBox3);
            this._tabPageAllgemein.Controls.Add(this.grpDatum);
            this._tabPageAllgemein.Location = new System.Drawing.Point(4, 22);
            this._tabPageAllgemein.Name = "_tabPageAllgemein";
            this._tabPageAllgemein.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageAllgemein.Size = new System.Drawing.Size(451, 423);
            this._tabPageAllgemein.TabIndex = 0;
            this._tabPageAllgemein.Text = "Allgemein";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._cbBewertung);
            this.groupBox2.Controls.Add(this._chkBewertungNichtAendern);
            this.groupBox2.Location = new System.Drawing.Point(17, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(427, 85);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bewertung (Favoritensterne)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(36, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Folgende Bewertung verwenden";
            // 
            // _cbBewertung
            // 
            this._cbBewertung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbBewertung.FormattingEnabled = true;
            this._cbBewertung.Items.AddRange(new object[] {
            "1 - schlecht",
            "2 - mittelmäßig",
            "3 - gut",
            "4 - sehr gut",
            "5 - ausgezeichnet"});
            this._cbBewertung.Location = new System.Drawing.Point(203, 50);
            this._cbBewertung.Name = "_cbBewertung";
            this._cbBewertung.Size = new System.Drawing.Size(113, 21);
            this._cbBewertung.TabIndex = 31;
            this._cbBewertung.Text = "3 - gut";
            // 
            // _chkBewertungNichtAendern
            // 
            this._chkBewertungNichtAendern.AutoSize = true;
            this._chkBewertungNichtAendern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBewertungNichtAendern.Location = new System.Drawing.Point(18, 28);
            this._chkBewertungNichtAendern.Name = "_chkBewertungNichtAendern";
            this._chkBewertungNichtAendern.Size = new System.Drawing.Size(136, 17);
            this._chkBewertungNichtAendern.TabIndex = 8;
            this._chkBewertungNichtAendern.Text = "Bewertung nicht ändern";
            this._chkBewertungNichtAendern.UseVisualStyleBackColor = true;
            this._chkBewertungNichtAendern.CheckedChanged += new System.EventHandler(this.ChkBewertungNichtAendernCheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._chkDateienVerschieben);
            this.groupBox3.Controls.Add(this._chkBilderAutomatischDrehen);
            this.groupBox3.Controls.Add(this._chkThumbnailsErstellen);
            this.groupBox3.Controls.Add(this._chkRekursiveVerarbeitung);
            this.groupBox3.Controls.Add(this._chkExifdatenEinlesen);
            this.groupBox3.Controls.Add(this._chkPfadAlsBeschreibung);
            this.groupBox3.Controls.Add(this._chkDateinamenAlsSchlagworte);
            this.groupBox3.Controls.Add(this._chkVerzeichnisseAlsSchlagworte);
            this.groupBox3.Location = new System.Drawing.Point(17, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(427, 113);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Allgemeine Optionen";
            // 
            // _chkDateienVerschieben
            // 
            this._chkDateienVerschieben.AutoSize = true;
            this._chkDateienVerschieben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateienVerschieben.Location = new System.Drawing.Point(221, 49);
            this._chkDateienVerschieben.Name = "_chkDateienVerschieben";
            this._chkDateienVerschieben.Size = new System.Drawing.Size(121, 17);
            this._chkDateienVerschieben.TabIndex = 7;
            this._chkDateienVerschieben.Text = "Dateien verschieben";
            this._chkDateienVerschieben.UseVisualStyleBackColor = true;
            // 
            // _chkBilderAutomatischDrehen
            // 
            this._chkBilderAutomatischDrehen.AutoSize = true;
            this._chkBilderAutomatischDrehen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderAutomatischDrehen.Location = new System.Drawing.Point(221, 83);
            this._chkBilderAutomatischDrehen.Name = "_chkBilderAutomatischDrehen";
            this._chkBilderAutomatischDrehen.Size = new System.Drawing.Size(145, 17);
            this._chkBilderAutomatischDrehen.TabIndex = 6;
            this._chkBilderAutomatischDrehen.Text = "Bilder automatisch drehen";
            this._chkBilderAutomatischDrehen.UseVisualStyleBackColor = true;
            // 
            // _chkThumbnailsErstellen
            // 
            this._chkThumbnailsErstellen.AutoSize = true;
            this._chkThumbnailsErstellen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkThumbnailsErstellen.Location = new System.Drawing.Point(221, 66);
            this._chkThumbnailsErstellen.Name = "_chkThumbnailsErstellen";
            this._chkThumbnailsErstellen.Size = new System.Drawing.Size(119, 17);
            this._chkThumbnailsErstellen.TabIndex = 5;
            this._chkThumbnailsErstellen.Text = "Thumbnails erstellen";
            this._chkThumbnailsErstellen.UseVisualStyleBackColor = true;
            // 
            // _chkRekursiveVerarbeitung
            // 
            this._chkRekursiveVerarbeitung.AutoSize = true;
            this._chkRekursiveVerarbeitung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkRekursiveVerarbeitung.Location = new System.Drawing.Point(221, 32);
            this._chkRekursiveVerarbeitung.Name = "_chkRekursiveVerarbeitung";
            this._chkRekursiveVerarbeitung.Size = new System.Drawing.Size(129, 17);
            this._chkRekursiveVerarbeitung.TabIndex = 4;
            this._chkRekursiveVerarbeitung.Text = "rekursive Verarbeitung";
            this._chkRekursiveVerarbeitung.UseVisualStyleBackColor = true;
            // 
            // _chkExifdatenEinlesen
            // 
            this._chkExifdatenEinlesen.AutoSize = true;
            this._chkExifdatenEinlesen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkExifdatenEinlesen.Location = new System.Drawing.Point(18, 83);
            this._chkExifdatenEinlesen.Name = "_chkExifdatenEinlesen";
            this._chkExifdatenEinlesen.Size = new System.Drawing.Size(120, 17);
            this._chkExifdatenEinlesen.TabIndex = 3;
            this._chkExifdatenEinlesen.Text = "EXIF Daten einlesen";
            this._chkExifdatenEinlesen.UseVisualStyleBackColor = true;
            this._chkExifdatenEinlesen.CheckedChanged += new System.EventHandler(this.ChkExifdatenEinlesenCheckedChanged);
            // 
            // _chkPfadAlsBeschreibung
            // 
            this._chkPfadAlsBeschreibung.AutoSize = true;
            this._chkPfadAlsBeschreibung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkPfadAlsBeschreibung.Location = new System.Drawing.Point(18, 66);
            this._chkPfadAlsBeschreibung.Name = "_chkPfadAlsBeschreibung";
            this._chkPfadAlsBeschreibung.Size = new System.Drawing.Size(129, 17);
            this._chkPfadAlsBeschreibung.TabIndex = 2;
            this._chkPfadAlsBeschreibung.Text = "Pfad als Beschreibung";
            this._chkPfadAlsBeschreibung.UseVisualStyleBackColor = true;
            // 
            // _chkDateinamenAlsSchlagworte
            // 
            this._chkDateinamenAlsSchlagworte.AutoSize = true;
            this._chkDateinamenAlsSchlagworte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateinamenAlsSchlagworte.Location = new System.Drawing.Point(18, 49);
            this._chkDateinamenAlsSchlagworte.Name = "_chkDateinamenAlsSchlagworte";
            this._chkDateinamenAlsSchlagworte.Size = new System.Drawing.Size(158, 17);
            this._chkDateinamenAlsSchlagworte.TabIndex = 1;
            this._chkDateinamenAlsSchlagworte.Text = "Dateinamen als Schlagworte";
            this._chkDateinamenAlsSchlagworte.UseVisualStyleBackColor = true;
            // 
            // _chkVerzeichnisseAlsSchlagworte
            // 
            this._chkVerzeichnisseAlsSchlagworte.AutoSize = true;
            this._chkVerzeichnisseAlsSchlagworte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkVerzeichnisseAlsSchlagworte.Location = new System.Drawing.Point(18, 32);
            this._chkVerzeichnisseAlsSchlagworte.Name = "_chkVerzeichnisseAlsSchlagworte";
            this._chkVerzeichnisseAlsSchlagworte.Size = new System.Drawing.Size(166, 17);
            this._chkVerzeichnisseAlsSchlagworte.TabIndex = 0;
            this._chkVerzeichnisseAlsSchlagworte.Text = "Verzeichnisse als Schlagworte";
            this._chkVerzeichnisseAlsSchlagworte.UseVisualStyleBackColor = true;
            // 
            // grpDatum
            // 
            this.grpDatum.Controls.Add(this.label1);
            this.grpDatum.Controls.Add(this._txtBildDatumVergeben);
            this.grpDatum.Controls.Add(this._chkDatumErmitteln);
            this.grpDatum.Location = new System.Drawing.Point(17, 140);
            this.grpDatum.Name = "grpDatum";
            this.grpDatum.Size = new System.Drawing.Size(427, 85);
            this.grpDatum.TabIndex = 28;
            this.grpDatum.TabStop = false;
            this.grpDatum.Text = "Datum";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Folgendes Datum verwenden";
            // 
            // _txtBildDatumVergeben
            // 
            this._txtBildDatumVergeben.BackColor = System.Drawing.Color.White;
            this._txtBildDatumVergeben.Location = new System.Drawing.Point(203, 51);
            this._txtBildDatumVergeben.MaximumSize = new System.Drawing.Size(0, 16);
            this._txtBildDatumVergeben.MinimumSize = new System.Drawing.Size(120, 16);
            this._txtBildDatumVergeben.Name = "_txtBildDatumVergeben";
            this._txtBildDatumVergeben.Size = new System.Drawing.Size(120, 16);
            this._txtBildDatumVergeben.TabIndex = 34;
            // 
            // _chkDatumErmitteln
            // 
            this._chkDatumErmitteln.AutoSize = true;
            this._chkDatumErmitteln.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDatumErmitteln.Location = new System.Drawing.Point(18, 29);
            this._chkDatumErmitteln.Name = "_chkDatumErmitteln";
            this._chkDatumErmitteln.Size = new System.Drawing.Size(96, 17);
            this._chkDatumErmitteln.TabIndex = 32;
            this._chkDatumErmitteln.Text = "Datum ermitteln";
            this._chkDatumErmitteln.UseVisualStyleBackColor = true;
            this._chkDatumErmitteln.CheckedChanged += new System.EventHandler(this.ChkDatumErmittelnCheckedChanged);
            // 
            // _tabPageIPTC
            // 
            this._tabPageIPTC.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageIPTC.Controls.Add(this._chkIPTCDatenEinlesen);
            this._tabPageIPTC.Controls.Add(this._grpIptcDaten);
            this._tabPageIPTC.Location = new System.Drawing.Point(4, 22);
            this._tabPageIPTC.Name = "_tabPageIPTC";
            this._tabPageIPTC.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageIPTC.Size = new System.Drawing.Size(451, 423);
            this._tabPageIPTC.TabIndex = 1;
            this._tabPageIPTC.Text = "IPTC Daten";
            // 
            // _chkIPTCDatenEinlesen
            // 
            this._chkIPTCDatenEinlesen.AutoSize = true;
            this._chkIPTCDatenEinlesen.Checked = true;
            this._chkIPTCDatenEinlesen.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chkIPTCDatenEinlesen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkIPTCDatenEinlesen.Location = new System.Drawing.Point(13, 14);
            this._chkIPTCDatenEinlesen.Name = "_chkIPTCDatenEinlesen";
            this._chkIPTCDatenEinlesen.Size = new System.Drawing.Size(121, 17);
            this._chkIPTCDatenEinlesen.TabIndex = 33;
            this._chkIPTCDatenEinlesen.Text = "IPTC Daten einlesen";
            this._chkIPTCDatenEinlesen.UseVisualStyleBackColor = true;
            this._chkIPTCDatenEinlesen.CheckedChanged += new System.EventHandler(this.ChkIptcDatenEinlesenCheckedChanged);
            // 
            // _grpIptcDaten
            // 
            this._grpIptcDaten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grpIptcDaten.Controls.Add(this._lblDringlichkeit);
            this._grpIptcDaten.Controls.Add(this._cbDringlichkeit);
            this._grpIptcDaten.Controls.Add(this._txtAuftraggeberCode);
            this._grpIptcDaten.Controls.Add(this.label14);
            this._grpIptcDaten.Controls.Add(this._txtLand);
            this._grpIptcDaten.Controls.Add(this.label15);
            this._grpIptcDaten.Controls.Add(this._txtStaat);
            this._grpIptcDaten.Controls.Add(this.label10);
            this._grpIptcDaten.Controls.Add(this._txtOrt);
            this._grpIptcDaten.Controls.Add(this.label11);
            this._grpIptcDaten.Controls.Add(this._txtObjektname);
            this._grpIptcDaten.Controls.Add(this.label12);
            this._grpIptcDaten.Controls.Add(this._txtCopyrightVermerk);
            this._grpIptcDaten.Controls.Add(this.label13);
            this._grpIptcDaten.Controls.Add(this._txtQuelle);
            this._grpIptcDaten.Controls.Add(this.label7);
            this._grpIptcDaten.Controls.Add(this._txtBildrechte);
            this._grpIptcDaten.Controls.Add(this.label8);
            this._grpIptcDaten.Controls.Add(this._txtTitelDesAutors);
            this._grpIptcDaten.Controls.Add(this.label6);
            this._grpIptcDaten.Controls.Add(this._txtNameDesAutors);
            this._grpIptcDaten.Controls.Add(this.label5);
            this._grpIptcDaten.Controls.Add(this._txtBesondereHinweise);
            this._grpIptcDaten.Controls.Add(this.label4);
            this._grpIptcDaten.Controls.Add(this._txtUeberschrift);
            this._grpIptcDaten.Controls.Add(this.label3);
            this._grpIptcDaten.Controls.Add(this._txtAutor);
            this._grpIptcDaten.Controls.Add(this.label2);
            this._grpIptcDaten.Enabled = false;
            this._grpIptcDaten.Location = new System.Drawing.Point(17, 17);
            this._grpIptcDaten.Name = "_grpIptcDaten";
            this._grpIptcDaten.Size = new System.Drawing.Size(409, 417);
            this._grpIptcDaten.TabIndex = 38;
            this._grpIptcDaten.TabStop = false;
            // 
            // _lblDringlichkeit
            // 
            this._lblDringlichkeit.AutoSize = true;
            this._lblDringlichkeit.Location = new System.Drawing.Point(260, 24);
            this._lblDringlichkeit.Name = "_lblDringlichkeit";
            this._lblDringlichkeit.Size = new System.Drawing.Size(65, 13);
            this._lblDringlichkeit.TabIndex = 62;
            this._lblDringlichkeit.Text = "Dringlichkeit";
            // 
            // _cbDringlichkeit
            // 
            this._cbDringlichkeit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDringlichkeit.FormattingEnabled = true;
            this._cbDringlichkeit.Items.AddRange(new object[] {
            "Keine",
            "Hoch",
            "2",
            "3",
            "4",
            "Normal",
            "6",
            "7",
            "Niedrig"});
            this._cbDringlichkeit.Location = new System.Drawing.Point(331, 20);
            this._cbDringlichkeit.Name = "_cbDringlichkeit";
            this._cbDringlichkeit.Size = new System.Drawing.Size(113, 21);
            this._cbDringlichkeit.TabIndex = 1;
            this._cbDringlichkeit.Text = "Keine";
            // 
            // _txtAuftraggeberCode
            // 
            this._txtAuftraggeberCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAuftraggeberCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAuftraggeberCode.ElementName = null;
            this._txtAuftraggeberCode.Label = null;
            this._txtAuftraggeberCode.Location = new System.Drawing.Point(121, 383);
            this._txtAuftraggeberCode.MaxLength = 32;
            this._txtAuftraggeberCode.Name = "_txtAuftraggeberCode";
            this._txtAuftraggeberCode.Separator = '\0';
            this._txtAuftraggeberCode.ShortcutsEnabled = false;
            this._txtAuftraggeberCode.Size = new System.Drawing.Size(272, 13);
            this._txtAuftraggeberCode.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 383);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 60;
            this.label14.Text = "Auftraggebercode";
            // 
            // _txtLand
            // 
            this._txtLand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtLand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtLand.ElementName = null;
            this._txtLand.Label = null;
            this._txtLand.Location = new System.Drawing.Point(121, 362);
            this._txtLand.MaxLength = 64;
            this._txtLand.Name = "_txtLand";
            this._txtLand.Separator = '\0';
            this._txtLand.ShortcutsEnabled = false;
            this._txtLand.Size = new System.Drawing.Size(272, 13);
            this._txtLand.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 362);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 58;
            this.label15.Text = "Land";
            // 
            // _txtStaat
            // 
            this._txtStaat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtStaat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtStaat.ElementName = null;
            this._txtStaat.Label = null;
            this._txtStaat.Location = new System.Drawing.Point(121, 341);
            this._txtStaat.MaxLength = 32;
            this._txtStaat.Name = "_txtStaat";
            this._txtStaat.Separator = '\0';
            this._txtStaat.ShortcutsEnabled = false;
            this._txtStaat.Size = new System.Drawing.Size(272, 13);
            this._txtStaat.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 341);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Staat";
            // 
            // _txtOrt
            // 
            this._txtOrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtOrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtOrt.ElementName = null;
            this._txtOrt.Label = null;
            this._txtOrt.Location = new System.Drawing.Point(121, 320);
            this._txtOrt.MaxLength = 32;
            this._txtOrt.Name = "_txtOrt";
            this._txtOrt.Separator = '\0';
            this._txtOrt.ShortcutsEnabled = false;
            this._txtOrt.Size = new System.Drawing.Size(272, 13);
            this._txtOrt.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 320);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 13);
            this.label11.TabIndex = 54;
            this.label11.Text = "Ort";
            // 
            // _txtObjektname
            // 
            this._txtObjektname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtObjektname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtObjektname.ElementName = null;
            this._txtObjektname.Label = null;
            this._txtObjektname.Location = new System.Drawing.Point(121, 299);
            this._txtObjektname.MaxLength = 64;
            this._txtObjektname.Name = "_txtObjektname";
            this._txtObjektname.Separator = '\0';
            this._txtObjektname.ShortcutsEnabled = false;
            this._txtObjektname.Size = new System.Drawing.Size(272, 13);
            this._txtObjektname.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 299);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "Objektname";
            // 
            // _txtCopyrightVermerk
            // 
            this._txtCopyrightVermerk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtCopyrightVermerk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCopyrightVermerk.ElementName = null;
            this._txtCopyrightVermerk.Label = null;
            this._txtCopyrightVermerk.Location = new System.Drawing.Point(121, 278);
            this._txtCopyrightVermerk.MaxLength = 128;
            this._txtCopyrightVermerk.Name = "_txtCopyrightVermerk";
            this._txtCopyrightVermerk.Separator = '\0';
            this._txtCopyrightVermerk.ShortcutsEnabled = false;
            this._txtCopyrightVermerk.Size = new System.Drawing.Size(272, 13);
            this._txtCopyrightVermerk.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 278);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "Copyrightvermerk";
            // 
            // _txtQuelle
            // 
            this._txtQuelle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtQuelle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtQuelle.ElementName = null;
            this._txtQuelle.Label = null;
            this._txtQuelle.Location = new System.Drawing.Point(121, 257);
            this._txtQuelle.MaxLength = 32;
            this._txtQuelle.Name = "_txtQuelle";
            this._txtQuelle.Separator = '\0';
            this._txtQuelle.ShortcutsEnabled = false;
            this._txtQuelle.Size = new System.Drawing.Size(272, 13);
            this._txtQuelle.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 257);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 48;
            this.label7.Text = "Quelle";
            // 
            // _txtBildrechte
            // 
            this._txtBildrechte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBildrechte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildrechte.ElementName = null;
            this._txtBildrechte.Label = null;
            this._txtBildrechte.Location = new System.Drawing.Point(121, 236);
            this._txtBildrechte.MaxLength = 32;
            this._txtBildrechte.Name = "_txtBildrechte";
            this._txtBildrechte.Separator = '\0';
            this._txtBildrechte.ShortcutsEnabled = false;
            this._txtBildrechte.Size = new System.Drawing.Size(272, 13);
            this._txtBildrechte.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 236);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "Bildrechte";
            // 
            // _txtTitelDesAutors
            // 
            this._txtTitelDesAutors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtTitelDesAutors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTitelDesAutors.ElementName = null;
            this._txtTitelDesAutors.Label = null;
            this._txtTitelDesAutors.Location = new System.Drawing.Point(121, 215);
            this._txtTitelDesAutors.MaxLength = 32;
            this._txtTitelDesAutors.Name = "_txtTitelDesAutors";
            this._txtTitelDesAutors.Separator = '\0';
            this._txtTitelDesAutors.ShortcutsEnabled = false;
            this._txtTitelDesAutors.Size = new System.Drawing.Size(272, 13);
            this._txtTitelDesAutors.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 215);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 44;
            this.label6.Text = "Titel des Autors";
            // 
            // _txtNameDesAutors
            // 
            this._txtNameDesAutors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtNameDesAutors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtNameDesAutors.ElementName = null;
            this._txtNameDesAutors.Label = null;
            this._txtNameDesAutors.Location = new System.Drawing.Point(121, 194);
            this._txtNameDesAutors.MaxLength = 32;
            this._txtNameDesAutors.Name = "_txtNameDesAutors";
            this._txtNameDesAutors.Separator = '\0';
            this._txtNameDesAutors.ShortcutsEnabled = false;
            this._txtNameDesAutors.Size = new System.Drawing.Size(272, 13);
            this._txtNameDesAutors.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Name des Autors";
            // 
            // _txtBesondereHinweise
            // 
            this._txtBesondereHinweise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBesondereHinweise.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBesondereHinweise.ElementName = null;
            this._txtBesondereHinweise.Label = null;
            this._txtBesondereHinweise.Location = new System.Drawing.Point(15, 114);
            this._txtBesondereHinweise.MaxLength = 255;
            this._txtBesondereHinweise.Multiline = true;
            this._txtBesondereHinweise.Name = "_txtBesondereHinweise";
            this._txtBesondereHinweise.Separator = '\0';
            this._txtBesondereHinweise.ShortcutsEnabled = false;
            this._txtBesondereHinweise.Size = new System.Drawing.Size(378, 49);
            this._txtBesondereHinweise.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Besondere Hinweise";
            // 
            // _txtUeberschrift
            // 
            this._txtUeberschrift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtUeberschrift.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtUeberschrift.ElementName = null;
            this._txtUeberschrift.Label = null;
            this._txtUeberschrift.Location = new System.Drawing.Point(15, 51);
            this._txtUeberschrift.MaxLength = 255;
            this._txtUeberschrift.Multiline = true;
            this._txtUeberschrift.Name = "_txtUeberschrift";
            this._txtUeberschrift.Separator = '\0';
            this._txtUeberschrift.ShortcutsEnabled = false;
            this._txtUeberschrift.Size = new System.Drawing.Size(378, 40);
            this._txtUeberschrift.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Überschrift";
            // 
            // _txtAutor
            // 
            this._txtAutor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAutor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAutor.ElementName = null;
            this._txtAutor.Label = null;
            this._txtAutor.Location = new System.Drawing.Point(121, 174);
            this._txtAutor.MaxLength = 32;
            this._txtAutor.Name = "_txtAutor";
            this._txtAutor.Separator = '\0';
            this._txtAutor.ShortcutsEnabled = false;
            this._txtAutor.Size = new System.Drawing.Size(272, 13);
            this._txtAutor.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 174);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Autor";
            // 
            // DlgOptionClassicImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 546);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicImport";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this._tabPageImport.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._tabPageMassenimport.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageAllgemein.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpDatum.ResumeLayout(false);
            this.grpDatum.PerformLayout();
            this._tabPageIPTC.ResumeLayout(false);
            this._tabPageIPTC.PerformLayout();
            this._grpIptcDaten.ResumeLayout(false);
            this._grpIptcDaten.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Provides a settings panel for image export with three tabs: general export options including
 * format conversion and scaling, IPTC fields to write into exported images, and the layout of HTML
 * export pages. The constructor builds the controls, then passes the panel key and current user to
 * the base class Init. LoadSettingsFromDatabase fills each control from stored configuration with
 * a fallback default. CreateSnapShot registers each control under a setting key, and
 * UpdateFromRegistry corrects control state afterwards. Event handlers keep the IPTC field group
 * and the two scaling groups enabled in step with the controls that govern them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Einstellungsdialog für den Export.
    /// </summary>
    public class DlgOptionClassicExport : SettingPanelBase
    {

        #region Logger

        /// <summary>
        /// Shared by every method below, each of which wraps its body in a tracer created from this
        /// logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicExport));

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgOptionClassicExport()
            : base()
        {
            // The tracer is disposed when the using block ends, so it brackets the whole
            // constructor body; the other methods follow the same pattern.
            using (LogManager.GetTracer(Logger))
            {
                // Must run first, because the lines after it dereference control fields that are
                // null until InitializeComponent assigns them.
                InitializeComponent();

                // DropDownList makes the combo box accept only its listed items ("Original",
                // "JPG", "TIF"), so users cannot type a format of their own.
                _cbDateiFormat.DropDownStyle = ComboBoxStyle.DropDownList;

                // Names the help page associated with this panel.
                HelpTopic = "einstIPTC.htm";

                // Init comes last, after every control exists and the help topic is set, and it
                // receives the panel key and the user that DlgCfgManager reports as current.
                Init("Settings_miveniaClassic_Export", "mivenia-Classic", "Export", DlgCfgManager.Instanz.CurrentUser);
            }
        }

        #region Verarbeitung

        /// <summary>
        /// initialisiert die Controls des Dialogs
        /// </summary>
        /// <param name="user">user</param>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each CfgUpdateControl call takes a control, a fallback value as a string, the
                // user, and the AppName/CompName pair; check boxes use "true"/"false" and text
                // boxes use text, so the default string must match the kind of control.
                SettingHelper.CfgUpdateControl(_chkOriginalDateinamenVerwenden, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBilderBeimExportSignieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkExportoperationenBeiDrag, "true", user, AppName, CompName);

                // "Original" is the first item in the combo box list, so without a stored value
                // the export keeps the source file format.
                SettingHelper.CfgUpdateControl(_cbDateiFormat, "Original", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBilderKonvertieren, "false", user, AppName, CompName);
                // The two radio buttons get opposite defaults, "true" for resolution and "false"
                // for dimension, so a user with no stored values starts in DPI mode.
                SettingHelper.CfgUpdateControl(_rdAufloesung, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_rdDimension, "false", user, AppName, CompName);
                // Height, width and DPI default to empty text, so scaling has no preset numbers
                // until the user enters some.
                SettingHelper.CfgUpdateControl(_txtHoehe, string.Empty, user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBreite, string.Empty, user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDpi, string.Empty, user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkIptcDatenInBilderSchreiben, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAutor, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDringlichkeit, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkUeberschrift, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAutorname, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkTitel, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkRechte, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkQuelle, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSchlagwort, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkObjektbeschreibung, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkCopyright, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkObjektname, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkOrt, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkStaat, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkLand, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAuftraggeberCode, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBesondereHinweise, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKategorie, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkErstellungsDatum, "false", user, AppName, CompName);

                // The HTML layout fields default to empty strings, unlike the thumbnail sizes
                // below, which fall back to "200".
                SettingHelper.CfgUpdateControl(_txtHintergrundbildNummer, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAnzahlThumbnailsProZeile, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAnzahlZeilenProSeite, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDiashowVerzoegerung, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtUeberschrift, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDiashowsGenerieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkPersonen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkOrte, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKategorien, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAutoren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSchlagworte, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDatumsangaben, "false", user, AppName, CompName);
                // Thumbnail width and height both default to "200", so a user with no stored
                // values gets 200 by 200 thumbnails.
                SettingHelper.CfgUpdateControl(_txtThumbnailBreite, "200", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtThumbnailHoehe, "200", user, AppName, CompName);

                // CheckedChanged fires only when the value actually changes. If the loaded value
                // equals the box's current state, ChkIptcDatenInBilderSchreibenCheckedChanged
                // never runs, so the group's enabled state is set here directly.
                _groupIptcOptions.Enabled = _chkIptcDatenInBilderSchreiben.Checked;
            }
        }

        /// <summary>
        /// CreateSnapShot
        /// </summary>
        /// <param name="user">user</param>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each Register call binds a control to a setting key and a SettingType and gives
                // it a help text, scoped by user, DialogKey, AppName and CompName. Changing a key
                // string changes which stored value the control is tied to.
                SettingRegistry.Instanz.Register(_chkExportoperationenBeiDrag, "DragOutProcessing", SettingType.Boolean, "Wenn diese Einstellung aktiv ist, erfolgt die konfigurierte Nachbearbeitung (postprocessing\nvon exportierten Bildern auch bei Drag-Operation, also auch dann wenn ein Objekt aus \nder Datenbank herausgezogen wird", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkOriginalDateinamenVerwenden, "OriginaldateinamenVerwenden", SettingType.Boolean, "Wenn diese Einstellung aktiv ist, verwendet mivenia die originalen Dateinamen beim Export.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkBilderBeimExportSignieren, "Signieren", SettingType.Boolean, "Wenn die Option gewählt ist, werden Bilder beim Export signiert.", user, this.DialogKey, AppName, CompName);
                // The key "skal_dpi" stores whether scaling is given in DPI; the dimension radio
                // button in the next call is the complementary choice.
                SettingRegistry.Instanz.Register(_rdAufloesung, "skal_dpi", SettingType.Boolean, "Die Größenanpassung der zu exportierenden Bilder wird\ndurch eine Auflösung in DPI angegeben.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_rdDimension, string.Empty, SettingType.Boolean, "Die Größenanpassung der zu übertragenen Bilder wird durch eine fixe Dimension\nin Pixeln eingestellt - wenn nur ein Wert angegeben wird, dann wird der \nzweite entsprechend der Größenverhältnisse errechnet.", user, this.DialogKey, AppName, CompName);
                // The DPI box and the width box below are both registered under "skalx", so they
                // share one stored value, and UpdateFromRegistry decides which box shows it.
                SettingRegistry.Instanz.Register(_txtDpi, "skalx", SettingType.String, "DPI Wert für die gewünschte Auflösung zur \nSkalierung der exportierten Bilder", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtBreite, "skalx", SettingType.String, "Breite in Pixeln zur Skalierung der exportierten Bilder", user, this.DialogKey, AppName, CompName);
                // Height has its own key, "skaly", and no DPI counterpart.
                SettingRegistry.Instanz.Register(_txtHoehe, "skaly", SettingType.String, "Höhe in Pixeln zur Skalierung der exportierten Bilder", user, this.DialogKey, AppName, CompName);
                // Registered as "DoZoom": the key name does not follow the control name, so search
                // by key rather than by control name when tracing how the setting is used
                // elsewhere.
                SettingRegistry.Instanz.Register(_chkBilderKonvertieren, "DoZoom", SettingType.Boolean, "Wenn die Option gewählt ist, werden Bilder beim Export\nskaliert und in das gewünschte Dateiformat konvertiert.", user, this.DialogKey, AppName, CompName);
                // The combo box is stored as a String holding the item text, which is why
                // UpdateFromRegistry compares _cbDateiFormat.Text against "JPG" and "TIF".
                SettingRegistry.Instanz.Register(_cbDateiFormat, "skalformat", SettingType.String, "Datei-Format der exportierten Bilder in die sie konvertiert werden.\nEs kann zwischen JPG und TIF gewählt werden.", user, this.DialogKey, AppName, CompName);

                // This master switch controls whether the group of field check boxes below is
                // enabled; the fields keep their own stored values when the switch is off.
                SettingRegistry.Instanz.Register(_chkIptcDatenInBilderSchreiben, "IPTCSchreiben", SettingType.Boolean, "Wenn die Option gewählt ist, werden die gewählten IPTC-Daten\nbeim Export in die Bilder geschrieben.", user, this.DialogKey, AppName, CompName);
                // Every IPTC field key uses the prefix "wIPTC_". Several keys differ from the
                // control names, for example _chkSchlagwort maps to "wIPTC_Schlagworte" and
                // _chkAuftraggeberCode to "wIPTC_Code".
                SettingRegistry.Instanz.Register(_chkAutor, "wIPTC_Autor", SettingType.Boolean, "Schreibt das IPTC-Feld Autor in die IPTC Daten der exportierten Bilder\nName des Fotografen, der das Bild fotografiert hat", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDringlichkeit, "wIPTC_Dringlichkeit", SettingType.Boolean, "Schreibt das IPTC-Feld Dringlichkeit in die IPTC Daten der exportierten Bilder\nDie hier angegebene Dringlichkeit ist für die Bearbeitung des Bildes gedacht.\nDie Bedeutung der hier möglichen Zahl ist: 0(=hoch),2,3,4,5(=normal),6,7,8(niedrig)", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkUeberschrift, "wIPTC_Ueberschrift", SettingType.Boolean, "Schreibt das IPTC-Feld Überschrift in die IPTC Daten der exportierten Bilder\nKurzform der Bildbeschreibung, die als Überschrift an das Bild geklebt werden könnte.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkAutorname, "wIPTC_Autorname", SettingType.Boolean, "Schreibt das IPTC-Feld Autorname in die IPTC Daten der exportierten Bilder\nWer hat die Bildbeschriftung geschrieben? An wen kann man sich bei Nachfragen wenden?", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkTitel, "wIPTC_Titel", SettingType.Boolean, "Schreibt das IPTC-Feld Titel in die IPTC Daten der exportierten Bilder\nTitel desjenigen, der unter Name des Autors angegeben wurde. Das kann ein \nakademischer Grad sein oder aber auch eine Berufsbezeichnung wie Chefredakteur.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkRechte, "wIPTC_Rechte", SettingType.Boolean, "Schreibt das IPTC-Feld Rechte in die IPTC Daten der exportierten Bilder\nWer bekommt das Honorar?", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkQuelle, "wIPTC_Quelle", SettingType.Boolean, "Schreibt das IPTC-Feld Quelle in die IPTC Daten der exportierten Bilder\nZum Beispiel die Email Adresse desjenigen, der das Bild zur Verfügung stellt oder \ndie Adresse der Website desjenigen, der unter Bildrechte angegeben wurde.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkSchlagwort, "wIPTC_Schlagworte", SettingType.Boolean, "Schreibt das IPTC-Feld Schlagwort in die IPTC Daten der exportierten Bilder\nHier können beliebige Schlagwort angegeben werden, die dazu verwendet werden,\num das Bild wiederzufinden. Ein Schlagwort hat max 60 Zeichen.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkObjektbeschreibung, "wIPTC_Objektbeschreibung", SettingType.Boolean, "Bildbeschreibung, abgebildete Person mit Vor- und Nachname, Alter und Funktion\nEreignis, das fotografiert wurde, bei Gegenständen eine genaue Beschreibung.Schreibt das IPTC-Feld Objektbeschreibung in die IPTC Daten der exportierten Bilder", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkCopyright, "wIPTC_Copyright", SettingType.Boolean, "Schreibt das IPTC-Feld Copyright in die IPTC Daten der exportierten Bilder\nEin Vermerk zum Copyright wie (C) 2004 Erika Beispiel", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkObjektname, "wIPTC_Objektname", SettingType.Boolean, "Schreibt das IPTC-Feld Objektname in die IPTC Daten der exportierten Bilder\nName des Fotos wie beispielswies Olympiaturm im Herbst", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkOrt, "wIPTC_Ort", SettingType.Boolean, "Schreibt das IPTC-Feld Ort in die IPTC Daten der exportierten Bilder\nIn welcher Stadt ist das Bild aufgenommen worden?", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkStaat, "wIPTC_Staat", SettingType.Boolean, "Schreibt das IPTC-Feld Staat in die IPTC Daten der exportierten Bilder\nIn welcher Region (Bundesland, Staat) wurde das Bild aufgenommen?", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkLand, "wIPTC_Land", SettingType.Boolean, "Schreibt das IPTC-Feld Land in die IPTC Daten der exportierten Bilder\nIn welchem Land ist das Bild aufgenommen worden?", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkAuftraggeberCode, "wIPTC_Code", SettingType.Boolean, "Schreibt das IPTC-Feld AuftraggeberCode in die IPTC Daten der exportierten Bilder\nEin 32 Zeichen langer Code des Auftraggebers.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkBesondereHinweise, "wIPTC_Hinweise", SettingType.Boolean, "Schreibt das IPTC-Feld besondere Hinweise in die IPTC Daten der exportierten Bilder\nHinweise zu Persönlichkeitsrechten, Veröffentlichungseinschränkungen, müssen Person geblentet werden?\nGibt es besondere Honorarforderungen? Aber auch: hat die Aufnahme technische \nBesonderheiten wie Bild ist gewollt dunkel oder farbstichig", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKategorie, "wIPTC_Kategorien", SettingType.Boolean, "Schreibt das IPTC-Feld Kategorie in die IPTC Daten der exportierten Bilder\nHier können beliebige Kategorie angegeben werden, die dazu verwendet werden,\num das Bild wiederzufinden. Eine IPTC-Kategorie hat max 60 Zeichen, in mivenia 30 Zeichen.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkErstellungsDatum, "wIPTC_Datum", SettingType.Boolean, "Schreibt das IPTC-Feld Erstellungsdatum in die IPTC Daten der exportierten Bilder\nDatum, an dem das Foto aufgenommen / erstellt wurde", user, this.DialogKey, AppName, CompName);

                // The HTML export settings follow. Numeric ones such as the image number, counts,
                // delay and thumbnail sizes are all registered as SettingType.String, so they are
                // kept as text and are not checked as numbers here.
                SettingRegistry.Instanz.Register(_txtHintergrundbildNummer, "BackgroundID", SettingType.String, "Beim HTML-Export kann ein in der Datenbank befindliches Bild als Hintergrundbild angegeben werden.\nGeben Sie dazu hier einfach die Bildnummer an.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtAnzahlThumbnailsProZeile, "ThumbsproZeile", SettingType.String, "Beim Erstellen von HTML-Seiten werden Übersichtsseiten mit Thumbnails erzeugt,\nHier geben Sie an wie viele solcher Thumbnails in einer Zeile angezeigt werden sollen.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtAnzahlZeilenProSeite, "ZeilenproSeite", SettingType.String, "Beim Erstellen von HTML-Seiten werden Übersichtsseiten mit Thumbnails erzeugt,\nHier geben Sie an wie viele solcher Thumbnail-Zeilen auf einer Seite angezeigt werden sollen.", user, this.DialogKey, AppName, CompName);
                // The stored key is spelled "DiashowVerzoegrerungHTML", and stored data is matched
                // by this exact spelling.
                SettingRegistry.Instanz.Register(_txtDiashowVerzoegerung, "DiashowVerzoegrerungHTML", SettingType.String, "Hier geben Sie die Anzahl Sekunden an, die vor dem Bildwechsel der Diashow in den\ngenerierten HTML-Seiten gewartet werden soll.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtUeberschrift, "HTMLHeader", SettingType.String, "Überschrift der generierten HTML-Seiten.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDiashowsGenerieren, "HTML_Diashow", SettingType.Boolean, "Wenn aktiviert, werden nicht nur Fotos, sondern auch Diashows generiert,\ndie mittels Applets auf der Webseite abgespielt werden können.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkPersonen, "HTML_Personen", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Person angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkOrte, "HTML_Orte", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Ort angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKategorien, "HTML_Kategorien", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Kategorie angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkAutoren, "HTML_Autoren", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Autoren angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkSchlagworte, "HTML_Schlagworte", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Schlagwort angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDatumsangaben, "HTML_Daten", SettingType.Boolean, "Über diesen Schalter wird gesteuert ob auf den erzeugten HTML-Seiten Indizes\nfür Datumsangaben angezeigt werden sollen.\n", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtThumbnailBreite, "HTML_Thumb_Width", SettingType.String, "Breite der Thumbnails in Pixeln", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtThumbnailHoehe, "HTML_Thumb_Height", SettingType.String, "Höhe der Thumbnails in Pixeln", user, this.DialogKey, AppName, CompName);

                // Runs after all registrations, so the tooltip set is rebuilt once each time a
                // snapshot is created.
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Updatet die Controls von den Einstellungen
        /// </summary>
        public override void UpdateFromRegistry()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The base call comes first, so the corrections below act on whatever state it
                // leaves behind and are not overwritten by it.
                base.UpdateFromRegistry();

                // If neither scaling radio button ended up checked, dimension mode is chosen.
                // Setting it to true raises RdDimensionCheckedChanged, which enables _grpDimension
                // and disables _grpAufloesung.
                if (!_rdAufloesung.Checked && !_rdDimension.Checked)
                {
                    _rdDimension.Checked = true;
                }

                // Reads "skalx" straight from the current user's Windows registry under the given
                // path, independent of how the base class filled the text boxes.
                string skalx = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", "skalx");

                // One stored value feeds whichever box the selected mode uses. For example, with
                // "300" stored and resolution checked, _txtDpi shows "300"; with dimension
                // checked, _txtBreite shows "300" and _txtDpi keeps its previous text.
                if (_rdAufloesung.Checked)
                {
                    _txtDpi.Text = skalx;
                }
                else
                {
                    _txtBreite.Text = skalx;
                } 

                // Repeats the sync done in LoadSettingsFromDatabase, because the base call may
                // have changed the checkbox without a change event reaching the group.
                _groupIptcOptions.Enabled = _chkIptcDatenInBilderSchreiben.Checked;
                // The comparison is exact and case-sensitive. A stored "JPG" or "TIF" stays, while
                // "jpg", "PNG" or empty text all become "Original".
                if (_cbDateiFormat.Text != "JPG" && _cbDateiFormat.Text != "TIF")
                {
                    _cbDateiFormat.Text = "Original";
                }

            }
        }

        /// <summary>
        /// updatet die Tooltips für die Controls im Dialog
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the existing tooltips before adding this panel's single entry, so
                // repeated snapshots start from an empty set.
                ClearToolTips();
                // Only the signature link label gets an extra tooltip here.
                AdditionalToolTip(_lblSignaturBearbeiten, "Dialogwechsel zur Anpassung der Signatur");
            }
        }

        #endregion

        #region Misc    

        /// <summary>
        /// liefert den Name dieses Pnenales
        /// </summary>
        /// <returns>Name</returns>
        public override string ToString()
        {
            // Returns a fixed display name, independent of any control state.
            return "Option Export";
        }

        #endregion

        #region Events from Controls

        /// <summary>
        /// Event handler .
        /// </summary>
        void LblSignaturBearbeitenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches to the signature settings panel by asking GetPanelName for that panel's
                // name and passing it to GotoDialog together with -1.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Signatur), -1);
            }
        }

        /// <summary>
        /// Event handler .
        /// </summary>
        void ChkIptcDatenInBilderSchreibenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Turning the checkbox off disables every IPTC field check box at once without
                // changing their Checked values.
                _groupIptcOptions.Enabled = _chkIptcDatenInBilderSchreiben.Checked;
            }
        }
        
        /// <summary>
        /// Event handler .
        /// </summary>
        void RdAufloesungCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both radio handlers set both groups. When the user clicks dimension, resolution
                // turns false first and enables _grpDimension, then dimension turns true and gives
                // the same result, so exactly one input group stays enabled.
                _grpAufloesung.Enabled = _rdAufloesung.Checked;
                _grpDimension.Enabled = !_rdAufloesung.Checked;
            }
        }
        
        /// <summary>
        /// Event handler .
        /// </summary>
        void RdDimensionCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Mirror of RdAufloesungCheckedChanged, keyed on the dimension button, so
                // whichever event fires first leaves the groups in a consistent state.
                _grpDimension.Enabled = _rdDimension.Checked;
                _grpAufloesung.Enabled = !_rdDimension.Checked;
            }
        }
        #endregion

        #region Auto-generierte Methoden

        /// <summary>
        /// Component Dispose.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and a container exists;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region InitializeComponent
		
        /// <summary>
        /// Container for designer components, checked by Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox1;
        private TabControl _tabControl;
        private TabPage _tabPageExportOptions;
        private TabPage _tabPageExportHtml;
        private GroupBox groupBox5;
        private XTextBox _txtThumbnailHoehe;
        private Label label8;
        private XTextBox _txtThumbnailBreite;
        private Label label9;
        private GroupBox groupBox2;
        private CheckBox _chkDatumsangaben;
        private CheckBox _chkSchlagworte;
        private CheckBox _chkAutoren;
        private CheckBox _chkDiashowsGenerieren;
        private CheckBox _chkKategorien;
        private CheckBox _chkOrte;
        private CheckBox _chkPersonen;
        private GroupBox groupBox3;
        private XTextBox _txtUeberschrift;
        private Label label5;
        private XTextBox _txtDiashowVerzoegerung;
        private Label label4;
        private XTextBox _txtAnzahlZeilenProSeite;
        private Label label3;
        private XTextBox _txtAnzahlThumbnailsProZeile;
        private Label label2;
        private XTextBox _txtHintergrundbildNummer;
        private Label label1;
        private CheckBox _chkBilderBeimExportSignieren;
        private CheckBox _chkOriginalDateinamenVerwenden;
        private LinkLabel _lblSignaturBearbeiten;
        private TabPage _tabPageExportIptc;
        private CheckBox _chkIptcDatenInBilderSchreiben;
        /// <summary>
        /// Parent of the eighteen IPTC field check boxes, enabled and disabled as one unit.
        /// </summary>
        private GroupBox _groupIptcOptions;
        private CheckBox _chkErstellungsDatum;
        private CheckBox _chkKategorie;
        private CheckBox _chkBesondereHinweise;
        private CheckBox _chkAuftraggeberCode;
        private CheckBox _chkLand;
        private CheckBox _chkStaat;
        private CheckBox _chkOrt;
        private CheckBox _chkObjektname;
        private CheckBox _chkCopyright;
        private CheckBox _chkObjektbeschreibung;
        private CheckBox _chkSchlagwort;
        private CheckBox _chkQuelle;
        private CheckBox _chkRechte;
        private CheckBox _chkTitel;
        private CheckBox _chkAutorname;
        private CheckBox _chkUeberschrift;
        private CheckBox _chkDringlichkeit;
        private CheckBox _chkAutor;
        private CheckBox _chkBilderKonvertieren;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        /// <summary>
        /// Offers exactly three items, and the item text is what gets stored under "skalformat".
        /// </summary>
        private ComboBox _cbDateiFormat;
        private Label label10;
        /// <summary>
        /// Both radio buttons share groupBox8 as their parent, which makes them mutually exclusive.
        /// </summary>
        private RadioButton _rdDimension;
        private RadioButton _rdAufloesung;
        private XTextBox _txtDpi;
        private Label label12;
        private XTextBox _txtHoehe;
        private Label label13;
        private XTextBox _txtBreite;
        private Label label14;
        /// <summary>
        /// Holds the DPI input; enabled only while resolution mode is selected.
        /// </summary>
        private GroupBox _grpAufloesung;
        /// <summary>
        /// Holds the width and height inputs; enabled only while dimension mode is selected.
        /// </summary>
        private GroupBox _grpDimension;
        private CheckBox _chkExportoperationenBeiDrag;

        /// <summary>
        /// Builds the three tab pages and their nested group boxes and wires four handlers: the
        /// signature link, the two scaling radio buttons and the IPTC checkbox. The resolution
        /// button is set to Checked before its CheckedChanged handler is attached, so that initial
        /// value does not run the handler, and the enabled state of the two scaling groups follows
        /// only from later changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageExportOptions = new System.Windows.Forms.TabPage();
            this._chkExportoperationenBeiDrag = new System.Windows.Forms.CheckBox();
            this._chkBilderKonvertieren = new System.Windows.Forms.CheckBox();
            this._lblSignaturBearbeiten = new System.Windows.Forms.LinkLabel();
            this._chkOriginalDateinamenVerwenden = new System.Windows.Forms.CheckBox();
            this._chkBilderBeimExportSignieren = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this._rdDimension = new System.Windows.Forms.RadioButton();
            this._rdAufloesung = new System.Windows.Forms.RadioButton();
            this._grpAufloesung = new System.Windows.Forms.GroupBox();
            this._txtDpi = new com.mivenia.framework.common.ui.XTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._grpDimension = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this._txtBreite = new com.mivenia.framework.common.ui.XTextBox();
            this._txtHoehe = new com.mivenia.framework.common.ui.XTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._cbDateiFormat = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._tabPageExportIptc = new System.Windows.Forms.TabPage();
            this._chkIptcDatenInBilderSchreiben = new System.Windows.Forms.CheckBox();
            this._groupIptcOptions = new System.Windows.Forms.GroupBox();
            this._chkErstellungsDatum = new System.Windows.Forms.CheckBox();
            this._chkKategorie = new System.Windows.Forms.CheckBox();
            this._chkBesondereHinweise = new System.Windows.Forms.CheckBox();
            this._chkAuftraggeberCode = new System.Windows.Forms.CheckBox();
            this._chkLand = new System.Windows.Forms.CheckBox();
            this._chkStaat = new System.Windows.Forms.CheckBox();
            this._chkOrt = new System.Windows.Forms.CheckBox();
            this._chkObjektname = new System.Windows.Forms.CheckBox();
            this._chkCopyright = new System.Windows.Forms.CheckBox();
            this._chkObjektbeschreibung = new System.Windows.Forms.CheckBox();
            this._chkSchlagwort = new System.Windows.Forms.CheckBox();
            this._chkQuelle = new System.Windows.Forms.CheckBox();
            this._chkRechte = new System.Windows.Forms.CheckBox();
            this._chkTitel = new System.Windows.Forms.CheckBox();
            this._chkAutorname = new System.Windows.Forms.CheckBox();
            this._chkUeberschrift = new System.Windows.Forms.CheckBox();
            this._chkDringlichkeit = new System.Windows.Forms.CheckBox();
            this._chkAutor = new System.Windows.Forms.CheckBox();
            this._tabPageExportHtml = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._txtThumbnailHoehe = new com.mivenia.framework.common.ui.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._txtThumbnailBreite = new com.mivenia.framework.common.ui.XTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._chkDatumsangaben = new System.Windows.Forms.CheckBox();
            this._chkSchlagworte = new System.Windows.Forms.CheckBox();
            this._chkAutoren = new System.Windows.Forms.CheckBox();
            this._chkDiashowsGenerieren = new System.Windows.Forms.CheckBox();
            this._chkKategorien = new System.Windows.Forms.CheckBox();
            this._chkOrte = new System.Windows.Forms.CheckBox();
            this._chkPersonen = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._txtUeberschrift = new com.mivenia.framework.common.ui.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtDiashowVerzoegerung = new com.mivenia.framework.common.ui.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtAnzahlZeilenProSeite = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtAnzahlThumbnailsProZeile = new com.mivenia.framework.common.ui.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtHintergrundbildNummer = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageExportOptions.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this._grpAufloesung.SuspendLayout();
            this._grpDimension.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this._tabPageExportIptc.SuspendLayout();
            this._groupIptcOptions.SuspendLayout();
            this._tabPageExportHtml.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._tabControl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 398);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._tabPageExportOptions);
            this._tabControl.Controls.Add(this._tabPageExportIptc);
            this._tabControl.Controls.Add(this._tabPageExportHtml);
            this._tabControl.Location = new System.Drawing.Point(12, 12);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(462, 374);
            this._tabControl.TabIndex = 43;
            // 
            // _tabPageExportOptions
            // 
            this._tabPageExportOptions.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageExportOptions.Controls.Add(this._chkExportoperationenBeiDrag);
            this._tabPageExportOptions.Controls.Add(this._chkBilderKonvertieren);
            this._tabPageExportOptions.Controls.Add(this._lblSignaturBearbeiten);
            this._tabPageExportOptions.Controls.Add(this._chkOriginalDateinamenVerwenden);
            this._tabPageExportOptions.Controls.Add(this._chkBilderBeimExportSignieren);
            this._tabPageExportOptions.Controls.Add(this.groupBox6);
            this._tabPageExportOptions.Location = new System.Drawing.Point(4, 22);
            this._tabPageExportOptions.Name = "_tabPageExportOptions";
            this._tabPageExportOptions.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageExportOptions.Size = new System.Drawing.Size(454, 348);
            this._tabPageExportOptions.TabIndex = 0;
            this._tabPageExportOptions.Text = "Export Optionen";
            // 
            // _chkExportoperationenBeiDrag
            // 
            this._chkExportoperationenBeiDrag.AutoSize = true;
            this._chkExportoperationenBeiDrag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkExportoperationenBeiDrag.Location = new System.Drawing.Point(21, 63);
            this._chkExportoperationenBeiDrag.Name = "_chkExportoperationenBeiDrag";
            this._chkExportoperationenBeiDrag.Size = new System.Drawing.Size(152, 17);
            this._chkExportoperationenBeiDrag.TabIndex = 44;
            this._chkExportoperationenBeiDrag.Text = "Exportoperationen bei Drag";
            this._chkExportoperationenBeiDrag.UseVisualStyleBackColor = true;
            // 
            // _chkBilderKonvertieren
            // 
            this._chkBilderKonvertieren.AutoSize = true;
            this._chkBilderKonvertieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderKonvertieren.Location = new System.Drawing.Point(21, 84);
            this._chkBilderKonvertieren.Name = "_chkBilderKonvertieren";
            this._chkBilderKonvertieren.Size = new System.Drawing.Size(111, 17);
            this._chkBilderKonvertieren.TabIndex = 42;
            this._chkBilderKonvertieren.Text = "Bilder konvertieren";
            this._chkBilderKonvertieren.UseVisualStyleBackColor = true;
            // 
            // _lblSignaturBearbeiten
            // 
            this._lblSignaturBearbeiten.AutoSize = true;
            this._lblSignaturBearbeiten.Location = new System.Drawing.Point(208, 23);
            this._lblSignaturBearbeiten.Name = "_lblSignaturBearbeiten";
            this._lblSignaturBearbeiten.Size = new System.Drawing.Size(99, 13);
            this._lblSignaturBearbeiten.TabIndex = 41;
            this._lblSignaturBearbeiten.TabStop = true;
            this._lblSignaturBearbeiten.Text = "Signatur bearbeiten";
            this._lblSignaturBearbeiten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblSignaturBearbeitenLinkClicked);
            // 
            // _chkOriginalDateinamenVerwenden
            // 
            this._chkOriginalDateinamenVerwenden.AutoSize = true;
            this._chkOriginalDateinamenVerwenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkOriginalDateinamenVerwenden.Location = new System.Drawing.Point(21, 42);
            this._chkOriginalDateinamenVerwenden.Name = "_chkOriginalDateinamenVerwenden";
            this._chkOriginalDateinamenVerwenden.Size = new System.Drawing.Size(174, 17);
            this._chkOriginalDateinamenVerwenden.TabIndex = 40;
            this._chkOriginalDateinamenVerwenden.Text = "Original Dateinamen verwenden";
            this._chkOriginalDateinamenVerwenden.UseVisualStyleBackColor = true;
            // 
            // _chkBilderBeimExportSignieren
            // 
            this._chkBilderBeimExportSignieren.AutoSize = true;
            this._chkBilderBeimExportSignieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderBeimExportSignieren.Location = new System.Drawing.Point(21, 21);
            this._chkBilderBeimExportSignieren.Name = "_chkBilderBeimExportSignieren";
            this._chkBilderBeimExportSignieren.Size = new System.Drawing.Size(152, 17);
            this._chkBilderBeimExportSignieren.TabIndex = 39;
            this._chkBilderBeimExportSignieren.Text = "Bilder beim Export signieren";
            this._chkBilderBeimExportSignieren.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Location = new System.Drawing.Point(27, 91);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(337, 195);
            this.groupBox6.TabIndex = 43;
            this.groupBox6.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this._rdDimension);
            this.groupBox8.Controls.Add(this._rdAufloesung);
            this.groupBox8.Controls.Add(this._grpAufloesung);
            this.groupBox8.Controls.Add(this._grpDimension);
            this.groupBox8.Location = new System.Drawing.Point(6, 80);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(319, 105);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Skalierung";
            // 
            // _rdDimension
            // 
            this._rdDimension.AutoSize = true;
            this._rdDimension.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdDimension.Location = new System.Drawing.Point(167, 20);
            this._rdDimension.Name = "_rdDimension";
            this._rdDimension.Size = new System.Drawing.Size(73, 17);
            this._rdDimension.TabIndex = 39;
            this._rdDimension.Text = "Dimension";
            this._rdDimension.UseVisualStyleBackColor = true;
            this._rdDimension.CheckedChanged += new System.EventHandler(this.RdDimensionCheckedChanged);
            // 
            // _rdAufloesung
            // 
            this._rdAufloesung.AutoSize = true;
            this._rdAufloesung.Checked = true;
            this._rdAufloesung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdAufloesung.Location = new System.Drawing.Point(6, 20);
            this._rdAufloesung.Name = "_rdAufloesung";
            this._rdAufloesung.Size = new System.Drawing.Size(71, 17);
            this._rdAufloesung.TabIndex = 38;
            this._rdAufloesung.TabStop = true;
            this._rdAufloesung.Text = "Auflösung";
            this._rdAufloesung.UseVisualStyleBackColor = true;
            this._rdAufloesung.CheckedChanged += new System.EventHandler(this.RdAufloesungCheckedChanged);
            // 
            // _grpAufloesung
            // 
            this._grpAufloesung.Controls.Add(this._txtDpi);
            this._grpAufloesung.Controls.Add(this.label12);
            this._grpAufloesung.Location = new System.Drawing.Point(10, 21);
            this._grpAufloesung.Name = "_grpAufloesung";
            this._grpAufloesung.Size = new System.Drawing.Size(143, 72);
            this._grpAufloesung.TabIndex = 47;
            this._grpAufloesung.TabStop = false;
            // 
            // _txtDpi
            // 
            this._txtDpi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDpi.ElementName = null;
            this._txtDpi.Label = this.label12;
            this._txtDpi.Location = new System.Drawing.Point(55, 28);
            this._txtDpi.Name = "_txtDpi";
            this._txtDpi.Separator = ' ';
            this._txtDpi.ShortcutsEnabled = false;
            this._txtDpi.Size = new System.Drawing.Size(67, 13);
            this._txtDpi.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "DPI";
            // 
            // _grpDimension
            // 
            this._grpDimension.Controls.Add(this.label14);
            this._grpDimension.Controls.Add(this._txtBreite);
            this._grpDimension.Controls.Add(this._txtHoehe);
            this._grpDimension.Controls.Add(this.label13);
            this._grpDimension.Location = new System.Drawing.Point(167, 21);
            this._grpDimension.Name = "_grpDimension";
            this._grpDimension.Size = new System.Drawing.Size(139, 72);
            this._grpDimension.TabIndex = 44;
            this._grpDimension.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(34, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "Breite";
            // 
            // _txtBreite
            // 
            this._txtBreite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBreite.ElementName = null;
            this._txtBreite.Label = this.label14;
            this._txtBreite.Location = new System.Drawing.Point(53, 25);
            this._txtBreite.Name = "_txtBreite";
            this._txtBreite.Separator = ' ';
            this._txtBreite.ShortcutsEnabled = false;
            this._txtBreite.Size = new System.Drawing.Size(67, 13);
            this._txtBreite.TabIndex = 44;
            // 
            // _txtHoehe
            // 
            this._txtHoehe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHoehe.ElementName = null;
            this._txtHoehe.Label = this.label13;
            this._txtHoehe.Location = new System.Drawing.Point(53, 44);
            this._txtHoehe.Name = "_txtHoehe";
            this._txtHoehe.Separator = ' ';
            this._txtHoehe.ShortcutsEnabled = false;
            this._txtHoehe.Size = new System.Drawing.Size(67, 13);
            this._txtHoehe.TabIndex = 46;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 45;
            this.label13.Text = "Höhe";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._cbDateiFormat);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new System.Drawing.Point(6, 17);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(319, 49);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Dataiformat";
            // 
            // _cbDateiFormat
            // 
            this._cbDateiFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDateiFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiFormat.FormattingEnabled = true;
            this._cbDateiFormat.Items.AddRange(new object[] {
            "Original",
            "JPG",
            "TIF"});
            this._cbDateiFormat.Location = new System.Drawing.Point(75, 19);
            this._cbDateiFormat.Name = "_cbDateiFormat";
            this._cbDateiFormat.Size = new System.Drawing.Size(123, 21);
            this._cbDateiFormat.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Format";
            // 
            // _tabPageExportIptc
            // 
            this._tabPageExportIptc.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageExportIptc.Controls.Add(this._chkIptcDatenInBilderSchreiben);
            this._tabPageExportIptc.Controls.Add(this._groupIptcOptions);
            this._tabPageExportIptc.Location = new System.Drawing.Point(4, 22);
            this._tabPageExportIptc.Name = "_tabPageExportIptc";
            this._tabPageExportIptc.Size = new System.Drawing.Size(454, 348);
            this._tabPageExportIptc.TabIndex = 2;
            this._tabPageExportIptc.Text = "IPTC-Daten";
            // 
            // _chkIptcDatenInBilderSchreiben
            // 
            this._chkIptcDatenInBilderSchreiben.AutoSize = true;
            this._chkIptcDatenInBilderSchreiben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkIptcDatenInBilderSchreiben.Location = new System.Drawing.Point(7, 8);
            this._chkIptcDatenInBilderSchreiben.Name = "_chkIptcDatenInBilderSchreiben";
            this._chkIptcDatenInBilderSchreiben.Size = new System.Drawing.Size(168, 17);
            this._chkIptcDatenInBilderSchreiben.TabIndex = 44;
            this._chkIptcDatenInBilderSchreiben.Text = "IPTC-Daten in Bilder schreiben";
            this._chkIptcDatenInBilderSchreiben.UseVisualStyleBackColor = true;
            this._chkIptcDatenInBilderSchreiben.CheckedChanged += new System.EventHandler(this.ChkIptcDatenInBilderSchreibenCheckedChanged);
            // 
            // _groupIptcOptions
            // 
            this._groupIptcOptions.Controls.Add(this._chkErstellungsDatum);
            this._groupIptcOptions.Controls.Add(this._chkKategorie);
            this._groupIptcOptions.Controls.Add(this._chkBesondereHinweise);
            this._groupIptcOptions.Controls.Add(this._chkAuftraggeberCode);
            this._groupIptcOptions.Controls.Add(this._chkLand);
            this._groupIptcOptions.Controls.Add(this._chkStaat);
            this._groupIptcOptions.Controls.Add(this._chkOrt);
            this._groupIptcOptions.Controls.Add(this._chkObjektname);
            this._groupIptcOptions.Controls.Add(this._chkCopyright);
            this._groupIptcOptions.Controls.Add(this._chkObjektbeschreibung);
            this._groupIptcOptions.Controls.Add(this._chkSchlagwort);
            this._groupIptcOptions.Controls.Add(this._chkQuelle);
            this._groupIptcOptions.Controls.Add(this._chkRechte);
            this._groupIptcOptions.Controls.Add(this._chkTitel);
            this._groupIptcOptions.Controls.Add(this._chkAutorname);
            this._groupIptcOptions.Controls.Add(this._chkUeberschrift);
            this._groupIptcOptions.Controls.Add(this._chkDringlichkeit);
            this._groupIptcOptions.Controls.Add(this._chkAutor);
            this._groupIptcOptions.Location = new System.Drawing.Point(7, 12);
            this._groupIptcOptions.Name = "_groupIptcOptions";
            this._groupIptcOptions.Size = new System.Drawing.Size(341, 185);
            this._groupIptcOptions.TabIndex = 45;
            this._groupIptcOptions.TabStop = false;
            // 
            // _chkErstellungsDatum
            // 
            this._chkErstellungsDatum.AutoSize = true;
            this._chkErstellungsDatum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkErstellungsDatum.Location = new System.Drawing.Point(186, 155);
            this._chkErstellungsDatum.Name = "_chkErstellungsDatum";
            this._chkErstellungsDatum.Size = new System.Drawing.Size(103, 17);
            this._chkErstellungsDatum.TabIndex = 60;
            this._chkErstellungsDatum.Text = "Erstellungsdatum";
            this._chkErstellungsDatum.UseVisualStyleBackColor = true;
            // 
            // _chkKategorie
            // 
            this._chkKategorie.AutoSize = true;
            this._chkKategorie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKategorie.Location = new System.Drawing.Point(186, 138);
            this._chkKategorie.Name = "_chkKategorie";
            this._chkKategorie.Size = new System.Drawing.Size(68, 17);
            this._chkKategorie.TabIndex = 59;
            this._chkKategorie.Text = "Kategorie";
            this._chkKategorie.UseVisualStyleBackColor = true;
            // 
            // _chkBesondereHinweise
            // 
            this._chkBesondereHinweise.AutoSize = true;
            this._chkBesondereHinweise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBesondereHinweise.Location = new System.Drawing.Point(186, 121);
            this._chkBesondereHinweise.Name = "_chkBesondereHinweise";
            this._chkBesondereHinweise.Size = new System.Drawing.Size(119, 17);
            this._chkBesondereHinweise.TabIndex = 58;
            this._chkBesondereHinweise.Text = "besondere Hinweise";
            this._chkBesondereHinweise.UseVisualStyleBackColor = true;
            // 
            // _chkAuftraggeberCode
            // 
            this._chkAuftraggeberCode.AutoSize = true;
            this._chkAuftraggeberCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAuftraggeberCode.Location = new System.Drawing.Point(186, 104);
            this._chkAuftraggeberCode.Name = "_chkAuftraggeberCode";
            this._chkAuftraggeberCode.Size = new System.Drawing.Size(112, 17);
            this._chkAuftraggeberCode.TabIndex = 57;
            this._chkAuftraggeberCode.Text = "Auftraggeber Code";
            this._chkAuftraggeberCode.UseVisualStyleBackColor = true;
            // 
            // _chkLand
            // 
            this._chkLand.AutoSize = true;
            this._chkLand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkLand.Location = new System.Drawing.Point(186, 87);
            this._chkLand.Name = "_chkLand";
            this._chkLand.Size = new System.Drawing.Size(47, 17);
            this._chkLand.TabIndex = 56;
            this._chkLand.Text = "Land";
            this._chkLand.UseVisualStyleBackColor = true;
            // 
            // _chkStaat
            // 
            this._chkStaat.AutoSize = true;
            this._chkStaat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkStaat.Location = new System.Drawing.Point(186, 70);
            this._chkStaat.Name = "_chkStaat";
            this._chkStaat.Size = new System.Drawing.Size(48, 17);
            this._chkStaat.TabIndex = 55;
            this._chkStaat.Text = "Staat";
            this._chkStaat.UseVisualStyleBackColor = true;
            // 
            // _chkOrt
            // 
            this._chkOrt.AutoSize = true;
            this._chkOrt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkOrt.Location = new System.Drawing.Point(186, 53);
            this._chkOrt.Name = "_chkOrt";
            this._chkOrt.Size = new System.Drawing.Size(37, 17);
            this._chkOrt.TabIndex = 54;
            this._chkOrt.Text = "Ort";
            this._chkOrt.UseVisualStyleBackColor = true;
            // 
            // _chkObjektname
            // 
            this._chkObjektname.AutoSize = true;
            this._chkObjektname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkObjektname.Location = new System.Drawing.Point(186, 36);
            this._chkObjektname.Name = "_chkObjektname";
            this._chkObjektname.Size = new System.Drawing.Size(80, 17);
            this._chkObjektname.TabIndex = 53;
            this._chkObjektname.Text = "Objektname";
            this._chkObjektname.UseVisualStyleBackColor = true;
            // 
            // _chkCopyright
            // 
            this._chkCopyright.AutoSize = true;
            this._chkCopyright.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkCopyright.Location = new System.Drawing.Point(186, 19);
            this._chkCopyright.Name = "_chkCopyright";
            this._chkCopyright.Size = new System.Drawing.Size(67, 17);
            this._chkCopyright.TabIndex = 52;
            this._chkCopyright.Text = "Copyright";
            this._chkCopyright.UseVisualStyleBackColor = true;
            // 
            // _chkObjektbeschreibung
            // 
            this._chkObjektbeschreibung.AutoSize = true;
            this._chkObjektbeschreibung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkObjektbeschreibung.Location = new System.Drawing.Point(15, 155);
            this._chkObjektbeschreibung.Name = "_chkObjektbeschreibung";
            this._chkObjektbeschreibung.Size = new System.Drawing.Size(118, 17);
            this._chkObjektbeschreibung.TabIndex = 51;
            this._chkObjektbeschreibung.Text = "Objektbeschreibung";
            this._chkObjektbeschreibung.UseVisualStyleBackColor = true;
            // 
            // _chkSchlagwort
            // 
            this._chkSchlagwort.AutoSize = true;
            this._chkSchlagwort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSchlagwort.Location = new System.Drawing.Point(15, 138);
            this._chkSchlagwort.Name = "_chkSchlagwort";
            this._chkSchlagwort.Size = new System.Drawing.Size(76, 17);
            this._chkSchlagwort.TabIndex = 50;
            this._chkSchlagwort.Text = "Schlagwort";
            this._chkSchlagwort.UseVisualStyleBackColor = true;
            // 
            // _chkQuelle
            // 
            this._chkQuelle.AutoSize = true;
            this._chkQuelle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkQuelle.Location = new System.Drawing.Point(15, 121);
            this._chkQuelle.Name = "_chkQuelle";
            this._chkQuelle.Size = new System.Drawing.Size(53, 17);
            this._chkQuelle.TabIndex = 49;
            this._chkQuelle.Text = "Quelle";
            this._chkQuelle.UseVisualStyleBackColor = true;
            // 
            // _chkRechte
            // 
            this._chkRechte.AutoSize = true;
            this._chkRechte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkRechte.Location = new System.Drawing.Point(15, 104);
            this._chkRechte.Name = "_chkRechte";
            this._chkRechte.Size = new System.Drawing.Size(58, 17);
            this._chkRechte.TabIndex = 48;
            this._chkRechte.Text = "Rechte";
            this._chkRechte.UseVisualStyleBackColor = true;
            // 
            // _chkTitel
            // 
            this._chkTitel.AutoSize = true;
            this._chkTitel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkTitel.Location = new System.Drawing.Point(15, 87);
            this._chkTitel.Name = "_chkTitel";
            this._chkTitel.Size = new System.Drawing.Size(43, 17);
            this._chkTitel.TabIndex = 47;
            this._chkTitel.Text = "Titel";
            this._chkTitel.UseVisualStyleBackColor = true;
            // 
            // _chkAutorname
            // 
            this._chkAutorname.AutoSize = true;
            this._chkAutorname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAutorname.Location = new System.Drawing.Point(15, 70);
            this._chkAutorname.Name = "_chkAutorname";
            this._chkAutorname.Size = new System.Drawing.Size(74, 17);
            this._chkAutorname.TabIndex = 46;
            this._chkAutorname.Text = "Autorname";
            this._chkAutorname.UseVisualStyleBackColor = true;
            // 
            // _chkUeberschrift
            // 
            this._chkUeberschrift.AutoSize = true;
            this._chkUeberschrift.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkUeberschrift.Location = new System.Drawing.Point(15, 53);
            this._chkUeberschrift.Name = "_chkUeberschrift";
            this._chkUeberschrift.Size = new System.Drawing.Size(74, 17);
            this._chkUeberschrift.TabIndex = 45;
            this._chkUeberschrift.Text = "Überschrift";
            this._chkUeberschrift.UseVisualStyleBackColor = true;
            // 
            // _chkDringlichkeit
            // 
            this._chkDringlichkeit.AutoSize = true;
            this._chkDringlichkeit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDringlichkeit.Location = new System.Drawing.Point(15, 36);
            this._chkDringlichkeit.Name = "_chkDringlichkeit";
            this._chkDringlichkeit.Size = new System.Drawing.Size(81, 17);
            this._chkDringlichkeit.TabIndex = 44;
            this._chkDringlichkeit.Text = "Dringlichkeit";
            this._chkDringlichkeit.UseVisualStyleBackColor = true;
            // 
            // _chkAutor
            // 
            this._chkAutor.AutoSize = true;
            this._chkAutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAutor.Location = new System.Drawing.Point(15, 19);
            this._chkAutor.Name = "_chkAutor";
            this._chkAutor.Size = new System.Drawing.Size(48, 17);
            this._chkAutor.TabIndex = 43;
            this._chkAutor.Text = "Autor";
            this._chkAutor.UseVisualStyleBackColor = true;
            // 
            // _tabPageExportHtml
            // 
            this._tabPageExportHtml.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageExportHtml.Controls.Add(this.groupBox5);
            this._tabPageExportHtml.Controls.Add(this.groupBox2);
            this._tabPageExportHtml.Controls.Add(this.groupBox3);
            this._tabPageExportHtml.Location = new System.Drawing.Point(4, 22);
            this._tabPageExportHtml.Name = "_tabPageExportHtml";
            this._tabPageExportHtml.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageExportHtml.Size = new System.Drawing.Size(454, 348);
            this._tabPageExportHtml.TabIndex = 1;
            this._tabPageExportHtml.Text = "HTML Export";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._txtThumbnailHoehe);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this._txtThumbnailBreite);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Location = new System.Drawing.Point(11, 253);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(345, 71);
            this.groupBox5.TabIndex = 46;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Thumbnails";
            // 
            // _txtThumbnailHoehe
            // 
            this._txtThumbnailHoehe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtThumbnailHoehe.ElementName = null;
            this._txtThumbnailHoehe.Label = this.label8;
            this._txtThumbnailHoehe.Location = new System.Drawing.Point(94, 42);
            this._txtThumbnailHoehe.Name = "_txtThumbnailHoehe";
            this._txtThumbnailHoehe.Separator = ' ';
            this._txtThumbnailHoehe.ShortcutsEnabled = false;
            this._txtThumbnailHoehe.Size = new System.Drawing.Size(62, 13);
            this._txtThumbnailHoehe.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Thumbnail Höhe";
            // 
            // _txtThumbnailBreite
            // 
            this._txtThumbnailBreite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtThumbnailBreite.ElementName = null;
            this._txtThumbnailBreite.Label = this.label9;
            this._txtThumbnailBreite.Location = new System.Drawing.Point(94, 23);
            this._txtThumbnailBreite.Name = "_txtThumbnailBreite";
            this._txtThumbnailBreite.Separator = ' ';
            this._txtThumbnailBreite.ShortcutsEnabled = false;
            this._txtThumbnailBreite.Size = new System.Drawing.Size(62, 13);
            this._txtThumbnailBreite.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Thumbnail Breite";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkDatumsangaben);
            this.groupBox2.Controls.Add(this._chkSchlagworte);
            this.groupBox2.Controls.Add(this._chkAutoren);
            this.groupBox2.Controls.Add(this._chkDiashowsGenerieren);
            this.groupBox2.Controls.Add(this._chkKategorien);
            this.groupBox2.Controls.Add(this._chkOrte);
            this.groupBox2.Controls.Add(this._chkPersonen);
            this.groupBox2.Location = new System.Drawing.Point(11, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 98);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Indexerzeugung";
            // 
            // _chkDatumsangaben
            // 
            this._chkDatumsangaben.AutoSize = true;
            this._chkDatumsangaben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDatumsangaben.Location = new System.Drawing.Point(213, 45);
            this._chkDatumsangaben.Name = "_chkDatumsangaben";
            this._chkDatumsangaben.Size = new System.Drawing.Size(101, 17);
            this._chkDatumsangaben.TabIndex = 45;
            this._chkDatumsangaben.Text = "Datumsangaben";
            this._chkDatumsangaben.UseVisualStyleBackColor = true;
            // 
            // _chkSchlagworte
            // 
            this._chkSchlagworte.AutoSize = true;
            this._chkSchlagworte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSchlagworte.Location = new System.Drawing.Point(213, 22);
            this._chkSchlagworte.Name = "_chkSchlagworte";
            this._chkSchlagworte.Size = new System.Drawing.Size(82, 17);
            this._chkSchlagworte.TabIndex = 44;
            this._chkSchlagworte.Text = "Schlagworte";
            this._chkSchlagworte.UseVisualStyleBackColor = true;
            // 
            // _chkAutoren
            // 
            this._chkAutoren.AutoSize = true;
            this._chkAutoren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAutoren.Location = new System.Drawing.Point(110, 45);
            this._chkAutoren.Name = "_chkAutoren";
            this._chkAutoren.Size = new System.Drawing.Size(60, 17);
            this._chkAutoren.TabIndex = 43;
            this._chkAutoren.Text = "Autoren";
            this._chkAutoren.UseVisualStyleBackColor = true;
            // 
            // _chkDiashowsGenerieren
            // 
            this._chkDiashowsGenerieren.AutoSize = true;
            this._chkDiashowsGenerieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDiashowsGenerieren.Location = new System.Drawing.Point(18, 68);
            this._chkDiashowsGenerieren.Name = "_chkDiashowsGenerieren";
            this._chkDiashowsGenerieren.Size = new System.Drawing.Size(122, 17);
            this._chkDiashowsGenerieren.TabIndex = 39;
            this._chkDiashowsGenerieren.Text = "Diashows generieren";
            this._chkDiashowsGenerieren.UseVisualStyleBackColor = true;
            // 
            // _chkKategorien
            // 
            this._chkKategorien.AutoSize = true;
            this._chkKategorien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKategorien.Location = new System.Drawing.Point(110, 22);
            this._chkKategorien.Name = "_chkKategorien";
            this._chkKategorien.Size = new System.Drawing.Size(74, 17);
            this._chkKategorien.TabIndex = 42;
            this._chkKategorien.Text = "Kategorien";
            this._chkKategorien.UseVisualStyleBackColor = true;
            // 
            // _chkOrte
            // 
            this._chkOrte.AutoSize = true;
            this._chkOrte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkOrte.Location = new System.Drawing.Point(18, 45);
            this._chkOrte.Name = "_chkOrte";
            this._chkOrte.Size = new System.Drawing.Size(43, 17);
            this._chkOrte.TabIndex = 41;
            this._chkOrte.Text = "Orte";
            this._chkOrte.UseVisualStyleBackColor = true;
            // 
            // _chkPersonen
            // 
            this._chkPersonen.AutoSize = true;
            this._chkPersonen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkPersonen.Location = new System.Drawing.Point(18, 22);
            this._chkPersonen.Name = "_chkPersonen";
            this._chkPersonen.Size = new System.Drawing.Size(68, 17);
            this._chkPersonen.TabIndex = 40;
            this._chkPersonen.Text = "Personen";
            this._chkPersonen.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._txtUeberschrift);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this._txtDiashowVerzoegerung);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this._txtAnzahlZeilenProSeite);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._txtAnzahlThumbnailsProZeile);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._txtHintergrundbildNummer);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(11, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(345, 134);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Layout der erzeugten Webseite (Kontaktabzug)";
            // 
            // _txtUeberschrift
            // 
            this._txtUeberschrift.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtUeberschrift.ElementName = null;
            this._txtUeberschrift.Label = this.label5;
            this._txtUeberschrift.Location = new System.Drawing.Point(84, 106);
            this._txtUeberschrift.Name = "_txtUeberschrift";
            this._txtUeberschrift.Separator = ' ';
            this._txtUeberschrift.ShortcutsEnabled = false;
            this._txtUeberschrift.Size = new System.Drawing.Size(214, 13);
            this._txtUeberschrift.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Überschrift";
            // 
            // _txtDiashowVerzoegerung
            // 
            this._txtDiashowVerzoegerung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDiashowVerzoegerung.ElementName = null;
            this._txtDiashowVerzoegerung.Label = this.label4;
            this._txtDiashowVerzoegerung.Location = new System.Drawing.Point(203, 85);
            this._txtDiashowVerzoegerung.Name = "_txtDiashowVerzoegerung";
            this._txtDiashowVerzoegerung.Separator = ' ';
            this._txtDiashowVerzoegerung.ShortcutsEnabled = false;
            this._txtDiashowVerzoegerung.Size = new System.Drawing.Size(95, 13);
            this._txtDiashowVerzoegerung.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Diashow Verzögerung [s]";
            // 
            // _txtAnzahlZeilenProSeite
            // 
            this._txtAnzahlZeilenProSeite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAnzahlZeilenProSeite.ElementName = null;
            this._txtAnzahlZeilenProSeite.Label = this.label3;
            this._txtAnzahlZeilenProSeite.Location = new System.Drawing.Point(203, 64);
            this._txtAnzahlZeilenProSeite.Name = "_txtAnzahlZeilenProSeite";
            this._txtAnzahlZeilenProSeite.Separator = ' ';
            this._txtAnzahlZeilenProSeite.ShortcutsEnabled = false;
            this._txtAnzahlZeilenProSeite.Size = new System.Drawing.Size(95, 13);
            this._txtAnzahlZeilenProSeite.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Anzahl Zeilen pro Seite";
            // 
            // _txtAnzahlThumbnailsProZeile
            // 
            this._txtAnzahlThumbnailsProZeile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAnzahlThumbnailsProZeile.ElementName = null;
            this._txtAnzahlThumbnailsProZeile.Label = this.label2;
            this._txtAnzahlThumbnailsProZeile.Location = new System.Drawing.Point(203, 43);
            this._txtAnzahlThumbnailsProZeile.Name = "_txtAnzahlThumbnailsProZeile";
            this._txtAnzahlThumbnailsProZeile.Separator = ' ';
            this._txtAnzahlThumbnailsProZeile.ShortcutsEnabled = false;
            this._txtAnzahlThumbnailsProZeile.Size = new System.Drawing.Size(95, 13);
            this._txtAnzahlThumbnailsProZeile.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Anzahl Thumbnails pro Zeile";
            // 
            // _txtHintergrundbildNummer
            // 
            this._txtHintergrundbildNummer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHintergrundbildNummer.ElementName = null;
            this._txtHintergrundbildNummer.Label = this.label1;
            this._txtHintergrundbildNummer.Location = new System.Drawing.Point(203, 22);
            this._txtHintergrundbildNummer.Name = "_txtHintergrundbildNummer";
            this._txtHintergrundbildNummer.Separator = ' ';
            this._txtHintergrundbildNummer.ShortcutsEnabled = false;
            this._txtHintergrundbildNummer.Size = new System.Drawing.Size(95, 13);
            this._txtHintergrundbildNummer.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hintergrundbild Nummer";
            // 
            // DlgOptionClassicExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 398);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicExport";
            this.Text = "dlgOption1";
            this.groupBox1.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageExportOptions.ResumeLayout(false);
            this._tabPageExportOptions.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this._grpAufloesung.ResumeLayout(false);
            this._grpAufloesung.PerformLayout();
            this._grpDimension.ResumeLayout(false);
            this._grpDimension.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this._tabPageExportIptc.ResumeLayout(false);
            this._tabPageExportIptc.PerformLayout();
            this._groupIptcOptions.ResumeLayout(false);
            this._groupIptcOptions.PerformLayout();
            this._tabPageExportHtml.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

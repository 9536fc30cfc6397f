using System;
using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.core;
using Core = com.mivenia.core;
using User = com.mivenia.user;



namespace com.mivenia.telvoBex.settingpanel.options
{
	/// <summary>
    /// Einstellungsdialog für diverse Optionen
	/// </summary>
	public class DlgOptionClassicAllgemein : SettingPanelBase
	{
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicAllgemein));
        private static DlgOptionClassicAllgemein _instance = null;

        [Range(0, 2000, true)]
        [Number(true, true)]
        private XTextBox _txtRawSurrogatBreite;
        [Range(0, 2000, true)]
        [Number(true, true)]
        private XTextBox _txtRawSurrogatHoehe;
        [Range(0, 2000, true)]
        [Number(true, true)]
        private XTextBox _txtThumbnailBreite;
        [Range(0, 2000, true)]
        [Number(true, true)]
        private XTextBox _txtThumbnailHoehe;
        [Range(50, 100000, true)]
        [Number(true, true)]
        private XTextBox _txtGroesseBackupMedium;
        [Range(1, 2000, true)]
        [Number(true, true)]
        private XTextBox _txtAnzahlBilderProThema;
        [Range(1000, 50000, true)]
        [Number(true, true)]
        private XTextBox _txtMaxAnzahlElementeInListen;
        [Range(0, 60, true)]
        [Number(true, true)]
        private XTextBox _txtProzessWartezeit;
        [Range(0, 30, true)]
        [Number(true, true)]
        private XTextBox _txtDiashowVerzoegerung;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private CheckBox _chkSichtbarkeitVonBildernBeschraenken;
        private CheckBox _chkBilderGruppieren;
        private CheckBox _chkAlleMaskensperrenOeffnen;
        private CheckBox _chkVariableSchreibweiseVonBegriffenVermeiden;
        private CheckBox _chkListenOffenLassen;
        private CheckBox _chkNachNachnameSortieren;
        private Label label6;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label label4;
        private CheckBox _chkThumbnailsImmerErstellen;
        private CheckBox _chkRawSurrogateSkalieren;
        private Label label7;
        private Label label8;
        private Label label5;
        private GroupBox groupBox5;
        private CheckBox _chkBenutzerrechteSteuerung;
        private CheckBox _chkBackupInTagesordner;
        private CheckBox _chkPageKeysZumBlaettern;
        private CheckBox _chkNachUpdatesSuchen;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private CheckBox _chkBilderUeberblenden;
        private Label label9;
        private CheckBox _chkInZufaelligerReihenfolgeAbspielen;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblLizenzAnzeigen;
        private Label _lblCurrentLicense;
        private GroupBox _grpSchema;
        private XTextBox _txtDatenbankSchema;
        private Label label11;
        private FramelessImageButton _btnLoadSchemaFromRegistry;

        public static DlgOptionClassicAllgemein Instanz
        {
            get 
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(SettingPanelBase.ConstantForClass(typeof(DlgOptionClassicAllgemein).Name));
                }
               
                return _instance; 
            }
        }

        public DlgOptionClassicAllgemein()
		{
            using(LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("Settings_miveniaClassic_Allgemein", "mivenia-Classic", "Allgemein", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "einstSonstige.htm";
                _instance = this;
            }
        }

        public bool BackupInTagesordner
        {
            get { return _chkBackupInTagesordner.Checked; }
            set { _chkBackupInTagesordner.Checked = value; }
        }

        public bool GruppenModus
        {
            get { return _chkBilderGruppieren.Checked; }
        }
        public bool VariableSchreibweiseVonBegriffenVermeiden
        {
            get
            {
                return _chkVariableSchreibweiseVonBegriffenVermeiden.Checked;
            }

            set
            {
                _chkVariableSchreibweiseVonBegriffenVermeiden.Checked = value;
            }
        }

        public override void UpdateFromRegistry()
        {
            using(LogManager.GetTracer(Logger))
            {
                base.UpdateFromRegistry();

                string schema = RegistryAccessor.HKLMReadString(@"Software\mivenia", "Schema", string.Empty);
                _txtDatenbankSchema.Text = schema;
            }
        }

        public override void ActivatePanel()
        {
            using(LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();

                _lblCurrentLicense.Text = admin.licenses.DlgLicensesClassic.Edition;
                _lblLizenzAnzeigen.Enabled = User.User.IsSuperuser;

                // Schemanamen kann Client nicht setzen
                // wird nur von der Datenbank geschrieben
                _grpSchema.Enabled = !Core.Core.IsServer && Core.Core.Datenbankschema != "n/a";

                _chkBenutzerrechteSteuerung.Enabled = User.User.IsSuperuser;
                _chkAlleMaskensperrenOeffnen.Enabled = User.User.IsSuperuser;
                _chkSichtbarkeitVonBildernBeschraenken.Enabled = User.User.IsSuperuser;

                UpdateTooltips();
            }
        }

        public override void LoadSettingsFromDatabase(string user)
        {
            using(LogManager.GetTracer(Logger))
            {
                SettingHelper.CfgUpdateControl(_chkBenutzerrechteSteuerung, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBackupInTagesordner, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkThumbnailsImmerErstellen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtThumbnailBreite, "400", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtThumbnailHoehe, "400", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkRawSurrogateSkalieren, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtRawSurrogatBreite, "1280", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtRawSurrogatHoehe, "0", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtGroesseBackupMedium, "4200", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAnzahlBilderProThema, "20", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtProzessWartezeit, "1", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtMaxAnzahlElementeInListen, "2000", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSichtbarkeitVonBildernBeschraenken, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBilderGruppieren, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAlleMaskensperrenOeffnen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkNachNachnameSortieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkListenOffenLassen, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkVariableSchreibweiseVonBegriffenVermeiden, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkPageKeysZumBlaettern, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkNachUpdatesSuchen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDiashowVerzoegerung, "0", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBilderUeberblenden, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkInZufaelligerReihenfolgeAbspielen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDatenbankSchema, string.Empty, user, AppName, CompName);

                // wird nur von der Datenbank geschrieben, beim 1. Vollstart ggf. vorhandene Defaultwerte aus der Datenbank anzeigen
                _btnLoadSchemaFromRegistry.Enabled = string.IsNullOrEmpty(_txtDatenbankSchema.Text) && !Core.Core.IsServer && Core.Core.Datenbankschema != "n/a";
                Core.Core.Sichtbarkeitsbeschraenkung = SichtbarkeitBeschraenken;
            }
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			Core.Core.Sichtbarkeitsbeschraenkung = SichtbarkeitBeschraenken;
		}

		public override void CreateSnapShot(string user)
		{
            using(LogManager.GetTracer(Logger))
            {
                SettingRegistry.Instanz.Register(_chkBenutzerrechteSteuerung,
                                                 "BenutzerrechteSteuerung",
                                                 SettingType.bool_type,
                                                 "Die Benutzerrechtesteuerung ermöglicht es in der Enterprise / Premium Edition\n" +
                                                 "einzelne Funktionen für unterschiedliche Benutzer bzw. Benutzer-Gruppen zu \n" +
                                                 "deaktivieren. Bei inaktiver Benutzerrechtesteuerung (z.B. in der Personal-Edition) \n" +
                                                 "sind alle Funktionen verfügbar.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkBackupInTagesordner,
                                                 "BackupTagesOrdner",
                                                 SettingType.bool_type,
                                                 "Wenn diese Einstellung aktiv ist, werden beim Erstellen eines Backups die Backupdaten\n" +
                                                 "in einem Unterordner des Backup-Verzeichnisses abgelegt, der mit dem aktuellen \n" +
                                                 "Tagesdatum benannt wird.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkThumbnailsImmerErstellen,
                                                 "ThumbnailsImmerErstellen",
                                                 SettingType.bool_type,
                                                 "Wenn die Einstellung aktiviert ist, werden bei der Erstellung von Thumbnails\n" +
                                                 "diese immer neu berechnet und somit gemäß den Angaben zur vom Benutzer festgelegten\n" +
                                                 "Größe erstellt. Ist die Option ausgeschaltet entnimmt mivenia beim Import neuer Bilder\n" +
                                                 "das im Bild ggf. enthaltene Vorschaubild als Thumbnail",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtThumbnailBreite,
                                                 "ThumbX",
                                                 SettingType.int_type,
                                                 "Wenn die Erstellung von Thumbnails gewählt ist, wird für das Vorschaubild \n" +
                                                 "die hier angegebene Breite in Pixeln verwendet",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtThumbnailHoehe,
                                                 "ThumbY",
                                                 SettingType.int_type,
                                                 "Wenn die Erstellung von Thumbnails gewählt ist, wird für das Vorschaubild \n" +
                                                 "die hier angegebene Höhe in Pixeln verwendet",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkRawSurrogateSkalieren,
                                                 "chkSurrogateSkalieren",
                                                 SettingType.bool_type,
                                                 "Wenn diese Einstellung aktiviert ist, werden die RAW Surrogate mit den \n" +
                                                 "angegebenen Werten für Breite und Höhe skaliert",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtRawSurrogatBreite,
                                                 "SurrogatX",
                                                 SettingType.int_type,
                                                 "Wenn die Skalierung von RAW Surrogaten gewählt wurde, wird als Breite der hier \n" +
                                                 "angegebene Wert in Pixeln verwendet",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtRawSurrogatHoehe,
                                                 "SurrogatY",
                                                 SettingType.int_type,
                                                 "Wenn die Skalierung von RAW Surrogaten gewählt wurde, wird als Höhe der hier \n" +
                                                 "angegebene Wert in Pixeln verwendet. \n" +
                                                 "Der Wert 0 bedeutet, dass die Höhe aus der Breite ermittelt wird.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtGroesseBackupMedium,
                                                 "CDGroesse",
                                                 SettingType.int_type,
                                                 "Speicherkapazität der für ein Backup verwendeten Speichermedien \n" +
                                                 "z.B. DVDs, USB-Sticks... in MB",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtAnzahlBilderProThema,
                                                 "AnzahlThemen",
                                                 SettingType.int_type,
                                                 "Festlegung, ab welcher Anzahl vorhandener Bilder zu einem Begriff der Begriff\n" +
                                                 "als Thema betrachtet wird. Themen sind in der mivenia Classic Hauptmaske separat \n" +
                                                 "abrufbare Schlagwort",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtProzessWartezeit,
                                                 "MaxWaitSeconds",
                                                 SettingType.int_type,
                                                 "Mit diesem Eingabefeld wird festgelegt, wie lange gewartet soll, bevor die Verarbeitung abgebrochen wird.\n" +
                                                 "Diese Wartezeit wird beispielsweise beim Erstellen von Vorschaubildern zu Videos mittels \n" +
                                                 "mivenia Video oder bei der Ausführung eigener Abfragen mit mivenia Query genutzt.\n" +
                                                 "Bitte beachten Sie, dass eine Änderung erst nach Neustart von mivenia Classic wirksam wird!",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtMaxAnzahlElementeInListen,
                                                 "MaxListElements",
                                                 SettingType.int_type,
                                                 "Mit diesem Wert wird festgelegt, wie viele Elemente in Auswahllisten angezeigt \n" +
                                                 "werden können. Müssen es zur Abfrage mehr Begriffe aufgelistet werden, wird der \n" +
                                                 "Anwender aufgefordert die Selektionskriterien anzupassen.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkSichtbarkeitVonBildernBeschraenken,
                                                 "Sichtbarkeitsgruppen",
                                                 SettingType.bool_type,
                                                 "Hierdurch wird die Sichtbarkeit von Bildern beschränkt.\n" +
                                                 "Deaktivieren Sie die Option, werden alle Bilder für alle Benutzer angezeigt werden sollen.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkBilderGruppieren,
                                                 "Bildgruppierung",
                                                 SettingType.bool_type,
                                                 "Falls diese Option gewählt ist, werden nur Gruppenbilder der Bildgruppen angezeigt",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkAlleMaskensperrenOeffnen,
                                                 "MaskenSperrenOeffnen",
                                                 SettingType.bool_type,
                                                 "Falls diese Option gewählt ist, werden alle Maskensperren standardmäßig bei Programmstart\n" +
                                                 "und für die gesamte Dauer des Programmlaufes geöffnet.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkNachNachnameSortieren,
                                                 "SortNachname",
                                                 SettingType.bool_type,
                                                 "Wenn dieser Schalter gesetzt ist, werden Personennamen in den Auswahllisten \n" +
                                                 "und auch in den Autovervollständigungs-Klappboxen nach den Nachnamen der Person sortiert",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkListenOffenLassen,
                                                 "ListenOffenlassen",
                                                 SettingType.bool_type,
                                                 "Wenn diese Option gewählt ist, werden die Auswahllisten nach der Auswahl nicht geschlossen,\n" +
                                                 "sondern bleiben weiter als nicht modales Fenster geöffnet",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkVariableSchreibweiseVonBegriffenVermeiden,
                                                 "BegriffeNoCase",
                                                 SettingType.bool_type,
                                                 "Hiermit wird die variable Schreibweise (groß/klein) von Begriffen unterbunden.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkPageKeysZumBlaettern,
                                                 "PageUpBlaettern",
                                                 SettingType.bool_type,
                                                 "Diese Einstellung ermöglicht das Blättern im Leuchtpult mit den Page-Keys der Tastatur",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkNachUpdatesSuchen,
                                                 "SAS_Autoupdate",
                                                 SettingType.bool_type,
                                                 "Hiermit wird automatisch nach neuen Programmversionen gesucht.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtDiashowVerzoegerung,
                                                 "Delay",
                                                 SettingType.int_type,
                                                 "Dauer in Sekunden an, in der ein Bild bei einer Dia-Show angezeigt,\n" +
                                                 " bevor das nächste Bild eingeblendet wird.",
                                                 user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkBilderUeberblenden,
                                                 "Fading",
                                                 SettingType.bool_type,
                                                 "Wenn aktiviert wird beim Bildwechsel der Diashow das neue Bild langsam\n" +
                                                 "in das aktuelle Bild eingeblendet.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkInZufaelligerReihenfolgeAbspielen,
                                                 "ZufaelligeReihenfolge",
                                                 SettingType.bool_type,
                                                 "Wenn aktiviert, werden Bilder in zufälliger Reihenfolge vorgeführt.\n" +
                                                 "Da die Auswahl des jeweils anzuzeigenden Bildes zufällig geschieht,\n" +
                                                 "kann es vorkommen, dass Bilder mehrfach bzw. gar nicht angezeigt werden.",
                                                 user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtDatenbankSchema,
                                                 string.Empty,
                                                 SettingType.String,
                                                 "Name des Datenbankschemas das in der Cient Server Installation  \n" +
                                                 "am Client eingegeben werden muss, um sich mit dem der \n" +
                                                 "gewünschten Datenbank am Server zu verbinden",
                                                 user, DialogKey, AppName, CompName);
            }
		}

        #region NotOverridable

        public override string ToString()
        {
            return @"Option Classic Allgemein";
        }

        #endregion//NotOverridable

        #region event handling

        private void ChkThumbnailsImmerErstellenCheckedChanged(object sender, EventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                _txtThumbnailBreite.Enabled = _chkThumbnailsImmerErstellen.Checked;
                _txtThumbnailHoehe.Enabled = _chkThumbnailsImmerErstellen.Checked;
            }
        }

        private void ChkRawSurrogateSkalierenCheckedChanged(object sender, EventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                _txtRawSurrogatBreite.Enabled = _chkRawSurrogateSkalieren.Checked;
                _txtRawSurrogatHoehe.Enabled = _chkRawSurrogateSkalieren.Checked;
            }
        }

        private void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Licenses_miveniaClients), -1);
            }
        }

        #endregion

        #region properties overridden from User or extended here

        /// <summary>
        /// Wahr, falls die Sichtbarkeit von Bildern beschränkt wird.
        /// </summary>
        public bool SichtbarkeitBeschraenken 
        {
            get { return _chkSichtbarkeitVonBildernBeschraenken.Checked; }
        }


        #endregion

        private void UpdateTooltips()
        {
            using(LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zur Eingabe der Lizenzdaten");
            }
        }

        private void BtnLoadSchemaFromRegistryClick(object sender, EventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                // wgl. Thread Sicherheit (und bzw Einstellunge am Client auch von einem Thread außerhalb vom UI Thread
                // aus geaendert werden)
                // koennen wir die Core-Instanz nicht im Dialog abfragen, aber die statischen Props verwenden
                string schema = Core.Core.Datenbankschema;
                _txtDatenbankSchema.Text = schema;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._txtGroesseBackupMedium = new com.mivenia.framework.common.ui.XTextBox();
            this._txtAnzahlBilderProThema = new com.mivenia.framework.common.ui.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtProzessWartezeit = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._chkSichtbarkeitVonBildernBeschraenken = new System.Windows.Forms.CheckBox();
            this._chkBilderGruppieren = new System.Windows.Forms.CheckBox();
            this._chkAlleMaskensperrenOeffnen = new System.Windows.Forms.CheckBox();
            this._chkVariableSchreibweiseVonBegriffenVermeiden = new System.Windows.Forms.CheckBox();
            this._chkListenOffenLassen = new System.Windows.Forms.CheckBox();
            this._chkNachNachnameSortieren = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this._txtMaxAnzahlElementeInListen = new com.mivenia.framework.common.ui.XTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._chkBenutzerrechteSteuerung = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._txtRawSurrogatBreite = new com.mivenia.framework.common.ui.XTextBox();
            this._txtRawSurrogatHoehe = new com.mivenia.framework.common.ui.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._txtThumbnailBreite = new com.mivenia.framework.common.ui.XTextBox();
            this._txtThumbnailHoehe = new com.mivenia.framework.common.ui.XTextBox();
            this._chkThumbnailsImmerErstellen = new System.Windows.Forms.CheckBox();
            this._chkRawSurrogateSkalieren = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._chkNachUpdatesSuchen = new System.Windows.Forms.CheckBox();
            this._chkPageKeysZumBlaettern = new System.Windows.Forms.CheckBox();
            this._chkBackupInTagesordner = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._chkBilderUeberblenden = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this._txtDiashowVerzoegerung = new com.mivenia.framework.common.ui.XTextBox();
            this._chkInZufaelligerReihenfolgeAbspielen = new System.Windows.Forms.CheckBox();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblCurrentLicense = new System.Windows.Forms.Label();
            this._lblLizenzAnzeigen = new System.Windows.Forms.LinkLabel();
            this._grpSchema = new System.Windows.Forms.GroupBox();
            this._btnLoadSchemaFromRegistry = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtDatenbankSchema = new com.mivenia.framework.common.ui.XTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this._grpSchema.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Größe Backup Medium [MB] ";
            // 
            // _txtGroesseBackupMedium
            // 
            this._txtGroesseBackupMedium.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGroesseBackupMedium.ElementName = null;
            this._txtGroesseBackupMedium.Label = this.label1;
            this._txtGroesseBackupMedium.Location = new System.Drawing.Point(160, 19);
            this._txtGroesseBackupMedium.Name = "_txtGroesseBackupMedium";
            this._txtGroesseBackupMedium.Separator = ' ';
            this._txtGroesseBackupMedium.ShortcutsEnabled = false;
            this._txtGroesseBackupMedium.Size = new System.Drawing.Size(76, 13);
            this._txtGroesseBackupMedium.TabIndex = 1;
            // 
            // _txtAnzahlBilderProThema
            // 
            this._txtAnzahlBilderProThema.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAnzahlBilderProThema.ElementName = null;
            this._txtAnzahlBilderProThema.Label = this.label2;
            this._txtAnzahlBilderProThema.Location = new System.Drawing.Point(172, 119);
            this._txtAnzahlBilderProThema.Name = "_txtAnzahlBilderProThema";
            this._txtAnzahlBilderProThema.Separator = ' ';
            this._txtAnzahlBilderProThema.ShortcutsEnabled = false;
            this._txtAnzahlBilderProThema.Size = new System.Drawing.Size(76, 13);
            this._txtAnzahlBilderProThema.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Anzahl Bilder pro Thema";
            // 
            // _txtProzessWartezeit
            // 
            this._txtProzessWartezeit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtProzessWartezeit.ElementName = null;
            this._txtProzessWartezeit.Label = this.label3;
            this._txtProzessWartezeit.Location = new System.Drawing.Point(119, 20);
            this._txtProzessWartezeit.Name = "_txtProzessWartezeit";
            this._txtProzessWartezeit.Separator = ' ';
            this._txtProzessWartezeit.ShortcutsEnabled = false;
            this._txtProzessWartezeit.Size = new System.Drawing.Size(76, 13);
            this._txtProzessWartezeit.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Prozesswartezeit [s]";
            // 
            // _chkSichtbarkeitVonBildernBeschraenken
            // 
            this._chkSichtbarkeitVonBildernBeschraenken.AutoSize = true;
            this._chkSichtbarkeitVonBildernBeschraenken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSichtbarkeitVonBildernBeschraenken.Location = new System.Drawing.Point(14, 36);
            this._chkSichtbarkeitVonBildernBeschraenken.Name = "_chkSichtbarkeitVonBildernBeschraenken";
            this._chkSichtbarkeitVonBildernBeschraenken.Size = new System.Drawing.Size(200, 17);
            this._chkSichtbarkeitVonBildernBeschraenken.TabIndex = 7;
            this._chkSichtbarkeitVonBildernBeschraenken.Text = "Sichtbarkeit von Bildern beschränken";
            this._chkSichtbarkeitVonBildernBeschraenken.UseVisualStyleBackColor = true;
            // 
            // _chkBilderGruppieren
            // 
            this._chkBilderGruppieren.AutoSize = true;
            this._chkBilderGruppieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderGruppieren.Location = new System.Drawing.Point(14, 70);
            this._chkBilderGruppieren.Name = "_chkBilderGruppieren";
            this._chkBilderGruppieren.Size = new System.Drawing.Size(102, 17);
            this._chkBilderGruppieren.TabIndex = 8;
            this._chkBilderGruppieren.Text = "Bilder gruppieren";
            this._chkBilderGruppieren.UseVisualStyleBackColor = true;
            // 
            // _chkAlleMaskensperrenOeffnen
            // 
            this._chkAlleMaskensperrenOeffnen.AutoSize = true;
            this._chkAlleMaskensperrenOeffnen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAlleMaskensperrenOeffnen.Location = new System.Drawing.Point(14, 53);
            this._chkAlleMaskensperrenOeffnen.Name = "_chkAlleMaskensperrenOeffnen";
            this._chkAlleMaskensperrenOeffnen.Size = new System.Drawing.Size(148, 17);
            this._chkAlleMaskensperrenOeffnen.TabIndex = 9;
            this._chkAlleMaskensperrenOeffnen.Text = "alle Maskensperren öffnen";
            this._chkAlleMaskensperrenOeffnen.UseVisualStyleBackColor = true;
            // 
            // _chkVariableSchreibweiseVonBegriffenVermeiden
            // 
            this._chkVariableSchreibweiseVonBegriffenVermeiden.AutoSize = true;
            this._chkVariableSchreibweiseVonBegriffenVermeiden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkVariableSchreibweiseVonBegriffenVermeiden.Location = new System.Drawing.Point(14, 58);
            this._chkVariableSchreibweiseVonBegriffenVermeiden.Name = "_chkVariableSchreibweiseVonBegriffenVermeiden";
            this._chkVariableSchreibweiseVonBegriffenVermeiden.Size = new System.Drawing.Size(244, 17);
            this._chkVariableSchreibweiseVonBegriffenVermeiden.TabIndex = 13;
            this._chkVariableSchreibweiseVonBegriffenVermeiden.Text = "variable Schreibweise von Begriffen vermeiden";
            this._chkVariableSchreibweiseVonBegriffenVermeiden.UseVisualStyleBackColor = true;
            // 
            // _chkListenOffenLassen
            // 
            this._chkListenOffenLassen.AutoSize = true;
            this._chkListenOffenLassen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkListenOffenLassen.Location = new System.Drawing.Point(14, 41);
            this._chkListenOffenLassen.Name = "_chkListenOffenLassen";
            this._chkListenOffenLassen.Size = new System.Drawing.Size(111, 17);
            this._chkListenOffenLassen.TabIndex = 12;
            this._chkListenOffenLassen.Text = "Listen offen lassen";
            this._chkListenOffenLassen.UseVisualStyleBackColor = true;
            // 
            // _chkNachNachnameSortieren
            // 
            this._chkNachNachnameSortieren.AutoSize = true;
            this._chkNachNachnameSortieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkNachNachnameSortieren.Location = new System.Drawing.Point(14, 24);
            this._chkNachNachnameSortieren.Name = "_chkNachNachnameSortieren";
            this._chkNachNachnameSortieren.Size = new System.Drawing.Size(145, 17);
            this._chkNachNachnameSortieren.TabIndex = 11;
            this._chkNachNachnameSortieren.Text = "nach Nachname sortieren";
            this._chkNachNachnameSortieren.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "max Anzahl Elemente in Listen";
            // 
            // _txtMaxAnzahlElementeInListen
            // 
            this._txtMaxAnzahlElementeInListen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtMaxAnzahlElementeInListen.ElementName = null;
            this._txtMaxAnzahlElementeInListen.Label = this.label6;
            this._txtMaxAnzahlElementeInListen.Location = new System.Drawing.Point(172, 102);
            this._txtMaxAnzahlElementeInListen.Name = "_txtMaxAnzahlElementeInListen";
            this._txtMaxAnzahlElementeInListen.Separator = ' ';
            this._txtMaxAnzahlElementeInListen.ShortcutsEnabled = false;
            this._txtMaxAnzahlElementeInListen.Size = new System.Drawing.Size(76, 13);
            this._txtMaxAnzahlElementeInListen.TabIndex = 16;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkNachNachnameSortieren);
            this.groupBox2.Controls.Add(this._chkListenOffenLassen);
            this.groupBox2.Controls.Add(this._chkVariableSchreibweiseVonBegriffenVermeiden);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._txtMaxAnzahlElementeInListen);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._txtAnzahlBilderProThema);
            this.groupBox2.Location = new System.Drawing.Point(12, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 145);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Listen und Bäume";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._chkBenutzerrechteSteuerung);
            this.groupBox3.Controls.Add(this._chkSichtbarkeitVonBildernBeschraenken);
            this.groupBox3.Controls.Add(this._chkBilderGruppieren);
            this.groupBox3.Controls.Add(this._chkAlleMaskensperrenOeffnen);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(273, 96);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Anzeige und Sperre";
            // 
            // _chkBenutzerrechteSteuerung
            // 
            this._chkBenutzerrechteSteuerung.AutoSize = true;
            this._chkBenutzerrechteSteuerung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBenutzerrechteSteuerung.Location = new System.Drawing.Point(14, 19);
            this._chkBenutzerrechteSteuerung.Name = "_chkBenutzerrechteSteuerung";
            this._chkBenutzerrechteSteuerung.Size = new System.Drawing.Size(142, 17);
            this._chkBenutzerrechteSteuerung.TabIndex = 13;
            this._chkBenutzerrechteSteuerung.Text = "Benutzerrechtesteuerung";
            this._chkBenutzerrechteSteuerung.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this._txtRawSurrogatBreite);
            this.groupBox4.Controls.Add(this._txtRawSurrogatHoehe);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this._txtThumbnailBreite);
            this.groupBox4.Controls.Add(this._txtThumbnailHoehe);
            this.groupBox4.Controls.Add(this._chkThumbnailsImmerErstellen);
            this.groupBox4.Controls.Add(this._chkRawSurrogateSkalieren);
            this.groupBox4.Location = new System.Drawing.Point(293, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 145);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Thumbnails und Surrogate";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "RAW-Surrogat-Höhe";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "RAW-Surrogat-Breite";
            // 
            // _txtRawSurrogatBreite
            // 
            this._txtRawSurrogatBreite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtRawSurrogatBreite.ElementName = null;
            this._txtRawSurrogatBreite.Label = this.label8;
            this._txtRawSurrogatBreite.Location = new System.Drawing.Point(146, 106);
            this._txtRawSurrogatBreite.Name = "_txtRawSurrogatBreite";
            this._txtRawSurrogatBreite.Separator = ' ';
            this._txtRawSurrogatBreite.ShortcutsEnabled = false;
            this._txtRawSurrogatBreite.Size = new System.Drawing.Size(76, 13);
            this._txtRawSurrogatBreite.TabIndex = 22;
            // 
            // _txtRawSurrogatHoehe
            // 
            this._txtRawSurrogatHoehe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtRawSurrogatHoehe.ElementName = null;
            this._txtRawSurrogatHoehe.Label = this.label7;
            this._txtRawSurrogatHoehe.Location = new System.Drawing.Point(146, 123);
            this._txtRawSurrogatHoehe.Name = "_txtRawSurrogatHoehe";
            this._txtRawSurrogatHoehe.Separator = ' ';
            this._txtRawSurrogatHoehe.ShortcutsEnabled = false;
            this._txtRawSurrogatHoehe.Size = new System.Drawing.Size(76, 13);
            this._txtRawSurrogatHoehe.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Thumbnail-Höhe";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Thumbnail-Breite";
            // 
            // _txtThumbnailBreite
            // 
            this._txtThumbnailBreite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtThumbnailBreite.ElementName = null;
            this._txtThumbnailBreite.Label = this.label4;
            this._txtThumbnailBreite.Location = new System.Drawing.Point(146, 43);
            this._txtThumbnailBreite.Name = "_txtThumbnailBreite";
            this._txtThumbnailBreite.Separator = ' ';
            this._txtThumbnailBreite.ShortcutsEnabled = false;
            this._txtThumbnailBreite.Size = new System.Drawing.Size(76, 13);
            this._txtThumbnailBreite.TabIndex = 18;
            // 
            // _txtThumbnailHoehe
            // 
            this._txtThumbnailHoehe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtThumbnailHoehe.ElementName = null;
            this._txtThumbnailHoehe.Label = this.label5;
            this._txtThumbnailHoehe.Location = new System.Drawing.Point(146, 60);
            this._txtThumbnailHoehe.Name = "_txtThumbnailHoehe";
            this._txtThumbnailHoehe.Separator = ' ';
            this._txtThumbnailHoehe.ShortcutsEnabled = false;
            this._txtThumbnailHoehe.Size = new System.Drawing.Size(76, 13);
            this._txtThumbnailHoehe.TabIndex = 17;
            // 
            // _chkThumbnailsImmerErstellen
            // 
            this._chkThumbnailsImmerErstellen.AutoSize = true;
            this._chkThumbnailsImmerErstellen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkThumbnailsImmerErstellen.Location = new System.Drawing.Point(15, 23);
            this._chkThumbnailsImmerErstellen.Name = "_chkThumbnailsImmerErstellen";
            this._chkThumbnailsImmerErstellen.Size = new System.Drawing.Size(149, 17);
            this._chkThumbnailsImmerErstellen.TabIndex = 10;
            this._chkThumbnailsImmerErstellen.Text = "Thumbnails immer erstellen";
            this._chkThumbnailsImmerErstellen.UseVisualStyleBackColor = true;
            this._chkThumbnailsImmerErstellen.CheckedChanged += new System.EventHandler(this.ChkThumbnailsImmerErstellenCheckedChanged);
            // 
            // _chkRawSurrogateSkalieren
            // 
            this._chkRawSurrogateSkalieren.AutoSize = true;
            this._chkRawSurrogateSkalieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkRawSurrogateSkalieren.Location = new System.Drawing.Point(15, 83);
            this._chkRawSurrogateSkalieren.Name = "_chkRawSurrogateSkalieren";
            this._chkRawSurrogateSkalieren.Size = new System.Drawing.Size(143, 17);
            this._chkRawSurrogateSkalieren.TabIndex = 11;
            this._chkRawSurrogateSkalieren.Text = "RAW Surrogate skalieren";
            this._chkRawSurrogateSkalieren.UseVisualStyleBackColor = true;
            this._chkRawSurrogateSkalieren.CheckedChanged += new System.EventHandler(this.ChkRawSurrogateSkalierenCheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._chkNachUpdatesSuchen);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this._txtProzessWartezeit);
            this.groupBox5.Controls.Add(this._chkPageKeysZumBlaettern);
            this.groupBox5.Location = new System.Drawing.Point(12, 269);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(273, 89);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Weitere Einstellungen";
            // 
            // _chkNachUpdatesSuchen
            // 
            this._chkNachUpdatesSuchen.AutoSize = true;
            this._chkNachUpdatesSuchen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkNachUpdatesSuchen.Location = new System.Drawing.Point(15, 39);
            this._chkNachUpdatesSuchen.Name = "_chkNachUpdatesSuchen";
            this._chkNachUpdatesSuchen.Size = new System.Drawing.Size(128, 17);
            this._chkNachUpdatesSuchen.TabIndex = 12;
            this._chkNachUpdatesSuchen.Text = "nach Updates suchen";
            this._chkNachUpdatesSuchen.UseVisualStyleBackColor = true;
            // 
            // _chkPageKeysZumBlaettern
            // 
            this._chkPageKeysZumBlaettern.AutoSize = true;
            this._chkPageKeysZumBlaettern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkPageKeysZumBlaettern.Location = new System.Drawing.Point(15, 56);
            this._chkPageKeysZumBlaettern.Name = "_chkPageKeysZumBlaettern";
            this._chkPageKeysZumBlaettern.Size = new System.Drawing.Size(135, 17);
            this._chkPageKeysZumBlaettern.TabIndex = 10;
            this._chkPageKeysZumBlaettern.Text = "Page Keys zum Blättern";
            this._chkPageKeysZumBlaettern.UseVisualStyleBackColor = true;
            // 
            // _chkBackupInTagesordner
            // 
            this._chkBackupInTagesordner.AutoSize = true;
            this._chkBackupInTagesordner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBackupInTagesordner.Location = new System.Drawing.Point(15, 39);
            this._chkBackupInTagesordner.Name = "_chkBackupInTagesordner";
            this._chkBackupInTagesordner.Size = new System.Drawing.Size(134, 17);
            this._chkBackupInTagesordner.TabIndex = 14;
            this._chkBackupInTagesordner.Text = "Backup in Tagesordner";
            this._chkBackupInTagesordner.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._chkBackupInTagesordner);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this._txtGroesseBackupMedium);
            this.groupBox6.Location = new System.Drawing.Point(293, 269);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(252, 89);
            this.groupBox6.TabIndex = 28;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Backup";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._chkBilderUeberblenden);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this._txtDiashowVerzoegerung);
            this.groupBox7.Controls.Add(this._chkInZufaelligerReihenfolgeAbspielen);
            this.groupBox7.Location = new System.Drawing.Point(293, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(252, 96);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Diashow";
            // 
            // _chkBilderUeberblenden
            // 
            this._chkBilderUeberblenden.AutoSize = true;
            this._chkBilderUeberblenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBilderUeberblenden.Location = new System.Drawing.Point(15, 39);
            this._chkBilderUeberblenden.Name = "_chkBilderUeberblenden";
            this._chkBilderUeberblenden.Size = new System.Drawing.Size(111, 17);
            this._chkBilderUeberblenden.TabIndex = 12;
            this._chkBilderUeberblenden.Text = "Bilder überblenden";
            this._chkBilderUeberblenden.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Diashow Verzögerung [s]";
            // 
            // _txtDiashowVerzoegerung
            // 
            this._txtDiashowVerzoegerung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDiashowVerzoegerung.ElementName = null;
            this._txtDiashowVerzoegerung.Label = this.label9;
            this._txtDiashowVerzoegerung.Location = new System.Drawing.Point(146, 20);
            this._txtDiashowVerzoegerung.Name = "_txtDiashowVerzoegerung";
            this._txtDiashowVerzoegerung.Separator = ' ';
            this._txtDiashowVerzoegerung.ShortcutsEnabled = false;
            this._txtDiashowVerzoegerung.Size = new System.Drawing.Size(76, 13);
            this._txtDiashowVerzoegerung.TabIndex = 5;
            // 
            // _chkInZufaelligerReihenfolgeAbspielen
            // 
            this._chkInZufaelligerReihenfolgeAbspielen.AutoSize = true;
            this._chkInZufaelligerReihenfolgeAbspielen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkInZufaelligerReihenfolgeAbspielen.Location = new System.Drawing.Point(15, 56);
            this._chkInZufaelligerReihenfolgeAbspielen.Name = "_chkInZufaelligerReihenfolgeAbspielen";
            this._chkInZufaelligerReihenfolgeAbspielen.Size = new System.Drawing.Size(183, 17);
            this._chkInZufaelligerReihenfolgeAbspielen.TabIndex = 10;
            this._chkInZufaelligerReihenfolgeAbspielen.Text = "in zufälliger Reihenfolge abspielen";
            this._chkInZufaelligerReihenfolgeAbspielen.UseVisualStyleBackColor = true;
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblCurrentLicense);
            this._groupLinkLizenz.Controls.Add(this._lblLizenzAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(12, 451);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(533, 78);
            this._groupLinkLizenz.TabIndex = 30;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Lizenz";
            // 
            // _lblCurrentLicense
            // 
            this._lblCurrentLicense.AutoSize = true;
            this._lblCurrentLicense.Location = new System.Drawing.Point(232, 32);
            this._lblCurrentLicense.Name = "_lblCurrentLicense";
            this._lblCurrentLicense.Size = new System.Drawing.Size(16, 13);
            this._lblCurrentLicense.TabIndex = 39;
            this._lblCurrentLicense.Text = "...";
            // 
            // _lblLizenzAnzeigen
            // 
            this._lblLizenzAnzeigen.AutoSize = true;
            this._lblLizenzAnzeigen.Location = new System.Drawing.Point(15, 32);
            this._lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
            this._lblLizenzAnzeigen.Size = new System.Drawing.Size(186, 13);
            this._lblLizenzAnzeigen.TabIndex = 37;
            this._lblLizenzAnzeigen.TabStop = true;
            this._lblLizenzAnzeigen.Text = "mivenia Classic Client Lizenz bearbeiten";
            this._lblLizenzAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLizenzAnzeigenLinkClicked);
            // 
            // _grpSchema
            // 
            this._grpSchema.Controls.Add(this._btnLoadSchemaFromRegistry);
            this._grpSchema.Controls.Add(this._txtDatenbankSchema);
            this._grpSchema.Controls.Add(this.label11);
            this._grpSchema.Location = new System.Drawing.Point(12, 364);
            this._grpSchema.Name = "_grpSchema";
            this._grpSchema.Size = new System.Drawing.Size(533, 78);
            this._grpSchema.TabIndex = 40;
            this._grpSchema.TabStop = false;
            this._grpSchema.Text = "Datenbankschema";
            // 
            // _btnLoadSchemaFromRegistry
            // 
            this._btnLoadSchemaFromRegistry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnLoadSchemaFromRegistry.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLoadSchemaFromRegistry.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this._btnLoadSchemaFromRegistry.FlatAppearance.BorderSize = 0;
            this._btnLoadSchemaFromRegistry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLoadSchemaFromRegistry.Image = Properties.Resources.Refresh;
            this._btnLoadSchemaFromRegistry.Location = new System.Drawing.Point(256, 28);
            this._btnLoadSchemaFromRegistry.Name = "_btnLoadSchemaFromRegistry";
            this._btnLoadSchemaFromRegistry.Size = new System.Drawing.Size(20, 20);
            this._btnLoadSchemaFromRegistry.TabIndex = 42;
            this._btnLoadSchemaFromRegistry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnLoadSchemaFromRegistry.UseVisualStyleBackColor = true;
            this._btnLoadSchemaFromRegistry.Click += new System.EventHandler(this.BtnLoadSchemaFromRegistryClick);
            // 
            // _txtDatenbankSchema
            // 
            this._txtDatenbankSchema.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDatenbankSchema.ElementName = null;
            this._txtDatenbankSchema.Label = this.label11;
            this._txtDatenbankSchema.Location = new System.Drawing.Point(119, 32);
            this._txtDatenbankSchema.Name = "_txtDatenbankSchema";
            this._txtDatenbankSchema.Separator = ' ';
            this._txtDatenbankSchema.ShortcutsEnabled = false;
            this._txtDatenbankSchema.Size = new System.Drawing.Size(129, 13);
            this._txtDatenbankSchema.TabIndex = 41;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Datenbankschema";
            // 
            // DlgOptionClassicAllgemein
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 569);
            this.Controls.Add(this._grpSchema);
            this.Controls.Add(this._groupLinkLizenz);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicAllgemein";
            this.Text = "Einstellungen mivenia Classic Allgemein";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this._grpSchema.ResumeLayout(false);
            this._grpSchema.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.validation;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    partial class DlgOptionClassicFilemanager
    {
        private static DlgOptionClassicFilemanager _instance;

        [DirectoryMustExist(true, false, false)]
        XTextBox _txtDestinationFolder;
        [StringLength(20, 1)]
        XTextBox _txtSuchMuster;
        [Range(2, 2000, true)]
        [Number(true, true)]
        XTextBox _txtDauerKuerzerAls;
        [Range(50, 3000, true)]
        [Number(true, true)]
        XTextBox _txtHoeheKleinerAls;
        [Range(50, 3000, true)]
        [Number(true, true)]
        XTextBox _txtBreiteKleinerAls;

        public const string DestinationFolder = "destinationfolder";

        private System.ComponentModel.IContainer components;
        private XGroupBox _groupAll;
        private Label label1;
        private FramelessImageButton _btnSelectSicherungsVerzeichnis;
        private System.Windows.Forms.GroupBox groupBox7;
        private CheckBox _chkKeinExifDatum_sichern;
        private CheckBox _chkZuLangeDateinamen_sichern;
        private CheckBox _chkUngueltigeDateien_sichern;
        private Button _btnCheckNoneBackup;
        private Button _btnCheckAllBackup;

        private CheckBox _chkDoppelteSonstigeDateien_sichern;
        private CheckBox _chkSonstigeDateien_sichern;
        private CheckBox _chkDoppelteVideos_sichern;
        private CheckBox _chkDoppelteBilder_sichern;
        private CheckBox _chkKleineBilder_sichern;
        private CheckBox _chkLiveViewVideos_sichern;
        private System.Windows.Forms.GroupBox groupBox4;
        private CheckBox _chkKeinExifDatum_entfernen;
        private CheckBox _chkZuLangeDateinamen_entfernen;
        private CheckBox _chkUngueltigeDateien_entfernen;
        private Button _btnCheckNoneRemove;
        private Button _btnCheckAllRemove;

        private CheckBox _chkDoppelteSonstigeDateien_entfernen;
        private CheckBox _chkSonstigeDateien_entfernen;
        private CheckBox _chkDoppelteVideos_entfernen;
        private CheckBox _chkDoppelteBilder_entfernen;
        private CheckBox _chkKleineBilder_entfernen;
        private CheckBox _chkLiveViewVideos_entfernen;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private Label label6;
        private System.Windows.Forms.Label label4;
        private Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private CheckBox _chkDateierweiterungAutomatischKorrigieren;
        private System.Windows.Forms.Label label2;
        private Label label3;
        private System.Windows.Forms.GroupBox groupBox6;
        private CheckBox _chkLeereOrdnerLoeschen;
        private System.Windows.Forms.Label _lblPattern;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
        private CheckBox _chkDateienSichern;
        private System.Windows.Forms.GroupBox _groupLinkLizenz;
        private System.Windows.Forms.LinkLabel _lblToolAnzeigen;

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingHelper.CfgUpdateControl(_chkDateienSichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDestinationFolder, string.Empty, user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkLiveViewVideos_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKleineBilder_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSonstigeDateien_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkUngueltigeDateien_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKeinExifDatum_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteBilder_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteVideos_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteSonstigeDateien_entfernen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkZuLangeDateinamen_entfernen, "false", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkLiveViewVideos_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKleineBilder_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSonstigeDateien_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkUngueltigeDateien_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKeinExifDatum_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteBilder_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteVideos_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDoppelteSonstigeDateien_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkZuLangeDateinamen_sichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkLeereOrdnerLoeschen, "false", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_txtSuchMuster, "*.*", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_txtDauerKuerzerAls, "4", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDateierweiterungAutomatischKorrigieren, "false", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_txtBreiteKleinerAls, "800", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtHoeheKleinerAls, "600", user, AppName, CompName);
            }
        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingRegistry.Instanz.Register(_chkDateienSichern, string.Empty, SettingType.Bool, "Die vom FileManager aussortierten Dateien (z.B. zu geringe Auflösung, ohne EXIF Datum, ...)\nwerden in das hier angegebene Verzeichnis (in gleicher Verzeichnisstruktur) kopiert.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtDestinationFolder, string.Empty, SettingType.String, "Verzeichnis, in das die vom FileManager aussortierten Dateien abgelegt werden.", user, this.DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkLiveViewVideos_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt kurze Videos, mit einer Dauer kürzer als die angegebene Laufzeit", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKleineBilder_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt kleine Bilder, deren Auflösung kleiner ist als die angegebenen Werte", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkSonstigeDateien_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt sonstige Dateien, deren Format in mivenia unbekannt ist", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkUngueltigeDateien_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt Dateien mit ungültigen Zeichen im Dateinamen", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKeinExifDatum_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt Dateien, die über kein EXIF Datum verfügen", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteBilder_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt doppelte Bilder und erspart es so, später Dubletten auszusortieren", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteVideos_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt doppelte Videos und erspart es so, später Dubletten auszusortieren", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteSonstigeDateien_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt doppelte sonstige Dateien (Sonderformate) und erspart es so, später Dubletten auszusortieren", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkZuLangeDateinamen_entfernen, string.Empty, SettingType.Bool, "FileManager entfernt Dateien mit zu langen Dateinamen", user, this.DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkLiveViewVideos_sichern, string.Empty, SettingType.Bool, "Sichert kurze Videos, die vom FileManager aussortiert wurden im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKleineBilder_sichern, string.Empty, SettingType.Bool, "Sichert kleine Bilder, die vom FileManager aussortiert wurden im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkSonstigeDateien_sichern, string.Empty, SettingType.Bool, "Sichert sonstige Dateien, die vom FileManager aussortiert wurden im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkUngueltigeDateien_sichern, string.Empty, SettingType.Bool, "Sichert Dateien mit ungültigen Zeichen im Dateinamen im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkKeinExifDatum_sichern, string.Empty, SettingType.Bool, "Sichert Dateien, die über kein EXIF Datum verfügen im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteBilder_sichern, string.Empty, SettingType.Bool, "Sichert doppelte Bilder im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteVideos_sichern, string.Empty, SettingType.Bool, "Sichert doppelte Videos im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDoppelteSonstigeDateien_sichern, string.Empty, SettingType.Bool, "Sichert doppelte sonstige Dateien im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkZuLangeDateinamen_sichern, string.Empty, SettingType.Bool, "Sichert Dateien mit zu langem Dateinamen im angegebenen Verzeichnis", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkLeereOrdnerLoeschen, string.Empty, SettingType.Bool, "FileManager entfernt die Ordner, die nach den Datei-Verschiebe Aktionen keine Dateien mehr enthalten", user, this.DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtSuchMuster, string.Empty, SettingType.String, "Geben Sie hier das Suchmuster an (z.B. *.*), mit dem die Dateien im gewählten Quellverzeichnis\nund allen Unterverzeichnissen gesucht werden. \nDas voreingestellte Muster *.* liefert alle Dateien", user, this.DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtDauerKuerzerAls, string.Empty, SettingType.String, "Durch Angabe der Länge kann festgelegt werden, welche Videos als LiveView Videos \ngelten und somit speziell behandelt werden sollen.", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDateierweiterungAutomatischKorrigieren, string.Empty, SettingType.Bool, "Beim IPhone 10 kommt es immer wieder zu dem Problem bei der Dateiübertragung auf den Rechner,\ndass die LiveView Videos mit der Dateierweiterung JPG und das zugehörige Bild mit der \nErweiterung MOV übertragen werden. Würden diese Dateien mit falscher Dateierweiterung in mivenia \nimportiert, könnten sie nicht angezeigt werden. Durch diese Einstellung wird dieser Fehler automatisch \ndurch Umbenennung der Dateien korrigiert.", user, this.DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtBreiteKleinerAls, string.Empty, SettingType.String, "Durch Angabe der Breite in Pixeln kann man kleine Bilder definieren. \nDiese kleinen Bilder können dann einfach aussortiert werden", user, this.DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtHoeheKleinerAls, string.Empty, SettingType.String, "Durch Angabe der Höhe in Pixeln kann man kleine Bilder definieren. \nDiese kleinen Bilder können dann einfach aussortiert werden", user, this.DialogKey, AppName, CompName);
            }
        }

        const string CDlgName = "Option File Manager";
        public override string ToString()
        {
            return CDlgName;
        }

        public string SettingName(string settingDescription)
        {
            if (settingDescription.ToLower() == DestinationFolder)
            {
                return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtDestinationFolder.Name);
            }
            return string.Empty;
        }


        /// <summary>
        /// Gets the Backup folder
        /// </summary>
        public string BackupVerzeichnis
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz._txtDestinationFolder.Text;
                }
                return "";
            }
        }

        /// <summary>
        /// Gets the file mask search pattern to find the files to process
        /// </summary>
        public string Suchmuster
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz._txtSuchMuster.Text;
                }
                return "";
            }
        }

        /// <summary>
        /// Gets value whether files that are removed due to file manager settings are copied to another folder
        /// </summary>
        public bool DateienSichern
        {
            get { return Instanz?._chkDateienSichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether the file extension is corrected automatically if a wrong one was detected
        /// </summary>
        public bool DateierweiterungAutomatischKorrigieren
        {
            get { return Instanz?._chkDateierweiterungAutomatischKorrigieren.Checked ?? true; }
        }

        #region Remove Properties
        /// <summary>
        /// Gets value whether LiveView Videos (too short) are removed
        /// </summary>
        public bool LiveViewVideosEntfernen
        {
            get { return Instanz?._chkLiveViewVideos_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether duplicated Videos are removed
        /// </summary>
        public bool DoppelteVideosEntfernen
        {
            get { return Instanz?._chkDoppelteVideos_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether small Pictures are removed
        /// </summary>
        public bool KleineBilderEntfernen
        {
            get { return Instanz?._chkKleineBilder_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether other files are removed
        /// </summary>
        public bool SonstigeDateienEntfernen
        {
            get { return Instanz?._chkSonstigeDateien_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether duplicated other files are removed
        /// </summary>
        public bool DoppelteSonstigeDateienEntfernen
        {
            get { return Instanz?._chkDoppelteSonstigeDateien_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether files with missing EXIF date are removed
        /// </summary>
        public bool KeinExifDatumEntfernen
        {
            get { return Instanz?._chkKeinExifDatum_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether files with too long file names are removed
        /// </summary>
        public bool ZuLangeDateinamenEntfernen
        {
            get { return Instanz?._chkZuLangeDateinamen_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether empty folders are removed
        /// </summary>
        public bool LeereOrdnerEntfernen
        {
            get { return Instanz?._chkLeereOrdnerLoeschen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether files with invalid characters in file name are removed
        /// </summary>
        public bool UngueltigeDateienEntfernen
        {
            get { return Instanz?._chkUngueltigeDateien_entfernen.Checked ?? false; }
        }

        /// <summary>
        /// Gets value whether duplicated pictures are removed
        /// </summary>
        public bool DoppelteBilderEntfernen
        {
            get { return Instanz?._chkDoppelteBilder_entfernen.Checked ?? false; }
        }
        #endregion Remove Properties

        #region Backup Properties
        /// <summary>
        /// Gets value whether LiveView Videos (too short) are copied to another folder
        /// </summary>
        public bool LiveViewVideosSichern
        {
            get { return Instanz?._chkLiveViewVideos_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether duplicated Videos are copied to another folder
        /// </summary>
        public bool DoppelteVideosSichern
        {
            get { return Instanz?._chkDoppelteVideos_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether small Pictures are copied to another folder
        /// </summary>
        public bool KleineBilderSichern
        {
            get { return Instanz?._chkKleineBilder_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether other files are copied to another folder
        /// </summary>
        public bool SonstigeDateienSichern
        {
            get { return Instanz?._chkSonstigeDateien_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether duplicated other files are copied to another folder
        /// </summary>
        public bool DoppelteSonstigeDateienSichern
        {
            get { return Instanz?._chkDoppelteSonstigeDateien_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether files with missing EXIF date are copied to another folder
        /// </summary>
        public bool KeinExifDatumSichern
        {
            get { return Instanz?._chkKeinExifDatum_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether files with too long file names are copied to another folder
        /// </summary>
        public bool ZuLangeDateinamenSichern
        {
            get { return Instanz?._chkZuLangeDateinamen_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value of the option for removing empty folders
        /// </summary>
        public bool LeereOrdnerSichern
        {
            get { return Instanz?._chkLeereOrdnerLoeschen.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether files with invalid characters in file name are copied to another folder
        /// </summary>
        public bool UngueltigeDateienSichern
        {
            get { return Instanz?._chkUngueltigeDateien_sichern.Checked ?? true; }
        }

        /// <summary>
        /// Gets value whether duplicated pictures are copied to another folder
        /// </summary>
        public bool DoppelteBilderSichern
        {
            get { return Instanz?._chkDoppelteBilder_sichern.Checked ?? true; }
        }
        #endregion Backup Properties

        /// <summary>
        /// Gets the duration for identifying LifeView videos
        /// </summary>
        public int DauerKuerzerAls
        {
            get
            {
                if (Instanz == null) return 4;
                int tmp;
                if (!int.TryParse(Instanz._txtDauerKuerzerAls.Text, out tmp)) return 4;
                return tmp;
            }
        }

        /// <summary>
        /// Gets min width in pixels to identify pictures as too small to keep
        /// </summary>
        public int BreiteKleinerAls
        {
            get
            {
                if (Instanz == null) return 800;
                int tmp;
                if (!int.TryParse(Instanz._txtBreiteKleinerAls.Text, out tmp)) return 800;
                return tmp;
            }
        }

        /// <summary>
        /// Gets min height in pixels to identify pictures as too small to keep
        /// </summary>
        public int HoeheKleinerAls
        {
            get
            {
                if (Instanz == null) return 600;
                int tmp;
                if (!int.TryParse(Instanz._txtHoeheKleinerAls.Text, out tmp)) return 600;
                return tmp;
            }
        }

        private void BtnSelectSicherungsVerzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtDestinationFolder, "Verzeichnis für aussortierte Dateien", false);
            }
        }

        private void BtnCheckAllRemoveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkLiveViewVideos_entfernen.Checked = true;
                _chkKleineBilder_entfernen.Checked = true;
                _chkSonstigeDateien_entfernen.Checked = true;
                _chkUngueltigeDateien_entfernen.Checked = true;
                _chkKeinExifDatum_entfernen.Checked = true;
                _chkDoppelteBilder_entfernen.Checked = true;
                _chkDoppelteVideos_entfernen.Checked = true;
                _chkDoppelteSonstigeDateien_entfernen.Checked = true;
                _chkZuLangeDateinamen_entfernen.Checked = true;
            }
        }

        private void BtnCheckNoneRemoveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkLiveViewVideos_entfernen.Checked = false;
                _chkKleineBilder_entfernen.Checked = false;
                _chkSonstigeDateien_entfernen.Checked = false;
                _chkUngueltigeDateien_entfernen.Checked = false;
                _chkKeinExifDatum_entfernen.Checked = false;
                _chkDoppelteBilder_entfernen.Checked = false;
                _chkDoppelteVideos_entfernen.Checked = false;
                _chkDoppelteSonstigeDateien_entfernen.Checked = false;
                _chkZuLangeDateinamen_entfernen.Checked = false;
            }
        }

        private void BtnCheckAllBackupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkLiveViewVideos_sichern.Checked = true;
                _chkKleineBilder_sichern.Checked = true;
                _chkSonstigeDateien_sichern.Checked = true;
                _chkUngueltigeDateien_sichern.Checked = true;
                _chkKeinExifDatum_sichern.Checked = true;
                _chkDoppelteBilder_sichern.Checked = true;
                _chkDoppelteVideos_sichern.Checked = true;
                _chkDoppelteSonstigeDateien_sichern.Checked = true;
                _chkZuLangeDateinamen_sichern.Checked = true;
            }
        }

        private void BtnCheckNoneBackupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkLiveViewVideos_sichern.Checked = false;
                _chkKleineBilder_sichern.Checked = false;
                _chkSonstigeDateien_sichern.Checked = false;
                _chkUngueltigeDateien_sichern.Checked = false;
                _chkKeinExifDatum_sichern.Checked = false;
                _chkDoppelteBilder_sichern.Checked = false;
                _chkDoppelteVideos_sichern.Checked = false;
                _chkDoppelteSonstigeDateien_sichern.Checked = false;
                _chkZuLangeDateinamen_sichern.Checked = false;
            }
        }

        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_filemgr), -1);
            }
        }

        private bool CrossCheckSettings(out List<ISetting> settings, out string errorMessage)
        {
            settings = new List<ISetting>();
            errorMessage = @"Wenn aussortierte Dateien gesichert werden sollen, muss ein Pfad angegeben werden.";

            if (string.IsNullOrEmpty(_txtDestinationFolder.Text) && _chkDateienSichern.Checked)
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtDestinationFolder.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDateienSichern.Name));
                return false;
            }

            errorMessage = @"Wenn aussortierte Dateien gesichert werden sollen, muss die Option Dateien sicher gewählt werden.";
            if (!_chkDateienSichern.Checked)
            {
                if (_chkLiveViewVideos_sichern.Checked ||
                    _chkKleineBilder_sichern.Checked ||
                    _chkSonstigeDateien_sichern.Checked ||
                    _chkUngueltigeDateien_sichern.Checked ||
                    _chkKeinExifDatum_sichern.Checked ||
                    _chkDoppelteBilder_sichern.Checked ||
                    _chkDoppelteVideos_sichern.Checked ||
                    _chkDoppelteSonstigeDateien_sichern.Checked ||
                    _chkZuLangeDateinamen_sichern.Checked)
                {
                    settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDateienSichern.Name));
                    return false;
                }
            }

            return true;
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                this.ClearToolTips();

                this.AdditionalToolTip(_btnCheckAllRemove, "Alle Optionen auswählen");
                this.AdditionalToolTip(_btnCheckNoneRemove, "Alle Optionen abwählen");
                this.AdditionalToolTip(_btnCheckAllBackup, "Alle Optionen auswählen");
                this.AdditionalToolTip(_btnCheckNoneBackup, "Alle Optionen abwählen");

                this.AdditionalToolTip(_btnSelectSicherungsVerzeichnis, "Verzeichnis zur Sicherung der aussortierten Dateien auswählen");
                this.AdditionalToolTip(_lblToolAnzeigen, "Wechsel zum mivenia Filemanager");
                SettingPanelBase.MainDialog.UpdateTooltips();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._txtDestinationFolder = new com.mivenia.framework.common.ui.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._chkDateienSichern = new System.Windows.Forms.CheckBox();
            this._btnSelectSicherungsVerzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._chkKeinExifDatum_sichern = new System.Windows.Forms.CheckBox();
            this._chkZuLangeDateinamen_sichern = new System.Windows.Forms.CheckBox();
            this._chkUngueltigeDateien_sichern = new System.Windows.Forms.CheckBox();
            this._btnCheckNoneBackup = new System.Windows.Forms.Button();
            this._btnCheckAllBackup = new System.Windows.Forms.Button();
            this._chkDoppelteSonstigeDateien_sichern = new System.Windows.Forms.CheckBox();
            this._chkSonstigeDateien_sichern = new System.Windows.Forms.CheckBox();
            this._chkDoppelteVideos_sichern = new System.Windows.Forms.CheckBox();
            this._chkDoppelteBilder_sichern = new System.Windows.Forms.CheckBox();
            this._chkKleineBilder_sichern = new System.Windows.Forms.CheckBox();
            this._chkLiveViewVideos_sichern = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._chkKeinExifDatum_entfernen = new System.Windows.Forms.CheckBox();
            this._chkZuLangeDateinamen_entfernen = new System.Windows.Forms.CheckBox();
            this._chkUngueltigeDateien_entfernen = new System.Windows.Forms.CheckBox();
            this._btnCheckNoneRemove = new System.Windows.Forms.Button();
            this._btnCheckAllRemove = new System.Windows.Forms.Button();
            this._chkDoppelteSonstigeDateien_entfernen = new System.Windows.Forms.CheckBox();
            this._chkSonstigeDateien_entfernen = new System.Windows.Forms.CheckBox();
            this._chkDoppelteVideos_entfernen = new System.Windows.Forms.CheckBox();
            this._chkDoppelteBilder_entfernen = new System.Windows.Forms.CheckBox();
            this._chkKleineBilder_entfernen = new System.Windows.Forms.CheckBox();
            this._chkLiveViewVideos_entfernen = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtHoeheKleinerAls = new com.mivenia.framework.common.ui.XTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._txtBreiteKleinerAls = new com.mivenia.framework.common.ui.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._chkDateierweiterungAutomatischKorrigieren = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtDauerKuerzerAls = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._chkLeereOrdnerLoeschen = new System.Windows.Forms.CheckBox();
            this._txtSuchMuster = new com.mivenia.framework.common.ui.XTextBox();
            this._lblPattern = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this.groupBox5);
            this._groupAll.Controls.Add(this.groupBox7);
            this._groupAll.Controls.Add(this.groupBox4);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this.label1);
            this._groupAll.Controls.Add(this.groupBox6);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(642, 382);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(642, 382);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(12, 297);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(615, 78);
            this._groupLinkLizenz.TabIndex = 41;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Werkzeuge";
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new System.Drawing.Point(15, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new System.Drawing.Size(155, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia File Manager verwenden";
            this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this._txtDestinationFolder);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this._chkDateienSichern);
            this.groupBox5.Controls.Add(this._btnSelectSicherungsVerzeichnis);
            this.groupBox5.Location = new System.Drawing.Point(12, 236);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(618, 47);
            this.groupBox5.TabIndex = 40;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Aussortierte Dateien sichern";
            // 
            // _txtDestinationFolder
            // 
            this._txtDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDestinationFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDestinationFolder.ElementName = null;
            this._txtDestinationFolder.Label = null;
            this._txtDestinationFolder.Location = new System.Drawing.Point(192, 23);
            this._txtDestinationFolder.Name = "_txtDestinationFolder";
            this._txtDestinationFolder.Separator = ' ';
            this._txtDestinationFolder.ShortcutsEnabled = false;
            this._txtDestinationFolder.Size = new System.Drawing.Size(381, 13);
            this._txtDestinationFolder.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(114, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "in Verzeichnis";
            // 
            // _chkDateienSichern
            // 
            this._chkDateienSichern.AutoSize = true;
            this._chkDateienSichern.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._chkDateienSichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateienSichern.Location = new System.Drawing.Point(6, 21);
            this._chkDateienSichern.Name = "_chkDateienSichern";
            this._chkDateienSichern.Size = new System.Drawing.Size(97, 17);
            this._chkDateienSichern.TabIndex = 18;
            this._chkDateienSichern.Text = "Dateien sichern";
            this._chkDateienSichern.UseVisualStyleBackColor = true;
            // 
            // _btnSelectSicherungsVerzeichnis
            // 
            this._btnSelectSicherungsVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectSicherungsVerzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectSicherungsVerzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectSicherungsVerzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectSicherungsVerzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectSicherungsVerzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectSicherungsVerzeichnis.Location = new System.Drawing.Point(579, 17);
            this._btnSelectSicherungsVerzeichnis.Name = "_btnSelectSicherungsVerzeichnis";
            this._btnSelectSicherungsVerzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectSicherungsVerzeichnis.TabIndex = 35;
            this._btnSelectSicherungsVerzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectSicherungsVerzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectSicherungsVerzeichnis.Click += new System.EventHandler(this.BtnSelectSicherungsVerzeichnisClick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._chkKeinExifDatum_sichern);
            this.groupBox7.Controls.Add(this._chkZuLangeDateinamen_sichern);
            this.groupBox7.Controls.Add(this._chkUngueltigeDateien_sichern);
            this.groupBox7.Controls.Add(this._btnCheckNoneBackup);
            this.groupBox7.Controls.Add(this._btnCheckAllBackup);
            this.groupBox7.Controls.Add(this._chkDoppelteSonstigeDateien_sichern);
            this.groupBox7.Controls.Add(this._chkSonstigeDateien_sichern);
            this.groupBox7.Controls.Add(this._chkDoppelteVideos_sichern);
            this.groupBox7.Controls.Add(this._chkDoppelteBilder_sichern);
            this.groupBox7.Controls.Add(this._chkKleineBilder_sichern);
            this.groupBox7.Controls.Add(this._chkLiveViewVideos_sichern);
            this.groupBox7.Location = new System.Drawing.Point(327, 108);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(301, 110);
            this.groupBox7.TabIndex = 39;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Dateien sichern";
            // 
            // _chkKeinExifDatum_sichern
            // 
            this._chkKeinExifDatum_sichern.AutoSize = true;
            this._chkKeinExifDatum_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKeinExifDatum_sichern.Location = new System.Drawing.Point(8, 88);
            this._chkKeinExifDatum_sichern.Name = "_chkKeinExifDatum_sichern";
            this._chkKeinExifDatum_sichern.Size = new System.Drawing.Size(104, 17);
            this._chkKeinExifDatum_sichern.TabIndex = 30;
            this._chkKeinExifDatum_sichern.Text = "Kein EXIF Datum";
            this._chkKeinExifDatum_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkZuLangeDateinamen_sichern
            // 
            this._chkZuLangeDateinamen_sichern.AutoSize = true;
            this._chkZuLangeDateinamen_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkZuLangeDateinamen_sichern.Location = new System.Drawing.Point(140, 72);
            this._chkZuLangeDateinamen_sichern.Name = "_chkZuLangeDateinamen_sichern";
            this._chkZuLangeDateinamen_sichern.Size = new System.Drawing.Size(125, 17);
            this._chkZuLangeDateinamen_sichern.TabIndex = 29;
            this._chkZuLangeDateinamen_sichern.Text = "Zu lange Dateinamen";
            this._chkZuLangeDateinamen_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkUngueltigeDateien_sichern
            // 
            this._chkUngueltigeDateien_sichern.AutoSize = true;
            this._chkUngueltigeDateien_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkUngueltigeDateien_sichern.Location = new System.Drawing.Point(8, 72);
            this._chkUngueltigeDateien_sichern.Name = "_chkUngueltigeDateien_sichern";
            this._chkUngueltigeDateien_sichern.Size = new System.Drawing.Size(110, 17);
            this._chkUngueltigeDateien_sichern.TabIndex = 28;
            this._chkUngueltigeDateien_sichern.Text = "Ungültige Zeichen";
            this._chkUngueltigeDateien_sichern.UseVisualStyleBackColor = true;
            // 
            // _btnCheckNoneBackup
            // 
            this._btnCheckNoneBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneBackup.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneBackup.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNoneBackup.Location = new System.Drawing.Point(269, 19);
            this._btnCheckNoneBackup.Name = "_btnCheckNoneBackup";
            this._btnCheckNoneBackup.Size = new System.Drawing.Size(18, 18);
            this._btnCheckNoneBackup.TabIndex = 27;
            this._btnCheckNoneBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCheckNoneBackup.UseVisualStyleBackColor = true;
            this._btnCheckNoneBackup.Click += new System.EventHandler(this.BtnCheckNoneBackupClick);
            // 
            // _btnCheckAllBackup
            // 
            this._btnCheckAllBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllBackup.FlatAppearance.BorderSize = 0;
            this._btnCheckAllBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllBackup.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllBackup.Location = new System.Drawing.Point(247, 19);
            this._btnCheckAllBackup.Name = "_btnCheckAllBackup";
            this._btnCheckAllBackup.Size = new System.Drawing.Size(18, 18);
            this._btnCheckAllBackup.TabIndex = 26;
            this._btnCheckAllBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCheckAllBackup.UseVisualStyleBackColor = true;
            this._btnCheckAllBackup.Click += new System.EventHandler(this.BtnCheckAllBackupClick);
            // 
            // _chkDoppelteSonstigeDateien_sichern
            // 
            this._chkDoppelteSonstigeDateien_sichern.AutoSize = true;
            this._chkDoppelteSonstigeDateien_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteSonstigeDateien_sichern.Location = new System.Drawing.Point(140, 54);
            this._chkDoppelteSonstigeDateien_sichern.Name = "_chkDoppelteSonstigeDateien_sichern";
            this._chkDoppelteSonstigeDateien_sichern.Size = new System.Drawing.Size(148, 17);
            this._chkDoppelteSonstigeDateien_sichern.TabIndex = 23;
            this._chkDoppelteSonstigeDateien_sichern.Text = "Doppelte sonstige Dateien";
            this._chkDoppelteSonstigeDateien_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkSonstigeDateien_sichern
            // 
            this._chkSonstigeDateien_sichern.AutoSize = true;
            this._chkSonstigeDateien_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSonstigeDateien_sichern.Location = new System.Drawing.Point(8, 54);
            this._chkSonstigeDateien_sichern.Name = "_chkSonstigeDateien_sichern";
            this._chkSonstigeDateien_sichern.Size = new System.Drawing.Size(104, 17);
            this._chkSonstigeDateien_sichern.TabIndex = 22;
            this._chkSonstigeDateien_sichern.Text = "Sonstige Dateien";
            this._chkSonstigeDateien_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkDoppelteVideos_sichern
            // 
            this._chkDoppelteVideos_sichern.AutoSize = true;
            this._chkDoppelteVideos_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteVideos_sichern.Location = new System.Drawing.Point(140, 37);
            this._chkDoppelteVideos_sichern.Name = "_chkDoppelteVideos_sichern";
            this._chkDoppelteVideos_sichern.Size = new System.Drawing.Size(101, 17);
            this._chkDoppelteVideos_sichern.TabIndex = 19;
            this._chkDoppelteVideos_sichern.Text = "Doppelte Videos";
            this._chkDoppelteVideos_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkDoppelteBilder_sichern
            // 
            this._chkDoppelteBilder_sichern.AutoSize = true;
            this._chkDoppelteBilder_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteBilder_sichern.Location = new System.Drawing.Point(140, 20);
            this._chkDoppelteBilder_sichern.Name = "_chkDoppelteBilder_sichern";
            this._chkDoppelteBilder_sichern.Size = new System.Drawing.Size(95, 17);
            this._chkDoppelteBilder_sichern.TabIndex = 2;
            this._chkDoppelteBilder_sichern.Text = "Doppelte Bilder";
            this._chkDoppelteBilder_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkKleineBilder_sichern
            // 
            this._chkKleineBilder_sichern.AutoSize = true;
            this._chkKleineBilder_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKleineBilder_sichern.Location = new System.Drawing.Point(8, 37);
            this._chkKleineBilder_sichern.Name = "_chkKleineBilder_sichern";
            this._chkKleineBilder_sichern.Size = new System.Drawing.Size(81, 17);
            this._chkKleineBilder_sichern.TabIndex = 1;
            this._chkKleineBilder_sichern.Text = "Kleine Bilder";
            this._chkKleineBilder_sichern.UseVisualStyleBackColor = true;
            // 
            // _chkLiveViewVideos_sichern
            // 
            this._chkLiveViewVideos_sichern.AutoSize = true;
            this._chkLiveViewVideos_sichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkLiveViewVideos_sichern.Location = new System.Drawing.Point(8, 20);
            this._chkLiveViewVideos_sichern.Name = "_chkLiveViewVideos_sichern";
            this._chkLiveViewVideos_sichern.Size = new System.Drawing.Size(104, 17);
            this._chkLiveViewVideos_sichern.TabIndex = 0;
            this._chkLiveViewVideos_sichern.Text = "Live View Videos";
            this._chkLiveViewVideos_sichern.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._chkKeinExifDatum_entfernen);
            this.groupBox4.Controls.Add(this._chkZuLangeDateinamen_entfernen);
            this.groupBox4.Controls.Add(this._chkUngueltigeDateien_entfernen);
            this.groupBox4.Controls.Add(this._btnCheckNoneRemove);
            this.groupBox4.Controls.Add(this._btnCheckAllRemove);
            this.groupBox4.Controls.Add(this._chkDoppelteSonstigeDateien_entfernen);
            this.groupBox4.Controls.Add(this._chkSonstigeDateien_entfernen);
            this.groupBox4.Controls.Add(this._chkDoppelteVideos_entfernen);
            this.groupBox4.Controls.Add(this._chkDoppelteBilder_entfernen);
            this.groupBox4.Controls.Add(this._chkKleineBilder_entfernen);
            this.groupBox4.Controls.Add(this._chkLiveViewVideos_entfernen);
            this.groupBox4.Location = new System.Drawing.Point(12, 108);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(301, 110);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dateien und Ordner aussortieren";
            // 
            // _chkKeinExifDatum_entfernen
            // 
            this._chkKeinExifDatum_entfernen.AutoSize = true;
            this._chkKeinExifDatum_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKeinExifDatum_entfernen.Location = new System.Drawing.Point(8, 88);
            this._chkKeinExifDatum_entfernen.Name = "_chkKeinExifDatum_entfernen";
            this._chkKeinExifDatum_entfernen.Size = new System.Drawing.Size(104, 17);
            this._chkKeinExifDatum_entfernen.TabIndex = 28;
            this._chkKeinExifDatum_entfernen.Text = "Kein EXIF Datum";
            this._chkKeinExifDatum_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkZuLangeDateinamen_entfernen
            // 
            this._chkZuLangeDateinamen_entfernen.AutoSize = true;
            this._chkZuLangeDateinamen_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkZuLangeDateinamen_entfernen.Location = new System.Drawing.Point(143, 72);
            this._chkZuLangeDateinamen_entfernen.Name = "_chkZuLangeDateinamen_entfernen";
            this._chkZuLangeDateinamen_entfernen.Size = new System.Drawing.Size(125, 17);
            this._chkZuLangeDateinamen_entfernen.TabIndex = 27;
            this._chkZuLangeDateinamen_entfernen.Text = "Zu lange Dateinamen";
            this._chkZuLangeDateinamen_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkUngueltigeDateien_entfernen
            // 
            this._chkUngueltigeDateien_entfernen.AutoSize = true;
            this._chkUngueltigeDateien_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkUngueltigeDateien_entfernen.Location = new System.Drawing.Point(8, 71);
            this._chkUngueltigeDateien_entfernen.Name = "_chkUngueltigeDateien_entfernen";
            this._chkUngueltigeDateien_entfernen.Size = new System.Drawing.Size(110, 17);
            this._chkUngueltigeDateien_entfernen.TabIndex = 26;
            this._chkUngueltigeDateien_entfernen.Text = "Ungültige Zeichen";
            this._chkUngueltigeDateien_entfernen.UseVisualStyleBackColor = true;
            // 
            // _btnCheckNoneRemove
            // 
            this._btnCheckNoneRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneRemove.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneRemove.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNoneRemove.Location = new System.Drawing.Point(265, 19);
            this._btnCheckNoneRemove.Name = "_btnCheckNoneRemove";
            this._btnCheckNoneRemove.Size = new System.Drawing.Size(18, 18);
            this._btnCheckNoneRemove.TabIndex = 25;
            this._btnCheckNoneRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCheckNoneRemove.UseVisualStyleBackColor = true;
            this._btnCheckNoneRemove.Click += new System.EventHandler(this.BtnCheckNoneRemoveClick);
            // 
            // _btnCheckAllRemove
            // 
            this._btnCheckAllRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllRemove.FlatAppearance.BorderSize = 0;
            this._btnCheckAllRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllRemove.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllRemove.Location = new System.Drawing.Point(243, 19);
            this._btnCheckAllRemove.Name = "_btnCheckAllRemove";
            this._btnCheckAllRemove.Size = new System.Drawing.Size(18, 18);
            this._btnCheckAllRemove.TabIndex = 24;
            this._btnCheckAllRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCheckAllRemove.UseVisualStyleBackColor = true;
            this._btnCheckAllRemove.Click += new System.EventHandler(this.BtnCheckAllRemoveClick);
            // 
            // _chkDoppelteSonstigeDateien_entfernen
            // 
            this._chkDoppelteSonstigeDateien_entfernen.AutoSize = true;
            this._chkDoppelteSonstigeDateien_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteSonstigeDateien_entfernen.Location = new System.Drawing.Point(143, 54);
            this._chkDoppelteSonstigeDateien_entfernen.Name = "_chkDoppelteSonstigeDateien_entfernen";
            this._chkDoppelteSonstigeDateien_entfernen.Size = new System.Drawing.Size(148, 17);
            this._chkDoppelteSonstigeDateien_entfernen.TabIndex = 23;
            this._chkDoppelteSonstigeDateien_entfernen.Text = "Doppelte sonstige Dateien";
            this._chkDoppelteSonstigeDateien_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkSonstigeDateien_entfernen
            // 
            this._chkSonstigeDateien_entfernen.AutoSize = true;
            this._chkSonstigeDateien_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSonstigeDateien_entfernen.Location = new System.Drawing.Point(8, 54);
            this._chkSonstigeDateien_entfernen.Name = "_chkSonstigeDateien_entfernen";
            this._chkSonstigeDateien_entfernen.Size = new System.Drawing.Size(104, 17);
            this._chkSonstigeDateien_entfernen.TabIndex = 22;
            this._chkSonstigeDateien_entfernen.Text = "Sonstige Dateien";
            this._chkSonstigeDateien_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkDoppelteVideos_entfernen
            // 
            this._chkDoppelteVideos_entfernen.AutoSize = true;
            this._chkDoppelteVideos_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteVideos_entfernen.Location = new System.Drawing.Point(143, 37);
            this._chkDoppelteVideos_entfernen.Name = "_chkDoppelteVideos_entfernen";
            this._chkDoppelteVideos_entfernen.Size = new System.Drawing.Size(101, 17);
            this._chkDoppelteVideos_entfernen.TabIndex = 19;
            this._chkDoppelteVideos_entfernen.Text = "Doppelte Videos";
            this._chkDoppelteVideos_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkDoppelteBilder_entfernen
            // 
            this._chkDoppelteBilder_entfernen.AutoSize = true;
            this._chkDoppelteBilder_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDoppelteBilder_entfernen.Location = new System.Drawing.Point(143, 20);
            this._chkDoppelteBilder_entfernen.Name = "_chkDoppelteBilder_entfernen";
            this._chkDoppelteBilder_entfernen.Size = new System.Drawing.Size(95, 17);
            this._chkDoppelteBilder_entfernen.TabIndex = 2;
            this._chkDoppelteBilder_entfernen.Text = "Doppelte Bilder";
            this._chkDoppelteBilder_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkKleineBilder_entfernen
            // 
            this._chkKleineBilder_entfernen.AutoSize = true;
            this._chkKleineBilder_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKleineBilder_entfernen.Location = new System.Drawing.Point(8, 37);
            this._chkKleineBilder_entfernen.Name = "_chkKleineBilder_entfernen";
            this._chkKleineBilder_entfernen.Size = new System.Drawing.Size(81, 17);
            this._chkKleineBilder_entfernen.TabIndex = 1;
            this._chkKleineBilder_entfernen.Text = "Kleine Bilder";
            this._chkKleineBilder_entfernen.UseVisualStyleBackColor = true;
            // 
            // _chkLiveViewVideos_entfernen
            // 
            this._chkLiveViewVideos_entfernen.AutoSize = true;
            this._chkLiveViewVideos_entfernen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkLiveViewVideos_entfernen.Location = new System.Drawing.Point(8, 20);
            this._chkLiveViewVideos_entfernen.Name = "_chkLiveViewVideos_entfernen";
            this._chkLiveViewVideos_entfernen.Size = new System.Drawing.Size(104, 17);
            this._chkLiveViewVideos_entfernen.TabIndex = 0;
            this._chkLiveViewVideos_entfernen.Text = "Live View Videos";
            this._chkLiveViewVideos_entfernen.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this._txtHoeheKleinerAls);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this._txtBreiteKleinerAls);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(431, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(196, 71);
            this.groupBox3.TabIndex = 37;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Kleine Bilder";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(156, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Pixel";
            // 
            // _txtHoeheKleinerAls
            // 
            this._txtHoeheKleinerAls.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHoeheKleinerAls.ElementName = null;
            this._txtHoeheKleinerAls.Label = null;
            this._txtHoeheKleinerAls.Location = new System.Drawing.Point(105, 46);
            this._txtHoeheKleinerAls.Name = "_txtHoeheKleinerAls";
            this._txtHoeheKleinerAls.Separator = ' ';
            this._txtHoeheKleinerAls.ShortcutsEnabled = false;
            this._txtHoeheKleinerAls.Size = new System.Drawing.Size(45, 13);
            this._txtHoeheKleinerAls.TabIndex = 4;
            this._txtHoeheKleinerAls.Text = "600";
            this._txtHoeheKleinerAls.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Höhe kleiner als";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Pixel";
            // 
            // _txtBreiteKleinerAls
            // 
            this._txtBreiteKleinerAls.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBreiteKleinerAls.ElementName = null;
            this._txtBreiteKleinerAls.Label = null;
            this._txtBreiteKleinerAls.Location = new System.Drawing.Point(105, 26);
            this._txtBreiteKleinerAls.Name = "_txtBreiteKleinerAls";
            this._txtBreiteKleinerAls.Separator = ' ';
            this._txtBreiteKleinerAls.ShortcutsEnabled = false;
            this._txtBreiteKleinerAls.Size = new System.Drawing.Size(45, 13);
            this._txtBreiteKleinerAls.TabIndex = 1;
            this._txtBreiteKleinerAls.Text = "800";
            this._txtBreiteKleinerAls.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Breite kleiner als";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkDateierweiterungAutomatischKorrigieren);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._txtDauerKuerzerAls);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(184, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 71);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Life View Videos";
            // 
            // _chkDateierweiterungAutomatischKorrigieren
            // 
            this._chkDateierweiterungAutomatischKorrigieren.AutoSize = true;
            this._chkDateierweiterungAutomatischKorrigieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateierweiterungAutomatischKorrigieren.Location = new System.Drawing.Point(9, 44);
            this._chkDateierweiterungAutomatischKorrigieren.Name = "_chkDateierweiterungAutomatischKorrigieren";
            this._chkDateierweiterungAutomatischKorrigieren.Size = new System.Drawing.Size(215, 17);
            this._chkDateierweiterungAutomatischKorrigieren.TabIndex = 3;
            this._chkDateierweiterungAutomatischKorrigieren.Text = "Dateierweiterung automatisch korrigieren";
            this._chkDateierweiterungAutomatischKorrigieren.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(147, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sekunden";
            // 
            // _txtDauerKuerzerAls
            // 
            this._txtDauerKuerzerAls.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDauerKuerzerAls.ElementName = null;
            this._txtDauerKuerzerAls.Label = null;
            this._txtDauerKuerzerAls.Location = new System.Drawing.Point(96, 25);
            this._txtDauerKuerzerAls.Name = "_txtDauerKuerzerAls";
            this._txtDauerKuerzerAls.Separator = ' ';
            this._txtDauerKuerzerAls.ShortcutsEnabled = false;
            this._txtDauerKuerzerAls.Size = new System.Drawing.Size(45, 13);
            this._txtDauerKuerzerAls.TabIndex = 1;
            this._txtDauerKuerzerAls.Text = "4";
            this._txtDauerKuerzerAls.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Dauer kürzer als";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(299, 321);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "-";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._chkLeereOrdnerLoeschen);
            this.groupBox6.Controls.Add(this._txtSuchMuster);
            this.groupBox6.Controls.Add(this._lblPattern);
            this.groupBox6.Location = new System.Drawing.Point(12, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(159, 71);
            this.groupBox6.TabIndex = 28;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Dateien suchen";
            // 
            // _chkLeereOrdnerLoeschen
            // 
            this._chkLeereOrdnerLoeschen.AutoSize = true;
            this._chkLeereOrdnerLoeschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkLeereOrdnerLoeschen.Location = new System.Drawing.Point(12, 45);
            this._chkLeereOrdnerLoeschen.Name = "_chkLeereOrdnerLoeschen";
            this._chkLeereOrdnerLoeschen.Size = new System.Drawing.Size(125, 17);
            this._chkLeereOrdnerLoeschen.TabIndex = 27;
            this._chkLeereOrdnerLoeschen.Text = "Leere Ordner löschen";
            this._chkLeereOrdnerLoeschen.UseVisualStyleBackColor = true;
            // 
            // _txtSuchMuster
            // 
            this._txtSuchMuster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtSuchMuster.ElementName = null;
            this._txtSuchMuster.Label = null;
            this._txtSuchMuster.Location = new System.Drawing.Point(90, 24);
            this._txtSuchMuster.Name = "_txtSuchMuster";
            this._txtSuchMuster.Separator = ' ';
            this._txtSuchMuster.ShortcutsEnabled = false;
            this._txtSuchMuster.Size = new System.Drawing.Size(47, 13);
            this._txtSuchMuster.TabIndex = 23;
            this._txtSuchMuster.Text = "*.*";
            this._txtSuchMuster.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _lblPattern
            // 
            this._lblPattern.AutoSize = true;
            this._lblPattern.Location = new System.Drawing.Point(12, 24);
            this._lblPattern.Name = "_lblPattern";
            this._lblPattern.Size = new System.Drawing.Size(63, 13);
            this._lblPattern.TabIndex = 22;
            this._lblPattern.Text = "Suchmuster";
            // 
            // DlgOptionClassicFilemanager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 394);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicFilemanager";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicFilemanager));
    }
}

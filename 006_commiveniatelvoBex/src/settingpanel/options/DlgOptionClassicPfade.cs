/*
 * Holds the mivenia-Classic "Pfade" settings panel. Its controls cover the backup, working, trash,
 * update, query and database folders, three image editor groups and nine Zusatzdatei groups, and
 * validation attributes sit on the text box fields. The constructor builds the controls, registers
 * the panel with the settings framework and stores itself in a static slot. Instanz reads that
 * slot and first asks DlgCfgManager to preload the panel if the slot is empty. SettingName maps a
 * lowercase key to a box's registry name. The path properties expand environment variables on
 * read, and ActivatePanel refreshes the trash and cache tool links.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.validation;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade : SettingPanelBase
    {
        #region Optionsfelder

        /// <summary>
        /// Keys accepted by SettingName. They must stay all lowercase, because SettingName
        /// lowercases its argument before the switch, so a key with an uppercase letter could never
        /// match.
        /// </summary>
        public const string BackupVerzeichnis = "backupverzeichnis";
        public const string BackupVerzeichnisAssets = "backupverzeichnisassets";
        public const string ArbeitsVerzeichnis = "arbeitsverzeichnis";
        public const string AutoUpdateVerzeichnis = "autoupdateverzeichnis";
        public const string Papierkorb = "papierkorb";
        public const string EigeneAbfragenVerzeichnis = "eigeneabfragenverzeichnis";
        public const string DatenbankVerzeichnis = "datenbankverzeichnis";

        #region Editor 1

        /// <summary>
        /// Each editor group has a key only for its path box. Its name and extension boxes cannot
        /// be resolved through SettingName.
        /// </summary>
        public const string BildeditorPfad1 = "bildeditor_pfad_1";

        #endregion


        #region Editor 2

        public const string BildeditorPfad2 = "bildeditor_pfad_2";

        #endregion

        #region Editor 3

        public const string BildeditorPfad3 = "bildeditor_pfad_3";
        #endregion

        #region Zusatzdatei 1
        /// <summary>
        /// As with the editors, each Zusatzdatei group has a key only for its side path box.
        /// Description and extension boxes get no key.
        /// </summary>
        public const string ZusatzDateiSidePfad1 = "zusatzdatei_sidepfad_1";
        #endregion

        #region Zusatzdatei 2
        public const string ZusatzDateiSidePfad2 = "zusatzdatei_sidepfad_2";
        #endregion

        #region Zusatzdatei 3

        public const string ZusatzDateiSidePfad3 = "zusatzdatei_sidepfad_3";

        #endregion

        #region Zusatzdatei 4

        public const string ZusatzDateiSidePfad4 = "zusatzdatei_sidepfad_4";

        #endregion

        #region Zusatzdatei 5

        public const string ZusatzDateiSidePfad5 = "zusatzdatei_sidepfad_5";

        #endregion

        #region Zusatzdatei 6

        public const string ZusatzDateiSidePfad6 = "zusatzdatei_sidepfad_6";

        #endregion

        #region Zusatzdatei 7

        public const string ZusatzDateiSidePfad7 = "zusatzdatei_sidepfad_7";

        #endregion

        #region Zusatzdatei 8

        public const string ZusatzDateiSidePfad8 = "zusatzdatei_sidepfad_8";

        #endregion

        #region Zusatzdatei 9

        public const string ZusatzDateiSidePfad9 = "zusatzdatei_sidepfad_9";

        #endregion
        #endregion

        #region Instanz
        /// <summary>
        /// Set by the constructor as its last step, so it only ever holds a fully built panel.
        /// </summary>
        private static DlgOptionClassicPfade _instance;

        /// <summary>
        /// Lazily provides the panel without the caller constructing it.
        /// </summary>
        public static DlgOptionClassicPfade Instanz
        {
            // The getter does not construct the panel itself. It relies on PreloadPanel creating
            // it, because only the constructor assigns _instance. If the preload does not run the
            // constructor, this returns null.
            get
            {
                //Wenn noch keine Instanz da ist, muss was geladen werden
                if (_instance == null)
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass("DlgOptionClassicPfade"));
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// The three directory attribute forms used here differ only in their arguments: the
        /// database box, the default form, and the all-false form on the backup and working boxes.
        /// Changing them changes how these boxes validate.
        /// </summary>
        [DirectoryMustExist(false, true, true)]
        private XTextBox _txtDatenbankverzeichnis;

        [DirectoryMustExist]
        private XTextBox _txtEigeneAbfragenVerzeichnis;

        [DirectoryMustExist]
        private XTextBox _txtPapierkorb;

        [DirectoryMustExist]
        private XTextBox _txtAutoUpdateVerzeichnis;

        [DirectoryMustExist(false, false, false)]
        private XTextBox _txtBackupVerzeichnis;

        [DirectoryMustExist(false, false, false)]
        private XTextBox _txtBackupVerzeichnisAssets;

        [DirectoryMustExist(false, false, false)]
        private XTextBox _txtArbeitsverzeichnis;

        /// <summary>
        /// Each image editor group is three boxes: a name, an extension and a program path. Only
        /// the path box also carries FileMustExist.
        /// </summary>
        [StringLength(30, 3)]
        private XTextBox _txtBildeditor_1;

        [StringLength(4, 2)]
        private XTextBox _txtBildeditor_Erweiterung_1;

        [StringLength(256), FileMustExist]
        private XTextBox _txtBildeditor_Pfad_1;
        [StringLength(30, 3)]
        private XTextBox _txtBildeditor_2;

        [StringLength(4, 2)]
        private XTextBox _txtBildeditor_Erweiterung_2;

        [StringLength(256), FileMustExist]
        private XTextBox _txtBildeditor_Pfad_2;

        [StringLength(30, 3)]
        private XTextBox _txtBildeditor_3;

        [StringLength(4, 2)]
        private XTextBox _txtBildeditor_Erweiterung_3;

        [StringLength(256), FileMustExist]
        private XTextBox _txtBildeditor_Pfad_3;

        /// <summary>
        /// Each Zusatzdatei group is a description, a side extension, an extension and a side path.
        /// Only the side path is checked with FileMustExist and has a SettingName key.
        /// </summary>
        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_1;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_1;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_1;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_1;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_2;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_2;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_2;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_2;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_3;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_3;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_3;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_3;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_4;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_4;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_4;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_4;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_5;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_5;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_5;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_5;


        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_6;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_6;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_6;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_6;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_7;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_7;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_7;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_7;

        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_8;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_8;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Erweiterung_8;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_8;

        /// <summary>
        /// Group 9 lists only the description, side extension and side path here. Its
        /// Zusatzdatei_Erweiterung box is declared further down among the designer controls,
        /// without an attribute.
        /// </summary>
        [StringLength(29)]
        private XTextBox _txtZusatzdatei_Beschreibung_9;

        [StringLength(4, 2)]
        private XTextBox _txtZusatzdatei_Side_Erweiterung_9;

        [FileMustExist]
        private XTextBox _txtZusatzdatei_SidePfad_9;

        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox7;
        private CheckBox _chkArbeitsverzeichnisBeimBeendenLeeren;
        private CheckBox _chkPapierkorbDeaktivieren;
        private GroupBox groupBox3;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_3;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_2;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_1;
        private FramelessImageButton _btnSelectBildeditor_Pfad_3;
        private FramelessImageButton _btnSelectBildeditor_Pfad_2;
        private FramelessImageButton _btnSelectBildeditor_Pfad_1;
        private Label label9;
        private Label label8;
        private FramelessImageButton _btnSelectEigeneAbfragenVerzeichnis;
        private FramelessImageButton _btnSelectBackupverzeichnis;
        private FramelessImageButton _btnSelectArbeitsverzeichnis;
        private FramelessImageButton _btnSelectPapierkorb;
        private FramelessImageButton _btnSelectDatenbankverzeichnis;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private FramelessImageButton _btnClearZusatzdateien;
        private FramelessImageButton _btnClearBildeditoren;
        private FramelessImageButton _btnSelectAutoUpdateVerzeichnis;
        private Label label10;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_6;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_5;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_4;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_9;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_8;
        private FramelessImageButton _btnSelectZusatzdatei_SidePfad_7;
        private FramelessImageButton _btnActivateNext;
        private FramelessImageButton _btnActivatePrev;
        private XTextBox _txtZusatzdatei_Erweiterung_9;
        private GroupBox groupBox2;
        private LinkLabel _lblToolAnzeigen;
        private LinkLabel _lblToolEmptyTrash;
        private LinkLabel _lblToolEmptyCache;
        private FramelessImageButton _btnSelectBackupverzeichnisAssets;
        private Label label11;

        private int _currentSidecarSet = 1;

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgOptionClassicPfade()
        {
            // The tracer is disposed when the block ends, so the using wraps the whole
            // construction for logging.
            using (LogManager.GetTracer(Logger))
            {
                // Must run first: it creates the controls that Init, the tooltip update, and later
                // lookups such as _txtBackupVerzeichnis.Name all depend on.
                InitializeComponent();
                // Registers the panel under its settings id, application name, component name and
                // current user. This presumably sets the AppName and CompName that SettingName and
                // the property setters pass to SettingRegistry.
                Init("Settings_miveniaClassic_Pfade", "mivenia-Classic", "Pfade", DlgCfgManager.Instanz.CurrentUser);
                // Hooks this panel's cross-field check into the base class, so it runs in addition
                // to the per-field attributes.
                CrossCheck = CrossCheckSettings;
                UpdateTooltips();

                //Wichtig: Wenn Controls nicht editierbar sein sollen, muss man die Eigenschaft in der Init mit ändern, ansonsten wird 
                //das Control bei UpdateSettings wieder aktualisiert
                HelpTopic = "einstPfade.htm";
                // Published last so that Instanz never hands out a panel whose setup is still in
                // progress.
                _instance = this;
            }
        }
        #endregion

        #region Settingname
        /// <summary>
        /// Returns the registry name of the path box for a key, or string.Empty for any unknown
        /// key. Matching ignores case: "BackupVerzeichnis" is lowercased to "backupverzeichnis" and
        /// hits the first case. A null argument throws at ToLower.
        /// </summary>
        public string SettingName(string settingDescription)
        {
            // ToLower without a culture argument lowercases according to the current culture.
            switch (settingDescription.ToLower())
            {
                case BackupVerzeichnis:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtBackupVerzeichnis.Name);

                // The singular "backupverzeichnisasset" is accepted as an alias and resolves to
                // the same assets box as the plural key.
                case "backupverzeichnisasset":
                case BackupVerzeichnisAssets:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtBackupVerzeichnisAssets.Name);

                case ArbeitsVerzeichnis:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtArbeitsverzeichnis.Name);

                case AutoUpdateVerzeichnis:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtAutoUpdateVerzeichnis.Name);

                case Papierkorb:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtPapierkorb.Name);

                case EigeneAbfragenVerzeichnis:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtEigeneAbfragenVerzeichnis.Name);

                case DatenbankVerzeichnis:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtDatenbankverzeichnis.Name);

                case BildeditorPfad1:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtBildeditor_Pfad_1.Name);

                case BildeditorPfad2:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtBildeditor_Pfad_2.Name);

                case BildeditorPfad3:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtBildeditor_Pfad_3.Name);

                case ZusatzDateiSidePfad1:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_1.Name);

                case ZusatzDateiSidePfad2:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_2.Name);

                case ZusatzDateiSidePfad3:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_3.Name);

                case ZusatzDateiSidePfad4:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_4.Name);

                case ZusatzDateiSidePfad5:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_5.Name);

                case ZusatzDateiSidePfad6:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_6.Name);

                case ZusatzDateiSidePfad7:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_7.Name);

                case ZusatzDateiSidePfad8:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_8.Name);

                case ZusatzDateiSidePfad9:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtZusatzdatei_SidePfad_9.Name);
            }
            // Reached for keys without a case, including the editor name and extension boxes,
            // which have no key constant.
            return string.Empty;
        }
        #endregion

        #region BackupPath
        /// <summary>
        /// Reads and writes the backup directory box. The stored text may contain variables like
        /// %TEMP%, and only the getter expands them.
        /// </summary>
        public string BackupPath
        {
            get
            {
                // Expands %NAME% tokens. For example, "%TEMP%\bak" becomes the temp folder plus
                // "\bak", and an undefined variable is left as written.
                return Environment.ExpandEnvironmentVariables(_txtBackupVerzeichnis.Text);
            }
            set
            {
                // The value is checked unexpanded, exactly as it will be stored, so validation
                // sees the same text the box will hold.
                string errMsg;
                if (!SettingRegistry.Instanz.WouldBeValid(AppName, CompName, _txtBackupVerzeichnis.Name, value, out errMsg))
                {
                    // On an invalid value the user sees the registry's message and the box keeps
                    // its previous text. No exception reaches the caller.
                    XMessageBox.Show(errMsg);
                    return;
                }
                _txtBackupVerzeichnis.Text = value;
            }
        }
        #endregion

        #region BackupPathAssets
        /// <summary>
        /// Same contract as BackupPath, applied to the assets backup box: validate, then store raw,
        /// and expand on read.
        /// </summary>
        public string BackupPathAssets
        {
            get
            {
                return Environment.ExpandEnvironmentVariables(_txtBackupVerzeichnisAssets.Text);
            }
            set
            {
                string errMsg;
                if (!SettingRegistry.Instanz.WouldBeValid(AppName, CompName, _txtBackupVerzeichnisAssets.Name, value, out errMsg))
                {
                    XMessageBox.Show(errMsg);
                    return;
                }
                _txtBackupVerzeichnisAssets.Text = value;
            }
        }
        #endregion

        #region WorkingCachePath
        /// <summary>
        /// Pfad zum Arbeitsverzeichnis
        /// </summary>
        public string WorkingCachePath
        {
            // Read-only. The working directory can only be changed through the box, not set
            // through code here.
            get
            {
                return Environment.ExpandEnvironmentVariables(_txtArbeitsverzeichnis.Text);
            }
        }
        #endregion

        #region Methode ActivatePanel
        /// <summary>
        /// Refreshes state that can change while the panel is hidden. It runs the base activation
        /// first, then updates the tool links from the current user and from Core.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // Only superusers get the display tool link. Other users see it disabled.
                _lblToolAnzeigen.Enabled = User.IsSuperuser;
                // The link captions embed the current disk usage from Core, so they are rebuilt on
                // every activation rather than set once in the designer.
                _lblToolEmptyTrash.Text = String.Format("Papierkorb leeren ({0})", Core.PapierkorbDiskUsage);
                _lblToolEmptyCache.Text = String.Format("Arbeitsverzeichnis leeren ({0})", Core.ArbeitsverzeichnisDiskUsage);
                // Emptying is offered only when there is something to remove. An empty trash or
                // working directory leaves its link disabled.
                _lblToolEmptyTrash.Enabled = !Core.PapierkorbIsEmpty;
                _lblToolEmptyCache.Enabled = !Core.ArbeitsverzeichnisIsEmpty;
            }
        }
        #endregion
    }
}

/*
 * Defines the settings panel for classic transfer options: image variants, export, e‑mail, FTP,
 * cloud and social media credentials. Most of its members are controls, and many carry attributes
 * that declare length, character, range, percent, directory or e‑mail rules for their text boxes.
 * The static Instanz property gives one shared panel. If none exists yet, it asks DlgCfgManager to
 * preload the panel, and the constructor stores itself in _instance once InitializeComponent, the
 * combo box setup and Init have finished. SettingName lets callers resolve the registry name of
 * the export directory setting through SettingRegistry, using the panel's AppName and CompName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
    {
        /// <summary>
        /// Gives the single shared panel. The getter never constructs the panel itself; it only
        /// asks DlgCfgManager to preload it, and it returns whatever _instance holds afterwards.
        /// </summary>
        public static DlgOptionClassicTransfer Instanz
        {
            get
            {
                // _instance is only set at the end of the constructor. Any caller that arrives
                // before a panel has been constructed goes through the preload path.
                if (_instance == null)
                {
                    // The panel is named by its class name passed through ConstantForClass, so
                    // renaming the class changes the key handed to PreloadPanel.
                    DlgCfgManager.Instanz.PreloadPanel(
                        ConstantForClass(typeof(DlgOptionClassicTransfer).Name));
                }

                // If the preload did not construct a DlgOptionClassicTransfer, _instance is still
                // null here and callers receive null.
                return _instance;
            }
        }
        
        private const string CryptPasswordTransfer = "CRYPT_PASSWORD_PLACEHOLDER";

        #region Members
        private readonly Stack<TabPage> _lastPageStack = new Stack<TabPage>();
        
        #endregion

        #region SettingControls

        /// <summary>
        /// The nine category boxes (Original and V1 to V8) all carry the same StringExclude
        /// arguments and a StringLength of 30. If the rule changes, every declaration must be
        /// edited alike, or the variants will validate differently.
        /// </summary>
        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]


        private XTextBox _txtKategorieOriginal;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV1;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV2;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV3;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV4;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV5;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV6;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV7;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(30)]
        private XTextBox _txtKategorieV8;


        /// <summary>
        /// The keyword boxes use the same StringExclude arguments as the category boxes but allow a
        /// StringLength of 60, twice the category limit.
        /// </summary>
        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortOriginal;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV1;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV2;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV3;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV4;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV5;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV6;

        

        /// <summary>
        /// V7 and V8 repeat exactly the keyword rules of the Original to V6 boxes.
        /// </summary>
        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV7;

        [StringExclude(",;#'\"~^:", ":")]
        [StringLength(60)]
        private XTextBox _txtSchlagwortV8;

        /// <summary>
        /// The three DPI boxes for the small, medium and large sizes share the range 10 to 300 with
        /// identical flag arguments.
        /// </summary>
        [Range(10, 300, true, true, true)]
        private XTextBox _txtDpiKlein;
        [Range(10, 300, true, true, true)]
        private XTextBox _txtDpiMittel;
        [Range(10, 300, true, true, true)]
        private XTextBox _txtDpiGross;
        /// <summary>
        /// Width and height boxes for all three sizes share a wider range of 10 to 2000 pixels, so
        /// one value such as 1500 passes here but would fail the DPI range above.
        /// </summary>
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtBreiteKlein;
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtBreiteMittel;
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtBreiteGross;
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtHoeheKlein;
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtHoeheMittel;
        [Range(10, 2000, true, true, true)]
        private XTextBox _txtHoeheGross;
        /// <summary>
        /// The percentage for each of the three sizes is declared with the Percent attribute
        /// instead of an explicit Range.
        /// </summary>
        [Percent]
        private XTextBox _txtProzentKlein;
        [Percent]
        private XTextBox _txtProzentMittel;
        [Percent]
        private XTextBox _txtProzentGross;
        /// <summary>
        /// The export directory box is the control whose Name SettingName passes to
        /// SettingRegistry.
        /// </summary>
        [DirectoryMustExist(false, false, false)]
        private XTextBox _txtExportverzeichnis;

        /// <summary>
        /// The e‑mail address box is checked with EmailAddress, while the other e‑mail boxes
        /// declared further down carry no validation attribute.
        /// </summary>
        [EmailAddress]
        private XTextBox _txtEmailAdresse;
        /// <summary>
        /// SSL port and plain port (below) both accept 1 to 2000. A port above 2000 fails this
        /// range even though TCP allows it.
        /// </summary>
        [Range(1, 2000, true, true, true)]
        private XTextBox _txtSslPort;
        /// <summary>
        /// Limits how many images go into one mail, from 1 to 20.
        /// </summary>
        [Range(1, 20, true, true, true)]
        private XTextBox _txtMaximaleAnzahlBilderProMail;
        /// <summary>
        /// The attachment size limit accepts 1 to 50. The unit is not fixed by this declaration.
        /// </summary>
        [Range(1, 50, true, true, true)]
        private XTextBox _txtMaximaleGroesseDateiAnhang;
        /// <summary>
        /// Same 1 to 2000 range as the SSL port.
        /// </summary>
        [Range(1, 2000, true, true, true)]
        private XTextBox _txtPort;
        /// <summary>
        /// The timeout uses Number with two boolean flags instead of a bounded Range, so no upper
        /// limit is declared here.
        /// </summary>
        [Number(true, true)]
        private XTextBox _txtTimeOut;
        /// <summary>
        /// The pass phrase box carries StringLength with two arguments, 300 and 3, unlike the
        /// single-argument limits above.
        /// </summary>
        [StringLength(300, 3)]
    private XTextBox _txtPassPhraseZurVerschluesselung;
        

        /// <summary>
        /// Container for components created alongside the controls.
        /// </summary>
        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private CheckBox _chkVerschluesselung;
        private CheckBox _chkOriginalDateinamen;
        private GroupBox groupBox2;
        private CheckBox _chkIptcDaten;
        private CheckBox _chkSignatur;
        private CheckBox _chkKompression;
        private Label label9;
        private ComboBox _cbDateigroesse;
        private Label label3;
        private ComboBox _cbFarbraum;
        private Label label2;
        private ComboBox _cbDateiformat;
        private Label label6;
        private GroupBox groupBox4;
        private Label label7;
        private Label label5;
        private Label label4;
        /// <summary>
        /// The three radio buttons pick how the target size is given: by resolution, by percentage
        /// or by dimensions.
        /// </summary>
        private RadioButton _rdAufloesung;
        private RadioButton _rdProzentwert;
        private RadioButton _rdDimension;
        /// <summary>
        /// Top-level tabs split the options into general, database, file system, e‑mail, FTP, cloud
        /// and social media pages.
        /// </summary>
        private TabControl _tabControl;
        private TabPage _tabPageAllgemein;
        private TabPage _tabPageDatabase;
        private TabPage _tabPageFilesystem;
        private TabPage _tabPageEmail;
        private TabPage _tabPageFTP;
        private TabPage _tabPageCloud;
        private TabPage _tabPageSocialMedia;
        private GroupBox groupBox8;
        private Label label8;

        /// <summary>
        /// Variant V1 has the same trio of combo boxes as the original (file size, file format,
        /// colour space). The constructor switches each trio to DropDownList.
        /// </summary>
        private ComboBox _cbFarbraumV1;
        private Label label10;
        private ComboBox _cbDateiFormatV1;
        private Label label11;
        private ComboBox _cbDateiGroesseV1;
        private Label label99;
        private GroupBox groupBox11;
        private Label label16;
        private Label label17;
        private Label label18;
        private ComboBox _cbFarbraumV2;
        private Label label19;
        private ComboBox _cbDateiFormatV2;
        private Label label20;
        private ComboBox _cbDateiGroesseV2;
        private GroupBox groupBox10;
        private CheckBox _chkVariantenGruppieren;
        private GroupBox groupBox9;
        private Label label14;
        private Label label15;
        private Label label98;
        private GroupBox groupBox12;
        private Label label21;
        private Label label22;
        private Label label23;
        private ComboBox _cbFarbraumV3;
        private Label label24;
        private ComboBox _cbDateiFormatV3;
        private Label label25;
        private ComboBox _cbDateiGroesseV3;
        /// <summary>
        /// The create and remove buttons work on the variant pages held in _tabControlVariants.
        /// </summary>
        private FramelessImageButton _btnRemoveVariante;
        private FramelessImageButton _btnCreateVariante;
        private GroupBox groupBox13;
        private Label label26;
        private Label label27;
        private Label label28;
        private ComboBox _cbFarbraumV4;
        private Label label29;
        private ComboBox _cbDateiFormatV4;
        private Label label30;
        private ComboBox _cbDateiGroesseV4;
        /// <summary>
        /// Each Original and V1 to V8 category or keyword box has a matching select button.
        /// </summary>
        private FramelessImageButton _btnSelectKategorieOrig;
        private FramelessImageButton _btnSelectKeyWordV4;

        private FramelessImageButton _btnSelectKategorieV4;

        private FramelessImageButton _btnSelectKeyWordV3;

        private FramelessImageButton _btnSelectKategorieV3;

        private FramelessImageButton _btnSelectKeyWordV2;

        private FramelessImageButton _btnSelectKategorieV2;

        private FramelessImageButton _btnSelectKeywordOrig;

        private FramelessImageButton _btnSelectKeyWordV1;

        private FramelessImageButton _btnSelectKategorieV1;

        private FramelessImageButton _btnSelectExportverzeichnis;

        private Label label31;
        private GroupBox groupBox15;
        private GroupBox groupBox14;
        private CheckBox _chkDateienUeberschreiben;
        private CheckBox _chkVerzeichnisVorDemExportLeeren;
        private GroupBox groupBox16;
        /// <summary>
        /// Two radio buttons choose between database export and simple file export.
        /// </summary>
        private RadioButton _rdDatenbankExportPAI;
        private RadioButton _rdEinfacherDateiExport;
        private Label label34;
        /// <summary>
        /// Mail server credentials and sender details are plain XTextBox fields without validation
        /// attributes.
        /// </summary>
        private XTextBox _txtEmailPasswort;
        private Label label33;
        private XTextBox _txtEmailBenutzerName;
        private Label label32;
        private Label label37;
        private XTextBox _txtAnrede;
        private Label label36;

        private XTextBox _txtAbsenderName;
        private Label label35;

        private XTextBox _txtPostausgangServer;
        private GroupBox groupBox17;
        private CheckBox _chkDateiMetaDatenAnzeigen;
        private CheckBox _chkIptcDatenAnzeigen;
        private CheckBox _chkMiveniaMetadatenAnzeigen;

        private Label label43;
        private XTextBox _txtEmailFooter5;
        private Label label42;
        private XTextBox _txtEmailFooter4;
        private Label label41;
        private XTextBox _txtEmailFooter3;
        private Label label40;
        private XTextBox _txtEmailFooter2;
        private Label label39;
        private XTextBox _txtEmailFooter1;
        private Label label38;
        private XTextBox _txtGrussFloskel;
        private Label label46;
        private Label label45;
        private Label label44;
        private CheckBox _chkSslVerwenden;
        private CheckBox _chkExifMetaDatenAnzeigen;
        private GroupBox groupBox18;
        private Label label51;
        private Label label50;
        private XTextBox _txtPasswort;

        private Label label47;
        private XTextBox _txtBenutzerName;
        private Label label48;
        private XTextBox _txtServerName;
        private Label label49;
        private CheckBox _chkBinaerModus;
        private GroupBox groupBox19;
        private Label label52;
        /// <summary>
        /// Dropbox and Google app credentials are declared as ordinary text boxes.
        /// </summary>
        private XTextBox _txtDropBoxAppSecret;
        private Label label53;
        private XTextBox _txtDropBoxAppId;
        private Label label54;
        private XTextBox _txtGoogleClientSecret;
        private Label label55;
        private XTextBox _txtGoogleClientId;
        private GroupBox groupBox20;
        private CheckBox _chkSchlagworteAnzeigen;
        private CheckBox _chkOrtsangabenAnzeigen;
        private CheckBox _chkAbgebildetePersonenAnzeigen;
        private CheckBox _chkBildBeschreibungAnzeigen;
        private CheckBox _chkBildautorAnzeigen;
        private CheckBox _chkKategorienAnzeigen;
        private Label label60;
        /// <summary>
        /// Twitter, Facebook, Tumblr and Flickr keys are also plain text boxes. The hashtag check
        /// boxes further down apply only to Twitter.
        /// </summary>
        private XTextBox _txtTwitterAccessTokenSecret;
        private Label label61;
        private XTextBox _txtTwitterAccessToken;

        private Label label58;
        private XTextBox _txtTwitterConsumerSecret;
        private Label label59;
        private XTextBox _txtTwitterConsumerKey;
        private Label label56;
        private XTextBox _txtFacebookClientSecret;
        private Label label57;
        private XTextBox _txtFacebookClientId;
        private XTextBox _txtFusszeile;
        private XTextBox _txtCopyrightNotiz;
        private CheckBox _chkFussZeileAnzeigen;
        private CheckBox _chkCopyrightNotizAnzeigen;
        private Label label66;
        private XTextBox _txtTumblrBlogname;
        private Label label64;
        private XTextBox _txtTumblrGeheimerSchluessel;
        private Label label65;
        private XTextBox _txtTumblrSchluessel;

        private Label label62;
        private XTextBox _txtFlickrGeheimerSchluessel;
        private Label label63;
        private XTextBox _txtFlickrSchluessel;
        private CheckBox _chkTwitterOrteMitHashTag;
        private CheckBox _chkTwitterSchlagworteMitHashTag;
        private CheckBox _chkTwitterKategorienMitHashTag;
        private GroupBox groupBox21;
        private LinkLabel _lblSignaturBearbeiten;
        private GroupBox groupBox22;
        /// <summary>
        /// Each size page (small, medium, large) has three labels matching the three sizing modes:
        /// percentage, dimension and resolution.
        /// </summary>
        private Label _lblProzentwertKlein;
        private Label _lblDimensionKlein;
        private Label _lblAufloesungKlein;
        private GroupBox groupBox6;
        private Label _lblProzentwertGross;
        private Label _lblDimensionGross;
        private Label _lblAufloesungGross;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label81;
        private GroupBox groupBox5;
        private Label _lblProzentwertMittel;
        private Label _lblDimensionMittel;
        private Label _lblAufloesungMittel;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        /// <summary>
        /// Inner tabs hold the settings for the small, medium and large file sizes.
        /// </summary>
        private TabControl _tabDateiGroesse;
        private TabPage _tabPageKlein;
        private TabPage _tabPageMittel;
        private TabPage _tabPageGross;
        private Label label1;
        /// <summary>
        /// Holds one tab page per variant, V1 through V8. Each variant page has its own group box,
        /// select buttons and combo box trio.
        /// </summary>
        private TabControl _tabControlVariants;
        private TabPage _tabPageV1;
        private TabPage _tabPageV2;
        private TabPage _tabPageV3;
        private TabPage _tabPageV4;
        private TabPage _tabPageV5;
        private GroupBox groupBox7;
        private FramelessImageButton _btnSelectKeyWordV5;
        private FramelessImageButton _btnSelectKategorieV5;
        private Label label13;
        private Label label67;
        private Label label68;
        private ComboBox _cbFarbraumV5;
        private Label label69;
        private ComboBox _cbDateiFormatV5;
        private Label label70;
        private ComboBox _cbDateiGroesseV5;
        private TabPage _tabPageV6;
        private GroupBox groupBox23;
        private FramelessImageButton _btnSelectKeyWordV6;
        private FramelessImageButton _btnSelectKategorieV6;
        private Label label75;
        private Label label76;
        private Label label77;
        private ComboBox _cbFarbraumV6;
        private Label label82;
        private ComboBox _cbDateiFormatV6;
        private Label label83;
        private ComboBox _cbDateiGroesseV6;
        private TabPage _tabPageV7;
        private GroupBox groupBox24;
        private FramelessImageButton _btnSelectKeyWordV7;
        private FramelessImageButton _btnSelectKategorieV7;
        private Label label84;
        private Label label85;
        private Label label86;
        private ComboBox _cbFarbraumV7;
        private Label label87;
        private ComboBox _cbDateiFormatV7;
        private Label label88;
        private ComboBox _cbDateiGroesseV7;
        private TabPage _tabPageV8;
        private GroupBox groupBox25;
        private FramelessImageButton _btnSelectKeyWordV8;
        private FramelessImageButton _btnSelectKategorieV8;
        private Label label89;
        private Label label90;
        private Label label91;
        private ComboBox _cbFarbraumV8;
        private Label label92;
        private ComboBox _cbDateiFormatV8;
        private Label label93;
        private ComboBox _cbDateiGroesseV8;
        private GroupBox groupBox26;
        private Label label12;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblToolAnzeigen;

        #endregion

        #region PublicConsts
        /// <summary>
        /// SettingName lowercases its argument before comparing it with this constant. The value
        /// must therefore stay all lowercase, or no input can ever match it.
        /// </summary>
        public const string ExportVerzeichnis = "exportverzeichnis";

        #endregion

        #region Methoden
        /// <summary>
        /// Methode zur Abfrage des Wertes eines gesuchten Settings für das Panel (bzw. eine darunter liegende Komponente)
        /// </summary>
        /// <param name="settingDescription">Name des gesuchten Settings</param>
        /// <returns>Wert des gesuchten Settings oder <code>string.Empty</code></returns>
        public string SettingName(string settingDescription)
        {
            // The comparison ignores case: "ExportVerzeichnis" and "EXPORTVERZEICHNIS" both become
            // "exportverzeichnis" and match. A null settingDescription throws a
            // NullReferenceException at ToLower.
            if (settingDescription.ToLower() == ExportVerzeichnis)
            {
                // Builds the lookup from the panel's AppName and CompName plus the control's Name,
                // so renaming _txtExportverzeichnis changes the returned setting name.
                return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtExportverzeichnis.Name);
            }

            // Every description other than the export directory yields string.Empty, including an
            // empty string.
            return string.Empty;
        }

        #endregion

        #region ctor

        /// <summary>
        /// ctor
        /// </summary>
        public DlgOptionClassicTransfer()
        {
            // The tracer wraps the whole construction, so its scope ends only after _instance is
            // set.
            using (LogManager.GetTracer(Logger))
            {
                // This must run first: every following line dereferences controls, which are still
                // null before this call.
                InitializeComponent();

                // DropDownList makes each combo box accept only items from its list, so no free
                // text can reach the setting. The same is done for the original and for every
                // variant V1 to V8.
                _cbDateigroesse.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiformat.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraum.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV1.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV1.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV1.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV2.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV2.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV2.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV3.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV3.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV3.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV4.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV4.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV4.DropDownStyle = ComboBoxStyle.DropDownList;

                // Neue Varianten (V5 - V8)
                _cbDateiGroesseV5.DropDownStyle = ComboBoxStyle.DropDownList;
                // V5 to V8 get the same treatment as V1 to V4. A new variant needs its own three
                // lines here, or its combo boxes allow typed values.
                _cbDateiFormatV5.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV5.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV6.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV6.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV6.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV7.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV7.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV7.DropDownStyle = ComboBoxStyle.DropDownList;

                _cbDateiGroesseV8.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDateiFormatV8.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbFarbraumV8.DropDownStyle = ComboBoxStyle.DropDownList;


                // Passes the settings key, the application name, the component name and the
                // current user from DlgCfgManager. This runs after the combo boxes are configured
                // and before the instance is published.
                Init("Settings_miveniaClassic_Transfer", "mivenia-Classic",
                    "Transfer", DlgCfgManager.Instanz.CurrentUser);

                // Names the help page shown for this panel.
                HelpTopic = "miveniaTransfer.htm";

                // Publishing the instance last means Instanz only returns a panel whose
                // constructor finished. Constructing a second panel replaces the stored one.
                _instance = this;
            }
        }

        #endregion

        #region private
        /// <summary>
        /// Backing field for Instanz. It is written only by the constructor and read by the getter.
        /// </summary>
        private static DlgOptionClassicTransfer _instance;
        /// <summary>
        /// Shared logger for the class, used for the constructor tracer.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(Constants.FullSafeTypeNameAndItsAssemblyName());

        #endregion
    }
}

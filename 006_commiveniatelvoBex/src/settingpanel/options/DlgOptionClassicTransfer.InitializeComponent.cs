/*
 * Builds the transfer options panel's tabbed controls for conversion, database variants,
 * filesystem, email, FTP, cloud and social media.
 */
using com.mivenia.framework.common.ui;
using com.mivenia.settinginterface;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.@base;


namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
    {
 
        /// <summary>
        /// Creates all controls and suspends layout, then finishes setup through the
        /// InitializeComponentPart2 to Part4 calls.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageAllgemein = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lblSignaturBearbeiten = new System.Windows.Forms.LinkLabel();
            this._chkIptcDaten = new System.Windows.Forms.CheckBox();
            this._chkSignatur = new System.Windows.Forms.CheckBox();
            this._chkKompression = new System.Windows.Forms.CheckBox();
            this._chkVerschluesselung = new System.Windows.Forms.CheckBox();
            this._chkOriginalDateinamen = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tabDateiGroesse = new System.Windows.Forms.TabControl();
            this._tabPageKlein = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this._lblProzentwertKlein = new System.Windows.Forms.Label();
            this._lblDimensionKlein = new System.Windows.Forms.Label();
            this._lblAufloesungKlein = new System.Windows.Forms.Label();
            this._txtProzentKlein = new com.mivenia.framework.common.ui.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtHoeheKlein = new com.mivenia.framework.common.ui.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtDpiKlein = new com.mivenia.framework.common.ui.XTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._txtBreiteKlein = new com.mivenia.framework.common.ui.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._tabPageMittel = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._lblProzentwertMittel = new System.Windows.Forms.Label();
            this._lblDimensionMittel = new System.Windows.Forms.Label();
            this._lblAufloesungMittel = new System.Windows.Forms.Label();
            this._txtProzentMittel = new com.mivenia.framework.common.ui.XTextBox();
            this.label71 = new System.Windows.Forms.Label();
            this._txtHoeheMittel = new com.mivenia.framework.common.ui.XTextBox();
            this.label72 = new System.Windows.Forms.Label();
            this._txtDpiMittel = new com.mivenia.framework.common.ui.XTextBox();
            this.label73 = new System.Windows.Forms.Label();
            this._txtBreiteMittel = new com.mivenia.framework.common.ui.XTextBox();
            this.label74 = new System.Windows.Forms.Label();
            this._tabPageGross = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._lblProzentwertGross = new System.Windows.Forms.Label();
            this._lblDimensionGross = new System.Windows.Forms.Label();
            this._lblAufloesungGross = new System.Windows.Forms.Label();
            this._txtProzentGross = new com.mivenia.framework.common.ui.XTextBox();
            this.label78 = new System.Windows.Forms.Label();
            this._txtHoeheGross = new com.mivenia.framework.common.ui.XTextBox();
            this.label79 = new System.Windows.Forms.Label();
            this._txtDpiGross = new com.mivenia.framework.common.ui.XTextBox();
            this.label80 = new System.Windows.Forms.Label();
            this._txtBreiteGross = new com.mivenia.framework.common.ui.XTextBox();
            this.label81 = new System.Windows.Forms.Label();
            this._rdProzentwert = new System.Windows.Forms.RadioButton();
            this._rdDimension = new System.Windows.Forms.RadioButton();
            this._rdAufloesung = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._cbFarbraum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cbDateiformat = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._cbDateigroesse = new System.Windows.Forms.ComboBox();
            this._tabPageDatabase = new System.Windows.Forms.TabPage();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this._tabControlVariants = new System.Windows.Forms.TabControl();
            this._tabPageV1 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV1 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV1 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label98 = new System.Windows.Forms.Label();
            this._txtSchlagwortV1 = new com.mivenia.framework.common.ui.XTextBox();
            this.label99 = new System.Windows.Forms.Label();
            this._txtKategorieV1 = new com.mivenia.framework.common.ui.XTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._cbFarbraumV1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._cbDateiFormatV1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV1 = new System.Windows.Forms.ComboBox();
            this._tabPageV2 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV2 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV2 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label16 = new System.Windows.Forms.Label();
            this._txtSchlagwortV2 = new com.mivenia.framework.common.ui.XTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this._txtKategorieV2 = new com.mivenia.framework.common.ui.XTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this._cbFarbraumV2 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this._cbDateiFormatV2 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV2 = new System.Windows.Forms.ComboBox();
            this._tabPageV3 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV3 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV3 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label21 = new System.Windows.Forms.Label();
            this._txtSchlagwortV3 = new com.mivenia.framework.common.ui.XTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this._txtKategorieV3 = new com.mivenia.framework.common.ui.XTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this._cbFarbraumV3 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this._cbDateiFormatV3 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV3 = new System.Windows.Forms.ComboBox();
            this._tabPageV4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV4 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV4 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label26 = new System.Windows.Forms.Label();
            this._txtSchlagwortV4 = new com.mivenia.framework.common.ui.XTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this._txtKategorieV4 = new com.mivenia.framework.common.ui.XTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this._cbFarbraumV4 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this._cbDateiFormatV4 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV4 = new System.Windows.Forms.ComboBox();
            this._tabPageV5 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV5 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV5 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label13 = new System.Windows.Forms.Label();
            this._txtSchlagwortV5 = new com.mivenia.framework.common.ui.XTextBox();
            this.label67 = new System.Windows.Forms.Label();
            this._txtKategorieV5 = new com.mivenia.framework.common.ui.XTextBox();
            this.label68 = new System.Windows.Forms.Label();
            this._cbFarbraumV5 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this._cbDateiFormatV5 = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV5 = new System.Windows.Forms.ComboBox();
            this._tabPageV6 = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV6 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV6 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label75 = new System.Windows.Forms.Label();
            this._txtSchlagwortV6 = new com.mivenia.framework.common.ui.XTextBox();
            this.label76 = new System.Windows.Forms.Label();
            this._txtKategorieV6 = new com.mivenia.framework.common.ui.XTextBox();
            this.label77 = new System.Windows.Forms.Label();
            this._cbFarbraumV6 = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this._cbDateiFormatV6 = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV6 = new System.Windows.Forms.ComboBox();
            this._tabPageV7 = new System.Windows.Forms.TabPage();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV7 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV7 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label84 = new System.Windows.Forms.Label();
            this._txtSchlagwortV7 = new com.mivenia.framework.common.ui.XTextBox();
            this.label85 = new System.Windows.Forms.Label();
            this._txtKategorieV7 = new com.mivenia.framework.common.ui.XTextBox();
            this.label86 = new System.Windows.Forms.Label();
            this._cbFarbraumV7 = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this._cbDateiFormatV7 = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV7 = new System.Windows.Forms.ComboBox();
            this._tabPageV8 = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeyWordV8 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieV8 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label89 = new System.Windows.Forms.Label();
            this._txtSchlagwortV8 = new com.mivenia.framework.common.ui.XTextBox();
            this.label90 = new System.Windows.Forms.Label();
            this._txtKategorieV8 = new com.mivenia.framework.common.ui.XTextBox();
            this.label91 = new System.Windows.Forms.Label();
            this._cbFarbraumV8 = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this._cbDateiFormatV8 = new System.Windows.Forms.ComboBox();
            this.label93 = new System.Windows.Forms.Label();
            this._cbDateiGroesseV8 = new System.Windows.Forms.ComboBox();
            this._btnRemoveVariante = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnCreateVariante = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this._chkVariantenGruppieren = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this._btnSelectKeywordOrig = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorieOrig = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label14 = new System.Windows.Forms.Label();
            this._txtSchlagwortOriginal = new com.mivenia.framework.common.ui.XTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this._txtKategorieOriginal = new com.mivenia.framework.common.ui.XTextBox();
            this._tabPageFilesystem = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this._txtExportverzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this._btnSelectExportverzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this._rdDatenbankExportPAI = new System.Windows.Forms.RadioButton();
            this._rdEinfacherDateiExport = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this._chkDateienUeberschreiben = new System.Windows.Forms.CheckBox();
            this._chkVerzeichnisVorDemExportLeeren = new System.Windows.Forms.CheckBox();
            this._tabPageEmail = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this._txtEmailAdresse = new com.mivenia.framework.common.ui.XTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this._txtEmailBenutzerName = new com.mivenia.framework.common.ui.XTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this._txtEmailFooter5 = new com.mivenia.framework.common.ui.XTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this._txtEmailPasswort = new com.mivenia.framework.common.ui.XTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this._txtEmailFooter4 = new com.mivenia.framework.common.ui.XTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this._txtPostausgangServer = new com.mivenia.framework.common.ui.XTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this._txtEmailFooter3 = new com.mivenia.framework.common.ui.XTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this._txtAbsenderName = new com.mivenia.framework.common.ui.XTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this._txtEmailFooter2 = new com.mivenia.framework.common.ui.XTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this._txtAnrede = new com.mivenia.framework.common.ui.XTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this._txtEmailFooter1 = new com.mivenia.framework.common.ui.XTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this._txtGrussFloskel = new com.mivenia.framework.common.ui.XTextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this._txtPassPhraseZurVerschluesselung = new com.mivenia.framework.common.ui.XTextBox();
            this.label46 = new System.Windows.Forms.Label();
            this._txtMaximaleGroesseDateiAnhang = new com.mivenia.framework.common.ui.XTextBox();
            this.label45 = new System.Windows.Forms.Label();
            this._txtMaximaleAnzahlBilderProMail = new com.mivenia.framework.common.ui.XTextBox();
            this.label44 = new System.Windows.Forms.Label();
            this._txtSslPort = new com.mivenia.framework.common.ui.XTextBox();
            this._chkSslVerwenden = new System.Windows.Forms.CheckBox();
            this._chkExifMetaDatenAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkDateiMetaDatenAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkIptcDatenAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkMiveniaMetadatenAnzeigen = new System.Windows.Forms.CheckBox();
            this._tabPageFTP = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this._txtTimeOut = new com.mivenia.framework.common.ui.XTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this._txtPasswort = new com.mivenia.framework.common.ui.XTextBox();
            this.label47 = new System.Windows.Forms.Label();
            this._txtBenutzerName = new com.mivenia.framework.common.ui.XTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this._txtServerName = new com.mivenia.framework.common.ui.XTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this._txtPort = new com.mivenia.framework.common.ui.XTextBox();
            this._chkBinaerModus = new System.Windows.Forms.CheckBox();
            this._tabPageCloud = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this._txtDropBoxAppSecret = new com.mivenia.framework.common.ui.XTextBox();
            this.label53 = new System.Windows.Forms.Label();
            this._txtDropBoxAppId = new com.mivenia.framework.common.ui.XTextBox();
            this.label54 = new System.Windows.Forms.Label();
            this._txtGoogleClientSecret = new com.mivenia.framework.common.ui.XTextBox();
            this.label55 = new System.Windows.Forms.Label();
            this._txtGoogleClientId = new com.mivenia.framework.common.ui.XTextBox();
            this._tabPageSocialMedia = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this._txtTumblrBlogname = new com.mivenia.framework.common.ui.XTextBox();
            this.label64 = new System.Windows.Forms.Label();
            this._txtTumblrGeheimerSchluessel = new com.mivenia.framework.common.ui.XTextBox();
            this.label65 = new System.Windows.Forms.Label();
            this._txtTumblrSchluessel = new com.mivenia.framework.common.ui.XTextBox();
            this.label62 = new System.Windows.Forms.Label();
            this._txtFlickrGeheimerSchluessel = new com.mivenia.framework.common.ui.XTextBox();
            this.label63 = new System.Windows.Forms.Label();
            this._txtFlickrSchluessel = new com.mivenia.framework.common.ui.XTextBox();
            this._chkTwitterOrteMitHashTag = new System.Windows.Forms.CheckBox();
            this._chkTwitterSchlagworteMitHashTag = new System.Windows.Forms.CheckBox();
            this._chkTwitterKategorienMitHashTag = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this._txtTwitterAccessTokenSecret = new com.mivenia.framework.common.ui.XTextBox();
            this.label61 = new System.Windows.Forms.Label();
            this._txtTwitterAccessToken = new com.mivenia.framework.common.ui.XTextBox();
            this.label58 = new System.Windows.Forms.Label();
            this._txtTwitterConsumerSecret = new com.mivenia.framework.common.ui.XTextBox();
            this.label59 = new System.Windows.Forms.Label();
            this._txtTwitterConsumerKey = new com.mivenia.framework.common.ui.XTextBox();
            this.label56 = new System.Windows.Forms.Label();
            this._txtFacebookClientSecret = new com.mivenia.framework.common.ui.XTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this._txtFacebookClientId = new com.mivenia.framework.common.ui.XTextBox();
            this._txtFusszeile = new com.mivenia.framework.common.ui.XTextBox();
            this._txtCopyrightNotiz = new com.mivenia.framework.common.ui.XTextBox();
            this._chkFussZeileAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkCopyrightNotizAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkKategorienAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkSchlagworteAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkOrtsangabenAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkAbgebildetePersonenAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkBildBeschreibungAnzeigen = new System.Windows.Forms.CheckBox();
            this._chkBildautorAnzeigen = new System.Windows.Forms.CheckBox();
            this._groupAll.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageAllgemein.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._tabDateiGroesse.SuspendLayout();
            this._tabPageKlein.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this._tabPageMittel.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this._tabPageGross.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._tabPageDatabase.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this._tabControlVariants.SuspendLayout();
            this._tabPageV1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this._tabPageV2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this._tabPageV3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this._tabPageV4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this._tabPageV5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this._tabPageV6.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this._tabPageV7.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this._tabPageV8.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this._tabPageFilesystem.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this._tabPageEmail.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this._tabPageFTP.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this._tabPageCloud.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this._tabPageSocialMedia.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.ParentForm = this;
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this._tabControl);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(551, 573);
            this._groupAll.Name = "_groupAll";
            this._groupAll.Size = new System.Drawing.Size(551, 573);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(10, 490);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(526, 78);
            this._groupLinkLizenz.TabIndex = 42;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Werkzeuge";
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new System.Drawing.Point(15, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new System.Drawing.Size(133, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia Transfer verwenden";
            this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._tabPageAllgemein);
            this._tabControl.Controls.Add(this._tabPageDatabase);
            this._tabControl.Controls.Add(this._tabPageFilesystem);
            this._tabControl.Controls.Add(this._tabPageEmail);
            this._tabControl.Controls.Add(this._tabPageFTP);
            this._tabControl.Controls.Add(this._tabPageCloud);
            this._tabControl.Controls.Add(this._tabPageSocialMedia);
            this._tabControl.Location = new System.Drawing.Point(10, 14);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(530, 470);
            this._tabControl.TabIndex = 31;
            // 
            // _tabPageAllgemein
            // 
            this._tabPageAllgemein.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageAllgemein.Controls.Add(this.groupBox3);
            this._tabPageAllgemein.Controls.Add(this.groupBox4);
            this._tabPageAllgemein.Controls.Add(this.groupBox2);
            this._tabPageAllgemein.Location = new System.Drawing.Point(4, 22);
            this._tabPageAllgemein.Name = "_tabPageAllgemein";
            this._tabPageAllgemein.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageAllgemein.Size = new System.Drawing.Size(522, 444);
            this._tabPageAllgemein.TabIndex = 0;
            this._tabPageAllgemein.Text = "Konvertierung";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._lblSignaturBearbeiten);
            this.groupBox3.Controls.Add(this._chkIptcDaten);
            this.groupBox3.Controls.Add(this._chkSignatur);
            this.groupBox3.Controls.Add(this._chkKompression);
            this.groupBox3.Controls.Add(this._chkVerschluesselung);
            this.groupBox3.Controls.Add(this._chkOriginalDateinamen);
            this.groupBox3.Location = new System.Drawing.Point(15, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(212, 127);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Weitergabe Optionen";
            // 
            // _lblSignaturBearbeiten
            // 
            this._lblSignaturBearbeiten.AutoSize = true;
            this._lblSignaturBearbeiten.Location = new System.Drawing.Point(78, 94);
            this._lblSignaturBearbeiten.Name = "_lblSignaturBearbeiten";
            this._lblSignaturBearbeiten.Size = new System.Drawing.Size(57, 13);
            this._lblSignaturBearbeiten.TabIndex = 38;
            this._lblSignaturBearbeiten.TabStop = true;
            this._lblSignaturBearbeiten.Text = "bearbeiten";
            this._lblSignaturBearbeiten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblSignaturBearbeitenLinkClicked);
            // 
            // _chkIptcDaten
            // 
            this._chkIptcDaten.AutoSize = true;
            this._chkIptcDaten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkIptcDaten.Location = new System.Drawing.Point(16, 41);
            this._chkIptcDaten.Name = "_chkIptcDaten";
            this._chkIptcDaten.Size = new System.Drawing.Size(79, 17);
            this._chkIptcDaten.TabIndex = 18;
            this._chkIptcDaten.Text = "IPTC Daten";
            this._chkIptcDaten.UseVisualStyleBackColor = true;
            // 
            // _chkSignatur
            // 
            this._chkSignatur.AutoSize = true;
            this._chkSignatur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSignatur.Location = new System.Drawing.Point(16, 92);
            this._chkSignatur.Name = "_chkSignatur";
            this._chkSignatur.Size = new System.Drawing.Size(62, 17);
            this._chkSignatur.TabIndex = 17;
            this._chkSignatur.Text = "Signatur";
            this._chkSignatur.UseVisualStyleBackColor = true;
            // 
            // _chkKompression
            // 
            this._chkKompression.AutoSize = true;
            this._chkKompression.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKompression.Location = new System.Drawing.Point(16, 58);
            this._chkKompression.Name = "_chkKompression";
            this._chkKompression.Size = new System.Drawing.Size(83, 17);
            this._chkKompression.TabIndex = 16;
            this._chkKompression.Text = "Kompression";
            this._chkKompression.UseVisualStyleBackColor = true;
            // 
            // _chkVerschluesselung
            // 
            this._chkVerschluesselung.AutoSize = true;
            this._chkVerschluesselung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkVerschluesselung.Location = new System.Drawing.Point(16, 75);
            this._chkVerschluesselung.Name = "_chkVerschluesselung";
            this._chkVerschluesselung.Size = new System.Drawing.Size(100, 17);
            this._chkVerschluesselung.TabIndex = 15;
            this._chkVerschluesselung.Text = "Verschlüsselung";
            this._chkVerschluesselung.UseVisualStyleBackColor = true;
            // 
            // _chkOriginalDateinamen
            // 
            this._chkOriginalDateinamen.AutoSize = true;
            this._chkOriginalDateinamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkOriginalDateinamen.Location = new System.Drawing.Point(16, 24);
            this._chkOriginalDateinamen.Name = "_chkOriginalDateinamen";
            this._chkOriginalDateinamen.Size = new System.Drawing.Size(118, 17);
            this._chkOriginalDateinamen.TabIndex = 14;
            this._chkOriginalDateinamen.Text = "Original Dateinamen";
            this._chkOriginalDateinamen.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this._tabDateiGroesse);
            this.groupBox4.Controls.Add(this._rdProzentwert);
            this.groupBox4.Controls.Add(this._rdDimension);
            this.groupBox4.Controls.Add(this._rdAufloesung);
            this.groupBox4.Location = new System.Drawing.Point(15, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(498, 186);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Einstellungen für die Skalierung";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(19, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Skalierungsverfahren";
            // 
            // _tabDateiGroesse
            // 
            this._tabDateiGroesse.Controls.Add(this._tabPageKlein);
            this._tabDateiGroesse.Controls.Add(this._tabPageMittel);
            this._tabDateiGroesse.Controls.Add(this._tabPageGross);
            this._tabDateiGroesse.Location = new System.Drawing.Point(19, 60);
            this._tabDateiGroesse.Name = "_tabDateiGroesse";
            this._tabDateiGroesse.SelectedIndex = 0;
            this._tabDateiGroesse.Size = new System.Drawing.Size(460, 110);
            this._tabDateiGroesse.TabIndex = 30;
            // 
            // _tabPageKlein
            // 
            this._tabPageKlein.BackColor = System.Drawing.Color.Transparent;
            this._tabPageKlein.Controls.Add(this.groupBox22);
            this._tabPageKlein.Location = new System.Drawing.Point(4, 22);
            this._tabPageKlein.Name = "_tabPageKlein";
            this._tabPageKlein.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageKlein.Size = new System.Drawing.Size(452, 84);
            this._tabPageKlein.TabIndex = 0;
            this._tabPageKlein.Text = "klein";
            this._tabPageKlein.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox22.Controls.Add(this._lblProzentwertKlein);
            this.groupBox22.Controls.Add(this._lblDimensionKlein);
            this.groupBox22.Controls.Add(this._lblAufloesungKlein);
            this.groupBox22.Controls.Add(this._txtProzentKlein);
            this.groupBox22.Controls.Add(this.label7);
            this.groupBox22.Controls.Add(this._txtHoeheKlein);
            this.groupBox22.Controls.Add(this.label5);
            this.groupBox22.Controls.Add(this._txtDpiKlein);
            this.groupBox22.Controls.Add(this._txtBreiteKlein);
            this.groupBox22.Controls.Add(this.label6);
            this.groupBox22.Controls.Add(this.label4);
            this.groupBox22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox22.Location = new System.Drawing.Point(3, 3);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(446, 78);
            this.groupBox22.TabIndex = 37;
            this.groupBox22.TabStop = false;
            // 
            // _lblProzentwertKlein
            // 
            this._lblProzentwertKlein.AutoSize = true;
            this._lblProzentwertKlein.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProzentwertKlein.Location = new System.Drawing.Point(304, 12);
            this._lblProzentwertKlein.Name = "_lblProzentwertKlein";
            this._lblProzentwertKlein.Size = new System.Drawing.Size(63, 13);
            this._lblProzentwertKlein.TabIndex = 36;
            this._lblProzentwertKlein.Text = "Prozentwert";
            // 
            // _lblDimensionKlein
            // 
            this._lblDimensionKlein.AutoSize = true;
            this._lblDimensionKlein.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDimensionKlein.Location = new System.Drawing.Point(160, 12);
            this._lblDimensionKlein.Name = "_lblDimensionKlein";
            this._lblDimensionKlein.Size = new System.Drawing.Size(56, 13);
            this._lblDimensionKlein.TabIndex = 35;
            this._lblDimensionKlein.Text = "Dimension";
            // 
            // _lblAufloesungKlein
            // 
            this._lblAufloesungKlein.AutoSize = true;
            this._lblAufloesungKlein.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblAufloesungKlein.Location = new System.Drawing.Point(8, 12);
            this._lblAufloesungKlein.Name = "_lblAufloesungKlein";
            this._lblAufloesungKlein.Size = new System.Drawing.Size(54, 13);
            this._lblAufloesungKlein.TabIndex = 34;
            this._lblAufloesungKlein.Text = "Auflösung";
            // 
            // _txtProzentKlein
            // 
            this._txtProzentKlein.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtProzentKlein.ElementName = null;
            this._txtProzentKlein.Label = this.label7;
            this._txtProzentKlein.Location = new System.Drawing.Point(353, 35);
            this._txtProzentKlein.Name = "_txtProzentKlein";
            this._txtProzentKlein.Separator = ' ';
            this._txtProzentKlein.ShortcutsEnabled = false;
            this._txtProzentKlein.Size = new System.Drawing.Size(58, 13);
            this._txtProzentKlein.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(304, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Prozent";
            // 
            // _txtHoeheKlein
            // 
            this._txtHoeheKlein.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHoeheKlein.ElementName = null;
            this._txtHoeheKlein.Label = this.label5;
            this._txtHoeheKlein.Location = new System.Drawing.Point(200, 54);
            this._txtHoeheKlein.Name = "_txtHoeheKlein";
            this._txtHoeheKlein.Separator = ' ';
            this._txtHoeheKlein.ShortcutsEnabled = false;
            this._txtHoeheKlein.Size = new System.Drawing.Size(67, 13);
            this._txtHoeheKlein.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(160, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Höhe";
            // 
            // _txtDpiKlein
            // 
            this._txtDpiKlein.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDpiKlein.ElementName = null;
            this._txtDpiKlein.Label = this.label6;
            this._txtDpiKlein.Location = new System.Drawing.Point(48, 35);
            this._txtDpiKlein.Name = "_txtDpiKlein";
            this._txtDpiKlein.Separator = ' ';
            this._txtDpiKlein.ShortcutsEnabled = false;
            this._txtDpiKlein.Size = new System.Drawing.Size(67, 13);
            this._txtDpiKlein.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "DPI";
            // 
            // _txtBreiteKlein
            // 
            this._txtBreiteKlein.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBreiteKlein.ElementName = null;
            this._txtBreiteKlein.Label = this.label4;
            this._txtBreiteKlein.Location = new System.Drawing.Point(200, 35);
            this._txtBreiteKlein.Name = "_txtBreiteKlein";
            this._txtBreiteKlein.Separator = ' ';
            this._txtBreiteKlein.ShortcutsEnabled = false;
            this._txtBreiteKlein.Size = new System.Drawing.Size(67, 13);
            this._txtBreiteKlein.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(160, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Breite";
            // 
            // _tabPageMittel
            // 
            this._tabPageMittel.BackColor = System.Drawing.Color.Transparent;
            this._tabPageMittel.Controls.Add(this.groupBox5);
            this._tabPageMittel.Location = new System.Drawing.Point(4, 22);
            this._tabPageMittel.Name = "_tabPageMittel";
            this._tabPageMittel.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageMittel.Size = new System.Drawing.Size(452, 84);
            this._tabPageMittel.TabIndex = 1;
            this._tabPageMittel.Text = "mittel";
            this._tabPageMittel.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox5.Controls.Add(this._lblProzentwertMittel);
            this.groupBox5.Controls.Add(this._lblDimensionMittel);
            this.groupBox5.Controls.Add(this._lblAufloesungMittel);
            this.groupBox5.Controls.Add(this._txtProzentMittel);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this._txtHoeheMittel);
            this.groupBox5.Controls.Add(this.label72);
            this.groupBox5.Controls.Add(this._txtDpiMittel);
            this.groupBox5.Controls.Add(this._txtBreiteMittel);
            this.groupBox5.Controls.Add(this.label73);
            this.groupBox5.Controls.Add(this.label74);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(446, 78);
            this.groupBox5.TabIndex = 38;
            this.groupBox5.TabStop = false;
            // 
            // _lblProzentwertMittel
            // 
            this._lblProzentwertMittel.AutoSize = true;
            this._lblProzentwertMittel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProzentwertMittel.Location = new System.Drawing.Point(304, 12);
            this._lblProzentwertMittel.Name = "_lblProzentwertMittel";
            this._lblProzentwertMittel.Size = new System.Drawing.Size(63, 13);
            this._lblProzentwertMittel.TabIndex = 36;
            this._lblProzentwertMittel.Text = "Prozentwert";
            // 
            // _lblDimensionMittel
            // 
            this._lblDimensionMittel.AutoSize = true;
            this._lblDimensionMittel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDimensionMittel.Location = new System.Drawing.Point(160, 12);
            this._lblDimensionMittel.Name = "_lblDimensionMittel";
            this._lblDimensionMittel.Size = new System.Drawing.Size(56, 13);
            this._lblDimensionMittel.TabIndex = 35;
            this._lblDimensionMittel.Text = "Dimension";
            // 
            // _lblAufloesungMittel
            // 
            this._lblAufloesungMittel.AutoSize = true;
            this._lblAufloesungMittel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblAufloesungMittel.Location = new System.Drawing.Point(8, 12);
            this._lblAufloesungMittel.Name = "_lblAufloesungMittel";
            this._lblAufloesungMittel.Size = new System.Drawing.Size(54, 13);
            this._lblAufloesungMittel.TabIndex = 34;
            this._lblAufloesungMittel.Text = "Auflösung";
            // 
            // _txtProzentMittel
            // 
            this._txtProzentMittel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtProzentMittel.ElementName = null;
            this._txtProzentMittel.Label = this.label71;
            this._txtProzentMittel.Location = new System.Drawing.Point(353, 35);
            this._txtProzentMittel.Name = "_txtProzentMittel";
            this._txtProzentMittel.Separator = ' ';
            this._txtProzentMittel.ShortcutsEnabled = false;
            this._txtProzentMittel.Size = new System.Drawing.Size(58, 13);
            this._txtProzentMittel.TabIndex = 31;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(304, 35);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(43, 13);
            this.label71.TabIndex = 30;
            this.label71.Text = "Prozent";
            // 
            // _txtHoeheMittel
            // 
            this._txtHoeheMittel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHoeheMittel.ElementName = null;
            this._txtHoeheMittel.Label = this.label72;
            this._txtHoeheMittel.Location = new System.Drawing.Point(200, 54);
            this._txtHoeheMittel.Name = "_txtHoeheMittel";
            this._txtHoeheMittel.Separator = ' ';
            this._txtHoeheMittel.ShortcutsEnabled = false;
            this._txtHoeheMittel.Size = new System.Drawing.Size(67, 13);
            this._txtHoeheMittel.TabIndex = 33;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(160, 54);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(33, 13);
            this.label72.TabIndex = 32;
            this.label72.Text = "Höhe";
            // 
            // _txtDpiMittel
            // 
            this._txtDpiMittel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDpiMittel.ElementName = null;
            this._txtDpiMittel.Label = this.label73;
            this._txtDpiMittel.Location = new System.Drawing.Point(48, 35);
            this._txtDpiMittel.Name = "_txtDpiMittel";
            this._txtDpiMittel.Separator = ' ';
            this._txtDpiMittel.ShortcutsEnabled = false;
            this._txtDpiMittel.Size = new System.Drawing.Size(67, 13);
            this._txtDpiMittel.TabIndex = 31;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(8, 35);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(25, 13);
            this.label73.TabIndex = 30;
            this.label73.Text = "DPI";
            // 
            // _txtBreiteMittel
            // 
            this._txtBreiteMittel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBreiteMittel.ElementName = null;
            this._txtBreiteMittel.Label = this.label74;
            this._txtBreiteMittel.Location = new System.Drawing.Point(200, 35);
            this._txtBreiteMittel.Name = "_txtBreiteMittel";
            this._txtBreiteMittel.Separator = ' ';
            this._txtBreiteMittel.ShortcutsEnabled = false;
            this._txtBreiteMittel.Size = new System.Drawing.Size(67, 13);
            this._txtBreiteMittel.TabIndex = 31;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(160, 35);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(34, 13);
            this.label74.TabIndex = 30;
            this.label74.Text = "Breite";
            // 
            // _tabPageGross
            // 
            this._tabPageGross.BackColor = System.Drawing.Color.Transparent;
            this._tabPageGross.Controls.Add(this.groupBox6);
            this._tabPageGross.Location = new System.Drawing.Point(4, 22);
            this._tabPageGross.Name = "_tabPageGross";
            this._tabPageGross.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageGross.Size = new System.Drawing.Size(452, 84);
            this._tabPageGross.TabIndex = 2;
            this._tabPageGross.Text = "groß";
            this._tabPageGross.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox6.Controls.Add(this._lblProzentwertGross);
            this.groupBox6.Controls.Add(this._lblDimensionGross);
            this.groupBox6.Controls.Add(this._lblAufloesungGross);
            this.groupBox6.Controls.Add(this._txtProzentGross);
            this.groupBox6.Controls.Add(this.label78);
            this.groupBox6.Controls.Add(this._txtHoeheGross);
            this.groupBox6.Controls.Add(this.label79);
            this.groupBox6.Controls.Add(this._txtDpiGross);
            this.groupBox6.Controls.Add(this._txtBreiteGross);
            this.groupBox6.Controls.Add(this.label80);
            this.groupBox6.Controls.Add(this.label81);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(446, 78);
            this.groupBox6.TabIndex = 39;
            this.groupBox6.TabStop = false;
            // 
            // _lblProzentwertGross
            // 
            this._lblProzentwertGross.AutoSize = true;
            this._lblProzentwertGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProzentwertGross.Location = new System.Drawing.Point(304, 12);
            this._lblProzentwertGross.Name = "_lblProzentwertGross";
            this._lblProzentwertGross.Size = new System.Drawing.Size(63, 13);
            this._lblProzentwertGross.TabIndex = 36;
            this._lblProzentwertGross.Text = "Prozentwert";
            // 
            // _lblDimensionGross
            // 
            this._lblDimensionGross.AutoSize = true;
            this._lblDimensionGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDimensionGross.Location = new System.Drawing.Point(160, 12);
            this._lblDimensionGross.Name = "_lblDimensionGross";
            this._lblDimensionGross.Size = new System.Drawing.Size(56, 13);
            this._lblDimensionGross.TabIndex = 35;
            this._lblDimensionGross.Text = "Dimension";
            // 
            // _lblAufloesungGross
            // 
            this._lblAufloesungGross.AutoSize = true;
            this._lblAufloesungGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblAufloesungGross.Location = new System.Drawing.Point(8, 12);
            this._lblAufloesungGross.Name = "_lblAufloesungGross";
            this._lblAufloesungGross.Size = new System.Drawing.Size(54, 13);
            this._lblAufloesungGross.TabIndex = 34;
            this._lblAufloesungGross.Text = "Auflösung";
            // 
            // _txtProzentGross
            // 
            this._txtProzentGross.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtProzentGross.ElementName = null;
            this._txtProzentGross.Label = this.label78;
            this._txtProzentGross.Location = new System.Drawing.Point(353, 35);
            this._txtProzentGross.Name = "_txtProzentGross";
            this._txtProzentGross.Separator = ' ';
            this._txtProzentGross.ShortcutsEnabled = false;
            this._txtProzentGross.Size = new System.Drawing.Size(58, 13);
            this._txtProzentGross.TabIndex = 31;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(304, 35);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(43, 13);
            this.label78.TabIndex = 30;
            this.label78.Text = "Prozent";
            // 
            // _txtHoeheGross
            // 
            this._txtHoeheGross.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHoeheGross.ElementName = null;
            this._txtHoeheGross.Label = this.label79;
            this._txtHoeheGross.Location = new System.Drawing.Point(200, 54);
            this._txtHoeheGross.Name = "_txtHoeheGross";
            this._txtHoeheGross.Separator = ' ';
            this._txtHoeheGross.ShortcutsEnabled = false;
            this._txtHoeheGross.Size = new System.Drawing.Size(67, 13);
            this._txtHoeheGross.TabIndex = 33;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(160, 54);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(33, 13);
            this.label79.TabIndex = 32;
            this.label79.Text = "Höhe";
            // 
            // _txtDpiGross
            // 
            this._txtDpiGross.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDpiGross.ElementName = null;
            this._txtDpiGross.Label = this.label80;
            this._txtDpiGross.Location = new System.Drawing.Point(48, 35);
            this._txtDpiGross.Name = "_txtDpiGross";
            this._txtDpiGross.Separator = ' ';
            this._txtDpiGross.ShortcutsEnabled = false;
            this._txtDpiGross.Size = new System.Drawing.Size(67, 13);
            this._txtDpiGross.TabIndex = 31;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(8, 35);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(25, 13);
            this.label80.TabIndex = 30;
            this.label80.Text = "DPI";
            // 
            // _txtBreiteGross
            // 
            this._txtBreiteGross.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBreiteGross.ElementName = null;
            this._txtBreiteGross.Label = this.label81;
            this._txtBreiteGross.Location = new System.Drawing.Point(200, 35);
            this._txtBreiteGross.Name = "_txtBreiteGross";
            this._txtBreiteGross.Separator = ' ';
            this._txtBreiteGross.ShortcutsEnabled = false;
            this._txtBreiteGross.Size = new System.Drawing.Size(67, 13);
            this._txtBreiteGross.TabIndex = 31;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(160, 35);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(34, 13);
            this.label81.TabIndex = 30;
            this.label81.Text = "Breite";
            // 
            // _rdProzentwert
            // 
            this._rdProzentwert.AutoSize = true;
            this._rdProzentwert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdProzentwert.Location = new System.Drawing.Point(342, 28);
            this._rdProzentwert.Name = "_rdProzentwert";
            this._rdProzentwert.Size = new System.Drawing.Size(80, 17);
            this._rdProzentwert.TabIndex = 36;
            this._rdProzentwert.Text = "Prozentwert";
            this._rdProzentwert.UseVisualStyleBackColor = true;
            this._rdProzentwert.CheckedChanged += new System.EventHandler(this.RdProzentwertCheckedChanged);
            // 
            // _rdDimension
            // 
            this._rdDimension.AutoSize = true;
            this._rdDimension.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdDimension.Location = new System.Drawing.Point(256, 28);
            this._rdDimension.Name = "_rdDimension";
            this._rdDimension.Size = new System.Drawing.Size(73, 17);
            this._rdDimension.TabIndex = 35;
            this._rdDimension.Text = "Dimension";
            this._rdDimension.UseVisualStyleBackColor = true;
            this._rdDimension.CheckedChanged += new System.EventHandler(this.RdDimensionCheckedChanged);
            // 
            // _rdAufloesung
            // 
            this._rdAufloesung.AutoSize = true;
            this._rdAufloesung.Checked = true;
            this._rdAufloesung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdAufloesung.Location = new System.Drawing.Point(172, 28);
            this._rdAufloesung.Name = "_rdAufloesung";
            this._rdAufloesung.Size = new System.Drawing.Size(71, 17);
            this._rdAufloesung.TabIndex = 34;
            this._rdAufloesung.TabStop = true;
            this._rdAufloesung.Text = "Auflösung";
            this._rdAufloesung.UseVisualStyleBackColor = true;
            this._rdAufloesung.CheckedChanged += new System.EventHandler(this.RdAufloesungCheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._cbFarbraum);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._cbDateiformat);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._cbDateigroesse);
            this.groupBox2.Location = new System.Drawing.Point(233, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 127);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Weitergabe Format";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Farbraum";
            // 
            // _cbFarbraum
            // 
            this._cbFarbraum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbFarbraum.FormattingEnabled = true;
            this._cbFarbraum.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
            this._cbFarbraum.Location = new System.Drawing.Point(102, 82);
            this._cbFarbraum.Name = "_cbFarbraum";
            this._cbFarbraum.Size = new System.Drawing.Size(127, 21);
            this._cbFarbraum.TabIndex = 35;
            this._cbFarbraum.Text = "Original";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Dateiformat";
            // 
            // _cbDateiformat
            // 
            this._cbDateiformat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiformat.FormattingEnabled = true;
            this._cbDateiformat.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
            this._cbDateiformat.Location = new System.Drawing.Point(102, 53);
            this._cbDateiformat.Name = "_cbDateiformat";
            this._cbDateiformat.Size = new System.Drawing.Size(127, 21);
            this._cbDateiformat.TabIndex = 33;
            this._cbDateiformat.Text = "Original";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Dateigröße";
            // 
            // _cbDateigroesse
            // 
            this._cbDateigroesse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateigroesse.FormattingEnabled = true;
            this._cbDateigroesse.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
            this._cbDateigroesse.Location = new System.Drawing.Point(102, 24);
            this._cbDateigroesse.Name = "_cbDateigroesse";
            this._cbDateigroesse.Size = new System.Drawing.Size(127, 21);
            this._cbDateigroesse.TabIndex = 31;
            this._cbDateigroesse.Text = "Original";
            // 
            // _tabPageDatabase
            // 
            this._tabPageDatabase.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageDatabase.Controls.Add(this.groupBox26);
            this._tabPageDatabase.Controls.Add(this.groupBox10);
            this._tabPageDatabase.Controls.Add(this.groupBox9);
            this._tabPageDatabase.Location = new System.Drawing.Point(4, 22);
            this._tabPageDatabase.Name = "_tabPageDatabase";
            this._tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageDatabase.Size = new System.Drawing.Size(522, 444);
            this._tabPageDatabase.TabIndex = 1;
            this._tabPageDatabase.Text = "Datenbank";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this._tabControlVariants);
            this.groupBox26.Controls.Add(this._btnRemoveVariante);
            this.groupBox26.Controls.Add(this._btnCreateVariante);
            this.groupBox26.Location = new System.Drawing.Point(15, 97);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(562, 199);
            this.groupBox26.TabIndex = 42;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Varianten Definitionen";
            // 
            // _tabControlVariants
            // 
            this._tabControlVariants.Controls.Add(this._tabPageV1);
            this._tabControlVariants.Controls.Add(this._tabPageV2);
            this._tabControlVariants.Controls.Add(this._tabPageV3);
            this._tabControlVariants.Controls.Add(this._tabPageV4);
            this._tabControlVariants.Controls.Add(this._tabPageV5);
            this._tabControlVariants.Controls.Add(this._tabPageV6);
            this._tabControlVariants.Controls.Add(this._tabPageV7);
            this._tabControlVariants.Controls.Add(this._tabPageV8);
            this._tabControlVariants.Location = new System.Drawing.Point(8, 45);
            this._tabControlVariants.Name = "_tabControlVariants";
            this._tabControlVariants.SelectedIndex = 0;
            this._tabControlVariants.Size = new System.Drawing.Size(548, 142);
            this._tabControlVariants.TabIndex = 35;
            // 
            // _tabPageV1
            // 
            this._tabPageV1.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageV1.Controls.Add(this.groupBox8);
            this._tabPageV1.Location = new System.Drawing.Point(4, 22);
            this._tabPageV1.Name = "_tabPageV1";
            this._tabPageV1.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageV1.Size = new System.Drawing.Size(540, 116);
            this._tabPageV1.TabIndex = 0;
            this._tabPageV1.Text = "Variante 1";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}

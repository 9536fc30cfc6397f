/*
 * Drives one settings panel for sending or exporting images by mail, FTP, cloud storage, social
 * media or the file system. The members shown here mostly run its cloud tab: checking whether a
 * connection may be attempted, browsing the remote folder tree, listing files, switching buttons
 * on and off, and writing status text. _cloudWorkingDirectory holds the current remote path and is
 * always assigned just before the cloud client's ChangeDir call, so later listing calls read that
 * folder. Selecting a tree node refreshes the folder, double-clicking opens it and puts the
 * buttons into the connected state, and any remote failure shows a message box and resets the
 * connection.
 */
using System;
using System.Windows.Forms;
using Atalasoft.Imaging.Codec;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using TreeNode = System.Windows.Forms.TreeNode;
using System.ComponentModel;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
	#region === DlgTransferMain Class ==========================================================

	/// <summary>
    /// Diese Dialogbox im Setting-Center ist für den Upload und das Versenden von Bildern
    /// über MAIL, Social Media,  FTP oder Cam2Web vorgesehen.  Diese Varianten kuren sich aus der 
    /// Menge von Bildern, die entweder über die Sortierung in (momentanes Album oder aktuelle Datenbanksortierung)
    /// Das umschalten zwischen den Varianten erfolgt über die Register im Seitentool.
    /// </summary>
    public partial class DlgTransferMain : SettingPanelBase
	{
		#region === Tabs =========================================================
		/// <summary>
		/// Tab captions kept as constants so each transfer mode is named by one string value.
		/// </summary>
		private const string TabDaten = "Daten";
		private const string TabEmail = "EMail";
		private const string TabFtp = "FTP";
		private const string TabCloud = "Cloud";
		private const string TabSocialMedia = "Social Media";
		private const string TabDateisystem = "Dateisystem";
		private const string TabDatenbank = "Datenbank";
		private const string TabEinstellungen = "Einstellungen";
		#endregion

		#region === Konstanten ===================================================

		/// <summary>
		/// German user message for when a function needs internet access and no connection exists.
		/// </summary>
		private const string NowWebAccessWarning = "Diese Funktion steht derzeit nicht zur Verfügung, da keine Verbindung zum Internet besteht.";

		internal const string MiveniaTransferMailPrefix = "miveniaTransfer_AdressbuchMail";
		/// <summary>
		/// Labels for the size, color space, resolution and file format options. The size labels
		/// are German for small, medium and large; "Original" keeps the source size.
		/// </summary>
		private const string Klein = "klein";
		private const string Mittel = "mittel";
		private const string Gross = "groß";
		private const string Original = "Original";
		private const string Graustufen = "Graustufen";
		private const string Aufloesung = "Auflösung";
		private const string CMYK = "CMYK";
		private const string RGB = "RGB";
		private const string DPI = "DPI";
		private const string JPG = "JPG";
		private const string TIF = "TIF";
		private const string PNG = "PNG";
		#endregion

		#region == Fields ===========================================================

		private bool _loaded;

        private DateiSkalierung _dateiSkalierung;
		private string _cloudBaseDirectory;
		private string _cloudWorkingDirectory;
		private string _authCode;

        /// <summary>
        /// Three size levels (klein, mittel, groß), each with its own DPI, X, Y and percentage
        /// value, which makes twelve fields in all.
        /// </summary>
        private int _dateiGroesseKleinDpi;
        private int _dateiGroesseMittelDpi;
        private int _dateiGroesseGrossDpi;
        private int _dateiGroesseKleinX;
        private int _dateiGroesseMittelX;
        private int _dateiGroesseGrossX;
        private int _dateiGroesseKleinY;
        private int _dateiGroesseMittelY;
        private int _dateiGroesseGrossY;
        private int _dateiGroesseKleinProzent;
        private int _dateiGroesseMittelProzent;
        private int _dateiGroesseGrossProzent;

        /// <summary>
        /// Relative registry subkey path; each double backslash is a C# escape for one path
        /// separator.
        /// </summary>
        internal const string MiveniaRegistryKey = "Software\\VB and VBA Program Settings\\PictureDB\\picdb";

        /// <summary>
        /// Set by EnableConnectToCloudServer and shown by ShowCloudStatus while the client is not
        /// connected; it is the empty string once every connection check has passed.
        /// </summary>
        private string _currentCloudProblem;
        private string _currentSocialMediaProblem;
		
		private int _countVarianten;
		private int _step;
		private int _results;

		private bool _variantenGruppieren;
		private string _variantenKategorie;
		private string _variantenSchlagwort;

		private TransferImageList _imageList;
		private EmailPartitioner _emailPartitioner;

		private int _idxVariantenErzeugung;
		private System.Net.Mail.MailPriority _priority;

		/// <summary>
		/// BackgroundWorker runs long mail, transmission and pre-processing jobs off the UI thread.
		/// When a worker is started from the UI thread, its RunWorkerCompleted handler runs back on
		/// that thread, which is why CloudTransmissionServiceRunWorkerCompleted may touch controls
		/// directly.
		/// </summary>
		private BackgroundWorker _mailSplitObjectsService;
		private BackgroundWorker _mailSendMultipleObjectsService;

		private BackgroundWorker _transmissionService;

		private BackgroundWorker _preProcessor;
		private BackgroundWorker _preProcessor2NdStep;

		private bool _wasCancelled;

		private TransmissionMethod _transmissionMethod;
		private TransMissionRunWorkerCompleted _transMissionRunWorkerCompleted;

		// Ftp
		private string _ftpBaseDirectory;
		private string _ftpWorkingDirectory;
		private int _ftpPort;
		private int _ftpTimeout;

		private string _currentImageFile;
		private ImageType _currentImageType;

		#region === Eigenschaftsfelder fuer Iptc-Daten ===========================

		/// <summary>
		/// Bezeichnung des darzustellenden Entities; empfohlen wird eine aussagekräftige englische Überschrift.
		/// </summary>
		private const int IptcObjectName = 5;

		/// <summary>
		/// Redaktionsstand des Beitrags; MIT: Erstfassung, NEW: erste Korrektur, OLD: wichtige Aktualisierung, OPT: Versetzung vakanter Seiten, STA: zusätzliche statistische Angaben.
		/// </summary>
		private const int IptcEditState = 7;

		/// <summary>
		/// Anweisung für die priorisierte Verarbeitung von Empfängersystemen, z.B. Dringlichkeit für Transmission.
		/// </summary>
		private const int IptcPriority = 10;

		/// <summary>
		/// Vier-Byte große alphabetische Kurzbezeichnung für Themenbereich.
		/// </summary>
		private const int IptcCategory = 15;

		/// <summary>
		/// Mehrfachangabe für speziellere Kategorie-Einordnung.
		/// </summary>
		private const int IptcSupplementalCategories = 20;

		/// <summary>
		/// Referenz für eine konsistente Identifizierung von übereinstimmenden Assets d.h. für redaktionell erstellte, zusammenhängende Inhalte und Mehrfachvorkommen in mehreren Objekten.
		/// </summary>
		private const int IptcFixtureIdentifier = 22;

		/// <summary>
		/// Stichwort für Inhaltssuche; Was ist auf dem Foto zu sehen?
		/// </summary>
		private const int IptcKeyword = 25;

		/// <summary>
		/// Datum, ab dem ein Bild genutzt oder bearbeitet werden darf.
		/// </summary>
		private const int IptcDateReleased = 30;

		/// <summary>
		/// Zeit, ab der ein Bild genutzt oder bearbeitet werden darf.
		/// </summary>
		private const int IptcTimeReleased = 35;

		/// <summary>
		/// Hinweis des Autors für Bearbeiter.
		/// </summary>
		private const int IptcSpecialInstructions = 40;

		/// <summary>
		/// Dienst des vorläufigen Objekts.
		/// </summary>
		private const int IptcRefrenceService = 45;

		/// <summary>
		/// Veröffentlichungsdatum des Objekts.
		/// </summary>
		private const int IptcRefrenceDate = 47;

		/// <summary>
		/// Identifikationsnummer des Objekts, Stückzahl.
		/// </summary>
		private const int IptcRefrenceNumber = 50;

		/// <summary>
		/// Entstehungsdatum des Inhalts in der aufgezeichneten Form.
		/// </summary>
		private const int IptcDateCreated = 55;

		/// <summary>
		/// Zeitpunkt der Erstellung in der aufgezeichneten Form.
		/// </summary>
		private const int IptcTimeCreated = 60;

		/// <summary>
		/// Bearbeitungsprogramm, das das Bild angefertigt hat.
		/// </summary>
		private const int IptcProgramCreated = 65;

		/// <summary>
		/// Programmversion.
		/// </summary>
		private const int IptcProgramversionCreated = 70;

		/// <summary>
		/// Art des Bearbeitungsentwurfs: a, m, p, r oder z.
		/// </summary>
		private const int IptcObjectCycle = 75;

		/// <summary>
		/// Autor des Beitrags.
		/// </summary>
		private const int IptcByline = 80;

		/// <summary>
		/// Verfasser/ Hersteller des Referenzobjektes.
		/// </summary>
		private const int IptcBylineTitle = 85;

		/// <summary>
		/// Stadt der Aufnahme.
		/// </summary>
		private const int IptcCity = 90;

		/// <summary>
		/// Bundesland bzw. Region der Aufnahme.
		/// </summary>
		private const int IptcState = 95;

		/// <summary>
		/// Ländercode oder das kommerzielle ATA bzw. das unveränderbare BBC Kennzeichen für den Inhalt.
		/// </summary>
		private const int IptcCountryCode = 100;

		/// <summary>
		/// Länderbezeichnung des Aufnahmeortes.
		/// </summary>
		private const int IptcCountry = 101;

		/// <summary>
		/// Übertragungsreferenz des Bildes.
		/// </summary>
		private const int IptcOriginalTransmissionReference = 103;

		/// <summary>
		/// Obertitel der Erzählung.
		/// </summary>
		private const int IptcHeadline = 105;

		/// <summary>
		/// Namen des für den Beitrag verantwortlichen Anbieters.
		/// </summary>
		private const int IptcCredits = 110;

		/// <summary>
		/// Feld der Fotografie, Bildsystem.
		/// </summary>
		private const int IptcSource = 115;

		/// <summary>
		/// Copyright-Informationen.
		/// </summary>
		private const int IptcCopyrightNotice = 116;

		/// <summary>
		/// Bildbeschreibung, Mehrfachnennung möglich, z.B. eine Englische und eine deutsche Bildbeschreibung.
		/// </summary>
		private const int IptcCaption = 120;

		/// <summary>
		/// Redaktionell spezifizierte Hinweise: Höhe, Breite, Größe.
		/// </summary>
		private const int IptcLocalCaption = 121;

		/// <summary>
		/// Namen des Textinhalts.
		/// </summary>
		private const int IptcCaptionWriter = 122;
		#endregion

		private int _red;
		private int _green;
		private int _blue;

		/// <summary>
		/// Keys for the remembered cloud user and social network user; they share the "_" naming
		/// pattern used by the mail address-book prefix above.
		/// </summary>
		private const string CurrentCloudUserKey = "miveniaTransfer_CloudUser";
		private const string CurrentSocialNetworkUserKey = "miveniaTransfer_SocialNetworkUser";

		#region === Social Media ===================================================

		/// <summary>
		/// Provider names matched as plain strings, in the same way that cloud provider names are
		/// compared with combo box text.
		/// </summary>
		private const string Facebook = "Facebook";
		private const string Twitter = "Twitter";
		private const string Tumblr = "Tumblr";
		private const string Flickr = "Flickr";

		private bool _crossPosting;
		private int _idxSocialMediaProviderForCrossPosting;

		private string _authCodeSocialMedia;

		/// <summary>
		/// Caption prefixes that each end in ": ", so a value can be appended directly, e.g.
		/// Schlagworte + "Strand" gives "Schlagwort: Strand".
		/// </summary>
		private const string AbgebildetePersonen = "Abgebildete Person: ";
		private const string Ortsangaben = "Ortsangaben: ";
		private const string Schlagworte = "Schlagwort: ";
		private const string Kategorien = "Kategorie: ";
		private const string FotoVon = "Foto von: ";

		#endregion

		#region === Controls =======================================================

		private IContainer components;
		private TabControl tabModes;
		private TabPage tabMail;
		private TabPage tabFTP;
		private TabPage tabDaten;
		private SplitContainer splitContainer1;
		private TextBox txtAn;
		private FramelessImageButton btnAn;
		private TextBox txtBetreff;
		private Label lblBetreff;
		private TextBox txtCc;
		private FramelessImageButton btnCC;
		private TextBox txtNachricht;
		private CheckBox chkKomprimiert;
		private ComboBox comboDateigroesse;
		private Label label2;
		private TextBox txtBcc;
		private FramelessImageButton btnBcc;
		private ComboBox comboDateiformat;
		private Label label3;
		private TabPage tabFileSystem;
		private Atalasoft.Imaging.WinControls.WorkspaceViewer _gfxViewer;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private TabPage tabCloud;
		private DataGridView _grpBild;
		private BindingSource imagePropertyBindingSource;
		private DataGridViewTextBoxColumn sectionDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn contentDataGridViewTextBoxColumn;
		private FramelessImageButton btnFilter;
		private SplitContainer splitContainer2;
		private TableLayoutPanel tableLayoutPanel2;
		private TextBox txtFilterBereich;
		private TextBox txtFilterName;
		private TextBox txtFilterInhalt;
		private Label label1;
		private Label label4;
		private Label label5;
		private TableLayoutPanel tableLayoutPanel1;
		private TextBox txtFilterGruppe;
		private TextBox txtFilterTag;
		private TextBox txtFilterWert;
		private FramelessImageButton _btnSenden;
		private Label lblBildertransfer;
		private FramelessImageButton btnFirst;
		private FramelessImageButton btnPrev;
		private FramelessImageButton btnNext;
		private FramelessImageButton btnLast;
		private CheckBox chkDetails;
		private FramelessImageButton btnDelete;
		private TabPage tabDatabase;
		private FramelessImageButton btnMailPrioHigh;
		private FramelessImageButton btnMailPrioLow;
		private FramelessImageButton btnMailPrioStandard;
		private FramelessImageButton btnDeleteMail;
		private Label label8;
		private TextBox _txtFtpUserPasswort;
		private Label label7;
		private TextBox _txtFtpUserKennung;
		private Label label6;
		private TextBox _txtFtpServer;
		private TreeView _treeFTP;
		private ListBox _llFTPOptionen;
		private ImageList imageListTreeFtp;
		private SplitContainer splitContainer3;
		private FramelessImageButton btnAdressBuchFTP;
		private FramelessImageButton _btnConnectFTPServer;
		private FramelessImageButton btnAdressbuchMail;
		private FramelessImageButton btnAusfuellenMail;
		private FramelessImageButton btnCancelConnectionFTP;
		private FramelessImageButton _btnUploadFTP;
		private FramelessImageButton _btnDeleteRemoteFileFTP;
		private FramelessImageButton _btnCreateDirectoryFTP;
		private TabPage tabSocialMedia;
		private FramelessImageButton btnRefreshImages;
		private GroupBox groupBox6;
		private Panel pVarianten;
		private GroupBox gbVariante3;
		private TextBox txtKategorieVariante3;
		private Label label15;
		private ComboBox _cbDateiGroesseVariante3;
		private Label label16;
		private ComboBox _cbDateFormatVariante3;
		private Label label17;
		private GroupBox gbVariante8;
		private TextBox txtKategorieVariante8;
		private Label label30;
		private ComboBox _cbDateiGroesseVariante8;
		private Label label31;
		private ComboBox _cbDateFormatVariante8;
		private Label label32;
		private GroupBox gbVariante7;
		private TextBox txtKategorieVariante7;
		private Label label27;
		private ComboBox _cbDateiGroesseVariante7;
		private Label label28;
		private ComboBox _cbDateFormatVariante7;
		private Label label29;
		private GroupBox gbVariante6;
		private TextBox txtKategorieVariante6;
		private Label label24;
		private ComboBox _cbDateiGroesseVariante6;
		private Label label25;
		private ComboBox _cbDateFormatVariante6;
		private Label label26;
		private GroupBox gbVariante5;
		private TextBox txtKategorieVariante5;
		private Label label21;
		private ComboBox _cbDateiGroesseVariante5;
		private Label label22;
		private ComboBox _cbDateFormatVariante5;
		private Label label23;
		private GroupBox gbVariante4;
		private TextBox txtKategorieVariante4;
		private Label label18;
		private ComboBox _cbDateiGroesseVariante4;
		private Label label19;
		private ComboBox _cbDateFormatVariante4;
		private Label label20;
		private GroupBox gbVariante2;
		private TextBox txtKategorieVariante2;
		private Label label12;
		private ComboBox _cbDateiGroesseVariante2;
		private Label label13;
		private ComboBox _cbDateFormatVariante2;
		private Label label14;
		private GroupBox gbVariante1;
		private TextBox txtKategorieVariante1;
		private Label label11;
		private ComboBox _cbDateiGroesseVariante1;
		private Label label9;
		private ComboBox _cbDateFormatVariante1;
		private Label label10;
		private TextBox txtWortVariante1;
		private Label label33;
		private TextBox txtWortVariante3;
		private Label label35;
		private TextBox txtWortVariante2;
		private Label label34;
		private TextBox txtWortVariante8;
		private Label label40;
		private TextBox txtWortVariante7;
		private Label label39;
		private TextBox txtWortVariante6;
		private Label label38;
		private TextBox txtWortVariante5;
		private Label label37;
		private TextBox txtWortVariante4;
		private Label label36;
		private Label label41;
		private TextBox txtExportDateisystemPfad;
		private FolderBrowserDialog folderBrowserDialog;
		private FramelessImageButton _btnExportToFilesystem;
		private CheckBox chkOverwrite;
		private GroupBox groupBox7;
		private CheckBox chkDeleteFolderBeforeExport;
		private GroupBox groupBox5;
		private CheckBox chkUseOriginalFileNames;
		private CheckBox chkSignImages;
		private GroupBox groupBox9;
		private CheckBox chkWriteIPTC;
		private FramelessImageButton btnOpenInExplorer;
		private Panel panel1;
		private Label lblDescription;
		private Label lblHeader;
		private GroupBox groupBox8;
		private RadioButton rbDatenbankExport;
		private RadioButton rdEinfacherDateiExport;
		private ComboBox cbCloudProvider;
		private PictureBox imgGooglDrive;
		private FramelessImageButton _btnConnectCloud;
		private PictureBox imgAmazonS3;
		private GroupBox groupBox10;
		private TextBox txtSchlagwortOriginal;
		private Label label45;
		private TextBox txtKategorieOriginal;
		private Label label46;
		private GroupBox groupBox11;
		private CheckBox chkVariantenGruppieren;
		private FramelessImageButton btnRefresh;
		private FramelessImageButton btnCancelConnectionCloud;
		private FramelessImageButton _btnCreateDirectoryCloud;
		private FramelessImageButton _btnDeleteRemoteFileCloud;
		private FramelessImageButton _btnUploadCloud;
		private SplitContainer splitContainer4;
		private TreeView _treeCloud;
		private ListBox listFilesCloud;
		private PictureBox imgDropBox;
		private Label _lblCurrentUserIdCloud;
		private FramelessImageButton btnAuthenticateUserCloud;
		private TextBox txtEnterCurrentCloudUser;
		private FramelessImageButton btnAcceptCloudUser;
		private TextBox txtEnterAuthCodeCloud;
		private FramelessImageButton btnAcceptAuthCodeCloud;
		private Label _lblAuthenticodeCloud;
		private FramelessImageButton _btnUploadCloudPAI;
		private FramelessImageButton _btnUploadFTPPAI;
		private TableLayoutPanel _tableLayoutPanelSocialMedia;
		private TableLayoutPanel tableLayoutPanel3;
		private Label label44;
		private Label label52;
		private ComboBox cbSocialMediaProvider;
		private Label _lblCurrentUserIdSocialMedia;
		private Label _lblAuthenticodeCloudSocialMedia;
		private TextBox txtEnterCurrentSocialMediaUser;
		private TextBox _txtEnterAuthCodeSocialMedia;
		private PictureBox imgFacebook;
		private PictureBox imgTumblr;
		private ComboBox comboFarbraum;
		private Label label42;
		private ComboBox cbFarbraumVariante1;
		private Label label43;
		private ComboBox cbFarbraumVariante2;
		private Label label53;
		private ComboBox cbFarbraumVariante3;
		private Label label54;
		private ComboBox cbFarbraumVariante4;
		private Label label55;
		private ComboBox cbFarbraumVariante8;
		private Label label59;
		private ComboBox cbFarbraumVariante7;
		private Label label58;
		private ComboBox cbFarbraumVariante6;
		private Label label57;
		private ComboBox cbFarbraumVariante5;
		private Label label56;
		private CheckBox chkCrypt;
		private PictureBox imgTwitter;
		private PictureBox imgFlickr;
		private Label tsLabelInfo;
		private Label tsLabelInfo2;
		private ProgressBar _sbProgress;
		private XGroupBox _groupAll;
		private FramelessImageButton _btnSettings;
		private LinkLabel _llEditConfig;
		private LinkLabel _llEditSignature;
		private LinkLabel _llblVariantenAnpassen;
		private LinkLabel _llDateiSystemOptionenAnpassen;
		private XPanel _panelSocialMedia;
		private FramelessImageButton _tsTipp;
		private FramelessImageButton _btnAuthenticateUserSocialMedia;
		private FramelessImageButton btnAcceptSocialMediaUser;
		private FramelessImageButton _btnConnectSocialMedia;
		private FramelessImageButton _btnCancelConnectionSocialMedia;
		private FramelessImageButton _btnAcceptAuthCodeSocialMedia;
		private FramelessImageButton _btnUploadSocialMedia;
		private FramelessImageButton _btnDecrypt;
		private FramelessImageButton _btnDistributeSocialMedia;
		private FramelessImageButton _tsCancelThread;
		private FramelessImageButton _btnCreateVariants;

		#endregion

		#endregion

		// SW------------------------------------------------------------
		#region == DlgTransferMain ==================================================

		//----------------------------------------------------------------  T 18
		private void ShowCloudProvider()
		{
			// The tracer is disposed when the using block ends, so tracing is closed on normal
			// exit, early return or exception alike; every method below follows the same pattern.
			using (LogManager.GetTracer(Logger))
			{
				// All three logos are hidden first, so at most one is visible afterwards. None is
				// visible if the cloud tab is not active or the provider text matches no case.
				imgDropBox.Visible = false;
				imgAmazonS3.Visible = false;
				imgGooglDrive.Visible = false;

			    // The early return comes after the hiding, so switching to another tab leaves
			    // every cloud logo hidden.
			    if (tabModes.SelectedTab != tabCloud)
			        return;
			    

			    // This is an exact, case-sensitive match on the displayed text, so "Google Drive"
			    // with a space would show no logo.
			    switch (cbCloudProvider.Text)
			    {
			        case "GoogleDrive":
			            imgGooglDrive.Visible = true;
			            break;

			        case "AmazonS3":
			            imgAmazonS3.Visible = true;
			            break;

			        case "DropBox":
			            imgDropBox.Visible = true;
			            break;
			    }
			}
		}

		//----------------------------------------------------------------  T 18
		private void ShowCloudStatus()
		{
			using (LogManager.GetTracer(Logger))
			{
                // Status lines change only while the cloud tab is selected, so other tabs keep
                // their own status text.
                if (tabModes.SelectedTab != tabCloud)
                    return;

                // The count comes from _imageList, e.g. 12 images give "Cloud 12 Bilder".
                tsLabelInfo.Text = "Cloud " + _imageList.Count + " Bilder";
				// When not connected, the reason is appended. If the checks passed but no
				// connection exists yet, the reason is empty and the text ends after "nicht
				// verbunden: ".
				StatusMessage2 = _cloudClient.IsConnected ? "Aktuelles Verzeichnis: " + _cloudWorkingDirectory : "nicht verbunden: " + _currentCloudProblem;
			}
		}

		//----------------------------------------------------------------  T 18
		private void EnableCloudDeleteButton(bool enable)
		{
			using (LogManager.GetTracer(Logger))
			{
				// A false argument always disables deletion, whatever is selected.
				if (!enable)
				{
					_btnDeleteRemoteFileCloud.Enabled = false;
					return; 
				}

				// Any selected entry in the file list is enough to allow deletion.
				if (listFilesCloud.SelectedItems.Count > 0)
				{
					_btnDeleteRemoteFileCloud.Enabled = true;
					return;
				}

				// With nothing selected, deletion is allowed only for a non-root folder whose file
				// list is empty. "/" gives false; "/Sommer" with 0 files gives true; "/Sommer"
				// with 3 files and none selected gives false. The list holds only file names, so
				// subfolders do not count here.
				_btnDeleteRemoteFileCloud.Enabled = _cloudWorkingDirectory != "/" && listFilesCloud.Items.Count == 0;
			}
		}

		#endregion

		#region == wofür ist das gut? ==========================================================

		//----------------------------------------------------------------  T 18
		private void UploadCloud(string path)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The log line is written only after Upload returns, so an upload that throws is
				// not logged as done.
				_cloudClient.Upload(path);
				Logger.Info("Cloud-Upload Datei: " + path);
			}
		}

		//----------------------------------------------------------------  T 18
		private void CloudTransmissionServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Both upload buttons are re-enabled whatever the outcome, so the user can retry
				// after an error or cancel.
				_btnUploadCloud.Enabled = true;
				_btnUploadCloudPAI.Enabled = true;
				// Error is checked before Cancelled, so a failed run reports the exception message
				// even if cancellation was also requested.
				if (e.Error != null)
					StatusMessage2 = "Fehler beim Hochladen: " + e.Error.Message;
				else if (e.Cancelled)
					StatusMessage2 = "Hochladen abgebrochen.";
				else
					StatusMessage2 = _imageList.Count + " Bilder erfolgreich hochgeladen.";

                // Refreshes the file list and tree so uploaded files appear;
                // ShowCloudFolderContent handles its own errors by showing a message and
                // resetting.
                ShowCloudFolderContent();
			}
		}
		#endregion


		#region == CloudMethodes =================================================

		//----------------------------------------------------------------  T 18
		private string GetCloudTreePath(TreeNode nStart)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Recursion walks up to the root first, so the path is assembled from the top
				// down.
				if (nStart.Parent != null)
				{
                    string s = GetCloudTreePath(nStart.Parent);
                    string n = nStart.Text;
                    // Exactly one slash is placed between the parts: parent "/" plus "Sommer"
                    // gives "/Sommer", and "/Sommer" plus "Bilder" gives "/Sommer/Bilder". A slash
                    // is added only when neither side already has one at the join.
                    return s.EndsWith("/")==false && n.StartsWith("/")==false ? s + "/" + n : s + n;

                }

			    // A root node whose text equals _cloudBaseDirectory maps to "/". Any other root
			    // node returns its own text as the path start.
			    if (nStart.Text == _cloudBaseDirectory)
			    {
			        return "/";
			    }

			    return nStart.Text;
			}
		}

		private void OpenCloudFolder(TreeNode node)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Shows the busy cursor and suspends the panel while the remote calls run;
				// disposing it at the end of the block undoes both, even after an exception.
				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					try
					{
						// The field is set before ChangeDir, so if ChangeDir throws, it already
						// holds the new path; the catch then resets the connection.
						_cloudWorkingDirectory = GetCloudTreePath(node);

						_cloudClient.ChangeDir(_cloudWorkingDirectory);
						_treeCloud.SelectedNode = node;

						// Both listings are fetched before the file list is cleared, so a failing
						// remote call leaves the previous list on screen.
						string[] dirs = _cloudClient.GetDirectories();
						string[] files = _cloudClient.GetFileList();

						listFilesCloud.Items.Clear();

						// Only missing child nodes are added, so opening a folder again creates no
						// duplicates. Nodes for folders that no longer exist remotely are not
						// removed.
						foreach (string strNodeName in dirs)
						{
							if (FindNode(node, strNodeName) == null)
							{
								// The key and the text are both the folder name, and 0 is the
								// image index in the tree's image list.
								node.Nodes.Add(strNodeName, strNodeName, 0);
							}
						}

						foreach (string filename in files)
						{
							listFilesCloud.Items.Add(filename);
						}

						// ExpandAll opens the whole subtree below this node, not just its first
						// level.
						node.ExpandAll();

						StatusMessage2 = "Aktuelles Verzeichnis: " + _cloudWorkingDirectory;

						// These lines put the UI into the connected state: Connect is swapped for
						// Cancel, and upload and create-directory are enabled. Only a successful
						// open reaches them.
						_btnConnectCloud.Visible = false;
						btnCancelConnectionCloud.Visible = true;
						_btnUploadCloud.Enabled = true;
						_btnUploadCloudPAI.Enabled = true;
						_btnCreateDirectoryCloud.Enabled = true;
					}
					catch (Exception ex)
					{
						// Any exception from the path build, ChangeDir or the listings ends here:
						// the message names the error, then the connection is reset.
						XMessageBox.Show("Problem beim Cloud-Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
						ResetCloudConnection();
					}
				}
			}
		}

		//----------------------------------------------------------------  T 18
		private void SelectCloudFolder(TreeNode node)
		{
				using (LogManager.GetTracer(Logger))
				{
					using (Suspender.ShowSandTimerAndSuspend(this))
					{
						try
						{
							// When called from TreeCloudAfterSelect, the node is already selected,
							// so this assignment does not change the selection.
							_treeCloud.SelectedNode = node;

							_cloudWorkingDirectory = GetCloudTreePath(node);
							// ChangeDir must run before ShowCloudFolderContent, because that
							// method lists whatever folder the client is currently in.
							_cloudClient.ChangeDir(_cloudWorkingDirectory);
							
							ShowCloudFolderContent();
							EnableCloudDeleteButton(true);
							StatusMessage2 = "Aktuelles Verzeichnis: " + _cloudWorkingDirectory;
						}
						catch (Exception ex)
						{
							XMessageBox.Show("Problem beim Cloud-Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
							ResetCloudConnection();
						}
					}
				}
		}

		//----------------------------------------------------------------  T18
		private void ShowCloudFolderContent()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					// Despite the variable name, this holds the file names of the client's current
					// folder; those files fill the list box.
					string[] dirs = _cloudClient.GetFileList();

					listFilesCloud.Items.Clear();

					foreach (string filename in dirs)
					{
							listFilesCloud.Items.Add(filename);
					}
					// Runs after the list is refilled, so the empty-folder rule in
					// EnableCloudDeleteButton sees the new item count.
					EnableCloudDeleteButton(true);

					// New subfolders are attached under the tree's selected node, so that node
					// must match the client's current folder and must not be null.
					TreeNode n = _treeCloud.SelectedNode;

					// Subfolder names from the same current folder; as in OpenCloudFolder, only
					// names not already present under the node are added.
					string[] pdirs = _cloudClient.GetDirectories();

					foreach (string strNodeName in pdirs)
					{
						if (FindNode(n, strNodeName) == null)
						{
							n.Nodes.Add(strNodeName, strNodeName, 0);
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure in listing or tree update shows the error and resets the cloud
					// connection.
					XMessageBox.Show("Problem beim Cloud-Zugriff: " + Environment.NewLine + "Fehler: " + ex.Message);
					ResetCloudConnection();
				}
			}
		}

		private void TreeCloudAfterSelect(object sender, TreeViewEventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				// Reads SelectedNode rather than e.Node; after a selection change both refer to
				// the same node.
				TreeNode node = _treeCloud.SelectedNode;
				SelectCloudFolder(node);
			}
		}

		private void TreeCloudDoubleClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Double-click opens the folder: it also expands the subtree and sets the
				// connected-state buttons, while a single select only refreshes the content.
				OpenCurrentCloudFolder();
			}
		}

		//----------------------------------------------------------------  T 18
		private void OpenCurrentCloudFolder()
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode node = _treeCloud.SelectedNode;
				OpenCloudFolder(node);
			}
		}

		//----------------------------------------------------------------  T 18
		private void EnableConnectToCloudServer()
		{
			using (LogManager.GetTracer(Logger))
			{
				// While connected, the buttons are left exactly as they are.
				if (_cloudClient.IsConnected)
				{
					return;
				}

				// Buttons are disabled before the checks, so every failed check leaves Connect and
				// upload disabled. Only a full pass re-enables Connect; upload is enabled later in
				// OpenCloudFolder.
				_btnConnectCloud.Enabled = false;
				_btnUploadCloud.Enabled = false;
				_btnUploadCloudPAI.Enabled = false;

			    // Only these two provider texts pass. "AmazonS3" still gets a logo in
			    // ShowCloudProvider but is rejected here with a problem message.
			    if (cbCloudProvider.Text != "GoogleDrive" &&
			        cbCloudProvider.Text != "DropBox")
			    {
			        _currentCloudProblem = "Aktuell wird nur Google Drive oder DropBox unterstützt.";
			        return;
			    }
				
				// The user check reads the label showing the accepted user, not the input text
				// box, so a typed but unaccepted user does not count.
				if (string.IsNullOrEmpty(_lblCurrentUserIdCloud.Text))
				{
					_currentCloudProblem = "Kein Cloud Benutzer angegeben.";
					return;
				}

                // Clears any earlier reason, so ShowCloudStatus does not show a problem that no
                // longer applies.
                _currentCloudProblem = "";

                _btnConnectCloud.Enabled = true;
            }
		}
		#endregion
	}
	#endregion
}

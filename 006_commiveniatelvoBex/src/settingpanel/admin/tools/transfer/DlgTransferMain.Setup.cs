/*
 * Holds the transfer panel's state and the logic that decides which tabs and actions are usable.
 * The constructor runs base setup and then Init. The Load handler builds the grid, creates the
 * image list from the current option controls and loads address autocompletion. It marks the panel
 * as loaded last, which unlocks ActivatePanel and CheckConsistent. Every tab change goes through
 * HandleTabwechsel, which updates the status labels per tab, reruns CheckConsistent and then
 * rewrites the header and description. Network tabs follow the online state, which is applied on
 * Shown and on every later change, marshalled to the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Timers;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    /// <summary>
    /// Main dialog for "transfer" tool.
    /// Images can be sent via eMail, can be exported to filesystem, can be decompressed
    /// </summary>
    public partial class DlgTransferMain : SettingPanelBase
    {
        #region Fields

        /// <summary>
        /// Its ConnectionReset event is wired in RegisterEventHandler, and Init switches it to mock
        /// mode.
        /// </summary>
        readonly IRemoteFilesystem _cloudClient = new RemoteFileSystemWrapper();

        /// <summary>
        /// Colour space copied into the image list when CreateImageList runs; it starts at the
        /// original colour space.
        /// </summary>
        Farbraum _farbraumConvert = Farbraum.Original;

        /// <summary>
        /// Filled by LoadEmailAddresses from numbered registry values and used as the autocomplete
        /// source for the To and Cc fields.
        /// </summary>
        readonly List<IEmailAddress> _lstContacts = new List<IEmailAddress>();
        /// <summary>
        /// Reasons collected by CheckConsistent explaining why transfer is blocked; the list is
        /// cleared at the start of every check.
        /// </summary>
        readonly List<string> _lstMissingInput = new List<string>();

        readonly List<IImageProperty> _lstImageProperties = new List<IImageProperty>();

        bool _mailSentSuccessfull = true;

        string _filterBereich = "";
        string _filterName = "";
        string _filterWert = "";

        /// <summary>
        /// The FTP tab's second status field reads this client's IsConnected to choose between the
        /// working directory and a not-connected notice.
        /// </summary>
        readonly FtpClient _ftpClient = new FtpClient();

        readonly Dictionary<string, PictureBox> _mapSocialMediaProviderIcons = new Dictionary<string, PictureBox>();
        /// <summary>
        /// Fixed list of four provider names.
        /// </summary>
        readonly string[] _socialMediaProviders = {"Facebook", "Twitter", "Flickr", "Tumblr"};
        readonly List<string> _lstSocialMediaProviderForMultiPost = new List<string>();

        readonly IRemoteFilesystem _socialMediaClient = new RemoteFileSystemWrapper();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <c>DlgTransferMain</c>-Klasse.
        /// </summary>
        public DlgTransferMain()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Order matters here. Designer controls are created first, then the four-argument
                // base initialisation runs, then the help topic and user are set. Last comes the
                // parameterless Init, which wires the workers and event handlers to those
                // controls.
                InitializeComponent();
                Init("mivenia_transfer", "mivenia-Classic", "Transfer", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "miveniaTransfer.htm";
                // User is static, so every instance of the dialog shares the most recently
                // assigned user name.
                User = DlgCfgManager.Instanz.CurrentUser;
                Init();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Returns whether we have any kind of network access
        /// </summary>
        public bool IsOnline => NetworkConnectionAvailability.Instanz.IsOnline;

        #region Status field text

        /// <summary>
        /// Text for status-field 1
        /// </summary>
        public string StatusMessage
        {
            // Status field 1 is the same label that HandleTabwechsel also writes directly as
            // tsLabelInfo, so both paths overwrite each other.
            get { return tsLabelInfo.Text; }
            set { tsLabelInfo.Text = value; }
        }

        /// <summary>
        /// Text for status-field 2
        /// </summary>
        public string StatusMessage2
        {
            get { return tsLabelInfo2.Text; }
            set { tsLabelInfo2.Text = value; }
        }

        #endregion

        /// <summary>
        ///   The current user name
        /// </summary>
        public static string User { get; set; }

        public string CompName { get; } = "Signatur";

        public string AppName { get; } = "mivenia-Classic";

        #region Nicht mehr benötigt ???

        /// <summary>
        /// get/set Parameter, detail properties for image data on/off
        /// </summary>
        public bool ShowDetailProperties { get; set; }

        /// <summary>
        /// gibt an, ob Bilder komprimiert übertragen werden sollen
        /// </summary>
        public bool UseCompression { get; set; }

        /// <summary>
        /// gibt an, ob Bilder verschlüsselt übertragen werden sollen
        /// </summary>
        public bool UseEncryption { get; set; }

        /// <summary>
        /// Original Dateinamen übertragen
        /// </summary>
        public bool UseOrigfilenames { get; set; }

        /// <summary>
        /// Mit IPTC-Daten in die Bild-Datei schreiben
        /// </summary>
        public bool WriteIptcData { get; set; }

        #endregion

        #endregion

        #region Event Handlers

        private void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            // Only the link whose address equals the diagnostics link text is handled; any other
            // address leaves the event untouched.
            if (address != "Diagnose und Protokollierung") return;
            // Setting the result to No closes the message box before the dialog switches to the
            // configuration manager panel.
            eventArgs.Result = DialogResult.No;
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
        }

        private void WarnungOriginalDateinamen()
        {
            // Warns only when original file names are on and at least one name occurs more than
            // once among the marked images. For example, a count of 0 returns silently.
            if (!chkUseOriginalFileNames.Checked) return;

            int iDoppelteDateinamen = Core.AnzahlDoppelteOriginalDateinamen;
            if (iDoppelteDateinamen <= 0) return;

            var res = XMessageBox.Show("Es gibt mehrfach vorkommende gleiche Dateinamen." + Environment.NewLine + Environment.NewLine +
                                       "Sie haben die Option 'Originaldateinamen verwenden' ausgewählt, in den aktuell" + Environment.NewLine +
                                       "markierten Bildern kommen " + iDoppelteDateinamen.ToString() + " Dateinamen mehrfach vor." + Environment.NewLine +
                                       "Das würde dazu führen, dass sich unterschiedliche Dateien mit gleichem Namen beim Export überschreiben." + Environment.NewLine + Environment.NewLine +
                                       "Möchten Sie die Option 'Originaldateinamen verwenden' dennoch beibehalten?",
                "Mehrfach vorkommende gleiche Originaldateinamen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "einstSonstige.htm#OriginalDateien");
            if (res == DialogResult.No)
            {
                // Unchecking here raises the checkbox's CheckedChanged handler registered in
                // RegisterEventHandler, just as a user click would.
                chkUseOriginalFileNames.Checked = false;
            }
        }

        #endregion

        #region Methods

        public override void UpdateFromRegistry()
        {
        }

        private void LoadEmailAddresses()
        {
            _lstContacts.Clear();
            // Each numbered registry value is split on '|', and the first and second parts are
            // passed to EmailAddress in that order; for example, "A|B" becomes EmailAddress("A",
            // "B").
            IEnumerable<String> lstNumberedMailAdresses = RegistryAccessor.HKCUReadNumberedValues(MiveniaRegistryKey, MiveniaTransferMailPrefix);
            foreach (String sMailEntry in lstNumberedMailAdresses)
            {
                var mailParts = sMailEntry.Split('|');
                _lstContacts.Add(new EmailAddress(mailParts[0], mailParts[1]));
            }

            // One collection holds the Email of every contact and is shared by the To and Cc
            // boxes, so both suggest the same addresses. Each call rebuilds it from scratch.
            var autoComplete = new System.Windows.Forms.AutoCompleteStringCollection();
            foreach (var eMail in _lstContacts)
            {
                autoComplete.Add(eMail.Email);
            }

            // Suggest mode shows matching addresses in a drop-down without completing the typed
            // text inline.
            txtAn.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtAn.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAn.AutoCompleteCustomSource = autoComplete;

            txtCc.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtCc.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCc.AutoCompleteCustomSource = autoComplete;
        }

        private void CreateImageList()
        {
            // The new list receives FormatImage, and its count events re-run the social media
            // setup. Its conversion options are copied once from the current control state, so
            // each later option change must update the list separately.
            _imageList = new TransferImageList(FormatImage);
            _imageList.ProgressChanged += ImageListProgressChanged;
            _imageList.CountChanged += ImageListCountChanged;

            _imageList.Dateiformat = comboDateiformat.Text;
            _imageList.Farbraum = _farbraumConvert;
            _imageList.Dateigroesse = comboDateigroesse.Text;
            _imageList.OriginalDateinamenVerwenden = chkUseOriginalFileNames.Checked;
            _imageList.Verschluesseln = chkCrypt.Checked;
            _imageList.Signieren = chkSignImages.Checked;
            _imageList.IptcDaten = chkWriteIPTC.Checked;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Order matters here. The image list must exist before HandleTabwechsel reads its
                // count, and _loaded is set last. This keeps ActivatePanel and CheckConsistent
                // inert until the whole setup has run.
                InitGrid();

                UpdateTooltips();

                InitSocialMediaProviders();

                ToogleFilter();

                CreateImageList();

                InitSocialMedia();
                EnablePositionButtons();

                HandleTabwechsel();
                cbCloudProvider.Text = "GoogleDrive";

                ShowImageProperties(0);

                // Versenden-Button korrekt anzeigen
                btnMailPrioStandard.Visible = true;
                btnMailPrioHigh.Visible = false;
                btnMailPrioLow.Visible = false;

                ReadVariantenSettings();

                // Applies connectivity as known at load time; OnShown applies it again and
                // subscribes to later changes.
                EnableTabs(IsOnline);

                LoadEmailAddresses();

                _loaded = true;
            }
        }

        private void ImageListCountChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Every change in the image count re-runs the social media setup.
                InitSocialMedia();
            }
        }

        private bool CheckDiskSpace(bool showMessage = true)
        {
            using (LogManager.GetTracer(Logger))
            {
                string sDrive = _imageList.ArbeitsVerzeichnis;
                long nFreeBytes = DiskInspector.GetTotalFreeSpace(sDrive, DiskInspector.DataUnit.Byte);
                // The check requires twice the total image size to be free on the working
                // directory's drive. For example, 300 MB of images pass with 600 MB free and fail
                // with 599 MB free.
                long needed = _imageList.SizeImagesBytes * 2;

                if (needed <= nFreeBytes) return true;
                // A negative free-space value means the size could not be determined, and the
                // check then passes. This branch is only reached when the free value is below the
                // need.
                if (nFreeBytes < 0)
                {
                    // bei Netzlaufwerken ggf. keinen Wert ermittelbar => keine Prüfung
                    Logger.WarnFormat("Vom Netzlaufwerk {0} konnte der freie Speicherplatz nicht ermittelt werden." +
                    "Darum erfolgt keine Kapazitätsprüfung vor der grafischen Konvertierung.", sDrive);
                    return true;
                }

                // CheckConsistent passes false so it can record the reason silently instead of
                // showing this dialog.
                if (showMessage)
                {
                    XMessageBox.Show(this, "Im mivenia Arbeitsverzeichnis steht nicht genug freier Speicherplatz zur Verfügung." + Environment.NewLine +
                        "Bitte reduzieren Sie entweder die Menge der markierten Bilder oder vergrößern Sie" + Environment.NewLine +
                        "den Speicherplatz auf der Festplatte (mittels Datenbank-Administration-Bildverzeichnisse verwalten)" + Environment.NewLine +
                        "und versuchen es erneut.", "Festplattenkapazität erschöpft", MessageBoxButtons.OK, MessageBoxIcon.Stop, false, "hauptmas.htm#Bildverzeichnisprüfen");
                }
                return false;
            }
        }

        private bool CheckEmptyImageList()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Besides returning the result, this toggles the whole tab control. When the list
                // is empty, it also replaces the description with refresh instructions.
                if (_imageList.Count == 0)
                {
                    tabModes.Enabled = false;
                    lblDescription.Text =
                        @"Es wurden keine Bilder im Arbeitsverzeichnis gefunden. Bitte aktualisieren Sie die Ansicht durch Klick auf die Schaltfläche rechts oben im Infobereich: Liste der markierten Bilder zu (neuen) Markierungen aktualisieren";
                    return false;
                }
                tabModes.Enabled = true;
                return true;
            }
        }

        private bool CheckConsistent()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first means the list only holds reasons from the latest run. Before the
                // panel has loaded, the check passes with an empty list.
                _lstMissingInput.Clear();

                if (!_loaded) return true;

                bool consistent = true;
                // Permission and network are both tested, so either one or both reasons can be
                // recorded in a single run.
                if (!Core.CurrentUserMayUseTransfer)
                {
                    _lstMissingInput.Add("Es fehlt die Berechtigung, mivenia Transfer zu verwenden");
                    consistent = false;
                }

                if (!IsOnline)
                {
                    _lstMissingInput.Add("Die Anwendung hat keine Netzwerkverbindung");
                    consistent = false;
                }

                // Disk space and an empty list are only tested when permission and network are
                // present. A failed earlier test therefore hides these two reasons from the list.
                if (consistent)
                {
                    // With showMessage false, a shortage is recorded here rather than shown as a
                    // dialog.
                    if (!CheckDiskSpace(false))
                    {
                        _lstMissingInput.Add("Im mivenia Arbeitsverzeichnis steht nicht genug freier Speicherplatz zur Verfügung.");
                        consistent = false;
                    }
                    if (!CheckEmptyImageList())
                    {
                        _lstMissingInput.Add("Es wurden keine Bilder im Arbeitsverzeichnis gefunden.");
                        consistent = false;
                    }
                }

                // The tip element is visible exactly when something is inconsistent.
                _tsTipp.Visible = !consistent;

                if (consistent) return true;

                // On failure every export, upload, send and connect button is disabled. On success
                // this method returns earlier and leaves the buttons' state unchanged.
                _btnExportToFilesystem.Enabled = false;
                _btnDecrypt.Enabled = false;
                _btnCreateVariants.Enabled = false;

                _btnSenden.Enabled = false;
                _btnUploadCloud.Enabled = false;
                _btnUploadCloudPAI.Enabled = false;
                _btnUploadFTP.Enabled = false;
                _btnUploadFTPPAI.Enabled = false;
                _btnUploadSocialMedia.Enabled = false;
                _btnAuthenticateUserSocialMedia.Enabled = false;
                _btnDistributeSocialMedia.Enabled = false;

                _btnConnectCloud.Enabled = false;
                _btnConnectFTPServer.Enabled = false;
                _btnConnectSocialMedia.Enabled = false;
                return false;
            }
        }

        /// <summary>
        ///   eventhandler registrieren
        /// </summary>
        private void RegisterEventHandler()
        {
            using (LogManager.GetTracer(Logger))
            {
                // KeyPreview lets the form's KeyDown handler see keys before the focused control
                // does.
                KeyPreview = true;

                Load += OnLoad;
                KeyDown += FormMainKeyDown;
                // Shown ends up with two handlers: this one, added first, and OnShown, added later
                // by Init.
                Shown += DlgTransferMainShown;

                tabModes.SelectedIndexChanged += TabModesSelectedIndexChanged;

                comboDateiformat.SelectedIndexChanged += ComboDateiformatSelectedIndexChanged;
                comboDateigroesse.SelectedIndexChanged += ComboDateigroesseSelectedIndexChanged;

                comboFarbraum.SelectedIndexChanged += ComboFarbraumSelectedIndexChanged;

                chkUseOriginalFileNames.CheckedChanged += ChkUseOriginalFileNamesCheckedChanged;
                chkCrypt.CheckedChanged += ChkCryptCheckedChanged;
                chkWriteIPTC.CheckedChanged += ChkWriteIptcCheckedChanged;

                _treeFTP.AfterSelect += TreeFtpAfterSelect;
                _treeFTP.DoubleClick += TreeFtpDoubleClick;

                // Each of the three remote clients reports connection resets to its own handler,
                // so a reset on one tab does not touch the others.
                _ftpClient.ConnectionReset += FtpClientConnectionReset;

                txtEnterAuthCodeCloud.KeyDown += TxtEnterAuthCodeKeyDown;
                txtEnterCurrentCloudUser.KeyDown += TxtEnterCurrentCloudUserKeyDown;
                txtEnterCurrentSocialMediaUser.KeyDown += TxtEnterCurrentSocialMediaUserKeyDown;

                _treeCloud.AfterSelect += TreeCloudAfterSelect;
                _treeCloud.DoubleClick += TreeCloudDoubleClick;

                _cloudClient.ConnectionReset += CloudClientConnectionReset;

                _socialMediaClient.ConnectionReset += SocialMediaClientConnectionReset;

                _panelSocialMedia.MouseEnter += PanelSocialMediaMouseEnter;

                _llFTPOptionen.Leave += ListBox1Leave;
                _llFTPOptionen.SelectedIndexChanged += ListBox1SelectedIndexChanged;

                listFilesCloud.Leave += ListFilesCloudLeave;
                listFilesCloud.SelectedIndexChanged += ListFilesCloudSelectedIndexChanged;

                cbCloudProvider.SelectedIndexChanged += CbCloudProviderSelectedIndexChanged;
                cbSocialMediaProvider.SelectedIndexChanged += CbSocialMediaProviderSelectedIndexChanged;

                imgAmazonS3.Click += ImgAmazonS3Click;
                imgGooglDrive.Click += ImgGooglDriveClick;
                imgDropBox.Click += ImgDropBoxClick;

                imgFacebook.Click += ImgFacebookClick;
                imgTumblr.Click += ImgTumblrClick;
                imgTwitter.Click += ImgTwitterClick;
                imgFlickr.Click += ImgFlickrClick;

                // Settings changed elsewhere reach this panel through the singleton's two events,
                // one for connection settings and one for everything else.
                MiveniaTransferSettings.Instance.ConnectionSettingsChanged += ApplicationConnectionSettingsChanged;
                MiveniaTransferSettings.Instance.OtherSettingsChanged += OtherApplicationSettingsChanged;
            }
        }

        private void DlgTransferMainShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The duplicate-name warning is shown once, when the form is first displayed,
                // using the current checkbox state.
                WarnungOriginalDateinamen();
            }
        }

        private void PanelSocialMediaMouseEnter(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _panelSocialMedia.Focus();
            }
        }

        /// <summary>
        ///   link öffnen
        /// </summary>
        /// <param name="url"></param>
        private void OpenLink(string url)
        {
            using (LogManager.GetTracer(Logger))
            {
                // When online, the URL is opened through the shell's default handler; otherwise
                // the user only gets an information message.
                if (IsOnline)
                {
                    System.Diagnostics.Process.Start(url);
                    return;
                }
                XMessageBox.Show(
                    "Es besteht keine Internetverbindung." + Environment.NewLine +
                    "Ohne Internetverbindung kann auf die gewünschte Webseite nicht zugrgriffen werden.",
                    "Keine Internetverbindung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void TabModesSelectedIndexChanged(object sender, EventArgs e)
        {
            HandleTabwechsel();
        }

        private void ShowInfosForTabFunction()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Tabs are matched by caption text against constants, and an unmatched caption
                // falls back to using the caption itself as the header. Network tabs show the
                // no-web-access warning instead of their instructions while offline.
                switch (tabModes.SelectedTab.Text)
                {
                    case TabDaten:
                        lblHeader.Text = @"Bestimmen der Bildmenge zum Transfer";
                        lblDescription.Text = "Wählen Sie die Größe, das Format und zusätzliche Optionen zur Verarbeitung der zu übertragenden Bilder. Schließen Sie einzelne Bilder durch Klick auf die Schaltfläche X vom Transfer aus.";
                        break;
                    case TabEmail:
                        lblHeader.Text = "Bildversand per EMail";
                        if (!IsOnline)
                        {
                            lblDescription.Text = NowWebAccessWarning;
                        }
                        else
                        {
                            lblDescription.Text = "Wählen Sie Adressaten aus dem Adressbuch, die Priorität und generieren Sie die EMails, um die Bilder im gewählten Format und Auflösung zu versenden.";
                        }
                        break;
                    case TabFtp:
                        lblHeader.Text = "FTP Server Ablage";
                        if (!IsOnline)
                        {
                            lblDescription.Text = NowWebAccessWarning;
                        }
                        else
                        {
                            lblDescription.Text =
                                "Wählen Sie den FTP Server aus dem Adressbuch und stellen Sie eine Verbindung her. Öffnen Sie auf dem FTP Server Verzeichnisse mittels Doppelklick, um die Bilder dort hochzuladen.";
                        }
                        break;
                    case TabCloud:
                        lblHeader.Text = "Ablage in der Cloud";
                        lblDescription.Text = !IsOnline ? NowWebAccessWarning : "Wählen Sie einen Cluod-Anbieter und übertragen Sie die Bilder in ein gewähltes Verzeichnis.";
                        break;
                    case TabSocialMedia:
                        lblHeader.Text = "Ablage in ein soziales Netzwerk";
                        lblDescription.Text = !IsOnline ? NowWebAccessWarning : "Wählen Sie ein soziales Netzwerk und posten Sie Ihre Bilder zusammen mit dem Kommentar aus Autor, Schlagworten, abgebildeten Person, Copyright Notiz, Ortsangaben und mehr.";
                        break;
                    case TabDateisystem:
                        lblHeader.Text = "Export in ein Verzeichnis im Dateisystem";
                        lblDescription.Text = "Wählen Sie einen Zielordner auf dem lokalen Computer oder im Netzwerk, um die Bilder dorthin zu exportieren.";
                        break;
                    case TabDatenbank:
                        lblHeader.Text = "Erstellen von Bildvarianten in der Datenbank";
                        lblDescription.Text = "Definieren Sie das Format und die Größe der Varianten. Legen Sie ggf. ein zusätzliches Schlagwort und eine Kategorie pro Variante fest und duplizieren Sie die markierten Bilder.";
                        break;
                    case TabEinstellungen:
                        lblHeader.Text = TabEinstellungen;
                        lblDescription.Text = "Legen Sie die Einstellungen zu den verschiedenen Übermittlungsoperationen fest. Diese werden für den nächsten Programmstart gespeichert.";
                        break;
                    default:
                        lblHeader.Text = tabModes.SelectedTab.Text;
                        lblDescription.Text = @"...";
                        break;
                }
            }
        }

        private void HandleTabwechsel()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The refresh button and provider icons are hidden first, so each tab branch below
                // only has to show what it needs.
                btnRefresh.Visible = false;

                imgAmazonS3.Visible = false;
                imgGooglDrive.Visible = false;
                imgDropBox.Visible = false;

                HideSocialNetworkProviderIcon();

                // Daten?
                if (tabModes.SelectedTab == tabDaten)
                {
                    tsLabelInfo.Text = string.Empty;
                    btnRefresh.Visible = true;
                    // und evtl. neues Format zeigen
                    lblBildertransfer.Text = "Es werden " + _imageList.Count + " Bilder übertragen.";
                    // InvariantCulture keeps the count free of culture-specific digit formatting.
                    StatusMessage = @"Transfermenge: " + _imageList.Count.ToString(CultureInfo.InvariantCulture);
                    StatusMessage2 = string.Empty;
                    ReadVariantenSettings();
                }

                // Email?
                if (tabModes.SelectedTab == tabMail)
                {
                    // The mail branch sets status field 1 but leaves status field 2 unchanged.
                    tsLabelInfo.Text = @"Email " + _imageList.Count.ToString() + @" Bilder";
                    EnableSendButton();
                }

                // Cloud?
                if (tabModes.SelectedTab == tabCloud)
                {
                    ShowCloudProvider();
                    ShowCloudStatus();
                }

                // SocialMedia?
                if (tabModes.SelectedTab == tabSocialMedia)
                {
                    ShowSocialNetworkProvider();
                    ShowSocialMediaStatus();
                }

                // FTP?
                if (tabModes.SelectedTab == tabFTP)
                {
                    tsLabelInfo.Text = @"FTP " + _imageList.Count.ToString() + @" Bilder";
                    // Status field 2 shows the FTP working directory while connected and a
                    // not-connected notice otherwise.
                    StatusMessage2 = _ftpClient.IsConnected
                        ? "Aktuelles Verzeichnis: " + _ftpWorkingDirectory
                        : @"nicht verbunden";
                    EnableConnectToFtpServer();
                }

                // Dateisystem?
                if (tabModes.SelectedTab == tabFileSystem)
                {
                    tsLabelInfo.Text = @"Dateisystem " + _imageList.Count.ToString() + @" Bilder";
                    StatusMessage2 = string.Empty;
                    // The file system branch also clears status field 2 and validates the export
                    // path each time the tab is entered.
                    CheckExportPath();
                }

                // Datenbank?
                if (tabModes.SelectedTab == tabDatabase)
                {
                    tsLabelInfo.Text = @"Datenbank " + _imageList.Count.ToString() + @" Bilder";
                    StatusMessage2 = string.Empty;
                }

                // CheckConsistent runs before ShowInfosForTabFunction, so the tab's own
                // description overwrites any text that CheckEmptyImageList put there.
                CheckConsistent();
                ShowInfosForTabFunction();
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Subscribes once and then applies the current state immediately, so the tabs do
                // not wait for the first change event.
                NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += OnOnlineStateChanged;
                OnOnlineStateChanged(IsOnline);
            }
        }

        private void OnOnlineStateChanged(bool bIsOnline)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableTabs(bIsOnline);
            }
        }

        private void EnableTabs(bool bIsOnline)
        {
            // When called off the UI thread, the call is queued to the UI thread with the same
            // argument. This invocation then returns without touching any controls.
            if (tabSocialMedia.InvokeRequired)
            {
                tabSocialMedia.BeginInvoke(new SetEnabledDelegate(EnableTabs), bIsOnline);
                return;
            }

            // Only the four network tabs follow connectivity; the data, file system, database and
            // settings tabs are not changed here.
            tabCloud.Enabled = bIsOnline;
            tabFTP.Enabled = bIsOnline;
            tabMail.Enabled = bIsOnline;
            tabSocialMedia.Enabled = bIsOnline;
        }
        #endregion

    }
}

/*
 * Holds the transfer options (mail, FTP, cloud and social-media credentials, plus display and
 * hashtag flags) in one lazily created shared instance. The values come from the configuration
 * store through Core.CfgGet* calls, using the static User and AppName and the "Transfer" section.
 * The private constructor loads everything through UpdateFromSettings, and the static Update
 * reloads the same instance later; both write fields directly, so neither raises an event. Most
 * property setters compare the new value with the current one and, only on a real change, store it
 * and raise ConnectionSettingsChanged or OtherSettingsChanged. This class has no member that
 * writes values back to the store. Dispose drops the cached instance, so the next read of Instance
 * reloads from the store.
 */
using System;
using System.Windows.Forms;

using com.mivenia.core;


namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    /// IDisposable is implemented only to clear the shared instance; the object holds no unmanaged
    /// resources and no store handles.
    /// </summary>
    public class MiveniaTransferSettings : IDisposable
    {
        /// <summary>
        /// Handlers get no arguments, so a listener has to read the properties it cares about again
        /// after being notified.
        /// </summary>
        public delegate void ConnectionSettingsChangedEvent();
        /// <summary>
        /// Backing delegate for the custom event accessors below; it is null while no handler is
        /// attached, which the invoke helpers allow for with a null-conditional call.
        /// </summary>
        private ConnectionSettingsChangedEvent _connectionSettingsChanged;
        public event ConnectionSettingsChangedEvent ConnectionSettingsChanged
        {
            // The add accessor removes the handler before adding it, so subscribing the same
            // handler twice leaves exactly one copy: after two adds of h, the list holds h once
            // and it runs once per change.
            add
            {
                if (_connectionSettingsChanged != null)
                {
                    // Removing a handler that is not in the list leaves the delegate unchanged, so
                    // this step is harmless for a first subscription and only matters for repeats.
                    _connectionSettingsChanged -= value;
                }
                _connectionSettingsChanged += value;
            }
            // Unsubscribing when nothing is attached does nothing; removing the last handler sets
            // the backing field back to null.
            remove
            {
                if (_connectionSettingsChanged != null)
                {
                    _connectionSettingsChanged -= value;
                }
            }
        }

        /// <summary>
        /// Same duplicate-suppressing accessor pattern as ConnectionSettingsChanged; it is raised
        /// by the social-media display and hashtag setters rather than by credential or mail
        /// setters.
        /// </summary>
        public delegate void OtherSettingsChangedEvent();
        private OtherSettingsChangedEvent _otherSettingsChanged;
        public event OtherSettingsChangedEvent OtherSettingsChanged
        {
            add
            {
                if (_otherSettingsChanged != null)
                {
                    _otherSettingsChanged -= value;
                }
                _otherSettingsChanged += value;
            }
            remove
            {
                if (_otherSettingsChanged != null)
                {
                    _otherSettingsChanged -= value;
                }
            }
        }

        /// <summary>
        /// Cached instance returned by Instance; Dispose sets it back to null, and the next read of
        /// Instance then builds a new one.
        /// </summary>
        private static MiveniaTransferSettings _singleInstance;
        
        /// <summary>
        /// Apart from _emailShowDetailMetadata, every field in this block is overwritten by
        /// UpdateFromSettings during construction.
        /// </summary>
        bool _emailSslVerwenden = false;

        bool _emailShowMiveniaMetadata = false;
        bool _emailShowIptcMetadata = false;
        bool _emailShowExifMetadata = false;
        bool _emailShowFileMetadata = false;
        bool _emailShowDetailMetadata = false;

        /// <summary>
        /// The FTP, cloud and social-media fields below start empty or false, but
        /// UpdateFromSettings assigns every one of them during construction, so these initializers
        /// are replaced before any caller can read them.
        /// </summary>
        string _ftpServer = "";
        string _ftpUsername = "";
        string _ftpUserPassword = "";
        bool _ftpModusBinaer = false;

        /// <summary>
        /// Cloud client id and secret pairs; their setters raise ConnectionSettingsChanged because
        /// they change how a connection is made.
        /// </summary>
        string _cloudGoogleClientId = "";
        string _cloudGoogleClientSecret = "";
        string _cloudDropBoxAppId = "";
        string _cloudDropBoxAppSecret = "";

        string _socialMediaFacebookClientId = "";
        string _socialMediaFacebookClientSecret = "";

        string _socialMediaTwitterConsumerKey = "";
        string _socialMediaTwitterConsumerSecret = "";
        string _socialMediaTwitterAccessToken = "";
        string _socialMediaTwitterAccessTokenSecret = "";

        string _socialMediaFlickrClientId = "";
        string _socialMediaFlickrClientSecret = "";

        string _socialMediaTumblrClientId = "";
        string _socialMediaTumblrClientSecret = "";
        string _socialMediaTumblrBlogname = "";

        /// <summary>
        /// Hashtag switches read from the store; their setters raise OtherSettingsChanged, not the
        /// connection event.
        /// </summary>
        bool _socialMediaKategorienAlsHashtag = false;
        bool _socialMediaOrteAlsHashtag = false;
        bool _socialMediaSchlagworteAlsHashtag = false;

        /// <summary>
        /// Flags for which picture details are shown in social-media posts; all eight are loaded in
        /// UpdateFromSettings and raise OtherSettingsChanged when set.
        /// </summary>
        bool _socialMediaShowAutor = false;
        bool _socialMediaShowPersons = false;
        bool _socialMediaShowLocations = false;
        bool _socialMediaShowKeywords = false;
        bool _socialMediaShowCategories = false;
        bool _socialMediaShowDescription = false;
        bool _socialMediaShowCopyright = false;
        bool _socialMediaShowFooter = false;

        string _socialMediaCopyright = "";
        string _socialMediaFooter = "";

        /// <summary>
        /// Runs the handlers synchronously on the setter's thread; if a handler throws, the
        /// exception leaves the setter after the field has already been updated.
        /// </summary>
        private void OnOtherSettingsChanged()
        {
            _otherSettingsChanged?.Invoke();
        }

        /// <summary>
        /// Same as OnOtherSettingsChanged, but for settings that affect mail, FTP, cloud or
        /// social-media logins.
        /// </summary>
        private void OnConnectionSettingsChanged()
        {
            _connectionSettingsChanged?.Invoke();
        }

        /// <summary>
        /// Field initializers run before this constructor body, even those declared below it, so
        /// UpdateFromSettings overwrites the defaults rather than being overwritten by them.
        /// </summary>
        private MiveniaTransferSettings()
        {
            UpdateFromSettings();
        }

        /// <summary>
        /// The first read builds the instance and loads it from the store. Because the constructor
        /// uses User and AppName, both must be assigned before this getter is first used.
        /// </summary>
        public static MiveniaTransferSettings Instance
        {
            get
            {
                // The ?? check creates the instance only when the cache is null; no lock is taken
                // around this step.
                return _singleInstance ?? (_singleInstance = new MiveniaTransferSettings());
            }
        }

        /// <summary>
        /// Reloads every stored value into the existing instance, creating it first if needed.
        /// Fields are written directly, so subscribers are not notified of reloaded values and must
        /// re-read them.
        /// </summary>
        public static void Update()
        {
            Instance.UpdateFromSettings();
        }

        /// <summary>
        /// Reads each value with Core.CfgGetString, CfgGetInt or CfgGetBool under User, AppName and
        /// the "Transfer" section, one key per field. The store is only read here; in-memory
        /// changes made through setters are lost on the next call.
        /// </summary>
        private void UpdateFromSettings()
        {
            // The pass phrase is stored as read, without the Trim and empty check that the
            // DatenPassPhase setter applies.
            _datenCryptKey = Core.CfgGetString(User, AppName, "Transfer", "_txtPassPhraseZurVerschluesselung");

            // These two reads pass 5 as an explicit fallback, the same value as the field
            // initializers.
            _emailMaxCountImagesPerMail = Core.CfgGetInt(User, AppName, "Transfer", "_txtMaximaleAnzahlBilderProMail", 5);
            _emailMaxSizeAttachmentsInMbPerMail = Core.CfgGetInt(User, AppName, "Transfer", "_txtMaximaleGroesseDateiAnhang", 5);

            _emailAbsender = Core.CfgGetString(User, AppName, "Transfer", "_txtAbsenderName");
            _emailAnrede = Core.CfgGetString(User, AppName, "Transfer", "_txtAnrede");

            _emailAdresse = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailAdresse");
            _emailBenutzername = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailBenutzerName");
            _emailPasswort = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailPasswort");
            _emailPostausgangsserver = Core.CfgGetString(User, AppName, "Transfer", "_txtPostausgangServer");
            _emailGrussFloskel = Core.CfgGetString(User, AppName, "Transfer", "_txtGrussFloskel");

            _emailShowMiveniaMetadata = Core.CfgGetBool(User, AppName, "Transfer", "_chkMiveniaMetadatenAnzeigen");
            _emailShowIptcMetadata = Core.CfgGetBool(User, AppName, "Transfer", "_chkIptcDatenAnzeigen");
            _emailShowFileMetadata = Core.CfgGetBool(User, AppName, "Transfer", "_chkDateiMetaDatenAnzeigen");
            // The Exif check box key fills the Exif flag. _emailShowDetailMetadata is not read
            // anywhere in this method, so it stays false until its setter is used.
            _emailShowExifMetadata = Core.CfgGetBool(User, AppName, "Transfer", "_chkExifMetaDatenAnzeigen");
            _emailSslVerwenden = Core.CfgGetBool(User, AppName, "Transfer", "_chkSslVerwenden");
            // Unlike the two mail limits, the SSL port read passes no fallback, so the initializer
            // value 587 is replaced by whatever this overload of CfgGetInt returns.
            _emailSslPort = Core.CfgGetInt(User, AppName, "Transfer", "_txtSslPort");

            // The five footer lines go through their auto-properties, which raise no event, so the
            // order of these assignments has no side effects.
            EmailFooter1 = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter1");
            EmailFooter2 = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter2");
            EmailFooter3 = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter3");
            EmailFooter4 = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter4");
            EmailFooter5 = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter5");

            // FTP connection values are loaded straight into fields; FtpServer and the other FTP
            // setters are bypassed here, so ConnectionSettingsChanged is not raised.
            _ftpServer = Core.CfgGetString(User, AppName, "Transfer", "_txtServerName");
            _ftpUsername = Core.CfgGetString(User, AppName, "Transfer", "_txtBenutzerName");
            _ftpUserPassword = Core.CfgGetString(User, AppName, "Transfer", "_txtPasswort");
            // Timeout and port are read without a fallback, as with the SSL port, so the
            // initializers 10 and 21 are replaced by the returned values.
            _ftpTimeoutSeconds = Core.CfgGetInt(User, AppName, "Transfer", "_txtTimeOut");
            _ftpPort = Core.CfgGetInt(User, AppName, "Transfer", "_txtPort");
            _ftpModusBinaer = Core.CfgGetBool(User, AppName, "Transfer", "_chkBinaerModus");

            _cloudGoogleClientId = Core.CfgGetString(User, AppName, "Transfer", "_txtGoogleClientId");
            _cloudGoogleClientSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtGoogleClientSecret");

            _cloudDropBoxAppId = Core.CfgGetString(User, AppName, "Transfer", "_txtDropBoxAppId");
            _cloudDropBoxAppSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtDropBoxAppSecret");

            // The display flags are read in a different order from their field declarations; the
            // order is irrelevant because each read is independent and no events fire.
            _socialMediaShowAutor = Core.CfgGetBool(User, AppName, "Transfer", "_chkBildautorAnzeigen");
            _socialMediaShowPersons = Core.CfgGetBool(User, AppName, "Transfer", "_chkAbgebildetePersonenAnzeigen");
            _socialMediaShowKeywords = Core.CfgGetBool(User, AppName, "Transfer", "_chkSchlagworteAnzeigen");
            _socialMediaShowLocations = Core.CfgGetBool(User, AppName, "Transfer", "_chkOrtsangabenAnzeigen");
            _socialMediaShowCategories = Core.CfgGetBool(User, AppName, "Transfer", "_chkKategorienAnzeigen");
            _socialMediaShowDescription = Core.CfgGetBool(User, AppName, "Transfer", "_chkBildBeschreibungAnzeigen");
            _socialMediaShowFooter = Core.CfgGetBool(User, AppName, "Transfer", "_chkFussZeileAnzeigen");

            _socialMediaShowCopyright = Core.CfgGetBool(User, AppName, "Transfer", "_chkCopyrightNotizAnzeigen");
            _socialMediaCopyright = Core.CfgGetString(User, AppName, "Transfer", "_txtCopyrightNotiz");
            _socialMediaFooter = Core.CfgGetString(User, AppName, "Transfer", "_txtFusszeile");

            // Credential pairs for each service; the store keys differ in wording from the field
            // names, so the key string, not the property name, decides which stored entry fills
            // each field.
            _socialMediaFacebookClientId = Core.CfgGetString(User, AppName, "Transfer", "_txtFacebookClientId");
            _socialMediaFacebookClientSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtFacebookClientSecret");

            _socialMediaFlickrClientId = Core.CfgGetString(User, AppName, "Transfer", "_txtFlickrSchluessel");
            _socialMediaFlickrClientSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtFlickrGeheimerSchluessel");

            _socialMediaTwitterConsumerKey = Core.CfgGetString(User, AppName, "Transfer", "_txtTwitterConsumerKey");
            _socialMediaTwitterConsumerSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtTwitterConsumerSecret");
            _socialMediaTwitterAccessToken = Core.CfgGetString(User, AppName, "Transfer", "_txtTwitterAccessToken");
            _socialMediaTwitterAccessTokenSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtTwitterAccessTokenSecret");

            _socialMediaTumblrClientId = Core.CfgGetString(User, AppName, "Transfer", "_txtTumblrSchluessel");
            _socialMediaTumblrClientSecret = Core.CfgGetString(User, AppName, "Transfer", "_txtTumblrGeheimerSchluessel");
            _socialMediaTumblrBlogname = Core.CfgGetString(User, AppName, "Transfer", "_txtTumblrBlogname");

            // The hashtag flags are read from keys with Twitter in their names but fill the
            // general social-media hashtag fields.
            _socialMediaKategorienAlsHashtag = Core.CfgGetBool(User, AppName, "Transfer", "_chkTwitterKategorienMitHashTag");
            _socialMediaOrteAlsHashtag = Core.CfgGetBool(User, AppName, "Transfer", "_chkTwitterOrteMitHashTag");
            _socialMediaSchlagworteAlsHashtag = Core.CfgGetBool(User, AppName, "Transfer", "_chkTwitterSchlagworteMitHashTag");
        }

        /// <summary>
        /// Shared by all instances and used as the first two arguments to every Core.CfgGet* call;
        /// changing them has no effect until Update runs or a new instance is created.
        /// </summary>
        public static string User { set; get; }
        public static string AppName { set; get; }

        /// <summary>
        /// Defaults declared here still apply before the constructor runs, but UpdateFromSettings
        /// assigns each of these fields, so they are not visible after construction.
        /// </summary>
        string _datenCryptKey = "Standard Key Phrase zur Verschlüsselung";
        int _emailMaxCountImagesPerMail = 5;
        int _emailMaxSizeAttachmentsInMbPerMail = 5;
        int _emailSslPort = 587;

        string _emailAbsender = "Ihr Name";
        string _emailAnrede = "Hallo ";

        string _emailAdresse = "ihrname@ihrserver.de";
        string _emailBenutzername = "benutzername";
        string _emailPasswort = "geheim";
        string _emailPostausgangsserver = "smtp.1und1.de";
        string _emailGrussFloskel = "Mit freundlichen Grüßen,";

        int _ftpTimeoutSeconds = 10;
        int _ftpPort = 21;

        /// <summary>
        /// Unlike the other settings, this property raises no event, so listeners are not told when
        /// the pass phrase changes.
        /// </summary>
        public string DatenPassPhase
        {
            get
            {
                return _datenCryptKey;
            }
            set
            {
                // Null and empty values are ignored and the old key is kept. Any other value is
                // trimmed first: "  abc " is stored as "abc", and "   " passes the check and
                // becomes an empty string.
                if (!string.IsNullOrEmpty(value))
                    _datenCryptKey = value.Trim();
            }
        }

        /// <summary>
        /// The string setters in this group use one pattern: an equal value is ignored, and a
        /// different value is stored and followed by ConnectionSettingsChanged.
        /// </summary>
        public string EmailAdresse
        {
            get
            {
                return _emailAdresse;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string built
                // elsewhere raises nothing; setting null when the field is non-null counts as a
                // change.
                if (_emailAdresse != value)
                {
                    _emailAdresse = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailBenutzername
        {
            get
            {
                return _emailBenutzername;
            }
            set
            {
                if (_emailBenutzername != value)
                {
                    _emailBenutzername = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailPasswort
        {
            get
            {
                return _emailPasswort;
            }
            set
            {
                if (_emailPasswort != value)
                {
                    _emailPasswort = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailPostausgangsserver
        {
            get
            {
                return _emailPostausgangsserver;
            }
            set
            {
                if (_emailPostausgangsserver != value)
                {
                    _emailPostausgangsserver = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailAbsender
        {
            get
            {
                return _emailAbsender;
            }
            set
            {
                if (_emailAbsender != value)
                {
                    _emailAbsender = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailAnrede
        {
            get
            {
                return _emailAnrede;
            }
            set
            {
                if (_emailAnrede != value)
                {
                    _emailAnrede = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string EmailGrussFloskel
        {
            get
            {
                return _emailGrussFloskel;
            }
            set
            {
                if (_emailGrussFloskel != value)
                {
                    _emailGrussFloskel = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Any int is stored, including zero or negative values; there is no range check here, only
        /// the change test before the event.
        /// </summary>
        public int EmailMaxCountImagesPerMail
        {
            get
            {
                return _emailMaxCountImagesPerMail;
            }
            set
            {
                if (_emailMaxCountImagesPerMail != value)
                {
                    _emailMaxCountImagesPerMail = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public int EmailMaxSizeAttachmentsInMbPerMail
        {
            get
            {
                return _emailMaxSizeAttachmentsInMbPerMail;
            }
            set
            {
                if (_emailMaxSizeAttachmentsInMbPerMail != value)
                {
                    _emailMaxSizeAttachmentsInMbPerMail = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// The mail metadata display flags raise ConnectionSettingsChanged, not
        /// OtherSettingsChanged, so connection listeners are also notified when these switches
        /// change.
        /// </summary>
        public bool EmailShowMiveniaMetadata
        {
            get
            {
                return _emailShowMiveniaMetadata;
            }
            set
            {
                if (_emailShowMiveniaMetadata != value)
                {
                    _emailShowMiveniaMetadata = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public bool EmailShowIptcMetadata
        {
            get
            {
                return _emailShowIptcMetadata;
            }
            set
            {
                if (_emailShowIptcMetadata != value)
                {
                    _emailShowIptcMetadata = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public bool EmailShowFileMetadata
        {
            get
            {
                return _emailShowFileMetadata;
            }
            set
            {
                if (_emailShowFileMetadata != value)
                {
                    _emailShowFileMetadata = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public bool EmailShowExifMetadata
        {
            get
            {
                return _emailShowExifMetadata;
            }
            set
            {
                if (_emailShowExifMetadata != value)
                {
                    _emailShowExifMetadata = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Only this setter can make _emailShowDetailMetadata true; a later Update leaves it
        /// unchanged because UpdateFromSettings does not read it.
        /// </summary>
        public bool EmailShowDetailMetadata
        {
            get
            {
                return _emailShowDetailMetadata;
            }
            set
            {
                if (_emailShowDetailMetadata != value)
                {
                    _emailShowDetailMetadata = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Changing the SSL flag does not change EmailSslPort; the two are kept separately and each
        /// raises its own event.
        /// </summary>
        public bool EmailSslVerwenden
        {
            get
            {
                return _emailSslVerwenden;
            }
            set
            {
                if (_emailSslVerwenden != value)
                {
                    _emailSslVerwenden = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// The port number is stored as given, with no check against a valid port range.
        /// </summary>
        public int EmailSslPort
        {
            get
            {
                return _emailSslPort;
            }
            set
            {
                if (_emailSslPort != value)
                {
                    _emailSslPort = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Auto-properties with no change test and no event; they are filled from the store in
        /// UpdateFromSettings and can be assigned freely afterwards.
        /// </summary>
        public string EmailFooter1 { get; set; }
        public string EmailFooter2 { get; set; }
        public string EmailFooter3 { get; set; }
        public string EmailFooter4 { get; set; }
        public string EmailFooter5 { get; set; }

        /// <summary>
        /// The FTP setters use an early return instead of a wrapping if, with the same effect: an
        /// equal value raises nothing.
        /// </summary>
        public string FtpServer
        {
            get
            {
                return _ftpServer;
            }
            set
            {
                if (_ftpServer == value)
                    return;
                _ftpServer = value;
                OnConnectionSettingsChanged();
            }
        }

        public string FtpBenutzername
        {
            get
            {
                return _ftpUsername;
            }
            set
            {
                if (_ftpUsername == value)
                    return;
                _ftpUsername = value;
                OnConnectionSettingsChanged();
            }
        }

        public string FtpPassword
        {
            get
            {
                return _ftpUserPassword;
            }
            set
            {
                if (_ftpUserPassword == value)
                    return;
                _ftpUserPassword = value;
                OnConnectionSettingsChanged();
            }
        }

        /// <summary>
        /// The value is stored as given, with no unit conversion; UpdateFromSettings fills it from
        /// the "_txtTimeOut" key.
        /// </summary>
        public int FtpTimeOut
        {
            get
            {
                return _ftpTimeoutSeconds;
            }
            set
            {
                if (_ftpTimeoutSeconds == value)
                    return;
                _ftpTimeoutSeconds = value;
                OnConnectionSettingsChanged();
            }
        }


        public int FtpPort
        {
            get
            {
                return _ftpPort;
            }
            set
            {
                if (_ftpPort == value)
                    return;
                _ftpPort = value;
                OnConnectionSettingsChanged();
            }
        }

        /// <summary>
        /// A bool setter raises the event only when the flag actually flips, so setting true twice
        /// fires once.
        /// </summary>
        public bool FtpBinaerModus 
        { 
            get
            {
                return _ftpModusBinaer;
            }
            set
            {
                if (_ftpModusBinaer == value)
                    return;
                _ftpModusBinaer = value;
                OnConnectionSettingsChanged();
            }
        }

        /// <summary>
        /// The social-media display setters raise OtherSettingsChanged, so handlers attached only
        /// to ConnectionSettingsChanged are not called for these.
        /// </summary>
        public bool SocialMediaShowAutor
        {
            get
            {
                return _socialMediaShowAutor;
            }
            set
            {
                if (_socialMediaShowAutor == value)
                    return;
                _socialMediaShowAutor = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowDescription
        {
            get
            {
                return _socialMediaShowDescription;
            }
            set
            {
                if (_socialMediaShowDescription == value)
                    return;
                _socialMediaShowDescription = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowPersons
        {
            get
            {
                return _socialMediaShowPersons;
            }
            set
            {
                if (_socialMediaShowPersons == value)
                    return;
                _socialMediaShowPersons = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowLocations
        {
            get
            {
                return _socialMediaShowLocations;
            }
            set
            {
                if (_socialMediaShowLocations == value)
                    return;
                _socialMediaShowLocations = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowKeywords
        {
            get
            {
                return _socialMediaShowKeywords;
            }
            set
            {
                if (_socialMediaShowKeywords == value)
                    return;
                _socialMediaShowKeywords = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowCategories
        {
            get
            {
                return _socialMediaShowCategories;
            }
            set
            {
                if (_socialMediaShowCategories == value)
                    return;
                _socialMediaShowCategories = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowCopyright
        {
            get
            {
                return _socialMediaShowCopyright;
            }
            set
            {
                if (_socialMediaShowCopyright == value)
                    return;
                _socialMediaShowCopyright = value;
                OnOtherSettingsChanged();
            }
        }

        public bool SocialMediaShowFooter
        {
            get
            {
                return _socialMediaShowFooter;
            }
            set
            {
                if (_socialMediaShowFooter == value)
                    return;
                _socialMediaShowFooter = value;
                OnOtherSettingsChanged();
            }
        }

        /// <summary>
        /// Exposes _socialMediaCopyright under a different name; the text is kept whether or not
        /// SocialMediaShowCopyright is on.
        /// </summary>
        public string SocialMediaCopyrightNote
        {
            get
            {
                return _socialMediaCopyright;
            }
            set
            {
                if (_socialMediaCopyright == value)
                    return;
                _socialMediaCopyright = value;
                OnOtherSettingsChanged();
            }
        }

        /// <summary>
        /// Footer text for posts, separate from the five mail footer lines; it raises
        /// OtherSettingsChanged on change.
        /// </summary>
        public string SocialMediaFooter
        {
            get
            {
                return _socialMediaFooter;
            }
            set
            {
                if (_socialMediaFooter == value)
                    return;
                _socialMediaFooter = value;
                OnOtherSettingsChanged();
            }
        }

        /// <summary>
        /// The social-media credential setters go back to ConnectionSettingsChanged, unlike the
        /// display and hashtag setters around them.
        /// </summary>
        public string SocialMediaFacebookClientId
        {
            get
            {
                return _socialMediaFacebookClientId;
            }
            set
            {
                if (_socialMediaFacebookClientId != value)
                {
                    _socialMediaFacebookClientId = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaFacebookClientSecret
        {
            get
            {
                return _socialMediaFacebookClientSecret;
            }
            set
            {
                if (_socialMediaFacebookClientSecret != value)
                {
                    _socialMediaFacebookClientSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTwitterConsumerKey
        {
            get
            {
                return _socialMediaTwitterConsumerKey;
            }
            set
            {
                if (_socialMediaTwitterConsumerKey != value)
                {
                    _socialMediaTwitterConsumerKey = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTwitterConsumerSecret
        {
            get
            {
                return _socialMediaTwitterConsumerSecret;
            }
            set
            {
                if (_socialMediaTwitterConsumerSecret != value)
                {
                    _socialMediaTwitterConsumerSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTwitterAccessToken
        {
            get
            {
                return _socialMediaTwitterAccessToken;
            }
            set
            {
                if (_socialMediaTwitterAccessToken != value)
                {
                    _socialMediaTwitterAccessToken = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTwitterAccessTokenSecret
        {
            get
            {
                return _socialMediaTwitterAccessTokenSecret;
            }
            set
            {
                if (_socialMediaTwitterAccessTokenSecret != value)
                {
                    _socialMediaTwitterAccessTokenSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// The three hashtag setters raise OtherSettingsChanged and use the wrapping-if form; the
        /// behaviour matches the early-return setters.
        /// </summary>
        public bool SocialMediaKategorienAlsHashtag
        {
            get
            {
                return _socialMediaKategorienAlsHashtag;
            }
            set
            {
                if (_socialMediaKategorienAlsHashtag != value)
                {
                    _socialMediaKategorienAlsHashtag = value;
                    OnOtherSettingsChanged();
                }
            }
        }

        public bool SocialMediaSchlagworteAlsHashtag
        {
            get
            {
                return _socialMediaSchlagworteAlsHashtag;
            }
            set
            {
                if (_socialMediaSchlagworteAlsHashtag != value)
                {
                    _socialMediaSchlagworteAlsHashtag = value;
                    OnOtherSettingsChanged();
                }
            }
        }

        public bool SocialMediaOrteAlsHashtag
        {
            get
            {
                return _socialMediaOrteAlsHashtag;
            }
            set
            {
                if (_socialMediaOrteAlsHashtag != value)
                {
                    _socialMediaOrteAlsHashtag = value;
                    OnOtherSettingsChanged();
                }
            }
        }

        public string SocialMediaFlickrClientId
        {
            get
            {
                return _socialMediaFlickrClientId;
            }
            set
            {
                if (_socialMediaFlickrClientId != value)
                {
                    _socialMediaFlickrClientId = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaFlickrClientSecret
        {
            get
            {
                return _socialMediaFlickrClientSecret;
            }
            set
            {
                if (_socialMediaFlickrClientSecret != value)
                {
                    _socialMediaFlickrClientSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTumblrClientId
        {
            get
            {
                return _socialMediaTumblrClientId;
            }
            set
            {
                if (_socialMediaTumblrClientId != value)
                {
                    _socialMediaTumblrClientId = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        public string SocialMediaTumblrClientSecret
        {
            get
            {
                return _socialMediaTumblrClientSecret;
            }
            set
            {
                if (_socialMediaTumblrClientSecret != value)
                {
                    _socialMediaTumblrClientSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// The blog name is grouped with credentials and raises ConnectionSettingsChanged rather
        /// than OtherSettingsChanged.
        /// </summary>
        public string SocialMediaTumblrBlogname
        {
            get
            {
                return _socialMediaTumblrBlogname;
            }
            set
            {
                if (_socialMediaTumblrBlogname != value)
                {
                    _socialMediaTumblrBlogname = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// The property name CloudGooglClientId differs in spelling from its field; callers must
        /// use it as written.
        /// </summary>
        public string CloudGooglClientId
        {
            get
            {
                return _cloudGoogleClientId;
            }
            set
            {
                if (_cloudGoogleClientId != value)
                {
                    _cloudGoogleClientId = value;
                    OnConnectionSettingsChanged();
                }
            }
        }
        public string CloudGooglClientSecret
        {
            get
            {
                return _cloudGoogleClientSecret;
            }
            set
            {
                if (_cloudGoogleClientSecret != value)
                {
                    _cloudGoogleClientSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }
        public string CloudDropBoxAppId
        {
            get
            {
                return _cloudDropBoxAppId;
            }
            set
            {
                if (_cloudDropBoxAppId != value)
                {
                    _cloudDropBoxAppId = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// CloudDropBoxSecret reads and writes _cloudDropBoxAppSecret, despite the shorter property
        /// name.
        /// </summary>
        public string CloudDropBoxSecret
        {
            get
            {
                return _cloudDropBoxAppSecret;
            }
            set
            {
                if (_cloudDropBoxAppSecret != value)
                {
                    _cloudDropBoxAppSecret = value;
                    OnConnectionSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Handlers attached to the old instance stay with it; after Dispose, the new instance from
        /// Instance starts with no subscribers, so listeners must subscribe again.
        /// </summary>
        public void Dispose()
        {
            // Only the static cache is cleared; the disposed object remains usable by anyone who
            // still holds it, but it is no longer the one that Instance and Update use.
            _singleInstance = null;
        }
    }
}

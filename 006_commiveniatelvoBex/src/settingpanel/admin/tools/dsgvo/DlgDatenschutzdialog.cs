/*
 * A settings panel for maintaining consent declarations for an image. It holds the current image,
 * the current agreement and its index, the number of marked images and the number of agreements
 * for the image. Each of these is exposed through a property whose setter stores the field and
 * then calls a matching UpdateUi method. Those UpdateUi methods do nothing while _threadRunning is
 * set. When called off the UI thread, they re-run themselves on it through BeginInvoke/EndInvoke.
 * The constructor wires two BackgroundWorkers and the input events, then publishes the instance;
 * Load picks the image id from the dialog parameters, and activation refreshes all lists.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo;

using Lassalle.Flow;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;

using com.mivenia.telvoBex.settingpanel.@base;
using Atalasoft.Imaging.WinControls;
using com.mivenia.core;
using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.framework.states;

public partial class DlgDatenschutzdialog : SettingPanelBase
{
    #region members

    #region current panel config
    /// <summary>
    /// Assigned as the constructor's last step; the Instanz getter returns it.
    /// </summary>
    private static DlgDatenschutzdialog _instance;

    private const int MaxCountCommunityEdition = 500;
    private const int MaxCountProfessionalEdition = 5000;
    private static bool _licensed;
    #endregion current panel config

    #region last S/E references
    private bool _changesAvailable;
    private bool _changesIgnored;
    private bool _useDefaultAnswer;
    private bool _defaultAnswer;

    private int _countImagesProcessed;
    private int _countAgreementsCreated;
    private DateTime _dateToProcessed;
    /// <summary>
    /// While true, every UpdateUi method in this file returns before touching a control, so
    /// property setters still store their values but the display is not refreshed.
    /// </summary>
    private bool _threadRunning;

    private string _storedTsCurrentId;
    private string _storedTsBildId;
    private string _storedTsAnzahlMarkiert;
    #endregion last S/E references

    #region active items
    private TOAgreement _agreement;
    private uint _currentAgreementId;
    private int _currentAgreementIndex;
    /// <summary>
    /// 0 means no image; OnLoad only reads an image id from the dialog parameters while this is
    /// still 0.
    /// </summary>
    private uint _currentImageId;
    private uint _currentImageIdBeforeMassOperation;
    /// <summary>
    /// Only above 1 does the marked-images label and id list appear; see UpdateUiCountMarkedImages.
    /// </summary>
    private long _countMarkedImages;
    private int _countAgreementsForCurrentImage;
    /// <summary>
    /// Configured in the constructor for cancellation and progress reporting, with its DoWork,
    /// ProgressChanged and RunWorkerCompleted handlers attached there.
    /// </summary>
    private readonly BackgroundWorker _workerThreadCreateAgreements = new BackgroundWorker();
    private string _personenNamenFehlenderEinverstaendniserklaerungen;
    #endregion active items

    #region enter parameter
    private string _comment;
    private string _urheber;
    private List<string> _lstDeselectedPersons = new List<string>();
    #endregion enter parameter

    #region helpers
    private readonly BackgroundWorker _workerThreadReadPersons = new BackgroundWorker();

    private readonly List<string> _lstPersonenOhneEve = new List<string>();
    private List<string> _lstBetroffenePersonenMarkierteBilder = new List<string>();
    private List<string> _lstUrheber = new List<string>();
    private readonly List<string> _lstMissingInput = new List<string>();
    private List<string> _lstBetroffenePersonen = new List<string>();
    private List<string> _lstIrrelevantePersonen = new List<string>();
    private readonly List<uint> _currentEveIdsOfImage = new List<uint>();
    private int _currentEveId;

    private readonly Dictionary<string, uint> _mapPersonToAgreement = new Dictionary<string, uint>();
    #endregion helpers

    #region controls
    private IContainer components;
    private XGroupBox _groupAll;
    private GroupBox groupBox1;
    private CheckBox _chkComment;
    private CheckBox _chkWeitergabeAnDritte;
    private TextBox _txtComment;
    private GroupBox _grpPDF;
    private Label label1;
    private FramelessImageButton _btnDeleteFormular;
    private CheckBox _chkForAllMarkedImages;
    private CheckBox _chkPublishAll;
    private GroupBox groupBox3;
    private CheckBox _chkPublishSocialMedia;
    private CheckBox _chkPublishNewsletter;
    private CheckBox _chkPublishOnlineMedia;
    private CheckBox _chkPublishPrintMedia;
    private FramelessImageButton _btnOpenFormular;
    private OpenFileDialog _openFileDialog;
    private FramelessImageButton _btnDeleteUrheber;
    private ComboBox _txtUrheber;
    private Label label3;
    private FramelessImageButton _btnSelectUrheber;
    private FramelessImageButton _btnShowFormular;
    private CheckBox _chkSpeicherungUndVerarbeitung;
    private GroupBox groupBox4;
    private TextBox _txtJahreVorbelegung;
    private LinkLabel _llDateOneYearFromStart;
    private LinkLabel _llDateOneYearFromToday;
    private Label label4;
    private DateTimePicker _dateTo;
    private Label label2;
    private DateTimePicker _dateFrom;
    private LinkLabel _llRemoveEE;
    private TextBox _txtCopyrightHinweis;
    private Label label5;
    private GroupBox _grpBetroffenePersonen;
    private Label _lblErklaerender;
    private LinkLabel _llLeaveEndDateOpen;
    private FramelessImageButton _btnLookupFormular;
    private Label _lblUngerenzteNutzung;
    private GroupBox groupBox6;
    private FramelessImageButton _btnLastEVE;
    private FramelessImageButton _btnNextEVE;
    private FramelessImageButton _btnPrevEVE;
    private FramelessImageButton _btnFirstEVE;
    private Label _lblCountEVEProBild;
    private Label label6;
    private ComboBox _comboBetroffenePerson;
    private CheckBox _chkSelectAllPersons;
    private LinkLabel _llShowSchnittmenge;
    private FramelessImageButton _btnReports;
    private LinkLabel _llIrrelevantePersonenPflegen;
    private FramelessImageButton _btnRefresh;
    private Label _lblIdxEve;
    private PictureBox _iconDSGVOError;
    private PictureBox _iconDSGVOWarning;
    private PictureBox _iconDSGVOConform;
    private PictureBox _iconDSGVOMenge;
    private FramelessImageButton _btnSaveFormularAs;
    private SaveFileDialog _saveFileDialog;
    private Label _txtFormularDateiname;
    private CheckBox _chkPublishIntern;
    private FramelessImageButton _btnLookup;
    private Label _tsAnzahlMarkiert;
    private System.Diagnostics.Process process1;
    private FramelessImageButton _btnSettings;
    private FramelessImageButton _tsTipp;
    private System.Diagnostics.Process process2;
    private System.Diagnostics.Process process3;
    private LinkLabel _tsBildID;
    private TextBox _txtEnterImageId;
    private GroupBox _groupData;
    private Panel panel1;
    private Label lblDescription;
    private Label lblHeader;
    private TextBox _txtEnterEveId;
    private LinkLabel _tsCurrentID;
    private Label _lblEdition;
    private WorkspaceViewer _imageViewerControl;
    private GroupBox groupBox2;
    private ComboBox _comboIdsVonPerson;
    private ComboBox _comboPersonenMitEve;
    private Label label7;
    private GroupBox _groupImage;
    private ComboBox _comboEveIdsMarkierterBilder;
    private Label label8;
    private ComboBox _cbLastInsertedDsgvo;
    private RadioButton _rdLastChange;
    private RadioButton _rdLastImport;
    private CheckBox _chkRestrictIdsToActionsByMe;
    private Button _btnAccept;
    private FramelessImageButton _tsCancel;
    private FramelessImageButton _btnNewDocument;
    private ProgressBar _tsProgress;
    private LinkLabel _llCancelDelete;
    private ComboBox _comboIdsMarkierterBilder;
    private Label label9;
    #endregion controls

    #endregion members

    #region properties

    /// <summary>
    /// Asks DlgCfgManager to preload the panel when no instance has been stored yet. It then
    /// returns whatever _instance holds, which is set by the constructor; if nothing was
    /// constructed it is still null.
    /// </summary>
    public static DlgDatenschutzdialog Instanz
    {
        get
        {
            if (_instance == null)
            {
                DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(nameof(DlgDatenschutzdialog)));
            }

            return _instance;
        }
    }

    public string Description
    {
        get => lblDescription.Text;
        set => SetDescription(value);
    }

    /// <summary>
    /// Off the UI thread this queues itself with BeginInvoke and blocks on EndInvoke, so the label
    /// is updated before the call returns; the re-entered call sees InvokeRequired false and sets
    /// the text.
    /// </summary>
    private void SetDescription(string s)
    {
        if (lblDescription.InvokeRequired)
        {
            var myAsyncResult = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
            lblDescription.EndInvoke(myAsyncResult);
            return;
        }

        lblDescription.Text = s;
    }

    public string Header
    {
        get => lblHeader.Text;
        set => lblHeader.Text = value;
    }

    /// <summary>
    /// Only an "Enterprise Edition" general licence shows the edition from the DSGVO licence; any
    /// other value shows "Community Edition".
    /// </summary>
    private static string Edition => DlgLicensesCfg.Edition == "Enterprise Edition" ? DlgLicensesDsgvo.Edition : "Community Edition";

    /// <summary>
    /// Static, so it is shared by all instances; the constructor fills it from DlgCfgManager before
    /// passing it to Init.
    /// </summary>
    public static string User { get; set; }

    /// <summary>
    /// Reads and writes the storage directory kept by the DSGVO options panel instance; only this
    /// class can assign it.
    /// </summary>
    public static string PropertiesBackupPath
    {
        get => DlgOptionClassicDsgvo.Instanz.DsgvoAblageVerzeichnis;
        private set => DlgOptionClassicDsgvo.Instanz.DsgvoAblageVerzeichnis = value;
    }

    #endregion properties

    /// <summary>
    /// Clears _urheber first. Off the UI thread, the inner call runs synchronously on the UI thread
    /// and fills _urheber, but this outer call still returns false. So true only means the call ran
    /// on the UI thread; callers must read _urheber either way.
    /// </summary>
    private bool GetUrheber()
    {
        using var _ = LogManager.GetTracer(Logger);

        _urheber = "";


        if (_txtComment.InvokeRequired)
        {
            var myAsyncResult = _txtComment.BeginInvoke(new GetUiDelegate(GetUrheber));
            _txtComment.EndInvoke(myAsyncResult);
            return false;
        }
        _urheber = _txtUrheber.Text;
        return true;
    }


    /// <summary>
    /// A nonzero agreement id means an existing declaration, so the form file and author controls
    /// are locked. Zero means a new one, which unlocks them and disables the remove link. The
    /// remove link keeps its previous state in the nonzero branch. Tooltips are refreshed after
    /// either branch.
    /// </summary>
    private void UpdateUiCurrentAgreementId()
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_threadRunning)
        {
            return;
        }

        if (_txtUrheber.InvokeRequired)
        {
            var myAsyncResult = _txtUrheber.BeginInvoke(new UpdateUiDelegate(UpdateUiCurrentAgreementId));
            _txtUrheber.EndInvoke(myAsyncResult);
            return;
        }

        if (_currentAgreementId > 0)
        {
            // bereits vorhanden
            _tsCurrentID.Text = "Einverständniserklärung ID: " + _currentAgreementId;
            _btnOpenFormular.Enabled = false;
            _btnLookupFormular.Enabled = false;
            _btnDeleteFormular.Enabled = false;
            _btnSelectUrheber.Enabled = false;
            _btnDeleteUrheber.Enabled = false;
            _txtUrheber.Enable(false);
        }
        else
        {
            // nicht vorhanden bzw. Neuanlage - Tooltipstexte anpassen!
            _tsCurrentID.Text = "Einverständniserklärung ID";
            _llRemoveEE.Enabled = false;
            _btnOpenFormular.Enabled = true;
            _btnLookupFormular.Enabled = true;
            _btnSelectUrheber.Enabled = true;
            _txtUrheber.Enable(true);
            _btnDeleteUrheber.Enabled = true;
            _btnDeleteFormular.Enabled = true;
        }

        UpdateTooltips();
    }

    /// <summary>
    /// The setter refreshes the controls on every assignment, even when the value is unchanged.
    /// </summary>
    public uint CurrentAgreementId
    {
        get => _currentAgreementId;
        set
        {
            _currentAgreementId = value;
            UpdateUiCurrentAgreementId();
        }
    }

    /// <summary>
    /// Reads _currentAgreementId as well as the index. For example, if the index is set to 3 while
    /// the id is still 0, the label stays empty until the index is set again.
    /// </summary>
    private void UpdateUiCurrentAgreementIndex()
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_threadRunning)
        {
            return;
        }

        if (_txtUrheber.InvokeRequired)
        {
            var myAsyncResult = _txtUrheber.BeginInvoke(new UpdateUiDelegate(UpdateUiCurrentAgreementIndex));
            _txtUrheber.EndInvoke(myAsyncResult);
            return;
        }

        // Invariant culture keeps the index as plain digits, e.g. 3 shows as "3".
        _lblIdxEve.Text = _currentAgreementId > 0 ? _currentAgreementIndex.ToString(CultureInfo.InvariantCulture) : "";
    }

    public int CurrentAgreementIndex
    {
        get => _currentAgreementIndex;
        set
        {
            _currentAgreementIndex = value;
            UpdateUiCurrentAgreementIndex();
        }
    }

    /// <summary>
    /// The existence check runs before the zero check. An unknown id resets the label to "Bild-ID"
    /// and returns without loading, leaving the viewer's current image as it was. A known id loads
    /// the file only if Core.GetAsset yields a path.
    /// </summary>
    private void UpdateUiCurrentImageId()
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_threadRunning)
        {
            return;
        }

        if (_txtUrheber.InvokeRequired)
        {
            var myAsyncResult = _txtUrheber.BeginInvoke(new UpdateUiDelegate(UpdateUiCurrentImageId));
            _txtUrheber.EndInvoke(myAsyncResult);
            return;
        }


        if (Core.CheckAssetExists(_currentImageId))
        {
            _tsBildID.Text = "Bild-ID: " + _currentImageId;
        }
        else
        {
            _tsBildID.Text = "Bild-ID";
            return;
        }


        if (_currentImageId == 0)
        {
            return;
        }

        if (!Core.GetAsset(_currentImageId, false, out var filePath)) return;
        LoadImage(filePath);
    }

    /// <summary>
    /// Failures are only logged, not thrown. A decode that succeeds but leaves the viewer without
    /// an image is logged the same way.
    /// </summary>
    private void LoadImage(string path)
    {
        using var _ = LogManager.GetTracer(Logger);

        if (!ReadImage(_imageViewerControl, path) || _imageViewerControl.Image == null)
        {
            Logger.Error("Bilddatei konnte nicht geladen werden: " + path);
        }
    }

    /// <summary>
    /// Clears the viewer first, so every failure path leaves it empty. Any exception from decoder
    /// detection falls back to RawDecoder. Errors opening or decoding the file are logged as
    /// warnings and give false; true only when decoder.Read completes. The stream is closed when
    /// the method returns.
    /// </summary>
    static bool ReadImage(ImageViewer viewer, string pathImage)
    {
        using var _ = LogManager.GetTracer(Logger);
        try
        {
            viewer.Image = null;

            using var fs = new FileStream(pathImage, FileMode.Open, FileAccess.Read);

            ImageDecoder decoder;

            try
            {
                decoder = RegisteredDecoders.GetDecoder(fs);
            }
            catch
            {
                decoder = new RawDecoder();
            }
            // Decoder detection reads from the stream, so it is rewound before the actual decode.
            fs.Position = 0;
            try
            {
                viewer.Image = decoder.Read(fs, null);
                return true;
            }
            catch (Exception e)
            {
                viewer.Image = null;
                Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + e.Message);
            }
        }
        catch (Exception e)
        {
            viewer.Image = null;
            Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + e.Message);
        }

        return false;
    }

    /// <summary>
    /// Assigning also loads the image into the viewer through UpdateUiCurrentImageId when the asset
    /// exists.
    /// </summary>
    public uint CurrentImageId
    {
        get => _currentImageId;
        set
        {
            _currentImageId = value;
            UpdateUiCurrentImageId();
        }
    }

    /// <summary>
    /// With more than one marked image, the combo is refilled from Core.MarkedAssets with an empty
    /// entry appended at the end. With 0 or 1, the label is hidden and the combo emptied. The
    /// selection handler is detached during the rebuild so clearing and adding items do not trigger
    /// it.
    /// </summary>
    private void UpdateUiCountMarkedImages()
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_threadRunning)
        {
            return;
        }

        if (_txtUrheber.InvokeRequired)
        {
            var myAsyncResult = _txtUrheber.BeginInvoke(new UpdateUiDelegate(UpdateUiCountMarkedImages));
            _txtUrheber.EndInvoke(myAsyncResult);
            return;
        }

        if (_countMarkedImages > 1)
        {
            _tsAnzahlMarkiert.Text = "markierte Bilder: " + _countMarkedImages;
            _tsAnzahlMarkiert.Visible = true;
            _comboIdsMarkierterBilder.SelectedIndexChanged -= ComboIdsMarkierterBilderOnSelectedIndexChanged;
            _comboIdsMarkierterBilder.Items.Clear();
            foreach (var id in Core.MarkedAssets)
            {
                _comboIdsMarkierterBilder.Items.Add(id);
            }
            _comboIdsMarkierterBilder.Items.Add("");
            _comboIdsMarkierterBilder.SelectedIndexChanged += ComboIdsMarkierterBilderOnSelectedIndexChanged;
        }
        else
        {
            _tsAnzahlMarkiert.Text = "";
            _tsAnzahlMarkiert.Visible = false;
            _comboIdsMarkierterBilder.SelectedIndexChanged -= ComboIdsMarkierterBilderOnSelectedIndexChanged;
            _comboIdsMarkierterBilder.Items.Clear();
            _comboIdsMarkierterBilder.SelectedIndexChanged += ComboIdsMarkierterBilderOnSelectedIndexChanged;
        }
    }

    /// <summary>
    /// The UI is refreshed only when the count changes. Assigning the same count, e.g. 5 again,
    /// leaves the combo as it was even if the set of marked ids has changed.
    /// </summary>
    public long CountMarkedImages
    {
        get => _countMarkedImages;
        set
        {
            if (_countMarkedImages != value)
            {
                _countMarkedImages = value;
                UpdateUiCountMarkedImages();
            }
        }
    }

    /// <summary>
    /// Besides the label text, this refreshes the DSGVO status icon, so the icon follows the count
    /// of agreements for the image.
    /// </summary>
    private void UpdateUiCountAgreementsForCurrentImage()
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_threadRunning)
        {
            return;
        }

        if (_txtUrheber.InvokeRequired)
        {
            var myAsyncResult = _txtUrheber.BeginInvoke(new UpdateUiDelegate(UpdateUiCountAgreementsForCurrentImage));
            _txtUrheber.EndInvoke(myAsyncResult);
            return;
        }

        _lblCountEVEProBild.Text = "Einwilligungen zum Bild: " + _countAgreementsForCurrentImage;

        UpdateDsgvoIcon();
    }

    /// <summary>
    /// The setter refreshes on every assignment, unlike CountMarkedImages.
    /// </summary>
    public int CountAgreementsForCurrentImage
    {
        get => _countAgreementsForCurrentImage;
        set
        {
            _countAgreementsForCurrentImage = value;
            UpdateUiCountAgreementsForCurrentImage();
        }
    }

    /// <summary>
    /// True when at least one of the seven usage checkboxes is ticked; the publish-all and comment
    /// checkboxes are not part of the test.
    /// </summary>
    private bool EinverstaendnisErklaerungGewaehlt => _chkPublishPrintMedia.Checked || _chkPublishIntern.Checked || _chkPublishOnlineMedia.Checked || _chkPublishNewsletter.Checked || _chkPublishSocialMedia.Checked || _chkWeitergabeAnDritte.Checked || _chkSpeicherungUndVerarbeitung.Checked;

    /// <summary>
    /// True exactly when the link label currently shows the text "Zeitraum unbegrenzt"; it is a
    /// plain string comparison against the label.
    /// </summary>
    private bool AblaufdatumAngegeben => _llLeaveEndDateOpen.Text == "Zeitraum unbegrenzt";

    #region constructor
    /// <summary>
    /// InitializeComponent has to run first because everything after it touches the controls. User
    /// is read before Init because it is passed into it. Removing each handler before adding it
    /// keeps exactly one subscription.
    /// </summary>
    public DlgDatenschutzdialog()
    {
        using var _ = LogManager.GetTracer(Logger);

        InitializeComponent();

        User = DlgCfgManager.Instanz.CurrentUser;

        Init("mivenia_dsgvo", "mivenia-Classic", "AdsManager", User);
        HelpTopic = "dsgvo.htm";

        _workerThreadCreateAgreements.WorkerSupportsCancellation = true;
        _workerThreadCreateAgreements.WorkerReportsProgress = true;
        _workerThreadCreateAgreements.RunWorkerCompleted -= WorkerThreadCreateAgreementsRunWorkerCompleted;
        _workerThreadCreateAgreements.RunWorkerCompleted += WorkerThreadCreateAgreementsRunWorkerCompleted;
        _workerThreadCreateAgreements.DoWork -= WorkerThreadCreateAgreementsDoWork;
        _workerThreadCreateAgreements.DoWork += WorkerThreadCreateAgreementsDoWork;
        _workerThreadCreateAgreements.ProgressChanged -= WorkerThreadCreateAgreementsProgressChanged;
        _workerThreadCreateAgreements.ProgressChanged += WorkerThreadCreateAgreementsProgressChanged;

        _workerThreadReadPersons.WorkerSupportsCancellation = true;
        _workerThreadReadPersons.WorkerReportsProgress = true;
        _workerThreadReadPersons.RunWorkerCompleted -= WorkerThreadReadPersonsRunWorkerCompleted;
        _workerThreadReadPersons.RunWorkerCompleted += WorkerThreadReadPersonsRunWorkerCompleted;
        _workerThreadReadPersons.DoWork -= WorkerThreadReadPersonsDoWork;
        _workerThreadReadPersons.DoWork += WorkerThreadReadPersonsDoWork;
        _workerThreadReadPersons.ProgressChanged -= WorkerThreadReadPersonsProgressChanged;
        _workerThreadReadPersons.ProgressChanged += WorkerThreadReadPersonsProgressChanged;

        Load += OnLoad;
        KeyDown += OnKeyDown;
        Shown += OnShown;

        // Both id boxes take digits only via OnAllowNumbersOnly; their KeyDown handlers take the
        // typed id.
        _txtEnterImageId.KeyDown += OnTakeImageId;
        _txtEnterImageId.KeyPress += OnAllowNumbersOnly;
        _txtEnterEveId.KeyDown += OnTakeEveId;
        _txtEnterEveId.KeyPress += OnAllowNumbersOnly;

        _chkRestrictIdsToActionsByMe.CheckedChanged += ChkRestrictIdsToActionsByMeCheckedChanged;
        _comboPersonenMitEve.SelectedIndexChanged -= OnComboPersonenMitEveSelectedIndexChanged;
        _comboPersonenMitEve.SelectedIndexChanged += OnComboPersonenMitEveSelectedIndexChanged;

        // Set last, so Instanz only sees an instance whose controls and handlers are wired.
        _instance = this;
    }

    #endregion constructor

    #region implementation methods
    /// <summary>
    /// Removing before adding the static XMessageBox handler keeps repeated activations from
    /// stacking subscriptions. The status icons are hidden before the counts and ids are reloaded.
    /// UpdateIds gets "all users" when the restrict box is unchecked, and "last change" versus
    /// "last import" from the radio buttons.
    /// </summary>
    public override void ActivatePanel()
    {
        base.ActivatePanel();

        XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
        XMessageBox.LinkClicked += OnMessageBoxLinkClicked;

        _iconDSGVOMenge.Visible = false;
        _iconDSGVOConform.Visible = false;
        _iconDSGVOError.Visible = false;
        _iconDSGVOWarning.Visible = false;

        _lblEdition.Text = Edition;

        // Zähler aktualisieren
        CountMarkedImages = Core.AnzahlMarkiert;
        Header = "Pflege der Einverständniserklärungen zum Bild";

        InitForImageId();
        // im Falle eines aktiven Panels muss daher ein Update gemacht werden
        UpdateIds(!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
        UpdateAllePersonenUndAlleEves();
    }

    /// <summary>
    /// Detaching from the static XMessageBox event stops link clicks from reaching this panel while
    /// it is passive.
    /// </summary>
    public override void PassivatePanel()
    {
        using var _ = LogManager.GetTracer(Logger);
        base.PassivatePanel();

        XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
    }

    /// <summary>
    /// Reacts only to the "Einstellungen" link: it answers the message box with No and switches to
    /// the video settings panel. Other addresses leave the event args untouched.
    /// </summary>
    private static void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
    {
        if (address == "Einstellungen")
        {
            eventArgs.Result = DialogResult.No;
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Video));
        }
    }
    #endregion implementation methods

    #region UI events
    /// <summary>
    /// The warning is shown only when at least one image has expired declarations. The help anchor
    /// passed along opens the reports section of the help topic.
    /// </summary>
    private static void OnShown(object sender, EventArgs e)
    {
        using var _ = LogManager.GetTracer(Logger);

        var cnt = AnzahlBilderMitAbgelaufenenErklaerungen;
        if (cnt > 0)
        {
            XMessageBox.Show(
                "Für einige Fotos / Videos ist die Erlaubnis zur Nutzung abgelaufen." + Environment.NewLine +
                "Anzahl betroffene Fotos / Videos: " + cnt + Environment.NewLine + Environment.NewLine +
                "Bitte beachten Sie, dass personenbezogene Daten nach Art. 17 (insb. Abs. 1 lit. a) der DSGVO" + Environment.NewLine +
                "zu löschen sind, sobald diese nicht mehr von Nutzen sind." + Environment.NewLine + Environment.NewLine +
                "Sie finden die betreffenden Bilder und Videos mit Reports und Bildsuchen im Reporting-Dialog," + Environment.NewLine +
                "wie in der Onlinehilfe beschrieben. Für weitere Details klicken Sie bitte auf das" + Environment.NewLine +
                "blaue Fragezeichen in dieser Meldung unten links.",
                "Bilder mit abgelaufenen Einverständniserklärungen", true,
                "dsgvo.htm#ReportsUndSuchen");
        }
    }

    /// <summary>
    /// An image id already set is kept. Otherwise the first dialog parameter must parse as a uint.
    /// If it does not, the description is set, the data group is disabled and the method returns
    /// early. In that case no drag-and-drop handlers are attached and the lists and configuration
    /// are not initialised.
    /// </summary>
    private void OnLoad(object sender, EventArgs e)
    {
        using var _ = LogManager.GetTracer(Logger);

        if (_currentImageId == 0)
        {
            if (DlgCfgManager.Instanz.TryGetParameterAsUint(0, out var imageId))
            {
                CurrentImageId = imageId;
            }
            else
            {
                Description = "Es wurde keine Bild-ID angegeben.";
                _groupData.Enabled = false;
                return;
            }
        }

        // Drag handlers are attached only once an image id is known.
        DragEnter += OnDragEnter;
        DragDrop += OnDragDrop;

        // im Falle eines aktiven Panels muss daher ein Update gemacht werden
        UpdateAllePersonenUndAlleEves();
        InitForImageId();
        InitConfigration();
    }
    #endregion UI events
}

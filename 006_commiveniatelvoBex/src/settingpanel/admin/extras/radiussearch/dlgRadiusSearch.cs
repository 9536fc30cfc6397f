/*
 * Runs a settings panel for radius-based picture search. The user types or geocodes a center
 * location, sets a radius and optional category, keyword and person filters, and the panel holds
 * one SQL template per filter combination. The constructor builds the controls, binds the current
 * user and registers the instance as the shared panel. OnLoad creates the location, picture and
 * map services, links them, and wires the input handlers. ActivatePanel runs each time the panel
 * is shown and sets the per-edition fetch limit. Online-state changes switch the tab page on or
 * off and replace the description text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.map;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service;
using Distance = com.mivenia.framework.common.geo.Distance;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch {
  /// <summary>
  /// Enables the user to search on the basis of geo data in conjunction with a search radius.
  /// The geo data can be determined using text and/or by manually selecting the new location
  /// using a map.
  /// </summary>
  public partial class DlgRadiusSearch : SettingPanelBase {

    #region Data members
    /// <summary>
    /// Backing field for Instanz; the constructor assigns it, so it points at the most recently
    /// constructed panel.
    /// </summary>
    private static DlgRadiusSearch _instance;

    /// <summary>
    /// Radius value 50, held as a double constant; its unit is not fixed anywhere in this code.
    /// </summary>
    private const double DefaultRadius = 50;
    /// <summary>
    /// Maximum number of images that can be returned by a search
    /// </summary>
    public const Int32 MaximumNumberOfResults = 500;

    /// <summary>
    /// Text constant "---", named as the empty combo entry.
    /// </summary>
    private const string EmptyCombo = "---";
    /// <summary>
    /// Character '|' kept as a constant and named as the splitter for person entries.
    /// </summary>
    private const char PersonSplitter = '|';

    #region Queries

    /// <summary>
    /// Placeholders: $1 is latitude, $2 is longitude and $3 is the half-width of the window, all
    /// substituted as text. The test is a square box, not a circle: with $1=48.0 and $3=0.5, the
    /// latitude must lie between 47.5 and 48.5. The first template reads a picture's own
    /// coordinates, and the second reads the center of a location linked to the picture.
    /// </summary>
    private const string
      GeoQueryRadiusImageGeo =
        "SELECT BildID FROM bild_geo bg WHERE BildID = bg.idbild AND " +
        "(bg.lat >= $1 - $3 AND bg.lat <= $1 + $3) AND " +
        "(bg.lng >= $2 - $3 AND bg.lng <= $2 + $3)",
      GeoQueryRadiusLocationGeo =
        "SELECT BildID FROM bild_ort bo, ort_geo og WHERE BildID = bo.idbild AND bo.idort = og.idort AND " +
        "(og.center_lat >= $1 - $3 AND og.center_lat <= $1 + $3) AND " +
        "(og.center_lng >= $2 - $3 AND og.center_lng <= $2 + $3)",
      GeoQueryLatLngRad =
        "SELECT BildID FROM bild_ort bo, ort_geo og " +
        "WHERE BildID = bo.idbild AND bo.idort = og.idort AND " +
        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
        "UNION " +
        "SELECT z.id " +
        "FROM USER u, bild z, bild_geo bg " +
        "WHERE u.login = user AND z.id = bg.idbild AND " +
        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)";

    /// <summary>
    /// Each combined template is a UNION of two branches: pictures whose linked location center
    /// falls in the box, and pictures with their own geo row in the box. UNION drops duplicate IDs,
    /// so a picture found by both branches appears once. Here $4 and $5 must exactly match the
    /// person's first name and last name in both branches.
    /// </summary>
    private const string
        GeoQueryLatLngRadVornameName =
          "SELECT BildID " +
          "FROM bild_ort bo, ort_geo og, bild_person bp, person p " +
          "WHERE BildID = bo.idbild AND bo.idort = og.idort AND bp.idbild = BildID AND " +
          "bp.idpers = p.id AND p.vorname = '$4' AND p.name = '$5' AND " +
          "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
          "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
          "UNION " +
          "SELECT z.id " +
          "FROM USER u, bild z, bild_geo bg, bild_person bp2, person p2 " +
          "WHERE u.login = user AND z.id = bg.idbild AND " +
          "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
          "bp2.idbild = z.id AND bp2.idpers = p2.id AND p2.vorname = '$4' AND p2.name = '$5'";

    /// <summary>
    /// Keyword variant: $4 must equal the keyword text exactly, inside single quotes, in both UNION
    /// branches.
    /// </summary>
    private const string
        GeoQueryLatLngRadKeyword =
          "SELECT BildID FROM bild_ort bo, ort_geo og, bild_wort bw, schlagwort w " +
          "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bw.idbild AND bw.idwort = w.id AND w.wort = '$4' AND " +
          "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
          "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
          "UNION " +
          "SELECT z.id " +
          "FROM USER u, bild z, bild_geo bg, bild_wort bw2, schlagwort w2 " +
          "WHERE u.login = user AND z.id = bg.idbild AND " +
          "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
          "z.id = bw2.idbild AND bw2.idwort = w2.id AND w2.wort = '$4'";

    /// <summary>
    /// Keyword plus person: $4 is the keyword, and the person names move up to $5 and $6. The
    /// argument order must follow this numbering, not the numbering in the person-only template.
    /// </summary>
    private const string
      GeoQueryLatLngRadKeywordVornameName =
        "SELECT BildID FROM bild_ort bo, ort_geo og, bild_wort bw, schlagwort w, bild_person bp, person p " +
        "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bw.idbild AND bw.idwort = w.id AND w.wort = '$4' AND BildID = bp.idbild AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND " +
        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
        "UNION " +
        "SELECT z.id " +
        "FROM USER u, bild z, bild_geo bg, bild_wort bw2, schlagwort w2, bild_person bp2, person p2 " +
        "WHERE u.login = user AND z.id = bg.idbild AND " +
        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
        "z.id = bw2.idbild AND bw2.idwort = w2.id AND w2.wort = '$4' AND z.id = bp2.idbild AND bp2.idpers = p2.id AND p2.vorname = '$5' AND p2.name = '$6'";

    /// <summary>
    /// Category variant: $4 is the exact category text, required in both UNION branches.
    /// </summary>
    private const string
      GeoQueryLatLngRadCategory =
        "SELECT BildID FROM bild_ort bo, ort_geo og, bild_kategorie bk, kategorie k " +
        "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bk.idbild AND bk.idkat = k.id AND k.kat = '$4' AND " +
        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
        "UNION " +
        "SELECT z.id " +
        "FROM USER u, bild z, bild_geo bg, bild_kategorie bk2, kategorie k2 " +
        "WHERE u.login = user AND z.id = bg.idbild AND " +
        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
        "z.id = bk2.idbild AND bk2.idkat = k2.id AND k2.kat = '$4'";

    /// <summary>
    /// Category plus person: $4 is the category, $5 the first name and $6 the last name.
    /// </summary>
    private const string
        GeoQueryLatLngRadCategoryVornameName =
          "SELECT BildID FROM bild_ort bo, ort_geo og, bild_kategorie bk, kategorie k, bild_person bp, person p " +
          "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bk.idbild AND bk.idkat = k.id AND k.kat = '$4' AND BildID = bp.idbild AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND " +
          "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
          "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
          "UNION " +
          "SELECT z.id " +
          "FROM USER u, bild z, bild_geo bg, bild_kategorie bk2, kategorie k2, bild_person bp2, person p2 " +
          "WHERE u.login = user AND z.id = bg.idbild AND " +
          "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
          "z.id = bk2.idbild AND bk2.idkat = k2.id AND k2.kat = '$4' AND z.id = bp2.idbild AND bp2.idpers = p2.id AND p2.vorname = '$5' AND p2.name = '$6'";

    /// <summary>
    /// Category plus keyword: $4 is the category and $5 the keyword. This is the reverse of any
    /// order where the keyword comes first, so arguments must be built in category, keyword order.
    /// </summary>
    private const string
      GeoQueryLatLngRadCategoryKeyword =
        "SELECT BildID FROM bild_ort bo, ort_geo og, bild_kategorie bk, kategorie k, bild_wort bw, schlagwort w " +
        "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bk.idbild AND bk.idkat = k.id AND k.kat = '$4' AND BildID = bw.idbild AND bw.idwort = w.id AND w.wort = '$5' AND " +
        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
        "UNION " +
        "SELECT z.id " +
        "FROM USER u, bild z, bild_geo bg, bild_kategorie bk2, kategorie k2, bild_wort bw2, schlagwort w2 " +
        "WHERE u.login = user AND z.id = bg.idbild AND " +
        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
        "z.id = bk2.idbild AND bk2.idkat = k2.id AND k2.kat = '$4' AND z.id = bw2.idbild AND bw2.idwort = w2.id AND w2.wort = '$5'";

    /// <summary>
    /// All filters at once: $4 category, $5 keyword, $6 first name, $7 last name, after the three
    /// geo values. Every extra join narrows the result, because each filter must match in the same
    /// branch.
    /// </summary>
    private const string
      GeoQueryLatLngRadCategoryKeywordVornameName =
        "SELECT BildID FROM bild_ort bo, ort_geo og, bild_kategorie bk, kategorie k, bild_wort bw, schlagwort w, bild_person bp, person p " +
        "WHERE BildID = bo.idbild AND bo.idort = og.idort AND BildID = bk.idbild AND bk.idkat = k.id AND " +
        "k.kat = '$4' AND BildID = bw.idbild AND bw.idwort = w.id AND w.wort = '$5' AND " +
        "BildID = bp.idbild AND bp.idpers = p.id AND p.vorname = '$6' AND p.name = '$7' AND " +
        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
        "UNION " +
        "SELECT z.id " +
        "FROM USER u, bild z, bild_geo bg, bild_kategorie bk2, kategorie k2, bild_wort bw2, schlagwort w2, bild_person bp2, person p2 " +
        "WHERE u.login = user AND z.id = bg.idbild AND " +
        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) AND " +
        "z.id = bk2.idbild AND bk2.idkat = k2.id AND k2.kat = '$4' AND z.id = bw2.idbild AND " +
        "bw2.idwort = w2.id AND w2.wort = '$5' AND z.id = bp2.idbild AND bp2.idpers = p2.id AND p2.vorname = '$6' AND p2.name = '$7'";

    #endregion

    /// <summary>
    /// Location chosen as the search center; the constructor resets it to null, and OnLoad treats
    /// null as no geocoded data.
    /// </summary>
    private Location _currentLocation;
    /// <summary>
    /// Manages the picture shown in _imgImage; OnLoad creates it and reconfigures the picture
    /// context menu whenever its image changes.
    /// </summary>
    private PictureChangeState _locationPictureState;
    /// <summary>
    /// Location service created in OnLoad, then shared with the map service and the map view.
    /// </summary>
    private ILocationService _locationService;
    private GeoCoordinate _centerCoordinate;
    private IMapService _mapService;
    /// <summary>
    /// Map view built in OnLoad over the browser control and map buttons; it needs both services
    /// configured before it can work.
    /// </summary>
    private MapView _mapView;
    Distance _radius;
    /// <summary>
    /// Arguments, query text and image count kept together under the name "latest".
    /// </summary>
    private object[] _latestArguments;
    private string _latestQuery;
    private uint _latestCountImages;
    /// <summary>
    /// Flag named for the cancelled state of showing radius-search results.
    /// </summary>
    private bool _showResultsRadiusSearchCancelled;

    /// <summary>
    /// Upper bound for fetching; starts at 20 and is reset by ActivatePanel to 20 or 5000 each time
    /// the panel is activated.
    /// </summary>
    private int _fetchMax = 20;
    /// <summary>
    /// Progress tracker created with the panel; readonly, so the same instance lives for the
    /// panel's lifetime.
    /// </summary>
    private readonly LevelledProgress _levelProgress = new LevelledProgress();
    /// <summary>
    /// Category, keyword and person maps from text to an integer. They are readonly, so callers can
    /// clear or refill them but never replace them.
    /// </summary>
    private readonly Dictionary<string, int> _mapCategoriyResults = new Dictionary<string, int>();
    private readonly Dictionary<string, int> _mapKeywordResults = new Dictionary<string, int>();
    private readonly Dictionary<string, int> _mapPersonResults = new Dictionary<string, int>();
    /// <summary>
    /// Maps one string to another for person names; created once with the panel like the count maps
    /// above.
    /// </summary>
    private readonly Dictionary<string, string> _mapPersonNames = new Dictionary<string, string>();
    #endregion

    #region Controls
    /// <summary>
    /// Child control fields. OnLoad and ActivatePanel dereference many of them, so they must exist
    /// before Load fires or the panel is activated.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TabPage tabFileSystem;
    private Atalasoft.Imaging.WinControls.WorkspaceViewer _gfxViewer;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private TabPage tabCloud;
    private DataGridView gridProperties;
    private BindingSource imagePropertyBindingSource;
    private DataGridViewTextBoxColumn sectionDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn contentDataGridViewTextBoxColumn;
    private Button btnFilter;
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
    private Label lblBildertransfer;
    private Button btnFirst;
    private Button btnPrev;
    private Button btnNext;
    private Button btnLast;
    private CheckBox chkDetails;
    private Button btnDelete;
    private TabPage tabDatabase;
    private Button btnRefreshImages;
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
    private FolderBrowserDialog folderBrowserDialog;
    private TableLayoutPanel tableLayoutPanel3;
    private Label label44;
    private Label label52;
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
    private Label tsLabelInfo;
    private Button _tsCancelThread;
    private Label tsLabelInfo2;
    private ProgressBar _sbProgress;
    private XGroupBox _groupAll;
    private FramelessImageButton _btnSettings;
    private LinkLabel _llEditConfig;
    private LinkLabel _llEditSignature;
    private LinkLabel _llblVariantenAnpassen;
    private LinkLabel _llDateiSystemOptionenAnpassen;
    private XPanel _panelSocialMedia;
    private TabControl _tabPagesLocation;
    private TabPage tabOrtsangabe;
    private PictureBox _imgImage;
    private SplitContainer spltComponents;
    private TextBox _txtCountry;
    private Label _lblHdrOriginal;
    private Label _lblCountry;
    private TextBox _txtAddressName;
    private Label _lblStreetHnr;
    private TextBox _txtStreetAndHnr;
    private TextBox _txtState;
    private Label _lblState;
    private TextBox _txtCity;
    private Label _lblCity;
    private Label label48;
    private Label _lblPostcode;
    private TextBox _txtPostcode;
    private TextBox _txtApplyCountry;
    private TextBox _txtApplyState;
    private TextBox _txtApplyCity;
    private TextBox _txtApplyPostcode;
    private TextBox _txtApplyStreetAndHnr;
    private TextBox _txtApplyName;
    private Label _lblHdrGeocoded;
    private TabPage tabKarte;
    private ContextMenuStrip contextMenuImage;
    private ToolStripMenuItem tsmRotateRight;
    private ToolStripMenuItem tsmRotateLeft;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem tsmCutToSize;
    private ToolStripMenuItem tsmRemoveCut;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem tsmZoomIn;
    private ToolStripMenuItem tsmMoveNext;
    private ToolStripMenuItem tsmMovePrev;
    private FramelessImageButton _btnClearLocationInput;
    private FramelessImageButton _btnRefreshMap;
    private Label _lblItemsOnMap;
    private LinkLabel _llTakeChanges;
    private Button _btnExternalBrowser;
    private GroupBox grpCenter;
    private Label lblName;
    private Label _lblLocationName;
    private Label lblCoordinates;
    private GroupBox grpParameter;
    private Label _lblCountForLocationAll;
    private Label label47;
    private Label _lblCountCaption;
    private Label _lblCountForPerson;
    private Label _lblCountForKeyword;
    private Label _lblCountForCategory;
    private ComboBox _cbPerson;
    private Label _lblPerson;
    private ComboBox _cbKeyword;
    private ComboBox _cbCategory;
    private Label _lblKeyword;
    private TextBox _txtRadius;
    private Label lblRadius;
    private Label _lblCategory;
    private Label _lblCoordinatesCenter;
    private LinkLabel _lblShowResultsOnMap;
    private FramelessImageButton _btnClearSearchParams;
    private FramelessImageButton _btnProgressCancel;
    private ProgressBar _progressbar;
    private Label _lblProgressStepCaption;
    private Label _lblProgressCaption;
    private FramelessImageButton _btnDoGeocoding;
    private FramelessImageButton _btnShowLocationOnMap;
    private FramelessImageButton _btnTakeCenter;
    private FramelessImageButton _btnTakeGeocodedData;
    private FramelessImageButton _btnStreetView;
    private LinkLabel _lblPrepareForAnalyseMarkedImages;
    private FramelessImageButton _btnShowQueryInClassic;
    private FramelessImageButton _btnEnterImageId;
    private TextBox _txtEnterImageId;
    private Panel panel1;
    private Label lblDescription;
    private Label lblHeader;
    private FramelessImageButton _tsTipp;
    private LinkLabel _lblShowResultsInExternalBrowser;
    private EO.WinForm.WebControl _Browser;
    private EO.WebBrowser.WebView webView1;
    private LinkLabel _lblMarkResults;
    #endregion

    #region public properties
    /// <summary>
    /// Returns the shared panel. When none exists yet, it asks the configuration manager to preload
    /// the panel identified by this class's name constant. Only a constructed DlgRadiusSearch sets
    /// _instance, so the result can still be null if that preload creates none.
    /// </summary>
    public static DlgRadiusSearch Instanz {
      get {
        if (_instance == null) {
          // The key passed in comes from the class name via ConstantForClass, so renaming the
          // class changes which panel gets preloaded.
          DlgCfgManager.Instanz.PreloadPanel(SettingPanelBase.ConstantForClass(typeof(DlgRadiusSearch).Name));
        }
        return _instance;
      }
    }
    #endregion

    #region Construction / Destruction

    /// <summary>
    /// Initializes a new instance of the <see cref="DlgRadiusSearch"/> class.
    /// </summary>
    public DlgRadiusSearch() {
      // The tracer scope wraps the whole constructor and is disposed when it ends, even if
      // initialization throws.
      using (LogManager.GetTracer(Logger)) {
        // Controls must exist before Init and before any handler touches them, so this call comes
        // first.
        InitializeComponent();
        // The user is stored before Init because Init receives it as its last argument.
        DlgRadiusSearch.User = DlgCfgManager.Instanz.CurrentUser;
        Init("mivenia_radiussearch", "mivenia-Classic", "RadiusSearch", DlgRadiusSearch.User);
        HelpTopic = "miveniaFamily.htm#VerbesserungSuche";
        // Service setup and event wiring wait for Load, when the controls are in place, rather
        // than running in the constructor.
        Load += OnLoad;

        // Clearing the location means that, unless something sets it first, the geo-data checks in
        // OnLoad see no location.
        _currentLocation = null;

        // Registered last, so Instanz only exposes a panel whose constructor has run through.
        _instance = this;
      }
    }

    #endregion

    #region Events
    /// <summary>
    /// Runs on every activation, so the marked-image link and the fetch limit always reflect the
    /// current state, not the state at load time.
    /// </summary>
    public override void ActivatePanel() {
      base.ActivatePanel();
      // The link shows only when at least one image is marked; a count of 0 hides it.
      _lblPrepareForAnalyseMarkedImages.Visible = (com.mivenia.core.Core.AnzahlMarkiert > 0);
      // Exact string comparison. Any other edition value, including null, takes the else branch
      // and gets 5000 with the tip button hidden.
      if (Edition == "Community Edition") {
        _tsTipp.Visible = true;
        _fetchMax = 20;
      } else {
        _tsTipp.Visible = false;
        _fetchMax = 5000;
      }
    }

    /// <summary>
    /// Wiring order matters: the location service must exist before the map service is configured
    /// with it, and the map view is configured with both services only after they are built.
    /// </summary>
    private void OnLoad(object sender, EventArgs e) {
      using (LogManager.GetTracer(Logger)) {
        // Subscribes to app-wide connectivity changes, so the panel's enabled state follows the
        // network for as long as the subscription stays.
        NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += OnOnlineStateChangedEvent;
        _tabPagesLocation.SelectedIndexChanged += TabPagesLocationTabIndexChanged;

        _locationService = new LocationService();

        // Picture state over _imgImage; each image change rebuilds the picture context menu.
        _locationPictureState = new PictureChangeState(_imgImage, new PictureService(), true);
        _locationPictureState.ImageChange +=
          p => PictureEditor.ConfigureContextMenu(PictureContextMenu);


        // The map service is configured with the location service right after it is created,
        // before the map view uses it.
        _imgImage.MouseClick += ImageMouseClick;

        _mapService = new MapService();
        _mapService.Configure(_locationService);
        // The map view gets the tab control, browser, refresh button, item label and take-changes
        // link. It passes null for one slot, and it is configured only after construction.
        _mapView = new MapView(this, _tabPagesLocation, _Browser, _btnRefreshMap, _lblItemsOnMap, null, _llTakeChanges);

        _mapView.Configure(_mapService, _locationService);

        // manage geocoding
        _txtAddressName.TextChanged += EnableGeocoding;
        // Any edit in the six address fields re-evaluates whether geocoding is possible.
        _txtStreetAndHnr.TextChanged += EnableGeocoding;
        _txtPostcode.TextChanged += EnableGeocoding;
        _txtCity.TextChanged += EnableGeocoding;
        _txtState.TextChanged += EnableGeocoding;
        _txtCountry.TextChanged += EnableGeocoding;

        // geocode simple direct key
        _txtAddressName.KeyDown += OnEnter;
        // Each address field also handles key presses through OnEnter, so geocoding can be started
        // from any of them.
        _txtStreetAndHnr.KeyDown += OnEnter;
        _txtPostcode.KeyDown += OnEnter;
        _txtCity.KeyDown += OnEnter;
        _txtState.KeyDown += OnEnter;
        _txtCountry.KeyDown += OnEnter;
        // The image ID box gets its own key handler, plus a key-press filter that admits only
        // digits.
        _txtEnterImageId.KeyDown += OnTakeImageId;
        _txtEnterImageId.KeyPress += OnAllowNumbersOnly;

        // Geocoded data counts as available only when all three hold: the app is online, a
        // location is set and its geocoded name is non-empty. If any one fails, the dependent
        // buttons and links stay hidden.
        var geoDataLocationAvailable = IsOnline && _currentLocation != null &&
                                       !string.IsNullOrEmpty(_currentLocation.GeocodedName);
        // True if any of the six address fields holds text; if all are empty, the geocode button
        // is hidden and disabled.
        var hasLocationContext = !string.IsNullOrEmpty(_txtAddressName.Text) ||
                                 !string.IsNullOrEmpty(_txtCity.Text) ||
                                 !string.IsNullOrEmpty(_txtCountry.Text) ||
                                 !string.IsNullOrEmpty(_txtPostcode.Text) ||
                                 !string.IsNullOrEmpty(_txtState.Text) ||
                                 !string.IsNullOrEmpty(_txtStreetAndHnr.Text);
        ButtonsForGeocodedDataAvailable = geoDataLocationAvailable;

        // geocode button
        _btnDoGeocoding.Visible = _btnDoGeocoding.Enabled = hasLocationContext;

        // The result links appear only with geocoded data, and they always start disabled here.
        _lblShowResultsOnMap.Visible = geoDataLocationAvailable;
        _lblShowResultsOnMap.Enabled = false;
        _lblShowResultsInExternalBrowser.Visible = geoDataLocationAvailable;
        _lblShowResultsInExternalBrowser.Enabled = false;

        _lblMarkResults.Visible = geoDataLocationAvailable;
        _lblMarkResults.Enabled = false;

        // Watches the radius box and calls UpdateRadiusComplete on its FinishedTyping event; the
        // indicator is created with 2000 and then activated.
        var finished = new FinishedTypingIndicator(_txtRadius, 2000);
        finished.FinishedTyping += UpdateRadiusComplete;
        finished.Active = true;

        UpdateTooltips();

        // Puts focus in the address name field so typing can start at once.
        _txtAddressName.Focus();

        Header = "Umkreissuche";
        // Applies the current online state once at load, instead of waiting for a change event to
        // set the tab page and description.
        OnOnlineStateChangedEvent(IsOnline);
      }
    }

    /// <summary>
    /// Branches on the IsOnline property, not on the flag passed in. Offline, it disables the tab
    /// page and shows a notice; online, it enables the page and shows multi-line instructions
    /// joined with Environment.NewLine.
    /// </summary>
    private void OnOnlineStateChangedEvent(bool bIsOnline) {
      if (!IsOnline) {
        EnableTabPage(false);
        Description = "Die Anwendung ist derzeit nicht mit dem Internet verbunden, darum steht die " +
                      "Umkreissuche leider nicht zur Verfügung.";
      } else {
        EnableTabPage(true);
        Description = String.Format("{0}{1}{2}",
                                    "Geben Sie den Ort des Zentrums für die Umkreissuche ein und geokodieren diesen mit ENTER - oder " +
                                    "wählen Sie ein Bild mit Geodaten im Dialog Nachschlagen aus mit Fokus auf Geodaten",
                                    Environment.NewLine,
                                    "Beachten Sie dann bitte die Schaltflächen unter den Eingabefeldern der Ortsangabe für weitere " +
                                    "Optionen" + Environment.NewLine +
                                    "Übernehmen Sie den Ort anschließend als Zentrum, dann finden Sie Bilder im gegebenen Radius mit der " +
                                    "Umkreissuche");
      }
    }


    /// <summary>
    /// Swallows every key that is neither a control character nor a digit, so '7' and Backspace
    /// pass while 'a' is dropped.
    /// </summary>
    private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e) {
      if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        e.Handled = true;
    }

    #endregion
  }
}

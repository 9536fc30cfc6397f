/*
 * Holds the state and license checks of an audit panel built on SettingPanelBase. Instanz returns
 * the static Instance field, first asking DlgCfgManager to preload the panel whenever that field
 * is still null. IsProfessionalLicensed and IsEnterpriseLicensed combine CurrentContingentCache,
 * the edition string from DlgLicensesAudit and the current asset count, checked in that order. Two
 * counters scan _allCheckBoxes for ticked boxes under _tabAuditErweiterung or _tabAuditOptimize,
 * and the remaining fields keep per-area OptPot counters, log and backup paths, a cancel flag and
 * the controls of five tab pages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.minoVan;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
  public partial class DlgAudit : SettingPanelBase
  {
    /// <summary>
    /// Hides the base class member of the same name with a static slot of its own, so
    /// DlgAudit.Instanz reads this field and not the base one. It starts null, and the getter below
    /// never assigns it itself.
    /// </summary>
    protected new static DlgAudit Instance = null;

    #region public properties

    /// <summary>
    /// Gibt die entsprechende Instanz des jeweiligen Dialoges zurück.
    /// </summary>
    /// <value>
    /// 	<c>Instanz</c> Dialog-Instanz.
    /// </value>
    public new static DlgAudit Instanz
    {
      // Returns whatever Instance holds after the optional preload. If the preload through
      // DlgCfgManager leaves the field unset, callers receive null.
      get
      {
        if (Instance == null)
        {
          // The preload is keyed by ConstantForClass("DlgAudit") and runs only on reads where
          // Instance is still null. Once the field is set, later reads skip DlgCfgManager
          // entirely.
          DlgCfgManager.Instanz.PreloadPanel(ConstantForClass("DlgAudit"));
        }
        return Instance;
      }
    }

    // Anzahl der Assets dürfen wir im Basis Paket nicht manipulieren.
    private const int NumberAssetsForLicense = 300;
    /// <summary>
    /// Auto-property that defaults to 0. Any value above 0 makes both IsProfessionalLicensed and
    /// IsEnterpriseLicensed return true before the edition or the asset count is looked at. Zero
    /// and negative values fall through to those checks.
    /// </summary>
    public int CurrentContingentCache
    {
      get; set;
    }

    /// <summary>
    /// The checks run in a fixed order and stop at the first true: contingent, then edition, then
    /// asset count. Example: with CurrentContingentCache at 0 and an edition other than the two
    /// literals below, 299 assets yields true and 300 yields false.
    /// </summary>
    public bool IsProfessionalLicensed
    {
      get
      {
        if (CurrentContingentCache > 0) // Wenn wir ein Kontingent benutzen biste die Edition egal.
        {
          return true;
        }
        // string.Equals with one argument compares ordinally and case-sensitively. The edition
        // text must therefore match these literals exactly, including spacing and capitalization.
        if (Edition.Equals("Professional Edition") ||
          Edition.Equals("Enterprise Edition"))
        {
          return true;
        }
        // Strict less-than against NumberAssetsForLicense. A library below 300 assets passes
        // whatever the edition, and one at exactly 300 or more does not. CountAssets is read again
        // on every property access, so the answer follows the current library size.
        return com.mivenia.core.Core.CountAssets < NumberAssetsForLicense;
      }
    }

    /// <summary>
    /// Same order as IsProfessionalLicensed, but only the Enterprise literal passes the edition
    /// check. Example: a Professional Edition with contingent 0 and 300 or more assets returns
    /// false here, while IsProfessionalLicensed returns true.
    /// </summary>
    public bool IsEnterpriseLicensed
    {
      get
      {
        if (CurrentContingentCache > 0) // Wenn wir ein Kontingent benutzen biste die Edition egal.
        {
          return true;
        }
        if (Edition.Equals("Enterprise Edition"))
        {
          return true;
        }
        // Same 300-asset threshold as the professional check. Below 300 assets both license
        // properties therefore return true, whatever the edition.
        return com.mivenia.core.Core.CountAssets < NumberAssetsForLicense;
      }
    }

    /// <summary>
    /// Expression-bodied, so every license check reads the current DlgLicensesAudit.Edition value.
    /// A change of edition there takes effect at the next property read, because nothing is cached
    /// here.
    /// </summary>
    private static string Edition =>
      com.mivenia.telvoBex.settingpanel.admin.licenses.DlgLicensesAudit.Edition;

    #endregion

    private bool _noTypografie = false;

    private MinoVan _thesaurus = null;
    private bool _parametersAreInitialized;

    private const int StepsAnalyse = 6;

    private int _bewertungsZahl;

    private string _logPath;

    private string _logFile;

    private bool _tailFileDone;

    private string _currentBackupSubfolder = null;

    /// <summary>
    /// Five counters, one per area named in the field. The chart tab's radio buttons offer the same
    /// five areas plus an All choice, and each area also has its own set of state icons further
    /// down.
    /// </summary>
    private int _generalOptPot;
    private int _categoryOptPot;
    private int _personOptPot;
    private int _locationOptPot;
    private int _keywordOptPot;

    /// <summary>
    /// Recomputed on every read by scanning all of _allCheckBoxes, so the cost grows with the
    /// number of boxes. A box counts only when IsParent places it under _tabAuditErweiterung and it
    /// is checked. Example: three ticked boxes there and two ticked on other tabs give 3. An empty
    /// collection, or one with no ticked box under that tab, gives 0.
    /// </summary>
    private int CountCategoriesChecked
    {
      get
      {
        int count = 0;
        foreach (var c in _allCheckBoxes)
        {
          // The parent test comes first, so boxes on other tabs are left out whether or not they
          // are ticked.
          if (IsParent(c, _tabAuditErweiterung))
          {
            if (c.Checked)
            {
              count++;
            }
          }
        }
        return count;
      }
    }

    /// <summary>
    /// Same scan as CountCategoriesChecked, filtered by _tabAuditOptimize instead. The prefix of a
    /// check box name plays no part; only where IsParent finds the box counts.
    /// </summary>
    private int CountOptimizersChecked
    {
      get
      {
        int count = 0;
        foreach (var c in _allCheckBoxes)
        {
          if (IsParent(c, _tabAuditOptimize))
          {
            if (c.Checked)
            {
              count++;
            }
          }
        }
        return count;
      }
    }

    /// <summary>
    /// Unsigned, so the stored threshold can never hold a negative value.
    /// </summary>
    private uint _minSelectivityCount;
    /// <summary>
    /// Starts false. It is the only cancel flag among these fields.
    /// </summary>
    private bool _optimizeStepCancelled = false;

    /// <summary>
    /// Standard Windows Forms slot for a container of non-visual components belonging to the panel.
    /// </summary>
    private IContainer components;
    private GroupBox _groupAll;
    /// <summary>
    /// Tab control of the panel. Five TabPage fields are declared for it: _tabAuditAnalyse,
    /// _tabAuditOptimize, _tabAuditErweiterung, _tabAuditParams and _tabAuditChart. The two
    /// counting properties above depend on _tabAuditErweiterung and _tabAuditOptimize being
    /// ancestors of the check boxes they should count.
    /// </summary>
    private TabControl tabAuditSteps;
    private TabPage _tabAuditAnalyse;
    private TabPage _tabAuditOptimize;
    private Panel panel1;
    private FramelessImageButton _tsTipp;
    private Label lblDescription;
    private Label lblHeader;
    private TabPage _tabAuditErweiterung;
    private Panel _panelAnalyse;
    private GroupBox groupBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label21;
    private LinkLabel _llDetailsAssets;
    private Label _lblCountAssets;
    private Label label1;
    private Label _lblCountCategoriesAll;
    private Label _lblCountCategoriesStructure;
    private Label label2;
    private Label _lblCountCategoriesNodes;
    private Label label16;
    private Label _lblCountKeywordsAll;
    private Label label4;
    private Label label5;
    private Label _lblCountKeywordsStructure;
    private Label _lblCountKeywordsNodes;
    private Label label15;
    private Label _lblCountLocationsAll;
    private Label label3;
    private Label label6;
    private Label _lblCountLocationsStructure;
    private Label _lblCountLocationsNodes;
    private GroupBox groupBox2;
    private TableLayoutPanel tableLayoutPanel2;
    private Label _lblCountCategoriesAssigned;
    private Label label9;
    private Label label8;
    private Label label11;
    private Label _lblCountLocationsToplevel;
    private Label _lblCountKeywordsToplevel;
    private Label _lblCountCategoriesToplevel;
    private Label label13;
    private Label label14;
    private Label label12;
    private Label _lblCountCategoriesOptimizePotential;
    private Label _lblUnderMinSelectitity;
    private Label label7;
    private Label _lblCountCategoriesDateNodes;
    private GroupBox groupBox3;
    private TableLayoutPanel tableLayoutPanel3;
    private Label _lblCountPersonsShown;
    private Label label23;
    private Label label24;
    private Label label28;
    private Label _lblCountPersonsOptimizePotential;
    private Label label30;
    private Label label17;
    private Label label27;
    private Label _lblCountPersonsAuthorsWithImages;
    private Label label32;
    private Label label34;
    private Label _lblCountPersonsAll;
    private GroupBox groupBox4;
    private TableLayoutPanel tableLayoutPanel4;
    private Label _lblCountLocationsOptimizePotential;
    private Label _lblLocationsDateNodes;
    private Label _lblCountLocationsAssigned;
    private Label label22;
    private Label label36;
    private Label label25;
    private Label label29;
    private GroupBox groupBox5;
    private TableLayoutPanel tableLayoutPanel5;
    private Label _lblCountKeywordsOptimizePotential;
    private Label _lblKeywordsDateNodes;
    private Label _lblCountKeywordsAssigned;
    private Label label35;
    private Label label37;
    private Label label38;
    private Label label39;
    private Label label20;
    private LinkLabel _llPersonenVerteilung;
    private LinkLabel _llOrteVerteilung;
    private LinkLabel _llKeywordVerteilung;
    private PictureBox _imgAnalyse;
    private PictureBox _imgExtension;
    private PictureBox _imgPerformance;
    private Label label40;
    private Label _lblCountDataRedundant;
    private Label label26;
    private Label _lblCountGeneralOptimizePotential;
    /// <summary>
    /// Each area (general, keyword, location, person, category) gets a must, should and could icon
    /// here, plus a matching StateOptimal icon further down. That makes four state icons per area.
    /// </summary>
    private FramelessImageButton _generalCouldImproveIcon;
    private FramelessImageButton _generalShouldImproveIcon;
    private FramelessImageButton _generalMustImproveIcon;
    private FramelessImageButton _keywordMustImproveIcon;
    private FramelessImageButton _keywordShouldImproveIcon;
    private FramelessImageButton _keywordCouldImproveIcon;
    private FramelessImageButton _locationShouldImproveIcon;
    private FramelessImageButton _locationCouldImproveIcon;
    private FramelessImageButton _locationMustImproveIcon;
    private FramelessImageButton _personMustImproveIcon;
    private FramelessImageButton _personShouldImproveIcon;
    private FramelessImageButton _personCouldImproveIcon;
    private FramelessImageButton _categoryMustImproveIcon;
    private FramelessImageButton _categoryShouldImproveIcon;
    private FramelessImageButton _categoryCouldImproveIcon;
    private GroupBox groupBox8;
    /// <summary>
    /// Filter check boxes are grouped by theme. Most have a LinkLabel counterpart declared later
    /// with a similar name, such as _chkPersons9_plus and _llCountPersons9_plus.
    /// </summary>
    private CheckBox _chkPersons9_plus;
    private CheckBox _chkPersons6_8;
    private CheckBox _chkPersons4_5;
    private CheckBox _chkPersons2_3;
    private GroupBox groupBox7;
    private CheckBox _chkHeight0_300;
    private CheckBox _chkHeight301_480;
    private CheckBox _chkHeight481_600;
    private CheckBox _chkWidth0_400;
    private CheckBox _chkWidth401_600;
    private CheckBox _chkWidth601_800;
    private CheckBox _chkSize0_100;
    private CheckBox _chkSize101_200;
    private CheckBox _chkSize201_300;
    private GroupBox groupBox6;
    private CheckBox _chkBlackWhite;
    private CheckBox _chkQuadratformat;
    private CheckBox _chkQuerformat;
    private CheckBox _chkHochformat;
    private GroupBox groupBox9;
    private CheckBox _chkInvalidDate;
    private CheckBox _chkNoExif;
    private CheckBox _chkNoCategorie;
    private CheckBox _chkNoKeyword;
    private CheckBox _chkNoLocation;
    private CheckBox _chkSelbstPortrait;
    private CheckBox _chkPortrait;
    private CheckBox _chkPersons1;
    private CheckBox _chkNotTagged;
    private CheckBox _chkOhnePerson;
    private CheckBox _chkNoAuthor;
    private CheckBox _chkNoVisibilityGroup;
    private Label label41;
    private Label label42;
    private Label label43;
    private Label label44;
    private Label label45;
    private Label label10;
    private GroupBox groupBox13;
    /// <summary>
    /// The _chkOpt fields name optimizer choices. CountOptimizersChecked includes them only if
    /// IsParent finds them under _tabAuditOptimize.
    /// </summary>
    private CheckBox _chkOptMigrateCategoriesWithMinimalSelectivity;
    private GroupBox groupBox12;
    private GroupBox groupBox11;
    private CheckBox _chkOptRemoveNotReferencedKeywords;
    private CheckBox _chkOptRemoveNotReferencedCategories;
    private CheckBox _chkOptRemoveNotReferencedLocations;
    private CheckBox _chkOptRemoveNotReferencedPersons;
    private GroupBox groupBox10;
    private CheckBox _chkOptRemoveRedundantKeywordsInCategories;
    private CheckBox _chkOptRemoveRedundantKeywordsInLocations;
    private CheckBox _chkOptRemoveRedundantKeywordsInPersons;
    private LinkLabel _llCountQuadratformat;
    private LinkLabel _llCountBlackWhite;
    private LinkLabel _llCountHochformat;
    private LinkLabel _llCountQuerformat;
    /// <summary>
    /// These fields start with _lbl but are LinkLabel instances like the _llCount fields, so they
    /// carry link behaviour. The same holds for the other _lblCount fields typed LinkLabel further
    /// down.
    /// </summary>
    private LinkLabel _lblCountAssetsNoLocation;
    private LinkLabel _lblCountAssetsNoCategory;
    private LinkLabel _lblCountAssetsNoDate;
    private LinkLabel _lblCountImagesNoExif;
    private LinkLabel _lblCountAssetsNoAutor;
    private LinkLabel _lblCountAssetsNotTagged;
    private LinkLabel _llCountSize200_300;
    private LinkLabel _llCountSize0_100;
    private LinkLabel _llCountSize100_200;
    private LinkLabel _llCountWidth0_400;
    private LinkLabel _llCountWidth400_600;
    private LinkLabel _llCountWidth600_800;
    private LinkLabel _llCountHeight0_300;
    private LinkLabel _llCountHeight300_480;
    private LinkLabel _llCountHeight480_600;
    private LinkLabel _llCountOhneOrt;
    private LinkLabel _llCountOhneSchlagwort;
    private LinkLabel _llCountOhneKategorie;
    private LinkLabel _llCountOhnePerson;
    private LinkLabel _llCountPersons1;
    private LinkLabel _llCountPersons2_3;
    private LinkLabel _llCountPersons4_5;
    private LinkLabel _llCountPersons6_8;
    private LinkLabel _llCountPersons9_plus;
    private LinkLabel _llCountOhneAutor;
    private LinkLabel _llCountOhneDatum;
    private LinkLabel _llCountOhneExif;
    private LinkLabel _llCountOhneAlles;
    private LinkLabel _llCountOhneSichtbarkeitsgruppe;
    private LinkLabel _llCountSelbstPortrait;
    private LinkLabel _llCountPortrait;
    private Label label51;
    private Label label50;
    private Label label49;
    private Label label47;
    private Label label31;
    private LinkLabel _lblCountImagesLowRes;
    private LinkLabel _llDestinationCategories;
    private LinkLabel _llKennzahlenErmitteln;
    private Button _btnCheckAll;
    private Button _btnCheckNone;
    private Label label33;
    private Label _lblCountPersonsDsgvoInvalid;
    private Label label53;
    private Label label52;
    private FramelessImageButton _generalStateOptimalIcon;
    private FramelessImageButton _keywordStateOptimalIcon;
    private FramelessImageButton _locationStateOptimalIcon;
    private FramelessImageButton _personStateOptimalIcon;
    private FramelessImageButton _categoryStateOptimalIcon;
    private TabPage _tabAuditParams;
    private GroupBox _grpAuditParams;
    private GroupBox groupBox19;
    private CheckBox _chkAuditParamSchlagworteTemporaereKnoten;
    private CheckBox _chkAuditParamSchlagworteNichtReferenziert;
    private GroupBox groupBox18;
    private CheckBox _chkAuditParamOrteTemporaereKnoten;
    private CheckBox _chkAuditParamOrteNichtReferenziert;
    private GroupBox groupBox16;
    private CheckBox _chkAuditParamPersonenAutorOhneAsset;
    private CheckBox _chkAuditParamPersonenNichtReferenziert;
    private CheckBox _chkAuditParamPersonenDsgvo;
    private GroupBox groupBox15;
    /// <summary>
    /// The _chkAuditParam boxes are split per area across groupBox14, groupBox15, groupBox16,
    /// groupBox18 and groupBox19. CountCategoriesChecked and CountOptimizersChecked count them only
    /// if IsParent finds them under the tab page each property filters on.
    /// </summary>
    private CheckBox _chkAuditParamKategorienSelektivitaet;
    private Label label54;
    private Label label55;
    private CheckBox _chkAuditParamKategorienTemporaereKnoten;
    private CheckBox _chkAuditParamKategorienNichtReferenziert;
    private GroupBox groupBox14;
    private CheckBox _chkAuditParamAllgemeinGeringeAufloesung;
    private CheckBox _chkAuditParamAllgemeinOhneExif;
    private CheckBox _chkAuditParamAllgemeinOhneOrt;
    private CheckBox _chkAuditParamAllgemeinOhneDatum;
    private CheckBox _chkAuditParamAllgemeinOhneAutor;
    private CheckBox _chkAuditParamAllgemeinOhneKategorie;
    private CheckBox _chkAuditParamAllgemeinUnbeschriftet;
    private CheckBox _chkAuditParamAllgemeinDuplikate;
    private TextBox _txtMinSelectivity;
    private Button _btnCheckAllParams;
    private Button _btnCheckNoneParams;
    private GroupBox _groupBox2;
    private XTextBox _txtLog;
    private Label label18;
    private Label label19;
    private LinkLabel _lblCountDuplicates;
    private Label _lblCountDuplicatedAssets;
    private CheckBox _chkAuditParamSchlagworteNichtNoetig;
    private Label label56;
    private Label _lblCountKeywordsNotNeeded;
    private Label label57;
    private Label label58;
    private Label label59;
    private Label label60;
    private LinkLabel _lblCountCategoriesNotAssigned;
    private LinkLabel _lblCountCategoriesToLowSelectivity;
    private LinkLabel _lblCountKeywordsNotAssigned;
    private LinkLabel _lblCountKeywordsSameCategories;
    private LinkLabel _lblCountKeywordsSameLocations;
    private LinkLabel _lblCountKeywordsSameNames;
    private LinkLabel _lblCountKeywordsSameSurnames;
    private LinkLabel _lblCountPersonsNotReferenced;
    private LinkLabel _lblCountPersonsAuthorsWithoutImages;
    private Button _btnOptimize;
    private CheckBox _chkOptDuplikatEntfernung;
    private CheckBox _chkOptDatenbankOptimierung;
    private Button _btnCheckAllOptimizer;
    private Button _btnCheckNoneOptimizer;
    private GroupBox groupBox17;
    private LinkLabel _llAdjustParams;
    private LinkLabel _llReDoAudit;
    /// <summary>
    /// Four icons for the overall rating, parallel to the per-area icon sets. _lblGesamtBewertung
    /// and _txtHinweisGesamtbewertung are declared right after them.
    /// </summary>
    private FramelessImageButton _overviewStateOptimalIcon;
    private FramelessImageButton _overviewCouldImproveIcon;
    private FramelessImageButton _overviewMustImproveIcon;
    private FramelessImageButton _overviewShouldImproveIcon;
    private Label _lblGesamtBewertung;
    private TextBoxWithoutFocus _txtHinweisGesamtbewertung;
    private Label label61;
    private XTextBox _txtExportFolder;
    private FramelessImageButton _btnSelectExportverzeichnis;
    private Label _lblProgressCaption;
    private FramelessImageButton _btnProgressCancel;
    private ProgressBar _progressbar;
    private Label _lblProgressStepCaption;
    private LinkLabel _btnCheckCreateCategories;
    private CheckBox _chkOptCreateExtensionCategories;
    private LinkLabel _llMarkDupl;
    private LinkLabel _llKategorienVerteilung;
    private Label label62;
    private Label _lblMinSeletivity;
    private CheckBox _chkOptRemoveNotUsedAutoren;
    private CheckBox _chkOptRemoveNotUsedDSGVO;
    private Label label63;
    private LinkLabel _llAuditApprovedAssets;
    private GroupBox groupBox20;
    private LinkLabel _viewAuditResults;
    private GroupBox groupBox21;
    private LinkLabel _llRunAudit;
    private Label _lblEdition;
    private TabPage _tabAuditChart;
    /// <summary>
    /// Chart with two radio groups beside it. One group's buttons are named after time spans (all,
    /// year, month, week, day, hour); the other's after the five areas plus All. _chkShowTrend and
    /// _chkShowDatum are separate check boxes, not part of either radio group.
    /// </summary>
    private Chart _chartOptimizingPotenzial;
    private Button _btnRefreshChart;
    private GroupBox groupBox23;
    private RadioButton _rdDateAll;
    private RadioButton _rdDateYear;
    private RadioButton _rdDateMonth;
    private RadioButton _rdDateWeek;
    private RadioButton _rdDateDay;
    private RadioButton _rdDateHour;
    private GroupBox groupBox22;
    private RadioButton _rdShowOptPotGeneral;
    private RadioButton _rdShowOptPotAll;
    private RadioButton _rdShowOptPotKeywords;
    private RadioButton _rdShowOptPotCategories;
    private RadioButton _rdShowOptPotLocations;
    private RadioButton _rdShowOptPotPersons;
    private CheckBox _chkShowTrend;
    private CheckBox _chkShowDatum;
    private GroupBox groupBox24;
    private LinkLabel _llShowTrend;
    private LinkLabel _lblCountPersonsDsgvoMissing;
    private LinkLabel _lblCountPersonsDsgvoOutdated;
    private Label label64;
    private LinkLabel _lblCountAssetsDsgvoExpired;
    private LinkLabel _llCountOhneDsgvo;
    private CheckBox _chkNoDsgvo;
    private LinkLabel _llCountExpiredDsgvo;
    private CheckBox _chkExpiredDsgvo;
    private Button _btnExportResult;
    private FolderBrowserDialog folderBrowserDialog;
    private Button _btnClearLog;
    private Label label46;
    private LinkLabel _lblCountCategoriesTypo;
    private LinkLabel _lblCountLocationsNotAssigned;
    private Label label48;
    private LinkLabel _lblCountLocationsTypo;
    private Label label65;
    private LinkLabel _lblCountKeywordsTypo;
    private Label label66;
    private LinkLabel _lblCountNamesTypo;
    private CheckBox _chkAuditParamSchlagworteTypografie;
    private CheckBox _chkAuditParamOrteTypografie;
    private CheckBox _chkAuditParamPersonenTypografie;
    private CheckBox _chkAuditParamKategorienTypografie;
    private PictureBox _btnShowLexikon;
    private Label label67;
    private LinkLabel _lblCountKeywordsApproved;
    private Label label69;
    private LinkLabel _lblCountLocationsApproved;
    private Label label68;
    private LinkLabel _lblCountCategoriesApproved;
    private LinkLabel _llCountUngueltigesDatum;
    private CheckBox _chkNoDate;
    private Label label70;
    private LinkLabel _lblCountKeywordsDates;
    private CheckBox _chkOptRemoveRedundantKeywordsDates;
    private LinkLabel _llCountVideoUnter1;
    private CheckBox _chkVideoUnter1;
    private CheckBox _chkVideo2bis3;
    private CheckBox _chkVideo1bis2;
    private Label label71;
    private LinkLabel _llCountVideo4bis5;
    private LinkLabel _llCountVideo3bis4;
    private CheckBox _chkVideo4bis5;
    private CheckBox _chkVideo3bis4;
    private LinkLabel _llCountVideo2bis3;
    private LinkLabel _llCountVideo1bis2;
    private Label label72;
    private LinkLabel _lblCountVideosTooShort;
    private CheckBox _chkAuditParamAllgemeinKurzeVideos;
    private GroupBox groupBox25;
    private GroupBox grpRemoveEmptyStructures;
    private CheckBox _chkOptRemoveEmptyStructureLocations;
    private CheckBox _chkOptRemoveEmptyStructureWords;
    private CheckBox _chkOptRemoveEmptyStructureCategories;
    private GroupBox grpRemoveAuditStrukturknoten;
    private CheckBox _chkOptRemoveAuditLocations;
    private CheckBox _chkOptRemoveAuditKeywords;
    private CheckBox _chkOptRemoveAuditCategories;
    private GroupBox groupBox26;
    private CheckBox _chkOptRemoveDateStructureLocations;
    private CheckBox _chkOptRemoveDateStructureWords;
    private CheckBox _chkOptRemoveDateStructureCategories;
    private Label label75;
    private LinkLabel _lblCountKeywordsMultiSpaces;
    private LinkLabel _lblCountLocationsMultiSpaces;
    private Label label74;
    private Label label73;
    private LinkLabel _lblCountCategoriesMultiSpaces;
    private Label label76;
    private Label label77;
    private LinkLabel _lblCountWebuserNoMail;
    private LinkLabel _lblCountWebuserNotActive;
    private Label label78;
    private LinkLabel _lblCountPersonsMultiSpaces;
    private Label label79;
    /// <summary>
    /// Counters for this check exist for categories, keywords and locations. Each is a LinkLabel
    /// declared right after a plain Label.
    /// </summary>
    private LinkLabel _lblCountCategoriesBadSequence;
    private Label label80;
    private LinkLabel _lblCountKeywordsBadSequence;
    private Label label81;
    private LinkLabel _lblCountLocationsBadSequence;
    private GroupBox groupBox27;
    /// <summary>
    /// Last control field. Like every field here that has no initializer, it stays null until
    /// something assigns it.
    /// </summary>
    private LinkLabel _llApproveMarkedAssets;
  }
}

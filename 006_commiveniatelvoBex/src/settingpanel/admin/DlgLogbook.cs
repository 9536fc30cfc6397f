/*
 * Lets a user browse the logbook table from a settings panel. The filter controls become SQL
 * conditions, Core.ExecuteQueryReport runs the query, and the column lists it returns become
 * TOLogbookEntry rows bound to the grid. OnLoad runs once: it maps the user IDs found in the
 * logbook to login names for the user combos and prepares the filters. ActivatePanel runs on every
 * activation and sets the row limit by edition. Changing a filter only empties the grid; the
 * database is read only when the query link or the today link is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.util;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;
using com.mivenia.user;
using com.mivenia.framework.common.ui.XMessageBox;
namespace com.mivenia.telvoBex.settingpanel.admin
{
    /// <summary>
    /// Panel state is split in two: the user-name dictionaries are filled once in OnLoad, while the
    /// content flags and _latestQuery are rewritten by every query.
    /// </summary>
    public class DlgLogbook : SettingPanelBase
    {
        /// <summary>
        /// Each flag is true when at least one row of the last result has a non-empty value, other
        /// than "-", in that column. QueryFromDatabase sets the flags and DataBind reads them to
        /// hide columns that would show nothing.
        /// </summary>
        bool _oidContent;
        bool _otypeContent;
        bool _userIdContent;
        bool _webUserIdContent;
        bool _oldValContent;
        bool _newValContent;
        /// <summary>
        /// Holds the SQL text of the last query whose result had the expected 8 columns.
        /// BtnShowQueryClick displays it. The button only becomes visible after DataBind finds
        /// rows, and that can only happen after this field has been set.
        /// </summary>
        private string _latestQuery;
        /// <summary>
        /// Row-limit clause appended to the end of every query. Only the FetchCount setter writes
        /// it. Until ActivatePanel first sets FetchCount it is null, which string concatenation
        /// treats as empty.
        /// </summary>
        private string _fetchMax;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLogbook));
        /// <summary>
        /// Backing value for FetchCount. Keep it changing only through the property so that
        /// _fetchMax stays in sync.
        /// </summary>
        private int _fetchCount;
        /// <summary>
        /// Texts for the class combo, added by ClearFilter. Each entry must match a case label both
        /// in CbKlasseSelectedIndexChanged and in the switch in QueryFromDatabase, or choosing it
        /// filters nothing.
        /// </summary>
        public static readonly string[] OperationClass = {
                                                             "Login",
                                                             "Logout",
                                                             "Transfer",
                                                             "Entität",
                                                             "Entitätmenge",
                                                             "Objektbaum",
                                                             "Rechte",
                                                             "Koordinaten",
                                                             "DSGVO",
                                                             "Sonstige"
                                                         };
        /// <summary>
        /// Object choices shown for the class "Login". Each text must equal a case in
        /// QueryFromDatabase to become an otype code; for example "Web Login" becomes 'WI' and "App
        /// Login Fehler" becomes 'AE'.
        /// </summary>
        public static readonly string[] LoginOperations = {
                                                              "Classic Login",
                                                              "App Login",
                                                              "Web Login",
                                                              "Web Login Fehler",
                                                              "App Login Fehler"
                                                          };

        /// <summary>
        /// Object choices for the class "Logout". QueryFromDatabase maps them to 'LO', 'AO' and
        /// 'WO'.
        /// </summary>
        public static readonly string[] LogoutOperations = {
                                                               "Classic Logout",
                                                               "App Logout",
                                                               "Web Logout"
                                                           };

        /// <summary>
        /// Object choices for the class "Transfer". QueryFromDatabase maps them to 'WU' and 'WD',
        /// and DataBind hides the ID column when one of them is selected.
        /// </summary>
        public static readonly string[] TransferOperations = { "Web Upload", "Web Download" };

        /// <summary>
        /// Object choices for the class "Entität". Each maps to a single-letter otype, for example
        /// "Ort" to 'O'.
        /// </summary>
        public static readonly string[] EntityOperations = { "Person", "Ort", "Kategorie", "Schlagwort", "Bild" };

        /// <summary>
        /// Same texts as EntityOperations except "Bilder". Under the class "Entitätmenge" the same
        /// text maps to a doubled code, so "Person" gives 'PP' here but 'P' under "Entität".
        /// </summary>
        public static readonly string[] EntitySetOperations = { "Person", "Ort", "Kategorie", "Schlagwort", "Bilder" };

        /// <summary>
        /// Object choices for the class "Objektbaum". They map to 'TO', 'TK' and 'TS'.
        /// </summary>
        public static readonly string[] TreeOperations = { "Ortbaum", "Kategoriebaum", "Schlagwortbaum" };

        /// <summary>
        /// Object choices for the class "Rechte". QueryFromDatabase matches each text exactly,
        /// including its spelling, to produce 'VG', 'VB', 'VU', 'VW' or 'RU'.
        /// </summary>
        public static readonly string[] PermissionOperations = {
                                                                   "Sichtbarkeitsgruppe",
                                                                   "Sichtbarkeitsgruppe zu Bild",
                                                                   "Sichtbarkeitsgruppe zu User",
                                                                   "Sichtbarkeitsgruppe zu Webuser",
                                                                   "Recht for User"
                                                               };

        /// <summary>
        /// Object choices for the class "Koordinaten". They map to 'CB' and 'CO'.
        /// </summary>
        public static readonly string[] CoordinateOperations = { "Bildkoordinaten in Tabelle Bild_Geo", "Ortskoordinaten in Tabelle Ort_Geo" };

        /// <summary>
        /// Object choices for the class "DSGVO". They map to 'U', 'A' and 'BA'.
        /// </summary>
        public static readonly string[] DsgvoOperations = { "Dsgvo-Urheber", "Agreement", "Bild_Agreement" };

        /// <summary>
        /// Operation texts loaded by UpdateCrudOperations. QueryFromDatabase turns them into event
        /// codes 'I', 'U' and 'D'.
        /// </summary>
        public static readonly string[] CrudOperations = { "Einfügen", "Ändern", "Löschen" };

        /// <summary>
        /// The setter also rebuilds the SQL limit clause, so 2000 gives "fetch first 2000 rows
        /// only". The same number is passed to ExecuteQueryReport and compared with the row count
        /// to detect a cut-off result.
        /// </summary>
        private int FetchCount { // = max. Anzahl von Datensätzen, die ausgegeben werden
            get { return _fetchCount; }
            set
            {
                _fetchCount = value;
                _fetchMax = String.Format("fetch first {0} rows only", _fetchCount);
            }
        }

        public int FetchLimit { // = max. Anzahl Datensätze, deren Ergebnisse überhaupt verarbeitet werden sollen
            get;
            set;
        }

        /// <summary>
        /// Combo text used for a logbook user ID that no current login maps to, such as
        /// "gelöscht:42". QueryFromDatabase splits on ':' to recover 42 for the SQL condition.
        /// </summary>
        const string PrefixDeletedUser = "gelöscht:";

        /// <summary>
        /// ID-to-login maps filled in OnLoad. The first map holds the current classic logins; the
        /// second holds prefixed placeholders for IDs found only in the logbook.
        /// GetClassicUserForId checks both maps when naming the user of each row.
        /// </summary>
        readonly Dictionary<int, string> _classicUserLoginForId = new Dictionary<int, string>();
        readonly Dictionary<int, string> _classicDeletedUserLoginForId = new Dictionary<int, string>();

        /// <summary>
        /// Web-user counterparts of the classic maps, filled in OnLoad and read by GetWebUserForId.
        /// </summary>
        readonly Dictionary<int, string> _webUserLoginForId = new Dictionary<int, string>();
        readonly Dictionary<int, string> _webDeletedUserLoginForId = new Dictionary<int, string>();
        /// <summary>
        /// QueryFromDatabase returns no rows when ValidateUserEntry(this) fails. That check runs
        /// before the text of this box is placed in the oid condition.
        /// </summary>
        [Number(true, true)]
        [GreaterThan(0, false)]
        private XTextBox _txtObjectID;
        private IContainer components;
        private BindingSource bindingSource1;
        private XGroupBox _groupAll;
        private DataGridView _gridLog;
        private GroupBox groupFilter;
        private Label _lblObjektID;
        private LinkLabel _llClearLogbook;
        private LinkLabel _LinkQuery;
        private ComboBox _cbObject;
        private Label label5;
        private Label label4;
        private DateTimePicker _dateTo;
        private Label label3;
        private DateTimePicker _dateFrom;
        private ComboBox _cbWebuser;
        private Label label2;
        private ComboBox _cbUser;
        private Label label1;
        private ComboBox _cbOperation;
        private Button _btnClearFilter;
        private Label _lblSuche;
        private Label _lblCount;
        private DateTimePicker _dateClearLogBookBefore;
        private Button _btnVonNachBis;
        private Button _btnBisNachVon;
        private Label _lblLogbookStatus;
        private ComboBox _cbKlasse;
        private Label label6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn oIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn webUserIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oldvalueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn newValueDataGridViewTextBoxColumn;
        private Button _btnFirstDate;
        private Panel panel1;
        private Label lblDescription;
        private Label lblHeader;
        private FramelessImageButton _tsTipp;
        private LinkLabel _lblHeute;
        private ComboBox _cbUserExclude;
        private Label label9;
        private LinkLabel _llEdition;
        private XTextBox _txtTypesExclude;
        private Label label11;
        private Label label10;
        private XTextBox _txtOperationsExclude;
        private Button _btnShowQuery;
        /// <summary>
        /// Initializes the base panel with its names and the current user, styles the grid, and
        /// defers the data-dependent setup to OnLoad.
        /// </summary>
        public DlgLogbook()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                Init("mivenia_Logbook", "mivenia", "Logbook", DlgCfgManager.Instanz.CurrentUser);

#pragma warning disable XUiT1801
                GridFormatter.ApplyDefaultGridStyle(_gridLog);
#pragma warning restore XUiT1801

                // OnLoad detaches itself on its first run, so the combo filling and handler wiring
                // happen only once per instance.
                Load += OnLoad;

                UpdateTooltips();
            }
        }

        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { SetDescription(value); }
        }
        private delegate void UpdateUiDelegateString(string s);
        /// <summary>
        /// When called from a non-UI thread, it posts itself to the label's thread and blocks on
        /// EndInvoke until the text is set. The re-entered call then sees InvokeRequired as false
        /// and assigns the text directly.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                IAsyncResult result = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
                lblDescription.EndInvoke(result);
                return;
            }
            lblDescription.Text = s;
        }

        /// <summary>
        /// Read fresh from DlgLicensesCfg on each access. ActivatePanel, QueryFromDatabase, the
        /// clear-logbook action and the show-query button all compare it with edition strings.
        /// </summary>
        static String Edition
        {
            get
            {
                return DlgLicensesCfg.Edition;
            }
        }

        /// <summary>
        /// Runs on each activation, so a changed edition takes effect the next time the panel is
        /// shown. Editions other than Enterprise and Professional get FetchCount 10 and the visible
        /// tip button; those two get 2000.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                ShowLogbookStatus();

                _llEdition.Text = Edition;
                if (!Edition.Equals("Enterprise Edition") && !Edition.Equals("Professional Edition"))
                {
                    _tsTipp.Visible = true;
                    FetchCount = 10;
                    Description = "Analysieren und überwachen Sie alle Datenbank-Änderungen aller Anwender." + Environment.NewLine +
                                  "In der Professional Editionwerden alle Datensätze ohne Beschränkung ausgegeben.";

                }
                else
                {
                    _tsTipp.Visible = false;
                    FetchCount = 2000;
                    Description = "Analysieren und überwachen Sie alle Datenbank-Änderungen aller Anwender.";
                }
                // Only a superuser can follow the edition link to the licenses panel; other users
                // just see the edition text.
                _llEdition.Enabled = User.IsSuperuser;
            }
        }

        /// <summary>
        /// Clears the old tooltips before adding new ones so they are not registered twice.
        /// MainDialog is then asked to refresh its own tooltips.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_llEdition, "Anzeige / Aktualisieren der Lizenz für mivenia Cockpit");

                AdditionalToolTip(_btnClearFilter, "setzt die eingegebenen Filterkriterien zurück");
                AdditionalToolTip(_btnVonNachBis, "übernimmt das Datum als 'Datum bis'");
                AdditionalToolTip(_btnBisNachVon, "übernimmt das Datum als 'Datum von'");
                AdditionalToolTip(_btnFirstDate, "setzt das erste Logdatum in 'Datum von'");
                AdditionalToolTip(_btnShowQuery, "zeigt die Datenbankabfrage zum aktuellen Ergebnis");
                AdditionalToolTip(_cbKlasse, "Filterkriterium Klasse (Einfügen, Ändern, Löschen oder Logging)");
                AdditionalToolTip(_txtOperationsExclude, "Ausschlusskriterium Operationen (I,U,D,L)");
                AdditionalToolTip(_txtTypesExclude, "Ausschlusskriterium Typen (LI,WI,AI,WE,... )");
                AdditionalToolTip(_cbOperation, "Filterkriterium Operation (Einfügen, Änderung, Löschen)");
                AdditionalToolTip(_cbObject, "Filterkriterium Objekt (Bild, Kategoriebaum, ...)");
                AdditionalToolTip(_cbUser, "Filterkriterium User (wer hat die Operation durchgeführt?)");
                AdditionalToolTip(_cbUserExclude, "Ausschlusskriterium User (wer hat die Operation durchgeführt?)");
                AdditionalToolTip(_cbWebuser, "Filterkriterium Web-User (wer hat die Operation durchgeführt?)");
                AdditionalToolTip(_dateFrom, "Filterkriterium Anfangsdatum des betrachteten Datumsbereiches");
                AdditionalToolTip(_dateTo, "Filterkriterium Endedatum des betrachteten Datumsbereiches");
                AdditionalToolTip(_txtObjectID, "Filterkriterium ID des betrachteten Objektes (Bild, Schlagwort, ...)");
                AdditionalToolTip(_LinkQuery, "Führt die Datenbankabfrage zu den gewählten Filterkriterien aus");
                AdditionalToolTip(_llClearLogbook, "Bereinigt das Logbook nach Rückfrage");
                AdditionalToolTip(_lblHeute, "Alle Logs von heute ausgeben");
                AdditionalToolTip(_dateClearLogBookBefore, "Datumsangabe zur Bereinigung des Logbooks, es werden alle" + Environment.NewLine + "Datensätze gelöscht, die älter sind das dieses Datum");
                AdditionalToolTip(_tsTipp, "Hinweise zum aktuellen Modus, warum stehen bestimmte Operationen nicht zur Verfügung - Hier klicken!");

                MainDialog.UpdateTooltips();
            }
        }


        /// <summary>
        /// The order matters here. Users are loaded into the combos before ClearFilter adds the
        /// blank entries. ClearFilter runs before the user/web-user exclusivity handlers are
        /// attached, so blanking the combos does not trigger them.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Load comes again each time the panel is shown again; the lists and handlers are set up once.
                Load -= OnLoad;
                // Default cutoff for the clear-logbook action is five years before now. The query
                // range defaults to the last seven days.
                _dateClearLogBookBefore.Value = System.DateTime.Now.AddYears(-5);
                _dateFrom.Value = System.DateTime.Now.AddDays(-7);
                _dateTo.Value = System.DateTime.Now;
                // Once typing pauses in either exclusion box, ConvertToList rewrites the text into
                // the comma list that QueryFromDatabase splits.
                FinishedTypingIndicator.ConfigureFinishedTypingOpertaion(ConvertToList,
                                                                         _txtTypesExclude, _txtOperationsExclude);
                // classic
                foreach (string login in Core.ClassicUsers)
                    _classicUserLoginForId[Core.GetUserId(login)] = login;
                // Only IDs that actually occur in the logbook are offered. An ID with no current
                // login becomes a "gelöscht:" entry and is also stored in the deleted map, so
                // result rows can show the same text.
                foreach (int id in ClassicUserIdsInLogBook())
                    if (_classicUserLoginForId.ContainsKey(id))
                    {
                        _cbUser.Items.Add(_classicUserLoginForId[id]);
                        _cbUserExclude.Items.Add(_classicUserLoginForId[id]);
                    }
                    else
                    {
                        _classicDeletedUserLoginForId[id] = PrefixDeletedUser + id;
                        _cbUser.Items.Add(PrefixDeletedUser + id);
                        _cbUserExclude.Items.Add(PrefixDeletedUser + id);
                    }
                // The blank entry lets the exclusion combo, which is a drop-down list, return to
                // "no exclusion".
                if (!_cbUserExclude.Items.Contains(""))
                    _cbUserExclude.Items.Add("");

                // web
                foreach (string login in Core.WebUsers)
                    _webUserLoginForId[Core.GetWebUserId(login)] = login;
                // Same mapping as for classic users, but for web users. No web-user exclusion
                // combo exists, so only one combo is filled.
                foreach (int id in WebUserIdsInLogBook())
                    if (_webUserLoginForId.ContainsKey(id))
                        _cbWebuser.Items.Add(_webUserLoginForId[id]);
                    else
                    {
                        _webDeletedUserLoginForId[id] = PrefixDeletedUser + id;
                        _cbWebuser.Items.Add(PrefixDeletedUser + id);
                    }

                ClearFilter();
                _dateFrom.Value = System.DateTime.Now.AddDays(-7);
                _dateTo.Value = System.DateTime.Now;

                // item events erst nach clear
                _cbWebuser.SelectedIndexChanged += CbWebuserSelectedIndexChanged;
                // These handlers make the user and web-user filters mutually exclusive. Each combo
                // also keeps its DataClear handler, which ClearFilter manages.
                _cbUser.SelectedIndexChanged += CbUserOnSelectedIndexChanged;

                Header = "Analyse der Datenbank-Aktivität";
                Description = "Analysieren und überwachen Sie alle Datenbank-Änderungen durch alle Anwender.";
            }
        }

        /// <summary>
        /// Core.LogbookStatus fills the record count and the oldest and newest dates by reference.
        /// A false return leaves the label saying the status could not be determined.
        /// </summary>
        private void ShowLogbookStatus()
        {
            using (LogManager.GetTracer(Logger))
            {
                UInt32 records = 0;
                string minDate = String.Empty;
                string maxDate = String.Empty;
                string from = String.Empty;

                if (Core.LogbookStatus(ref records, ref minDate, ref maxDate))
                {
                    // With zero records the date strings are not parsed and the range text stays
                    // empty, so the label shows only the count.
                    if (records > 0)
                    {
                        // The first 10 characters of a value shaped like "YYYY-MM-DD hh:mm:ss" are
                        // split on '-' and reordered, so "YYYY-MM-DD" becomes "DD.MM.YYYY".
                        string[] parts = minDate.Substring(0, 10).Split('-');
                        string[] maxParts = maxDate.Substring(0, 10).Split('-');
                        minDate = parts[2] + '.' + parts[1] + '.' + parts[0];
                        maxDate = maxParts[2] + '.' + maxParts[1] + '.' + maxParts[0];
                        from = String.Format("von {0} bis {1}", minDate, maxDate);
                    }
                    // The "#,0" format inserts group separators of the current culture, so 1234567
                    // appears as "1.234.567" under a German culture.
                    _lblLogbookStatus.Text = String.Format("Logbook enthält {0:#,0} Datensätze {1}", records, from);
                }
                else
                    _lblLogbookStatus.Text = ("Zustand des Logbooks wurde nicht ermittelt.");
            }
        }

        /// <summary>
        /// Runs the query and then decides which columns to show. Columns whose value is fixed by a
        /// filter, or that are empty in every row, are hidden. Column indexes follow the designer
        /// order: event, oid, otype, userid, webuserid, date, oldvalue, newvalue.
        /// </summary>
        private void DataBind()
        {
            using (LogManager.GetTracer(Logger))
            {

                // Datenbankabfrage erst im Query-Button starten
                // verhindert ständige AbbruchAbfragen beim Ändern der Filterkriterien
                _gridLog.DataSource = SortableBindingList<TOLogbookEntry>.GetList(QueryFromDatabase());
                // All columns are made visible first so that rules from the previous query do not
                // carry over. The event column is then shown only when the operation combo is
                // enabled and empty.
                foreach (DataGridViewColumn viewColumn in _gridLog.Columns)
                {
                    viewColumn.Visible = true;
                }
                //  1 st0     event
                //  2 n1,en   oid
                //  3 n2,en   otype
                //  4 n3,nwn  userid
                //  5 n4,nwn  webuserid
                //  6 st6     date
                //  7 st7     oldvalue
                //  8 st8     newvalue
                _gridLog.Columns[0].Visible = _cbOperation.Enabled && String.IsNullOrEmpty(_cbOperation.Text);
                // With an object chosen, every row shares one otype, so the type column would
                // repeat the same value.
                _gridLog.Columns[2].Visible = String.IsNullOrEmpty(_cbObject.Text);
                // Login, logout and transfer entries are not about a database object, so the ID
                // column is hidden for them. For example, class "Login", or object "Web Upload"
                // under "Transfer", hides column 1.
                if (_cbKlasse.Text.ToLower().Equals("login") || _cbKlasse.Text.ToLower().Equals("logout"))
                    _gridLog.Columns[1].Visible = false;
                else if (_cbObject.Text != null && (_cbObject.Text.ToLower().Equals("web upload") || _cbObject.Text.ToLower().Equals("web download")))
                    _gridLog.Columns[1].Visible = false;
                else
                    _gridLog.Columns[1].Visible = true;
                
                // Both user columns are shown only when neither user filter is set, because a
                // chosen user makes that column constant.
                _gridLog.Columns[4].Visible = _gridLog.Columns[3].Visible = String.IsNullOrEmpty(_cbUser.Text) && String.IsNullOrEmpty(_cbWebuser.Text);
                // An object text containing "classic", such as "Classic Login", hides the web-user
                // column. One containing "web", such as "Web Logout" or "Sichtbarkeitsgruppe zu
                // Webuser", hides the classic user column.
                if (_cbObject.Text != null && _cbObject.Text.ToLower().Contains("classic"))
                {
                    _gridLog.Columns[4].Visible = false;
                }
                if (_cbObject.Text != null && _cbObject.Text.ToLower().Contains("web"))
                {
                    _gridLog.Columns[3].Visible = false;
                }
                // Columns still visible after the filter rules are hidden when the flags from
                // QueryFromDatabase show no content. The date column, index 5, is never hidden
                // this way.
                if (_gridLog.Columns[1].Visible)
                    _gridLog.Columns[1].Visible = _oidContent;
                if (_gridLog.Columns[2].Visible)
                    _gridLog.Columns[2].Visible = _otypeContent;
                if (_gridLog.Columns[3].Visible)
                    _gridLog.Columns[3].Visible = _userIdContent;
                if (_gridLog.Columns[4].Visible)
                    _gridLog.Columns[4].Visible = _webUserIdContent;
                if (_gridLog.Columns[6].Visible)
                    _gridLog.Columns[6].Visible = _oldValContent;
                if (_gridLog.Columns[7].Visible)
                    _gridLog.Columns[7].Visible = _newValContent;
                // The count label and show-query button appear only when rows exist. An empty or
                // failed query therefore leaves both hidden.
                _lblCount.Text = string.Format("{0} Datensätze", _gridLog.RowCount);
                _lblCount.Visible = _gridLog.RowCount > 0;
                _btnShowQuery.Visible = _gridLog.RowCount > 0;
            }
        }

        /// <summary>
        /// Binds an empty list instead of null, so the grid keeps its columns but shows no rows
        /// that might not match the changed filter. Every filter-change handler calls this.
        /// </summary>
        private void DataClear()
        {
            using (LogManager.GetTracer(Logger))
            {
                _gridLog.DataSource = SortableBindingList<TOLogbookEntry>.GetList(new List<TOLogbookEntry>());
                _lblCount.Visible = false;
            }
        }

        /// <summary>
        /// ExecuteQueryReport returns one string list per selected column, so exactly one list is
        /// expected here. Any other shape is logged and gives an empty result. Values that do not
        /// parse as Int32 are skipped.
        /// </summary>
        static IEnumerable<int> ClassicUserIdsInLogBook()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<int> result = new List<int>();
                List<List<string>> ergebnis = Core.ExecuteQueryReport(0, 1, "select distinct userid from logbook");
                if (ergebnis == null || ergebnis.Count != 1)
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                else
                    foreach (string res in ergebnis[0])
                    {
                        int intValue;
                        if (Int32.TryParse(res, out intValue))
                            result.Add(intValue);
                    }

                return result.ToArray();
            }
        }


        /// <summary>
        /// Returns the first value of the single column that DatabaseTypeConverter can parse. If
        /// the query shape is wrong or nothing parses, for example on an empty table, the current
        /// time is returned.
        /// </summary>
        static DateTime GetFirstLogDate()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<List<string>> ergebnis = Core.ExecuteQueryReport(0, 1, "select min(date) from logbook");
                DateTime result = default(DateTime);
                if (ergebnis == null || ergebnis.Count != 1)
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                else
                    foreach (string res in ergebnis[0])
                    {
                        if (DatabaseTypeConverter.TryParse(res, out result))
                            return result;
                    }

                return DateTime.Now;
            }
        }

        /// <summary>
        /// Same approach as ClassicUserIdsInLogBook, but over the webuserid column; it fills the
        /// web-user combo in OnLoad.
        /// </summary>
        static IEnumerable<int> WebUserIdsInLogBook()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<int> result = new List<int>();
                List<List<string>> ergebnis = Core.ExecuteQueryReport(0, 1, "select distinct webuserid from logbook");
                if (ergebnis == null || ergebnis.Count != 1)
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                else
                    foreach (string res in ergebnis[0])
                    {
                        int intValue;
                        if (Int32.TryParse(res, out intValue))
                            result.Add(intValue);
                    }

                return result.ToArray();
            }
        }

        /// <summary>
        /// The query link is the only place besides the today link that reads the database; all
        /// other filter changes only clear the grid.
        /// </summary>
        void OnQuery(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataBind();
            }
        }

        /// <summary>
        /// Builds one SQL string from all filters. Each optional condition is either empty or
        /// starts with "and", so the conditions chain after the date range in any combination. The
        /// column lists are then zipped into entries. On validation failure or a bad result shape,
        /// an empty list is returned.
        /// </summary>
        IEnumerable<TOLogbookEntry> QueryFromDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Query für das Logbook zusammenbauen, 
                // alle Abfragebeladinungen auf das Query zulässig
                string selEvent = string.Empty;
                String selOtype = string.Empty;
                String selOid = string.Empty;
                String selUserid = string.Empty;
                String selWebUserid = string.Empty;
                string selType = string.Empty;
                string selOperation = string.Empty;
                List<TOLogbookEntry> ret = new List<TOLogbookEntry>();

                if (!ValidateUserEntry(this))
                    return ret;

                // A comma list becomes a NOT IN clause and a single value becomes "<>". For
                // example, "LI, WI" gives "and otype not in ('LI','WI')". Each item is trimmed and
                // single quotes are doubled so the value stays inside its literal.
                if (!string.IsNullOrEmpty(_txtTypesExclude.Text))
                {
                    if (_txtTypesExclude.Text.Contains(","))
                    {
                        string[] notIN = _txtTypesExclude.Text.Split(',');
                        selOtype = "and otype not in (";
                        foreach (string tmp in notIN)
                        {
                            selOtype = selOtype + "'" + tmp.Trim().Replace("'", "''") + "',";
                        }
                        // Substring drops the comma after the last item before the closing
                        // parenthesis: "('LI','WI'," becomes "('LI','WI')".
                        selOtype = selOtype.Substring(0, selOtype.Length - 1) + ")";
                    }
                    else
                        selOtype = String.Format("and otype <> '{0}' ", _txtTypesExclude.Text.Replace("'", "''"));
                }
                // Same construction for the event column, so "I,U" gives "and event not in
                // ('I','U')" and "D" gives "and event <> 'D' ".
                if (!string.IsNullOrEmpty(_txtOperationsExclude.Text))
                {
                    if (_txtOperationsExclude.Text.Contains(","))
                    {
                        string[] notIN = _txtOperationsExclude.Text.Split(',');
                        selOperation = "and event not in (";
                        foreach (string tmp in notIN)
                        {
                            selOperation = selOperation + "'" + tmp.Trim().Replace("'", "''") + "',";
                        }
                        selOperation = selOperation.Substring(0, selOperation.Length - 1) + ")";
                    }
                    else
                        selOperation = String.Format("and event <> '{0}' ", _txtOperationsExclude.Text.Replace("'", "''"));
                }

                // Only these four exact texts add an event condition. A blank or disabled combo
                // adds none.
                if (_cbOperation.Text == "Einfügen") selEvent = "and event = 'I' ";
                if (_cbOperation.Text == "Ändern") selEvent = "and event = 'U' ";
                if (_cbOperation.Text == "Löschen") selEvent = "and event = 'D' ";
                if (_cbOperation.Text == "Logging") selEvent = "and event = 'L' ";

                // The class and the object together select one otype code. A class whose object
                // text matches no case adds no type condition. "Sonstige" always gives 'X', and an
                // empty class gives no condition.
                switch (_cbKlasse.Text)
                {
                    case "Login": // LI, WI, AI, WE, AE
                        switch (_cbObject.Text)
                        {
                            case "Classic Login":
                                selType = "and otype = 'LI' ";
                                break;
                            case "Web Login":
                                selType = "and otype = 'WI' ";
                                break;
                            case "App Login":
                                selType = "and otype = 'AI' ";
                                break;
                            case "Web Login Fehler":
                                selType = "and otype = 'WE' ";
                                break;
                            case "App Login Fehler":
                                selType = "and otype = 'AE' ";
                                break;
                        }
                        break;
                    case "Logout": // LO, WO, AO
                        switch (_cbObject.Text)
                        {
                            case "Classic Logout":
                                selType = "and otype = 'LO' ";
                                break;
                            case "Web Logout":
                                selType = "and otype = 'WO' ";
                                break;
                            case "App Logout":
                                selType = "and otype = 'AO' ";
                                break;
                        }
                        break;
                    case "Transfer": // WU, WD
                        switch (_cbObject.Text)
                        {
                            case "Web Upload":
                                selType = "and otype = 'WU' ";
                                break;
                            case "Web Download":
                                selType = "and otype = 'WD' ";
                                break;
                        }
                        break;
                    case "Entität": // P, O, K, S, B
                        switch (_cbObject.Text)
                        {
                            case "Person":
                                selType = "and otype = 'P' ";
                                break;
                            case "Ort":
                                selType = "and otype = 'O' ";
                                break;
                            case "Kategorie":
                                selType = "and otype = 'K' ";
                                break;
                            case "Schlagwort":
                                selType = "and otype = 'S' ";
                                break;
                            case "Bild":
                                selType = "and otype = 'B' ";
                                break;
                        }
                        break;
                    // In this class the codes are doubled or combined, such as 'PP' or 'BO', which
                    // keeps them apart from the single-entity codes of "Entität".
                    case "Entitätmenge":// PP, OO, KK, SS, BB, BO, BP, BK, BS
                        switch (_cbObject.Text)
                        {
                            case "Person":
                                selType = "and otype = 'PP' ";
                                break;
                            case "Ort":
                                selType = "and otype = 'OO' ";
                                break;
                            case "Kategorie":
                                selType = "and otype = 'KK' ";
                                break;
                            case "Schlagwort":
                                selType = "and otype = 'SS' ";
                                break;
                            case "Bilder":
                                selType = "and otype = 'BB' ";
                                break;
                            case "Bild_Ort":
                                selType = "and otype = 'BO' ";
                                break;
                            case "Bild_Person":
                                selType = "and otype = 'BP' ";
                                break;
                            case "Bild_Kategorie":
                                selType = "and otype = 'BK' ";
                                break;
                            case "Bild_Schlagwort":
                                selType = "and otype = 'BS' ";
                                break;
                        }
                        break;
                    case "Objektbaum": //TO, TK, TS
                        switch (_cbObject.Text)
                        {
                            case "Ortbaum":
                                selType = "and otype = 'TO' ";
                                break;
                            case "Kategoriebaum":
                                selType = "and otype = 'TK' ";
                                break;
                            case "Schlagwortbaum":
                                selType = "and otype = 'TS' ";
                                break;
                        }
                        break;
                    case "Rechte": // VG, vB, VU, VW, RU
                        switch (_cbObject.Text)
                        {
                            case "Sichtbarkeitsgruppe":
                                selType = "and otype = 'VG' ";
                                break;
                            case "Sichtbarkeitsgruppe zu Bild":
                                selType = "and otype = 'VB' ";
                                break;
                            case "Sichtbarkeitsgruppe zu User":
                                selType = "and otype = 'VU' ";
                                break;
                            case "Sichtbarkeitsgruppe zu Webuser":
                                selType = "and otype = 'VW' ";
                                break;
                            case "Recht for User":
                                selType = "and otype = 'RU' ";
                                break;
                        }
                        break;
                    case "Koordinaten": //CB, CO
                        switch (_cbObject.Text)
                        {
                            case "Bildkoordinaten in Tabelle Bild_Geo":
                                selType = "and otype = 'CB' ";
                                break;
                            case "Ortskoordinaten in Tabelle Ort_Geo":
                                selType = "and otype = 'CO' ";
                                break;
                        }
                        break;
                    case "DSGVO": //U, A, BA
                        switch (_cbObject.Text)
                        {
                            case "Dsgvo-Urheber":
                                selType = "and otype = 'U' ";
                                break;
                            case "Agreement":
                                selType = "and otype = 'A' ";
                                break;
                            case "Bild_Agreement":
                                selType = "and otype = 'BA' ";
                                break;
                        }
                        break;
                    case "Sonstige":
                        selType = "and otype = 'X' ";
                        break;
                }

                // The ID is inserted unquoted as a numeric comparison; the box's validation has
                // already run through ValidateUserEntry at the start of this method.
                if (!string.IsNullOrEmpty(_txtObjectID.Text.Trim())) selOid = "and oid = " + _txtObjectID.Text + " ";
                // An included user takes priority over the exclusion combo, so only one userid
                // condition is ever added. "gelöscht:42" becomes "and userid = 42". A name that
                // GetUserId resolves to 0 or less adds no condition.
                if (!string.IsNullOrEmpty(_cbUser.Text))
                {
                    int userId = 0;
                    if (_cbUser.Text.Contains(PrefixDeletedUser))
                        userId = Int32.Parse(_cbUser.Text.Split(':')[1]);
                    else if (!String.IsNullOrEmpty(_cbUser.Text))
                        userId = Core.GetUserId(_cbUser.Text);
                    if (userId > 0)
                        selUserid = "and userid = " + userId + " ";
                }
                else if (!string.IsNullOrEmpty(_cbUserExclude.Text))
                {
                    int userId = 0;
                    if (_cbUserExclude.Text.Contains(PrefixDeletedUser))
                        userId = Int32.Parse(_cbUserExclude.Text.Split(':')[1]);
                    else if (!String.IsNullOrEmpty(_cbUserExclude.Text))
                        userId = Core.GetUserId(_cbUserExclude.Text);
                    if (userId > 0)
                        selUserid = "and userid <> " + userId + " ";
                }

                // A deleted web user is recognised by its prefix and parsed back to its number;
                // otherwise the login name is looked up. IDs of 0 or less add nothing.
                if (!string.IsNullOrEmpty(_cbWebuser.Text))
                {
                    int webuserId;
                    if (_cbWebuser.Text.Contains(PrefixDeletedUser))
                        webuserId = Int32.Parse(_cbWebuser.Text.Split(':')[1]);
                    else
                        webuserId = Core.GetWebUserId(_cbWebuser.Text);
                    if (webuserId > 0)
                        selWebUserid = "and webuserid = " + webuserId + " ";
                }
                // The date range compares calendar days through DATE(), so the time of day in the
                // pickers does not matter. Rows come newest first, and _fetchMax caps their number
                // in the database.
                String sqlString =
                    "select event, oid, otype, userid, webuserid, date, oldvalue, newvalue" +
                    " from logbook" +
                    " where DATE(date) >= DATE('" + DatabaseTypeConverter.DbDate(new DateInformation(_dateFrom.Value).AsInformation) + "')" +
                    " and DATE(date) <= DATE('" + DatabaseTypeConverter.DbDate(new DateInformation(_dateTo.Value.AddDays(1)).AsInformation) + "') " + selEvent + selType + selOid +
                    selUserid + selWebUserid + selOtype + selOperation + " order by date desc " + _fetchMax;

                // The 8 requested columns match the select list. FetchCount is also handed to the
                // report call as its row limit.
                List<List<string>> ergebnis = Core.ExecuteQueryReport(FetchCount, 8, sqlString);
                if (ergebnis == null || ergebnis.Count != 8)
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                else
                {
                    _latestQuery = sqlString;
                    // Reaching FetchCount rows means the result was probably cut off. Limited
                    // editions are told the cap comes from the edition; the others are asked to
                    // narrow the filters.
                    if (ergebnis[0].Count >= FetchCount)
                    {

                        if (!Edition.Equals("Professional Edition") && !Edition.Equals("Enterprise Edition"))
                            XMessageBox.Show("Die Datenbankabfrage lieferte mehr Ergebnisse als in der " + Environment.NewLine +
                                "aktuellen " + Edition + " angezeigt werden können." + Environment.NewLine + Environment.NewLine +
                                "Es werden nur die ersten " + FetchCount + " Datensätze ausgegeben.",
                                "Sehr viele Ergebnisse", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                            XMessageBox.Show("Die Datenbankabfrage lieferte sehr viele Ergebnisse." + Environment.NewLine +
                                "Es werden nur die ersten " + FetchCount + " Datensätze ausgegeben." + Environment.NewLine + Environment.NewLine +
                                "Bitte änerden Sie die Filterkriterien, um die Ergebnismenge zu beschränken" + Environment.NewLine +
                                "und versuchen es anschließend erneut.",
                                "Sehr viele Ergebnisse", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // An empty result shows a hint and returns the empty list, so DataBind hides
                    // the count and the show-query button.
                    if (ergebnis[0].Count == 0)
                        XMessageBox.Show("Die Datenbankabfrage liefert keine Ergebnisse." + Environment.NewLine + Environment.NewLine +
                                "Bitte ändern Sie Filterkriterien und versuchen Sie es anschließend erneut.",
                                "Keine Ergebnisse", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);

                    else
                    {
                        int pos = 0;
                        // Flags are reset before the loop and only ever switched on. A single row
                        // with an object ID is enough to keep the ID column visible.
                        _oidContent = _otypeContent = _userIdContent = _webUserIdContent = _oldValContent = _newValContent = false;
                        foreach (string tmp in ergebnis[0])
                        {
                            // Index pos walks all 8 column lists in parallel, in select order.
                            // User and web-user IDs are replaced by login names, or by "-" when
                            // they are unknown.
                            TOLogbookEntry entry = new TOLogbookEntry { Event = tmp.Trim(), OID = ergebnis[1][pos].Trim(), OType = ergebnis[2][pos].Trim(), UserID = GetClassicUserForId(ergebnis[3][pos].Trim()), WebUserID = GetWebUserForId(ergebnis[4][pos].Trim()), Date = DatabaseTypeConverter.DateTimeFromDbTimestamp(ergebnis[5][pos].Trim()), Oldvalue = ergebnis[6][pos].Trim(), NewValue = ergebnis[7][pos].Trim() };
                            _oidContent = _oidContent || !IsEmpty(entry.OID);
                            _otypeContent = _otypeContent || !IsEmpty(entry.OType);
                            _userIdContent = _userIdContent || !IsEmpty(entry.UserID);
                            _webUserIdContent = _webUserIdContent || !IsEmpty(entry.WebUserID);
                            _oldValContent = _oldValContent || !IsEmpty(entry.Oldvalue);
                            _newValContent = _newValContent || !IsEmpty(entry.NewValue);
                            ret.Add(entry);
                            pos++;
                        }
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// "-" counts as empty because the user lookups return it for missing or unknown IDs.
        /// </summary>
        static bool IsEmpty(string s)
        {
            return string.IsNullOrEmpty(s) || s.Equals("-");
        }

        /// <summary>
        /// Turns a userid string into a display name. Current logins win over deleted placeholders,
        /// and null, empty, non-numeric or unmapped values give "-".
        /// </summary>
        string GetClassicUserForId(string result)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(result))
                    return "-";
                int id;
                if (!Int32.TryParse(result, out id))
                    return "-";
                else if (_classicUserLoginForId.ContainsKey(id))
                    return _classicUserLoginForId[id];
                else if (_classicDeletedUserLoginForId.ContainsKey(id))
                    return _classicDeletedUserLoginForId[id];

                return "-";
            }
        }


        /// <summary>
        /// Web-user counterpart of GetClassicUserForId, with the same "-" fallback.
        /// </summary>
        string GetWebUserForId(string result)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(result))
                    return "-";
                int id;
                if (!Int32.TryParse(result, out id))
                    return "-";
                else if (_webUserLoginForId.ContainsKey(id))
                    return _webUserLoginForId[id];
                else if (_webDeletedUserLoginForId.ContainsKey(id))
                    return _webDeletedUserLoginForId[id];

                return "-";
            }
        }

        /// <summary>
        /// Setting the picker fires DateToValueChanged, which clears the grid.
        /// </summary>
        void BtnVonNachBisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _dateTo.Value = _dateFrom.Value;
            }
        }

        /// <summary>
        /// Setting the picker fires DateFromValueChanged, which clears the grid.
        /// </summary>
        void BtnBisNachVonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _dateFrom.Value = _dateTo.Value;
            }
        }

        /// <summary>
        /// Moves the start date back to the oldest log entry, or to now when that cannot be read.
        /// </summary>
        void BtnFirstDateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _dateFrom.Value = GetFirstLogDate();
            }
        }

        /// <summary>
        /// Both dates are set to today after the filters are cleared. DataBind then runs at once,
        /// so the grid shows all of today's entries unfiltered.
        /// </summary>
        void LblHeuteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
                ClearFilter();
                _dateTo.Value = DateTime.Now;
                _dateFrom.Value = DateTime.Now;
                DataBind();
            }
        }


        /// <summary>
        /// Restores every filter to blank. Handlers are detached first so that resetting the combos
        /// does not fire them, and are reattached at the end. Detaching and attaching once each
        /// keeps exactly one subscription, including those first attached in InitializeComponent.
        /// </summary>
        private void ClearFilter()
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtTypesExclude.Text = "";
                _txtOperationsExclude.Text = "";
                // item events bis nach dem reset Löschen
                _cbKlasse.SelectedIndexChanged -= CbKlasseSelectedIndexChanged;
                _cbObject.SelectedIndexChanged -= CbObjectSelectedIndexChanged;
                _cbUser.SelectedIndexChanged -= CbUserSelectedIndexChanged;
                _cbWebuser.SelectedIndexChanged -= OncbWebuserSelectedIndexChanged;
                // The object list is emptied here and refilled only by choosing a class, so
                // objects always belong to the chosen class.
                _cbObject.Items.Clear();
                _cbKlasse.Items.Clear();
                foreach (string tmp in OperationClass)
                    if (!_cbKlasse.Items.Contains(tmp))
                        _cbKlasse.Items.Add(tmp);
                // The Contains checks stop repeated calls from adding another blank entry each
                // time. On a drop-down list, setting Text to "" can only select something if such
                // an item exists.
                if (!_cbUser.Items.Contains(""))
                    _cbUser.Items.Add("");
                if (!_cbWebuser.Items.Contains(""))
                    _cbWebuser.Items.Add("");
                if (!_cbObject.Items.Contains(""))
                    _cbObject.Items.Add("");
                if (!_cbOperation.Items.Contains(""))
                    _cbOperation.Items.Add("");
                // The operation combo keeps whatever items it had; only its text is blanked.
                _cbKlasse.Text = "";
                _cbOperation.Text = "";
                _cbObject.Text = "";
                _cbUser.Text = "";
                _cbUserExclude.Text = "";
                _cbWebuser.Text = "";
                _txtObjectID.Text = "";
                // Reattached only after every text has been reset, so none of the resets above
                // clear the grid or refill objects.
                _cbKlasse.SelectedIndexChanged += CbKlasseSelectedIndexChanged;
                _cbObject.SelectedIndexChanged += CbObjectSelectedIndexChanged;
                _cbUser.SelectedIndexChanged += CbUserSelectedIndexChanged;
                _cbWebuser.SelectedIndexChanged += OncbWebuserSelectedIndexChanged;
            }
        }

        void BtnClearFilterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearFilter();
            }
        }

        /// <summary>
        /// Choosing a web user blanks the classic user. Both exclusivity handlers are detached
        /// during the change, so the blanking does not trigger the mirror handler in
        /// CbUserOnSelectedIndexChanged.
        /// </summary>
        void CbWebuserSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbWebuser.SelectedIndexChanged -= CbWebuserSelectedIndexChanged;
                _cbUser.SelectedIndexChanged -= CbUserOnSelectedIndexChanged;
                _cbUser.Text = "";
                _cbWebuser.SelectedIndexChanged += CbWebuserSelectedIndexChanged;
                _cbUser.SelectedIndexChanged += CbUserOnSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Mirror of CbWebuserSelectedIndexChanged: choosing a classic user blanks the web user
        /// without re-entering either handler.
        /// </summary>
        void CbUserOnSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbWebuser.SelectedIndexChanged -= CbWebuserSelectedIndexChanged;
                _cbUser.SelectedIndexChanged -= CbUserOnSelectedIndexChanged;
                _cbWebuser.Text = "";
                _cbWebuser.SelectedIndexChanged += CbWebuserSelectedIndexChanged;
                _cbUser.SelectedIndexChanged += CbUserOnSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Deletion is offered only in the Enterprise edition and only after a yes/no confirmation.
        /// ClearLogbookBefore reports separately whether the call succeeded and whether anything
        /// was deleted, giving three different messages.
        /// </summary>
        void LlClearLogbookLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!Edition.Equals("Enterprise Edition"))
                    XMessageBox.Show("Die Logbook-Bereinigung steht ausschließlich in der " + Environment.NewLine +
                   "Enterprise Edition von mivenia Cockpit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    if (XMessageBox.Show("Möchten Sie wirklich Daten aus dem Logbook löschen?" + Environment.NewLine +
                        "Es werden alle Datensätze gelöscht, die älter sind als: " + _dateClearLogBookBefore.Text + Environment.NewLine + Environment.NewLine +
                        "Diese Operation kann nicht widerrufen werden. Außerdem besteht nach" + Environment.NewLine +
                        "der Bereinigung für den gelöschten Zeitraum z.B. kein Zugriff mehr auf die" + Environment.NewLine +
                        "Änderungshistorie von Objekten (Bildern, Videos, ...)." + Environment.NewLine + Environment.NewLine +
                        @"Es wird darum empfohlen, zuvor ein Datenbank Backup zu erstellen.", Environment.NewLine +
                    Environment.NewLine + "Soll das Logbook bereinigt werden?",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") == DialogResult.No)
                        Logger.InfoFormat("Logbook wird nicht gelöscht, Benutzer hat abgebrochen.");
                    else
                    {
                        bool deleted;
                        // The picker value is converted through DateInformation into the date form
                        // that ClearLogbookBefore expects. Only when records were actually removed
                        // is the status line refreshed.
                        if (Core.ClearLogbookBefore(DatabaseTypeConverter.MiveniaDate(new DateInformation(_dateClearLogBookBefore.Value).AsInformation), out deleted))
                        {
                            if (deleted)
                            {
                                XMessageBox.Show("Das Logbook wurde bereinigt." + Environment.NewLine + Environment.NewLine +
                               "Es wurden alle Datensätze die älter sind als " + _dateClearLogBookBefore.Text + " erfolgreich entfernt.",
                               "Bereinigung des Logbooks", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                                ShowLogbookStatus();
                            }
                            else
                            {
                                XMessageBox.Show("Das Logbook wurde nicht bereinigt." + Environment.NewLine + Environment.NewLine +
                       "Es wurden keine Datensätze vor " + _dateClearLogBookBefore.Text + " gefunden.",
                        "Bereinigung des Logbooks", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                            }
                        }
                        else
                            XMessageBox.Show("Das Logbook wurde nicht bereinigt." + Environment.NewLine + Environment.NewLine +
                        "Bei der Datenbankbereinigung kam es zu einem Fehler" + Environment.NewLine +
                        "Bitte prüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung des Logbooks", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                    }
                }
            }
        }
        /// <summary>
        /// This and the following change handlers only empty the grid, so results never stay on
        /// screen under filters that no longer match them.
        /// </summary>
        void CbObjectSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        void CbUserSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        void TxtObjectIdTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        void OncbWebuserSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        /// <summary>
        /// Both date pickers clear the grid as well, which includes changes made by the swap
        /// buttons and the first-date button.
        /// </summary>
        void DateFromValueChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        void DateToValueChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataClear();
            }
        }

        public override String ToString()
        {
            return "Logbook";
        }

        /// <summary>
        /// This panel contributes no settings; the iterator yields an empty sequence.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break; }
        }

        /// <summary>
        /// Refills the operation combo for classes whose entries are inserts, updates or deletes.
        /// The trailing blank entry lets the user drop the operation filter.
        /// </summary>
        private void UpdateCrudOperations()
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbOperation.Enabled = true;
                _cbOperation.Items.Clear();
                foreach (String tmp in CrudOperations)
                    _cbOperation.Items.Add(tmp);
                _cbOperation.Items.Add("");
            }
        }

        /// <summary>
        /// Login, logout and transfer classes have no operation choice. A disabled combo also makes
        /// DataBind hide the event column.
        /// </summary>
        private void UpdateLoggingOperations()
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbOperation.Items.Clear();
                _cbOperation.Enabled = false;
            }
        }

        /// <summary>
        /// Changing the class empties the grid, loads that class's objects, and enables or disables
        /// the operation combo to match.
        /// </summary>
        private void CbKlasseSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (LogManager.GetTracer(Logger))
                {
                    DataClear();
                    _cbObject.Items.Clear();
                    switch (_cbKlasse.Text)
                    {
                        case "Login":
                            UpdateLoggingOperations();
                            foreach (String tmp in LoginOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Logout":
                            UpdateLoggingOperations();
                            foreach (String tmp in LogoutOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Transfer":
                            UpdateLoggingOperations();
                            foreach (String tmp in TransferOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Entität":
                            UpdateCrudOperations();
                            foreach (String tmp in EntityOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Entitätmenge":
                            UpdateCrudOperations();
                            foreach (String tmp in EntitySetOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Objektbaum":
                            UpdateCrudOperations();
                            foreach (String tmp in TreeOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Rechte":
                            UpdateCrudOperations();
                            foreach (String tmp  in PermissionOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "Koordinaten":
                            UpdateCrudOperations();
                            foreach (String tmp in CoordinateOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        case "DSGVO":
                            UpdateCrudOperations();
                            foreach (String tmp in DsgvoOperations)
                                _cbObject.Items.Add(tmp);
                            break;
                        // "Sonstige" has no object list; QueryFromDatabase filters it by 'X' no
                        // matter what the object combo holds.
                        case "Sonstige":
                            UpdateCrudOperations();
                            _cbObject.Items.Clear();
                            break;
                    }
                    // The first object is preselected, so choosing "Login" immediately narrows the
                    // query to "Classic Login", code 'LI'. Setting Text here fires
                    // CbObjectSelectedIndexChanged, which clears the grid.
                    if (_cbObject.Items.Count > 0)
                        _cbObject.Text = _cbObject.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// The message quotes the current FetchCount, so it reports the limit set by the last
        /// ActivatePanel.
        /// </summary>
        private void TsTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.Show("Die Ergebnisausgabe der Logbook-Abfrage ist auf " + FetchCount + " Datensätze beschränkt" + Environment.NewLine + Environment.NewLine +
                   "In der Professional Edition von mivenia Cockpit ist diese " + Environment.NewLine +
                   "Ausgabe unbeschränkt.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// A user cannot be both included and excluded. Because QueryFromDatabase prefers the
        /// inclusion, the inclusion is blanked so that the exclusion takes effect.
        /// </summary>
        void OnCbUserExcludeSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_cbUser.Text == _cbUserExclude.Text)
                {
                    _cbUser.Text = "";
                }
            }

        }

        void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Licenses_miveniaCockpit), -1);
            }

        }

        /// <summary>
        /// Normalizes a finished exclusion entry. Example: "li  wi," loses the trailing comma, is
        /// trimmed, has the double space collapsed, becomes "li,wi" and then "LI,WI". The cursor is
        /// moved to the end so typing continues after the rewritten text.
        /// </summary>
        static void ConvertToList(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                FinishedTypingIndicator indicator = sender as FinishedTypingIndicator;
                if (indicator == null)
                    return;
                TextBox textBox = indicator.Control as TextBox;
                if (textBox == null)
                    return;
                if (string.IsNullOrEmpty(textBox.Text))
                    return;
                // Loops remove runs of commas at either end, so ",,LI,," becomes "LI". Text that
                // is only commas ends up empty and returns early.
                while (textBox.Text.EndsWith(","))
                    textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);

                while (textBox.Text.StartsWith(","))
                    textBox.Text = textBox.Text.Substring(1);
                textBox.Text = textBox.Text.Trim();
                if (string.IsNullOrEmpty(textBox.Text))
                    return;
                // A single pass replaces each pair of spaces, so "LI WI" and "LI  WI" both become
                // "LI,WI".
                textBox.Text = textBox.Text.Replace("  ", " ");
                textBox.Text = textBox.Text.Replace(' ', ',');
                textBox.Text = textBox.Text.ToUpper();
                textBox.SelectionStart = textBox.Text.Length; // move cursor to end
                textBox.SelectionLength = 0;
            }

        }

        /// <summary>
        /// Available only in the Enterprise edition. The stored query gets line breaks before its
        /// main keywords, so each clause and condition appears on its own line.
        /// </summary>
        void BtnShowQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!Edition.Equals("Enterprise Edition"))
                    XMessageBox.Show("Die Anzeige der SQL Statements steht ausschließlich in der " + Environment.NewLine +
                   "Enterprise Edition von mivenia Cockpit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    XMessageBox.Show(_latestQuery.NewLineBefore(new[] { "from", "where", "and", "order by", "fetch first" }), "Datenbankabfrage");
                }
            }
        }

        #region
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created container, which owns the binding source, before the
            // base panel cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The grid does not generate its own columns; each column binds by DataPropertyName to a
        /// TOLogbookEntry property, and DataBind's indexes rely on this column order. The class and
        /// object items set here are replaced by ClearFilter during OnLoad, while the operation
        /// items stay until a class choice refills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this._llClearLogbook = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnShowQuery = new System.Windows.Forms.Button();
            this._llEdition = new System.Windows.Forms.LinkLabel();
            this._tsTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._dateClearLogBookBefore = new System.Windows.Forms.DateTimePicker();
            this._lblLogbookStatus = new System.Windows.Forms.Label();
            this._lblCount = new System.Windows.Forms.Label();
            this._gridLog = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webUserIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldvalueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this._lblHeute = new System.Windows.Forms.LinkLabel();
            this.label10 = new System.Windows.Forms.Label();
            this._txtOperationsExclude = new com.mivenia.framework.common.ui.XTextBox();
            this._lblObjektID = new System.Windows.Forms.Label();
            this._txtTypesExclude = new com.mivenia.framework.common.ui.XTextBox();
            this._cbUserExclude = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._btnFirstDate = new System.Windows.Forms.Button();
            this._cbKlasse = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._txtObjectID = new com.mivenia.framework.common.ui.XTextBox();
            this._LinkQuery = new System.Windows.Forms.LinkLabel();
            this._cbObject = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._dateTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this._dateFrom = new System.Windows.Forms.DateTimePicker();
            this._cbWebuser = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cbUser = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._cbOperation = new System.Windows.Forms.ComboBox();
            this._btnClearFilter = new System.Windows.Forms.Button();
            this._lblSuche = new System.Windows.Forms.Label();
            this._btnVonNachBis = new System.Windows.Forms.Button();
            this._btnBisNachVon = new System.Windows.Forms.Button();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._groupAll.Controls.Add(this._llClearLogbook);
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this._dateClearLogBookBefore);
            this._groupAll.Controls.Add(this._lblLogbookStatus);
            this._groupAll.Controls.Add(this._lblCount);
            this._groupAll.Controls.Add(this._gridLog);
            this._groupAll.Controls.Add(this.groupFilter);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(829, 433);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(971, 603);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // _llClearLogbook
            // 
            this._llClearLogbook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llClearLogbook.AutoSize = true;
            this._llClearLogbook.Location = new System.Drawing.Point(742, 582);
            this._llClearLogbook.Name = "_llClearLogbook";
            this._llClearLogbook.Size = new System.Drawing.Size(117, 13);
            this._llClearLogbook.TabIndex = 38;
            this._llClearLogbook.TabStop = true;
            this._llClearLogbook.Text = "Logbook bereinigen bis";
            this._llClearLogbook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlClearLogbookLinkClicked);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._btnShowQuery);
            this.panel1.Controls.Add(this._llEdition);
            this.panel1.Controls.Add(this._tsTipp);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Location = new System.Drawing.Point(8, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(957, 93);
            this.panel1.TabIndex = 53;
            // 
            // _btnShowQuery
            // 
            this._btnShowQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnShowQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowQuery.FlatAppearance.BorderSize = 0;
            this._btnShowQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowQuery.Image = global::com.mivenia.telvoBex.Properties.Resources.Info;
            this._btnShowQuery.Location = new System.Drawing.Point(926, 7);
            this._btnShowQuery.Name = "_btnShowQuery";
            this._btnShowQuery.Size = new System.Drawing.Size(20, 20);
            this._btnShowQuery.TabIndex = 56;
            this._btnShowQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnShowQuery.UseVisualStyleBackColor = true;
            this._btnShowQuery.Visible = false;
            this._btnShowQuery.Click += new System.EventHandler(this.BtnShowQueryClick);
            // 
            // _llEdition
            // 
            this._llEdition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llEdition.Location = new System.Drawing.Point(786, 69);
            this._llEdition.Name = "_llEdition";
            this._llEdition.Size = new System.Drawing.Size(160, 13);
            this._llEdition.TabIndex = 38;
            this._llEdition.TabStop = true;
            this._llEdition.Text = "Community Edition";
            this._llEdition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._llEdition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLizenzAnzeigenLinkClicked);
            // 
            // _tsTipp
            // 
            this._tsTipp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tsTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsTipp.FlatAppearance.BorderSize = 0;
            this._tsTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
            this._tsTipp.Location = new System.Drawing.Point(11, 65);
            this._tsTipp.Name = "_tsTipp";
            this._tsTipp.Size = new System.Drawing.Size(20, 20);
            this._tsTipp.TabIndex = 55;
            this._tsTipp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsTipp.UseVisualStyleBackColor = true;
            this._tsTipp.Visible = false;
            this._tsTipp.Click += new System.EventHandler(this.TsTippClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(690, 40);
            this.lblDescription.TabIndex = 52;
            this.lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(76, 25);
            this.lblHeader.TabIndex = 51;
            this.lblHeader.Text = "label5";
            // 
            // _dateClearLogBookBefore
            // 
            this._dateClearLogBookBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._dateClearLogBookBefore.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateClearLogBookBefore.Location = new System.Drawing.Point(862, 579);
            this._dateClearLogBookBefore.Name = "_dateClearLogBookBefore";
            this._dateClearLogBookBefore.Size = new System.Drawing.Size(103, 20);
            this._dateClearLogBookBefore.TabIndex = 40;
            // 
            // _lblLogbookStatus
            // 
            this._lblLogbookStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblLogbookStatus.AutoSize = true;
            this._lblLogbookStatus.Location = new System.Drawing.Point(8, 582);
            this._lblLogbookStatus.Name = "_lblLogbookStatus";
            this._lblLogbookStatus.Size = new System.Drawing.Size(52, 13);
            this._lblLogbookStatus.TabIndex = 29;
            this._lblLogbookStatus.Text = "Logbook:";
            // 
            // _lblCount
            // 
            this._lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCount.Location = new System.Drawing.Point(573, 582);
            this._lblCount.Name = "_lblCount";
            this._lblCount.Size = new System.Drawing.Size(140, 13);
            this._lblCount.TabIndex = 28;
            this._lblCount.Text = "200 Datensätze";
            this._lblCount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this._lblCount.Visible = false;
            // 
            // _gridLog
            // 
            this._gridLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridLog.AutoGenerateColumns = false;
            this._gridLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.oIDDataGridViewTextBoxColumn,
            this.oTypeDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.webUserIDDataGridViewTextBoxColumn,
            this.dateDataGridViewTextBoxColumn,
            this.oldvalueDataGridViewTextBoxColumn,
            this.newValueDataGridViewTextBoxColumn});
            this._gridLog.DataSource = this.bindingSource1;
            this._gridLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._gridLog.Location = new System.Drawing.Point(8, 268);
            this._gridLog.Name = "_gridLog";
            this._gridLog.Size = new System.Drawing.Size(957, 305);
            this._gridLog.TabIndex = 27;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column1.DataPropertyName = "Event";
            this.Column1.HeaderText = "OP";
            this.Column1.Name = "Column1";
            this.Column1.Width = 47;
            // 
            // oIDDataGridViewTextBoxColumn
            // 
            this.oIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.oIDDataGridViewTextBoxColumn.DataPropertyName = "OID";
            this.oIDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.oIDDataGridViewTextBoxColumn.MinimumWidth = 10;
            this.oIDDataGridViewTextBoxColumn.Name = "oIDDataGridViewTextBoxColumn";
            this.oIDDataGridViewTextBoxColumn.Width = 43;
            // 
            // oTypeDataGridViewTextBoxColumn
            // 
            this.oTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.oTypeDataGridViewTextBoxColumn.DataPropertyName = "OType";
            this.oTypeDataGridViewTextBoxColumn.HeaderText = "Typ";
            this.oTypeDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.oTypeDataGridViewTextBoxColumn.Name = "oTypeDataGridViewTextBoxColumn";
            this.oTypeDataGridViewTextBoxColumn.Width = 50;
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            this.userIDDataGridViewTextBoxColumn.HeaderText = "User";
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            this.userIDDataGridViewTextBoxColumn.Width = 54;
            // 
            // webUserIDDataGridViewTextBoxColumn
            // 
            this.webUserIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.webUserIDDataGridViewTextBoxColumn.DataPropertyName = "WebUserID";
            this.webUserIDDataGridViewTextBoxColumn.HeaderText = "Webuser";
            this.webUserIDDataGridViewTextBoxColumn.Name = "webUserIDDataGridViewTextBoxColumn";
            this.webUserIDDataGridViewTextBoxColumn.Width = 75;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            this.dateDataGridViewTextBoxColumn.HeaderText = "Datum und Uhrzeit";
            this.dateDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.Width = 130;
            // 
            // oldvalueDataGridViewTextBoxColumn
            // 
            this.oldvalueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.oldvalueDataGridViewTextBoxColumn.DataPropertyName = "Oldvalue";
            this.oldvalueDataGridViewTextBoxColumn.HeaderText = "Wert 1";
            this.oldvalueDataGridViewTextBoxColumn.MinimumWidth = 64;
            this.oldvalueDataGridViewTextBoxColumn.Name = "oldvalueDataGridViewTextBoxColumn";
            // 
            // newValueDataGridViewTextBoxColumn
            // 
            this.newValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.newValueDataGridViewTextBoxColumn.DataPropertyName = "NewValue";
            this.newValueDataGridViewTextBoxColumn.HeaderText = "Wert 2";
            this.newValueDataGridViewTextBoxColumn.MinimumWidth = 64;
            this.newValueDataGridViewTextBoxColumn.Name = "newValueDataGridViewTextBoxColumn";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(com.mivenia.telvoBex.settingpanel.@base.TOLogbookEntry);
            // 
            // groupFilter
            // 
            this.groupFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupFilter.Controls.Add(this.label11);
            this.groupFilter.Controls.Add(this._lblHeute);
            this.groupFilter.Controls.Add(this.label10);
            this.groupFilter.Controls.Add(this._txtOperationsExclude);
            this.groupFilter.Controls.Add(this._txtTypesExclude);
            this.groupFilter.Controls.Add(this._cbUserExclude);
            this.groupFilter.Controls.Add(this.label9);
            this.groupFilter.Controls.Add(this._btnFirstDate);
            this.groupFilter.Controls.Add(this._cbKlasse);
            this.groupFilter.Controls.Add(this.label6);
            this.groupFilter.Controls.Add(this._txtObjectID);
            this.groupFilter.Controls.Add(this._LinkQuery);
            this.groupFilter.Controls.Add(this._lblObjektID);
            this.groupFilter.Controls.Add(this._cbObject);
            this.groupFilter.Controls.Add(this.label5);
            this.groupFilter.Controls.Add(this.label4);
            this.groupFilter.Controls.Add(this._dateTo);
            this.groupFilter.Controls.Add(this.label3);
            this.groupFilter.Controls.Add(this._dateFrom);
            this.groupFilter.Controls.Add(this._cbWebuser);
            this.groupFilter.Controls.Add(this.label2);
            this.groupFilter.Controls.Add(this._cbUser);
            this.groupFilter.Controls.Add(this.label1);
            this.groupFilter.Controls.Add(this._cbOperation);
            this.groupFilter.Controls.Add(this._btnClearFilter);
            this.groupFilter.Controls.Add(this._lblSuche);
            this.groupFilter.Controls.Add(this._btnVonNachBis);
            this.groupFilter.Controls.Add(this._btnBisNachVon);
            this.groupFilter.Location = new System.Drawing.Point(8, 113);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.Size = new System.Drawing.Size(813, 149);
            this.groupFilter.TabIndex = 25;
            this.groupFilter.TabStop = false;
            this.groupFilter.Text = "Filterkriterien";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(608, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Operationen";
            // 
            // _lblHeute
            // 
            this._lblHeute.AutoSize = true;
            this._lblHeute.Location = new System.Drawing.Point(714, 118);
            this._lblHeute.Name = "_lblHeute";
            this._lblHeute.Size = new System.Drawing.Size(83, 13);
            this._lblHeute.TabIndex = 46;
            this._lblHeute.TabStop = true;
            this._lblHeute.Text = "heutige Aktivität";
            this._lblHeute.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblHeuteLinkClicked);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(608, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Typen";
            // 
            // _txtOperationsExclude
            // 
            this._txtOperationsExclude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtOperationsExclude.ElementName = null;
            this._txtOperationsExclude.Label = this._lblObjektID;
            this._txtOperationsExclude.Location = new System.Drawing.Point(675, 38);
            this._txtOperationsExclude.Name = "_txtOperationsExclude";
            this._txtOperationsExclude.Separator = '\0';
            this._txtOperationsExclude.ShortcutsEnabled = false;
            this._txtOperationsExclude.Size = new System.Drawing.Size(129, 13);
            this._txtOperationsExclude.TabIndex = 53;
            // 
            // _lblObjektID
            // 
            this._lblObjektID.AutoSize = true;
            this._lblObjektID.Location = new System.Drawing.Point(322, 64);
            this._lblObjektID.Name = "_lblObjektID";
            this._lblObjektID.Size = new System.Drawing.Size(52, 13);
            this._lblObjektID.TabIndex = 35;
            this._lblObjektID.Text = "Objekt-ID";
            // 
            // _txtTypesExclude
            // 
            this._txtTypesExclude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTypesExclude.ElementName = null;
            this._txtTypesExclude.Label = this._lblObjektID;
            this._txtTypesExclude.Location = new System.Drawing.Point(675, 64);
            this._txtTypesExclude.Name = "_txtTypesExclude";
            this._txtTypesExclude.Separator = '\0';
            this._txtTypesExclude.ShortcutsEnabled = false;
            this._txtTypesExclude.Size = new System.Drawing.Size(129, 13);
            this._txtTypesExclude.TabIndex = 52;
            // 
            // _cbUserExclude
            // 
            this._cbUserExclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbUserExclude.FormattingEnabled = true;
            this._cbUserExclude.Location = new System.Drawing.Point(611, 87);
            this._cbUserExclude.Name = "_cbUserExclude";
            this._cbUserExclude.Size = new System.Drawing.Size(193, 21);
            this._cbUserExclude.TabIndex = 51;
            this._cbUserExclude.SelectedIndexChanged += new System.EventHandler(this.OnCbUserExcludeSelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(608, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "Ausschlusskriterien";
            // 
            // _btnFirstDate
            // 
            this._btnFirstDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFirstDate.FlatAppearance.BorderSize = 0;
            this._btnFirstDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFirstDate.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this._btnFirstDate.Location = new System.Drawing.Point(70, 114);
            this._btnFirstDate.Name = "_btnFirstDate";
            this._btnFirstDate.Size = new System.Drawing.Size(20, 20);
            this._btnFirstDate.TabIndex = 45;
            this._btnFirstDate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnFirstDate.UseVisualStyleBackColor = true;
            this._btnFirstDate.Click += new System.EventHandler(this.BtnFirstDateClick);
            // 
            // _cbKlasse
            // 
            this._cbKlasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbKlasse.FormattingEnabled = true;
            this._cbKlasse.Items.AddRange(new object[] {
            "Einfügen",
            "Ändern",
            "Löschen",
            "Logging"});
            this._cbKlasse.Location = new System.Drawing.Point(96, 34);
            this._cbKlasse.Name = "_cbKlasse";
            this._cbKlasse.Size = new System.Drawing.Size(200, 21);
            this._cbKlasse.TabIndex = 44;
            this._cbKlasse.SelectedIndexChanged += new System.EventHandler(this.CbKlasseSelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Klasse";
            // 
            // _txtObjectID
            // 
            this._txtObjectID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtObjectID.ElementName = null;
            this._txtObjectID.Label = this._lblObjektID;
            this._txtObjectID.Location = new System.Drawing.Point(381, 64);
            this._txtObjectID.Name = "_txtObjectID";
            this._txtObjectID.Separator = '\0';
            this._txtObjectID.ShortcutsEnabled = false;
            this._txtObjectID.Size = new System.Drawing.Size(200, 13);
            this._txtObjectID.TabIndex = 39;
            this._txtObjectID.TextChanged += new System.EventHandler(this.TxtObjectIdTextChanged);
            // 
            // _LinkQuery
            // 
            this._LinkQuery.AutoSize = true;
            this._LinkQuery.Location = new System.Drawing.Point(608, 118);
            this._LinkQuery.Name = "_LinkQuery";
            this._LinkQuery.Size = new System.Drawing.Size(94, 13);
            this._LinkQuery.TabIndex = 37;
            this._LinkQuery.TabStop = true;
            this._LinkQuery.Text = "Abfrage ausführen";
            this._LinkQuery.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnQuery);
            // 
            // _cbObject
            // 
            this._cbObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbObject.FormattingEnabled = true;
            this._cbObject.Items.AddRange(new object[] {
            "Classic Login",
            "Classic Logout",
            "Web Login",
            "Web Logout",
            "Web Login Fehler",
            "Web Upload",
            "Web Download",
            "Person",
            "Ort",
            "Kategorie",
            "Schlagwort",
            "Bild",
            "Ortbaum",
            "Kategoriebaum",
            "Schlagwortbaum",
            "Person",
            "Ort",
            "Kategorie",
            "Schlagwort",
            "Bilder",
            "Bild_Ort",
            "Bild_Person",
            "Bild_Kategorie",
            "Bild_Schlagwort",
            "Sichtbarkeitsgruppe",
            "Sichtbarkeitsgruppe zu Bild",
            "Sichtbarkeitsgruppe zu User",
            "Sichtbarkeitsgruppe zu Webuser",
            "Recht for User",
            "Bildkoordinaten in Tabelle Bild_Geo",
            "Ortskoordinaten in Tabelle Ort_Geo",
            "Dsgvo-Urheber",
            "Agreement",
            "Bild_Agreement",
            "Sonstige"});
            this._cbObject.Location = new System.Drawing.Point(96, 60);
            this._cbObject.Name = "_cbObject";
            this._cbObject.Size = new System.Drawing.Size(200, 21);
            this._cbObject.TabIndex = 34;
            this._cbObject.SelectedIndexChanged += new System.EventHandler(this.CbObjectSelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Objekt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(322, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Datum bis";
            // 
            // _dateTo
            // 
            this._dateTo.Location = new System.Drawing.Point(381, 114);
            this._dateTo.Name = "_dateTo";
            this._dateTo.Size = new System.Drawing.Size(200, 20);
            this._dateTo.TabIndex = 31;
            this._dateTo.ValueChanged += new System.EventHandler(this.DateToValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Datum von";
            // 
            // _dateFrom
            // 
            this._dateFrom.Location = new System.Drawing.Point(96, 114);
            this._dateFrom.Name = "_dateFrom";
            this._dateFrom.Size = new System.Drawing.Size(200, 20);
            this._dateFrom.TabIndex = 29;
            this._dateFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this._dateFrom.ValueChanged += new System.EventHandler(this.DateFromValueChanged);
            // 
            // _cbWebuser
            // 
            this._cbWebuser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWebuser.FormattingEnabled = true;
            this._cbWebuser.Location = new System.Drawing.Point(381, 87);
            this._cbWebuser.Name = "_cbWebuser";
            this._cbWebuser.Size = new System.Drawing.Size(200, 21);
            this._cbWebuser.TabIndex = 28;
            this._cbWebuser.SelectedIndexChanged += new System.EventHandler(this.OncbWebuserSelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(322, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Web-User";
            // 
            // _cbUser
            // 
            this._cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbUser.FormattingEnabled = true;
            this._cbUser.Location = new System.Drawing.Point(96, 87);
            this._cbUser.Name = "_cbUser";
            this._cbUser.Size = new System.Drawing.Size(200, 21);
            this._cbUser.TabIndex = 26;
            this._cbUser.SelectedIndexChanged += new System.EventHandler(this.CbUserSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "User";
            // 
            // _cbOperation
            // 
            this._cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbOperation.FormattingEnabled = true;
            this._cbOperation.Items.AddRange(new object[] {
            "Einfügen",
            "Ändern",
            "Löschen",
            "Logging"});
            this._cbOperation.Location = new System.Drawing.Point(381, 34);
            this._cbOperation.Name = "_cbOperation";
            this._cbOperation.Size = new System.Drawing.Size(200, 21);
            this._cbOperation.TabIndex = 24;
            // 
            // _btnClearFilter
            // 
            this._btnClearFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearFilter.FlatAppearance.BorderSize = 0;
            this._btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearFilter.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnClearFilter.Location = new System.Drawing.Point(784, 8);
            this._btnClearFilter.Name = "_btnClearFilter";
            this._btnClearFilter.Size = new System.Drawing.Size(20, 20);
            this._btnClearFilter.TabIndex = 23;
            this._btnClearFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearFilter.UseVisualStyleBackColor = true;
            this._btnClearFilter.Click += new System.EventHandler(this.BtnClearFilterClick);
            // 
            // _lblSuche
            // 
            this._lblSuche.AutoSize = true;
            this._lblSuche.Location = new System.Drawing.Point(322, 38);
            this._lblSuche.Name = "_lblSuche";
            this._lblSuche.Size = new System.Drawing.Size(53, 13);
            this._lblSuche.TabIndex = 17;
            this._lblSuche.Text = "Operation";
            // 
            // _btnVonNachBis
            // 
            this._btnVonNachBis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnVonNachBis.FlatAppearance.BorderSize = 0;
            this._btnVonNachBis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnVonNachBis.Image = global::com.mivenia.telvoBex.Properties.Resources.next;
            this._btnVonNachBis.Location = new System.Drawing.Point(300, 114);
            this._btnVonNachBis.Name = "_btnVonNachBis";
            this._btnVonNachBis.Size = new System.Drawing.Size(20, 20);
            this._btnVonNachBis.TabIndex = 41;
            this._btnVonNachBis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnVonNachBis.UseVisualStyleBackColor = true;
            this._btnVonNachBis.Click += new System.EventHandler(this.BtnVonNachBisClick);
            // 
            // _btnBisNachVon
            // 
            this._btnBisNachVon.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnBisNachVon.FlatAppearance.BorderSize = 0;
            this._btnBisNachVon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnBisNachVon.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this._btnBisNachVon.Location = new System.Drawing.Point(584, 114);
            this._btnBisNachVon.Name = "_btnBisNachVon";
            this._btnBisNachVon.Size = new System.Drawing.Size(20, 20);
            this._btnBisNachVon.TabIndex = 42;
            this._btnBisNachVon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnBisNachVon.UseVisualStyleBackColor = true;
            this._btnBisNachVon.Click += new System.EventHandler(this.BtnBisNachVonClick);
            // 
            // DlgLogbook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(983, 615);
            this.ControlBox = false;
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgLogbook";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

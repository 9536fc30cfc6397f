/*
 * Fills an admin grid with per-user activity counts for classic and web users, read from the
 * logbook and user tables. Choosing a type in the combo box hides unrelated columns and sets Typ.
 * Once the panel has been shown, that choice also starts the BackgroundWorker. On the worker
 * thread, QueryStatisticsThread sizes the progress range, UpdateUsers rebuilds two login-keyed
 * dictionaries with last-activity dates, and QueryUserStatistic fills the counters through
 * QueryStats. After each step BindData switches to the UI thread and rebinds the grid to a new
 * list built from both dictionaries; WorkerThreadCompleted then restores the controls and the
 * user-count label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.util;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    public partial class DlgUserStatistics : SettingPanelBase
    {
        /// <summary>
        /// Assigned only in the constructor, so it holds the most recently constructed panel.
        /// </summary>
        private static DlgUserStatistics _instance;

        public static DlgUserStatistics Instanz
        {
            get
            {
                // When no panel has been constructed yet, the getter asks DlgCfgManager to preload
                // one and then returns whatever the constructor stored, which is still null if no
                // constructor ran.
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgUserStatistics).Name));
                }

                return _instance;
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUserStatistics));

        /// <summary>
        /// The member order differs from the combo box items. CbStatistikTypSelectedIndexChanged
        /// maps by item text, not by index, so reordering either list does not shift the mapping.
        /// </summary>
        private enum StatistikTyp
        {
            Alles,
            Bilder,
            Schlagworte,
            Kategorien,
            Orte,
            Personen
        }

        /// <summary>
        /// Chooses which query groups QueryUserStatistic runs and how many steps
        /// QueryStatisticsThread allots. It is written by the Show*Spalten methods on the UI thread
        /// and read on the worker thread.
        /// </summary>
        private StatistikTyp Typ { get; set; }

        /// <summary>
        /// Stays false until the Shown event, so the combo selection made during OnLoad changes
        /// columns without starting a query.
        /// </summary>
        private bool _isShown;
        /// <summary>
        /// Keyed by the upper-cased login. The worker thread fills both dictionaries, and
        /// GetResults reads them on the UI thread while the worker is blocked inside BindData.
        /// </summary>
        private readonly Dictionary<string, TOUserStatistic> _webUsers = new Dictionary<string, TOUserStatistic>();
        private readonly Dictionary<string, TOUserStatistic> _classicUsers = new Dictionary<string, TOUserStatistic>();
        /// <summary>
        /// Runs the whole statistics pass. Cancellation and progress reporting are switched on in
        /// OnLoad, not here.
        /// </summary>
        private readonly BackgroundWorker _workerThreadGetStats = new BackgroundWorker();
        /// <summary>
        /// Progress counters used only on the worker thread. Each user and each QueryStats call
        /// increments _currentStep, and the reported percentage is (_currentStep + 1) * 100 /
        /// _maxSteps.
        /// </summary>
        private int _currentStep, _maxSteps;

        /// <summary>
        /// These names match the DataPropertyName of the designer columns. They act as
        /// sort-registration keys and as switch labels in QueryStats, so renaming one breaks both.
        /// </summary>
        private const string ColumnPropertyBildAdd = "ImportObjects";
        private const string ColumnPropertyBildChange = "UpdateObjects";
        private const string ColumnPropertyBildDelete = "DeleteObjects";
        /// <summary>
        /// No grid column binds to this name. QueryStats writes the marks count into
        /// DeleteCategories, which ShowBilderSpalten relabels "aktuell markiert".
        /// </summary>
        private const string ColumnPropertyBilderMarkiert = "MarkedObjects";
        private const string ColumnPropertyCategoryAdd = "ImportCategories";
        private const string ColumnPropertyCategoryChange = "UpdateCategories";
        private const string ColumnPropertyCategoryDelete = "DeleteCategories";
        private const string ColumnPropertyKeywordAdd = "ImportKeywords";
        private const string ColumnPropertyKeywordChange = "UpdateKeywords";
        private const string ColumnPropertyKeywordDelete = "DeleteKeywords";
        private const string ColumnPropertyPersonAdd = "ImportPersons";
        private const string ColumnPropertyPersonChange = "UpdatePersons";
        private const string ColumnPropertyPersonDelete = "DeletePersons";
        private const string ColumnPropertyLocationAdd = "ImportLocations";
        private const string ColumnPropertyLocationChange = "UpdateLocations";
        private const string ColumnPropertyLocationDelete = "DeleteLocations";
        private const string ColumnPropertyLastActive = "LastActive";


        /// <summary>
        /// Each of the three queries returns a login and a count, one row per login. The two
        /// logbook queries group by login, event and otype and end with a space because a HAVING
        /// clause is appended directly. The marks query groups only by login and is used with an
        /// empty suffix.
        /// </summary>
        private const string QueryClassic = "select u.login, count(event) as anzahl from logbook l, user u where u.id=l.userid group by login, event, otype ";
        private const string QueryClassicMarks = "select u.login, count(*) as anzahl from markierung m, user u where u.id = m.iduser group by login";
        private const string QueryWeb = "select u.login, count(event) as anzahl from logbook l, webuser u where u.id=l.webuserid group by login, event, otype ";

        /// <summary>
        /// Each clause picks one event code and one otype from the grouped rows. The QueryStats
        /// calls below pair each clause with the property that receives its counts.
        /// </summary>
        private const string HavingInsertObject = "having event='I' and otype='B'";
        private const string HavingInsertCategory = "having event='I' and otype='K'";
        private const string HavingInsertKeyword = "having event='I' and otype='S'";
        private const string HavingInsertPerson = "having event='I' and otype='P'";
        private const string HavingInsertLocation = "having event='I' and otype='O'";
        private const string HavingUpdateObject = "having event='U' and otype='B'";
        private const string HavingUpdateCategory = "having event='U' and otype='K'";
        private const string HavingUpdateKeyword = "having event='U' and otype='S'";
        private const string HavingUpdatePerson = "having event='U' and otype='P'";
        private const string HavingUpdateLocation = "having event='U' and otype='O'";
        private const string HavingDeleteObject = "having event='D' and otype='B'";
        private const string HavingDeleteCategory = "having event='D' and otype='K'";
        private const string HavingDeleteKeyword = "having event='D' and otype='S'";
        private const string HavingDeletePerson = "having event='D' and otype='P'";
        private const string HavingDeleteLocation = "having event='D' and otype='O'";

        /// <summary>
        /// Init, the grid style and the sort registrations run once per construction. Worker wiring
        /// is deferred to OnLoad.
        /// </summary>
        public DlgUserStatistics()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("mivenia_UserStatistics", "mivenia-Classic", "UserStatistics", DlgCfgManager.Instanz.CurrentUser);
                GridFormatter.ApplyDefaultGridStyle(_gridStatistic);

                // Count columns sort as integers and LastActive as dates, keyed by list type and
                // property name. Login and Client keep the default sort.
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyBildAdd, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyBildChange, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyBildDelete, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyCategoryAdd, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyCategoryChange, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyCategoryDelete, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyPersonAdd, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyPersonChange, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyPersonDelete, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyKeywordAdd, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyKeywordChange, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyKeywordDelete, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyLocationAdd, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyLocationChange, GridFormatter.CustomSortMethod.SortIntegers);
                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyLocationDelete, GridFormatter.CustomSortMethod.SortIntegers);

                GridFormatter.RegisterSortMethod(typeof(SortableBindingList<TOUserStatistic>), ColumnPropertyLastActive, GridFormatter.CustomSortMethod.SortDates);

                // Load wires the worker and picks the initial type. Shown enables automatic
                // refreshes on later type changes.
                Load += OnLoad;
                Shown += OnShown;
                _instance = this;
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            _isShown = true;
            // Tooltips are rebuilt a second time after showing, in addition to the call in OnLoad.
            UpdateTooltips();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // BtnCancelClick needs cancellation support, and WorkerThreadProgressChanged
                // receives events only because progress reporting is on.
                _workerThreadGetStats.WorkerSupportsCancellation = true;
                _workerThreadGetStats.WorkerReportsProgress = true;
                // Each handler is removed before it is added, so a second Load event does not
                // subscribe it twice and run it twice per event.
                _workerThreadGetStats.RunWorkerCompleted -= WorkerThreadCompleted;
                _workerThreadGetStats.RunWorkerCompleted += WorkerThreadCompleted;
                _workerThreadGetStats.DoWork -= WorkerThreadGetStatistics;
                _workerThreadGetStats.DoWork += WorkerThreadGetStatistics;
                _workerThreadGetStats.ProgressChanged -= WorkerThreadProgressChanged;
                _workerThreadGetStats.ProgressChanged += WorkerThreadProgressChanged;

                // This Typ value is overwritten immediately. Selecting the first combo item
                // ("Alles") goes through CbStatistikTypSelectedIndexChanged, which calls
                // ShowAlleSpalten and sets Typ to Alles.
                Typ = StatistikTyp.Bilder;
                _cbStatistikTyp.Text = _cbStatistikTyp.Items[0].ToString();
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Runs on the UI thread both after normal completion and after cancellation, so the
        /// buttons and progress controls are always restored. An exception thrown in DoWork also
        /// ends up here, with e.Error set, which is logged and reported.
        /// </summary>
        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.EndSuspension();
                // Set after cancellation and after an error as well, not only after a complete
                // run.
                UserStatisticCheckWasRun = true;
                _btnCancel.Visible = false;
                _lblProgressInfo.Visible = false;
                _progressBar.Visible = false;
                _btnRefresh.Enabled = true;
                _cbStatistikTyp.Enabled = true;
                // Counts the users currently in the dictionaries, which can be a partial list if
                // the run was cancelled during UpdateUsers.
                _lblCountUser.Text = $@"Anzahl User: {_classicUsers.Count + _webUsers.Count} - Classic User: {_classicUsers.Count} Web User: {_webUsers.Count}";
                if (e.Error != null)
                {
                    Logger.ErrorFormat("Fehler beim Ermitteln der User-Statistik: {0}", e.Error);
                    MessageBox.Show(this, "Die Statistik ist unvollständig: " + e.Error.Message);
                }
            }
        }

        private void WorkerThreadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only values from 1 to 100 are applied. A percentage above 100 from the last steps is
            // dropped, and the bar keeps its previous value.
            if (e.ProgressPercentage <= 100 && e.ProgressPercentage > 0)
            {
                _progressBar.Value = e.ProgressPercentage;
            }
        }

        private void WorkerThreadGetStatistics(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Any exception thrown here is passed by BackgroundWorker to WorkerThreadCompleted
                // through e.Error.
                QueryStatisticsThread();
            }
        }

        private void UpdateUsers()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each run starts with new TOUserStatistic objects, so counts from the previous
                // run do not carry over.
                _classicUsers.Clear();
                foreach (var u in Core.ClassicUsers)
                {
                    // The query takes the upper-cased login as its parameter, and r[0] is read as
                    // the latest logbook date, which is converted to LastActive.
                    var r = Core.ExecuteQueryReport(
                        "select max(date) from logbook l, user u where userid=u.id and u.login='$1'",
                        u.ToUpper());
                    _classicUsers[u.ToUpper()] = new TOUserStatistic
                    {
                        Login = u.ToUpper(),
                        Client = "Classic",
                        LastActive = DatabaseTypeConverter.DateTimeFromDbTimestamp(r[0].Trim())
                    };

                    // Each user is one progress step. Example: Bilder with 2 classic users and 1
                    // web user gives _maxSteps 11. Starting from _currentStep 1, the users report
                    // 27, 36 and 45, and the seven queries report 54 through 109.
                    if (!_workerThreadGetStats.CancellationPending)
                    {
                        _currentStep++;
                        var step = ((_currentStep + 1) * 100 / _maxSteps);
                        _workerThreadGetStats.ReportProgress(step);
                        // The grid is rebound after every user, so rows appear while the pass is
                        // still running.
                        BindData();
                    }
                    else
                    {
                        // Returning here does not end the worker. QueryStatisticsThread still
                        // calls QueryUserStatistic, which runs one query before its own
                        // cancellation check stops it.
                        return;
                    }
                }

                // Cleared only after the classic loop finishes. A cancellation during the classic
                // loop leaves the web users from the previous run in place.
                _webUsers.Clear();
                foreach (var u in Core.WebUsers)
                {
                    // Unlike the classic loop, the login is passed to the query unchanged. The
                    // dictionary key is still upper-cased.
                    var r = Core.ExecuteQueryReport(
                        "select max(date) from logbook l, webuser u where webuserid=u.id and u.login='$1'", u);
                    _webUsers[u.ToUpper()] = new TOUserStatistic
                    {
                        Login = u.ToUpper(),
                        Client = "Web",
                        LastActive = DatabaseTypeConverter.DateTimeFromDbTimestamp(r[0].Trim())
                    };
                    if (!_workerThreadGetStats.CancellationPending)
                    {
                        _currentStep++;
                        var step = ((_currentStep + 1) * 100 / _maxSteps);
                        _workerThreadGetStats.ReportProgress(step);
                        BindData();
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// These counts reflect the last UpdateUsers pass and are zero before the first run.
        /// </summary>
        public int CountConnectedUsers => _webUsers.Count + _classicUsers.Count;

        public int CountConnectedClassicUsers => _classicUsers.Count;

        public int CountConnectedWebUsers => _webUsers.Count;

        private void QueryStatisticsThread()
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (Typ)
                {
                    case StatistikTyp.Alles:
                        // These are the fixed query-step allowances per type; the shown
                        // QueryUserStatistic issues 18 queries for Alles, 7 for Bilder and 3 for
                        // each of the other types. The user counts are added below, one step per
                        // user.
                        _maxSteps = 22;
                        break;
                    case StatistikTyp.Bilder:
                        _maxSteps = 8;
                        break;
                    case StatistikTyp.Schlagworte:
                    case StatistikTyp.Kategorien:
                    case StatistikTyp.Orte:
                    case StatistikTyp.Personen:
                        _maxSteps = 3;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Each classic and web user adds one step on top of the fixed allowance for the
                // selected type.
                _maxSteps += Core.ClassicUsers.CountAll();
                _maxSteps += Core.WebUsers.CountAll();
                // Starting at 1 means the first reported value already counts two steps.
                _currentStep = 1;
                // UpdateUsers must run first, because QueryStats looks up rows in the dictionaries
                // it fills.
                UpdateUsers();
                QueryUserStatistic();
            }
        }

        private delegate void UpdateUiDelegate();

        private void BindData()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_gridStatistic.InvokeRequired)
                {
                    // BeginInvoke followed by EndInvoke blocks the worker until the rebind has run
                    // on the UI thread. The dictionaries therefore are not written while
                    // GetResults copies them.
                    var asyncResult = _gridStatistic.BeginInvoke(new UpdateUiDelegate(BindData));
                    _gridStatistic.EndInvoke(asyncResult);
                    return;
                }

                // A new SortableBindingList replaces the DataSource on each call, which matches
                // the list type used for the sort registrations.
                _gridStatistic.DataSource = SortableBindingList<TOUserStatistic>.GetList(GetResults());
            }
        }

        /// <summary>
        /// Each QueryStats call returns false only when cancellation is pending, and the chain
        /// stops at that point. For Alles, every block runs in order.
        /// </summary>
        private void QueryUserStatistic()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (Typ == StatistikTyp.Bilder || Typ == StatistikTyp.Alles)
                {
                    if (!QueryStats(QueryClassic, HavingInsertObject, ColumnPropertyBildAdd)) return;
                    if (!QueryStats(QueryClassic, HavingUpdateObject, ColumnPropertyBildChange)) return;
                    if (!QueryStats(QueryClassic, HavingDeleteObject, ColumnPropertyBildDelete)) return;
                    // The web-user queries fill only the object columns. Categories, keywords,
                    // persons and locations are counted for classic users only.
                    if (!QueryStats(QueryWeb, HavingInsertObject, ColumnPropertyBildAdd, false)) return;
                    if (!QueryStats(QueryWeb, HavingUpdateObject, ColumnPropertyBildChange, false)) return;
                    if (!QueryStats(QueryWeb, HavingDeleteObject, ColumnPropertyBildDelete, false)) return;
                    // The marks query runs only for Bilder, not for Alles.
                    if (Typ == StatistikTyp.Bilder && !QueryStats(QueryClassicMarks, "", ColumnPropertyBilderMarkiert)) return;
                }

                if (Typ == StatistikTyp.Kategorien || Typ == StatistikTyp.Alles)
                {
                    if (!QueryStats(QueryClassic, HavingInsertCategory, ColumnPropertyCategoryAdd)) return;
                    if (!QueryStats(QueryClassic, HavingUpdateCategory, ColumnPropertyCategoryChange)) return;
                    if (!QueryStats(QueryClassic, HavingDeleteCategory, ColumnPropertyCategoryDelete)) return;
                }

                if (Typ == StatistikTyp.Schlagworte || Typ == StatistikTyp.Alles)
                {
                    if (!QueryStats(QueryClassic, HavingInsertKeyword, ColumnPropertyKeywordAdd)) return;
                    if (!QueryStats(QueryClassic, HavingUpdateKeyword, ColumnPropertyKeywordChange)) return;
                    if (!QueryStats(QueryClassic, HavingDeleteKeyword, ColumnPropertyKeywordDelete)) return;
                }

                if (Typ == StatistikTyp.Personen || Typ == StatistikTyp.Alles)
                {
                    if (!QueryStats(QueryClassic, HavingInsertPerson, ColumnPropertyPersonAdd)) return;
                    if (!QueryStats(QueryClassic, HavingUpdatePerson, ColumnPropertyPersonChange)) return;
                    if (!QueryStats(QueryClassic, HavingDeletePerson, ColumnPropertyPersonDelete)) return;
                }

                if (Typ == StatistikTyp.Orte || Typ == StatistikTyp.Alles)
                {
                    if (!QueryStats(QueryClassic, HavingInsertLocation, ColumnPropertyLocationAdd)) return;
                    if (!QueryStats(QueryClassic, HavingUpdateLocation, ColumnPropertyLocationChange)) return;
                    // This is the final call of the chain, so its result is not needed.
                    QueryStats(QueryClassic, HavingDeleteLocation, ColumnPropertyLocationDelete);
                }
            }
        }

        /// <summary>
        /// Classic users come first and web users after them. Order within each group follows the
        /// dictionary enumeration.
        /// </summary>
        private IEnumerable<TOUserStatistic> GetResults()
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = new List<TOUserStatistic>();
                foreach (var user in _classicUsers.Values)
                {
                    result.Add(user);
                }
                foreach (var user in _webUsers.Values)
                {
                    result.Add(user);
                }
                return result;
            }
        }

        private bool QueryStats(string queryString, string having, string prop)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Defaults to the classic dictionary for the row lookups.
                return QueryStats(queryString, having, prop, true);
            }
        }

        private bool QueryStats(string queryString, string having, string prop, bool isClassic)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Incremented before the query, so a failed or empty result still advances the
                // progress bar.
                _currentStep++;
                // The result is used as two parallel columns: qr[0] holds logins and qr[1] holds
                // the counts at the same index.
                var qr = Core.ExecuteQueryReport(0, 2, queryString + having);
                if (qr == null || qr.Count != 2)
                {
                    // A missing or malformed result is only logged. The method still reports
                    // progress and returns true, so the pass continues.
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis bei Abfrage {0}", queryString + having);
                }
                else
                {
                    if (qr[0].Count > 0)
                    {

                        var index = 0;
                        foreach (var u in qr[0])
                        {
                            // The dictionary indexer throws KeyNotFoundException for a login
                            // missing from UpdateUsers' list. That ends the worker, and
                            // WorkerThreadCompleted reports it as an incomplete statistic.
                            var user = isClassic ? _classicUsers[u.Trim().ToUpper()] : _webUsers[u.Trim().ToUpper()];
                            switch (prop)
                            {
                                case ColumnPropertyBildAdd:
                                    user.ImportObjects = qr[1][index];
                                    break;
                                case ColumnPropertyCategoryAdd:
                                    user.ImportCategories = qr[1][index];
                                    break;
                                case ColumnPropertyKeywordAdd:
                                    user.ImportKeywords = qr[1][index];
                                    break;
                                case ColumnPropertyPersonAdd:
                                    user.ImportPersons = qr[1][index];
                                    break;
                                case ColumnPropertyLocationAdd:
                                    user.ImportLocations = qr[1][index];
                                    break;
                                case ColumnPropertyBildChange:
                                    user.UpdateObjects = qr[1][index];
                                    break;
                                case ColumnPropertyCategoryChange:
                                    user.UpdateCategories = qr[1][index];
                                    break;
                                case ColumnPropertyKeywordChange:
                                    user.UpdateKeywords = qr[1][index];
                                    break;
                                case ColumnPropertyPersonChange:
                                    user.UpdatePersons = qr[1][index];
                                    break;
                                case ColumnPropertyLocationChange:
                                    user.UpdateLocations = qr[1][index];
                                    break;
                                case ColumnPropertyBildDelete:
                                    user.DeleteObjects = qr[1][index];
                                    break;
                                case ColumnPropertyCategoryDelete:
                                    user.DeleteCategories = qr[1][index];
                                    break;
                                case ColumnPropertyKeywordDelete:
                                    user.DeleteKeywords = qr[1][index];
                                    break;
                                case ColumnPropertyPersonDelete:
                                    user.DeletePersons = qr[1][index];
                                    break;
                                case ColumnPropertyLocationDelete:
                                    user.DeleteLocations = qr[1][index];
                                    break;
                                case ColumnPropertyBilderMarkiert:
                                    // Marks share the DeleteCategories property because only
                                    // Bilder runs this query, and ShowBilderSpalten shows that
                                    // column as "aktuell markiert".
                                    user.DeleteCategories = qr[1][index];
                                    break;
                            }

                            index++;
                        }
                    }
                }

                // The grid is rebound after each query unless cancellation is pending. In that
                // case the method returns false without rebinding.
                if (!_workerThreadGetStats.CancellationPending)
                {
                    var step = ((_currentStep + 1) * 100 / _maxSteps);
                    _workerThreadGetStats.ReportProgress(step);
                    BindData();
                    return true;
                }

                return false;
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnRefresh, "Aktualisiert die Tabelle");
                MainDialog.UpdateTooltips();
            }
        }

        public override string ToString()
        {
            return "User Statistic";
        }

        /// <summary>
        /// Yields an empty sequence: this panel contributes no settings.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// Set by WorkerThreadCompleted and never cleared in this class.
        /// </summary>
        public bool UserStatisticCheckWasRun { get; set; }

        private void LlUsersManagementLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // An index of -1 is passed along with the user-management panel name.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserManagement), -1);
            }
        }

        /// <summary>
        /// Shows the hourglass and suspends the panel; WorkerThreadCompleted ends the suspension.
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy. The disabled
        /// refresh button and combo box cover that during a run.
        /// </summary>
        private void RefreshStatistic()
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.ShowSandTimerAndSuspend(this);
                _progressBar.Value = 0;
                _btnRefresh.Enabled = false;
                _cbStatistikTyp.Enabled = false;
                _btnCancel.Visible = true;
                _lblProgressInfo.Visible = true;
                // The grid is made visible here even though nothing in this class hides it.
                _gridStatistic.Visible = true;
                _progressBar.Visible = true;
                _workerThreadGetStats.RunWorkerAsync();
            }
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                RefreshStatistic();
            }
        }

        private void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline), -1);
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // CancelAsync only sets CancellationPending. The worker stops at its next check,
                // after the user or query currently in progress.
                _workerThreadGetStats.CancelAsync();
            }
        }

        /// <summary>
        /// Column indices follow the designer order: 0 is login, 1–5 import, 6–10 update, 11–15
        /// delete (each as objects, categories, keywords, persons, locations), 16 is client and 17
        /// is last active.
        /// </summary>
        private void ShowBilderSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowAlleSpalten();
                // Keeps 1, 6, 11 and 12 visible. Column 12 (DeleteCategories) carries the marks
                // count in this view.
                _gridStatistic.Columns[2].Visible = false;
                _gridStatistic.Columns[3].Visible = false;
                _gridStatistic.Columns[4].Visible = false;
                _gridStatistic.Columns[5].Visible = false;
                _gridStatistic.Columns[7].Visible = false;
                _gridStatistic.Columns[8].Visible = false;
                _gridStatistic.Columns[9].Visible = false;
                _gridStatistic.Columns[10].Visible = false;
                _gridStatistic.Columns[13].Visible = false;
                _gridStatistic.Columns[14].Visible = false;
                _gridStatistic.Columns[15].Visible = false;
                _gridStatistic.Columns[1].HeaderText = "importiert";
                _gridStatistic.Columns[6].HeaderText = "beschriftet";
                _gridStatistic.Columns[11].HeaderText = "gelöscht";
                _gridStatistic.Columns[12].HeaderText = "aktuell markiert";
                // Only ShowKategorienSpalten sets this tooltip back.
                DeleteCategories.ToolTipText = "Anzahl aktuell markierte Objekte";
                // Typ is assigned after ShowAlleSpalten, which sets it to Alles, so this final
                // assignment determines the queries.
                Typ = StatistikTyp.Bilder;
            }
        }

        private void ShowSchlagworteSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                // ShowAlleSpalten first undoes the hidden columns and headers of the previous
                // choice. Only the keyword columns 3, 8 and 13 stay visible with count columns.
                ShowAlleSpalten();
                _gridStatistic.Columns[1].Visible = false;
                _gridStatistic.Columns[2].Visible = false;
                _gridStatistic.Columns[4].Visible = false;
                _gridStatistic.Columns[5].Visible = false;
                _gridStatistic.Columns[6].Visible = false;
                _gridStatistic.Columns[7].Visible = false;
                _gridStatistic.Columns[9].Visible = false;
                _gridStatistic.Columns[10].Visible = false;
                _gridStatistic.Columns[11].Visible = false;
                _gridStatistic.Columns[12].Visible = false;
                _gridStatistic.Columns[14].Visible = false;
                _gridStatistic.Columns[15].Visible = false;
                _gridStatistic.Columns[3].HeaderText = "angelegt";
                _gridStatistic.Columns[8].HeaderText = "angepasst";
                _gridStatistic.Columns[13].HeaderText = "gelöscht";
                Typ = StatistikTyp.Schlagworte;
            }
        }

        private void ShowKategorienSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the category columns 2, 7 and 12 keep their count columns visible.
                ShowAlleSpalten();
                _gridStatistic.Columns[1].Visible = false;
                _gridStatistic.Columns[3].Visible = false;
                _gridStatistic.Columns[4].Visible = false;
                _gridStatistic.Columns[5].Visible = false;
                _gridStatistic.Columns[6].Visible = false;
                _gridStatistic.Columns[8].Visible = false;
                _gridStatistic.Columns[9].Visible = false;
                _gridStatistic.Columns[10].Visible = false;
                _gridStatistic.Columns[11].Visible = false;
                _gridStatistic.Columns[13].Visible = false;
                _gridStatistic.Columns[14].Visible = false;
                _gridStatistic.Columns[15].Visible = false;
                _gridStatistic.Columns[2].HeaderText = "angelegt";
                _gridStatistic.Columns[7].HeaderText = "angepasst";
                _gridStatistic.Columns[12].HeaderText = "gelöscht";
                DeleteCategories.ToolTipText = "Anzahl Kategorien gelöscht";
                Typ = StatistikTyp.Kategorien;
            }
        }

        private void ShowOrteSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the location columns 5, 10 and 15 keep their count columns visible.
                ShowAlleSpalten();
                _gridStatistic.Columns[1].Visible = false;
                _gridStatistic.Columns[2].Visible = false;
                _gridStatistic.Columns[3].Visible = false;
                _gridStatistic.Columns[4].Visible = false;
                _gridStatistic.Columns[6].Visible = false;
                _gridStatistic.Columns[7].Visible = false;
                _gridStatistic.Columns[8].Visible = false;
                _gridStatistic.Columns[9].Visible = false;
                _gridStatistic.Columns[11].Visible = false;
                _gridStatistic.Columns[12].Visible = false;
                _gridStatistic.Columns[13].Visible = false;
                _gridStatistic.Columns[14].Visible = false;
                _gridStatistic.Columns[5].HeaderText = "angelegt";
                _gridStatistic.Columns[10].HeaderText = "angepasst";
                _gridStatistic.Columns[15].HeaderText = "gelöscht";
                Typ = StatistikTyp.Orte;
            }
        }

        private void ShowPersonenSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the person columns 4, 9 and 14 keep their count columns visible.
                ShowAlleSpalten();
                _gridStatistic.Columns[1].Visible = false;
                _gridStatistic.Columns[2].Visible = false;
                _gridStatistic.Columns[3].Visible = false;
                _gridStatistic.Columns[5].Visible = false;
                _gridStatistic.Columns[6].Visible = false;
                _gridStatistic.Columns[7].Visible = false;
                _gridStatistic.Columns[8].Visible = false;
                _gridStatistic.Columns[10].Visible = false;
                _gridStatistic.Columns[11].Visible = false;
                _gridStatistic.Columns[12].Visible = false;
                _gridStatistic.Columns[13].Visible = false;
                _gridStatistic.Columns[15].Visible = false;
                _gridStatistic.Columns[4].HeaderText = "angelegt";
                _gridStatistic.Columns[9].HeaderText = "angepasst";
                _gridStatistic.Columns[14].HeaderText = "gelöscht";
                Typ = StatistikTyp.Personen;
            }
        }

        /// <summary>
        /// This is the reset step for every other Show method. It makes all 18 columns visible and
        /// restores the short headers that the designer sets.
        /// </summary>
        private void ShowAlleSpalten()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (DataGridViewColumn c in _gridStatistic.Columns)
                {
                    c.Visible = true;
                }

                _gridStatistic.Columns[1].HeaderText = "B+";
                _gridStatistic.Columns[2].HeaderText = "K+";
                _gridStatistic.Columns[3].HeaderText = "W+";
                _gridStatistic.Columns[4].HeaderText = "P+";
                _gridStatistic.Columns[5].HeaderText = "O+";
                _gridStatistic.Columns[6].HeaderText = "B~";
                _gridStatistic.Columns[7].HeaderText = "K~";
                _gridStatistic.Columns[8].HeaderText = "W~";
                _gridStatistic.Columns[9].HeaderText = "P~";
                _gridStatistic.Columns[10].HeaderText = "O~";
                _gridStatistic.Columns[11].HeaderText = "B-";
                _gridStatistic.Columns[12].HeaderText = "K-";
                _gridStatistic.Columns[13].HeaderText = "W-";
                _gridStatistic.Columns[14].HeaderText = "P-";
                _gridStatistic.Columns[15].HeaderText = "O-";
                Typ = StatistikTyp.Alles;
            }
        }

        private void CbStatistikTypSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The match is on item text, so each string must equal a combo item exactly. Any
                // other text changes neither the columns nor Typ but still triggers a refresh.
                switch (_cbStatistikTyp.Text)
                {
                    case "Alles":
                        ShowAlleSpalten();
                        break;
                    case "Bilder":
                        ShowBilderSpalten();
                        break;
                    case "Schlagwort":
                        ShowSchlagworteSpalten();
                        break;
                    case "Kategorie":
                        ShowKategorienSpalten();
                        break;
                    case "Ort":
                        ShowOrteSpalten();
                        break;
                    case "Person":
                        ShowPersonenSpalten();
                        break;
                }

                // Refreshes only after Shown. The selection made programmatically during OnLoad
                // therefore does not start the worker.
                if (_isShown)
                {
                    RefreshStatistic();
                }
            }
        }
    }
}

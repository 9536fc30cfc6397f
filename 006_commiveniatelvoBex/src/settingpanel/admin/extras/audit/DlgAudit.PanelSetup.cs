/*
 * Builds and runs the audit settings panel. The constructor wires link clicks, tab changes and
 * three BackgroundWorkers to their handlers. The Load handler checks the DB2 version to enable or
 * disable one option, selects the first tab, and recursively gathers every Label and CheckBox into
 * lists. ActivatePanel restores the checkbox states from the last used audit settings once per
 * instance. TrendAllgemein turns the stored result ratings into a trend word by linear regression.
 * Because the checkbox list is filled only in OnLoad, CheckAllAuditParams and IsChecked find
 * nothing before the panel has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.extensions;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.core;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.minoVan;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public partial class DlgAudit : SettingPanelBase
    {
        private bool _decreaseContingent = true;
        private readonly List<string> _categoriesWithTypo = new List<string>();
        private readonly List<string> _locationsWithTypo = new List<string>();
        private readonly List<string> _keywordsWithTypo = new List<string>();
        private readonly List<string> _preNamesWithTypo = new List<string>();
        /// <summary>
        /// TrendAllgemein feeds the rating of each entry into the regression, in list order.
        /// </summary>
        private readonly List<Core.AuditResult> _lstResults = new List<Core.AuditResult>();
        private int _chartLineWidthSeries = 3;
        private int _chartLineWidthTrend = 1;
        private readonly Color _seriesDataColor = Color.Blue;
        private readonly Color _seriesTrendColor = Color.Salmon;
        private readonly Core.AuditResult _auditResult = new Core.AuditResult();
        /// <summary>
        /// Three workers run the database info query, the log file tail and the backup off the UI
        /// thread.
        /// </summary>
        private readonly BackgroundWorker _threadGetDbInfos = new BackgroundWorker();
        private readonly BackgroundWorker _workerTailFile = new BackgroundWorker();
        private readonly BackgroundWorker _workerBackup = new BackgroundWorker();
        private uint _minSelectivityUser = 3;

        /// <summary>
        /// Both lists stay empty until OnLoad fills them, and they are cleared there first so a
        /// second Load does not add duplicates.
        /// </summary>
        private readonly List<Label> _allLabels = new List<Label>();
        private readonly List<CheckBox> _allCheckBoxes = new List<CheckBox>();

        public DlgAudit()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("mivenia_audit", "mivenia-Classic", "Audit", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "audit.htm";
                Instance = this;
                _tsTipp.Visible = true;
                _tsTipp.Click += TsTippClick;
                // Both links share one handler, so running and re-running the audit execute the
                // same code.
                _llReDoAudit.LinkClicked += LlKennzahlenErmittelnLinkClicked;
                _llRunAudit.LinkClicked += LlKennzahlenErmittelnLinkClicked;
                tabAuditSteps.SelectedIndexChanged += TabAuditStepsTabIndexChanged;

                _threadGetDbInfos.DoWork += ThreadGetDbInfosDoWork;
                // With cancellation and progress turned off, a call to CancelAsync or
                // ReportProgress on this worker throws InvalidOperationException.
                _threadGetDbInfos.WorkerSupportsCancellation = false;
                _threadGetDbInfos.WorkerReportsProgress = false;
                _threadGetDbInfos.RunWorkerCompleted += ThreadThreadGetDbInfosDoWorkCompleted;

                // This worker has no RunWorkerCompleted handler; TailFile sets its input fields
                // and starts it.
                _workerTailFile.WorkerSupportsCancellation = false;
                _workerTailFile.WorkerReportsProgress = false;
                _workerTailFile.DoWork += WorkerThreadTailFile;

                _workerBackup.WorkerSupportsCancellation = false;
                _workerBackup.WorkerReportsProgress = false;
                _workerBackup.RunWorkerCompleted += WorkerThreadBackupCompleted;
                _workerBackup.DoWork += WorkerThreadBackup;

                Load += OnLoad;
                UpdateTooltips();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Core.GetDB2Version(out var major, out var minor, out var fix, out var build);
                // && binds tighter than ||, so the test reads "major above 9, or exactly 9.7 or
                // later": 9.5 disables the option, while 9.7 and 10.1 enable it.
                if (major > 9 || major == 9 && minor >= 7)
                {
                    _chkOptRemoveRedundantKeywordsDates.Enabled = true;
                }
                else
                {
                    _chkOptRemoveRedundantKeywordsDates.Enabled = false;
                    // The box is unchecked as well, so a disabled option cannot stay selected.
                    _chkOptRemoveRedundantKeywordsDates.Checked = false;
                    Logger.WarnFormat("Die Optimierungsfunktion 'Datum-Schlagworte bereinigen' steht erst ab DB2 V9.7 zur Verfügung.");
                }

                Logger.InfoFormat("Audit erstellt auf DB2 Version {0}.{1}.{2}.{3}", major, minor, fix, build);
                _thesaurus = new MinoVan("de_DE");
                tabAuditSteps.SelectedIndex = 0;
                // Setting SelectedIndex to 0 when it is already 0 raises no SelectedIndexChanged,
                // so the handler is called directly to set up the first tab.
                TabAuditStepsTabIndexChanged(this, null);
                Header = "Audit von Strukturen und Datenqualität";
                _allLabels.Clear();
                // The search starts at each top-level control and descends into nested containers.
                foreach (Control c in Controls)
                {
                    CollectLabels(c);
                }
                _allCheckBoxes.Clear();
                foreach (Control c in Controls)
                {
                    CollectCheckBoxes(c);
                }
                ClearOverview();

                foreach (TabPage tabPage in tabAuditSteps.TabPages)
                {
                    tabPage.AutoScroll = true;
                    tabPage.AutoScrollMargin = new Size(20, 20);
                    // The minimum scroll size is the page's current size, so scrollbars appear
                    // once the page is shrunk below it.
                    tabPage.AutoScrollMinSize = new Size(tabPage.Width, tabPage.Height);
                }
            }
        }

        public string Description
        {
            get => lblDescription.Text;
            set => SetDescription(value);
        }

        /// <summary>
        /// Marshals to the UI thread when needed; the EndInvoke right after BeginInvoke blocks the
        /// caller until the label has been updated.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                var asyncResult = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
                lblDescription.EndInvoke(asyncResult);
            }
            else
            {
                lblDescription.Text = s;
            }
        }

        public string Header
        {
            get => lblHeader.Text;
            // Unlike Description, this setter does not marshal, so it has to be used on the UI
            // thread.
            set => lblHeader.Text = value;
        }

        /// <summary>
        /// In the Community Edition the current contingent is cached and shown, e.g. 5 gives
        /// "Kontingent 5"; a contingent of 0 or less shows the edition name instead.
        /// </summary>
        private void ShowEdition()
        {
            if (Edition == "Community Edition")
            {
                CurrentContingentCache = Core.AuditContingent;
                _lblEdition.Text = CurrentContingentCache > 0 ? $"Kontingent {CurrentContingentCache}" : Edition;
            }
            else
            {
                _lblEdition.Text = Edition;
            }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                ShowEdition();
                UpdateTooltips();
                // The saved settings are copied into the controls only on the first activation, so
                // later activations keep the user's unsaved changes.
                if (_parametersAreInitialized) return;
                _parametersAreInitialized = true;
                var par = Core.LastUsedAuditSettings;
                _chkAuditParamAllgemeinDuplikate.Checked = par.set_gen_duplicate;
                _chkAuditParamAllgemeinUnbeschriftet.Checked = par.set_gen_no_tag;
                _chkAuditParamAllgemeinOhneKategorie.Checked = par.set_gen_no_category;
                _chkAuditParamAllgemeinOhneAutor.Checked = par.set_gen_no_author;
                _chkAuditParamAllgemeinOhneDatum.Checked = par.set_gen_no_date;
                _chkAuditParamAllgemeinOhneOrt.Checked = par.set_gen_no_location;
                _chkAuditParamAllgemeinOhneExif.Checked = par.set_gen_no_exif;
                _chkAuditParamAllgemeinGeringeAufloesung.Checked = par.set_gen_low_res;
                _chkAuditParamPersonenDsgvo.Checked = par.set_per_dsgvo;
                _chkAuditParamPersonenNichtReferenziert.Checked = par.set_per_not_assigned;
                _chkAuditParamPersonenAutorOhneAsset.Checked = par.set_per_auth_no_asset;
                _chkAuditParamPersonenTypografie.Checked = par.set_per_typo;
                _chkAuditParamKategorienSelektivitaet.Checked = par.set_cat_low_select;
                _chkAuditParamKategorienNichtReferenziert.Checked = par.set_cat_not_assigned;
                _chkAuditParamKategorienTemporaereKnoten.Checked = par.set_cat_temp;
                _chkAuditParamKategorienTypografie.Checked = par.set_cat_typo;
                // The selectivity is a number but is shown as text in a text box.
                _txtMinSelectivity.Text = par.set_cat_selectivity.ToString();
                _chkAuditParamOrteNichtReferenziert.Checked = par.set_loc_not_assigned;
                _chkAuditParamOrteTemporaereKnoten.Checked = par.set_loc_temp;
                _chkAuditParamOrteTypografie.Checked = par.set_loc_typo;
                _chkAuditParamSchlagworteNichtNoetig.Checked = par.set_kwd_not_needed;
                _chkAuditParamSchlagworteNichtReferenziert.Checked = par.set_kwd_not_assigned;
                _chkAuditParamSchlagworteTemporaereKnoten.Checked = par.set_kwd_temp;
                _chkAuditParamSchlagworteTypografie.Checked = par.set_kwd_typo;
            }
        }

        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
            }
        }

        public override string ToString()
        {
            return "Audit";
        }

        public override IEnumerable<ISetting> Settings
        {
            get { yield break; }
        }

        /// <summary>
        /// daysVBack is passed to ReadDataFromDatabase; a failed read and an empty result list both
        /// give "keine Daten".
        /// </summary>
        public string TrendAllgemein(int daysVBack = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ReadDataFromDatabase(daysVBack)) return "keine Daten";
                if (_lstResults.Count == 0) return "keine Daten";

                var stat = new Statistics();
                foreach (var res in _lstResults)
                {
                    stat.AddYValue(res.rating);
                }
                var trendline = stat.CalculateLinearRegression();
                var startpoint = trendline.Start;
                var endpoint = trendline.End;
                // Only the distance between the two ends of the regression line counts: start 10
                // and end 15 give 5, which is under 20 and so "gleichbleibend".
                var diff = Math.Abs(startpoint - endpoint);
                if (diff < 20)
                {
                    return "gleichbleibend";
                }
                // A falling line counts as improvement, so lower ratings are better. Start 150 and
                // end 80 give 70, which is above 50 but not above 100, so the result is "starke
                // Verbesserung". The comparisons are strict, so a difference of exactly 50 yields
                // "Verbesserung".
                if (startpoint > endpoint)
                {
                    return diff > 100 ? "sehr starke Verbesserung" : diff > 50 ? "starke Verbesserung" : "Verbesserung";
                }
                return diff > 100 ? "sehr starke Verschlechterung" : diff > 50 ? "starke Verschlechterung" : "Verschlechterung";
            }
        }

        /// <summary>
        /// Only boxes placed anywhere beneath _tabAuditParams are checked; IsParent climbs the
        /// whole parent chain, so nested group boxes are included.
        /// </summary>
        private void CheckAllAuditParams()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var checkbox in _allCheckBoxes)
                {
                    if (IsParent(checkbox, _tabAuditParams))
                    {
                        checkbox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// A null message clears the log. Otherwise the message is appended, with a line break
        /// unless newline is false. No marshalling is done, so callers must be on the UI thread.
        /// </summary>
        private void StatusUpdate(string message = null, bool newline = true)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (message == null)
                {
                    _txtLog.Text = string.Empty;
                }
                else
                {
                    _txtLog.Text += message;
                    if (newline)
                    {
                        _txtLog.Text += Environment.NewLine;
                    }
                }
                // Refresh repaints at once, so the text shows before control returns to the
                // message loop.
                _txtLog.Refresh();
            }
        }

        /// <summary>
        /// The path, the file name and the reset done flag are stored in fields before the worker
        /// starts, because the worker reads its input from them. RunWorkerAsync throws
        /// InvalidOperationException if the worker is still busy.
        /// </summary>
        private void TailFile(string filePath, string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _logPath = filePath;
                _logFile = fileName;
                _tailFileDone = false;
                _workerTailFile.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The line break goes before the text, so each call starts a new line.
        /// </summary>
        private void UpdateText(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_txtLog.InvokeRequired)
                {
                    _txtLog.AppendText(Environment.NewLine + text);
                }
                else
                {
                    object[] pList = { text };
                    var asyncResult = _txtLog.BeginInvoke(new UpdateUiDelegate(UpdateText), pList);
                    _txtLog.EndInvoke(asyncResult);
                }
            }
        }

        /// <summary>
        /// Recurses up the Parent chain and returns true if any ancestor equals test; a control
        /// with no parent gives false.
        /// </summary>
        private static bool IsParent(Control child, IDisposable test)
        {
            if (child.Parent == null)
            {
                return false;
            }
            return Equals(child.Parent, test) || IsParent(child.Parent, test);
        }

        /// <summary>
        /// Case-insensitive match in collection order: the first box whose caption is contained in
        /// checkCaption wins. For example, "Duplikate prüfen" matches a box captioned "Duplikate".
        /// With no match, the method returns false and boxCaption stays empty.
        /// </summary>
        public bool IsChecked(string checkCaption, out string boxCaption)
        {
            using (LogManager.GetTracer(Logger))
            {
                boxCaption = string.Empty;
                foreach (var checkbox in _allCheckBoxes)
                {
                    if (checkCaption.ToLower().Contains(checkbox.Text.ToLower()))
                    {
                        boxCaption = checkbox.Text;
                        return checkbox.Checked;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Depth-first search that does not descend into a control once it is found to be a Label.
        /// </summary>
        private void CollectLabels(Control c)
        {
            if (c is Label)
            {
                _allLabels.Add(c as Label);
            }
            else
            {
                foreach (Control child in c.Controls)
                {
                    CollectLabels(child);
                }
            }
        }

        /// <summary>
        /// Works like CollectLabels but collects CheckBoxes, so boxes nested inside other boxes are
        /// not collected.
        /// </summary>
        private void CollectCheckBoxes(Control c)
        {
            if (c is CheckBox)
            {
                _allCheckBoxes.Add(c as CheckBox);
            }
            else
            {
                foreach (Control child in c.Controls)
                {
                    CollectCheckBoxes(child);
                }
            }
        }
    }
}

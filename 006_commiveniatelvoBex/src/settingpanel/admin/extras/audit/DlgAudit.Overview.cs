/*
 * Drives the audit overview of the settings panel: it resets and updates count labels from any
 * thread, runs background work for log tailing, database reorganisation and audit completion, and
 * checks the spelling of categories, locations, keywords and person first names. The label updates
 * move themselves onto the UI thread, so background workers may call them directly. The tail
 * worker runs until _tailFileDone is set, and the backup completion handler is what sets it. The
 * audit completion handler turns the overall score and each area's potential into one visible icon
 * per area, logs the results and may decrease the contingent. Each spelling check reloads its
 * approved set and the shared dictionary, then asks _thesaurus about every entry not already
 * accepted.
 */
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using Lassalle.Flow.Layout.Tree;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    // ReSharper disable once InconsistentNaming
    public partial class DlgAudit : SettingPanelBase
    {

        /// <summary>
        /// Resets the overview count displays. For each control in _allLabels, the name prefix
        /// decides the handling: plain count labels get an empty text, and link-label counts are
        /// set to 0, which also disables them through UpdateLinkLabel. Controls with neither prefix
        /// are left unchanged.
        /// </summary>
        public void ClearOverview()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var ctrl in _allLabels)
                {
                    if (ctrl.Name.StartsWith("_lblCount"))
                    {
                        UpdateLabel(ctrl, string.Empty);
                    }
                    if (ctrl.Name.StartsWith("_llCount"))
                    {
                        UpdateLinkLabel(ctrl, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Signature used to re-post UpdateLabel onto the thread that owns the control.
        /// </summary>
        delegate void UpdateDelegate(Control ctrl, string text);
        private static void UpdateLabel(Control ctrl, string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Off the UI thread, the call is queued with BeginInvoke and this invocation
                // returns at once, so the text is set later. The re-posted call then finds
                // InvokeRequired false and falls through to the assignment.
                if (ctrl.InvokeRequired)
                {
                    ctrl.BeginInvoke(new UpdateDelegate(UpdateLabel), ctrl, text);
                    return;
                }

                // A failure to set the text is only logged at debug level and is not rethrown, so
                // a background caller is not interrupted by a display problem.
                try
                {
                    ctrl.Text = text;
                }
                catch (Exception exc)
                {
                    Logger.DebugFormat("Problem beim Anzeigen der Datenbank Infos: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Same re-posting pattern as UpdateDelegate, carrying a count instead of a text.
        /// </summary>
        delegate void UpdateDelegate2(Control ctrl, uint count);
        private static void UpdateLinkLabel(Control ctrl, uint count)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ctrl.InvokeRequired)
                {
                    ctrl.BeginInvoke(new UpdateDelegate2(UpdateLinkLabel), ctrl, count);
                    return;
                }

                try
                {
                    // Controls that are not a LinkLabel are ignored without any logging.
                    var lb = ctrl as LinkLabel;
                    if (lb == null) return;
                    lb.Text = $"{count}";
                    // A zero count disables both the first link and the label, leaving nothing to
                    // click. For example, count 5 shows "5" with both enabled, while count 0 shows
                    // "0" greyed out.
                    lb.Links[0].Enabled = count != 0;
                    lb.Enabled = count != 0;
                }
                catch (Exception exc)
                {
                    Logger.DebugFormat("Problem beim Anzeigen der Datenbank Infos: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Background worker that follows the log file like a tail. It polls every 100 ms and
        /// passes each newly appended line to UpdateText until _tailFileDone becomes true.
        /// </summary>
        private void WorkerThreadTailFile(object sender, DoWorkEventArgs e)
        {
            var tracer = LogManager.GetTracer(Logger);
            try
            {
                // The file is opened read-only with FileShare.ReadWrite, so whatever is writing
                // the log can keep appending while it is read here.
                using (var logFileReader =
                       new StreamReader(new FileStream(Path.Combine(_logPath, _logFile), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                                        , Encoding.Default))
                {
                    // Starting at the current length means only lines written after the worker
                    // starts are shown, not the content already in the file.
                    var lastPos = logFileReader.BaseStream.Length;
                    while (!_tailFileDone)
                    {
                        ThreadTools.Sleep("DlgAudit:WorkerThreadTailFile", 100);
                        // A change in length triggers reading from the last known position. For
                        // example, with lastPos 1000 and length 1250, the reader seeks to 1000 and
                        // reads lines up to the end of the file.
                        if (logFileReader.BaseStream.Length != lastPos)
                        {
                            logFileReader.BaseStream.Seek(lastPos, SeekOrigin.Begin);
                            while (true)
                            {
                                var line = logFileReader.ReadLine();
                                if (line == null)
                                {
                                    // Once ReadLine returns null, the stream position becomes the
                                    // starting point for the next poll.
                                    lastPos = logFileReader.BaseStream.Position;
                                    break;
                                }
                                UpdateText(line);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the tailing and is only logged as a warning. The tracer is
                // disposed in finally because it is not held by a using block in this method.
                Logger.Warn("Problem bei TailFile: " + exc.Message );
            }
            finally
            {
                tracer?.Dispose();
            }
        }

        /// <summary>
        /// Runs the database reorganisation off the UI thread. If Core.ReorgDatabase returns false,
        /// the method returns without ending the suspension, showing a message or exiting.
        /// </summary>
        private static void WorkerThreadBackup(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!Core.ReorgDatabase()) return;

                // On success, the suspension ends before the information box appears, and the
                // application exits once the box is closed.
                Suspender.EndSuspension();

                // The message tells the user that access rights have to be updated afterwards and
                // that the program will now close.
                XMessageBox.Show("Die Datenbank-Optimierung wurde erfolgreich durchgeführt" +
                                 Environment.NewLine + Environment.NewLine
                                 + "Bitte beachten Sie, dass nun die Zugriffsrechte aktualisiert werden müssen." +
                                 Environment.NewLine
                                 + "Siehe dazu https://www.mivenia.example/downloads/HinweiseUpdate.pdf " +
                                 Environment.NewLine +
                                 "Seite 7: (Anpassen der Zugriffsrechte)." + Environment.NewLine + Environment.NewLine
                                 + "mivenia wird nun beendet ...",
                    "Datenbank-Optimierung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Completion handler for the backup worker. Setting _tailFileDone makes the tail worker's
        /// loop exit on its next poll, and the suspension and heartbeat are then restored.
        /// </summary>
        private void WorkerThreadBackupCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tailFileDone = true;
                Suspender.EndSuspension();
                DlgCfgManager.Instanz.StartHeartbeat();
            }
        }

        /// <summary>
        /// Completion handler for the database-info audit. It re-enables the trigger link, then
        /// shows one icon for the overall score and one per area, each chosen by fixed thresholds.
        /// </summary>
        private void ThreadThreadGetDbInfosDoWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.EndSuspension();
                _llKennzahlenErmitteln.Enabled = true;
                // This is called before any icon is made visible, so the blocks below only ever
                // switch icons on.
                HideOptimizingIcons();
                _lblGesamtBewertung.Text = _bewertungsZahl.ToString();
                _lblGesamtBewertung.Visible = true;
                // Overall score bands: up to 35 is optimal, above 35 up to 120 could improve,
                // above 120 up to 170 should improve, and above 170 must improve. For example, a
                // score of 150 shows only _overviewShouldImproveIcon.
                if (_bewertungsZahl > 35)
                {
                    if (_bewertungsZahl > 120)
                    {
                        if (_bewertungsZahl > 170)
                        {
                            _overviewMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _overviewShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _overviewCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _overviewStateOptimalIcon.Visible = true;
                }

                // Every area potential uses the same bands: up to 3 is optimal, above 3 up to 20
                // could improve, above 20 up to 30 should improve, and above 30 must improve. For
                // example, 25 shows the should-improve icon.
                if (_generalOptPot > 3)
                {
                    if (_generalOptPot > 20)
                    {
                        if (_generalOptPot > 30)
                        {
                            _generalMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _generalShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _generalCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _generalStateOptimalIcon.Visible = true;
                }
                // The same bands are applied to _categoryOptPot. The person, location and keyword
                // blocks below differ only in the field they test and the icon set they use.
                if (_categoryOptPot > 3)
                {
                    if (_categoryOptPot > 20)
                    {
                        if (_categoryOptPot > 30)
                        {
                            _categoryMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _categoryShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _categoryCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _categoryStateOptimalIcon.Visible = true;
                }
                if (_personOptPot > 3)
                {
                    if (_personOptPot > 20)
                    {
                        if (_personOptPot > 30)
                        {
                            _personMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _personShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _personCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _personStateOptimalIcon.Visible = true;
                }
                if (_locationOptPot > 3)
                {
                    if (_locationOptPot > 20)
                    {
                        if (_locationOptPot > 30)
                        {
                            _locationMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _locationShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _locationCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _locationStateOptimalIcon.Visible = true;
                }
                if (_keywordOptPot > 3)
                {
                    if (_keywordOptPot > 20)
                    {
                        if (_keywordOptPot > 30)
                        {
                            _keywordMustImproveIcon.Visible = true;
                        }
                        else
                        {
                            _keywordShouldImproveIcon.Visible = true;
                        }
                    }
                    else
                    {
                        _keywordCouldImproveIcon.Visible = true;
                    }
                }
                else
                {
                    _keywordStateOptimalIcon.Visible = true;
                }

                // The audit results are logged only after all icons have been set.
                Core.LogAuditResults(_auditResult);

                Suspender.EndSuspension();
                DlgCfgManager.Instanz.StartHeartbeat();

                // When _decreaseContingent is set and the cached contingent is already 0 or below,
                // only the edition display is refreshed and the method returns early. In that case
                // _decreaseContingent and _noTypografie keep their current values.
                if (_decreaseContingent)
                {
                    if (CurrentContingentCache <= 0)
                    {
                        ShowEdition();
                        return;
                    }
                    else
                    {
                        // Otherwise the contingent is decreased through Core. On success the cache
                        // takes the remaining count returned in userMiveniaCount; on failure it
                        // becomes 0.
                        CurrentContingentCache = Core.DecreaseContingent(out var userMiveniaCount)
                            ? userMiveniaCount
                            : 0;
                        ShowEdition();
                    }
                }
                // Reached on every path except the early return, so the next audit decreases the
                // contingent again and _noTypografie is reset to false.
                _decreaseContingent = true;
                _noTypografie = false;
            }
        }



        /// <summary>
        /// Rebuilds _approvedCategories from Core and then reloads the shared dictionary set. The
        /// location and keyword loaders follow the same pattern, so calling any of them also
        /// refreshes _dictionarySet.
        /// </summary>
        private static void LoadApprpvedCategories()
        {
            _approvedCategories.Clear();
            foreach (var category in Core.GetApprovedCategories())
            {
                _approvedCategories.Add(category);
            }
            LoadDictionary();
        }

        private static void LoadApprpvedLocations()
        {
            _approvedLocations.Clear();
            foreach (var location in Core.GetApprovedLocations())
            {
                _approvedLocations.Add(location);
            }
            LoadDictionary();
        }

        private static void LoadApprpvedKeywords()
        {
            _approvedKeywords.Clear();
            foreach (var keyword in Core.GetApprovedKeywords())
            {
                _approvedKeywords.Add(keyword);
            }
            LoadDictionary();

        }

        /// <summary>
        /// Replaces the contents of _dictionarySet with the current lexicon terms from Core. Every
        /// spelling check accepts entries found here without asking _thesaurus.
        /// </summary>
        private static void LoadDictionary()
        {
            _dictionarySet.Clear();
            foreach (var keyword in Core.GetLexikonBegriffe())
            {
                _dictionarySet.Add(keyword);
            }
        }

        /// <summary>
        /// Counts categories that fail the spelling check. Names starting with "DS-" or ":Audit",
        /// approved categories and dictionary terms are skipped before any lookup.
        /// </summary>
        private int CheckCategorySpelling()
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadApprpvedCategories();
                var categories = Core.Categories;
                foreach (var category in categories)
                {
                    if (category.StartsWith("DS-"))
                        continue;
                    if (category.StartsWith(":Audit"))
                        continue;
                    if (_approvedCategories.Contains(category))
                        continue;
                    if (_dictionarySet.Contains(category))
                        continue;

                    // For names containing spaces, only the first and second words are looked up,
                    // and the second only when the first passes. The category is added once when
                    // either word fails; for example, "Alte Fotos" is added if "Alte" or "Fotos"
                    // is unknown.
                    if (category.Contains(" "))
                    {
                        var parts = category.Split(' ');
                        _thesaurus.CurrentWord = parts[0];
                        if (!_thesaurus.IsCorrect)
                        {
                            _categoriesWithTypo.Add(category);
                        }
                        else
                        {
                            _thesaurus.CurrentWord = parts[1];
                            if (!_thesaurus.IsCorrect)
                            {
                                _categoriesWithTypo.Add(category);
                            }
                        }
                    }
                    else
                    {
                        _thesaurus.CurrentWord = category;
                        if (!_thesaurus.IsCorrect)
                        {
                            _categoriesWithTypo.Add(category);
                        }
                    }
                }
                
                // The result is the size of _categoriesWithTypo after this pass.
                return _categoriesWithTypo.Count;
            }
        }

        /// <summary>
        /// Same flow as CheckCategorySpelling, applied to location names and without the prefix
        /// exclusions.
        /// </summary>
        private int CheckLocationsSpelling()
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadApprpvedLocations();
                var locations = Core.LocationNames;
                foreach (var location in locations)
                {
                    if (_approvedLocations.Contains(location))
                        continue;
                    if (_dictionarySet.Contains(location))
                        continue;

                    if (location.Contains(" "))
                    {
                        var parts = location.Split(' ');
                        _thesaurus.CurrentWord = parts[0];
                        if (!_thesaurus.IsCorrect)
                        {
                            _locationsWithTypo.Add(location);
                        }
                        else
                        {
                            _thesaurus.CurrentWord = parts[1];
                            if (!_thesaurus.IsCorrect)
                            {
                                _locationsWithTypo.Add(location);
                            }
                        }
                    }
                    else
                    {
                        _thesaurus.CurrentWord = location;
                        if (!_thesaurus.IsCorrect)
                        {
                            _locationsWithTypo.Add(location);
                        }
                    }
                }
                return _locationsWithTypo.Count;
            }
        }

        /// <summary>
        /// Same flow applied to keywords. Here keywords starting with ":" are also skipped, tested
        /// after the approved and dictionary checks.
        /// </summary>
        private int CheckKeywordsSpelling()
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadApprpvedKeywords();
                var keywords = Core.Keywords;
                foreach (var keyword in keywords)
                {
                    if (_approvedKeywords.Contains(keyword))
                        continue;
                    if (_dictionarySet.Contains(keyword))
                        continue;
                    if (keyword.StartsWith(":"))
                        continue;
                    if (keyword.Contains(" "))
                    {
                        var parts = keyword.Split(' ');
                        _thesaurus.CurrentWord = parts[0];
                        if (!_thesaurus.IsCorrect)
                        {
                            _keywordsWithTypo.Add(keyword);
                        }
                        else
                        {
                            _thesaurus.CurrentWord = parts[1];
                            if (!_thesaurus.IsCorrect)
                            {
                                _keywordsWithTypo.Add(keyword);
                            }
                        }
                    }
                    else
                    {
                        _thesaurus.CurrentWord = keyword;
                        if (!_thesaurus.IsCorrect)
                        {
                            _keywordsWithTypo.Add(keyword);
                        }
                    }
                }
                return _keywordsWithTypo.Count;
            }
        }

        /// <summary>
        /// Checks only first names. The sort-order flag is copied from Core before each name is
        /// parsed into a PersonName, and _preNamesWithTypo is cleared first so the count covers
        /// this pass alone.
        /// </summary>
        private int CheckPersonsSpelling()
        {
            using (LogManager.GetTracer(Logger))
            {
                Core.PersonName.SortByLastname = Core.SortNamesByLastName;
                _preNamesWithTypo.Clear();
                LoadDictionary();
                var personsSearch = Core.Persons;
                foreach (var f in personsSearch)
                {
                    var p = new Core.PersonName(f);
                    if (_dictionarySet.Contains(p.PreName))
                        continue;


                    // When the first name contains a space, the first and second words of the full
                    // person string f are looked up, and PreName is what gets recorded.
                    if (p.PreName.Contains(" "))
                    {
                        var parts = f.Split(' ');
                        _thesaurus.CurrentWord = parts[0];
                        if (!_thesaurus.IsCorrect)
                        {
                            _preNamesWithTypo.Add(p.PreName);
                        }
                        else
                        {
                            _thesaurus.CurrentWord = parts[1];
                            if (!_thesaurus.IsCorrect)
                            {
                                _preNamesWithTypo.Add(p.PreName);
                            }
                        }
                    }
                    else
                    {
                        _thesaurus.CurrentWord = p.PreName;
                        if (!_thesaurus.IsCorrect)
                        {
                            _preNamesWithTypo.Add(p.PreName);
                        }
                    }

                }
                return _preNamesWithTypo.Count;
            }
        }

    }
}

/*
 * Runs the audit dialog's optimize step, extension-category creation, trend chart and log export,
 * with most database work done through static calls on Core.Core. BtnOptimizeClick checks the
 * selected options, the license and the export folder, then calls DatenbankBereinigen while the
 * window is suspended behind a sand timer. The chart path shares the _lstResults cache:
 * ReadDataFromDatabase refills it for a time window, and ShowChart turns it into line series with
 * optional clamped trend lines. Bulk check buttons and the category-creation loop pick their
 * controls from _allCheckBoxes by the tab that contains them.
 */
using Core = com.mivenia.core;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// Expert dialog to audit the mivenia database and clean up unwanted data / optimize results.
    /// </summary>
    public partial class DlgAudit : SettingPanelBase
    {
        /// <summary>
        /// Validates the selected optimizer options step by step and returns at the first failed
        /// check after showing a message. Only when every check passes does it run
        /// DatenbankBereinigen. The checks run in this order: at least one option, then the license
        /// and folder for duplicate removal, then the license for term removal, then either
        /// CheckPreconditions or a confirmation dialog.
        /// </summary>
        private void BtnOptimizeClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // The results view is hidden on every click, including clicks that a later check ends
            // early.
            _viewAuditResults.Visible = false;
            if (this.CountOptimizersChecked == 0)
            {
                XMessageBox.XMessageBox.Show("Es wurden keine Optionen ausgewählt." + Environment.NewLine + Environment.NewLine + "Bitte wählen Sie mindestens eine Option und versuchen es erneut.", "Optimierungen durchführen");
                return;
            }
            // Duplicate removal needs the Professional license, a non-empty export folder text and
            // a folder that exists on disk. The license check comes first, so an unlicensed user
            // never gets the folder messages.
            if (_chkOptDuplikatEntfernung.Checked)
            {
                if (!IsProfessionalLicensed)
                {
                    XMessageBox.XMessageBox.Show("Das automatische Entfernen von Duplikaten steht in der " + Environment.NewLine + "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (String.IsNullOrEmpty(_txtExportFolder.Text))
                {
                    XMessageBox.XMessageBox.Show("Es wurde kein Exportverzeichnis für Duplikate ausgewählt." + Environment.NewLine + Environment.NewLine + "Bitte wählen geben Sie ein Exportverzeichnis an und versuchen es erneut.", "Exportverzeichnis für Duplukate");
                    return;
                }
                // Runs only after the empty-text check has passed, so this message is reserved for
                // a path that was typed or chosen but does not exist.
                if (!Directory.Exists(_txtExportFolder.Text))
                {
                    XMessageBox.XMessageBox.Show("Es wurde kein existierendes Exportverzeichnis für Duplikate ausgewählt." + Environment.NewLine + Environment.NewLine + "Bitte wählen geben Sie ein Exportverzeichnis an und versuchen es erneut.", "Exportverzeichnis für Duplukate");
                    return;
                }
            }
            // Each of these six removal options needs the Professional license on its own. If any
            // one of them is checked without the license, the whole run is cancelled.
            if (_chkOptRemoveEmptyStructureCategories.Checked || _chkOptRemoveEmptyStructureWords.Checked || _chkOptRemoveEmptyStructureLocations.Checked || _chkOptRemoveAuditCategories.Checked || _chkOptRemoveAuditKeywords.Checked || _chkOptRemoveAuditLocations.Checked)
            {
                if (!IsProfessionalLicensed)
                {
                    XMessageBox.XMessageBox.Show("Das automatische Entfernen von unerwünschten Begriffen steht in der " + Environment.NewLine + "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // True when any listed optimizer option is checked. These runs go through
            // CheckPreconditions and skip the confirmation dialog. When none of them is checked,
            // the else branch treats the click as a request to create extension categories.
            bool performWithoutConfirmation = _chkOptDuplikatEntfernung.Checked || _chkOptRemoveRedundantKeywordsInPersons.Checked ||
                                              _chkOptRemoveRedundantKeywordsInLocations.Checked || _chkOptRemoveRedundantKeywordsInCategories.Checked ||
                                              _chkOptRemoveNotReferencedPersons.Checked || _chkOptRemoveNotReferencedLocations.Checked ||
                                              _chkOptRemoveNotReferencedCategories.Checked || _chkOptRemoveNotReferencedKeywords.Checked ||
                                              _chkOptRemoveRedundantKeywordsDates.Checked || _chkOptRemoveNotUsedAutoren.Checked ||
                                              _chkOptRemoveNotUsedDSGVO.Checked || _chkOptMigrateCategoriesWithMinimalSelectivity.Checked ||
                                              _chkOptDatenbankOptimierung.Checked || _chkOptDuplikatEntfernung.Checked ||
                                              _chkOptRemoveEmptyStructureCategories.Checked || _chkOptRemoveEmptyStructureWords.Checked ||
                                              _chkOptRemoveEmptyStructureLocations.Checked || _chkOptRemoveAuditCategories.Checked ||
                                              _chkOptRemoveAuditKeywords.Checked || _chkOptRemoveAuditLocations.Checked;
            if (performWithoutConfirmation)
            {
                if (!CheckPreconditions())
                    return;
            }
            else
            {
                // In the category path, at least one extension category must be checked before the
                // user is asked to confirm.
                if (this.CountCategoriesChecked == 0)
                {
                    XMessageBox.XMessageBox.Show("Es wurden keine Erweiterungskategorien zur Erzeugung ausgewählt." + Environment.NewLine + "Bitte wählen Sie die zu erzeugenden Kategorien aus und versuchen es erneut.", "Erweiterungskategorien zuordnen");
                    return;
                }
                // Only an explicit Yes continues. Both No and Cancel return without changing
                // anything.
                if (XMessageBox.XMessageBox.Show("Möchten Sie die Erweiterungskategorien erzeugen?" + Environment.NewLine + Environment.NewLine + GetDescriptionOfExtensionCategories() + Environment.NewLine + Environment.NewLine + "Möchten Sie die Kategorien erzeugen ?", "Erweiterungskategorien erzeugen?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm") != DialogResult.Yes)
                {
                    return;
                }
            }
            // The using block releases the sand timer and suspension when DatenbankBereinigen
            // returns or throws.
            using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
            {
                DatenbankBereinigen();
            }
        }

        /// <summary>
        /// Creates one audit category for each checked box on the extension tab and assigns it to
        /// the assets of the matching default category. Every new audit category is placed under a
        /// structure node named after today's date. Each step writes its result to the status log,
        /// and failures are logged without stopping the loop over the other boxes. When no category
        /// is checked, it only writes a status line.
        /// </summary>
        private void CreateAdditionalCategories()
        {
            using var tracer = LogManager.GetTracer(Logger);
            if (CountCategoriesChecked > 0)
            {
                StatusUpdate("Erzeuge die Erweiterungskategorien ...", true);
                DateTime now = DateTime.Now;
                // Day and month are formatted without zero padding, so day 5 of month 3 gives
                // ":Audit-5.3." followed by the four-digit year.
                String auditStructureName = String.Format(":Audit-{0}.{1}.{2}", now.Day, now.Month, now.Year);
                _lblProgressCaption.Text = "Erzeuge die Erweiterungskategorien ...";
                // The progress maximum is CountCategoriesChecked, and each checked box on the
                // extension tab advances the bar by one step in PerformProgressStep.
                _progressbar.Maximum = CountCategoriesChecked;
                _progressbar.Value = 0;
                ProgressVisible = true;
                // The structure node is inserted only when it is missing, so several runs on the
                // same day share one node. The return value of InsertCategory is not checked here.
                if (!Core.Core.CheckCategoryExists(auditStructureName))
                {
                    StatusUpdate("Erzeuge Strukturknoten " + auditStructureName + " ...", true);
                    Core.Core.InsertCategory(auditStructureName);
                }
                // _allCheckBoxes holds checkboxes from several tabs, and IsParent limits this loop
                // to those on _tabAuditErweiterung.
                foreach (CheckBox ckbox in _allCheckBoxes)
                {
                    if (IsParent(ckbox, _tabAuditErweiterung))
                    {
                        if (ckbox.Checked)
                        {
                            String defaultCategoryName = ckbox.Text;
                            // The checkbox caption is the default category name, and
                            // DlgKategorienMapping turns it into the name of the audit category to
                            // create or reuse.
                            String auditCategoryName = DlgKategorienMapping.GetAuditCategory(ckbox.Text);
                            PerformProgressStep("Erzeuge Kategorie " + defaultCategoryName);
                            // A category that does not exist yet is inserted, moved under the
                            // structure node, looked up by id and then assigned. An existing
                            // category takes the else branch: it is only assigned to the assets
                            // and is not moved.
                            if (!Core.Core.CheckCategoryExists(auditCategoryName))
                            {
                                StatusUpdate("Erzeuge neue Kategorie " + auditCategoryName + " ...");
                                if (Core.Core.InsertCategory(auditCategoryName))
                                {
                                    StatusUpdate("OK", true);
                                    StatusUpdate("Verschiebe Kategorie " + auditCategoryName + " unter " + auditStructureName + " ...");
                                    // Each stage runs only if the previous one returned true. A
                                    // failed insert or move logs a failure, and the following
                                    // stages are skipped for this box.
                                    if (Core.Core.ChangeCategory(auditCategoryName, auditStructureName))
                                    {
                                        StatusUpdate("OK", true);
                                        UInt32 idAuditKategorie = 0;
                                        if (!Core.Core.GetCategoryId(auditCategoryName, ref idAuditKategorie))
                                        {
                                            StatusUpdate("GetCategoryId zu " + auditCategoryName + " fehlgeschlagen -- siehe Diagnose", true);
                                        }
                                        else
                                        {
                                            IEnumerable<uint> refIdsOfAssets;
                                            uint numberOfAssets;
                                            if (!LookupAssetsForCategory(defaultCategoryName, out refIdsOfAssets, out numberOfAssets))
                                            {
                                                StatusUpdate("LookupAssetsForCategory zu " + defaultCategoryName + " fehlgeschlagen -- siehe Diagnose", true);
                                            }
                                            else
                                            {
                                                StatusUpdate(String.Format("Verknüpfe Kategorie {0} mit {1} Assets... ", auditCategoryName, numberOfAssets));
                                                bool success = true;
                                                // Stops at the first failed assignment, and "OK" is
                                                // written only if every assignment succeeded. An
                                                // empty asset list leaves success true, so it also
                                                // reports "OK".
                                                foreach (uint refIdOfAsset in refIdsOfAssets)
                                                {
                                                    success &= Core.Core.AssignCategoryToAsset(idAuditKategorie, refIdOfAsset);
                                                    if(!success)
                                                    {
                                                        StatusUpdate("Verknüpfung fehlgeschlagen -- siehe Diagnose", true);
                                                        break;
                                                    }
                                                }
                                                if (success)
                                                {
                                                    StatusUpdate("OK", true);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        StatusUpdate("fehlgeschlagen -- siehe Diagnose", true);
                                    }
                                }
                                else
                                {
                                    StatusUpdate("fehlgeschlagen -- siehe Diagnose", true);
                                }
                            }
                            else
                            {
                                // If GetCategoryId fails for an existing category, nothing follows
                                // the status line started here, and the loop moves on to the next
                                // box.
                                StatusUpdate("Verknüpfe existierende Kategorie " + auditCategoryName + " mit Assets von " + defaultCategoryName + " ...");
                                UInt32 refIdOfExistingAuditCategory = 0;
                                if (Core.Core.GetCategoryId(auditCategoryName, ref refIdOfExistingAuditCategory))
                                {
                                    IEnumerable<uint> refIdsOfAssets;
                                    uint numberOfAssets;
                                    if (!LookupAssetsForCategory(defaultCategoryName, out refIdsOfAssets, out numberOfAssets))
                                    {
                                        StatusUpdate("LookupAssetsForCategory zu " + defaultCategoryName + " fehlgeschlagen -- siehe Diagnose", true);
                                    }
                                    else
                                    {
                                        StatusUpdate(String.Format("Verknüpfe Kategorie {0} mit {1} Assets... ", auditCategoryName, numberOfAssets));
                                        bool success = true;
                                        foreach (uint refIdOfAsset in refIdsOfAssets)
                                        {
                                            success &= Core.Core.AssignCategoryToAsset(refIdOfExistingAuditCategory, refIdOfAsset);
                                            if (!success)
                                            {
                                                StatusUpdate("Verknüpfung fehlgeschlagen -- siehe Diagnose", true);
                                                break;
                                            }
                                        }
                                        if (success)
                                        {
                                            StatusUpdate("OK", true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The progress bar is hidden only after every box has been processed, whatever the
                // outcome of each one.
                ProgressVisible = false;
                StatusUpdate("Erzeugen der Erweiterungskategorien abgeschlossen", true);
            }
            else
            {
                StatusUpdate("Es wurden keine Erweiterungskategorien ausgewählt.", true);
            }
        }

        /// <summary>
        /// Checks every checkbox on the optimize tab. Checkboxes on other tabs in _allCheckBoxes
        /// keep their state.
        /// </summary>
        private void OnBtnCheckAllOptimizerClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            foreach (CheckBox cbox in _allCheckBoxes)
            {
                if (IsParent(cbox, _tabAuditOptimize))
                {
                    cbox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Unchecks every checkbox on the optimize tab and leaves checkboxes on the other tabs as
        /// they are.
        /// </summary>
        private void OnBtnCheckNoneOptimizerClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            foreach (CheckBox cbox in _allCheckBoxes)
            {
                if (IsParent(cbox, _tabAuditOptimize))
                {
                    cbox.Checked = false;
                }
            }
        }

        private void OnLlAdjustParamsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Tabs are selected by position, so reordering the pages of tabAuditSteps changes
            // where this link and the other index-based links lead.
            tabAuditSteps.SelectedIndex = 0;
        }

        private void OnViewAuditResultsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            tabAuditSteps.SelectedIndex = 1;
        }

        private void OnBtnSelectExportverzeichnisClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // SelectFolder takes the text box by ref and writes the chosen path into it.
            FormExtension.SelectFolder(this, ref _txtExportFolder, "Exportverzeichnis", false, false);
            if (!String.IsNullOrEmpty(_txtExportFolder.Text))
            {
                // A non-empty path checks duplicate removal. If that changes the checkbox state,
                // OnChkOptDuplikatEntfernungCheckedChanged runs and moves focus to the folder text
                // box.
                _chkOptDuplikatEntfernung.Checked = true;
            }
        }

        private void OnChkOptDuplikatEntfernungCheckedChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Focus moves to the folder text box only when the option is turned on, because that
            // folder must be filled before optimizing.
            if (_chkOptDuplikatEntfernung.Checked)
            {
                _txtExportFolder.Focus();
            }
        }

        private void OnLlMarkDuplicatesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Existing marks are removed first, so the count reported afterwards covers only what
            // PrepareRemoveDuplicateAssets marked.
            if (Core.Core.AnzahlMarkiert > 0)
            {
                StatusUpdate("Aktuelle Markierungen entfernen...", true);
                Core.Core.MarkierungenEntfernen();
            }
            // The status line is written only when the preparation returns true, and it reads
            // AnzahlMarkiert after marking.
            if (Core.Core.PrepareRemoveDuplicateAssets(null, true))
            {
                StatusUpdate(String.Format("Es sind jetzt {0} Duplikate inkl. Originale markiert.", Core.Core.AnzahlMarkiert), true);
            }
        }

        /// <summary>
        /// Fills _lstResults with the audit results of one time window and returns true if at least
        /// one result was found. A positive daysBack sets the window to the last daysBack days, for
        /// example 10 gives now minus 10 days up to now. Zero or less falls back to the period
        /// radio buttons.
        /// </summary>
        private bool ReadDataFromDatabase(int daysBack = 0)
        {
            using var tracer = LogManager.GetTracer(Logger);
            DateTime? startDate = null;
            DateTime? endDate = null;
            if (daysBack > 0)
            {
                startDate = DateTime.Now.AddDays(-daysBack);
                endDate = DateTime.Now;
            }
            else
            {
                // Each checked radio button overwrites the window set before it, so a later button
                // in this order wins. If none is checked, both bounds stay null when passed to
                // GetAuditResults.
                if (_rdDateHour.Checked)
                {
                    startDate = DateTime.Now.AddHours(-1);
                    endDate = DateTime.Now;
                }
                if (_rdDateDay.Checked)
                {
                    startDate = DateTime.Now.AddDays(-1);
                    endDate = DateTime.Now;
                }
                if (_rdDateWeek.Checked)
                {
                    startDate = DateTime.Now.AddDays(-7);
                    endDate = DateTime.Now;
                }
                if (_rdDateMonth.Checked)
                {
                    // A month is counted as 31 days and a year as 365 days back from the current
                    // time.
                    startDate = DateTime.Now.AddDays(-31);
                    endDate = DateTime.Now;
                }
                if (_rdDateYear.Checked)
                {
                    startDate = DateTime.Now.AddDays(-365);
                    endDate = DateTime.Now;
                }
            }
            // The list is cleared before it is refilled, so results from an earlier window are
            // never mixed in.
            _lstResults.Clear();
            foreach (Core.Core.AuditResult result in Core.Core.GetAuditResults(startDate, endDate))
            {
                _lstResults.Add(result);
            }
            return (_lstResults.Count > 0);
        }

        /// <summary>
        /// Builds six rating series from _lstResults, plus a trend series for each, and adds to the
        /// chart only those chosen by the radio buttons and the trend checkbox. With the date
        /// option, points are plotted against the audit date and no trend values are computed.
        /// Without it, points are plotted by position and trends come from
        /// CalculateLinearRegression.
        /// </summary>
        private void ShowChart()
        {
            using var tracer = LogManager.GetTracer(Logger);
            // A non-empty _lstResults is reused as it is, so callers that need fresh data call
            // ReadDataFromDatabase first. If the cache is empty and a reload also finds nothing,
            // the chart is cleared and left empty.
            if ((_lstResults.Count == 0) && !ReadDataFromDatabase())
            {
                Logger.Warn("Anzeige Trend-Chart: Zu den gewählten Parametern sind keine Daten vorhanden.");
                _chartOptimizingPotenzial.Series.Clear();
                return;
            }
            // Both axes get dotted CadetBlue major grid lines each time the chart is drawn.
            _chartOptimizingPotenzial.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            _chartOptimizingPotenzial.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            _chartOptimizingPotenzial.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.CadetBlue;
            _chartOptimizingPotenzial.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.CadetBlue;

            // Without dates the X axis counts audits by position. With dates only the title
            // changes, and the date type is set on the series further down.
            if (!_chkShowDatum.Checked)
            {
                _chartOptimizingPotenzial.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Auto;
                _chartOptimizingPotenzial.ChartAreas[0].AxisX.Title = "Audits";
            }
            else
            {
                _chartOptimizingPotenzial.ChartAreas[0].AxisX.Title = "Audit Datum";
            }
            // One accumulator per series collects the Y values in the order of _lstResults. They
            // are filled only in the position-based branch, because the trends are computed only
            // there.
            Statistics statYValuesRatingCat = new Statistics();
            Statistics statYValuesRatingPer = new Statistics();
            Statistics statYValuesRatingKW = new Statistics();
            Statistics statYValuesRatingLoc = new Statistics();
            Statistics statYValuesRatingGen = new Statistics();
            Statistics statYValuesRating = new Statistics();
            Series seriesCategories = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Kategorien" };
            Series seriesCategoriesTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            Series seriesPersons = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Personen" };
            Series seriesPersonsTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            Series seriesKeywords = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Schlagworte" };
            Series seriesKeywordsTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            Series seriesLocations = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Orte" };
            Series seriesLocationsTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            Series seriesRemaining = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Allgemein" };
            Series seriesRemainingTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            Series seriesTotal = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthSeries, LegendText = "Gesamt" };
            Series seriesTotalTrend = new Series() { ChartType = SeriesChartType.Line, BorderWidth = _chartLineWidthTrend, BorderDashStyle = ChartDashStyle.Dash, LegendText = "Trend" };
            seriesCategories.Color = this._seriesDataColor;
            seriesCategoriesTrend.Color = this._seriesTrendColor;
            seriesPersons.Color = this._seriesDataColor;
            seriesPersonsTrend.Color = this._seriesTrendColor;
            seriesKeywords.Color = this._seriesDataColor;
            seriesKeywordsTrend.Color = this._seriesTrendColor;
            seriesLocations.Color = this._seriesDataColor;
            seriesLocationsTrend.Color = this._seriesTrendColor;
            seriesRemaining.Color = this._seriesDataColor;
            seriesRemainingTrend.Color = this._seriesTrendColor;
            seriesTotal.Color = this._seriesDataColor;
            seriesTotalTrend.Color = this._seriesTrendColor;
            // Only the data series get the DateTime X type. The trend series are not set, because
            // they stay empty in date mode.
            if (_chkShowDatum.Checked)
            {
                seriesCategories.XValueType = ChartValueType.DateTime;
                seriesPersons.XValueType = ChartValueType.DateTime;
                seriesKeywords.XValueType = ChartValueType.DateTime;
                seriesLocations.XValueType = ChartValueType.DateTime;
                seriesRemaining.XValueType = ChartValueType.DateTime;
                seriesTotal.XValueType = ChartValueType.DateTime;
            }
            foreach (Core.Core.AuditResult result in _lstResults)
            {
                // In date mode each point gets the audit date as X. Otherwise Points.Add gives it
                // the next position, so the trend values, which are added the same way, line up
                // with the data points.
                if (_chkShowDatum.Checked)
                {
                    seriesCategories.Points.AddXY(result.date, result.rating_cat);
                    seriesPersons.Points.AddXY(result.date, result.rating_per);
                    seriesKeywords.Points.AddXY(result.date, result.rating_kw);
                    seriesLocations.Points.AddXY(result.date, result.rating_loc);
                    seriesRemaining.Points.AddXY(result.date, result.rating_gen);
                    seriesTotal.Points.AddXY(result.date, result.rating);
                }
                else
                {
                    seriesCategories.Points.Add(result.rating_cat);
                    statYValuesRatingCat.AddYValue(result.rating_cat);
                    seriesPersons.Points.Add(result.rating_per);
                    statYValuesRatingPer.AddYValue(result.rating_per);
                    seriesKeywords.Points.Add(result.rating_kw);
                    statYValuesRatingKW.AddYValue(result.rating_kw);
                    seriesLocations.Points.Add(result.rating_loc);
                    statYValuesRatingLoc.AddYValue(result.rating_loc);
                    seriesRemaining.Points.Add(result.rating_gen);
                    statYValuesRatingGen.AddYValue(result.rating_gen);
                    seriesTotal.Points.Add(result.rating);
                    statYValuesRating.AddYValue(result.rating);
                }
            }
            if (!_chkShowDatum.Checked)
            {
                // Trend values are clamped at zero, so a trend value of -1.5 is plotted as 0 and
                // the dashed line never drops below the axis.
                LinearRegressionResults resultRatingCat = statYValuesRatingCat.CalculateLinearRegression();
                foreach (double y in resultRatingCat.TrendValues)
                {
                    seriesCategoriesTrend.Points.Add(y > 0 ? y : 0);
                }
                LinearRegressionResults resultRatingPer = statYValuesRatingPer.CalculateLinearRegression();
                foreach (double y in resultRatingPer.TrendValues)
                {
                    seriesPersonsTrend.Points.Add(y > 0 ? y : 0);
                }
                LinearRegressionResults resultRatingKW = statYValuesRatingKW.CalculateLinearRegression();
                foreach (double y in resultRatingKW.TrendValues)
                {
                    seriesKeywordsTrend.Points.Add(y > 0 ? y : 0);
                }
                LinearRegressionResults resultRatingLoc = statYValuesRatingLoc.CalculateLinearRegression();
                foreach (double y in resultRatingLoc.TrendValues)
                {
                    seriesLocationsTrend.Points.Add(y > 0 ? y : 0);
                }
                LinearRegressionResults resultRatingGen = statYValuesRatingGen.CalculateLinearRegression();
                foreach (double y in resultRatingGen.TrendValues)
                {
                    seriesRemainingTrend.Points.Add(y > 0 ? y : 0);
                }
                LinearRegressionResults resultRating = statYValuesRating.CalculateLinearRegression();
                foreach (double y in resultRating.TrendValues)
                {
                    seriesTotalTrend.Points.Add(y > 0 ? y : 0);
                }
            }
            // The old series are removed before the chosen ones are added, and the Y title is
            // reset to the percent label. Only the all-ratings view replaces it.
            _chartOptimizingPotenzial.Series.Clear();
            _chartOptimizingPotenzial.ChartAreas[0].AxisY.Title = "Optimierungspotenzial in Prozent";
            if (_rdShowOptPotPersons.Checked)
            {
                _chartOptimizingPotenzial.Series.Add(seriesPersons);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesPersonsTrend);
                }
            }
            if (_rdShowOptPotCategories.Checked)
            {
                _chartOptimizingPotenzial.Series.Add(seriesCategories);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesCategoriesTrend);
                }
            }
            if (_rdShowOptPotKeywords.Checked)
            {
                _chartOptimizingPotenzial.Series.Add(seriesKeywords);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesKeywordsTrend);
                }
            }
            if (_rdShowOptPotLocations.Checked)
            {
                _chartOptimizingPotenzial.Series.Add(seriesLocations);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesLocationsTrend);
                }
            }
            if (_rdShowOptPotGeneral.Checked)
            {
                _chartOptimizingPotenzial.Series.Add(seriesRemaining);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesRemainingTrend);
                }
            }
            if (_rdShowOptPotAll.Checked)
            {
                // The overall rating series gets its own Y title, in which a value of 0 is the
                // best result.
                _chartOptimizingPotenzial.ChartAreas[0].AxisY.Title = "Bewertungszahl 0 ist Optimum";
                _chartOptimizingPotenzial.Series.Add(seriesTotal);
                if (_chkShowTrend.Checked)
                {
                    _chartOptimizingPotenzial.Series.Add(seriesTotalTrend);
                }
            }
            // The axes are rescaled after the series are swapped, so their ranges follow the newly
            // added data.
            _chartOptimizingPotenzial.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Rereads the data before drawing, which bypasses the cache check in ShowChart.
        /// </summary>
        private void BtnRefreshChartClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            ReadDataFromDatabase();
            ShowChart();
        }

        private void OnOptionChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Trend lines exist only in position mode, so the trend checkbox is disabled and
            // cleared while dates are shown.
            _chkShowTrend.Enabled = !_chkShowDatum.Checked;
            if (_chkShowDatum.Checked)
            {
                // The handler is detached while the checkbox is cleared, so that change does not
                // call OnOptionChanged and ShowChart again. It is attached again straight
                // afterwards.
                _chkShowTrend.CheckedChanged -= OnOptionChanged;
                _chkShowTrend.Checked = false;
                _chkShowTrend.CheckedChanged += OnOptionChanged;
            }
            ShowChart();
        }

        private void OnDatePeriodsChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Radio buttons raise this event both for the button being unchecked and for the one
            // being checked, so only the newly checked one reloads the data and redraws the chart.
            RadioButton radioButton = sender as RadioButton;
            if ((radioButton == null) || !radioButton.Checked)
                return;
            ReadDataFromDatabase();
            ShowChart();
        }

        private void OnLlShowTrendLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            tabAuditSteps.SelectedIndex = 4;
        }

        private void OnBtnExportResultClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            // The export always writes to a file named miveniaAudit.txt in the chosen folder.
            String pathName = folderBrowserDialog.SelectedPath + "\\miveniaAudit.txt";
            // An existing file is overwritten only after the user confirms. Answering No ends the
            // export.
            if (File.Exists(pathName) && (XMessageBox.XMessageBox.Show("Die Datei " + pathName + " existiert bereits, möchten Sie diese überschreiben?", "Datei exportieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") == DialogResult.No))
                return;
            // The StreamWriter is opened with append set to false and the system default encoding,
            // and it writes the whole log text as one line.
            using (TextWriter stringWriter = new StreamWriter(pathName, false, System.Text.Encoding.Default))
            {
                stringWriter.WriteLine(this._txtLog.Text);
                XMessageBox.XMessageBox.Show("Die Datei " + pathName + " wurde erfolgreich exportiert.", "Datei exportieren", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OnBtnClearLogClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            _txtLog.Text = string.Empty;
        }

        private void OnTxtLogTextChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);
            // Both buttons are enabled only while the log has text, so exporting or clearing an
            // empty log is not possible.
            _btnExportResult.Enabled = _btnClearLog.Enabled = !String.IsNullOrEmpty(_txtLog.Text);
        }

        private void UpdateInfosAfterTypoChange()
        {
            using var tracer = LogManager.GetTracer(Logger);
            // The analysis is refreshed only if the user answers Yes. _decreaseContingent is set
            // to false before RefreshAnalyse, so that refresh runs with the flag off.
            if(XMessageBox.XMessageBox.Show("Nach der Aktualisierung des Lexikons stehen neue Bewertungsdaten zur Verfügung." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Daten jetzt aktualisieren?", "Typografie - Audit Daten aktualisieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _decreaseContingent = false;
                RefreshAnalyse();
            }
        }

        private void UpdateInfosAfterApproval()
        {
            using var tracer = LogManager.GetTracer(Logger);
            if (XMessageBox.XMessageBox.Show("Nach (Entfernen) der Genehmigung stehen neue Bewertungsdaten zur Verfügung." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Daten jetzt aktualisieren?", "Audit Daten aktualisieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Besides clearing _decreaseContingent, this path sets _noTypografie to true
                // before RefreshAnalyse runs.
                _decreaseContingent = false;
                _noTypografie = true;
                RefreshAnalyse();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// DlgAudit class.
    /// </summary>
    public partial class DlgAudit : SettingPanelBase
    {
        /// <summary>
        /// Refresh Analysis
        /// </summary>
        private void RefreshAnalyse()
        {
            // The tracer is disposed when the method returns, so it also covers the early returns
            // below.
            using (LogManager.GetTracer(Logger))
            {
                // The worker cannot be started twice. While a run is in progress, a second click
                // does nothing, because RunWorkerAsync on a busy BackgroundWorker throws
                // InvalidOperationException.
                if (_threadGetDbInfos.IsBusy)
                {
                    return;
                }

                // The warning appears only when typography is not already excluded and
                // _decreaseContingent is set. Otherwise the analysis starts without asking, even
                // if typography checks are ticked.
                if( !_noTypografie && _decreaseContingent)
                {
                    // Asking is only useful if at least one of the four typography checks is
                    // enabled. With all four unchecked, the prompt is skipped.
                    if (_chkAuditParamKategorienTypografie.Checked|| _chkAuditParamPersonenTypografie.Checked || _chkAuditParamOrteTypografie.Checked || _chkAuditParamSchlagworteTypografie.Checked)
                    {

                        // The three answers lead to three outcomes. No runs the analysis with the
                        // current checks, Yes runs it without typography, and Cancel aborts before
                        // any UI state is touched.
                        switch (XMessageBox.Show("Sie haben aktuell die Typografie-Prüfung in den Audit-Parametern aktiviert." + Environment.NewLine +
                                                "Diese Analyse ist sehr zeitaufwändig und braucht nicht bei jedem Audit durchgeführt zu werden." + Environment.NewLine +
                                                "Schalten Sie darum diese Analyse nur bei Bedarf ein, um die Ergebnisse schneller zu erhalten." + Environment.NewLine + Environment.NewLine +
                                                "Möchten Sie die Typografie-Prüfung jetzt deaktivieren?",
                                                "Aufwändige Datenermittlung", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            // The analysis keeps the typography checks as they are and runs the
                            // slow path.
                            case DialogResult.No:
                                break;
                            // Returning here leaves the tip, the icons and the previous results
                            // exactly as they were.
                            case DialogResult.Cancel:
                                return;
                            // The checkboxes are cleared before the worker starts, so this run
                            // already sees typography disabled. The change stays in the audit
                            // parameters for later runs.
                            case DialogResult.Yes:
                                _chkAuditParamKategorienTypografie.Checked = false;
                                _chkAuditParamPersonenTypografie.Checked = false;
                                _chkAuditParamOrteTypografie.Checked = false;
                                _chkAuditParamSchlagworteTypografie.Checked = false;
                                break;
                        }
                    }
                }
                // The tip and the old ratings are hidden before the worker starts, so no rating
                // from the previous run stays visible next to results that are being recomputed.
                _tsTipp.Visible = false;
                HideOptimizingIcons();
                // The window is suspended and shows the hourglass before the background work is
                // queued, so the user cannot change parameters while the worker is reading them.
                Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
                // The actual data gathering runs on the worker thread. This handler returns
                // immediately.
                _threadGetDbInfos.RunWorkerAsync();
            }
        }

        /// <summary>
        /// LlKategorienVerteilungLinkClicked method. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LlKategorienVerteilungLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a text report of all categories, showing how many images each is assigned to.
            using (LogManager.GetTracer(Logger))
            {
                // The description, title and footer lines are passed to the report dialog as
                // separate blocks.
                List<string> desc = new List<string>();
                desc.Add("Report der Kategorien und der Anzahl der zugeordneten Bildern");
                // Title columns are laid out with fixed widths. The dashes under each heading show
                // the width intended for that column.
                List<string> titel = new List<string>() {
                    "KATEGORIE                      ANZAHL",
                    "------------------------------ -------------------------------------------"
                };
                List<string> footer = new List<string>
                {
                    "Beschreibung der Spalten",
                    "------------------------",
                    "Kategorie      : die Kategorie",
                    "ANZAHL         : Anzahl von Bildern, denen diese Kategorie zugeordnet ist",

                };
                // The inner joins mean that a category with no image link never appears; it does
                // not show up as zero. A link whose image row no longer exists in bild is not
                // counted either. Rows are sorted by count, highest first.
                string sql = "SELECT k.kat AS Kategorie, COUNT(*) AS Anzahl FROM kategorie k, bild b, bild_kategorie bk WHERE k.id = bk.idkat AND b.id = bk.idbild GROUP BY k.kat ORDER BY anzahl desc";
                // The query runs synchronously on the UI thread when the link is clicked.
                DlgReportResult.ShowReport(desc, titel, Core.ExecuteQueryReport(sql), footer);
            }
        }

        /// <summary>
        /// LlPersonenVerteilungLinkClicked method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LlPersonenVerteilungLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a report of persons and the number of distinct images they appear on.
            using (LogManager.GetTracer(Logger))
            {
                List<string> desc = new List<string>();
                desc.Add("Report der Personen und der Anzahl der Bilder auf denen sie abgebildet sind");
                List<string> titel = new List<string>() {
                    "VORNAME                   NAME                                ANZAHL",
                    "------------------------- ----------------------------------- -----------------"
                };
                List<string> footer = new List<string>
                {
                    "Beschreibung der Spalten",
                    "------------------------",
                    "VORNAME        : Vorname der abgebildeten Person",
                    "NAME           : Nachname der abgebildeten Person",
                    "ANZAHL         : Anzahl der Bilder, auf denen die Person zu sehen ist",

                };
                // The left outer join keeps persons without any image. Their bp.idbild is NULL,
                // and COUNT DISTINCT ignores NULL, so such a person would count 0. The CASE
                // expression yields bp.idbild unchanged. Distinct counting means a duplicate link
                // to the same image counts once. HAVING count(bp.idbild)>0 keeps every person with
                // at least one link. A person with none (one row holding NULL) is left out. Persons
                // sharing both first and last name are merged into one row.
                string sql = "SELECT p.vorname, p.name, COUNT ( DISTINCT CASE WHEN bp.idbild IS NULL then NULL ELSE bp.idbild end ) AS Anzahl FROM person p left outer join bild_person bp on p.id = bp.idpers GROUP BY p.name, p.vorname having count(bp.idbild)>0 ORDER BY anzahl desc";
                // The query runs synchronously on the UI thread when the link is clicked.
                DlgReportResult.ShowReport(desc, titel, Core.ExecuteQueryReport(sql), footer);
            }
        }

        /// <summary>
        /// LlOrteVerteilungLinkClicked method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LlOrteVerteilungLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a report of places, showing how many images are labelled with each.
            using (LogManager.GetTracer(Logger))
            {
                List<string> desc = new List<string>();
                desc.Add("Report der Orte und der Anzahl der Bilder die mit dem Ort beschriftet sind");
                List<string> titel = new List<string>() {
                    "ORT                                                                 ANZAHL",
                    "------------------------------------------------------------------- ------------------------"
                };
                List<string> footer = new List<string>
                {
                    "Beschreibung der Spalten",
                    "------------------------",
                    "ORT            : Ort mit dem das Bild beschriftet ist",
                    "ANZAHL         : Anzahl der Bilder, die mit dem Ort beschriftet sind",

                };
                // As with categories, the inner joins drop places without images and links to
                // images that no longer exist. Places with the same name are grouped into one row.
                string sql = "SELECT o.ort AS Ort, COUNT(*) AS Anzahl FROM ort o, bild b, bild_ort bo WHERE o.id = bo.idort AND b.id = bo.idbild GROUP BY o.ort ORDER BY anzahl desc";
                DlgReportResult.ShowReport(desc, titel, Core.ExecuteQueryReport(sql), footer);
            }
        }

        /// <summary>
        /// LlKeywordVerteilungLinkClicked method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LlKeywordVerteilungLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a report of keywords, showing how many images carry each one.
            using (LogManager.GetTracer(Logger))
            {
                List<string> desc = new List<string>();
                desc.Add("Report der Schlagworte und der Anzahl der Bilder die mit dem Schlagwort beschriftet sind");
                List<string> titel = new List<string>() {
                    "SCHLAGWORT                                                     ANZAHL",
                    "-------------------------------------------------------------- ------------------------"
                };
                List<string> footer = new List<string>
                {
                    "Beschreibung der Spalten",
                    "------------------------",
                    "SCHLAGWORT     : Schlagwort mit dem das Bild beschriftet ist",
                    "ANZAHL         : Anzahl der Bilder, die mit dem Schlagwort beschriftet sind",

                };
                // Only keywords with at least one linked, existing image appear. Identical keyword
                // texts are summed into one row.
                string sql = "SELECT w.wort AS Schlagwort, COUNT(*) AS Anzahl FROM schlagwort w, bild b, bild_wort bw WHERE w.id = bw.idwort AND b.id = bw.idbild GROUP BY w.wort ORDER BY anzahl desc";
                DlgReportResult.ShowReport(desc, titel, Core.ExecuteQueryReport(sql), footer);
            }
        }

        /// <summary>
        /// Hides the overall rating and all optimizing icons.
        /// </summary>
        private void HideOptimizingIcons()
        {
            // Used before each new analysis run, so that no stale rating is left on screen.
            using (LogManager.GetTracer(Logger))
            {
                // The overall rating label is both emptied and hidden, so it shows nothing until
                // the new result sets it again.
                _lblGesamtBewertung.Text = string.Empty;
                _lblGesamtBewertung.Visible = false;
                // Each of the six areas (overview, general, category, person, location, keyword)
                // has four icons, one per rating level, and all of them are hidden here. Adding a
                // rating level or an area means adding its icons here too.
                _overviewMustImproveIcon.Visible = false;
                _overviewShouldImproveIcon.Visible = false;
                _overviewCouldImproveIcon.Visible = false;
                _overviewStateOptimalIcon.Visible = false;

                _generalMustImproveIcon.Visible = false;
                _generalShouldImproveIcon.Visible = false;
                _generalCouldImproveIcon.Visible = false;
                _generalStateOptimalIcon.Visible = false;

                _categoryCouldImproveIcon.Visible = false;
                _categoryShouldImproveIcon.Visible = false;
                _categoryMustImproveIcon.Visible = false;
                _categoryStateOptimalIcon.Visible = false;

                _personCouldImproveIcon.Visible = false;
                _personShouldImproveIcon.Visible = false;
                _personMustImproveIcon.Visible = false;
                _personStateOptimalIcon.Visible = false;

                _locationCouldImproveIcon.Visible = false;
                _locationShouldImproveIcon.Visible = false;
                _locationMustImproveIcon.Visible = false;
                _locationStateOptimalIcon.Visible = false;

                _keywordCouldImproveIcon.Visible = false;
                _keywordShouldImproveIcon.Visible = false;
                _keywordMustImproveIcon.Visible = false;
                _keywordStateOptimalIcon.Visible = false;
            }
        }

        /// <summary>
        /// ShowOptimizingInfo method.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bewertung"></param>
        private static void ShowOptimizingInfo(string type ,  int bewertung)
        {
            // Shows a message box explaining one rating. Type names the area and is also used as
            // the box caption.
            using (LogManager.GetTracer(Logger))
            {
                // The rating must be 0 to 3. Any other value leaves msg empty, and the box then
                // shows only the fixed trailing text.
                string msg = "";
                switch (bewertung)
                {
                    // 0 = optimal, 1 = little, 2 = medium, 3 = large optimisation potential. The
                    // icon handlers below rely on this mapping.
                    case 0:
                        msg = string.Format("Die Datenqualität für {0} ist optimal.", type);
                        break;
                    case 1:
                        msg = string.Format("Es wurde ein geringes Optimierungspotenzial für {0} ermittelt.", type);
                        break;
                    case 2:
                        msg = string.Format("Es wurde ein mittleres Optimierungspotenzial für {0} ermittelt.", type);
                        break;
                    case 3:
                        msg = string.Format("Es wurde ein großes Optimierungspotenzial für {0} ermittelt.", type);
                        break;
                }
                // The fixed part of the text is the same for every area and rating.
                XMessageBox.Show(msg +  Environment.NewLine + Environment.NewLine +
                                "Zu Erläuterungen und Empfehlungen siehe" + Environment.NewLine +
                                " https://www.vendor.example/downloads/DatenbankAudit.pdf " + Environment.NewLine + Environment.NewLine +
                                "Zur Optimierung nutzern Sie bitte die Reiter Erweiterung und Optimierung",  
                                type, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// OverviewStateOptimalIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverviewStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The optimal icon of each area passes 0.
                ShowOptimizingInfo("Gesamtzustand",  0);
            }
        }

        /// <summary>
        /// OverviewCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverviewCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The could-improve icons pass 1.
                ShowOptimizingInfo("Gesamtzustand",  1);
            }
        }

        /// <summary>
        /// OverviewMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverviewMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The must-improve icons pass 3, the highest level, even though the handlers are
                // not declared in rating order.
                ShowOptimizingInfo("Gesamtzustand",  3);
            }
        }

        /// <summary>
        /// OverviewShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverviewShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The should-improve icons pass 2.
                ShowOptimizingInfo("Gesamtzustand",  2);
            }
        }


        /// <summary>
        /// GeneralStateOptimalIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneralStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The area name passed here becomes both part of the sentence and the caption of
                // the message box.
                ShowOptimizingInfo("Allgemeine Daten",  0);
            }
        }

        /// <summary>
        /// GeneralMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneralMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Allgemeine Daten",  3);
            }
        }

        /// <summary>
        /// GeneralCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneralCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Allgemeine Daten",  1);
            }
        }

        /// <summary>
        /// GeneralShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneralShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Allgemeine Daten",  2);
            }
        }


        /// <summary>
        /// CategoryStateOptimalIconClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategoryStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Kategorien",  0);
            }
        }

        /// <summary>
        /// CategoryMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategoryMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Kategorien",  3);
            }
        }

        /// <summary>
        /// CategoryShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategoryShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Kategorien",  2);
            }
        }

        /// <summary>
        /// CategoryCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategoryCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Kategorien",  1);
            }
        }

        /// <summary>
        /// PersonStateOptimalIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Personen",  0);
            }
        }

        /// <summary>
        /// PersonMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Personen",  3);
            }
        }

        /// <summary>
        /// PersonShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Personen",  2);
            }
        }

        /// <summary>
        /// PersonCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Personen",  1);
            }
        }

        /// <summary>
        /// LocationStateOptimalIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Orte",  0);
            }
        }

        /// <summary>
        /// LocationShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Orte",  2);
            }
        }

        /// <summary>
        /// LocationCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Orte",  1);
            }
        }

        /// <summary>
        /// LocationMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Orte",  3);
            }
        }

        /// <summary>
        /// KeywordStateOptimalIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordStateOptimalIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Schlagworte",  0);
            }
        }

        /// <summary>
        /// KeywordMustImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordMustImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Schlagworte",  3);
            }
        }

        /// <summary>
        /// KeywordShouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordShouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Schlagworte",  2);
            }
        }

        /// <summary>
        /// KeywordCouldImproveIconClick method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordCouldImproveIconClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOptimizingInfo("Schlagworte",  1);
            }
        }
       

        #region Actions

        /// <summary>
        /// Open DlgLookupId for ShowOnlyQuadratformat.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llquadrat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // In these lookup handlers the first argument of the Get call depends on the mouse
            // button: a right click passes 0, any other button passes 100. The Count call does not
            // depend on the button. The dialog therefore receives the same total either way.
            DlgLookupId.LookUpItem("quadratische Bilder", Core.GetImagesQuadratformat(e.Button == MouseButtons.Right ? 0 : 100, true), Core.CountImagesQuadratformat(true));
        }
        
        /// <summary>
        /// Open DlgLookupId for ShowOnlyQuerformat.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llQuerformat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same button rule as for square images: right click passes 0, otherwise 100.
            DlgLookupId.LookUpItem("Bilder im Querformat", Core.GetImagesQuerformat(e.Button == MouseButtons.Right ? 0 : 100, true), Core.CountImagesQuerformat(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyHochformat.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llHochformat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Bilder im Hochformat", Core.GetImagesHochformat(e.Button == MouseButtons.Right ? 0 : 100, true), Core.CountImagesHochformat(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyBlackWhite.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llBlackWhite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Monochrome Bilder", Core.GetImagesBlackWhite(e.Button == MouseButtons.Right ? 0 : 100, true), Core.CountImagesBlackWhite(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyDuplicates.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountDuplicates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The caption promises each image together with all of its duplicates. The count comes
            // from CountDuplicated, not from the list returned here.
            DlgLookupId.LookUpItem("Bilder und alle ihre Duplikate", Core.GetDuplicateImages(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountDuplicated(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoLocation.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountAssetsNoLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler and _llOhneOrt_LinkClicked call the same queries and show the same
            // caption, so both links produce the same lookup.
            DlgLookupId.LookUpItem("Assets ohne Ortsangabe", Core.GetAssetsNoLocation(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoLocation(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoCategory.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountAssetsNoCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This uses the same queries as _llOhneKategorie_LinkClicked, although the caption
            // text differs.
            DlgLookupId.LookUpItem("Assets ohne Angabe von Kategorien", Core.GetAssetsNoCategory(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoCategory(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyWithPersonsWithoutDsgvo.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountPersonsDsgvoMissing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The list holds assets, while the total comes from CountPersonsOnAssetWithoutDsgvo, a
            // count of persons on assets. The two numbers need not match.
            DlgLookupId.LookUpItem("Assets mit Personen ohne DSGVO", Core.GetAssetWithPersonsWithoutDsgvo(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountPersonsOnAssetWithoutDsgvo(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyWithPersonsWithExpiredDsgvo.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void OnLblCountAssetsDsgvoExpiredLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both the list and the count target assets with at least one person whose consent has
            // expired.
            DlgLookupId.LookUpItem("Assets mit Personen mit abgelaufener DSGVO", Core.GetAssetsWithExpiredDsgvo(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsWithExpiredDsgvo(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoDate.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountAssetsNoDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Assets ohne Datums-Angabe", Core.GetAssetsNoDate(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoDate(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoEXIF.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountImagesNoExif_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Assets ohne EXIF Daten", Core.GetImagesNoExif(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesNoExif(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoAuthor.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountAssetsNoAutor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Assets ohne Angabe eines Autor", Core.GetAssetsNoAuthor(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoAuthor(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoTags.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _lblCountAssetsNotTagged_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Assets ohne Beschriftung", Core.GetAssetsNotTagged(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNotTagged(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlySize(201 - NumberAssetsForLicense).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llSize200_300_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The upper bound passed here is NumberAssetsForLicense, not a literal. The caption
            // text is independent of that value.
            DlgLookupId.LookUpItem("Bilder mit geringer Auflösung (201 - 300 kB)", Core.GetImagesSizeRange(201, NumberAssetsForLicense, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesSizeRange(201, NumberAssetsForLicense, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlySize(101 - 200).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llSize100_200_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The size bands 0–100, 101–200 and 201 upward are passed as separate lower and upper
            // bounds. Boundaries are chosen so adjacent bands do not share a start value.
            DlgLookupId.LookUpItem("Bilder mit geringer Auflösung (101 - 200 kB)", Core.GetImagesSizeRange(101, 200, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesSizeRange(101, 200, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlySize(0 - 100).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llSize0_100_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The lowest size band starts at 0.
            DlgLookupId.LookUpItem("Bilder mit geringer Auflösung (bis 100 kB)", Core.GetImagesSizeRange(0, 100, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesSizeRange(0, 100, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyWidth(601 - 800).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llWidth600_800_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Width bands are 0–400, 401–600 and 601–800, with the same non-overlapping start
            // values.
            DlgLookupId.LookUpItem("Bilder mit geringer Breite (601 - 800 px)", Core.GetImagesWidthRange(601, 800, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesWidthRange(601, 800, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyWidth(401 - 600).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llWidth400_600_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Bilder mit geringer Breite (401 - 600 px)", Core.GetImagesWidthRange(401, 600, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesWidthRange(401, 600, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyWidth(0 - 400).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llWidth0_400_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Bilder mit geringer Breite (bis 400 px)", Core.GetImagesWidthRange(0, 400, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesWidthRange(0, 400, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyHeight(481 - 600).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llHeight480_600_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Height bands are 0 up to NumberAssetsForLicense, then 301–480 and 481–600.
            DlgLookupId.LookUpItem("Bilder mit geringer Höhee (481 - 600 px)", Core.GetImagesHeightRange(481, 600, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesHeightRange(481, 600, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyHeight(301 - 480).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llHeight300_480_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Bilder mit geringer Höhee (301 - 480 px)", Core.GetImagesHeightRange(301, 480, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesHeightRange(301, 480, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyHeight(0 - NumberAssetsForLicense).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llHeight0_300_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The upper bound passed here is NumberAssetsForLicense, not 300 as the caption says.
            DlgLookupId.LookUpItem("Bilder mit geringer Höhe (bis 300 px)", Core.GetImagesHeightRange(0, NumberAssetsForLicense, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountImagesHeightRange(0, NumberAssetsForLicense, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyVideo(0 - 1).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _LlCountVideoUnter1Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Duration bands pass whole seconds: 0–1, 1–2, up to 4–5. Adjacent bands share their
            // boundary value, so whether a video of exactly 1 second lands in one band or both
            // depends on how Core treats the bounds.
            DlgLookupId.LookUpItem("Live View Videos (mit Länge unter 1 Sekunde)", Core.GetVideosDurationRange(0, 1, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountVideosDurationtRange(0, 1, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyVideo(1 - 2).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llCountVideo1bis2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The upper bound of one duration band equals the lower bound of the next.
            DlgLookupId.LookUpItem("Live View Videos (mit Länge 1-2 Sekunden)", Core.GetVideosDurationRange(1, 2, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountVideosDurationtRange(1, 2, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyVideo(2 - 3).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llCountVideo2bis3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Live View Videos (mit Länge 2-3 Sekunden)", Core.GetVideosDurationRange(2, 3, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountVideosDurationtRange(2, 3, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyVideo(3 - 4).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llCountVideo3bis4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Live View Videos (mit Länge 3-4 Sekunden)", Core.GetVideosDurationRange(3, 4, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountVideosDurationtRange(3, 4, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyVideo(4 - 5).
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llCountVideo4bis5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DlgLookupId.LookUpItem("Live View Videos (mit Länge 4-5 Sekunden)", Core.GetVideosDurationRange(4, 5, e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountVideosDurationtRange(4, 5, true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoLocation.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llOhneOrt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This gives the same lookup as _lblCountAssetsNoLocation_LinkClicked. The two links
            // appear in different places in the panel.
            DlgLookupId.LookUpItem("Assets ohne Ortsangabe", Core.GetAssetsNoLocation(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoLocation(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoKeyword.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llOhneSchlagwort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only this handler lists assets without keywords. The category and location variants
            // are each reachable from two links.
            DlgLookupId.LookUpItem("Assets ohne Schlagworte", Core.GetAssetsNoKeyword(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoKeyword(true));
        }

        /// <summary>
        /// Open DlgLookupId for ShowOnlyNoCategory.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void _llOhneKategorie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This uses the same queries as _lblCountAssetsNoCategory_LinkClicked, but with a
            // shorter caption.
            DlgLookupId.LookUpItem("Assets ohne Kategorien", Core.GetAssetsNoCategory(e.Button == MouseButtons.Right ? 0 : 100, true),
                Core.CountAssetsNoCategory(true));
        }

        #endregion //Actions
    }
}

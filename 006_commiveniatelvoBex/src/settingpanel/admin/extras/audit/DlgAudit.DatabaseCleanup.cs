/*
 * Runs the database-cleanup part of the audit settings panel. Link handlers list inactive web
 * users, authors without assets and persons whose names contain repeated spaces, and the first and
 * last of these can delete or fix them after a Yes. Another handler approves the currently marked
 * assets. DatenbankBereinigen runs each checked cleanup step in a fixed order inside a modal
 * progress dialog whose update delegate can stop the run. While it runs, StatusUpdateOfItemChanged
 * is attached to Core.ItemChangedEvent, so every item change Core reports is written through
 * StatusUpdate. The duplicate export drives a separate inline progress bar that the cancel button
 * stops through _optimizeStepCancelled.
 */
using Microsoft.Win32;
using System;
using System.Configuration;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.core;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// Durch dieses Setting kann der Audit Bericht erzeugt und die Datenbank optimiert werden
    /// 
    /// Die Bereinigungspunkte stehen nur in der Professional und Enterprise Ausführung zur Verfügung.
    /// </summary>
    public partial class DlgAudit : SettingPanelBase
    {
        /// <summary>
        /// Lists web accounts inactive for more than 180 days and deletes them only after the user
        /// answers Yes. The same 180-day threshold is passed to the count, the list and the delete
        /// call, so all three refer to the same set of accounts.
        /// </summary>
        private void OnLblCountWebuserNotActiveLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The count and the list shown in the message come from two separate Core calls.
                // The text therefore shows whatever each call returns at that moment.
                int nWebusersNotUsed = Core.CountInActiveWebusers(180);
                // Any answer other than Yes, including closing the box, leaves without deleting
                // anything.
                if (XMessageBox.Show("Es wurden inaktive Webuser gefunden. " + Environment.NewLine + String.Format("{0} seit mehr als 180 Tagen inaktive Accounts erkannt", nWebusersNotUsed) +
                                                                                            Environment.NewLine + Environment.NewLine + "Dabei handelt es sich um folgende Webuser-Accounts:" + Environment.NewLine + EnumeratorHelper.Join(Core.GetInactiveWebusers(180), true, 2) +
                                                                                            Environment.NewLine + Environment.NewLine + "Möchten Sie die Webuser jetzt löschen?", "Inaktive Webuser löschen",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // On success the link label is reset to 0 without a new count, because the
                // inactive accounts are assumed to be gone. On failure the label keeps its old
                // number and the user is pointed to the diagnostics file.
                if (Core.DeleteInActiveWebusers(180))
                {
                    // Once the label is set, the handler returns at once so the failure message
                    // below is not shown.
                    UpdateLinkLabel(_lblCountWebuserNotActive, 0);
                    return;
                }
                // Reached only when DeleteInActiveWebusers returned false. It uses the same
                // failure text as the multi-space fix.
                XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine + 
                    "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.", "Bereinigung nicht erfolgreich.");
            }
        }

        /// <summary>
        /// Shows authors that are not assigned to any asset, for information only. Nothing is
        /// changed, and the link label is not updated.
        /// </summary>
        private void OnLblCountPersonsAuthorsWithoutImagesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The Join arguments true, 2 are the same ones used for the web-user list. The
                // multi-space list below calls Join without them.
                XMessageBox.Show("Autoren, die bisher keinem Asset zugeordnet sind:" +
                    Environment.NewLine + Environment.NewLine + EnumeratorHelper.Join(Core.GetAuthorsWithoutAssets(), true, 2), "Nicht zugeordnete Autoren");
            }
        }

        /// <summary>
        /// Follows the same confirm-then-fix pattern as the web-user handler. The count, the list
        /// and the fix are separate Core calls for persons whose first or last name contains
        /// consecutive spaces.
        /// </summary>
        private void OnLblCountPersonsMultiSpacesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The count is a uint here, while the web-user count is an int. It is used only
                // for display in the message.
                uint nPersonsWithMultiSpaces = Core.CountPersonsMultiSpaces();
                // Only a Yes answer goes on to the fix. No and closing the box both return with
                // nothing changed.
                if (XMessageBox.Show("Es wurden Personen mit mehreren aufeinanderfolgenden Leerzeichen im Vor- oder Nachnamen gefunden. " + Environment.NewLine + String.Format("{0} Schreibfehler erkannt", nPersonsWithMultiSpaces) +
                                                                                            Environment.NewLine + Environment.NewLine + "Dabei handelt es sich um folgende Personen:" + Environment.NewLine + EnumeratorHelper.Join(Core.GetPersonsMultiSpaces()) +
                                                                                            Environment.NewLine + Environment.NewLine + "Möchten Sie die Namen jetzt korrigieren?", "Multi Spaces - Namen korrigieren",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // When the fix reports success, the link label is set to 0 directly, without a
                // recount.
                if (Core.FixPersonsMultiSpaces())
                {
                    UpdateLinkLabel(_lblCountPersonsMultiSpaces, 0);
                    return;
                }

                XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine + 
                    "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.", "Bereinigung nicht erfolgreich.");
            }
        }


        #region Progress
        #region Anzeige von Progress, Cancel und Aktionen

        /// <summary>
        /// Shows or hides the inline progress bar, its two captions and its cancel button together.
        /// The getter reports only the bar's own visibility.
        /// </summary>
        private bool ProgressVisible
        {
            // The setter always switches all four controls together, so the bar's visibility
            // stands for the whole group.
            get { return _progressbar.Visible; }
            set
            {
                _progressbar.Visible = value;
                _lblProgressStepCaption.Visible = value;
                _btnProgressCancel.Visible = value;
                _lblProgressCaption.Visible = value;
            }
        }
        /// <summary>
        /// Handles the cancel button of the inline progress bar during the duplicate export. It
        /// does not stop the current Core call. It only sets the flag that the export loop checks
        /// after each RemoveDuplicateAssets call returns.
        /// </summary>
        private void BtnProgressCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The export loop reads this flag after the next RemoveDuplicateAssets call and
                // breaks out. The flag is reset to false only when a new duplicate export starts.
                _optimizeStepCancelled = true;
                ProgressVisible = false;
            }
        }

        /// <summary>
        /// Anzeige des nächsten Bereiches des Datnbankoptimierungsstatus
        /// </summary>
        /// <param name="stepDescription"></param>
        private void PerformProgressStep(string stepDescription)
        {
            // PerformProgressStep is called from inside the export loop on the UI thread. DoEvents
            // processes pending messages here, which is what lets a click on the cancel button run
            // BtnProgressCancelClick while the loop is busy.
            System.Windows.Forms.Application.DoEvents();
            _lblProgressStepCaption.Text = stepDescription;
            _lblProgressStepCaption.Refresh();
            // When the bar already has a value above 0, it is stepped down by one and back up
            // before the real increment. The skipped case is 0, because setting Value to -1 would
            // be below Minimum and throw.
            if (_progressbar.Value > 0)
            {
                _progressbar.Value = _progressbar.Value - 1;
                _progressbar.Value = _progressbar.Value + 1;
            }
            // Increment stops at Maximum. Extra steps therefore cannot overflow the bar even if
            // more assets disappear than were counted at the start.
            _progressbar.Increment(+1);
            _progressbar.Refresh();
        }

        /// <summary>
        /// Anzahl der, laut aktuellen Optimerungseinstellungen, notwendigen Optimierungsschritte
        /// Ermittlung der Anzahl der Berechnungen in der Datenbankkonsistenz
        /// </summary>
        /// <returns></returns>
        private int GetNumberStepsForOptimize()
        {
            // Counts the progress-dialog steps for the checked options in the first cleanup group.
            // DatenbankBereinigen adds a fixed 6 to this value when it opens the dialog. For
            // example, with duplicates and two redundant-keyword options checked, and nothing
            // else, the result is 2 + 1 + 2 = 5, and the dialog total is 11.
            using (LogManager.GetTracer(Logger))
            {
                // The count starts at 2 before any checkbox is looked at.
                int nCalculations = 2;
                if (_chkOptDuplikatEntfernung.Checked)
                {
                    nCalculations++;
                }

                // Extension categories count as a step only if the option is checked, at least one
                // category is selected and a Professional licence is present. These are the same
                // conditions under which DatenbankBereinigen actually calls fProgressUpdate for
                // that step.
                if (_chkOptCreateExtensionCategories.Checked && CountCategoriesChecked > 0 && IsProfessionalLicensed)
                {
                    nCalculations++;
                }

                // The low-selectivity migration counts only with an Enterprise licence. Without
                // one, DatenbankBereinigen stops at that step anyway after showing the edition
                // message.
                if (_chkOptMigrateCategoriesWithMinimalSelectivity.Checked && IsEnterpriseLicensed)
                {
                    nCalculations++;
                }



                if (_chkOptRemoveRedundantKeywordsInCategories.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveRedundantKeywordsInLocations.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveRedundantKeywordsInPersons.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveRedundantKeywordsDates.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotReferencedKeywords.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotReferencedCategories.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotReferencedLocations.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotUsedDSGVO.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotReferencedPersons.Checked)
                {
                    nCalculations++;
                }
                if (_chkOptRemoveNotUsedAutoren.Checked)
                {
                    nCalculations++;
                }

                return nCalculations;
            }
        }
#endregion

        /// <summary>
        /// Statusupdate der DB-Bereinigung, wenn an DB etwas geändert wird
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="changeType"></param>
        /// <param name="name"></param>
        private void StatusUpdateOfItemChanged(Core.ItemType itemType, Core.ChangeType changeType, string name)
        {
            // Turns a Core item-change notification into one German status line of the form
            // item-kind name verb. For example, (Keyword, Deleted, "Sommer") is written as
            // "Schlagwort Sommer gelöscht".
            string a;
            switch (changeType)
            {
                case Core.ChangeType.Created:
                    a = "erzeugt";
                    break;
                case Core.ChangeType.Modified:
                    a = "geändert";
                    break;
                case Core.ChangeType.Deleted:
                    a = "gelöscht";
                    break;
                default:
                    // A change type outside Created, Modified and Deleted throws. The exception is
                    // raised inside the ItemChangedEvent handler, so it reaches whatever code in
                    // Core raised the event.
                    throw new ArgumentOutOfRangeException("changeType", changeType, null);
            }

            string b;
            switch (itemType)
            {
                case Core.ItemType.Keyword:
                    b = "Schlagwort";
                    break;
                case Core.ItemType.Category:
                    b = "Kategorie";
                    break;
                case Core.ItemType.Location:
                    b = "Ort";
                    break;
                case Core.ItemType.Person:
                    b = "Person";
                    break;
                case Core.ItemType.Author:
                    b = "Autor";
                    break;
                case Core.ItemType.Sichtbarkeitsgruppe:
                    b = "Sichtbarkeitsgruppe";
                    break;
                case Core.ItemType.Urheber:
                    b = "Urheber";
                    break;
                case Core.ItemType.Dsgvo:
                    b = "Dsgvo Einverständniserklärung";
                    break;
                case Core.ItemType.Sonderformat:
                    b = "Sonderformat";
                    break;
                case Core.ItemType.CameraBrand:
                    b = "Kameramarke";
                    break;
                case Core.ItemType.WebUser:
                    b = "Webuser";
                    break;
                case Core.ItemType.ClassicUser:
                    b = "Classic User";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("itemType", itemType, null);
            }

            // The name is inserted exactly as given. A null or empty name leaves two spaces
            // between the item kind and the verb.
            StatusUpdate(b + " " + name + " " + a);
        }
        #endregion


        #region Approval
        /// <summary>
        /// Approves every asset currently marked in Core so that it no longer shows up as a finding
        /// in the audit. Afterwards it can jump to the first processed asset in the Classic
        /// application.
        /// </summary>
        private void OnLlApproveMarkedAssetsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // With no marked assets, the user is told to mark some, and nothing else happens.
                if (Core.AnzahlMarkiert == 0)
                {
                    XMessageBox.Show("Es wurden keine Assets zur Genehmigung ausgewählt." + Environment.NewLine + Environment.NewLine +
                            "Bitte markieren Sie zunächst Bilder, Videos, Dokumente " + Environment.NewLine +"oder Sonderformate und versuchen es erneut." , "Markierte genehmigen");
                    return;
                }
                // This dialog offers Yes, No and Cancel. Only Yes continues, so No and Cancel act
                // the same way.
                if (XMessageBox.Show("Es werden nun alle markierten Assets genehmigt" + Environment.NewLine +
                                     "Aktuell sind " + Core.AnzahlMarkiert.ToString() + " Assets markiert" + Environment.NewLine +
                                     Environment.NewLine +
                                     "Nach der Genehmigung werden diese nicht mehr als Findings bei der" + Environment.NewLine +
                                     "Bewertung des Datenbestands angezeigt." + Environment.NewLine +
                                     Environment.NewLine +
                                     "Möchten Sie die markierten Assets jetzt genehmigen?"
                                     , "Markierte Genehmigen",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                StatusUpdate("Aktuelle Markierungen genehmigen...");
                var bAnyDone = false;
                // firstId uses 0 as "not set yet". It takes the first id that MarkedAssets yields,
                // whether or not approving that asset succeeds, and it is later passed to
                // ShowImageInClassic.
                uint firstId = 0;
                // The counts before and after are compared, so the status reports only assets that
                // were newly approved. Assets that were approved already do not raise the count.
                // For example, 40 approved before and 43 after gives "3 neue Assets".
                var nCountBefore = Core.CountAssetsAuditApproved();

                // A failed ApproveAsset is not reported one by one. Only successes are logged and
                // set bAnyDone.
                foreach (var assetId in Core.MarkedAssets)
                {
                    if (firstId == 0)
                    {
                        firstId = assetId;
                    }
                    if (Core.ApproveAsset(assetId))
                    {
                        bAnyDone = true;
                        Logger.InfoFormat("Genehmige Asset {0}", assetId);
                    }
                }
                var nCountAfter = Core.CountAssetsAuditApproved();

                // The status line and UpdateInfosAfterApproval are skipped unless at least one
                // call succeeded and the approved count actually grew.
                if (bAnyDone && nCountAfter > nCountBefore)
                {
                    StatusUpdate(string.Format("Es wurden {0} neue Assets genehmigt", nCountAfter - nCountBefore));
                    UpdateInfosAfterApproval();
                }
                // The offer to switch over is made only while the Classic application is running.
                // Otherwise the handler ends after the approval.
                if (!Core.IsClassicRunning)
                {
                    return;
                }
                if (XMessageBox.Show("Möchten Sie nun in mivenia Classic andere Assets markieren?", "Wechsel zu mivenia Classic",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Shows the first asset taken from the marked list, which is still 0 if that list
                // yielded nothing.
                Core.ShowImageInClassic(firstId);
            }
        }
        #endregion


        /// <summary>
        /// Runs the checked cleanup steps in this fixed order: the duplicate export, extension
        /// categories, the redundant and unreferenced clean-ups, and the low-selectivity migration;
        /// then the empty-structure, audit-structure and date-structure clean-ups. It then
        /// recomputes and prints the database figures. If any fProgressUpdate call returns false,
        /// the method returns at once. That skips the remaining steps, the display of audit results
        /// and the final optimization.
        /// </summary>
        private void DatenbankBereinigen()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The progress dialog is sized to GetNumberStepsForOptimize plus a fixed 6. The
                // using block disposes it on every exit path, including the early returns.
                using (DlgProgressInfo dialog = DlgProgressInfo.ShowProgress("Bereinigung", DlgCfgManager.ActiveWindow,
                    "Bitte warten Sie, während die Datenbank aufgeräumt wird ...", GetNumberStepsForOptimize() + 6))
                {
                    // Removing the handler before adding it keeps a single subscription, even when
                    // the cleanup runs several times in the same panel instance. The handler stays
                    // attached after the method ends.
                    Core.ItemChangedEvent -= StatusUpdateOfItemChanged;
                    Core.ItemChangedEvent += StatusUpdateOfItemChanged;

                    // Every fProgressUpdate call advances the dialog with a caption. A false
                    // result, presumably a cancel in the dialog, ends the whole cleanup at that
                    // point.
                    var fProgressUpdate = dialog.UpdateMethod;
                    // The before-cleanup figures are printed from the current labels and
                    // _bewertungsZahl. So they show whatever the last database-info run left
                    // there.
                    if (!fProgressUpdate("Optimierungspotenzial vor Bereinigung berechnen ...")) return;

                    // The blank lines and the underline frame the block so it can be compared with
                    // the after-cleanup block printed near the end of this method.
                    StatusUpdate("");
                    StatusUpdate("");
                    StatusUpdate("Optimierungspotenzial vor Bereinigung");
                    StatusUpdate("=====================================");
                    StatusUpdate("Bewertungszahl : " + _bewertungsZahl.ToString());
                    StatusUpdate("Allgemein      : " + _lblCountGeneralOptimizePotential.Text);
                    StatusUpdate("Kategorien     : " + _lblCountCategoriesOptimizePotential.Text);
                    StatusUpdate("Personen       : " + _lblCountPersonsOptimizePotential.Text);
                    StatusUpdate("Orte           : " + _lblCountLocationsOptimizePotential.Text);
                    StatusUpdate("Schlagworte    : " + _lblCountKeywordsOptimizePotential.Text);
                    StatusUpdate("");
                    StatusUpdate("");

                    #region
                    // The duplicate export runs only when the option is checked, and it works on
                    // Core's marked assets. That is why it is refused when more assets are marked
                    // than there are duplicates.
                    if (_chkOptDuplikatEntfernung.Checked)
                    {
                        if (!fProgressUpdate("Entferne doppelte Bilder ...")) return;
                        // If CountDuplicates(true) is below the number of marked assets, some
                        // marks are not duplicates. The step is then skipped with an instruction
                        // to clear the marks first.
                        StatusUpdate("Aktuelle Duplikate entfernen ...");
                        // check anything marked
                        if (Core.CountDuplicates(true) < Core.AnzahlMarkiert)
                        {
                            StatusUpdate("Es sind aktuell mehr Assets markiert, als Duplikate vorhanden.");
                            StatusUpdate("Darum wird jetzt keine Duplikatbereinigung durchgeführt.");
                            StatusUpdate("Bitte zuvor Markierungen entfernen.");
                        }
                        else
                        {

                            // PrepareRemoveDuplicateAssets gets the export folder from the text
                            // box. A false result skips the export and logs a pointer to the
                            // diagnostics file.
                            if (Core.PrepareRemoveDuplicateAssets(_txtExportFolder.Text, false))
                            {

                                // The cancel flag is reset here, so a cancel from an earlier
                                // export does not stop this one.
                                _optimizeStepCancelled = false;
                                _lblProgressCaption.Text = "Exportiere Duplikate...";
                                // The bar's maximum is the number of marked assets, on the basis
                                // that each exported duplicate lowers the marked count by one.
                                _progressbar.Maximum = (int)Core.AnzahlMarkiert;
                                _progressbar.Value = 0;
                                ProgressVisible = true;
                                // nLastMarkiertAssets holds the marked count after the previous
                                // pass. The difference from the current count gives how many
                                // assets were handled in this pass.
                                int nLastMarkiertAssets = _progressbar.Maximum;
                                // RemoveDuplicateAssets is called repeatedly until it returns
                                // false. Each call may handle several assets.
                                while (Core.RemoveDuplicateAssets(_txtExportFolder.Text))
                                {
                                    // The flag is checked only after a call has returned, so the
                                    // assets handled by that call are not counted on the bar when
                                    // the loop breaks.
                                    if (_optimizeStepCancelled)
                                    {
                                        break;
                                    }

                                    var nCurrMarkiertAssets = Core.AnzahlMarkiert;
                                    // For example, with 10 marked before the pass and 7 after,
                                    // three progress steps are performed. If the count does not
                                    // change, no step is performed.
                                    long nDucumentProcessed = nLastMarkiertAssets - nCurrMarkiertAssets;
                                    for (var idx = 0; idx < nDucumentProcessed; idx++)
                                    {
                                        PerformProgressStep("Exportiere Duplikat Asset ");
                                    }
                                    nLastMarkiertAssets = (int)nCurrMarkiertAssets;
                                }
                                // Success is judged by whether any marked assets remain, not by
                                // how the loop ended. A loop that stops with marks left is
                                // reported as an abort.
                                if(Core.AnzahlMarkiert == 0)
                                {
                                    StatusUpdate("Alle Duplikate exportiert nach " + _txtExportFolder.Text);
                                }
                                else
                                {
                                    StatusUpdate("Duplikate-Export wurde abgebrochen. " + _txtExportFolder.Text);
                                }
                            }
                            else
                            {
                                StatusUpdate("Kein Duplikate-Export durchgeführt, siehe Diagnose");
                            }

                            // The inline progress controls are hidden whether or not
                            // PrepareRemoveDuplicateAssets succeeded.
                            ProgressVisible = false;
                        }
                    }

                    // Creating extension categories requires a Professional licence. Without one,
                    // the whole cleanup stops here, after the edition message, and later steps do
                    // not run.
                    if (_chkOptCreateExtensionCategories.Checked)
                    {
                        if (!IsProfessionalLicensed)
                        {
                            XMessageBox.Show("Die Datenbank-Optimierung steht ausschließlich in der  " + Environment.NewLine +
                                             "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // With no categories selected, the step is only noted in the status. No
                        // progress step is used, which matches GetNumberStepsForOptimize.
                        if (CountCategoriesChecked == 0)
                        {
                            StatusUpdate("Es werden keine Erweiterungskategorien erzeugt, da keine ausgewählt wurden.", false);
                        }
                        else
                        {
                            if (!fProgressUpdate("Erzeuge ausgewählte Erweiterungskategorien ...")) return;
                            CreateAdditionalCategories();
                        }
                    }

                        // Each of the following clean-ups follows the same pattern: a progress
                        // step, a status line without a line end, and then "fertig" or a failure
                        // note. The result comes from Core.Cleanup, called with a fixed key for
                        // that clean-up.
                        if (_chkOptRemoveRedundantKeywordsInCategories.Checked)
                    {
                        if (!fProgressUpdate("Lösche redundante Schlagworte (Kategorien) ...")) return;
                        StatusUpdate("Lösche redundante Schlagworte (Kategorien)...", false);
                        // A failed clean-up is only reported. It does not stop the steps that
                        // follow.
                        StatusUpdate(Core.Cleanup("RedundantKeywordsFromCategories") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveRedundantKeywordsInLocations.Checked)
                    {
                        if (!fProgressUpdate("Lösche redundante Schlagworte (Orte) ...")) return;
                        StatusUpdate("Lösche redundante Schlagworte (Orte)...", false);
                        StatusUpdate(Core.Cleanup("RedundantKeywordsFromLocations") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveRedundantKeywordsInPersons.Checked)
                    {
                        if (!fProgressUpdate("Lösche redundante Schlagworte (Personen) ...")) return;
                        StatusUpdate("Lösche redundante Schlagworte (Personen)...", false);
                        StatusUpdate(Core.Cleanup("RedundantKeywordsFromPersons") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }

                    if (_chkOptRemoveRedundantKeywordsDates.Checked)
                    {
                        if (!fProgressUpdate("Lösche redundante Schlagworte (Datumsangaben) ...")) return;
                        StatusUpdate("Lösche redundante Schlagworte (Datumsangaben)...", false);
                        StatusUpdate(Core.Cleanup("RedundantKeywordsAsDates") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }

                    if (_chkOptRemoveNotReferencedKeywords.Checked)
                    {
                        if (!fProgressUpdate("Lösche nicht referenzierte Schlagworte ...")) return;
                        StatusUpdate("Lösche nicht referenzierte Schlagworte...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedKeywords") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveNotReferencedCategories.Checked)
                    {
                        if (!fProgressUpdate("Lösche nicht referenzierte Kategorien ...")) return;
                        StatusUpdate("Lösche nicht referenzierte Kategorien...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedCategories") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveNotReferencedLocations.Checked)
                    {
                        if (!fProgressUpdate("Lösche nicht referenzierte Orte ...")) return;
                        StatusUpdate("Lösche nicht referenzierte Orte...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedLocations") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveNotUsedDSGVO.Checked)
                    {
                        if (!fProgressUpdate("Lösche ungültige DSGVO Einverständniserklärungen ...")) return;
                        StatusUpdate("Lösche ungültige DSGVO Einverständniserklärungen...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedDsgvo") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveNotReferencedPersons.Checked)
                    {
                        if (!fProgressUpdate("Lösche nicht referenzierte Personen ...")) return;
                        StatusUpdate("Lösche nicht referenzierte Personen...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedPersons") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveNotUsedAutoren.Checked)
                    {
                        if (!fProgressUpdate("Lösche nicht aktive Autoren ...")) return;
                        StatusUpdate("Lösche nicht aktive Autoren...", false);
                        StatusUpdate(Core.Cleanup("NotReferencedAuthors") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }

                    // The migration requires an Enterprise licence. Without one, the cleanup stops
                    // here, and the structure clean-ups, the recount and the optimization are all
                    // skipped.
                    if (_chkOptMigrateCategoriesWithMinimalSelectivity.Checked)
                    {
                        // Unlike the dialog size count, this check runs after the progress steps
                        // for the earlier options have already been used.
                        if (!IsEnterpriseLicensed)
                        {
                            XMessageBox.Show("Die Datenbank-Optimierung steht ausschließlich in der  " + Environment.NewLine +
                                             "Enterprise Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // The threshold grows with the size of the database: the asset count
                        // divided by 1000, rounded up, times the user's setting. For example, 2500
                        // assets give Math.Ceiling(2.5) = 3, and with a user setting of 5 the
                        // threshold is 15.
                        _minSelectivityCount = (uint)Math.Ceiling(Core.CountAssets / 1000.0) * _minSelectivityUser;

                        if (!fProgressUpdate("Umwandlung von Kategorien mit geringer Selektivität ...")) return;
                        StatusUpdate("Migriere Kategorien mit geringer Selektivität...", false);
                        // The database locks are switched on for the migration. If that fails, it
                        // is logged, but the migration still runs.
                        if (!Core.KeepDbLocks(true))
                        {
                            Logger.WarnFormat("Datenbank sperren konnten nicht aktiviert werden.");
                            StatusUpdate("Datenbank sperren konnten nicht aktiviert werden");
                        }
                        // The finally block switches the locks off again, even if
                        // MigrateCategoriesWithLowSelectivity throws.
                        try
                        {
                            StatusUpdate(!Core.MigrateCategoriesWithLowSelectivity(_minSelectivityCount)
                                             ? "nicht erfolgreich - siehe Diagnose"
                                             : "fertig");
                        }
                        finally
                        {
                            // A failure to release the locks is only logged and reported. The
                            // method carries on.
                            if (!Core.KeepDbLocks(false))
                            {
                                Logger.WarnFormat("Datenbank sperren konnten nicht deaktiviert werden.");
                                StatusUpdate("Datenbank sperren konnten nicht deaktiviert werden");
                            }
                        }
                    }
                    #endregion

                    #region
                    // The three group headers, for empty-structure, audit-structure and
                    // date-structure nodes, each use a progress step whether or not any option in
                    // the group is checked. Only the header is counted in the fixed part of the
                    // dialog total.
                    if (!fProgressUpdate("Lösche leere Struktur-Begriffe ...")) return;
                    StatusUpdate("Lösche leere Struktur-Begriffe ...");
                    // The progress steps for the individual structure options in these three
                    // groups are not part of GetNumberStepsForOptimize.
                    if (_chkOptRemoveEmptyStructureCategories.Checked)
                    {
                        if (!fProgressUpdate("Lösche leere Struktur-Kategorien ...")) return;
                        StatusUpdate("Lösche leere Struktur-Kategorien ...");
                        StatusUpdate(Core.Cleanup("EmptyStructureCategories") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveEmptyStructureLocations.Checked)
                    {
                        if (!fProgressUpdate("Lösche leere Struktur-Orte ...")) return;
                        StatusUpdate("Lösche leere Struktur-Orte ...");
                        StatusUpdate(Core.Cleanup("EmptyStructureLocations") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveEmptyStructureWords.Checked)
                    {
                        if (!fProgressUpdate("Lösche leere Struktur-Schlagworte ...")) return;
                        StatusUpdate("Lösche leere Struktur-Schlagworte ...");
                        StatusUpdate(Core.Cleanup("EmptyStructureKeywords") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }

                    // Audit:
                    if (!fProgressUpdate("Lösche Audit-Strukturknoten ...")) return;
                    // The audit-structure group follows the same pattern as the empty-structure
                    // group: a header step, then one Core.Cleanup call for each checked option.
                    StatusUpdate("Lösche Audit-Strukturknoten ...");
                    if (_chkOptRemoveAuditCategories.Checked)
                    {
                        if (!fProgressUpdate("Lösche Audit Struktur-Kategorien ...")) return;
                        StatusUpdate("Lösche Audit Struktur-Kategorien ...");
                        StatusUpdate(Core.Cleanup("AuditStructureCategories") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveAuditLocations.Checked)
                    {
                        if (!fProgressUpdate("Lösche Audit Struktur-Orte ...")) return;
                        StatusUpdate("Lösche Audit Struktur-Orte ...");
                        StatusUpdate(Core.Cleanup("AuditStructureLocations") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveAuditKeywords.Checked)
                    {
                        if (!fProgressUpdate("Lösche Audit Struktur-Schlagworte ...")) return;
                        StatusUpdate("Lösche Audit Struktur-Schlagworte ...");
                        StatusUpdate(Core.Cleanup("AuditStructureKeywords") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }

                    // Date-Structure:
                    if (!fProgressUpdate("Lösche Datums-Strukturknoten ...")) return;
                    // The date-structure group works the same way, with its own Cleanup keys for
                    // categories, locations and keywords.
                    StatusUpdate("Lösche Datums-Strukturknoten ...");
                    if (_chkOptRemoveDateStructureCategories.Checked)
                    {
                        if (!fProgressUpdate("Lösche Datums Struktur-Kategorien ...")) return;
                        StatusUpdate("Lösche Datums-Struktur-Kategorien ...");
                        StatusUpdate(Core.Cleanup("DateStructureCategories") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveDateStructureLocations.Checked)
                    {
                        if (!fProgressUpdate("Lösche Datums Struktur-Orte ...")) return;
                        StatusUpdate("Lösche Datums-Struktur-Orte ...");
                        StatusUpdate(Core.Cleanup("DateStructureLocations") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    if (_chkOptRemoveDateStructureWords.Checked)
                    {
                        if (!fProgressUpdate("Lösche Datum Struktur-Schlagworte ...")) return;
                        StatusUpdate("Lösche Datums-Struktur-Schlagworte ...");
                        StatusUpdate(Core.Cleanup("DateStructureKeywords") ? "fertig" : "nicht erfolgreich - siehe Diagnose");
                    }
                    #endregion

                    #region Bewertungszahl nach Bereinigung berechnen
                    // This final progress step starts the recount. The labels and _bewertungsZahl
                    // printed below are refreshed by the two calls that follow.
                    if (!fProgressUpdate("Optimierungspotenzial nach Bereinigung berechnen ...")) return;

                    _tsTipp.Visible = false;

                    // Verstecken der aktiv werdenden Optmierungspotenzial-Buttons
                    HideOptimizingIcons();

                    // _decreaseContingent is cleared before the database-info work is called
                    // directly.
                    _decreaseContingent = false;
                    // The worker and completion methods are called synchronously, one after the
                    // other, on this thread. So the labels are updated before the after-cleanup
                    // figures are printed. The progress dialog is passed in as the sender.
                    ThreadGetDbInfosDoWork(dialog, null);
                    ThreadThreadGetDbInfosDoWorkCompleted(this, null);

                    // This block matches the before-cleanup block line for line, so the two can be
                    // compared directly in the status output.
                    StatusUpdate("");
                    StatusUpdate("");
                    StatusUpdate("Optimierungspotenzial nach Bereinigung");
                    StatusUpdate("======================================");
                    StatusUpdate("Bewertungszahl : " + _bewertungsZahl.ToString());
                    StatusUpdate("Allgemein      : " + _lblCountGeneralOptimizePotential.Text);
                    StatusUpdate("Kategorien     : " + _lblCountCategoriesOptimizePotential.Text);
                    StatusUpdate("Personen       : " + _lblCountPersonsOptimizePotential.Text);
                    StatusUpdate("Orte           : " + _lblCountLocationsOptimizePotential.Text);
                    StatusUpdate("Schlagworte    : " + _lblCountKeywordsOptimizePotential.Text);
                    StatusUpdate("");
                    StatusUpdate("");
                    #endregion
                }

                #region Diagnose eintragen
                // The audit results view is shown only when every progress step succeeded. An
                // early return skips it.
                _viewAuditResults.Visible = true;
                #endregion
                // The final optimization runs after the progress dialog has been disposed, and
                // only when its checkbox is checked.
                if (!_chkOptDatenbankOptimierung.Checked)
                {
                    return;
                }
                // Without an Enterprise licence, only the edition message is shown, and the
                // cleanup results already written stay in place.
                if (!IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Datenbank-Optimierung steht ausschließlich in der  " + Environment.NewLine +
                                     "Enterprise Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                StatusUpdate("Optimiere die Datenbank ...");
                // OptimizeDatabase runs last, after the after-cleanup figures were printed, so
                // those figures do not include its effect.
                OptimizeDatabase();
            }
        }
    }
}

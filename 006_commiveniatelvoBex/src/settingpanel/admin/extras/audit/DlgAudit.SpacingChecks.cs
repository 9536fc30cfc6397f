/*
 * Five link-label click handlers share one flow: ask Core how many entries have a given defect,
 * show that count and a joined list of the affected entries in a Yes/No prompt, and call the
 * matching Core fix only when the user answers Yes. The defects are repeated spaces in locations
 * or categories, and forbidden character sequences in categories, keywords or locations. A
 * successful fix resets the clicked label to zero. A failed fix leaves the label as it was and
 * points the user to the diagnosis file. Dispose releases the designer's component container
 * before the base class cleans up.
 */
using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public partial class DlgAudit : SettingPanelBase
    {
        #region private  methoden


        /// <summary>
        /// Klick auf Label multiSpaces Orten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblCountLocationsMultiSpacesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The tracer is disposed when the using block ends, so it also closes on the early
            // return taken when the user declines.
            using (LogManager.GetTracer(Logger))
            {
                // The count is read before the prompt is built, so the number shown reflects the
                // data at the moment of the click.
                uint iCount = Core.CountLocationsMultiSpaces();

                // The count and the list come from two separate Core calls, both made while the
                // message string is built and before the prompt appears. Any result other than Yes
                // returns without touching the data.
                if (XMessageBox.Show(
                    "Es wurden Ortsangaben mit mehreren aufeinanderfolgenden Leerzeichen gefunden. " +
                    Environment.NewLine + string.Format("{0} Probleme erkannt", iCount) +
                    Environment.NewLine + Environment.NewLine +
                    "Dabei handelt es sich um folgende Orte:" + Environment.NewLine +
                    EnumeratorHelper.Join(Core.GetLocationsMultiSpaces(), true, 6) +
                    Environment.NewLine + Environment.NewLine +
                    "Möchten Sie die Orte jetzt korrigieren?",
                    "Multi Spaces - Orte korrigieren",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The fix reports success as a bool, and only true changes the label; on false the
                // old count stays visible, so the link can be clicked again for a retry.
                if (Core.FixLocationMultiSpaces())
                {
                    // The label is set from the literal zero rather than from a new Core count: if
                    // it showed 3 before, it shows 0 after a successful fix.
                    UpdateLinkLabel(_lblCountLocationsMultiSpaces, 0);
                }
                else
                {
                    // This plain message has no Yes/No choice and changes no state; the user is
                    // pointed to the diagnosis file before retrying.
                    XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                     "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung nicht erfolgreich.");
                }
            }
        }

        /// <summary>
        /// Gibt es Kategorien mit multiple SPaces
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblCountCategoriesMultiSpacesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same flow as the location handler, applied to categories with repeated spaces;
            // the tracer again covers the early return.
            using (LogManager.GetTracer(Logger))
            {
                uint iCount = Core.CountCategoriesMultiSpaces();

                // Count and category list are both fetched before the prompt, and declining leaves
                // the categories untouched.
                if (XMessageBox.Show(
                    "Es wurden Kategorien mit mehreren aufeinanderfolgenden Leerzeichen gefunden. " +
                    Environment.NewLine + string.Format("{0} Probleme erkannt", iCount) +
                    Environment.NewLine + Environment.NewLine +
                    "Dabei handelt es sich um folgende Kategorien:" + Environment.NewLine +
                    EnumeratorHelper.Join(Core.GetCategoriesMultiSpaces(), true, 6) +
                    Environment.NewLine + Environment.NewLine +
                    "Möchten Sie die Kategorien jetzt korrigieren?",
                    "Multi Spaces - Kategorien korrigieren",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Only a true result resets the category label; otherwise the failure message
                // below is shown and the old count remains.
                if (Core.FixCategoryMultiSpaces())
                {
                    UpdateLinkLabel(_lblCountCategoriesMultiSpaces, 0);
                }
                else
                {
                    XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                     "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung nicht erfolgreich.");
                }
            }
        }

        /// <summary>
        /// Bad Sequence in Kategorien korrigieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblCountCategoriesBadSequenceLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Categories containing forbidden character sequences go through the same count,
            // confirm, fix and update steps.
            using (LogManager.GetTracer(Logger))
            {
                uint iCount = Core.CountCategoriesBadSequence();

                // The list shown comes from GetCategoriesBadSequence, separate from the count
                // obtained just above.
                if (XMessageBox.Show(
                    "Es wurden Kategorien mit verbotenen Zeichenfolgen gefunden. " + Environment.NewLine +
                    string.Format("{0} Probleme erkannt", iCount) +
                    Environment.NewLine + Environment.NewLine +
                    "Dabei handelt es sich um folgende Kategorien:" + Environment.NewLine +
                    EnumeratorHelper.Join(Core.GetCategoriesBadSequence(), true, 6) +
                    Environment.NewLine + Environment.NewLine +
                    "Möchten Sie die Kategorien jetzt korrigieren?",
                    "Verbotene Zeichenfolgen - Kategorien korrigieren",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // On success the bad-sequence category label, not the repeated-spaces one, is set
                // to zero.
                if (Core.FixCategoryBadSequence())
                {
                    UpdateLinkLabel(_lblCountCategoriesBadSequence, 0);
                }
                else
                {
                    XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                     "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung nicht erfolgreich.");
                }
            }
        }

        /// <summary>
        /// keyword bad sequence korrigieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblCountKeywordsBadSequenceLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Keywords with forbidden sequences follow the same steps, using the keyword-specific
            // Core count, list and fix.
            using (LogManager.GetTracer(Logger))
            {
                uint iCount = Core.CountKeywordsBadSequence();

                // Any answer other than Yes ends the handler before FixKeywordBadSequence is
                // reached.
                if (XMessageBox.Show(
                    "Es wurden Schlagworte mit verbotenen Zeichenfolgen gefunden. " + Environment.NewLine +
                    string.Format("{0} Probleme erkannt", iCount) +
                    Environment.NewLine + Environment.NewLine +
                    "Dabei handelt es sich um folgende Schlagworte:" + Environment.NewLine +
                    EnumeratorHelper.Join(Core.GetKeywordsBadSequence(), true, 6) +
                    Environment.NewLine + Environment.NewLine +
                    "Möchten Sie die Schlagworte jetzt korrigieren?",
                    "Verbotene Zeichenfolgen - Schlagworte korrigieren",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The keyword label is reset only when the fix reports full success.
                if (Core.FixKeywordBadSequence())
                {
                    UpdateLinkLabel(_lblCountKeywordsBadSequence, 0);
                }
                else
                {
                    XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                     "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung nicht erfolgreich.");
                }
            }

        }

        /// <summary>
        /// Bad Sequence in Orten korrigieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblCountLocationsBadSequenceLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Locations with forbidden sequences use their own Core methods and label, separate
            // from the repeated-spaces check for locations.
            using (LogManager.GetTracer(Logger))
            {
                uint iCount = Core.CountLocationsBadSequence();

                // As in the other handlers, the prompt lists the entries the fix would change, and
                // declining leaves them as they are.
                if (XMessageBox.Show(
                    "Es wurden Orte mit verbotenen Zeichenfolgen gefunden. " + Environment.NewLine +
                    string.Format("{0} Probleme erkannt", iCount) +
                    Environment.NewLine + Environment.NewLine +
                    "Dabei handelt es sich um folgende Orte:" + Environment.NewLine +
                    EnumeratorHelper.Join(Core.GetLocationsBadSequence(), true, 6) +
                    Environment.NewLine + Environment.NewLine +
                    "Möchten Sie die Orte jetzt korrigieren?",
                    "Verbotene Zeichenfolgen - Orte korrigieren",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // A false result keeps _lblCountLocationsBadSequence at its previous count and
                // shows the failure message.
                if (Core.FixLocationBadSequence())
                {
                    UpdateLinkLabel(_lblCountLocationsBadSequence, 0);
                }
                else
                {
                    XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                     "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
                        "Bereinigung nicht erfolgreich.");
                }
            }
        }
        #endregion

        #region protected methoden

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, so the components container is
            // released only then; the null check covers a dialog whose designer created no
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called last, in both branches, so its own cleanup runs
            // after the components are released.
            base.Dispose(disposing);
        }

        #endregion
    }
}

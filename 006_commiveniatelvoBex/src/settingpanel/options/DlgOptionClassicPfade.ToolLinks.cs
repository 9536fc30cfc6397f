/*
 * Event handlers for a settings panel's path and tool options. One handler clears the group of
 * sidecar rows for the set currently shown. Another opens a different settings panel. Two more
 * empty the trash or the working-directory cache and then refresh their link labels from the
 * core's new usage and empty state. Designer components are released on dispose.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using System;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade
        : SettingPanelBase
    {
        #region Sidecar Sets

        /// <summary>
        /// Only the three rows of the current set are cleared: set 1 covers rows 1–3, set 2 rows
        /// 4–6 and set 3 rows 7–9. Any other value of _currentSidecarSet leaves every box
        /// unchanged.
        /// </summary>
        private void BtnClearZusatzdateienClick(object sender, EventArgs e)
        {
            // The tracer is disposed when the using block ends, so the trace spans the whole
            // handler body.
            using (LogManager.GetTracer(Logger))
            {
                if (_currentSidecarSet == 1)
                {
                    // The chained assignment gives all twelve boxes of rows 1–3 (extension, side
                    // extension, description, side path) the same empty string.
                    _txtZusatzdatei_Erweiterung_1.Text =
                    _txtZusatzdatei_Side_Erweiterung_1.Text =
                    _txtZusatzdatei_Beschreibung_1.Text =
                    _txtZusatzdatei_SidePfad_1.Text =

                    _txtZusatzdatei_Erweiterung_2.Text =
                    _txtZusatzdatei_Side_Erweiterung_2.Text =
                    _txtZusatzdatei_Beschreibung_2.Text =
                    _txtZusatzdatei_SidePfad_2.Text =

                    _txtZusatzdatei_Erweiterung_3.Text =
                    _txtZusatzdatei_Side_Erweiterung_3.Text =
                    _txtZusatzdatei_Beschreibung_3.Text =
                    _txtZusatzdatei_SidePfad_3.Text = string.Empty;
                }

                if (_currentSidecarSet == 2)
                {

                    _txtZusatzdatei_Erweiterung_4.Text =
                    _txtZusatzdatei_Side_Erweiterung_4.Text =
                    _txtZusatzdatei_Beschreibung_4.Text =
                    _txtZusatzdatei_SidePfad_4.Text =

                    _txtZusatzdatei_Erweiterung_5.Text =
                    _txtZusatzdatei_Side_Erweiterung_5.Text =
                    _txtZusatzdatei_Beschreibung_5.Text =
                    _txtZusatzdatei_SidePfad_5.Text =

                    _txtZusatzdatei_Erweiterung_6.Text =
                    _txtZusatzdatei_Side_Erweiterung_6.Text =
                    _txtZusatzdatei_Beschreibung_6.Text =
                    _txtZusatzdatei_SidePfad_6.Text = string.Empty;
                }

                if (_currentSidecarSet == 3)
                {

                    _txtZusatzdatei_Erweiterung_7.Text =
                    _txtZusatzdatei_Side_Erweiterung_7.Text =
                    _txtZusatzdatei_Beschreibung_7.Text =
                    _txtZusatzdatei_SidePfad_7.Text =

                    _txtZusatzdatei_Erweiterung_8.Text =
                    _txtZusatzdatei_Side_Erweiterung_8.Text =
                    _txtZusatzdatei_Beschreibung_8.Text =
                    _txtZusatzdatei_SidePfad_8.Text =

                    _txtZusatzdatei_Erweiterung_9.Text =
                    _txtZusatzdatei_Side_Erweiterung_9.Text =
                    _txtZusatzdatei_Beschreibung_9.Text =
                    _txtZusatzdatei_SidePfad_9.Text = string.Empty;
                }
            }

        }
        #endregion

        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The target panel name is derived from the mivenia_db_check enum value rather
                // than written as a literal.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_db_check), -1);


            }
        }

        private void LblToolEmptyTrashLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                core.Core.ClearTrash();
                // Usage is read after ClearTrash returns, so the label shows what is left, e.g.
                // "Papierkorb leeren (value)".
                _lblToolEmptyTrash.Text = string.Format("Papierkorb leeren ({0})", core.Core.PapierkorbDiskUsage);
                // The link is disabled once the trash is empty, so it cannot be clicked again with
                // nothing to clear.
                _lblToolEmptyTrash.Enabled = !core.Core.PapierkorbIsEmpty;
            }
        }
        private void LblToolEmptyCacheLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                core.Core.ClearCache();
                // Same refresh as the trash link, using the working-directory usage read after
                // ClearCache.
                _lblToolEmptyCache.Text = string.Format("Arbeitsverzeichnis leeren ({0})", core.Core.ArbeitsverzeichnisDiskUsage);
                _lblToolEmptyCache.Enabled = !core.Core.ArbeitsverzeichnisIsEmpty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no designer components exist, and base.Dispose
            // still runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

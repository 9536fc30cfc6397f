/*
 * Fills the path-settings panel's controls from stored configuration for one user, giving each
 * control a fallback default, then picks which sidecar set to activate. It also answers lookups
 * for an editor path by file extension. The lookups read the controls' current Text and Enabled
 * state rather than stored settings, so their answers follow whatever the panel holds at the
 * moment of the call. Both lookups scan fixed slots in ascending order, so the first matching slot
 * wins. They return the path with environment variables expanded, or an empty string when nothing
 * matches.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade : SettingPanelBase
    {
        #region Logger

        /// <summary>
        /// Logger named after the declaring type found by reflection; every method below opens a
        /// tracer on it.
        /// </summary>
        private static readonly com.mivenia.framework.common.logging.ILog Logger = com.mivenia.framework.common.logging.LogManager.
        GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion //Logger

        #region Eigene Methoden

        /// <summary>
        /// Each control is filled by one CfgUpdateControl call that passes the control, its
        /// default, the user and the AppName/CompName pair. The order matters only at the end,
        /// because choosing the sidecar set reads text that the earlier calls have just filled in.
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            // The using block disposes the tracer when the method leaves, whether it returns
            // normally or throws, so the trace scope covers the whole load.
            using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
            {
                // The recycle bin, backup, work and query folders default to fixed folders under
                // c:\mivenia. Both backup boxes share the same default folder. The auto-update
                // folder defaults to empty.
                SettingHelper.CfgUpdateControl(_txtDatenbankverzeichnis, "c:\\mivenia\\pix\\", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtPapierkorb, "c:\\mivenia\\del", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBackupVerzeichnis, "c:\\mivenia\\backup", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBackupVerzeichnisAssets, "c:\\mivenia\\backup", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtArbeitsverzeichnis, "c:\\mivenia\\tmp", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtEigeneAbfragenVerzeichnis, "c:\\mivenia\\pql", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAutoUpdateVerzeichnis, String.Empty, user, AppName, CompName);

                // Checkbox defaults are passed as the strings "false" and "true", in the same
                // string form as the text box defaults.
                SettingHelper.CfgUpdateControl(_chkPapierkorbDeaktivieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkArbeitsverzeichnisBeimBeendenLeeren, "true", user, AppName, CompName);
                // Editor Anbindung
                SettingHelper.CfgUpdateControl(_txtBildeditor_1, "", user, AppName, CompName);
                // Three editor slots, each with a name, an extension and a path, all defaulting to
                // empty. GetPathOfEditorForExtension reads the extension and path fields of these
                // slots.
                SettingHelper.CfgUpdateControl(_txtBildeditor_Erweiterung_1, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_Pfad_1, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_Erweiterung_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_Pfad_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_Erweiterung_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtBildeditor_Pfad_3, "", user, AppName, CompName);

                // Sidecars
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_1, "", user, AppName, CompName);
                // Nine sidecar rows with four fields each, all defaulting to empty.
                // GetPathOfEditorForSidecarExtension reads the side-extension and path fields of
                // these rows.
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_1, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_1, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_1, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_2, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_3, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_4, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_4, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_4, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_4, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_5, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_5, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_5, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_5, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_6, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_6, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_6, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_6, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_7, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_7, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_7, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_7, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_8, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_8, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_8, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_8, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Erweiterung_9, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Side_Erweiterung_9, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_Beschreibung_9, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZusatzdatei_SidePfad_9, "", user, AppName, CompName);

                // welche Sidecarräume entsprechend Konfiguration anzeigen?
                _currentSidecarSet = 1;
                // The set number starts at 1 and rises only through the extension text of rows 1
                // and 4. Row 4 is checked only when row 1 passes StartsWithNumber. For example,
                // row 1 "1tif" with row 4 "jpg" gives 2, row 1 "1tif" with row 4 "2raw" gives 3,
                // and row 1 "tif" gives 1 whatever row 4 holds.
                if (_txtZusatzdatei_Erweiterung_1.Text.StartsWithNumber())
                {
                    _currentSidecarSet = 2;
                    if (_txtZusatzdatei_Erweiterung_4.Text.StartsWithNumber())
                        _currentSidecarSet = 3;
                }
                // The chosen number stays in _currentSidecarSet after the load, and the same value
                // is handed to ActivateSideCarSet.
                ActivateSideCarSet(_currentSidecarSet); 
            }
        }


        /// <summary>
        /// Returns the editor path for an extension by trying slots 1, 2 and 3 in order. A slot
        /// matches when its path is non-empty and its extension equals the argument, ignoring case
        /// under the current culture. If no slot matches, slot 1 with an empty extension and a
        /// non-empty path acts as a catch-all. For example, with slot 1 ("",
        /// "%ProgramFiles%\a.exe") and slot 2 ("tif", "b.exe"), "TIF" returns b.exe, while "jpg"
        /// returns slot 1's path with %ProgramFiles% expanded.
        /// </summary>
        public string GetPathOfEditorForExtension(string extension)
        {
            using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
            {
                // Exact matches are tested before the catch-all, so a slot naming the extension
                // wins over slot 1's empty extension. A null argument never equals any slot's
                // text, so with null only the catch-all can apply.
                if (!string.IsNullOrEmpty(_txtBildeditor_Pfad_1.Text) && String.Equals(_txtBildeditor_Erweiterung_1.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtBildeditor_Pfad_1.Text);
                if (!string.IsNullOrEmpty(_txtBildeditor_Pfad_2.Text) && String.Equals(_txtBildeditor_Erweiterung_2.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtBildeditor_Pfad_2.Text);
                if (!string.IsNullOrEmpty(_txtBildeditor_Pfad_3.Text) && String.Equals(_txtBildeditor_Erweiterung_3.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtBildeditor_Pfad_3.Text);
                // Only slot 1 serves as a catch-all. Slots 2 and 3 with an empty extension can
                // still match, but only when the requested extension is itself empty.
                // ExpandEnvironmentVariables leaves any variable that is not defined unchanged in
                // the returned path.
                if (String.IsNullOrEmpty(_txtBildeditor_Erweiterung_1.Text) && !string.IsNullOrEmpty(_txtBildeditor_Pfad_1.Text))
                    return Environment.ExpandEnvironmentVariables(_txtBildeditor_Pfad_1.Text);
                // Returns an empty string, not null, when nothing matches, so callers test for
                // emptiness.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the path for a sidecar extension by trying rows 1 to 9 in order. There is no
        /// catch-all here. A row counts only if its side-extension box is Enabled, its side
        /// extension and path are both non-empty, and the extension equals the argument ignoring
        /// case under the current culture.
        /// </summary>
        public string GetPathOfEditorForSidecarExtension(string extension)
        {
            using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
            {
                // A filled row whose side-extension box is disabled is skipped, so the result
                // depends on the controls' Enabled state as well as their text. Because the side
                // extension must be non-empty, an empty or null argument never matches any row.
                // When two rows name the same extension, the lower-numbered row wins.
                if (_txtZusatzdatei_Side_Erweiterung_1.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_1.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_1.Text) &&
                String.Equals(_txtZusatzdatei_Side_Erweiterung_1.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_1.Text);
                if (_txtZusatzdatei_Side_Erweiterung_2.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_2.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_2.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_2.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_2.Text);
                if (_txtZusatzdatei_Side_Erweiterung_3.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_3.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_3.Text) &&
                     String.Equals(_txtZusatzdatei_Side_Erweiterung_3.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_3.Text);
                if (_txtZusatzdatei_Side_Erweiterung_4.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_4.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_4.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_4.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_4.Text);
                if (_txtZusatzdatei_Side_Erweiterung_5.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_5.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_5.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_5.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_5.Text);
                if (_txtZusatzdatei_Side_Erweiterung_6.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_6.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_6.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_6.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_6.Text);
                if (_txtZusatzdatei_Side_Erweiterung_7.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_7.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_7.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_7.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_7.Text);
                if (_txtZusatzdatei_Side_Erweiterung_8.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_8.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_8.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_8.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_8.Text);
                if (_txtZusatzdatei_Side_Erweiterung_9.Enabled && !string.IsNullOrEmpty(_txtZusatzdatei_Side_Erweiterung_9.Text) && !string.IsNullOrEmpty(_txtZusatzdatei_SidePfad_9.Text) &&
                    String.Equals(_txtZusatzdatei_Side_Erweiterung_9.Text, extension, StringComparison.CurrentCultureIgnoreCase))
                    return Environment.ExpandEnvironmentVariables(_txtZusatzdatei_SidePfad_9.Text);
                // Returns an empty string, not null, when no enabled row matches, just as the
                // editor lookup does.
                return string.Empty;  
            }
        } 
        #endregion //Eigene Methoden
    }
}

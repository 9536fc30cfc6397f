/*
 * Builds the settings form's tooltips, status-bar indicators, command-line parameter store and
 * setting panels. InitialTab picks the starting panel name from _settingPanelConstantsTable and
 * decides whether splash progress is shown. PreloadSettingPanels then walks a fixed list of panel
 * names through PreloadPanel and GetSettingPanel. GetSettingPanel reuses a panel that FindDialog
 * returns, or constructs one by name, adds it to _openedPanels and re-registers change events.
 * Handlers for network and log-health events move themselves onto the UI thread with BeginInvoke
 * and EndInvoke before touching controls. ShowSplash, PreloadingDialogs, _additionalParameters and
 * CurrentDialog are shared between these steps.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.date;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.states;

using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.telvoBex.settingpanel.overview;
using com.mivenia.telvoBex.tip;
using com.mivenia.settinginterface;
#endregion

namespace com.mivenia.telvoBex
{
    /// <summary>
    /// mivenia CFG.
    /// </summary>
    public partial class DlgCfgManager : Form
    {

        /// <summary>
        /// Flattens a TreeNode hierarchy depth-first in pre-order, lazily through nested iterators:
        /// each node is yielded before all of its descendants. Example: root A with children B
        /// (which has child C) and D yields A, B, C, D. Because the foreach casts to TreeNode, any
        /// item in the collection that is not a TreeNode throws InvalidCastException when it is
        /// reached.
        /// </summary>
        private static IEnumerable<TreeNode> Collect(IEnumerable nodes)
        {
            foreach(TreeNode node in nodes)
            {
                yield return node;
                foreach(TreeNode c in Collect(node.Nodes))
					yield return c;
            }
        }
    
        /// <summary>
        /// Gives a tool-strip button a tooltip only while it is enabled. A disabled button gets
        /// AutoToolTip off and empty text. Enabled is read at call time, so a button enabled later
        /// stays without a tooltip until this runs again.
        /// </summary>
        private static void ApplyTooltip(ToolStripButton btn, string text)
        {
            bool showToolTip = btn.Enabled;
            if(showToolTip)
            {
                btn.AutoToolTip = true;
                btn.ToolTipText = text;
            }
            else
            {
                btn.AutoToolTip = false;
                btn.ToolTipText = String.Empty;
            }
        }
    
        /// <summary>
        /// Rebuilds every tooltip of the form and of the current panel. Several texts embed values
        /// read at call time (clipboard count, CurrentUserInScope, DestinationUser,
        /// _tsCurrentUser.Text), so the method has to be called again whenever those values change.
        /// Otherwise the tooltips show stale numbers or user names.
        /// </summary>
        public void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The return comes before RemoveAll, so with a debugger attached no tooltip is set
                // or cleared. Whatever was associated before stays in place.
                if (Debugger.IsAttached)
                    return; // wir wollen Tooltips, aber nicht im Debugger.
            
                // ShowAlways lets tips appear even when the form is not the active window.
                // AutoPopDelay is in milliseconds, so 32000 keeps a tip open for about 32 seconds.
                _formToolTip.ShowAlways = true;
                _formToolTip.AutoPopDelay = 32000;
                // Clears all associations of the shared ToolTip component first, so that controls
                // of a previously shown panel do not keep their old tips. This affects only
                // _formToolTip, not the ToolTipText of tool-strip items.
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnPanelSave, "Änderungen auf diesem Dialog speichern");
                _formToolTip.SetToolTip(_btnPanelSaveAs, "Einstellungen dieses Dialogs in eine Datei exportieren");
                _formToolTip.SetToolTip(_btnPanelSetDefaults, "Einstellungen mit Defaultwerten überschreiben");
                _formToolTip.SetToolTip(_btnPanelLockSettings,"Einstellungen sperren");
                _formToolTip.SetToolTip(_btnPanelUndo, "Änderungen auf dem aktuellen Dialog zurücknehmen");
                _formToolTip.SetToolTip(_btnPanelCopyChanges, "Änderungen auf dem aktuellen Dialog in die Zwischenablage kopieren");
                _formToolTip.SetToolTip(_btnPanelCopyAll, "Alle Einstellungen des Dialog in die Zwischenablage kopieren");
                _formToolTip.SetToolTip(_btnPanelPaste, "Die Einstellungen des aktuellen Dialoges mit " + Environment.NewLine + "den Daten der Zwischenablage belegen");
                // Tool-strip items are not Controls and cannot be registered with the ToolTip
                // component. They carry their own ToolTipText, set here through ApplyTooltip,
                // which respects each item's Enabled state.
                ApplyTooltip(_tsGlobalHelp, "Hilfe zu " + Core.telvoBexLongName + " anzeigen");
                ApplyTooltip(_tsLookupObjects, "Objekte zur ID nachschlagen: Bilder, Videos" + Environment.NewLine + "aber auch Schlagworte, Orte, Kategorien, ...");
                ApplyTooltip(_tsLoadSettings, "Einstellungen aus Datei einlesen");
                ApplyTooltip(_tsGlobalSave, "Alle Einstellungen für Anwender " + _tsCurrentUser.Text + " speichern");
                ApplyTooltip(_tsGlobalSaveAs, "Alle Einstellungen als Datei speichern.");
                ApplyTooltip(_tsExitApp, Core.telvoBexLongName + " beenden");
                ApplyTooltip(_tsGlobalUndo, "Alle Änderungen dialogübergreifend verwerfen");
                ApplyTooltip(_tsGlobalFindSetting, "Einstellungen suchen");
                ApplyTooltip(_tsGlobalPaste, CountSettingsInClipboard.ToString() + " Einstellung aus der Zwischenablage" + Environment.NewLine + "in alle Dialoge von " + CurrentUserInScope + " einfügen");
                ApplyTooltip(_tsGlobalPasteAllUsers, CountSettingsInClipboard.ToString() + " Einstellung aus der Zwischenablage" + Environment.NewLine + "in alle Dialoge von " + DestinationUser + " einfügen");
                ApplyTooltip(_tsGlobalClipboardShow, CountSettingsInClipboard.ToString() + " in der Zwischenablage gemerkte " + Environment.NewLine + "Daten anzeigen");
                ApplyTooltip(_tsGlobalCopyClear, "Zwischenablage leeren");
                // These status items get their text directly, whether or not they are enabled.
                _tsUserMode.ToolTipText = "aktueller Anwendungsmodus" + Environment.NewLine + "Klick zur Aktualisierung der Berechtigungen";
                _tsAllChangedSettings.ToolTipText = "Details der Einstellungen aller Dialoge";
                // The text names the user whose settings are currently displayed, read from
                // CurrentUserInScope at this moment.
                _tsCurrentScopeUser.ToolTipText = "Es werden die Einstellungen des " + Environment.NewLine + "Benutzers " + CurrentUserInScope + " angezeigt.";
                _tsToggleAdmin.ToolTipText = "mivenia Cockpit mit anderem Admin User starten um mit erweiterten Rechten zu arbeiten" + Environment.NewLine + "Rechte Maustaste: Datenbanksettings mit dem Client synchronisieren";
                // Superusers get extra tips on the unusual-settings button and the user selector,
                // plus wording that mentions protection. In the other branch
                // _tsShowUnusualSettings and _tsCurrentUser are not touched, so they keep whatever
                // ToolTipText they already had.
                if (IsSuperuser)
                {
                    ApplyTooltip(_tsShowUnusualSettings, "Anzeige / Anpassung von ungewöhnlichen Einstellungen");
                    ApplyTooltip(_tsGlobalCopyAll, "Alle Einstellungen zur Übertragung auf einen anderen User merken");
                    ApplyTooltip(_tsGlobalCopyChanges, "Alle Änderungen zur Übertragung auf einen anderen User merken");
                    _tsCurrentUser.ToolTipText = "Anwender auswählen, für den Einstellungen gespeichert werden sollen";
                    _tsAllSettingsCount.ToolTipText = "Details anzeigen und Schutz einstellen";
                    _formToolTip.SetToolTip(_llPanelEditDetails, "Details der Einstellungen des Dialogs anzeigen und Schutz einstellen");
                }
                else
                {
                    ApplyTooltip(_tsGlobalCopyAll, "Alle Einstellungen merken");
                    ApplyTooltip(_tsGlobalCopyChanges, "Alle Änderungen merken");
                    _tsAllSettingsCount.ToolTipText = "Details anzeigen";
                    _formToolTip.SetToolTip(_llPanelEditDetails, "Details der Einstellungen des Dialogs anzeigen");
                }
                // Panel-specific tips are applied only when a panel is selected. With
                // CurrentDialog null, only the form-level tips above are set.
                if (CurrentDialog != null)
                {
                    // Each setting contributes the tooltip text for its own bound control, taken
                    // from ISetting.ToolTip.
                    foreach (ISetting setting in CurrentDialog.Settings)
                    {
                        //Im Fall DateControl müssen alle Kindelemente einzeln mit ToolTip ausgestattet werden
                        if (setting.DialogControl is DateControl dateControl)
                            dateControl.SetToolTip(_formToolTip, setting.ToolTip);
                        else
                            _formToolTip.SetToolTip(setting.DialogControl, setting.ToolTip);

                    }

                    // AdditionalToolTips maps extra controls that are not bound to a setting to
                    // their tip texts. The same DateControl rule applies to them.
                    foreach (Control c in CurrentDialog.AdditionalToolTips.Keys)
                    {   //Im Fall DateControl müssen alle Kindelemente einzeln mit ToolTip ausgestattet werden
                        if (c is DateControl dateControl2)
                            dateControl2.SetToolTip(_formToolTip, CurrentDialog.AdditionalToolTips[c]);
                        else
                            _formToolTip.SetToolTip(c, CurrentDialog.AdditionalToolTips[c]);

                    }

                }
            }
        }
        /// <summary>
        /// Stores the number of suppressed message boxes and shows the edit-messages button only
        /// while that number is nonzero. Example: count 3 shows the button, count 0 hides it.
        /// </summary>
        private void XMessageBoxCountChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                _countSuppressedMessages = count;
                _btnEditMessages.Visible = (_countSuppressedMessages != 0);
            }
        }

        /// <summary>
        /// Setzt die Statuszeile des Cockpits für Online / Offline im Kontext des UI Threads.
        /// Erwartet einen bool Wert der den Online / Offline [true/false] Status festlegt.
        /// </summary>
        /// <param name="bIsOnline">ist Online</param>
        private void OnOnlineStateChanged(bool bIsOnline)
        {
            using (LogManager.GetTracer(Logger))
            {
                // When called from a worker thread, the method re-enters itself on the UI thread
                // through BeginInvoke. EndInvoke then blocks the calling thread until the UI
                // thread has run it, so the call completes synchronously, like Invoke.
                if (splitContainer1.Panel1.InvokeRequired)  // Call this in the context of the UI thread. 
                {
                    IAsyncResult result = splitContainer1.Panel1.BeginInvoke((UpdateUiDelegateBool)OnOnlineStateChanged, bIsOnline);
                    splitContainer1.Panel1.EndInvoke(result);
                }
                else
                {   
                    // Logs the new connection state in readable form before the indicator is
                    // switched.
                    Logger.InfoFormat("Verbindungsstatus: {0}", bIsOnline ? "verbunden" :"nicht verbunden");
                    // The offline and online branches swap both the image and the tooltip
                    // together, so the icon and its text always agree.
                    if (!bIsOnline)
                    {
                        _tsConnection.Image = Properties.Resources.Disconnected;
                        _tsConnection.ToolTipText = "Keine Netzwerkverbindung";
                    }
                    else
                    {
                        _tsConnection.Image = Properties.Resources.Connected;
                        _tsConnection.ToolTipText = "Netzwerkverbindung aktiv";
                    }
                }
            }
        }

        /// <summary>
        /// Das Form wurde angezeigt.
        /// </summary>
        /// <param name="sender">Das Objekt, das die Meldung auslöst</param>
        /// <param name="e">Meldungsargumente</param>
        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Subscribing only once the form is shown means the handler's BeginInvoke on
                // splitContainer1.Panel1 finds a created window handle.
                NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += OnOnlineStateChanged;

				// The && short-circuits, so the question box appears only when
				// Setting.RegistryCounter is positive. The save block runs only when the user
				// answers Yes. With a counter of 0, nothing is asked and nothing is saved.
				if ((Setting.RegistryCounter > 0) && XMessageBox.Show("Einstellungen wurden mit Daten aus der Registry wiederhergestellt." + Environment.NewLine + "Es konnten " + Setting.RegistryCounter.ToString() + " Einstellungen gelesen werden." + Environment.NewLine + Environment.NewLine + "Es wird empfohlen, die Einstellungen in der Datenbank zu sichern." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Einstellungen jetzt sichern?", "Initialisierung aus der Registry", MessageBoxButtons.YesNo,MessageBoxIcon.Question, false, "") == DialogResult.Yes)
                {
                    // Writes the settings restored from the registry to the database straight
                    // away, then hides the changed-settings indicator, since these values now
                    // match what is stored.
                    SaveDataToDatabase(true, false);
                    Logger.InfoFormat("Es wurden Einstellungen aus der Registry gespeichert.");
                    _tsAllChangedSettings.Visible = false;
                    Width += 20;
                    // DelayedCommand.CallMeBack schedules ClearProgress about one second later
                    // instead of running it inline.
                    DelayedCommand.CallMeBack(1000, ClearProgress);
                }
            }
        }
        
        

        /// <summary>
        /// Switches the health indicator in the status bar; calls from other threads are marshalled
        /// through _btnPanelSave and awaited with EndInvoke. For non-negative counts exactly one
        /// icon is visible: errors win over warnings, and warnings win over OK. Example: (5, 2, 0)
        /// shows only the warning icon with "5 Infos, 2 Warnungen, keine Fehler". (5, 0, 1) shows
        /// only the error icon.
        /// </summary>
        private void LogManagerOnHealthChanged(int countInformations, int countWarnings, int countErrors)
        {
            if (_btnPanelSave.InvokeRequired)  // Call this in the context of the UI thread. 
            {
                IAsyncResult result = _btnPanelSave.BeginInvoke((UpdateUiDelegate3Int)LogManagerOnHealthChanged , countInformations, countWarnings, countErrors);
                _btnPanelSave.EndInvoke(result);
            }
            else
            {
                // OK is visible only when both warnings and errors are zero. Informational
                // messages alone never hide it.
                _tsStateOK.Visible = (countWarnings == 0) && (countErrors == 0);
                _tsStateOK.ToolTipText = countInformations.ToString() + " Infos, keine Warnungen, keine Fehler";
                _tsStateWarning.Visible = (countErrors == 0) && (countWarnings > 0); ;
                _tsStateWarning.ToolTipText = countInformations.ToString() + " Infos, " + countWarnings.ToString() + " Warnungen, keine Fehler";
                _tsStateError.Visible = (countErrors > 0);
                _tsStateError.ToolTipText = countErrors.ToString() + " Fehler";
                _tsStateError.ToolTipText = countInformations.ToString() + " Infos, " + countWarnings.ToString() + " Warnungen, " + countErrors.ToString() + " Fehler";
            }
        }

        /// <summary>
        /// Shows at most one diagnose icon for the current trace state. All three are hidden first,
        /// so a previously visible icon never lingers. Priority is error, then warning, then plain
        /// trace. Example: (true, true, true) shows only the error icon. With isTraceEnabled false,
        /// no icon is shown whatever the other flags say.
        /// </summary>
        private void LogManagerTraceEnabledChanged(bool isTraceEnabled, bool isTraceWarning, bool isTraceError)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsDiagnoseError.Visible = false;
                _tsDiagnoseWarning.Visible = false;
                _tsDiagnose.Visible = false;
                if(isTraceEnabled == false)
                {
                    return;
                }
                if (isTraceError == true)
                {
                    _tsDiagnoseError.Visible = true;
                    return;
                }
                if (isTraceWarning == true)
                {
                    _tsDiagnoseWarning.Visible = true;
                    return;
                }
                _tsDiagnose.Visible = true;
            }
        }

        /// <summary>
        /// Maps the current panel's Constant name back to its position through the string overload
        /// of GetPanelIndex. It needs CurrentDialog to be set; with null it throws
        /// NullReferenceException. A name that is not found also yields 0.
        /// </summary>
        public int CurrentPanelIndex
        {
            get
            {
                return GetPanelIndex(CurrentDialog.Constant);
            }
        }
        /// <summary>
        /// Liefert die Index Position der registrierten Dialoge.
        /// Die Indexpossitionen können z.B. per Selector-Element angesteuert werden
        /// wird kein Dialog gefunden, dann wird die Position 0 = Default geliefert.
        /// </summary>
        /// <param name="panel">der gesuchte Dialog.</param>
        /// <returns>Indexposition des Dialogs in der Selector-Box.</returns>
        public static int GetPanelIndex(SettingPanelBase.SettingPanel panel)
        {
            using (LogManager.GetTracer(Logger))
            {
                int index = 0;
                foreach (string panelName in _settingPanelConstantsTable)
                {
                    if (SettingPanelBase.GetPanelName(panel) == panelName)
                        return index;
                    index++;
                }
                return 0; //Default=Cockpit = Default
            }
        }
        /// <summary>
        /// Liefert die Index Position der registrierten Dialoge.
        /// Die Indexpositionen können z.B. per Selector-Element angesteuert werden
        /// wird kein Dialog gefunden, dann wird die Position 0 = Default geliefert.
        /// </summary>
        /// <param name="panel">der gesuchte Dialog.</param>
        /// <returns>Indexposition des Dialogs in der Selector-Box.</returns>
        public static int GetPanelIndex(string panel)
        {
            using (LogManager.GetTracer(Logger))
            {
                int index = 0;
                foreach (string panelName in _settingPanelConstantsTable)
                {
                    if (panel == panelName)
                        return index;
                    index++;
                }
                return 0; //Default=Cockpit = Default
            }
        }
        /// <summary>
        /// Setzt den ersten zu umfragenden Dialog (aus der Kommandozeile)
        /// Negativ übergeben, dann ist der Superuser-Dialog nicht mehr Voreinstellung
        /// </summary>
        /// <param name="tab">Die Indexposition eines vorhandenen Dialogs.</param>
        public void InitialTab(int tab)
        {
            using (LogManager.GetTracer(Logger))
            {
                int initialTabIndex = tab;
                if (tab < 0)
                {
                    _shouldIgnoreSuperuser = true;
                    // Turns the negative marker into the real index. The sign is carried only in
                    // _shouldIgnoreSuperuser from here on.
                    initialTabIndex = initialTabIndex * -1;
                }
                //wurde in dieser Session mit der Versuchslizenz gestartet.
                //Dann sollen die Tipps der neuen Lizenzierung angezeigt werden.
                if (tab == 999)
                {
                    DlgApplicationTipp.Pause();
                    UserMustSaveSettings = true;
                    initialTabIndex = 0;
                }
                // _initialSettingPanel holds the table's name string, not the index.
                // CountAdditionalParameters later maps it back to an index.
                _initialSettingPanel = _settingPanelConstantsTable[initialTabIndex];
                // Splash progress is shown only when the session starts at entry 0, which includes
                // the 999 case.
                ShowSplash = initialTabIndex == 0;
            }
        }
        /// <summary>
        /// Governs whether preloading reports each newly created panel on _splashDialog. It is set
        /// by InitialTab.
        /// </summary>
        private bool ShowSplash
        {
            get;
            set;
        }

        private bool IsLoadedCompletely
        {
            get
            {
                return ShowSplash;
            }
        }
        /// <summary>
        /// Kommandozeilenparameter per Registrierung speichern.
        /// </summary>
        /// <param name="position">Rangfolge des Parameters</param>
        /// <param name="param">Der Parameterinhalt</param>
        public void AdditionalParameter(int position, string param)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Startparameter Position: {0} Daten: {1}",position,param);
                _additionalParameters[position] = param;
            }
        }
        /// <summary>
        /// Liefert den Parameterstring für die dialogspezifischen Parameter.
        /// Die Parameter sollten bereits zum Zeitpunkt des Starts dieses Forms vorliegen.
        /// TE007156
        /// </summary>
        /// <param name="position">Rangfolge der Parameter, die geholt werden sollen.</param>
        /// <returns>Eventuell auswertbare zusätzliche Programmparameter</returns>
        public string GetAdditionalParameter(int position)
        {
            using (LogManager.GetTracer(Logger))
            {
                return _additionalParameters.ContainsKey(position) ? _additionalParameters[position] : string.Empty;
            }
        }
        /// <summary>
        /// Liefert die Kommandozeilenparameter ab der gewählten Position
        /// TE007156
        /// </summary>
        /// <param name="position">ab hier werden die Parameter verkettet übergeben.</param>
        /// <returns>Verkettung aller zur Verfügung stehenden Parameter ab der ausgewählten Position.</returns>
        public string GetAdditionalParametersFromPosition(int position)
        {
            using (LogManager.GetTracer(Logger))
            {
                string ret = string.Empty;
                int count = 0;
                foreach (var value in _additionalParameters.Values)
                {
                    if (count >= position)
                    {
                        // The separator is added only after something has been collected, so there
                        // is no leading space. If a collected value is itself empty, the next
                        // value replaces it instead of being appended.
                        if (string.IsNullOrEmpty(ret))
                        {
                            ret = value;
                        }
                        else
                        {
                            ret += " " + value;
                        }
                    }
                    count++;
                }
                return ret;
            }
        }
        /// <summary>
        /// Liefert die Anzahl zusätzlich übergebener Parameter der Kommandozeile.
        /// </summary>
        /// <param name="forDialog">Der Dialog, der angesprochen werden soll.</param>
        /// <returns>Anzahl zusätzlich übergebener Parameter</returns>
        public int CountAdditionalParameters(SettingPanelBase.SettingPanel forDialog)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool dialogMatches = GetPanelIndex(forDialog) == GetPanelIndex(_initialSettingPanel);
                return dialogMatches == false ? 0: _additionalParameters.Count;
            }
        }
        /// <summary>
        /// Probiert, ob ein Parameter als uint umwandelbar ist
        /// </summary>
        /// <example>
        /// uint number = 0;
        /// if (TryGetParameterAsUint(5, out number)) 
        ///     Console.Write("Verzeichnisnummer = " + number);
        /// </example>
        /// <param name="position">Position des Parameters</param>
        /// <param name="val">Umwandlungswert</param>
        /// <returns>OK wenn umwandelbar</returns>
        public bool TryGetParameterAsUint(int position, out uint val)
        {
            using (LogManager.GetTracer(Logger))
            {
                val = 0;
                string valueParam = GetAdditionalParameter(position);
                return string.IsNullOrEmpty(valueParam) == false && UInt32.TryParse(valueParam, out val);
            }
        }

        /// <summary>
        /// Always writes a debug log entry for the loaded panel, and additionally shows the name on
        /// the splash dialog while ShowSplash is set.
        /// </summary>
        private void ShowSplashProgressAboutPreloadDialog(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Debug("Dialog " + name + " erfolgreich geladen.");
                if (ShowSplash)
                {
                    _splashDialog.ShowMessage(name);
                }
            }
        }

        /// <summary>
        /// Explizit einen Dialog vorladen (ist dieser schon da, dann gilt er als erledigt)
        /// </summary>
        /// <param name="name">name des noch fehlenden Dialogs.</param>
        public void PreloadPanel(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool dialogNewlyCreated;
                // created is true whenever FindDialog returned nothing, even if construction then
                // failed. That is why null is checked before created.
                SettingPanelBase settingsPanel = GetSettingPanel(name, out dialogNewlyCreated);
                //nur für brandneue Dialoge wird der Splash verwendet.
                if ((settingsPanel == null) || (dialogNewlyCreated == false))
                    return;
                if (ShowSplash)
                {
                    ShowSplashProgressAboutPreloadDialog(name);
                }
            }
        }
        /// <summary>
        /// Werden gerade Dialoge vorgeladen?
        /// </summary>
        private bool PreloadingDialogs
        {
            get;
            set;
        }

        /// <summary>
        /// Alle Setting-Panels vorladen
        /// </summary>
        private void PreloadSettingPanels()
        {
            using (LogManager.GetTracer(Logger))
            {
                PreloadPanel("Settings_mivenia_CFG_Manager");
                // The comparison is exact and case-sensitive. Answering Yes lowers the diagnose
                // level before the long list of remaining panels is created, so that loading is
                // not slowed by full tracing.
                if (DiagnoseLevel == "Tracing")
                {
                    if (XMessageBox.Show("Die Intensität der Protokollierung (Diagnosedatei) ist aktuell " + Environment.NewLine + "auf die höchste Stufe (Tracing) eingestellt." + Environment.NewLine + Environment.NewLine + "Mit dieser Einstellung wird der Ladevorgang mehrere Minuten dauern." + Environment.NewLine + Environment.NewLine + "Wenn Sie nicht explizit den Ladevorgang protokollieren möchten, können Sie die " + Environment.NewLine + "Protokollierung jetzt ausschalten und nach dem Ladevorgang wieder einschalten" + Environment.NewLine + Environment.NewLine + "Möchten Sie die Protokollierung jetzt ausschalten?", "mivenia Cockpit Protokollierung", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) == DialogResult.Yes)
                    {
                        DiagnoseLevel = "informationen";
                    }



                }
                PreloadPanel("Settings_miveniaClassic_Allgemein");
                PreloadPanel("Settings_miveniaClassic_Import");
                PreloadPanel("Settings_miveniaClassic_Export");
                PreloadPanel("Settings_miveniaClassic_Signatur");
                PreloadPanel("Settings_miveniaClassic_Sonderformate");
                PreloadPanel("Settings_miveniaClassic_Pfade");
                PreloadPanel("Settings_miveniaClassic_Dubletten");
                PreloadPanel("Settings_miveniaClassic_Protokolle");
                PreloadPanel("Settings_miveniaClassic_Transfer");
                PreloadPanel("Settings_miveniaClassic_Video");
                PreloadPanel("Settings_miveniaClassic_Datenschutzdialog");
                PreloadPanel("Settings_miveniaClassic_Autotagging");
                PreloadPanel("Settings_miveniaClassic_GFX");
                PreloadPanel("Settings_miveniaClassic_Query");
                PreloadPanel("Settings_miveniaClassic_Thesaurus");
                PreloadPanel("Settings_miveniaClassic_FileManager");
                PreloadPanel("Settings_mivenia_ADS_Manager");
                PreloadPanel("Settings_mivenia_WEB_Server");
                PreloadPanel("Settings_mivenia_APP");
                PreloadPanel("Licenses_miveniaCockpit");
                PreloadPanel("Licenses_miveniaDSGVO");
                PreloadPanel("Licenses_miveniaADS");
                PreloadPanel("Licenses_miveniaAPP");
                PreloadPanel("Licenses_miveniaClients");
                PreloadPanel("Licenses_miveniaTagging");
                PreloadPanel("Licenses_miveniaAudit");
                PreloadPanel("Licenses_miveniaWeb");
                PreloadPanel("Licenses_Overview");
                PreloadPanel("Settings_miveniaClassic_Overview");
                PreloadPanel("Settings_Overview");
                PreloadPanel("Admin_Overview");
                PreloadPanel("Tools_Overview");
                PreloadPanel("Cockpit_Overview");
                PreloadPanel("Extras_Overview");
                PreloadPanel("mivenia_Sonderformate");
                PreloadPanel("mivenia_Cameras");
                PreloadPanel("mivenia_Backup");
                PreloadPanel("mivenia_db_check");
                PreloadPanel("mivenia_dsgvo");
                PreloadPanel("mivenia_thesaurus");
                PreloadPanel("mivenia_adsmgr");
                PreloadPanel("mivenia_transfer");
                PreloadPanel("mivenia_filemgr");
                PreloadPanel("mivenia_ServiceManager");
                PreloadPanel("mivenia_video");
                PreloadPanel("mivenia_query");
                PreloadPanel("mivenia_radiussearch");
                PreloadPanel("mivenia_audit");
                PreloadPanel("mivenia_Sichtbarkeitsgruppen");
                PreloadPanel("mivenia_UserManagement");
                PreloadPanel("mivenia_Logbook");
                PreloadPanel("mivenia_Links");
                PreloadPanel("mivenia_UserOnline");
                PreloadPanel("mivenia_UserStatistics");
                PreloadPanel("mivenia_User");

                // Marks the end of preloading, so from here on GetSettingPanel warns about any
                // panel that still has to be created.
                PreloadingDialogs = false;
                // The status text is written only after every listed panel exists, so
                // CountSettings and CountDialogs include them all.
                _tsAllSettingsCount.Text = String.Format("{0} Einstellungen - {1} Dialoge", CountSettings,CountDialogs);
            }
        }

        /// <summary>
        /// Upper-cases UserLogin with the current culture on every read. Nothing is cached, so a
        /// change to UserLogin shows up at once.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                return UserLogin.ToUpper();
              
            }
        }

        /// <summary>
        /// Dialog finden
        /// </summary>
        /// <param name="name">der gesuchte Dialog</param>
        /// <returns></returns>
        private SettingPanelBase GetSettingPanel(string name, out bool created)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingPanelBase settingsPanel = FindDialog(name);
                if (settingsPanel != null)
                {
                    created = false;
                    return settingsPanel;
                }
                // Set before construction is attempted, so a failed creation still reports true.
                // Callers must check the returned panel for null first.
                created = true;
                if(PreloadingDialogs == false)
                {
                    Logger.WarnFormat("Der Dialog {0} wurde nicht vorgeladen!", name);
                }
                

                // Only an entry equal to name reaches the switch. A name that is listed in
                // SettingPanelNames but has no case below falls into default: it logs "unbekannter
                // Dialog" and leaves the panel null.
                foreach (string panelName in SettingPanelBase.SettingPanelNames)
                {
                    if (panelName != name)
                        continue;
                    switch (panelName)
                    {
                        case "Settings_mivenia_CFG_Manager":
                            settingsPanel = new DlgOptionCfgManager();
                            break;
                        case "Licenses_miveniaCockpit":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesCfg();
                            break;
                        case "Licenses_miveniaDSGVO":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesDsgvo();
                            break;
                        case "Licenses_miveniaADS":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesAds();
                            break;
                        case "Licenses_miveniaAPP":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesApp();
                            break;
                        case "Licenses_miveniaAudit":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesAudit();
                            break;
                        case "Licenses_miveniaWeb":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesWeb();
                            break;
                        case "Licenses_miveniaClients":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesClassic();
                            break;
                        case "Licenses_miveniaTagging":
                            settingsPanel = new settingpanel.admin.licenses.DlgLicensesAutotagging();
                            break;
                        case "Settings_miveniaClassic_Allgemein":
                            settingsPanel = new DlgOptionClassicAllgemein();
                            break;
                        case "Settings_miveniaClassic_Import":
                            settingsPanel = new DlgOptionClassicImport();
                            break;
                        case "Settings_miveniaClassic_Pfade":
                            settingsPanel = new DlgOptionClassicPfade();
                            break;
                        case "Settings_miveniaClassic_Dubletten":
                            settingsPanel = new DlgOptionClassicDuplicates();
                            break;
                        case "Settings_miveniaClassic_Datenschutzdialog":
                            settingsPanel = new DlgOptionClassicDsgvo();
                            break;
                        case "Settings_miveniaClassic_Export":
                            settingsPanel = new DlgOptionClassicExport();
                            break;
                        case "Settings_miveniaClassic_Signatur":
                            settingsPanel = new DlgOptionClassicSignatur();
                            break;
                        case "Settings_miveniaClassic_Sonderformate":
                            settingsPanel = new DlgOptionClassicSonderformate();
                            break;
                        case "mivenia_Sonderformate":
                            settingsPanel = new settingpanel.admin.DlgSonderformate();
                            break;
                        case "mivenia_Sichtbarkeitsgruppen":
                            settingsPanel = new settingpanel.admin.DlgVisibilityGroups();
                            break;
                        case "mivenia_Cameras":
                            settingsPanel = new settingpanel.admin.DlgCamera();
                            break;
                        case "mivenia_db_check":
                            settingsPanel = new settingpanel.admin.tools.dbcheck.DlgCheckBildverzeichnisse();
                            break;
                        case "mivenia_dsgvo":
                            settingsPanel = new settingpanel.admin.tools.dsgvo.DlgDatenschutzdialog();
                            break;
                        case "mivenia_query":
                            settingsPanel = new settingpanel.admin.extras.individualquery.DlgQuery();
                            break;
                        case "mivenia_transfer":
                            settingsPanel = new settingpanel.admin.tools.transfer.DlgTransferMain();
                            break;
                        case "mivenia_radiussearch":
                            settingsPanel = new settingpanel.admin.extras.radiussearch.DlgRadiusSearch();
                            break;
                        case "mivenia_audit":
                            settingsPanel = new settingpanel.admin.extras.audit.DlgAudit();
                            break;
                        case "mivenia_thesaurus":
                            settingsPanel = new settingpanel.admin.tools.thesaurus.DlgThesaurus();
                            break;
                        case "mivenia_adsmgr":
                            settingsPanel = new settingpanel.admin.tools.ads.DlgAdsManager();
                            break;
                        case "mivenia_filemgr":
                            settingsPanel = new settingpanel.admin.tools.filemgr.DlgFileManager();
                            break;
                        case "mivenia_ServiceManager":
                            settingsPanel = new settingpanel.admin.tools.servicemgr.DlgServiceManager();
                            break;
                        case "mivenia_video":
                            settingsPanel = new settingpanel.admin.tools.video.DlgVideoconverterMain();
                            break;
                        case "mivenia_Links":
                            settingsPanel = new settingpanel.admin.DlgLinks();
                            break;
                        case "Settings_miveniaClassic_GFX":
                            settingsPanel = new DlgOptionClassicGfx();
                            break;
                        case "Settings_miveniaClassic_Autotagging":
                            settingsPanel = new DlgOptionClassicAutotagging();
                            break;
                        case "Settings_miveniaClassic_Protokolle":
                            settingsPanel = new DlgOptionClassicProtokolle();
                            break;
                        case "Settings_miveniaClassic_Video":
                            settingsPanel = new DlgOptionClassicVideo();
                            break;
                        case "Settings_miveniaClassic_Overview":
                            settingsPanel = new DlgOverviewMiveniaClassic();
                            break;
                        case "Admin_Overview":
                            settingsPanel = new DlgOverviewAdmin();
                            break;
                        case "Extras_Overview":
                            settingsPanel = new DlgOverviewExtras();
                            break;
                        case "Settings_Overview":
                            settingsPanel = new DlgOverviewConfiguration();
                            break;
                        case "Licenses_Overview":
                            settingsPanel = new DlgOverviewLicenses();
                            break;
                        case "mivenia_Logbook":
                            settingsPanel = new settingpanel.admin.DlgLogbook();
                            break;
                        case "mivenia_Backup":
                            settingsPanel = new settingpanel.admin.DlgBackup();
                            break;
                        case "mivenia_UserManagement":
                            settingsPanel = new settingpanel.admin.DlgUserManagement();
                            break;
                        case "Tools_Overview":
                            settingsPanel = new DlgOverviewTools();
                            break;
                        case "Cockpit_Overview":
                            settingsPanel = new DlgOverview();
                            break;
                        case "mivenia_User":
                            settingsPanel = new DlgOverviewAdminUser();
                            break;
                        case "mivenia_UserOnline":
                            settingsPanel = new settingpanel.admin.DlgUserOnline();
                            break;
                        case "mivenia_UserStatistics":
                            settingsPanel = new settingpanel.admin.DlgUserStatistics();
                            break;

                        case "Settings_miveniaClassic_Thesaurus":
                            settingsPanel = new DlgOptionClassicThesaurus();
                            break;
                        case "Settings_mivenia_ADS_Manager":
                            settingsPanel = new DlgOptionAdsManager();
                            break;
                        case "Settings_mivenia_WEB_Server":
                            settingsPanel = new DlgOptionWebserver();
                            break;
                        case "Settings_miveniaClassic_Transfer":
                            settingsPanel = new DlgOptionClassicTransfer();
                            break;
                        case "Settings_miveniaClassic_FileManager":
                            settingsPanel = new DlgOptionClassicFilemanager();
                            break;
                        case "Settings_miveniaClassic_Query":
                            settingsPanel = new DlgOptionClassicQuery();
                            break;
                        case "Settings_mivenia_APP":
                            settingsPanel = new DlgOptionApp();
                            break;
                        default:
                            Logger.ErrorFormat("unbekannter Dialog {0}.", name);
                            break;
                    }
                    if (settingsPanel != null)
                    {
                        // Constant records the requested name on the new panel. CurrentPanelIndex
                        // later uses this value to find the panel's position in the table.
                        settingsPanel.Constant = name;
                        // Leaves the name scan as soon as a panel has been built, so later
                        // duplicate names are not examined.
                        break;
                    }
                }

                // Only successfully built panels are added to _openedPanels. A failure is logged
                // and nothing is stored.
                if (settingsPanel == null)
                {
                    Logger.ErrorFormat("Dialog {0} nicht gefunden", name);
                }
                else
                {
                    _openedPanels.Add(settingsPanel);
                }
                // Runs after every creation attempt, including a failed one, so change events are
                // registered again each time a new panel may have been added.
                RegisterSettingsChangeEvents();
                return settingsPanel;
            }
        }
        /// <summary>
        /// The panel currently shown in the form. UpdateTooltips tolerates null here, but
        /// CurrentPanelIndex does not.
        /// </summary>
        private SettingPanelBase CurrentDialog
        {
            get;
            set;
        }
    }
}

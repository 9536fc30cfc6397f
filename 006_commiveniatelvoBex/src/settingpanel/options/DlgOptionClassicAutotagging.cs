namespace com.mivenia.telvoBex.settingpanel.options
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using com.mivenia.core;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui;
    using com.mivenia.framework.common.ui.XMessageBox;
    using com.mivenia.telvoBex.setting;
    using com.mivenia.telvoBex.settingpanel.admin.licenses;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.telvoBex.validation;
    using com.mivenia.user;

    /// <summary>
    /// Einstellungen im Dialog Option/miveniaClassic/Autotagging
    /// </summary>
    public partial class DlgOptionClassicAutotagging : SettingPanelBase
    {
        /// <summary>
        /// Der Logger
        /// </summary>
        static ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicAutotagging));

        /// <summary>
        /// Flag das signalisiert, dass der Dialog der aktuell aktive ist
        /// (besser als this.IsActiveDialog, weil das beim beenden des Dialogs nicht auf false gesetzt wird)
        /// </summary>
        private bool _isDialogActive;

        #region Singleton

        /// <summary>
        /// Singleton
        /// </summary>
        public static DlgOptionClassicAutotagging Instanz
        {
            get
            {
                // The getter relies on PreloadPanel running this constructor, which sets
                // _instance. If the preload does not construct the panel, the getter still returns
                // null.
                if (_instance == null)
                {
                    // Sonderbehandlung dieses Panels, wird auf jeden Fall gleich beim ersten start erzeugt
                    DlgCfgManager.Instanz.PreloadPanel(
                        ConstantForClass(typeof(DlgOptionClassicAutotagging).Name));
                }

               return _instance;
            }
        }


        /// <summary>
        /// Handelt es sich bei der TaggingEngine um ein aktiviertes Objekt?
        /// </summary>
        public bool TaggingEngineActivated
        {
            get { return _chkTaggingEngineVerwenden.Checked; }
        }

        /// <summary>
        /// Der Einzelnstanz (Singleton-Pattern)
        /// </summary>
        private static DlgOptionClassicAutotagging _instance;

        #endregion

        #region Felder

        /// <summary>
        /// minimale Konfidenz
        /// </summary>
        [Number(true, true)]
        [Range(10, 100, true)] // darunter ist KI nicht mehr unterstützt
        private XTextBox _txtMinimaleKonfidenz;

        // zur Sicherung des Zustandes des Treeview (global aktivierte KI-Begriffe)
        private Dictionary<string, bool> _snapShotKiBegriffe = new Dictionary<string, bool>();

        #endregion
        
        #region KI-Konstruktion/Methoden

        /// <summary>
        /// konstruktor für KI
        /// </summary>
        public DlgOptionClassicAutotagging()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // This call sets the keys used throughout: the panel name, AppName, CompName and
                // the current user for the settings.
                Init("Settings_miveniaClassic_Autotagging", "mivenia-Classic", "Autotagging",
                    DlgCfgManager.Instanz.CurrentUser);

                // The help topic is picked up from the base class when help is requested for this
                // panel.
                HelpTopic = "einstSonstige.htm";

                // Toolchips updaten
                UpdateTooltips();

                Load += OnLoad;

                // The static reference is set at the end of the constructor, so the last instance
                // constructed is the one Instanz returns.
                _instance = this; // Singleton
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The tree click handler is attached at Load rather than in the constructor. The
                // reload code detaches and reattaches this same handler while it rebuilds the
                // tree.
                _treeKI.NodeMouseClick += OnNodeMouseClick;
            }
        }

        /// <summary>
        /// die Änderungen der KI-begriffe auch übernehmen
        /// </summary>
        public override void AcceptChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The base settings are accepted before any prompt. Every early return below
                // therefore still keeps the stored options.
                base.AcceptChanges();

                // wenn Tagging Engine aktiv ist, brauchen wir den Punkt nicht mehr betrachten
                if (_chkTaggingEngineVerwenden.Checked)
                {
                    // An active engine keeps its terms, so the removal question only arises when
                    // the checkbox is unchecked.
                    return;
                }

                // nur im Dialog aktiv entscheiden
                if (!_isDialogActive)
                {
                    // AcceptChanges can also run while this panel is not the active one. In that
                    // case no question is asked and no terms are removed.
                    return;
                }

                // soll KI-Begriffe entfernt werden?
                if (XMessageBox.Show("Deaktivierung der Tagging Engine" +
                                     Environment.NewLine +
                                     Environment.NewLine +
                                     "Sie sind im Begriff die Tagging Engine zu deaktivieren." +
                                     Environment.NewLine +
                                     "Wenn Sie diese Funktion nicht nutzen, sollten die KI-Begriffe im Schlagwortbaum entfernt werden, " +
                                     Environment.NewLine +
                                     "um den Schlagwortbaum schneller öffnen zu können." +
                                     Environment.NewLine +
                                     Environment.NewLine +
                                     "Möchten Sie die KI-Begriffe nun entfernen?",
                    "KI Begriffe entfernen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // No and Cancel are treated alike: the settings stay accepted and the terms
                    // stay in the keyword tree.
                    return;
                }

                // This runs only after an explicit Yes. On failure the panel logs a warning and
                // offers the diagnostics link, which OnMessageBoxLinkClicked handles.
                if (core.Core.RemoveKIBegriffe())
                {
                    XMessageBox.Show("Die KI Begriffe wurden erfolgreich entfernt.", "mivenia Autotagging Begriffe",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                }
                else
                {
                    Logger.Warn("KI-Begriffe konnten nicht entfernt werden.");

                    XMessageBox.Show("Die Schlagworte der KI Begriffe konnten nicht entfernt werden." +
                                     Environment.NewLine +
                                     Environment.NewLine +
                                     "Bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") + " die aufgetretenen Probleme " + Environment.NewLine + "und versuchen es ggf. erneut.",
                        "mivenia Autotagging Begriffe",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                }
            }
        }

        /// <summary>
        /// der Dialog wird aktiviert
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();

                // This flag gates the removal prompt in AcceptChanges. It is cleared again in
                // PassivatePanel.
                _isDialogActive = true;

                // The handler is removed before it is added, so it stays subscribed exactly once
                // when the panel is activated repeatedly. Otherwise it would fire once per
                // activation.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
                XMessageBox.LinkClicked += OnMessageBoxLinkClicked;

                // aktueller Wert
                _lblCurrentLicense.Text = DlgLicensesAutotagging.Edition;

                // nur für Superuser aktivieren
                _lblLizenzAnzeigen.Enabled = User.IsSuperuser;

                // Undo and save start out allowed only for superusers. The tree click handler
                // narrows this further to "changes present".
                _btnUndo.Enabled = User.IsSuperuser;
                _btnSave.Enabled =  User.IsSuperuser;

                // bei Doppelklick Assistent wird die Lizenz nur in die DB gesetzt, aber nicht aktiviert. Da muss das hier geprüft werden
                if (User.IsSuperuser && !_chkTaggingEngineVerwenden.Checked &&
                    RegistryAccessor.HKCUReadBool(@"Software\VB and VBA Program Settings\PictureDB\picdb", "TE_Verwenden"))
                {
                    // A licence set by the assistant is only recorded in the registry value
                    // TE_Verwenden. This step mirrors that value into the checkbox, but only for
                    // superusers and only when the checkbox is still unchecked.
                    _chkTaggingEngineVerwenden.Checked = true;
                    _chkTaggingEngineVerwenden.Enabled = true;
                }

                // The checkbox is enabled only while it is checked. The admin can therefore switch
                // the engine off here but never on. Once it is unchecked, it stays disabled until
                // the next activation.
                _chkTaggingEngineVerwenden.Enabled = _chkTaggingEngineVerwenden.Checked;
            }
        }

        /// <summary>
        /// der Dialog wird deaktiviert
        /// </summary>
        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();

                // The link handler is detached together with the flag reset. Links in message
                // boxes shown by other panels then no longer trigger this handler.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;

                _isDialogActive = false;
            }
        }

        /// <summary>
        /// der Klick auf einen Link in einer Meldung im XMessageBox
        /// </summary>
        /// <param name="address">der Aufruf</param>
        /// <param name="eventArgs">die Ereignisdaten</param>
        private static void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            // The address is the visible link text passed to XMessageBox.UserLink, so both strings
            // must match exactly. Setting the result to No closes the box before the panel
            // switches to the manager dialog.
            if (address == "Diagnose und Protokollierung")
            {
                eventArgs.Result = DialogResult.No;
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }

        /// <summary>
        /// Setzt die ToolTips von miveniaTagging
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first keeps the tooltips from being added twice if this method runs
                // again.
                ClearToolTips();

                AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zum Editieren der " + Environment.NewLine + "Lizenzdaten für mivenia Autotagging");

                AdditionalToolTip(_btnReloadKIItems, "Lädt die aktuelle Konfiguration der KI-Begriffe aus der Datenbank");
                AdditionalToolTip(_btnSave, "Speichert die aktuelle Konfiguration der KI-Begriffe für alle Benutzer in der Datenbank");
                AdditionalToolTip(_btnUndo, "verwirft die Änderungen der KI-Begriffe-Aktivierung");
                AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zur Eingabe der Lizenzdaten");
            }
        }

        /// <summary>
        /// die Optionen aus der Datenbank übertragen
        /// </summary>
        /// <param name="user">der Benutzer für den die Settings gelten, 
        /// wenn "" werden die allgemeinen Optionen geladen</param>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The second argument is the default used when no stored value exists. Here that
                // means the engine is off, the confidence is 80, scene images are used, thumbnails
                // are not, and keywords and categories are created on activation.
                setting.SettingHelper.CfgUpdateControl(_chkTaggingEngineVerwenden, "false", user, AppName, CompName);

                setting.SettingHelper.CfgUpdateControl(_txtMinimaleKonfidenz, "80", user, AppName, CompName);
                setting.SettingHelper.CfgUpdateControl(_chkBeiVideosSzenenbilderanalysieren, "true", user, AppName, CompName);
                setting.SettingHelper.CfgUpdateControl(_chkThumbnailsZurAnalyseVerwenden, "false", user, AppName, CompName);
                setting.SettingHelper.CfgUpdateControl(_chkSchlagworteErzeugen, "true", user, AppName, CompName);
                setting.SettingHelper.CfgUpdateControl(_chkKategorienErzeugen, "true", user, AppName, CompName);
            }
        }

        /// <summary>
        /// Hiermit werden die einzelnen Dialoge/Tabs auf dem Dialog registriert 
        /// </summary>
        /// <param name="user">der Benutzer für den die Settings gelten, wenn "" werden die allgemeinen Optionen geladen</param>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The keys registered here, such as TE_Verwenden, are the names under which the
                // values are stored. TE_Verwenden is also the registry value read in
                // ActivatePanel.
                SettingRegistry.Instanz.Register(_chkTaggingEngineVerwenden, "TE_Verwenden",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Hiermit wird die Tagging Engine und damit alle Funktionen zur automatischem Bildbeschriftung eingeschaltet." +
                    "\nZur Verwendung sind eventuell zusätzliche Systemkomponenten erforderlich (.NET und C++ Runtime)." +
                    "\nWenn deaktiviert können KI-Begriffe im Schlagwortbaum entfernt werden." +
                    "\nDie Aktivierung kann ausschließlich im Registrieren-Dialog in mivenia Classic erfolgen",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkBeiVideosSzenenbilderanalysieren,
                    "TE_VideoSzenenbilder",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Wenn dieser Schalter gesetzt ist, werden bei der grafischen Analyse von Videos nicht nur das Vorschaubild," +
                    "\nsondern alle erstellten Szenenbilder zum Video berücksichtigt und die darauf erkannten" +
                    "\nObjekte alle dem Film zugeordnet.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkThumbnailsZurAnalyseVerwenden,
                    "TE_UseThumbnails",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Die grafische Analyse kann auf dem Originalbild oder dessen Vorschaubild erfolgen." +
                    "\nBessere Ergebnisse erzielt man mit den Originalbildern - hierzu ist aber eine" +
                    "\ngeringfügig längere Rechenzeit erforderlich.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkThumbnailsZurAnalyseVerwenden,
                    "TE_UseThumbnails",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Die grafische Analyse kann auf dem Originalbild oder dessen Vorschaubild erfolgen." +
                    "\nBessere Ergebnisse erzielt man mit den Originalbildern - hierzu ist aber eine" +
                    "\ngeringfügig längere Rechenzeit erforderlich.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkSchlagworteErzeugen,
                    "TE_CreateKeywords",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Ist nur für die Erst-Aktivierung der Tagging Engine relevant und hat bei der Nutzung keine Auswirkung." +
                    "\nWenn gewählt, werden im Schlagwortbaum verknüpfte Begriffe angelegt." +
                    "\nKonkrete Beispiele siehe Onlinehilfe.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkKategorienErzeugen,
                    "TE_CreateCategories",
                    com.mivenia.settinginterface.SettingType.Boolean,
                    "Die Option ist nur für die Aktivierung der Tagging Engine relevant." +
                    "\nund hat bei der späteren Nutzung der automatischen Beschriftung keine Auswirkung." +
                    "\nHierbei werden Kategorie angelegt, die den Baum der KI Begriffe definiert.",
                    user, DialogKey, AppName, CompName);

                // The confidence is registered as a number. The Range attribute on the field
                // allows 10 to 100.
                SettingRegistry.Instanz.Register(_txtMinimaleKonfidenz, "TE_Confidence",
                    com.mivenia.settinginterface.SettingType.Number,
                    "Die Konfidenz ist ein Prozentwert (11...100) der die Wahrscheinlichkeit angibt," +
                    "\nwie sicher die Tagging Engine einen erkannten Begriff zum Bild zuordnen kann." +
                    "\nWird für die minimale Konfidenz ein großer Wert eingetragen, werden nur die Begriffe zugeordnet," +
                    "\nbei denen die Tagging Engine sehr sicher ist." +
                    "\nVerwendet man einen kleinen Wert, so liefert die Tagging Engine mehr Vorschläge für Schlagwort, die dann aber nicht unbedngt passen." +
                    "\nDurch die Eingabe des Konfidenzwertes 10 Prozent werden die KI-Begriffe neu aufgebaut.",
                    user, DialogKey, AppName, CompName);
            }
        }

        #endregion

        /// <summary>
        /// gibt die Bezeichnung des Dialog
        /// </summary>
        /// <returns>die Bezeichnung</returns>
        public override string ToString()
        {
            return "Option Autotagging";
        }

        /// <summary>
        /// Wechsel zum Lizenz-Dialog
        /// </summary>
        /// <param name="sender">das Objekt das das Event ausgelöst hat</param>
        /// <param name="e">die Mausargumente</param>
        private void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Passing -1 leaves the target dialog's tab selection to GotoDialog.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Licenses_miveniaTagging), 
                    -1);
            }
        }

        /// <summary>
        /// KI-Liste neu aufbauen
        /// </summary>
        /// <param name="sender">das sendende Objekt</param>
        /// <param name="e">die Ereignisargumente</param>
        private void BtnReloadKiItemsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The sand timer and suspension stay in place until the tree has been refilled and
                // the snapshot taken.
                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    // sonst löst das Klicken den Selected-Code des Trees aus
                    _treeKI.NodeMouseClick -= OnNodeMouseClick;

                    // The snapshot must be taken after the refill. It then matches the database
                    // state, and HasChanged and the save comparison measure only the edits made
                    // since this point.
                    GetKITree(_treeKI);
                    _treeKI.GetDictionary(ref _snapShotKiBegriffe); // für den vergleich bei speichern

                    // hier wieder aktivieren
                    _treeKI.NodeMouseClick += OnNodeMouseClick;

                    // Non-superusers may still look at the tree after a reload, but they cannot
                    // change it.
                    _treeKI.Enabled = User.IsSuperuser;
                }
            }
        }

        /// <summary>
        /// wird bei Check oder uncheck ausgelöst, aber nicht, wenn man im Baum den NODE anwählt
        /// </summary>
        /// <param name="sender">der Sendende</param>
        /// <param name="e">Parameter</param>
        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Save is enabled only when undo is, so both buttons appear and disappear
                // together. With no difference from the snapshot, neither button is enabled.
                _btnUndo.Enabled = _treeKI.HasChanged(_snapShotKiBegriffe) && User.IsSuperuser;
                _btnSave.Enabled = _btnUndo.Enabled && User.IsSuperuser;

                // The warning appears for every non-superuser click, whether or not anything
                // changed.
                _lblSaveWarning.Visible = !User.IsSuperuser;
            }
        }

        /// <summary>
        /// gibt einen TreeView mit allen globalen KI-Begriffen zurück.
        /// Alle aktiven sind Checked
        /// </summary>
        /// <param name="tree">holt die Bäume</param>
        public static void GetKITree(TreeView tree)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The tree is cleared first. This discards the design-time sample nodes and any
                // earlier load, so a reload never duplicates nodes.
                tree.Nodes.Clear();

                // The root itself is not added to the tree; only its direct subnodes become
                // top-level entries.
                Node<string> node = new Node<string>(":KI"); // fügt alle Begriffe, die mit :KI beginnen ein.

                core.Core.FillKeywords(node);

                foreach (Node<string> nd in node.SubNodes)
                {
                    com.mivenia.telvoBex.commondialog.TreeViewHelper.FillTree(ref tree, nd);
                }

                // und checked auf aktiv setzen:
                foreach (string actItem in core.Core.GetKIItems(true))
                {
                    // Checking happens after the whole tree is built, so every active term already
                    // has a node to find. Terms without a node are left to CheckNode.
                    tree.CheckNode(actItem, true, false);
                }
            }
        }

        /// <summary>
        /// KI-Begriffe aktualisieren
        /// </summary>
        /// <param name="tree">der Baum mit dem gesetzen Checks</param>
        /// <param name="snapShot">der Snapshot mit dem Zustand davor</param>
        /// <param name="countChanged">die Anzahl der modifizierten Elemente</param>
        /// <param name="activated">anzahl der aktivierten Items</param>
        /// <param name="deactivated">anzahl der deaktivierten Items</param>
        /// <returns>true wenn erfolgreich</returns>
        public static bool UpdateKIBegriffActivation(TreeView tree, Dictionary<string, bool> snapShot,
            out int countChanged, out int activated, out int deactivated)
        {
            using (LogManager.GetTracer(Logger))
            {
                // All three counters are assigned first, because C# requires out parameters to be
                // set on every return path, including the early failure return.
                activated = deactivated = countChanged = 0;

                List<TreeNode> termNodes = new List<TreeNode>(); // alle Terme

                tree.GetList(ref termNodes);

                foreach (TreeNode node in termNodes)
                {
                    // Nodes whose text starts with ":KI" are display groupings and are never sent
                    // to ActivateKIBegriff.
                    if (node.Text.StartsWith(":KI"))
                    {
                        continue; // für die Anzeige wurde ":KI" davorgesetzt
                    }

                    // wenn der alte Item/Status vorhanden und unverändert ist
                    if (snapShot.ContainsKey(node.Text) && 
                        snapShot[node.Text] == node.Checked)
                    {
                        // A term missing from the snapshot counts as changed and is written. So is
                        // a term whose check state differs from the snapshot.
                        continue; // nicht geändert
                    }

                    // KI-Schlagwort aktiv/nicht aktiv setzen
                    if (!core.Core.ActivateKIBegriff(node.Text, node.Checked))
                    {
                        // Terms written before the failure stay changed in the database. The out
                        // counters then hold only what succeeded up to this point.
                        return false;
                    }

                    if (node.Checked)
                    {
                        activated++;
                    }
                    else
                    {
                        deactivated++;
                    }

                    // For example, three terms newly checked and two unchecked give changed 5,
                    // activated 3 and deactivated 2. Unchanged terms are not counted.
                    countChanged++;
                }

                return true;
            }
        }

        /// <summary>
        /// KI-Begriffe speichern
        /// </summary>
        /// <param name="sender">das sendende Objekt</param>
        /// <param name="e">die Ereignisargumente</param>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // On failure no new snapshot is taken. Terms that were already written therefore
                // still differ from the old snapshot and would be written again on the next save.
                if (!UpdateKIBegriffActivation(_treeKI, 
                    _snapShotKiBegriffe, out int changed, out int activated, out int deactivated))
                {
                    XMessageBox.Show("Die KI Begriffe konnten nicht alle aktiviert werden. " +
                                     Environment.NewLine +
                                     Environment.NewLine +
                                     "bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") + " die aufgetretenen Probleme " + Environment.NewLine + "und versuchen es ggf. erneut.",
                        "mivenia Autotagging Begriffe",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, false);

                    return;
                }

                XMessageBox.Show(string.Format("Es wurden {0} KI Begriffe erfolgreich angepasst: " +
                                               "{1} aktiviert, {2} deaktiviert. ", 
                                                changed, activated, deactivated),
                                "mivenia Autotagging Begriffe",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, false);

                // neuer Snapshot
                _treeKI.GetDictionary(ref _snapShotKiBegriffe);
                // After a successful save the new snapshot equals the tree, so there is nothing
                // left to save or undo.
                _btnUndo.Enabled = _btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Änderungen der KI_Begriffe verwerfen
        /// </summary> 
        /// <param name="sender">das sendende Objekt</param>
        /// <param name="e">die Ereignisdaten</param>
        private void BtnUndoClick(object sender, EventArgs e)
        {
            // Undo reloads the activation state from the database, discarding unsaved checks. The
            // event arguments are null because the reload handler does not use them.
            using (LogManager.GetTracer(Logger))
            {
                // Refresh = Zustand beim letzten Laden des Dialogs wird wiederhergestellt
                BtnReloadKiItemsClick(this, null);
            }
        }
    }
}

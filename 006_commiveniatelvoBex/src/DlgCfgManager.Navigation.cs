/*
 * Handles navigation in the settings form. It embeds the chosen setting panel in
 * splitContainer1.Panel1, keeps the change counters and toolbar state current, switches the user
 * whose settings are loaded, reads .cfg files, and copies and pastes settings through the
 * in-memory map _mapSettings. Control flows from the tree: OnTreeBeforeSelect may veto leaving the
 * current panel, OnTreeAfterSelect calls ShowSettingPanelDialog, and that ends in
 * OnSettingChanged, which recomputes every button and status item from the counts. The shared
 * state is _openedPanels, CurrentDialog, _mapSettings, DestinationUser(s) and the text of
 * _tsCurrentScopeUser, which is itself the current scope user. User switches and the multi-user
 * save reload every opened panel from the database before touching it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Windows.Forms;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.settinginterface;
using com.mivenia.user;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.core;
using com.mivenia.constants;
using System.Net.NetworkInformation;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.details;
using com.mivenia.telvoBex.commondialog;

namespace com.mivenia.telvoBex {
	public partial class DlgCfgManager : Form {
        /// <summary>
        /// Scans a snapshot of _openedPanels made by ToList and returns the first panel whose
        /// DialogKey equals name, or null when no opened panel matches.
        /// </summary>
        SettingPanelBase FindDialog(string name) {
            using (LogManager.GetTracer(Logger)) {
                foreach (var sb in _openedPanels.ToList()) {
                    if (sb.DialogKey == name) {
                        return sb;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the caption from the ancestor chain but leaves out the top-level node, because a
        /// node without a parent yields an empty string. For root "A" &gt; "B" &gt; "C", C gives "B
        /// - C", B gives "B" and A gives "". A null node also gives "".
        /// </summary>
        private static string GetDialogCaption(TreeNode node) {
            using (LogManager.GetTracer(Logger)) {
                if (node == null || node.Parent == null) {
                    return string.Empty;
                }
                var left = GetDialogCaption(node.Parent);
                var right = node.Text;
                return (String.IsNullOrEmpty(left) ? right : left + " - " + right);
            }
        }

        /// <summary>
        /// Removes the handler before adding it, so calling this more than once still leaves one
        /// subscription per setting. Registry entries that are not Setting instances are skipped.
        /// </summary>
        public void RegisterSettingsChangeEvents() {
            using (LogManager.GetTracer(Logger)) {
                foreach (var i in SettingRegistry.Instanz.GetSettings()) {
                    if (i is Setting s) {
                        s.SettingChanged -= OnSettingChanged;
                        s.SettingChanged += OnSettingChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Detaches OnSettingChanged from every Setting in the registry. Removing a handler that
        /// was never attached does nothing, so this is harmless to repeat.
        /// </summary>
        public void UnRegisterSettingsChangeEvents() {
            using (LogManager.GetTracer(Logger)) {
                foreach (var i in SettingRegistry.Instanz.GetSettings()) {
                    if (i is Setting s) {
                        s.SettingChanged -= OnSettingChanged;
                    }
                }
            }
        }

        /// <summary>
        /// The setting argument is not read; callers pass null just to refresh the form.
        /// CurrentDialog is dereferenced at once, so a panel must already be current.
        /// </summary>
        public void OnSettingChanged(ISetting setting) {
            using (LogManager.GetTracer(Logger)) {
                // Panels that need no buttons hide the button area (Panel2). Only
                // "Cockpit_Overview" then gets the lighter ControlLight background.
                if (!SettingPanelBase.ButtonsRequired(CurrentDialog.DialogKey)) {
                    splitContainer1.Panel2.Visible = false;
                    splitContainer1.BackColor =
                        CurrentDialog.DialogKey == "Cockpit_Overview" ? SystemColors.ControlLight : SystemColors.Control;
                } else {
                    splitContainer1.BackColor = SystemColors.Control;
                    splitContainer1.Panel2.Visible = true;
                }

                // Count to label: 0 gives an empty label, 1 gives the singular form, and any other
                // value n gives "n Änderungen", e.g. 3 gives "3 Änderungen".
                int cnt2 = CurrentDialog.CountChanges;
                switch (cnt2) {
                    case 0:
                        _lblPanelCountChanges.Text = "";
                        break;
                    case 1:
                        _lblPanelCountChanges.Text = "1 Änderung";
                        break;
                    default:
                        _lblPanelCountChanges.Text = cnt2.ToString() + " Änderungen";
                        break;
                }

                _btnPanelSave.Enabled = cnt2 > 0;
                _lblPanelCountChanges.Enabled =
                    cnt2 > 0;
                // This overrides the undo visibility that ShowSettingPanelDialog set from the
                // settings count, so undo ends up visible only while the panel has changes.
                _btnPanelUndo.Visible = cnt2 > 0;
                // The edit-details link needs both pending changes and a visible defaults button.
                // ShowSettingPanelDialog shows that button only for panels with settings.
                _llPanelEditDetails.Visible = cnt2 > 0 && _btnPanelSetDefaults.Visible;

                _btnPanelCopyChanges.Enabled = cnt2 > 0;

                int countAll =
                    CountAllProtectedSettings;
                int cAll = CountAllChanges;
                int cAllD = CountChangedDialogs;

                _tsAllChangedSettings.ToolTipText = cAll + " Änderungen auf " + cAllD + " Dialogen";
                _tsAllChangedSettings.Text = (cAll > 0
                    ? cAll + " Änderungen - " + cAllD + " Dialoge"
                    : "");
                _tsAllChangedSettings.Visible = !string.IsNullOrEmpty(_tsAllChangedSettings.Text);
                _tsGlobalUndo.Enabled = cAll > 0;

                // The lock item shows the protected-settings total formatted with the invariant
                // culture, e.g. "4 geschützt". It is hidden and emptied when the total is 0.
                if (countAll > 0) {
                    _tsLock.Visible = true;
                    _tsLock.Text = countAll.ToString(CultureInfo.InvariantCulture) + " geschützt";
                    _tsLock.ToolTipText = countAll.ToString(CultureInfo.InvariantCulture) + " geschützte Einstellungen";
                } else {
                    _tsLock.Visible = false;
                    _tsLock.Text = string.Empty;
                    _tsLock.ToolTipText = string.Empty;
                }

                // Global save and copy stay enabled with no changes as long as more than one
                // destination user is chosen, so the same settings can still be pushed to several
                // users.
                _tsGlobalCopyChanges.Enabled = _tsGlobalSave.Enabled = cAll > 0 || CountDestinationUsers > 1;
                EnableClipboard();
            }
        }

        /// <summary>
        /// Static access through the singleton Instanz, so panels can toggle the save button
        /// without a reference to the form.
        /// </summary>
        public static void EnablePanelSave(bool enabled) {
            using (LogManager.GetTracer(Logger)) {
                Instanz._btnPanelSave.Enabled = enabled;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search on Name rather than Text. The start node is tested before
        /// its children, and the first match found is returned, or null.
        /// </summary>
        private static TreeNode FindNodeByNameInTree(TreeNode nStart, string name) {
            using (LogManager.GetTracer(Logger)) {
                if (nStart.Name == name) {
                    return nStart;
                }

                foreach (TreeNode n in nStart.Nodes) {
                    TreeNode ret = FindNodeByNameInTree(n, name);
                    if (ret != null) {
                        return ret;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Runs the subtree search on each top-level node in order and stops at the first hit.
        /// Nodes deeper in an earlier root win over later roots.
        /// </summary>
        private static TreeNode FindNodeByName(IEnumerable collection, string name) {
            using (LogManager.GetTracer(Logger)) {
                foreach (TreeNode n in collection) {
                    TreeNode ret = FindNodeByNameInTree(n, name);
                    if (ret != null) {
                        return ret;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Compares Text, not Name, and renames every node in the subtree whose text equals
        /// nameOld, not just the first. Equal old and new names return at once.
        /// </summary>
        private static void UpdateNodeName(TreeNode nStart, string nameOld, string nameNew) {
            using (LogManager.GetTracer(Logger)) {
                if (nameOld == nameNew) {
                    return;
                }

                if (nStart.Text == nameOld) {
                    nStart.Text = nameNew;
                }

                foreach (TreeNode n in nStart.Nodes) {
                    UpdateNodeName(n, nameOld, nameNew);
                }
            }
        }

        /// <summary>
        /// When another node is selected and a node with this name exists, setting SelectedNode
        /// raises AfterSelect, which re-enters this method. SelectedNode.Name then equals name, so
        /// that call skips this branch and does the actual display. If BeforeSelect cancels, the
        /// selection stays and this call just returns.
        /// </summary>
        public void ShowSettingPanelDialog(string name, int tabNumber = -1) {
            using (LogManager.GetTracer(Logger)) {
                if (_treeSettings.SelectedNode != null && _treeSettings.SelectedNode.Name != name) {
                    var ret = FindNodeByName(_treeSettings.Nodes, name);
                    if (ret != null) {
                        _treeSettings.SelectedNode = ret;
                        // AfterSelect shows the panel without a tab, so the tab asked for is switched to here.
                        if (CurrentDialog is ISettingPanelTabBase tab && CurrentDialog.Constant == name && tabNumber > -1) tab.SwitchToTabNumber(tabNumber);
                        return;
                    }
                }

                // The old panel is passivated and taken out of Panel1 before the new one is
                // fetched. This happens even when the lookup that follows returns null.
                Logger.DebugFormat("Wechsel zu Dialog: '{0}'", name);
                _lblPanelCountChanges.Text = string.Empty;
                if (CurrentDialog != null) {
                    CurrentDialog.PassivatePanel();
                    splitContainer1.Panel1.Controls.Remove(CurrentDialog);
                }

                _lblDialogCaption.Text = GetDialogCaption(_treeSettings.SelectedNode);
                // A null panel hides the panel buttons and stops here, leaving Panel1 empty.
                var cUser = GetSettingPanel(name, out bool _);
                if (cUser == null) {
                    _btnPanelSetDefaults.Visible = false;
                    _llPanelEditDetails.Visible = false;
                    _btnPanelUndo.Visible = false;
                    return;
                }

                // The panel stays hidden and layout is suspended while it is docked and sized, and
                // both are resumed only at the end, after all properties are set.
                cUser.Hide();
                SuspendLayout();
                cUser.SuspendLayout();
                CurrentDialog = cUser;
                // Recorded in the history only now: its change event (OnDialogManagerDialogChanged)
                // then finds this panel current and does not show it a second time.
                Dialogmanager.Instanz.ShowDialog(name);
                // The tab is switched before ActivatePanel, so the panel is activated on the
                // requested tab; -1 keeps its current tab.
                if (CurrentDialog is ISettingPanelTabBase iTab && tabNumber > -1) {
                    iTab.SwitchToTabNumber(tabNumber);
                }

                CurrentDialog.ActivatePanel();
                _lblDialogCaption.Visible = true;

                // A panel with no settings hides the defaults and undo buttons. OnSettingChanged,
                // called below, then narrows undo further to panels with pending changes.
                int countPanelSettings = CurrentDialog.CountSettings;
                _btnPanelSetDefaults.Visible = countPanelSettings > 0;
                _btnPanelUndo.Visible = countPanelSettings > 0;

                CurrentDialog.HighlightProtection(HighlightProtection);
                CurrentDialog.HighlightChanges(HighlightChanges);
                OnSettingChanged(null);
                UpdateTooltips();
                // The panel is a Form embedded as a child control. TopLevel must be false before
                // Parent is assigned, or WinForms rejects the parenting; Dock Fill then makes it
                // track Panel1's size.
                cUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                cUser.Dock = DockStyle.Fill;
                cUser.AutoScaleMode = AutoScaleMode.Inherit;
                cUser.FormBorderStyle = FormBorderStyle.None;
                cUser.Size = splitContainer1.Panel1.Size;
                cUser.TopLevel = false;
                cUser.Parent = splitContainer1.Panel1;
                cUser.Enabled = true;
                cUser.Show();
                cUser.ResumeLayout();
                ResumeLayout();
            }
        }

		/// <summary>
		/// Looking for unusual settings needs every dialog loaded. Otherwise only an explanatory
		/// message is shown and nothing else happens.
		/// </summary>
		void TsShowUnusualSettingsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!IsLoadedCompletely) {
                    XMessageBox.Show(
                        "Zur Anzeige von ungewöhnlich belegten Einstellungen, muss mivenia Cockpit vollständig geladen sein. " +
                        Environment.NewLine + Environment.NewLine +
                        "Bitte starten Sie Cockpit erneut, mit der Angabe alle Dialoge vorab zu laden" + Environment.NewLine +
                        "und versuchen es anschließend erneut.", "Ungewöhnliche Einstellungen nicht verfügbar",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                    return;
                }

                DlgUnusualSettings.EditUnusualSettingDetails(this);
            }
        }

		/// <summary>
		/// Always shows the selected node's panel without a tab request. ShowSettingPanelDialog
		/// switches tabs itself when it caused this selection.
		/// </summary>
		void OnTreeAfterSelect(object sender, TreeViewEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                ShowSettingPanelDialog(_treeSettings.SelectedNode.Name, -1);
            }
        }

        /// <summary>
        /// Cancelling here keeps the old selection, and AfterSelect does not fire, when the current
        /// panel refuses to be passivated. With no current panel, every selection is allowed.
        /// </summary>
        void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (CurrentDialog == null) {
                    return;
                }

                if (!CurrentDialog.CanPassivatePanel()) {
                    e.Cancel = true;
                }
            }
        }

        void OnCloseApp(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                Close();
            }
        }

        /// <summary>
        /// Returns true when there are no unsaved changes. With changes in multi-user mode it
        /// returns true only on Yes (go on and pick several target users); No and Cancel both
        /// return false. Without multi-user mode, changes always give false after an info box.
        /// </summary>
        private bool ShowUnsavedDataWarning() {
            using (LogManager.GetTracer(Logger)) {
                int cAllD = CountAllChanges;
                if (cAllD > 0) {
                    if (MultiUserUpdate) {
                        if (XMessageBox.Show(
                                "Es liegen ungespeicherte Änderungen vor." + Environment.NewLine +
                                "Derzeit sind " + cAllD +
                                " Einstellungs-Änderungen ungespeichert." +
                                Environment.NewLine + Environment.NewLine +
                                "Sie können die Änderungen oder alle Einstellungen auf mehrere Anwender übertragen." +
                                Environment.NewLine +
                                "Dazu können zusätzlich zu " + CurrentUserInScope +
                                " weitere Ziel-Anwender ausgewählt werden." + Environment.NewLine +
                                "Zum Wechsel zu EINEM anderen Anwender müssten die Änderungen zunächst gespeichert " +
                                Environment.NewLine + "oder verworfen werden." +
                                Environment.NewLine + Environment.NewLine +
                                "Bitte speichern oder verwerfen Sie die Änderungen oder wählen Sie nun mehrere Zielanwender aus." +
                                Environment.NewLine + Environment.NewLine +
                                "Möchten Sie mehrere Zielanwender auswählen?", "Ungespeicherte Änderungen",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") !=
                            DialogResult.Yes) {
                            return false; // Cancel
                        }
                    } else {
                        XMessageBox.Show("Es liegen Änderungen vor, die noch nicht gespeichert sind." +
                                         Environment.NewLine +
                                         "Derzeit gibt es " + cAllD + " ungespeicherte Änderungen." +
                                         Environment.NewLine + Environment.NewLine +
                                         "Bitte speichern oder verwerfen Sie die Änderungen und versuchen es erneut.",
                            "Ungespeicherte Änderungen",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false; // Cancel
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Reloads each opened panel from the database for newUser and accepts the loaded values as
        /// the current state. The scope label is set inside the loop, so it changes only when at
        /// least one panel is open.
        /// </summary>
        private void SwitchToUser(string newUser) {
            using (LogManager.GetTracer(Logger)) {
                foreach (SettingPanelBase sb in _openedPanels.ToList()) {
                    _tsCurrentScopeUser.Text = newUser;
                    sb.LoadSettingsFromDatabase(newUser);
                    sb.AcceptChanges();
                }

                UpdateTooltips();
            }
        }

        /// <summary>
        /// The scope user is not kept in a field; it is read back from the status-strip label that
        /// SwitchToUser writes.
        /// </summary>
        public string CurrentUserInScope => _tsCurrentScopeUser.Text;

		/// <summary>
		/// Superusers only. The unsaved-data check must pass and the picker must return a non-empty
		/// name before DestinationUser is set and the panels are reloaded.
		/// </summary>
		void TsCurrentScopeUserClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!User.IsSuperuser) {
                    return;
                }

                if (!ShowUnsavedDataWarning()) {
                    return;
                }

                string newUser = DlgSelectTree.SelectClassicUser();
                if (String.IsNullOrEmpty(newUser)) {
                    return;
                }

                DestinationUser = newUser;
                SwitchToUser(newUser);
            }
        }

		/// <summary>
		/// Multi-user mode: the picker returns a ';'-separated string and empty entries are
		/// dropped, so "a;;b" gives 2 users. Pending changes are allowed only if the current scope
		/// user is among the targets. Single-user mode with changes only logs a warning and
		/// returns.
		/// </summary>
		void LlCurrentUserLinkClicked(object sender, EventArgs e) {
            if (!User.IsSuperuser) {
                return;
            }

            using (Suspender.Suspend(ActiveWindow)) {
                using (LogManager.GetTracer(Logger)) {
                    if (!ShowUnsavedDataWarning()) {
                        return;
                    }

                    if (MultiUserUpdate) {
                        IEnumerable<string> list = DlgSelectTree.SelectClassicUsers().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        int selCount = list.Count();
                        if (list == null || selCount == 0) {
                            return;
                        }

                        if (CountAllChanges != 0 && !list.Contains(CurrentUserInScope)) {
                            XMessageBox.Show("Es liegen Änderungen vor, die noch nicht gespeichert sind." +
                                             Environment.NewLine +
                                             "Derzeit gibt es " + CountAllChanges + " ungespeicherte Änderungen." +
                                             Environment.NewLine + Environment.NewLine +
                                             "Als Zieluser wurde " + _tsCurrentScopeUser.Text +
                                             " nicht ausgewählt." + Environment.NewLine + Environment.NewLine +
                                             "Bitte speichern oder verwerfen Sie die Änderungen oder wählen Sie eine " +
                                             Environment.NewLine +
                                             "Gruppe von Zielusern inkl. " + CurrentUserInScope +
                                             " aus und versuchen es erneut.", "Ungespeicherte Änderungen",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        DestinationUsers = list;
                        // Only when exactly one target is left and DestinationUser differs from
                        // the scope user are the panels reloaded for the first destination user.
                        // Several targets keep the current scope user loaded.
                        if (DestinationUsers.Count() == 1 && DestinationUser != CurrentUserInScope) {
                            SwitchToUser(_destinationUsers[0]);
                        }
                    } else {
                        if (CountAllChanges != 0) {
                            Logger.WarnFormat("Der Benutzer kann nicht gewechselt werden, wenn Änderungen vorliegen.");
                            return;
                        }

                        string userNew = DlgSelectTree.SelectClassicUser();
                        if (!string.IsNullOrEmpty(userNew)) {
                            DestinationUser = userNew;
                            SwitchToUser(userNew);
                        }
                    }
                }
            }

            // Reached only when none of the early returns above fired. It refreshes the counters
            // and the global save/copy state, which depends on the number of destination users.
            OnSettingChanged(null);
        }

		void BtnSetDefaultsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CurrentDialog.SetDefaultValues();
            }
        }

		void BtnPanelLockSettingsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                DlgPanelDetails.EditSettingDetails(CurrentDialog, true, true);
            }
        }

		void BtnUndoPanelClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CurrentDialog.UndoChanges();
            }
        }

        /// <summary>
        /// Unsaved changes must be cleared first. Each file is read by ReadConfiguration, and the
        /// totals are reported in a message box.
        /// </summary>
        void BtnLoadSettingsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!ShowUnsavedDataWarning()) {
                    return;
                }

                var ofd = new OpenFileDialog {Filter = "CFG Dateien (*.cfg)|*.cfg|Alle Dateien (*.*)|*.*", Multiselect = false};
                if (ofd.ShowDialog() == DialogResult.OK) {
                    int count = ReadConfiguration(ofd.FileName, out int changedItems);
                    XMessageBox.Show($"Es wurden {count} Einstellungen gelesen und {changedItems} Änderungen durchgeführt.", 
                        "Änderungen eingelesen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Reads the file as UTF-8, one line at a time, and hands each line to
        /// Setting.ReadConfiguration. cnt counts accepted lines and changedItems counts those that
        /// changed a value, e.g. 10 lines with 7 accepted and 2 changed return 7 and set
        /// changedItems to 2. Errors opening the file are not caught here.
        /// </summary>
        private static int ReadConfiguration(string fileName, out int changedItems) {
            using (LogManager.GetTracer(Logger)) {
                int cnt = 0;
                changedItems = 0;
                using (FileStream fs = File.OpenRead(fileName)) {
                    using (var reader = new StreamReader(fs, Encoding.UTF8)) {
                        string line;
                        while ((line = reader.ReadLine()) != null) {
                            if (Setting.ReadConfiguration(line, out bool changed)) {
                                cnt = cnt + 1;
                                if (changed)
                                    changedItems++;
                            }
                        }
                    }
                }

                return cnt;
            }
        }

        void TsHelpClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CurrentDialog.OnHelp();
            }
        }

        /// <summary>
        /// Only a right click acts. With unsaved changes it just points out that saving
        /// synchronises automatically. Otherwise SynchSettingsIntoRegistry runs only after the user
        /// confirms with Yes.
        /// </summary>
        void OnTsToggleAdminMouseDown(object sender, MouseEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (e.Button != MouseButtons.Right) {
                    return;
                }

                if (CountAllChanges > 0) {
                    XMessageBox.Show("Es gibt noch ungespeicherte Änderungen" + Environment.NewLine +
                                     "Bitte speichern Sie diese, dann erfolgt die Synchronisierung automatisch.",
                        "Einstellungen mit Client synchronisieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (XMessageBox.Show("Obwohl keine Datenbankseitigen Änderungen vorliegen, können Sie die aktuellen " +
                                     Environment.NewLine + "Daten mit dem Client synchronisieren." +
                                     Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie die Synchronisierung jetzt durchführen?",
                        "Einstellungen mit Client synchronisieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes) {
                    SynchSettingsIntoRegistry();
                }
            }
        }


        /// <summary>
        /// A plain click on the admin item restarts through Program.RunElevated. The right-click
        /// path is handled separately in OnTsToggleAdminMouseDown.
        /// </summary>
        private static void TsToggleAdminClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                Program.RunElevated();
            }
        }

        /// <summary>
        /// The map is cleared first, so the clipboard then holds only the pending changes of the
        /// panels opened now. Entries from an earlier copy do not survive.
        /// </summary>
        void TsCopyChangesClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _mapSettings.Clear();
                foreach (SettingPanelBase sb in _openedPanels.ToList()) {
                    sb.CopyChangesTo(_mapSettings);
                }

                EnableClipboard();
            }
        }

        /// <summary>
        /// Static check against the singleton's map, so panels can ask whether a given setting name
        /// is in the clipboard.
        /// </summary>
        public static bool ContainsSettingInClipboard(string name) {
            using (LogManager.GetTracer(Logger)) {
                return Instanz._mapSettings.ContainsKey(name);
            }
        }

        void TsGlobalCopyClearClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _mapSettings.Clear();
                EnableClipboard();
            }
        }

        /// <summary>
        /// Like TsCopyChangesClick, but each panel copies all of its settings, not just its
        /// changes.
        /// </summary>
        void TsCopyAllClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _mapSettings.Clear();
                foreach (SettingPanelBase sb in _openedPanels.ToList()) {
                    sb.CopyTo(_mapSettings);
                }

                EnableClipboard();
            }
        }

        /// <summary>
        /// Refused, with only a log entry, when more than one destination user is set. A paste for
        /// someone other than the logged-on user (case-insensitive) also flags that user's settings
        /// as changed through Core.
        /// </summary>
        void TsPasteChangesClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (CountDestinationUsers > 1) {
                    Logger.WarnFormat(
                        "Paste auf mehrere Ziel-User wird mit diesem Control nicht unterstützt"
                    );
                    return;
                }

                foreach (SettingPanelBase sb in _openedPanels) {
                    sb.RestoreFrom(_mapSettings);
                }

                if (!DestinationUser.Equals(LoggedOnUser, StringComparison.OrdinalIgnoreCase)) {
                    Core.MarkUserSettingChanged(DestinationUser, true);
                }
            }
        }


        /// <summary>
        /// The panel is passivated while the lookup dialog runs. The finally block reactivates it
        /// even if the lookup throws.
        /// </summary>
        void TsLookupObjectsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                CurrentDialog.PassivatePanel();
                try {
                    DlgLookupId.LookUpItem();
                }
                finally {
                    CurrentDialog.ActivatePanel();
                }
            }
        }


        /// <summary>
        /// Superusers only. Destination users are collected in a HashSet to drop duplicates
        /// (case-sensitive), so "a;b;a" is saved for 2 users.
        /// </summary>
        void TsGlobalPasteAllUsersClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!IsSuperuser) {
                    XMessageBox.Show($"{LoggedOnUser} ist kein Superuser, darum können Einstellungen " +
                                     Environment.NewLine + "nicht für andere User gespeichert werden.",
                        "Einstellungen speichern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Logger.ErrorFormat(
                        "Der aktuell angemeldete User {0} ist kein Superuser, darum darf er auch nicht die Einstellungen von anderen Usern {1} speichern. Verarbeitung wurden abgebrochen.",
                        LoggedOnUser, DestinationUser);
                    return;
                }
                HashSet<string> destUsers = new HashSet<string>();
                foreach (string user in DestinationUsers) {
                    destUsers.Add(user);
                }

                // Settings with local paths in the clipboard: Yes opens the clipboard editor and
                // aborts if any such setting remains, No keeps them and goes on, and Cancel
                // aborts.
                if (DlgAllPanelDetails.ContainsSettingWithLocalPath(_mapSettings)) {
                    var res = XMessageBox.Show(
                        "Es befinden sich Einstellungen mit lokalen Pfaden in der Zwischenablage." +
                        Environment.NewLine + Environment.NewLine +
                        string.Format("Sie sind im Begriff, kopierte Einstellungen für {0} Anwender zu speichern.",
                            DestinationUsers.Count()) + Environment.NewLine + Environment.NewLine +
                        "Die Einstellungen mit lokalen Pfaden könnten bei den Ziel-Anwendern ungültig sein." +
                        Environment.NewLine +
                        "Darum wird empfohlen, diese Einstellungen nicht zu übertragen." + Environment.NewLine +
                        Environment.NewLine + "Wählen Sie " + Environment.NewLine +
                        "\tJA: um die Einstellungen aus der Zwischenablage zu entfernen" + Environment.NewLine +
                        "\tNEIN: um die Einstellungen zu behalten" + Environment.NewLine + Environment.NewLine +
                        "Sollen die Einstellungen aus der Zwischenablage entfernt werden?",
                        "Einstellungen in der Zwischenablage bereinigen",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "");
                    if (res == DialogResult.Yes) {
                        DlgAllPanelDetails.EditSettingDetailsInClipboard(_mapSettings, false, this,
                            CountAllChanges == 0);
                        if (DlgAllPanelDetails.ContainsSettingWithLocalPath(_mapSettings)) {
                            return; // abort
                        }
                    }

                    if (res == DialogResult.Cancel) {
                        return;
                    }
                   
                }
                
                // Confirmation is asked only for more than one user, and anything but Yes aborts.
                // A single user goes straight to saving.
                if (destUsers.Count > 1 && XMessageBox.Show(
                        $"Es werden jetzt Einstellungen für {destUsers.Count} Anwwender gespeichert" +
                        Environment.NewLine + Environment.NewLine +
                        "Hierbei werden alle Einstellungen benutzerspezifisch validiert - " + Environment.NewLine +
                        "das kann je nach Datenbankverbindung zu längerer Wartezeit führen." + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte brechen Sie die langlaufende Verarbeitung nicht ab!" + Environment.NewLine +
                        Environment.NewLine + "Möchten Sie die Einstellungen jetzt übertragen?",
                        "Einstellungen für mehrere Anwender speichern",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
                    return;
                }

                // The wait cursor, the kept progress-message state and both named contexts stay in
                // effect for the whole save loop and are released when it ends, also on the early
                // return.
                using (Suspender.ShowSandTimerAndSuspend(this)) {
                    using (ProgressMessageContext.KeepState(this)) {
                        using (SimpleContext.Define("FilesystemChangesByAdmin")) {
                            using (SimpleContext.Define("SimpleContextSaveOnlyIfInClipboard")) {
                                int cnt1 = destUsers.Count;
                                int cnt2 = _openedPanels.Count;
                                int run1 = 0;
                                // For each user the panels are first reloaded from the database,
                                // then overlaid with the clipboard and saved. The first validation
                                // failure stops everything: users done before it stay saved, later
                                // ones are not touched. Otherwise the panels end up loaded for the
                                // last user processed.
                                foreach (string user in destUsers) {
                                    run1++;
                                    SwitchToUser(user);
                                    int run2 = 0;
                                    foreach (SettingPanelBase sb in _openedPanels.ToList()) {
                                        run2++;
                                        // Progress text per panel and user, e.g. "speichern: X
                                        // [2/5] für u [1/3]" is the second of 5 panels for the
                                        // first of 3 users.
                                        ProgressMessage =
                                            $"speichern: {sb} [{run2}/{cnt2}] für {user} [{run1}/{cnt1}]";
                                        sb.RestoreFrom(_mapSettings);
                                        if (sb.SaveDataForUser(user, true)) {
                                            sb.AcceptChanges();
                                        } else {
                                            ShowValidationErrorMessage();
                                            return; // return to prevent changed saved for other users after one validation fail
                                        }
                                    }

                                    // As in the single paste, only users other than the logged-on
                                    // one (case-insensitive) are flagged as changed through Core.
                                    if (!user.Equals(LoggedOnUser, StringComparison.OrdinalIgnoreCase)) {
                                        Core.MarkUserSettingChanged(user, true);
                                    }
                                }
                            }
                        }
                    }
                }

                // Cleared only after every user was saved. The validation-failure return above
                // skips this line.
                ProgressMessage = string.Empty;
            }
        }
    }
}

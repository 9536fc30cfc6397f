/*
 * Settings panel for managing two kinds of user account, classic and web, that also lists
 * visibility groups. The constructor builds the controls, hands identifiers and the current user
 * to Init, and stores itself in a static field returned by Instanz; when that field is still
 * empty, Instanz first asks the configuration manager to preload the panel. Loading the form fills
 * the group list and both user lists from Core. The create and delete handlers call Core and then
 * reread the user lists, so the lists always show what Core holds afterwards. Link labels open
 * modal matrix dialogs for permissions and group assignment, or switch the settings window to the
 * visibility group panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.matrix;
using com.mivenia.telvoBex.settingpanel.options;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    /// <summary>
    /// Benutzerverwaltung: Classic und Web User anlegen und löschen, ihnen Funktionsrechte und
    /// Sichtbarkeitsgruppen zuweisen (über die drei Matrix-Dialoge)
    /// </summary>
    public class DlgUserManagement : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUserManagement));
        /// <summary>
        /// Holds the most recently constructed panel; it stays null until a constructor has run to
        /// its end.
        /// </summary>
        private static DlgUserManagement _instance;

        /// <summary>
        /// Die Sprachen der Webserver-Einstellung (Anzeigetext) und ihre Kürzel für neue Web User
        /// </summary>
        private static readonly Dictionary<string, string> Sprachen = new Dictionary<string, string>
        {
            {"deutsch", "de"}, {"englisch", "en"}, {"französisch", "fr"}, {"spanisch", "es"}, {"italienisch", "it"}
        };

        private ListBox _lstClassicUser;
        private ListBox _lstWebUser;
        private ListBox _lstSichtbarkeitsgruppen;
        private Button _btnDeleteClassicUser;
        private Button _btnDeleteWebUser;
        private LinkLabel _llClassicPermissions;
        private LinkLabel _llWebPermissions;
        private LinkLabel _llVisibilityGroupMatrix;
        private LinkLabel _llVisibilityGroups;
        private TextBox _txtLogin;
        private TextBox _txtVorname;
        private TextBox _txtNachname;
        private TextBox _txtEmail;
        private Button _btnCreateClassicUser;
        private Button _btnCreateWebUser;

        public DlgUserManagement()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("mivenia_UserManagement", "mivenia", "UserManagement", DlgCfgManager.Instanz.CurrentUser);
                // The lists are filled on Load rather than here, so a preloaded panel reads Core
                // data only when it is first displayed.
                Load += OnLoad;
                HelpTopic = "einstBenutzer.htm";
                UpdateTooltips();
                // Assigned last, after all setup steps: if any earlier step throws, the field
                // stays null and Instanz will try preloading again.
                _instance = this;
            }
        }

        public static DlgUserManagement Instanz
        {
            get
            {
                // With no panel yet, PreloadPanel is asked to build one through the class's panel
                // constant; the field is returned as it stands afterwards, so it is still null if
                // preloading did not construct this class.
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(nameof(DlgUserManagement)));
                }
                return _instance;
            }
        }

        public override IEnumerable<ISetting> Settings
        {
            // User data is written straight to Core by the button handlers, so there is nothing
            // for the framework to save through this panel.
            get
            {
                // The panel stores nothing through ISetting.
                yield break;
            }
        }

        public override string ToString()
        {
            return "Benutzerverwaltung";
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // Tooltips are rebuilt on every activation; UpdateTooltips clears them first, so
                // repeated activations do not stack entries.
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Liest Benutzer und Sichtbarkeitsgruppen neu (nach Änderung der Sichtbarkeitsgruppen)
        /// </summary>
        public void RefreshSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing before refilling keeps repeated refreshes from duplicating entries; the
                // list box is Sorted, so the order shown does not follow Core's order.
                _lstSichtbarkeitsgruppen.Items.Clear();
                foreach (var group in Core.VisibilityGroups)
                {
                    _lstSichtbarkeitsgruppen.Items.Add(group);
                }
                UpdateUsers();
            }
        }

        /// <summary>
        /// Liest die Classic und Web User neu (z.B. nach der ADS Synchronisierung)
        /// </summary>
        public void UpdateUsers()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each list is cleared and refilled on its own, so a failure while reading web
                // users leaves the classic list already up to date.
                _lstClassicUser.Items.Clear();
                foreach (var user in Core.ClassicUsers)
                {
                    _lstClassicUser.Items.Add(user);
                }
                _lstWebUser.Items.Clear();
                foreach (var user in Core.WebUsers)
                {
                    _lstWebUser.Items.Add(user);
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                RefreshSettings();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first makes this method safe to call repeatedly from both the
                // constructor and ActivatePanel.
                ClearToolTips();
                AdditionalToolTip(_btnDeleteClassicUser, "Ausgewählte Classic User löschen");
                AdditionalToolTip(_btnDeleteWebUser, "Ausgewählte Web User löschen");
                AdditionalToolTip(_llClassicPermissions, "Funktionsrechte der Classic User zuweisen");
                AdditionalToolTip(_llWebPermissions, "Funktionsrechte der Web User und App User zuweisen");
                AdditionalToolTip(_llVisibilityGroupMatrix, "Sichtbarkeitsgruppen den Classic und Web Usern zuweisen");
                AdditionalToolTip(_llVisibilityGroups, "Wechsel zur Verwaltung der Sichtbarkeitsgruppen");
                AdditionalToolTip(_btnCreateClassicUser, "Classic User mit dem angegebenen Login anlegen");
                AdditionalToolTip(_btnCreateWebUser,
                                  "Web User mit Login, Vorname, Nachname und Email anlegen." + Environment.NewLine +
                                  "Passwort und Sprache sind die der Webserver-Einstellungen für neue Web User.");
                // The main dialog's tooltips are refreshed after this panel has registered its
                // own.
                MainDialog.UpdateTooltips();
            }
        }

        private void BtnCreateClassicUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Classic logins are trimmed and upper-cased, so " abc " becomes "ABC"; web logins
                // below are only trimmed and keep their case.
                var login = _txtLogin.Text.Trim().ToUpper();
                if (!Core.CreateClassicUser(login))
                {
                    XMessageBox.Show("Der Classic User " + login + " konnte nicht angelegt werden." + Environment.NewLine + "Siehe Diagnose...",
                                     "Benutzer anlegen", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
                    return;
                }
                // The login text is cleared only on success, so after a failure the user can
                // correct the entry instead of retyping it.
                _txtLogin.Text = string.Empty;
                UpdateUsers();
            }
        }

        private void BtnCreateWebUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var login = _txtLogin.Text.Trim();
                string sprache;
                // The setting holds a display name that Sprachen maps to a code: "englisch" gives
                // "en". The lookup is case-sensitive, so "Englisch" or an unlisted name falls back
                // to "de".
                if (!Sprachen.TryGetValue(DlgOptionWebserver.SpracheNeuerWebuser, out sprache))
                {
                    sprache = "de";
                }
                // The password comes from the webserver setting InitialPasswortWebuser, so every
                // web user created here starts with the same initial password.
                if (!Core.CreateWebuser(login, _txtVorname.Text.Trim(), _txtNachname.Text.Trim(), _txtEmail.Text.Trim(),
                                        DlgOptionWebserver.InitialPasswortWebuser, sprache, false, false, false, false))
                {
                    XMessageBox.Show("Der Web User " + login + " konnte nicht angelegt werden." + Environment.NewLine +
                                     "Login, Vorname, Nachname und ein Initial-Passwort in den Webserver-Einstellungen sind erforderlich." + Environment.NewLine +
                                     "Siehe Diagnose...",
                                     "Benutzer anlegen", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
                    return;
                }
                // The chained assignment clears all four fields, but only after a successful
                // creation.
                _txtLogin.Text = _txtVorname.Text = _txtNachname.Text = _txtEmail.Text = string.Empty;
                UpdateUsers();
            }
        }

        private void BtnDeleteClassicUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Core.DeleteClassicUser serves as the delete callback, and its false return is
                // what triggers the summary message.
                DeleteSelectedUsers(_lstClassicUser, Core.DeleteClassicUser);
            }
        }

        private void BtnDeleteWebUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DeleteSelectedUsers(_lstWebUser, Core.DeleteWebuser);
            }
        }

        private void DeleteSelectedUsers(ListBox list, Func<string, bool> delete)
        {
            // Because of the short-circuit ||, the confirmation is asked only when at least one
            // item is selected; an empty selection returns silently.
            if (list.SelectedItems.Count == 0 ||
                XMessageBox.Show("Möchten Sie die ausgewählten Benutzer wirklich löschen?", "Benutzer löschen",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Every selected user is tried, and one message is shown at the end.
            bool error = false;
            // The loop runs before UpdateUsers clears the list; rereading inside the loop would
            // change the collection being enumerated. Each item's ToString is the login that is
            // passed to delete.
            foreach (object user in list.SelectedItems)
            {
                if (!delete(user.ToString()))
                {
                    error = true;
                }
            }
            // The lists are reread even when some deletions failed, so they show which users
            // remain.
            UpdateUsers();
            if (error)
            {
                XMessageBox.Show("Mindestens ein Benutzer konnte nicht entfernt werden." + Environment.NewLine + "Siehe Diagnose...",
                                 "Benutzer löschen", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
            }
        }

        /// <summary>
        /// Zeigt die Rechte-Matrix der Classic oder Web User; Retry einer Matrix wechselt zur anderen.
        /// </summary>
        private static void ShowPermissionMatrix(bool web)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A matrix dialog closed with Retry opens the other kind, and any other result
                // ends the loop. For example: classic, Retry, web, Retry, classic, then OK
                // returns.
                while (true)
                {
                    // The cast gives both branches of the conditional the common type Form; each
                    // dialog is disposed before the next one opens.
                    using (Form dlg = web ? (Form) new DlgWebPermissionMatrix() : new DlgClassicPermissionMatrix())
                    {
                        if (dlg.ShowDialog() != DialogResult.Retry)
                        {
                            return;
                        }
                    }
                    web = !web;
                }
            }
        }

        private void LlClassicPermissionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowPermissionMatrix(false);
        }

        private void LlWebPermissionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowPermissionMatrix(true);
        }

        private void LlVisibilityGroupMatrixLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (var dlg = new DlgVisibilityGroupMatrix())
                {
                    dlg.ShowDialog();
                }
            }
        }

        private void LlVisibilityGroupsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sichtbarkeitsgruppen), -1);
            }
        }

        /// <summary>
        /// Both user lists allow extended multi-selection, which DeleteSelectedUsers depends on;
        /// the group list allows only one selection.
        /// </summary>
        private void InitializeComponent()
        {
            _lstClassicUser = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Sorted = true, Name = "_lstClassicUser" };
            _lstWebUser = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Sorted = true, Name = "_lstWebUser" };
            _lstSichtbarkeitsgruppen = new ListBox { Dock = DockStyle.Fill, Sorted = true, Name = "_lstSichtbarkeitsgruppen" };
            _btnDeleteClassicUser = new Button { Text = "Löschen", AutoSize = true, Name = "_btnDeleteClassicUser" };
            _btnDeleteWebUser = new Button { Text = "Löschen", AutoSize = true, Name = "_btnDeleteWebUser" };
            _llClassicPermissions = new LinkLabel { Text = "Rechte der Classic User verwalten", AutoSize = true, Name = "_llClassicPermissions" };
            _llWebPermissions = new LinkLabel { Text = "Rechte der Web User verwalten", AutoSize = true, Name = "_llWebPermissions" };
            _llVisibilityGroupMatrix = new LinkLabel { Text = "Sichtbarkeitsgruppen zuweisen", AutoSize = true, Name = "_llVisibilityGroupMatrix" };
            _llVisibilityGroups = new LinkLabel { Text = "Sichtbarkeitsgruppen bearbeiten", AutoSize = true, Name = "_llVisibilityGroups" };
            _txtLogin = new TextBox { Width = 140, Name = "_txtLogin" };
            _txtVorname = new TextBox { Width = 140, Name = "_txtVorname" };
            _txtNachname = new TextBox { Width = 140, Name = "_txtNachname" };
            _txtEmail = new TextBox { Width = 200, Name = "_txtEmail" };
            _btnCreateClassicUser = new Button { Text = "Classic User anlegen", AutoSize = true, Name = "_btnCreateClassicUser" };
            _btnCreateWebUser = new Button { Text = "Web User anlegen", AutoSize = true, Name = "_btnCreateWebUser" };

            _btnDeleteClassicUser.Click += BtnDeleteClassicUserClick;
            _btnDeleteWebUser.Click += BtnDeleteWebUserClick;
            _btnCreateClassicUser.Click += BtnCreateClassicUserClick;
            _btnCreateWebUser.Click += BtnCreateWebUserClick;
            _llClassicPermissions.LinkClicked += LlClassicPermissionsLinkClicked;
            _llWebPermissions.LinkClicked += LlWebPermissionsLinkClicked;
            _llVisibilityGroupMatrix.LinkClicked += LlVisibilityGroupMatrixLinkClicked;
            _llVisibilityGroups.LinkClicked += LlVisibilityGroupsLinkClicked;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            table.Controls.Add(UserGroup("Classic User", _lstClassicUser, _btnDeleteClassicUser, _llClassicPermissions), 0, 0);
            table.Controls.Add(UserGroup("Web User", _lstWebUser, _btnDeleteWebUser, _llWebPermissions), 1, 0);
            table.Controls.Add(UserGroup("Sichtbarkeitsgruppen", _lstSichtbarkeitsgruppen, _llVisibilityGroupMatrix, _llVisibilityGroups), 2, 0);

            var neu = new FlowLayoutPanel { Dock = DockStyle.Fill };
            neu.Controls.AddRange(new Control[]
            {
                FieldLabel("Login"), _txtLogin, FieldLabel("Vorname"), _txtVorname, FieldLabel("Nachname"), _txtNachname,
                FieldLabel("Email"), _txtEmail, _btnCreateClassicUser, _btnCreateWebUser
            });
            var groupNeu = new GroupBox { Text = "Neuer Benutzer", Dock = DockStyle.Fill };
            groupNeu.Controls.Add(neu);
            table.Controls.Add(groupNeu, 0, 1);
            table.SetColumnSpan(groupNeu, 3);

            SuspendLayout();
            Controls.Add(table);
            ClientSize = new System.Drawing.Size(640, 420);
            Name = "DlgUserManagement";
            Text = "Benutzerverwaltung";
            ResumeLayout(false);
        }

        /// <summary>
        /// Builds a group box whose list fills the space above the given controls, which are
        /// stacked top-down along the bottom edge.
        /// </summary>
        private static GroupBox UserGroup(string title, ListBox list, params Control[] below)
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            buttons.Controls.AddRange(below);
            var group = new GroupBox { Text = title, Dock = DockStyle.Fill };
            group.Controls.Add(list);
            // The list is added before the bottom-docked panel. WinForms docks the last-added
            // control first, so the panel claims its strip and the Fill list takes the rest;
            // swapping these two adds would let the list cover the panel.
            group.Controls.Add(buttons);
            return group;
        }

        private static Label FieldLabel(string text)
        {
            // The top margin of 7 moves the label down so its text lines up with the text box
            // beside it in the flow panel.
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
        }
    }
}

/*
 * A modal dialog that creates a directory group or edits an existing one, reading and writing its
 * description, scope, a signature attribute and its member list through AdsManager for the domain
 * held in the static _domain. The static TryCreateGroup and EditGroup set that domain, open the
 * dialog with a name and report whether it ended with OK. On load, an existing group is read by
 * ReloadGruop, which switches the form from create mode (OK button) to update mode (update button,
 * scope locked, add button enabled). The hidden _txtSignature label holds the signature string.
 * Once the form has loaded, each change to that label re-evaluates _updateSignature, which decides
 * whether the link creates or updates a signature and whether members may be added or removed.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
    /// <summary>
    /// Both constructors are protected, so callers go through the static entry points, which set
    /// _domain before building an instance.
    /// </summary>
    public class DlgAdsGroup : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdsGroup));
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// Shared by every instance. TryCreateGroup and EditGroup set it just before a dialog is
        /// built, every AdsManager.Instanz call here receives it, and it holds whichever domain was
        /// set last.
        /// </summary>
        private static string _domain;

        private IContainer components;
        private Label label1;
        private TextBox _txtGroupName;
        private Label label2;
        private TextBox _txtDescription;
        private GroupBox _groupScope;
        private RadioButton _rdUniversal;
        private RadioButton _rdGlobal;
        private RadioButton _rdLokal;
        private Button _btnOK;
        private Button _btnCancel;
        private Button _btnReload;
        private Button _btnUpdate;
        private Label label3;
        /// <summary>
        /// Never visible: the label is hidden and only stores the signature text. The security link
        /// and ReloadGruop write this text, and OK and update save it to the group attribute.
        /// </summary>
        private Label _txtSignature;
        private LinkLabel _llConfigureSecurity;
        private ListBox _lstGroupUsers;
        private Label label4;
        private Button _btnAddUserToGroup;
        private Button _btnRemoveUserFromGroup;

        /// <summary>
        /// Leaves GroupName null, so OnLoad returns before any directory lookup.
        /// </summary>
        protected DlgAdsGroup()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }
        /// <summary>
        /// GroupName is set before the Load handler runs, so OnLoad can check whether a group of
        /// that name already exists; the text box shows the same name for editing.
        /// </summary>
        protected DlgAdsGroup(string newGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                GroupName = newGroup;
                KeyDown += OnKeyDown;
                Load += OnLoad;
                _txtGroupName.Text = newGroup;
            }
        }

        /// <summary>
        /// True only when the signature label text starts with "mivenia". It picks between
        /// creating and updating a signature, and it gates adding and removing members.
        /// </summary>
        private bool _updateSignature;

        /// <summary>
        /// For example, an empty label yields false and the create link text, and a label beginning
        /// with the expected prefix yields true and the adjust link text. Any other text, even
        /// non-empty, counts as having no signature.
        /// </summary>
        private void OnSignatureChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_txtSignature.Text) || !_txtSignature.Text.StartsWith("mivenia"))
                {
                    _updateSignature = false;
                    _llConfigureSecurity.Text = "anlegen...";
                }
                else
                {
                    _updateSignature = true;
                    _llConfigureSecurity.Text = "anpassen...";
                }
            }
        }

        private void OnTxtSignatureTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnSignatureChanged();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _groupScope.Enabled = true;

                // Subscribed on load, so changes to the label before load don't run the handler;
                // the explicit call below sets the initial state instead.
                _txtSignature.TextChanged += OnTxtSignatureTextChanged;

                UpdateTooltips();

                OnSignatureChanged();
                // A dialog opened without a name stays in create mode.
                if (string.IsNullOrEmpty(GroupName))
                    return;

                // An unknown name also stays in create mode with the name prefilled; only an
                // existing group is loaded.
                if (AdsManager.Instanz(_domain).GroupExists(GroupName))
                {
                    ReloadGruop();
                }
            }
        }

        /// <summary>
        /// RemoveAll clears tips from any earlier call before the nine controls get their texts;
        /// ShowAlways lets tips appear even when the form is not active.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_txtGroupName, "Name der ADS Gruppe");
                _formToolTip.SetToolTip(_btnReload, "Eigenschaften der existierenden Gruppe neu laden");
                _formToolTip.SetToolTip(_btnAddUserToGroup, "Benutzer zur Gruppe hinzufügen");
                _formToolTip.SetToolTip(_btnRemoveUserFromGroup, "Ausgewählte Benutzer aus der Gruppe entfernen");
                _formToolTip.SetToolTip(_txtDescription, "Beschreibung der ADS Gruppe");
                _formToolTip.SetToolTip(_txtSignature, "mivenia Signatur zur Einstellung der Berechtigungen" + Environment.NewLine +
                                                       "der in dieser Gruppe verwalteten Benutzer");
                _formToolTip.SetToolTip(_btnUpdate, "Eigenschaften der ADS Gruppe anpassen");
                _formToolTip.SetToolTip(_btnOK, "ADS Gruppe erzeugen");
                _formToolTip.SetToolTip(_llConfigureSecurity, "Berechtigungen für die Benutzer dieser Gruppe festlegen");

            }
        }

        /// <summary>
        /// Set from the constructor argument and overwritten from the text box when OK is clicked,
        /// then handed back to the caller through the ref parameter.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Returns true only when the dialog closes with OK, which only BtnUpdateClick sets;
        /// otherwise groupName is left as passed in. Creating a group with OK keeps the dialog open
        /// in update mode, so a group can exist in the directory even when this returns false.
        /// </summary>
        public static bool TryCreateGroup(string domain, ref string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                var f = new DlgAdsGroup(groupName);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    groupName = f.GroupName;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Runs the same steps as TryCreateGroup; whether the dialog starts in update mode depends
        /// only on whether the group already exists when it loads.
        /// </summary>
        public static bool EditGroup(string domain, ref string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                var f = new DlgAdsGroup(groupName);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    groupName = f.GroupName;
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it even while a child control has
        /// focus. F1 opens the help page for group maintenance.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                if (e.KeyCode == Keys.F1)
                {
                    DlgCfgManager.OnHelp("ads.htm#ADGruppeVerwalten");
                }
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The typed name replaces GroupName before any check, so every later call in this
                // dialog uses it.
                GroupName = _txtGroupName.Text;
                if (AdsManager.Instanz(_domain).GroupExists(GroupName))
                {
                    // Enables reload so the user can switch to editing the existing group instead
                    // of creating it.
                    _btnReload.Enabled = true;
                    XMessageBox.Show("Die Gruppe " + GroupName + " existiert bereits." + Environment.NewLine +
                                    "Bitte laden Sie die Eigenschaften, um sie zu ändern.",
                                    "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                // Local is the fallback. The three radio buttons share one group box, so at most
                // one of the other two can be checked.
                var scope = GroupScope.Local;
                if (_rdGlobal.Checked)
                {
                    scope = GroupScope.Global;
                }

                if (_rdUniversal.Checked)
                {
                    scope = GroupScope.Universal;
                }

                // On failure the dialog stays in create mode and shows
                // AdsManager.LatestResultMessage as the reason.
                if (!AdsManager.Instanz(_domain).CreateGroup(GroupName, _txtDescription.Text, scope))
                {
                    XMessageBox.Show("Die Gruppe " + GroupName + " wurde nicht erzeugt." + Environment.NewLine +
                                    "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                    "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                                    "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                // An empty signature skips the attribute write; a failed write returns after the
                // group has already been created.
                if (!string.IsNullOrEmpty(_txtSignature.Text))
                {
                    if (!AdsManager.Instanz(_domain).WriteGroupAttribute(GroupName, DlgAdsManager.Gruppenattribut, _txtSignature.Text))
                    {
                        XMessageBox.Show("Fehler beim Speichern der Signatur der Gruppe" + Environment.NewLine +
                                        "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                        "Bitte wählen Sie ein gültiges Attribut ein und versuchen es erneut.",
                                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Reading the new group back switches the form into update mode; the dialog is not
                // closed here.
                ReloadGruop();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Fills the form from the directory and switches it to update mode. If the properties
        /// can't be read, nothing on the form changes.
        /// </summary>
        private void ReloadGruop()
        {
            using (LogManager.GetTracer(Logger))
            {
                string description;
                GroupScope scope;
                if (AdsManager.Instanz(_domain).GetGroupProperties(GroupName, out description, out scope))
                {
                    // Runs before the stored signature is read; assigning the label below re-runs
                    // it through the TextChanged handler when the text differs.
                    OnSignatureChanged();

                    _btnReload.Enabled = false;
                    // OK and update sit at the same spot, so only one of them is shown.
                    _btnOK.Visible = false;
                    _btnUpdate.Visible = true;
                    _btnAddUserToGroup.Enabled = true;

                    _txtDescription.Text = description;
                    switch (scope)
                    {
                        case GroupScope.Local:
                            _rdLokal.Checked = true;
                            break;
                        case GroupScope.Global:
                            _rdGlobal.Checked = true;
                            break;
                        case GroupScope.Universal:
                            _rdUniversal.Checked = true;
                            break;
                    }
                    // The scope is shown but locked, since BtnUpdateClick only sends the
                    // description.
                    _groupScope.Enabled = false;

                    string signature;
                    if (AdsManager.Instanz(_domain).ReadGroupAttribute(GroupName, DlgAdsManager.Gruppenattribut, out signature))
                    {
                        _txtSignature.Text = signature;
                    }
                    else
                    {
                        XMessageBox.Show("Die Gruppe " + GroupName + " konnte nicht gelesen werden." + Environment.NewLine +
                                        "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                        "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                                        "Gruppe erzeugen ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                        // Returns with the member list unchanged, while the buttons and fields
                        // above are already updated.
                        return;
                    }


                    // Cleared before the refill so repeated reloads don't duplicate entries. Each
                    // login is stored in its extended display form, which the remove and
                    // double-click handlers turn back into a plain login with
                    // GetLoginFromExtendUser.
                    _lstGroupUsers.Items.Clear();
                    var logins = AdsManager.Instanz(_domain).GetGroupLogins(GroupName);
                    foreach (var login in logins)
                    {
                        _lstGroupUsers.Items.Add(AdsManager.Instanz(_domain).ExtendUserLogin(login));
                    }
                }
            }
        }

        private void BtnReloadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReloadGruop();
            }
        }

        private void BtnUpdateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the description is updated; the scope stays as loaded.
                if (!AdsManager.Instanz(_domain).UpdateGroupProperties(GroupName, _txtDescription.Text))
                {
                    XMessageBox.Show("Fehler beim Aktualisieren der Gruppe." + Environment.NewLine +
                                    "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                    "Bitte korrigieren Sie die Daten und versuchen es erneut.",
                                    "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // As in BtnOkClick, an empty signature is not written.
                if (!string.IsNullOrEmpty(_txtSignature.Text))
                {
                    if (!AdsManager.Instanz(_domain).WriteGroupAttribute(GroupName, DlgAdsManager.Gruppenattribut, _txtSignature.Text))
                    {
                        XMessageBox.Show("Fehler beim Speichern der Signatur der Gruppe" + Environment.NewLine +
                                        "Fehler: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                        "Bitte wählen Sie ein gültiges Attribut ein und versuchen es erneut.",
                                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // The only place the dialog result becomes OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnllConfigureSecurityLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Without a recognised signature, a new one is created from the group name;
                // otherwise the current one is edited. The result replaces the hidden label, whose
                // TextChanged handler updates _updateSignature and the link text. Nothing is saved
                // until OK or update is clicked.
                _txtSignature.Text = !_updateSignature ? 
                    DlgUserPermissions.CreateSignature(_txtGroupName.Text) : 
                    DlgUserPermissions.UpdateSignature(_txtSignature.Text, _txtGroupName.Text);
            }
        }

        private void BtnAddUserToGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Requires a "mivenia" signature in the label, which may be there before it has
                // been saved.
                if (!_updateSignature)
                {
                    XMessageBox.Show("Es können noch keine Benutzer zur Gruppe hinzugefügt werden." + Environment.NewLine +
                                        "Die Gruppe muss erst mit Signatur gespeichert sein." + Environment.NewLine +
                                        Environment.NewLine +
                                        "Bitte speichern Sie die Gruppe und versuchen es erneut.",
                                        "Benutzer zur Gruppe hinzufügen", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }

                // Each selected entry comes in extended form and is reduced to a login for the
                // directory call; failures are logged and skipped without a message.
                foreach (var login in DlgSelectMember.SelectExtendedUsers(_domain))
                {
                    if (!AdsManager.Instanz(_domain).AddUserToGroup(AdsManager.GetLoginFromExtendUser(login), GroupName))
                    {
                        Logger.ErrorFormat("Konnte nicht einfügen...");
                        continue;
                    }

                    // Contains keeps a member shown only once if it is already listed.
                    if (!_lstGroupUsers.Items.Contains(login))
                    {
                        _lstGroupUsers.Items.Add(login);
                    }
                }
            }
        }
        private void BtnRemoveUserFromGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_updateSignature)
                {
                    XMessageBox.Show("Es können noch keine Benutzer von der Gruppe entfernt werden." + Environment.NewLine +
                                    "Die Gruppe muss erst mit Signatur gespeichert sein." + Environment.NewLine +
                                    Environment.NewLine +
                                    "Bitte speichern Sie die Gruppe und versuchen es erneut.",
                                    "Benutzer von Gruppe entfernen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Records whether any removal failed, so a single message is shown after the loop.
                var error = false;

                // Temporäre Liste erstellen, um ListBox nicht in foreach zu verwenden
                var temp = new System.Collections.Generic.List<string>();

                foreach (var item in _lstGroupUsers.SelectedItems)
                {
                    var login = item.ToString();
                    if (!string.IsNullOrEmpty(login))
                    {
                        temp.Add(login);
                    }
                }

                // Only entries the directory removed leave the list; failed ones stay listed.
                foreach (var login in temp)
                {
                    if (AdsManager.Instanz(_domain).RemoveUserFromGroup(AdsManager.GetLoginFromExtendUser(login), GroupName))
                    {
                        _lstGroupUsers.Items.Remove(login);
                    }
                    else
                    {
                        error = true;
                    }
                }

                if (error)
                {
                    XMessageBox.Show("Mindestens ein User konnte nicht aus der Gruppe entfernt werden." + Environment.NewLine +
                                    "Grund: " + AdsManager.LatestResultMessage + Environment.NewLine + Environment.NewLine +
                                    "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                                    "Benutzer aus Gruppe entfernen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
            }
        }

        private void LstGroupUsersSelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the remove button disabled while nothing is selected.
            _btnRemoveUserFromGroup.Enabled = _lstGroupUsers.SelectedItems.Count > 0;
        }

        private void LstGroupUsersDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // With several items selected, SelectedItem is the first of them. With none it is
                // null, Convert.ToString gives an empty string, and the method returns.
                var login = Convert.ToString(_lstGroupUsers.SelectedItem);

                if (string.IsNullOrEmpty(login))
                    return;

                var resLogin = AdsManager.GetLoginFromExtendUser(login);

                string name, mail, signature;
                // The user dialog opens only when name, mail and signature could be read for the
                // login.
                if (AdsManager.Instanz(_domain).GetNameAndMailForLogin(resLogin, out name, out mail, out signature))
                {
                    var f = new DlgAdsUser(resLogin, name, mail, signature, _domain);
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The create and update buttons overlap at one spot with update hidden, and the signature
        /// label is hidden. Reload and both member buttons start disabled, lokal is the preset
        /// scope, and the list allows extended multi-selection for removal.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DlgAdsGroup));
            label1 = new Label();
            _txtGroupName = new TextBox();
            label2 = new Label();
            _txtDescription = new TextBox();
            _groupScope = new GroupBox();
            _rdUniversal = new RadioButton();
            _rdGlobal = new RadioButton();
            _rdLokal = new RadioButton();
            _btnOK = new Button();
            _btnCancel = new Button();
            _btnUpdate = new Button();
            label3 = new Label();
            _txtSignature = new Label();
            _llConfigureSecurity = new LinkLabel();
            _lstGroupUsers = new ListBox();
            label4 = new Label();
            _btnRemoveUserFromGroup = new Button();
            _btnAddUserToGroup = new Button();
            _btnReload = new Button();
            _groupScope.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 19);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 0;
            label1.Text = "Name";
            // 
            // _txtGroupName
            // 
            _txtGroupName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _txtGroupName.BorderStyle = BorderStyle.None;
            _txtGroupName.Location = new Point(98, 19);
            _txtGroupName.Name = "_txtGroupName";
            _txtGroupName.Size = new Size(314, 13);
            _txtGroupName.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 40);
            label2.Name = "label2";
            label2.Size = new Size(72, 13);
            label2.TabIndex = 2;
            label2.Text = "Beschreibung";
            // 
            // _txtDescription
            // 
            _txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _txtDescription.BorderStyle = BorderStyle.None;
            _txtDescription.Location = new Point(98, 40);
            _txtDescription.Multiline = true;
            _txtDescription.Name = "_txtDescription";
            _txtDescription.Size = new Size(234, 83);
            _txtDescription.TabIndex = 3;
            // 
            // _groupScope
            // 
            _groupScope.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _groupScope.Controls.Add(_rdUniversal);
            _groupScope.Controls.Add(_rdGlobal);
            _groupScope.Controls.Add(_rdLokal);
            _groupScope.Location = new Point(338, 42);
            _groupScope.Name = "_groupScope";
            _groupScope.Size = new Size(108, 83);
            _groupScope.TabIndex = 4;
            _groupScope.TabStop = false;
            _groupScope.Text = "Sichtbarkeit";
            // 
            // _rdUniversal
            // 
            _rdUniversal.AutoSize = true;
            _rdUniversal.Location = new Point(22, 57);
            _rdUniversal.Name = "_rdUniversal";
            _rdUniversal.Size = new Size(67, 17);
            _rdUniversal.TabIndex = 2;
            _rdUniversal.Text = "universal";
            _rdUniversal.UseVisualStyleBackColor = true;
            // 
            // _rdGlobal
            // 
            _rdGlobal.AutoSize = true;
            _rdGlobal.Location = new Point(22, 37);
            _rdGlobal.Name = "_rdGlobal";
            _rdGlobal.Size = new Size(53, 17);
            _rdGlobal.TabIndex = 1;
            _rdGlobal.Text = "global";
            _rdGlobal.UseVisualStyleBackColor = true;
            // 
            // _rdLokal
            // 
            _rdLokal.AutoSize = true;
            _rdLokal.Checked = true;
            _rdLokal.Location = new Point(22, 17);
            _rdLokal.Name = "_rdLokal";
            _rdLokal.Size = new Size(47, 17);
            _rdLokal.TabIndex = 0;
            _rdLokal.TabStop = true;
            _rdLokal.Text = "lokal";
            _rdLokal.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            _btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnOK.Location = new Point(324, 281);
            _btnOK.Name = "_btnOK";
            _btnOK.Size = new Size(122, 23);
            _btnOK.TabIndex = 5;
            _btnOK.Text = "Gruppe anlegen";
            _btnOK.UseVisualStyleBackColor = true;
            _btnOK.Click += BtnOkClick;
            // 
            // _btnCancel
            // 
            _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(192, 281);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(122, 23);
            _btnCancel.TabIndex = 6;
            _btnCancel.Text = "Abbrechen";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += BtnCancelClick;
            // 
            // _btnUpdate
            // 
            _btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnUpdate.Location = new Point(324, 281);
            _btnUpdate.Name = "_btnUpdate";
            _btnUpdate.Size = new Size(122, 23);
            _btnUpdate.TabIndex = 9;
            _btnUpdate.Text = "Gruppe anpassen";
            _btnUpdate.UseVisualStyleBackColor = true;
            _btnUpdate.Visible = false;
            _btnUpdate.Click += BtnUpdateClick;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new Point(12, 286);
            label3.Name = "label3";
            label3.Size = new Size(82, 13);
            label3.TabIndex = 10;
            label3.Text = "Berechtigungen";
            // 
            // _txtSignature
            // 
            _txtSignature.AutoSize = true;
            _txtSignature.Location = new Point(16, 167);
            _txtSignature.Name = "_txtSignature";
            _txtSignature.Size = new Size(0, 13);
            _txtSignature.TabIndex = 13;
            _txtSignature.Visible = false;
            // 
            // _llConfigureSecurity
            // 
            _llConfigureSecurity.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _llConfigureSecurity.AutoSize = true;
            _llConfigureSecurity.Location = new Point(98, 286);
            _llConfigureSecurity.Name = "_llConfigureSecurity";
            _llConfigureSecurity.Size = new Size(80, 13);
            _llConfigureSecurity.TabIndex = 14;
            _llConfigureSecurity.TabStop = true;
            _llConfigureSecurity.Text = "konfigurieren ...";
            _llConfigureSecurity.LinkClicked += OnllConfigureSecurityLinkClicked;
            // 
            // _lstGroupUsers
            // 
            _lstGroupUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lstGroupUsers.BorderStyle = BorderStyle.None;
            _lstGroupUsers.FormattingEnabled = true;
            _lstGroupUsers.Location = new Point(98, 129);
            _lstGroupUsers.Name = "_lstGroupUsers";
            _lstGroupUsers.SelectionMode = SelectionMode.MultiExtended;
            _lstGroupUsers.Size = new Size(348, 143);
            _lstGroupUsers.TabIndex = 29;
            _lstGroupUsers.SelectedIndexChanged += LstGroupUsersSelectedIndexChanged;
            _lstGroupUsers.DoubleClick += LstGroupUsersDoubleClick;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 131);
            label4.Name = "label4";
            label4.Size = new Size(49, 13);
            label4.TabIndex = 30;
            label4.Text = "Benutzer";
            // 
            // _btnRemoveUserFromGroup
            // 
            _btnRemoveUserFromGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnRemoveUserFromGroup.Cursor = Cursors.Hand;
            _btnRemoveUserFromGroup.Enabled = false;
            _btnRemoveUserFromGroup.FlatAppearance.BorderSize = 0;
            _btnRemoveUserFromGroup.FlatStyle = FlatStyle.Flat;
            _btnRemoveUserFromGroup.Image = Properties.Resources.minus_32;
            _btnRemoveUserFromGroup.Location = new Point(60, 252);
            _btnRemoveUserFromGroup.Name = "_btnRemoveUserFromGroup";
            _btnRemoveUserFromGroup.Size = new Size(20, 20);
            _btnRemoveUserFromGroup.TabIndex = 34;
            _btnRemoveUserFromGroup.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnRemoveUserFromGroup.UseVisualStyleBackColor = true;
            _btnRemoveUserFromGroup.Click += BtnRemoveUserFromGroupClick;
            // 
            // _btnAddUserToGroup
            // 
            _btnAddUserToGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnAddUserToGroup.Cursor = Cursors.Hand;
            _btnAddUserToGroup.Enabled = false;
            _btnAddUserToGroup.FlatAppearance.BorderSize = 0;
            _btnAddUserToGroup.FlatStyle = FlatStyle.Flat;
            _btnAddUserToGroup.Image = Properties.Resources.plus_32;
            _btnAddUserToGroup.Location = new Point(15, 252);
            _btnAddUserToGroup.Name = "_btnAddUserToGroup";
            _btnAddUserToGroup.Size = new Size(20, 20);
            _btnAddUserToGroup.TabIndex = 33;
            _btnAddUserToGroup.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnAddUserToGroup.UseVisualStyleBackColor = true;
            _btnAddUserToGroup.Click += BtnAddUserToGroupClick;
            // 
            // _btnReload
            // 
            _btnReload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnReload.Cursor = Cursors.Hand;
            _btnReload.Enabled = false;
            _btnReload.FlatAppearance.BorderSize = 0;
            _btnReload.FlatStyle = FlatStyle.Flat;
            _btnReload.Image = Properties.Resources.Refresh;
            _btnReload.Location = new Point(426, 15);
            _btnReload.Name = "_btnReload";
            _btnReload.Size = new Size(20, 20);
            _btnReload.TabIndex = 8;
            _btnReload.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnReload.UseVisualStyleBackColor = true;
            _btnReload.Click += BtnReloadClick;
            // 
            // DlgAdsGroup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _btnCancel;
            ClientSize = new Size(467, 314);
            Controls.Add(_btnRemoveUserFromGroup);
            Controls.Add(_btnAddUserToGroup);
            Controls.Add(label4);
            Controls.Add(_lstGroupUsers);
            Controls.Add(_llConfigureSecurity);
            Controls.Add(_txtSignature);
            Controls.Add(label3);
            Controls.Add(_btnReload);
            Controls.Add(_btnCancel);
            Controls.Add(_groupScope);
            Controls.Add(_txtDescription);
            Controls.Add(label2);
            Controls.Add(_txtGroupName);
            Controls.Add(label1);
            Controls.Add(_btnOK);
            Controls.Add(_btnUpdate);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(483, 352);
            Name = "DlgAdsGroup";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Active Directory Gruppe für mivenia User pflegen";
            _groupScope.ResumeLayout(false);
            _groupScope.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

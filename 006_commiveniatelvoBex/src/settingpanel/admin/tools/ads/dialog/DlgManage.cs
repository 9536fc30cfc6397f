/*
 * Shows a modal WinForms dialog for one domain that lists and manages directory groups, group
 * members, web users and classic users. Manage creates the dialog with a domain and shows it
 * modally. Each button handler reads the prefix fields or the current list selection, calls
 * AdsManager.Instanz(_domain) or Core, and then refills the matching list box from that source.
 * Selection and text-change handlers switch the edit, delete and quick-create buttons on and off;
 * these buttons start disabled. Pressing Escape anywhere in the dialog closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
  public class DlgManage : Form
  {
    /// <summary>
    /// Shared by all instances; every method wraps its body in a tracer from this logger.
    /// </summary>
    private static readonly ILog Logger =
      LogManager.GetLogger(typeof (DlgManage));

    /// <summary>
    /// Set once in the constructor and passed to every AdsManager.Instanz call and to the child
    /// dialogs, so all operations target the same domain.
    /// </summary>
    private readonly string _domain;

    private IContainer components;
    private GroupBox groupBox2;
    private TextBox textBox1;
    private Label label6;
    private Label label7;
    private Label label8;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private Button button5;
    private ListBox listBox1;
    private ListBox listBox2;
    private Button button6;
    private ListBox listBox3;
    private Button button7;
    private Button button8;
    private TextBox textBox2;
    private Label label9;
    private Button button9;
    private ListBox listBox4;
    private TextBox textBox3;
    private Label label10;
    private Button button10;
    private GroupBox groupBox1;
    private TextBox _txtMemberPrefix;
    private Label label1;
    private Label label2;
    private Label label3;
    private Button _btnDeleteGroup;
    private Button _btnDeleteClassicUser;
    private Button _btnReadClassicUser;
    private Button _btnDeleteWebuser;
    private Button _btnReadWebuser;
    private ListBox _lstClassicUser;
    private ListBox _lstWebuser;
    private Button _btnCreateGroupQuick;
    private ListBox _lstGroups;
    private Button _btnListGroups;
    private Button _btnCreateGroup;
    private TextBox _txtNewGroup;
    private Label label4;
    private Button _btnEditUser;
    private ListBox _lstMembers;
    private TextBox _txtUsersGroup;
    private Label label5;
    private Button _btnQueryGroupMembers;

    /// <summary>
    /// Filled on Load by UpdateTooltips rather than in InitializeComponent.
    /// </summary>
    private readonly ToolTip _formToolTip = new ToolTip();

    /// <summary>
    /// Konstruktor des Dialoges
    /// </summary>
    protected DlgManage(string domain)
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();

        // Load fires only once the dialog is shown, which is after _domain has been assigned.
        Load += OnLoad;
        KeyDown += OnKeyDown;
        _domain = domain;
      }
    }

    /// <summary>
    /// Dialog anzeigen
    /// </summary>
    public static void Manage(string domain)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The constructor is protected, so outside callers reach the dialog only through this
        // method.
        DlgManage dlg = new DlgManage(domain);
        // Blocks until the user closes the dialog.
        dlg.ShowDialog();
      }
    }

    /// <summary>
    /// Tool-Tips initialisieren
    /// </summary>
    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        _formToolTip.ShowAlways = true;

        // Clears earlier texts so that only the tooltips set below remain, even if this runs more
        // than once.
        _formToolTip.RemoveAll();

        _formToolTip.SetToolTip(_btnQueryGroupMembers,
                                "Alle User der Gruppen anzeigen, die mit dem Gruppenpräfix beginnen");
        _formToolTip.SetToolTip(_btnListGroups,
                                "Alle Gruppen auflisten, die mit dem Gruppenpräfix beginnen");
        _formToolTip.SetToolTip(_btnEditUser,
                                "Ausgewählten User pflegen");
        _formToolTip.SetToolTip(_btnDeleteGroup,
                                "Ausgewählte Gruppe löschen");
        _formToolTip.SetToolTip(_btnCreateGroupQuick,
                                "Gruppe mit Namen im Feld Neue Gruppe anlegen");
        _formToolTip.SetToolTip(_btnCreateGroup,
                                "Gruppe mit Dialog neu anlegen");

        _formToolTip.SetToolTip(_btnReadWebuser,
                                "Webuser auflisten");
        _formToolTip.SetToolTip(_btnDeleteWebuser,
                                "Ausgewählten Webuser löschen");

        _formToolTip.SetToolTip(_btnReadClassicUser,
                                "Classic User auflisten");
        _formToolTip.SetToolTip(_btnDeleteClassicUser,
                                "Ausgewählten Classic User löschen");
      }
    }

    /// <summary>
    /// Drücken von Escape-Taste schließt dialog
    /// </summary>
    private void OnKeyDown(object sender,
                           KeyEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Also catches Escape typed into a child control, because InitializeComponent sets
        // KeyPreview to true.
        if (e.KeyCode == Keys.Escape)
        {
          Close();
        }
      }
    }

    private void OnLoad(object sender,
                        EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        UpdateTooltips();
      }
    }

    private void _btnQueryGroupMembers_Click(object sender,
                                             EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Rebuilds the list from scratch. The first argument is the group prefix field and the
        // second is the member prefix field.
        _lstMembers.Items.Clear();
        foreach (string member in
          AdsManager.Instanz(_domain).GetGroupLoginsForPrefix(
            _txtUsersGroup.Text, _txtMemberPrefix.Text))
        {
          _lstMembers.Items.Add(member);
        }
      }
    }

    /// <summary>
    /// Used both by the List Groups button and after a successful delete, so the list always
    /// mirrors what AdsManager returns rather than local edits.
    /// </summary>
    private void ReadAllGroups()
    {
      using (LogManager.GetTracer(Logger))
      {
        _lstGroups.Items.Clear();
        foreach (string group in
          AdsManager.Instanz(_domain).GetGroupsForPrefix(_txtUsersGroup.Text))
        {
          _lstGroups.Items.Add(@group);
        }
      }
    }

    private void _btnListGroups_Click(object sender,
                                      EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        ReadAllGroups();
      }
    }

    private void BtnEditUserClick(object sender,
                                  EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The edit button is enabled only while a member is selected, as handled in
        // LstMembersSelectedIndexChanged.
        string login = _lstMembers.SelectedItem.ToString();
        if (string.IsNullOrEmpty(login))
        {
          return;
        }
        string name;
        string mail;
        string displayname;
        // If the lookup fails, the handler returns without a message and no edit dialog opens.
        if (!AdsManager.Instanz(_domain).GetNameAndMailForLogin(
          login, out name, out mail, out displayname))
        {
          return;
        }

        // Bereit, den Benutzer zu pflegen
        DlgAdsUser dlg = new DlgAdsUser(login, name, mail, displayname, _domain);
        dlg.ShowDialog();
      }
    }

    private void BtnCreateGroupClick(object sender,
                                     EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        string groupname = _txtNewGroup.Text;
        // The name is passed by ref, so the group dialog can hand back a different name. The name
        // it returns is the one added to the list, and the Contains check prevents a duplicate
        // entry.
        if (!DlgAdsGroup.TryCreateGroup(_domain, ref groupname))
        {
          return;
        }

        if (!_lstGroups.Items.Contains(groupname))
        {
          _lstGroups.Items.Add(groupname);
        }
      }
    }

    private void BtnCreateGroupQuickClick(object sender,
                                          EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Creates the group with the text exactly as typed. On failure the text of
        // AdsManager.LatestResultMessage is shown.
        if (AdsManager.Instanz(_domain).CreateGroup(_txtNewGroup.Text))
        {
          if (!_lstGroups.Items.Contains(_txtNewGroup.Text))
          {
            _lstGroups.Items.Add(_txtNewGroup.Text);
          }
        }
        else
        {
          XMessageBox.Show("Fehler" + Environment.NewLine +
                           AdsManager.LatestResultMessage,
                           "Neue Gruppe anlegen", true);
        }
      }
    }

    private void BtnDeleteGroupClick(object sender,
                                     EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Deletes the selected group. On success the list is reloaded from AdsManager instead of
        // the item being removed locally.
        if (AdsManager.Instanz(_domain).RemoveGroup(_lstGroups.SelectedItem.ToString()))
        {
          // Clearing the field raises TxtNewGroupTextChanged, which disables the quick-create
          // button again.
          _txtNewGroup.Text = "";
          ReadAllGroups();
        }
        else
        {
          XMessageBox.Show("Fehler" + Environment.NewLine +
                           AdsManager.LatestResultMessage,
                           "Gruppe löschen", true);
        }
      }
    }

    private void TxtNewGroupTextChanged(object sender,
                                        EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Only an empty field disables the button; text made only of spaces still counts as
        // non-empty.
        bool enabled = !string.IsNullOrEmpty(_txtNewGroup.Text);
        _btnCreateGroupQuick.Enabled = enabled;
      }
    }

    private void LstGroupsSelectedIndexChanged(object sender,
                                               EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Convert.ToString gives an empty string for a null selection, so clearing the selection
        // disables the delete button.
        string group = Convert.ToString(_lstGroups.SelectedItem);
        _btnDeleteGroup.Enabled = !string.IsNullOrEmpty(group);

        if (_btnDeleteGroup.Enabled)
        {
          // Copies the selected name into the new-group field; the resulting TextChanged event
          // also enables quick create.
          _txtNewGroup.Text = group;
        }
      }
    }

    private void ReadAllWebuser()
    {
      using (LogManager.GetTracer(Logger))
      {
        _lstWebuser.Items.Clear();
        // The list holds whatever Core.WebUsers currently returns.
        foreach (string user in Core.WebUsers)
        {
          _lstWebuser.Items.Add(@user);
        }
      }
    }

    private void BtnReadWebuserClick(object sender,
                                     EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        ReadAllWebuser();
      }
    }

    private void BtnDeleteWebuserClick(object sender,
                                       EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        bool error = false;
        // Goes through every selected entry, since the list allows multiple selection. It keeps
        // going after a failure, so the rest are still attempted, and records only that at least
        // one deletion failed.
        foreach (object obj in _lstWebuser.SelectedItems)
        {
          string user = obj.ToString();
          if (!string.IsNullOrEmpty(user) && !Core.DeleteWebuser(user))
          {
            error = true;
          }
        }
        // Reloads before the message appears, so the list already shows which users were really
        // removed.
        ReadAllWebuser();
        if (error)
        {
          XMessageBox.Show("Mindestens ein Web-User konnte nicht entfernt." + Environment.NewLine + "Siehe Diagnose..." +
                           Environment.NewLine + Environment.NewLine +
                           "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                           "Benutzer entfernen", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
        }
      }
    }

    private void ReadAllClassicUser()
    {
      using (LogManager.GetTracer(Logger))
      {
        _lstClassicUser.Items.Clear();
        foreach (string user in Core.ClassicUsers)
        {
          _lstClassicUser.Items.Add(@user);
        }
      }
    }

    private void BtnReadClassicUserClick(object sender,
                                         EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        ReadAllClassicUser();
      }
    }

    private void BtnDeleteClassicUserClick(object sender,
                                           EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        bool error = false;
        // Works like the web user deletion, but uses Core.DeleteClassicUser and the classic user
        // list.
        foreach (object obj in _lstClassicUser.SelectedItems)
        {
          string user = obj.ToString();
          if (!string.IsNullOrEmpty(user) && !Core.DeleteClassicUser(user))
          {
            error = true;
          }
        }
        ReadAllClassicUser();
        if (error)
        {
          XMessageBox.Show("Mindestens ein Classic-User konnte nicht entfernt." + Environment.NewLine + "Siehe Diagnose..." +
                           Environment.NewLine + Environment.NewLine +
                           "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                           "Benutzer entfernen", MessageBoxButtons.OK, MessageBoxIcon.Information, true);
        }
      }
    }

    private void LstMembersSelectedIndexChanged(object sender,
                                                EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // A null selection becomes an empty string, which disables the edit button.
        string sel = Convert.ToString(_lstMembers.SelectedItem);
        _btnEditUser.Enabled = !string.IsNullOrEmpty(sel);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here, and only when disposing is true.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates both group boxes with matching controls, hooks the handlers, and hides groupBox2, so
    /// only groupBox1's controls are visible. It sets KeyPreview for the Escape handling and starts
    /// the delete-group, quick-create and edit-user buttons disabled.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (DlgManage));
      groupBox2 = new GroupBox();
      textBox1 = new TextBox();
      label6 = new Label();
      label7 = new Label();
      label8 = new Label();
      button1 = new Button();
      button2 = new Button();
      button3 = new Button();
      button4 = new Button();
      button5 = new Button();
      listBox1 = new ListBox();
      listBox2 = new ListBox();
      button6 = new Button();
      listBox3 = new ListBox();
      button7 = new Button();
      button8 = new Button();
      textBox2 = new TextBox();
      label9 = new Label();
      button9 = new Button();
      listBox4 = new ListBox();
      textBox3 = new TextBox();
      label10 = new Label();
      button10 = new Button();
      groupBox1 = new GroupBox();
      _txtMemberPrefix = new TextBox();
      label1 = new Label();
      label2 = new Label();
      label3 = new Label();
      _btnDeleteGroup = new Button();
      _btnDeleteClassicUser = new Button();
      _btnReadClassicUser = new Button();
      _btnDeleteWebuser = new Button();
      _btnReadWebuser = new Button();
      _lstClassicUser = new ListBox();
      _lstWebuser = new ListBox();
      _btnCreateGroupQuick = new Button();
      _lstGroups = new ListBox();
      _btnListGroups = new Button();
      _btnCreateGroup = new Button();
      _txtNewGroup = new TextBox();
      label4 = new Label();
      _btnEditUser = new Button();
      _lstMembers = new ListBox();
      _txtUsersGroup = new TextBox();
      label5 = new Label();
      _btnQueryGroupMembers = new Button();
      groupBox2.SuspendLayout();
      groupBox1.SuspendLayout();
      SuspendLayout();
      //
      // groupBox2
      //
      groupBox2.Controls.Add(textBox1);
      groupBox2.Controls.Add(label6);
      groupBox2.Controls.Add(label7);
      groupBox2.Controls.Add(label8);
      groupBox2.Controls.Add(button1);
      groupBox2.Controls.Add(button2);
      groupBox2.Controls.Add(button3);
      groupBox2.Controls.Add(button4);
      groupBox2.Controls.Add(button5);
      groupBox2.Controls.Add(listBox1);
      groupBox2.Controls.Add(listBox2);
      groupBox2.Controls.Add(button6);
      groupBox2.Controls.Add(listBox3);
      groupBox2.Controls.Add(button7);
      groupBox2.Controls.Add(button8);
      groupBox2.Controls.Add(textBox2);
      groupBox2.Controls.Add(label9);
      groupBox2.Controls.Add(button9);
      groupBox2.Controls.Add(listBox4);
      groupBox2.Controls.Add(textBox3);
      groupBox2.Controls.Add(label10);
      groupBox2.Controls.Add(button10);
      groupBox2.Location = new Point(12, 12);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new Size(498, 557);
      groupBox2.TabIndex = 0;
      groupBox2.TabStop = false;
      //
      // textBox1
      //
      textBox1.BorderStyle = BorderStyle.None;
      textBox1.Location = new Point(109, 40);
      textBox1.Name = "textBox1";
      textBox1.Size = new Size(176, 13);
      textBox1.TabIndex = 70;
      //
      // label6
      //
      label6.AutoSize = true;
      label6.Location = new Point(22, 40);
      label6.Name = "label6";
      label6.Size = new Size(74, 13);
      label6.TabIndex = 69;
      label6.Text = "Member Prefix";
      //
      // label7
      //
      label7.AutoSize = true;
      label7.Location = new Point(252, 511);
      label7.Name = "label7";
      label7.Size = new Size(65, 13);
      label7.TabIndex = 68;
      label7.Text = "Classic User";
      //
      // label8
      //
      label8.AutoSize = true;
      label8.Location = new Point(24, 511);
      label8.Name = "label8";
      label8.Size = new Size(55, 13);
      label8.TabIndex = 67;
      label8.Text = "Web User";
      //
      // button1
      //
      button1.Enabled = false;
      button1.Location = new Point(308, 332);
      button1.Name = "button1";
      button1.Size = new Size(33, 23);
      button1.TabIndex = 66;
      button1.Text = "-";
      button1.UseVisualStyleBackColor = true;
      button1.Click += BtnDeleteGroupClick;
      //
      // button2
      //
      button2.Location = new Point(429, 506);
      button2.Name = "button2";
      button2.Size = new Size(40, 23);
      button2.TabIndex = 65;
      button2.Text = "-";
      button2.UseVisualStyleBackColor = true;
      button2.Click += BtnDeleteClassicUserClick;
      //
      // button3
      //
      button3.Location = new Point(383, 506);
      button3.Name = "button3";
      button3.Size = new Size(40, 23);
      button3.TabIndex = 64;
      button3.Text = "?";
      button3.UseVisualStyleBackColor = true;
      button3.Click += BtnReadClassicUserClick;
      //
      // button4
      //
      button4.Location = new Point(197, 506);
      button4.Name = "button4";
      button4.Size = new Size(40, 23);
      button4.TabIndex = 63;
      button4.Text = "-";
      button4.UseVisualStyleBackColor = true;
      button4.Click += BtnDeleteWebuserClick;
      //
      // button5
      //
      button5.Location = new Point(151, 506);
      button5.Name = "button5";
      button5.Size = new Size(40, 23);
      button5.TabIndex = 62;
      button5.Text = "?";
      button5.UseVisualStyleBackColor = true;
      button5.Click += BtnReadWebuserClick;
      //
      // listBox1
      //
      listBox1.BorderStyle = BorderStyle.None;
      listBox1.FormattingEnabled = true;
      listBox1.Location = new Point(255, 364);
      listBox1.Name = "listBox1";
      listBox1.SelectionMode = SelectionMode.MultiExtended;
      listBox1.Size = new Size(214, 130);
      listBox1.TabIndex = 61;
      //
      // listBox2
      //
      listBox2.BorderStyle = BorderStyle.None;
      listBox2.FormattingEnabled = true;
      listBox2.Location = new Point(25, 364);
      listBox2.Name = "listBox2";
      listBox2.SelectionMode = SelectionMode.MultiExtended;
      listBox2.Size = new Size(212, 130);
      listBox2.TabIndex = 60;
      //
      // button6
      //
      button6.Enabled = false;
      button6.Location = new Point(347, 332);
      button6.Name = "button6";
      button6.Size = new Size(33, 23);
      button6.TabIndex = 59;
      button6.Text = "+";
      button6.UseVisualStyleBackColor = true;
      button6.Click += BtnCreateGroupQuickClick;
      //
      // listBox3
      //
      listBox3.BorderStyle = BorderStyle.None;
      listBox3.FormattingEnabled = true;
      listBox3.Location = new Point(25, 203);
      listBox3.Name = "listBox3";
      listBox3.Size = new Size(444, 117);
      listBox3.TabIndex = 58;
      listBox3.SelectedIndexChanged += LstGroupsSelectedIndexChanged;
      //
      // button7
      //
      button7.Location = new Point(383, 25);
      button7.Name = "button7";
      button7.Size = new Size(86, 23);
      button7.TabIndex = 57;
      button7.Text = "List Groups";
      button7.UseVisualStyleBackColor = true;
      button7.Click += _btnListGroups_Click;
      //
      // button8
      //
      button8.Location = new Point(386, 332);
      button8.Name = "button8";
      button8.Size = new Size(83, 23);
      button8.TabIndex = 56;
      button8.Text = "anlegen...";
      button8.UseVisualStyleBackColor = true;
      button8.Click += BtnCreateGroupClick;
      //
      // textBox2
      //
      textBox2.BorderStyle = BorderStyle.None;
      textBox2.Location = new Point(99, 336);
      textBox2.Name = "textBox2";
      textBox2.Size = new Size(203, 13);
      textBox2.TabIndex = 55;
      textBox2.TextChanged += TxtNewGroupTextChanged;
      //
      // label9
      //
      label9.AutoSize = true;
      label9.Location = new Point(22, 337);
      label9.Name = "label9";
      label9.Size = new Size(71, 13);
      label9.TabIndex = 54;
      label9.Text = "Neue Gruppe";
      //
      // button9
      //
      button9.Enabled = false;
      button9.Location = new Point(374, 172);
      button9.Name = "button9";
      button9.Size = new Size(95, 23);
      button9.TabIndex = 53;
      button9.Text = "edit user";
      button9.UseVisualStyleBackColor = true;
      button9.Click += BtnEditUserClick;
      //
      // listBox4
      //
      listBox4.BorderStyle = BorderStyle.None;
      listBox4.FormattingEnabled = true;
      listBox4.Location = new Point(25, 60);
      listBox4.Name = "listBox4";
      listBox4.Size = new Size(444, 104);
      listBox4.TabIndex = 52;
      listBox4.SelectedIndexChanged += LstMembersSelectedIndexChanged;
      //
      // textBox3
      //
      textBox3.BorderStyle = BorderStyle.None;
      textBox3.Location = new Point(109, 23);
      textBox3.Name = "textBox3";
      textBox3.Size = new Size(176, 13);
      textBox3.TabIndex = 51;
      //
      // label10
      //
      label10.AutoSize = true;
      label10.Location = new Point(22, 23);
      label10.Name = "label10";
      label10.Size = new Size(65, 13);
      label10.TabIndex = 50;
      label10.Text = "Group Prefix";
      //
      // button10
      //
      button10.Location = new Point(291, 25);
      button10.Name = "button10";
      button10.Size = new Size(86, 23);
      button10.TabIndex = 49;
      button10.Text = "List Member";
      button10.UseVisualStyleBackColor = true;
      button10.Click += _btnQueryGroupMembers_Click;
      //
      // groupBox1
      //
      groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      groupBox1.Controls.Add(_txtMemberPrefix);
      groupBox1.Controls.Add(label1);
      groupBox1.Controls.Add(label2);
      groupBox1.Controls.Add(label3);
      groupBox1.Controls.Add(_btnDeleteGroup);
      groupBox1.Controls.Add(_btnDeleteClassicUser);
      groupBox1.Controls.Add(_btnReadClassicUser);
      groupBox1.Controls.Add(_btnDeleteWebuser);
      groupBox1.Controls.Add(_btnReadWebuser);
      groupBox1.Controls.Add(_lstClassicUser);
      groupBox1.Controls.Add(_lstWebuser);
      groupBox1.Controls.Add(_btnCreateGroupQuick);
      groupBox1.Controls.Add(_lstGroups);
      groupBox1.Controls.Add(_btnListGroups);
      groupBox1.Controls.Add(_btnCreateGroup);
      groupBox1.Controls.Add(_txtNewGroup);
      groupBox1.Controls.Add(label4);
      groupBox1.Controls.Add(_btnEditUser);
      groupBox1.Controls.Add(_lstMembers);
      groupBox1.Controls.Add(_txtUsersGroup);
      groupBox1.Controls.Add(label5);
      groupBox1.Controls.Add(_btnQueryGroupMembers);
      groupBox1.Location = new Point(15, 10);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new Size(490, 557);
      groupBox1.TabIndex = 0;
      groupBox1.TabStop = false;
      //
      // _txtMemberPrefix
      //
      _txtMemberPrefix.BorderStyle = BorderStyle.None;
      _txtMemberPrefix.Location = new Point(109, 40);
      _txtMemberPrefix.Name = "_txtMemberPrefix";
      _txtMemberPrefix.Size = new Size(176, 13);
      _txtMemberPrefix.TabIndex = 70;
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new Point(22, 40);
      label1.Name = "label1";
      label1.Size = new Size(74, 13);
      label1.TabIndex = 69;
      label1.Text = "Member Prefix";
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Location = new Point(252, 511);
      label2.Name = "label2";
      label2.Size = new Size(65, 13);
      label2.TabIndex = 68;
      label2.Text = "Classic User";
      //
      // label3
      //
      label3.AutoSize = true;
      label3.Location = new Point(24, 511);
      label3.Name = "label3";
      label3.Size = new Size(55, 13);
      label3.TabIndex = 67;
      label3.Text = "Web User";
      //
      // _btnDeleteGroup
      //
      _btnDeleteGroup.Enabled = false;
      _btnDeleteGroup.Location = new Point(308, 332);
      _btnDeleteGroup.Name = "_btnDeleteGroup";
      _btnDeleteGroup.Size = new Size(33, 23);
      _btnDeleteGroup.TabIndex = 66;
      _btnDeleteGroup.Text = "-";
      _btnDeleteGroup.UseVisualStyleBackColor = true;
      _btnDeleteGroup.Click += BtnDeleteGroupClick;
      //
      // _btnDeleteClassicUser
      //
      _btnDeleteClassicUser.Location = new Point(429, 506);
      _btnDeleteClassicUser.Name = "_btnDeleteClassicUser";
      _btnDeleteClassicUser.Size = new Size(40, 23);
      _btnDeleteClassicUser.TabIndex = 65;
      _btnDeleteClassicUser.Text = "-";
      _btnDeleteClassicUser.UseVisualStyleBackColor = true;
      _btnDeleteClassicUser.Click += BtnDeleteClassicUserClick;
      //
      // _btnReadClassicUser
      //
      _btnReadClassicUser.Location = new Point(383, 506);
      _btnReadClassicUser.Name = "_btnReadClassicUser";
      _btnReadClassicUser.Size = new Size(40, 23);
      _btnReadClassicUser.TabIndex = 64;
      _btnReadClassicUser.Text = "?";
      _btnReadClassicUser.UseVisualStyleBackColor = true;
      _btnReadClassicUser.Click += BtnReadClassicUserClick;
      //
      // _btnDeleteWebuser
      //
      _btnDeleteWebuser.Location = new Point(197, 506);
      _btnDeleteWebuser.Name = "_btnDeleteWebuser";
      _btnDeleteWebuser.Size = new Size(40, 23);
      _btnDeleteWebuser.TabIndex = 63;
      _btnDeleteWebuser.Text = "-";
      _btnDeleteWebuser.UseVisualStyleBackColor = true;
      _btnDeleteWebuser.Click += BtnDeleteWebuserClick;
      //
      // _btnReadWebuser
      //
      _btnReadWebuser.Location = new Point(151, 506);
      _btnReadWebuser.Name = "_btnReadWebuser";
      _btnReadWebuser.Size = new Size(40, 23);
      _btnReadWebuser.TabIndex = 62;
      _btnReadWebuser.Text = "?";
      _btnReadWebuser.UseVisualStyleBackColor = true;
      _btnReadWebuser.Click += BtnReadWebuserClick;
      //
      // _lstClassicUser
      //
      _lstClassicUser.BorderStyle = BorderStyle.None;
      _lstClassicUser.FormattingEnabled = true;
      _lstClassicUser.Location = new Point(255, 364);
      _lstClassicUser.Name = "_lstClassicUser";
      _lstClassicUser.SelectionMode = SelectionMode.MultiExtended;
      _lstClassicUser.Size = new Size(214, 130);
      _lstClassicUser.TabIndex = 61;
      //
      // _lstWebuser
      //
      _lstWebuser.BorderStyle = BorderStyle.None;
      _lstWebuser.FormattingEnabled = true;
      _lstWebuser.Location = new Point(25, 364);
      _lstWebuser.Name = "_lstWebuser";
      _lstWebuser.SelectionMode = SelectionMode.MultiExtended;
      _lstWebuser.Size = new Size(212, 130);
      _lstWebuser.TabIndex = 60;
      //
      // _btnCreateGroupQuick
      //
      _btnCreateGroupQuick.Enabled = false;
      _btnCreateGroupQuick.Location = new Point(347, 332);
      _btnCreateGroupQuick.Name = "_btnCreateGroupQuick";
      _btnCreateGroupQuick.Size = new Size(33, 23);
      _btnCreateGroupQuick.TabIndex = 59;
      _btnCreateGroupQuick.Text = "+";
      _btnCreateGroupQuick.UseVisualStyleBackColor = true;
      _btnCreateGroupQuick.Click += BtnCreateGroupQuickClick;
      //
      // _lstGroups
      //
      _lstGroups.BorderStyle = BorderStyle.None;
      _lstGroups.FormattingEnabled = true;
      _lstGroups.Location = new Point(25, 203);
      _lstGroups.Name = "_lstGroups";
      _lstGroups.Size = new Size(444, 117);
      _lstGroups.TabIndex = 58;
      _lstGroups.SelectedIndexChanged += LstGroupsSelectedIndexChanged;
      //
      // _btnListGroups
      //
      _btnListGroups.Location = new Point(383, 25);
      _btnListGroups.Name = "_btnListGroups";
      _btnListGroups.Size = new Size(86, 23);
      _btnListGroups.TabIndex = 57;
      _btnListGroups.Text = "List Groups";
      _btnListGroups.UseVisualStyleBackColor = true;
      _btnListGroups.Click += _btnListGroups_Click;
      //
      // _btnCreateGroup
      //
      _btnCreateGroup.Location = new Point(386, 332);
      _btnCreateGroup.Name = "_btnCreateGroup";
      _btnCreateGroup.Size = new Size(83, 23);
      _btnCreateGroup.TabIndex = 56;
      _btnCreateGroup.Text = "anlegen...";
      _btnCreateGroup.UseVisualStyleBackColor = true;
      _btnCreateGroup.Click += BtnCreateGroupClick;
      //
      // _txtNewGroup
      //
      _txtNewGroup.BorderStyle = BorderStyle.None;
      _txtNewGroup.Location = new Point(99, 336);
      _txtNewGroup.Name = "_txtNewGroup";
      _txtNewGroup.Size = new Size(203, 13);
      _txtNewGroup.TabIndex = 55;
      _txtNewGroup.TextChanged += TxtNewGroupTextChanged;
      //
      // label4
      //
      label4.AutoSize = true;
      label4.Location = new Point(22, 337);
      label4.Name = "label4";
      label4.Size = new Size(71, 13);
      label4.TabIndex = 54;
      label4.Text = "Neue Gruppe";
      //
      // _btnEditUser
      //
      _btnEditUser.Enabled = false;
      _btnEditUser.Location = new Point(374, 172);
      _btnEditUser.Name = "_btnEditUser";
      _btnEditUser.Size = new Size(95, 23);
      _btnEditUser.TabIndex = 53;
      _btnEditUser.Text = "edit user";
      _btnEditUser.UseVisualStyleBackColor = true;
      _btnEditUser.Click += BtnEditUserClick;
      //
      // _lstMembers
      //
      _lstMembers.BorderStyle = BorderStyle.None;
      _lstMembers.FormattingEnabled = true;
      _lstMembers.Location = new Point(25, 60);
      _lstMembers.Name = "_lstMembers";
      _lstMembers.Size = new Size(444, 104);
      _lstMembers.TabIndex = 52;
      _lstMembers.SelectedIndexChanged += LstMembersSelectedIndexChanged;
      //
      // _txtUsersGroup
      //
      _txtUsersGroup.BorderStyle = BorderStyle.None;
      _txtUsersGroup.Location = new Point(109, 23);
      _txtUsersGroup.Name = "_txtUsersGroup";
      _txtUsersGroup.Size = new Size(176, 13);
      _txtUsersGroup.TabIndex = 51;
      //
      // label5
      //
      label5.AutoSize = true;
      label5.Location = new Point(22, 23);
      label5.Name = "label5";
      label5.Size = new Size(65, 13);
      label5.TabIndex = 50;
      label5.Text = "Group Prefix";
      //
      // _btnQueryGroupMembers
      //
      _btnQueryGroupMembers.Location = new Point(291, 25);
      _btnQueryGroupMembers.Name = "_btnQueryGroupMembers";
      _btnQueryGroupMembers.Size = new Size(86, 23);
      _btnQueryGroupMembers.TabIndex = 49;
      _btnQueryGroupMembers.Text = "List Member";
      _btnQueryGroupMembers.UseVisualStyleBackColor = true;
      _btnQueryGroupMembers.Click += _btnQueryGroupMembers_Click;
      //
      // DlgManage
      //
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(518, 577);
      Controls.Add(groupBox1);
      Controls.Add(groupBox2);
      groupBox2.Visible = false;
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Icon = (Icon) resources.GetObject("$this.Icon");
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DlgManage";
      Text = "Debugfunktionen";
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ResumeLayout(false);
    }
  }
}

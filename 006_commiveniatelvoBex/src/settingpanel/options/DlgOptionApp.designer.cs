using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.options
{
  partial class DlgOptionApp
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      _groupAll = new XGroupBox();
      _lblHintCockpitLicense = new System.Windows.Forms.Label();
      _llUpdateRights = new System.Windows.Forms.LinkLabel();
      _groupMultiuser = new System.Windows.Forms.GroupBox();
      _llChangeMultiUser = new System.Windows.Forms.LinkLabel();
      _btnUndo = new FramelessImageButton();
      _llSaveAllNow = new System.Windows.Forms.LinkLabel();
      _btnSaveNow = new FramelessImageButton();
      _rdMultiUserPflege = new System.Windows.Forms.RadioButton();
      _rdSingleUserPflege = new System.Windows.Forms.RadioButton();
      _cbUserScope = new System.Windows.Forms.ComboBox();
      groupBox2 = new System.Windows.Forms.GroupBox();
      _llUserSettings = new System.Windows.Forms.LinkLabel();
      _groupLinkLizenz = new System.Windows.Forms.GroupBox();
      _lblLizenzCockpitAnzeigen = new System.Windows.Forms.LinkLabel();
      _lblEditionCockpit = new System.Windows.Forms.Label();
      _lblLizenzAppAnzeigen = new System.Windows.Forms.LinkLabel();
      _lblEditionApp = new System.Windows.Forms.Label();
      _groupSettings = new System.Windows.Forms.GroupBox();
      _llEditProtection = new System.Windows.Forms.LinkLabel();
      _chkAutoTagging = new System.Windows.Forms.CheckBox();
      _btnSelectSichtbarkeitsgruppe = new FramelessImageButton();
      _txtSichtbarkeitsgruppen = new XTextBox();
      label10 = new System.Windows.Forms.Label();
      _btnCheckAll = new FramelessImageButton();
      _btnUncheckAll = new FramelessImageButton();
      _btnClearSettings = new FramelessImageButton();
      _btnSelectAutor = new FramelessImageButton();
      _btnSelectPersonen = new FramelessImageButton();
      _btnSelectOrte = new FramelessImageButton();
      _btnSelectSchlagworte = new FramelessImageButton();
      _btnSelectKategorie = new FramelessImageButton();
      label1 = new System.Windows.Forms.Label();
      _txtIptcCopyright = new XTextBox();
      label8 = new System.Windows.Forms.Label();
      _txtPersonen = new XTextBox();
      label7 = new System.Windows.Forms.Label();
      _txtAutor = new XTextBox();
      label6 = new System.Windows.Forms.Label();
      _txtOrte = new XTextBox();
      label5 = new System.Windows.Forms.Label();
      _txtSchlagworte = new XTextBox();
      label4 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      _chkBeiUploadVerschieben = new System.Windows.Forms.CheckBox();
      _txtKategorien = new XTextBox();
      label2 = new System.Windows.Forms.Label();
      _groupAll.SuspendLayout();
      _groupMultiuser.SuspendLayout();
      groupBox2.SuspendLayout();
      _groupLinkLizenz.SuspendLayout();
      _groupSettings.SuspendLayout();
      SuspendLayout();
      // 
      // _groupAll
      // 
      _groupAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      _groupAll.Controls.Add(_lblHintCockpitLicense);
      _groupAll.Controls.Add(_llUpdateRights);
      _groupAll.Controls.Add(_groupMultiuser);
      _groupAll.Controls.Add(groupBox2);
      _groupAll.Controls.Add(_groupLinkLizenz);
      _groupAll.Controls.Add(_groupSettings);
      _groupAll.Location = new System.Drawing.Point(0, 0);
      _groupAll.MinimumSize = new System.Drawing.Size(569, 656);
      _groupAll.Name = "_groupAll";
      _groupAll.ParentForm = this;
      _groupAll.Size = new System.Drawing.Size(590, 656);
      _groupAll.TabIndex = 27;
      _groupAll.TabStop = false;
      // 
      // _lblHintCockpitLicense
      // 
      _lblHintCockpitLicense.AutoSize = true;
      _lblHintCockpitLicense.Location = new System.Drawing.Point(9, 9);
      _lblHintCockpitLicense.Name = "_lblHintCockpitLicense";
      _lblHintCockpitLicense.Size = new System.Drawing.Size(361, 13);
      _lblHintCockpitLicense.TabIndex = 39;
      _lblHintCockpitLicense.Text = "Zur Verwaltung der App User ist die Cockpit Lizenz Professional erforderlich";
      _lblHintCockpitLicense.Visible = false;
      // 
      // _llUpdateRights
      // 
      _llUpdateRights.AutoSize = true;
      _llUpdateRights.Location = new System.Drawing.Point(458, 99);
      _llUpdateRights.Name = "_llUpdateRights";
      _llUpdateRights.Size = new System.Drawing.Size(91, 13);
      _llUpdateRights.TabIndex = 38;
      _llUpdateRights.TabStop = true;
      _llUpdateRights.Text = "Rechte anpassen";
      _llUpdateRights.Visible = false;
      _llUpdateRights.LinkClicked += LlUserSettingsLinkClicked;
      // 
      // _groupMultiuser
      // 
      _groupMultiuser.Controls.Add(_llChangeMultiUser);
      _groupMultiuser.Controls.Add(_btnUndo);
      _groupMultiuser.Controls.Add(_llSaveAllNow);
      _groupMultiuser.Controls.Add(_btnSaveNow);
      _groupMultiuser.Controls.Add(_rdMultiUserPflege);
      _groupMultiuser.Controls.Add(_rdSingleUserPflege);
      _groupMultiuser.Controls.Add(_cbUserScope);
      _groupMultiuser.Location = new System.Drawing.Point(12, 21);
      _groupMultiuser.Name = "_groupMultiuser";
      _groupMultiuser.Size = new System.Drawing.Size(541, 78);
      _groupMultiuser.TabIndex = 38;
      _groupMultiuser.TabStop = false;
      _groupMultiuser.Text = "Multi User Pflege";
      // 
      // _llChangeMultiUser
      // 
      _llChangeMultiUser.AutoSize = true;
      _llChangeMultiUser.Location = new System.Drawing.Point(260, 49);
      _llChangeMultiUser.Name = "_llChangeMultiUser";
      _llChangeMultiUser.Size = new System.Drawing.Size(169, 13);
      _llChangeMultiUser.TabIndex = 52;
      _llChangeMultiUser.TabStop = true;
      _llChangeMultiUser.Text = "Multi User Einstellungen anpassen";
      _llChangeMultiUser.LinkClicked += LlChangeMultiUserLinkClicked;
      // 
      // _btnUndo
      // 
      _btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      _btnUndo.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnUndo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnUndo.FlatAppearance.BorderSize = 0;
      _btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnUndo.Image = Resources.undo;
      _btnUndo.Location = new System.Drawing.Point(485, 25);
      _btnUndo.Name = "_btnUndo";
      _btnUndo.Size = new System.Drawing.Size(18, 18);
      _btnUndo.TabIndex = 51;
      _btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnUndo.UseVisualStyleBackColor = true;
      _btnUndo.Visible = false;
      _btnUndo.Click += BtnUndoClick;
      // 
      // _llSaveAllNow
      // 
      _llSaveAllNow.AutoSize = true;
      _llSaveAllNow.Enabled = false;
      _llSaveAllNow.Location = new System.Drawing.Point(177, 49);
      _llSaveAllNow.Name = "_llSaveAllNow";
      _llSaveAllNow.Size = new System.Drawing.Size(75, 13);
      _llSaveAllNow.TabIndex = 50;
      _llSaveAllNow.TabStop = true;
      _llSaveAllNow.Text = "jetzt speichern";
      _llSaveAllNow.LinkClicked += LlSaveAllNowLinkClicked;
      // 
      // _btnSaveNow
      // 
      _btnSaveNow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      _btnSaveNow.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSaveNow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSaveNow.FlatAppearance.BorderSize = 0;
      _btnSaveNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSaveNow.Image = Resources.Save;
      _btnSaveNow.Location = new System.Drawing.Point(506, 25);
      _btnSaveNow.Name = "_btnSaveNow";
      _btnSaveNow.Size = new System.Drawing.Size(18, 18);
      _btnSaveNow.TabIndex = 49;
      _btnSaveNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSaveNow.UseVisualStyleBackColor = true;
      _btnSaveNow.Visible = false;
      _btnSaveNow.Click += BtnSaveNowClick;
      // 
      // _rdMultiUserPflege
      // 
      _rdMultiUserPflege.AutoSize = true;
      _rdMultiUserPflege.Location = new System.Drawing.Point(19, 47);
      _rdMultiUserPflege.Name = "_rdMultiUserPflege";
      _rdMultiUserPflege.Size = new System.Drawing.Size(150, 17);
      _rdMultiUserPflege.TabIndex = 2;
      _rdMultiUserPflege.Text = "Einstellungen für alle User ";
      _rdMultiUserPflege.UseVisualStyleBackColor = true;
      // 
      // _rdSingleUserPflege
      // 
      _rdSingleUserPflege.AutoSize = true;
      _rdSingleUserPflege.Checked = true;
      _rdSingleUserPflege.Location = new System.Drawing.Point(19, 26);
      _rdSingleUserPflege.Name = "_rdSingleUserPflege";
      _rdSingleUserPflege.Size = new System.Drawing.Size(202, 17);
      _rdSingleUserPflege.TabIndex = 0;
      _rdSingleUserPflege.TabStop = true;
      _rdSingleUserPflege.Text = "Einstellungen der mivenia App für User ";
      _rdSingleUserPflege.UseVisualStyleBackColor = true;
      // 
      // _cbUserScope
      // 
      _cbUserScope.Enabled = false;
      _cbUserScope.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _cbUserScope.FormattingEnabled = true;
      _cbUserScope.Location = new System.Drawing.Point(227, 25);
      _cbUserScope.Name = "_cbUserScope";
      _cbUserScope.Size = new System.Drawing.Size(176, 21);
      _cbUserScope.TabIndex = 1;
      // 
      // groupBox2
      // 
      groupBox2.Controls.Add(_llUserSettings);
      groupBox2.Location = new System.Drawing.Point(12, 574);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new System.Drawing.Size(541, 78);
      groupBox2.TabIndex = 31;
      groupBox2.TabStop = false;
      groupBox2.Text = "Rechte und Sichtbarkeitsgruppen einstellen";
      // 
      // _llUserSettings
      // 
      _llUserSettings.AutoSize = true;
      _llUserSettings.Location = new System.Drawing.Point(15, 34);
      _llUserSettings.Name = "_llUserSettings";
      _llUserSettings.Size = new System.Drawing.Size(166, 13);
      _llUserSettings.TabIndex = 37;
      _llUserSettings.TabStop = true;
      _llUserSettings.Text = "zur Benutzerverwaltung wechseln";
      _llUserSettings.LinkClicked += LlUserSettingsLinkClicked;
      // 
      // _groupLinkLizenz
      // 
      _groupLinkLizenz.Controls.Add(_lblLizenzCockpitAnzeigen);
      _groupLinkLizenz.Controls.Add(_lblEditionCockpit);
      _groupLinkLizenz.Controls.Add(_lblLizenzAppAnzeigen);
      _groupLinkLizenz.Controls.Add(_lblEditionApp);
      _groupLinkLizenz.Location = new System.Drawing.Point(12, 488);
      _groupLinkLizenz.Name = "_groupLinkLizenz";
      _groupLinkLizenz.Size = new System.Drawing.Size(541, 78);
      _groupLinkLizenz.TabIndex = 30;
      _groupLinkLizenz.TabStop = false;
      _groupLinkLizenz.Text = "Lizenz";
      // 
      // _lblLizenzCockpitAnzeigen
      // 
      _lblLizenzCockpitAnzeigen.AutoSize = true;
      _lblLizenzCockpitAnzeigen.Location = new System.Drawing.Point(15, 29);
      _lblLizenzCockpitAnzeigen.Name = "_lblLizenzCockpitAnzeigen";
      _lblLizenzCockpitAnzeigen.Size = new System.Drawing.Size(160, 13);
      _lblLizenzCockpitAnzeigen.TabIndex = 39;
      _lblLizenzCockpitAnzeigen.TabStop = true;
      _lblLizenzCockpitAnzeigen.Text = "mivenia Cockpit Lizenz bearbeiten";
      _lblLizenzCockpitAnzeigen.LinkClicked += LlCockpitLicenseLinkClicked;
      // 
      // _lblEditionCockpit
      // 
      _lblEditionCockpit.AutoSize = true;
      _lblEditionCockpit.Location = new System.Drawing.Point(185, 29);
      _lblEditionCockpit.Name = "_lblEditionCockpit";
      _lblEditionCockpit.Size = new System.Drawing.Size(93, 13);
      _lblEditionCockpit.TabIndex = 38;
      _lblEditionCockpit.Text = "Community Edition";
      // 
      // _lblLizenzAppAnzeigen
      // 
      _lblLizenzAppAnzeigen.AutoSize = true;
      _lblLizenzAppAnzeigen.Location = new System.Drawing.Point(15, 46);
      _lblLizenzAppAnzeigen.Name = "_lblLizenzAppAnzeigen";
      _lblLizenzAppAnzeigen.Size = new System.Drawing.Size(145, 13);
      _lblLizenzAppAnzeigen.TabIndex = 37;
      _lblLizenzAppAnzeigen.TabStop = true;
      _lblLizenzAppAnzeigen.Text = "mivenia APP Lizenz bearbeiten";
      _lblLizenzAppAnzeigen.LinkClicked += LblLizenzAnzeigenLinkClicked;
      // 
      // _lblEditionApp
      // 
      _lblEditionApp.AutoSize = true;
      _lblEditionApp.Location = new System.Drawing.Point(185, 46);
      _lblEditionApp.Name = "_lblEditionApp";
      _lblEditionApp.Size = new System.Drawing.Size(93, 13);
      _lblEditionApp.TabIndex = 5;
      _lblEditionApp.Text = "Community Edition";
      // 
      // _groupSettings
      // 
      _groupSettings.Controls.Add(_llEditProtection);
      _groupSettings.Controls.Add(_chkAutoTagging);
      _groupSettings.Controls.Add(_btnSelectSichtbarkeitsgruppe);
      _groupSettings.Controls.Add(_txtSichtbarkeitsgruppen);
      _groupSettings.Controls.Add(label10);
      _groupSettings.Controls.Add(_btnCheckAll);
      _groupSettings.Controls.Add(_btnUncheckAll);
      _groupSettings.Controls.Add(_btnClearSettings);
      _groupSettings.Controls.Add(_btnSelectAutor);
      _groupSettings.Controls.Add(_btnSelectPersonen);
      _groupSettings.Controls.Add(_btnSelectOrte);
      _groupSettings.Controls.Add(_btnSelectSchlagworte);
      _groupSettings.Controls.Add(_btnSelectKategorie);
      _groupSettings.Controls.Add(label1);
      _groupSettings.Controls.Add(_txtIptcCopyright);
      _groupSettings.Controls.Add(label8);
      _groupSettings.Controls.Add(_txtPersonen);
      _groupSettings.Controls.Add(label7);
      _groupSettings.Controls.Add(_txtAutor);
      _groupSettings.Controls.Add(label6);
      _groupSettings.Controls.Add(_txtOrte);
      _groupSettings.Controls.Add(label5);
      _groupSettings.Controls.Add(_txtSchlagworte);
      _groupSettings.Controls.Add(label4);
      _groupSettings.Controls.Add(label3);
      _groupSettings.Controls.Add(_chkBeiUploadVerschieben);
      _groupSettings.Controls.Add(_txtKategorien);
      _groupSettings.Controls.Add(label2);
      _groupSettings.Location = new System.Drawing.Point(12, 106);
      _groupSettings.Name = "_groupSettings";
      _groupSettings.Size = new System.Drawing.Size(541, 378);
      _groupSettings.TabIndex = 27;
      _groupSettings.TabStop = false;
      _groupSettings.Text = "Benutzerspezifische Voreinstellungen in der mivenia APP";
      // 
      // _llEditProtection
      // 
      _llEditProtection.AutoSize = true;
      _llEditProtection.Location = new System.Drawing.Point(324, 22);
      _llEditProtection.Name = "_llEditProtection";
      _llEditProtection.Size = new System.Drawing.Size(148, 13);
      _llEditProtection.TabIndex = 38;
      _llEditProtection.TabStop = true;
      _llEditProtection.Text = "Einstellungen für User sperren";
      _llEditProtection.LinkClicked += LlEditProtectionLinkClicked;
      // 
      // _chkAutoTagging
      // 
      _chkAutoTagging.AutoSize = true;
      _chkAutoTagging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _chkAutoTagging.Location = new System.Drawing.Point(13, 52);
      _chkAutoTagging.Name = "_chkAutoTagging";
      _chkAutoTagging.Size = new System.Drawing.Size(177, 17);
      _chkAutoTagging.TabIndex = 58;
      _chkAutoTagging.Text = "Uploads automatisch beschriften";
      _chkAutoTagging.UseVisualStyleBackColor = true;
      // 
      // _btnSelectSichtbarkeitsgruppe
      // 
      _btnSelectSichtbarkeitsgruppe.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectSichtbarkeitsgruppe.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectSichtbarkeitsgruppe.FlatAppearance.BorderSize = 0;
      _btnSelectSichtbarkeitsgruppe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectSichtbarkeitsgruppe.Image = Resources.Ellipse;
      _btnSelectSichtbarkeitsgruppe.Location = new System.Drawing.Point(506, 156);
      _btnSelectSichtbarkeitsgruppe.Name = "_btnSelectSichtbarkeitsgruppe";
      _btnSelectSichtbarkeitsgruppe.Size = new System.Drawing.Size(18, 18);
      _btnSelectSichtbarkeitsgruppe.TabIndex = 57;
      _btnSelectSichtbarkeitsgruppe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectSichtbarkeitsgruppe.UseVisualStyleBackColor = true;
      _btnSelectSichtbarkeitsgruppe.Click += BtnSelectSichtbarkeitsgruppeClick;
      // 
      // _txtSichtbarkeitsgruppen
      // 
      _txtSichtbarkeitsgruppen.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtSichtbarkeitsgruppen.ElementName = null;
      _txtSichtbarkeitsgruppen.Label = label10;
      _txtSichtbarkeitsgruppen.Location = new System.Drawing.Point(126, 159);
      _txtSichtbarkeitsgruppen.Name = "_txtSichtbarkeitsgruppen";
      _txtSichtbarkeitsgruppen.Separator = ',';
      _txtSichtbarkeitsgruppen.ShortcutsEnabled = false;
      _txtSichtbarkeitsgruppen.Size = new System.Drawing.Size(372, 13);
      _txtSichtbarkeitsgruppen.TabIndex = 55;
      // 
      // label10
      // 
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(13, 159);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(107, 13);
      label10.TabIndex = 56;
      label10.Text = "Sichtbarkeitsgruppen";
      // 
      // _btnCheckAll
      // 
      _btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnCheckAll.FlatAppearance.BorderSize = 0;
      _btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnCheckAll.Image = Resources.CheckAll;
      _btnCheckAll.Location = new System.Drawing.Point(482, 20);
      _btnCheckAll.Name = "_btnCheckAll";
      _btnCheckAll.Size = new System.Drawing.Size(18, 18);
      _btnCheckAll.TabIndex = 54;
      _btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnCheckAll.UseVisualStyleBackColor = true;
      _btnCheckAll.Click += BtnCeckAllClick;
      // 
      // _btnUncheckAll
      // 
      _btnUncheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnUncheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnUncheckAll.FlatAppearance.BorderSize = 0;
      _btnUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnUncheckAll.Image = Resources.CheckNone;
      _btnUncheckAll.Location = new System.Drawing.Point(506, 20);
      _btnUncheckAll.Name = "_btnUncheckAll";
      _btnUncheckAll.Size = new System.Drawing.Size(18, 18);
      _btnUncheckAll.TabIndex = 53;
      _btnUncheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnUncheckAll.UseVisualStyleBackColor = true;
      _btnUncheckAll.Click += BtnUncheckAllClick;
      // 
      // _btnClearSettings
      // 
      _btnClearSettings.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnClearSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnClearSettings.FlatAppearance.BorderSize = 0;
      _btnClearSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnClearSettings.Image = Resources.cancel;
      _btnClearSettings.Location = new System.Drawing.Point(506, 128);
      _btnClearSettings.Name = "_btnClearSettings";
      _btnClearSettings.Size = new System.Drawing.Size(18, 18);
      _btnClearSettings.TabIndex = 48;
      _btnClearSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnClearSettings.UseVisualStyleBackColor = true;
      _btnClearSettings.Click += BtnClearSettingsClick;
      // 
      // _btnSelectAutor
      // 
      _btnSelectAutor.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectAutor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectAutor.FlatAppearance.BorderSize = 0;
      _btnSelectAutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectAutor.Image = Resources.Ellipse;
      _btnSelectAutor.Location = new System.Drawing.Point(338, 130);
      _btnSelectAutor.Name = "_btnSelectAutor";
      _btnSelectAutor.Size = new System.Drawing.Size(18, 18);
      _btnSelectAutor.TabIndex = 47;
      _btnSelectAutor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectAutor.UseVisualStyleBackColor = true;
      _btnSelectAutor.Click += BtnSelectAutorClick;
      // 
      // _btnSelectPersonen
      // 
      _btnSelectPersonen.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectPersonen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectPersonen.FlatAppearance.BorderSize = 0;
      _btnSelectPersonen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectPersonen.Image = Resources.Ellipse;
      _btnSelectPersonen.Location = new System.Drawing.Point(506, 318);
      _btnSelectPersonen.Name = "_btnSelectPersonen";
      _btnSelectPersonen.Size = new System.Drawing.Size(18, 18);
      _btnSelectPersonen.TabIndex = 46;
      _btnSelectPersonen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectPersonen.UseVisualStyleBackColor = true;
      _btnSelectPersonen.Click += BtnSelectPersonenClick;
      // 
      // _btnSelectOrte
      // 
      _btnSelectOrte.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectOrte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectOrte.FlatAppearance.BorderSize = 0;
      _btnSelectOrte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectOrte.Image = Resources.Ellipse;
      _btnSelectOrte.Location = new System.Drawing.Point(506, 277);
      _btnSelectOrte.Name = "_btnSelectOrte";
      _btnSelectOrte.Size = new System.Drawing.Size(18, 18);
      _btnSelectOrte.TabIndex = 45;
      _btnSelectOrte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectOrte.UseVisualStyleBackColor = true;
      _btnSelectOrte.Click += BtnSelectOrteClick;
      // 
      // _btnSelectSchlagworte
      // 
      _btnSelectSchlagworte.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectSchlagworte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectSchlagworte.FlatAppearance.BorderSize = 0;
      _btnSelectSchlagworte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectSchlagworte.Image = Resources.Ellipse;
      _btnSelectSchlagworte.Location = new System.Drawing.Point(506, 236);
      _btnSelectSchlagworte.Name = "_btnSelectSchlagworte";
      _btnSelectSchlagworte.Size = new System.Drawing.Size(18, 18);
      _btnSelectSchlagworte.TabIndex = 44;
      _btnSelectSchlagworte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectSchlagworte.UseVisualStyleBackColor = true;
      _btnSelectSchlagworte.Click += BtnSelectSchlagworteClick;
      // 
      // _btnSelectKategorie
      // 
      _btnSelectKategorie.Cursor = System.Windows.Forms.Cursors.Hand;
      _btnSelectKategorie.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      _btnSelectKategorie.FlatAppearance.BorderSize = 0;
      _btnSelectKategorie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _btnSelectKategorie.Image = Resources.Ellipse;
      _btnSelectKategorie.Location = new System.Drawing.Point(506, 195);
      _btnSelectKategorie.Name = "_btnSelectKategorie";
      _btnSelectKategorie.Size = new System.Drawing.Size(18, 18);
      _btnSelectKategorie.TabIndex = 43;
      _btnSelectKategorie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      _btnSelectKategorie.UseVisualStyleBackColor = true;
      _btnSelectKategorie.Click += BtnSelectKategorieClick;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label1.Location = new System.Drawing.Point(13, 26);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(58, 13);
      label1.TabIndex = 25;
      label1.Text = "Optionen";
      // 
      // _txtIptcCopyright
      // 
      _txtIptcCopyright.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtIptcCopyright.ElementName = null;
      _txtIptcCopyright.Label = label8;
      _txtIptcCopyright.Location = new System.Drawing.Point(126, 349);
      _txtIptcCopyright.Name = "_txtIptcCopyright";
      _txtIptcCopyright.Separator = '\0';
      _txtIptcCopyright.ShortcutsEnabled = false;
      _txtIptcCopyright.Size = new System.Drawing.Size(372, 13);
      _txtIptcCopyright.TabIndex = 10;
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(13, 349);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(78, 13);
      label8.TabIndex = 22;
      label8.Text = "IPTC Copyright";
      // 
      // _txtPersonen
      // 
      _txtPersonen.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtPersonen.ElementName = null;
      _txtPersonen.Label = label7;
      _txtPersonen.Location = new System.Drawing.Point(126, 308);
      _txtPersonen.Multiline = true;
      _txtPersonen.Name = "_txtPersonen";
      _txtPersonen.Separator = ';';
      _txtPersonen.ShortcutsEnabled = false;
      _txtPersonen.Size = new System.Drawing.Size(372, 28);
      _txtPersonen.TabIndex = 9;
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(13, 308);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(52, 13);
      label7.TabIndex = 20;
      label7.Text = "Personen";
      // 
      // _txtAutor
      // 
      _txtAutor.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtAutor.ElementName = null;
      _txtAutor.Label = label6;
      _txtAutor.Location = new System.Drawing.Point(126, 133);
      _txtAutor.Name = "_txtAutor";
      _txtAutor.Separator = '\0';
      _txtAutor.ShortcutsEnabled = false;
      _txtAutor.Size = new System.Drawing.Size(206, 13);
      _txtAutor.TabIndex = 5;
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(13, 133);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(32, 13);
      label6.TabIndex = 18;
      label6.Text = "Autor";
      // 
      // _txtOrte
      // 
      _txtOrte.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtOrte.ElementName = null;
      _txtOrte.Label = label5;
      _txtOrte.Location = new System.Drawing.Point(126, 267);
      _txtOrte.Multiline = true;
      _txtOrte.Name = "_txtOrte";
      _txtOrte.Separator = ',';
      _txtOrte.ShortcutsEnabled = false;
      _txtOrte.Size = new System.Drawing.Size(372, 28);
      _txtOrte.TabIndex = 8;
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(13, 267);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(27, 13);
      label5.TabIndex = 16;
      label5.Text = "Orte";
      // 
      // _txtSchlagworte
      // 
      _txtSchlagworte.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtSchlagworte.ElementName = null;
      _txtSchlagworte.Label = label4;
      _txtSchlagworte.Location = new System.Drawing.Point(126, 226);
      _txtSchlagworte.Multiline = true;
      _txtSchlagworte.Name = "_txtSchlagworte";
      _txtSchlagworte.Separator = ',';
      _txtSchlagworte.ShortcutsEnabled = false;
      _txtSchlagworte.Size = new System.Drawing.Size(372, 28);
      _txtSchlagworte.TabIndex = 7;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(13, 226);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(66, 13);
      label4.TabIndex = 14;
      label4.Text = "Schlagworte";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label3.Location = new System.Drawing.Point(13, 110);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(160, 13);
      label3.TabIndex = 13;
      label3.Text = "Standardwerte bei Uploads";
      // 
      // _chkBeiUploadVerschieben
      // 
      _chkBeiUploadVerschieben.AutoSize = true;
      _chkBeiUploadVerschieben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      _chkBeiUploadVerschieben.Location = new System.Drawing.Point(13, 71);
      _chkBeiUploadVerschieben.Name = "_chkBeiUploadVerschieben";
      _chkBeiUploadVerschieben.Size = new System.Drawing.Size(136, 17);
      _chkBeiUploadVerschieben.TabIndex = 4;
      _chkBeiUploadVerschieben.Text = "Bei Upload verschieben";
      _chkBeiUploadVerschieben.UseVisualStyleBackColor = true;
      // 
      // _txtKategorien
      // 
      _txtKategorien.BorderStyle = System.Windows.Forms.BorderStyle.None;
      _txtKategorien.ElementName = null;
      _txtKategorien.Label = label2;
      _txtKategorien.Location = new System.Drawing.Point(126, 185);
      _txtKategorien.Multiline = true;
      _txtKategorien.Name = "_txtKategorien";
      _txtKategorien.Separator = ',';
      _txtKategorien.ShortcutsEnabled = false;
      _txtKategorien.Size = new System.Drawing.Size(372, 28);
      _txtKategorien.TabIndex = 6;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(13, 185);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(58, 13);
      label2.TabIndex = 9;
      label2.Text = "Kategorien";
      // 
      // DlgOptionApp
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(602, 662);
      Controls.Add(_groupAll);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DlgOptionApp";
      Text = " ";
      _groupAll.ResumeLayout(false);
      _groupAll.PerformLayout();
      _groupMultiuser.ResumeLayout(false);
      _groupMultiuser.PerformLayout();
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      _groupLinkLizenz.ResumeLayout(false);
      _groupLinkLizenz.PerformLayout();
      _groupSettings.ResumeLayout(false);
      _groupSettings.PerformLayout();
      ResumeLayout(false);

    }

    #endregion
    private XGroupBox _groupAll;
    private System.Windows.Forms.GroupBox _groupSettings;
    private System.Windows.Forms.GroupBox _groupLinkLizenz;
    private System.Windows.Forms.LinkLabel _lblLizenzAppAnzeigen;
    private System.Windows.Forms.ComboBox _cbUserScope;
    private System.Windows.Forms.Label _lblEditionApp;
    private XTextBox _txtKategorien;
    private System.Windows.Forms.Label label2;
    private XTextBox _txtIptcCopyright;
    private System.Windows.Forms.Label label8;
    private XTextBox _txtPersonen;
    private System.Windows.Forms.Label label7;
    private XTextBox _txtAutor;
    private System.Windows.Forms.Label label6;
    private XTextBox _txtOrte;
    private System.Windows.Forms.Label label5;
    private XTextBox _txtSchlagworte;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox _chkBeiUploadVerschieben;
    private System.Windows.Forms.Label label1;
    private FramelessImageButton _btnSelectKategorie;
    private FramelessImageButton _btnSelectPersonen;
    private FramelessImageButton _btnSelectOrte;
    private FramelessImageButton _btnSelectSchlagworte;
    private FramelessImageButton _btnSelectAutor;
    private FramelessImageButton _btnClearSettings;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.LinkLabel _llUserSettings;
    private System.Windows.Forms.GroupBox _groupMultiuser;
    private FramelessImageButton _btnSaveNow;
    private System.Windows.Forms.RadioButton _rdMultiUserPflege;
    private System.Windows.Forms.RadioButton _rdSingleUserPflege;
    private System.Windows.Forms.LinkLabel _llSaveAllNow;
    private FramelessImageButton _btnCheckAll;
    private FramelessImageButton _btnUncheckAll;
    private FramelessImageButton _btnSelectSichtbarkeitsgruppe;
    private XTextBox _txtSichtbarkeitsgruppen;
    private System.Windows.Forms.Label label10;
    private FramelessImageButton _btnUndo;
    private System.Windows.Forms.CheckBox _chkAutoTagging;
    private System.Windows.Forms.LinkLabel _llEditProtection;
    private System.Windows.Forms.LinkLabel _llUpdateRights;
    private System.Windows.Forms.LinkLabel _llChangeMultiUser;
    private System.Windows.Forms.LinkLabel _lblLizenzCockpitAnzeigen;
    private System.Windows.Forms.Label _lblEditionCockpit;
    private System.Windows.Forms.Label _lblHintCockpitLicense;
  }
}

/*
 * Backs a settings panel with two options: a checkbox that switches the Dsgvo component on or off,
 * and a storage-directory text box. The constructor stores itself in the static _instance that
 * Instanz hands out, and Instanz asks DlgCfgManager to preload the panel when no instance exists
 * yet. Loading reads both values with defaults and then passes the checkbox state to Core.
 * CreateSnapShot registers both controls with SettingRegistry. CrossCheckSettings, hooked up in
 * the constructor, rejects invalid combinations and switches the component in Core.
 */
namespace com.mivenia.telvoBex.settingpanel.options;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;

using com.mivenia.settinginterface;

using com.mivenia.telvoBex.setting;

using com.mivenia.core;
using com.mivenia.user;

using com.mivenia.telvoBex.settingpanel.admin.licenses;

using com.mivenia.telvoBex.settingpanel.@base;

public partial class DlgOptionClassicDsgvo : SettingPanelBase
{
	private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicDsgvo));

	/// <summary>
	/// Returns _instance, which only the constructor sets; the result can still be null if the
	/// preload does not construct this panel.
	/// </summary>
	public static DlgOptionClassicDsgvo? Instanz
	{
		get
		{
			if (_instance == null)
			{
				DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(nameof(DlgOptionClassicDsgvo)));
			}
			return _instance;
		}
	}

	public const string AblageVerzeichnis = "dsgvoablageverzeichnis";

	/// <summary>
	/// The match ignores case through ToLower, so "DsgvoAblageVerzeichnis" maps to the text box's
	/// registry name. Any other description yields an empty string.
	/// </summary>
	public string SettingName(string settingDescription)
	{
		if (settingDescription.ToLower() == AblageVerzeichnis)
		   return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtDsgvoAblageVerzeichnis.Name);

		return string.Empty;
	}
	
	/// <summary>
	/// UpdateTooltips needs the controls that InitializeComponent creates. _instance is assigned
	/// last, so Instanz never returns a half-built panel.
	/// </summary>
	public DlgOptionClassicDsgvo()
	{
		using var _ = LogManager.GetTracer(Logger);

		InitializeComponent();

		base.Init("Settings_miveniaClassic_Datenschutzdialog", "mivenia-Classic", "Dsgvo", DlgCfgManager.Instanz.CurrentUser);

		CrossCheck = this.CrossCheckSettings;

		HelpTopic = "dsgvo.htm";

		UpdateTooltips();

		_instance = this;
	}
	
	/// <summary>
	/// Refreshes the edition label on every activation. Only superusers may open the license dialog
	/// or toggle the component.
	/// </summary>
	public override void ActivatePanel()
	{
		base.ActivatePanel();

		_lblEdition.Text = DlgLicensesDsgvo.Edition;

		_lblLizenzAnzeigen.Enabled = User.IsSuperuser;
		_chkDsgvoKomponenteVerwenden.Enabled = User.IsSuperuser;
		
		UpdateTooltips();
	}

	private void UpdateTooltips()
	{
		using var _ = LogManager.GetTracer(Logger);

		ClearToolTips();

		AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zum Editieren der " + Environment.NewLine + "Lizenzdaten für den Datenschutzdialog");
		AdditionalToolTip(_lblToolAnzeigen, "Wechsel zum Datenschutzdialog" );
	}
	
	/// <summary>
	/// Applies "false" and the fixed path as defaults, then hands the loaded checkbox state to
	/// Core.
	/// </summary>
	public override void LoadSettingsFromDatabase(string user)
	{
		using var _ = LogManager.GetTracer(Logger);

		SettingHelper.CfgUpdateControl(_chkDsgvoKomponenteVerwenden, "false", user, AppName, CompName);
		SettingHelper.CfgUpdateControl(_txtDsgvoAblageVerzeichnis, @"c:\mivenia\pix\dsgvo", user, AppName, CompName);

		Core.ActivateDsgvoComponent(_chkDsgvoKomponenteVerwenden.Checked);
	}
		   
	/// <summary>
	/// The getter reads through the static Instanz rather than this object, and returns "" when no
	/// instance exists. The setter writes to this object's box.
	/// </summary>
	public string DsgvoAblageVerzeichnis
	{
		get => Instanz != null ? Instanz._txtDsgvoAblageVerzeichnis.Text : "";
		set => _txtDsgvoAblageVerzeichnis.Text = value;
	}

	/// <summary>
	/// When the registry flags the checkbox setting as changed, this returns the opposite of the
	/// box. For example, if the box is checked but flagged as changed, the result is false.
	/// </summary>
	public bool IsActivated
	{
		get
		{
			if (SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDsgvoKomponenteVerwenden.Name).IsChanged)
				return !_chkDsgvoKomponenteVerwenden.Checked;

			return _chkDsgvoKomponenteVerwenden.Checked;
		}
	}

	public override void CreateSnapShot(string user)
	{
		using var _ = LogManager.GetTracer(Logger);

		SettingRegistry.Instanz.Register(_txtDsgvoAblageVerzeichnis, string.Empty, SettingType.Directory, "Verzeichnis, in dem alle von mivenia verwalteten Einverstänsniserklärungen abgelegt werden.\nDas Verzeichnis sollte unterhalb des mivenia Datenbankverzeichnisses gewählt werden.", user, this.DialogKey, AppName, CompName);
		SettingRegistry.Instanz.Register(_chkDsgvoKomponenteVerwenden, "DSGVO_Verwenden", SettingType.Boolean, "Wenn aktiv werden die Datenschutzkategorien im Kategoriebaum eingeblendet und \nes stehen die Funktionen des Datenschutzdialoges zur Verfügung", user, this.DialogKey, AppName, CompName);
	}
	/// <summary>
	/// Runs only while the checkbox is checked. A non-empty DBDir value under HKCU replaces the
	/// directory with its "dsgvo" subfolder; for example, "D:\db" becomes "D:\db\dsgvo". The
	/// component is then activated, whether or not that value exists.
	/// </summary>
	public override void UpdateFromRegistry()
	{
		using var _ = LogManager.GetTracer(Logger);

		base.UpdateFromRegistry();

		if (!_chkDsgvoKomponenteVerwenden.Checked) return;

		var t = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", "DBDir");
		if(!string.IsNullOrEmpty(t))
			_txtDsgvoAblageVerzeichnis.Text = System.IO.Path.Combine(t, "dsgvo");

		Core.ActivateDsgvoComponent(true);
	}

	public override string ToString()
	{
		return "Option DSGVO";
	}

	/// <summary>
	/// Unchecking is refused while any agreements exist; otherwise the component is deactivated.
	/// Checking requires a non-empty directory that exists. Both directory failures return the two
	/// related settings in the list so they can be flagged together. The component is activated
	/// here only when there are no agreements.
	/// </summary>
	private bool CrossCheckSettings(out List<ISetting> settings, out string errorMessage)
	{
		using var _ = LogManager.GetTracer(Logger);

		settings = [];
		errorMessage = string.Empty;

		if (!_chkDsgvoKomponenteVerwenden.Checked)
		{
			if (Core.CountAgreements > 0)
			{
				errorMessage = "Es existieren noch Einverständniserklärungen, darum kann die Komponente nicht deaktiviert werden.";
				return false;
			}
			Core.ActivateDsgvoComponent(false);
			return true;
		}

		errorMessage = "Wenn DSGVO aktiviert wird, muss ein Ablageverzeichnis angegeben werden.";
		if (string.IsNullOrEmpty(_txtDsgvoAblageVerzeichnis.Text))
		{
			settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtDsgvoAblageVerzeichnis.Name));
			settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDsgvoKomponenteVerwenden.Name));
			return false;
		}

		
		errorMessage = "Wenn DSGVO aktiviert wird, muss ein existierendes Ablageverzeichnis angegeben werden.";
		if (!System.IO.Directory.Exists(_txtDsgvoAblageVerzeichnis.Text))
		{
			settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtDsgvoAblageVerzeichnis.Name));
			settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDsgvoKomponenteVerwenden.Name));
			return false;
		}

		if (Core.CountAgreements == 0)
			Core.ActivateDsgvoComponent(true);

		return true;
	}
	
	private void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		using var _ = LogManager.GetTracer(Logger);

		DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaDSGVO));
	}

	private void BtnSelectDsgvoAblageVerzeichnisClick(object sender, EventArgs e)
	{
		using var _ = LogManager.GetTracer(Logger);

		this.SelectFolder(ref _txtDsgvoAblageVerzeichnis, "DSGVO Ablageverzeichnis");
	}

	private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		using var _ = LogManager.GetTracer(Logger);

		DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_dsgvo));
	}

	/// <summary>
	/// Frees the designer container, if one exists, before the base cleanup.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) components.Dispose();

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		_groupAll = new GroupBox();
		groupBox2 = new GroupBox();
		_lblToolAnzeigen = new LinkLabel();
		_groupLinkLizenz = new GroupBox();
		_lblEdition = new Label();
		_lblLizenzAnzeigen = new LinkLabel();
		groupBox3 = new GroupBox();
		_chkDsgvoKomponenteVerwenden = new CheckBox();
		_btnSelectDsgvoAblageVerzeichnis = new FramelessImageButton();
		_txtDsgvoAblageVerzeichnis = new XTextBox();
		label1 = new Label();
		_groupAll.SuspendLayout();
		groupBox2.SuspendLayout();
		_groupLinkLizenz.SuspendLayout();
		groupBox3.SuspendLayout();
		SuspendLayout();
		// 
		// _groupAll
		// 
		_groupAll.Controls.Add(groupBox2);
		_groupAll.Controls.Add(_groupLinkLizenz);
		_groupAll.Controls.Add(groupBox3);
		_groupAll.Dock = DockStyle.Fill;
		_groupAll.Location = new System.Drawing.Point(0, 0);
		_groupAll.Name = "_groupAll";
		_groupAll.Size = new System.Drawing.Size(558, 326);
		_groupAll.TabIndex = 27;
		_groupAll.TabStop = false;
		// 
		// groupBox2
		// 
		groupBox2.Controls.Add(_lblToolAnzeigen);
		groupBox2.Location = new System.Drawing.Point(12, 209);
		groupBox2.Name = "groupBox2";
		groupBox2.Size = new System.Drawing.Size(534, 78);
		groupBox2.TabIndex = 43;
		groupBox2.TabStop = false;
		groupBox2.Text = "Werkzeuge";
		// 
		// _lblToolAnzeigen
		// 
		_lblToolAnzeigen.AutoSize = true;
		_lblToolAnzeigen.Location = new System.Drawing.Point(15, 32);
		_lblToolAnzeigen.Name = "_lblToolAnzeigen";
		_lblToolAnzeigen.Size = new System.Drawing.Size(182, 13);
		_lblToolAnzeigen.TabIndex = 37;
		_lblToolAnzeigen.TabStop = true;
		_lblToolAnzeigen.Text = "mivenia Datenschutzdialog verwenden";
		_lblToolAnzeigen.LinkClicked += LblToolAnzeigenLinkClicked;
		// 
		// _groupLinkLizenz
		// 
		_groupLinkLizenz.Controls.Add(_lblEdition);
		_groupLinkLizenz.Controls.Add(_lblLizenzAnzeigen);
		_groupLinkLizenz.Location = new System.Drawing.Point(12, 125);
		_groupLinkLizenz.Name = "_groupLinkLizenz";
		_groupLinkLizenz.Size = new System.Drawing.Size(534, 78);
		_groupLinkLizenz.TabIndex = 29;
		_groupLinkLizenz.TabStop = false;
		_groupLinkLizenz.Text = "Lizenz";
		// 
		// _lblEdition
		// 
		_lblEdition.AutoSize = true;
		_lblEdition.Location = new System.Drawing.Point(200, 33);
		_lblEdition.Name = "_lblEdition";
		_lblEdition.Size = new System.Drawing.Size(93, 13);
		_lblEdition.TabIndex = 38;
		_lblEdition.Text = "Community Edition";
		// 
		// _lblLizenzAnzeigen
		// 
		_lblLizenzAnzeigen.AutoSize = true;
		_lblLizenzAnzeigen.Location = new System.Drawing.Point(15, 32);
		_lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
		_lblLizenzAnzeigen.Size = new System.Drawing.Size(162, 13);
		_lblLizenzAnzeigen.TabIndex = 37;
		_lblLizenzAnzeigen.TabStop = true;
		_lblLizenzAnzeigen.Text = "mivenia DSGVO Lizenz bearbeiten";
		_lblLizenzAnzeigen.LinkClicked += LblLizenzAnzeigenLinkClicked;
		// 
		// groupBox3
		// 
		groupBox3.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		groupBox3.Controls.Add(_chkDsgvoKomponenteVerwenden);
		groupBox3.Controls.Add(_btnSelectDsgvoAblageVerzeichnis);
		groupBox3.Controls.Add(_txtDsgvoAblageVerzeichnis);
		groupBox3.Controls.Add(label1);
		groupBox3.Location = new System.Drawing.Point(12, 19);
		groupBox3.Name = "groupBox3";
		groupBox3.Size = new System.Drawing.Size(534, 99);
		groupBox3.TabIndex = 27;
		groupBox3.TabStop = false;
		groupBox3.Text = "Datenschutz-Dialog Optionen";
		// 
		// _chkDsgvoKomponenteVerwenden
		// 
		_chkDsgvoKomponenteVerwenden.AutoSize = true;
		_chkDsgvoKomponenteVerwenden.FlatStyle = FlatStyle.Flat;
		_chkDsgvoKomponenteVerwenden.Location = new System.Drawing.Point(18, 32);
		_chkDsgvoKomponenteVerwenden.Name = "_chkDsgvoKomponenteVerwenden";
		_chkDsgvoKomponenteVerwenden.Size = new System.Drawing.Size(180, 17);
		_chkDsgvoKomponenteVerwenden.TabIndex = 36;
		_chkDsgvoKomponenteVerwenden.Text = "DSGVO Komponente verwenden";
		_chkDsgvoKomponenteVerwenden.UseVisualStyleBackColor = true;
		// 
		// _btnSelectDsgvoAblageVerzeichnis
		// 
		_btnSelectDsgvoAblageVerzeichnis.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
		_btnSelectDsgvoAblageVerzeichnis.Cursor = Cursors.Hand;
		_btnSelectDsgvoAblageVerzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
		_btnSelectDsgvoAblageVerzeichnis.FlatAppearance.BorderSize = 0;
		_btnSelectDsgvoAblageVerzeichnis.FlatStyle = FlatStyle.Flat;
		_btnSelectDsgvoAblageVerzeichnis.Image = Properties.Resources.folder_Select;
		_btnSelectDsgvoAblageVerzeichnis.Location = new System.Drawing.Point(502, 58);
		_btnSelectDsgvoAblageVerzeichnis.Name = "_btnSelectDsgvoAblageVerzeichnis";
		_btnSelectDsgvoAblageVerzeichnis.Size = new System.Drawing.Size(18, 18);
		_btnSelectDsgvoAblageVerzeichnis.TabIndex = 35;
		_btnSelectDsgvoAblageVerzeichnis.TextImageRelation = TextImageRelation.ImageAboveText;
		_btnSelectDsgvoAblageVerzeichnis.UseVisualStyleBackColor = true;
		_btnSelectDsgvoAblageVerzeichnis.Click += BtnSelectDsgvoAblageVerzeichnisClick;
		// 
		// _txtDsgvoAblageVerzeichnis
		// 
		_txtDsgvoAblageVerzeichnis.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		_txtDsgvoAblageVerzeichnis.BorderStyle = BorderStyle.None;
		_txtDsgvoAblageVerzeichnis.ElementName = null;
		_txtDsgvoAblageVerzeichnis.Label = label1;
		_txtDsgvoAblageVerzeichnis.Location = new System.Drawing.Point(155, 61);
		_txtDsgvoAblageVerzeichnis.Name = "_txtDsgvoAblageVerzeichnis";
		_txtDsgvoAblageVerzeichnis.Separator = ' ';
		_txtDsgvoAblageVerzeichnis.ShortcutsEnabled = false;
		_txtDsgvoAblageVerzeichnis.Size = new System.Drawing.Size(341, 13);
		_txtDsgvoAblageVerzeichnis.TabIndex = 2;
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(15, 61);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(134, 13);
		label1.TabIndex = 0;
		label1.Text = "DSGVO-Ablageverzeichnis";
		// 
		// DlgOptionClassicDsgvo
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(558, 326);
		Controls.Add(_groupAll);
		FormBorderStyle = FormBorderStyle.None;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "DlgOptionClassicDsgvo";
		Text = "dlgOption1";
		_groupAll.ResumeLayout(false);
		groupBox2.ResumeLayout(false);
		groupBox2.PerformLayout();
		_groupLinkLizenz.ResumeLayout(false);
		_groupLinkLizenz.PerformLayout();
		groupBox3.ResumeLayout(false);
		groupBox3.PerformLayout();
		ResumeLayout(false);
	}
}

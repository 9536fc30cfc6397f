/*
 * A settings panel for a query component's diagnostics: a checkbox for deleting diagnostic data at
 * program start, a combo box of five diagnosis levels, and a link that opens another settings
 * panel. The constructor builds the controls, then calls the base Init with the current user.
 * LoadSettingsFromDatabase fills both controls from stored settings for a given user.
 * CreateSnapShot registers the same two controls with a setting type and a description text.
 */
using System;

using System.Drawing;

using System.Windows.Forms;



using com.mivenia.framework.common.logging;

using com.mivenia.telvoBex.setting;

using com.mivenia.telvoBex.settingpanel.@base;

using com.mivenia.settinginterface;



namespace com.mivenia.telvoBex.settingpanel.options

{

	public class DlgOptionClassicQuery : SettingPanelBase

	{


		private System.ComponentModel.IContainer components;

		private GroupBox groupBox1;
		private GroupBox groupBox8;
		private System.Windows.Forms.CheckBox _chkDiagnoseDatenBeiProgrammstartLoeschen;
		private Label label10;
		private ComboBox _cbDiagnoseIntensitaet;

		private GroupBox _groupLinkLizenz;
		private LinkLabel _lblToolAnzeigen;

        /// <summary>
        /// Shared by every method here; each body runs inside a tracer using-block that ends with
        /// the block.
        /// </summary>
        private readonly static ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicQuery));



		public DlgOptionClassicQuery()

		{

            using (LogManager.GetTracer(Logger))

            {


			    InitializeComponent();


			    // List-only style, so the user can pick only one of the five designer items and
			    // cannot type free text.
			    _cbDiagnoseIntensitaet.DropDownStyle = ComboBoxStyle.DropDownList;


			    // Runs after InitializeComponent, so the controls already exist when the base
			    // setup sees them.
			    Init("Settings_miveniaClassic_Query", "mivenia-Classic", "Query", DlgCfgManager.Instanz.CurrentUser);


			    HelpTopic = "lorneRa.htm";

		    }

		}





		public override void LoadSettingsFromDatabase(string user)

		{

            using (LogManager.GetTracer(Logger))

            {


			    // Each control is filled from the stored setting for this user, AppName and
			    // CompName. The strings passed are "Aus", the first combo item, and "true" for the
			    // checkbox.
			    SettingHelper.CfgUpdateControl(_cbDiagnoseIntensitaet, "Aus", user, AppName, CompName);

			    SettingHelper.CfgUpdateControl(_chkDiagnoseDatenBeiProgrammstartLoeschen, "true", user, AppName, CompName);


			    SettingHelper.CfgUpdateControl(_cbDiagnoseIntensitaet, "Aus", user, AppName, CompName);
			    SettingHelper.CfgUpdateControl(_chkDiagnoseDatenBeiProgrammstartLoeschen, "true", user, AppName, CompName);
		    }

		}




		public override void CreateSnapShot(string user)

		{

            using (LogManager.GetTracer(Logger))
            {
			    // The checkbox is registered as Boolean and the combo box as StringEnum, whose
			    // values are the designer's item list. Each registration is keyed by user,
			    // DialogKey, AppName and CompName.
			    SettingRegistry.Instanz.Register(_chkDiagnoseDatenBeiProgrammstartLoeschen, string.Empty, SettingType.Boolean, "Löscht die Diagnosedateien von mivenia Query bei jedem Start der Komponente.\nSomit stehen immer nur die aktuellen Diagnosedaten zur Verfügung.", user, DialogKey, AppName, CompName);

			    SettingRegistry.Instanz.Register(_cbDiagnoseIntensitaet, string.Empty, SettingType.StringEnum, "Der Diagnoselevel steuert den Umfang der Anwendungsprotokollierung von mivenia Query\n" + "Standardwert ist 'Informationen'.", user, DialogKey, AppName, CompName);



			    SettingRegistry.Instanz.Register(_chkDiagnoseDatenBeiProgrammstartLoeschen, string.Empty, SettingType.Boolean, "Löscht die Diagnosedateien von mivenia Query bei jedem Start der Komponente.\nSomit stehen immer nur die aktuellen Diagnosedaten zur Verfügung.", user, DialogKey, AppName, CompName);
			    SettingRegistry.Instanz.Register(_cbDiagnoseIntensitaet, string.Empty, SettingType.StringEnum, "Der Diagnoselevel steuert den Umfang der Anwendungsprotokollierung von mivenia Query\n" + "Standardwert ist 'Informationen'.", user, DialogKey, AppName, CompName);
		    }

		}


		/// <summary>
		/// Returns a fixed name instead of the designer's form Text "dlgOption1".
		/// </summary>
		public override string ToString()

		{

			return "Option Query";

		}


		/// <summary>
		/// Wired to the link in InitializeComponent. Switches the dialog manager to the panel named
		/// for SettingPanel.mivenia_query, passing -1.
		/// </summary>
		private void _lblToolAnzeigen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)

		{

            using (LogManager.GetTracer(Logger))
            {
			    DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_query), -1);
		    }

		}





		/// <summary>

		/// Die verwendeten Ressourcen bereinigen.

		/// </summary>

		protected override void Dispose(bool disposing)

		{

			// InitializeComponent never assigns components, so it can be null here; the check
			// keeps disposal from failing.
			if (disposing && (components != null))

				components.Dispose();



			base.Dispose(disposing);

		}



		#region Vom Windows Form-Designer generierter Code

		/// <summary>

		/// Erforderliche Methode für die Designerunterstützung.

		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.

		/// </summary>

		private void InitializeComponent()

		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
			this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this._chkDiagnoseDatenBeiProgrammstartLoeschen = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this._cbDiagnoseIntensitaet = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this._groupLinkLizenz.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._groupLinkLizenz);
			this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(581, 211);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			// 
			// _groupLinkLizenz
			// 
			this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
			this._groupLinkLizenz.Location = new System.Drawing.Point(12, 93);
			this._groupLinkLizenz.Name = "_groupLinkLizenz";
			this._groupLinkLizenz.Size = new System.Drawing.Size(534, 78);
			this._groupLinkLizenz.TabIndex = 47;
			this._groupLinkLizenz.TabStop = false;
			this._groupLinkLizenz.Text = "Werkzeuge";
			// 
			// _lblToolAnzeigen
			// 
			this._lblToolAnzeigen.AutoSize = true;
			this._lblToolAnzeigen.Location = new System.Drawing.Point(15, 32);
			this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
			this._lblToolAnzeigen.Size = new System.Drawing.Size(122, 13);
			this._lblToolAnzeigen.TabIndex = 37;
			this._lblToolAnzeigen.TabStop = true;
			this._lblToolAnzeigen.Text = "mivenia Query verwenden";
			this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lblToolAnzeigen_LinkClicked);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this._chkDiagnoseDatenBeiProgrammstartLoeschen);
			this.groupBox8.Controls.Add(this.label10);
			this.groupBox8.Controls.Add(this._cbDiagnoseIntensitaet);
			this.groupBox8.Location = new System.Drawing.Point(12, 19);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(534, 64);
			this.groupBox8.TabIndex = 42;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Diagnose";
			// 
			// _chkDiagnoseDatenBeiProgrammstartLoeschen
			// 
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.AutoSize = true;
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.Location = new System.Drawing.Point(8, 23);
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.Name = "_chkDiagnoseDatenBeiProgrammstartLoeschen";
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.Size = new System.Drawing.Size(222, 17);
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.TabIndex = 31;
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.Text = "Diagnosedaten bei Programmstart löschen";
			this._chkDiagnoseDatenBeiProgrammstartLoeschen.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(257, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(94, 13);
			this.label10.TabIndex = 28;
			this.label10.Text = "Diagnoseintensität";
			// 
			// _cbDiagnoseIntensitaet
			// 
			this._cbDiagnoseIntensitaet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDiagnoseIntensitaet.FormattingEnabled = true;
			this._cbDiagnoseIntensitaet.Items.AddRange(new object[] {
            "Aus",
            "Fehler",
            "Warnungen",
            "Informationen",
            "Tracing"});
			this._cbDiagnoseIntensitaet.Location = new System.Drawing.Point(356, 21);
			this._cbDiagnoseIntensitaet.Name = "_cbDiagnoseIntensitaet";
			this._cbDiagnoseIntensitaet.Size = new System.Drawing.Size(127, 21);
			this._cbDiagnoseIntensitaet.TabIndex = 29;
			this._cbDiagnoseIntensitaet.Text = "Aus";
			// 
			// DlgOptionClassicQuery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(581, 211);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOptionClassicQuery";
			this.Text = "dlgOption1";
			this.groupBox1.ResumeLayout(false);
			this._groupLinkLizenz.ResumeLayout(false);
			this._groupLinkLizenz.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}

}

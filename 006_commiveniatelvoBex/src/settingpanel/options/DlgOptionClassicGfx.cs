/*
 * A settings panel that shows four controls in two group boxes and ties each one to a stored
 * setting. The constructor builds the controls and fills the character-set combo from
 * ExifAnalyzer.CharacterSets. It makes both combos list-only and then calls Init with this panel's
 * identifiers and the current user. LoadSettingsFromDatabase pushes stored values into the
 * controls through SettingHelper. CreateSnapShot registers the same four controls with
 * SettingRegistry, each with a description text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.metadata;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionClassicGfx : SettingPanelBase
    {
        /// <summary>
        /// One static logger shared by all instances; the constructor, load and snapshot methods
        /// each wrap their body in a tracer from it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicGfx));

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private Label label1;
        private ComboBox _txtZeichensatzFuerMetadaten;
        private CheckBox _chkDetaillierteMetadatenAnalsyse;
        private GroupBox groupBox8;
        private CheckBox _chkDiagnoseDatenBeiProgrammstartLoeschen;
        private Label label10;
        private ComboBox _cbDiagnoseIntensitaet;

        /// <summary>
        /// Initializes a new instance of the <see cref="DlgOptionClassicGfx"/> class.
        /// </summary>
        public DlgOptionClassicGfx()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // The designer code adds no entries to this combo, so its only choices come from
                // ExifAnalyzer.CharacterSets at run time.
                foreach (String charset in ExifAnalyzer.CharacterSets)
                {
                    _txtZeichensatzFuerMetadaten.Items.Add(charset);
                }

                // With DropDownList, users can only pick listed entries. The level combo gets this
                // style here because its designer code leaves the default editable style.
                _txtZeichensatzFuerMetadaten.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbDiagnoseIntensitaet.DropDownStyle = ComboBoxStyle.DropDownList;

                // Runs after the controls exist and the charset list is filled, passing the user
                // taken from DlgCfgManager.Instanz; the help topic is assigned afterwards.
                Init("Settings_miveniaClassic_GFX", "mivenia-Classic", "Gfx", DlgCfgManager.Instanz.CurrentUser);

                HelpTopic = "gfx.htm";
            }
        }

        /// <summary>
        /// Loads the settings from database.
        /// </summary>
        /// <param name="user">The user.</param>
        public override void LoadSettingsFromDatabase(String user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each call passes a fallback string plus the user and the base panel's AppName
                // and CompName. Checkboxes get "false" or "true", the combos get "UTF8" and "Aus",
                // and "Aus" is the first entry in the level combo's list.
                SettingHelper.CfgUpdateControl(_chkDetaillierteMetadatenAnalsyse, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtZeichensatzFuerMetadaten, "UTF8", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_cbDiagnoseIntensitaet, "Aus", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDiagnoseDatenBeiProgrammstartLoeschen, "true", user, AppName, CompName);
            }
        }

        /// <summary>
        /// Creates the snap shot.
        /// </summary>
        /// <param name="user">The user.</param>
        public override void CreateSnapShot(String user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Registers the same four controls as the load method. Each gets a SettingType
                // matching its control kind (string_checkbox or string_combo), a German
                // description, and the DialogKey, AppName and CompName identifiers.
                SettingRegistry.Instanz.Register(_chkDetaillierteMetadatenAnalsyse, "", SettingType.string_checkbox, "Wenn ausgeschaltet, beschleunigt die Ermittlung von Metadaten aus Bildern.\nBei großen (RAW-)Bildern macht sich diese Option stark bemerkbar.\nWenn ausgeschaltet, werden die Bilder im GFX Kern nicht mehr angezeigt, auch werden keine\nGEO-Daten ermittelt und Bewertungen (Favoritensterne) eingeleen.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtZeichensatzFuerMetadaten, "", SettingType.string_combo, "Zeichensatz (Character Encoding) zum Einlesen von Metadaten.\nDieser Wert sollte nur in Ausnahmefällen bei Problemen \nmit den Metadaten angepasst werden.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDiagnoseDatenBeiProgrammstartLoeschen, string.Empty, SettingType.string_checkbox, "Löscht die Diagnosedateien von mivenia GFX bei jedem Start der Komponente.\nSomit stehen immer nur die aktuellen Diagnosedaten zur Verfügung.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_cbDiagnoseIntensitaet, string.Empty, SettingType.string_combo, "Der Diagnoselevel steuert den Umfang der Anwendungsprotokollierung von mivenia GFX\nStandardwert ist 'Informationen'.", user, DialogKey, AppName, CompName);
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // A fixed display name that does not depend on the user or on any setting.
            return "Option GFX Kernel";
        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it is not null, but base.Dispose
            // always runs so the form still releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are created and positioned, then resumed once. The
        /// outer group box fills the 575 by 227 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this._chkDiagnoseDatenBeiProgrammstartLoeschen = new CheckBox();
            this.label10 = new Label();
            this._cbDiagnoseIntensitaet = new ComboBox();
            this.groupBox3 = new GroupBox();
            this._chkDetaillierteMetadatenAnalsyse = new CheckBox();
            this._txtZeichensatzFuerMetadaten = new ComboBox();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(575, 227);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this._chkDiagnoseDatenBeiProgrammstartLoeschen);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this._cbDiagnoseIntensitaet);
            this.groupBox8.Location = new Point(12, 120);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(506, 55);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Diagnose";
            // 
            // _chkDiagnoseDatenBeiProgrammstartLoeschen
            // 
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.AutoSize = true;
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.FlatStyle = FlatStyle.Flat;
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.Location = new Point(8, 23);
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.Name = "_chkDiagnoseDatenBeiProgrammstartLoeschen";
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.Size = new Size(222, 17);
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.TabIndex = 31;
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.Text = "Diagnosedaten bei Programmstart löschen";
            this._chkDiagnoseDatenBeiProgrammstartLoeschen.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(257, 25);
            this.label10.Name = "label10";
            this.label10.Size = new Size(94, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Diagnoseintensität";
            // 
            // _cbDiagnoseIntensitaet
            // 
            this._cbDiagnoseIntensitaet.FlatStyle = FlatStyle.Flat;
            this._cbDiagnoseIntensitaet.FormattingEnabled = true;
            this._cbDiagnoseIntensitaet.Items.AddRange(new object[] {
                "Aus",
                "Fehler",
                "Warnungen",
                "Informationen",
                "Tracing"});
            this._cbDiagnoseIntensitaet.Location = new Point(356, 21);
            this._cbDiagnoseIntensitaet.Name = "_cbDiagnoseIntensitaet";
            this._cbDiagnoseIntensitaet.Size = new Size(127, 21);
            this._cbDiagnoseIntensitaet.TabIndex = 29;
            this._cbDiagnoseIntensitaet.Text = "Aus";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._chkDetaillierteMetadatenAnalsyse);
            this.groupBox3.Controls.Add(this._txtZeichensatzFuerMetadaten);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(333, 95);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Optionen";
            // 
            // _chkDetaillierteMetadatenAnalsyse
            // 
            this._chkDetaillierteMetadatenAnalsyse.AutoSize = true;
            this._chkDetaillierteMetadatenAnalsyse.FlatStyle = FlatStyle.Flat;
            this._chkDetaillierteMetadatenAnalsyse.Location = new Point(18, 26);
            this._chkDetaillierteMetadatenAnalsyse.Name = "_chkDetaillierteMetadatenAnalsyse";
            this._chkDetaillierteMetadatenAnalsyse.Size = new Size(167, 17);
            this._chkDetaillierteMetadatenAnalsyse.TabIndex = 37;
            this._chkDetaillierteMetadatenAnalsyse.Text = "Detaillierte Metadatenanalsyse";
            this._chkDetaillierteMetadatenAnalsyse.UseVisualStyleBackColor = true;
            // 
            // _txtZeichensatzFuerMetadaten
            // 
            this._txtZeichensatzFuerMetadaten.DropDownStyle = ComboBoxStyle.DropDownList;
            this._txtZeichensatzFuerMetadaten.FlatStyle = FlatStyle.Flat;
            this._txtZeichensatzFuerMetadaten.FormattingEnabled = true;
            this._txtZeichensatzFuerMetadaten.Location = new Point(156, 55);
            this._txtZeichensatzFuerMetadaten.Name = "_txtZeichensatzFuerMetadaten";
            this._txtZeichensatzFuerMetadaten.Size = new Size(123, 21);
            this._txtZeichensatzFuerMetadaten.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(134, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zeichensatz für Metadaten";
            // 
            // DlgOptionClassicGfx
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(575, 227);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicGfx";
            this.Text = "dlgOption1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A borderless WinForms settings panel for local thesaurus data files, with a delimiter text box
 * and an encoding drop-down offering ASCII, UTF-8 and UTF-7. The constructor builds the controls,
 * then calls Init with a dialog key, application and component names and the current user.
 * LoadSettingsFromDatabase fills both controls through SettingHelper, and CreateSnapShot registers
 * them with SettingRegistry along with DialogKey, AppName and CompName. The link in the tools
 * group switches the settings dialog to another panel through DlgCfgManager.
 */
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;


namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Settings page for thesaurus data files: column delimiter and file encoding, stored per user
    /// under the "mivenia-Classic"/"Thesaurus" keys passed to Init.
    /// </summary>
    public class DlgOptionClassicThesaurus : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicThesaurus));

        /// <summary>
        /// The attribute arguments 1, 1 sit on the delimiter box, and the designer gives it the
        /// one-character initial text ";".
        /// </summary>
        [StringLength(1, 1)]
        private XTextBox _txtTrennzeichenDerDatensaetze;
        [NotNull]
        private ComboBox _txtKodierungDerDatei;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        private Label label2;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblToolAnzeigen;

        public DlgOptionClassicThesaurus()
        {
            // The tracer scope spans both InitializeComponent and Init and ends when the using
            // block closes.
            using (LogManager.GetTracer(Logger))
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Kodierung
                _txtKodierungDerDatei.DropDownStyle = ComboBoxStyle.DropDownList;
                // This call must follow InitializeComponent, because the controls are still null
                // before it runs.
                Init("Settings_miveniaClassic_Thesaurus", "mivenia-Classic", "Thesaurus",
                    DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "Thesaurus.htm";
            }
        }

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The literals passed here match the initial text of the delimiter box and one of
                // the three encoding items.
                SettingHelper.CfgUpdateControl(_txtKodierungDerDatei, "UTF-7", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtTrennzeichenDerDatensaetze, ";", user, AppName, CompName);
            }
        }

        /// <summary/>
        /// <param name="user"></param>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both controls are registered under the same user and keys, each with a text
                // description.
                SettingRegistry.Instanz.Register(_txtKodierungDerDatei, string.Empty, SettingType.Options, "Font (Schriftart) der zu lesenden Datendatei.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtTrennzeichenDerDatensaetze, string.Empty, SettingType.Options, "Das Zeichen, mit dem die Spalten separiert werden.", user, DialogKey, AppName, CompName);

            }
        }

        public override string ToString()
        {
            return "Option Thesaurus";
        }


        void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The panel name comes from GetPanelName for the mivenia_thesaurus entry.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_thesaurus), -1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only when disposing is true, while base.Dispose
            // always runs.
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
            this._groupAll = new System.Windows.Forms.GroupBox();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._txtKodierungDerDatei = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtTrennzeichenDerDatensaetze = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.Name = "_groupAll";
            this._groupAll.Size = new System.Drawing.Size(444, 230);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            //
            // _groupLinkLizenz
            //
            this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(12, 134);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(412, 77);
            this._groupLinkLizenz.TabIndex = 42;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Werkzeuge";
            //
            // _lblToolAnzeigen
            //
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new System.Drawing.Point(15, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new System.Drawing.Size(144, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia Thesaurus verwenden";
            this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this._txtKodierungDerDatei);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._txtTrennzeichenDerDatensaetze);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(412, 104);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Einstellungen für lokale Daten-Dateien";
            // 
            // _txtKodierungDerDatei
            // 
            this._txtKodierungDerDatei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._txtKodierungDerDatei.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._txtKodierungDerDatei.FormattingEnabled = true;
            this._txtKodierungDerDatei.Items.AddRange(new object[] {
            "ASCII",
            "UTF-8",
            "UTF-7"});
            this._txtKodierungDerDatei.Location = new System.Drawing.Point(168, 55);
            this._txtKodierungDerDatei.Name = "_txtKodierungDerDatei";
            this._txtKodierungDerDatei.Size = new System.Drawing.Size(147, 21);
            this._txtKodierungDerDatei.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Kodierung der Datei";
            // 
            // _txtTrennzeichenDerDatensaetze
            // 
            this._txtTrennzeichenDerDatensaetze.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTrennzeichenDerDatensaetze.ElementName = null;
            this._txtTrennzeichenDerDatensaetze.Label = this.label1;
            this._txtTrennzeichenDerDatensaetze.Location = new System.Drawing.Point(168, 33);
            this._txtTrennzeichenDerDatensaetze.Name = "_txtTrennzeichenDerDatensaetze";
            this._txtTrennzeichenDerDatensaetze.Separator = ' ';
            this._txtTrennzeichenDerDatensaetze.ShortcutsEnabled = false;
            this._txtTrennzeichenDerDatensaetze.Size = new System.Drawing.Size(35, 13);
            this._txtTrennzeichenDerDatensaetze.TabIndex = 2;
            this._txtTrennzeichenDerDatensaetze.Text = ";";
            this._txtTrennzeichenDerDatensaetze.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trennzeichen der Datensätze";
            // 
            // DlgOptionClassicThesaurus
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 241);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicThesaurus";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

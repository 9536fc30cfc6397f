/*
 * Settings panel for the web server options. It edits an initial password and a language for new
 * web users, in a text box and a combo box. It fills both controls through SettingHelper and
 * registers them with SettingRegistry when a snapshot is made. Other code reads the two values
 * through static properties, which reach the current panel through Instanz. When no panel exists
 * yet, that getter asks DlgCfgManager to preload one. A link label jumps to the service manager
 * panel.
 */
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionWebserver : SettingPanelBase
    {
        #region Felder + Eigenschaften

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionWebserver));

        private static DlgOptionWebserver _instance;
        /// <summary>
        /// _instance is assigned only in the constructor. This getter returns non-null only once
        /// some panel has been constructed, possibly by the preload call below. Otherwise it
        /// returns null.
        /// </summary>
        public static DlgOptionWebserver Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionWebserver).Name));
                }
                return _instance;
            }
        }

        [StringLength(15,3)]
        [NotNull]
        private XTextBox _txtInitialPasswortWebuser;

        /// <summary>
        /// Reads the live text of the control, not a stored setting, so unsaved edits are visible
        /// here. With no panel it returns an empty string.
        /// </summary>
        public static string InitialPasswortWebuser
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz._txtInitialPasswortWebuser.Text;
                }
                return "";
            }
        }
        /// <summary>
        /// Same pattern as InitialPasswortWebuser: the combo box text, or an empty string when
        /// Instanz yields no panel.
        /// </summary>
        public static string SpracheNeuerWebuser
        {
            get { 
                if (Instanz != null)
                {
                    return Instanz._cbSpracheNeuerWebuser.Text;
                }
                return "";
            }
        }
        #endregion

        #region Konstruktor & Initialisierung
        /// <summary>
        /// Class constructor.
        /// </summary>
        public DlgOptionWebserver()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // DropDownList limits the value to the five designer items. The designer preset
                // "deutsch" is among them, so SpracheNeuerWebuser never returns free text typed by
                // the user.
                _cbSpracheNeuerWebuser.DropDownStyle = ComboBoxStyle.DropDownList;
                Init("Settings_mivenia_WEB_Server", "mivenia-Webserver", "Allgemein",
                DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "einstBenutzer.htm";
                UpdateTooltips();
                // Assigned last, so the static accessors reach this panel only after
                // InitializeComponent and Init have run. A later construction replaces the earlier
                // instance.
                _instance = this;
            }
        }
        #endregion

        /// <summary>
        /// Leaving the panel is allowed only when ValidateUserEntry accepts the entries of this
        /// panel.
        /// </summary>
        public override bool CanPassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(this, true);
            }
        }

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each control is passed a fixed second argument alongside the user, AppName and
                // CompName.
                SettingHelper.CfgUpdateControl(_txtInitialPasswortWebuser, "<INITIAL_PASSWORD>", user,AppName, CompName);
                SettingHelper.CfgUpdateControl(_cbSpracheNeuerWebuser, "deutsch", user, AppName, CompName);
                
            }
        }

        /// <summary>
        /// Registers both controls under DialogKey for the given user, each with the description
        /// text that goes with it.
        /// </summary>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingRegistry.Instanz.Register(_txtInitialPasswortWebuser, string.Empty, SettingType.AktuelleGruppe,
                 "Das Initialpasswort wird für neue Webuser vergeben und dann verwedet," +
                "\nwenn das Passwort vergessen wurde und zurückgesetzt werden muss.",
                  user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_cbSpracheNeuerWebuser, string.Empty, SettingType.AktuelleGruppe,
                 "Sprache zur Benutzerführung für neu angelegte Webuser",
                 user, DialogKey, AppName, CompName);
            }
        }

        public override string ToString()
        {
            return "Option Webserver";
        }


        #region Event-Handler
        /// <summary>
        /// Handles clicks on the designer link label by moving the settings dialog to the service
        /// manager panel.
        /// </summary>
        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_ServiceManager), -1);
            }
        }


        /// <summary>
        /// ClearToolTips runs before the single tooltip for the link label is added.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip
                (
                   _lblToolAnzeigen,
                    "Wechsel zum mivenia Servicemanager" 
                    + Environment.NewLine +
                    "um die Konfiguration des Webservers einzustellen."
                );

            }
        }



        #endregion

        #region Designer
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

        #region Vom Komponenten-Designer generierter Code

        private IContainer components;
        private GroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        private Label label9;
        private ComboBox _cbSpracheNeuerWebuser;
        private GroupBox _groupLinkLizenz;
        private Label label2;
        /// <summary>
        /// The controls are created and wired in InitializeComponent. That includes
        /// _txtInitialPasswortWebuser, whose Label property points at label1 and whose shortcuts
        /// are disabled.
        /// </summary>
        private LinkLabel _lblToolAnzeigen;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new GroupBox();
            this._groupLinkLizenz = new GroupBox();
            this.label2 = new Label();
            this._lblToolAnzeigen = new LinkLabel();
            this.groupBox3 = new GroupBox();
            this.label9 = new Label();
            this._cbSpracheNeuerWebuser = new ComboBox();
            this._txtInitialPasswortWebuser = new XTextBox();
            this.label1 = new Label();
            this._groupAll.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Dock = DockStyle.Fill;
            this._groupAll.Location = new Point(0, 0);
            this._groupAll.Name = "_groupAll";
            this._groupAll.Size = new Size(546, 261);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this.label2);
            this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
            this._groupLinkLizenz.Location = new Point(12, 128);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new Size(474, 78);
            this._groupLinkLizenz.TabIndex = 47;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Werkzeuge";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(192, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(250, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "um die Konfiguration des Webservers zu bearbeiten";
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new Point(15, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new Size(171, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia Servicemanager verwenden";
            this._lblToolAnzeigen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this._cbSpracheNeuerWebuser);
            this.groupBox3.Controls.Add(this._txtInitialPasswortWebuser);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(474, 100);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Allgemeine Einstellungen";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(15, 50);
            this.label9.Name = "label9";
            this.label9.Size = new Size(123, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Sprache neuer Webuser";
            // 
            // _cbSpracheNeuerWebuser
            // 
            this._cbSpracheNeuerWebuser.FlatStyle = FlatStyle.Flat;
            this._cbSpracheNeuerWebuser.FormattingEnabled = true;
            this._cbSpracheNeuerWebuser.Items.AddRange(new object[] {
            "deutsch",
            "englisch",
            "französisch",
            "italienisch",
            "spanisch"});
            this._cbSpracheNeuerWebuser.Location = new Point(149, 46);
            this._cbSpracheNeuerWebuser.Name = "_cbSpracheNeuerWebuser";
            this._cbSpracheNeuerWebuser.Size = new Size(127, 21);
            this._cbSpracheNeuerWebuser.TabIndex = 31;
            this._cbSpracheNeuerWebuser.Text = "deutsch";
            // 
            // _txtInitialPasswortWebuser
            // 
            this._txtInitialPasswortWebuser.BorderStyle = BorderStyle.None;
            this._txtInitialPasswortWebuser.ElementName = null;
            this._txtInitialPasswortWebuser.Label = this.label1;
            this._txtInitialPasswortWebuser.Location = new Point(149, 27);
            this._txtInitialPasswortWebuser.Name = "_txtInitialPasswortWebuser";
            this._txtInitialPasswortWebuser.Separator = ' ';
            this._txtInitialPasswortWebuser.ShortcutsEnabled = false;
            this._txtInitialPasswortWebuser.Size = new Size(212, 13);
            this._txtInitialPasswortWebuser.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Initialpasswort Webuser";
            // 
            // DlgOptionWebserver
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(546, 261);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionWebserver";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        

    }
}

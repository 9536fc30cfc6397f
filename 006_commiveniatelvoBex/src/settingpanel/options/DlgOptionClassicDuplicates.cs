/*
 * Provides a settings panel for duplicate detection on images, where all settings are checkboxes
 * except one keyword text box. The controls cover whether to show a duplicate hint, whether to
 * restrict the search to images tagged with a keyword, and extra match criteria of date, time and
 * camera model. The constructor registers the panel under a settings key and stores itself as the
 * static instance, which Instanz hands out and preloads when needed. LoadSettingsFromDatabase
 * fills the controls per user, and CreateSnapShot binds each control to a setting key and
 * description. The Check* properties expose the live checkbox states to other code.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

#endregion

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionClassicDuplicates : SettingPanelBase
    {
        /// <summary>
        /// Shared by every instance; used only for the tracing scopes that wrap each method body.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicDuplicates));
        /// <summary>
        /// Set by the constructor, so the most recently constructed panel is the one Instanz
        /// returns.
        /// </summary>
        private static DlgOptionClassicDuplicates _instance;
        private FramelessImageButton _btnSelectKeyword;
        private CheckBox _chkDatum;
        private CheckBox _chkDublettensucheNurBeiBildernMitSchlagwort;
        private CheckBox _chkHinweisAufDublettenAnzeigen;
        private CheckBox _chkKameraModell;
        private CheckBox _chkUhrzeit;
        /// <summary>
        /// Holds the restriction keyword; filled by hand or by the keyword picker behind
        /// _btnSelectKeyword.
        /// </summary>
        private com.mivenia.framework.common.ui.XTextBox _txtDublettenRestriktion;
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;

        public DlgOptionClassicDuplicates()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Creates the child controls; the later steps in this constructor reference the
                // settings they back.
                InitializeComponent();
                // Passes the settings key, application name, section name and current user to the
                // base panel.
                Init("Settings_miveniaClassic_Dubletten", "mivenia-Classic", "Dubletten", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "einstDoubletten.htm";
                // Publishing this instance here is what makes a preload triggered by Instanz
                // produce a non-null result.
                _instance = this;
            }
        }

        public static DlgOptionClassicDuplicates Instanz
        {
            get
            {
                if (_instance == null)
                {
                    // Asks the configuration manager to preload the panel whose key is derived
                    // from this class's name; that load is expected to run the constructor and set
                    // _instance.
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionClassicDuplicates).Name));
                }
                return _instance;
            }
        }

        /// <summary>
        /// Reads the checkbox's current state directly, so callers see unsaved edits as well as
        /// loaded values.
        /// </summary>
        public bool CheckForDate
        {
            get { return _chkDatum.Checked; }
        }

        public bool CheckForTime
        {
            get { return _chkUhrzeit.Checked; }
        }

        public bool CheckForModel
        {
            get { return _chkKameraModell.Checked; }
        }

        /// <summary>
        ///   Load the settings to this form from the database
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Checkboxes are passed "false" and the keyword box an empty string, matching the
                // bool and string types they are registered with in CreateSnapShot.
                SettingHelper.CfgUpdateControl(_chkHinweisAufDublettenAnzeigen, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDublettensucheNurBeiBildernMitSchlagwort, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtDublettenRestriktion, string.Empty, user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDatum, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkUhrzeit, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkKameraModell, "false", user, AppName, CompName);
            }
        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each registration binds a control to a per-user setting key with its type and a
                // German description text, scoped by DialogKey, AppName and CompName.
                SettingRegistry.Instanz.Register(_chkHinweisAufDublettenAnzeigen, "DoublettenAnzeigen", SettingType.VALUE_BOOL,
                    "Falls diese Option gewählt ist, wird bei jeder Anzeige eines Bildes\n" + "geprüft, ob es zum Bild Dubletten gibt.", user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkDublettensucheNurBeiBildernMitSchlagwort, "Doublettenrestriktion", SettingType.VALUE_BOOL,
                    "Wenn gewählt und ein Schlagwort angegeben wurde, dann werden Dubletten nur zu den Bildern gesucht,\n" +
                    "die mit dem gegebenen Schlagwort beschriftet sind. Diese Option ist dann sinnvoll, wenn man\n" +
                    "über einen großen Bildbestand verfügt und nicht alle Bilder der Datenbank auf Dubletten prüfen möchte,\n" +
                    "sondern nur den durch das Schlagwort angegebenen Ausschnitt.", user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkDatum, "Doubletten_Datum", SettingType.VALUE_BOOL,
                    "Wenn aktiv, werden Bilder nur dann als gleich betrachtet, wenn \n" +
                    "das Datum der Bilderstellung identisch ist.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkUhrzeit, "Doubletten_Zeit", SettingType.VALUE_BOOL,
                    "Wenn aktiv, werden Bilder nur dann als gleich betrachtet, wenn die \n" +
                    "Uhrzeit der Bilderstellung identisch ist.",
                    user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkKameraModell, "Doubletten_Modell", SettingType.VALUE_BOOL,
                    "Wenn aktiv, werden Bilder nur dann als gleich betrachtet, \n" +
                    "wenn das Kameramodell identisch ist.",
                    user, DialogKey, AppName, CompName);

                // The only string setting; it is paired with the checkbox registered under
                // "Doublettenrestriktion", whose description makes the keyword restriction apply
                // only when it is ticked and a keyword is given.
                SettingRegistry.Instanz.Register(_txtDublettenRestriktion, "Doublettenrestriktionswort", SettingType.VALUE_STRING,
                    "Das Schlagwort, mit dem Bilder beschriftet sein müssen, \n" + "zu denen Dubletten gesucht werden sollen.",
                    user, DialogKey, AppName, CompName);

                // Runs after all registrations, resetting the panel's tooltips and then adding the
                // one for the keyword button.
                UpdateTooltips();
            }
        }

        public override string ToString()
        {
            // Fixed label for this panel, independent of the loaded settings.
            return "Option Dubletten";
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Drops existing tooltips first so repeated snapshots do not stack duplicate
                // entries.
                ClearToolTips();
                AdditionalToolTip(_btnSelectKeyword, "Auswahl eines Schlagwortes");
            }
        }

        private void BtnSelectKeywordClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Opens the base panel's keyword selection and writes the chosen keyword into the
                // restriction text box.
                SelectKeyword(_txtDublettenRestriktion, false);
            }
        }


        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            _chkDublettensucheNurBeiBildernMitSchlagwort = new CheckBox();
            _txtDublettenRestriktion = new XTextBox();
            _btnSelectKeyword = new FramelessImageButton();
            _chkHinweisAufDublettenAnzeigen = new CheckBox();
            groupBox3 = new GroupBox();
            _chkKameraModell = new CheckBox();
            _chkDatum = new CheckBox();
            _chkUhrzeit = new CheckBox();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(_chkHinweisAufDublettenAnzeigen);
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(532, 191);
            groupBox1.TabIndex = 27;
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(_chkDublettensucheNurBeiBildernMitSchlagwort);
            groupBox2.Controls.Add(_txtDublettenRestriktion);
            groupBox2.Controls.Add(_btnSelectKeyword);
            groupBox2.Location = new System.Drawing.Point(199, 56);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(305, 98);
            groupBox2.TabIndex = 45;
            groupBox2.TabStop = false;
            groupBox2.Text = "Dublettensuche einschränken";
            // 
            // _chkDublettensucheNurBeiBildernMitSchlagwort
            // 
            _chkDublettensucheNurBeiBildernMitSchlagwort.AutoSize = true;
            _chkDublettensucheNurBeiBildernMitSchlagwort.FlatStyle = FlatStyle.Flat;
            _chkDublettensucheNurBeiBildernMitSchlagwort.Location = new System.Drawing.Point(17, 21);
            _chkDublettensucheNurBeiBildernMitSchlagwort.Name = "_chkDublettensucheNurBeiBildernMitSchlagwort";
            _chkDublettensucheNurBeiBildernMitSchlagwort.Size = new System.Drawing.Size(240, 17);
            _chkDublettensucheNurBeiBildernMitSchlagwort.TabIndex = 28;
            _chkDublettensucheNurBeiBildernMitSchlagwort.Text = "Dublettensuche nur bei Bildern mit Schlagwort";
            _chkDublettensucheNurBeiBildernMitSchlagwort.UseVisualStyleBackColor = true;
            // 
            // _txtDublettenRestriktion
            // 
            _txtDublettenRestriktion.BorderStyle = BorderStyle.None;
            _txtDublettenRestriktion.Label = null;
            _txtDublettenRestriktion.Location = new System.Drawing.Point(17, 46);
            _txtDublettenRestriktion.Name = "_txtDublettenRestriktion";
            _txtDublettenRestriktion.ShortcutsEnabled = false;
            _txtDublettenRestriktion.Size = new System.Drawing.Size(240, 13);
            _txtDublettenRestriktion.TabIndex = 2;
            // 
            // _btnSelectKeyword
            // 
            _btnSelectKeyword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnSelectKeyword.Cursor = Cursors.Hand;
            _btnSelectKeyword.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnSelectKeyword.FlatAppearance.BorderSize = 0;
            _btnSelectKeyword.FlatStyle = FlatStyle.Flat;
            _btnSelectKeyword.Image = Resources.Ellipse;
            _btnSelectKeyword.Location = new System.Drawing.Point(273, 43);
            _btnSelectKeyword.Name = "_btnSelectKeyword";
            _btnSelectKeyword.Size = new System.Drawing.Size(18, 18);
            _btnSelectKeyword.TabIndex = 43;
            _btnSelectKeyword.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnSelectKeyword.UseVisualStyleBackColor = true;
            _btnSelectKeyword.Click += BtnSelectKeywordClick;
            // 
            // _chkHinweisAufDublettenAnzeigen
            // 
            _chkHinweisAufDublettenAnzeigen.AutoSize = true;
            _chkHinweisAufDublettenAnzeigen.FlatStyle = FlatStyle.Flat;
            _chkHinweisAufDublettenAnzeigen.Location = new System.Drawing.Point(12, 22);
            _chkHinweisAufDublettenAnzeigen.Name = "_chkHinweisAufDublettenAnzeigen";
            _chkHinweisAufDublettenAnzeigen.Size = new System.Drawing.Size(173, 17);
            _chkHinweisAufDublettenAnzeigen.TabIndex = 44;
            _chkHinweisAufDublettenAnzeigen.Text = "Hinweis auf Dubletten anzeigen";
            _chkHinweisAufDublettenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(_chkKameraModell);
            groupBox3.Controls.Add(_chkDatum);
            groupBox3.Controls.Add(_chkUhrzeit);
            groupBox3.Location = new System.Drawing.Point(12, 56);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(181, 98);
            groupBox3.TabIndex = 27;
            groupBox3.TabStop = false;
            groupBox3.Text = "zusätzliche Vergleichskriterien";
            // 
            // _chkKameraModell
            // 
            _chkKameraModell.AutoSize = true;
            _chkKameraModell.FlatStyle = FlatStyle.Flat;
            _chkKameraModell.Location = new System.Drawing.Point(18, 67);
            _chkKameraModell.Name = "_chkKameraModell";
            _chkKameraModell.Size = new System.Drawing.Size(93, 17);
            _chkKameraModell.TabIndex = 17;
            _chkKameraModell.Text = "Kamera Modell";
            _chkKameraModell.UseVisualStyleBackColor = true;
            // 
            // _chkDatum
            // 
            _chkDatum.AutoSize = true;
            _chkDatum.FlatStyle = FlatStyle.Flat;
            _chkDatum.Location = new System.Drawing.Point(18, 21);
            _chkDatum.Name = "_chkDatum";
            _chkDatum.Size = new System.Drawing.Size(54, 17);
            _chkDatum.TabIndex = 16;
            _chkDatum.Text = "Datum";
            _chkDatum.UseVisualStyleBackColor = true;
            // 
            // _chkUhrzeit
            // 
            _chkUhrzeit.AutoSize = true;
            _chkUhrzeit.FlatStyle = FlatStyle.Flat;
            _chkUhrzeit.Location = new System.Drawing.Point(18, 44);
            _chkUhrzeit.Name = "_chkUhrzeit";
            _chkUhrzeit.Size = new System.Drawing.Size(56, 17);
            _chkUhrzeit.TabIndex = 15;
            _chkUhrzeit.Text = "Uhrzeit";
            _chkUhrzeit.UseVisualStyleBackColor = true;
            // 
            // DlgOptionsDuplicates
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(532, 191);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgOptionsDuplicates";
            Text = "dlgOption1";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

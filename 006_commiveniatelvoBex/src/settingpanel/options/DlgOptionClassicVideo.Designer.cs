using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.setting;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Summary description for DlgOption.
    /// </summary>
    public partial class DlgOptionClassicVideo
    {
        private static DlgOptionClassicVideo _instance;

        public static DlgOptionClassicVideo Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionClassicVideo).Name));
                }
                return _instance;
            }
        }
        #region control handling and tooltip


        /// <summary>
        /// Gets the name of the setting, specified by its description (not the name)
        /// </summary>
        /// <param name="settingDescription">description of the setting.</param>
        /// <returns> string - name of the setting</returns>
        public string SettingName(string settingDescription)
        {



            const string verz = ExportVerzeichnis;

            if (settingDescription.ToLower() == verz) return SettingRegistry.Instanz.SettingName(this.AppName, this.CompName, _txtExportverzeichnis.Name);

            return string.Empty;
        }
        #endregion        
        public DlgOptionClassicVideo()
        {
            using (LogManager.GetTracer(Logger))
            {

                // This is the Constructor for the Form. This is the best place to initialize our object, sizes, colours, cached objects etc.
                // The InitializeComponent() call is required for Windows Forms designer support.
                //

                // Applies controls to panel
                InitializeComponent();

                _cbDiagnoseIntensitaet.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbSpeedFactor.DropDownStyle = ComboBoxStyle.DropDownList;



                Init("Settings_miveniaClassic_Video", "mivenia-Classic", "Video", DlgCfgManager.Instanz.CurrentUser);

                
                _llWebsurrogateMarkierterVideosNeuErstellen.Visible = DlgCfgManager.IsSuperuser;


                HelpTopic = "miveniaVideo.htm";
                UpdateTooltips();

                _instance = this;

            }

        }

        #region persitence
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {


                SettingHelper.CfgUpdateControl(_rdOptionAnzahlSzenenbilder, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtAnzahlSzenenbilder, "10", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_rdOptionSchwellwertSzenenwechsel, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtSchwellwertSzenenwechsel, "25", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkVideosMitAppleKompatibilitaetErzeugen, "false", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_chkVorschaubilderohneautorotate, "true", user, AppName, CompName);
                
                SettingHelper.CfgUpdateControl(_tbQualitaetDerVideosImWeb, "1", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_txtExportverzeichnis, "", user, AppName, CompName);

                SettingHelper.CfgUpdateControl(_cbSpeedFactor, "4", user, AppName, CompName);


                SettingHelper.CfgUpdateControl(_cbDiagnoseIntensitaet, "Aus", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkDiagnoseDatenBeiProgrammstartLoeschen, "true", user, AppName, CompName);

            }

        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingRegistry.Instanz.Register(_txtExportverzeichnis, "", SettingType.stFilePath,
                    "Das Verzeichnis, in das die konvertierten / zerteilten Videos abgelegt werden", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_tbQualitaetDerVideosImWeb, "WebSurrogatQaulity", SettingType.stTrackbar,
                    "Beim Einsatz des Webservers müssen Videos in ein spezielles Format konvertiert werden,\n"+
                    "damit diese von allen Browsern angezeigt werden können. Die zur Verwendung im Web erzeugten\n"+
                    "Kopien werden in 3 Qualitätsstufen erzeugt, die je nach Bandbreite angezeigt werden.\n"+
                    "Die Erzeugung dieser Kopien kann sehr schnell (0) ... sehr langsam (8) erfolgen - je schneller\n"+
                    "die Erzeugung durchgeführt wird, umso schlechter ist die Qualität des Videos.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_rdOptionAnzahlSzenenbilder, "ShouldExplode", SettingType.stCheckbox,
                    "Bei der Erstellung der Szenenbilder zu Videos wird eine feste Anazahl an Bildern generiert.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtAnzahlSzenenbilder, "AnzahlSzenenbilder", SettingType.stFilePath,
                    "Zu Videos können Szenenbilder erstellt werden. Bei Angabe einer festen Anzahl\n"+
                    "werden diese gleichmäßig über die Laufzeit des Filmes verteilt.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_rdOptionSchwellwertSzenenwechsel, "", SettingType.stCheckbox,
                    "Die Anzahl der erstellten Szenenbilder zu Videos wird abhängig des Sc.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_txtSchwellwertSzenenwechsel, "SchwellwertSzenenwechselbilder", SettingType.stFilePath,
                    "Der Schwellwert bestimmt, wann im Film ein Szenenwechsel erkannt und so ein Szenenbild erstellt wird.\n"+
                    "Der Schwellwert ist eine Prozentangabe, die den Unterschied in der Belichtung zur vorigen Szene beschreibt. \n"+
                    "Ist dieser mindestens so groß wie der angegebene Prozentwert, so wird ein neues Szenebild erstellt. \n"+
                    "Somit legt ein kleiner Wert fest, dass mehr Szenebilder erstellt werden als bei einem großen Prozentwert. \n"+
                    "Der Wertebereich liegt für Prozenzwerte zwischen 1 und 100", user,
                    DialogKey, AppName, CompName);


                SettingRegistry.Instanz.Register(_chkVideosMitAppleKompatibilitaetErzeugen, "AppleCompatibility", SettingType.stCheckbox,
                    "Beim Einsatz des Webservers werden sogenannte Surrogate im MP4-Format erstellt,\n" +
	                "die in unterschiedlichen Qualitätsstufen im Browser abgespielt werden können.\n" +
	                "Sofern Apple-Clients Safari) genutzt werden, müssen die Surrogate mit Apple-Kompatibilität erstellt werden. ", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkVorschaubilderohneautorotate, "IgnoreAutorotate", SettingType.stCheckbox,
                    "Neue Videoplayer drehen Filme automatisch beim Abspielen, ältere Versionen erfordern \n" +
                    "die Videos zuvor zu rotieren. Beim Einsatz neuer Videoplayer müssen darum Vorschaubilder\n" +
                    "rotiert werden, ohne das Video selbst zu drehen. Das kann für ältere Videoplayer abgeschaltet werden.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_chkDiagnoseDatenBeiProgrammstartLoeschen, string.Empty, SettingType.stCheckbox,
                    "Löscht die Diagnosedateien von mivenia Video bei jedem Start der Komponente.\n" +
                    "Somit stehen immer nur die aktuellen Diagnosedaten zur Verfügung.", user,
                    DialogKey, AppName, CompName);

                SettingRegistry.Instanz.Register(_cbDiagnoseIntensitaet, string.Empty, SettingType.stFilePath,
                    "Der Diagnoselevel steuert den Umfang der Anwendungsprotokollierung von mivenia Video\n" +
                    "Standardwert ist 'Informationen'.", user,
                    DialogKey, AppName, CompName);


                SettingRegistry.Instanz.Register(_cbSpeedFactor, string.Empty, SettingType.stFilePath,
                    "Der Faktor legt fest, um wieviel mal der schnelle Vorlauf schneller ist als das normale Abspielen\n" +
                    "eines Videofilmes.", user,
                    DialogKey, AppName, CompName);

            }

        }
        #endregion
        #region nonviusuals

        public override string ToString()
        {
            return "Option Classic Video";
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOptionClassicVideo));
            this.groupBox7 = new GroupBox();
            this._txtExportverzeichnis = new XTextBox();
            this.label31 = new Label();
            this._btnSelectExportverzeichnis = new FramelessImageButton();
            this._txtSchwellwertSzenenwechsel = new XTextBox();
            this._txtAnzahlSzenenbilder = new XTextBox();
            this._rdOptionSchwellwertSzenenwechsel = new RadioButton();
            this._rdOptionAnzahlSzenenbilder = new RadioButton();
            this.groupBox1 = new GroupBox();
            this._llWebsurrogateMarkierterVideosNeuErstellen = new LinkLabel();
            this.label2 = new Label();
            this.label1 = new Label();
            this._tbQualitaetDerVideosImWeb = new TrackBar();
            this._lblQualitaet = new Label();
            this._chkVideosMitAppleKompatibilitaetErzeugen = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.label3 = new Label();
            this._cbSpeedFactor = new ComboBox();
            this.label4 = new Label();
            this._chkVorschaubilderohneautorotate = new CheckBox();
            this.groupBox8 = new GroupBox();
            this._chkDiagnoseDatenBeiProgrammstartLoeschen = new CheckBox();
            this.label10 = new Label();
            this._cbDiagnoseIntensitaet = new ComboBox();
            this._groupLinkLizenz = new GroupBox();
            this._lblToolAnzeigen = new LinkLabel();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._tbQualitaetDerVideosImWeb.BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._txtSchwellwertSzenenwechsel);
            this.groupBox7.Controls.Add(this._txtAnzahlSzenenbilder);
            this.groupBox7.Controls.Add(this._rdOptionSchwellwertSzenenwechsel);
            this.groupBox7.Controls.Add(this._rdOptionAnzahlSzenenbilder);
            this.groupBox7.Location = new Point(12, 307);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(534, 81);
            this.groupBox7.TabIndex = 30;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = " Szenenbilder";
            // 
            // _txtExportverzeichnis
            // 
            this._txtExportverzeichnis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._txtExportverzeichnis.BorderStyle = BorderStyle.None;
            this._txtExportverzeichnis.Label = this.label31;
            this._txtExportverzeichnis.Location = new Point(107, 82);
            this._txtExportverzeichnis.Name = "_txtExportverzeichnis";
            this._txtExportverzeichnis.ShortcutsEnabled = false;
            this._txtExportverzeichnis.Size = new Size(352, 13);
            this._txtExportverzeichnis.TabIndex = 41;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(11, 82);
            this.label31.Name = "label31";
            this.label31.Size = new Size(90, 13);
            this.label31.TabIndex = 40;
            this.label31.Text = "Exportverzeichnis";
            // 
            // _btnSelectExportverzeichnis
            // 
            this._btnSelectExportverzeichnis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._btnSelectExportverzeichnis.Cursor = Cursors.Hand;
            this._btnSelectExportverzeichnis.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this._btnSelectExportverzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectExportverzeichnis.FlatStyle = FlatStyle.Flat;
            this._btnSelectExportverzeichnis.Image = (Image)resources.GetObject("_btnSelectExportverzeichnis.Image");
            this._btnSelectExportverzeichnis.Location = new Point(465, 77);
            this._btnSelectExportverzeichnis.Name = "_btnSelectExportverzeichnis";
            this._btnSelectExportverzeichnis.Size = new Size(18, 18);
            this._btnSelectExportverzeichnis.TabIndex = 42;
            this._btnSelectExportverzeichnis.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnSelectExportverzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectExportverzeichnis.Click += new EventHandler(this.BtnSelectExportverzeichnisClick);
            // 
            // _txtSchwellwertSzenenwechsel
            // 
            this._txtSchwellwertSzenenwechsel.BorderStyle = BorderStyle.None;
            this._txtSchwellwertSzenenwechsel.Label = null;
            this._txtSchwellwertSzenenwechsel.Location = new Point(179, 47);
            this._txtSchwellwertSzenenwechsel.Name = "_txtSchwellwertSzenenwechsel";
            this._txtSchwellwertSzenenwechsel.ShortcutsEnabled = false;
            this._txtSchwellwertSzenenwechsel.Size = new Size(51, 13);
            this._txtSchwellwertSzenenwechsel.TabIndex = 4;
            // 
            // _txtAnzahlSzenenbilder
            // 
            this._txtAnzahlSzenenbilder.BorderStyle = BorderStyle.None;
            this._txtAnzahlSzenenbilder.Label = null;
            this._txtAnzahlSzenenbilder.Location = new Point(179, 24);
            this._txtAnzahlSzenenbilder.Name = "_txtAnzahlSzenenbilder";
            this._txtAnzahlSzenenbilder.ShortcutsEnabled = false;
            this._txtAnzahlSzenenbilder.Size = new Size(51, 13);
            this._txtAnzahlSzenenbilder.TabIndex = 3;
            // 
            // _rdOptionSchwellwertSzenenwechsel
            // 
            this._rdOptionSchwellwertSzenenwechsel.AutoSize = true;
            this._rdOptionSchwellwertSzenenwechsel.FlatStyle = FlatStyle.Flat;
            this._rdOptionSchwellwertSzenenwechsel.Location = new Point(11, 45);
            this._rdOptionSchwellwertSzenenwechsel.Name = "_rdOptionSchwellwertSzenenwechsel";
            this._rdOptionSchwellwertSzenenwechsel.Size = new Size(159, 17);
            this._rdOptionSchwellwertSzenenwechsel.TabIndex = 1;
            this._rdOptionSchwellwertSzenenwechsel.Text = "Schwellwert Szenenwechsel";
            this._rdOptionSchwellwertSzenenwechsel.UseVisualStyleBackColor = true;
            // 
            // _rdOptionAnzahlSzenenbilder
            // 
            this._rdOptionAnzahlSzenenbilder.AutoSize = true;
            this._rdOptionAnzahlSzenenbilder.Checked = true;
            this._rdOptionAnzahlSzenenbilder.FlatStyle = FlatStyle.Flat;
            this._rdOptionAnzahlSzenenbilder.Location = new Point(11, 22);
            this._rdOptionAnzahlSzenenbilder.Name = "_rdOptionAnzahlSzenenbilder";
            this._rdOptionAnzahlSzenenbilder.Size = new Size(120, 17);
            this._rdOptionAnzahlSzenenbilder.TabIndex = 0;
            this._rdOptionAnzahlSzenenbilder.TabStop = true;
            this._rdOptionAnzahlSzenenbilder.Text = "Anzahl Szenenbilder";
            this._rdOptionAnzahlSzenenbilder.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._llWebsurrogateMarkierterVideosNeuErstellen);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._tbQualitaetDerVideosImWeb);
            this.groupBox1.Controls.Add(this._lblQualitaet);
            this.groupBox1.Controls.Add(this._chkVideosMitAppleKompatibilitaetErzeugen);
            this.groupBox1.Location = new Point(12, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(534, 171);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Websurrogate";
            // 
            // _llWebsurrogateMarkierterVideosNeuErstellen
            // 
            this._llWebsurrogateMarkierterVideosNeuErstellen.AutoSize = true;
            this._llWebsurrogateMarkierterVideosNeuErstellen.Location = new Point(11, 144);
            this._llWebsurrogateMarkierterVideosNeuErstellen.Name = "_llWebsurrogateMarkierterVideosNeuErstellen";
            this._llWebsurrogateMarkierterVideosNeuErstellen.Size = new Size(221, 13);
            this._llWebsurrogateMarkierterVideosNeuErstellen.TabIndex = 39;
            this._llWebsurrogateMarkierterVideosNeuErstellen.TabStop = true;
            this._llWebsurrogateMarkierterVideosNeuErstellen.Text = "Websurrogate markierter Videos neu erstellen";
            this._llWebsurrogateMarkierterVideosNeuErstellen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LlWebsurrogateMarkierterVideosNeuErstellenLinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(368, 118);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "hohe Qualität";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 118);
            this.label1.Name = "label1";
            this.label1.Size = new Size(95, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "schnelle Erstellung";
            // 
            // _tbQualitaetDerVideosImWeb
            // 
            this._tbQualitaetDerVideosImWeb.LargeChange = 3;
            this._tbQualitaetDerVideosImWeb.Location = new Point(11, 70);
            this._tbQualitaetDerVideosImWeb.Maximum = 8;
            this._tbQualitaetDerVideosImWeb.Name = "_tbQualitaetDerVideosImWeb";
            this._tbQualitaetDerVideosImWeb.Size = new Size(427, 45);
            this._tbQualitaetDerVideosImWeb.TabIndex = 3;
            this._tbQualitaetDerVideosImWeb.TickStyle = TickStyle.Both;
            // 
            // _lblQualitaet
            // 
            this._lblQualitaet.AutoSize = true;
            this._lblQualitaet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
            this._lblQualitaet.Location = new Point(159, 56);
            this._lblQualitaet.Name = "_lblQualitaet";
            this._lblQualitaet.Size = new Size(135, 13);
            this._lblQualitaet.TabIndex = 2;
            this._lblQualitaet.Text = "Qualität der Videos im Web";
            // 
            // _chkVideosMitAppleKompatibilitaetErzeugen
            // 
            this._chkVideosMitAppleKompatibilitaetErzeugen.AutoSize = true;
            this._chkVideosMitAppleKompatibilitaetErzeugen.FlatStyle = FlatStyle.Flat;
            this._chkVideosMitAppleKompatibilitaetErzeugen.Location = new Point(11, 27);
            this._chkVideosMitAppleKompatibilitaetErzeugen.Name = "_chkVideosMitAppleKompatibilitaetErzeugen";
            this._chkVideosMitAppleKompatibilitaetErzeugen.Size = new Size(213, 17);
            this._chkVideosMitAppleKompatibilitaetErzeugen.TabIndex = 0;
            this._chkVideosMitAppleKompatibilitaetErzeugen.Text = "Videos mit Apple Kompatibilität erzeugen";
            this._chkVideosMitAppleKompatibilitaetErzeugen.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._btnSelectExportverzeichnis);
            this.groupBox2.Controls.Add(this._txtExportverzeichnis);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this._cbSpeedFactor);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._chkVorschaubilderohneautorotate);
            this.groupBox2.Location = new Point(12, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(534, 119);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Allgemein";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(264, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "-fach";
            // 
            // _cbSpeedFactor
            // 
            this._cbSpeedFactor.FlatStyle = FlatStyle.Flat;
            this._cbSpeedFactor.FormattingEnabled = true;
            this._cbSpeedFactor.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "8",
            "20"});
            this._cbSpeedFactor.Location = new Point(215, 50);
            this._cbSpeedFactor.Name = "_cbSpeedFactor";
            this._cbSpeedFactor.Size = new Size(43, 21);
            this._cbSpeedFactor.TabIndex = 11;
            this._cbSpeedFactor.Text = "4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(198, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Abspielgeschwindigkeit schneller Vorlauf";
            // 
            // _chkVorschaubilderohneautorotate
            // 
            this._chkVorschaubilderohneautorotate.AutoSize = true;
            this._chkVorschaubilderohneautorotate.FlatStyle = FlatStyle.Flat;
            this._chkVorschaubilderohneautorotate.Location = new Point(11, 25);
            this._chkVorschaubilderohneautorotate.Name = "_chkVorschaubilderohneautorotate";
            this._chkVorschaubilderohneautorotate.Size = new Size(172, 17);
            this._chkVorschaubilderohneautorotate.TabIndex = 0;
            this._chkVorschaubilderohneautorotate.Text = "Vorschaubilder ohne Autorotate";
            this._chkVorschaubilderohneautorotate.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this._chkDiagnoseDatenBeiProgrammstartLoeschen);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this._cbDiagnoseIntensitaet);
            this.groupBox8.Location = new Point(12, 396);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(534, 55);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Diagnose für mivenia Video im Hintergrund";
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
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblToolAnzeigen);
            this._groupLinkLizenz.Location = new Point(12, 459);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new Size(534, 78);
            this._groupLinkLizenz.TabIndex = 46;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Werkzeuge";
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new Point(15, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new Size(121, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia Video verwenden";
            this._lblToolAnzeigen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // DlgOptionClassicVideo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(566, 592);
            this.Controls.Add(this._groupLinkLizenz);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicVideo";
            this.Text = "dlgOption1";
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._tbQualitaetDerVideosImWeb.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

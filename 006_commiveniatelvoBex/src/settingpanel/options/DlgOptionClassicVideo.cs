/*
 * Holds the logic side of a partial settings panel for video options: the fields and constant
 * behind the designer-built layout, disposal, tooltips and three click handlers. The constructor
 * in the partial class calls UpdateTooltips after Init. The export-folder button fills the text
 * box through a folder picker. One link asks for confirmation and then has the core prepare
 * rebuilding web surrogates of marked videos. The other switches the settings dialog to the video
 * panel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.user;
using com.mivenia.telvoBex.validation;
using com.mivenia.core;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Summary description for DlgOption.
    /// </summary>
    public partial class DlgOptionClassicVideo : SettingPanelBase
    {
        #region construction
        
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicVideo));

        #region ui
        #region html controls

        /// <summary>
        /// The validation attribute is given all three flags as false; the box starts empty because
        /// LoadSettingsFromDatabase defaults it to "".
        /// </summary>
        [DirectoryMustExist(false, false, false)]
        private XTextBox _txtExportverzeichnis;
        private System.ComponentModel.IContainer components;

        #endregion
        #region constants for registry

        /// <summary>
        /// SettingName lowercases its argument before comparing it with this value, so the value
        /// must stay all lowercase or no description could ever match.
        /// </summary>
        public const string ExportVerzeichnis = "exportverzeichnis";

        #endregion
        #endregion
        #region event handling
        protected override void Dispose(bool disposing)
        {
            // The container is only disposed during explicit disposal and only when one exists;
            // base disposal runs last in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #endregion


        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {

                // Clearing comes before adding, so each call starts again from an empty set of
                // extra tooltips.
                this.ClearToolTips();

                AdditionalToolTip(_llWebsurrogateMarkierterVideosNeuErstellen, "Bereitet die Neu-Erstellung der Websurrogate für die markierten Videos vor." +
                                                                                Environment.NewLine +
                                                                                "Diese werden dann mit der hier festgelegten Qualität erzeugt.");

                AdditionalToolTip(_lblToolAnzeigen,
                                  "Wechsel zu mivenia Video" + Environment.NewLine +
                                  "Hiermit können Videofilme zerteilt, gedreht und" + Environment.NewLine +
                                  "zu zu allen Szenen Standbilder erstellt werden.");

            }
        }
        #region event handling
        /// <summary>
        /// The constructor makes this link visible only to superusers.
        /// </summary>
        private void LlWebsurrogateMarkierterVideosNeuErstellenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A No answer leaves before the core is called, so nothing changes; any other
                // result goes on.
                if (XMessageBox.Show(
                    "Hiermit werden die Websurrogate der markierten Videos gelöscht, um sie " + Environment.NewLine +
                    "anschließend - beim nächsten Start von mivenia Classic - " + Environment.NewLine +
                    "in der hier festgelegten Qualität erneut erstellen zu können." + Environment.NewLine +
                    System.Environment.NewLine + 
                    "Möchten Sie die Neu-Erstellung jetzt konfigurieren?", 
                    "Websurrogate neu erstellen?", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") == DialogResult.No) return;


                // A false return logs an error, shows a failure box and returns, so the success
                // message appears only after the core reports success.
                if (!Core.RebuildWebsurrogateOfMarkedVideos())
                {
                    Logger.ErrorFormat("Bei der Ausührung der Funktion RebuildWebsurrogateOfMarkedVideos ist ein Fehler aufgetreten.");
                    XMessageBox.Show(
                        "Die Websurrogate konnten nicht neu erstellt werden." + Environment.NewLine +
                        System.Environment.NewLine +
                        "Bitte prüfen Sie die Diagnosedaten und versuchen es erneut.", "Websurrogate neu erstellen fehlerhaft",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                XMessageBox.Show(
                    "Die Löschung der Websurrogate wurde vorbereitet." + Environment.NewLine +
                    Environment.NewLine +
                    "Sie erhalten beim nächsten Start von mivenia classic den Hinweis," +
                    "die Neu-Erzeugung der Videos im Web durchzuführen." + Environment.NewLine +
                    "Bitte achten Sie darauf, dass diese Meldung nicht unterdrückt wurde (siehe Hilfe).",
                    "Websurrogate neu erstellen erfolgreich vorbereitet", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }


        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches the settings dialog to the panel whose name is resolved for the video
                // setting panel.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_video), -1);

            }
        }


        private void BtnSelectExportverzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The text box field is passed by ref, so the folder helper works on the field
                // itself.
                FormExtension.SelectFolder(this, ref _txtExportverzeichnis, "Exportverzeichnis", string.Empty, false, true, false);
            }
        }



        #endregion

        #region visual components
        // Visual components
        private GroupBox groupBox7;
        /// <summary>
        /// Only one of these two radio buttons can be checked; loading defaults to the fixed-count
        /// option with a count of 10, or a threshold of 25.
        /// </summary>
        private RadioButton _rdOptionSchwellwertSzenenwechsel;
        private RadioButton _rdOptionAnzahlSzenenbilder;
        private XTextBox _txtSchwellwertSzenenwechsel;
        private XTextBox _txtAnzahlSzenenbilder;
        private GroupBox groupBox1;
        private CheckBox _chkVideosMitAppleKompatibilitaetErzeugen;
        private GroupBox groupBox2;
        private CheckBox _chkVorschaubilderohneautorotate;
        private Label _lblQualitaet;
        /// <summary>
        /// Its range is 0 to 8, because the minimum is left at zero and the maximum is set to 8,
        /// and loading defaults it to 1.
        /// </summary>
        private TrackBar _tbQualitaetDerVideosImWeb;
        private Label label2;
        private Label label1;
        private LinkLabel _llWebsurrogateMarkierterVideosNeuErstellen;
        private GroupBox groupBox8;
        private CheckBox _chkDiagnoseDatenBeiProgrammstartLoeschen;
        private Label label10;
        /// <summary>
        /// The constructor sets DropDownList, so only Aus, Fehler, Warnungen, Informationen or
        /// Tracing can be chosen; loading defaults it to Aus.
        /// </summary>
        private ComboBox _cbDiagnoseIntensitaet;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblToolAnzeigen;
        private Label label31;
        private FramelessImageButton _btnSelectExportverzeichnis;
        private Label label3;
        /// <summary>
        /// The constructor sets DropDownList, so only 1, 2, 3, 4, 8 or 20 can be picked; loading
        /// defaults it to 4.
        /// </summary>
        private ComboBox _cbSpeedFactor;
        private Label label4;
        #endregion
        #endregion


    }
}

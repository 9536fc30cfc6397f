/*
 * Shows the program's log files in a tabbed dialog and collects the user's contact data and error
 * description. It then either uploads a compressed report or saves that report to a folder the
 * user picks. On load, the contact fields are filled from the options singleton and each of the
 * four log files is read into its own tab. Selecting the diagnose-data tab rereads the logs and
 * rebuilds the report text in txtDiagnosedaten. The send button branches on the online flag:
 * SendData validates the e-mail, compresses and uploads the report, and falls back to
 * SaveData(string) on failure; offline, SaveData() compresses the report and moves it into place.
 * The close button writes the edited contact fields back to the options singleton.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;

using com.mivenia.core;

using com.mivenia.telvoBex.debugservice;
using com.mivenia.telvoBex.settingpanel.options;

namespace com.mivenia.telvoBex.commondialog
{
    public partial  class DlgDiagnose : Form
    {
        /// <summary>
        /// Read anew on each access, so BtnSendDataClick reads it twice: once to choose between
        /// upload and save, and once to choose the success message.
        /// </summary>
        private static bool IsOnline                  => NetworkConnectionAvailability.Instanz.IsOnline;
        private static readonly ILog Logger           = LogManager.GetLogger(typeof(DlgDiagnose));

        // ReSharper disable once InconsistentNaming
        private readonly string      _pathError       = LogManager.ErrorFile;
        /// <summary>
        /// The log file paths are captured once, when the dialog is constructed; ShowDebugFile
        /// reads them on load and again every time the report is rebuilt.
        /// </summary>
        private readonly string      _pathInfo        = LogManager.InfoFile;
        private readonly string      _pathWarning     = LogManager.WarningFile;
        private readonly string      _pathDebug       = LogManager.DebugFile;

        /// <summary>
        /// One web service client per dialog instance; SendData is its only user, for the upload.
        /// </summary>
        private readonly MiveniaDebugService _webService = new MiveniaDebugService();

        /// <summary>
        /// Lets a caller prefill the error description. Setting it logs the value and switches to
        /// the error-description tab, which fires the tab-change handler, but that handler returns
        /// early for this tab.
        /// </summary>
        public string HinweisZumFehler
        {
            get { using (LogManager.GetTracer(Logger)) { return txtHinweiseZumFehler.Text; } }
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    Logger.Info("txtHinweiseZumFehler: " + value);
                    
                    txtHinweiseZumFehler.Text = value;
                    tabControlDiagnoseDatenSenden.SelectedTab = tabPageErrorDescription;
                }
            }
        }

        /// <summary>
        /// The handlers are attached after InitializeComponent because the controls they refer to
        /// must exist first. The window title set by the designer is replaced with one built from
        /// the product's long name.
        /// </summary>
        public DlgDiagnose()
        {
            InitializeComponent();

            Text = Core.telvoBexLongName + " - Diagnose";

            Load += OnLoad;
            // The tab control starts on the first tab, so the report is built only once the
            // diagnose-data tab gets selected.
            tabControlDiagnoseDatenSenden.SelectedIndexChanged += TabControlDiagnoseDatenSendenTabIndexChanged;
        }

        /// <summary>
        /// Only forwards to the base property; because it is sealed, assigning Text in the
        /// constructor cannot dispatch to an override in a derived class.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Each access reads the options singleton directly; BtnCloseClick writes the edited values
        /// back to these same three properties.
        /// </summary>
        private static string EmailAddressUser             => DlgOptionCfgManager.Instanz.EmailAddress;
        private static string UserName                     => DlgOptionCfgManager.Instanz.Contact;
        private static bool   ContactAllowed               => DlgOptionCfgManager.Instanz.ContactAllowed;

        /// <summary>
        /// Runs once, when the form loads. A missing log file leaves its tab empty, because
        /// ReadTextFile returns an empty string for it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _txtEmail.Text = EmailAddressUser;
            _txtName.Text  = UserName;

            _chkBeiRueckfragenUndKorrekturenInformieren.Checked = ContactAllowed;

            ShowDebugFile(_pathDebug, txtDebug);
            ShowDebugFile(_pathError, txtFehler);
            ShowDebugFile(_pathWarning, txtWarnungen);
            ShowDebugFile(_pathInfo, txtInfos);
        }

        /// <summary>
        /// Runs on every tab change, but rebuilds the report only when the diagnose-data tab
        /// becomes selected. Text typed into txtDiagnosedaten after unlocking it is therefore
        /// replaced whenever the user leaves that tab and comes back.
        /// </summary>
        private void TabControlDiagnoseDatenSendenTabIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (tabControlDiagnoseDatenSenden.SelectedTab != tabPageDiagnoseData)
                    return;

                // The sand-timer suspender is held while the four log files are reread and the
                // report is assembled from them.
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    txtDiagnosedaten.Text = ErmittleDiagnoseDaten();
                }
            }
        }

        /// <summary>
        /// The contact fields are written back to the options singleton only on this path; closing
        /// the window any other way skips these writes.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            DlgOptionCfgManager.Instanz.Contact          = _txtName.Text;
            DlgOptionCfgManager.Instanz.EmailAddress     = _txtEmail.Text;
            DlgOptionCfgManager.Instanz.ContactAllowed   = _chkBeiRueckfragenUndKorrekturenInformieren.Checked;

            Close();
        }

        /// <summary>
        /// Unlocks the report box so the user can edit the exact text that SendData and SaveData()
        /// compress. Nothing here locks it again, but the next rebuild on tab reselection replaces
        /// the edited text.
        /// </summary>
        private void btnDiagnosedatenBearbeiten_Click(object sender, EventArgs e)
        {
            txtDiagnosedaten.ReadOnly = false;
        }

        /// <summary>
        /// The button sits on the diagnose-data tab, so by the time it is clicked the tab-change
        /// handler has built the report text. A false result ends silently: SendData has already
        /// shown its own message in those cases, and SaveData() returns false without a message
        /// when the folder dialog is cancelled.
        /// </summary>
        private void BtnSendDataClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var resultSending = IsOnline ? SendData() : SaveData();

                if (!resultSending)
                    return;

                // The success text depends only on IsOnline and the contact checkbox. It does not
                // depend on whether SendData finished the upload itself or through its fallback
                // save.
                if (IsOnline)
                {
                    if (_chkBeiRueckfragenUndKorrekturenInformieren.Checked)
                    {
                        XMessageBox.Show(this, 
                                         string.Format("Die Übermittlung Ihrer Diagnosedaten an mivenia wurde erfolgreich abgeschlossen.") + Environment.NewLine +
                                         string.Format("Sie erhalten eine Email von uns, wenn wir die Analyse / Korrektur abgeschlossen haben."),
                                         string.Format("Diagnosedaten Senden"),
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                    }
                    else
                    {
                        XMessageBox.Show(this, 
                                         string.Format("Die Übermittlung Ihrer Diagnosedaten an mivenia wurde erfolgreich abgeschlossen."),
                                         string.Format("Diagnosedaten Senden"),
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                    }
                }
                else
                {
                    XMessageBox.Show(this,
                                     string.Format("Ihre Diagnosedaten wurden erfolgreich als ZIP-Datei abgespeichert.")                + Environment.NewLine +
                                     string.Format("Sie können diese an mivenia senden, sobald eine Verbindung mit dem Internet aufgebaut wurde."),
                                     string.Format("Diagnosedaten Speichern"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Replaces the target control's whole text with the file content; it accepts any Control,
        /// so the same helper fills all four log tabs.
        /// </summary>
        private static void ShowDebugFile(string pathFile, Control destination)
        { 
            using (LogManager.GetTracer(Logger))
            {
                destination.Text = ReadTextFile(pathFile);
            }
        }

        /// <summary>
        /// Returns an empty string for a missing file; the report builder then prints its
        /// placeholder section for that log. FileShare.ReadWrite lets the read succeed while
        /// another writer still holds the log file open, and the content is decoded with
        /// Encoding.Default.
        /// </summary>
        private static string ReadTextFile(string pathFile)
        {
            if (!File.Exists(pathFile))
                return "";

            using (FileStream dataStream = new FileStream(pathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var streamReader = new StreamReader(dataStream, Encoding.Default);

                return streamReader.ReadToEnd();
            }
        }

        // ReSharper disable once InconsistentNaming
        private string ErmittleDiagnoseDaten()
        {
            // The logs are reread into their tabs first; the report is then assembled from those
            // text boxes, not from the files, so it reflects the file contents at the moment the
            // tab was selected.
            using (LogManager.GetTracer(Logger))
            {
                ShowDebugFile(_pathDebug,   txtDebug);
                ShowDebugFile(_pathError,   txtFehler);
                ShowDebugFile(_pathWarning, txtWarnungen);
                ShowDebugFile(_pathInfo,    txtInfos);

                var buffer = new StringBuilder();

                buffer.Append("mivenia Programm Diagnose" + Environment.NewLine +
                              "------------------------" + Environment.NewLine);

                buffer.Append("Datum         : " + DateTime.Now.ToShortDateString()                        + Environment.NewLine);
                buffer.Append("Uhrzeit       : " + DateTime.Now.ToShortTimeString()                        + Environment.NewLine);

                // AssemblyName.ToString gives the full display name, including version, culture
                // and public key token.
                buffer.Append("Programm-Modul: " + Assembly.GetExecutingAssembly().GetName()              + Environment.NewLine);

                buffer.Append("Gesendet von  : ");
                // An empty name box yields the line "Gesendet von  : keine Angabe"; a filled one
                // prints the typed name as-is.
                buffer.Append(!string.IsNullOrEmpty(_txtName.Text)  ? _txtName.Text   + Environment.NewLine : "keine Angabe" + Environment.NewLine);

                buffer.Append("Email         : ");
                buffer.Append(!string.IsNullOrEmpty(_txtEmail.Text) ? _txtEmail.Text  + Environment.NewLine : "keine Angabe" + Environment.NewLine);

                buffer.Append(_chkBeiRueckfragenUndKorrekturenInformieren.Checked ? 
                              "Kontakt       : erlaubt" + Environment.NewLine : "Kontakt       : nicht erlaubt" + Environment.NewLine);

                // Records whether tracing is switched on in LogManager at the moment the report is
                // built.
                buffer.Append(LogManager.IsTraceEnabled ? 
                              "Tracing       : aktiviert."  + Environment.NewLine : "Tracing       : deaktiviert."   + Environment.NewLine);

                // This line ends with two line breaks, which separates the header block from the
                // free-text sections that follow.
                buffer.Append(chkReproducable.Checked ? 
                              "Reproduzier   : Ja" + Environment.NewLine + Environment.NewLine : "Reproduzier   : Nein" + Environment.NewLine + Environment.NewLine);

                // Each section has the same shape: a heading, a dashed underline, then the text or
                // a placeholder, then a blank line. The description keeps its real line breaks
                // here; only the DebugInfo field in SendData encodes them.
                buffer.Append(!string.IsNullOrEmpty(txtHinweiseZumFehler.Text) ?
                             "Fehlerbeschreibung:" + Environment.NewLine + "-------------------" + Environment.NewLine +
                              txtHinweiseZumFehler.Text   + Environment.NewLine + Environment.NewLine :
                              "Fehlerbeschreibung:" + Environment.NewLine + "-------------------" + Environment.NewLine +
                              "keine Angaben."    + Environment.NewLine + Environment.NewLine);

                buffer.Append(!string.IsNullOrEmpty(txtErwarteterAblauf.Text) ?
                              "Erwarteter Ablauf:" + Environment.NewLine + "------------------" + Environment.NewLine +
                              txtErwarteterAblauf.Text    + Environment.NewLine + Environment.NewLine :
                              "Erwarteter Ablauf:" + Environment.NewLine + "------------------" + Environment.NewLine +
                              "keine Angaben."    + Environment.NewLine + Environment.NewLine);

                // Each log is pasted in full, so the report grows with the size of the log files;
                // an empty log is replaced by a one-line placeholder.
                buffer.Append(!string.IsNullOrEmpty(txtFehler.Text) ?
                              "Fehlerprotokoll: "   + Environment.NewLine  + "----------------" + Environment.NewLine +
                              txtFehler.Text        + Environment.NewLine + Environment.NewLine :
                              "Fehlerprotokoll:"    + Environment.NewLine  + "----------------" + Environment.NewLine +
                              "Keine Fehler."       + Environment.NewLine  + Environment.NewLine);

                buffer.Append(!string.IsNullOrEmpty(txtWarnungen.Text) ?
                              "Warnungsprotokoll:"     + Environment.NewLine + "------------------" + Environment.NewLine +
                              txtWarnungen.Text        + Environment.NewLine + Environment.NewLine :
                              "Warnungsprotokoll:"     + Environment.NewLine + "------------------" + Environment.NewLine +
                              "Keine Warnungen."       + Environment.NewLine + Environment.NewLine);

                buffer.Append(!string.IsNullOrEmpty(txtInfos.Text) ?
                              "Infoprotokoll:"      + Environment.NewLine + "--------------" + Environment.NewLine +
                              txtInfos.Text         + Environment.NewLine + Environment.NewLine :
                              "Infoprotokoll:"      + Environment.NewLine + "--------------" + Environment.NewLine +
                              "Keine Informationen."+ Environment.NewLine + Environment.NewLine);

                buffer.Append(!string.IsNullOrEmpty(txtDebug.Text) ?
                              "Technisches Protokoll:" + Environment.NewLine + "----------------------" + Environment.NewLine +
                              txtDebug.Text        + Environment.NewLine + Environment.NewLine :
                              "Technisches Protokoll:" + Environment.NewLine + "----------------------" + Environment.NewLine +
                              "Keine Informationen."+ Environment.NewLine + Environment.NewLine);

                return buffer.ToString();
            }
        }

        /// <summary>
        /// Checks the e-mail input, compresses the report into a temporary file and uploads it.
        /// Returns false when the e-mail checks stop the send, or when a failed upload could not
        /// be saved by the fallback either. Runs under the sand-timer
        /// suspender, so the form stays blocked for the whole upload and for any fallback save
        /// dialog.
        /// </summary>
        private bool SendData()
        {
            // The validation checks below also run under the suspender, so their message boxes
            // appear while the form is blocked.
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // A missing e-mail blocks the send only when the contact checkbox is ticked;
                    // with the box unticked, an empty address passes on to the placeholder sender.
                    if (string.IsNullOrEmpty(_txtEmail.Text) && _chkBeiRueckfragenUndKorrekturenInformieren.Checked)
                    {
                        XMessageBox.Show(this,
                                         string.Format("Bitte geben Sie Ihre Email-Adresse an.")                                       + Environment.NewLine + Environment.NewLine +
                                         string.Format("Sie erhalten dann eine Vorfallnummer zugeschickt, unter der wir den Fehler bearbeiten.") + Environment.NewLine + Environment.NewLine +
                                         string.Format("Wir verwenden die angegebene Email-Adresse ausschließlich zur Kommunikation und für Rückfragen zu dem Vorfall."),
                                         string.Format("Bitte Email Adresse angeben"),
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information,
                                         false);

                        return false;
                    }
                    // A non-empty address that fails Email.IsEmail blocks the send whatever the
                    // checkbox says.
                    if (!string.IsNullOrEmpty(_txtEmail.Text) && !Email.IsEmail(_txtEmail.Text))
                    {
                        XMessageBox.Show("Bitte geben Sie Ihre Email-Adresse an - die eingegebene Adresse ist fehlerhaft."             + Environment.NewLine + Environment.NewLine +
                                         string.Format("Sie erhalten dann eine Vorfallnummer zugeschickt, unter der wir den Fehler bearbeiten.") + Environment.NewLine + Environment.NewLine +
                                         string.Format("Wir verwenden die angegebene Email-Adresse ausschließlich zur Kommunikation und für Rückfragen zu dem Vorfall."),
                                         string.Format("Email Adresse fehlerhaft"),
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information,
                                         false);

                        return false;
                    }

                    // An empty description is written back into the text box itself, so the user
                    // sees "Keine Angaben." afterwards and the DebugInfo always carries some text.
                    if (string.IsNullOrEmpty(txtHinweiseZumFehler.Text))
                        txtHinweiseZumFehler.Text = ("Keine Angaben.");

                    // An empty name or e-mail is replaced by a fixed placeholder. Every
                    // Environment.NewLine in the description becomes the marker "#NL#"; for
                    // example, "a\r\nb" on Windows turns into "a#NL#b".
                    var debugInfos = new DebugInfo
                    {
                        Author                      = string.IsNullOrEmpty(_txtName.Text)  ? "unbekannt"         : _txtName.Text,
                        AuthorMail                  = string.IsNullOrEmpty(_txtEmail.Text) ? "support@helpdesk.example" : _txtEmail.Text,
                        Description                 = txtHinweiseZumFehler.Text.Replace(Environment.NewLine,"#NL#"),
                        ModuleName                  = "telvoBex",
                        InformAuthorOnProcessing    = _chkBeiRueckfragenUndKorrekturenInformieren.Checked,
                        ErrorIsReproducable         = chkReproducable.Checked
                    };

                    // Path.GetTempFileName creates an empty file with a unique name and returns
                    // its path. The compressor then writes the report text together with the trace
                    // file into it.
                    var pathTempFile = Path.GetTempFileName();

                    Compressor.CompressContentToFile(txtDiagnosedaten.Text, LogManager.MiveniaTraceFile, pathTempFile);

                    try
                    {
                        // The whole compressed file is read into memory for the upload; the
                        // temporary file is deleted only after Upload returns without throwing.
                        _webService.Upload(File.ReadAllBytes(pathTempFile), debugInfos);
                        File.Delete(pathTempFile);

                    }
                    catch (WebException)
                    {
                        // A WebException is treated as the server being unreachable, and the file
                        // is then offered to SaveData(string). After a successful move the
                        // temporary path no longer exists, and File.Delete on a missing file does
                        // nothing.
                        XMessageBox.Show(this,
                                         "Der mivenia Server ist aktuell nicht verfügbar." + Environment.NewLine + "Bitte versuchen Sie es später erneut.",
                                         "mivenia Server",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Exclamation);

                        if (SaveData(pathTempFile))
                            File.Delete(pathTempFile);
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception has its message shown to the user and takes the same
                        // fallback save as a WebException.
                        XMessageBox.Show(this, 
                                         "Beim Aufruf des mivenia Servers kam es zu einem Fehler: " + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Bitte versuchen Sie es später erneut.", 
                                         "mivenia Server", 
                                         MessageBoxButtons.OK, 
                                         MessageBoxIcon.Exclamation,
                                         false);

                        if (SaveData(pathTempFile))
                            File.Delete(pathTempFile);
                        else
                            return false;
                    }

                    // Reached both after a completed upload and after a successful fallback save.
                    return true;
                }
            }
        }

        /// <summary>
        /// Moves an already compressed file into a folder the user picks, keeping the temporary
        /// file's generated name rather than the fixed ZIP name that SaveData() uses. Cancelling
        /// the folder dialog returns false without any message.
        /// </summary>
        private bool SaveData(string tmpFile)
        {
            using (LogManager.GetTracer(Logger))
            {
                _folderBrowserDialog.Description = "Zielverzeichnis für Diagnoseinfodatei";
                if (_folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    return false;

                var fileName = Path.GetFileName(tmpFile);
                try
                {
                    if (_folderBrowserDialog == null || fileName == null)
                        throw new Exception("Pfad oder Datei ungültig");

                    var targetFileName = Path.Combine(_folderBrowserDialog.SelectedPath, fileName);
                    // An existing file with the same name is deleted first, because this File.Move
                    // overload will not overwrite its destination.
                    if (File.Exists(targetFileName))
                        File.Delete(targetFileName);

                    File.Move(tmpFile, targetFileName);

                    return true;
                }
                catch (Exception)
                {
                    // Any failure while combining the path, deleting or moving ends here. The
                    // method then returns false and leaves the temporary file where it was.
                    XMessageBox.Show(
                        "Im angegebnenen Verzeichnis kann eine Datei nicht geschrieben werden" + Environment.NewLine +
                        "Dateiname: " + fileName + Environment.NewLine + Environment.NewLine +
                        "Wählen Sie einen anderen Ordner und versuchen es bitte erneut.",
                        "Diagnosedatei speichern",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        false);

                    return false;
                }
            }
        }

        /// <summary>
        /// Used on the offline path. The folder is asked for before anything is compressed, so
        /// cancelling the dialog creates no temporary file.
        /// </summary>
        private bool SaveData()
        {
            using (LogManager.GetTracer(Logger))
            {
                _folderBrowserDialog.Description = "Zielverzeichnis für Diagnoseinfodatei";
                if (_folderBrowserDialog.ShowDialog() != DialogResult.OK) return false;

                var pathTempFile = Path.GetTempFileName();

                Compressor.CompressContentToFile(txtDiagnosedaten.Text, LogManager.MiveniaTraceFile, pathTempFile);

                // The target is always the same fixed ZIP file name inside the chosen folder, so
                // saving twice into one folder replaces the earlier report.
                var pathTargetFileDiagnoseInfos = _folderBrowserDialog.SelectedPath + @"\miveniaDiagnose.zip";

                // The existing file is removed first because File.Move throws when its destination
                // exists; a failed delete stops the save here with a message.
                if (File.Exists(pathTargetFileDiagnoseInfos))
                {
                    try
                    {
                        File.Delete(pathTargetFileDiagnoseInfos);
                    }
                    catch (Exception)
                    {
                        XMessageBox.Show(this,
                                         "Im angegebnenen Verzeichnis kann eine existierende Datei nicht überschrieben werden" + Environment.NewLine +
                                         "Dateiname: " + pathTargetFileDiagnoseInfos                                          + Environment.NewLine + Environment.NewLine + 
                                         "Wählen Sie einen anderen Ordner und versuchen es bitte erneut.",
                                         "Diagnosedatei speichern",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information,
                                         false);

                        return false;
                    }
                }

                try
                {
                    // The move both places the file and removes it from the temp folder; a failure
                    // shows the same message as a failed delete and returns false.
                    File.Move(pathTempFile, pathTargetFileDiagnoseInfos);
                }
                catch (Exception)
                {
                    XMessageBox.Show("Im angegebnenen Verzeichnis kann eine existierende Datei nicht überschrieben werden" + Environment.NewLine +
                                     "Dateiname: " + pathTargetFileDiagnoseInfos                                          + Environment.NewLine + Environment.NewLine + 
                                     "Wählen Sie einen anderen Ordner und versuchen es bitte erneut.",
                                     "Diagnosedatei speichern",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information,
                                     false);

                    return false;
                }

                // True only once the compressed report sits in the chosen folder under the fixed
                // name.
                return true;
            }
        }
    }
}

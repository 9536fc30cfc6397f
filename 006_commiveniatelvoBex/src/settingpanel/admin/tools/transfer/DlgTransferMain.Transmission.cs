/*
 * Runs the transfer dialog's work: it asks the user to confirm the chosen options, shows progress
 * and status text, and drives the background workers that format images, split and send emails,
 * and pass files to the current transfer method. The staging workers hand off in chains: the email
 * split completion starts the mail send worker, and the preprocessor completion starts
 * _preProcessor2NdStep. Those completion handlers check the shared _wasCancelled flag first and
 * call ClearProgress instead of starting the next stage. Worker threads report progress only
 * through SetProgressValue, which moves the call onto the UI thread. Tooltips, keyboard shortcuts,
 * online help and jumps to the settings panels are also set up here.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.settinginterface;
using System.Xml.XPath;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.framework.common.ui;
using com.mivenia.video;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain : SettingPanelBase
    {

        #region Methods

        /// <summary>
        /// Builds a text summary of the image set and transfer options, shows it in a Yes/No box
        /// and returns true only when the user answers Yes. When pai is set, format, size, colour
        /// space, signature, file names and IPTC show fixed PAI values. When datenbank is set,
        /// compression, file names, IPTC and encryption show "nicht relevant" instead of the
        /// current flags.
        /// </summary>
        public bool ZusammenfassendeMeldung(string caption, bool pai, bool datenbank)
        {
            using (LogManager.GetTracer(Logger))
            {
                var signatur = SignaturText;
                var signaturtyp = SignaturTyp;
                var sig_autor = "";
                // Only the three known signature types produce text; any other SignaturTyp value
                // leaves sig_autor empty, so the summary then reads "signiert mit" with nothing
                // after it.
                switch (signaturtyp)
                {
                    case "text":
                        sig_autor = signatur;
                        break;
                    case "autor":
                        sig_autor = " Autor des jeweiligen Bildes";
                        break;
                    case "kombination":
                        sig_autor = signatur + " und Autor des jeweiligen Bildes";
                        break;
                }

                var farbraum = "";
                // A _farbraumConvert value outside these four cases leaves the colour space line
                // empty.
                switch (_farbraumConvert)
                {
                    case Farbraum.Rgb:
                        farbraum = RGB;
                        break;
                    case Farbraum.Cmyk:
                        farbraum = CMYK;
                        break;
                    case Farbraum.Grey:
                        farbraum = Graustufen;
                        break;
                    case Farbraum.Original:
                        farbraum = Original;
                        break;
                }

                // datenbank is tested first, so in database mode the compression flag is never
                // read; the nested conditionals group from the right, as datenbank ? text :
                // (UseCompression ? a : b).
                var strkomp = datenbank ? "nicht relevant (DB-Varianten)" :  UseCompression ? "komprimiert" : "unkomprimiert";
                var strsig = chkSignImages.Checked ? "signiert mit " + sig_autor : "ohne Signatur";
                var strfile = datenbank ? "nicht relevant (DB-Varianten)" : UseOrigfilenames ? "Originaldateinamen" : "technische Dateinamen";
                var stritpc = datenbank ? "nicht relevant (DB-Varianten)" : WriteIptcData ? "schreiben" : "keine";
                // The dialog shows the pass phrase in plain text so the user can check it; only
                // the copy written to the log below is masked.
                var strCrypt = datenbank ? "nicht relevant (DB-Varianten)" : UseEncryption ? "Schlüssel '" + MiveniaTransferSettings.Instance.DatenPassPhase + "'" : "keine";
                var ask =
                    "Möchten Sie die ausgewählten Bilder mit folgenden Optionen transferieren?" + Environment.NewLine +
                    Environment.NewLine +
                    "Bildmenge" + Environment.NewLine +
                    "Anzahl Bilder:\t\t" + _imageList.Count.ToString() + Environment.NewLine +
                    "Gesamtgröße Originale:\t" + _imageList.SizeImagesHumanReadable + Environment.NewLine +
                    Environment.NewLine +
                    "Optionen:";

                // The PAI branch still uses strkomp and strCrypt, so compression and encryption
                // follow the datenbank and option flags even in PAI mode.
                if (pai)
                {
                    ask += Environment.NewLine +
                          "Format:\t\t\tOriginal (PAI)" + Environment.NewLine +
                          "Größe:\t\t\tOriginal (PAI)" + Environment.NewLine +
                          "Farbraum:\t\t\tOriginal (PAI)" + Environment.NewLine +
                          "Signatur:\t\t\tohne (PAI)" + Environment.NewLine +
                          "Kompression:\t\t" + strkomp + Environment.NewLine +
                          "Dateinamen:\t\ttechnische Dateinamen (PAI)" + Environment.NewLine +
                          "IPTC Daten:\t\tkeine (PAI)" + Environment.NewLine +
                          "Verschlüsselung:\t\t" +
                          strCrypt;
                }
                else
                {
                    ask += Environment.NewLine +
                         "Format:\t\t\t" + comboDateiformat.Text + Environment.NewLine +
                         "Größe:\t\t\t" + comboDateigroesse.Text + Environment.NewLine +
                         "Farbraum:\t\t\t" + farbraum + Environment.NewLine +
                         "Signatur:\t\t\t" + strsig + Environment.NewLine +
                         "Kompression:\t\t" + strkomp + Environment.NewLine +
                           "Dateinamen:\t\t" + strfile + Environment.NewLine +
                         "IPTC Daten:\t\t" + stritpc + Environment.NewLine +
                         "Verschlüsselung:\t\t" + strCrypt;
                }
              
                // The last two arguments link the box to the same help topic that F1 opens in
                // FormMainKeyDown.
                if (XMessageBox.Show(ask, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,"miveniaTransfer.htm") != DialogResult.Yes)
                {
                    // Declining only returns false; nothing is logged or changed, so the caller
                    // decides whether to abort.
                    return false;
                }

                var passPhrase = MiveniaTransferSettings.Instance.DatenPassPhase;
                // The phrase is replaced only when encryption is on and the phrase is non-empty;
                // string.Replace throws on an empty search string, and without encryption the
                // summary holds no phrase to hide.
                var logText = UseEncryption && !string.IsNullOrEmpty(passPhrase) ? ask.Replace(passPhrase, "***") : ask;
                Logger.Info("Zusammenfassende Meldung wurde akzeptiert: " + logText);
                return true;
            }
        }


        /// <summary>
        /// Zeigt die übergebene Nachricht auf einem Formular an
        /// </summary>
        /// <param name="msg">Die anzuzeigende Nachricht</param>
        /// <param name="entry">Art des Hinweises Info oder Error</param>
        private void ShowProgramMessage(string msg, InfoEntry entry)
        {
            using (LogManager.GetTracer(Logger))
            {
                // For errors the status line is set even when msg is empty, so an empty error text
                // clears it; a non-empty error text also continues into the steps below.
                if (entry == InfoEntry.Error)
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        Logger.Error(msg);
                    }
                    StatusMessage2 = msg;
                }

                // An empty informational message changes neither the log nor the status line.
                if (string.IsNullOrEmpty(msg))
                {
                    return;
                }

                Logger.Info(msg);
                StatusMessage2 = msg;
            }
        }

        /// <summary>
        /// Starts from ClearToolTips, so each call rebuilds the whole tooltip set from scratch
        /// rather than adding to earlier entries.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_llEditConfig, "Optionen anpassen...");
                AdditionalToolTip(imgGooglDrive, "Informationen zu Google Drive Cloud Services anzeigen");
                AdditionalToolTip(imgAmazonS3, "Informationen zu Amazon Cloud Services anzeigen");
                AdditionalToolTip(imgDropBox, "Informationen zu DropBox Cloud Services anzeigen");
                AdditionalToolTip(imgFacebook, "Informationen zu Facebook anzeigen");
                AdditionalToolTip(imgTumblr, "Informationen zu Tumblr anzeigen");
                AdditionalToolTip(imgTwitter, "Informationen zu Twitter anzeigen");
                AdditionalToolTip(imgFlickr, "Informationen zu Flickr anzeigen");
                AdditionalToolTip(btnFilter, "Angezeigte Eigenschaften filtern");
                AdditionalToolTip(btnDelete, "Bild vom Transfer ausschließen (Del)");
                AdditionalToolTip(btnFirst, "Erstes Bild der Transfermenge anzeigen");
                AdditionalToolTip(btnPrev, "Voriges Bild der Transfermenge anzeigen");
                AdditionalToolTip(btnNext, "Nächstes Bild der Transfermenge anzeigen");
                AdditionalToolTip(btnLast, "Letztes Bild der Transfermenge anzeigen");
                AdditionalToolTip(btnRefreshImages, "Ausgeschlossene Bilder wieder aufnehmen");
                AdditionalToolTip(btnAuthenticateUserCloud, "Kennung für einen Cloud Benutzer angeben.");
                AdditionalToolTip(btnAcceptCloudUser, "Kennung für einen Cloud Benutzer übernehmen.");
                AdditionalToolTip(btnAcceptAuthCodeCloud, "Übernommenen Authenticodde übernehmen.");
                AdditionalToolTip(rdEinfacherDateiExport, "Nur die Bilder exportieren");
                AdditionalToolTip(rbDatenbankExport, "Bilder und Bildbeschreibungen im PAI Format exportieren, " + Environment.NewLine + "um sie in eine andere mivenia Datenbank zu importieren. ");
                AdditionalToolTip(_llEditSignature, "Signatur anpassen...");
                AdditionalToolTip(comboDateigroesse, "Wählen Sie die Dateigröße der zu übertragenden Bilder. " + Environment.NewLine + "Im Reiter Einstellungen kann festgelegt werden was " + Environment.NewLine + "klein, mittel und groß bedeutet. ");
                AdditionalToolTip(comboDateiformat, "Wählen Sie das Deteiformat der zu exportierenden Bilder.");
                AdditionalToolTip(btnMailPrioHigh, "Wichtigkeit hoch");
                AdditionalToolTip(btnMailPrioLow, "Wichtigkeit niedrig");
                AdditionalToolTip(btnMailPrioStandard, "Wichtigkeit normal");
                AdditionalToolTip(btnDeleteMail, "Emailtext, Empfänger und Betreff löschen");
                AdditionalToolTip(btnAdressBuchFTP, "FTP Server aus dem Adressbuch auswählen");
                AdditionalToolTip(btnAdressbuchMail, "EMail-Adresse aus dem Adressbuch auswählen");
                AdditionalToolTip(btnAusfuellenMail, "EMail-Text automatisch ausfüllen");
                AdditionalToolTip(_btnConnectFTPServer, "Mit dem FTP Server verbinden");
                AdditionalToolTip(_btnConnectCloud, "Mit dem Cloud Server verbinden");
                AdditionalToolTip(btnCancelConnectionFTP, "Verbindung zum FTP Server beenden");
                AdditionalToolTip(btnCancelConnectionCloud, "Verbindung zum Cloud Server beenden");
                AdditionalToolTip(_btnUploadFTP, "Markierte Bildmenge auf den FTP Server hochladen");
                AdditionalToolTip(_btnUploadFTPPAI, "Markierte Bildmenge als PAI Export auf den FTP Server hochladen");
                AdditionalToolTip(_btnUploadCloud, "Markierte Bildmenge auf den Cloud Server hochladen");
                AdditionalToolTip(_btnUploadSocialMedia, "Markierte Bildmenge gemeinsam mit den Kommentaren " + Environment.NewLine + " im sozialen Netzwerk posten");
                AdditionalToolTip(_btnDistributeSocialMedia, "Markierte Bildmenge gemeinsam mit den Kommentaren " + Environment.NewLine + " gleichzeitig in mehrere soziale Netzwerk posten");
                AdditionalToolTip(_btnUploadCloudPAI, "Markierte Bildmenge als PAI Export auf den Cloud Server hochladen");
                AdditionalToolTip(_btnDeleteRemoteFileFTP, "Löscht die aktuell ausgewählte Datei oder " + Environment.NewLine + " das aktuell gewählte Verzeichnis auf dem FTP Server");
                AdditionalToolTip(_btnDeleteRemoteFileCloud, "Löscht die aktuell ausgewählte Datei oder " + Environment.NewLine + " das aktuell gewählte Verzeichnis auf dem Cloud Server");
                AdditionalToolTip(_btnCreateDirectoryFTP, "Erstellt ein neues Verzeichnis auf dem FTP Server");
                AdditionalToolTip(_btnCreateDirectoryCloud, "Erstellt ein neues Verzeichnis auf dem Cloud Server");
                AdditionalToolTip(chkVariantenGruppieren, "Legt fest, ob die erzeugten Varianten mit dem Originalbild" + Environment.NewLine + "zu einer Bildgruppe zusammengefasst werden sollen.");
                AdditionalToolTip(_btnSenden, "Versendet die Email / die Emails");
                AdditionalToolTip(_btnSettings, "Konfiguration anpassen");
                AdditionalToolTip(_btnExportToFilesystem, "Bilder der Transfermenge in das Dateisystem exportieren");
                AdditionalToolTip(_btnCreateVariants, "Deifinierte Varianten zu den Bildern der Transfermenge erzeugen " + Environment.NewLine + " und in der Datenbank abspeichern.");
                AdditionalToolTip(btnRefresh, "Liste der markierten Bilder zu (neuen) Markierungen aktualisieren");
                AdditionalToolTip(_llblVariantenAnpassen, "Konfiguration der Varianten anpassen");
                AdditionalToolTip(btnOpenInExplorer, "exportierte Dateien im Explorer anzeigen");
                AdditionalToolTip(chkDeleteFolderBeforeExport, "Löscht vor dem Export alle Dateien im gewählten Zielordner" + Environment.NewLine + "Unterverzeichnisse werden nicht gelöscht.");
                AdditionalToolTip(chkOverwrite, "Überschreibt evtl. vorliegende Dateien mit gleichem Namen beim Export.");
                AdditionalToolTip(chkDetails, "Wenn Details gewählt wurde, werden nicht nur die Metadaten aus der " + Environment.NewLine + "Datenbank, sondern alle Metadaten der Bilddatei angezeigt" + Environment.NewLine + "und beispielsweise im Emailtext weitergegeben.");
                AdditionalToolTip(chkSignImages, "Wenn diese Option gesetzt wird, können Sie die Einstelliungen für die " + Environment.NewLine + "Signatur von Bildern festlegen. Die transferierten Bilder werden dann " + Environment.NewLine + "mit der definierten Signatur versehen.");
                AdditionalToolTip(chkKomprimiert, "Legt fest, ob die Bildmenge in einem ZIP Archiv " + Environment.NewLine + "verpackt übermittelt werden soll.");
                AdditionalToolTip(chkUseOriginalFileNames, "Option legt fest, ob die Originaldateinamen der Bilder verwendet werden " + Environment.NewLine + "sollen. Hierbei kann es zu Kollisionen kommen (siehe Online-Hilfe).");
                AdditionalToolTip(chkWriteIPTC, "Option legt fest, ob in die exportierten Bilder IPTC Daten " + Environment.NewLine + "geschrieben werden sollen (bei TIF und JPG).");
                AdditionalToolTip(chkCrypt, "Option legt fest, ob die Bilder vor der Weitergabe " + Environment.NewLine + "verschlüsselt werden sollen.");
                AdditionalToolTip(_btnDecrypt, "Alle Bilder im gewählten Verzeichnis mit dem eingestellten " + Environment.NewLine + "Schlüssel entschlüsseln.");
                AdditionalToolTip(_tsTipp, "Warum kann ich nicht speichern? - Hier klicken!");
            }
        }

        /// <summary>
        /// F1 opens the help topic from anywhere in the form; Delete removes the current image only
        /// while the data tab is selected, and any other key is ignored.
        /// </summary>
        private void FormMainKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        ShowOnlineHelp("miveniaTransfer.htm");
                        break;

                    case Keys.Delete:
                        // Limiting Delete to tabDaten means the key removes nothing while another
                        // tab is active.
                        if (tabModes.SelectedTab == tabDaten)
                        {
                            RemoveCurrentImageFromTransferlist();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Zeigt die Hilfe auf der gegebenen Seite
        /// </summary>
        /// <param name="topic">Hilfe, die angezeigt werden soll</param>
        public static void ShowOnlineHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Takes the folder of the executing assembly's first module and goes one level up,
                // so the help file is expected next to that folder, not inside it.
                string helplocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\..\mivenia.chm";
                Logger.Info("Open helpfile: " + helplocation);
                // A null parent control is passed, so the help window is not tied to this form.
                Help.ShowHelp(null, helplocation, HelpNavigator.Topic, topic);
            }
        }

        /// <summary>
        /// Opens the transfer settings panel through DlgCfgManager, passing tabnumber on as the tab
        /// to show.
        /// </summary>
        private static void EditSettings(int tabnumber)
        {
            using (LogManager.GetTracer(Logger))
            {
     
                    DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Transfer), tabnumber);
                
                
            }
        }

        private void BtnSettingsClicked(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The index of the selected mode tab is passed as the tab number for the settings
                // panel.
                EditSettings(tabModes.SelectedIndex);
            }
        }

        private void SignatureSettingsClicked(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The signature panel is opened with -1 as the tab number instead of a mode tab
                // index.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Signatur), -1);
            }
        }

        /// <summary>
        /// Returns true and sets e.Cancel when the sender is a BackgroundWorker with a pending
        /// cancellation; any other sender, or no pending request, gives false. Callers return at
        /// once on true, so the item being worked on is finished first.
        /// </summary>
        private static bool CheckUserCancelation(object sender, CancelEventArgs e)
        {
            var ws = sender as BackgroundWorker;
            if (ws != null && ws.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forwards the worker's percentage with no status text, so the current status message is
        /// kept.
        /// </summary>
        private void GeneralProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetProgressValue(e.ProgressPercentage);
        }

        /// <summary>
        /// Called from worker threads as well as the UI thread; chkDetails only serves as the
        /// control used to test for and switch to the UI thread.
        /// </summary>
        private void SetProgressValue(int val, string message = null)
        {
            using (LogManager.GetTracer(Logger))
            {
                // BeginInvoke followed straight by EndInvoke makes the worker wait until the UI
                // thread has applied the value, so updates arrive in order.
                if (chkDetails.InvokeRequired)
                {
                    var r =
                        chkDetails.BeginInvoke(new SetProgressValueDelegate(SetProgressValue), new object[] { val, message });
                    chkDetails.EndInvoke(r);
                    return;
                }

                // A bar left in marquee mode shows no value, so it is switched to block mode
                // before setting one.
                if ((_sbProgress.Style == ProgressBarStyle.Marquee))
                {
                    _sbProgress.Style = ProgressBarStyle.Blocks;
                }
                // ProgressBar.Value throws on values outside Minimum..Maximum; catching here logs
                // a warning instead of letting the exception reach the worker.
                try
                {
                    // A null or empty message keeps the previous status text.
                    if (!string.IsNullOrEmpty(message))
                    {
                        StatusMessage = message;
                    }
                    if (_sbProgress.Value > 2)
                    {
                        _sbProgress.Value = _sbProgress.Value - 1;
                    }
                    _sbProgress.Value = val;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Problem beim Update der Progressbar: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Resets the status text, hides the progress bar and cancel button, re-enables sending and
        /// ends the suspension; it is used where a chain stops early or has nothing left to do.
        /// </summary>
        private void ClearProgress()
        {
            using (LogManager.GetTracer(Logger))
            {
                StatusMessage = string.Empty;
                _sbProgress.Visible = false;
                _tsCancelThread.Visible = false;
                EnableSendButton();
                Suspender.EndSuspension();
            }
        }

        /// <summary>
        /// First stage of email sending: splits the image set into mail portions and leaves the
        /// send to the completion handler.
        /// </summary>
        private void MailSplitObjectsServiceDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A cancellation requested before this worker started ends it before any splitting
                // is done.
                if (_wasCancelled)
                {
                    Logger.Info("Verarbeitung durch Benutzer abgebrochen.");
                    e.Cancel = true;
                    return;
                }

                // Split returns false when the images cannot be split into sendable mails. In that
                // case the run is marked as cancelled, and no send is started.
                if (!_emailPartitioner.Split(sender, e))
                {
                    Logger.Info("Bilder zu groß zum Versand.");
                    e.Cancel = true;
                }
            }
        }

        private void MailSplitObjectsServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both the shared flag and the worker's own Cancelled result stop the chain; the
                // second covers images too large to split.
                if (_wasCancelled || e.Cancelled)
                {
                    Logger.Info("Verarbeitung durch Benutzer abgebrochen.");
                    ClearProgress();
                    return;
                }

                // The send worker is started only when the split produced at least one mail.
                if (_emailPartitioner.CountMailsSplitted > 0)
                {
                    ShowProgressbar();
                    // The progress bar is shown again before the second worker starts.
                    _mailSendMultipleObjectsService.RunWorkerAsync();
                }
                else
                {
                    Logger.Warn("Es gibt nichts zu versenden.");
                    ClearProgress();
                }
            }
        }

        /// <summary>
        /// Hands the worker and its event args to FormatImages, so formatting can report progress
        /// and react to cancellation on this thread.
        /// </summary>
        private void PreProcessorDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {

                _imageList.FormatImages(sender, e);
            }
        }

        private void PreProcessorRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {

                // Only the shared _wasCancelled flag is checked here; e.Cancelled and e.Error are
                // not read before the second step starts.
                if (_wasCancelled)
                {
                    Logger.Info("Verarbeitung durch Benutzer abgebrochen.");
                    ClearProgress();
                    return;
                }

                ShowProgressbar();
                // The second preprocessing step starts only after formatting has completed, so it
                // works on the formatted images.
                _preProcessor2NdStep.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Both callbacks forward to SetProgressValue, which moves the update onto the UI thread.
        /// </summary>
        private void ImageListProgressChanged(int percent, string message)
        {
            using (LogManager.GetTracer(Logger))
            {
                SetProgressValue(percent, message);
            }
        }

        private void EmailPartitionerProgressChanged(int percent, string message)
        {
            SetProgressValue(percent, message);
        }

        /// <summary>
        /// Sends each mail portion in turn and sets _mailSentSuccessfull for the completion
        /// handler. The flag starts as true and is cleared only by an empty portion or a failed
        /// send; either ends the loop at once, and mails already sent stay sent.
        /// </summary>
        private void MailSendMultipleObjectsServiceDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var count = 0;
                SetProgressValue(0);
                _mailSentSuccessfull = true;
                foreach (var email in _emailPartitioner.Portions)
                {
                    // A portion without attachments stops the whole run, including any portions
                    // after it.
                    if (email.CountAttachments == 0)
                    {
                        Logger.Error("Email ohne Anhang wird nicht versendet. Ggf. sind die Bilder zu groß für die aktuellen Einstellungen.");
                        e.Cancel = true;
                        _mailSentSuccessfull = false;
                        return;
                    }
                    // Recipients, priority and the user's subject apply to every mail; the
                    // portion's own subject is appended after a space.
                    var myEmail = new Email
                    {
                        Subject = txtBetreff.Text + " " + email.Subject,
                        To = txtAn.Text,
                        Cc = txtCc.Text,
                        Bcc = txtBcc.Text,
                        Body = count == 0 ? txtNachricht.Text : email.Message,
                        Priority = _priority
                    };

                    myEmail.AddAttachments(email.Attachments);

                    count++;
                    // Example: with CountMailsSplitted = 3, the steps report 33, 66 and 100, since
                    // the cast to int cuts off the fraction. The value is set before Send, so 100
                    // shows while the last mail is still going out.
                    var percentComplete = (int)(((float)count / (float)_emailPartitioner.CountMailsSplitted) * 100);
                    SetProgressValue(percentComplete, "Sende EMail " + email.Subject);
                    if (!myEmail.Send())
                    {
                        Logger.Error("Beim Versenden der Email kam es zu einem Fehler, siehe Diagnose.");
                        e.Cancel = true;
                        _mailSentSuccessfull = false;
                        return;
                    }
                    // Cancellation is checked only after a send, so a mail already being sent is
                    // always completed.
                    if (CheckUserCancelation(sender, e))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the progress controls, reports the result through the success flag set by the send
        /// worker and ends the suspension; the success text gives the number of split mails.
        /// </summary>
        private void MailSendMultipleObjectsServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _sbProgress.Visible = false;
                _tsCancelThread.Visible = false;
                if (_mailSentSuccessfull)
                {
                    StatusMessage = (_emailPartitioner.CountMailsSplitted).ToString() + " EMails erfolgreich verschickt.";
                }
                else
                {
                    StatusMessage = "Fehler beim EMailversand.";
                }
                Suspender.EndSuspension();
            }
        }

        /// <summary>
        /// Sends the images to the target through the delegate in _transmissionMethod, either file
        /// by file or as one ZIP archive.
        /// </summary>
        private void TransmissionServiceDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Excluded images are removed before the file list is read, so they are neither
                // compressed nor sent.
                _imageList.ExcludeExclusions();

                var count = 0;

                // The archive is written into the folder of the formatted images and then sent as
                // one file.
                if (UseCompression)
                {
                    var tempZipFile = Path.Combine(_imageList.ImagesFormattedPath, "Bilder.zip");
                    var zip = new Compressor(tempZipFile);



                    SetProgressValue(0);

                    foreach (var file in _imageList.FilesForTransfer)
                    {
                        count++;
                        // The total is the file count plus one, so compressing never reaches 100
                        // and the last step belongs to sending the archive. Example: 4 files give
                        // 20, 40, 60, 80 while compressing and 100 for the transfer.
                        var percentComplete = (int)(((float)count / (float)(_imageList.CountFilesForTransfer + 1)) * 100);
                        var bezeichner = Path.GetFileName(file);
                        SetProgressValue(percentComplete, "Komprimieren von " + bezeichner);
                        zip.AddFile(file);
                        if (CheckUserCancelation(sender, e))
                        {
                            return;
                        }

                    }
                    // The archive is closed before it is passed on, so the transfer method gets a
                    // complete file.
                    zip.Close();

                    count++;
                    var percentComplete2 = (int)(((float)count / (float)(_imageList.CountFilesForTransfer + 1)) * 100);
                    var bezeichnerZIP = Path.GetFileName(tempZipFile);
                    SetProgressValue(percentComplete2, "Transfer von " + bezeichnerZIP);
                    // The archive is sent after the loop, with no cancellation check between
                    // closing and sending.
                    _transmissionMethod(tempZipFile);

                }
                else
                {
                    SetProgressValue(0);

                    foreach (var file in _imageList.FilesForTransfer)
                    {
                        count++;
                        // Example: 4 files report 25, 50, 75 and 100, each shown before that
                        // file's transfer starts.
                        var percentComplete = (int)(((float)count / (float)_imageList.CountFilesForTransfer) * 100);
                        var bezeichner = Path.GetFileName(file);
                        SetProgressValue(percentComplete, "Transfer von " + bezeichner);
                        _transmissionMethod(file);

                        // The check comes after the transfer, so the current file is always sent
                        // before a cancellation takes effect.
                        if (CheckUserCancelation(sender, e))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the progress controls, refreshes the decrypt button and passes the worker's result
        /// to the handler held in _transMissionRunWorkerCompleted before ending the suspension.
        /// </summary>
        private void TransmissionServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _sbProgress.Visible = false;
                _tsCancelThread.Visible = false;
                // The decrypt button is enabled only when VerschluesselteDateienVorhanden is true.
                _btnDecrypt.Enabled = VerschluesselteDateienVorhanden;
                _transMissionRunWorkerCompleted(sender, e);
                Suspender.EndSuspension();
            }
        }

        /// <summary>
        /// Turns the worker result into a status text; an error is checked before cancellation, so
        /// a failed run is reported as an error even if it was also cancelled.
        /// </summary>
        private void SimpleTransmissionServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Error != null)
                {
                    Logger.Error("Fehler beim Transfer: " + e.Error.Message);
                    StatusMessage = "Fehler beim Transfer.";
                }
                else if (e.Cancelled)
                {
                    StatusMessage = "Transfer abgebrochen.";
                }
                else
                {
                    // The success count comes from _imageList.Count, the number of images in the
                    // list.
                    StatusMessage = _imageList.Count.ToString() + " Bilder erfolgreich übertragen.";
                }
                _btnDecrypt.Enabled = VerschluesselteDateienVorhanden;
            }
        }

        /// <summary>
        /// Extrahiert aus einer Collection alle Content Eigenschaften
        /// der angegebenen Section und des angegebenen Feldnamens und vereinigt sie in einen String
        /// </summary>
        /// <param name="lstImageProperties">Quellobjekt</param>
        /// <param name="section">abzufragende Section</param>
        /// <param name="name">abzufragendes Feldname</param>
        /// <returns>String mit allen passenden Content Eigenschaften, durch Komma getrennt</returns>
        private static string GetImageProperty(IEnumerable<IImageProperty> lstImageProperties, string section, string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                var content = string.Empty;
                foreach (var property in lstImageProperties)
                {
                    // Section and name must both match exactly; string equality here is
                    // case-sensitive.
                    if (property.Section == section && property.Name == name)
                    {
                        // The first match sets the text and later ones are appended with ", ";
                        // contents "A" and "B" give "A, B". An empty content leaves the text
                        // empty, so the next match starts it again without a leading comma. With
                        // no match the result is an empty string.
                        if (string.IsNullOrEmpty(content))
                        {
                            content = property.Content;
                        }
                        else
                        {
                            content += ", " + property.Content;
                        }
                    }
                }
                return content;
            }
        }

        /// <summary>
        /// Shows the collected input problems that keep the transfer from being saved or started.
        /// </summary>
        private void OnTsTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string strMeldungItem;
                // With more than one problem they are numbered from 1 in list order; otherwise
                // only the first entry is shown with singular wording.
                if (_lstMissingInput.Count > 1)
                {
                    strMeldungItem = "Es sind folgende Probleme zu beheben:" + Environment.NewLine + Environment.NewLine;
                    int i = 1;
                    foreach (var problem in _lstMissingInput)
                    {
                        strMeldungItem = strMeldungItem + i.ToString() + ": " + problem + Environment.NewLine;
                        i++;
                    }
                    strMeldungItem = strMeldungItem + Environment.NewLine + "Bitte beheben Sie die Probleme und versuchen es erneut.";

                }
                else
                {
                    strMeldungItem = "Es ist folgendes Probleme zu beheben:" + Environment.NewLine + Environment.NewLine + _lstMissingInput[0] + Environment.NewLine + Environment.NewLine + "Bitte beheben Sie das Problem und versuchen es erneut.";

                }
                XMessageBox.Show(strMeldungItem, "Hinweise", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// The fixed name shown for this panel wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return "mivenia Transfer";
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public override IEnumerable<ISetting> Settings
        {
            // Yields no settings, so callers enumerating this panel find nothing to load or store.
            get { yield break; }
        }

        #endregion Properties

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not from a
            // finalizer; the base class is always called last.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}

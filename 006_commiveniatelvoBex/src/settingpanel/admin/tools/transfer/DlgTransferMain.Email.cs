/*
 * Builds and checks the e-mail form of the transfer panel, and drives the FTP folder browser of
 * the same dialog. EmailAusfuellen writes the subject and body from the image list's thumbnails,
 * their originals and the metadata sections enabled in MiveniaTransferSettings. Every edit of the
 * five mail fields runs EnableSendButton, which switches the send and delete buttons on or off.
 * BtnSendenClick checks the account settings and asks for confirmation. It then sets up an
 * EmailPartitioner and starts the _preProcessor background worker, and TsCancelThreadClick can
 * stop any running worker. The FTP part keeps _ftpWorkingDirectory in step with the selected tree
 * node: GetFtpTreePath turns the node into a remote path, the client changes into it, and files
 * and subfolder nodes are refreshed; any FTP error is shown and the connection is reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.core;
using com.mivenia.metadata;
using com.mivenia.settinginterface;
using Lassalle.Flow;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer {
    public partial class DlgTransferMain : SettingPanelBase  {

        /// <summary>
        /// Fills txtNachricht with a plain-text body: a greeting, one block for each image that has
        /// an original, then the closing and the footer. Every enabled metadata section filters the
        /// same property list, so one property can appear in several sections, for example once
        /// under EXIF and again under Alle Metadaten.
        /// </summary>
        private void EmailAusfuellen()
        {
            using (LogManager.GetTracer(Logger))
            {
                // BtnAusfuellenClick clears the subject before calling here, so on that path the
                // count-based default always replaces it. A subject is kept only if the box
                // already holds text on entry.
                if (string.IsNullOrEmpty(txtBetreff.Text))
                {
                    txtBetreff.Text = _imageList.Count + " Bilder aus meiner Bilddatenbank";
                }

                var msg = new StringBuilder();

                // Allgemeine Nachricht
                msg.AppendLine(MiveniaTransferSettings.Instance.EmailAnrede);
                msg.AppendLine("");
                msg.AppendLine("anbei die Details zu den "+_imageList.Count +" angehängten Bildern: ");
                msg.AppendLine("");

                // One list is reused for all images. It is cleared before each GetImageProperties
                // call so that properties of one image don't carry into the next block.
                List<IImageProperty> list = new List<IImageProperty>();

                // Details zu den Bildern
                foreach (var thumbnail in _imageList.Thumbnails) {

                    // Original finden
                    var original = _imageList.GetOriginalImageForThumbnail(thumbnail);
                    // A thumbnail without an original path gets no block, so the body can hold
                    // fewer blocks than the count stated in the greeting line.
                    if(string.IsNullOrEmpty(original))continue;
                    // Überschrift
                    var ueberschrift = "Bild " + (chkUseOriginalFileNames.Checked
                                                      ? Path.GetFileName(_imageList.GetOrigFilename(original))
                                                      : Path.GetFileName(original));
                    if (string.IsNullOrEmpty(ueberschrift)) continue;

                    // The heading is framed by '=' lines exactly as long as the heading: 'Bild
                    // a.jpg' has 10 characters, so ten '=' go above it, ten below it, and then a
                    // blank line follows. When chkUseOriginalFileNames is checked the name comes
                    // from GetOrigFilename, otherwise from the path of the stored original.
                    for (int i = 0; i < ueberschrift.Length; i++)
                    {
                        msg.Append("=");
                    }
                    msg.Append(Environment.NewLine);
                    msg.AppendLine(ueberschrift);
                    for (int i = 0; i < ueberschrift.Length; i++)
                    {
                        msg.Append("=");
                    }
                    msg.Append(Environment.NewLine);
                    msg.Append(Environment.NewLine);

                    // Metadaten
                    list.Clear();
                    // GetImageProperties adds the properties of this original to list. Every
                    // section below only reads or filters this list.
                    GetImageProperties(original, list);

                    // mivenia
                    if (MiveniaTransferSettings.Instance.EmailShowMiveniaMetadata)
                    {
                        msg.AppendLine("mivenia-Daten: ");
                        msg.AppendLine("------------");

                        // Person
                        if (GetImagePropertiesForName(list, "mivenia", "Person").Any())
                        {

                            // Repeated values are joined on one line: each value is followed by ',
                            // ' and the last two characters are removed afterwards. With persons A
                            // and B the text becomes 'A, B, ' and then 'A, B'. The Any() check
                            // above ensures at least one value was written, so the Remove only
                            // takes off that trailing separator.
                            AppendTabbed(msg, "Abgebildete Person", 25);
                            msg.Append(": ");

                            foreach (IImageProperty personName in GetImagePropertiesForName(list, "mivenia", "Person"))
                            {
                                msg.Append(personName.Content);
                                msg.Append(", ");
                            }
                            msg.Remove(msg.Length - 2, 2);
                            msg.AppendLine("");
                        }


                        // Ort
                        if (GetImagePropertiesForName(list, "mivenia", "Ort").Any())
                        {

                            // Places are joined the same way as persons, from all 'Ort' values of
                            // the mivenia section.
                            AppendTabbed(msg, "Ortsangaben", 25);
                            msg.Append(": ");

                            foreach (IImageProperty ort in GetImagePropertiesForName(list, "mivenia", "Ort"))
                            {
                                msg.Append(ort.Content);
                                msg.Append(", ");
                            }
                            msg.Remove(msg.Length - 2, 2);
                            msg.AppendLine("");
                        }

                        // Kategorie
                        if (GetImagePropertiesForName(list, "mivenia", "Kategorie").Any())
                        {

                            // Categories, and the keywords below, use the same join; every
                            // matching value goes on one line after a single label.
                            AppendTabbed(msg, "Kategorie", 25);
                            msg.Append(": ");

                            foreach (IImageProperty bildkat in GetImagePropertiesForName(list, "mivenia", "Kategorie"))
                            {
                                msg.Append(bildkat.Content);
                                msg.Append(", ");
                            }
                            msg.Remove(msg.Length - 2, 2);
                            msg.AppendLine("");
                        }

                        // Schlagworte
                        if (GetImagePropertiesForName(list, "mivenia", "Schlagwort").Any())
                        {

                            AppendTabbed(msg, "Schlagwort", 25);
                            msg.Append(": ");

                            foreach (IImageProperty bildkat in GetImagePropertiesForName(list, "mivenia", "Schlagwort"))
                            {
                                msg.Append(bildkat.Content);
                                msg.Append(", ");
                            }
                            msg.Remove(msg.Length - 2, 2);
                            msg.AppendLine("");
                        }

                        // The rest of the mivenia section is printed one property per line. The
                        // four names already joined above are skipped so they are not listed
                        // twice.
                        if (GetImagePropertiesForSection(list, "mivenia").Any())
                        {
                            msg.AppendLine("");
                            foreach (IImageProperty prop in GetImagePropertiesForSection(list, "mivenia"))
                            {
                                if (prop.Name == "Schlagwort" || prop.Name == "Ort" || prop.Name == "Kategorie" || prop.Name == "Person")
                                {
                                    continue;
                                }
                                AppendTabbed(msg, prop.Name, 25);
                                msg.AppendLine(": " + prop.Content);
                            }
                            msg.AppendLine("");
                        }
                    }
                    // EXIF
                    if (MiveniaTransferSettings.Instance.EmailShowExifMetadata && GetImagePropertiesForSection(list, "EXIF").Any())
                    {
                        // Each of the EXIF, IPTC and File sections needs both its setting and at
                        // least one property in that section; if either is missing, not even the
                        // header is written.
                        msg.AppendLine("EXIF-Daten: ");
                        msg.AppendLine("----------");
                        foreach (IImageProperty prop in GetImagePropertiesForSection(list, "EXIF"))
                        {
                            AppendTabbed(msg, prop.Name, 25);
                            msg.AppendLine(": " + prop.Content);
                        }
                        msg.AppendLine("");
                    }

                    // IPTC
                    if (MiveniaTransferSettings.Instance.EmailShowIptcMetadata && GetImagePropertiesForSection(list, "IPTC").Any())
                    {
                        msg.AppendLine("IPTC-Daten: ");
                        msg.AppendLine("----------");
                        foreach (IImageProperty prop in GetImagePropertiesForSection(list, "IPTC"))
                        {
                            AppendTabbed(msg, prop.Name, 25);
                            msg.AppendLine(": " + prop.Content);
                        }
                        msg.AppendLine("");
                    }

                    // FILE
                    if (MiveniaTransferSettings.Instance.EmailShowFileMetadata && GetImagePropertiesForSection(list, "File").Any())
                    {
                        msg.AppendLine("Datei-Daten: ");
                        msg.AppendLine("----------");
                        foreach (IImageProperty prop in GetImagePropertiesForSection(list, "File"))
                        {
                            AppendTabbed(msg, prop.Name, 25);
                            msg.AppendLine(": " + prop.Content);
                        }
                        msg.AppendLine("");
                    }

                    // Details aller Informationen
                    if (MiveniaTransferSettings.Instance.EmailShowDetailMetadata)
                    {
                        // Unlike the sections above, this one has no emptiness check and walks the
                        // unfiltered list. Its header therefore appears even for an image without
                        // properties, and it repeats entries already shown in other sections.
                        msg.AppendLine("Alle Metadaten: ");
                        msg.AppendLine("--------------");
                        foreach (IImageProperty prop in list)
                        {
                            AppendTabbed(msg, prop.Name, 25);
                            msg.AppendLine(": " + prop.Content);
                        }
                        msg.AppendLine("");
                    }
                }
                // Grussformel
                // Standard-Grußformel
                msg.AppendLine("");
                msg.AppendLine(MiveniaTransferSettings.Instance.EmailGrussFloskel);
                msg.AppendLine(MiveniaTransferSettings.Instance.EmailAbsender);
                // The separator and footer lines are written only when at least one of the five
                // footer settings is non-empty. In that case all five are appended, so an empty
                // footer setting still produces an empty line.
                if (!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.EmailFooter1) ||
                    !string.IsNullOrEmpty(MiveniaTransferSettings.Instance.EmailFooter2) ||
                    !string.IsNullOrEmpty(MiveniaTransferSettings.Instance.EmailFooter3) ||
                    !string.IsNullOrEmpty(MiveniaTransferSettings.Instance.EmailFooter4) ||
                    !string.IsNullOrEmpty(MiveniaTransferSettings.Instance.EmailFooter5))
                {
                    msg.AppendLine("");
                    msg.AppendLine("---");
                    msg.AppendLine(MiveniaTransferSettings.Instance.EmailFooter1);
                    msg.AppendLine(MiveniaTransferSettings.Instance.EmailFooter2);
                    msg.AppendLine(MiveniaTransferSettings.Instance.EmailFooter3);
                    msg.AppendLine(MiveniaTransferSettings.Instance.EmailFooter4);
                    msg.AppendLine(MiveniaTransferSettings.Instance.EmailFooter5);
                }

                // Resetting the selection after the text is assigned puts the caret at the start
                // of the body.
                txtNachricht.Text = msg.ToString();
                txtNachricht.SelectionStart = 0;
                txtNachricht.SelectionLength = 0;

            }// tracer
        }

        // *************************************************
        // Administrationsseite für Emailversand
        // *************************************************
        private void BtnAnClick(object sender, EventArgs e) {
            SelectAddress();
           
        }

        /// <summary>
        /// Opens the address book filled with the current To, Cc and Bcc texts. Only on OK are the
        /// three fields replaced with the dialog's values; any other result leaves them as they
        /// were. LoadEmailAddresses runs before the fields are written.
        /// </summary>
        private void SelectAddress() {
            using (LogManager.GetTracer(Logger)) {
                var dlg = new DlgAdressbuch(txtAn.Text, txtCc.Text, txtBcc.Text);
                if (dlg.ShowDialog() == DialogResult.OK) {
                    LoadEmailAddresses();
                    txtAn.Text = dlg.An;
                    txtCc.Text = dlg.Cc;
                    txtBcc.Text = dlg.Bcc;
                    // The Bcc row is made visible only when the dialog returned a Bcc value. An
                    // empty Bcc leaves the layout unchanged.
                    if (!string.IsNullOrEmpty(dlg.Bcc)) {
                        ShowBcc(dlg.Bcc);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the Bcc button and box and makes room for them. The splitter moves to 105, and the
        /// subject row is shifted down: the label to 80 and the other controls to 76. Calling it
        /// again only reapplies the same positions.
        /// </summary>
        private void ShowBcc(string bcc) {
            using (LogManager.GetTracer(Logger)) {
                txtBcc.Text = bcc;
                btnBcc.Visible = true;
                txtBcc.Visible = true;
                splitContainer1.SplitterDistance = 105;

                // Verschiebung von Bereich nach unten
                // Mittelteil
                lblBetreff.Top = 80;
                txtBetreff.Top= 76;
                btnAusfuellenMail.Top = 76;
                _btnSenden.Top = 76;
                btnMailPrioHigh.Top = 76;
                btnMailPrioLow.Top = 76;
                btnMailPrioStandard.Top = 76;
            }
        }

        /// <summary>
        /// The Cc, Bcc and address-book buttons open the same dialog as the To button, and that
        /// dialog edits all three recipient fields at once.
        /// </summary>
        private void BtnCcClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                SelectAddress();
            }
        }

        private void BtnBccClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                SelectAddress();
            }
        }

        private void TxtAnTextChanged(object sender, EventArgs e) {
            EnableSendButton();
        }

        /// <summary>
        /// Runs on every change of the five mail fields. The delete button only needs any one field
        /// to be non-empty. The send button starts enabled and is switched off by the first rule
        /// that fails, in this order: empty To or subject, bad To, bad Cc, bad Bcc, empty body.
        /// Each failure returns at once, so only its hint is shown.
        /// </summary>
        private void EnableSendButton() {
            using (LogManager.GetTracer(Logger)) {
                btnDeleteMail.Enabled = !string.IsNullOrEmpty(txtAn.Text) ||
                                             !string.IsNullOrEmpty(txtCc.Text) ||
                                             !string.IsNullOrEmpty(txtBcc.Text) ||
                                             !string.IsNullOrEmpty(txtBetreff.Text) ||
                                             !string.IsNullOrEmpty(txtNachricht.Text)
                    ;

                // Versand
                _btnSenden.Enabled = true;
                // Hints are shown only while the mail tab is active, but the button state is
                // updated on any tab. The ' ' message clears an older hint before the checks run.
                if (tabModes.SelectedTab == tabMail) {
                    ShowProgramMessage(" ", InfoEntry.Info);
                }
                if (string.IsNullOrEmpty(txtAn.Text) || string.IsNullOrEmpty(txtBetreff.Text)) {
                    if (tabModes.SelectedTab == tabMail) {
                        ShowProgramMessage("An oder Betreff ist leer", InfoEntry.Info);
                    }
                    _btnSenden.Enabled = false;
                    return;
                }

                // Adressen prüfen
                if (!txtAn.Text.Contains(";")) {
                    if (!StringTools.CheckEmailAddress(txtAn.Text)) {
                        if (tabModes.SelectedTab == tabMail) {
                            ShowProgramMessage("An Adresse ist falsch", InfoEntry.Info);
                        }
                        _btnSenden.Enabled = false;
                        return;
                    }
                }else {
                    foreach (var addr in txtAn.Text.Split(';')) {
                        if (!StringTools.CheckEmailAddress(addr)) {
                            if (tabModes.SelectedTab == tabMail) {
                                ShowProgramMessage("An Adresse ist falsch: "+ addr, InfoEntry.Info);
                            }
                            _btnSenden.Enabled = false;
                            return;
                        }
                    }
                }
                // Cc and Bcc are optional: an empty box passes, and a filled one goes through the
                // same single-or-split check as To.
                if (!string.IsNullOrEmpty(txtCc.Text)) {
                    if (!txtCc.Text.Contains(";")) {
                        if (!StringTools.CheckEmailAddress(txtCc.Text)) {
                            if (tabModes.SelectedTab == tabMail) {
                                ShowProgramMessage("Cc Adresse ist falsch", InfoEntry.Info);
                            }
                            _btnSenden.Enabled = false;
                            return;
                        }
                    } else {
                        foreach (var addr in txtCc.Text.Split(';')) {
                            if (!StringTools.CheckEmailAddress(addr)) {
                                if (tabModes.SelectedTab == tabMail) {
                                    ShowProgramMessage("Cc Adresse ist falsch: " + addr, InfoEntry.Info);
                                }
                                _btnSenden.Enabled = false;
                                return;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(txtBcc.Text)) {
                    if (!txtBcc.Text.Contains(";")) {
                        if (!StringTools.CheckEmailAddress(txtBcc.Text)) {
                            if (tabModes.SelectedTab == tabMail) {
                                ShowProgramMessage("Bcc Adresse ist falsch", InfoEntry.Info);
                            }
                            _btnSenden.Enabled = false;
                            return;
                        }
                    } else {
                        foreach (var addr in txtBcc.Text.Split(';')) {
                            if (!StringTools.CheckEmailAddress(addr)) {
                                if (tabModes.SelectedTab == tabMail) {
                                    ShowProgramMessage("Bcc Adresse ist falsch: " + addr, InfoEntry.Info);
                                }
                                _btnSenden.Enabled = false;
                                return;
                            }
                        }
                    }
                }
                // An empty body is the last rule: it disables sending, and the method ends here in
                // either case.
                if (string.IsNullOrEmpty(txtNachricht.Text))
                {
                    _btnSenden.Enabled = false;
                    if (tabModes.SelectedTab == tabMail) {
                        ShowProgramMessage("Es wurde keine Nachricht eingegeben", InfoEntry.Info);
                    }
                }
            }
        }

        private void TxtCcTextChanged(object sender, EventArgs e) {
            EnableSendButton();
        }

        private void TxtBetreffTextChanged(object sender, EventArgs e) {
            EnableSendButton();
        }

        private void TxtBccTextChanged(object sender, EventArgs e) {
            EnableSendButton();
        }

        private void TxtNachrichtTextChanged(object sender, EventArgs e) {
            EnableSendButton();
        }

        /// <summary>
        /// Starts the mail transfer in stages: a settings check, the summary confirmation, then the
        /// partitioner setup and the background preprocessor. Each early return happens before the
        /// partitioner is built or a worker is started.
        /// </summary>
        private void BtnSendenClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {

                // If any of the four account settings still equals one of these fixed literals,
                // sending stops and the user is pointed to the Email settings. The check compares
                // exact text only.
                if (MiveniaTransferSettings.Instance.EmailBenutzername == "benutzername" ||
                    MiveniaTransferSettings.Instance.EmailAdresse == "ihrname@ihrserver.de" ||
                    MiveniaTransferSettings.Instance.EmailAbsender == "Ihr Name" ||
                    MiveniaTransferSettings.Instance.EmailPasswort == "geheim")
                {
                    XMessageBox.Show("Es fehlen Einstellungen zum Versand von Emails" + Environment.NewLine + "Bitte wechseln Sie in den Reiter Einstellungen und konfigurieren Sie die Einstellungen im Abschnitt Email", "Einstellungen fehlen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false,"miveniaTransfer.htm#EinstellungenPT");
                    return;
                }

                // UseCompression
                UseCompression = chkKomprimiert.Checked;


                // Entscheidung
                if(!ZusammenfassendeMeldung("EMailversand", false, false)){
                    return;
                }

                // *************************************************
                // 1. Schritt - eMails Splitten wenn mehr als xx Mails zu senden sind
                // *************************************************
                

                // Nach Berechnung 2. Schritt
                _preProcessor2NdStep = _mailSplitObjectsService;

                // Einstellungen für Partitionierung
                _imageList.PaiExport = false;
                // A new partitioner is built for each send. It takes the per-mail limits from the
                // settings (image count, and attachment size in MB), the compression, encryption
                // and details choices, and GetImageProperties as its metadata source. PaiExport is
                // set to false on the shared image list just before this.
                _emailPartitioner = new EmailPartitioner
                    { ImageList = _imageList, MethodGetImageProerties = GetImageProperties, 
                                                                MaxCountImagesInAttachment = MiveniaTransferSettings.Instance.EmailMaxCountImagesPerMail, 
                                                                MaxSizeAttachment = MiveniaTransferSettings.Instance.EmailMaxSizeAttachmentsInMbPerMail, 
                                                                ZipAttachment = UseCompression,
                                                                UseEncryption = chkCrypt.Checked,
                                                                DetailsAnzeigen = chkDetails.Checked 
                                                            };

                // Update Progress
                _emailPartitioner.ProgressChanged += EmailPartitionerProgressChanged;
                // The progress display is prepared before RunWorkerAsync starts the preprocessor.
                // ProgressChanged of the new partitioner is routed to
                // EmailPartitionerProgressChanged.
                ShowProgressbar();
                _preProcessor.RunWorkerAsync();


            }
        }

        /// <summary>
        /// Resets _wasCancelled, shows a continuous progress bar and an enabled cancel item, then
        /// suspends the form. The cancel item is removed from the form's Suspender before Suspend
        /// is called.
        /// </summary>
        private void ShowProgressbar() {
            using (LogManager.GetTracer( Logger)) {
                _wasCancelled = false;
                _sbProgress.Visible = true;
                _sbProgress.Style = ProgressBarStyle.Continuous;
                _tsCancelThread.Enabled = true;
                _tsCancelThread.Visible = true;
                Suspender.Get(this).RemoveControl(_tsCancelThread);
                Suspender.Suspend();
            }
        }

        /// <summary>
        /// Empties all five mail fields, shows only the Standard priority button and enables the
        /// fill button again.
        /// </summary>
        private void ClearMailFormular() {
            using (LogManager.GetTracer( Logger)) {
                txtAn.Text = "";
                txtCc.Text = "";
                txtBcc.Text = "";
                txtBetreff.Text = "";
                txtNachricht.Text = "";
                btnMailPrioStandard.Visible = true;
                btnMailPrioHigh.Visible = false;
                btnMailPrioLow.Visible = false;
                btnAusfuellenMail.Enabled = true;
            }
        }
        /// <summary>
        /// The three priority buttons form a cycle in which only one is visible. Clicking Standard
        /// shows Low and sets MailPriority.Low, clicking Low shows High and sets High, and clicking
        /// High shows Standard and sets Normal. Three clicks return to the start.
        /// </summary>
        private void BtnMailPrioStandardClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                btnMailPrioStandard.Visible = false;
                btnMailPrioHigh.Visible = false;
                btnMailPrioLow.Visible = true;
                _priority = MailPriority.Low;
            }
        }

        private void BtnMailPrioHighClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                btnMailPrioStandard.Visible = true;
                btnMailPrioHigh.Visible = false;
                btnMailPrioLow.Visible = false;
                _priority = MailPriority.Normal;
            }
        }

        private void BtnMailPrioLowClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                btnMailPrioStandard.Visible = false;
                btnMailPrioHigh.Visible = true;
                btnMailPrioLow.Visible = false;
                _priority = MailPriority.High;
            }
        }


        /// <summary>
        /// Only an explicit Yes clears the form; No, Cancel or closing the box keep everything.
        /// </summary>
        private void BtnDeleteMailClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (XMessageBox.Show("Hiermit werden der akutelle Email-Text, der Betreff und alle Empfänger gelöscht." + Environment.NewLine + "Möchten Sie fortfahren?", "Email löschen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true,"miveniaTransfer.htm#EMail") != DialogResult.Yes) return;
                ClearMailFormular();
            }
        }
        /// <summary>
        /// Sets _wasCancelled first, then asks each background worker that is still busy to stop.
        /// CancelAsync only requests cancellation, and the worker's own code has to react to it, so
        /// work can still be finishing after this click.
        /// </summary>
        private void TsCancelThreadClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _wasCancelled = true;
                if (_mailSplitObjectsService.IsBusy) {
                    _mailSplitObjectsService.CancelAsync();
                }
                if (_mailSendMultipleObjectsService.IsBusy) {
                    _mailSendMultipleObjectsService.CancelAsync();
                }
                if (_transmissionService.IsBusy) {
                    _transmissionService.CancelAsync();
                }
                if (_preProcessor.IsBusy) {
                    _preProcessor.CancelAsync();
                }
            }
        }

        private void BtnAdressbuchMailClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                SelectAddress();
            }
        }

        /// <summary>
        /// Rebuilds the subject and body. If a body is already present, the user must answer Yes.
        /// Both fields are then emptied, so EmailAusfuellen writes its default subject and a fresh
        /// body. The sand timer and suspension cover the build, and focus moves to the body
        /// afterwards.
        /// </summary>
        private void BtnAusfuellenClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!string.IsNullOrEmpty(txtNachricht.Text)) {
                    if (XMessageBox.Show(this, "Der Nachrichtentext wurde bereits erstellt." + Environment.NewLine + "Möchten Sie den Text und den Betreff überschreiben?", "Nachtichtentext überschreiben", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,"hauptmas.htm#Meldungen") == DialogResult.No) return;
                }
                txtBetreff.Text = "";
                txtNachricht.Text = "";
                using (Suspender.ShowSandTimerAndSuspend(this)) {
                    EmailAusfuellen();
                }
                txtNachricht.Focus();
            }
        }

        /// <summary>
        /// Uploads one file through the shared FTP client. The log entry is written only after
        /// Upload returns, so an upload that throws leaves no info line.
        /// </summary>
        private void UploadFtp(string path) {
            using (LogManager.GetTracer(Logger)) {
                _ftpClient.Upload(path);
                Logger.Info("FTP-Upload Datei: " + path);
            }
        }

        private void FtpTransmissionServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Both upload buttons are enabled again, whatever the outcome.
                _btnUploadFTPPAI.Enabled = _btnUploadFTP.Enabled = true;
                // Reports the whole image list as uploaded unless the worker failed or was
                // cancelled.
                if (e.Error != null) {
                    StatusMessage2 = "Fehler beim FTP-Upload: " + e.Error.Message;
                } else if (e.Cancelled) {
                    StatusMessage2 = "FTP-Upload abgebrochen.";
                } else {
                    StatusMessage2 = _imageList.Count + " Bilder erfolgreich hochgeladen.";
                }
                // The current remote folder is listed again after success, failure or cancel
                // alike.
                ShowFtpFolderContent();
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node whose text equals the given text,
        /// checking nStart itself first. It returns null when nothing in the subtree matches. The
        /// comparison is exact and case-sensitive.
        /// </summary>
        private static TreeNode FindNode(TreeNode nStart, string text) {
            using (LogManager.GetTracer(Logger)) {
                if (nStart.Text == text) {
                    return nStart;
                }
                foreach (var node in nStart.Nodes) {
                    var syncpointFound = FindNode(node as TreeNode, text);
                    if (syncpointFound != null)
                        return syncpointFound;
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the remote path by recursing up to the root and joining texts with a single '/'.
        /// If the root's text equals _ftpBaseDirectory, child 'bilder' gives '/bilder' (no extra
        /// slash after '/'), and its child 'urlaub' gives '/bilder/urlaub'.
        /// </summary>
        private string GetFtpTreePath(TreeNode nStart) {
            using (LogManager.GetTracer(Logger)) {
                if (nStart.Parent != null) {
                    var parentPath = GetFtpTreePath(nStart.Parent);
                    var mypath = nStart.Text;
                    if (!parentPath.EndsWith("/") && !mypath.StartsWith("/")) {
                        return parentPath + "/" + mypath;
                    } else {
                        return parentPath + mypath;
                    }
                }
                // A root named like _ftpBaseDirectory maps to '/'; any other root text is used as
                // it is.
                return nStart.Text == _ftpBaseDirectory ? "/" : nStart.Text;
            }
        }

        /// <summary>
        /// Changes the client into the node's folder, adds missing subfolder nodes, lists the
        /// folder's files and expands the node. Any exception is shown and followed by
        /// ResetFtpConnection, and the sand timer covers all remote calls.
        /// </summary>
        private void OpenFtpFolder(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    try
                    {
                        _ftpWorkingDirectory = GetFtpTreePath(node);
                        _ftpClient.ChangeDir(_ftpWorkingDirectory);
                        _treeFTP.SelectedNode = node;
                        var subDirs = _ftpClient.GetDirectories();
                        var directoryFiles = _ftpClient.GetFileList();
                        // The file list is cleared only after both remote listings succeed, so a
                        // failed listing leaves the previous entries in place.
                        _llFTPOptionen.Items.Clear();

                        // Ordner einhängen
                        foreach (var dir in subDirs) {
                            // Only the direct children are compared by text, so a subfolder is
                            // added once per parent.
                            if (!node.Nodes.Cast<TreeNode>().Any(n => n.Text == dir)) { // noch nicht vorhanden
                                node.Nodes.Add(dir, dir, 0);
                            }
                        }

                        foreach (var file in directoryFiles)
                        {
                            _llFTPOptionen.Items.Add(file);
                        }

                        
                        // ExpandAll opens the whole subtree of this node, not only the children
                        // just added.
                        node.ExpandAll();
                        StatusMessage2 = "Aktuelles Verzeichnis: "+_ftpWorkingDirectory;

                    }
                    catch (Exception ex)
                    {
                        XMessageBox.Show("Problem beim FTP Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                        ResetFtpConnection();
                    }
                }
            }

        }


        /// <summary>
        /// With enable false the delete button is off. Otherwise it is on when any file is
        /// selected. With no selection it is on only outside the root and only for a folder with no
        /// listed files: '/bilder' with 0 items gives true, '/' gives false.
        /// </summary>
        private void EnableFtpDeleteButton(bool enable) {
            if (!enable) {
                _btnDeleteRemoteFileFTP.Enabled = false;
                return;
            }
            if (_llFTPOptionen.SelectedItems.Count > 0)
            {
                _btnDeleteRemoteFileFTP.Enabled = true;
            }
            else // wenn nichts selektiert ist und im Hauptordner, dann aus, sonst an
            {
                _btnDeleteRemoteFileFTP.Enabled = _ftpWorkingDirectory != "/" && _llFTPOptionen.Items.Count == 0;
            }
        }

        /// <summary>
        /// Unlike OpenFtpFolder, it doesn't expand the node. The listing and the subfolder update
        /// are left to ShowFtpFolderContent, and the delete button is re-evaluated after that.
        /// </summary>
        private void SelectFtpFolder(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    try
                    {
                        _treeFTP.SelectedNode = node;
                        _ftpWorkingDirectory = GetFtpTreePath(node);
                        _ftpClient.ChangeDir(_ftpWorkingDirectory);
                        ShowFtpFolderContent();
                        EnableFtpDeleteButton(true);
                        StatusMessage2 = "Aktuelles Verzeichnis: " + _ftpWorkingDirectory;
                    }
                    catch (Exception ex)
                    {
                        // This handler catches path and ChangeDir errors; ShowFtpFolderContent
                        // handles its own listing errors.
                        XMessageBox.Show("Problem beim FTP Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                        ResetFtpConnection();
                    }
                }
            }

        }

        /// <summary>
        /// Lists the files of the client's current directory and adds subfolder nodes under the
        /// selected tree node. The file list is refilled before the delete button state is set, so
        /// that state reflects the fresh listing.
        /// </summary>
        private void ShowFtpFolderContent() {
            using (LogManager.GetTracer(Logger)) {
                try {
                    var directoryFiles = _ftpClient.GetFileList();
                    _llFTPOptionen.Items.Clear();

                    foreach (var file in directoryFiles) {
                        _llFTPOptionen.Items.Add(file);
                    }
                    EnableFtpDeleteButton(true);

                    
                    var node = _treeFTP.SelectedNode;
                    var subDirs = _ftpClient.GetDirectories();
                    foreach (var dir in subDirs) {
                        // FindNode searches the selected node itself and all its descendants. A
                        // folder name already present anywhere below it, or equal to its own text,
                        // is therefore not added again.
                        if (FindNode(node, dir) == null) { // noch nicht vorhanden
                            node.Nodes.Add(dir, dir, 0);
                        }
                    }
                } catch (Exception ex) {
                    XMessageBox.Show("Problem beim FTP Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                    ResetFtpConnection();
                }
            }
        }

        /// <summary>
        /// Each selection change in the FTP tree switches the client into that folder through
        /// SelectFtpFolder.
        /// </summary>
        private void TreeFtpAfterSelect(object sender, TreeViewEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                var node = _treeFTP.SelectedNode;
                SelectFtpFolder(node);
            }
        }



    }
}

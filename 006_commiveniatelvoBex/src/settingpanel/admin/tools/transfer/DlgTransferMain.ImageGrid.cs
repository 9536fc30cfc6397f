/*
 * Displays and exports the images on the transfer list. Export copies each file into the folder
 * typed by the user. Decryption turns encrypted files back into plain ones, led by their key
 * files. A read-only grid lists each image's metadata, and the navigation buttons step through the
 * list. The export handler only sets fields on the dialog and starts _preProcessor, and
 * ExportToFolder is the per-file copy step handed over. Navigation keeps _imageList.ImageIndex,
 * the viewer, the property grid and the button states in step. Each step writes
 * _imageList.ImageIndex first, then shows that image, then refreshes the button states.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.WinControls;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.telvoBex.settingpanel.@base;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    /// <summary>
    /// Dialog zum externen übertragen der Datenbank für die Ausgabe auf einem externen Service.
    /// </summary>
    public partial class DlgTransferMain : SettingPanelBase
    {
        #region Private Methods

        /// <summary>
        /// Exportiert eine Bild-bzw. Informations-Datei in ein Verzeichnis.
        /// </summary>
        /// <param name="path">Zu exportierende Datei.</param>
        private void ExportToFolder(string path)
        {
            // Failures here are only logged before returning, so a caller gets no signal that a
            // file was skipped and the export carries on with the next one.
            using (LogManager.GetTracer(Logger))
            {
                // GetFileName yields an empty string when the path ends in a directory separator,
                // which is why the empty check below is needed before combining.
                string fileName = Path.GetFileName(path);
                if (string.IsNullOrEmpty(fileName))
                {
                    Logger.Error("Problem beim Export einer Bild-Datei: " + path +
                                 " keine Datei angegeben");
                    return;
                }
                // The target keeps only the file name, e.g. a source C:\a\b.jpg with export folder
                // D:\out becomes D:\out\b.jpg; two sources with the same name therefore land on
                // the same target.
                string target = Path.Combine(txtExportDateisystemPfad.Text, fileName);

                // Without overwrite, an existing target is left untouched and the file is skipped;
                // with overwrite, the old target is removed first because File.Copy without an
                // overwrite flag throws when the target exists.
                if (!chkOverwrite.Checked)
                {
                    if (File.Exists(target))
                    {
                        Logger.Error("Datei '" + target + "' kann nicht exportiert werden, da Überschreiben nicht gewählt wurde und die Zieldatei: " + target + " bereits existiert.");
                        return;
                    }
                }
                else
                {
                    try
                    {
                        if (File.Exists(target))
                        {
                            // Attributes are reset to Normal so that a read-only target can still
                            // be deleted.
                            File.SetAttributes(target, FileAttributes.Normal);
                            File.Delete(target);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Konnte eine Zieldatei nicht löschen: " + ex.Message);
                        return;
                    }
                }

                try
                {
                    File.Copy(path, target);
                }
                catch (Exception ex)
                {
                    Logger.Error("Konnte Datei " + path + " nicht kopieren nach " + target + " : " + ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Event-Handler für Export-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExportToFilesystemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // CheckExportPath also resets the enabled state of the export, open and
                    // decrypt buttons as a side effect.
                    if (!CheckExportPath())
                    {
                        XMessageBox.XMessageBox.Show("Das angegebene Exportverzeichnis ist ungültig." + Environment.NewLine + "Bitte korrigieren Sie den Verzeichnisnamen und versuchen es anschließend erneut.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                        return;
                    }

                    // The checkbox choices are copied into the dialog's options before the
                    // confirmation and before any work starts, so the run uses the state shown
                    // when the button was pressed.
                    UseCompression = chkKomprimiert.Checked;
                    WriteIptcData = chkWriteIPTC.Checked;
                    UseEncryption = chkCrypt.Checked;

                    // The summary dialog returns false when the user cancels, and then nothing is
                    // deleted or started.
                    if (ZusammenfassendeMeldung("Export in das Dateisystem",
                                            rbDatenbankExport.Checked, false))
                    {
                        if (chkDeleteFolderBeforeExport.Checked)
                        {
                            Logger.Info("Leere Zielverzeichnis: " + txtExportDateisystemPfad.Text);

                            // Only files directly in the folder are deleted; subfolders and their
                            // contents stay. A file that cannot be deleted is logged and the loop
                            // moves on to the next one.
                            foreach (string filename in Directory.GetFiles(txtExportDateisystemPfad.Text))
                            {
                                try
                                {
                                    File.SetAttributes(filename, FileAttributes.Normal);
                                    File.Delete(filename);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("Konnte die Datei " + filename + " nicht löschen: " + ex.Message);
                                }
                            }
                        }

                        _imageList.PaiExport = rbDatenbankExport.Checked;

                        // Simplen TransmissionService verwenden
                        ShowProgressbar();

                        // Aufruf der PreProcesser und ExportToFilesystem
                        _preProcessor2NdStep = _transmissionService;
                        // The second preprocessing step, the completion handler and the per-file
                        // method are all assigned before _preProcessor.RunWorkerAsync is called,
                        // so the run that starts finds the file-system export already set up.
                        _transMissionRunWorkerCompleted = SimpleTransmissionServiceRunWorkerCompleted;

                        _transmissionMethod = ExportToFolder;
                        _preProcessor.RunWorkerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers the steps above up to the start call; it shows the error
                    // to the user instead of logging it.
                    XMessageBox.XMessageBox.Show("Problem beim Formatieren der Dateien für den Dateisystemexport" + Environment.NewLine + "Fehler: " + ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                }
            }
        }

        /// <summary>
        /// Event-Handler für Pfad-Auswahl "Textfeld geändert"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtExportDateisystemPfadTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Rechecking on every keystroke keeps the three dependent buttons in line with
                // whatever path is currently typed.
                CheckExportPath();
            }
        }

        /// <summary>
        /// Verzweigt je nach Auswahl auf entsprechende Prüf Methode
        /// </summary>
        /// <returns>true wenn gültig</returns>
        private bool CheckExportPath()
        {
            // All three buttons are disabled first, so every early false return leaves them
            // disabled without further code.
            _btnExportToFilesystem.Enabled = false;
            btnOpenInExplorer.Enabled = false;
            _btnDecrypt.Enabled = false;

            if (String.IsNullOrEmpty(txtExportDateisystemPfad.Text))
            {
                return false;
            }

            if (!Directory.Exists((txtExportDateisystemPfad.Text)))
            {
                return false;
            }

            _btnExportToFilesystem.Enabled = true;
            btnOpenInExplorer.Enabled = true;
            // Decrypt is enabled only when the valid folder also holds files with the encryption
            // extension.
            _btnDecrypt.Enabled = VerschluesselteDateienVorhanden;

            return true;
        }

        /// <summary>
        /// Ermittelt, ob im aktuellen Pfad (txtExportDateisystemPfad) Dateien vorhanden sind,
        /// die mit der Extension für verschlüsselte Dateien endet.
        /// </summary>
        private bool VerschluesselteDateienVorhanden
        {
            get
            {
                try
                {
                    // The same empty and existence checks as in CheckExportPath are repeated
                    // because this property is also read on its own, e.g. after decrypting.
                    if (String.IsNullOrEmpty(txtExportDateisystemPfad.Text))
                        return false;
                    if (!Directory.Exists((txtExportDateisystemPfad.Text)))
                        return false;
                    // Only files whose names end in Encrypter.CryptExtension count, and only at
                    // the top level of the folder.
                    return (Directory.GetFiles(txtExportDateisystemPfad.Text, "*" + Encrypter.CryptExtension).Length > 0);
                }
                catch (Exception ex)
                {
                    // Errors while listing the folder, such as denied access, are logged and
                    // treated as no encrypted files.
                    Logger.Error("Error in VerschluesselteDateienVorhanden: " + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Event-Handler für Verzeichnis-Öffnen-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOpenInExplorerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(txtExportDateisystemPfad.Text))
                    return;
                if (!Directory.Exists((txtExportDateisystemPfad.Text)))
                    return;
                // The folder path is passed to Process.Start, which hands it to the shell to open;
                // the two checks above keep a missing folder from reaching that call.
                System.Diagnostics.Process.Start(txtExportDateisystemPfad.Text);
            }
        }


        /// <summary>
        /// Event-Handler für den Entschlüsseln-Button (btnDecrypt)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDecryptClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The property is checked again here because files may have changed since the
                // button was enabled.
                if (!VerschluesselteDateienVorhanden)
                {
                    XMessageBox.XMessageBox.Show("Es wurden keine Dateien zum entschlüsseln gefunden." + Environment.NewLine + Environment.NewLine +
                                                 "Möchten Sie komprimierte (*.zip) Dateien entschlüsseln, entpacken Sie diese" + Environment.NewLine + "bitte zuerst und versuchen es anschließend erneut.", "Dateien entschlüsseln", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
                    return;
                }
                DecryptFolder(txtExportDateisystemPfad.Text, MiveniaTransferSettings.Instance.DatenPassPhase, true);
                // Reading the property again after decrypting disables the button once no
                // encrypted files remain.
                _btnDecrypt.Enabled = VerschluesselteDateienVorhanden;
            }
        }

        /// <summary>
        /// Entschlüsselt alle verschlüsselten Dateien in einem bestimmten Verzeichnis.
        /// </summary>
        /// <param name="folderName">Das Verzeichnis, indem sich die zu entschlüsselnden Dateien befinden.</param>
        /// <param name="password">Ein gültiges Passwort.</param>
        /// <param name="showMessage">Erfolgsmeldung anzeigen</param>
        public static void DecryptFolder(string folderName, string password, bool showMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                string passw = password;
                // A caller passing the fixed placeholder key gets the configured data passphrase
                // instead, so this static method can be called without knowing the real phrase.
                if (passw == "miveniaTransferKey") passw = MiveniaTransferSettings.Instance.DatenPassPhase;
                // Only key files, whose names end in the encryption extension followed by the
                // key-file extension, are collected; each one drives the decryption of its file.
                string[] encrFiles = Directory.GetFiles(folderName, "*" + Encrypter.CryptExtension + Encrypter.KeyFileExtension);
                int successfullyDecrypted = 0;
                int wrongKeyCnt = 0;

                // Each key file counts exactly once: a true result from SecureDecryptFile counts
                // as decrypted, anything else as a wrong key. With 5 key files of which 3 succeed,
                // the message reports 3 files and 2 mismatches.
                foreach (string keyFile in encrFiles)
                {
                    if (Encrypter.SecureDecryptFile(keyFile, passw))
                        successfullyDecrypted++;
                    else
                        wrongKeyCnt++;
                }
                // With showMessage false the counts are dropped and the caller learns nothing
                // about failures.
                if (!showMessage)
                    return;

                // When no key files exist, both counters stay 0 and the plain success message is
                // still shown with a count of 0.
                if (wrongKeyCnt > 0)
                    XMessageBox.XMessageBox.Show("Es wurden Dateien entschlüsselt." + Environment.NewLine +
                                                 "Anzahl Dateien: " + successfullyDecrypted +
                                                 Environment.NewLine + "Bei " + wrongKeyCnt +
                                                 " Dateien war der aktuelle Schlüssel " + Environment.NewLine + "  '" +
                                                 passw + "'" + Environment.NewLine + " unpassend." + Environment.NewLine + Environment.NewLine + "Bitte korrigieren Sie den Schlüssel und versuchen es anschließend erneut.", "Dateien entschlüsseln", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    XMessageBox.XMessageBox.Show("Es wurden Dateien entschlüsselt." + Environment.NewLine +
                                                 "Anzahl Dateien: " + successfullyDecrypted,
                                                 "Dateien entschlüsseln",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region Create Grid for Info and Image

        /// <summary>
        /// Grid initialisieren
        /// </summary>
        private void InitGrid()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Alternating rows get a light background; every other row keeps the default
                // style.
                DataGridViewCellStyle style = new DataGridViewCellStyle {BackColor = System.Drawing.Color.WhiteSmoke};
                _grpBild.AlternatingRowsDefaultCellStyle = style;
                _grpBild.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                _grpBild.MultiSelect = false;
                _grpBild.AllowUserToAddRows = false;
                _grpBild.AllowUserToDeleteRows = false;
                _grpBild.AllowUserToResizeRows = false;
                // With AutoGenerateColumns off, binding a data source creates no columns, so the
                // grid shows only columns defined on it elsewhere.
                _grpBild.AutoGenerateColumns = false;
                _grpBild.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                _grpBild.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                _grpBild.BackgroundColor = System.Drawing.SystemColors.Control;
                _grpBild.BorderStyle = BorderStyle.None;
                _grpBild.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // EditProgrammatically keeps the grid read-only for the user while code can still
                // change cells.
                _grpBild.EditMode = DataGridViewEditMode.EditProgrammatically;
                _grpBild.RowHeadersVisible = false;
                // The handler is added on each call, so calling InitGrid twice would scroll twice
                // per wheel step.
                _grpBild.MouseWheel += GridMouseWheel;
            }
        }

        /// <summary>
        /// Das standard scrollen wird von TreeView gefressen, da diese den Focus haben
        /// d.h. wenn die Maus über dem Grid ist, wird mouseWheel trotzdem im TV verarbeitet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridMouseWheel(object sender, MouseEventArgs e)
        {
            // aktuelle Zeile
            int currRow = _grpBild.FirstDisplayedScrollingRowIndex;
            // A negative index means no row is shown, e.g. an empty grid, and then there is
            // nothing to scroll.
            if (currRow < 0)
                return;
            // Anzahl der pro Umdrehung des Rads gescrollten Zeilen laut Systemeinstellung
            int rows = SystemInformation.MouseWheelScrollLines;

            // Positive Delta scrolls up and negative scrolls down, clamped to the valid rows. With
            // 3 lines per notch and row 10 first, up gives 7 and down gives 13; with 12 rows, down
            // is clamped to 11, and from row 1 up gives 0.
            if (e.Delta > 0)
                _grpBild.FirstDisplayedScrollingRowIndex = Math.Max(0, currRow - rows);

            else if (e.Delta < 0)
                _grpBild.FirstDisplayedScrollingRowIndex = Math.Min(_grpBild.RowCount - 1, currRow + rows);
        }

        /// <summary>
        /// Anzeige der Bilddaten.
        /// </summary>
        /// <remarks>
        /// Bestimmt die Daten für das im Index angegebene Bild aus ImageList-Liste
        /// und ruft ShowImageProperties (path) auf
        /// </remarks>
        /// <param name="index"></param>
        private void ShowImageProperties(int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty list returns quietly, while an index outside 0..Count-1 on a non-empty
                // list is logged as a warning, e.g. index 3 with 3 images.
                if (_imageList.Count == 0)
                    return;

                if ((index < 0) || (index > _imageList.Count - 1))
                {
                    Logger.Warn("Index war außerhalb des gültigen Bereichs.");
                    return;
                }
                // The original and the thumbnail path for the same index are passed on together;
                // the overload below chooses which one to display.
                ShowImageProperties(_imageList.GetImageOriginalAtIndex(index), _imageList.GetThumbnailAtIndex(index));
            }
        }

        /// <summary>
        /// Anzeige der Bilddaten.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pathThumbnail"></param>
        private void ShowImageProperties(string path, string pathThumbnail)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(path))
                    return;

                try
                {
                    // A failed image load is only logged, and the property grid is still filled
                    // for the same path.
                    if (!LoadImage(path, pathThumbnail))
                        Logger.WarnFormat("Das Bild {0} mit Thumbnail {1} konnte nicht geladen werden.", path, pathThumbnail);
                }
                catch (Exception ex)
                {
                    Logger.Warn("Problem bei der Darstellung des Bildes '" + path + "' : " + ex.Message);
                }

                // If reading the attributes fails, _lstImageProperties keeps its earlier contents,
                // and those are bound again below.
                GetImageProperties(path, _lstImageProperties);

                // Daten im Grid anzeigen
                _grpBild.DataSource = null;
                // Setting DataSource to null first forces the grid to rebind to the new list
                // instead of keeping the old binding.
                _grpBild.DataSource = ToList(_lstImageProperties);
                _grpBild.ClearSelection();
            }
        }

        /// <summary>
        /// Lädt das Thumbnail bzw. das Originalbild in die Bildanzeige.
        /// </summary>
        /// <param name="path">Pfad des Originalbildes.</param>
        /// <param name="pathThumbnail">Pfad des Thumbnails.</param>
        /// <returns>true, wenn das Bild geladen werden konnte.</returns>
        private bool LoadImage(string path, string pathThumbnail)
        {
            // The thumbnail is used whenever its path is non-empty; the original is loaded only as
            // a fallback.
            using (LogManager.GetTracer(Logger))
            {
                // falls Thumbnail vorhanden ist dieses laden, ansonsten Original
                string pathToUse = !string.IsNullOrEmpty(pathThumbnail) ? pathThumbnail : path;

                // Bild laden
                if (!ReadImage(_gfxViewer, pathToUse) || _gfxViewer.Image == null)
                {
                    Logger.Error("Bilddatei konnte nicht geladen werden: " + pathToUse);
                    return false;
                }
                // The image type and current file are stored only after a successful load, so a
                // failed load leaves the previous values in place.
                _currentImageType = RegisteredDecoders.GetImageInfo(pathToUse).ImageType;
                _currentImageFile = pathToUse;
                return true;
            }
        }

        /// <summary>
        /// Fills lstProperties with the attributes returned by com.mivenia.core.Core.GetImgAttr for
        /// the file at path. Optionally it appends ExifAnalyzer entries. On a non-zero return code
        /// the list is left as it was.
        /// </summary>
        private void GetImageProperties(string path, List<IImageProperty> lstProperties)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(path))
                    return;

                // Every out value starts as an empty string or zero, so a field the core call does
                // not set stays empty and is skipped by AddImageProperty.
                string schlagwort = "", kategorie = "", ort = "", tag = "", bildDatum = "", bildBeschreibung = "", autor = "", kuenstler = "", kapitel = "", kunstWerkDatum = "", einfDatum = "";
                uint blitz = 0, object_typ_reference = 0;
                string camMake = "", camModel = "", zeit = "", iso = "", f = "", exposureTime = "", focalLen = "", dxo = "", dpi = "";
                string i_by_line = "", i_caption_abstract = "", i_city = "", i_credit = "", i_content_headline = "", i_copyright_notice = "", desk2 = "", desk3 = "";
                string i_country_code = "", i_country_name = "", i_originating_program = "", i_originating_program_version = "", i_province_state = "", keywFields = "", i_special_instructions = "";
                uint i_urgency = 0, file_size = 0, file_date_time = 0, pixel_width = 0, pixel_height = 0, ihCnt = 0, iwCnt = 0;
                uint sel1 = 0, sel2 = 0, sel3 = 0, sel4 = 0, sel5 = 0, sel6 = 0;
                bool flag1 = false, flag2 = false;

                int iRetInfo = com.mivenia.core.Core.GetImgAttr(path, ref schlagwort, ref kategorie, ref ort, ref tag, ref bildDatum, ref bildBeschreibung, ref autor, ref kuenstler,
                                                                ref kapitel, ref kunstWerkDatum, ref einfDatum, ref blitz, ref object_typ_reference, ref camMake, ref camModel, ref zeit,
                                                                ref iso, ref f, ref exposureTime, ref focalLen, ref dxo, ref dpi, ref i_by_line, ref i_caption_abstract,
                                                                ref i_city, ref i_credit, ref i_content_headline, ref i_copyright_notice, ref desk2, ref desk3,
                                                                ref i_country_code, ref i_country_name, ref i_originating_program, ref i_originating_program_version,
                                                                ref i_province_state, ref keywFields, ref i_special_instructions,
                                                                ref i_urgency, ref file_size, ref file_date_time, ref pixel_width, ref pixel_height, ref ihCnt, ref iwCnt,
                                                                ref sel1, ref sel2, ref sel3, ref sel4, ref sel5, ref sel6, ref flag1, ref flag2);

                if (iRetInfo != 0)
                {
                    Logger.Warn("Probleme beim Ermitteln der Daten zu Objekt: " + path);
                    return;
                }

                // The list is cleared only after a successful read, then rebuilt in a fixed order
                // that sets the default row order in the grid.
                lstProperties.Clear();
                SplitImageProperties(schlagwort, "Schlagwort", lstProperties);
                SplitImageProperties(kategorie, "Kategorie", lstProperties);
                SplitImageProperties(ort, "Ort", lstProperties);

                if (!string.IsNullOrEmpty(tag))
                {
                    // Entries in tag are separated by ';' and commas inside each entry become
                    // spaces, e.g. "Doe, Jane;Roe, Rick" gives "Doe  Jane" and "Roe  Rick".
                    foreach (string item in tag.Split(';'))
                        lstProperties.Add(new tools.ImageProperty("mivenia", "Person",
                                                                item.Replace(',', ' ')));
                }

                AddImageProperty(bildDatum, "Bilddatum", lstProperties);
                AddImageProperty(bildBeschreibung, "Bildbeschreibung", lstProperties);
                // For the two name fields, commas are replaced by spaces before trimming.
                AddImageProperty(autor, "Autor", true, ',', lstProperties);
                AddImageProperty(kuenstler, "Kuenstler", true, ',', lstProperties);
                AddImageProperty(kunstWerkDatum, "Kunstwerkdatum", lstProperties);
                AddImageProperty(einfDatum, "Einfügedatum", lstProperties);
                // The flash row is always added, as "Nein" for 0 and "Ja" for any other value.
                AddImageProperty(blitz == 0 ? "Nein" : "Ja", "Blitz", lstProperties);
                AddImageProperty(camMake, "Kameramarke", lstProperties);
                AddImageProperty(camModel, "Kameramodell", lstProperties);
                AddImageProperty(zeit, "Uhrzeit", lstProperties);
                AddImageProperty(iso, "Blende", lstProperties);
                AddImageProperty(f, "Fokus", lstProperties);
                AddImageProperty(exposureTime, "Belichtungszeit", lstProperties);
                AddImageProperty(focalLen, "Brennweite", lstProperties);
                AddImageProperty(dxo, "Dateierweiterung", lstProperties);
                AddImageProperty(dpi, Aufloesung, lstProperties);
                AddImageProperty(i_by_line, "IPTC-Autor", lstProperties);
                AddImageProperty(i_caption_abstract, "IPTC-Überschrift", lstProperties);
                AddImageProperty(i_city, "IPTC-Infos", lstProperties);
                AddImageProperty(i_credit, "IPTC-Autorname", lstProperties);
                AddImageProperty(i_content_headline, "IPTC-Titel", lstProperties);
                AddImageProperty(i_copyright_notice, "IPTC-Rechte", lstProperties);
                AddImageProperty(i_country_code, "IPTC-Stadt", lstProperties);
                AddImageProperty(i_country_name, "IPTC-Staat", lstProperties);
                AddImageProperty(i_originating_program, "IPTC-Land", lstProperties);
                AddImageProperty(i_originating_program_version, "IPTC-AuftraggeberCode", lstProperties);
                AddImageProperty(i_province_state, "IPTC-Copyright", lstProperties);
                // Urgency and file size are numbers turned into text, so they are never empty and
                // always appear, even as "0".
                AddImageProperty(i_urgency.ToString(CultureInfo.InvariantCulture), "IPTC-Dringlichkeit", lstProperties);
                AddImageProperty(keywFields, "Dateiname", lstProperties);
                AddImageProperty(file_size.ToString(CultureInfo.InvariantCulture), "Dateigroesse", lstProperties);

                // The detail rows below come only when ShowDetailProperties is set; otherwise the
                // list holds just the fixed-section entries.
                if (!ShowDetailProperties)
                    return;

                // auf Wunsch auch Exiftool-Data in Mischform zum besseren Überblick
                var exif = new metadata.ExifAnalyzer(path);
                foreach (metadata.ExifTagItem item in exif)
                {
                    // Entries in the "ExifTool" group are skipped, matched without regard to case;
                    // all other groups keep their own group name as section.
                    if (!item.Group.Equals("ExifTool", StringComparison.OrdinalIgnoreCase))
                        lstProperties.Add(new tools.ImageProperty(item.Group, item.Name, item.Value));
                }
            }
        }

        #region Filter Helper

        /// <summary>
        /// Erstellt eine Untermenge von Eigenschaften, anhand eines Bereichs.
        /// </summary>
        /// <param name="lstImageProperties">Die komplette Liste von Bildeigenschaften.</param>
        /// <param name="section">Der gewünschte Bereich von Bildeigenschaften.</param>
        private static IEnumerable<IImageProperty> GetImagePropertiesForSection(IEnumerable<IImageProperty> lstImageProperties, string section)
        {
            // Lazily yields items whose Section starts with section, ignoring case; an empty
            // section matches every item.
            foreach (IImageProperty item in lstImageProperties)
            {
                if (item.Section.StartsWith(section, StringComparison.OrdinalIgnoreCase))
                    yield return item;
            }
        }

        /// <summary>
        /// Erstellt eine Untermenge von Eigenschaften, anhand eines Namens.
        /// </summary>
        /// <param name="lstImageProperties">Die komplette Liste von Bildeigenschaften.</param>
        /// <param name="section">Der gewünschte Bereich von Bildeigenschaften.</param>
        /// <param name="name">Der Name der Eigenschaft, beginnend mit...</param>
        private static IEnumerable<IImageProperty> GetImagePropertiesForName(IEnumerable<IImageProperty> lstImageProperties, string section, string name)
        {
            // Chains onto the section filter, so an item must match both prefixes, e.g. section
            // "exif" and name "Date".
            foreach (IImageProperty item in GetImagePropertiesForSection(lstImageProperties, section))
            {
                if (item.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    yield return item;
            }
        }

        /// <summary>
        /// Copies the items into a new SortableBindingList, the type that is bound to the grid; the
        /// source sequence is enumerated once.
        /// </summary>
        private static SortableBindingList<IImageProperty> ToList(IEnumerable<IImageProperty> iter)
        {
            using (LogManager.GetTracer(Logger))
            {
                SortableBindingList<IImageProperty> lst = new SortableBindingList<IImageProperty>();
                foreach (IImageProperty image in iter)
                    lst.Add(image);
                return lst;
            }
        }

        private static void AddImageProperty(string item, string name, ICollection<IImageProperty> lst)
        {
            // Delegates with replace off, so the ' ' passed as replacement character is never
            // used.
            AddImageProperty(item, name, false, ' ', lst);
        }

        private static void AddImageProperty(string item, string name, bool replace, char toReplace, ICollection<IImageProperty> lst)
        {
            // Null or empty values add no row, but a value of only spaces is trimmed to "" and
            // still added.
            if (string.IsNullOrEmpty(item))
                return;
            string erg = item.Trim();
            if (replace)
                erg = item.Replace(toReplace, ' ').Trim();
            lst.Add(new tools.ImageProperty("mivenia", name, erg));
        }

        /// <summary>
        /// Splittet die mit ',' getrennten Listen auf.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="collectionName"></param>
        /// <param name="lst"></param>
        private static void SplitImageProperties(string collection, string collectionName, ICollection<IImageProperty> lst)
        {
            if (string.IsNullOrEmpty(collection))
                return;
            // The parts are not trimmed and empty parts are kept, e.g. "rot, grün,,blau" gives
            // "rot", " grün", "" and "blau".
            foreach (string item in collection.Split(','))
                lst.Add(new tools.ImageProperty("mivenia", collectionName, item));
        }

        #endregion
        #endregion

        #region Fill Grids for Info and List Page

        /// <summary>
        /// Anzeige der Bilddaten je nach Filterung.
        /// </summary>
        private void FillGrid()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The grid is unbound and redrawn before the filtered list is bound, which clears
                // the old rows first.
                _grpBild.DataSource = null;
                _grpBild.Refresh();

                // Daten im Grid anzeigen, hierbei anhand der Filer filtern.
                List<IImageProperty> lst = new List<IImageProperty>();
                foreach (IImageProperty item in _lstImageProperties)
                {
                    // Each non-empty filter must match as a case-insensitive prefix of its field,
                    // and empty filters let everything through. A name filter "Ka" keeps
                    // Kameramarke, Kameramodell and Kategorie.
                    if (!string.IsNullOrEmpty(_filterBereich) && (!item.Section.StartsWith(_filterBereich, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    if (!string.IsNullOrEmpty(_filterName) && (!item.Name.StartsWith(_filterName, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    if (!string.IsNullOrEmpty(_filterWert) && (!item.Content.StartsWith(_filterWert, StringComparison.OrdinalIgnoreCase)))
                        continue;

                    lst.Add(item);
                }
                _grpBild.DataSource = ToList(lst);
                _grpBild.ClearSelection();
            }
        }
        /// <summary>
        /// Methode für die Controlleranzeige.
        /// </summary>
        ///
        private void EnablePositionButtons()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Delete is offered only while more than one image is on the list, so the last
                // image cannot be removed this way.
                btnDelete.Enabled = (_imageList.Count > 1);

                // At index 0 only forward moves make sense, and they are offered only when a
                // second image exists.
                if (_imageList.ImageIndex == 0)
                {
                    btnFirst.Enabled = false;
                    btnPrev.Enabled = false;
                    if (_imageList.Count > 1)
                    {
                        btnNext.Enabled = true;
                        btnLast.Enabled = true;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                        btnLast.Enabled = false;
                    }
                }
                else
                {
                    btnFirst.Enabled = true;
                    btnPrev.Enabled = true;
                    // Away from the start, forward moves are offered until the last index; with 5
                    // images at index 4, First and Prev are on and Next and Last are off.
                    if (_imageList.ImageIndex < _imageList.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLast.Enabled = true;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                        btnLast.Enabled = false;
                    }
                }
                // The index is shown one-based, e.g. index 4 of 5 images reads "Position 5 von 5".
                StatusMessage = "Position " + (_imageList.ImageIndex + 1) + " von " + _imageList.Count.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Event-Handler für den 'Erstes Bild'-Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFirstClick(object sender, EventArgs e)
        {
            // FirstImage opens its own Suspender as well, so this click runs inside two nested
            // suspensions.
            using (Suspender.ShowSandTimerAndSuspend(this))
                FirstImage();
        }

        /// <summary>
        /// Erste Bildeigenschaften anzeigen.
        /// </summary>
        private void FirstImage()
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // The index is set before showing and before the button update, since both read
                // _imageList.ImageIndex.
                _imageList.ImageIndex = 0;
                ShowImageProperties(_imageList.ImageIndex);
                EnablePositionButtons();
            }
        }

        /// <summary>
        /// Event-Handler für den 'Vorheriges Bild'-Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrevClick(object sender, EventArgs e)
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // The index is decremented without a bounds check here; ShowImageProperties only
                // logs and returns for an index outside the list.
                _imageList.ImageIndex--;
                ShowImageProperties(_imageList.ImageIndex);
                EnablePositionButtons();
            }
        }

        /// <summary>
        /// Event-Handler für den 'Nächstes Bild'-Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNextClick(object sender, EventArgs e)
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // The index is incremented without a bounds check here; the range check in
                // ShowImageProperties handles an index past the end.
                _imageList.ImageIndex++;
                ShowImageProperties(_imageList.ImageIndex);
                EnablePositionButtons();
            }
        }

        /// <summary>
        /// Event-Handler für den 'Letzte Bild'-Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLastClick(object sender, EventArgs e)
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // Count - 1 is the last valid index whenever the list is not empty.
                _imageList.ImageIndex = _imageList.Count - 1;
                ShowImageProperties(_imageList.ImageIndex);
                EnablePositionButtons();
            }
        }


        /// <summary>
        /// Event-Handler für den Delete-Button (btnDelete).
        /// </summary>
        /// <param name="sender">Dieser Parameter wird ignoriert.</param>
        /// <param name="e">Dieser Parameter wird ignoriert.</param>
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Removing the current image is left entirely to
                // RemoveCurrentImageFromTransferlist; this handler only wraps it in the tracer.
                RemoveCurrentImageFromTransferlist();
            }
        }
        #endregion
        #endregion
    }
}

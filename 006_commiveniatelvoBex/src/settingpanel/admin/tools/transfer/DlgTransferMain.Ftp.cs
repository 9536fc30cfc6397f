/*
 * Drives the FTP part of the transfer panel and prepares single images for transfer. The connect
 * path copies server, user and password from the text boxes into _ftpClient, logs in at "/", adds
 * the server as the root tree node and lists it; ResetFtpConnection is the shared way back to the
 * disconnected layout, and most FTP failures end there. One delete button serves two targets:
 * selected entries in _llFTPOptionen are deleted as files, and with no list selection the selected
 * tree folder is removed. Both upload buttons only store options and callbacks and then start
 * _preProcessor, whose later work runs through _transmissionService and UploadFtp. FormatImage
 * loads one image, rescales it, picks the output format and color space, saves it to outPath and
 * can copy IPTC attributes from the source onto the saved file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using System.ServiceProcess;
using Atalasoft.Imaging.WinControls;
using com.mivenia.framework.common.ui;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.telvoBex.settingpanel.@base;
using Microsoft.Win32;
using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.ImageProcessing;
using ICSharpCode.SharpZipLib.Zip;
using Atalasoft.Imaging.ColorManagement;
using System.Net.FtpClient;



namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain : SettingPanelBase
    {

        #region FTP

        /// <summary>
        /// Double-clicking a tree node opens the folder of whichever node is selected at that
        /// moment, the same call the connect step uses for the root.
        /// </summary>
        private void TreeFtpDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenCurrentFtpFolder();
            }
        }

        /// <summary>
        /// Passes the tree's selected node to OpenFtpFolder as it is; with no selection that is
        /// null, and this method adds no check of its own.
        /// </summary>
        private void OpenCurrentFtpFolder()
        {
            using (LogManager.GetTracer(Logger))
            {
                TreeNode selectedNode = _treeFTP.SelectedNode;
                OpenFtpFolder(selectedNode);
            }
        }

        /// <summary>
        /// Connect button handler; all connection setup and its error handling sit in
        /// ConnectFtpServer.
        /// </summary>
        private void BtnConnectFtpServerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ConnectFtpServer();
            }
        }

        /// <summary>
        /// Opens the address book; a chosen entry replaces the current connection.
        /// </summary>
        private void BtnAdressBuchFtpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectFtpAddress();
            }
        }

        /// <summary>
        /// Server, user and password boxes all share this check, so the connect button follows
        /// every edit of any of the three fields.
        /// </summary>
        private void TxtFtpServerTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableConnectToFtpServer();
            }
        }

        /// <summary>
        /// Decides whether a new connection may be started. While _ftpClient reports a connection
        /// nothing changes, so editing the fields during a session cannot disable the upload
        /// buttons. Otherwise all three fields must be non-empty; for example a server and a user
        /// with an empty password disables connect and both upload buttons.
        /// </summary>
        private void EnableConnectToFtpServer()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_ftpClient.IsConnected)
                {
                    //ist da, daher mache nichts
                }
                else if (!string.IsNullOrEmpty(_txtFtpServer.Text) &&
                         !string.IsNullOrEmpty(_txtFtpUserKennung.Text) &&
                         !string.IsNullOrEmpty(_txtFtpUserPasswort.Text))
                {
                    // Only the connect button is enabled here; the upload buttons wait until
                    // ConnectFtpServer succeeds.
                    _btnConnectFTPServer.Enabled = true;
                }
                else
                {
                    _btnConnectFTPServer.Enabled = false;
                    _btnUploadFTP.Enabled = false;
                    _btnUploadFTPPAI.Enabled = false;
                }
            }
        }

        private void TxtFtpUserKennungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableConnectToFtpServer();
            }
        }

        private void TxtFtpUserPasswortTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableConnectToFtpServer();
            }
        }

        /// <summary>
        /// The cancel button, visible only while connected, ends the session through
        /// DisconnectFtpServer.
        /// </summary>
        private void BtnCancelConnectionFtpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DisconnectFtpServer();
            }
        }

        /// <summary>
        /// The remembered working directory goes back to "/" before closing, so a later connect
        /// starts at the root. Only a failing Close calls ResetFtpConnection here, after showing
        /// the error message.
        /// </summary>
        private void DisconnectFtpServer()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    _ftpWorkingDirectory = "/";
                    _ftpClient.Close();
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim Abmelden vom FTP Server" + Environment.NewLine + "Fehler: " + ex.Message);
                    ResetFtpConnection();
                }
            }
        }

        /// <summary>
        /// Puts the panel into the disconnected state: clears the folder tree and file list, swaps
        /// the cancel button back for the connect button and disables upload, create-folder and
        /// delete. EnableConnectToFtpServer runs last so the connect button's enabled state is
        /// recomputed from the current text boxes instead of keeping its old value.
        /// </summary>
        private void ResetFtpConnection()
        {
            using (LogManager.GetTracer(Logger))
            {
                StatusMessage = "Keine Verbindung zum FTP Server";
                _ftpWorkingDirectory = "/";
                StatusMessage2 = "";
                _treeFTP.Nodes.Clear();
                _llFTPOptionen.Items.Clear();
                _btnConnectFTPServer.Visible = true;
                btnCancelConnectionFTP.Visible = false;
                _btnUploadFTP.Enabled = false;
                _btnUploadFTPPAI.Enabled = false;
                _btnCreateDirectoryFTP.Enabled = false;
                EnableFtpDeleteButton(false);
                EnableConnectToFtpServer();
            }
        }
        

        /// <summary>
        /// Parameterless handler attached to _ftpClient.ConnectionReset in ConnectFtpServer; a
        /// reset reported by the client goes through the same cleanup as any other failure.
        /// </summary>
        private void FtpClientConnectionReset()
        {
            using (LogManager.GetTracer(Logger))
            {
                ResetFtpConnection();
            }
        }

        /// <summary>
        /// Connects while the panel is suspended behind the wait cursor. Server, credentials,
        /// timeout and port are all set on _ftpClient before Login, and the directory changes to
        /// "/" right after, matching _ftpWorkingDirectory. Any exception in these steps shows one
        /// message and calls ResetFtpConnection, so a failed login leaves no half-built tree and no
        /// enabled upload buttons.
        /// </summary>
        private void ConnectFtpServer()
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    try
                    {
                        // The server text doubles as the root folder's key and label in the tree.
                        _ftpBaseDirectory = _txtFtpServer.Text;
                        _ftpWorkingDirectory = "/";
                        _ftpClient.Server = _ftpBaseDirectory;
                        _ftpClient.Username = _txtFtpUserKennung.Text;
                        _ftpClient.Password = _txtFtpUserPasswort.Text;

                        _ftpClient.Timeout = _ftpTimeout;
                        _ftpClient.Port = _ftpPort;

                        // The reset handler is attached before Login, so a reset reported at any
                        // later point of the session returns the UI to the disconnected state.
                        _ftpClient.ConnectionReset += FtpClientConnectionReset;

                        _ftpClient.Login();

                        _ftpClient.ChangeDir(_ftpWorkingDirectory);

                        // The root node uses image index 0 and is selected before
                        // OpenCurrentFtpFolder, so that call lists the root folder.
                        _treeFTP.Nodes.Add(_ftpBaseDirectory, _ftpBaseDirectory, 0);
                        var treeNode = _treeFTP.Nodes[0];
                        _treeFTP.SelectedNode = treeNode;
                        OpenCurrentFtpFolder();

                        // Button states change only after the listing succeeded; an exception
                        // above skips them and goes straight to the reset.
                        _btnConnectFTPServer.Visible = false;

                        btnCancelConnectionFTP.Visible = true;
                        _btnUploadFTP.Enabled = _btnUploadFTPPAI.Enabled = true;
                        _btnCreateDirectoryFTP.Enabled = true;
                        StatusMessage = "Verbunden mit " + _ftpBaseDirectory;
                        StatusMessage2 = "Aktuelles Verzeichnis: " + _ftpWorkingDirectory;
                    }
                    catch (Exception ex)
                    {
                        XMessageBox.XMessageBox.Show("Problem beim FTP Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                        ResetFtpConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Uploads images. The three check boxes are copied into properties first, then
        /// ZusammenfassendeMeldung must return true or nothing starts. PaiExport false marks this
        /// as the plain image upload.
        /// </summary>
        private void BtnUploadFtpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    UseCompression = chkKomprimiert.Checked;
                    WriteIptcData = chkWriteIPTC.Checked;
                    UseEncryption = chkCrypt.Checked;

                    if (!ZusammenfassendeMeldung("FTP Upload Bilder", false, false))
                    {
                        return;
                    }

                    ShowProgressbar();

                    _imageList.CountTransmissionErrors = 0;
                    _imageList.PaiExport = false;
                    // The second step, the completion callback and the transmission method are all
                    // stored before _preProcessor starts, so they are set when the asynchronous
                    // run reaches them; UploadFtp is the method used for sending.
                    _preProcessor2NdStep = _transmissionService;
                    _transMissionRunWorkerCompleted = FtpTransmissionServiceRunWorkerCompleted;
                    _transmissionMethod = UploadFtp;
                    _preProcessor.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim Formatieren der " +
                                                 "Dateien für den FTP Upload" + Environment.NewLine +
                                                 "Fehler: " + ex.Message);
                    ResetFtpConnection();
                }
            }
        }

        /// <summary>
        /// Same sequence as BtnUploadFtpClick; it differs only in passing true as the summary's
        /// second argument and setting _imageList.PaiExport to true, while the rest of the pipeline
        /// is shared.
        /// </summary>
        private void BtnUploadFtppaiClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    UseCompression = chkKomprimiert.Checked;
                    WriteIptcData = chkWriteIPTC.Checked;
                    UseEncryption = chkCrypt.Checked;

                    if (!ZusammenfassendeMeldung("FTP Upload Datenbankexport", true, false))
                    {
                        return;
                    }

                    ShowProgressbar();

                    _imageList.CountTransmissionErrors = 0;
                    _imageList.PaiExport = true;
                    _preProcessor2NdStep = _transmissionService;
                    _transMissionRunWorkerCompleted = FtpTransmissionServiceRunWorkerCompleted;
                    _transmissionMethod = UploadFtp;
                    _preProcessor.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim Formatieren der " +
                                                 "Dateien für den FTP Upload" + Environment.NewLine +
                                                 "Fehler: " + ex.Message);
                    ResetFtpConnection();
                }

            }
        }

        /// <summary>
        /// Fills the three connection fields from the chosen address-book entry; a cancelled dialog
        /// leaves fields and connection untouched. Setting the texts fires the TextChanged
        /// handlers, and the old session is closed before ConnectFtpServer logs in with the new
        /// values.
        /// </summary>
        private void SelectFtpAddress()
        {
            using (LogManager.GetTracer(Logger))
            {
                var ftpAddressChooser = new DlgFtpAdressbuch();
                if (ftpAddressChooser.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _txtFtpServer.Text = ftpAddressChooser.SelectedFtpAddress.Url;
                _txtFtpUserKennung.Text = ftpAddressChooser.SelectedFtpAddress.Kennung;
                _txtFtpUserPasswort.Text = ftpAddressChooser.SelectedFtpAddress.Passwort;

                DisconnectFtpServer();
                ConnectFtpServer();
            }
        }

        /// <summary>
        /// Formats a byte count for the status line by dividing by 1024 while the value is at least
        /// 1024 and a larger unit is left. For example 1536 gives 1.5 KB, 500 stays 500 Byte, and 2
        /// TB stops at GB as 2048 GB. At most two decimals are shown, with the current culture's
        /// decimal separator.
        /// </summary>
        static string FileSize(double len)
        {
            using (LogManager.GetTracer(Logger))
            {
                String[] fsize = { "Byte", "KB", "MB", "GB" };
                int i = 0;
                while (len >= 1024 && i + 1 < fsize.Length)
                {
                    i++;
                    len /= 1024;
                }
                return String.Format("{0:0.##} {1}", len, fsize[i]);
            }
        }

        /// <summary>
        /// Shows the size of the selected file on the second status line and enables delete. A
        /// failing size query is treated like a lost connection and resets the panel.
        /// </summary>
        private void ListBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    var selectedItem = _llFTPOptionen.SelectedItem as string;
                    // A cleared selection or a non-string item ends here without touching the
                    // delete button.
                    if (string.IsNullOrEmpty(selectedItem))
                    {
                        return;
                    }
                    var fileSize = _ftpClient.GetFileSize(selectedItem);
                    StatusMessage2 = "Größe: " + FileSize(fileSize);
                    EnableFtpDeleteButton(true);
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim FTP Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                    ResetFtpConnection();
                }
            }
        }

        /// <summary>
        /// Follows ActiveControl down through nested ContainerControls to the innermost focused
        /// control. For a form whose active control is a UserControl holding an active TextBox, the
        /// loop goes form, UserControl, TextBox and stops because a TextBox is no ContainerControl.
        /// If a container has no active control the result is null.
        /// </summary>
        private static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }

        /// <summary>
        /// When the file list loses focus, the selection and the delete button are normally
        /// cleared. The exception is focus moving to the delete button itself: otherwise its click
        /// would find no selected files and remove the tree folder instead.
        /// </summary>
        private void ListBox1Leave(object sender, EventArgs e)
        {
            if (_btnDeleteRemoteFileFTP == FindFocusedControl(this))
            {
                return;
            }
            EnableFtpDeleteButton(false);
            _llFTPOptionen.SelectedItems.Clear();
        }

        /// <summary>
        /// Selected list entries are deleted as files; with no list selection the selected tree
        /// folder is removed. ListBox1Leave keeps the selection alive while focus moves to this
        /// button, which is what lets the file branch run.
        /// </summary>
        private void BtnDeleteRemoteFileClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (LogManager.GetTracer(Logger))
                {
                    if (_llFTPOptionen.SelectedItems.Count > 0)
                    {
                        DeleteFtpFiles();
                    }
                    else
                    {
                        DeleteFtpFolder();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected files after one confirmation; only Yes proceeds, so No and Cancel
        /// both abort. Errors are shown but, unlike most FTP failures here, do not reset the
        /// connection. Each branch refreshes the listing through ShowFtpFolderContent after
        /// deleting.
        /// </summary>
        private void DeleteFtpFiles()
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                try
                {
                    var filesCount = _llFTPOptionen.SelectedItems.Count;
                    // A single selection names the file in the prompt; several selections show
                    // only their count.
                    if (filesCount == 1)
                    {
                        var selectedFile = _llFTPOptionen.SelectedItem as string;
                        if (string.IsNullOrEmpty(selectedFile))
                        {
                            return;
                        }
                        if (XMessageBox.XMessageBox.Show("Möchten Sie die Datei auf dem FTP Server löschen?" + Environment.NewLine + "Zu löschende Datei: " + selectedFile, "FTP Datei löschen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") != DialogResult.Yes)
                        {
                            return;
                        }
                        _ftpClient.DeleteFile(selectedFile);
                        ShowFtpFolderContent();
                    }
                    else
                    {

                        if (XMessageBox.XMessageBox.Show("Möchten Sie die selektierten Dateien auf dem FTP Server löschen?" + Environment.NewLine + "Anzahl zu löschender Dateien: " + filesCount.ToString(), "FTP Dateien löschen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") != DialogResult.Yes)
                        {
                            return;
                        }

                        //sammeln 
                        var selectedFtpItems = new List<string>();
                        // The names are copied into a separate list first, so the delete loop runs
                        // over a fixed set rather than over the live selection collection.
                        foreach (string s in _llFTPOptionen.SelectedItems)
                        {
                            selectedFtpItems.Add(s);
                        }

                        // A failing delete stops the loop at that file; files before it are
                        // already gone and the listing is not refreshed.
                        foreach (var selectedFile in selectedFtpItems)
                        {
                            _ftpClient.DeleteFile(selectedFile);
                        }
                        ShowFtpFolderContent();
                    }
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim FTP Löschen" + Environment.NewLine + "Fehler: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Removes the folder of the selected tree node after confirmation. The client first steps
        /// up with "..", so RemoveDir resolves the node's text relative to the parent of the
        /// server's current directory; it hits the selected folder only when that folder is the
        /// current one. With no selected node the Text access throws and the error message is
        /// shown.
        /// </summary>
        private void DeleteFtpFolder()
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                try
                {
                    var selectedFolder = _treeFTP.SelectedNode.Text;
                    if (string.IsNullOrEmpty(selectedFolder))
                    {
                        return;
                    }
                    if (XMessageBox.XMessageBox.Show("Möchten Sie den Ordner auf dem FTP Server löschen?" + Environment.NewLine + "Zu löschender Ordner: " + selectedFolder, "FTP Ordner löschen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") != DialogResult.Yes)
                    {
                        return;
                    }
                    _ftpClient.ChangeDir("..");
                    _ftpClient.RemoveDir(selectedFolder);
                    // The node leaves the tree only after the removal on the server succeeded.
                    _treeFTP.SelectedNode.Remove();
                }
                catch (Exception ex)
                {
                    XMessageBox.XMessageBox.Show("Problem beim FTP Löschen eines Ordners" + Environment.NewLine + "Fehler: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Asks for a name, creates the directory in the server's current directory and adds a
        /// child node under the selected tree node. A cancelled dialog does nothing; any failure,
        /// including having no selected node, resets the whole connection.
        /// </summary>
        private void BtnCreateDirectoryFtpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var folderNameChooser = new DlgAddFolder();
                if (folderNameChooser.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    try
                    {
                        _ftpClient.CreateDirectory(folderNameChooser.FolderName);
                        _treeFTP.SelectedNode.Nodes.Add(folderNameChooser.FolderName);
                    }
                    catch (Exception ex)
                    {
                        XMessageBox.XMessageBox.Show("Problem beim FTP Anlegen eines Ordners" + Environment.NewLine + "Fehler: " + ex.Message);
                        ResetFtpConnection();
                    }
                }
            }
        }
        #endregion

        #region ".jpg/.png/.tif als letzte Endung"

        /// <summary>
        /// Replaces only the last extension and keeps the directory. For example
        /// "C:\out\bild.tif.tmp" with ".jpg" becomes "C:\out\bild.tif.jpg", and "bild.png" without
        /// a directory becomes "bild.jpg". newExtension must carry its own dot, because it is
        /// appended as given.
        /// </summary>
        private static void ConvertExtension(ref string completePath, string newExtension)
        {
            var directory = Path.GetDirectoryName(completePath);
            var fileNameNew = Path.GetFileNameWithoutExtension(completePath);

            if (string.IsNullOrEmpty(directory))
            {
                completePath = fileNameNew + newExtension;
            }
            else
            {
                completePath = Path.Combine(directory, fileNameNew + newExtension);
            }
        }

        #endregion


        #region FormatImage
        /// <summary>
        /// Folder of the executing assembly, not the process working directory; the color profile
        /// files rgb.icm and cmyk.icm are looked up here.
        /// </summary>
        private static string CurrentDirectory => Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Writes one processed copy of pathImage and may change outPath's extension through the
        /// ref parameter, so callers must use the returned path. Returns false if the source is
        /// missing or cannot be loaded, or if neither a resample nor a known format applied;
        /// otherwise true, also when the CMYK conversion or the IPTC copy did not happen. size
        /// picks the Klein, Mittel or Gross settings of the mode in _dateiSkalierung; format picks
        /// the encoder.
        /// </summary>
        public bool FormatImage(string pathImage, ref string outPath, string size, string format)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Formatiere Bild " + pathImage + " mit Parametern: " + size + " " + format);

                if (!File.Exists(pathImage))
                {
                    Logger.Error("Bilddatei nicht gefunden: " + pathImage);
                    return false;
                }

                // An existing output is made writable by resetting its attributes and is deleted
                // first, so a read-only leftover does not block the save.
                if (File.Exists(outPath))
                {
                    File.SetAttributes(outPath, FileAttributes.Normal);
                    File.Delete(outPath);
                }

                // The viewer is built only in code as a container for the image and the commands
                // applied to it; it is not placed on any form here.
                var viewer = new WorkspaceViewer
                {
                    Name = "viewer",
                    Tag = "no_suspension",
                    DisplayProfile = null,
                    OutputProfile = null,
                    Selection = null,
                    AutoZoom = AutoZoomMode.None,
                    Asynchronous = false
                };

                var wksp = viewer;

                if (!ReadImage(wksp, pathImage) || wksp.Image == null)
                {
                    Logger.Error("Bilddatei konnte nicht geladen werden: " + pathImage);
                    return false;
                }

                // Type and path of the source are remembered here; the IPTC step below reads
                // attributes from _currentImageFile before switching it to outPath.
                _currentImageType = RegisteredDecoders.GetImageInfo(pathImage).ImageType;
                _currentImageFile = pathImage;

                var imageWidth = wksp.Image.Width;
                var imageHeight = wksp.Image.Height;
                ResampleCommand resampleCommand;

                switch (_dateiSkalierung)
                {
                    // Resolution mode only rewrites the DPI stored with the image; the pixel size
                    // stays and no resample runs. An unknown size keeps the resolution unchanged.
                    case DateiSkalierung.Aufloesung:
                        resampleCommand = null;
                        
                        switch (size)
                        {
                            case Klein:
                                wksp.Image.Resolution = new Dpi(_dateiGroesseKleinDpi, _dateiGroesseKleinDpi, ResolutionUnit.DotsPerInch);
                                break;
                            case Mittel:
                                wksp.Image.Resolution = new Dpi(_dateiGroesseMittelDpi, _dateiGroesseMittelDpi, ResolutionUnit.DotsPerInch);
                                break;
                            case Gross:
                                wksp.Image.Resolution = new Dpi(_dateiGroesseGrossDpi, _dateiGroesseGrossDpi, ResolutionUnit.DotsPerInch);
                                break;
                        }
                        
                        break;
                    // Dimension mode caps each target axis at the image's own size, so images are
                    // never enlarged. For example a 4000x3000 image with Mittel set to 1024x768
                    // asks Resample for 1024x768, while an 800x600 image keeps 800x600. An unknown
                    // size means no resample.
                    case DateiSkalierung.Dimension:

                        int imageToWidth;
                        int imageToHeight;
                        switch (size)
                        {
                            case Klein:
                                imageToWidth = imageWidth < _dateiGroesseKleinX ? imageWidth : _dateiGroesseKleinX;
                                imageToHeight = _dateiGroesseKleinY <= imageHeight ? _dateiGroesseKleinY : imageHeight;
                                resampleCommand = new ResampleCommand(Resample(imageToWidth, imageToHeight, imageWidth, imageHeight));
                                break;
                            case Mittel:
                                imageToWidth = _dateiGroesseMittelX <= imageWidth ? _dateiGroesseMittelX : imageWidth;
                                imageToHeight = _dateiGroesseMittelY <= imageHeight ? _dateiGroesseMittelY : imageHeight;
                                resampleCommand = new ResampleCommand(Resample(imageToWidth, imageToHeight, imageWidth, imageHeight));
                                break;
                            case Gross:
                                imageToWidth = _dateiGroesseGrossX <= imageWidth ? _dateiGroesseGrossX : imageWidth;
                                imageToHeight = _dateiGroesseGrossY <= imageHeight ? _dateiGroesseGrossY : imageHeight;
                                resampleCommand = new ResampleCommand(Resample(imageToWidth, imageToHeight, imageWidth, imageHeight));
                                break;
                            default:
                                resampleCommand = null;
                                break;
                        }

                        break;
                    // Percentage mode scales both axes by the same integer percent using integer
                    // division. For example 4000x3000 at 25 percent gives 1000x750, and a width of
                    // 333 at 50 percent gives 166.
                    case DateiSkalierung.Prozentwert:
                        switch (size)
                        {
                            case Klein:
                                resampleCommand = new ResampleCommand(Resample((imageWidth * _dateiGroesseKleinProzent) / 100,
                                                                               (imageHeight * _dateiGroesseKleinProzent) / 100,
                                                                                                                   imageWidth, imageHeight));
                                break;
                            case Mittel:

                                resampleCommand = new ResampleCommand(Resample((imageWidth * _dateiGroesseMittelProzent) / 100,
                                                                               (imageHeight * _dateiGroesseMittelProzent) / 100,
                                                                               imageWidth, imageHeight));
                                break;
                            case Gross:

                                resampleCommand = new ResampleCommand(Resample((imageWidth * _dateiGroesseGrossProzent) / 100,
                                                                                (imageHeight * _dateiGroesseGrossProzent) / 100,
                                                                                imageWidth, imageHeight));
                                break;
                            default:
                                resampleCommand = null;
                                break;
                        }
                        break;
                    default:
                        // A scaling mode other than the three above throws, and the exception
                        // propagates to the caller.
                        throw new ArgumentOutOfRangeException();
                }

                // result stays false only when no resample ran and format matches none of the four
                // cases below; in resolution mode that depends on format alone.
                var result = false;
                if (resampleCommand != null)
                {
                    wksp.ApplyCommand(resampleCommand);
                    result = true;
                    Logger.Info("Resample-Kommando: " + resampleCommand + " wurde erfolgreich ausgeführt.");
                }

                // JPEG is the encoder when format matches no case; outPath then keeps its
                // extension.
                var encoder = GetEncoder(ImageType.Jpeg);
                switch (format)
                {
                    // Original keeps the source's extension and encodes with the image type
                    // detected for the source file.
                    case Original:
                        ConvertExtension(ref outPath, Path.GetExtension(pathImage));
                        encoder = GetEncoder(RegisteredDecoders.GetImageInfo(pathImage).ImageType);
                        result = true;
                        break;

                    case JPG:
                        ConvertExtension(ref outPath, ".jpg");
                        encoder = GetEncoder(ImageType.Jpeg);
                        result = true;
                        break;

                    case TIF:
                        ConvertExtension(ref outPath, ".tif");
                        encoder = GetEncoder(ImageType.Tiff);
                        result = true;
                        break;

                    case PNG:
                        ConvertExtension(ref outPath, ".png");
                        encoder = GetEncoder(ImageType.Png);
                        result = true;
                        break;
                }


                // The signature is drawn before the color conversion and before the result check,
                // so it becomes part of any saved image.
                if (chkSignImages.Checked)
                {
                    AnnotateImage(wksp);
                }

                if (!result)
                {
                    Logger.Error("Es wurde nicht konvertiert! " + pathImage);
                    return false;
                }

                if (_farbraumConvert != Farbraum.Original)
                {
                    var pathRgb = Path.Combine(CurrentDirectory, "rgb.icm");
                    var pathCmyk = Path.Combine(CurrentDirectory, "cmyk.icm");

                    switch (_farbraumConvert)
                    {
                        case Farbraum.Rgb:
                            // The profile is dropped and the pixels forced to 24-bit BGR; an image
                            // already in that format keeps its pixels and only loses the profile.
                            wksp.Image.ColorProfile = null;

                            if (wksp.Image.PixelFormat != PixelFormat.Pixel24bppBgr)
                            {
                                wksp.Image = wksp.Image.GetChangedPixelFormat(PixelFormat.Pixel24bppBgr);
                                Logger.Info("konvertiere in Farbraum RGB");
                            }

                            break;

                        case Farbraum.Cmyk:
                            // Both profile files are checked separately so the log names each
                            // missing one. The conversion runs only when both exist, using the
                            // image's own profile as source and rgb.icm only when it has none. A
                            // failed conversion is only logged, and the image is saved in its
                            // previous color space.
                            if (!File.Exists(pathRgb))
                            {
                                Logger.WarnFormat("Problem beim Konvertieren von '{0}' nach CMYK: " +
                                                  "Frarbprofildatei '{1}' ist nicht vorhanden.", pathImage, pathRgb);
                            }
                            if (!File.Exists(pathCmyk))
                            {
                                Logger.WarnFormat("Problem beim Konvertieren von '{0}' nach CMYK: " +
                                                  "Frarbprofildatei '{1}' ist nicht vorhanden.", pathImage, pathCmyk);
                            }

                            if (File.Exists(pathRgb) && File.Exists(pathCmyk))
                            {
                                var sProfile = wksp.Image.ColorProfile;
                                if (sProfile == null)
                                {
                                    sProfile = new ColorProfile(pathRgb);
                                }
                                var dProfile = new ColorProfile(pathCmyk);
                                var ct = new ColorTransform(sProfile, dProfile);
                                try
                                {
                                    wksp.Image = ct.ConvertColorSpace(wksp.Image, PixelFormat.Pixel32bppCmyk);
                                    Logger.Info("konvertiere in Farbraum CMYK");
                                }
                                catch (Exception ex)
                                {
                                    Logger.Warn("Problem beim Konvertieren von '" + pathImage + "' nach CMYK: " + ex.Message);
                                }
                            }

                            break;

                        case Farbraum.Grey:
                            // Same steps as the RGB case, with 8-bit grayscale as the target
                            // format.
                            wksp.Image.ColorProfile = null;

                            if (wksp.Image.PixelFormat != PixelFormat.Pixel8bppGrayscale)
                            {
                                wksp.Image = wksp.Image.GetChangedPixelFormat(PixelFormat.Pixel8bppGrayscale);
                                Logger.Info("konvertiere in Farbraum Graustufen");
                            }
                            break;
                    }
                }

                // Saves with the encoder and the outPath possibly changed above; clearing Image
                // afterwards releases the image from the viewer.
                wksp.Save(outPath, encoder);

                wksp.Image = null;

                // Hinzufügen IPTC data
                if (!chkWriteIPTC.Checked)
                {
                    // Without IPTC copying, the method is done once the file is saved.
                    return true;
                }

                // These locals exist to receive GetImgAttr's ref parameters; only some of them are
                // passed on to TransferIptcData.
                var sBilder = "";
                var sVchtg = "";
                var sOrt = "";
                var sUnused1 = "";
                var sUnused2 = "";
                var sAnf = "";
                var sArt = "";
                var sUnused3 = "";
                var sUnused4 = "";
                var sUnused5 = "";
                var sUnused6 = "";
                uint stateUnused1 = 0;
                uint stateUnused2 = 0;

                var sUnused7 = "";
                var sUnused8 = "";
                var sUnused9 = "";
                var sUnused10 = "";
                var sUnused11 = "";
                var sUnused12 = "";
                var sUnused13 = "";
                var sUnused14 = "";
                var sUnused15 = "";
                var sBildmasse = "";
                var sMotiv = "";
                var sId = "";
                var sUnused16 = "";
                var sZeit = "";
                var sKom = "";
                var sBeschreib = "";
                var sFotograf = "";
                var sUnused17 = "";
                var sBeschreibung = "";
                var sRechtBildnachBearbeitung = "";
                var sArbeitsgang = "";
                var sPersonfotografiert = "";
                var sUnused18 = "";
                var sUnused19 = "";

                uint stateOption = 0;
                uint stateUnused3 = 0;
                uint stateUnused4 = 0;
                uint stateUnused5 = 0;
                uint stateUnused6 = 0;
                uint stateUnused7 = 0;
                uint stateUnused8 = 0;
                uint stateUnused9 = 0;
                uint stateUnused10 = 0;
                uint stateUnused11 = 0;
                uint stateUnused12 = 0;
                uint stateUnused13 = 0;
                uint stateUnused14 = 0;
                bool flagUnused1 = false;
                bool flagUnused2 = false;

                // Attributes are read from the source image, because _currentImageFile still holds
                // pathImage at this point. A return of 0 counts as success; any other value skips
                // the transfer, but the method still returns true.
                if (com.mivenia.core.Core.GetImgAttr(_currentImageFile, ref sBilder, ref sVchtg, ref sOrt, ref sUnused1, ref sUnused2, ref sAnf, ref sArt, ref sUnused3, ref sUnused4, ref sUnused5, ref sUnused6,
                   ref stateUnused1, ref stateUnused2, ref sUnused7, ref sUnused8, ref sUnused9, ref sUnused10, ref sUnused11, ref sUnused12, ref sUnused13, ref sUnused14, ref sUnused15,
                   ref sBildmasse, ref sMotiv, ref sId, ref sUnused16, ref sZeit, ref sKom, ref sBeschreib, ref sFotograf, ref sUnused17, ref sBeschreibung, ref sRechtBildnachBearbeitung,
                   ref sArbeitsgang, ref sPersonfotografiert, ref sUnused18, ref sUnused19, ref stateOption, ref stateUnused3, ref stateUnused4, ref stateUnused5, ref stateUnused6,
                   ref stateUnused7, ref stateUnused8, ref stateUnused9, ref stateUnused10, ref stateUnused11, ref stateUnused12, ref stateUnused13, ref stateUnused14, ref flagUnused1, ref flagUnused2)
                    == 0)
                {
                    // mit informationen versehen
                    _currentImageType = RegisteredDecoders.GetImageInfo(outPath).ImageType;
                    // Current file and type now point at the saved output, outPath is passed as
                    // both the first and second argument, and stateOption goes in as text
                    // formatted with the invariant culture.
                    _currentImageFile = outPath;
                    TransferIptcData(outPath, outPath, sAnf, sArt, sMotiv, sId, sBilder, sVchtg, sBildmasse, sZeit, sKom, sBeschreib,
                        sFotograf, sOrt, sBeschreibung, sRechtBildnachBearbeitung, sArbeitsgang, sPersonfotografiert, stateOption.ToString(CultureInfo.InvariantCulture));
                }
            }

            // Reached once the image is saved, whatever the IPTC step did.
            return true;
        }

    }

    #endregion
}

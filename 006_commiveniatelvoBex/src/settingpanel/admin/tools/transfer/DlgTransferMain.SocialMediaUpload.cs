/*
 * Connects the shared _socialMediaClient to the network chosen in cbSocialMediaProvider, uploads
 * the current image list to it, and can repeat that upload across several connected networks in
 * turn. ConnectSocialMediaServer copies the provider name and user id into the client, loads that
 * provider's keys from the transfer settings, and runs a browser authorisation when login fails
 * and no code is stored yet. The upload buttons do not send anything themselves: they set
 * _preProcessor2NdStep, _transMissionRunWorkerCompleted and _transmissionMethod and then start
 * _preProcessor, with UploadSocialNetwork as the handler for one path. The completion handlers
 * restore the compression, encryption and file name flags from their check boxes and report the
 * result. Nested helper types wrap TIFF tags, hold text drawing settings and cache tooltips by
 * control name.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.Drawing;
using Atalasoft.Imaging.Metadata;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using com.mivenia.settinginterface;
using com.mivenia.user;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common;
using System.ComponentModel.Design;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    /// <summary>
    ///   Beschreibung für DlgTransferMain.
    /// </summary>
    public partial class DlgTransferMain : SettingPanelBase
    {
        /// <summary>
        /// One logger shared by this whole partial class; every method below wraps its body in a
        /// tracer scope taken from it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgTransferMain));

        /// <summary>
        /// Sets up the shared client for the provider named in cbSocialMediaProvider and puts the
        /// buttons into the connected state. Both upload paths call it after changing the selected
        /// provider, so the client always follows the combo box.
        /// </summary>
        private void ConnectSocialMediaServer()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The cancel control is taken out of this form's suspender before the Suspend
                // scope opens below.
                Suspender.Get(this).RemoveControl(_tsCancelThread);

                // The suspend scope is disposed on every exit, including the early returns and the
                // catch branch.
                using (Suspender.Suspend())
                {
                    try
                    {
                        // Server must be set before GetSocialMediaKeys runs, because that method
                        // picks the provider by comparing this value.
                        _socialMediaClient.Server = cbSocialMediaProvider.Text.Trim();
                        _socialMediaClient.UserId = _lblCurrentUserIdSocialMedia.Text;
                        // Called with silent false, so a missing key set shows its setup message
                        // before the connect is abandoned.
                        if (!GetSocialMediaKeys(false))
                        {
                            return;
                        }

                        // A failed login starts the authorisation branch. When login succeeds, the
                        // code stored in _authCodeSocialMedia is not handed to the client again.
                        if (!_socialMediaClient.Login())
                        {
                            //FirstConnect
                            if (String.IsNullOrEmpty(_authCodeSocialMedia))
                            {
                                // Connect and upload stay disabled while authorisation is in
                                // progress; they are enabled again only through the connected
                                // state at the end or through ResetSocialNetworkConnection.
                                _btnConnectSocialMedia.Enabled = false;
                                _btnUploadSocialMedia.Enabled = false;
                                String authUrl;
                                // Only when a code can be requested does the form switch to the
                                // code entry controls and clear the old code.
                                if (_socialMediaClient.RequestAuthenticationCode(out authUrl))
                                {
                                    _btnAuthenticateUserSocialMedia.Visible = false;
                                    _lblCurrentUserIdSocialMedia.Visible = false;
                                    _txtEnterAuthCodeSocialMedia.Text = "";
                                    _txtEnterAuthCodeSocialMedia.Visible = true;
                                    _lblAuthenticodeCloudSocialMedia.Visible = true;
                                    _btnAcceptAuthCodeSocialMedia.Visible = true;
                                    _authCodeSocialMedia = "";
                                    if (_socialMediaClient.ProvidesAuthenticationCode)
                                    {
                                        // The browser dialog opens the authorisation URL returned
                                        // by the client and exposes the token it receives as
                                        // AuthenticationToken.
                                        var dlgBrowser = new DlgBrowser(authUrl);
                                        // Cancelling puts the identity controls back and resets
                                        // the whole connection, which also clears the stored code.
                                        if (dlgBrowser.ShowDialog() == DialogResult.Cancel)
                                        {
                                            _txtEnterAuthCodeSocialMedia.Visible = false;
                                            _lblAuthenticodeCloudSocialMedia.Visible = false;
                                            _btnAcceptAuthCodeSocialMedia.Visible = false;
                                            _btnAuthenticateUserSocialMedia.Visible = true;
                                            _lblCurrentUserIdSocialMedia.Visible = true;
                                            ResetSocialNetworkConnection();
                                            return;
                                        }

                                        if (!String.IsNullOrEmpty(dlgBrowser.AuthenticationToken))
                                        {
                                            _authCodeSocialMedia = dlgBrowser.AuthenticationToken;
                                        }
                                        else
                                        {
                                            // With an empty token the method leaves without a
                                            // reset, so the code entry controls stay visible and
                                            // connect and upload stay disabled.
                                            return;
                                        }
                                    }
                                    // When the client supplies no code through the browser, the
                                    // entry controls shown above are hidden again at once, and the
                                    // normal identity controls return.
                                    _txtEnterAuthCodeSocialMedia.Visible = false;
                                    _lblAuthenticodeCloudSocialMedia.Visible = false;
                                    _btnAcceptAuthCodeSocialMedia.Visible = false;
                                    _btnAuthenticateUserSocialMedia.Visible = true;
                                    _lblCurrentUserIdSocialMedia.Visible = true;

                                    // If the code is still empty at this point, a fixed non-empty
                                    // value is stored, so a later connect skips the request branch
                                    // because _authCodeSocialMedia is no longer empty.
                                    if (string.IsNullOrEmpty(_authCodeSocialMedia))
                                    {
                                        _authCodeSocialMedia = "MyCode";
                                    }

                                }
                            }

                            // Reached on every failed login, whether a code was just obtained, was
                            // already stored, or the request failed. No second login follows here
                            // before the connected state is shown.
                            _socialMediaClient.AuthenticationCode = _authCodeSocialMedia;
                            

                        }

                        // Connected state: connect is replaced by the cancel-connection button and
                        // upload becomes available.
                        _btnConnectSocialMedia.Visible = false;
                        _btnCancelConnectionSocialMedia.Visible = true;
                        _btnUploadSocialMedia.Enabled = true;
                        StatusMessage = "Verbunden mit " + _socialMediaClient.Server;
                        StatusMessage2 = "";
                    }
                    catch (Exception ex)
                    {
                        // Any failure while configuring, logging in or authorising is shown to the
                        // user and turns the form back to the disconnected state.
                        XMessageBox.Show("Problem beim Social Media Zugriff" + Environment.NewLine + "Fehler: " + ex.Message);
                        ResetSocialNetworkConnection();
                        return;
                    }

                }
            }
        }


        /// <summary>
        /// Dispatches on the exact, case-sensitive server name to the matching key loader; a false
        /// result means the keys are missing and the caller must stop. When silent is true, no
        /// setup message is shown.
        /// </summary>
        private bool GetSocialMediaKeys(bool silent)
        {

            using (LogManager.GetTracer(Logger))
            {
                if (_socialMediaClient.Server == Flickr)
                {
                    if (!GetFlickrKeys(silent)) return false;
                }
                else if (_socialMediaClient.Server == Facebook)
                {
                    if (!GetFacebookKeys(silent)) return false;
                }
                else if (_socialMediaClient.Server == Twitter)
                {
                    if (!GetTwitterKeys(silent)) return false;
                }
                else if (_socialMediaClient.Server == Tumblr)
                {
                    if (!GetTumblrKeys(silent)) return false;
                }
                else
                {
                    // A server name matching none of the four constants shows this notice but
                    // still returns true, so the caller goes on to log in without keys being set.
                    MessageBox.Show("Aktuell stehen nur Facebook, Twitter und Flickr zur Verfügung!");
                }
                return true;
            }

        }

        /// <summary>
        /// Twitter needs all four settings, consumer key, consumer secret, access token and access
        /// token secret. If any one is null or empty, none of them are copied into the client.
        /// </summary>
        private bool GetTwitterKeys(bool silent)
        {

            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTwitterConsumerKey) &&
                    !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTwitterConsumerSecret)
                    && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTwitterAccessToken)
                    && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTwitterAccessTokenSecret))
                {
                    // The consumer pair goes into the client's Username and Password fields, and
                    // the token pair into its AccessToken fields.
                    _socialMediaClient.Username = MiveniaTransferSettings.Instance.SocialMediaTwitterConsumerKey;
                    _socialMediaClient.Password = MiveniaTransferSettings.Instance.SocialMediaTwitterConsumerSecret;
                    _socialMediaClient.AccessToken = MiveniaTransferSettings.Instance.SocialMediaTwitterAccessToken;
                    _socialMediaClient.AccessTokenSecret = MiveniaTransferSettings.Instance.SocialMediaTwitterAccessTokenSecret;
                }
                else
                {
                    if (!silent)
                    {
                        XMessageBox.Show("Fehlende Twitter Konfiguration" + Environment.NewLine + Environment.NewLine +
                                         "Für die Kommunikation mit Twitter muss auf Ihrer Twitter-Webseite eine App erstellt werden und " + Environment.NewLine +
                                         "die dort erzeugten Schlüssel müssen anschließend in den Einstellungen von mivenia Transfer" + Environment.NewLine +
                                         "eingetragen werden. " + Environment.NewLine + Environment.NewLine + "Bitte beachten Sie auch die Dokumentation durch Klick auf folgenden Link:" + Environment.NewLine +
                                         "http://www.photoshare-vendor.example/downloads/Twitter.pdf", "Twitter-Kommunikation einrichten", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
                    }
                    return false;

                }
                return true;
            }
     

        }

        /// <summary>
        /// Facebook needs a client id and secret; they are passed on as Username and Password.
        /// </summary>
        private bool GetFacebookKeys(bool silent)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaFacebookClientId) && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaFacebookClientSecret))
                {
                    _socialMediaClient.Username = MiveniaTransferSettings.Instance.SocialMediaFacebookClientId;
                    _socialMediaClient.Password = MiveniaTransferSettings.Instance.SocialMediaFacebookClientSecret;
                }
                else
                {
                    if (!silent)
                    {
                        XMessageBox.Show("Fehlende Facebook Konfiguration" + Environment.NewLine + Environment.NewLine +
                                         "Für die Kommunikation mit Facebook muss auf Ihrer Facebook-Webseite eine App erstellt werden und " + Environment.NewLine +
                                         "die dort erzeugten Schlüssel müssen anschließend in den Einstellungen von mivenia Transfer" + Environment.NewLine +
                                         "eingetragen werden. " + Environment.NewLine + Environment.NewLine + "Bitte beachten Sie auch die Dokumentation durch Klick auf folgenden Link:" + Environment.NewLine +
                                         "http://www.photoshare-vendor.example/downloads/Facebook.pdf", "Facebook-Kommunikation einrichten", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
                    }
                    return false;

                }
                return true;
            }
      
        }

        /// <summary>
        /// Flickr uses the same two-value scheme as Facebook, with its own client id and secret
        /// settings.
        /// </summary>
        private bool GetFlickrKeys(bool silent)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaFlickrClientId) && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaFlickrClientSecret))
                {
                    _socialMediaClient.Username = MiveniaTransferSettings.Instance.SocialMediaFlickrClientId;
                    _socialMediaClient.Password = MiveniaTransferSettings.Instance.SocialMediaFlickrClientSecret;
                }
                else
                {
                    if (!silent)
                    {
                        XMessageBox.Show("Fehlende Flickr Konfiguration" + Environment.NewLine + Environment.NewLine +
                                         "Für die Kommunikation mit Flickr müssen auf Ihrer Flickr-Webseite 2 Schlüssel  " + Environment.NewLine +
                                         "beantragt werden, die anschließend in den Einstellungen von mivenia Transfer" + Environment.NewLine +
                                         "eingetragen werden. " + Environment.NewLine + Environment.NewLine + "Bitte beachten Sie auch die Dokumentation durch Klick auf folgenden Link:" + Environment.NewLine +
                                         "http://www.photoshare-vendor.example/downloads/Flickr.pdf", "Flickr-Kommunikation einrichten", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
                    }
                    return false;

                }
                return true;
            }
      
        }

        /// <summary>
        /// Tumblr needs a third setting, the blog name, which goes into the client's Blog property.
        /// All three must be non-empty.
        /// </summary>
        private bool GetTumblrKeys(bool silent)
        {
              using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTumblrClientId) && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTumblrClientSecret) && !String.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaTumblrBlogname))
                {
                    _socialMediaClient.Username = MiveniaTransferSettings.Instance.SocialMediaTumblrClientId;
                    _socialMediaClient.Password = MiveniaTransferSettings.Instance.SocialMediaTumblrClientSecret;
                    _socialMediaClient.Blog = MiveniaTransferSettings.Instance.SocialMediaTumblrBlogname;
                }
                else
                {
                    if (!silent)
                    {
                        XMessageBox.Show("Fehlende Tumblr Konfiguration" + Environment.NewLine + Environment.NewLine +
                                         "Für die Kommunikation mit Tumblr müssen auf Ihrer Tumblr-Webseite 2 Schlüssel  " + Environment.NewLine +
                                         "beantragt werden, die anschließend in den Einstellungen von mivenia Transfer" + Environment.NewLine +
                                         "eingetragen werden. Zudem muss noch der Name Ihres persönlichen Blogs in " + Environment.NewLine +
                                         "den Einstellungen von mivenia Transfer hinterlegt werden." + Environment.NewLine + Environment.NewLine + "Bitte beachten Sie auch die Dokumentation durch Tumblr auf folgenden Link:" + Environment.NewLine +
                                         "http://www.photoshare-vendor.example/downloads/Tumblr.pdf", "Tumblr-Kommunikation einrichten", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
                    }
                    return false;

                }
                return true;
            }

        }

        /// <summary>
        /// Returns the form to the disconnected state. Clearing _authCodeSocialMedia means the next
        /// connect with a failed login requests a fresh authorisation code.
        /// </summary>
        private void ResetSocialNetworkConnection()
        {
            using (LogManager.GetTracer(Logger))
            {
                StatusMessage = "Keine Verbindung zu Social Media";
                StatusMessage2 = "";
                _authCodeSocialMedia = "";
                _btnConnectSocialMedia.Visible = true;
                _btnConnectSocialMedia.Enabled = true;
                _btnCancelConnectionSocialMedia.Visible = false;
                _btnUploadSocialMedia.Enabled = false;
            }
        }


        /// <summary>
        /// Starts a cross-post: the user picks among providers reported as connected, then the same
        /// image list is sent to each one in turn, starting at index 0. Only providers that pass
        /// IsConnectedSocialMediaProvider are offered in the dialog.
        /// </summary>
        private void BtnDistributeSocialMediaClick(object sender, EventArgs e)
        {

            using (LogManager.GetTracer(Logger))
            {
                bool connectedProviderFound = false;
                var dialog = new DlgSelectSocialMediaProviders();
                foreach (var provider in _socialMediaProviders)
                {
                    if (IsConnectedSocialMediaProvider(provider))
                    {
                        dialog.AddProvider(provider);
                        connectedProviderFound = true;
                    }
                }
                // Without a single connected provider, the dialog is never shown.
                if (!connectedProviderFound)
                {
                    XMessageBox.Show("Es wurde kein Provider gefunden, der aktuell automatisch verbunden werden könnte." + Environment.NewLine + Environment.NewLine + "Bitte vebinden Sie sich zunachst mit den gewünschten sozialen Netzwerken und " + Environment.NewLine +
                                     "versuchen es anschließend erneut.", "Kein soziales Netzwerk verfügbar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true,
                                     "miveniaTransfer.htm#SocialMedia");
                    return;
                }
                // Anything other than Yes, including Cancel, ends the action before the provider
                // dialog opens.
                if (XMessageBox.Show("Es werden die akutellen Bilder an ausgewählte soziale Netzwerke übertragen." + Environment.NewLine +
                                    "Sie können dazu die Netzwerke auswählen, die aktuell verbunden sind." + Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie fortfahren?",
                     "An mehrere soziale Netzwerke übertragen",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, true, "miveniaTransfer.htm#SocialMedia") != DialogResult.Yes)
                {
                    return;
                }

                var dlgResult = dialog.ShowDialog();
               
                // Either cancelling the dialog or confirming it with nothing selected ends here,
                // but only the confirmed case explains why.
                if (dlgResult != DialogResult.OK || dialog.CountSelected == 0)
                {
                    if (dlgResult == DialogResult.OK)
                    {
                        XMessageBox.Show("Es wurde kein Provider ausgwählt, oder es ist derzeit kein Provider verbunden." + Environment.NewLine +
                                        "Bitte vebinden Sie sich mit den gewünschten sozialen Netzwerken und " + Environment.NewLine +
                                         "versuchen es anschließend erneut.", "Kein soziales Netzwerk verfügbar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true,
                                         "miveniaTransfer.htm#SocialMedia");
                    }
                    return;
                }
                // From here on, _lstSocialMediaProviderForMultiPost and the index track which
                // provider is being served; SocialNetworkTransmissionServiceContinue moves the
                // index forward.
                _crossPosting = true;
                _lstSocialMediaProviderForMultiPost.Clear();
                _idxSocialMediaProviderForCrossPosting = 0;
                foreach (var provider in dialog.SelectedProviders)
                {
                    _lstSocialMediaProviderForMultiPost.Add(provider);
                }

                // If the summary is declined, _crossPosting stays true and the provider list stays
                // filled, but no transfer starts.
                if (ZusammenfassendeMeldung("Posting in mehrere soziale Netzwerke", false, false))
                {
                    // Social uploads go out unencrypted, without the special export step and
                    // without original file names.
                    _imageList.Verschluesseln = false;
                    _imageList.PaiExport = false;
                    _imageList.OriginalDateinamenVerwenden = false;
                    // Selecting the provider first matters, because ConnectSocialMediaServer and
                    // UploadSocialNetwork both read cbSocialMediaProvider.Text.
                    cbSocialMediaProvider.SelectedItem = _lstSocialMediaProviderForMultiPost[_idxSocialMediaProviderForCrossPosting];
                    ConnectSocialMediaServer();
                    ShowProgressbar();
                    // The preprocessor runs once; afterwards _transmissionService does the
                    // sending, and when it finishes, the continue handler below runs instead of
                    // the single-upload handler.
                    _preProcessor2NdStep = _transmissionService;
                    _transMissionRunWorkerCompleted = SocialNetworkTransmissionServiceContinue;
                    _transmissionMethod = UploadSocialNetwork;
                    _preProcessor.RunWorkerAsync();

                }
            }

        }

        /// <summary>
        /// Uploads the current images to the one provider now connected. It clears the compression,
        /// encryption and original name flags for this run, and
        /// SocialNetworkTransmissionServiceRunWorkerCompleted restores them from their check boxes.
        /// </summary>
        private void BtnUploadSocialMediaClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    UseCompression = false;
                    UseEncryption = false;
                    UseOrigfilenames = false;
                    // Whether IPTC data is written follows the check box, unlike the three flags
                    // cleared above.
                    WriteIptcData = chkWriteIPTC.Checked;


                    if (!ZusammenfassendeMeldung("Posting ins soziale Netzwerk", false, false))
                    {
                        return;
                    }
                    // The error counter is reset before the run, because the completion handler
                    // subtracts it from the image count.
                    _imageList.CountTransmissionErrors = 0;
                    _imageList.Verschluesseln = false;
                    _imageList.PaiExport = false;
                    _imageList.OriginalDateinamenVerwenden = false;
                    ShowProgressbar();
                    _preProcessor2NdStep = _transmissionService;
                    // This wiring differs from the cross-post only in the completion handler; the
                    // per-file method is the same.
                    _transMissionRunWorkerCompleted = SocialNetworkTransmissionServiceRunWorkerCompleted;
                    _transmissionMethod = UploadSocialNetwork;
                    _preProcessor.RunWorkerAsync();

                }
                catch (Exception ex)
                {
                    XMessageBox.Show("Problem beim Formatieren der Dateien für das Posting im sozialen Netzwerk" + Environment.NewLine + "Fehler: " + ex.Message);
                    ResetSocialNetworkConnection();
                }
            }
        }



        /// <summary>
        /// Restores the user's transfer options and reports how many images went out. Example: 10
        /// images with 2 excluded and 1 transmission error gives count 7, so the status reports 7
        /// uploaded and 1 not sent.
        /// </summary>
        private void SocialNetworkTransmissionServiceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnUploadSocialMedia.Enabled = true;
                UseEncryption = chkCrypt.Checked;
                UseCompression = chkKomprimiert.Checked;
                UseOrigfilenames = chkUseOriginalFileNames.Checked;


                // UploadSocialNetwork increments CountTransmissionErrors for files it rejects, so
                // those are not counted as uploaded.
                int count = _imageList.Count - _imageList.CountExcluded - _imageList.CountTransmissionErrors;
                if (count > 0)
                {
                    if (_imageList.CountTransmissionErrors > 0)
                    {
                        StatusMessage = count.ToString() + " Bilder erfolgreich hochgeladen, " + _imageList.CountTransmissionErrors.ToString() + " nicht übertragen.";
                    }
                    else
                    {
                        StatusMessage = count.ToString() + " Bilder erfolgreich hochgeladen.";
                    }
                }
                else
                {
                    // Shown when nothing is left, for example when every image is excluded or
                    // rejected.
                    StatusMessage = "Kein Bild hochgeladen.";
                }
            }
        }

        /// <summary>
        /// Advances the cross-post to the next selected provider, or finishes it. With three
        /// providers, indices run 0, 1 and 2; after index 2 completes, the test 2 &lt; 2 fails and
        /// the final block runs.
        /// </summary>
        private void SocialNetworkTransmissionServiceContinue(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_idxSocialMediaProviderForCrossPosting < _lstSocialMediaProviderForMultiPost.Count - 1)
                {
                    _idxSocialMediaProviderForCrossPosting++;
                    cbSocialMediaProvider.SelectedItem = _lstSocialMediaProviderForMultiPost[_idxSocialMediaProviderForCrossPosting];
                    // Each provider gets its own connect, which loads its keys and, if needed, its
                    // authorisation before sending.
                    ConnectSocialMediaServer();
                    
                    ShowProgressbar();
                    // Only the transmission worker is restarted, so the files prepared by the
                    // single preprocessor run are sent again to the next provider.
                    _transmissionService.RunWorkerAsync();
                    return;
                }
                
               
                // Cross-posting ends by restoring the same options as the single-upload handler,
                // with no per-image counts reported.
                _crossPosting = false;
                _btnUploadSocialMedia.Enabled = true;
                UseEncryption = chkCrypt.Checked;
                UseCompression = chkKomprimiert.Checked;
                UseOrigfilenames = chkUseOriginalFileNames.Checked;
                StatusMessage2 = "Übertragung an mehrere soziale Netzerke abgeschlossen";
            }
        }

        /// <summary>
        /// Per-file upload handler. It reads the image's comment from the image list, applies
        /// provider-specific rules chosen by cbSocialMediaProvider.Text, and posts the file with
        /// that comment through the shared client.
        /// </summary>
        private void UploadSocialNetwork(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                string comment = _imageList.GetCommentForImagefilename(path);
                

                if (cbSocialMediaProvider.Text == Flickr)
                {
                    // For Flickr, line breaks in the comment are replaced by single spaces.
                    comment = comment.Replace(Environment.NewLine, " ");
                }
                if (cbSocialMediaProvider.Text == Twitter)
                {
                    // A missing or empty path is only logged; it returns without counting a
                    // transmission error.
                    if (String.IsNullOrEmpty(path) || !File.Exists(path))
                    {
                        Logger.Error("Datei existiert nicht: " + path);
                        return;
                    }

                    // The extension is upper-cased before comparison, so .jpg and .Png both pass;
                    // any other extension, including .JPEG, is counted as an error and skipped.
                    string ext = Path.GetExtension(path).ToUpper();
                    if (!ext.Equals(".JPG") && (!ext.Equals(".PNG")))
                    {
                        _imageList.CountTransmissionErrors++;
                        Logger.Error("Twitter erlaubt nur JPG und PNG Bilder, daruem wurde das Bild: " + path + " nicht übertragen.");                       
                        return;
                    }
                    var fi = new FileInfo(path);
                    // Integer division gives whole millions of bytes, rounded down. 5,900,000
                    // bytes gives 5, which is not greater than 5 and is sent; 6,000,000 bytes
                    // gives 6 and is rejected.
                    long size = fi.Length / 1000000;
                    if (size > 5.0)
                    {
                        _imageList.CountTransmissionErrors++;
                        Logger.Error("Twitter erlaubt den Upload von Bildern mit maximal 5MB Dateigröße - " + path + " wurde nicht übertragen, da dieses Bild " + size.ToString() + " MB groß ist.");
                        return;
                        
                    }


                }
                _socialMediaClient.Post(path, comment);
            }
        }

        /// <summary>
        /// With resetCache true, the client's stored connection data is cleared; otherwise the
        /// connection is just closed. In both cases the finally block returns the form to the
        /// disconnected state, even after an error.
        /// </summary>
        private void DisconnectSocialNetworkServer(bool resetCache)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (resetCache)
                    {
                        _socialMediaClient.ClearConnectionCache();
                    }
                    else
                    {
                        _socialMediaClient.Close();
                    }
                   
                }
                catch (Exception ex)
                {
                    XMessageBox.Show("Problem beim Abmelden vom sozialen Netzwerk" + Environment.NewLine + "Fehler: " + ex.Message);
                }
                finally
                {
                    ResetSocialNetworkConnection();
                }
            }
        }
 


        /// <summary>
        /// The left mouse button on the cancel button closes the connection. The right button,
        /// after a Yes, also clears the stored connection data so it has to be entered again. Other
        /// buttons do nothing.
        /// </summary>
        private void BtnCancelConnectionSocialMediaMouseDown(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (XMessageBox.Show("Zurücksetzen der Verbindungsdaten" + Environment.NewLine + Environment.NewLine +
                                                "Durch den Rechtsklick auf die Schaltfläche setzen Sie Ihre Verbindungsdaten komplett zurück." + Environment.NewLine +
                                                "Diese´müssen dann beim nächsten Anmelden am Sozialen Netzwerk erneut eingegeben werden." + Environment.NewLine + Environment.NewLine +
                                                "Möchten Sie fortfahren?",
                                            "Verbindungsdaten zurücksetzen",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, true, "miveniaTransfer.htm#SchaltflaechenSocialMedia") != DialogResult.Yes)
                    {
                        return;
                    }
                    DisconnectSocialNetworkServer(true);
                }

                if (e.Button == MouseButtons.Left)
                {
                    DisconnectSocialNetworkServer(false);
                }


            }

        }

        /// <summary>
        /// Returns the social media controls to the disconnected state only when _cloudClient
        /// reports itself as connected.
        /// </summary>
        private void SocialMediaClientConnectionReset()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_cloudClient.IsConnected)
                {
                    ResetSocialNetworkConnection();
                }
            }
        }

        /// <summary>
        /// Copies a TIFF tag's ID, Data and Type into a new tag object of this derived type.
        /// </summary>
        public class TiffTagExtended : TiffTag
        {
            public TiffTagExtended(TiffTag tag)
                : base(tag.ID, tag.Data, tag.Type)
            {
            }
        }

        /// <summary>
        /// Holds TiffTagExtended items in the untyped InnerList. The constructor wraps each tag it
        /// enumerates, and it throws if an element is not a TiffTag.
        /// </summary>
        public class TiffTagExtendedCollection : CollectionBase
        {
            public TiffTagExtendedCollection(IEnumerable tags)
            {
                foreach (TiffTag tag in tags)
                {
                    InnerList.Add(new TiffTagExtended(tag));
                }
            }

            public TiffTagExtended this[int index]
            {
                // The cast succeeds because the constructor and Add only put TiffTagExtended items
                // into the list.
                get { return (TiffTagExtended)InnerList[index]; }
            }

            public void Add(TiffTagExtended tag)
            {
                InnerList.Add(tag);
            }

            public void Remove(TiffTagExtended tag)
            {
                // Remove and Contains use the list's equality test on the tag objects, so a copied
                // tag with the same values will not match unless TiffTag defines equality that
                // way.
                InnerList.Remove(tag);
            }

            public void Insert(int index, TiffTagExtended source)
            {
                InnerList.Insert(index, source);
            }

            public bool Contains(TiffTagExtended source)
            {
                return InnerList.Contains(source);
            }
        }

        /// <summary>
        /// Bundles the settings for drawing text on an image: font, text, colour and position, plus
        /// fixed smoothing and anti-aliased quality values shared by all instances.
        /// </summary>
        private class TextParameters : TextFormat
        {
            private const double _smoothingLevel = 20d;
            private const FontQuality Quality = FontQuality.AntiAliased;

            private Font _font = new Font("Verdana", 32f);

            public Font Font
            {
                get { return _font; }
                // Setting a new font disposes the previous one, so a caller must not keep using
                // the old Font after replacing it. Assigning the same instance again disposes the
                // font that is then stored.
                set
                {
                    if (_font != null)
                    {
                        _font.Dispose();
                    }
                    _font = value;
                }
            }

            public static double SmoothingLevel
            {
                get { return _smoothingLevel; }
            }

            public static FontQuality FontQuality
            {
                get { return Quality; }
            }

            public string Text { get; set; } = "mivenia GbR";

            [Description("The color of the text.")]
            public Color Color { get; set; } = Color.Black;

            [Description("The top/left position to place the text.\nThis is ignored is a selection is visible.")]
            public Point Position { get; set; } = Point.Empty;

            /// <summary>
            /// Builds a fresh TextFormat that carries only Alignment, Angle and
            /// InterCharacterSpace, without the font, text, colour or position held here.
            /// </summary>
            public TextFormat GetTextFormat()
            {
                return new TextFormat(Alignment, Angle, InterCharacterSpace);
            }
        }

        /// <summary>
        /// Caches one ToolTip per control name in a static dictionary, so controls that share a
        /// name share a ToolTip, and entries stay until the process ends.
        /// </summary>
        public static class ToolTipHelper
        {
            private static readonly Dictionary<string, ToolTip> Tooltips = new Dictionary<string, ToolTip>();

            /// <summary>
            /// Creates and stores the tooltip on first use, with ShowAlways set.
            /// </summary>
            private static ToolTip GetControlToolTip(string controlName)
            {
                if (Tooltips.ContainsKey(controlName))
                {
                    return Tooltips[controlName];
                }
                var toolTip = new ToolTip { ShowAlways = true };
                Tooltips.Add(controlName, toolTip);
                return toolTip;
            }

            private static ToolTip GetControlToolTip(Control control)
            {
                return GetControlToolTip(control.Name);
            }

            public static void SetTooltip(Control control, string text)
            {
                GetControlToolTip(control).SetToolTip(control, text);
            }

            public static void RemoveTooltip(Control control)
            {
                // RemoveAll clears every tip on the shared ToolTip, so it also removes tips from
                // other controls with the same name. It creates an entry if none existed yet.
                GetControlToolTip(control).RemoveAll();
            }
        }
     
    }
}

/*
 * Handles user actions in the asset lookup dialog: fast video playback, pause and scene jumps, and
 * marking, approving, deleting, duplicating or opening the asset on the selected tab. The selected
 * tab decides which asset is acted on: the picture tab uses _info and the video tab uses
 * _infoVideo. UpdateIds and UpdateMarked rebuild the ID combo boxes from Core queries. They detach
 * the selection handlers through BindEventHandlersToComboboxes first, so refilling never fires
 * TakeIdFromCombo, and attach them again afterwards. Picking a uint entry in any combo passes it
 * to TakeId, and ClearCombos then blanks the text of every other combo.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.video;
using com.mivenia.telvoBex.settingpanel.admin.tools.video.dialogs;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.user;
using com.mivenia.video;

namespace com.mivenia.telvoBex.commondialog
{
  public partial class DlgLookupId : Form
    {
    /// <summary>
    /// Shows the configured fast-play factor and asks for confirmation before playback starts at
    /// that speed.
    /// </summary>
    private void SchnelldurchlaufToolStripMenuItemClick (object sender, EventArgs e)
    {
      using (LogManager.GetTracer (Logger))
      {
        int cbSpeedFactor;
        DialogResult result;
        // An Abort result loops back and reads the factor from configuration again before the
        // prompt reappears, so a setting changed in the meantime is shown. Yes and No both leave
        // the loop.
        do
        {
          cbSpeedFactor = Core.CfgGetInt (User.LoggedOnUser, "mivenia-Classic", "Video", "_cbSpeedFactor");
          result = XMessageBox.Show (this,
            "Der Videofilm wird jetzt schnell abgespielt." + Environment.NewLine + Environment.NewLine + "Zum Abspielen wird der Faktor " + cbSpeedFactor +
            " verwendet." + Environment.NewLine + Environment.NewLine + "Sie können den Faktot über die " + XMessageBox.UserLink ("Einstellungen") +
            " ändern." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Einstellung fortfahren?", "Schneller Vorlauf",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
        } while(result == DialogResult.Abort);

        // No leaves the converter and the playback state unchanged.
        if (result != DialogResult.Yes) return;

        // A factor of 0 becomes 1. For example, a configured 0 gives FastPlayFactor 1. Any other
        // value, negative ones included, is passed on unchanged.
        if (cbSpeedFactor == 0) cbSpeedFactor = 1;

        // The factor is stored on the converter before RunVideo enables the timer.
        _videoConverter.FastPlayFactor = cbSpeedFactor;
        
        RunVideo ();
      }
    }
    /// <summary>
    /// Starts playback by enabling _autoClickTimer, swapping the Run button for Pause and locking
    /// the track bar while the timer runs. ButtonPauseClick reverses these states.
    /// </summary>
    private void RunVideo ()
    {
      using (LogManager.GetTracer (Logger))
      {
        _autoClickTimer.Enabled = true;
        _buttonRun.Visible = false;
        _buttonPause.Visible = true;
        _buttonPause.Enabled = true;
        _trackBar.Enabled = false;
      }
    }
    /// <summary>
    /// Asks for a scene position as a percentage and moves both the track bar and the converter to
    /// it.
    /// </summary>
    private void GeheZuSceneToolStripMenuItemClick (object sender, EventArgs e)
    {
        using (LogManager.GetTracer (Logger))
        {
          var frm = new DlgSelectScene ();
          if (frm.ShowDialog () != DialogResult.OK) return;

          // Scales the percentage onto the track bar range, truncating toward zero. For example,
          // Percent 33.3 with Maximum 100 gives Value 33. A result outside Minimum..Maximum makes
          // the TrackBar assignment throw, so Percent is expected to stay within 0..100.
          _trackBar.Value = (int) (frm.Percent / 100.0 * _trackBar.Maximum);
          // Converts the track bar position back into a presentation timestamp: Value/Maximum is
          // the fraction of the duration, and the duration is divided by VideoTimeBase. For
          // example, 250 of 1000 is 0.25 of DurationInMicroSeconds divided by VideoTimeBase.
          _videoConverter.CurrentPts = (float) ((double) _trackBar.Value / _trackBar.Maximum * _videoConverter.DurationInMicroSeconds / _videoConverter.VideoTimeBase);
          
          // Called only after both the track bar and CurrentPts hold the new position.
          GotoPreviousFrame();
        }
    }

    void ButtonPauseClick (object sender, EventArgs e)
    {
      using (LogManager.GetTracer (Logger))
      {
        // Stops the timer and re-enables the track bar so the user can seek again. _buttonPause is
        // hidden, but its Enabled state is left as it was.
        _autoClickTimer.Enabled = false;
        _buttonRun.Visible = true;
        _buttonPause.Visible = false;
        _trackBar.Enabled = true;
      }
    }

    private void OnBtnCloseLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // DialogResult is set to Cancel before Close, so a caller of ShowDialog receives Cancel.
          DialogResult = DialogResult.Cancel;
          Close ();
        }
      }

      private void ChkIsMarkedCheckedChanged (object sender, EventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // das Bild ist markiert/demarkiert
          if (_tabAssets.SelectedTab == _tabBild && _info != null) Core.MarkAsset (_info.ImageId, _chkIsMarked.Checked);
          // Each of these two lines acts only when its tab is selected and its info object is
          // loaded. Marking issues no Commit here, unlike approval.
          if (_tabAssets.SelectedTab == _tabVideo && _infoVideo != null) Core.MarkAsset (_infoVideo.ImageId, _chkIsMarked.Checked);
          // den Listeninhalt aktualisieren
          if (_chkRestrictIdsToActionsByMe.Checked)
          {
            // The marked list and the demark-all button are refreshed only while the restriction
            // checkbox is checked. The button is shown and enabled only when at least one asset is
            // marked.
            UpdateMarked ();
            var cntMarked = EnumeratorHelper.Count (Core.MarkedAssets);
            _btnDemarkAll.Enabled = _btnDemarkAll.Visible = cntMarked > 0;
          }
        }
      }

      /// <summary>
      /// Approval is committed only when ApproveAsset returns true for the asset of the selected
      /// tab. The tooltips are refreshed in every case.
      /// </summary>
      private void ChkIsApprovedCheckedChanged (object sender, EventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // das Bild ist freigegeben/nicht mehr freigegeben
          if (_tabAssets.SelectedTab == _tabBild && _info != null && Core.ApproveAsset (_info.ImageId, _chkIsApproved.Checked)) Core.Commit ();
          // Same as the picture line above, but for the video tab and _infoVideo.
          if (_tabAssets.SelectedTab == _tabVideo && _infoVideo != null && Core.ApproveAsset (_infoVideo.ImageId, _chkIsApproved.Checked)) Core.Commit ();
          // die Texte aktualisieren
          UpdateTooltips ();
        }
      }

      private void BtnDeleteImageLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // dr starts as No, so if neither the picture tab nor the video tab is selected, the
          // method returns without asking.
          DialogResult dr = DialogResult.No;
          if (_tabAssets.SelectedTab == _tabBild) dr = XMessageBox.Show ("Möchten Sie das Bild unwiderruflich aus der Datenbank löschen?", "Bild löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
          if (_tabAssets.SelectedTab == _tabVideo) dr = XMessageBox.Show ("Möchten Sie das Video unwiderruflich aus der Datenbank löschen?", "Video löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
          if (dr != DialogResult.Yes) return;

          // Any tab other than the video tab falls back to _info. A missing info object ends the
          // method after the confirmation.
          var assetInfo = _tabAssets.SelectedTab == _tabVideo ? _infoVideo : _info;
          if (assetInfo == null) return;

          bool ok = Core.DeleteAsset (assetInfo.ImageId);
          // ResetImage runs only when DeleteAsset reports success. Otherwise the dialog keeps
          // showing the asset.
          if (ok) ResetImage ();
        }
      }

      private void BtnDuplicateImageLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // 0 means no asset is loaded on the selected tab, and the duplicate is then skipped.
          uint assetId = 0;
          if (_tabAssets.SelectedTab == _tabBild && _info != null) assetId = _info.ImageId;
          if (_tabAssets.SelectedTab == _tabVideo && _infoVideo != null) assetId = _infoVideo.ImageId;
          // die ID muss schon angewählt sein
          if (assetId == 0) return;

          uint newId = 0;
          // newId is filled by DuplicateAsset and the copy with that ID is taken and shown here.
          if (Core.DuplicateAsset (assetId, out newId))
          {
            // Both tab branches load the copy through TakeId and then confirm with a tab-specific
            // message.
            if (_tabAssets.SelectedTab == _tabBild)
            {
              // nach dem Duplizieren wird die neue Kopie angezeigt
              TakeId (newId);
              XMessageBox.Show ("Das Bild wurde erfolgreich dupliziert", "Duplizieren");
            }
            if (_tabAssets.SelectedTab == _tabVideo)
            {
              // nach dem Duplizieren wird die neue Kopie angezeigt
              TakeId (newId);
              XMessageBox.Show ("Das Video wurde erfolgreich dupliziert", "Duplizieren");
            }
            // und in der Vorschlagsliste enthalten sein
            UpdateIds (!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
            // The tab handler is called directly with null sender and event arguments to refresh
            // the tab-dependent view.
            OnTabAssetsSelectedIndexChanged (null, null);
          }
          else
          {
            // On failure only the message is shown. The current asset and the lists stay as they
            // were.
            XMessageBox.Show ("Beim Duplizieren kam es zu einem Problem." + Environment.NewLine + "Bitte prüfen Sie die Diagnosedaten und versuchen es erneut.", "Duplizieren");
          }
        }
      }
      /// <summary>
      /// Refills the ID combos with up to 100 IDs per list. allUsers=false with lastChange=false
      /// lists the user's latest imports. false with true lists the user's latest changes. true
      /// with false lists everyone's imports. true with true lists everyone's changes. Callers pass
      /// allUsers as the negated restriction checkbox.
      /// </summary>
      private void UpdateIds (bool allUsers, bool lastChange)
      {
        using (LogManager.GetTracer (Logger))
        {
          // Handlers are detached before clearing so that emptying and refilling the lists does
          // not trigger TakeIdFromCombo.
          BindEventHandlersToComboboxes (false);
          ComboboxHelper.Clear (_cbLastInsertedImages);
          ComboboxHelper.Clear (_cbLastInsertedAudios);
          ComboboxHelper.Clear (_cbLastInsertedVideos);
          ComboboxHelper.Clear (_cbLastInsertedRaws);
          ComboboxHelper.Clear (_cbLastInsertedDocuments);
          ComboboxHelper.Clear (_cbLastInsertedGraphics);
          ComboboxHelper.Clear (_cbLastInsertedOthers);
          // _cbDuplicates is cleared here, but this method only adds the blank entry to it.
          ComboboxHelper.Clear (_cbDuplicates);
          ComboboxHelper.Clear (_cbLastInsertedDsgvo);
          ComboboxHelper.Clear (_cbLastInsertedGeos);

          // The logbook-free listing forces the branch that lists all users' latest imports,
          // whatever the caller passed.
          if (_chkListAllWithoutLogbook.Checked)
          {
            allUsers = true;
            lastChange = false;
          }

          // This branch is reached only when _chkListAllWithoutLogbook is unchecked, so its first
          // query argument is always true here. The user name is uppercased before querying.
          if (!allUsers && !lastChange)
          {
            // neueste Bilder in der Liste darstellen
            foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), false, false, 100)) _cbLastInsertedImages.Items.Add (id);
            // neueste Bilder mit GEO in der Liste darstellen
            foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), true, false, 100))
              _cbLastInsertedGeos.Items.Add (id);
            // neueste Bilder mit DSGVO in der Liste darstellen
            foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), false, true, 100))
              _cbLastInsertedDsgvo.Items.Add (id);
            // neueste Audio-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedAudios (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedAudios.Items.Add (id);
            // neueste Video-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedVideos (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedVideos.Items.Add (id);
            // neueste Raw-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedRaws (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedRaws.Items.Add (id);
            // neueste Office-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedDocuments (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedDocuments.Items.Add (id);
            // neueste Grafik-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedGrafics (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedGraphics.Items.Add (id);
            // neueste Sonderformat-Dateien in der Liste darstellen
            foreach (var id in Core.GetLatestImportedOtherSpecialFiles (!_chkListAllWithoutLogbook.Checked, User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedOthers.Items.Add (id);
          }
          else
          {
            // This branch shows the logged-on user's own latest changes. It is also reached only
            // with the logbook checkbox unchecked.
            if (!allUsers)
            {
              // zuletzt geänderte Bilder in der Liste darstellen
              foreach (var id in Core.GetLatestChangedImages (User.LoggedOnUser.ToUpper (), false, false, 100)) _cbLastInsertedImages.Items.Add (id);
              // zuletzt geänderte Bilder mit GEO in der Liste darstellen
              foreach (var id in Core.GetLatestChangedImages (User.LoggedOnUser.ToUpper (), true, false, 100)) _cbLastInsertedGeos.Items.Add (id);
              // zuletzt geänderte Bilder mit DSGVO in der Liste darstellen
              foreach (var id in Core.GetLatestChangedImages (User.LoggedOnUser.ToUpper (), false, true, 100)) _cbLastInsertedDsgvo.Items.Add (id);
              // zuletzt geänderte Audio-Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedAudios (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedAudios.Items.Add (id);
              // zuletzt geänderte Video-Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedVideos (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedVideos.Items.Add (id);
              // zuletzt geänderte Raw-Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedRaws (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedRaws.Items.Add (id);
              // zuletzt geänderte Office-Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedDocuments (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedDocuments.Items.Add (id);
              // zuletzt geänderte Grafik -Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedGrafics (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedGraphics.Items.Add (id);
              // zuletzt geänderte Sonderformat -Dateien in der Liste darstellen
              foreach (var id in Core.GetLatestChangedOtherSpecialFiles (User.LoggedOnUser.ToUpper (), 100)) _cbLastInsertedOthers.Items.Add (id);
            }
            else
            {
              // For all users a null user name is passed. Only in the imports part of this branch
              // can the logbook checkbox be checked, which makes the first argument false.
              if (!lastChange)
              {
                // neueste Bilder in der Liste darstellen
                foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, null, false, false, 100)) _cbLastInsertedImages.Items.Add (id);
                // neueste Bilder mit GEO in der Liste darstellen
                foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, null, true, false, 100)) _cbLastInsertedGeos.Items.Add (id);
                // neueste Bilder mit DSGVO in der Liste darstellen
                foreach (var id in Core.GetLatestImportedImages (!_chkListAllWithoutLogbook.Checked, null, false, true, 100)) _cbLastInsertedDsgvo.Items.Add (id);
                // neueste Audio-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedAudios (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedAudios.Items.Add (id);
                // neueste Video-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedVideos (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedVideos.Items.Add (id);
                // neueste Raw-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedRaws (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedRaws.Items.Add (id);
                // neueste Office-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedDocuments (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedDocuments.Items.Add (id);
                // neueste Grafik-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedGrafics (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedGraphics.Items.Add (id);
                // neueste Sonderformat-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestImportedOtherSpecialFiles (!_chkListAllWithoutLogbook.Checked, null, 100)) _cbLastInsertedOthers.Items.Add (id);
              }
              else
              {
                // zuletzt geänderte Bilder in der Liste darstellen
                foreach (var id in Core.GetLatestChangedImages (null, false, false, 100)) _cbLastInsertedImages.Items.Add (id);
                // zuletzt geänderte Bilder mit GEO in der Liste darstellen
                foreach (var id in Core.GetLatestChangedImages (null, true, false, 100)) _cbLastInsertedGeos.Items.Add (id);
                // zuletzt geänderte Bilder mit DSGVO in der Liste darstellen
                foreach (var id in Core.GetLatestChangedImages (null, false, true, 100)) _cbLastInsertedDsgvo.Items.Add (id);
                // zuletzt geänderte Audio-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedAudios (null, 100)) _cbLastInsertedAudios.Items.Add (id);
                // zuletzt geänderte Video-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedVideos (null, 100)) _cbLastInsertedVideos.Items.Add (id);
                // zuletzt geänderte Raw-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedRaws (null, 100)) _cbLastInsertedRaws.Items.Add (id);
                // zuletzt geänderte Office-Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedDocuments (null, 100)) _cbLastInsertedDocuments.Items.Add (id);
                // zuletzt geänderte Grafik -Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedGrafics (null, 100)) _cbLastInsertedGraphics.Items.Add (id);
                // zuletzt geänderte Sonderformat -Dateien in der Liste darstellen
                foreach (var id in Core.GetLatestChangedOtherSpecialFiles (null, 100)) _cbLastInsertedOthers.Items.Add (id);
              }
            }
          }

          // Each list ends with a blank entry. TakeIdFromCombo ignores non-uint items, so choosing
          // the blank entry takes no ID and only clears the other combos.
          _cbLastInsertedImages.Items.Add ("");
          _cbLastInsertedAudios.Items.Add ("");
          _cbLastInsertedVideos.Items.Add ("");
          _cbLastInsertedRaws.Items.Add ("");
          _cbLastInsertedDocuments.Items.Add ("");
          _cbLastInsertedGraphics.Items.Add ("");
          _cbLastInsertedOthers.Items.Add ("");
          _cbDuplicates.Items.Add ("");
          _cbLastInsertedDsgvo.Items.Add ("");
          _cbLastInsertedGeos.Items.Add ("");

          // Reattaching also restores the tab SelectedIndexChanged handler that was removed at the
          // start.
          BindEventHandlersToComboboxes (true);

          // UpdateMarked detaches and reattaches the handlers once more on its own.
          UpdateMarked ();
          
          UpdateTooltips ();
        }
      }

      /// <summary>
      /// Rebuilds the marked-assets combo from Core.MarkedAssets plus a blank entry, with the
      /// selection handlers detached while it does so. Unlike its callers, it runs without its own
      /// tracer.
      /// </summary>
      private void UpdateMarked ()
      {
        BindEventHandlersToComboboxes (false);

        ComboboxHelper.Clear (_cbMarked);

        foreach (var id in Core.MarkedAssets) _cbMarked.Items.Add (id);
        _cbMarked.Items.Add ("");

        BindEventHandlersToComboboxes (true);
      }

      /// <summary>
      /// Shows the marked label and combo only while IDs are restricted to the user's own actions,
      /// then rebuilds the lists.
      /// </summary>
      private void ChkRestrictIdsToActionsByMeCheckedChanged (object sender, EventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          var cntMarked = EnumeratorHelper.Count (Core.MarkedAssets);
          _lblMarkiert.Visible = _cbMarked.Visible = _chkRestrictIdsToActionsByMe.Checked;
          // Example: restricted with 0 marked assets leaves the button hidden and disabled.
          // Unrestricted always hides it, because the label is hidden then.
          _btnDemarkAll.Enabled = _btnDemarkAll.Visible = _lblMarkiert.Visible && cntMarked > 0;

          UpdateIds (!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
        }
      }

      private void RdLastChangeCheckedChanged (object sender, EventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          UpdateIds (!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
        }
      }

      /// <summary>
      /// Shared SelectedIndexChanged handler for every ID combo: takes the selected ID and clears
      /// the others.
      /// </summary>
      private void TakeIdFromCombo (object sender, EventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          // Any sender that is not a ComboBox is ignored.
          if (!(sender is ComboBox)) return;

          uint id;
          object oid = ((ComboBox) sender).SelectedItem;
      
          // Only boxed uint items are taken. The blank string entry and a null selection skip
          // TakeId.
          if (oid is uint)
          {
            id = (uint) oid;
            TakeId (id);
          }
      
          // The other combos are cleared even when no ID was taken, and the sender keeps its own
          // text.
          ClearCombos (sender);
        }
      }
      
      /// <summary>
      /// With bind=true each handler is removed before it is added, so repeated calls leave exactly
      /// one subscription per event. bind=false only removes them. The tab SelectedIndexChanged
      /// handler is handled together with the combos.
      /// </summary>
      private void BindEventHandlersToComboboxes (bool bind = true)
      {
        using (LogManager.GetTracer (Logger))
        {
          if (bind)
          {
            // Removing first makes the following additions idempotent, because removing a handler
            // that is not subscribed is a no-op.
            _tabAssets.SelectedIndexChanged   -= OnTabAssetsSelectedIndexChanged;
                _cbLastInsertedImages.SelectedIndexChanged -= TakeIdFromCombo;
                _cbLastInsertedVideos.SelectedIndexChanged -= TakeIdFromCombo;
                _cbLastInsertedAudios.SelectedIndexChanged -= TakeIdFromCombo;
            _cbLastInsertedDocuments.SelectedIndexChanged -= TakeIdFromCombo;
             _cbLastInsertedGraphics.SelectedIndexChanged -= TakeIdFromCombo;
                 _cbLastInsertedRaws.SelectedIndexChanged -= TakeIdFromCombo;
               _cbLastInsertedOthers.SelectedIndexChanged -= TakeIdFromCombo;
                       _cbDuplicates.SelectedIndexChanged -= TakeIdFromCombo;
             _cbLastInsertedDsgvo.SelectedIndexChanged -= TakeIdFromCombo;
              _cbLastInsertedGeos.SelectedIndexChanged -= TakeIdFromCombo;
                _cbMarked.SelectedIndexChanged -= TakeIdFromCombo;
            _tabAssets.SelectedIndexChanged   += OnTabAssetsSelectedIndexChanged;
                _cbMarked.SelectedIndexChanged += TakeIdFromCombo;
                _cbLastInsertedImages.SelectedIndexChanged += TakeIdFromCombo;
                _cbLastInsertedVideos.SelectedIndexChanged += TakeIdFromCombo;
                _cbLastInsertedAudios.SelectedIndexChanged += TakeIdFromCombo;
            _cbLastInsertedDocuments.SelectedIndexChanged += TakeIdFromCombo;
             _cbLastInsertedGraphics.SelectedIndexChanged += TakeIdFromCombo;
                 _cbLastInsertedRaws.SelectedIndexChanged += TakeIdFromCombo;
               _cbLastInsertedOthers.SelectedIndexChanged += TakeIdFromCombo;
                       _cbDuplicates.SelectedIndexChanged += TakeIdFromCombo;
             _cbLastInsertedDsgvo.SelectedIndexChanged += TakeIdFromCombo;
              _cbLastInsertedGeos.SelectedIndexChanged += TakeIdFromCombo;
          }
          else
          {
            // Detaching here matches the attach branch, including the tab handler.
            _tabAssets.SelectedIndexChanged   -= OnTabAssetsSelectedIndexChanged;
                _cbLastInsertedImages.SelectedIndexChanged -= TakeIdFromCombo;
                _cbLastInsertedVideos.SelectedIndexChanged -= TakeIdFromCombo;
                _cbLastInsertedAudios.SelectedIndexChanged -= TakeIdFromCombo;
            _cbLastInsertedDocuments.SelectedIndexChanged -= TakeIdFromCombo;
             _cbLastInsertedGraphics.SelectedIndexChanged -= TakeIdFromCombo;
                 _cbLastInsertedRaws.SelectedIndexChanged -= TakeIdFromCombo;
               _cbLastInsertedOthers.SelectedIndexChanged -= TakeIdFromCombo;
                       _cbDuplicates.SelectedIndexChanged -= TakeIdFromCombo;
             _cbLastInsertedDsgvo.SelectedIndexChanged -= TakeIdFromCombo;
              _cbLastInsertedGeos.SelectedIndexChanged -= TakeIdFromCombo;
            _cbMarked.SelectedIndexChanged -= TakeIdFromCombo;
          }
        }
      }

      /// <summary>
      /// Blanks the text of every ID combo except the sender. A null sender blanks all of them,
      /// because null equals no combo.
      /// </summary>
      private void ClearCombos (object sender = null)
      {
        using (LogManager.GetTracer (Logger))
        {
          // Handlers are detached so that setting Text cannot fire TakeIdFromCombo recursively.
          BindEventHandlersToComboboxes (false);
          if (sender != _cbLastInsertedImages) _cbLastInsertedImages.Text = "";
          if (sender != _cbLastInsertedVideos) _cbLastInsertedVideos.Text = "";
          if (sender != _cbLastInsertedAudios) _cbLastInsertedAudios.Text = "";
          if (sender != _cbLastInsertedDocuments) _cbLastInsertedDocuments.Text = "";
          if (sender != _cbLastInsertedGraphics) _cbLastInsertedGraphics.Text = "";
          if (sender != _cbLastInsertedRaws) _cbLastInsertedRaws.Text = "";
          if (sender != _cbLastInsertedOthers) _cbLastInsertedOthers.Text = "";
          if (sender != _cbDuplicates) _cbDuplicates.Text = "";
          if (sender != _cbLastInsertedDsgvo) _cbLastInsertedDsgvo.Text = "";
          if (sender != _cbLastInsertedGeos) _cbLastInsertedGeos.Text = "";
          if (sender != _cbMarked) _cbMarked.Text = "";
          BindEventHandlersToComboboxes (true);
        }
      }

      /// <summary>
      /// Opens the current asset externally. Pictures open from the cache with a configured editor
      /// or viewer, and videos open in the player from _currentVideoFileName.
      /// </summary>
      private void ShowInEditor ()
      {
        using (LogManager.GetTracer (Logger))
        {
          if (_tabAssets.SelectedTab == _tabBild)
          {
            if (_info == null) return;
            
            // Special formats use the viewer configured for their extension, and ordinary pictures
            // use the editor configured for theirs.
            if (_info.IsSpecial) // Sonderformat muss mit dem angegebenen EditorViewer angezeigt werden
            {
              // Nothing starts unless the configured viewer file exists and the asset can be found
              // in the cache directory. The two checks run in that order, and no message is shown
              // when one fails.
              string editorViewerPath  = DlgOptionClassicSonderformate.Instanz.GetPathOfViewerForSonderformatExtension (_info.FileExtension);
              string cacheFilePath;
              // Pfad der EditorViewer-Anwendung vorhanden und Sonderformat ist noch im Cache vorhanden
              if (File.Exists (editorViewerPath) && Core.GetAssetInCacheDirectory (_info.ImageId, out cacheFilePath)) System.Diagnostics.Process.Start (editorViewerPath, cacheFilePath);
            }
            else // das Bild muss mit dem angegebenen Editor angezeigt werden
            {
              // Same as the special-format case: the editor must exist and the cached file must be
              // found, otherwise nothing happens.
              string editorPath   = DlgOptionClassicPfade.Instanz.GetPathOfEditorForExtension (_info.FileExtension);
              string cacheFilePath;
              // Pfad zur Editor-Anwendung vorhanden und Bild ist noch im Cache vorhanden
              if (File.Exists (editorPath) && Core.GetAssetInCacheDirectory (_info.ImageId, out cacheFilePath)) System.Diagnostics.Process.Start (editorPath, cacheFilePath);
            }
          }
          
          // For the video tab the player is started with the current video file name, without
          // checking whether it exists.
          if (_tabAssets.SelectedTab == _tabVideo) Core.StartProcessPlayer (_currentVideoFileName);
        }
      }
      
      private void BtnShowInEditorLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
      {
        using (LogManager.GetTracer (Logger))
        {
          ShowInEditor ();
        }
      }
    }
}

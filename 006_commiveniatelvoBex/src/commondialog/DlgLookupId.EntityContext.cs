/*
 * Handles two jobs for the lookup dialog: stepping through a loaded video frame by frame, and
 * looking up an entity by numeric ID to show its name and usage. For video, each navigation method
 * asks _videoConverter to decode or seek, then DrawCurrentFrame pushes the new position into the
 * time label, the trackbar and the preview image. WorkerThreadCompleted finishes a background
 * open, setting up navigation on success or closing the video on failure. For lookup,
 * UpdateEntitaetsResult parses the ID, picks a Core lookup by the combobox text to fill
 * _lblResult, then calls a Show…Context method that builds _txtContext. The context methods return
 * early when _lblResult is empty, so the lookup must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.video;
using com.mivenia.video;

namespace com.mivenia.telvoBex.commondialog
{
  public partial class DlgLookupId : Form
  {
    /// <summary>
    /// Steps one frame forward. When DecodeNext reports false, nothing is redrawn and no button
    /// changes. After a step there is a frame behind the current one, so previous, first and trim
    /// are enabled. Exceptions are logged and swallowed, so a failed decode leaves the display as
    /// it was.
    /// </summary>
    private void GotoNextFrame()
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (!_videoConverter.DecodeNext())
            return;
          DrawCurrentFrame();
          EnablePreviousFirstAndTrim(true);
        }
        catch (Exception ex)
        {
          var text = $"Problem bei GotoNextFrame: {ex.Message}";
          Logger.Error((object) text);
        }
      }
    }

    private void GotoPreviousFrame()
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (!_videoConverter.DecodePrevious())
            return;
          DrawCurrentFrame();
          // After stepping back there is again a frame ahead, so Next is re-enabled, but only
          // while VideoFile has a Length above zero.
          _buttonNextFrame.Enabled = _videoConverter.VideoFile.Length > 0;
          EnablePreviousFirstAndTrim(true);
        }
        catch (Exception ex)
        {
          var text = $"Problem bei GotoPreviousFrame: {ex.Message}";
          Logger.Error((object) text);
        }
      }
    }

    /// <summary>
    /// Jumps to the end by setting the trackbar to Maximum - 1 and passing control to
    /// TrackBarScrolled before drawing. For example, Maximum 1000 gives Value 999. Next is then
    /// disabled, and previous and first depend on VideoFile having a nonzero Length.
    /// </summary>
    private void GotoLastFrame()
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          _trackBar.Value = _trackBar.Maximum - 1;
          TrackBarScrolled();
          DrawCurrentFrame();
          _buttonNextFrame.Enabled = false;
          buttonPreviousFrame.Enabled = buttonFirstFrame.Enabled = _videoConverter.VideoFile.Length > 0;
        }
        catch (Exception ex)
        {
          var text = $"Problem bei GotoLastFrame: {ex.Message}";
          Logger.Error((object) text);
        }
      }
    }

    /// <summary>
    /// Copies the converter's position into _currentPositionInMicroseconds and the time label, then
    /// maps it onto the trackbar scale. _changingCurrentPosition stops a nested call from
    /// recomputing the trackbar while this one is setting it. A duration of zero or less skips the
    /// mapping, which avoids dividing by zero. The picture box and Refresh run in every case, so
    /// the image updates even when the trackbar is left alone.
    /// </summary>
    private void DrawCurrentFrame()
    {
      using (LogManager.GetTracer(Logger))
      {
        _currentPositionInMicroseconds = _videoConverter.CurrentPositionInMicroSeconds;
        labelCurrentTime.Text = _videoConverter.CurrentPosition;
        if (!_changingCurrentPosition && _videoConverter.DurationInMicroSeconds > 0.0)
        {
          _changingCurrentPosition = true;
          try
          {
            // Scales position by duration to the trackbar range. For example, Maximum 1000,
            // position 2,500,000 µs and duration 10,000,000 µs give round(1000 × 0.25) = 250. A
            // position past the duration would round above Maximum, which the next line clamps. A
            // value below the trackbar minimum makes TrackBar.Value throw
            // ArgumentOutOfRangeException, which the catch logs.
            var num = (int) Math.Round(_trackBar.Maximum *
                                       (double) _currentPositionInMicroseconds /
                                       _videoConverter.DurationInMicroSeconds);
            if (num > _trackBar.Maximum)
              num = _trackBar.Maximum;
            _trackBar.Value = num;
          }
          catch (Exception ex)
          {
            var text = $"Problem bei DrawCurrentFrame: {ex.Message}";
            Logger.Error((object) text);
          }
          finally
          {
            // Runs in finally, so _lastTrackbarPosition matches whatever Value the trackbar really
            // holds, even if the assignment threw. The guard is also always released, so later
            // draws can move the trackbar again.
            _lastTrackbarPosition = _trackBar.Value;
            _changingCurrentPosition = false;
          }
        }

        pictureBoxPreview.Image = _videoConverter.CurrentVideoScreenshot;
        Refresh();
      }
    }

    /// <summary>
    /// Shows the time matching the trackbar value, using the value's fraction of Maximum, without
    /// decoding a frame.
    /// </summary>
    private void TrackBarValueChanged(object sender, EventArgs e) =>
      labelCurrentTime.Text = _videoConverter.GetVideoPositionForTrackbarValue(_trackBar.Value, _trackBar.Maximum);

    /// <summary>
    /// Completion handler of the BackgroundWorker that opens the video. Only _firstDecodedState
    /// decides success; e.Error and e.Cancelled are not read. Suspension ends first so the UI is
    /// live before controls are enabled.
    /// </summary>
    private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        Suspender.EndSuspension();
        _tsVideoID.Enabled = true;
        if (_firstDecodedState)
        {
          // The start frame is set before DrawCurrentFrame, so the first image drawn is the start
          // frame. The trackbar is rebuilt and its Enabled state is then taken from
          // TrackingEnabled, which overrides any state set earlier.
          _videoConverter.SetStartFrame();
          EnableButtonsForNavigation(true);
          DrawCurrentFrame();
          SetupTrackBar(false);
          FileGiven = _currentVideoFileName;
          _trackBar.Enabled = _videoConverter.TrackingEnabled;
          ShowVideoDetails();
          _gridVideoDetails.Visible = true;
        }
        else
        {
          var caption = string.Format("Die Videodatei '{0}' konnte nicht geöffnet werden, vermutlich ist sie beschädigt.",
            _currentVideoFileName);
          Logger.Error((object) caption);
          // CloseVideo returns early when _currentVideoFileName is empty, so the preview image is
          // cleared on the next line as well, to cover that case.
          CloseVideo();
          pictureBoxPreview.Image = null;
          XMessageBox.Show(this, caption, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
        }
      }
    }

    /// <summary>
    /// Toggles only the five frame-navigation buttons. The ID field, trim and trackbar are handled
    /// by EnableButtonsForOperations.
    /// </summary>
    private void EnableButtonsForNavigation(bool b)
    {
      using (LogManager.GetTracer(Logger))
      {
        buttonFirstFrame.Enabled = b;
        _buttonLastFrame.Enabled = b;
        _buttonNextFrame.Enabled = b;
        _buttonRun.Enabled = b;
        buttonPreviousFrame.Enabled = b;
      }
    }

    /// <summary>
    /// The controls group is disabled on every call, even with no video open. The remaining reset
    /// runs only when a file name is set. Clearing the name makes a second call do nothing beyond
    /// disabling the group.
    /// </summary>
    private void CloseVideo()
    {
      using (LogManager.GetTracer(Logger))
      {
        _grpVideoControls.Enabled = false;
        if (string.IsNullOrEmpty(_currentVideoFileName))
          return;
        SetVideoId("Video-ID: ");
        _currentVideoFileName = string.Empty;
        EnableButtonsForNavigation(false);
        EnableButtonsForOperations(false);
        _trackBar.Enabled = false;
        pictureBoxPreview.Image = null;
        // SetupTrackBar(true) is the closing path, while WorkerThreadCompleted calls it with false
        // after a successful open.
        SetupTrackBar(true);
      }
    }

    /// <summary>
    /// Broader than EnableButtonsForNavigation. It also toggles _tsVideoID, trim (through
    /// EnablePreviousFirstAndTrim) and the trackbar. First-frame is covered inside
    /// EnablePreviousFirstAndTrim rather than here.
    /// </summary>
    private void EnableButtonsForOperations(bool operationsAllowed)
    {
      using (LogManager.GetTracer(Logger))
      {
        _tsVideoID.Enabled = operationsAllowed;
        EnablePreviousFirstAndTrim(operationsAllowed);
        _buttonLastFrame.Enabled = operationsAllowed;
        _buttonNextFrame.Enabled = operationsAllowed;
        _buttonRun.Enabled = operationsAllowed;
        _trackBar.Enabled = operationsAllowed;
      }
    }

    /// <summary>
    /// KeyPress filter. Setting Handled drops the character, so only digits and control keys such
    /// as Backspace reach the box. UpdateEntitaetsResult still checks with uint.TryParse, since
    /// text can arrive without KeyPress, for example by pasting.
    /// </summary>
    private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
          return;
        e.Handled = true;
      }
    }

    private void BtnCheckEntitaetClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
        UpdateEntitaetsResult();
    }

    /// <summary>
    /// Hides every entity-specific link and clears the context before each lookup, so controls
    /// shown for one entity type don't linger for another. Each case calls a Core lookup that fills
    /// _lblResult before its Show…Context method, because those methods stop when _lblResult is
    /// empty. For example, "42" with Person selected looks up person 42, builds its context, and
    /// shows the toggle-name and delete links.
    /// </summary>
    private void UpdateEntitaetsResult()
    {
      using (LogManager.GetTracer(Logger))
      {
        _lblTogglePersonName.Visible = false;
        _lblDeletePerson.Visible = false;
        _lblEditSpecialFormat.Visible = false;
        _lblEditMarke.Visible = false;
        _txtContext.Text = string.Empty;
        _txtHinweisEntitaetId.Visible = false;
        _llDeleteDsgvo.Visible = false;
        // Empty text, letters, a minus sign, or values above uint.MaxValue fail here. No lookup
        // runs and _lblResult keeps its previous text. Only the DSGVO agreement type still shows
        // its invalid-ID list.
        if (!uint.TryParse(_txtCheckId.Text, out var id))
        {
          if (_cbCheckEntitaet.Text == DsgvoAgreement)
            ShowInvalidAgreements();
        }
        else
        {
          _lblInvalid.Visible = false;
          _cbInvalidIDs.Visible = false;
          // Matches on the combobox display text. Text that fits no case leaves _lblResult
          // unchanged, but the hint and tooltips below are still updated.
          switch (_cbCheckEntitaet.Text)
          {
            case Schlagwort:
              _lblResult.Text = Core.KeywordForId(id);
              ShowKeywordContext(id);
              break;
            case Ort:
              _lblResult.Text = Core.LocationForId(id);
              ShowLocationContext(id);
              break;
            case Kategorie:
              _lblResult.Text = Core.CategoryForId(id);
              ShowCategoryContext(id);
              break;
            case Person:
              _lblResult.Text = Core.PersonForId(id, false);
              ShowPersonContext(id);
              _lblTogglePersonName.Visible = true;
              _lblDeletePerson.Visible = true;
              break;
            case ClassicUser:
              _lblResult.Text = Core.UserForId(id);
              ShowClassicuserContext(id);
              break;
            case WebUser:
              _lblResult.Text = Core.WebUserForId(id);
              ShowWebuserContext(id);
              break;
            case DsgvoUrheber:
              _lblResult.Text = Core.UrheberForId(id);
              ShowUrheberContext(id);
              break;
            case DsgvoAgreement:
              var dsgvoAgreement = Core.DsgvoAgreement.GetDsgvoAgreement(id);
              // An unknown agreement ID clears both result fields and returns. That skips the hint
              // and the tooltip update at the end of the method.
              if (dsgvoAgreement == null)
              {
                _lblResult.Text = _txtContext.Text = string.Empty;
                return;
              }

              _lblResult.Text = "DSGVO Einverständnis " + id;
              ShowAgreementContext(id);
              // The delete link shows only for an agreement whose IsUsable is false.
              _llDeleteDsgvo.Visible = !dsgvoAgreement.IsUsable;
              // Brings back the invalid-ID list that was hidden above for every valid ID.
              ShowInvalidAgreements();
              break;
            case KameraMarke:
              _lblResult.Text = Core.MarkeForId(id);
              ShowKameramarkeContext(id);
              _lblEditMarke.Visible = true;
              break;
            case Sichtbarkeitsgruppe:
              _lblResult.Text = Core.VisibilityGroupForId(id);
              ShowVisibilityGroupContext(id);
              break;
            case Sonderformat:
              _lblResult.Text = Core.GetSpecialFormatDescriptionForId(id);
              ShowSpecialFormatContext(id);
              _lblEditSpecialFormat.Visible = true;
              break;
          }

          _txtHinweisEntitaetId.Visible = true;
          UpdateTooltips();
        }
      }
    }

    /// <summary>
    /// Shows the invalid-agreement list only when Core reports some. The combobox is filled only
    /// while it is empty, so later calls just toggle visibility and don't reload it. The selection
    /// handler is detached while clearing and adding, so filling can't trigger a lookup part-way
    /// through.
    /// </summary>
    private void ShowInvalidAgreements()
    {
      using (LogManager.GetTracer(Logger))
      {
        var hasInvalidIds = Core.HasInvalidAgreements;
        _lblInvalid.Visible = hasInvalidIds;
        _cbInvalidIDs.Visible = hasInvalidIds;
        if (!hasInvalidIds || _cbInvalidIDs.Items.Count != 0)
          return;
        _cbInvalidIDs.SelectedIndexChanged -= CbInvalidIdIndexChanged;
        ComboboxHelper.Clear(_cbInvalidIDs);
        foreach (var invalidAgreement in Core.DsgvoInValidAgreements)
          _cbInvalidIDs.Items.Add(invalidAgreement);
        _cbInvalidIDs.SelectedIndexChanged += CbInvalidIdIndexChanged;
      }
    }

    /// <summary>
    /// Choosing an invalid ID copies it into the ID box and repeats the lookup. The list is already
    /// filled at that point, so ShowInvalidAgreements doesn't rebuild it during this re-entry.
    /// </summary>
    private void CbInvalidIdIndexChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _txtCheckId.Text = _cbInvalidIDs.Text;
        UpdateEntitaetsResult();
      }
    }

    /// <summary>
    /// Builds the camera-brand context: the brand name, its models, and up to ten assets. For
    /// example, a count of 25 lists ten assets followed by ", ...", while a count of exactly 10
    /// lists all ten with no ellipsis. With no assets it stops after the model line.
    /// </summary>
    private void ShowKameramarkeContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var text = Core.MarkeForId(id);
        if (string.IsNullOrEmpty(text))
          return;
        _txtContext.Text = string.Format("Kamera Marke: {0}", text);
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- Modelle zur Marke: {0} ", EnumeratorHelper.Join(Core.GetModelleForMarke(text), false, 0));
        var num = Core.CountMarkenAssets(id);
        // num is a uint, so "<= 0U" is true only for zero.
        if (num <= 0U)
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- {0} Bilder aufgenommen mit der Marke: {1} {2}", num, EnumeratorHelper.Join(Core.AssetsWithMarke(id, 10), false, 0), num > 10U ? ", ..." : string.Empty);
      }
    }

    /// <summary>
    /// Lists the agreements and assets tied to an originator. The asset line comes after the return
    /// at zero agreements, so it appears only when at least one agreement exists. Each list is
    /// capped at ten entries, with ", ..." when the count exceeds ten.
    /// </summary>
    private void ShowUrheberContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var text = Core.UrheberForId(id);
        if (string.IsNullOrEmpty(text))
          return;
        _txtContext.Text = string.Format("Urheber von DSGVO Einverständniserklärungen: {0}", (object) text);
        _txtContext.Text += Environment.NewLine;
        var agreements = Core.CountAgreementsForUrheber(id);
        if (agreements <= 0U)
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- zugeordnet zu {0} DSGVO Einverständniserklärungen: {1} {2}",
          agreements, EnumeratorHelper.Join(Core.GetAgreementsForUrheber(id, 10), false, 0), agreements > 10U ? ", ..." : string.Empty);
        _txtContext.Text += Environment.NewLine;
        var assets = Core.CountAssetsForUrheber(id);
        _txtContext.Text +=
          string.Format("- zugeordnet zu {0} Assets: {1} {2}", assets, EnumeratorHelper.Join(Core.GetAssetsForUrheber(id, 10), false, 0),
            assets > 10U ? ", ..." : string.Empty);
      }
    }

    /// <summary>
    /// Shows the agreement's Details text as the whole context. The agreement is used without a
    /// null check, so callers must first confirm that it exists, as UpdateEntitaetsResult does.
    /// </summary>
    private void ShowAgreementContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var dsgvoAgreement = Core.DsgvoAgreement.GetDsgvoAgreement(id);
        _txtContext.Text = dsgvoAgreement.Details;
      }
    }

    /// <summary>
    /// Builds keyword usage in three sections, each written only when its count is above zero:
    /// assigned assets (up to ten), outgoing links and incoming links. Under each link count, a
    /// sub-line for keywords, categories, locations or persons appears only when that query returns
    /// something. A link count can therefore appear with no sub-lines under it.
    /// </summary>
    private void ShowKeywordContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var text = Core.KeywordForId(id);
        if (string.IsNullOrEmpty(text))
          return;
        _txtContext.Text = string.Format("Schlagwort: {0}", (object) text);
        _txtContext.Text += Environment.NewLine;
        var num1 = Core.CountKeywordAssets(id);
        if (num1 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text +=
            string.Format("- zugeordnet zu {0} Assets: {1} {2}", num1, EnumeratorHelper.Join(Core.AssetsWithKeyword(id, 10), false, 0),
              num1 > 10U ? ", ..." : string.Empty);
        }

        var num2 = Core.CountKeywordOutLinks(id);
        if (num2 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("ausgehende Links: {0}", num2);
          // Each linked-entity query runs twice, once for Any and once for Join, so every shown
          // sub-line costs two Core calls.
          if (EnumeratorHelper.Any(Core.GetKeywordKeywordsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetKeywordKeywordsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetKeywordCategoriesLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetKeywordCategoriesLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetKeywordLocationsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetKeywordLocationsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetKeywordPersonsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetKeywordPersonsLinkedOut(id), false, 0));
          }
        }

        // An incoming count of zero returns here, so everything after it applies only to keywords
        // that other entities link to.
        var num3 = Core.CountKeywordInLinks(id);
        if (num3 <= 0U)
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("eingehende Links: {0}", num3);
        if (EnumeratorHelper.Any(Core.GetKeywordKeywordsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetKeywordKeywordsLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetKeywordCategoriesLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetKeywordCategoriesLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetKeywordLocationsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetKeywordLocationsLinkedIn(id), false, 0));
        }

        if (!EnumeratorHelper.Any(Core.GetKeywordPersonsLinkedIn(id)))
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetKeywordPersonsLinkedIn(id), false, 0));
      }
    }

    /// <summary>
    /// Same layout as ShowKeywordContext, fed by the category queries: the name, up to ten assigned
    /// assets with ", ..." above ten, then outgoing and incoming link sections, each only when its
    /// count is above zero.
    /// </summary>
    private void ShowCategoryContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var text = Core.CategoryForId(id);
        if (string.IsNullOrEmpty(text))
          return;
        _txtContext.Text = string.Format("Kategorie: {0}", (object) text);
        _txtContext.Text += Environment.NewLine;
        var num1 = Core.CountCategoryAssets(id);
        if (num1 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text +=
            string.Format("- zugeordnet zu {0} Assets: {1} {2}", num1, EnumeratorHelper.Join(Core.AssetsWithCategory(id, 10), false, 0),
              num1 > 10U ? ", ..." : string.Empty);
        }

        var num2 = Core.CountCategoryOutLinks(id);
        if (num2 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("ausgehende Links: {0}", num2);
          if (EnumeratorHelper.Any(Core.GetCategoryKeywordsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetCategoryKeywordsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetCategoryCategoriesLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetCategoryCategoriesLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetCategoryLocationsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetCategoryLocationsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetCategoryPersonsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetCategoryPersonsLinkedOut(id), false, 0));
          }
        }

        // Returning at zero incoming links ends the text after the outgoing section.
        var num3 = Core.CountCategoryInLinks(id);
        if (num3 <= 0U)
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("eingehende Links: {0}", num3);
        if (EnumeratorHelper.Any(Core.GetCategoryKeywordsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetCategoryKeywordsLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetCategoryCategoriesLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetCategoryCategoriesLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetCategoryLocationsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetCategoryLocationsLinkedIn(id), false, 0));
        }

        if (!EnumeratorHelper.Any(Core.GetCategoryPersonsLinkedIn(id)))
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetCategoryPersonsLinkedIn(id), false, 0));
      }
    }

    /// <summary>
    /// Same layout as the keyword and category contexts, using the location queries. Outgoing and
    /// incoming sections appear only for nonzero counts, and each sub-list appears only when its
    /// query returns something.
    /// </summary>
    private void ShowLocationContext(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_lblResult.Text))
          return;
        var text = Core.LocationForId(id);
        if (string.IsNullOrEmpty(text))
          return;
        _txtContext.Text = string.Format("Ort: {0}", text);
        _txtContext.Text += Environment.NewLine;
        var num1 = Core.CountLocationAssets(id);
        if (num1 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text +=
            string.Format("- zugeordnet zu {0} Assets: {1} {2}", num1, EnumeratorHelper.Join(Core.AssetsWithLocation(id, 10), false, 0),
              num1 > 10U ? ", ..." : string.Empty);
        }

        var num2 = Core.CountLocationOutLinks(id);
        if (num2 > 0U)
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("ausgehende Links: {0}", num2);
          if (EnumeratorHelper.Any(Core.GetLocationKeywordsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetLocationKeywordsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetLocationCategoriesLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetLocationCategoriesLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetLocationLocationsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetLocationLocationsLinkedOut(id), false, 0));
          }

          if (EnumeratorHelper.Any(Core.GetLocationPersonsLinkedOut(id)))
          {
            _txtContext.Text += Environment.NewLine;
            _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetLocationPersonsLinkedOut(id), false, 0));
          }
        }

        // Returning at zero incoming links ends the text after the outgoing section.
        var num3 = Core.CountLocationInLinks(id);
        if (num3 <= 0U)
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("eingehende Links: {0}", num3);
        if (EnumeratorHelper.Any(Core.GetLocationKeywordsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetLocationKeywordsLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetLocationCategoriesLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetLocationCategoriesLinkedIn(id), false, 0));
        }

        if (EnumeratorHelper.Any(Core.GetLocationLocationsLinkedIn(id)))
        {
          _txtContext.Text += Environment.NewLine;
          _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetLocationLocationsLinkedIn(id), false, 0));
        }

        if (!EnumeratorHelper.Any(Core.GetLocationPersonsLinkedIn(id)))
          return;
        _txtContext.Text += Environment.NewLine;
        _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetLocationPersonsLinkedIn(id), false, 0));
      }
    }
  }
}

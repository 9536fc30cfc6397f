/*
 * Sets up and drives the consent-declaration dialog for one image. InitForImageId checks that the
 * component is activated and that the image exists with pictured persons, then resets the
 * per-image state, sorts the image's persons into relevant and irrelevant lists, loads the image's
 * agreement ids and shows the first one. ReadAgreement fetches one agreement from Core, asks the
 * user to resolve agreements whose person is not relevant, and writes the values into the form
 * with change handlers detached. Static helpers check the storage folder, derive the license flag
 * from the agreement count and edition, and copy a stored PDF into a folder under its display
 * name. Drag and drop accepts one PDF file while the open-form button is enabled, and keyboard
 * shortcuts move between agreements.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.licenses;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
  public partial class DlgDatenschutzdialog
  {
    #region Initializing + HandleClicks

    /// <summary>
    /// Rebuilds the dialog for _currentImageId. Each early return leaves the data group disabled
    /// and sets Description to the reason. Only the full path re-enables the group, fills the
    /// person lists, loads the agreements and ends by rebinding the change handlers.
    /// </summary>
    private void InitForImageId()
    {
      using (LogManager.GetTracer(Logger))
      {
        // When the component is off, the ID inputs and the new-document button are hidden and the
        // per-image state is left untouched.
        if (!options.DlgOptionClassicDsgvo.Instanz.IsActivated)
        {
          Description = "Datenschutzkomponente verwenden ist derzeit nicht aktiviert." + Environment.NewLine +
                        "Bitte Aktivieren Sie die Komponente in den Einstellungen und versuchen es erneut.";
          _groupData.Enabled = false;
          _tsBildID.Enabled = false;
          _tsCurrentID.Enabled = false;
          _tsBildID.Visible = false;
          _tsCurrentID.Visible = false;
          _btnNewDocument.Visible = false;
          return;
        }
        else
        {
          _btnNewDocument.Visible = true;
          _tsBildID.Visible = true;
          _tsCurrentID.Visible = true;
          _tsBildID.Enabled = true;
          _tsCurrentID.Enabled = true;
        }

        // Id 0 means no image was given. Unlike the other early returns, this path also clears
        // every per-image list and counter, so nothing from a previous image stays behind.
        if (_currentImageId == 0)
        {
          Description = "Es wurde keine Bild ID angegeben." + Environment.NewLine +
                        "Bitte geben Sie eine andere ID ein und versuchen es erneut.";
          _groupData.Enabled = false;
          _currentAgreementId = 0;
          _currentAgreementIndex = 0;
          _countAgreementsForCurrentImage = 0;
          _personenNamenFehlenderEinverstaendniserklaerungen = "";
          _comment = "";
          _lstPersonenOhneEve.Clear();
          _lstBetroffenePersonenMarkierteBilder.Clear();
          _lstUrheber.Clear();
          _lstMissingInput.Clear();
          _lstBetroffenePersonen.Clear();
          _lstIrrelevantePersonen.Clear();
          _currentEveIdsOfImage.Clear();
          _mapPersonToAgreement.Clear();
          return;
        }
        else
        {
          // A missing asset, like an image without pictured persons below, returns with the
          // previous image's lists and counters unchanged; only the data group is disabled.
          if (!Core.CheckAssetExists(_currentImageId, false)) {
            Description = "Zur eingegebenen Bild-ID wurde kein Bild gefunden." + Environment.NewLine +
                          "Bitte geben Sie eine andere ID ein und versuchen es erneut.";
            _groupData.Enabled = false;
            return;
          }

          // Counts the pictured person names of the image. Zero means there is nobody who could
          // hold an agreement, so there is nothing to edit.
          if (EnumeratorHelper.Count(Core.GetImageInformation(_currentImageId).PicturedPersonNames) == 0)
          {

            Description = "Zur eingegebenen Bild-ID wurden keine zugeordnete Personen gefunden." +
                          Environment.NewLine +
                          "Bitte geben Sie eine andere ID ein und versuchen es erneut.";
            _groupData.Enabled = false;
            return;
          }
        }
        Header = "Einverständniserklärungen";
        Description = "Pflegen Sie die Einverständniserklärung(en) zum Bild mit ID " + _currentImageId.ToString();
        _groupData.Enabled = true;
        // The counters and lists are reset before refilling. Without this, the persons and
        // agreement ids of the prior image would be appended to those of the new one.
        _currentAgreementId = 0;
        _currentAgreementIndex = 0;
        _countAgreementsForCurrentImage = 0;
        _personenNamenFehlenderEinverstaendniserklaerungen = "";
        _comment = "";

        _lstPersonenOhneEve.Clear();
        _lstBetroffenePersonenMarkierteBilder.Clear();
        _lstUrheber.Clear();
        _lstMissingInput.Clear();

        _lstBetroffenePersonen.Clear();
        _lstIrrelevantePersonen.Clear();
        _currentEveIdsOfImage.Clear();
        _mapPersonToAgreement.Clear();

        var personen = Core.GetPersonsOnImage(_currentImageId);

        // A person lands in a list only when the relevance query succeeds. If it fails, the person
        // is in neither list and counts as neither relevant nor irrelevant.
        foreach (string person in personen)
        {
          bool isRelevant = false;
          if (Core.GetIfPersonIsDsgvoRelevantForImage(person, _currentImageId, ref isRelevant))
          {
            if (isRelevant)
              _lstBetroffenePersonen.Add(person);
            else
              _lstIrrelevantePersonen.Add(person);
          }
        }

        // Runs after both lists are filled, so it sees the relevance split for the new image.
        UpdateRelevantePersonen(false);

        // Authors come from Core and feed the autocomplete source that is bound right after.
        foreach (string urheber in Core.Urheber)
          _lstUrheber.Add(urheber);

        BindTxtUrheberAutoCompleteCustomSource();

        _chkComment.Checked = false;

        UpdateTooltips();
        InitDefaultValues();
        UpdateLinkLabel();

        // Each agreement id is read in read-only mode, which returns only the person name without
        // the relevance prompt or any change to the form. This builds the person-to-agreement map.
        // If two agreements name the same person, the later id overwrites the earlier one in the
        // map.
        var eveIds = Core.GetAgreementsForImage(_currentImageId);

        foreach (uint newId in eveIds)
        {
          _currentEveIdsOfImage.Add(newId);
          string betroffenePerson;
          ReadAgreement(newId, true, out betroffenePerson);
          _mapPersonToAgreement[betroffenePerson] = newId;
        }

        CountAgreementsForCurrentImage = _currentEveIdsOfImage.Count;

        EnableBrowserButtons();

        // The first id in the list becomes current. With no agreements the id is 0 and the form
        // keeps the defaults from InitDefaultValues. ReadAgreement(uint) runs the full interactive
        // load, including the relevance prompt.
        CurrentAgreementId = (uint) (_currentEveIdsOfImage.Count > 0 ? _currentEveIdsOfImage[0] : 0);
        if (CurrentAgreementId != 0)
          ReadAgreement(CurrentAgreementId);

        CountMarkedImages = Core.AnzahlMarkiert;

        EnableAccept();
        // Handlers are attached last. ReadAgreement also attaches them at its end, but BindHandler
        // detaches each one first, so no handler is attached twice.
        BindHandler(false);
      }
    }

    /// <summary>
    /// Counts the distinct images that have an agreement whose valid_to lies before today, for a
    /// person who has no agreement on the same image that is valid after today. Any result other
    /// than exactly one row, or a row that is not an integer, yields 0, so a failed query also
    /// reads as 0.
    /// </summary>
    private static int AnzahlBilderMitAbgelaufenenErklaerungen
    {
      get
      {
        const string statementCountAbgaufendeEve =
          "select count (distinct ba.idbild) from person p, dsgvo_agreement da, dsgvo_bild_agreement ba where da.idperson = p.id and da.valid_to < date(current date) and da.id = ba.idagreement and not exists(select da2.id from dsgvo_agreement da2, dsgvo_bild_agreement ba2 where da2.idperson = p.id and da2.valid_to > date(current date) and da2.id = ba2.idagreement  and ba2.idbild = ba.idbild );";

        // The statement uses the database's current date, so the result changes from one day to
        // the next.
        List<string> result = Core.ExecuteQueryReport(statementCountAbgaufendeEve);
        if (result == null || result.Count != 1)
          return 0;

        int count;
        if (!int.TryParse(result[0].Trim(), out count))
          return 0;
        return count;
      }
    }


    /// <summary>
    /// Returns the dropped path only when exactly one file is dropped and its extension is .pdf in
    /// any casing. For example, 'a.PDF' passes, while two files or 'a.docx' give an empty string.
    /// </summary>
    private static string GetDragFilename(DragEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        string[] filenames = (string[]) e.Data.GetData(DataFormats.FileDrop);
        if (filenames.Length != 1)
          return string.Empty;

        string extension = System.IO.Path.GetExtension(filenames[0]);
        if (string.IsNullOrEmpty(extension) || !extension.Equals(".pdf", StringComparison.OrdinalIgnoreCase))
          return string.Empty;

        return filenames[0];
      }
    }


    /// <summary>
    /// OnDragEnter allows the copy effect only for a valid single PDF, so a drop normally carries
    /// one. If GetDragFilename still returns empty, both the stored path and the shown file name
    /// become empty.
    /// </summary>
    private void OnDragDrop(object sender, DragEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // This uses the same enabled check as OnDragEnter, so no file is taken while the form file
        // can't be changed.
        if (!_btnOpenFormular.Enabled)
          return;

        if (!e.Data.GetDataPresent(DataFormats.FileDrop))
          return;

        PathEinverstaendnisErklareung = GetDragFilename(e);
        // Only the file name without its folder is shown; the full path stays in
        // PathEinverstaendnisErklareung.
        _txtFormularDateiname.Text = System.IO.Path.GetFileName(PathEinverstaendnisErklareung);
      } // usings
    } // OnDragDrop


    private void OnDragEnter(object sender, DragEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The effect starts at None, so every early return below rejects the drag.
        e.Effect = DragDropEffects.None;
        if (!_btnOpenFormular.Enabled)
          return;

        if (!e.Data.GetDataPresent(DataFormats.FileDrop))
          return;

        if (!string.IsNullOrEmpty(GetDragFilename(e)))
          e.Effect = DragDropEffects.Copy;
      } // usings 
    } // OnDragEnter

    /// <summary>
    /// Makes sure PropertiesBackupPath points to an existing folder. If the configured path is
    /// empty or missing, a 'dsgvo' subfolder of the default asset folder is created and stored.
    /// Only when that throws and the configured path is still unusable does the user see a yes/no
    /// message, shown again while it returns Abort. Its answer is not used otherwise, and the
    /// resulting path is logged in every case.
    /// </summary>
    private static void InitConfigration()
    {
      using (LogManager.GetTracer(Logger))
      {
        string path = PropertiesBackupPath;
        if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
        {
          path = Core.DefaultAssetFolder;
          try
          {
            // For example, a default asset folder C:\Assets gives C:\Assets\dsgvo. CreateDirectory
            // runs only when that folder doesn't exist yet.
            path = System.IO.Path.Combine(path, "dsgvo");
            if (!Directory.Exists(path))
              Directory.CreateDirectory(path);
            PropertiesBackupPath = path;
          }
          catch (Exception)
          {
            // The check runs again because PropertiesBackupPath is assigned only after a
            // successful create, so after an exception it still holds the old value.
            if (string.IsNullOrEmpty(PropertiesBackupPath) || !Directory.Exists(PropertiesBackupPath))
            {
              string message = "Das Ablageverzeichnis für Einverstänsniserklärungen ist ungültig." + Environment.NewLine + Environment.NewLine +
                             "Aktuell konfiguriert: " + PropertiesBackupPath + Environment.NewLine + Environment.NewLine +
                             "Das Verzeichnis existiert nicht oder es besteht kein Zugriff darauf." + Environment.NewLine +
                             "Der Ablageordner kann über die " + XMessageBox.UserLink("Einstellungen") + " geändert werden.";

              DialogResult result;
              do
              {
                result = XMessageBox.Show(message, "Ablagebverzeichnis falsch konfiguriert",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question, true, "dsgvo.htm#EinstellungenDsgvo");
              } while (result == DialogResult.Abort);
            }
          }
        }
        Logger.InfoFormat("Ablageverzeichnis: {0}", PropertiesBackupPath);
      }
    }

    /// <summary>
    /// Sets the static _licensed flag from the total agreement count and two edition values:
    /// DlgLicensesCfg.Edition for the user and the class's own Edition. Below
    /// MaxCountCommunityEdition, any edition is licensed.
    /// </summary>
    private static void LicenseCheck()
    {
      using (LogManager.GetTracer(Logger))
      {
        int countAgreements = Core.CountAgreements;
        if (countAgreements < MaxCountCommunityEdition)
        {
          _licensed = true;
          return;
        }
        // At or above the community limit, a user edition other than exactly 'Enterprise Edition'
        // is unlicensed, whatever the count.
        string userEdition = DlgLicensesCfg.Edition;
        if (!userEdition.Equals("Enterprise Edition"))
        {
          _licensed = false;
          return;
        }
        if ("Enterprise Edition".Equals(Edition))
        {
          _licensed = true;
          return;
        }
        // When Edition is not Enterprise, a count below MaxCountProfessionalEdition is unlicensed
        // unless Edition is 'Professional Edition', and a count above it is unlicensed. A count
        // equal to it, or below it with Professional, falls through to licensed.
        if (countAgreements < MaxCountProfessionalEdition && !Edition.Equals("Enterprise Edition") && !Edition.Equals("Professional Edition"))
        {
          _licensed = false;
          return;
        }
        if (countAgreements > MaxCountProfessionalEdition && Edition != "Enterprise Edition")
        {
          _licensed = false;
          return;
        }
        _licensed = true;
      }
    }

    /// <summary>
    /// Ctrl+N resets the form to defaults, while a plain N does nothing. Home, PageUp, PageDown and
    /// End navigate only when the matching browse button is enabled, so the keyboard obeys the same
    /// limits as the buttons.
    /// </summary>
    private void OnKeyDown(object sender, KeyEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        switch (e.KeyCode)
        {
          case Keys.N:
            if (!e.Control) return;
            InitDefaultValues();
            break;
          case Keys.Home:
            if (_btnFirstEVE.Enabled)
              GotoFirst();
            break;
          case Keys.PageUp:
            if (_btnPrevEVE.Enabled)
              GotoPrev();
            break;
          case Keys.PageDown:
            if (_btnNextEVE.Enabled)
              GotoNext();
            break;
          case Keys.End:
            if (_btnLastEVE.Enabled)
              GotoLast();
            break;
        }
      }
    }
    #endregion // Initialization + HandleClicks

    #region Tooltips

    /// <summary>
    /// Every handler is removed first; removing a handler that isn't attached has no effect. A call
    /// with false therefore always leaves each handler attached exactly once. Callers pass true to
    /// fill controls without firing their change logic, then pass false to restore the handlers.
    /// </summary>
    private void BindHandler(bool unbindOnly)
    {
      using (LogManager.GetTracer(Logger))
      {
        _comboBetroffenePerson.SelectedIndexChanged -= ComboBetroffenePersonSelectedIndexChanged;
        _chkComment.CheckedChanged -= ChkCommentChanged;
        _chkWeitergabeAnDritte.CheckedChanged -= ChkWeitergabeAnDritteChanged;
        _chkPublishPrintMedia.CheckedChanged -= ChkPublishPrintMediaChanged;
        _chkPublishOnlineMedia.CheckedChanged -= ChkPublishOnlineMediaChanged;
        _chkPublishNewsletter.CheckedChanged -= ChkPublishNewsletterChanged;
        _chkPublishSocialMedia.CheckedChanged -= ChkPublishSocialMediaChanged;
        _chkPublishIntern.CheckedChanged -= ChkPublishInternChanged;
        _chkPublishAll.CheckedChanged -= ChkPublishChanged;
        _chkSpeicherungUndVerarbeitung.CheckedChanged -= ChkSpeicherungUndVerarbeitungChanged;
        _chkForAllMarkedImages.CheckedChanged -= ChkForAllMarkedImagesChanged;
        _chkSelectAllPersons.CheckedChanged -= ChkSelectAllPersonsChanged;
        _txtComment.TextChanged -= TxtCommentChanged;
        _txtUrheber.SelectedIndexChanged -= TxtUrheberChanged;
        _txtFormularDateiname.TextChanged -= TxtFormularDateinameChanged;
        _txtJahreVorbelegung.TextChanged -= TxtJahreVorbelegungChanged;
        _txtCopyrightHinweis.TextChanged -= TxtCopyrightVermerkChanged;
        _dateTo.ValueChanged -= DateToChanged;
        _dateFrom.ValueChanged -= DateFromChanged;

        if (unbindOnly)
          return;

        _comboBetroffenePerson.SelectedIndexChanged += ComboBetroffenePersonSelectedIndexChanged;
        _chkComment.CheckedChanged += ChkCommentChanged;
        _chkWeitergabeAnDritte.CheckedChanged += ChkWeitergabeAnDritteChanged;
        _chkPublishPrintMedia.CheckedChanged += ChkPublishPrintMediaChanged;
        _chkPublishOnlineMedia.CheckedChanged += ChkPublishOnlineMediaChanged;
        _chkPublishNewsletter.CheckedChanged += ChkPublishNewsletterChanged;
        _chkPublishSocialMedia.CheckedChanged += ChkPublishSocialMediaChanged;
        _chkPublishIntern.CheckedChanged += ChkPublishInternChanged;
        _chkPublishAll.CheckedChanged += ChkPublishChanged;
        _chkSpeicherungUndVerarbeitung.CheckedChanged += ChkSpeicherungUndVerarbeitungChanged;
        _chkSelectAllPersons.CheckedChanged += ChkSelectAllPersonsChanged;
        _chkForAllMarkedImages.CheckedChanged += ChkForAllMarkedImagesChanged;
        _txtComment.TextChanged += TxtCommentChanged;
        _txtUrheber.SelectedIndexChanged += TxtUrheberChanged;
        _txtFormularDateiname.TextChanged += TxtFormularDateinameChanged;
        _txtJahreVorbelegung.TextChanged += TxtJahreVorbelegungChanged;
        _txtCopyrightHinweis.TextChanged += TxtCopyrightVermerkChanged;
        _dateTo.ValueChanged += DateToChanged;
        _dateFrom.ValueChanged += DateFromChanged;
      }
    }

    /// <summary>
    /// Rebuilds every tooltip from the current state. The accept-button text, the refresh hint for
    /// agreement id 0, the names of persons still missing agreements and the year count in
    /// _txtJahreVorbelegung are read at call time, so it has to run again after any of them
    /// changes.
    /// </summary>
    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        ClearToolTips();
        AdditionalToolTip(_btnSaveFormularAs, "Einverständniserklärung speichern unter...");

        // In delete mode the accept button becomes a delete button. Otherwise the cancel-delete
        // link is hidden and the remove link is enabled only for a stored agreement, meaning a
        // nonzero id.
        if (IsToRemove)
        {
          _btnAccept.Text = "Löschen";
          AdditionalToolTip(_btnAccept, "Aktuelle Einverständniserklärung löschen");
        }
        else
        {
          _llCancelDelete.Visible = false;
          _llRemoveEE.Enabled = CurrentAgreementId != 0;
          _btnAccept.Text = "Übernehmen";
          AdditionalToolTip(_btnAccept, _chkForAllMarkedImages.Checked
                                          ? "Informationen für alle markierten Bilder speichern"
                                          : "Informationen für das aktuelle Bild speichern");
        }
        AdditionalToolTip(_comboPersonenMitEve, "Personen, zu denen es Einverständniserklärungen gibt");
        AdditionalToolTip(_comboIdsVonPerson, "Die Einverständniserklärungen der gewählten Person");
        AdditionalToolTip(_llIrrelevantePersonenPflegen,
                          "Wenn Personen nicht zu erkennen oder prominent sind, " + Environment.NewLine +
                          "wird unter Umständen keine Einwilligung benötigt (DSGVO irrelevant)." +
                          Environment.NewLine +
                          "Kennzeichnen Sie hier Personen als irrelevant oder relevant");
        AdditionalToolTip(_btnNewDocument, "Neue Einverständniserklärung erfassen");
        AdditionalToolTip(_btnLookup, "Einverständniserklärungen suchen");
        AdditionalToolTip(_btnSettings, "Datenschutzdialog konfigurieren");
        AdditionalToolTip(_tsTipp, "Warum kann ich nicht speichern? - Hier klicken!");
        AdditionalToolTip(_tsBildID,
                          "Eingabe der ID eines Bildes zu dem " + Environment.NewLine +
                          "Einverständniserklärungen gepflegt werden sollen");
        AdditionalToolTip(_tsCurrentID,
                          "Eingabe der ID einer Einverständniserklärung die " + Environment.NewLine +
                          "bearbeitet werden soll");

        AdditionalToolTip(_btnRefresh,
                          CurrentAgreementId == 0
                            ? "Änderungen verwerfen, Maske mit Standardwerten vorbelegen, IDs neu laden"
                            : "Änderungen verwerfen, Daten erneut aus der Datenbank einlesen, IDs neu laden");
        

        AdditionalToolTip(_iconDSGVOMenge, "Bei Zuordnung von Einverständniserklärungen zu markierten Bildern" + Environment.NewLine +
          "gibt es keine weitere Validierung. Diese erfolgt bei Betrachtung der einzelnen Bilder." + Environment.NewLine +
          "Hier klicken, um Informationen zur DSGVO anzeigen...");
        AdditionalToolTip(_iconDSGVOConform, "Für alle betroffenen Personen liegen Einverständniserklärungen vor." + Environment.NewLine +
          "Hier klicken, um Informationen zur DSGVO anzeigen...");
        // The missing names are taken from _personenNamenFehlenderEinverstaendniserklaerungen as
        // it stands now; right after InitForImageId resets it, the list is empty.
        AdditionalToolTip(_iconDSGVOWarning, "Es fehlen noch Einverständniserklärungen von " + Environment.NewLine +
          _personenNamenFehlenderEinverstaendniserklaerungen + Environment.NewLine +
          "Hier klicken, um zur fehlenden Person zu springen.");
        AdditionalToolTip(_iconDSGVOError, "Es wurden noch keine Einverständniserklärungen erfasst." + Environment.NewLine +
          "Das Bild darf nicht veröffentlicht werden." + Environment.NewLine +
          "Hier klicken, um Informationen zur DSGVO anzeigen...");

        AdditionalToolTip(_chkPublishAll, "Veröffentlichung für alle Einsatzgebiete auswählen / abwählen");

        AdditionalToolTip(_llCancelDelete, "Daten zur Einverständniserklärung erneut einlesen, um das Löschen abzubrechen.");
        AdditionalToolTip(_llRemoveEE, "Daten zum Einverständnis entfernen, um diese anschließend zu löschen");

        AdditionalToolTip(_comboBetroffenePerson, "Liste der auf dem aktuellen Bild/Video dargestellten Personen" + Environment.NewLine +
          "Wählen Sie die Person aus, für die eine Einwilligung erstellt" + Environment.NewLine +
          "oder geändert werden soll.");
        AdditionalToolTip(_chkSelectAllPersons, "Wählen Sie diese Option, um die Einwilligung aller " + Environment.NewLine +
          "abgebildeten Personen mit einer Sammel-Einwilligungserklärung zu verknüpfen.");
        AdditionalToolTip(_llShowSchnittmenge, "Zeigt die effektive Einwilligung aller betroffenen " + Environment.NewLine +
          "Personen zum aktuellen Bild / Video.");

        AdditionalToolTip(_txtJahreVorbelegung, "Geben Sie hier die Anzahl der Jahre ein für die Vorbelegung" + Environment.NewLine +
          "des Ablaufdatums mit dem Hyperlink " + _llDateOneYearFromToday.Text);
        // The year count is inserted as raw text, so the tooltip shows whatever was typed, even if
        // it is not a number.
        AdditionalToolTip(_llDateOneYearFromToday, string.Format("Gültigkeitszeitraum für {0} Jahre ab heute eintragen", _txtJahreVorbelegung.Text));
        AdditionalToolTip(_llDateOneYearFromStart, string.Format("Gültigkeitszeitraum für {0} Jahre ab Eretilungsdatum eintragen", _txtJahreVorbelegung.Text));
        // The hint offers the opposite of the current state: leaving the date open when an end
        // date is set, or setting one when it is open.
        AdditionalToolTip(_llLeaveEndDateOpen, (AblaufdatumAngegeben) ? "Ablaufdatum offen lassen für unbegrenzte Nutzung" : "Nutzung begrenzen durch Angabe des Ablaufdatums");
        AdditionalToolTip(_btnFirstEVE, "Sprung zur ersten Einverständniserklärung des aktuellen Bildes");
        AdditionalToolTip(_btnPrevEVE, "Sprung zur vorigen Einverständniserklärung des aktuellen Bildes");
        AdditionalToolTip(_btnNextEVE, "Sprung zur nächsten Einverständniserklärung des aktuellen Bildes");
        AdditionalToolTip(_btnLastEVE, "Sprung zur letzten Einverständniserklärung des aktuellen Bildes");

        AdditionalToolTip(_btnReports, "Erstellen Sie Auswertungen zum Datenschutz" + Environment.NewLine +
          "und finden Sie Bilder mit abgelaufenen Einverständniserklärungen");
        AdditionalToolTip(_chkComment, "Hinweise und Ausschlüsse als Kommentar eingeben");
        AdditionalToolTip(_txtFormularDateiname, "Dateiname (ohne Pfad) der Einverständniserklärung");
        AdditionalToolTip(_btnOpenFormular, "Einverständniserklärung im Dateisystem auswählen");
        AdditionalToolTip(_btnLookupFormular, "Einverständniserklärung aus der Datenbank auswählen");
        AdditionalToolTip(_btnDeleteFormular, "Einverständniserklärung zurücksetzen");
        AdditionalToolTip(_btnShowFormular, "Einverständniserklärung anzeigen");

        AdditionalToolTip(_txtUrheber, "Urheber der Einverständniserklärung");
        AdditionalToolTip(_btnSelectUrheber, "Urheber verwalten und auswählen");
        AdditionalToolTip(_btnDeleteUrheber, "Urheber zurücksetzen");
        AdditionalToolTip(_chkForAllMarkedImages, "Erklärung für alle markierten Bilder speichern");
      }
    }

    #endregion Tooltips

    /// <summary>
    /// Interactive load: clears _useDefaultAnswer, then runs the full overload with readOnly false
    /// and discards the returned person name.
    /// </summary>
    private void ReadAgreement(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        _useDefaultAnswer = false;
        string betroffenePerson;
        ReadAgreement(id, false, out betroffenePerson);
      }
    }


    /// <summary>
    /// Returns true when the person, either as stored or with the name parts swapped by
    /// Core.SwapPersonName, is among the image's relevant persons. Otherwise the user decides. Yes
    /// deletes the agreement, No opens the relevance editor and Cancel gives up. All three return
    /// false; retry tells the caller whether to check again.
    /// </summary>
    private bool CheckPersonIsRelevant(string person, uint newAgreementId, out bool retry)
    {
      using (LogManager.GetTracer(Logger))
      {
        retry = false;
        if (_lstBetroffenePersonen.Contains(person) || _lstBetroffenePersonen.Contains(Core.SwapPersonName(person)))
          return true;

        string message = string.Format("Es wurde eine irrelevante Einverständniserklärung gefunden." + Environment.NewLine + Environment.NewLine +
                                        "Die zur Einverständniserklärung mit ID {0} zugeordnete" + Environment.NewLine +
                                        "betroffene Person {1} ist auf dem Bild mit ID {2}" + Environment.NewLine +
                                        "nicht abgebildet oder als irrelevant gekennzeichnet." + Environment.NewLine + Environment.NewLine +
                                        "Sie können die Einverständniserklärung jetzt löschen ( JA )" + Environment.NewLine +
                                        "oder die Person {1} als relevant erklären ( NEIN )" + Environment.NewLine + Environment.NewLine +
                                        "Möchten Sie die Einverständniserklärung jetzt löschen?",
                                        newAgreementId, person, CurrentImageId);
        switch (XMessageBox.Show(message, "Betroffene Person nicht abgebildet", MessageBoxButtons.YesNoCancel))
        {
          case DialogResult.Yes:
            // The PDF and the id are removed only after the database delete succeeds. If the
            // delete fails, retry makes the caller ask again about the same agreement.
            if (Core.DeleteDsgvoAgreement(newAgreementId, true))
            {
              DeletePdfFile(newAgreementId);
              // Keeps the id list and the displayed count in step with the deleted agreement.
              _currentEveIdsOfImage.RemoveAt(_currentEveIdsOfImage.IndexOf(newAgreementId));
              CountAgreementsForCurrentImage = _currentEveIdsOfImage.Count;
            }
            else
            {
              Logger.WarnFormat("Die Einverständniserklärung mit ID {0} konnte nicht gelöscht werden.", newAgreementId);
              retry = true;
            }
            break;
          case DialogResult.No:
            // After the user edits relevance, the person may now be relevant, so the caller
            // repeats the check.
            EditRelevantePersonen();
            retry = true;
            break;
          case DialogResult.Cancel:
            return false;
          default:
            throw new ArgumentOutOfRangeException();
        }
        return false;
      }
    }


    /// <summary>
    /// Fetches one agreement into locals through Core.GetAgreement. If the fetch fails, only the
    /// DSGVO icon is refreshed. In read-only mode only the person name is handed back, with no
    /// relevance check and no change to the controls. Otherwise the relevance loop has to pass
    /// before the agreement becomes current and its values fill the form.
    /// </summary>
    private void ReadAgreement(uint id, bool readOnly, out string betroffenePerson)
    {
      using (LogManager.GetTracer(Logger))
      {
        betroffenePerson = "";
        string validFrom = string.Empty;
        string validTo = string.Empty;
        string txtBetroffenePerson = string.Empty;
        string txtFormularDateiname = string.Empty;
        string txtUrheber = string.Empty;
        string txtCopyrightHinweis = string.Empty;
        string txtComment = string.Empty;
        int iJahreVorbelegung = 0;
        bool storeAndEditInformation = false;
        bool noShare = false;
        bool includingSocialMedia = false;
        bool includingNewsletter = false;
        bool includingOnlineMedia = false;
        bool includingPrintMedia = false;
        bool forIntern = false;

        if (!Core.GetAgreement(id, ref txtBetroffenePerson, ref validFrom, ref validTo, ref storeAndEditInformation,
                               ref noShare, ref includingSocialMedia, ref includingNewsletter, ref includingOnlineMedia,
                               ref includingPrintMedia, ref forIntern,
                               ref txtUrheber, ref txtFormularDateiname, ref txtCopyrightHinweis, ref txtComment, ref iJahreVorbelegung))
        {
          UpdateDsgvoIcon();
          return;
        }
        
        if (readOnly)
        {
          betroffenePerson = txtBetroffenePerson;
          return;
        }

        bool retry;
        // Loops while the user picks No or a delete fails. On Cancel or a successful delete it
        // returns without touching the form, CurrentAgreementId or the icon.
        while (true)
        {
          if (CheckPersonIsRelevant(txtBetroffenePerson, id, out retry))
            break;

          if (retry)
            continue;

          return;
        }

        CurrentAgreementId = id;

        // Handlers are detached so that setting the controls below doesn't fire their change
        // logic; they are attached again further down.
        BindHandler(true);

        _comboBetroffenePerson.Text = txtBetroffenePerson;
        _dateFrom.Value = DateTime.Parse(validFrom);
        // The end dates 31.12.9998 and 31.12.9999 both mean there is no end date. In that case the
        // end date is hidden and the picker holds 31.12.9998.
        EndeDatumVisible = validTo != "31.12.9998" && validTo != "31.12.9999";
        _dateTo.Value = (EndeDatumVisible) ? DateTime.Parse(validTo) : DateTime.Parse("31.12.9998");
        _txtFormularDateiname.Text = txtFormularDateiname;
        _txtUrheber.Text = txtUrheber;

        _chkPublishIntern.Checked = forIntern;
        _chkPublishPrintMedia.Checked = includingPrintMedia;
        _chkPublishOnlineMedia.Checked = includingOnlineMedia;
        _chkPublishNewsletter.Checked = includingNewsletter;
        _chkPublishSocialMedia.Checked = includingSocialMedia;
        // The all box is checked only when all five publication boxes are. For example, with
        // intern unchecked it stays unchecked.
        _chkPublishAll.Checked = includingPrintMedia && includingOnlineMedia && includingNewsletter && includingSocialMedia && forIntern;

        _chkWeitergabeAnDritte.Checked = noShare;
        _chkSpeicherungUndVerarbeitung.Checked = storeAndEditInformation;
        _txtCopyrightHinweis.Text = txtCopyrightHinweis;

        _txtComment.Text = txtComment;
        _chkComment.Checked = !string.IsNullOrEmpty(txtComment);

        _txtCopyrightHinweis.Enable(_chkWeitergabeAnDritte.Checked);
        _txtComment.Enable(_chkComment.Checked);

        // The show, save-as and delete buttons for the form file appear only when a file name is
        // stored.
        _btnShowFormular.Visible = _btnSaveFormularAs.Visible = _btnDeleteFormular.Visible = !string.IsNullOrEmpty(_txtFormularDateiname.Text);
        _btnDeleteUrheber.Visible = !string.IsNullOrEmpty(_txtUrheber.Text);

        // A snapshot of the values just loaded, built anew from the controls by the Agreement
        // property.
        _agreement = Agreement;

        // GetPathEve copies the stored PDF to a folder under its display name. An empty result
        // means a folder or the stored file was not found, and the show and save-as buttons are
        // then disabled.
        string pathToEve = GetPathEve(CurrentAgreementId, txtFormularDateiname);
        if (!string.IsNullOrEmpty(pathToEve))
        {
          PathEinverstaendnisErklareung = pathToEve;
          // If the returned file is missing, only an error is logged and both buttons keep their
          // current state.
          if (!System.IO.File.Exists(PathEinverstaendnisErklareung))
          {
            Logger.ErrorFormat("Das Ablageverzeichnis {0} ist nicht korrekt, die Datei {1} konnte nicht gefunden werden.", PropertiesBackupPath, PathEinverstaendnisErklareung);
          } 
          else
          {
            _btnShowFormular.Enabled = true;
            _btnSaveFormularAs.Enabled = true;
          }
        }
        else
        {
          _btnSaveFormularAs.Enabled = false;
          _btnShowFormular.Enabled = false;
          Logger.ErrorFormat("Die PDF Datei der Einverständniserklärung konnte nicht gefunden werden.");
        }
  
        BindHandler(false);

        // The index is 1-based: the first id in _currentEveIdsOfImage gives 1, and an id not in
        // the list gives 0.
        CurrentAgreementIndex = _currentEveIdsOfImage.IndexOf(CurrentAgreementId) + 1;
        EnableBrowserButtons();
      }

      // Reached after a successful full load or a read-only read; the returns inside the relevance
      // loop and the failed-fetch branch skip it.
      UpdateDsgvoIcon();
    }

    /// <summary>
    /// Builds a new TOAgreement from the current control values on every read. The dates are taken
    /// as the pickers' display text, not as DateTime values.
    /// </summary>
    private TOAgreement Agreement
    {
      get
      {
        return new TOAgreement
          {
            Store = _chkSpeicherungUndVerarbeitung.Checked,
            Share = _chkWeitergabeAnDritte.Checked,
            SocialMedia = _chkPublishSocialMedia.Checked,
            Newsletter = _chkPublishNewsletter.Checked,
            OnlineMedia = _chkPublishOnlineMedia.Checked,
            PrintMedia = _chkPublishPrintMedia.Checked,
            Intern = _chkPublishIntern.Checked,
            TxtCopyrightHinweis = _txtCopyrightHinweis.Text,
            TxtComment = _txtComment.Text,
            ValidFrom = _dateFrom.Text,
            ValidTo = _dateTo.Text,
            TxtFormularDateiname = _txtFormularDateiname.Text,
            TxtUrheber = _txtUrheber.Text
          };
      }
    }

    /// <summary>
    /// Stored PDFs are named by agreement id with an 'x' prefix, formatted invariantly. For
    /// example, id 42 gives 'x42', whatever the current culture.
    /// </summary>
    private static string GetSurrogateName(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        return "x" + id.ToString(CultureInfo.InvariantCulture);
      }

    }

    /// <summary>
    /// Kopiert die abgelegte Einverständniserklärung unter dem angegebenen Dateinamen in den temporären Ordner
    /// und gibt den Pfad der Kopie zurück.
    /// </summary>
    public static string GetPathEve(uint idEinverstaendniserklaerung, string filename)
    {
      // The source is the stored file under its surrogate name; the copy gets the caller's
      // filename. The false call to GetFolderName supplies the folder of stored files and the true
      // call the destination folder. Any folder or source file that is missing ends in an empty
      // string.
      using (LogManager.GetTracer(Logger))
      {
        string backupPath;
        if (!GetFolderName(false, out backupPath))
          return string.Empty; // FolderNotFit

        string sourcepath = Path.Combine(backupPath, GetSurrogateName(idEinverstaendniserklaerung));
        if (!File.Exists(sourcepath))
        {
          Logger.WarnFormat("Datei der Einverständniserklärung zu ID {0} mit Name {1} nicht voorhanden", idEinverstaendniserklaerung, sourcepath);
          return string.Empty;
        }

        string tempFolder;
        if (!GetFolderName(true, out tempFolder))
          return string.Empty;

        string destPath = Path.Combine(tempFolder, filename);
        // An existing copy is made writable and deleted first, because File.Copy without overwrite
        // throws when the destination exists, and File.Delete throws on a read-only file.
        if (File.Exists(destPath))
        {
          File.SetAttributes(destPath, FileAttributes.Normal);
          File.Delete(destPath);
        }
        File.Copy(sourcepath, destPath);

        return destPath;
      }
    }
  }
}

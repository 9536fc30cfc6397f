/*
 * Drives the navigation and editing side of an image consent panel. Button and link handlers pick
 * a stored form file, step through the agreements attached to the current image, prefill or open
 * up validity dates, and clear an agreement's fields so it can be removed. Any move that would
 * replace the shown agreement first goes through AenderungenVerwerfen, which compares the edited
 * state with the loaded one and offers save, discard or cancel. UpdateDsgvoIcon picks at most one
 * of four status icons from the persons on the image. Two background workers walk the marked
 * images, one collecting relevant persons and one creating agreements for them, while the panel is
 * suspended and the status bar shows progress until completion restores it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Globalization;


using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.user;
using System.ServiceProcess;
using com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog;
using Lassalle.Flow;
using System.Linq;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo {
    public partial class DlgDatenschutzdialog : SettingPanelBase {
        /// <summary>
        /// Opens the lookup dialog and stops without changes when it returns false. Otherwise it
        /// fills the author box and disables it, then passes the returned id and the second
        /// returned value to GetPathEve to get the form's full path.
        /// </summary>
        private void BtnLookupFormularClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                string urheber;
                string pathFormular;
                uint eveId;
                if (!DlgLookuFormular.LookupFormularInDb(out urheber,  out pathFormular, out eveId))
                    return;

                _txtUrheber.Text = urheber;
                _txtUrheber.Enable(false);

                // The full path is kept in the property, which BtnSaveFormularAsClick later copies
                // from. The text box shows only the last segment, so a path ending in
                // "\forms\a.pdf" shows "a.pdf".
                PathEinverstaendnisErklareung = GetPathEve(eveId, pathFormular); 
                _txtFormularDateiname.Text = (Path.GetFileName(PathEinverstaendnisErklareung));
            }
        }

        private void BtnReportsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                DlgReports.ShowReports();
            }
        }

        /// <summary>
        /// Uses the same lookup dialog as BtnLookupFormularClick, but only the returned id matters
        /// here; SwitchToEveId moves the panel to that agreement and the other two values are
        /// dropped.
        /// </summary>
        private void BtnLookupClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                uint eveId;
                string urheber, copyright;
                if (!DlgLookuFormular.LookupFormularInDb(out urheber, out copyright, out eveId))
                    return;

                SwitchToEveId(eveId);
               
            }
        }

        /// <summary>
        /// Reloads the marked-image count and the person and agreement data, then chooses what the
        /// panel shows: a fresh image view, default values for an unsaved agreement, or the stored
        /// agreement re-read from the image's list.
        /// </summary>
        private void RefreshAgreement() {
            using (LogManager.GetTracer(Logger)) {
                CountMarkedImages = Core.AnzahlMarkiert;
                
                UpdateAllePersonenUndAlleEves();

                // With no pending changes, or while changes are being ignored (as during
                // completion of the mass-creation worker), the per-image view is rebuilt without
                // any save prompt and the all-marked-images option is unchecked and hidden.
                if (!_changesAvailable || _changesIgnored) {
                    _chkForAllMarkedImages.Checked = false;
                    _chkForAllMarkedImages.Visible = false;

                    InitForImageId();
                    return;
                }

                // Id 0 means the panel shows a new, unsaved agreement, so defaults are reloaded
                // using the same BindHandler(true), InitDefaultValues, BindHandler(false) sequence
                // as BtnNewDocumentClick.
                if (CurrentAgreementId == 0) {
                    BindHandler(true);
                    InitDefaultValues();
                    BindHandler(false);
                } else {
                    // A Cancel answer, or a Yes that cannot be saved, leaves the panel and its
                    // edits as they are.
                    if (!AenderungenVerwerfen())
                        return;
                    
                    // The lookup by index yields the same id again and requires CurrentAgreementId
                    // to be present in _currentEveIdsOfImage.
                    ReadAgreement(_currentEveIdsOfImage[_currentEveIdsOfImage.IndexOf(CurrentAgreementId)]);
                    EnableBrowserButtons();
                }
                
                EnableAccept();
            }
        }
        
        private void BtnRefreshClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                RefreshAgreement();
                
            }
        }

        /// <summary>
        /// Starts a new agreement after the unsaved-changes prompt. Id 0 marks it as not yet
        /// stored, which IsToRemove, AskUserForUpdatePdf and the browser buttons all rely on.
        /// </summary>
        private void BtnNewDocumentClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!AenderungenVerwerfen())
                    return;

                CurrentAgreementId = 0;

                BindHandler(true);

                InitDefaultValues();

                BindHandler(false);

                _groupData.Enabled = true;

                EnableAccept();
                
                // The apply-to-all-marked-images option is offered only when more than one image
                // is marked: with 1 marked it is hidden and disabled, with 2 it is shown and
                // enabled.
                _chkForAllMarkedImages.Visible = _chkForAllMarkedImages.Enabled = _countMarkedImages > 1;
            }
        }

        /// <summary>
        /// Copies the current form file to a location the user picks, suggesting the displayed file
        /// name with a .pdf default extension. Without an existing file at the stored path, no
        /// dialog is shown.
        /// </summary>
        private void BtnSaveFormularAsClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (!File.Exists(PathEinverstaendnisErklareung)) return;

                _saveFileDialog.FileName = _txtFormularDateiname.Text;
                _saveFileDialog.DefaultExt = ".pdf";
                _saveFileDialog.Title = "Zielverzeichnis auswählen";
                if (_saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // File.Copy without an overwrite flag fails when the target already exists. That
                // failure, like any other copy error, is only logged and not shown to the user.
                try {
                    File.Copy(PathEinverstaendnisErklareung, _saveFileDialog.FileName);
                } catch (Exception ex) {
                    Logger.ErrorFormat("Die Datei {0} konnte nicht unter {1} gespeichert werden, weil {2}.", PathEinverstaendnisErklareung, _saveFileDialog.FileName, ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the start to now and the end to now plus the year count in the text box; text that
        /// does not parse falls back to 1. For example "3" gives an end date three years after
        /// today. UpdateLinkLabel keeps the box within 1 to 10 once it has run.
        /// </summary>
        private void SetDateToVorbelegung() {
            using (LogManager.GetTracer(Logger)) {
                int jahre;
                if (!int.TryParse(_txtJahreVorbelegung.Text, out jahre))
                    jahre = 1;

                _dateFrom.Value = DateTime.Now;
                _dateTo.Value = DateTime.Now.AddYears(jahre);
            }
        }

        /// <summary>
        /// Hides the unlimited-use label because a concrete end date is about to be set.
        /// </summary>
        private void LinkDateOneYearFromTodayClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _lblUngerenzteNutzung.Visible = false;
                
                SetDateToVorbelegung();

                EnableAccept();
            }

        }

        /// <summary>
        /// Unlike SetDateToVorbelegung, only the end date moves, measured from the current start
        /// date. With "2" in the box, the end becomes the start plus two years.
        /// </summary>
        private void LinkDateOneYearFromStartClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _lblUngerenzteNutzung.Visible = false;
                int jahre;
                if (!int.TryParse(_txtJahreVorbelegung.Text, out jahre))
                    jahre = 1;

                _dateTo.Value = _dateFrom.Value.AddYears(jahre);

                EnableAccept();
            }
        }

        /// <summary>
        /// Normalises the year count: unparsable text or values below 1 become 1, and values above
        /// 10 become 10. So "0" gives 1, "15" gives 10 and "abc" gives 1.
        /// </summary>
        private void UpdateLinkLabel() {
            using (LogManager.GetTracer(Logger)) {
                int jahre;
                if (!int.TryParse(_txtJahreVorbelegung.Text, out jahre))
                    jahre = 1;

                if (jahre < 1)
                    jahre = 1;

                if (jahre > 10)
                    jahre = 10;

                _llDateOneYearFromStart.Text = jahre.ToString(CultureInfo.InvariantCulture).Trim() + " Jahre ab Erteilungsdatum";
                // Writing the clamped value back makes the box match the link text, so both date
                // links compute with the same number.
                _txtJahreVorbelegung.Text = jahre.ToString(CultureInfo.InvariantCulture);
                UpdateTooltips();
            }
        }

        private void PrepareDelete() {
            using (LogManager.GetTracer(Logger)) {
                _chkPublishOnlineMedia.Checked = _chkPublishPrintMedia.Checked = _chkPublishIntern.Checked = _chkPublishOnlineMedia.Checked = _chkPublishNewsletter.Checked = _chkPublishSocialMedia.Checked = _chkWeitergabeAnDritte.Checked = _chkSpeicherungUndVerarbeitung.Checked = _chkPublishAll.Checked = false;

                _comment = "";
                _txtFormularDateiname.Text = "";
                _txtUrheber.Text = "";

                _chkComment.Checked = false;

                _txtComment.Text = "";
                _txtCopyrightHinweis.Text = "";
                UpdateTooltips();
                _llCancelDelete.Visible = true;
            }
        }

        private void LlRemoveEeClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                PrepareDelete();
            }
        }

        /// <summary>
        /// Only a stored agreement (id above 0) can be reloaded to undo the clearing. For a new
        /// agreement the cleared fields stay as they are.
        /// </summary>
        private void LlCancelDeleteClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (CurrentAgreementId > 0)  
                ReadAgreement(CurrentAgreementId);
            
            _llCancelDelete.Visible = false;
            _llRemoveEE.Enabled = true;
        }
        
        private bool IsToRemove {
            get { return CurrentAgreementId > 0 && !_chkPublishPrintMedia.Checked && !_chkPublishIntern.Checked && !_chkPublishOnlineMedia.Checked && !_chkPublishNewsletter.Checked && !_chkPublishSocialMedia.Checked && !_chkWeitergabeAnDritte.Checked && !_chkSpeicherungUndVerarbeitung.Checked && !_chkComment.Checked && string.IsNullOrEmpty(_txtFormularDateiname.Text) && string.IsNullOrEmpty(_txtUrheber.Text) && string.IsNullOrEmpty(_txtComment.Text) && string.IsNullOrEmpty(_txtCopyrightHinweis.Text); }
        }

        /// <summary>
        /// Switches between a concrete end date and an open end; the property setter swaps the link
        /// text and the visible controls.
        /// </summary>
        private void LinkLeaveEndDateOpenClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                EndeDatumVisible = !AblaufdatumAngegeben;

                // DateToChanged is detached while the end date is set from code, so this change
                // does not raise the PDF prompt or run PrepareDelete and Accept. It is attached
                // again before EnableAccept.
                _dateTo.ValueChanged -= DateToChanged;

                // The condition reads AblaufdatumAngegeben again, after the setter above has
                // updated the controls. The open-end branch stores a fixed far-future end date.
                if (EndeDatumVisible)
                    SetDateToVorbelegung();
                else
                    _dateTo.Value = new DateTime(9998, 12, 31);

                _dateTo.ValueChanged += DateToChanged;

                EnableAccept();
            }
        }

        /// <summary>
        /// The getter returns AblaufdatumAngegeben and the setter stores nothing. It only switches
        /// labels and tooltips, so reading it back does not return the last assigned value.
        /// </summary>
        private bool EndeDatumVisible {
            get { return AblaufdatumAngegeben; }
            set {
                // False means open-ended: the unlimited label is shown, the year box and both date
                // links are hidden, and the link offers to set an end date again.
                if (!value) {
                    _llLeaveEndDateOpen.Text = "Ablaufdatum angeben";
                    _lblUngerenzteNutzung.Visible = true;
                    _txtJahreVorbelegung.Visible = false;
                    _llDateOneYearFromToday.Visible = false;
                    _llDateOneYearFromStart.Visible = false;
                } else {
                    _llLeaveEndDateOpen.Text = "Zeitraum unbegrenzt";
                    _lblUngerenzteNutzung.Visible = false;
                    _txtJahreVorbelegung.Visible = true;
                    _llDateOneYearFromToday.Visible = true;
                    _llDateOneYearFromStart.Visible = true;
                }
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Full path of the consent form file, set by BtnLookupFormularClick and checked for
        /// existence before BtnSaveFormularAsClick copies it.
        /// </summary>
        public string PathEinverstaendnisErklareung { get; set; } 

        private void LlShowSchnittmengeClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Shows the effective consent for the current image as of the current time.
                DlgEffektiveEinverstaendnis.ShowEffectiveEinverstaendnis(CurrentImageId, DateTime.Now);
            }
        }

        /// <summary>
        /// After editing which persons are relevant, the person combo is re-evaluated so the shown
        /// agreement follows the selected person.
        /// </summary>
        private void LlIrrelevantePersonenPflegenClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                EditRelevantePersonen();
                UpdateComboBetroffenePerson();
            }
        }

        private void EditRelevantePersonen() {
            using (LogManager.GetTracer(Logger)) {
                // Both lists are passed by ref, so the dialog may replace the list objects.
                // UpdateRelevantePersonen(false) runs only when the dialog returns true.
                if (DlgPersonenRelevanz.SelectRelevantePersonen("DSGVO - relevante Personen", "Wählen Sie die erkennbaren Personen aus", ref _lstBetroffenePersonen, ref _lstIrrelevantePersonen))
                    UpdateRelevantePersonen(false);
                
            }
        }

        /// <summary>
        /// Only starts the person-reading worker and returns at once; the list fills
        /// asynchronously.
        /// </summary>
        private void AskForPersonen() {
            using (LogManager.GetTracer(Logger)) {
                StartThreadReadPersons();
            }
        }

        /// <summary>
        /// Decides whether a date change forces a new form file. The question is asked only for a
        /// stored agreement that has a form file name.
        /// </summary>
        private bool AskUserForUpdatePdf() {
            using (LogManager.GetTracer(Logger)) {
                if (CurrentAgreementId > 0) {
                    // _useDefaultAnswer is set before the message box, so after the first question
                    // every later call returns the stored answer without asking, whether it was
                    // Yes or No.
                    if (_useDefaultAnswer)
                        return _defaultAnswer;

                    if (!String.IsNullOrEmpty(_txtFormularDateiname.Text)) {
                        _useDefaultAnswer = true;
                        if (XMessageBox.Show(
                            "Es wurde ein Datum verändert, es muss eventuell eine neue PDF Datei gewählt werden." + Environment.NewLine + Environment.NewLine +
                            "Aktuelle Einverständniserklärung: " + _txtFormularDateiname.Text + Environment.NewLine +
                            "Aktueller Urheber: " + _txtUrheber.Text + Environment.NewLine + Environment.NewLine +
                            "Muss nach Datumsänderung eine neue Einverständniserklärung ausgewählt werden?",
                            "Datumsänderung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                _defaultAnswer = true;
                                return true;
                            }
                    }
                }
                // Reached for a new agreement, for one without a form file, or after a No answer.
                // In each case the stored answer becomes false.
                _defaultAnswer = false;
                return false;
            }
        }

        /// <summary>
        /// On a Yes, the agreement's fields are cleared and accepted. The selected person text is
        /// captured before and written back afterwards, so the selection survives the
        /// clear-and-accept.
        /// </summary>
        private void DateFromChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (AskUserForUpdatePdf()) {
                    var betroffenePerson = _comboBetroffenePerson.Text;

                    PrepareDelete();
                    Accept();
                    
                    _comboBetroffenePerson.Text = betroffenePerson;
                }

                EnableAccept();
                // The tooltips of the shared configuration manager are refreshed after every
                // start-date change, whether or not the prompt ran.
                DlgCfgManager.Instanz.UpdateTooltips();
                
            }
        }

        /// <summary>
        /// Same flow as DateFromChanged for the end date. LinkLeaveEndDateOpenClicked detaches this
        /// handler while it sets the end date from code.
        /// </summary>
        private void DateToChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (AskUserForUpdatePdf()) {
                    var betroffenePerson = _comboBetroffenePerson.Text;

                    PrepareDelete();
                    Accept();

                    _comboBetroffenePerson.Text = betroffenePerson;
                }

                EnableAccept();
                DlgCfgManager.Instanz.UpdateTooltips();
            }
        }

        /// <summary>
        /// Disables all four browser buttons when the image has at most one agreement or all
        /// persons are shown. Otherwise the buttons follow the position: with ids [5, 8, 9], id 5
        /// enables next and last, id 9 enables first and prev, and id 8 enables all four. An id not
        /// in the list, such as 0, also enables all four.
        /// </summary>
        private void EnableBrowserButtons() {
            using (LogManager.GetTracer(Logger)) {
                if (_currentEveIdsOfImage.Count <= 1 || _chkSelectAllPersons.Checked) {
                    _btnFirstEVE.Enabled = false;
                    _btnLastEVE.Enabled = false;
                    _btnNextEVE.Enabled = false;
                    _btnPrevEVE.Enabled = false;
                } else {
                    var idFirst = _currentEveIdsOfImage[0];
                    var idLast = _currentEveIdsOfImage[_currentEveIdsOfImage.Count - 1];

                    if (CurrentAgreementId == idFirst) {
                        _btnFirstEVE.Enabled = false;
                        _btnPrevEVE.Enabled = false;
                        _btnLastEVE.Enabled = true;
                        _btnNextEVE.Enabled = true;
                    } else if (CurrentAgreementId == idLast) {
                        _btnFirstEVE.Enabled = true;
                        _btnPrevEVE.Enabled = true;
                        _btnLastEVE.Enabled = false;
                        _btnNextEVE.Enabled = false;
                    } else {
                        _btnFirstEVE.Enabled = true;
                        _btnPrevEVE.Enabled = true;
                        _btnLastEVE.Enabled = true;
                        _btnNextEVE.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the caller may replace the shown agreement. With nothing loaded, or
        /// while changes are ignored, no prompt appears.
        /// </summary>
        private bool AenderungenVerwerfen() {
            if (_agreement == null)
                return true;
            
            if (_changesIgnored)
                return true;

            // The state built from the controls is compared with the loaded agreement, and the
            // three-way prompt appears only when they differ.
            if (Agreement != _agreement) {
                var result = XMessageBox.Show(
                                "Sie haben Änderungen vorgenommen, die noch nicht gespeichert wurden." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Änderungen speichern?", "Ungespeicherte Änderungen",
                                MessageBoxButtons.YesNoCancel);
  
               switch (result) {
                    case DialogResult.Yes:
                        // Yes saves only when Accept is currently allowed. Otherwise false keeps
                        // the current agreement on screen with its edits. Any other dialog result
                        // lets the caller proceed.
                        if (_btnAccept.Enabled) {
                            Accept();
                            DlgCfgManager.Instanz.UpdateTooltips();
                            return true;
                        }
                        else {
                            return false; // Do not change image!
                        }
                    case DialogResult.No:
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        return true;
                }       
            }
            return true;
        }

        /// <summary>
        /// The four browser buttons delegate to the Goto methods, each of which runs the
        /// unsaved-changes prompt first.
        /// </summary>
        private void BtnFirstEveClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                GotoFirst();
            }
        }

        private void BtnPrevEveClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                GotoPrev();
            }
        }

        private void BtnNextEveClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                GotoNext();
            }
        }

        private void BtnLastEveClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                GotoLast();
            }
        }

        /// <summary>
        /// Loads the first agreement of the current image, then recomputes the button states.
        /// </summary>
        private void GotoFirst() {
            using (LogManager.GetTracer(Logger)) {
                if (!AenderungenVerwerfen())
                    return;

                ReadAgreement(_currentEveIdsOfImage[0]);
                EnableBrowserButtons();
            }
        }

        /// <summary>
        /// Steps one position back from the current agreement, so [5, 8, 9] on 8 loads 5. With id 0
        /// it loads the first entry. EnableBrowserButtons keeps prev disabled on the first entry.
        /// </summary>
        private void GotoPrev() {
            using (LogManager.GetTracer(Logger)) {
                if (!AenderungenVerwerfen())
                    return;

                ReadAgreement(CurrentAgreementId > 0 ? _currentEveIdsOfImage[_currentEveIdsOfImage.IndexOf(CurrentAgreementId) -1] : _currentEveIdsOfImage[0]);
                EnableBrowserButtons();
            }
        }

        /// <summary>
        /// Steps one position forward, or loads the last entry when id 0 is shown. Errors while
        /// reading are logged, and the buttons are recomputed either way.
        /// </summary>
        private void GotoNext() {
            using (LogManager.GetTracer(Logger)) {
                if (!AenderungenVerwerfen())
                    return;

                try {
                    ReadAgreement(CurrentAgreementId > 0 ? _currentEveIdsOfImage[_currentEveIdsOfImage.IndexOf(CurrentAgreementId)+1] : _currentEveIdsOfImage[_currentEveIdsOfImage.Count-1]);
                }
                catch (Exception ex) {
                    Logger.ErrorFormat("Problem beim Lesen des Agreements: {0}", ex.Message);
                }
                EnableBrowserButtons();
            }
        }

        /// <summary>
        /// Loads the last agreement of the current image, then recomputes the button states.
        /// </summary>
        private void GotoLast() {
            using (LogManager.GetTracer(Logger)) {
                if (!AenderungenVerwerfen())
                    return;

                ReadAgreement(_currentEveIdsOfImage[_currentEveIdsOfImage.Count -1]);
                EnableBrowserButtons();
            }
        }

        private void ComboBetroffenePersonSelectedIndexChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                UpdateComboBetroffenePerson();
            }
        }

        /// <summary>
        /// Loads the agreement mapped to the person text in the combo. A person without a mapped
        /// agreement gets id 0 and default values, as a new agreement.
        /// </summary>
        private void UpdateComboBetroffenePerson() {
            using (LogManager.GetTracer(Logger)) {
                if (_mapPersonToAgreement.ContainsKey(_comboBetroffenePerson.Text)) {
                    ReadAgreement(_mapPersonToAgreement[_comboBetroffenePerson.Text]);
                } else {
                    CurrentAgreementId = 0;
                    InitDefaultValues();
                }

                EnableAccept();
            }
        }


        /// <summary>
        /// Chooses the status icon. With no relevant persons, the mass icon appears in
        /// all-marked-images mode and the OK icon otherwise. Persons on an image without any
        /// agreement give the error icon.
        /// </summary>
        private void UpdateDsgvoIcon() {
            using (LogManager.GetTracer(Logger)) {
                if (_lstBetroffenePersonen.Count == 0) {
                    if (_chkForAllMarkedImages.Checked)
                        ShowDsgvoMenge();
                    else {
                        ShowDsgvoOk();
                    }
                    return;
                }

                if (CountAgreementsForCurrentImage == 0) {
                    ShowDsgvoError(); 
                    return;
                }

                // Both the list of uncovered persons and the joined name text are rebuilt on every
                // call, so stale names from an earlier image do not remain.
                _lstPersonenOhneEve.Clear();
                _personenNamenFehlenderEinverstaendniserklaerungen = String.Empty;

                var fError = false;
                var fWarning = false;


                // Persons for which the lookup returns false are skipped. A true result with the
                // flag set raises the warning flag. A true result with the flag clear raises the
                // error flag and records the person.
                foreach (var person in _lstBetroffenePersonen) {
                    var isDSGVORelevant = false;

                    if (Core.GetIfPersonHasAgreementForImage(person, CurrentImageId, ref isDSGVORelevant)) {
                        if (isDSGVORelevant) 
                            fWarning = true;
                        else {
                            fError = true;
                            _lstPersonenOhneEve.Add(person);
                            // Commas inside a name become spaces so the ", " separator stays
                            // unambiguous: "a,b" and "c,d" join to "a b, c d".
                            if (String.IsNullOrEmpty(_personenNamenFehlenderEinverstaendniserklaerungen))
                                _personenNamenFehlenderEinverstaendniserklaerungen += person.Replace(',',' ');
                            else
                                _personenNamenFehlenderEinverstaendniserklaerungen += ", " + person.Replace(',', ' ');
                        }
                    }
                }

                _personenNamenFehlenderEinverstaendniserklaerungen = _personenNamenFehlenderEinverstaendniserklaerungen.Trim();

                // Error alone gives the error icon. If the warning flag is also set, the warning
                // icon is shown instead. Without any error the OK icon is shown.
                if (fError) {
                    if (fWarning) ShowDsgvoWarning(); else ShowDsgvoError();
                }
                else ShowDsgvoOk();

                UpdateTooltips();
            }
        }

        /// <summary>
        /// The OK icon appears only with the data group enabled and both the image id and the
        /// agreement id non-zero. Otherwise all four icons are hidden, so at most one is ever
        /// visible.
        /// </summary>
        private void ShowDsgvoOk() {
            using (LogManager.GetTracer(Logger)) {
                if (_groupData.Enabled && _currentImageId != 0 && _currentAgreementId != 0) {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = true;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                } else {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows only the warning icon when the data group is enabled; otherwise all four icons are
        /// hidden.
        /// </summary>
        private  void ShowDsgvoWarning() {
            using (LogManager.GetTracer(Logger)) {
                if (_groupData.Enabled) {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = true;
                }
                else {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows only the error icon when the data group is enabled; otherwise all four icons are
        /// hidden.
        /// </summary>
        private void ShowDsgvoError() {
            using (LogManager.GetTracer(Logger)) {
                if (_groupData.Enabled) {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = true;
                    _iconDSGVOWarning.Visible = false;
                }
                else {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows only the mass icon when the data group is enabled; otherwise all four icons are
        /// hidden.
        /// </summary>
        private  void ShowDsgvoMenge() {
            using (LogManager.GetTracer(Logger)) {
                if (_groupData.Enabled) {
                    _iconDSGVOMenge.Visible = true;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                } else {
                    _iconDSGVOMenge.Visible = false;
                    _iconDSGVOConform.Visible = false;
                    _iconDSGVOError.Visible = false;
                    _iconDSGVOWarning.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens a fixed web address through Process.Start with the system's default handler. The
        /// error, OK and mass icons all lead here.
        /// </summary>
        private static void ShowDsgvoInformation() {
            using (LogManager.GetTracer(Logger)) {
                System.Diagnostics.Process.Start("https://dsgvo-gesetz.de/");
            }
        }

        private void IconDsgvoErrorClick(object sender, EventArgs e) {
            ShowDsgvoInformation();
        }

        /// <summary>
        /// Instead of opening the information page, selects the first person from the uncovered
        /// list whose name differs from the current combo text.
        /// </summary>
        private void IconDsgvoWarningClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // versuche eine der Personen ohne Eve aus zu wählen!
                var showAll = _chkSelectAllPersons.Checked;

                // All-persons mode is switched off so a single person can be selected, and the
                // previous mode is put back at the end.
                if (_chkSelectAllPersons.Checked) 
                    _chkSelectAllPersons.Checked = false;

                foreach (var person in _lstPersonenOhneEve) {
                        if (person == _comboBetroffenePerson.Text)
                        continue;

                    _comboBetroffenePerson.Text = person;
                    break;
                }

                _chkSelectAllPersons.Checked = showAll;
            }
        }

        private void IconDsgvoConformClick(object sender, EventArgs e) {
            ShowDsgvoInformation();
        }

        private void _iconDSGVOMenge_Click(object sender, EventArgs e) {
            ShowDsgvoInformation();
        }

        /// <summary>
        /// Saves the three status labels and turns the status bar into a progress display. It must
        /// be paired with ReStoreStatusbar; calling it twice without a restore would overwrite the
        /// saved texts with the progress texts.
        /// </summary>
        private void StoreStatusbar() {
            using (LogManager.GetTracer(Logger)) {
                _storedTsCurrentId = _tsCurrentID.Text;
                _storedTsBildId = _tsBildID.Text;
                _storedTsAnzahlMarkiert = _tsAnzahlMarkiert.Text;

                _tsCurrentID.Text = _tsCurrentID.Text = "Einverständniserklärung ID: ";

                _tsBildID.Text = "";
                _tsAnzahlMarkiert.Text = "";
                _tsProgress.Value = 0;
                _tsProgress.Visible = true;
                _tsCancel.Visible = true;
            }
        }

        /// <summary>
        /// Hides the progress controls and puts back the texts saved by StoreStatusbar.
        /// </summary>
        private void ReStoreStatusbar() {
            using (LogManager.GetTracer(Logger)) {
                _tsProgress.Visible = false;
                _tsCancel.Visible = false;

                _tsCurrentID.Text = _storedTsCurrentId;
                _tsBildID.Text = _storedTsBildId;
                _tsAnzahlMarkiert.Text = _storedTsAnzahlMarkiert;
            }
        }

        /// <summary>
        /// Suspends the panel, prepares the status bar with zero counters formatted to four digits
        /// ("Bilder:0000"), and starts the worker. It returns immediately, and completion is
        /// handled in WorkerThreadCreateAgreementsRunWorkerCompleted.
        /// </summary>
        private void StartThreadCreateAgreementsForMarkedImages() {
            using (LogManager.GetTracer(Logger)) {
                Suspender.ShowNoSandTimerAndSuspend(this);

                StoreStatusbar();

                _tsBildID.Text = string.Format("Bilder:{0:0000}", 0);
                _tsAnzahlMarkiert.Text = string.Format("Einverständnisse:{0:0000}", 0);

                _workerThreadCreateAgreements.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread. For each marked image, it creates one agreement covering the
        /// relevant persons collected by ReadPersonsFromMarkedImages who appear on that image with
        /// the relevance flag set.
        /// </summary>
        private void CreateAgreementsForMarkedImages() {
            using (LogManager.GetTracer(Logger)) {
                HashSet<string> lstBetroffenePersonenBild = new HashSet<string>();

                _countImagesProcessed = 0;
                _countAgreementsCreated = 0;

                _threadRunning = true;
                var fIsDSGVORelevant = false;
                LocalizedFlowChart.CountImagesCurrent = 0;
                LocalizedFlowChart.NeedUpdatingImageCount = true;
                
                foreach (var id in Core.MarkedAssets) {
                    _countImagesProcessed++;

                    // _currentEveId is remembered so that, when creation returns id 0, it can be
                    // put back to its value from before this image.
                    int countCurrent = _currentEveId;

                    lstBetroffenePersonenBild.Clear();
                    foreach (var person in Core.GetPersonsOnImage(id))
                        if (_lstBetroffenePersonenMarkierteBilder.Contains(person) && Core.GetIfPersonIsDsgvoRelevantForImage(person, id, ref fIsDSGVORelevant))
                            if (fIsDSGVORelevant)
                                lstBetroffenePersonenBild.Add(person);

                    if (lstBetroffenePersonenBild.Count > 0) {

                        Logger.InfoFormat("Erzeuge Einverständniserklärung zu Bild {0} mit {1} betroffenen Personen", id, lstBetroffenePersonenBild.Count);

                        int idCreated;

                        // Only a positive created id counts towards the total shown in the final
                        // message.
                        CurrentAgreementId = CreateAgreementForPersonsOnImage(lstBetroffenePersonenBild, id, _dateToProcessed, out idCreated, true);
                        if (CurrentAgreementId == 0)
                            _currentEveId = countCurrent;

                        if (idCreated > 0) _countAgreementsCreated++;

                        // The loop moves CurrentImageId to each processed image. The image from
                        // before the loop, saved in DoWork, is restored on completion.
                        CurrentImageId = id;

                    }
                   
                    // Cancellation is checked once per image and ends the loop, keeping agreements
                    // already created. Progress is (processed + 1) * 100 / marked: with 4 marked
                    // images, the first reports 50.
                    if (!_workerThreadCreateAgreements.CancellationPending) {
                        int progress = (int) ((_countImagesProcessed + 1)*100/_countMarkedImages);
                        _workerThreadCreateAgreements.ReportProgress(progress);
                    } else {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only percentages from 1 to 100 move the bar, so 125 from the last of 4 images leaves it
        /// unchanged. The labels show the counters the worker writes.
        /// </summary>
        private void WorkerThreadCreateAgreementsProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
                    _tsProgress.Value = e.ProgressPercentage;

                _tsBildID.Text = string.Format("Bilder:{0:0000}", _countImagesProcessed);
                _tsAnzahlMarkiert.Text = string.Format("Einverständnisse:{0:0000}", _countAgreementsCreated);
            }
        }

        void WorkerThreadCreateAgreementsDoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // The current image is remembered before the loop changes it, so completion can
                // return to it.
                _currentImageIdBeforeMassOperation = _currentImageId;
                CreateAgreementsForMarkedImages();
            }
        }
        /// <summary>
        /// Ends the suspension, reports the counts, hides the marked-images option and restores the
        /// status bar before reloading the panel.
        /// </summary>
        void WorkerThreadCreateAgreementsRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _threadRunning = false;
                Suspender.EndSuspension();
                ShowDsgvoOk();


                XMessageBox.Show(String.Format("Es wurden {0} Einverständniserklärungen für {1} Bilder erzeugt.", _countAgreementsCreated, _countImagesProcessed),
                        "Einverständniserklärungen erzeugt");

                _chkForAllMarkedImages.Checked = false;
                _chkForAllMarkedImages.Visible = false;
                ReStoreStatusbar();

                // While _changesIgnored is true, RefreshAgreement and AenderungenVerwerfen skip
                // the unsaved-changes prompt, so the reload after the mass operation is silent. It
                // is reset at the end.
                _changesIgnored = true;
                RefreshAgreement();
                SetImage(_currentImageIdBeforeMassOperation);
                // With no image shown before the operation (id 0), the panel is reset to defaults
                // and the person combo is emptied.
                if (_currentImageIdBeforeMassOperation == 0) {
                    ShowDsgvoOk();
                    InitDefaultValues();
                    _comboBetroffenePerson.Items.Clear();
                    BindHandler(false);
                }
                _changesIgnored = false;
            }
        }

        /// <summary>
        /// Suspends the panel, switches the status bar to progress mode and starts the
        /// person-reading worker; results arrive in the worker's handlers.
        /// </summary>
        private void StartThreadReadPersons() {
            using (LogManager.GetTracer(Logger)) {
                Suspender.ShowNoSandTimerAndSuspend(this);

                StoreStatusbar();
                _tsBildID.Text = "";
                _workerThreadReadPersons.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread and rebuilds, without duplicates, the list of persons on any
        /// marked image whose relevance lookup returns true with the flag set.
        /// CreateAgreementsForMarkedImages uses this list as its filter, and a cancel leaves it
        /// partly filled.
        /// </summary>
        private void ReadPersonsFromMarkedImages() {
            using (LogManager.GetTracer(Logger)) {
                _lstBetroffenePersonenMarkierteBilder.Clear();

                _countImagesProcessed = 0;
                var fIsDSGVORelevant = false;
                
                foreach (var id in Core.MarkedAssets) {
                    foreach (var person in Core.GetPersonsOnImage(id)) {

                        if (Core.GetIfPersonIsDsgvoRelevantForImage(person, id, ref fIsDSGVORelevant))
                            if (fIsDSGVORelevant) {
                                if (!_lstBetroffenePersonenMarkierteBilder.Contains(person))
                                    _lstBetroffenePersonenMarkierteBilder.Add(person);
                            }
                    }
                    _countImagesProcessed++;

                    if (!_workerThreadReadPersons.CancellationPending) {
                        // Same formula as the creation loop: with 4 marked images, the first
                        // reports (1 + 1) * 100 / 4 = 50.
                        int progress = (int) ((_countImagesProcessed + 1)*100/_countMarkedImages);
                        _workerThreadReadPersons.ReportProgress(progress);
                    } else {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same 1 to 100 guard as the creation handler and shows the processed image
        /// count without padding.
        /// </summary>
        private void WorkerThreadReadPersonsProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
                    _tsProgress.Value = e.ProgressPercentage;

                _tsBildID.Text = string.Format("Bilder nach Personen untersucht:{0}", _countImagesProcessed);
            }
        }
    }
}

/*
 * Handles the ID lookup side of the data-protection dialog: a background read of persons on the
 * user's marked images, ID entry through hidden text boxes, and navigation through combo boxes of
 * image and agreement IDs. Typed IDs, combo selections and the dialog's own refresh methods all
 * end in SetImage or in one of the two SwitchToEveId overloads. These set CurrentImageId and,
 * where needed, step to the right agreement, then call ClearLookupControls to blank combos that
 * show other IDs. While combos are refilled or blanked in code, their SelectedIndexChanged
 * handlers are detached and then reattached, so these changes don't start another navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.core;
using com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    public partial class DlgDatenschutzdialog : com.mivenia.telvoBex.settingpanel.@base.SettingPanelBase
    {
        #region BackgroundWorker

        /// <summary>
        /// Runs on the BackgroundWorker's thread. It only collects the persons; the completed
        /// handler below shows them to the user and works with
        /// _lstBetroffenePersonenMarkierteBilder.
        /// </summary>
        private void WorkerThreadReadPersonsDoWork(object sender, DoWorkEventArgs e)
        {
            // The tracer is disposed when the block ends, so it covers the whole method body;
            // every handler in this class uses the same pattern.
            using ((LogManager.GetTracer(Logger)))
            {
                ReadPersonsFromMarkedImages();
            }
        }

        /// <summary>
        /// Raised once the read-persons worker has finished, including after a cancel request. It
        /// lets the user pick the consenting persons, stops if none remain, and makes sure no
        /// existing agreement is loaded before locking the dialog into the mode for all marked
        /// images.
        /// </summary>
        private void WorkerThreadReadPersonsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                // The running flag, the suspension and the status bar are reset before any message
                // box, so none of the early returns below leaves the dialog suspended.
                _threadRunning = false;
                Suspender.EndSuspension();
                ReStoreStatusbar();

                // Both lists are passed by ref, so the selection dialog can change them.
                // UpdateRelevantePersonen runs only when the dialog returns true.
                if (DlgPersonenRelevanz.SelectRelevantePersonen(
                        "DSGVO - Personen mit Einwilligung",
                        "Wählen Sie die einwilligenden Personen aus",
                        ref _lstBetroffenePersonenMarkierteBilder, ref _lstDeselectedPersons))
                {
                    UpdateRelevantePersonen(false);
                }

                // This check runs whether or not the selection was confirmed. An empty list ends
                // the process and unticks both check boxes, leaving the dialog in its normal
                // single-image state.
                if (_lstBetroffenePersonenMarkierteBilder.Count == 0)
                {
                    XMessageBox.Show("Es wurden keine Personen mit Einwilligung ausgewählt, " +
                                     Environment.NewLine +
                                     "darum kann die Zuordnung nicht für die markierten Bilder erfolgen.",
                        "Betroffene Personen der markierten Bilder");
                    _chkForAllMarkedImages.Checked = false;
                    _chkSelectAllPersons.Checked = false;
                    return;
                }

                // A positive CurrentAgreementId means an existing agreement is loaded, and this
                // mode needs a new one. Only Yes goes on; No and Cancel both untick the boxes and
                // return.
                if (CurrentAgreementId > 0)
                {
                    if (XMessageBox.Show(
                            "Zur Zuordnung der Einwilligung aller Personen der markierten Bilder" +
                            Environment.NewLine +
                            "muss eine neue Einverständniserklärung erstellt werden, eine Massenänderung" +
                            Environment.NewLine +
                            "wird nicht unterstützt." + Environment.NewLine + Environment.NewLine +
                            "Hierzu werden jetzt die Einstellungen auf dem Dialog zurückgesetzt, damit" +
                            Environment.NewLine +
                            "Sie die gewünschten Daten eingeben können." + Environment.NewLine + Environment.NewLine +
                            "Möchten Sie die Daten jetzt eingeben ?",
                            "Daten für eine neue Einverständniserklärung eingeben", MessageBoxButtons.YesNoCancel) !=
                        DialogResult.Yes)
                    {

                        _chkForAllMarkedImages.Checked = false;
                        _chkSelectAllPersons.Checked = false;
                        return;
                    }

                    // The ID is set to zero before InitDefaultValues runs, so the defaults are
                    // applied to a new, unsaved agreement.
                    CurrentAgreementId = 0;
                    InitDefaultValues();
                }

                // Select-all is forced on and locked, so every chosen person stays assigned to all
                // the marked images.
                _chkSelectAllPersons.Checked = true;
                _chkSelectAllPersons.Enabled = false;

                Logger.InfoFormat(
                    "Es wurden {0} Personen ausgewählt, um diese den {1} markierten Bildern zuzuordnen.",
                    _lstBetroffenePersonenMarkierteBilder.Count,
                    CountMarkedImages);
            }
        }

        #endregion

        /// <summary>
        /// Builds the hint text from _lstMissingInput. With two or more entries it numbers them,
        /// for example entries A and B give "1: A" and "2: B". With one entry it uses the singular
        /// wording and reads index 0, so it expects at least one entry.
        /// </summary>
        private void TsTippClick(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                string errorMsg;
                if (_lstMissingInput.Count > 1)
                {
                    errorMsg = "Es sind folgende Probleme zu beheben:" + Environment.NewLine + Environment.NewLine;
                    var i = 1;
                    foreach (var stMessage in _lstMissingInput)
                    {
                        errorMsg += i + ": " + stMessage + Environment.NewLine;
                        i++;
                    }

                    errorMsg += Environment.NewLine + "Bitte beheben Sie die Probleme und versuchen es erneut.";
                }
                else
                {
                    errorMsg = "Es ist folgendes Probleme zu beheben:" + Environment.NewLine + Environment.NewLine +
                               _lstMissingInput[0] + Environment.NewLine + Environment.NewLine +
                               "Bitte beheben Sie das Problem und versuchen es erneut.";
                }

                XMessageBox.Show(errorMsg, "Hinweise", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void BtnSettingsClick(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                EditSettings();
            }
        }

        /// <summary>
        /// Only requests cancellation. A worker stops only when its DoWork code checks
        /// CancellationPending, and RunWorkerCompleted is still raised afterwards.
        /// </summary>
        private void TsCancelClick(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (_workerThreadCreateAgreements.IsBusy)
                {
                    // Notify the worker thread that a cancel has been requested.
                    _workerThreadCreateAgreements.CancelAsync();
                }

                if (_workerThreadReadPersons.IsBusy)
                {
                    // Notify the worker thread that a cancel has been requested.
                    _workerThreadReadPersons.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Shows the hidden image-ID box and gives it focus. What is typed there is handled in
        /// OnTakeImageId.
        /// </summary>
        private void TsBildIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                _txtEnterImageId.Visible = true;
                _txtEnterImageId.Focus();
            }
        }

        /// <summary>
        /// Shows the hidden agreement-ID box. Its input goes through OnTakeEveId into
        /// SwitchToEveId.
        /// </summary>
        private void TsCurrentIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                _txtEnterEveId.Visible = true;
                _txtEnterEveId.Focus();
            }
        }

        /// <summary>
        /// KeyPress filter for the ID boxes. Control characters such as Backspace and digits pass;
        /// any other key is swallowed by setting Handled. It is static, so it can be attached to
        /// several boxes.
        /// </summary>
        private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// KeyDown handler of the image-ID box. Escape clears and hides the box. Enter checks the
        /// number in turn for format, zero, same image, existence and pictured persons, and only
        /// then calls SetImage.
        /// </summary>
        private void OnTakeImageId(object sender, KeyEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter is suppressed before any other check, so even an Enter that is then
                    // ignored never reaches the box as a key press.
                    e.SuppressKeyPress = true;
                }

                if (e.KeyCode == Keys.Escape)
                {
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;
                    return;
                }

                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_txtEnterImageId.Text))
                {
                    return;
                }

                uint enteredImageId;
                // TryParse fails on text that doesn't fit a uint, for example 4294967296. The box
                // then stays open with its text unchanged.
                if (!UInt32.TryParse(_txtEnterImageId.Text, out enteredImageId))
                {
                    return;
                }

                // For a uint this only rejects 0.
                if (enteredImageId <= 0)
                {
                    return;
                }

                // The image is already shown, so the box is closed and stale lookups are cleared
                // without reloading.
                if (CurrentImageId == enteredImageId)
                {
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;
                    ClearLookupControls();
                    return;
                }

                // Existence is checked first, so GetImageInformation is only called for an image
                // that exists.
                if (!Core.CheckAssetExists(enteredImageId, false))
                {
                    XMessageBox.Show
                        ("Zur eingegebenen Bild-ID wurde kein Bild gefunden." + Environment.NewLine +
                         Environment.NewLine +
                         "Bitte geben Sie eine andere ID ein und versuchen es erneut.",
                            "ID nicht vorhanden");
                    return;
                }

                // ist auf dem Bild mindestens eine Person zu sehen
                if (!Core.GetImageInformation(enteredImageId).PicturedPersonNames.Any())
                {
                    XMessageBox.Show(
                        "Zur eingegebenen Bild-ID wurden keine Personen gefunden." +
                        Environment.NewLine +
                        Environment.NewLine +
                        "Bitte geben Sie eine andere ID ein und versuchen es erneut.",
                        "Bild ohne abgebildete Personen");

                    // Unlike the not-found case above, the box is cleared and hidden here.
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;
                    return;
                }

                SetImage(enteredImageId);
            }
        }

        /// <summary>
        /// Public entry point used by the entry box and the image combos. CurrentImageId is set
        /// before InitForImageId is called, and the marked-images option is hidden afterwards.
        /// </summary>
        public void SetImage(uint enteredImageId)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                CurrentImageId = enteredImageId;
                InitForImageId();
                _chkForAllMarkedImages.Visible = false;
                _txtEnterEveId.Text = "";
                _txtEnterEveId.Visible = false;
                _txtEnterImageId.Text = "";
                _txtEnterImageId.Visible = false;
                // ClearLookupControls compares the combo texts with _currentImageId and
                // _currentAgreementId, so it runs last, after the new image is set.
                ClearLookupControls();
            }
        }

        /// <summary>
        /// Same key handling as OnTakeImageId, but parsing and all checks are left to
        /// SwitchToEveId.
        /// </summary>
        private void OnTakeEveId(object sender, KeyEventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                }

                if (e.KeyCode == Keys.Escape)
                {
                    _txtEnterEveId.Text = "";
                    _txtEnterEveId.Visible = false;
                    return;
                }

                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_txtEnterEveId.Text))
                {
                    return;
                }

                SwitchToEveId(_txtEnterEveId.Text);
            }
        }

        /// <summary>
        /// Shared by the entry box and both agreement combos. The blank item at the end of each
        /// combo fails TryParse, so selecting it does nothing; zero is rejected too.
        /// </summary>
        private void SwitchToEveId(string enteredEve)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                uint enteredEveId;
                if (!UInt32.TryParse(enteredEve, out enteredEveId))
                {
                    return;
                }

                if (enteredEveId <= 0)
                {
                    return;
                }

                SwitchToEveId(enteredEveId);
            }
        }

        /// <summary>
        /// Blanks each lookup combo whose number no longer matches what is shown. For example, if
        /// the image combo reads 123 and image 456 is loaded, it is cleared, while 456 would stay.
        /// Handlers are detached around each change so blanking the text doesn't navigate again.
        /// </summary>
        private void ClearLookupControls()
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (!string.IsNullOrEmpty(_comboIdsMarkierterBilder.Text))
                {
                    uint imageId;
                    if (UInt32.TryParse(_comboIdsMarkierterBilder.Text, out imageId))
                    {
                        if (_currentImageId != imageId)
                        {
                            _comboIdsMarkierterBilder.SelectedIndexChanged -=
                                new EventHandler(ComboIdsMarkierterBilderOnSelectedIndexChanged);
                            _comboIdsMarkierterBilder.Text = "";
                            _comboIdsMarkierterBilder.SelectedIndexChanged +=
                                new EventHandler(ComboIdsMarkierterBilderOnSelectedIndexChanged);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(_comboEveIdsMarkierterBilder.Text))
                {
                    uint eveId;
                    if (UInt32.TryParse(_comboEveIdsMarkierterBilder.Text, out eveId))
                    {
                        if (_currentAgreementId != eveId)
                        {
                            _comboEveIdsMarkierterBilder.SelectedIndexChanged -=
                                new EventHandler(ComboEveIdsMarkierterBilderOnSelectedIndexChanged);
                            _comboEveIdsMarkierterBilder.Text = "";
                            _comboEveIdsMarkierterBilder.SelectedIndexChanged +=
                                new EventHandler(ComboEveIdsMarkierterBilderOnSelectedIndexChanged);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(_cbLastInsertedDsgvo.Text))
                {
                    uint lastInsertedId;
                    if (UInt32.TryParse(_cbLastInsertedDsgvo.Text, out lastInsertedId))
                    {
                        // This combo holds image IDs, so it is compared with the image ID and not
                        // with the agreement ID.
                        if (_currentImageId != lastInsertedId)
                        {
                            _cbLastInsertedDsgvo.SelectedIndexChanged -= new EventHandler(TakeIdFromCombo);
                            _cbLastInsertedDsgvo.Text = "";
                            _cbLastInsertedDsgvo.SelectedIndexChanged += new EventHandler(TakeIdFromCombo);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(_comboIdsVonPerson.Text))
                {
                    uint aggId;
                    // Text that isn't a number ends the method here. This is the last block, so no
                    // other combo is skipped.
                    if (!UInt32.TryParse(_comboIdsVonPerson.Text, out aggId))
                    {
                        return;
                    }

                    if (aggId != _currentAgreementId)
                    {
                        _comboPersonenMitEve.Text = "";
                        _comboIdsVonPerson.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Shows the agreement with the given ID, or handles it when it has no image. It counts as
        /// already shown only if the ID matches CurrentAgreementId and the _tsCurrentID text ends
        /// with it; for ID 42 the text must end in "42".
        /// </summary>
        private void SwitchToEveId(uint enteredEveId)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (CurrentAgreementId == enteredEveId && !string.IsNullOrEmpty(_tsCurrentID.Text) &&
                    _tsCurrentID.Text.EndsWith("" + enteredEveId))
                {
                    _txtEnterEveId.Text = "";
                    _txtEnterEveId.Visible = false;
                    ClearLookupControls();
                    return;
                }

                string agreementFileName;
                // agreementFileName from this call is used below to build the document path.
                if (!Core.CheckExistsAgreement(enteredEveId, out agreementFileName))
                {
                    XMessageBox.Show(
                        "Die eingegebene Einverständnkserklärungs-ID wurde nicht gefunden." + Environment.NewLine +
                        Environment.NewLine +
                        "Bitte geben Sie eine andere ID an und versuchen es erneut",
                            "Einverständniserklärung nicht gefunden");
                    return;
                }

                // The agreement exists but has no image. Yes deletes it, No opens the document,
                // and Cancel returns with the entry box still open so another ID can be typed.
                if (!Core.IsAgreementAssigned(enteredEveId))
                {
                    var dlgResultViewDocOrDelete = XMessageBox.Show(
                        "Zur eingegebenen Einverständnkserklärungs-ID wurde kein Bild gefunden." + Environment.NewLine +
                        "Sie können die Erklärung nun anzeigen oder löschen oder eine andere ID angeben." +
                        Environment.NewLine +
                        Environment.NewLine +
                        "Wählen Sie ..." + Environment.NewLine +
                        "- Ja - um die Einverständniserklärung zu löschen" + Environment.NewLine +
                        "- Nein - um die Einverständniserklärung anzuzeigen" + Environment.NewLine +
                        "- Abbrechen - um eine andere ID einzugeben" + Environment.NewLine + Environment.NewLine +
                        "Möchten Sie die Einverständnkserklärungs löschen?", "ID nicht zugeordnet",
                        MessageBoxButtons.YesNoCancel);

                    if (dlgResultViewDocOrDelete == DialogResult.No)
                    {
                        // An empty path skips the file step. If the file is missing, an error
                        // naming PropertiesBackupPath is logged; otherwise the path is handed to
                        // Process.Start.
                        var pathEve = GetPathEve(enteredEveId, agreementFileName);
                        if (!string.IsNullOrEmpty(pathEve))
                        {
                            PathEinverstaendnisErklareung = pathEve;
                            if (!File.Exists(PathEinverstaendnisErklareung))
                            {
                                Logger.ErrorFormat(
                                    "Das Ablageverzeichnis {0} ist nicht korrekt, die Datei {1} konnte nicht gefunden werden.",
                                    PropertiesBackupPath, PathEinverstaendnisErklareung);
                            }
                            else
                            {
                                Process.Start(PathEinverstaendnisErklareung);
                            }
                        }
                    }

                    if (dlgResultViewDocOrDelete == DialogResult.Yes)
                    {
                        Core.DeleteDsgvoAgreement(enteredEveId, true);
                    }

                    if (dlgResultViewDocOrDelete == DialogResult.Cancel)
                    {
                        return;
                    }

                    _txtEnterEveId.Text = "";
                    _txtEnterEveId.Visible = false;
                    ClearLookupControls();
                    return;
                }

                // Loads the image the agreement is assigned to. InitForImageId works from the new
                // CurrentImageId.
                CurrentImageId = Core.AssignedImageIdOfAgreement(enteredEveId);
                InitForImageId();

                // If the image has an agreement loaded, GotoNext is called until
                // CurrentAgreementId equals the entered ID. Zero means none is loaded, so it
                // doesn't step.
                if (CurrentAgreementId != 0)
                {
                    while (CurrentAgreementId != enteredEveId)
                    {
                        GotoNext();
                    }
                }

                _chkForAllMarkedImages.Visible = false;
                _txtEnterEveId.Text = "";
                _txtEnterEveId.Visible = false;
                ClearLookupControls();
            }
        }

        /// <summary>
        /// Refills the marked-agreements combo and the persons combo with their handlers detached,
        /// so filling them doesn't trigger navigation. The trailing blank item gives the user an
        /// empty choice.
        /// </summary>
        private void UpdateAllePersonenUndAlleEves()
        {
            using ((LogManager.GetTracer(Logger)))
            {
                _comboEveIdsMarkierterBilder.SelectedIndexChanged -=
                    new EventHandler(ComboEveIdsMarkierterBilderOnSelectedIndexChanged);
                _comboEveIdsMarkierterBilder.Items.Clear();
                GetMarkedEveIds();
                _comboEveIdsMarkierterBilder.SelectedIndexChanged +=
                    new EventHandler(ComboEveIdsMarkierterBilderOnSelectedIndexChanged);

                _comboPersonenMitEve.SelectedIndexChanged -=
                    new EventHandler(OnComboPersonenMitEveSelectedIndexChanged);
                _comboPersonenMitEve.Items.Clear();
                foreach (var betroffenePersonName in Core.BetroffenePersonen)
                {
                    _comboPersonenMitEve.Items.Add(betroffenePersonName);
                }

                _comboPersonenMitEve.Items.Add("");
                _comboPersonenMitEve.SelectedIndexChanged +=
                    new EventHandler(OnComboPersonenMitEveSelectedIndexChanged);
            }
        }

        /// <summary>
        /// Fills the combo with agreement IDs linked to images that the logged-in user has marked.
        /// The login is upper-cased and single quotes are doubled before it goes into the SQL
        /// literal, for example ab'c becomes AB''C.
        /// </summary>
        private void GetMarkedEveIds()
        {
            using ((LogManager.GetTracer(Logger)))
            {
                var user = DlgCfgManager.UserLogin;
                if (string.IsNullOrEmpty(user))
                {
                    // Without a login the combo is left as the caller left it and isn't disabled.
                    return;
                }

                user = user.ToUpper();
                // The combo stays disabled during the query. It also stays disabled if the result
                // has an unexpected shape and the method returns early.
                _comboEveIdsMarkierterBilder.Enabled = false;
                var lstResult =
                    Core.ExecuteQueryReport(0, 1,
                        "select idagreement from dsgvo_bild_agreement a, bild b where a.idbild = b.id and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='" +
                        user.Replace("'", "''") + "')");

                // The result is expected to hold exactly one list of values, which is enumerated
                // below.
                if (lstResult == null || lstResult.Count != 1)
                {
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                    return;
                }

                _comboEveIdsMarkierterBilder.Items.Clear();
                foreach (var evId in lstResult[0])
                {
                    uint idTest;
                    // Only values that parse as uint are added, but they are added as strings,
                    // which SwitchToEveId(string) parses again.
                    if (UInt32.TryParse(evId, out idTest))
                    {
                        _comboEveIdsMarkierterBilder.Items.Add(evId);
                    }
                }

                _comboEveIdsMarkierterBilder.Items.Add("");
                if (_comboEveIdsMarkierterBilder.Items.Count > 0)
                {
                    _comboEveIdsMarkierterBilder.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the combo of agreement IDs for the selected person. The combo is hidden and
        /// cleared first, and it is shown again only when at least one ID is added.
        /// </summary>
        private void OnComboPersonenMitEveSelectedIndexChanged(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                _comboIdsVonPerson.SelectedIndexChanged -= OnComboIdsVonPersonOnSelectedIndexChanged;
                _comboIdsVonPerson.Visible = false;
                _comboIdsVonPerson.Items.Clear();

                if (string.IsNullOrEmpty(_comboPersonenMitEve.Text))
                {
                    // The handler is reattached on this early path as well, so the combo doesn't
                    // stay without it.
                    _comboIdsVonPerson.SelectedIndexChanged += OnComboIdsVonPersonOnSelectedIndexChanged;
                    return;
                }

                _comboIdsVonPerson.Items.Add("");
                var aggIds = Core.GetAgreementsForPerson(_comboPersonenMitEve.Text);
                foreach (var aggId in aggIds)
                {
                    _comboIdsVonPerson.Items.Add(aggId);
                    // Visible is set inside the loop, so a person without agreements leaves the
                    // combo hidden.
                    _comboIdsVonPerson.Visible = true;
                }

                _comboIdsVonPerson.SelectedIndexChanged += OnComboIdsVonPersonOnSelectedIndexChanged;
            }
        }

        private void OnComboIdsVonPersonOnSelectedIndexChanged(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                // The text goes through the string overload, so the leading blank item does
                // nothing.
                SwitchToEveId(_comboIdsVonPerson.Text);
            }
        }

        private void ComboEveIdsMarkierterBilderOnSelectedIndexChanged(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                SwitchToEveId(_comboEveIdsMarkierterBilder.Text);
            }
        }

        /// <summary>
        /// Only a parsable image ID leads to SetImage; blank or invalid text is ignored.
        /// </summary>
        private void ComboIdsMarkierterBilderOnSelectedIndexChanged(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                uint imageId;
                if (UInt32.TryParse(_comboIdsMarkierterBilder.Text, out imageId))
                {
                    SetImage(imageId);
                }
            }
        }

        /// <summary>
        /// Returns the fixed name "Datenschutzdialog".
        /// </summary>
        public override string ToString() => "Datenschutzdialog";

        /// <summary>
        /// Yields an empty sequence: this panel offers no settings.
        /// </summary>
        public override IEnumerable<com.mivenia.settinginterface.ISetting> Settings
        {
            get { yield break; }
        }

        /// <summary>
        /// The ticked box means only the user's own images, so its inverse is passed as allUsers.
        /// </summary>
        private void ChkRestrictIdsToActionsByMeCheckedChanged(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                UpdateIds(!_chkRestrictIdsToActionsByMe.Checked,  _rdLastChange.Checked);
            }
        }

        /// <summary>
        /// Binding removes the handler before adding it. Removing a handler that isn't attached
        /// does nothing, so repeated binding leaves exactly one subscription.
        /// </summary>
        private void BindEventHandlersToComboboxes(bool bind)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (bind)
                {
                    _cbLastInsertedDsgvo.SelectedIndexChanged -= TakeIdFromCombo;
                    _cbLastInsertedDsgvo.SelectedIndexChanged += TakeIdFromCombo;
                    return;
                }
               
                _cbLastInsertedDsgvo.SelectedIndexChanged -= TakeIdFromCombo;
            }
        }

        /// <summary>
        /// Only items that are uint values lead to SetImage; the blank string item fails the
        /// pattern check. ClearCombos runs in both cases.
        /// </summary>
        private void TakeIdFromCombo(object sender, EventArgs e)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                if (!(sender is ComboBox comboBox))
                {
                    return;
                }

                var imageId = comboBox.SelectedItem;
                if (imageId is uint)
                {
                    var id = (uint)imageId;
                    SetImage(id);
                }

                ClearCombos(sender);
            }
        }

        /// <summary>
        /// The handler is unbound while the text is reset, so blanking the combo doesn't call
        /// TakeIdFromCombo. When the sender is this combo itself, its text is kept.
        /// </summary>
        private void ClearCombos(object sender)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                BindEventHandlersToComboboxes(false);
                if (sender != _cbLastInsertedDsgvo)
                {
                    _cbLastInsertedDsgvo.Text = "";
                   
                }
                BindEventHandlersToComboboxes(true);
            }
        }

        /// <summary>
        /// Refills the recent-images combo, with up to 100 IDs requested, for one of four cases.
        /// For example, all users with last change calls GetLatestChangedImages with a null user,
        /// while the restricted cases pass the upper-cased logged-on user.
        /// </summary>
        private void UpdateIds(bool allUsers, bool lastChange)
        {
            using ((LogManager.GetTracer(Logger)))
            {
                UpdateTooltips();
                BindEventHandlersToComboboxes(false);
                // The handler is unbound before the combo is cleared and refilled, and bound again
                // only after the blank item has been added.
                ComboboxHelper.Clear(_cbLastInsertedDsgvo);

                if (allUsers)
                {
                    if (lastChange)
                    {
                        foreach (var id in Core.GetLatestChangedImages(null, false, true, 100))
                        {
                            _cbLastInsertedDsgvo.Items.Add(id);
                        }
                    }
                    else
                    {
                        foreach (var id in Core.GetLatestImportedImages(false, null, false, true, 100))
                        {
                            _cbLastInsertedDsgvo.Items.Add(id);
                        }
                    }
                }
                else
                {
                    if(lastChange)
                    {
                        foreach (var id in Core.GetLatestChangedImages(com.mivenia.user.User.LoggedOnUser.ToUpper(), false, true, 100))
                        {
                            _cbLastInsertedDsgvo.Items.Add(id);
                        }
                    }
                    else
                    {
                        foreach (var id in Core.GetLatestImportedImages(true, com.mivenia.user.User.LoggedOnUser.ToUpper(), false, true, 100))
                        {
                            _cbLastInsertedDsgvo.Items.Add(id);
                        }
                    }
                }
                
                _cbLastInsertedDsgvo.Items.Add("");
                BindEventHandlersToComboboxes(true);
            }
        }

        /// <summary>
        /// Uses the same argument mapping as the check box handler, so either control refreshes the
        /// list with the current state of both.
        /// </summary>
        private void RdLastChangeCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateIds(!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, when disposing is
        /// true; the base class is always called after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

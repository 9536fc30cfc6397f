/*
 * Drives the viewing side of the asset lookup dialog: it refreshes tooltips that depend on the
 * current state, turns a typed asset ID into either an image in the viewer or a video opened for
 * frame stepping, and handles keys in the ID boxes. An entered ID is parsed, checked with Core,
 * and then routed by Core.ExistVideo. Videos go through LoadVideo, OpenVideo and GetVideo, which
 * starts a background worker to decode the first frame. Other assets set CurrentImageId and are
 * shown via ShowImageDetails, or read from disk by ReadImage. The video part shares
 * _videoConverter, _trackBar and _currentPositionInMicroseconds, which the track bar, the frame
 * buttons and the auto-play timer all read or move.
 */
using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.WinControls;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.core;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.video;
using com.mivenia.telvoBex.settingpanel.admin.tools.video;
using System.ComponentModel;

namespace com.mivenia.telvoBex.commondialog
{
    public partial class DlgLookupId : Form
    {
        /// <summary>
        /// Rebuilds every tooltip of the form from the current control state, so it must be called
        /// again after anything changes that a text depends on: the approval and mark checkboxes,
        /// the imported/changed radio buttons, the logbook option, the hand-over counters or the
        /// item counts of the combo boxes.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {

                // ShowAlways keeps tooltips working while the form is not the active window;
                // AutoPopDelay is in milliseconds, so each tip stays up for 10 seconds.
                _formToolTip.ShowAlways = true;
                _formToolTip.AutoPopDelay = 10000;
                // Clears all earlier assignments first, so no control keeps a text from an earlier
                // state.
                _formToolTip.RemoveAll();

                // Both counters must be positive for the partial-listing text. For example, with
                // 50 elements in total and 20 left over, the text reads "30 von 50". Otherwise the
                // tip just reports how many items the combo box holds.
                if (_allElementsHandouver > 0 && _restElementsHandouver > 0)
                {
                    _formToolTip.SetToolTip(_cbHandOverImages, string.Format("Es werden {0} von {1} Elementen aufgelistet." +
                        Environment.NewLine + "Die übrigen sind aufgrund fehlender Sichtbarkeit oder " +
                        Environment.NewLine + "aufgrund der Aufrufkonditionen derzeit nicht verfügbar." +
                        Environment.NewLine + "Durch Verwenden des rechten Mausbuttons werden mehr bzw. ggf. alle angezeigt.", _allElementsHandouver - _restElementsHandouver, _allElementsHandouver));
                }
                else
                {
                    _formToolTip.SetToolTip(_cbHandOverImages, string.Format("{0} Elemente", _cbHandOverImages.Items.Count));
                }

                // The texts for the approve-all link and the approval checkbox are swapped on the
                // checkbox state, so they describe what clicking would do. The single-asset text
                // names the ID currently shown in the hand-over combo box.
                if (_chkIsApproved.Checked)
                {
                    _formToolTip.SetToolTip(_llApproveAll, string.Format("Audit-Genehmigung (Approval) für alle {0} Assets vergeben." +
                                                                         Environment.NewLine + "Diese werden dann bei der nächsten Auditprüfung ignoriert.",
                                                                         _cbHandOverImages.Items.Count));
                    _formToolTip.SetToolTip(_chkIsApproved, string.Format("Das Asset mit ID {0} wird aktuell beim Audit ignoriert."
                                                                          + Environment.NewLine + "Entfernen Sie die Checkbox um die Genehmigung aufzuheben.", _cbHandOverImages.Text));
                }
                else
                {
                    _formToolTip.SetToolTip(_llApproveAll, string.Format("Audit-Genehmigung (Approval) für alle {0} Assets entfernen." +
                                                                         Environment.NewLine + "Diese werden dann bei der nächsten Auditprüfung wieder berücksichtigt.",
                                                                         _cbHandOverImages.Items.Count));
                    _formToolTip.SetToolTip(_chkIsApproved, string.Format("Das Asset mit ID {0} wird aktuell beim Audit berücksichtigt." +
                                                                          Environment.NewLine + "Aktivieren Sie die Checkbox um das Asset beim Audit zu ignorieren.", _cbHandOverImages.Text));
                }


                _formToolTip.SetToolTip(_llShowInClassic, "zeigt das aktuelle Bild in mivenia Classic an, " +
                                        Environment.NewLine + "um Details zu betrachten und mittels Nachselektion zu weiteren Bildern zu suchen");
                _formToolTip.SetToolTip(_llTxtImport, "Eine Menge von Personen, Orten, Schlagworten oder Kategorien aus Text-Datei importieren");
                _formToolTip.SetToolTip(_lblSelectAutor, "Auswahl eines Autors zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectCamera, "Auswahl einer Kameramarke zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectCategory, "Auswahl eines Kategorie zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectClassicUser, "Auswahl eines Classic Users zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectLocation, "Auswahl eines Ortes zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectPerson, "Auswahl einer abgebildeten Person zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectSichtbarkeitsgruppe, "Auswahl einer Sichtbarkeitsgruppe zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectDsgvo, "Auswahl einer DSGVO Einverständniserklärung zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectSonderformat, "Auswahl eines Sonderformats zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectWebUser, "Auswahl eines Web / App Users zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectWord, "Auswahl eines Schlagworts zur Detail-Anzeige");
                _formToolTip.SetToolTip(_lblSelectUrheber, "Auswahl eines Urhebers einer DSGVO Einverstänsniserklärung zur Detail-Anzeige");
                _formToolTip.SetToolTip(_llDeleteDsgvo, "Löscht die nicht verwendete DSGVO Einverstänsniserklärung");
                _formToolTip.SetToolTip(_tsBildID, "Hier klicken, um die ID eines Assets (Bild, Video, Sonderformat) einzugeben, zu dem Sie recherchieren möchen");
                _formToolTip.SetToolTip(_txtEnterImageId, "Geben Sie hier die ID eines Assets (Bild, Video, Sonderformat) ein, zu dem Sie recherchieren möchen");
                _formToolTip.SetToolTip(_tsVideoID, "Hier klicken, um die ID eines Videos einzugeben, zu dem Sie recherchieren möchen");
                _formToolTip.SetToolTip(_txtEnterVideoId, "Geben Sie hier die ID eines Videos ein, zu dem Sie recherchieren möchen");
                // Embeds the entity type currently selected in _cbCheckEntitaet, so this tip is
                // only current as long as that selection hasn't changed since the last call.
                _formToolTip.SetToolTip(_txtCheckId, "Geben Sie hier die ID des gesuchten Elements vom Typ " + _cbCheckEntitaet.Text +
                                         Environment.NewLine + "ein oder wählen Sie ein Element durch Klick auf die Links Schlagwort, Ort, Kategorie, ...");
                _formToolTip.SetToolTip(_btnCheckEntitaet, "ermittelt die Entität (Schlagwort, Ort, Kategorie, ...) zur eingegebenen ID");
                _formToolTip.SetToolTip(_cbCheckEntitaet, "Entitätstyp zu dem IDs zur Recherche eingegeben oder ausgewählt werden können.");
                _formToolTip.SetToolTip(_lblDeletePerson, "Löscht die Person aus der Datenbank. " + Environment.NewLine
                                                          + "Sollte sie noch auf Bildern angezeigt werden, erfolgt eine Sicherheitsabfrage.");
                _formToolTip.SetToolTip(_lblTogglePersonName, "vertauscht Vor- und Nachname der Person");

                _formToolTip.SetToolTip(_chkIsMarked, _chkIsMarked.Checked ? "Das aktuelle Bild ist markiert - hier kann die Markierung aufgehoben werden" : "Das aktuelle Bild ist nicht markiert - hier können Sie es markieren");
                _formToolTip.SetToolTip(_btnShowOnMap, "zeigt das aktuelle und ggf. weiterer Bilder in der Umgebung auf Google Maps");
                _formToolTip.SetToolTip(_btnShowDsgvo, "wechselt zum Datenschutzdialog zur Pflege der Einverständniserklärung");
                _formToolTip.SetToolTip(_btnShowVideo, "wechselt z mivenia Video zur Manipulation des Videos");
                _formToolTip.SetToolTip(_btnDeleteImage, "Hiermit kann das aktuelle Bild gelöscht werden");
                _formToolTip.SetToolTip(_btnDuplicateImage, "Durch Klick wird das aktuelle Bild samt Beschreibung dupliziert" + Environment.NewLine +
                                        "z.B. um es als Variante grafisch anzupassen");

                // The imported/changed radio buttons are mutually exclusive. The checked one gets
                // a text describing the current listing, and the other one gets a "choose this
                // to..." text. Both show the name of the connected user.
                if (_rdLastImported.Checked)
                {
                    _formToolTip.SetToolTip(_chkRestrictIdsToActionsByMe, "Die Auflistungen enthalten IDs von Objekten, " + Environment.NewLine +
                                                                          "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                                          Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt importiert wurden.");
                    _formToolTip.SetToolTip(_rdLastImported, "Die Auflistungen enthalten IDs von Objekten, " + Environment.NewLine +
                                                             "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                             Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt importiert wurden.");

                    _formToolTip.SetToolTip(_rdLastChange, "Wählen Sie diese Option, um Auflistungen von nur den IDs von Objekten zu erhalten, " +
                                                           Environment.NewLine + "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                           Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt verändert wurden.");
                }
                else
                {
                    _formToolTip.SetToolTip(_chkRestrictIdsToActionsByMe, "Die Auflistungen enthalten IDs von Objekten, " + Environment.NewLine +
                                                                          "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                                          Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt verändert wurden.");
                    _formToolTip.SetToolTip(_rdLastChange, "Die Auflistungen enthalten nur IDs von Objekten, " + Environment.NewLine +
                                                           "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                           Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt verändert wurden.");
                    _formToolTip.SetToolTip(_rdLastImported, "Wählen Sie diese Option, um Auflistungen von nur den IDs von Objekten zu erhalten, " +
                                                             Environment.NewLine + "die vom aktuell angemeldeten User " + Core.ConnectedUser +
                                                             Environment.NewLine + "gemöß Logbuchaufzeichnungen zuletzt importiert wurden.");
                }

                if (_chkListAllWithoutLogbook.Checked)
                {
                    _formToolTip.SetToolTip(_chkListAllWithoutLogbook, "Die Auflistungen werden durch Logbucheinträge nicht beeinflusst" + Environment.NewLine +
                                                                       "Diese Option ist hilfreich um alte Bestände zu durchsuchen, " + Environment.NewLine +
                                                                       "deren Manipulation noch nicht im Logbuch protokolliert wurden.");
                }
                else
                {
                    _formToolTip.SetToolTip(_chkListAllWithoutLogbook, "Die Auflistungen werden durch Logbucheinträge ermittelt" + Environment.NewLine +
                                                                       "Sollten hierbei zu wenig Elemente angezeigt werden, schalten Sie diese Option ein" + Environment.NewLine +
                                                                       "um auch alte Bestände zu durchsuchen, bei denen es noch kein Logbuch gab.");
                }

                // Each list tip uses the item count minus one, so one entry per combo box is not
                // counted. A combo box with 11 items shows "zuletzt importierte 10 Fotos" when the
                // imported option is checked.
                string tooltipTemplate = _rdLastImported.Checked ? "zuletzt importierte {0} {1}" : "zuletzt geänderte {0} {1}";
                _formToolTip.SetToolTip(_cbLastInsertedImages, string.Format(tooltipTemplate, _cbLastInsertedImages.Items.Count - 1, "Fotos"));
                _formToolTip.SetToolTip(_cbLastInsertedAudios, string.Format(tooltipTemplate, _cbLastInsertedAudios.Items.Count - 1, "Audios"));
                _formToolTip.SetToolTip(_cbLastInsertedDocuments, string.Format(tooltipTemplate, _cbLastInsertedDocuments.Items.Count - 1, "Dokumente"));
                _formToolTip.SetToolTip(_cbLastInsertedDsgvo, string.Format(tooltipTemplate, _cbLastInsertedDsgvo.Items.Count - 1, "Fotos mit DSGVO Einverständniserklärungen"));
                _formToolTip.SetToolTip(_cbLastInsertedGeos, string.Format(tooltipTemplate, _cbLastInsertedGeos.Items.Count - 1, "Fotos mit Geodaten"));
                _formToolTip.SetToolTip(_cbLastInsertedGraphics, string.Format(tooltipTemplate, _cbLastInsertedGraphics.Items.Count - 1, "Grafiken"));
                _formToolTip.SetToolTip(_cbLastInsertedRaws, string.Format(tooltipTemplate, _cbLastInsertedRaws.Items.Count - 1, "Fotos im RAW Format"));
                _formToolTip.SetToolTip(_cbLastInsertedVideos, string.Format(tooltipTemplate, _cbLastInsertedVideos.Items.Count - 1, "Videos"));
                _formToolTip.SetToolTip(_cbLastInsertedOthers, string.Format(tooltipTemplate, _cbLastInsertedOthers.Items.Count - 1, "Sonstige Sonderformate"));
                _formToolTip.SetToolTip(_cbDuplicates, string.Format("{0} Duplikate zum aktuell angezeigtem Asset", _cbDuplicates.Items.Count - 1));
                _formToolTip.SetToolTip(_cbMarked, string.Format("{0} markierte Asset", _cbMarked.Items.Count - 1));
            }
        }

        /// <summary>
        /// Shows the asset held in _currentImageId: it updates the ID label and, if Core can supply
        /// a file path, loads that file into the image viewer. It returns early on ID 0, on an
        /// unknown asset or when the file can't be fetched.
        /// </summary>
        private void UpdateUiCurrentImageId()
        {
            using (LogManager.GetTracer(Logger))
            {
                // When called from a worker thread, it re-runs itself on the UI thread. EndInvoke
                // blocks the calling thread until that UI-thread run has finished, so callers see
                // the viewer already updated.
                if (_txtEnterImageId.InvokeRequired)
                {
                    IAsyncResult ar = _txtEnterImageId.BeginInvoke(new UpdateUiDelegate(UpdateUiCurrentImageId));
                    _txtEnterImageId.EndInvoke(ar);
                    return;
                }

                // 0 stands for no current asset, so nothing is touched, not even the label.
                if (_currentImageId == 0)
                {
                    return;
                }

                // An ID that no longer exists resets the label to its plain caption and leaves the
                // viewer with whatever it showed before.
                if (Core.CheckAssetExists(_currentImageId, false))
                {
                    SetBildId("Asset-ID: " + _currentImageId);
                }
                else
                {
                    SetBildId("Asset-ID");
                    return;
                }

                if (_currentImageId == 0)
                {
                    return;
                }


                String imagepath;
                // GetAsset hands back the local file path of the asset through imagepath; a false
                // result leaves the viewer unchanged.
                bool success = Core.GetAsset(_currentImageId, false, out imagepath);

                if (!success)
                {
                    return;
                }


                LoadImage(imagepath);
            }
        }

        /// <summary>
        /// Loads the file into _imageViewer through ReadImage. It logs an error if reading failed
        /// or the decoder produced no image, and does not report the failure any further.
        /// </summary>
        private void LoadImage(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool success = ReadImage(_imageViewer, path);

                if (!success || (_imageViewer.Image == null))
                {
                    Logger.Error("Bilddatei konnte nicht geladen werden: " + path);
                }
            }
        }

        /// <summary>
        /// Decodes an image file into the viewer and returns true only when the decode call
        /// returned without throwing. Any failure, whether opening the file (missing, locked, bad
        /// path) or decoding it, is logged as a warning, leaves viewer.Image null and returns
        /// false.
        /// </summary>
        private static bool ReadImage(ImageViewer viewer, string pathImage)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Clears the viewer up front, so a failed read never leaves the previous image
                    // visible.
                    viewer.Image = null;

                    using (FileStream fileStream = new FileStream(pathImage, FileMode.Open, FileAccess.Read))
                    {
                        ImageDecoder decoder;
                        try
                        {
                            // RegisteredDecoders picks a decoder by inspecting the stream content.
                            // If detection throws, the file is treated as camera RAW and handed to
                            // RawDecoder.
                            decoder = RegisteredDecoders.GetDecoder(fileStream);
                        }
                        catch
                        {
                            decoder = new RawDecoder();
                        }
                        // Detection reads from the stream, so it is rewound; without this the
                        // decoder would start past the file header.
                        fileStream.Position = 0;

                        try
                        {
                            // The null argument means no progress reporting. The stream is
                            // disposed after this returns, so the decoded image must not depend on
                            // it staying open.
                            viewer.Image = decoder.Read(fileStream, null);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            viewer.Image = null;
                            Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    viewer.Image = null;
                    Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + ex.Message);
                }

                return false;
            }
        }


        /// <summary>
        /// Escape closes the whole dialog with a Cancel result.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }


        /// <summary>
        /// Key handler of the image ID box. Enter commits the typed ID and Escape hides the box.
        /// Input that is empty, not a number, negative or above UInt32.MaxValue is ignored silently
        /// and the box stays open.
        /// </summary>
        private void OnTakeImageId(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            // Suppressing the key press stops the text box from beeping or
                            // inserting a line on Enter; processing then continues below the
                            // switch.
                            e.SuppressKeyPress = true;
                        }
                        break;

                    case Keys.Escape:
                        {
                            // Escape discards the input and hides the box without touching the
                            // current asset.
                            _txtEnterImageId.Text = "";
                            _txtEnterImageId.Visible = false;
                            return;
                        }

                }

                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_txtEnterImageId.Text))
                {
                    return;
                }

                UInt32 enteredImageId;

                if (!UInt32.TryParse(_txtEnterImageId.Text, out enteredImageId))
                {
                    return;
                }

                // TakeId decides between image and video and hides the box on success. The combo
                // selections are cleared afterwards so none of them keeps pointing at a different
                // asset.
                TakeId(enteredImageId);

                ClearCombos(null);
            }
        }

        /// <summary>
        /// Routes a validated ID. If it is the asset already shown, it just switches to the image
        /// tab. An unknown ID gets a message and keeps the input box open. A video asset is opened
        /// on the video tab. Any other asset becomes CurrentImageId and is shown on the image tab.
        /// </summary>
        private void TakeId(uint enteredImageId)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CurrentImageId == enteredImageId)
                {
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;
                    _tabAssets.SelectedTab = _tabBild;
                    return;
                }

                // The second argument of CheckAssetExists is false here and in every other call in
                // this document.
                if (!Core.CheckAssetExists(enteredImageId, false))
                {
                    XMessageBox.Show("Zur eingegebenen ID wurde kein Objekt gefunden." + Environment.NewLine + Environment.NewLine +
                                     "Bitte geben Sie eine andere ID ein und versuchen es erneut.", "ID nicht vorhanden");
                    return;
                }

                String pathVideo;

                // The video check comes before the image path, so an ID that is a video never
                // replaces CurrentImageId.
                if (Core.ExistVideo(enteredImageId, out pathVideo))
                {
                    _txtEnterImageId.Text = "";
                    _txtEnterImageId.Visible = false;

                    LoadVideo(enteredImageId);

                    _tabAssets.SelectedTab = _tabVideo;
                    return;
                }

                // The tab is switched before CurrentImageId is set, so the image page is already
                // visible when ShowImageDetails fills it.
                _tabAssets.SelectedTab = _tabBild;

                CurrentImageId = enteredImageId;
                ShowImageDetails();

                _txtEnterImageId.Text = "";
                _txtEnterImageId.Visible = false;
            }
        }

        /// <summary>
        /// Prepares the property list for the asset in _currentImageId: it hides the editor and
        /// sidecar buttons, fetches fresh image information from Core into _info and empties the
        /// list. The caller then refills the list through AddImageProperty and can make the buttons
        /// visible again.
        /// </summary>
        private void ResetImageProperties()
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnShowInEditor.Visible = false;
                _btnViewSideCar1.Visible = false;
                _btnViewSideCar2.Visible = false;

                _info = Core.GetImageInformation(_currentImageId);
                _lstImageProperties.Clear();
            }
        }

        /// <summary>
        /// Same as ResetImageProperties but for the video side: it reads information for
        /// _currentVideoId into _infoVideo, clears the video property list and also hides the video
        /// ID hint. It hides the same three buttons as the image side.
        /// </summary>
        private void ResetVideoProperties()
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnShowInEditor.Visible = false;
                _btnViewSideCar1.Visible = false;
                _btnViewSideCar2.Visible = false;
                _lblHinweisVideoId.Visible = false;

                _infoVideo = Core.GetImageInformation(_currentVideoId);

                _lstVideoProperties.Clear();
            }
        }

        /// <summary>
        /// Adds a row to the image property list, skipping null or empty content, so callers can
        /// pass optional metadata without checking it first. The image and video lists use the same
        /// ImageProperty row type.
        /// </summary>
        private void AddImageProperty(string section, string name, string content)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }

                _lstImageProperties.Add(new ImageProperty(section, name, content));
            }
        }

        private void AddVideoProperty(string section, string name, string content)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }

                _lstVideoProperties.Add(new ImageProperty(section, name, content));
            }
        }


        /// <summary>
        /// Key handler of the video ID box, with the same Enter/Escape handling and silent
        /// rejection of non-numeric input as the image ID box. An existing asset that is not a
        /// video is shown as an image on the image tab instead of being rejected.
        /// </summary>
        private void OnTakeVideoId(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            e.SuppressKeyPress = true;
                        }
                        break;

                    case Keys.Escape:
                        {
                            _txtEnterVideoId.Text = "";
                            _txtEnterVideoId.Visible = false;
                            return;
                        }

                }

                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_txtEnterVideoId.Text))
                {
                    return;
                }

                uint enteredId;

                if (!UInt32.TryParse(_txtEnterVideoId.Text, out enteredId))
                {
                    return;
                }

                // Existence is checked first, so an unknown ID gives the "no object" message
                // rather than the "no video" message from LoadVideo.
                if (!Core.CheckAssetExists(enteredId, false))
                {
                    XMessageBox.Show("Zur eingegebenen Video-ID wurde kein Objekt gefunden." + Environment.NewLine + Environment.NewLine +
                                     "Bitte geben Sie eine andere ID ein und versuchen es erneut.", "ID nicht vorhanden");
                    return;
                }

                String pathVideo;

                if (!Core.ExistVideo(enteredId, out pathVideo))
                {
                    _txtEnterVideoId.Text = "";
                    _txtEnterVideoId.Visible = false;

                    CurrentImageId = enteredId;
                    ShowImageDetails();

                    _tabAssets.SelectedTab = _tabBild;

                    return;
                }

                _txtEnterVideoId.Text = "";
                _txtEnterVideoId.Visible = false;

                // LoadVideo checks ExistVideo again and does not switch the tab itself.
                LoadVideo(enteredId);
            }
        }

        /// <summary>
        /// Opens the video with the given ID unless it is already the loaded asset (_idAsset), in
        /// which case it only hides the input box. It records the ID in CurrentVideoId and the
        /// resolved file path in FileGiven before opening that file.
        /// </summary>
        private void LoadVideo(uint enteredImageId)
        {
            using (LogManager.GetTracer(Logger))
            {

                if (_idAsset == enteredImageId)
                {
                    _txtEnterVideoId.Text = "";
                    _txtEnterVideoId.Visible = false;
                    return;
                }

                String pathVideo;

                // ExistVideo also supplies the file path. If the asset is not a video, a message
                // is shown and the input box keeps its text.
                if (!Core.ExistVideo(enteredImageId, out pathVideo))
                {
                    XMessageBox.Show("Zur eingegebenen Video-ID wurde kein Video gefunden." + Environment.NewLine + Environment.NewLine +
                                     "Bitte geben Sie eine andere ID ein und versuchen es erneut.", "ID nicht vorhanden");
                    return;
                }

                _txtEnterVideoId.Text = "";
                _txtEnterVideoId.Visible = false;

                CurrentVideoId = enteredImageId;
                FileGiven = pathVideo;

                OpenVideo(FileGiven);
            }
        }

        /// <summary>
        /// Starts loading a video file if VideoConverter accepts it. On success the video controls
        /// are enabled and it returns at once. An invalid file, or any exception while starting,
        /// falls through to reset the converter's errors and close the video, so the player ends up
        /// empty rather than half open.
        /// </summary>
        private void OpenVideo(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (VideoConverter.IsValidVideoFile(fileName))
                {
                    try
                    {
                        // GetVideo only starts the background decode, so getting past this line
                        // means the load has started, not that a frame has been decoded.
                        GetVideo(fileName);
                        _grpVideoControls.Enabled = true;
                        return;
                    }
                    catch (ArgumentException ex)
                    {
                        // The three catch blocks produce the same logged error and warning box;
                        // only the caught exception type differs.
                        string message = string.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, ex.Message);
                        Logger.Error(message);

                        XMessageBox.Show(this, message, "Fehler beim Öffnen",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                    }
                    catch (FileNotFoundException ex)
                    {
                        string message = string.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, ex.Message);
                        Logger.Error(message);

                        XMessageBox.Show(this, message, "Fehler beim Öffnen",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, ex.Message);
                        Logger.Error(message);

                        XMessageBox.Show(this, message, "Fehler beim Öffnen",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                    }
                }

                _videoConverter.ResetErrors();

                CloseVideo();
            }
        }

        /// <summary>
        /// Starts decoding a video off the UI thread. It shows a wait cursor and suspends the form,
        /// closes any open video, stores the file name for the worker and hides the details grid.
        /// Then it runs _workerThreadGetVideo, whose DoWork reads _currentVideoFileName, so that
        /// field must be set before RunWorkerAsync.
        /// </summary>
        private void GetVideo(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                Suspender.ShowSandTimerAndSuspend(this);
                CloseVideo();
                _currentVideoFileName = fileName;
                _gridVideoDetails.Visible = false;
                _workerThreadGetVideo.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Enter runs the entity lookup for the typed ID. Escape empties the box and runs the
        /// lookup again, so the result display reflects the empty input instead of keeping the old
        /// entity.
        /// </summary>
        private void OnTxtCheckIdKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            e.SuppressKeyPress = true;
                            UpdateEntitaetsResult();
                            return;
                        }
                    case Keys.Escape:
                        {
                            _txtCheckId.Text = "";
                            UpdateEntitaetsResult();
                            return;
                        }
                }

            }
        }




        // track bar
        private void TrackBarSelectionChanged(bool minimumWasChanged)
        {
            // Moves the playback position to the edge of the range selection being dragged, so the
            // frame shown follows the edge. MoveMode is an int, so it is compared with the enum
            // values cast to int. Any other mode leaves Value unchanged.
            switch (_trackBar.MoveMode)
            {
                case (int)SelectionRangeSlider.MoveEnum.CornerMinimum:
                    {
                        // scrubbing
                        _trackBar.Value = _trackBar.SelectedMinimum;
                    }
                    break;
                case (int)SelectionRangeSlider.MoveEnum.CornerMaximum:
                    {
                        // scrubbing
                        _trackBar.Value = _trackBar.SelectedMaximum;
                    }
                    break;

                case (int)SelectionRangeSlider.MoveEnum.BothCorners:
                    {
                        // With both edges movable, follow whichever edge the caller reports
                        // as changed.
                        _trackBar.Value = minimumWasChanged ? _trackBar.SelectedMinimum : _trackBar.SelectedMaximum;
                    }
                    break;
            }
        }

        /// <summary>
        /// Auto-play step. While the position is before the last frame (Value below Maximum - 1)
        /// and the timer is running, it advances one frame. Once the end is reached, or the timer
        /// was stopped, it stops, rewinds to the first frame and restores the Run button and the
        /// track bar.
        /// </summary>
        private void AutoClickTimerTick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_trackBar.Value < (_trackBar.Maximum - 1) && _autoClickTimer.Enabled)
                {
                    // Disable timer so that we can flush any accumulated clicks 
                    _autoClickTimer.Enabled = false;
                    // The timer is off while the frame is decoded and drawn and is switched on
                    // again afterwards, so ticks don't pile up during a slow decode.
                    GotoNextFrame();
                    _autoClickTimer.Enabled = true;
                }
                else
                {
                    _autoClickTimer.Enabled = false;
                    GotoFirstFrame();

                    _buttonRun.Visible = true;
                    _trackBar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DoWork handler of the video worker: it runs on a worker thread, points the converter at
        /// _currentVideoFileName and keeps whether the first frame decoded in _firstDecodedState.
        /// It touches no controls, since it runs off the UI thread.
        /// </summary>
        private void WorkerThreadOpenVideo(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _videoConverter.VideoFile = _currentVideoFileName;
                _firstDecodedState = _videoConverter.DecodeFirst();
            }
        }

        /// <summary>
        /// Fits the track bar to the converter's frame count. Without reset it keeps the same
        /// relative position: Value 30 of Maximum 120 is 0.25, and with 200 frames the new Value is
        /// 50. A frame count of 0 keeps the old Maximum. The bar is disabled while it changes and
        /// then returned to its earlier enabled state.
        /// </summary>
        private void SetupTrackBar(bool reset = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                double currentPercentage = 0.0;
                bool oldTrackBarState = _trackBar.Enabled;

                _trackBar.Enabled = false;

                if (_trackBar.Maximum > 0)
                {
                    currentPercentage = (double)_trackBar.Value / (double)_trackBar.Maximum;
                }

                if (_videoConverter.CountFrames > 0)
                {
                    _trackBar.Maximum = _videoConverter.CountFrames;
                }

                if (reset)
                {
                    // The ValueChanged handler is detached while the bar is zeroed, so the reset
                    // does not start a seek or decode through TrackBarValueChanged.
                    _trackBar.ValueChanged -= TrackBarValueChanged;
                    _trackBar.Value = 0;
                    _trackBar.ValueChanged += TrackBarValueChanged;
                }
                else
                {
                    _trackBar.Value = (int)Math.Round(_trackBar.Maximum * currentPercentage);
                }

                _trackBar.Enabled = oldTrackBarState;
            }
        }

        /// <summary>
        /// Seeking happens once the mouse is released rather than on every intermediate value while
        /// dragging.
        /// </summary>
        private void TrackBarMouseUp(object sender, MouseEventArgs e)
        {
            TrackBarScrolled();
        }

        /// <summary>
        /// Brings the converter to the track bar position. A step of exactly one forward or back
        /// decodes the next or previous frame; position 0 and Maximum - 1 decode the first or last
        /// frame; any other jump seeks by time. If any decode fails it returns without drawing. It
        /// does nothing when the bar is disabled or the value equals _lastTrackbarPosition.
        /// </summary>
        private void TrackBarScrolled()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_trackBar.Enabled || _lastTrackbarPosition == _trackBar.Value)
                {
                    return;
                }

                // The suspender is disposed when this block ends, including the early returns, so
                // the wait cursor does not stay on after a failed decode.
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // The flag is set for the whole decode and cleared in the finally block, so it
                    // is reset on success, on early return and on exceptions.
                    _changingCurrentPosition = true;
                    try
                    {
                        // Without a video stream there is no frame to decode. The position is
                        // derived from the bar's share of the duration: Value 25 of Maximum 100
                        // over 8,000,000 µs gives 2,000,000 µs. Only the time label is updated.
                        if (_videoConverter.VideoStreamCount <= 0)
                        {
                            if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
                            {
                                _currentPositionInMicroseconds = (long)Math.Round((double)_trackBar.Value / (double)_trackBar.Maximum *
                                                 _videoConverter.DurationInMicroSeconds);
                            }
                            else
                            {
                                _currentPositionInMicroseconds = 0;
                            }

                            labelCurrentTime.Text = _videoConverter.CurrentPosition;
                        }
                        else
                        {
                            // The one-step checks come before the checks for 0 and Maximum - 1, so
                            // moving from 1 to 0 uses DecodePrevious rather than DecodeFirst.
                            if (_trackBar.Value == (_lastTrackbarPosition + 1))
                            {
                                if (!_videoConverter.DecodeNext())
                                {
                                    return;
                                }
                            }
                            else if (_trackBar.Value == (_lastTrackbarPosition - 1))
                            {
                                if (!_videoConverter.DecodePrevious())
                                {
                                    return;
                                }
                            }
                            else if (_trackBar.Value == 0)
                            {
                                if (!_videoConverter.DecodeFirst())
                                {
                                    return;
                                }
                            }
                            else if (_trackBar.Value == (_trackBar.Maximum - 1))
                            {
                                if (!_videoConverter.DecodeLast())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // The bar value is scaled to the duration in the same way as the
                                // no-stream case. With no frames or no duration, the seek goes to
                                // 0 µs.
                                long microseconds = 0;

                                if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
                                {
                                    microseconds = (long)Math.Round((double)_trackBar.Value / (double)_trackBar.Maximum *
                                                  _videoConverter.DurationInMicroSeconds);
                                }

                                if (!_videoConverter.DecodeFrame(microseconds))
                                {
                                    return;
                                }
                            }

                            DrawCurrentFrame();
                            EnablePreviousFirstAndTrim(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Problem bei TrackBarScrolled: " + ex.Message;
                        Logger.Error(message);
                        return;
                    }
                    finally
                    {
                        _changingCurrentPosition = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the previous-frame and first-frame buttons only when b is true, a video file is
        /// set, and _currentPositionInMicroseconds lies strictly between the converter's FirstFrame
        /// and the duration. Any other case disables both.
        /// </summary>
        private void EnablePreviousFirstAndTrim(bool b)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool branch = false;

                if (b && (_videoConverter.VideoFile.Length > 0))
                {
                    branch = ((_currentPositionInMicroseconds > _videoConverter.FirstFrame)
                              && (_currentPositionInMicroseconds < _videoConverter.DurationInMicroSeconds));
                }

                buttonPreviousFrame.Enabled =
                    buttonFirstFrame.Enabled =
                    branch;
            }
        }

        /// <summary>
        /// Decodes and draws the first frame and updates the previous/first buttons. A false result
        /// from DecodeFirst leaves the display unchanged, and exceptions are logged instead of
        /// thrown, so the auto-play timer can call this safely at the end of a run.
        /// </summary>
        private void GotoFirstFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!_videoConverter.DecodeFirst())
                    {
                        return;
                    }

                    DrawCurrentFrame();
                    EnablePreviousFirstAndTrim(true);
                }
                catch (Exception ex)
                {
                    string message = "Problem bei GotoFirstFrame: " + ex.Message;
                    Logger.Error(message);
                    return;
                }
            }
        }
    }
}

/*
 * Fills the filter part of a radius search panel. Around a center coordinate and radius, it fills
 * three combo boxes (category, keyword, person) with the values found on images in that area, each
 * with its image count, and narrows each list by what is selected in the other two.
 * InitSearchCriteria and UpdateFilter both run the three Retrieve methods in the order category,
 * keyword, person. Each Retrieve method rebuilds its combo box from a database report while the
 * SelectedIndexChanged handlers are detached, so refilling a list does not re-enter UpdateFilter.
 * The result maps, the person-name map and the count labels are state shared between these
 * methods. The remaining handlers rotate or crop the current picture, or load street-level
 * pictures for a location into the picture editor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.uri;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.picture;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch {
    public partial class DlgRadiusSearch : SettingPanelBase {

        #region Event handlers for buttons


        /// <summary>
        /// Replaces every picture in the editor with the image URLs the location service returns
        /// for the given location. A wait cursor is shown and the panel is suspended for the whole
        /// using block.
        /// </summary>
        private void StreetViewImageForLocation(ILocation location) {
            using (Suspender.ShowSandTimerAndSuspend(this)) {
                // Clearing comes first, so a location with no images leaves the editor empty
                // rather than still showing the previous location's pictures.
                PictureEditor.RemoveAllPictures();
                // The flag is used because the service result is only enumerated, not counted. It
                // stays false when the sequence is empty, which triggers the message below.
                bool imageFound = false;
                var listOfImages = _locationService.GetImagesForLocation(location);
                foreach (string url in listOfImages) {
                    // Each URL is added with the flag set to true. The flag's meaning is defined
                    // by the picture editor.
                    PictureEditor.AddPicture(url, true);
                    imageFound = true;
                }
                if (!imageFound) {
                    // Tells the user that no street-level pictures were found for the chosen
                    // place. The message is shown inside the using block, so it appears while the
                    // panel is still suspended.
                    XMessageBox.Show("Zum ausgewählten Ort wurden keine StreetView Bilder gefunden.", "Google StreetView-Bilder ermitteln");
                }
            }
        }

        /// <summary>
        /// Passes the German action caption to the editor, which undoes the current crop. The
        /// tracer wraps the call for logging.
        /// </summary>
        private void ImageRemoveCut() {
            using (LogManager.GetTracer(Logger)) { PictureEditor.ImageRemoveCut("Zuschnitt wieder aufheben"); }
        }

        /// <summary>
        /// Starts choosing a crop region in the picture editor and passes the German caption for
        /// that action.
        /// </summary>
        private void ImageCutToSize() {
            using (LogManager.GetTracer(Logger)) { PictureEditor.ImageCutToSize("Bildausschnitt wählen"); }
        }

        /// <summary>
        /// Picks the rotation direction by checking which menu item raised the event. Any other
        /// sender falls through both checks and nothing is rotated.
        /// </summary>
        private void RotateImage(object sender) {
            using (LogManager.GetTracer(Logger)) {
                if (sender == tsmRotateRight) {
                    PictureEditor.RotateImageRight("Bild rechts drehen");
                } else if (sender == tsmRotateLeft) {
                    PictureEditor.RotateImageLeft("Bild links drehen");
                }
            }
        }

        #endregion
        #region init, update, events methodes for gui

        /// <summary>
        /// Resets all three filters to their placeholder and refills them for the current center
        /// and radius. Handlers are removed first, because clearing and resetting the boxes would
        /// otherwise fire UpdateFilter for every change.
        /// </summary>
        private void InitSearchCriteria() {
            using (LogManager.GetTracer(Logger)) {
                using (Suspender.ShowSandTimerAndSuspend(this)) {
                    UnregisterEventhandlers();
                    // All three boxes are reset before any query runs. As a result, each Retrieve
                    // method starts with no selection in the other two boxes and uses its
                    // unfiltered query.
                    InitCombobox(_cbCategory);
                    InitCombobox(_cbKeyword);
                    InitCombobox(_cbPerson);
                    RetrieveCategories();
                    RetrieveKeywords();
                    RetrievePersons();
                    ShowClearButton();
                    // Shows the total count and clears the per-filter labels. The count labels
                    // that RetrieveCategories, RetrieveKeywords and RetrievePersons set are
                    // blanked again at this point.
                    ClearCounts();
                    // Each Retrieve method also re-attaches the handlers when it finishes.
                    // RegisterEventhandlers detaches before it attaches, so this leaves exactly
                    // one subscription per box.
                    RegisterEventhandlers();
                }
            }
        }

        /// <summary>
        /// Runs after a radius edit is finished. It validates the radius, then rebuilds the filters
        /// only if a center coordinate has been set.
        /// </summary>
        private void UpdateRadiusComplete(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // ValidateRadius is called with null here, not with a control.
                ValidateRadius(null);
                // With no center there is nothing to search around, so the filter lists are left
                // as they are.
                if (_centerCoordinate == null)
                    return;
                InitSearchCriteria();
            }
        }

        /// <summary>
        /// Turns the center and map actions and both result links on or off together, driven by a
        /// single flag.
        /// </summary>
        private void EnableControls(bool resultsAvailable) {
            using ( LogManager.GetTracer( Logger ) ) {
                // The local aliases only rename the two link labels. Both are then set from the
                // same flag in a single chained assignment.
                LinkLabel lblShowAsPictureList = _lblShowResultsInExternalBrowser;
                LinkLabel lblShowAsMapResults = _lblShowResultsOnMap;
                _btnTakeCenter.Enabled = _btnShowLocationOnMap.Enabled = resultsAvailable;
                lblShowAsPictureList.Enabled = lblShowAsMapResults.Enabled = resultsAvailable;
            }
        }

        /// <summary>
        /// Updates the total image count shown for the current query parameters and blanks the
        /// category, keyword and person count labels. It also sets which result actions are
        /// visible. The Retrieve methods later fill in the count only for a box that has a
        /// selection.
        /// </summary>
        private void ClearCounts() {
            using ( LogManager.GetTracer( Logger ) ) {
                // The count is read once into a local variable, so every check below uses the same
                // value.
                uint countImages = CountImagesForQueryParameters;
                _btnShowQueryInClassic.Visible = countImages != 0;
                // With a count of 5, the map link reads as the German text for "show 5 found
                // images on the map". With a count of 0, it asks the user to enlarge the radius.
                _lblShowResultsOnMap.Text = (countImages > 0) ?
                    string.Format( "{0} gefundene Bilder auf der Karte anzeigen", countImages ) :
                    "es wurden keine bilder gefunden vergroessern Sie den Radius";
                // Controls are enabled only when at least one image was found.
                EnableControls( countImages != 0 );
                // Every result action is hidden and disabled first, and shown again below only
                // when images exist. With a count of 0 they stay hidden.
                _btnShowQueryInClassic.Visible = _btnExternalBrowser.Visible = false;
                _lblShowResultsInExternalBrowser.Visible = _lblShowResultsInExternalBrowser.Enabled = false;

                if (countImages > 0) {
                    _btnShowQueryInClassic.Visible = _btnExternalBrowser.Visible = true;
                    _lblShowResultsInExternalBrowser.Visible = _lblShowResultsInExternalBrowser.Enabled = true;
                    _lblShowResultsOnMap.Visible = _lblShowResultsOnMap.Enabled = true;
                }

                // The all-locations count label is updated only when the latest query is the
                // latitude, longitude and radius query. For other queries it keeps its previous
                // text.
                if (_latestQuery == GeoQueryLatLngRad) {
                    _lblCountForLocationAll.Text = countImages.ToString(CultureInfo.InvariantCulture);
                }
                _lblCountForCategory.Text = "";
                _lblCountForKeyword.Text = "";
                _lblCountForPerson.Text = "";
            }
        }

        /// <summary>
        /// Runs whenever a category, keyword or person selection changes. It recomputes all three
        /// lists so that each one is narrowed by the selections in the other two.
        /// </summary>
        private void UpdateFilter(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                using (Suspender.ShowSandTimerAndSuspend(this)) {
                    // ClearCounts blanks all three count labels. Each Retrieve call then restores
                    // the label of its box when that box still has a selection.
                    ClearCounts();
                    // The order matters. Categories are filtered by the keyword and person as they
                    // were, keywords by the category just restored, and persons by both of those.
                    RetrieveCategories();
                    RetrieveKeywords();
                    RetrievePersons();
                    ShowClearButton();
                    // After the lists are refilled, only the count for the box that raised the
                    // event stays visible, and only when that box has a real selection.
                    if (sender == _cbCategory && !IsComboboxEmpty(_cbCategory)) {
                        _lblCountForKeyword.Text = "";
                        _lblCountForPerson.Text = "";
                    }
                    if (sender == _cbKeyword && !IsComboboxEmpty(_cbKeyword)) {
                        _lblCountForCategory.Text = "";
                        _lblCountForPerson.Text = "";
                    }
                    if (sender == _cbPerson && !IsComboboxEmpty(_cbPerson)) {
                        _lblCountForCategory.Text = "";
                        _lblCountForKeyword.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Detaches UpdateFilter from all three boxes. In .NET, removing a delegate that is not
        /// attached has no effect, so this is harmless when nothing is subscribed.
        /// </summary>
        private void UnregisterEventhandlers() {
            using (LogManager.GetTracer(Logger)) {
                _cbCategory.SelectedIndexChanged -= UpdateFilter;
                _cbKeyword.SelectedIndexChanged -= UpdateFilter;
                _cbPerson.SelectedIndexChanged -= UpdateFilter;
            }
        }

        /// <summary>
        /// Detaches before attaching, so repeated calls cannot stack several UpdateFilter
        /// subscriptions on the same box.
        /// </summary>
        private void RegisterEventhandlers() {
            using (LogManager.GetTracer(Logger)) {
                UnregisterEventhandlers();
                _cbCategory.SelectedIndexChanged += UpdateFilter;
                _cbKeyword.SelectedIndexChanged += UpdateFilter;
                _cbPerson.SelectedIndexChanged += UpdateFilter;
            }
        }

        /// <summary>
        /// Empties a box and makes the EmptyCombo placeholder both its only item and its text. A
        /// box reset here shows as having no selection.
        /// </summary>
        private static void InitCombobox(ComboBox box) {
            box.Items.Clear();
            box.Items.Add(EmptyCombo);
            box.Text = EmptyCombo;
        }


        /// <summary>
        /// Lists the categories of images inside the search square, each with its number of
        /// distinct images. The list is narrowed by the keyword and person selections, whichever
        /// are set. It does nothing while the latest image count is zero.
        /// </summary>
        private void RetrieveCategories() {
            using (LogManager.GetTracer(Logger)) {
                // When the latest count is zero the box keeps its current items, and the handlers
                // are not touched.
                if (_latestCountImages == 0) {
                    return;
                }
                // $1, $2 and $3 are latitude, longitude and radius, and the area is a square, not
                // a circle. For example, latitude 48.10 and radius 0.05 accept latitudes from
                // 48.05 to 48.15. An image matches either through the center of a place it is
                // linked to (ortko) or through its own coordinates (bildko). The UNION and
                // COUNT(DISTINCT) count an image matched both ways only once.
                var query = "WITH ortko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, bild_ort bo, ort_geo og " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildKo AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, bild_geo bg " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.kat, ortko.id FROM ortko UNION SELECT bildko.kat, bildko.id FROM bildko) " +
                                "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.kat ORDER BY Anzahl DESC ";
                // The three fixed arguments fill $1 to $3. The branches below append the filter
                // values in the order of the query's $4, $5 and $6.
                var args = new List<object> { LatitudeAsString, LongitudeAsString, RadiusAsString };
                // Only one of the three branches can apply, because each tests a different
                // combination of empty and filled boxes. When both boxes are empty, the unfiltered
                // query above is kept.
                if (!IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, schlagwort w, bild_wort bw, bild_ort bo, ort_geo og " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, schlagwort w, bild_wort bw, bild_geo bg " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bg.idbild = b.id AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.kat, ortko.id FROM ortko UNION SELECT bildko.kat, bildko.id FROM bildko) " +
                                "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.kat ORDER BY Anzahl DESC ";
                    // The keyword text becomes $4.
                    args.Add(_cbKeyword.Text);
                }
                if (IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, person p, bild_person bp, bild_ort bo, ort_geo og " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$4' AND p.name = '$5' AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, person p, bild_person bp, bild_geo bg " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$4' AND p.name = '$5' AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.kat, ortko.id FROM ortko UNION SELECT bildko.kat, bildko.id FROM bildko) " +
                                "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.kat ORDER BY Anzahl DESC ";
                    // The display name is looked up in _mapPersonNames and split back into first
                    // name ($4) and surname ($5). For example, the entry "X Y" maps to "X|Y",
                    // which gives "X" and "Y".
                    string[] nm = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
                    args.Add(nm[0]);
                    args.Add(nm[1]);
                }
                if (!IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, schlagwort w, bild_wort bw, person p, bild_person bp, bild_ort bo, ort_geo og " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT k.kat, b.id " +
                                "FROM kategorie k, bild b, bild_kategorie bk, schlagwort w, bild_wort bw, person p, bild_person bp, bild_geo bg " +
                                "WHERE k.id = bk.idkat AND b.id = bk.idbild AND bg.idbild = b.id AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.kat, ortko.id FROM ortko UNION SELECT bildko.kat, bildko.id FROM bildko) " +
                                "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.kat ORDER BY Anzahl DESC ";
                    // With both filters set, the keyword is $4 and the first name and surname are
                    // $5 and $6.
                    args.Add(_cbKeyword.Text);
                    string[] nm = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
                    args.Add(nm[0]);
                    args.Add(nm[1]);
                }

                // The current selection is saved before the box is reset, so it can be restored if
                // it is still among the new results.
                string selectedCategory = _cbCategory.Text;
                // Handlers are detached so that InitCombobox and the restore below do not fire
                // UpdateFilter while the list is being rebuilt.
                UnregisterEventhandlers();
                InitCombobox(_cbCategory);
                _mapCategoriyResults.Clear();
                // The result is read as one list per column: results[0] holds the category names
                // and results[1] the counts. The check below requires exactly the 2 columns that
                // were requested.
                var results = Core.ExecuteQueryReport(2, query, args.ToArray());
                if ((results != null) && (results.Count == 2)) {
                    int count = results[0].Count;
                    for (int i = 0; i < count; ++i) {
                        string category = results[0][i];
                        int tmpResult;
                        // Rows whose count does not parse as an integer are skipped completely.
                        // The category is then neither added to the box nor stored in the map.
                        if (int.TryParse(results[1][i], out tmpResult)) {
                            // When a name occurs more than once, the map keeps the last row's
                            // count and the box gets only one entry.
                            _mapCategoriyResults[category] = tmpResult;
                            if (!_cbCategory.Items.Contains(category)) { _cbCategory.Items.Add(category); }
                        }
                    }
                }
                // A selection that is no longer in the list is dropped, and the box stays on the
                // placeholder set by InitCombobox.
                if (_cbCategory.Items.Contains(selectedCategory)) {
                    _cbCategory.Text = selectedCategory;
                    if (!IsComboboxEmpty(_cbCategory)) {
                        // The label shows the stored count for the restored category. Any restored
                        // non-placeholder item was added together with its map entry, so the
                        // lookup finds it.
                        _lblCountForCategory.Text = _mapCategoriyResults[_cbCategory.Text].ToString(CultureInfo.InvariantCulture);
                    }
                }
                _cbCategory.Enabled = _cbCategory.Items.Count > 0;
                // Handlers are attached again only after the list and the selection are final.
                RegisterEventhandlers();
            }
        }

        /// <summary>
        /// Builds the keyword list from the same square around the center, with per-keyword counts
        /// of distinct images. It is narrowed by the category and person selections, and its flow
        /// is the same as RetrieveCategories.
        /// </summary>
        private void RetrieveKeywords() {
            using (LogManager.GetTracer(Logger)) {
                // When the latest image count is zero, the box and its handlers are left
                // unchanged.
                if (_latestCountImages == 0) {
                    return;
                }
                // Here $1 is latitude, $2 longitude and $3 the half-width of the square. As for
                // categories, the union of place-center matches and image-coordinate matches is
                // grouped by keyword, most images first.
                var query = "WITH ortko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, bild_ort bo, ort_geo og " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, bild_geo bg " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.wort, ortko.id FROM ortko UNION SELECT bildko.wort, bildko.id FROM bildko) " +
                                "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.wort ORDER BY Anzahl DESC ";
                var args = new List<object> { LatitudeAsString, LongitudeAsString, RadiusAsString };
                // With only a category selected, its text becomes $4.
                if (!IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, kategorie k, bild_kategorie bk, bild_ort bo, ort_geo og " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, kategorie k, bild_kategorie bk, bild_geo bg " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.wort, ortko.id FROM ortko UNION SELECT bildko.wort, bildko.id FROM bildko) " +
                                "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.wort ORDER BY Anzahl DESC ";
                    args.Add(_cbCategory.Text);
                }
                // With only a person selected, the stored "first|last" value is split into $4 and
                // $5.
                if (IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, person p, bild_person bp, bild_ort bo, ort_geo og " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$4' AND p.name = '$5' AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, person p, bild_person bp, bild_geo bg " +
                                "WHERE w.id = bw.idwort AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$4' AND p.name = '$5' AND b.id = bw.idbild AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.wort, ortko.id FROM ortko UNION SELECT bildko.wort, bildko.id FROM bildko) " +
                                "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.wort ORDER BY Anzahl DESC ";
                    string[] nm = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
                    args.Add(nm[0]);
                    args.Add(nm[1]);
                }
                // With both filters set, the category is $4 and the person's names are $5 and $6.
                if (!IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbPerson)) {
                    query = "WITH ortko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, kategorie k, bild_kategorie bk, person p, bild_person bp, bild_ort bo, ort_geo og " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT w.wort, b.id " +
                                "FROM schlagwort w, bild b, bild_wort bw, kategorie k, bild_kategorie bk, person p, bild_person bp, bild_geo bg " +
                                "WHERE w.id = bw.idwort AND b.id = bw.idbild AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND bp.idbild = b.id AND bp.idpers = p.id AND p.vorname = '$5' AND p.name = '$6' AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.wort, ortko.id FROM ortko UNION SELECT bildko.wort, bildko.id FROM bildko) " +
                                "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.wort ORDER BY Anzahl DESC ";
                    args.Add(_cbCategory.Text);
                    string[] nm = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
                    args.Add(nm[0]);
                    args.Add(nm[1]);
                }

                // The selection is kept across the rebuild and restored only if the new keyword
                // list still contains it.
                string selectedKeyword = _cbKeyword.Text;
                UnregisterEventhandlers();
                InitCombobox(_cbKeyword);
                _mapKeywordResults.Clear();
                // Two column lists are expected: keywords first, then their counts as text.
                var results = Core.ExecuteQueryReport(2, query, args.ToArray());
                if ((results != null) && (results.Count == 2)) {
                    int count = results[0].Count;
                    for (int i = 0; i < count; ++i) {
                        string keyword = results[0][i];
                        int tmpResult;
                        // A row whose count cannot be parsed is skipped and never appears in the
                        // box.
                        if (int.TryParse(results[1][i], out tmpResult)) {
                            _mapKeywordResults[keyword] = tmpResult;
                            if (!_cbKeyword.Items.Contains(keyword)) { _cbKeyword.Items.Add(keyword); }
                        }
                    }
                }
                if (_cbKeyword.Items.Contains(selectedKeyword)) {
                    _cbKeyword.Text = selectedKeyword;
                    if (!IsComboboxEmpty(_cbKeyword)) {
                        // Shows the count for the restored keyword. The lookup succeeds because
                        // every listed keyword other than the placeholder was stored in the map
                        // together with its count.
                        _lblCountForKeyword.Text = _mapKeywordResults[_cbKeyword.Text].ToString(CultureInfo.InvariantCulture);
                    }
                }
                // The list is final at this point, so the handlers can be attached again.
                _cbKeyword.Enabled = _cbKeyword.Items.Count > 0;
                RegisterEventhandlers();
            }
        }

        /// <summary>
        /// Builds the person list for the search square, narrowed by category and keyword. It also
        /// refills _mapPersonNames, which the other two Retrieve methods need in order to turn a
        /// displayed person back into a first name and a surname.
        /// </summary>
        private void RetrievePersons() {
            using ( LogManager.GetTracer( Logger ) ) {
                // When the latest image count is zero, the people list and the name map keep their
                // previous contents.
                if ( _latestCountImages == 0 ) {
                    return;
                }
                // The groups are formed by first name and surname together, so two people with the
                // same name are counted as one entry.
                var query = "WITH ortko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, bild_ort bo, ort_geo og " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, bild_geo bg " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bg.idbild = b.id AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.vorname, ortko.name, ortko.id FROM ortko UNION SELECT bildko.vorname, bildko.name, bildko.id FROM bildko) " +
                                "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ";
                var args = new List<object> { LatitudeAsString, LongitudeAsString, RadiusAsString };
                // With only a category selected, its text becomes $4.
                if ( !IsComboboxEmpty( _cbCategory ) && IsComboboxEmpty( _cbKeyword ) ) {
                    query = "WITH ortko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, kategorie k, bild_kategorie bk, bild_ort bo, ort_geo og " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, kategorie k, bild_kategorie bk, bild_geo bg " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bg.idbild = b.id AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$4' AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.vorname, ortko.name, ortko.id FROM ortko UNION SELECT bildko.vorname, bildko.name, bildko.id FROM bildko) " +
                                "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ";
                    args.Add( _cbCategory.Text );
                }
                // With only a keyword selected, its text becomes $4.
                if ( IsComboboxEmpty( _cbCategory ) && !IsComboboxEmpty( _cbKeyword ) ) {
                    query = "WITH ortko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, bild_ort bo, ort_geo og " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, bild_geo bg " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bg.idbild = b.id AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.vorname, ortko.name, ortko.id FROM ortko UNION SELECT bildko.vorname, bildko.name, bildko.id FROM bildko) " +
                                "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ";
                    args.Add( _cbKeyword.Text );
                }
                // In this query the keyword is $4 and the category $5, the reverse of the order in
                // the other two Retrieve methods. The arguments below are therefore appended in
                // that order.
                if ( !IsComboboxEmpty( _cbCategory ) && !IsComboboxEmpty( _cbKeyword ) ) {
                    query = "WITH ortko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, kategorie k, bild_kategorie bk, bild_ort bo, ort_geo og " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bo.idbild = b.id AND bo.idort = og.idort AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$5' AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)), " +
                            "bildko AS (SELECT DISTINCT p.vorname, p.name, b.id " +
                                "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, kategorie k, bild_kategorie bk, bild_geo bg " +
                                "WHERE p.id = bp.idpers AND b.id = bp.idbild AND bg.idbild = b.id AND bw.idbild = b.id AND bw.idwort = w.id AND w.wort = '$4' AND bk.idbild = b.id AND bk.idkat = k.id AND k.kat = '$5' AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3)), " +
                            "both AS (SELECT ortko.vorname, ortko.name, ortko.id FROM ortko UNION SELECT bildko.vorname, bildko.name, bildko.id FROM bildko) " +
                                "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
                                " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ";
                    args.Add(_cbKeyword.Text);
                    args.Add(_cbCategory.Text);
                }

                // The person's display text is saved so it can be restored after the rebuild.
                string selectedPerson = _cbPerson.Text;
                UnregisterEventhandlers();
                InitCombobox(_cbPerson);
                _mapPersonResults.Clear();
                // The name map is cleared together with the results, so it holds only people from
                // this query.
                _mapPersonNames.Clear();
                // This query asks for three columns: first names, surnames and counts.
                var results = Core.ExecuteQueryReport( 3, query, args.ToArray() );
                if ((results != null) && (results.Count == 3)) {
                    int count = results[0].Count;
                    for (int i = 0; i < count; ++i) {
                        string vorname = results[0][i];
                        string name = results[1][i];
                        // The displayed entry is the first name and surname joined with a space.
                        // The map keeps both parts joined with '|', because a name may itself
                        // contain spaces, and the other Retrieve methods split on '|'.
                        string person = vorname + " " + name;
                        // The name map is filled even for rows whose count later fails to parse,
                        // but those people are never added to the box.
                        _mapPersonNames[person] = vorname + "|" + name;
                        int tmpResult;
                        if (int.TryParse(results[2][i], out tmpResult)) {
                            _mapPersonResults[person] = tmpResult;
                            if (!_cbPerson.Items.Contains(person)) { _cbPerson.Items.Add(person); }
                        }
                    }
                }
                // If the previously selected person is gone, the box stays on the placeholder.
                // UpdateFilter's other lists were already built using the old selection.
                if (_cbPerson.Items.Contains(selectedPerson)) {
                    _cbPerson.Text = selectedPerson;
                    if ( !IsComboboxEmpty( _cbPerson ) ) {
                        _lblCountForPerson.Text = _mapPersonResults[_cbPerson.Text].ToString(CultureInfo.InvariantCulture);
                    }
                }
                _cbPerson.Enabled = _cbPerson.Items.Count > 0;
                // Handlers are attached again after the person list is final. This is the last
                // step of each filter refresh.
                RegisterEventhandlers();
            }
        }


        #endregion

        /// <summary>
        /// Resolves an image id to its path by delegating to the core image store.
        /// </summary>
        public static string GetImagePath(uint id) { return Core.ImageStore.GetImagePathForId(id); }
    }
}

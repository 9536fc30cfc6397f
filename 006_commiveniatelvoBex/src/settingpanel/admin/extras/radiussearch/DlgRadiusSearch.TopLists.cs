/*
 * Handles the radius search dialog. It geocodes a typed address into a chosen location, loads
 * StreetView images into the picture editor, and fills three filter combo boxes (category,
 * keyword, person) with image counts for a box around the chosen center. SimpleGeoCode sets
 * _centerCoordinate, and UpdateRadiusComplete rebuilds the filter lists only once that value
 * exists. InitSearchCriteria and UpdateFilter both run ClearCounts, the three Retrieve methods and
 * ShowClearButton, so each list is narrowed by what is selected in the other two combos.
 * InitSearchCriteria, RetrieveCategories and RetrieveKeywords detach UpdateFilter before changing
 * combo contents and attach it again afterwards, so their own changes do not start another refresh
 * while one is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog;
using com.mivenia.core;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch
{
	///<summary>Search for images around a certain GPS position</summary>
	public partial class DlgRadiusSearch : SettingPanelBase
	{
        #region region Input-Fields

        /// <summary>
        /// Geocode searched address
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void SimpleGeoCode(string address)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switched off first so the geocoded-data buttons stay disabled if the lookup
                // finds nothing or no location is picked; only a successful pick at the end can
                // switch them on again.
                ButtonsForGeocodedDataAvailable = false;

                IList<Location> results;
                // The wait state covers only the lookup; the using block ends before the selection
                // dialog or the message box appears.
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // The address is built from the raw search string, then each part is
                    // overwritten with the separate input fields, so the fields win over whatever
                    // FromUser derived from the string.
                    var localAddress = location.Location.FromUser(address);
                    localAddress.StreetHnr = _txtStreetAndHnr.Text;
                    localAddress.PostCode = _txtPostcode.Text;
                    localAddress.City = _txtCity.Text;
                    localAddress.State = _txtState.Text;
                    localAddress.Country = _txtCountry.Text;

                    results = _locationService.GetGeoCoordinatesForLocation(localAddress);
                }

                // An empty result list goes straight to the message below; otherwise the results
                // are offered for selection.
                if (results.Any())
                {
                    var selected = DlgSelectLocation.SelectLocation(results, true);
                    // When no location comes back, the method returns with _currentLocation, the
                    // apply fields and _centerCoordinate unchanged and the geocoded-data buttons
                    // still off.
                    if (selected == null)
                    {
                        return;
                    }

                    // The picked location becomes the current one and fills the apply fields
                    // through LocationHelper.
                    this._currentLocation = selected;
                    _txtApplyName.Text = _currentLocation.GeocodedName;
                    _txtApplyStreetAndHnr.Text = LocationHelper.StreetHnr(_currentLocation);
                    _txtApplyCity.Text = LocationHelper.Locality(_currentLocation);
                    _txtApplyCountry.Text = LocationHelper.Country(_currentLocation);
                    _txtApplyPostcode.Text = LocationHelper.PostalCode(_currentLocation);
                    _txtApplyState.Text = LocationHelper.AdminZone1(_currentLocation);
                    // _centerCoordinate is the value UpdateRadiusComplete checks before it
                    // rebuilds the filter lists for a new radius.
                    _centerCoordinate = _currentLocation.CenterCoordinate;

                    // Pictures from an earlier location are removed so the editor does not mix
                    // images of two places.
                    PictureEditor.RemoveAllPictures();
                    // The buttons come back only when the picked location carries a geocoded name;
                    // an empty name leaves them disabled even though the apply fields were filled.
                    ButtonsForGeocodedDataAvailable = !string.IsNullOrEmpty(_currentLocation.GeocodedName);
                    
                }
                
                else
                {
                    XMessageBox.Show("Es konnten keine Daten ermittelt werden.", "Geokodierung", true, "");
                }
            }
        }

        #endregion


        #region region StreetView
        /// <summary>
        /// Retrieve StreetView Images and display in img-controls
        /// </summary>
        [ExcludeFromCodeCoverage]

        private void StreetViewImageForLocation(ILocation location)
        {
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // The editor is emptied before loading so only images of this location remain, and
                // the wait state lasts through the whole loop.
                PictureEditor.RemoveAllPictures();
                
                // suc records whether the service returned at least one path; an empty sequence
                // leaves it false and triggers the notice below.
                bool suc = false;
                foreach (var imagePath in _locationService.GetImagesForLocation(location))
                {
                    PictureEditor.AddPicture(imagePath, true);
                    suc = true;
                }

                if (!suc)
                {
                    XMessageBox.Show("Zum ausgewählten Ort wurden keine StreetView Bilder gefunden.", "Google StreetView-Bilder ermitteln");                    
                }
            }            
        }
        #endregion

        #region Geocasting-PictureEditor

        /// <summary>
        /// remove crop-mark
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ImageRemoveCut()
        {
            using (LogManager.GetTracer(Logger))
            {
                PictureEditor.ImageRemoveCut("Zuschnitt wieder aufheben");
            }
        }

        /// <summary>
        /// Make a crop mark
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ImageCutToSize()
        {
            using (LogManager.GetTracer(Logger))
            {
                PictureEditor.ImageCutToSize("Bildausschnitt wählen");
            }
        }

        /// <summary>
        /// Rotate images
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void RotateImage(object sender)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the two rotate menu items are recognised, compared by reference; any other
                // sender makes the method do nothing.
                if (sender == tsmRotateRight)
                {
                    PictureEditor.RotateImageRight("Bild rechts drehen");
                }
                else if (sender == tsmRotateLeft)
                {
                    PictureEditor.RotateImageLeft("Bild links drehen");
                }
            }
        }
        #endregion

        #region region Search top-list


        /// <summary>
        /// Radius has been changed and search criteria should be initialized from scratch
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void InitSearchCriteria()
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // Handlers are detached before the combos are reset, because clearing items
                    // and setting text can raise SelectedIndexChanged and re-enter UpdateFilter in
                    // the middle of the rebuild.
                    UnregisterEventhandlers();
                    
                    // All three combos drop their old selections before any query runs, so
                    // selections made for the previous radius do not carry over.
                    InitCombobox(_cbCategory);
                    InitCombobox(_cbKeyword);
                    InitCombobox(_cbPerson);

                    // RetrieveCategories and RetrieveKeywords each detach the handlers again on
                    // entry and reattach them on exit, so the handlers are briefly attached
                    // between these calls.
                    RetrieveCategories();
                    RetrieveKeywords();
                    RetrievePersons();
                    
                    ShowClearButton();
                    // Runs after the lists are refilled; it recomputes the overall count and
                    // blanks the three per-filter count labels.
                    ClearCounts();
                    
                    // RegisterEventhandlers removes before it adds, so calling it after the
                    // Retrieve methods already reattached the handlers still leaves one
                    // subscription per combo.
                    RegisterEventhandlers();
                }
            }
        }

        /// <summary>
        /// Event handler that validates the radius and, when a center coordinate exists, rebuilds
        /// all filter lists for the new search box.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void UpdateRadiusComplete(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {                
                // The radius is validated even without a center, so the input is checked whether
                // or not a search can follow.
                ValidateRadius(null);

                // Without a geocoded center there is no box to query, so the filter lists are left
                // as they are.
                if (_centerCoordinate == null)
                {
                    return;
                }

                InitSearchCriteria();

            }
        }

        #endregion
        #region region combobox-fill
        /// <summary>
        /// Set controls to be enabled or disabled
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void EnableControls(bool resultsAvailable)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Chained assignment gives all five controls the same value; for example,
                // resultsAvailable false disables all five in one statement.
                _btnTakeCenter.Enabled =
               _btnShowLocationOnMap.Enabled =
                   _lblShowResultsOnMap.Enabled =
                       _lblShowResultsInExternalBrowser.Enabled =
                           _lblMarkResults.Enabled =
                               resultsAvailable;
                                
            }
        }

        /// <summary>
        /// Clear count-statements after radius has been changed or new ort has been searched
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ClearCounts()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The property is read once into numImages, so every decision below uses the same
                // count.
                var numImages = CountImagesForQueryParameters;
                _btnShowQueryInClassic.Visible = numImages != 0;

                // Example: numImages 12 gives "12 gefundene Bilder auf der Karte anzeigen"; 0
                // gives the hint to enlarge the radius.
                _lblShowResultsOnMap.Text = numImages > 0
                                                ? string.Format("{0} gefundene Bilder auf der Karte anzeigen", numImages)
                                                : "es wurden keine bilder gefunden vergroessern Sie den Radius";

                EnableControls(numImages != 0);
                // The result actions are first hidden and disabled, then re-shown below only for a
                // positive count. The net effect is that they are visible and enabled exactly when
                // numImages is greater than 0.
                _btnShowQueryInClassic.Visible = _btnExternalBrowser.Visible = false;
                _lblMarkResults.Visible = _lblMarkResults.Enabled =
                    _lblShowResultsInExternalBrowser.Visible = _lblShowResultsInExternalBrowser.Enabled = false;

                if (numImages > 0)
                {
                    // With a count of 0, the map label gets the enlarge-radius text,
                    // EnableControls has disabled it, and its visibility is left as it was.
                    _btnShowQueryInClassic.Visible = _btnExternalBrowser.Visible =
                        _lblMarkResults.Visible = _lblMarkResults.Enabled =
                            _lblShowResultsInExternalBrowser.Visible = _lblShowResultsInExternalBrowser.Enabled =
                                _lblShowResultsOnMap.Visible = _lblShowResultsOnMap.Enabled =
                                    true;
                }

                // The overall location count is written only when _latestQuery equals
                // GeoQueryLatLngRad; for any other query the label keeps its earlier value.
                if (_latestQuery == GeoQueryLatLngRad)
                {
                    _lblCountForLocationAll.Text = numImages.ToString(CultureInfo.InvariantCulture);
                }

                // The per-filter labels are blanked here; RetrieveCategories and RetrieveKeywords
                // refill their own label when a selection survives their refresh.
                _lblCountForCategory.Text = "";
                _lblCountForKeyword.Text = "";
                _lblCountForPerson.Text = "";
                
            }
        }

        /// <summary>
        /// Update the filter if an item in one of the comboboxes has been changed
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void UpdateFilter(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // Counts are cleared first, so the Retrieve calls that follow can set the
                    // label of a surviving selection without it being blanked afterwards.
                    ClearCounts();
                    // Each Retrieve call narrows its list by the current text of the other two
                    // combos and runs in the order category, keyword, person. Each therefore sees
                    // any selection the earlier calls restored or dropped.
                    RetrieveCategories();
                    RetrieveKeywords();
                    RetrievePersons();
                    ShowClearButton();

                    // When the sender holds a real selection, only its own count stays visible;
                    // the other two labels are blanked even if their Retrieve call had set them.
                    // Example: picking a keyword while a category is selected leaves just the
                    // keyword count shown.
                    if (sender == _cbCategory && !IsComboboxEmpty(_cbCategory))
                    {
                        _lblCountForKeyword.Text = "";
                        _lblCountForPerson.Text = "";
                    }
                    if (sender == _cbKeyword && !IsComboboxEmpty(_cbKeyword))
                    {
                        _lblCountForCategory.Text = "";
                        _lblCountForPerson.Text = "";
                    }

                    if (sender == _cbPerson && !IsComboboxEmpty(_cbPerson))
                    {
                        _lblCountForCategory.Text = "";
                        _lblCountForKeyword.Text = "";
                    }
                }
            }

        }

        #endregion
        #region region init Combobox


        /// <summary>
        /// Removing a handler that is not attached has no effect in C#, so this can be called any
        /// number of times in a row.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void UnregisterEventhandlers()
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbCategory.SelectedIndexChanged -= UpdateFilter;
                _cbKeyword.SelectedIndexChanged -= UpdateFilter;
                _cbPerson.SelectedIndexChanged -= UpdateFilter;
            }
        }

        /// <summary>
        /// Detaches before attaching, so repeated calls never stack a second UpdateFilter
        /// subscription on the same combo.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void RegisterEventhandlers()
        {
            using (LogManager.GetTracer(Logger))
            {
                UnregisterEventhandlers();

                _cbCategory.SelectedIndexChanged += UpdateFilter;
                _cbKeyword.SelectedIndexChanged += UpdateFilter;
                _cbPerson.SelectedIndexChanged += UpdateFilter;
            }
        }

        /// <summary>
        /// Leaves the combo with exactly one item, EmptyCombo, shown as its text; earlier values
        /// are gone until a Retrieve method adds them again.
        /// </summary>
        private static void InitCombobox(ComboBox box)
        {
            box.Items.Clear();
            box.Items.Add(EmptyCombo);
            box.Text = EmptyCombo;
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // The null-conditional operator returns null for null input. Example: l'eau becomes
            // l''eau.
            return value?.Replace("'", "''");
        }
        #endregion

        #region region categories
        /// <summary>
        /// Fills the category combo with each category found among images in the search box,
        /// together with its distinct image count, narrowed by the selected keyword, person or
        /// both.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void RetrieveCategories()
        {
            using (LogManager.GetTracer(Logger))
            {
                // When _latestCountImages is 0, the method returns before touching the combo, its
                // count map or the handlers.
                if (_latestCountImages == 0)
                {
                    return;
                }

                // ortko finds images whose linked place center lies in the box, and bildKo finds
                // images whose own coordinates do. The union of the two is counted per category by
                // distinct image, largest first. The box is a square in coordinate units: with $1
                // = 48.10, $2 = 11.50 and $3 = 0.05, latitude runs from 48.05 to 48.15 and
                // longitude from 11.45 to 11.55.
                string query = "WITH ortko AS (" +
                               "SELECT DISTINCT k.kat, b.id " +
                               "FROM " +
                               "kategorie k, " +
                               "bild b, " +
                               "bild_kategorie bk, " +
                               "bild_ort bo, " +
                               "ort_geo og " +
                               "WHERE " +
                               "k.id = bk.idkat AND " +
                               "b.id = bk.idbild AND " +
                               "bo.idbild = b.id AND " +
                               "bo.idort = og.idort AND " +
                               "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                               "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                               "), " +
                               "bildKo AS (" +
                               "SELECT DISTINCT k.kat, b.id " +
                               "FROM " +
                               "kategorie k, " +
                               "bild b, " +
                               "bild_kategorie bk, " +
                               "bild_geo bg " +
                               "WHERE k.id = bk.idkat AND " +
                               "b.id = bk.idbild AND " +
                               "bg.idbild = b.id AND " +
                               "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                               "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                               "), " +
                               "both AS (" +
                               "SELECT ortko.kat, ortko.id FROM ortko " +
                               "UNION " +
                               "SELECT bildko.kat, bildko.id FROM bildko" +
                               ") " +
                               "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                               " FROM both " +
                               "GROUP BY both.kat " +
                               "ORDER BY Anzahl DESC ";
                
                // Parameters are positional: LatitudeAsString fills $1, LongitudeAsString $2 and
                // RadiusAsString $3. The branches below append $4 onward in the order their query
                // text numbers them.
                List<object> param = new List<object>
                                         {
                                             LatitudeAsString, LongitudeAsString, RadiusAsString,
                                         };

                // At most one of the three branches below matches; with keyword and person both
                // empty, the base query and its three parameters stay. Keyword only: both CTEs
                // join schlagwort through bild_wort, so only images carrying that keyword are
                // counted.
                if (!IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +                    
                         "SELECT DISTINCT k.kat, b.id " +
                         "FROM " +
                         "kategorie k, " +
                         "bild b, " +
                         "bild_kategorie bk, " +
                         "schlagwort w, " +
                         "bild_wort bw, " +
                         "bild_ort bo, " +
                         "ort_geo og " +
                         "WHERE " +
                         "k.id = bk.idkat AND " +
                         "b.id = bk.idbild AND " +
                         "bo.idbild = b.id AND " +
                         "bo.idort = og.idort AND " +
                         "bw.idbild = b.id AND " +
                         "bw.idwort = w.id AND " +
                         "w.wort = '$4' AND " +
                         "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                         "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                         "), " +
                         "bildko AS (" +
                         "SELECT DISTINCT k.kat, b.id " +
                         "FROM " +
                         "kategorie k, " +
                         "bild b, " +
                         "bild_kategorie bk, " +
                         "schlagwort w, " +
                         "bild_wort bw, " +
                         "bild_geo bg " +
                         "WHERE " +
                         "k.id = bk.idkat AND " +
                         "b.id = bk.idbild AND " +
                         "bg.idbild = b.id AND " +
                         "bw.idbild = b.id AND " +
                         "bw.idwort = w.id AND " +
                         "w.wort = '$4' AND " +
                         "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                         "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                         "), " +
                         "both AS (" +
                         "SELECT ortko.kat, ortko.id FROM ortko " +
                         "UNION " +
                         "SELECT bildko.kat, bildko.id FROM bildko" +
                         ") " +
                         "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                         " FROM both " +
                         "GROUP BY both.kat " +
                         "ORDER BY Anzahl DESC ";
                    // The keyword becomes $4; its quotes are doubled because the query places $4
                    // inside a quoted literal.
                    param.Add(EscapeSqlLiteral(_cbKeyword.Text));
                }

                // Person only: both CTEs join person through bild_person and match first name and
                // last name separately.
                if (IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +
                           "SELECT DISTINCT k.kat, b.id " +
                           "FROM " +
                           "kategorie k, " +
                           "bild b, " +
                           "bild_kategorie bk, " +
                           "person p, " +
                           "bild_person bp, " +
                           "bild_ort bo, " +
                           "ort_geo og " +
                           "WHERE " +
                           "k.id = bk.idkat AND " +
                           "b.id = bk.idbild AND " +
                           "bp.idbild = b.id AND " +
                           "bp.idpers = p.id AND " +
                           "p.vorname = '$4' AND " +
                           "p.name = '$5' AND " +
                           "bo.idbild = b.id AND " +
                           "bo.idort = og.idort AND " +
                           "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                           "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                           "), " +
                           "bildko AS (" +
                            "SELECT DISTINCT k.kat, b.id " +
                            "FROM " +
                            "kategorie k, " +
                            "bild b, " +
                            "bild_kategorie bk, " +
                            "person p, " +
                            "bild_person bp, " +
                            "bild_geo bg " +
                            "WHERE " +
                            "k.id = bk.idkat AND " +
                            "b.id = bk.idbild AND " +
                            "bp.idbild = b.id AND " +
                            "bp.idpers = p.id AND " +
                            "p.vorname = '$4' AND " +
                            "p.name = '$5' AND " +
                            "bg.idbild = b.id AND " +
                            "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                            "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                            "), " +
                           "both AS (" +
                           "SELECT ortko.kat, ortko.id FROM ortko " +
                           "UNION " +
                           "SELECT bildko.kat, bildko.id FROM bildko" +
                           ") " +
                           "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                           " FROM both " +
                           "GROUP BY both.kat " +
                           "ORDER BY Anzahl DESC ";

                    // _mapPersonNames maps the displayed person text to a "first|last" string.
                    // Index 0 fills p.vorname ($4) and index 1 fills p.name ($5); for example,
                    // "A|B" gives $4 = A and $5 = B.
                    var list=_mapPersonNames[_cbPerson.Text].Split('|');
                    param.Add(EscapeSqlLiteral(list[0]));
                    param.Add(EscapeSqlLiteral(list[1]));

                }

                // Keyword and person: the keyword takes $4 and the names move to $5 and $6,
                // matching the append order below.
                if (!IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +
                        "SELECT DISTINCT k.kat, b.id " +
                        "FROM " +
                        "kategorie k, " +
                        "bild b, " +
                        "bild_kategorie bk, " +
                        "schlagwort w, " +
                        "bild_wort bw, " +
                        "person p, " +
                        "bild_person bp, " +
                        "bild_ort bo, " +
                        "ort_geo og " +
                        "WHERE " +
                        "k.id = bk.idkat AND " +
                        "b.id = bk.idbild AND " +
                        "bw.idbild = b.id AND " +
                        "bw.idwort = w.id AND " +
                        "w.wort = '$4' AND " +
                        "bp.idbild = b.id AND " +
                        "bp.idpers = p.id AND " +
                        "p.vorname = '$5' AND " +
                        "p.name = '$6' AND " +
                        "bo.idbild = b.id AND " +
                        "bo.idort = og.idort AND " +
                        "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                        "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                        "), " +
                        "bildko AS (" +
                        "SELECT DISTINCT k.kat, b.id " +
                        "FROM " +
                        "kategorie k, " +
                        "bild b, " +
                        "bild_kategorie bk, " +
                        "schlagwort w, " +
                        "bild_wort bw, " +
                        "person p, " +
                        "bild_person bp, " +
                        "bild_geo bg " +
                        "WHERE " +
                        "k.id = bk.idkat AND " +
                        "b.id = bk.idbild AND " +
                        "bg.idbild = b.id AND " +
                        "bw.idbild = b.id AND " +
                        "bw.idwort = w.id AND " +
                        "w.wort = '$4' AND " +
                        "bp.idbild = b.id AND " +
                        "bp.idpers = p.id AND " +
                        "p.vorname = '$5' AND " +
                        "p.name = '$6' AND " +
                        "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                        "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                        "), " +
                           "both AS (" +
                           "SELECT ortko.kat, ortko.id FROM ortko " +
                           "UNION " +
                           "SELECT bildko.kat, bildko.id FROM bildko" +
                           ") " +
                           "SELECT both.kat, COUNT(DISTINCT both.id) AS Anzahl " +
                           " FROM both " +
                           "GROUP BY both.kat " +
                           "ORDER BY Anzahl DESC ";
                    param.Add(EscapeSqlLiteral(_cbKeyword.Text));
                    var list = _mapPersonNames[_cbPerson.Text].Split('|');
                    param.Add(EscapeSqlLiteral(list[0]));
                    param.Add(EscapeSqlLiteral(list[1]));
                }

                // The current text is saved before the reset, so the selection can be restored if
                // it still appears in the new results.
                string old = _cbCategory.Text;

                // Handlers are detached because InitCombobox and the Items.Add calls below change
                // the combo, which could otherwise re-enter UpdateFilter.
                UnregisterEventhandlers();
                InitCombobox(_cbCategory);

                // The name-to-count map is rebuilt from scratch, so counts from an earlier box or
                // filter do not linger.
                _mapCategoriyResults.Clear();

                // Only a two-column result is read: results[0] holds category names and results[1]
                // their counts as text, row by row in the query's descending count order.
                var results = Core.ExecuteQueryReport(2, query, param.ToArray());

                if (results != null)
                {
                    if (results.Count == 2)
                    {
                        int count = results[0].Count;
                        for (int i = 0; i < count; i++)
                        {
                            string categoryName = results[0][i];
                            int val;

                            // Rows whose count is not an integer are skipped entirely, neither
                            // mapped nor listed. Example: the row ("X", "5") maps X to 5 and adds
                            // X after the EmptyCombo entry.
                            if (int.TryParse(results[1][i], out val))
                            {
                                _mapCategoriyResults[categoryName] = val;

                                
                                // The Contains check prevents a second list entry for a repeated
                                // name; the map then holds the later count.
                                if (!_cbCategory.Items.Contains(categoryName))
                                {
                                    _cbCategory.Items.Add(categoryName);
                                }
                            }
                        }
                    }
                }

                // The old selection is restored only if it is still listed; otherwise the combo
                // stays on EmptyCombo from InitCombobox. EmptyCombo is re-added by InitCombobox,
                // so an empty selection stays empty.
                if (_cbCategory.Items.Contains(old))
                {
                    _cbCategory.Text = old;

                    // The label is filled only for a real selection, using the count from this
                    // run's map.
                    if (!IsComboboxEmpty(_cbCategory))
                    {
                        _lblCountForCategory.Text =
                        _mapCategoriyResults[_cbCategory.Text].ToString(CultureInfo.InvariantCulture);
                    }
                   

                }

                _cbCategory.Enabled = _cbCategory.Items.Count > 0;

                // Reattached last, once all changes the method makes to the combo are done.
                RegisterEventhandlers();
            }
        }

        #endregion
        #region region keywords
        /// <summary>
        /// Fills the keyword combo with each keyword found among images in the search box, together
        /// with its distinct image count, narrowed by the selected category, person or both.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void RetrieveKeywords()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same early return as in RetrieveCategories: with _latestCountImages at 0,
                // nothing is queried or changed.
                if (_latestCountImages == 0)
                {
                    return;
                }

                // Same shape as the category query, with schlagwort and bild_wort in place of the
                // category tables. Example: an image whose place and own coordinates both fall in
                // the box appears in ortko and bildko with the same keyword and id. UNION keeps
                // one row, so the image counts once.
                var query = "WITH ortko AS (" +
                               "SELECT DISTINCT w.wort, b.id " +
                               "FROM " +
                               "schlagwort w, " +
                               "bild b, " +
                               "bild_wort bw, " +
                               "bild_ort bo, " +
                               "ort_geo og " +
                               "WHERE " +
                               "w.id = bw.idwort AND " +
                               "b.id = bw.idbild AND " +
                               "bo.idbild = b.id AND " +
                               "bo.idort = og.idort AND " +
                               "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                               "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                               "), " +
                               "bildko AS (" +
                               "SELECT DISTINCT w.wort, b.id " +
                               "FROM " +
                               "schlagwort w, " +
                               "bild b, " +
                               "bild_wort bw, " +
                               "bild_geo bg " +
                               "WHERE " +
                               "w.id = bw.idwort AND " +
                               "b.id = bw.idbild AND " +
                               "bg.idbild = b.id AND " +
                               "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                               "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                               "), " +
                               "both AS (" +
                               "SELECT ortko.wort, ortko.id FROM ortko " +
                               "UNION " +
                               "SELECT bildko.wort, bildko.id FROM bildko" +
                               ") " +
                               "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                               " FROM both " +
                               "GROUP BY both.wort " +
                               "ORDER BY Anzahl DESC ";
                // Same positional values as in RetrieveCategories: $1 latitude, $2 longitude, $3
                // radius.
                List<object> param = new List<object>
                                         {
                                             LatitudeAsString, LongitudeAsString,
                                             RadiusAsString,
                                         };

                // Category only: k.kat = '$4' keeps images in the selected category, and the
                // category text is appended as $4.
                if (!IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +
                            "SELECT DISTINCT w.wort, b.id " +
                            "FROM " +
                            "schlagwort w, " +
                            "bild b, " +
                            "bild_wort bw, " +
                            "kategorie k, " +
                            "bild_kategorie bk, " +
                            "bild_ort bo, " +
                            "ort_geo og " +
                            "WHERE " +
                            "w.id = bw.idwort AND " +
                            "b.id = bw.idbild AND " +
                            "bk.idbild = b.id AND " +
                            "bk.idkat = k.id AND " +
                            "k.kat = '$4' AND " +
                            "bo.idbild = b.id AND " +
                            "bo.idort = og.idort AND " +
                            "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                            "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                            "), " +
                             "bildko AS (" +
                              "SELECT DISTINCT w.wort, b.id " +
                              "FROM " +
                              "schlagwort w, " +
                              "bild b, " +
                              "bild_wort bw, " +
                              "kategorie k, " +
                              "bild_kategorie bk, " +
                              "bild_geo bg " +
                              "WHERE " +
                              "w.id = bw.idwort AND " +
                              "b.id = bw.idbild AND " +
                              "bk.idbild = b.id AND " +
                              "bk.idkat = k.id AND " +
                              "k.kat = '$4' AND " +
                              "bg.idbild = b.id AND " +
                              "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                              "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                              "), " +
                           "both AS (" +
                           "SELECT ortko.wort, ortko.id FROM ortko " +
                           "UNION " +
                           "SELECT bildko.wort, bildko.id FROM bildko" +
                           ") " +
                           "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                           " FROM both " +
                           "GROUP BY both.wort " +
                           "ORDER BY Anzahl DESC ";

                    param.Add(EscapeSqlLiteral(_cbCategory.Text));
                }

                // Person only: the first and last name from _mapPersonNames fill $4 and $5.
                if (IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +
                          "SELECT DISTINCT w.wort, b.id " +
                          "FROM " +
                          "schlagwort w, " +
                          "bild b, " +
                          "bild_wort bw, " +
                          "person p, " +
                          "bild_person bp, " +
                          "bild_ort bo, " +
                          "ort_geo og " +
                          "WHERE " +
                          "w.id = bw.idwort AND " +
                          "b.id = bw.idbild AND " +
                          "bp.idbild = b.id AND " +
                          "bp.idpers = p.id AND " +
                          "p.vorname = '$4' AND " +
                          "p.name = '$5' AND " +
                          "bo.idbild = b.id AND " +
                          "bo.idort = og.idort AND " +
                          "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                          "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                          "), " +
                          "bildko AS (" +
                          "SELECT DISTINCT w.wort, b.id " +
                          "FROM " +
                          "schlagwort w, " +
                          "bild b, " +
                          "bild_wort bw, " +
                          "person p, " +
                          "bild_person bp, " +
                          "bild_geo bg " +
                          "WHERE " +
                          "w.id = bw.idwort AND " +
                          "bp.idbild = b.id AND " +
                          "bp.idpers = p.id AND " +
                          "p.vorname = '$4' AND " +
                          "p.name = '$5' AND " +
                          "b.id = bw.idbild AND " +
                          "bg.idbild = b.id AND " +
                          "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                          "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                          "), " +
                          "both AS (" +
                          "SELECT ortko.wort, ortko.id FROM ortko " +
                          "UNION " +
                          "SELECT bildko.wort, bildko.id FROM bildko" +
                          ") " +
                          "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                          " FROM both " +
                          "GROUP BY both.wort " +
                          "ORDER BY Anzahl DESC ";
                    var list = _mapPersonNames[_cbPerson.Text].Split('|');
                    param.Add(EscapeSqlLiteral(list[0]));
                    param.Add(EscapeSqlLiteral(list[1]));
                }

                // Category and person: the category is $4, the first name $5 and the last name $6,
                // appended in that order below.
                if (!IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbPerson))
                {
                    query = "WITH ortko AS (" +
                         "SELECT DISTINCT w.wort, b.id " +
                         "FROM " +
                         "schlagwort w, " +
                         "bild b, " +
                         "bild_wort bw, " +
                         "kategorie k, " +
                         "bild_kategorie bk, " +
                         "person p, " +
                         "bild_person bp, " +
                         "bild_ort bo, " +
                         "ort_geo og " +
                         "WHERE " +
                         "w.id = bw.idwort AND " +
                         "b.id = bw.idbild AND " +
                         "bk.idbild = b.id AND " +
                         "bk.idkat = k.id AND " +
                         "k.kat = '$4' AND " +
                         "bp.idbild = b.id AND " +
                         "bp.idpers = p.id AND " +
                         "p.vorname = '$5' AND " +
                         "p.name = '$6' AND " +
                         "bo.idbild = b.id AND " +
                         "bo.idort = og.idort AND " +
                         "(og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND " +
                         "(og.center_lng >= $2-$3 AND og.center_lng <= $2+$3)" +
                         "), " +
                         "bildko AS (" +
                         "SELECT DISTINCT w.wort, b.id " +
                         "FROM " +
                         "schlagwort w, " +
                         "bild b, " +
                         "bild_wort bw, " +
                         "kategorie k, " +
                         "bild_kategorie bk, " +
                         "person p, " +
                         "bild_person bp, " +
                         "bild_geo bg " +
                         "WHERE " +
                         "w.id = bw.idwort AND " +
                         "b.id = bw.idbild AND " +
                         "bk.idbild = b.id AND " +
                         "bk.idkat = k.id AND " +
                         "k.kat = '$4' AND " +
                         "bp.idbild = b.id AND " +
                         "bp.idpers = p.id AND " +
                         "p.vorname = '$5' AND " +
                         "p.name = '$6' AND " +
                         "bg.idbild = b.id AND " +
                         "(bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND " +
                         "(bg.lng >= $2-$3 AND bg.lng <= $2+$3)" +
                         "), " +
                         "both AS (" +
                         "SELECT ortko.wort, ortko.id FROM ortko " +
                         "UNION " +
                         "SELECT bildko.wort, bildko.id FROM bildko" +
                         ") " +
                         "SELECT both.wort, COUNT(DISTINCT both.id) AS Anzahl " +
                         " FROM both " +
                         "GROUP BY both.wort " +
                         "ORDER BY Anzahl DESC ";
                    param.Add(EscapeSqlLiteral(_cbCategory.Text));
                    var list = _mapPersonNames[_cbPerson.Text].Split('|');
                    param.Add(EscapeSqlLiteral(list[0]));
                    param.Add(EscapeSqlLiteral(list[1]));
                }

                // Saved before the reset, so a keyword still present after the refresh stays
                // selected.
                string old = _cbKeyword.Text;
                UnregisterEventhandlers();
                InitCombobox(_cbKeyword);

                _mapKeywordResults.Clear();

                // Same two-column result as in RetrieveCategories: keyword names in results[0],
                // counts as text in results[1].
                var results = Core.ExecuteQueryReport(2, query, param.ToArray());

                if (results != null)
                {
                    if (results.Count == 2)
                    {
                        int count = results[0].Count;
                        for (int i = 0; i < count; i++)
                        {
                            string keyword = results[0][i];
                            int val;

                            // Non-numeric count rows are dropped; a row such as ("Y", "3") maps Y
                            // to 3 and adds Y to the list.
                            if (int.TryParse(results[1][i], out val))
                            {
                                _mapKeywordResults[keyword] = val;

                                if (!_cbKeyword.Items.Contains(keyword))
                                {
                                    _cbKeyword.Items.Add(keyword);
                                }
                            }
                        }
                    }
                }

                // The previous keyword is restored only if the new filter still yields it;
                // otherwise the combo shows EmptyCombo and the keyword label keeps whatever
                // ClearCounts or the caller left.
                if (_cbKeyword.Items.Contains(old))
                {
                    _cbKeyword.Text = old;
                    if (!IsComboboxEmpty(_cbKeyword))
                    {
                        _lblCountForKeyword.Text =
                            _mapKeywordResults[_cbKeyword.Text].ToString(CultureInfo.InvariantCulture);
                    }
                    
                }

                _cbKeyword.Enabled = _cbKeyword.Items.Count > 0;

                // Handlers return only after the combo has its final items and text, so the
                // refresh does not trigger UpdateFilter.
                RegisterEventhandlers();
            }
        }

        #endregion
    }
}

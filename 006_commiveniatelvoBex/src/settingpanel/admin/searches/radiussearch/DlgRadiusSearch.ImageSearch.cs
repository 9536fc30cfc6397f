/*
 * Runs radius image searches for the settings dialog and turns each result row into a LocatedImage
 * that carries coordinates, keywords, categories, location names and pictured persons. GetQuery
 * picks one of eight query strings from which of the category, keyword and person combo boxes are
 * filled, and fills the matching argument list that RadiusImageSearch then passes to Core. The
 * rest of the file parses and formats the radius text into _radius, toggles button visibility from
 * input fields, registers tooltips, and opens the generated map file through Process.Start.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Globalization;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.sys;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.cockpit;
using com.mivenia.telvoBex.help;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.map;
#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch
{
	public partial class DlgRadiusSearch : SettingPanelBase
	{
		/// <summary>
		/// Core.ExecuteQuery supplies the row count, and then each row is fetched by index and
		/// enriched through Core.GetImageInformation. If getCountOnly is set, only the count is
		/// wanted and the list stays empty. If the user cancels, the method returns null instead of
		/// a partial list, so callers must handle a null result.
		/// </summary>
		public static IEnumerable<LocatedImage> RadiusImageSearch(bool getCountOnly, out uint countResult, string query, params object[] parameters)
		{ 
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // This list is returned even when the query fails or only the count is wanted, so
		    // those paths give an empty list rather than null.
		    var shownImagesInArea = new List<LocatedImage>();

		    if (Core.ExecuteQuery(out uint count, query, parameters))
		    {
		      // The count is the query's row count, taken before any row is read. It can exceed
		      // the number of returned images when rows without coordinates are skipped or
		      // retrieval stops early.
		      countResult = count;

		      Logger.InfoFormat("Es wurden {0} Bilder gefunden", count);

		      if (getCountOnly)
		        return shownImagesInArea;

		      // These are ref buffers that Core.RetrieveQueryResult overwrites on every row.
		      var imageId = "";
		      var path = "";

		      for (uint rowIndex = 0; rowIndex < count; rowIndex++)
		      {
		        // A failed row retrieval ends the loop, and the images gathered so far are still
		        // returned.
		        if (!Core.RetrieveQueryResult(rowIndex, ref imageId, ref path))
		          break;

		        // The progress text shows the zero-based index, so the first of 5 rows reads
		        // "(0/5)" and the last reads "(4/5)".
		        IndicateStep(0, string.Format("Kopiere Bild ({0}/{1})", rowIndex, count), out bool cancel);
		        if (cancel)
		          return null;

		        var imageInfo = Core.GetImageInformation(imageId);

		        GeoCoordinate geoCoordinate;
		        // Images without their own GPS data fall back to BestGeoCoordinateLocations. If
		        // that is null as well, the image is left out because it cannot be placed in the
		        // area.
		        if (!imageInfo.HasGpsData)
		        {
		          // no GPS-data, but we can use the BestGeoCoordinateLocations
		          if (imageInfo.BestGeoCoordinateLocations == null)
		            continue;
		          geoCoordinate = imageInfo.BestGeoCoordinateLocations;
		        }
		        else
		        {
		          geoCoordinate = imageInfo.GeoCoordiante;
		        }

		        // Id is ImageId formatted with the invariant culture, so the text does not vary
		        // with the user's regional settings.
		        var locatedImage = new LocatedImage
		                           {
		                             ThumbnailPath = imageInfo.ThumbnailFilename,
		                             Coordinate = geoCoordinate,
		                             Description = imageInfo.Description,
		                             Ranking = imageInfo.Ranking,
		                             RetrieveImageDelegate = GetImagePath,
		                             ImageId = imageInfo.ImageId,
		                             Id = imageInfo.ImageId.ToString(CultureInfo.InvariantCulture)
		                           };

		        // The metadata collections are copied one item at a time through the Add methods.
		        // Person names are passed as separate pre-name and last-name parts.
		        foreach (var keyword in imageInfo.Keywords)
		        {
		          locatedImage.AddKeyWord(keyword);
		        }
		        foreach (var category in imageInfo.Categories)
		        {
		          locatedImage.AddCategory(category);
		        }
		        foreach (var locationName in imageInfo.LocationNames)
		        {
		          locatedImage.AddLocationName(locationName);
		        }
		        foreach (var personName in imageInfo.PicturedPersonNames)
		        {
		          locatedImage.AddPersonName(personName.PreName, personName.LastName);
		        }
		        shownImagesInArea.Add(locatedImage);
		      }
		    }
		    else
		    {
		      // A failed query reports a count of 0 alongside the empty list.
		      countResult = 0;
		      Logger.Info("Es wurden keine Bilder gefunden.");
		    }
		    return shownImagesInArea;
		  }
		}

		/// <summary>
		/// Depending on the content of the category and keyword combobox, we have to use a different query-string.
		/// </summary>
		string GetQuery(ICollection<object> arguments)
		{
		  // The argument order must match the placeholders of the returned query. It is always
		  // latitude, longitude and radius first, then category, then keyword, then the person's
		  // two name parts, each only if present. Example: a chosen category and person with an
		  // empty keyword gives [lat, lng, radius, category, part1, part2] and
		  // GeoQueryLatLngRadCategoryVornameName. A person's text must be a key of _mapPersonNames
		  // whose value contains a '|' separating the two parts.
		  using (LogManager.GetTracer(Logger)) 
		  {
		      // Clearing first lets a caller reuse one collection across searches without
		      // arguments piling up.
		      arguments.Clear();
		      arguments.Add(LatitudeAsString);
		      arguments.Add(LongitudeAsString);
		      arguments.Add(RadiusAsString);

		      if (IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
		      {
		        return GeoQueryLatLngRad;
		      }
		      if (IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
		      {
		        var names = _mapPersonNames[_cbPerson.Text].Split('|');
		        arguments.Add(names[0]);
		        arguments.Add(names[1]);
		        return GeoQueryLatLngRadVornameName;
		      }
		      if (IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbKeyword.Text);
		        return GeoQueryLatLngRadKeyword;
		      }
		      if (IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbKeyword.Text);
		        var names = _mapPersonNames[_cbPerson.Text].Split('|');
		        arguments.Add(names[0]);
		        arguments.Add(names[1]);
		        return GeoQueryLatLngRadKeywordVornameName;
		      }
		      if (!IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbCategory.Text);
		        return GeoQueryLatLngRadCategory;
		      }
		      if (!IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbCategory.Text);
		        var names = _mapPersonNames[_cbPerson.Text].Split('|');

		        arguments.Add(names[0]);
		        arguments.Add(names[1]);
		        return GeoQueryLatLngRadCategoryVornameName;
		      }
		      if (!IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbCategory.Text);
		        arguments.Add(_cbKeyword.Text);
		        return GeoQueryLatLngRadCategoryKeyword;
		      }
		      if (!IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
		      {
		        arguments.Add(_cbCategory.Text);
		        arguments.Add(_cbKeyword.Text);
		        var names = _mapPersonNames[_cbPerson.Text].Split('|');
		        arguments.Add(names[0]);
		        arguments.Add(names[1]);
		        return GeoQueryLatLngRadCategoryKeywordVornameName;
		      }
		    // If no branch matches, the unfiltered query is used with only the three base
		    // arguments.
		    Logger.Error("Unexpected Query...");
		    return GeoQueryLatLngRad;
		  }
		} // end GetQuery


		void EnableGeocoding(object sender, EventArgs e)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // The geocoding button is both shown and enabled as soon as any one address field has
		    // text, and hidden again once all are empty.
		    _btnDoGeocoding.Visible = _btnDoGeocoding.Enabled = !String.IsNullOrEmpty(_txtAddressName.Text) || !String.IsNullOrEmpty(_txtStreetAndHnr.Text)
		                                                        || !String.IsNullOrEmpty(_txtPostcode.Text) || !String.IsNullOrEmpty(_txtCity.Text)
		                                                        || !String.IsNullOrEmpty(_txtState.Text) || !String.IsNullOrEmpty(_txtCountry.Text);
		    // The clear-location button follows the same state, since there is nothing to discard
		    // when all fields are empty.
		    _btnClearLocationInput.Visible = _btnDoGeocoding.Enabled;
		  }
		}

		void ValidateRadius(CancelEventArgs e)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // The text is parsed with the current culture and read as kilometers. On failure
		    // _radius keeps its previous value.
		    if (double.TryParse(_txtRadius.Text, out double radius))
		    {
		      _radius = Distance.FromKilometers(radius);
		    }
		    else if (e != null)
		    {
		      // Cancelling keeps focus in the field. With a null e, as from SetInitialRadius,
		      // invalid text is simply replaced.
		      e.Cancel = true;
		    }
		    // The radius text is rewritten in every case, so invalid input is overwritten with the
		    // last valid radius.
		    DisplayRadius();
		  }
		}

		void DisplayRadius()
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // Uses group separators and two decimals under the current culture, so a radius of
		    // 1234.5 km shows as "1,234.50" with English separators.
		    _txtRadius.Text = string.Format("{0:#,##0.00}", _radius.Kilometers);
		  }
		}

		static bool IsComboboxEmpty(Control box)
		{
		  // The placeholder entry EmptyCombo counts as no selection, the same as blank text.
		  return String.IsNullOrEmpty(box.Text) || box.Text == EmptyCombo;
		}

		private static void IndicateStep(int level, string what, out bool cancel)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // Cancel becomes true only when a LocationMapCreatedStep handler is attached and
		    // returns true. With no subscriber the search never cancels.
		    cancel = LocationMapCreatedStep != null && LocationMapCreatedStep(level, what);
		  }
		}

		/// <summary>
		/// Anzeige des "Radiergummi" - Suchkriterien löschen
		/// </summary>
		void ShowClearButton()
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // The eraser button is shown while at least one of the three search criteria is
		    // selected.
		    _btnClearSearchParams.Visible = !IsComboboxEmpty(_cbCategory)
		                                    || !IsComboboxEmpty(_cbKeyword)
		                                    || !IsComboboxEmpty(_cbPerson);
		  }
		}

		/// <summary>
		/// Tooltips anlegen
		/// </summary>
		void UpdateTooltips()
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // Existing tooltips are cleared before the full set is registered again.
		    ClearToolTips();
		    AdditionalToolTip(_btnDoGeocoding, "Eingegebene Ortsangabe geokodieren" + Environment.NewLine + "Anschließend können die Koordinaten auf der Karte gezeigt und" +
		                                       Environment.NewLine + "als Zentrum der Umkreissuche verwendet werden.");

		    AdditionalToolTip(_btnClearLocationInput, "Eingegebene Ortsangabe verwerfen" + Environment.NewLine + "um anschließend neue Daten eingeben zu können");

		    AdditionalToolTip(_btnTakeCenter, "Geokoordinaten als Zentrum zur Umkreissuche verwenden" + Environment.NewLine +
		                                      "um in der Datenbank die Bilder mit Geokoordinaten zu finden," + Environment.NewLine +
		                                      "die sich im angegebenen Radius um das Zentrum befinden");

		    AdditionalToolTip(_btnTakeGeocodedData, "Geokoordinaten zur Anpassung in die Felder" + Environment.NewLine + "der manuellen Eingabedaten übernehmen.");

		    AdditionalToolTip(_btnStreetView, "360 Grad (Google StreetView) Fotos zur eingegebenen Position ermitteln");

		    AdditionalToolTip(_btnShowLocationOnMap, "Geokoordinaten auf der Karte zeigen");

		    AdditionalToolTip(_btnClearSearchParams, "Gewählte Suchkriterien zurücksetzen");

		    AdditionalToolTip(_btnEnterImageId, "Bild ID als Zentrum für die Umkreissuche eingeben");

		    AdditionalToolTip(_txtEnterImageId, "ID eines Bildes mit Geokoordinaten eingeben");

		    AdditionalToolTip(_btnExternalBrowser, "Suchergebnis in einem externen Browser anzeigen");

		    AdditionalToolTip(_btnShowQueryInClassic, "Alle Ergebnisse der Umkreissuche in mivenia Classic anzeigen");

		    AdditionalToolTip(_txtRadius, "Radius um das Zentrum der Umkreissuche" + Environment.NewLine + "je größer der Radius gewählt wird, umso mehr Bilder werden gefunen.");

		    AdditionalToolTip(_cbCategory, "mögliche Kategorien der gefundenen Bilder" + Environment.NewLine +
		                                   "wählen Sie eine Kategorie, um die Suchergebnisse auf die" + Environment.NewLine +
		                                   "Bilder mit der gewählten Kategorie einzuschränken");

		    AdditionalToolTip(_cbKeyword, "mögliche Schlagworte der gefundenen Bilder" + Environment.NewLine +
		                                  "wählen Sie ein Schlagwort, um die Suchergebnisse auf die" + Environment.NewLine +
		                                  "Bilder mit dem gewählten Schlagwort einzuschränken");

		    AdditionalToolTip(_cbPerson, "mögliche Personen die auf den gefundenen Bildern zu sehen sind" + Environment.NewLine +
		                                 "wählen Sie einen Namen, um die Suchergebnisse auf die" + Environment.NewLine +
		                                 "Bilder mit der gewählten Person einzuschränken");

		    AdditionalToolTip(_lblPrepareForAnalyseMarkedImages, "kennzeichnet die aktuell markierten Bilder, sodass sie beim" + Environment.NewLine +
		                                                         "nächsten Programmstart auf Existenz von Geodaten analysiert werden um sie " + Environment.NewLine +
		                                                         "bei Umkreissuchen berücksichtigen zu können.");

		    AdditionalToolTip(_tsTipp, "Hinweise zum aktuellen Modus, warum stehen bestimmte Operationen nicht zur Verfügung - Hier klicken!");
		  }
		}

		void BtnEnterImageIdClick(object sender, EventArgs e)
		{
		  // The image-id box starts hidden and is only shown and focused on demand.
		  _txtEnterImageId.Visible = true;
		  _txtEnterImageId.Focus();
		}

		/// <summary>
		/// Used as the caption of the message box in TsTippClick.
		/// </summary>
		static string Edition => DlgLicensesCfg.Edition;

		void TsTippClick(object sender, EventArgs e)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // The message reports the current _fetchMax value as the limit on displayed results.
		    XMessageBox.Show("Die Ergebnisausgabe der Umkreissuche ist auf " + _fetchMax + " Bilder beschränkt" + Environment.NewLine + Environment.NewLine +
		                     "In der Professional Edition von mivenia Cockpit" + Environment.NewLine +
		                     " ist die Suche unbeschränkt.",
		                     Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		  }
		}

		public override string ToString()
		{
		  return "Umkreissuche";
		}

		public void SetInitialRadius()
		{
		  // Setting "1" and validating with a null e makes _radius 1 km and redisplays the text as
		  // "1.00" in the current culture's format. The search criteria are initialized only after
		  // the radius is set.
		  _txtRadius.Text = "1";
		  ValidateRadius(null);
		  InitSearchCriteria();
		}

		void ShowInExternalBrowser()
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // If the map cannot be created, nothing is opened.
		    if (!CreateMap())
		    {
		      return;
		    }
		    ProgressVisible = false;
		    // The map file name is handed to Process.Start, so the system opens it with whatever
		    // program is associated with the file.
		    Process.Start(_mapService.MapfileName);
		  }
		}

		void LblShowResultsInExternalBrowserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    // The link label and the toolbar button below share this single path to the external
		    // browser.
		    ShowInExternalBrowser();
		  }
		}

		void BtnExternalBrowserClick(object sender, EventArgs e)
		{
		  using (LogManager.GetTracer(Logger)) 
		  {
		    ShowInExternalBrowser();
		  }
		}

		protected override void Dispose(bool disposing)
		{
		  // Disposes the designer components container first, then lets the base class release the
		  // rest.
		  if (disposing && components != null)
		  {
		    components.Dispose();
		  }
		  base.Dispose(disposing);
		}
	}
}

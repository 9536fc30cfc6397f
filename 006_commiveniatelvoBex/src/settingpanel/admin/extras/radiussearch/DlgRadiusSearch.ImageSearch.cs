/*
 * Implements the image side of a radius search dialog: it lists the people pictured in images near
 * a center point, builds a geo query with positional arguments from the category, keyword and
 * person combo boxes, runs it, and turns each hit into a located image. It also handles radius
 * input, tooltips, marking results and opening the generated map. RetrievePersons fills
 * _mapPersonNames with display text mapped to "first|last" pairs, and GetQuery later splits those
 * pairs back into query arguments. The person map must therefore be filled before a
 * person-filtered query is built. Long searches report progress through IndicateStep, where a
 * LocationMapCreatedStep subscriber can cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.settinginterface;
using System.Linq;
using Container = System.ComponentModel.Container;
using com.mivenia.framework.common.ui;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch
{
	public partial class DlgRadiusSearch : SettingPanelBase
	{






		#region private methods
		/// <summary>
		/// Retrieve list of available persons to select one of them to search for images
		/// which are potentially build near by the selected person
		/// </summary>

		private void RetrievePersons()
		{
			using (LogManager.GetTracer(Logger))
			{
				// When the latest search found no images, the person box and both maps are left
				// exactly as they are instead of being cleared.
				if (_latestCountImages == 0)
				{
					return;
				}

				// The match area is a box, not a circle: $3 is subtracted from and added to both
				// coordinates. For example, $1=48.0 and $3=0.1 accept latitudes from 47.9 to 48.1.
				// ortko matches images through their place's center point and bildko through the
				// image's own coordinates. The UNION of the two feeds a count of distinct image
				// ids per first and last name, largest count first.
				string queryForPersons = ("WITH ortko AS " +
					  "( " +
					  "SELECT DISTINCT p.vorname, p.name, b.id " +
						   "FROM person p, bild b, bild_person bp, bild_ort bo, ort_geo og " +
						   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bo.idbild=b.id AND bo.idort=og.idort " +
						   "AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
					  ") " +
					  ", bildko AS " +
					  "( " +
						"SELECT DISTINCT p.vorname, p.name, b.id " +
						   "FROM person p, bild b, bild_person bp, bild_geo bg " +
						   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bg.idbild=b.id " +
						   "AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) " +
					  ") " +
					  ", both AS " +
					  "( " +
					  "SELECT ortko.vorname, ortko.name, ortko.id FROM ortko " +
					  "UNION " +
					  "SELECT bildko.vorname, bildko.name, bildko.id FROM bildko " +
					  ") " +
					  "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
					  " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ")
					;

				// $1, $2 and $3 are always the first three parameters. Each filter branch below
				// appends its values in the order of the $4 and $5 placeholders in the query it
				// picks.
				var parameterList = new List<object>
                    { LatitudeAsString, LongitudeAsString, RadiusAsString };
				// Category only: a category join is added to both halves, and the category text is
				// bound to $4.
				if (!IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword))
				{
					queryForPersons = ("WITH ortko AS " +
						  "( " +
						  "SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, kategorie k, bild_kategorie bk, bild_ort bo, ort_geo og " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bo.idbild=b.id AND bo.idort=og.idort " +
							   "AND bk.idbild=b.id AND bk.idkat=k.id AND k.kat='$4' " +
							   "AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
						  ") " +
						  ", bildko AS " +
						  "( " +
							"SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, kategorie k, bild_kategorie bk, bild_geo bg " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bg.idbild=b.id AND bk.idbild=b.id AND bk.idkat=k.id AND k.kat='$4' " +
							   "AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) " +
						  ") " +
						  ", both AS " +
						  "( " +
						  "SELECT ortko.vorname, ortko.name, ortko.id FROM ortko " +
						  "UNION " +
						  "SELECT bildko.vorname, bildko.name, bildko.id FROM bildko " +
						  ") " +
						  "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
						  " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ")
						;
					parameterList.Add(_cbCategory.Text);
				}

				// Keyword only: a keyword join is added to both halves, and the keyword text is
				// bound to $4.
				if (IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword))
				{
					queryForPersons = ("WITH ortko AS " +
						  "( " +
						  "SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, bild_ort bo, ort_geo og " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bo.idbild=b.id AND bo.idort=og.idort " +
							   "AND bw.idbild=b.id AND bw.idwort=w.id AND w.wort='$4' " +
							   "AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
						  ") " +
						  ", bildko AS " +
						  "( " +
						   "SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, bild_geo bg " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bg.idbild=b.id AND bw.idbild=b.id AND bw.idwort=w.id AND w.wort='$4' " +
							   "AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) " +
						  ") " +
						  ", both AS " +
						  "( " +
						  "SELECT ortko.vorname, ortko.name, ortko.id FROM ortko " +
						  "UNION " +
						  "SELECT bildko.vorname, bildko.name, bildko.id FROM bildko " +
						  ") " +
						  "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
						  " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ")
						;
					parameterList.Add(_cbKeyword.Text);
				}

				// With both filters, the keyword is bound to $4 and the category to $5, which is
				// why the keyword is appended first below.
				if (!IsComboboxEmpty(_cbCategory) && !IsComboboxEmpty(_cbKeyword))
				{
					queryForPersons = ("WITH ortko AS " +
						  "( " +
						  "SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, kategorie k, bild_kategorie bk, bild_ort bo, ort_geo og  " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bo.idbild=b.id AND bo.idort=og.idort " +
							   "AND bw.idbild=b.id AND bw.idwort=w.id AND w.wort='$4' AND bk.idbild=b.id AND bk.idkat=k.id AND k.kat='$5' " +
							   "AND (og.center_lat >= $1-$3 AND og.center_lat <= $1+$3) AND (og.center_lng >= $2-$3 AND og.center_lng <= $2+$3) " +
						  ") " +
						  ", bildko AS " +
						  "( " +
						   "SELECT DISTINCT p.vorname, p.name, b.id " +
							   "FROM person p, bild b, bild_person bp, schlagwort w, bild_wort bw, kategorie k, bild_kategorie bk, bild_geo bg " +
							   "WHERE p.id = bp.idpers AND b.id=bp.idbild AND bg.idbild=b.id AND bw.idbild=b.id AND bw.idwort=w.id AND w.wort='$4' " +
							   "AND bk.idbild=b.id AND bk.idkat=k.id AND k.kat='$5' " +
							   "AND (bg.lat >= $1-$3 AND bg.lat <= $1+$3) AND (bg.lng >= $2-$3 AND bg.lng <= $2+$3) " +
						  ") " +
						  ", both AS " +
						  "( " +
						  "SELECT ortko.vorname, ortko.name, ortko.id FROM ortko " +
						  "UNION " +
						  "SELECT bildko.vorname, bildko.name, bildko.id FROM bildko " +
						  ") " +
						  "SELECT both.vorname, both.name, COUNT(DISTINCT both.id) AS Anzahl " +
						  " FROM both GROUP BY both.vorname, both.name ORDER BY Anzahl DESC ")
						;
					parameterList.Add(_cbKeyword.Text);
					parameterList.Add(_cbCategory.Text);
				}

				// The previous selection is remembered so it can be restored if that person is
				// still in the new result list.
				string oldText = _cbPerson.Text;

				// The handlers are detached while the items are cleared and refilled, so that the
				// intermediate text changes do not trigger them.
				UnregisterEventhandlers();

				InitCombobox(_cbPerson);
				_mapPersonResults.Clear();
				_mapPersonNames.Clear();

				// The report comes back column by column: list 0 holds first names, list 1 last
				// names and list 2 the image counts, all indexed by row.
				List<List<string>> results = Core.ExecuteQueryReport(
                        3, queryForPersons, parameterList.ToArray());
				if (results != null && results.Count == 3)
				{
					int anzahl = results[0].Count;
					for (int index = 0; index < anzahl; index++)
					{
						string vorname = results[0][index];
						string name = results[1][index];
						// The display text "first last" is the combo item and the key for both
						// maps. Storing "first|last" keeps the two parts apart so GetQuery can
						// split them again.
						string resultKeyText = vorname + " " + name;
						_mapPersonNames[resultKeyText] = vorname + "|" + name;
						int imageResultCount;
						// A row whose count does not parse still gets a name entry, but it is not
						// offered in the combo box. Items.Contains keeps duplicate display texts
						// from being added twice.
						if (int.TryParse(results[2][index], out imageResultCount))
						{
							_mapPersonResults[resultKeyText] = imageResultCount;
							if (!_cbPerson.Items.Contains(resultKeyText))
							{
                                _cbPerson.Items.Add(resultKeyText);
							}
						}
					}
				}

				// The old text is restored only when it is still an item. _lblCountForPerson is
				// updated only when that text is a real name rather than the empty placeholder.
				if (_cbPerson.Items.Contains(oldText))
				{
					_cbPerson.Text = oldText;
					if (!IsComboboxEmpty(_cbPerson))
					{
						_lblCountForPerson.Text = _mapPersonResults[_cbPerson.Text].ToString(CultureInfo.InvariantCulture);
					}
				}
				// The person box can be used only when at least one person was found.
				_cbPerson.Enabled = _cbPerson.Items.Count > 0;
				RegisterEventhandlers();
			}
		}


		/// <summary>
		/// Given as the RetrieveImageDelegate of each located image, so a full image path can be
		/// resolved from its id through the image store.
		/// </summary>
		public static string GetImagePath(uint id)
		{
			return Core.ImageStore.GetImagePathForId(id);
		}

		/// <summary>
		/// Runs the query and returns an empty list with only countResult set when getCountOnly is
		/// true. Otherwise it builds one LocatedImage per row that has a usable coordinate. It
		/// returns null when the user cancels, so callers must handle null as well as a list.
		/// </summary>
		public static IEnumerable<LocatedImage> RadiusImageSearch(bool getCountOnly, out uint countResult, string query, params object[] parameters)
		{
			using (LogManager.GetTracer(Logger))
			{
				List<LocatedImage> result = new List<LocatedImage>();
				uint imageCount;
				if (Core.ExecuteQuery(out imageCount, query, parameters))
				{
					// countResult is the raw row count of the query. The returned list can be
					// shorter, because rows without coordinates are skipped and reading stops at
					// the first failed fetch.
					countResult = imageCount;
					Logger.InfoFormat("Es wurden {0} Bilder gefunden", imageCount);
					if (getCountOnly)
					{
						return result;
					}
					string idAsString = "";
					string filename = "";
					for (uint i = 0; i < imageCount; i++)
					{
						// Rows are read one at a time by index. If a fetch fails, the loop stops
						// and returns what has been collected so far.
						if (!Core.RetrieveQueryResult(i, ref filename, ref idAsString))
						{
							break;
						}

						bool cancel;
						// Each row reports progress, and a true cancel flag from the step
						// subscriber abandons the whole search.
						IndicateStep(0, $"Kopiere Bild ({i}/{imageCount})", out cancel);
						if (cancel)
						{
							return null;
						}
						Core.ImageInformation picInfo = Core.GetImageInformation(filename);

						GeoCoordinate actGeocoordinate;
						// The image's own GPS data is used first. Otherwise the best location
						// coordinate is used, and an image with neither is left out of the result.
						if (picInfo.HasGpsData)
						{
							actGeocoordinate = picInfo.GeoCoordiante;
						}
						else
						{
							if (picInfo.BestGeoCoordinateLocations == null)
							{
								continue;
							}
							actGeocoordinate = picInfo.BestGeoCoordinateLocations;
						}
						LocatedImage actLi = new LocatedImage
							{
								ThumbnailPath = picInfo.ThumbnailFilename,
								Coordinate = actGeocoordinate,
								Description = picInfo.Description,
								Ranking = picInfo.Ranking,
								RetrieveImageDelegate = GetImagePath,
								ImageId = picInfo.ImageId,
								Id = picInfo.ImageId.ToString(CultureInfo.InvariantCulture)
							};
						// Keywords, categories, location names and pictured persons are copied one
						// by one into the located image through its Add methods.
						foreach (string actKeyword in picInfo.Keywords)
						{
							actLi.AddKeyWord(actKeyword);
						}
						foreach (string actCategory in picInfo.Categories)
						{
							actLi.AddCategory(actCategory);
						}
						foreach (string actLocation in picInfo.LocationNames)
						{
							actLi.AddLocationName(actLocation);
						}
						foreach (Core.PersonName picturedPerson in picInfo.PicturedPersonNames)
						{
							actLi.AddPersonName(picturedPerson.PreName, picturedPerson.LastName);
						}
						result.Add(actLi);
					}

				}
				else
				{
					countResult = 0;
					Logger.Info("Es wurden keine Bilder gefunden.");
				}
				return result;
			}
		}

		/// <summary>
		/// Rebuilds the argument list from scratch and returns the query for the current filter
		/// combination. The arguments are always latitude, longitude and radius first. After them
		/// come the category, then the keyword, then the first and last name, each only when that
		/// filter is selected. For example, category "C" with person "First Last" yields [lat, lng,
		/// radius, "C", "First", "Last"].
		/// </summary>
		private string GetQuery(ICollection<Object> arguments)
		{
			using (LogManager.GetTracer(Logger))
			{
				arguments.Clear();
				arguments.Add(LatitudeAsString);
				arguments.Add(LongitudeAsString);
				arguments.Add(RadiusAsString);
				if (IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && IsComboboxEmpty(_cbPerson))
				{
					return GeoQueryLatLngRad;
				}
				// Person filters need _cbPerson.Text to be a key written by RetrievePersons.
				// Splitting its stored value on '|' gives the first name in parts[0] and the last
				// name in parts[1].
				if (IsComboboxEmpty(_cbCategory) && IsComboboxEmpty(_cbKeyword) && !IsComboboxEmpty(_cbPerson))
				{
					string[] parts = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
					arguments.Add(parts[0]);
					arguments.Add(parts[1]);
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
					string[] parts = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
					arguments.Add(parts[0]);
					arguments.Add(parts[1]);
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
					string[] parts = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
					arguments.Add(parts[0]);
					arguments.Add(parts[1]);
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
					string[] parts = _mapPersonNames[_cbPerson.Text].Split(new[] { '|' });
					arguments.Add(parts[0]);
					arguments.Add(parts[1]);
					return GeoQueryLatLngRadCategoryKeywordVornameName;
				}
				// The eight branches above cover every combination of empty and non-empty boxes.
				// This fallback logs an error and returns the unfiltered query.
				Logger.Error("Unexpected Query...");

				return GeoQueryLatLngRad;
			}
		}


		private void EnableGeocoding(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Any non-empty address field makes the geocode button both visible and enabled.
				// The clear button is shown under the same condition.
				_btnDoGeocoding.Visible = _btnDoGeocoding.Enabled = (!string.IsNullOrEmpty(_txtAddressName.Text) || !string.IsNullOrEmpty(_txtStreetAndHnr.Text) ||
					  !string.IsNullOrEmpty(_txtPostcode.Text) || !string.IsNullOrEmpty(_txtCity.Text) ||
					  !string.IsNullOrEmpty(_txtState.Text) || !string.IsNullOrEmpty(_txtCountry.Text));
				_btnClearLocationInput.Visible = _btnDoGeocoding.Enabled;
			}
		}



		/// <summary>
		/// A parsable value, read in the current culture as kilometers, becomes the new radius. An
		/// unparsable value cancels validation only when event args are given. In both cases the
		/// text box is rewritten from _radius, so bad input falls back to the last valid radius.
		/// </summary>
		private void ValidateRadius(CancelEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{

				double actRadius;
				if (double.TryParse(_txtRadius.Text, out actRadius))
				{
					_radius = Distance.FromKilometers(actRadius);
				}
				else if (e != null)
				{
					e.Cancel = true;
				}
			   	DisplayRadius();
			}
		}

		private void DisplayRadius()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Formatting in the current culture with two decimals and group separators turns a
				// radius of 1 into "1.00" and 1234.5 into "1,234.50" under invariant separators.
				_txtRadius.Text = $"{_radius.Kilometers:#,##0.00}";
			}
		}

		private static bool IsComboboxEmpty(Control box)
		{
			// A box counts as empty when its text is null, "" or the EmptyCombo placeholder.
			return string.IsNullOrEmpty(box.Text) || box.Text == EmptyCombo;
		}

		private static void IndicateStep(int level, string what, out bool cancel)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Cancel is set only when a subscriber exists and returns true. Without a
				// subscriber, the search runs to the end.
				cancel = (LocationMapCreatedStep != null && LocationMapCreatedStep.Invoke(level, what));
			}
		}

		private void ShowClearButton()
		{
			using (LogManager.GetTracer(Logger))
			{
				// The reset button is shown as soon as at least one of the three filters is
				// selected.
				_btnClearSearchParams.Visible = !IsComboboxEmpty(_cbCategory) ||
												!IsComboboxEmpty(_cbKeyword) ||
												!IsComboboxEmpty(_cbPerson);
			}
		}

		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Existing tooltips are cleared first, so calling this again does not stack
				// tooltips on the same controls.
				ClearToolTips();
				AdditionalToolTip(_btnDoGeocoding, "Eingegebene Ortsangabe geokodieren" + Environment.NewLine +
												   "Anschließend können die Koordinaten auf der Karte gezeigt und" + Environment.NewLine +
												   "als Zentrum der Umkreissuche verwendet werden.");

				AdditionalToolTip(_btnClearLocationInput, "Eingegebene Ortsangabe verwerfen" + Environment.NewLine +
														  "um anschließend neue Daten eingeben zu können");

				AdditionalToolTip(_btnTakeCenter, "Geokoordinaten als Zentrum zur Umkreissuche verwenden" + Environment.NewLine +
												  "um in der Datenbank die Bilder mit Geokoordinaten zu finden," + Environment.NewLine +
												  "die sich im angegebenen Radius um das Zentrum befinden");

				AdditionalToolTip(_btnTakeGeocodedData, "Geokoordinaten zur Anpassung in die Felder" + Environment.NewLine +
														"der manuellen Eingabedaten übernehmen.");

				AdditionalToolTip(_btnStreetView, "360 Grad (Google StreetView) Fotos zur eingegebenen Position ermitteln");

				AdditionalToolTip(_btnShowLocationOnMap, "Geokoordinaten auf der Karte zeigen");

				AdditionalToolTip(_lblMarkResults, "Die mit der Umkreissuche gefundenen Bilder markieren");

				AdditionalToolTip(_btnClearSearchParams,"Gewählte Suchkriterien zurücksetzen");

				AdditionalToolTip(_btnEnterImageId, "Bild ID als Zentrum für die Umkreissuche eingeben");

				AdditionalToolTip(_txtEnterImageId, "ID eines Bildes mit Geokoordinaten eingeben");

				AdditionalToolTip(_btnExternalBrowser, "Suchergebnis in einem externen Browser anzeigen");

				AdditionalToolTip(_btnShowQueryInClassic,"Alle Ergebnisse der Umkreissuche in mivenia Classic anzeigen");

                AdditionalToolTip(_txtRadius, "Radius um das Zentrum der Umkreissuche" + Environment.NewLine +
                                              "je größer der Radius gewählt wird, umso mehr Bilder werden gefunen.");

                AdditionalToolTip(_cbCategory,  "mögliche Kategorien der gefundenen Bilder" + Environment.NewLine +
                                                "wählen Sie eine Kategorie, um die Suchergebnisse auf die" + Environment.NewLine +
                                                "Bilder mit der gewählten Kategorie einzuschränken");

                AdditionalToolTip(_cbKeyword, "mögliche Schlagworte der gefundenen Bilder" + Environment.NewLine +
                                              "wählen Sie ein Schlagwort, um die Suchergebnisse auf die" + Environment.NewLine +
                                              "Bilder mit dem gewählten Schlagwort einzuschränken");

                AdditionalToolTip(_cbPerson,  "mögliche Personen die auf den gefundenen Bildern zu sehen sind" + Environment.NewLine +
                                              "wählen Sie einen Namen, um die Suchergebnisse auf die" + Environment.NewLine +
                                              "Bilder mit der gewählten Person einzuschränken");

                AdditionalToolTip(_lblPrepareForAnalyseMarkedImages,
                                                    "kennzeichnet die aktuell markierten Bilder, sodass sie beim" + Environment.NewLine +
                                                    "nächsten Programmstart auf Existenz von Geodaten analysiert werden um sie " + Environment.NewLine +
                                                    "bei Umkreissuchen berücksichtigen zu können.");

                AdditionalToolTip(_tsTipp,  "Hinweise zum aktuellen Modus, warum stehen bestimmte Operationen nicht zur Verfügung - Hier klicken!");
			}
		}




		/// <summary>
		/// Show the input box to enter a specific image-id
		/// </summary>
		private void BtnEnterImageIdClick(object sender, EventArgs e)
		{
			_txtEnterImageId.Visible = true;
			_txtEnterImageId.Focus();
		}



		/// <summary>
		/// Used as the caption of the hint message box below.
		/// </summary>
		private static string Edition => DlgLicensesCfg.Edition;

	    private void TsTippClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
                // The message shows the current _fetchMax limit on radius search results.
                XMessageBox.Show("Die Ergebnisausgabe der Umkreissuche ist auf " + _fetchMax + " Bilder beschränkt" + Environment.NewLine + Environment.NewLine +
					"In der Professional Edition von mivenia Cockpit" + Environment.NewLine +
					" ist die Suche auf 5000 Bilder beschränkt.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		public override string ToString()
		{
			return "Umkreissuche";
		}

		/// <summary>
		/// Passing null as the event args means a failed parse could not cancel anything. "1"
		/// always parses, so the radius becomes 1 km before the search criteria are initialised.
		/// </summary>
		public void SetInitialRadius()
		{
			_txtRadius.Text = "1";
			ValidateRadius(null);
			InitSearchCriteria();
		}


		private void ShowInExternalBrowser()
		{
			using (LogManager.GetTracer(Logger))
			{
				// The external browser is opened only after CreateMap succeeds. The progress
				// display is hidden before the map file is handed to Process.Start.
				if (!CreateMap())
				{
					return;
				}
				ProgressVisible = false;
				Process.Start(_mapService.MapfileName);
			}
		}


		private void LblShowResultsInExternalBrowserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowInExternalBrowser();
			}
		}

		private void LblMarkResultsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dlgResult =
					XMessageBox.Show("Möchten Sie die gefundenen Bilder zusätzlich oder ausschließlich markieren?" + Environment.NewLine + Environment.NewLine +
									  "JA:\t\tWählen Sie JA, um die bestehende Markierung zu behalten und die gefundenen Bilder zusätzlich zu markieren" + Environment.NewLine +
									  "NEIN:\t\tWählen Sie NEIN, um die bestehende Markierung zu verwerfen und nur die gefundenen Bilder zu markieren" + Environment.NewLine+Environment.NewLine + 
									 "Möchten Sie die bestehende Markierung behalten?", "Bestehende Markierung behalten?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Cancel stops without changes. No removes all existing marks before marking the
				// results, and Yes adds the results to the existing marks.
				if (dlgResult == DialogResult.Cancel)
				{
					return;
				}
				if (dlgResult == DialogResult.No)
				{
					Core.MarkierungenEntfernen();
				}

				// The count of newly marked images is reported together with the overall number of
				// marked assets from Core.AnzahlMarkiert. A count of zero shows the "no results"
				// message instead.
				uint markCount = MarkResults();
				if (markCount > 0)
				{
					XMessageBox.Show($"Es wurden {markCount} Bilder mit der Umkreissuche gefunden." + Environment.NewLine +
										 $"Diese {markCount} Bilder wurden markiert." + Environment.NewLine+Environment.NewLine+
										 $"Es sind jetzt insgesamt {Core.AnzahlMarkiert} Assets markiert", "Ergebnisse markieren");
				}
				else
				{
					XMessageBox.Show("Die Umkreissuche lieferte keine Ergebnisse " + Environment.NewLine +
										 "oder diese konnten nicht markiert werden", "Ergebnisse markieren");
				}
			}
		}

		private void BtnExternalBrowserClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowInExternalBrowser();
			}
		}
		#endregion
		#region Disposed Event Handler


		/// <summary>
		/// Releases the designer components only on explicit disposal, then lets the base class
		/// dispose the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}


}

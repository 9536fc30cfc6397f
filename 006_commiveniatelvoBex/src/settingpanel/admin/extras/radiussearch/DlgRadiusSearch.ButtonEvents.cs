/*
 * Handles the radius-search panel's buttons, keys and image context menu. Typed address fields or
 * an image's GPS position are turned into candidate locations, the user picks one, and it becomes
 * `_currentLocation` with its center in `_centerCoordinate`. `TakeCenter` derives `_radius` from
 * that location and reads `CountImagesForQueryParameters`, which caches the latest query,
 * arguments and count for `CreateMap` and `MarkResults` to reuse. `CreateMap` drives the progress
 * bar by routing the static `LocationMapCreatedStep` event and the map service's step event to
 * `OnLocationMapCreatedStep`. That handler returns the flag set by the Cancel button, so
 * long-running work can stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.map;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service;
using com.mivenia.telvoBex.settingpanel.@base;
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch
{
	public partial class DlgRadiusSearch : SettingPanelBase
	{
		/// <summary>
		/// Static event whose handlers receive a step level and a description and return whether
		/// work should stop. `CreateMap` subscribes `OnLocationMapCreatedStep` only for the
		/// duration of its non-counting `RadiusImageSearch` call.
		/// </summary>
		public static event Func<int, string, bool> LocationMapCreatedStep;

		#region Callback Methods

		/// <summary>
		/// Return is swallowed so the text box does not process it as a key press, and it triggers
		/// geocoding only when the geocoding button is enabled, so the key behaves like a click on
		/// that button.
		/// </summary>
		void OnEnter(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Return)
					e.SuppressKeyPress = true;
				if (e.KeyCode == Keys.Return && _btnDoGeocoding.Enabled) GeocodeCurrentLocation();
			}
		}

		/// <summary>
		/// Write-only property used as an action. If the image's information has no GPS data, a
		/// message asks for another ID and nothing changes. Otherwise the location chosen for that
		/// coordinate replaces the current one, the apply fields are refilled, pictures are
		/// cleared, and `TakeCenter` recomputes the radius and the image count.
		/// </summary>
		public uint CenterImageId
		{
			set
			{
				Core.ImageInformation info = Core.GetImageInformation(value);
				if (!info.HasGpsData)
				{
					XMessageBox.Show(
						"Zur eingegebenen Bild-ID wurden keine Geokoordinaten gefunden." + Environment.NewLine + Environment.NewLine + "Bitte geben Sie eine andere ID ein und versuchen es erneut.", "Keine Geokoordinaten");
					return;
				}
				// Null when the service finds no location for the coordinate or the selection
				// dialog yields none; the current location then stays as it was.
				Location findLocation = LocationOfImage(info.GeoCoordiante);
				if (findLocation == null)
					return;
				_currentLocation = findLocation;
				_txtApplyName.Text = _currentLocation.GeocodedName;
				_txtApplyStreetAndHnr.Text = LocationHelper.StreetHnr(_currentLocation);
				_txtApplyCity.Text = LocationHelper.Locality(_currentLocation);
				_txtApplyCountry.Text = LocationHelper.Country(_currentLocation);
				_txtApplyPostcode.Text = LocationHelper.PostalCode(_currentLocation);
				_txtApplyState.Text = LocationHelper.AdminZone1(_currentLocation);
				_centerCoordinate = _currentLocation.CenterCoordinate;
				PictureEditor.RemoveAllPictures();
				// Buttons acting on geocoded data are shown only when the chosen location carries
				// a geocoded name.
				ButtonsForGeocodedDataAvailable = !string.IsNullOrEmpty(_currentLocation.GeocodedName);
				TakeCenter();
				ClearCounts();
			}
		}

		/// <summary>
		/// Escape clears and hides the image-ID box. Return assigns the text to `CenterImageId`
		/// only if it parses as an unsigned integer, so input such as "12a" or "-5" fails
		/// `TryParse` and is silently ignored.
		/// </summary>
		void OnTakeImageId(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape) e.SuppressKeyPress = true;
				if (e.KeyCode == Keys.Escape)
				{
					_txtEnterImageId.Text = "";
					_txtEnterImageId.Visible = false;
					return;
				}
				if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(_txtEnterImageId.Text))
				{
					uint iid;
					if (uint.TryParse(_txtEnterImageId.Text, out iid))
						CenterImageId = iid;
				}
			}
		}

		/// <summary>
		/// The sand-timer suspension covers only the service call, and the selection dialog opens
		/// after the using block has ended. An empty or null result returns null without showing
		/// the dialog.
		/// </summary>
		Location LocationOfImage(GeoCoordinate coordinate)
		{
			IList<Location> locations;
			using (Suspender.ShowSandTimerAndSuspend(this))
			{
				locations = _locationService.GetLocationsForGeoCoordinate(coordinate);
				if (locations == null || !locations.Any())
					return null;
			}
			return DlgSelectLocation.SelectLocation(locations, false);
		}


		void TabPagesLocationTabIndexChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The refresh button and the item label are visible only while the map view is the
				// selected tab.
				_lblItemsOnMap.Visible = _btnRefreshMap.Visible = _mapView.Selected;
			}
		}

		public string Description
		{
			get { return lblDescription.Text; }
			set { SetDescription(value); }
		}

		/// <summary>
		/// When called off the UI thread, it re-enters itself through `BeginInvoke` and then waits
		/// with `EndInvoke`, so the caller blocks until the label is updated, just as with a
		/// synchronous `Invoke`. On the UI thread `InvokeRequired` is false and the text is set
		/// directly.
		/// </summary>
		private void SetDescription(string s)
		{
			if (lblDescription.InvokeRequired)
			{
				IAsyncResult asyncResult = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
				lblDescription.EndInvoke(asyncResult);
			}
			else
			{
				lblDescription.Text = s;
			}
		}

		/// <summary>
		/// Same marshalling pattern as `SetDescription`, applied to enabling or disabling the
		/// location tab control.
		/// </summary>
		private void EnableTabPage(bool val)
		{
			if (_tabPagesLocation.InvokeRequired)
			{
				IAsyncResult asyncResult = _tabPagesLocation.BeginInvoke(new UpdateUiDelegateBool(EnableTabPage), val);
				_tabPagesLocation.EndInvoke(asyncResult);
			}
			else
			{
				_tabPagesLocation.Enabled = val;
			}
		}


		public string Header
		{
			get { return lblHeader.Text; }
			set { lblHeader.Text = value; }
		}

		/// <summary>
		/// The getter uses `_btnShowLocationOnMap.Enabled` as the representative state. The setter
		/// assigns every control in one chained statement so they never disagree; the radius box
		/// only has its `Enabled` changed, not its visibility.
		/// </summary>
		bool ButtonsForGeocodedDataAvailable
		{
			get { return _btnShowLocationOnMap.Enabled; }
			set
			{
				_btnTakeGeocodedData.Visible = _btnTakeGeocodedData.Enabled = _btnShowLocationOnMap.Enabled =
				_btnShowLocationOnMap.Visible = _lblShowResultsOnMap.Enabled = _lblShowResultsOnMap.Visible =
				_btnTakeCenter.Enabled = _btnTakeCenter.Visible = _btnStreetView.Enabled = _btnStreetView.Visible =
				_txtRadius.Enabled = value;
			}
		}

		public static string User { get; set; }

		public string CompName { get { return "Signatur"; } }
		public string AppName { get { return "mivenia-Classic"; } }

		/// <summary>
		/// Getter with side effects: each read rebuilds the query through `GetQuery`, runs a
		/// counting `RadiusImageSearch`, and stores the query, arguments and count in fields.
		/// Without a center coordinate it returns 0 and leaves the cached fields untouched. Object
		/// initializers that assign `CountImages` before `Arguments` and `Query` therefore read
		/// freshly cached values.
		/// </summary>
		uint CountImagesForQueryParameters
		{
			get
			{
				if (_centerCoordinate == null)
					return 0;
				List<object> arguments = new List<object>();
				_latestQuery = GetQuery(arguments);
				_latestArguments = arguments.ToArray();
				uint count;
				RadiusImageSearch(true, out count, _latestQuery, _latestArguments);
				_latestCountImages = count;
				return _latestCountImages;
			}
		}

		public bool IsOnline
		{
			get { return NetworkConnectionAvailability.Instanz.IsOnline; }
		}

		/// <summary>
		/// The bar, both captions and the Cancel button are always shown or hidden together.
		/// </summary>
		bool ProgressVisible
		{
			get { return _progressbar.Visible; }
			set
			{
				_progressbar.Visible = value;
				_lblProgressStepCaption.Visible = value;
				_btnProgressCancel.Visible = value;
				_lblProgressCaption.Visible = value;
			}
		}

		/// <summary>
		/// A new editor is created on every read around the shared `_locationPictureState` and the
		/// current location, so any lasting picture state lives in `_locationPictureState`, not in
		/// the editor object.
		/// </summary>
		PictureEditor PictureEditor
		{
			get
			{
				return new LocationPictureEditor(_locationPictureState, _currentLocation);
			}
		}

		/// <summary>
		/// Built fresh on each read from the form's menu items; the positions passed as null
		/// receive no item.
		/// </summary>
		PictureContextMenu PictureContextMenu
		{
			get
			{
				return new PictureContextMenu
					(tsmRotateLeft, tsmRotateRight, tsmCutToSize, tsmRemoveCut,
					 null, null, null, null, tsmZoomIn, tsmMoveNext, tsmMovePrev, null, null);
			}
		}

		/// <summary>
		/// Prefers the precise coordinate, then center plus north-east and south-west corners of
		/// the range, and otherwise shows a fixed "unknown" text; with no current location it is
		/// empty.
		/// </summary>
		private string CoordinateDisplay
		{
			get
			{
				if (_currentLocation == null)
					return string.Empty;
				if (_currentLocation.PreciseCoordinate != null)
					return string.Format("Punkt [{0}]", _currentLocation.PreciseCoordinate);
				if (_currentLocation.Range != null)
					return string.Format("Zentrum [{0}], NO [{1}], SW [{2}]", _currentLocation.CenterCoordinate,
										 _currentLocation.Range.NorthEast, _currentLocation.Range.SouthWest);
				return "unbekannt";
			}
		}

		/// <summary>
		/// For a negative latitude whose string form is "-12.5", the minus is replaced by a space
		/// and trimmed, giving "(-1)*12.5". Requires `_centerCoordinate` to be set.
		/// </summary>
		private string LatitudeAsString
		{
			get
			{
				return _centerCoordinate.Latitude < 0 ? "(-1)*" + _centerCoordinate.LatitudeAsString.Replace('-', ' ').Trim() : _centerCoordinate.LatitudeAsString;
			}
		}

		private string LongitudeAsString
		{
			get { return _centerCoordinate.Longitude < 0 ? "(-1)*" + _centerCoordinate.LongitudeAsString.Replace('-', ' ').Trim() : _centerCoordinate.LongitudeAsString; }
		}

		private string RadiusAsString { get { return _radius.DegreesAsString; } }


		#endregion

		#region Button-Events

		void BtnRefreshMapClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_mapView.RefreshMap();
			}
		}

		void BtnClearClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				InitSearchCriteria();
			}
		}

		void BtnDoGeocodingClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				GeocodeCurrentLocation();
			}
		}

		void BtnStreetViewClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_locationPictureState.SetProvider(_currentLocation);
				PictureEditor.ConfigureContextMenu(PictureContextMenu);
				StreetViewImageForLocation(_currentLocation);
			}
		}

		void BtnShowLocationOnMapClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_mapService.ClearCoordinates();
				new LocationOnMap(_mapService, _locationService).Add(_currentLocation);
				// Removing the handler before adding it keeps exactly one subscription however
				// often the button is clicked.
				_currentLocation.Changed -= CurrentLocationChanged;
				_currentLocation.Changed += CurrentLocationChanged;
				_mapView.Selected = true;
			}
		}

		/// <summary>
		/// Runs when the shown location changes: it geocodes again by the location's name, drops
		/// the pictures and leaves the map tab.
		/// </summary>
		void CurrentLocationChanged(Location obj)
		{
			using (LogManager.GetTracer(Logger))
			{
				SimpleGeoCode(_currentLocation.Name);
				PictureEditor.RemoveAllPictures();
				_mapView.Selected = false;
			}
		}

		void BtnTakeGeocodedDataClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtAddressName.Text = _txtApplyName.Text;
				_txtStreetAndHnr.Text = _txtApplyStreetAndHnr.Text;
				_txtPostcode.Text = _txtApplyPostcode.Text;
				_txtCity.Text = _txtApplyCity.Text;
				_txtState.Text = _txtApplyState.Text;
				_txtCountry.Text = _txtApplyCountry.Text;
			}
		}

		void BtnProgressCancelClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_showResultsRadiusSearchCancelled = true;
				ProgressVisible = false;
			}
		}

		/// <summary>
		/// The cancel flag is read before the step runs. Because `PerformProgressStep` pumps
		/// messages, a Cancel click handled there is reported on the next step.
		/// </summary>
		bool OnLocationMapCreatedStep(int level, string what)
		{
			bool cancel = _showResultsRadiusSearchCancelled;
			PerformProgressStep(_levelProgress.Set(level, what));
			return cancel;
		}


		/// <summary>
		/// `DoEvents` lets Cancel clicks and repaints run during long synchronous work. Stepping
		/// the value down and back up before incrementing makes the bar redraw its current value
		/// immediately; at zero this is skipped so the value never drops below the minimum.
		/// `Increment` stops at `Maximum`.
		/// </summary>
		void PerformProgressStep(string stepDescription)
		{
			System.Windows.Forms.Application.DoEvents();
			_lblProgressStepCaption.Text = stepDescription;
			_lblProgressStepCaption.Refresh();
			if (_progressbar.Value > 0)
			{
				_progressbar.Value--;
				_progressbar.Value++;
			}
			_progressbar.Increment(1);
			_progressbar.Refresh();
		}

		void BtnShowSearchResultsOnMapClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Empty link text means no result count has been shown, so there is nothing to
				// map.
				if (string.IsNullOrEmpty(_lblShowResultsOnMap.Text))
					return;
				if (!CreateMap())
					return;
				ProgressVisible = false;
				_mapView.Selected = true;
			}
		}

		/// <summary>
		/// Recounts first, then rejects zero results and more than 500. A count above `_fetchMax`
		/// only shows a notice, and the loop below draws at most `_fetchMax` images. Returns true
		/// once the map has been generated.
		/// </summary>
		bool CreateMap()
		{
			using (LogManager.GetTracer(Logger))
			{
				RadiusSearch radiusSearch = new RadiusSearch()
				{ CountImages = CountImagesForQueryParameters, Arguments = _latestArguments, Query = _latestQuery, Radius = _radius };
				if (radiusSearch.CountImages == 0)
				{
					XMessageBox.Show(
						"Es wurden keine Bilder gefunden. " + Environment.NewLine + "Bitte passen Sie das Zentrum und / oder den Radius an" + Environment.NewLine +
						"und versuchen es erneut.", "Umkreissuche");
					return false;
				}
				if (radiusSearch.CountImages > 500)
				{
					XMessageBox.Show(
						String.Format(
							"Es wurden zu viele Bilder gefunden." + Environment.NewLine + "Es können maximal {0} Ergebnisse auf der Karte angezeigt werden." + Environment.NewLine +
							Environment.NewLine + "Bitte schränken Sie die Ergebnisse durch Suchparameter ein und versuchen es erneut.",
							MaximumNumberOfResults), "Zu viele Treffer");
					return false;
				}
				if (radiusSearch.CountImages > _fetchMax)
				{
					XMessageBox.Show("Die Ergebnisausgabe der Umkreissuche ist auf " + _fetchMax + " Bilder beschränkt" + Environment.NewLine + Environment.NewLine +
									 "In der Professional Edition von mivenia Cockpit" + Environment.NewLine + " ist die Suche auf 5000 Bilder beschränkt.",
									 Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				_mapService.ClearCoordinates();
				// Progress budget: two steps per image plus the map service's own steps; for
				// example, 100 images with 30 map steps give a maximum of 230.
				int maxLevels = 2*(int) radiusSearch.CountImages + _mapService.StepsToCreateImageMap((int) radiusSearch.CountImages);
				_showResultsRadiusSearchCancelled = false;
				_lblProgressCaption.Text = "Erzeuge die Karte mit den Bildern";
				_progressbar.Maximum = maxLevels;
				_progressbar.Value = 0;
				ProgressVisible = true;
				MapLocation mapLocation = new MapLocation(_locationService, _currentLocation);
				_mapService.AddMapDisplay(mapLocation);
				_mapService.SetCenterRadius(mapLocation, radiusSearch.Radius);
				// Removing before adding prevents a double subscription, since the event is static
				// and shared by all instances.
				LocationMapCreatedStep -= OnLocationMapCreatedStep;
				LocationMapCreatedStep += OnLocationMapCreatedStep;
				uint count;
				IEnumerable<com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image.LocatedImage> iids =
					RadiusImageSearch(false, out count, radiusSearch.Query, radiusSearch.Arguments);
				LocationMapCreatedStep -= OnLocationMapCreatedStep;
				if (iids == null)
					return false;
				int i = 0;
				foreach (com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image.LocatedImage locatedImage in iids)
				{
					i++;
					// `i` is incremented before the check, so exactly `_fetchMax` images are
					// processed before the loop breaks.
					if (i > _fetchMax)
						break;
					// Cancelling returns false at once, leaving the images added so far in the map
					// service.
					if (_showResultsRadiusSearchCancelled)
						return false;
					PerformProgressStep("Lade Bild mit Id: " + locatedImage.Id);
					// Images that would collide on the map are grouped: with no conflict the image
					// is added alone, a conflicting single image is replaced by a group of both,
					// and an existing group gets the image appended.
					IMapItem mapItem =
						_mapService.ConflictingItem(new MapImage(locatedImage));
					MapImage conflictingMapImage = mapItem as MapImage;
					MapImages conflictingMapImages = mapItem as MapImages;
					if (mapItem == null)
						_mapService.AddMapDisplay(new MapImage(locatedImage));
					else if (conflictingMapImage != null)
						_mapService.ReplaceMapDisplay(new MapImages(new[] { locatedImage, conflictingMapImage.LocatedImage }));
					else if (conflictingMapImages != null)
						conflictingMapImages.Add(locatedImage);
				}
				// The map service's own step event is routed to the same handler during
				// generation, so the progress bar and cancellation continue through that phase.
				_mapService.LocationMapCreatedStep -= OnLocationMapCreatedStep;
				_mapService.LocationMapCreatedStep += OnLocationMapCreatedStep;
				_mapService.GenerateGoogleMap();
				_mapService.LocationMapCreatedStep -= OnLocationMapCreatedStep;
				return true;
			}
		}

		/// <summary>
		/// Marks each found image in the core and returns how many marks succeeded. Unlike
		/// `CreateMap`, a count above `_fetchMax` aborts with 0 instead of continuing.
		/// </summary>
		uint MarkResults()
		{
			using (LogManager.GetTracer(Logger))
			{
				RadiusSearch radiusSearch = new RadiusSearch()
				{ CountImages = CountImagesForQueryParameters, Arguments = _latestArguments, Query = _latestQuery, Radius = _radius };
				if (radiusSearch.CountImages == 0)
				{
					XMessageBox.Show(
						"Es wurden keine Bilder gefunden. " + Environment.NewLine + "Bitte passen Sie das Zentrum und / oder den Radius an" + Environment.NewLine +
						"und versuchen es erneut.", "Umkreissuche");
					return 0;
				}
				if (radiusSearch.CountImages > _fetchMax)
				{
					XMessageBox.Show("Die Ergebnisausgabe der Umkreissuche ist auf " + _fetchMax + " Bilder beschränkt" + Environment.NewLine + Environment.NewLine +
									 "In der Professional Edition von mivenia Cockpit" + Environment.NewLine + " ist die Suche auf 5000 Bilder beschränkt.",
									 Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return 0;
				}
				MapLocation mapLocation = new MapLocation(_locationService, _currentLocation);
				_mapService.AddMapDisplay(mapLocation);
				_mapService.SetCenterRadius(mapLocation, radiusSearch.Radius);
				uint count;
				IEnumerable<com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image.LocatedImage> iids =
					RadiusImageSearch(false, out count, radiusSearch.Query, radiusSearch.Arguments);
				LocationMapCreatedStep -= OnLocationMapCreatedStep;
				if (iids == null)
					return 0;
				uint i = 0;
				foreach (com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image.LocatedImage locatedImage in iids)
				{
					if (i > _fetchMax)
						break;
					// The counter only advances when marking succeeds, so failures do not count
					// toward the limit or the result.
					if (Core.MarkAsset(locatedImage.ImageId, true))
						i++;
				}
				return i;
			}
		}

		void BtnClearLocationInputClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtAddressName.Text = string.Empty;
				_txtStreetAndHnr.Text = string.Empty;
				_txtPostcode.Text = string.Empty;
				_txtCity.Text = string.Empty;
				_txtState.Text = string.Empty;
				_txtCountry.Text = string.Empty;
				_txtRadius.Text = string.Empty;
				// The radius box is disabled along with the cleared inputs until a new location is
				// taken.
				_txtRadius.Enabled = false;
				_txtAddressName.Focus();
			}
		}

		void LblTakeCenterLinkClicked(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TakeCenter();
			}
		}

		/// <summary>
		/// Requires `_currentLocation`. The radius is half the range extension when a range exists,
		/// so an extension of 10 km gives 5 km; otherwise it is `DefaultRadius` kilometres.
		/// </summary>
		private void TakeCenter()
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtEnterImageId.Text = string.Empty;
				_txtEnterImageId.Visible = false;
				_lblCoordinatesCenter.Text = CoordinateDisplay;
				_lblLocationName.Text = _txtApplyName.Text;
				_radius = _currentLocation.Range != null ? _currentLocation.Range.Extension / 2 : Distance.FromKilometers(DefaultRadius);
				DisplayRadius();
				// The discarded read exists only for its side effect of refreshing the cached
				// query, arguments and image count.
				_ = CountImagesForQueryParameters;
			}
		}

		/// <summary>
		/// Left and right rotation share `RotateImage`; the clicked menu item is passed along as
		/// the sender.
		/// </summary>
		void ContextMenuRotateLeftClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				RotateImage(sender);
			}
		}

		void ContextMenuRotateRightClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				RotateImage(sender);
			}
		}

		void ContextMenuCutToSizeClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ImageCutToSize();
			}
		}

		void ContextMenuRemoveCutClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ImageRemoveCut();
			}
		}

		void ContextMenuZoomInClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				PictureEditor.ImageZoom("Bild in Originalgröße anzeigen");
			}
		}

		void ContextMenuMoveNextClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				PictureEditor.GotoImage("vorwärts", false);
			}
		}

		void ContextMenuMovePrevClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				PictureEditor.GotoImage("zurück", true);
			}
		}

		/// <summary>
		/// The editor gets the click first. When it handles the click, or no picture box or editor
		/// is present, no menu appears; otherwise the menu is configured and opened at the click
		/// point within the picture.
		/// </summary>
		void ImageMouseClick(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				PictureBox picture = sender as PictureBox;
				PictureEditor pictureEditor = PictureEditor;
				if (picture == null || pictureEditor.IsNull() || pictureEditor.OnImageMouseClick(e))
					return;
				pictureEditor.ConfigureContextMenu(PictureContextMenu);
				contextMenuImage.Show(picture, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Needs at least one marked image, then asks for Yes/No confirmation. After Yes, the core
		/// flags the marked images for geodata analysis at the next program start and a success or
		/// error message follows.
		/// </summary>
		void LblPrepareForAnalyseMarkedImagesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (Core.AnzahlMarkiert == 0)
			{
				XMessageBox.Show("Es sind aktuell keine Bilder markiert, die zur Geodatenanalyse" + Environment.NewLine +
					"gekennzeichnet werden könnten." + Environment.NewLine +
					Environment.NewLine + "Bitte markieren Sie zunächst die Bilder, die vermutlich GEODaten enthalten" + Environment.NewLine +
					"und versuchen es anschließend erneut.", "Geodaten ermitteln");
				return;
			}
			if (XMessageBox.Show("Möchten Sie " + Core.AnzahlMarkiert + " Bilder für die Ermittlung von Geodaten kennzeichnen?" + Environment.NewLine +
				"Nach dem nächsten Start von mivenia Classic werden diese Bilder dann" + Environment.NewLine + "analysiert.", "Geodaten ermitteln",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) == DialogResult.No)
				return;

			if (Core.PrepareMarkedImagesForGeoCoordsCheck())
			{
				XMessageBox.Show("Die markierten Bilder wurden für die Geodaten-Analyse " + Environment.NewLine + "zum nächsten Programmstart von mivenia Classic vorbereitet.",
								 "Geodatenanalyse geplant");
				return;
			}
			XMessageBox.Show("Bei der Vorbereitung der Geodaten-Analyse " + Environment.NewLine + "kam es zu einem Fehler." + Environment.NewLine + "Bitte prüfen Sie die Diagnosedaten", "Fehler bei der Planung der Geodatenanalyse");
		}

		void BtnShowQueryInClassicClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Core.ShowQueryInClassic();
			}
		}


		/// <summary>
		/// Result buttons are disabled first, so they stay off if nothing is found or the selection
		/// is cancelled. A location built from the six address fields is geocoded under the sand
		/// timer. The chosen candidate fills the apply fields like `CenterImageId` does, but
		/// `TakeCenter` is not called here.
		/// </summary>
		private void GeocodeCurrentLocation()
		{
			using (LogManager.GetTracer(Logger))
			{
				ButtonsForGeocodedDataAvailable = false;
				IList<Location> locations;
				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					Location location = radiussearch.location.Location.FromUser(_txtAddressName.Text);
					location.StreetHnr = _txtStreetAndHnr.Text;
					location.PostCode = _txtPostcode.Text;
					location.City = _txtCity.Text;
					location.State = _txtState.Text;
					location.Country = _txtCountry.Text;

					locations = _locationService.GetGeoCoordinatesForLocation(location);
				}
				if (locations.Any())
				{
					Location selectedLocation = DlgSelectLocation.SelectLocation(locations, true);
					if (selectedLocation == null) return;
					_currentLocation = selectedLocation;
					_txtApplyName.Text = _currentLocation.GeocodedName;
					_txtApplyStreetAndHnr.Text = LocationHelper.StreetHnr(_currentLocation);
					_txtApplyCity.Text = LocationHelper.Locality(_currentLocation);
					_txtApplyCountry.Text = LocationHelper.Country(_currentLocation);
					_txtApplyPostcode.Text = LocationHelper.PostalCode(_currentLocation);
					_txtApplyState.Text = LocationHelper.AdminZone1(_currentLocation);
					_centerCoordinate = _currentLocation.CenterCoordinate;
					PictureEditor.RemoveAllPictures();
					ButtonsForGeocodedDataAvailable = !string.IsNullOrEmpty(_currentLocation.GeocodedName);
					return;
				}
				XMessageBox.Show("Es konnten keine Daten ermittelt werden.", "Geokodierung", true, "");
			}
		}

		#endregion
	}
}

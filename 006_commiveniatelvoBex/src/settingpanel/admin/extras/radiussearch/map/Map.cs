/*
 * Hosts a browser-rendered map in a WinForms tab and links it to the map and location services.
 * The constructor wires the button and link events and the browser's load and JS-extension events.
 * Configure then supplies the services, and the map service's LocationMapChanged event triggers
 * ReloadMap, which points the browser at the generated map file. After a load, onclick handlers
 * injected into the page call back through eoapi.extInvoke, and the C# side reads the current
 * marker's id, position and image from DOM elements. Most UI work goes through DelayCrossCall,
 * which alternates between posting work with BeginInvoke and running it inline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;
using EO.WinForm;
using EO.WebBrowser;
using EO.WebBrowser.DOM;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.map
{
    /// <summary>
    /// One static flag, shared by every control and caller, decides whether the next call is posted
    /// or run inline.
    /// </summary>
    internal static class ControlExtensions
    {
        private static bool _needsJavascriptCrosscallDelay = true;
        private static readonly object Locker = new object();

        /// <summary>
        /// When the flag is set, it clears the flag, posts code to the control's UI thread with
        /// BeginInvoke and returns at once. When the flag is clear, it runs code synchronously and
        /// sets the flag again. So a call made right after a posted one, including one nested
        /// inside the posted code, runs inline.
        /// </summary>
        public static void DelayCrossCall(this Control control, Action code)
        {
            if (_needsJavascriptCrosscallDelay)
            {
                lock (Locker)
                {
                    _needsJavascriptCrosscallDelay = false;
                }
                control.BeginInvoke(code);
                return;
            }
            code();
            lock (Locker)
            {
                _needsJavascriptCrosscallDelay = true;
            }
        }
    }

    public class RadiusSearch
    {
        public uint CountImages;
        public object[] Arguments;
        public string Query;
        public Distance Radius;
    }

    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class MapView
    {
        private readonly Form _parentForm;
        private readonly TabControl _tabPages;
        private readonly WebControl _browser;
        private readonly Label _lblMapItemCount;
        private readonly LinkLabel _lnkLocationSelected;
        private readonly LinkLabel _lnkApplyPositionChange;
        private IMapService _mapService;
        private ILocationService _locationService;
        /// <summary>
        /// Static, so every MapView instance shares it. It is set on the first completed load after
        /// each ReloadMap and is read by SelectedImage and MarkerEvent.
        /// </summary>
        private static Document _document;
        private GeoCoordinate _mapMarkerPosition;
        private IMapItem _selectedMarker;
        private readonly IDictionary<PersonFilterAspect, CheckBox> _aspects = new Dictionary<PersonFilterAspect, CheckBox>();
        /// <summary>
        /// Maps a marker id to the first "lat#lng" text seen for it since the last page load. Later
        /// reports are compared against this stored value, which is not overwritten until the next
        /// load clears the dictionary.
        /// </summary>
        private Dictionary<string, string> _markerPositions = new Dictionary<string, string>();
        /// <summary>
        /// Set by ReloadMap and cleared on the next completed load, so the onclick handlers are
        /// injected once per requested map rather than on every load event.
        /// </summary>
        private bool _registerEvents = true;
        private const int IdxMapView = 1;
        /// <summary>
        /// A separate static flag, used only through CrossCallSema and distinct from the one in
        /// ControlExtensions.
        /// </summary>
        private static bool _needsJavascriptCrosscallDelay = true;
       
        /// <summary>
        /// _lnkLocationSelected may be null and is then skipped here and in MarkerSelected. The
        /// browser, the refresh button and _lnkApplyPositionChange are used without checks.
        /// </summary>
        public MapView(Form parentForm, TabControl tabPages, WebControl browser, Control btnRefreshMap, Label lblMapItemCount, LinkLabel lnkLocationSelected, LinkLabel lnkApplyPositionChange)
        {
            Runtime.AddLicense("YOUR_EO_WEBBROWSER_LICENSE_KEY");
            _parentForm = parentForm;
            _tabPages = tabPages;
            _browser = browser;
            _lblMapItemCount = lblMapItemCount;
            _lnkLocationSelected = lnkLocationSelected;
            _lnkApplyPositionChange = lnkApplyPositionChange;
            
            btnRefreshMap.Click += BtnRefreshMapClick;
            _browser.WebView.LoadCompleted += WebViewLoadCompleted;
            _lnkApplyPositionChange.LinkClicked += LnkApplyPositionChangeClicked;
            if (_lnkLocationSelected != null)
            {
                _lnkLocationSelected.LinkClicked += LlPersonSelectedLinkClicked;
            }

            _browser.WebView.JSExtInvoke += WebViewJsExtensionDispatcher;
        }

        /// <summary>
        /// The names match those registered by the onclick handlers injected in
        /// WebViewLoadCompleted; any other name is ignored.
        /// </summary>
        private void WebViewJsExtensionDispatcher(object sender, JSExtInvokeArgs e)
        {
            switch (e.FunctionName)
            {
                case "MarkerClickedOrMoved":
                    MarkerClickedOrMoved(this, null);
                    break;
                case "LazyLoadImage":
                    LazyLoadImage(this, null);
                    break;
                case "ToClassic":
                    ToClassic(this, null);
                    break;
            } 
        }

        private void WebViewLoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Positions are cleared on every load, even when the handlers are not re-injected, so
            // change detection starts over with the new page.
            _markerPositions.Clear();
            if (!_registerEvents || DomDocument == null)
            {
                return;
            }
            _registerEvents = false;
            _document = DomDocument;
            
            // The doubled braces reach the page as written, because the string is not passed
            // through string.Format. JavaScript reads the inner pair as a block inside the
            // function body.
            _browser.WebView.EvalScript("document.getElementById('currentMarkerButton').onclick=function(){{eoapi.extInvoke('MarkerClickedOrMoved');}}");
            _browser.WebView.EvalScript("document.getElementById('inlayImage').onclick=function(){{eoapi.extInvoke('LazyLoadImage');}}");
            _browser.WebView.EvalScript("document.getElementById('showInClassic').onclick=function(){{eoapi.extInvoke('ToClassic');}}");
        }

        /// <summary>
        /// Must run before the refresh button is used or LocationMapChanged is raised, because
        /// those paths use _mapService and _locationService without null checks.
        /// </summary>
        public void Configure(IMapService mapService, ILocationService locationService)
        {
            _mapService = mapService;
            _mapService.LocationMapChanged += ReloadMap;
            _locationService = locationService;
        }

        /// <summary>
        /// Read by GetHtmlElementFromDom to decide whether to post its lookup to the UI thread once
        /// before running it directly.
        /// </summary>
        private bool CrossCallSema
        {
            get { return _needsJavascriptCrosscallDelay; }
            set
            {
                lock (this)
                {
                    _needsJavascriptCrosscallDelay = value;
                }
            }
        }

        public bool Selected
        {
            get
            {
                return _tabPages.SelectedIndex == IdxMapView;
            }
            // Setting false switches to tab 0, not back to whichever tab was selected before.
            set
            {
                _tabPages.SelectedIndex = value ? IdxMapView : 0;
            }
        }

        private Document DomDocument
        {
            get
            {
                // Null when there is no browser or no DOM window yet; WebViewLoadCompleted then
                // skips handler injection.
                var window = _browser?.WebView.GetDOMWindow();
                if (window == null)
                {
                    return null;
                }
                return window.document;
            }
        }

        private Window DomWindow
        {
            get
            {
                return _browser?.WebView.GetDOMWindow();
            }
        }

        public void DeselectMarker()
        {
            _lblMapItemCount.DelayCrossCall(() =>
            {
                MarkerSelected(null, false);
            });
        }

        /// <summary>
        /// Does nothing when no marker is selected or when the item's coordinate already equals the
        /// last position the page reported. Otherwise it reverse-geocodes that position. If a
        /// location is chosen, it is copied into every address of the item, or set on the item
        /// directly when the item has no addresses. The selection is also refreshed with
        /// positionChanged false, which disables and hides the apply link even when geocoding found
        /// nothing.
        /// </summary>
        private void LnkApplyPositionChangeClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_selectedMarker == null || Equals(_selectedMarker.Coordinate, _mapMarkerPosition))
            {
                return;
            }
            var geoCoded = LocationOfMarker();
            if (geoCoded != null)
            {
                // ToList snapshots the addresses, so the deferred update uses the same list that
                // was tested for emptiness.
                var addresses = _selectedMarker.Addresses.ToList();
                if (addresses.Any())
                {
                    _lblMapItemCount.DelayCrossCall(() =>
                    {
                        UpdateAdresses(geoCoded, addresses);
                    });
                }
                else
                {
                    _lblMapItemCount.DelayCrossCall(() =>
                    {
                        _selectedMarker.UpdateLocation(geoCoded);
                    });
                }
            }
            _lblMapItemCount.DelayCrossCall(() =>
            {
                MarkerSelected(_selectedMarker.Id, false);
            });
        }

        private void LlPersonSelectedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _selectedMarker?.GotoItem();
        }

        /// <summary>
        /// Returns null for a missing document or an empty id. When CrossCallSema is set, it clears
        /// the flag and runs the same lookup on the label's UI thread, waiting with EndInvoke. That
        /// nested call finds the flag clear and does not post again. The posted result is not used;
        /// the flag is set again and the element is looked up on the calling thread.
        /// </summary>
        private Element GetHtmlElementFromDom(Document document, string elementId)
        {
            if (document == null || String.IsNullOrEmpty(elementId))
            {
                return null;
            }

            if (CrossCallSema)
            {
                CrossCallSema = false;
                var task = _lblMapItemCount.BeginInvoke(new Func<Element>(() => GetHtmlElementFromDom(document, elementId)));

                _lblMapItemCount.EndInvoke(task);
            }
            CrossCallSema = true;
            return document.getElementById(elementId);
        }

        private void LazyLoadImage(object sender, EventArgs e)
        {
            _lblMapItemCount.DelayCrossCall(() =>
            {
                var imageName = this.SelectedImage();
                if (imageName == null)
                {
                    return;
                }
                var imageAbsolutePath = new Uri(imageName.ImagePath).AbsoluteUri;
                _lblMapItemCount.DelayCrossCall(() =>
                {
                    DomWindow?.InvokeFunction("setInlayImageSrc", imageAbsolutePath);
                });
            });
        }

        /// <summary>
        /// Opens the marker's image in the classic view by its image id; does nothing when no image
        /// is found.
        /// </summary>
        private void ToClassic(object sender, EventArgs e)
        {
            _lblMapItemCount.DelayCrossCall(() =>
            {
                var locatedImage = this.SelectedImage();
                if (locatedImage != null)
                {
                    _lblMapItemCount.DelayCrossCall(() =>
                    {
                        Core.ShowImageInClassic(locatedImage.ImageId);
                    });
                }
            });
        }

        private void MarkerClickedOrMoved(object sender, EventArgs e)
        {
            _lblMapItemCount.DelayCrossCall(MarkerEvent);
        }

        private void BtnRefreshMapClick(object sender, EventArgs e)
        {
            RefreshMap();
        }

        /// <summary>
        /// Reads the marker id and image name from the page, resolves the map item by id and asks
        /// it for the image by name. Returns null when there is no id or no item for it.
        /// </summary>
        private LocatedImage SelectedImage()
        {
            var imageId = GetHtmlElementFromDom(_document, "currentMarkerId")?.innerText;
            if (string.IsNullOrEmpty(imageId))
            {
                return null;
            }
            var imageName = GetHtmlElementFromDom(_document, "currentMarkerImg")?.innerText;
            var locationMap = _mapService.GetMapDisplay(imageId);
            return locationMap?.LocatedImage(imageName);
        }

        /// <summary>
        /// A null or empty id clears the selection. The apply link is enabled only for a selected
        /// item whose position changed, and it is visible whenever positionChanged is true.
        /// </summary>
        private void MarkerSelected(string itemId, bool positionChanged)
        {
            _selectedMarker = string.IsNullOrEmpty(itemId) ? null : _mapService.GetMapDisplay(itemId);
            if (_lnkLocationSelected != null)
            {
                _lnkLocationSelected.Text = _selectedMarker == null ? "Keine Selektion" : _selectedMarker.Title;
                _lnkLocationSelected.Links[0].Enabled = _selectedMarker != null && _selectedMarker.CanGotoItem();
            }
            _lnkApplyPositionChange.Links[0].Enabled = _selectedMarker != null & positionChanged;
            _lnkApplyPositionChange.Visible = positionChanged;
        }

        /// <summary>
        /// Reverse geocoding runs while the form shows the wait cursor and is suspended. Leaving
        /// the using block ends that before the selection dialog opens. Returns null when the
        /// service finds no locations.
        /// </summary>
        private Location LocationOfMarker()
        {
            IList<Location> result;
            using (Suspender.ShowSandTimerAndSuspend(_parentForm))
            {
                result = _locationService.GetLocationsForGeoCoordinate(_mapMarkerPosition);
                if (result == null || !result.Any())
                {
                    return null;
                }
            }
            return DlgSelectLocation.SelectLocation(result, false);
        }

        /// <summary>
        /// Writes the chosen geocoded location into each address of the selected item.
        /// </summary>
        private static void UpdateAdresses(Location geoCodedLocation, IList<Location> addresses)
        {
            foreach (var address in addresses)
            {
                address.CopyGeocoded(geoCodedLocation);
            }
        }

        /// <summary>
        /// Reads the id, latitude and longitude text of the current marker from page elements.
        /// Returns early if any element or any value is missing.
        /// </summary>
        private void MarkerEvent()
        {
            if (_document == null)
            {
                return;
            }
            var positionChanged = false;
            var currentMarkerIdElement = GetHtmlElementFromDom(_document, "currentMarkerId");
            var latitudeElement = GetHtmlElementFromDom(_document, "currentMarkerLat");
            var longitudeElement = GetHtmlElementFromDom(_document, "currentMarkerLng");
            if (currentMarkerIdElement == null || latitudeElement == null || longitudeElement == null)
            {
                return;
            }
            var id = currentMarkerIdElement.innerText;
            var latitude = latitudeElement.innerText;
            var longitude = longitudeElement.innerText;
            if (String.IsNullOrEmpty(id) || String.IsNullOrEmpty(latitude) || String.IsNullOrEmpty(longitude))
            {
                return;
            }
            // Example: the first report for id "7" at "48.1"/"11.5" stores "48.1#11.5", and
            // positionChanged stays false. A later report at "48.2"/"11.5" splits the stored text
            // and sets positionChanged to true. The comparison is on text, so "48.10" counts as
            // different from "48.1".
            if (_markerPositions.ContainsKey(id))
            {
                var split = _markerPositions[id].Split('#');
                var lastLatitude = split[0];
                var lastLongitude = split[1];
                positionChanged = lastLatitude != latitude || lastLongitude != longitude;
            }
            else
            {
                _markerPositions[id] = latitude + "#" + longitude;
            }
            // Kept for LnkApplyPositionChangeClicked even when the position is unchanged.
            _mapMarkerPosition = GeoCoordinate.FromStrings(latitude, longitude);
            _lblMapItemCount.DelayCrossCall(() =>
            {
                MarkerSelected(id, positionChanged);
            });
        }

        /// <summary>
        /// When called off the browser's UI thread, it re-runs itself there via BeginInvoke and
        /// blocks with EndInvoke until done. Resetting _registerEvents makes the next completed
        /// load re-inject the page handlers. An empty map file name loads a fixed start page
        /// instead.
        /// </summary>
        private void ReloadMap()
        {
            if (_browser.InvokeRequired)
            {
                var task = _browser.BeginInvoke(new MethodInvoker(ReloadMap));
                _browser.EndInvoke(task);
                return;
            }
            _lblMapItemCount.Text = _mapService.CountCoordinates.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _registerEvents = true;
            var filename = _mapService.MapfileName;
            var url = string.IsNullOrEmpty(filename) ? "https://www.mapstart.example" : filename;
            _browser.WebView.Url = url;
        }

        /// <summary>
        /// Only asks the service to regenerate the map. The browser is reloaded only through
        /// LocationMapChanged, which Configure subscribed to ReloadMap.
        /// </summary>
        public void RefreshMap()
        {
            _mapService.GenerateGoogleMap();
        }
    }
}

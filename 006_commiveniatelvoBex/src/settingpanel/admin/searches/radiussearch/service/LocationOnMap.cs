/*
 * Puts a location onto the map through IMapService, looking it up first when only a URL is given,
 * and regenerates the Google map afterwards.
 */
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    public class LocationOnMap {
        private readonly IMapService _mapService;
        private readonly ILocationService _locationService;

        public LocationOnMap(IMapService mapService, ILocationService locationService) {
            _mapService = mapService;
            _locationService = locationService;
        }

        public void AddForUrl(string url) {
            var gid = LocationDrag.UrlToGuid(url);
            // An empty GUID skips the lookup. A lookup result that is not a Location becomes null,
            // so such URLs add nothing and the map is not regenerated.
            var location = gid != System.Guid.Empty ? _locationService.GetLocation(gid) as Location : null;
            if (location != null)
                Add(location);
        }

        public void Add(Location location) {
            // A location the map already contains is not added again, but the map is regenerated
            // in both cases.
            if (!_mapService.ContainsLocation(location)) {
                _mapService.AddAdressToMap(location);
            }
            _mapService.GenerateGoogleMap();
        }
    }
}

using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Schreibt Geo-Ortsangabe in Karte und Ortsangabenmanager.
    /// </summary>
    public class LocationOnMap
    {
        /// <summary>
        /// Referenz auf IMapService.
        /// </summary>
        private readonly IMapService _mapService;
        /// <summary>
        /// Referenz auf ILocationService.
        /// </summary>
        private readonly ILocationService _locationService;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapService">Referenz auf IMapService.</param>
        /// <param name="locationService">Referenz auf ILocationService.</param>
        public LocationOnMap(IMapService mapService, ILocationService locationService)
        {
            // Both services are stored without checks; a null service fails only at first use.
            _mapService = mapService;
            _locationService = locationService;
        }

        /// <summary>
        /// Anzeige einer Lokation, deren Zuordnung über den URI erfolgt.
        /// </summary>
        /// <param name="url">Url mit Lokationszuweisung.</param>
        public void AddForUrl(string url)
        {
            // Ermittlung der Lokation gemäß Url
            var id = LocationDrag.UrlToGuid(url);
            // An empty Guid from the URL is treated as no match; a result that is not a Location
            // is ignored.
            var target = id == System.Guid.Empty ? null : _locationService.GetLocation(id) as Location;
            // Falls Lokation ermittelt wurde
            if (target != null)
                Add(target);
        }

        /// <summary>
        /// Anzeige einer Lokation.
        /// </summary>
        /// <param name="location">Lokation.</param>
        public void Add(Location location)
        {
            // Falls Lokation noch nicht erfasst ist, aufnehmen
            if (!_mapService.ContainsLocation(location))
                _mapService.AddAdressToMap(location);

            // Anzeigen
            _mapService.GenerateGoogleMap();
        }
    }
}

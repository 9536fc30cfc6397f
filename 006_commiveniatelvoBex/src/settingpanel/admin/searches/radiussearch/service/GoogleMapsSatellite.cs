/*
 * Builds a Google Static Maps hybrid image URL centered on a location, with a red marker at the
 * same point.
 */
using System;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    internal class GoogleMapsSatellite {
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

        public string CreateUri(Location location) {
            var coordinate = location.CenterCoordinate;
            if (coordinate == null) return String.Empty;

            // The zoom comes from the location's range when there is one; a location without a
            // range, such as a precise point, uses zoom 18.
            var zoom = location.Range?.GoogleMapsZoom ?? 18;

            return String.Format("https://maps.googleapis.com/maps/api/staticmap?language=de&center={0},{1}&zoom={2}&size=640x480&scale=2&markers=color:red%7C{0},{1}&maptype=hybrid&format=jpg", coordinate.LatitudeAsString, coordinate.LongitudeAsString, zoom);

        }
    }
}

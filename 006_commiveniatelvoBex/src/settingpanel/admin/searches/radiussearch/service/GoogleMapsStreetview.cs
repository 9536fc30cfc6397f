/*
 * Builds Google Street View image or metadata URLs in one of three ways: from a location's center
 * coordinate, from its address text, or from a panorama id with a heading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;


namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    class GoogleMapsStreetview {
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";
        /// <summary>
        /// With byUserData false, the stored coordinate is used. With byUserData true and no
        /// heading, the address text is used. With byUserData true and a heading, panoId and
        /// heading are used. This method always requests the image, never the metadata.
        /// </summary>
        public string CreateUri(Location location, bool byUserData, string panoId, int? heading) {
            if (!byUserData) {
                return UriOfCoordinate(location, false);
            } else {
                if (!heading.HasValue) {
                    return UriOfUserdata(location, false);
                } else {
                    return UriOfPanoId(panoId, heading.Value, false);
                }
            }
        }
        internal static string UriOfUserdata(Location location, bool meta) {
            // Address parts run from most specific to country. Null and empty ones are removed
            // before joining, so "Main St 1",null,"Ulm" becomes "Main St 1,Ulm".
            var strings = new List<string>() { location.CustomName, location.StreetHnr, location.PostCode, location.City, location.State, location.Country };
            strings.RemoveAll(e => string.IsNullOrEmpty(e));

            // Falls back to location.Name only when every address part is empty; if that is empty
            // too, the method returns an empty string.
            var textOfAddress = (strings.Any()
                ? String.Join(",", strings.ToArray()) : location.Name);

            if (!String.IsNullOrEmpty(textOfAddress)) {
                return String.Format("https://maps.googleapis.com/maps/api/streetview{0}?size=640x480&location={1}&key={2}", meta ? "/metadata" : "", Uri.EscapeDataString(textOfAddress), ApiKey);
            }
            return String.Empty;
        }
        /// <summary>
        /// The meta flag switches the path to the metadata endpoint; panoId and heading are
        /// inserted as given.
        /// </summary>
        internal static string UriOfPanoId(string panoId, int heading, bool meta) {
            return String.Format("https://maps.googleapis.com/maps/api/streetview{0}?size=640x480&pano={1}&heading={2}&key={3}",
                    meta ? "/metadata" : "",
                    panoId,
                    heading,
                    ApiKey);
        }
        /// <summary>
        /// A location without a center coordinate gives an empty string instead of a URL.
        /// </summary>
        internal static string UriOfCoordinate(Location location, bool meta) {
            var coordinate = location.CenterCoordinate;
            if (coordinate != null)
                return String.Format("https://maps.googleapis.com/maps/api/streetview{0}?size=640x480&location={1},{2}&key={3}",
                    meta ? "/metadata" : "",
                    coordinate.LatitudeAsString,
                    coordinate.LongitudeAsString,
                    ApiKey);

            return String.Empty;
        }
    }
}

/*
 * Builds a Google reverse geocoding URL for a coordinate and parses the returned XML into
 * locations. The parsing matches forward geocoding, using the shared extensions in
 * GoogleMapCommon. SetXmlResponse must be called before Success or GetLocations, because both read
 * the loaded document.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    internal class GoogleMapsReverseGeocoding : IReverseGeocoding {
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

        /// <summary>
        /// Holds only the latest loaded response; each SetXmlResponse call replaces it.
        /// </summary>
        private XmlDocument _xmlDoc;

        public bool Success {
            get {
                return _xmlDoc.Success();
            }
        }

        /// <summary>
        /// Latitude and longitude are inserted as their string forms without escaping; results are
        /// requested in German.
        /// </summary>
        public string CreateRequest(GeoCoordinate coordinate) {
            return string.Format("https://maps.googleapis.com/maps/api/geocode/xml?latlng={0},{1}&language=de&key={2}",
                coordinate.LatitudeAsString, coordinate.LongitudeAsString,ApiKey);
        }

        public void SetXmlResponse(string xmlResponse) {
            _xmlDoc = new XmlDocument();
            _xmlDoc.Load(new StringReader(xmlResponse));
        }

        /// <summary>
        /// An unsuccessful status yields an empty list; otherwise each result node goes through
        /// GetLocation, and results that map to no known granularity are dropped.
        /// </summary>
        public IList<Location> GetLocations() {
            var locations = new List<Location>();

            if (!this.Success)
                return locations;

            var xmlsResult = _xmlDoc.Results();
            if (xmlsResult != null) {
                foreach (System.Xml.XmlNode xmlResult in xmlsResult) {
                    var tmpLocation = xmlResult.GetLocation();
                    if (tmpLocation != null)
                        locations.Add(tmpLocation);
                }
            }
            return locations;
        }
    }
}

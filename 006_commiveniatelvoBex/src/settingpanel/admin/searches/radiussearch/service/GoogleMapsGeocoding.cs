/*
 * Builds Google Geocoding address queries from a Location's fields and, once a response is loaded,
 * parses it into candidate locations. A caller sends the URLs from CreateRequests, passes a
 * response text to SetXmlResponse, and then reads Success and GetLocations. Success and
 * GetLocations read _xmlDoc, so they depend on SetXmlResponse having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;


namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    internal class GoogleMapsGeocoding : IForwardGeocoding {
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

        /// <summary>
        /// Holds only the latest response; each SetXmlResponse call replaces it.
        /// </summary>
        private XmlDocument _xmlDoc;

        public bool Success {
            get {
                return _xmlDoc.Success();
            }
        }

        /// <summary>
        /// Yields up to three URLs, from most to least specific: custom text plus address parts,
        /// custom text alone, then address parts alone. For example, CustomPath "Hall 3" with only
        /// City "Ulm" yields "Hall 3,Ulm", "Hall 3" and "Ulm". A location with no fields set yields
        /// nothing.
        /// </summary>
        public IEnumerable<string> CreateRequests(Location location) {
            
            var strings = new[] {
                location.Country,
                location.State,
                location.PostCode,
                location.City,
                location.StreetHnr
            }.Where(i => !string.IsNullOrEmpty(i)).ToArray();

            // CustomName wins over CustomPath, so at most one custom string exists. Union drops an
            // address part equal to it, which keeps the combined query free of repeats.
            var customs = new[] { String.IsNullOrEmpty(location.CustomName) ? location.CustomPath : location.CustomName }.Where(i => !String.IsNullOrEmpty(i)).ToArray();
            if (strings.Any() && customs.Any())
                yield return CreateRequest(customs.Union(strings).ToArray());

            if (customs.Any())
                yield return CreateRequest(customs);

            if (strings.Any())
                yield return CreateRequest(strings);
        }
        /// <summary>
        /// The joined text is escaped as a whole, commas included. CreateRequests only calls this
        /// with non-empty arrays, so the empty-string branch does not arise there.
        /// </summary>
        private static string CreateRequest(string[] items) {
            if (!items.Any()) return string.Empty;

            return string.Format("https://maps.googleapis.com/maps/api/geocode/xml?address={0}&sensor=false&language=de&key={1}",
                    Uri.EscapeDataString(string.Join(",", items.ToArray())),
                    ApiKey);
        }

        public void SetXmlResponse(string xmlResponse) {
            _xmlDoc = new XmlDocument();
            _xmlDoc.Load(new StringReader(xmlResponse));
        }

        /// <summary>
        /// Returns an empty list rather than null when the status is not OK; results that
        /// GetLocation rejects are left out.
        /// </summary>
        public IList<Location> GetLocations() {
            var locations = new List<Location>();
            if (!this.Success)
                return locations;

            var xmlsResult = _xmlDoc.Results();
            if (xmlsResult == null)
                return locations;

            foreach (System.Xml.XmlNode xmlResult in xmlsResult) {
                var tmpLocation = xmlResult.GetLocation();
                if (tmpLocation != null)
                    locations.Add(tmpLocation);
            }
            return locations;
        }
    }
}

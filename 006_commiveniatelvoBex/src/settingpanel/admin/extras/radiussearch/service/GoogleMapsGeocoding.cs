using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Vorwärtssuche in Geo-Koordinaten aus Webressource.
    /// </summary>
    internal class GoogleMapsGeocoding : IForwardGeocoding
    {
        /// <summary>
        /// Privater API-Schlüssel für die Google-Maps-Dienste.
        /// </summary>
        private const string ApiKey= "YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// XML-Dokument im Rahmen der Kommunikation
        /// </summary>
        private XmlDocument _xmlDoc;

        #region Allgemeines

        /// <summary>
        /// Abfrage darüber, ob die Anfrage erfolgreich bearbeitet wurde.
        /// </summary>
        public bool Success {
            // Throws if read before SetXmlResponse, because the document is still null then.
            get { return _xmlDoc.Success(); }
        }

        /// <summary>
        /// Erstellen der Anfrage auf Basis einer Lokation.
        /// Auf Grund unterschiedlicher Fälle, kann mehr als eine Anfrage bereitgestllt werden.
        /// </summary>
        /// <param name="location">Lokation.</param>
        public IEnumerable<string> CreateRequests(Location location)
        {
            // Fallspezifische Elemente bestimmen
            var specific = new[] {location.Country, location.State, location.PostCode, location.City, location.StreetHnr}.Where(i => !string.IsNullOrEmpty(i)).ToArray();
            // Benutzdefinierte Elemente bestimmen
            var custom = new[] { string.IsNullOrEmpty(location.CustomName) ? location.CustomPath : location.CustomName }.Where(i => !string.IsNullOrEmpty(i)).ToArray();

            // Falls beide Arten vorhanden sind, zuerst die vereinigte Anfrage senden
            if (specific.Any() && custom.Any())
                yield return CreateRequest(custom.Union(specific).ToArray());
            // Falls erforderlich, benutzerdefinierte Elemente berücksichtigen
            if (custom.Any())
                yield return CreateRequest(custom);
            // Falls erforderlich, fallspezifische Elemente berücksichtigen
            if (specific.Any())
                yield return CreateRequest(specific);
        }

        /// <summary>
        /// Erstellung einer Anfrage auf Basis von Artikeln.
        /// </summary>
        /// <param name="items">Artikel.</param>
        /// <returns>Anfrage.</returns>
        private static string CreateRequest(string[] items)
        {
            // An empty item list gives an empty string instead of a request without an address.
            if(!items.Any())
                return string.Empty;
            // Parts are joined with commas but not escaped, so spaces or reserved characters in
            // address parts go into the query as they are.
            return
               string.Format(
                   GoogleMapCommon.BaseAddress + "/maps/api/geocode/xml?address={0}&sensor=false&language=de&key={1}",
                   string.Join(",", items.ToArray()), ApiKey);
        }

        /// <summary>
        /// Registrierung einer Antwort.
        /// </summary>
        /// <param name="xmlResponse">Antwort.</param>
        public void SetXmlResponse(string xmlResponse)
        {
            // Each response replaces the previous document, so Success and GetLocations always
            // refer to the last response.
            _xmlDoc = new XmlDocument(); 
            _xmlDoc.Load(new StringReader(xmlResponse));
        }

        /// <summary>
        /// Lesen der Lokationsangaben.
        /// </summary>
        /// <returns>Lokationsangaben.</returns>
        public IList<Location> GetLocations()
        {
            // A failed status gives an empty list rather than null, so callers can always
            // enumerate the result.
            var result = new List<Location>();
            if (!Success) 
                return result;
            var resultNodes = _xmlDoc.Results();
            if(resultNodes == null)
                return result;
            foreach (XmlNode resultNode in resultNodes)
            {
                var resultLocation = resultNode.GetLocation();
                if (resultLocation != null)
                    result.Add(resultLocation);
            }
            return result;
        }

        #endregion
    }
}

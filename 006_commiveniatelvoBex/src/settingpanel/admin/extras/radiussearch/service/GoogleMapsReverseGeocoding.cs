using System.Collections.Generic;
using System.IO;
using System.Xml;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Rückwärtssuche von Lokationen zu Geo-Koordinaten aus Webressource.
    /// </summary>
    internal class GoogleMapsReverseGeocoding : IReverseGeocoding
    {
        /// <summary>
        /// Privater API-Schlüssel für die Google-Maps-Dienste.
        /// </summary>
        private const string ApiKey = "YOUR_GOOGLE_API_KEY";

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
        /// Erstellen einer Anfrage auf Basis von Geokoordinaten.
        /// </summary>
        /// <param name="coordinate">Koordinate.</param>
        /// <returns>Anfrage.</returns>
        public string CreateRequest(GeoCoordinate coordinate)
        {
            // The coordinate text goes in as given by LatitudeAsString and LongitudeAsString, so
            // its format has to use a dot as the decimal separator for the service to read it.
            return
                string.Format(
                    GoogleMapCommon.BaseAddress + "/maps/api/geocode/xml?latlng={0},{1}&language=de&key={2}",
                    coordinate.LatitudeAsString, coordinate.LongitudeAsString, ApiKey);
        }

        /// <summary>
        /// Registrierung einer Antwort.
        /// </summary>
        /// <param name="xmlResponse">Antwort.</param>
        public void SetXmlResponse(string xmlResponse)
        {
            // Each response replaces the previous document; results from earlier requests are no
            // longer reachable.
            _xmlDoc = new XmlDocument(); 
            _xmlDoc.Load(new StringReader(xmlResponse));
        }

        /// <summary>
        /// Lesen der Lokationsangaben.
        /// </summary>
        /// <returns>Lokationsangaben.</returns>
        public IList<Location> GetLocations()
        {
            // Results that match no known granularity are dropped, so the list can be shorter than
            // the answer.
            var result = new List<Location>();
            if (!Success) 
                return result;
            var resultNodes = _xmlDoc.Results();
            if(resultNodes != null)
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

using System.Collections.Generic;
using System.Linq;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Abfrage der Straßenansicht einer Lokation.
    /// </summary>
    internal class GoogleMapsStreetview
    {
        /// <summary>
        /// Privater API-Schlüssel für die Google-Maps-Dienste.
        /// </summary>
        private const string ApiKey = "YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// Erzeugen einer URL.
        /// </summary>
        /// <param name="location">Geolokation.</param>
        /// <param name="byUserData">Aussage darüber, dass die Adressangaben der Lokation verwendet werden sollen.</param>
        /// <param name="panoId">Id des Bildes.</param>
        /// <param name="heading">Blickrichtung der Ansicht.</param>
        /// <returns>URL.</returns>
        public string CreateUri(Location location, bool byUserData, string panoId, int? heading)
        {
            // Falls back by priority: coordinates unless user data is wanted, then address text
            // unless a heading is given, and only then the panorama id.
            if (!byUserData)
                return UriOfCoordinate(location, false);
            if (!heading.HasValue)
                return UriOfUserdata(location, false);
            // panoId is not checked, so a null id yields a request with an empty pano value.
            return UriOfPanoId(panoId, heading.Value, false);
        }

        /// <summary>
        /// URL aus Lokation mit Adressangaben.
        /// </summary>
        /// <param name="location">Lokation mit Adressangaben.</param>
        /// <param name="meta">Aussage darüber, dass es sich nur um die Metainformation handelt.</param>
        /// <returns>URL.</returns>
        internal static string UriOfUserdata(Location location, bool meta)
        {
            // Werte zusammentragen, leere entfernen
            var items = new List<string>(){location.CustomName, location.StreetHnr, location.PostCode, location.City, location.State, location.Country};
            // Empty parts are removed before joining, so no empty entries appear between the
            // commas.
            items.RemoveAll(e=> string.IsNullOrEmpty(e));

            // Wenn die Aufzählung leer ist, den Namen der Lokation verwenden
            var joinable = items.Any() ? string.Join(",", items.ToArray()) : location.Name;

            // Prüfen, dass die Zeichenkette nicht leer ist
            if(!string.IsNullOrEmpty(joinable))
                return
                    string.Format(
                        GoogleMapCommon.BaseAddress + "/maps/api/streetview{0}?size=640x480&location={1}&key={2}",
                        meta ? "/metadata" : "", System.Uri.EscapeDataString(joinable), ApiKey);
            // An empty string means no request could be formed from either the address parts or
            // the name.
            return string.Empty;
        }

        /// <summary>
        /// URL, um eine panoramische Ansicht zur vorgegebenen Panorama-Id zu erhalten.
        /// </summary>
        /// <param name="panoId">Id des Panoramas.</param>
        /// <param name="heading">Die Kompass-Richtung der Ansicht in Grad.</param>
        /// <param name="meta">Aussage darüber, dass es sich nur um die Metainformation handelt.</param>
        /// <returns>URL.</returns>
        internal static string UriOfPanoId(string panoId, int heading, bool meta)
        {
            // Werte: Ansichtsmodus, Panorama-Id, Blickrichtung, API-Schlüssel.
            return string.Format(
                GoogleMapCommon.BaseAddress + "/maps/api/streetview{0}?size=640x480&pano={1}&heading={2}&key={3}", meta ? "/metadata" : "",
                panoId, heading, ApiKey);
        }

        /// <summary>
        /// URL aus Lokation mit Geodaten.
        /// </summary>
        /// <param name="location">Lokation mit Geodaten.</param>
        /// <param name="meta">Aussage darüber, dass es sich nur um die Metainformation handelt.</param>
        /// <returns>URL.</returns>
        internal static string UriOfCoordinate(Location location, bool meta)
        {
            // The coordinate form is used when no user data is wanted; without a center coordinate
            // the result is empty.
            var coordinate = location.CenterCoordinate;
            if (coordinate != null)
            // Werte: Ansichtsmodus, Breiten/Längengrad der Lokation, ApiSchlüssel.
                return
                    string.Format(
                        GoogleMapCommon.BaseAddress + "/maps/api/streetview{0}?size=640x480&location={1},{2}&key={3}",
                        meta ? "/metadata" : "", coordinate.LatitudeAsString, coordinate.LongitudeAsString, ApiKey);
            return string.Empty;
        }
    }
}

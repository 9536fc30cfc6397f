using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Abfrage der höchstauflösenden Darstellung einer Lokation.
    /// </summary>
    internal class GoogleMapsSatellite
    {
        /// <summary>
        /// Privater API-Schlüssel für die Google-Maps-Dienste.
        /// </summary>
        private const string ApiKey = "YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// Erzeugen der Bild-URL.
        /// </summary>
        /// <param name="location">Geolokation.</param>
        /// <returns>Hochauflösendes Bild.</returns>
        public string CreateUri(Location location)
        {
            // Koordinaten im Geokoordinatensystem
            var coordinate = location.CenterCoordinate;
            // Without a center coordinate no image can be requested, and an empty string is
            // returned.
            if(coordinate == null)
                return string.Empty;
            
            // Bestimmen der Zoom-Angabe: Standardmäßig ist 18 eingesetzt.
            int zoom = location.Range?.GoogleMapsZoom ?? 18;

            // werte: zentrieren, Zoom/Größe der Darstellung.
            return
                string.Format(
                    GoogleMapCommon.BaseAddress + "/maps/api/staticmap?language=de&center={0},{1}&zoom={2}&size=640x480&scale=2&markers=color:red%7C{0},{1}&maptype=hybrid&format=jpg",
                    coordinate.LatitudeAsString, coordinate.LongitudeAsString, zoom);
        }
    }
}

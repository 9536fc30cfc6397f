/*
 * Holds one geographic position with latitude and longitude stored in arc seconds and an optional
 * altitude, and exposes it as degrees, formatted strings and degree/minute/second parts. It also
 * gives haversine distances and projected grid X/Y values. The grid values come from a UTM-style
 * projection on a selectable reference ellipsoid. They are computed lazily, cached per instance,
 * and shifted by offsets that are static and shared by every instance. Parsing accepts either '.'
 * or ',' as the decimal mark. Serialization writes only latitude and longitude as string
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using com.mivenia.framework.common.geo.interfaces;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.framework.common.geo
{
    public class GeoCoordinate : SerializableObject, IGeoCoordinate
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GeoCoordinate));

        const double Pi = 3.14159265;
        /// <summary>
        /// Degree-to-radian factor built from the Pi constant above; only Normalize uses it, and
        /// DistanceInMeter uses its own literal factor.
        /// </summary>
        const double Deg2Rad = (Pi / 180.0);

        /// <summary>
        /// Both fields hold arc seconds (degrees × 3600), so 48.5° is stored as 174600; every
        /// degree getter divides by 3600.
        /// </summary>
        double _latitude;
        double _longitude;
        /// <summary>
        /// True once Normalize has filled _x/_y for the current latitude and longitude; the string
        /// setters clear it so the grid values are recomputed.
        /// </summary>
        bool _bNormal = false;
        int _x;
        int _y;

        /// <summary>
        /// Captured once from the culture current at type initialization; parsing reads the
        /// separator of the culture current at the time of the call instead.
        /// </summary>
        private static readonly string NumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        /// <summary>
        /// Static, so SetCenter shifts the X/Y of every GeoCoordinate at once, not just the
        /// instance passed in.
        /// </summary>
        static int _offsetX;
        static int _offsetY;
        /// <summary>
        /// Index into _ellipsoid used by Normalize; the default 3 selects the "Bessel 1841" entry.
        /// </summary>
        static int _refEllipsoid = 3;

        /// <summary>
        /// Lookup table indexed by Elipsoid, where each entry's Id equals its array position and
        /// position 0 is a zero-valued placeholder; Ecc is used as the squared eccentricity in
        /// Normalize.
        /// </summary>
        [NonSerialized]
        readonly Ellipsoid[] _ellipsoid = new[]
        {
              new Ellipsoid(-1, "Placeholder", 0, 0),
              new Ellipsoid(1, "Airy", 6377563, 0.00667054),
              new Ellipsoid(2, "Australian National", 6378160, 0.006694542),
              new Ellipsoid(3, "Bessel 1841", 6377397, 0.006674372),
              new Ellipsoid(4, "Bessel 1841 (Nambia) ", 6377484, 0.006674372),
              new Ellipsoid(5, "Clarke 1866", 6378206, 0.006768658),
              new Ellipsoid(6, "Clarke 1880", 6378249, 0.006803511),
              new Ellipsoid(7, "Everest", 6377276, 0.006637847),
              new Ellipsoid(8, "Fischer 1960 (Mercury) ", 6378166, 0.006693422),
              new Ellipsoid(9, "Fischer 1968", 6378150, 0.006693422),
              new Ellipsoid(10, "GRS 1967", 6378160, 0.006694605),
              new Ellipsoid(11, "GRS 1980", 6378137, 0.00669438),
              new Ellipsoid(12, "Helmert 1906", 6378200, 0.006693422),
              new Ellipsoid(13, "Hough", 6378270, 0.00672267),
              new Ellipsoid(14, "International", 6378388, 0.00672267),
              new Ellipsoid(15, "Krassovsky", 6378245, 0.006693422),
              new Ellipsoid(16, "Modified Airy", 6377340, 0.00667054),
              new Ellipsoid(17, "Modified Everest", 6377304, 0.006637847),
              new Ellipsoid(18, "Modified Fischer 1960", 6378155, 0.006693422),
              new Ellipsoid(19, "South American 1969", 6378160, 0.006694542),
              new Ellipsoid(20, "WGS 60", 6378165, 0.006693422),
              new Ellipsoid(21, "WGS 66", 6378145, 0.006694542),
              new Ellipsoid(22, "WGS-72", 6378135, 0.006694318),
              new Ellipsoid(23, "WGS-84", 6378137, 0.00669438),
        };

        public class Ellipsoid
        {
            public Ellipsoid(int id, string name, double radius, double ecc)
            {
                Id = id;
                Name = name;
                EquatorialRadius = radius;
                Ecc = ecc;
            }

            public int Id { get; }
            public string Name { get; }
            public double EquatorialRadius { get; }
            public double Ecc { get; }
        }


        /// <summary>
        /// Starts at 0°/0° with no altitude; the grid cache is not yet filled.
        /// </summary>
        public GeoCoordinate()
        {
            _latitude = 0.0d;
            _longitude = 0.0d;
            Altitude = null;
        }

        /// <summary>
        /// Takes latitude and longitude already in arc seconds; public callers go through
        /// FromDoubles or FromStrings, which multiply degrees by 3600.
        /// </summary>
        private GeoCoordinate(double lat, double lon, double? alt = null)
        {
            _latitude = lat;
            _longitude = lon;
            Altitude = alt;
        }

        /// <summary>
        /// Degrees in, arc seconds stored: FromDoubles(48.5, 11.5) stores 174600 and 41400.
        /// </summary>
        public static GeoCoordinate FromDoubles(double lat, double lon)
        {
            return new GeoCoordinate(lat * 3600.0d, lon * 3600.0d);
        }

        public static GeoCoordinate FromDoubles(double lat, double lon, double? alt)
        {
            return new GeoCoordinate(lat * 3600.0d, lon * 3600.0d, alt);
        }
 
        /// <summary>
        /// Latitude and longitude must be non-empty and are parsed as degrees after decimal-mark
        /// conversion; a null or empty alt leaves Altitude null. Unparsable text makes Double.Parse
        /// throw.
        /// </summary>
        public static GeoCoordinate FromStrings(string lat, string lon, string alt)
        {
            Assert.AssertNotNullOrEmpty(lat, "lat");
            Assert.AssertNotNullOrEmpty(lon, "lon");

            var latitude = Double.Parse(ConvertDecinmalSeparator(lat));
            var longitude = Double.Parse(ConvertDecinmalSeparator(lon));
            double? height_m = null;
            if (!String.IsNullOrEmpty(alt))
            {
                height_m = Double.Parse(ConvertDecinmalSeparator(alt));
            }
            return new GeoCoordinate(latitude*3600.0d, longitude*3600.0d, height_m);
        }


        public static GeoCoordinate FromStrings(string lat, string lon)
        {
            return FromStrings(lat, lon, String.Empty);
        }

        /// <summary>
        /// Returns "---" when there is no altitude, otherwise the invariant-culture number; setting
        /// null or empty clears the altitude.
        /// </summary>
        public string AltitudeAsString
        {
            get
            {
                if (Altitude == null)
                {
                    return "---";
                }
                return ((double)Altitude).ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            }
            set
            {
                Altitude = string.IsNullOrEmpty(value) ? null : (double?)Double.Parse(ConvertDecinmalSeparator(value));
            }
        }


        public string LatitudeAsString
        {
            get
            {
                return Latitude.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            }
            set
            {
                // An empty string sets the latitude to 0 rather than leaving it unchanged. This
                // resets the cached grid position.
                _latitude = 3600.0d * (string.IsNullOrEmpty(value) ? 0 : double.Parse(ConvertDecinmalSeparator(value)));
                _bNormal = false;
            }
        }

        public string LongitudeAsString
        {
            get
            {
                return Longitude.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            }
            set
            {
                _longitude = 3600.0d * (string.IsNullOrEmpty(value) ? 0 : (double.Parse(ConvertDecinmalSeparator(value))));
                _bNormal = false;
            }
        }

        /// <summary>
        /// Formats the absolute latitude as degrees followed by a two-digit minute and the minute's
        /// fraction, with no sign. For example, 174618 arc seconds gives 48° and 30.3' and is
        /// formatted as "4830.3". Any exception while formatting is logged and yields "??".
        /// </summary>
        public string LatitudeForLog
        {
            get
            {
                try
                {
                    // Deg bleibt gleich
                    double latitudeDegree;
                    // Minute vor dem Komma
                    double latitudeMinute;
                    // Chopping der Minute weg: Der Rest sind die Nachkommastellen
                    double latitudeSecond = Math.Abs(_latitude);
                    latitudeDegree = Math.Truncate(latitudeSecond / 3600.0);
                    latitudeMinute = (latitudeSecond - latitudeDegree * 3600.0) / 60.0;
                    var stringMinute = (latitudeMinute < 10d) ? 
                        '0' +latitudeMinute.ToString(CultureInfo.InvariantCulture).Split('.')[0] : 
                        latitudeMinute.ToString(CultureInfo.InvariantCulture).Split('.')[0];
                    var stringMinuteBehindComma = latitudeMinute.ToString(CultureInfo.InvariantCulture).Split('.')[1];
                    var stringLatC = latitudeDegree.ToString(CultureInfo.InvariantCulture).Split(',')[0] + stringMinute+ ','+stringMinuteBehindComma;
                    return stringLatC.Replace(',', '.');
                }
                catch (Exception e)
                {
                    Logger.Error("Problem beim logging einer Kooridnate: "+e.Message);
                    return "??";
                }
            }
        }

        /// <summary>
        /// Like LatitudeForLog, but a single '0' is always put in front of the degree text and the
        /// minute is not padded. For example, 11° 30.15' becomes "01130.15".
        /// </summary>
        public string LongitudeForLog
        {
            get
            {
                try
                {
                    // Deg bleibt gleich
                    double longitudeDegree;
                    // Minute vor dem Komma
                    double longitudeMinute;
                    // Chopping der Minute weg: Der Rest sind die Nachkommastellen
                    double longitudeSecond = Math.Abs(_longitude);
                    longitudeDegree = Math.Truncate(longitudeSecond / 3600.0);
                    longitudeMinute = (longitudeSecond - longitudeDegree * 3600.0) / 60.0;
                    var stringMinute = longitudeMinute.ToString(CultureInfo.InvariantCulture).Split('.')[0];
                    var stringMinuteBehindComma = longitudeMinute.ToString(CultureInfo.InvariantCulture).Split('.')[1];
                    var stringLongC = '0' + longitudeDegree.ToString(CultureInfo.InvariantCulture).Split(',')[0] + stringMinute + '.' + stringMinuteBehindComma;
                    return stringLongC.Replace(',', '.');
                }
                catch (Exception e)
                {
                    Logger.Error("Problem beim logging einer Kooridnate: " + e.Message);
                    return "??";
                }
            }
        }

        public double? Altitude { get; private set; }

        public double Latitude
        {
            get { return _latitude / 3600.0d; }
        }

        /// <summary>
        /// Truncates the stored arc seconds toward zero, so the "grid" here is one arc second, not
        /// the projected X/Y.
        /// </summary>
        public int LatitudeGridded
        {
            get { return (int)_latitude; }
        }

        public double Longitude
        {
            get { return _longitude / 3600.0d; }
        }

        public int LongitudeGridded
        {
            get { return (int)_longitude; }
        }

        /// <summary>
        /// Turns both '.' and ',' into the current culture's decimal separator, so "48.5" and
        /// "48,5" parse the same under any culture.
        /// </summary>
        private static string ConvertDecinmalSeparator(string numberString)
        {
            var separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return numberString.Replace(".", separator).Replace(",", separator);
        }
        #region Object Behaviour

        /// <summary>GetHashCode.</summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            // Rounds the arc-second values to 4 decimals exactly as Equals does, so equal
            // coordinates hash alike. Altitude plays no part in either method.
            var lat = decimal.Round(Convert.ToDecimal(_latitude), 4);
            var lon = decimal.Round(Convert.ToDecimal(_longitude), 4);
            return lat.GetHashCode() * 17 + lon.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Exact runtime type match, so a subclass instance never equals a plain GeoCoordinate
            // even with the same position.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var geoObj = (GeoCoordinate)obj;

            var lat = decimal.Round(Convert.ToDecimal(_latitude), 4);

            var latOther = decimal.Round(Convert.ToDecimal(geoObj._latitude), 4);
            
            if (lat.CompareTo(latOther) != 0 )
            {
                return false;
            }

            var lon = decimal.Round(Convert.ToDecimal(_longitude), 4);

            var lonOther = decimal.Round(Convert.ToDecimal(geoObj._longitude), 4);

            return lon.CompareTo(lonOther) == 0;
        }

        #endregion


        public void GetDegree(out double latitudeDegree, out double longitudeDegree)
        {
            latitudeDegree = _latitude/3600.0d;
            longitudeDegree = _longitude/3600.0d;
        }

        /// <summary>
        /// The sign goes into north/east and the parts are absolute; zero counts as north/east. For
        /// example, 174636 arc seconds gives 48° and 30.6'.
        /// </summary>
        public void GetDegreeMinute(out double latitudeDegree, out double latitudeMinute, out bool north, out double longitudeDegree, out double longitudeMinute, out bool east)
        {
            // Minute vor dem Komma, chopping der Minute weg, der Rest sind die Nachkommastellen
            // Deg bleibt gleich

            north = _latitude >= 0.0d;
            double latitudeSecond = Math.Abs(_latitude);
            latitudeDegree = Math.Truncate(latitudeSecond/3600.0);
            latitudeMinute = (latitudeSecond - latitudeDegree*3600.0)/60.0;

            east = _longitude >= 0.0d;
            double longitudeSecond = Math.Abs(_longitude);
            longitudeDegree = Math.Truncate(longitudeSecond/3600.0);
            longitudeMinute = (longitudeSecond - longitudeDegree*3600.0)/60.0;
        }


        /// <summary>
        /// Example: 174636 arc seconds gives 48°, leaving 1836 seconds, which is 30' and 36".
        /// </summary>
        public void GetDegreeMinuteSecond(out double latitudeDegree, out double latitudeMinute, out double latitudeSecond, out bool north, out double longitudeDegree, out double longitudeMinute, out double longitudeSecond, out bool east)
        {
            north = _latitude >= 0.0d;
            double absLatitude = Math.Abs(_latitude);
            latitudeDegree = Math.Truncate(absLatitude/3600.0);
            absLatitude -= latitudeDegree * 3600.0;
            latitudeMinute = Math.Truncate(absLatitude/60.0);
            latitudeSecond = absLatitude - latitudeMinute*60.0;

            east = _longitude >= 0.0d;
            double absLongitude = Math.Abs(_longitude);
            longitudeDegree = Math.Truncate(absLongitude / 3600.0);
            absLongitude -= longitudeDegree * 3600.0;
            longitudeMinute = Math.Truncate(absLongitude / 60.0);
            longitudeSecond = absLongitude - longitudeMinute * 60.0;
        }

        /// <see cref="http://en.wikipedia.org/wiki/Haversine_formula"/>
        public double DistanceInMeter(GeoCoordinate other)
        {
            // Despite their names, the "longitude…Radians" variables hold latitudes and the
            // "latitude…Radians" ones hold negated longitudes. The sum is the haversine term; the
            // negation drops out because its difference is squared.
            var latitude1Radians = 0.017453292519943295d * -Longitude;
            var longitude1Radians = 0.017453292519943295d * Latitude;
            var latitude2Radians = 0.017453292519943295d * -other.Longitude;
            var longitude2Radians = 0.017453292519943295d * other.Latitude;
            var squaredSinusArch = 
                Math.Pow(Math.Sin((longitude1Radians - longitude2Radians) / 2.0d), 2.0d) + 
                Math.Cos(longitude1Radians) * Math.Cos(longitude2Radians) * 
                Math.Pow(Math.Sin((latitude1Radians - latitude2Radians) / 2.0d), 2.0d);

            // The central angle is turned back into degrees and multiplied by 111120 m per degree.
            // For example, two points 1° apart on one meridian are 111120 m apart.
            var metersPerDegree = 111120.0d;// meter

            return metersPerDegree*2.0d*Math.Asin(Math.Sqrt(squaredSinusArch))/0.017453292519943295;
        }

        public static void SetCenter(GeoCoordinate center, int dimensionX, int dimensionY)
        {
            // The offsets are zeroed first so that center.X/Y return the raw projected values.
            // Afterwards center.X equals dimensionX and every other coordinate is shifted by the
            // same amount.
            _offsetX = _offsetY = 0;
            _offsetX = dimensionX - center.X;
            _offsetY = dimensionY - center.Y;
        }

        /// <summary>
        /// Projects the position to UTM easting/northing in meters on the ellipsoid selected by
        /// Elipsoid, then truncates the results to int in _x/_y. The result is cached until a
        /// string setter clears _bNormal. Changing Elipsoid does not clear the caches that are
        /// already filled.
        /// </summary>
        private void Normalize()
        {
            if (_bNormal)
            {
                // bereits normalisiert
                return;
            }
            var ECC = _ellipsoid[_refEllipsoid].Ecc;
            var EquatorialRadius = _ellipsoid[_refEllipsoid].EquatorialRadius;

            double zoneCM;
            // Wraps longitude into about -180..180: 190° gives 370 - 360 - 180 = -170°.
            double lon = Longitude + 180 - (int)((Longitude + 180) / 360) * 360 - 180; // -180.00 .. 179.9;
            double latRad = Latitude * Deg2Rad;
            double lonRad = lon * Deg2Rad;

            // Six-degree zones counted from -180°; 11.5°E gives (191.5/6) → 31, plus 1, which is
            // zone 32.
            int ZoneNumber = (int)((lon + 180) / 6) + 1;

            // Special zone widths: 56–64°N between 3° and 12°E uses zone 32, and 72–84°N is split
            // into zones 31/33/35/37 only.
            if (Latitude >= 56.0 && Latitude < 64.0 && lon >= 3.0 && lon < 12.0)
                ZoneNumber = 32;

            if (Latitude >= 72.0 && Latitude < 84.0)
            {
                if (lon >= 0.0 && lon < 9.0)
                    ZoneNumber = 31;
                else if (lon >= 9.0 && lon < 21.0)
                    ZoneNumber = 33;
                else if (lon >= 21.0 && lon < 33.0)
                    ZoneNumber = 35;
                else if (lon >= 33.0 && lon < 42.0)
                    ZoneNumber = 37;
            }

            // Central meridian of the zone in radians; zone 32 gives (31·6 - 180 + 3) = 9°.
            zoneCM = ((ZoneNumber - 1) * 6 - 180 + 3) * Deg2Rad; 

            var EccSquared = ECC / (1 - ECC);


            var N = EquatorialRadius / Math.Sqrt(1 - ECC * Math.Sin(latRad) * Math.Sin(latRad));
            var T = Math.Tan(latRad) * Math.Tan(latRad);
            var C = EccSquared * Math.Cos(latRad) * Math.Cos(latRad);
            var A = Math.Cos(latRad) * (lonRad - zoneCM);

            // Meridional arc length from the equator to the latitude, as a series in the squared
            // eccentricity.
            var M = EquatorialRadius * ((1 - ECC / 4 - 3 * ECC * ECC / 64 - 5 * ECC * ECC * ECC / 256) * latRad - (3 * ECC / 8 + 3 * ECC * ECC / 32 + 45 * ECC * ECC * ECC / 1024) * Math.Sin(2 * latRad) + (15 * ECC * ECC / 256 + 45 * ECC * ECC * ECC / 1024) * Math.Sin(4 * latRad) - (35 * ECC * ECC * ECC / 3072) * Math.Sin(6 * latRad));

            // Scale factor 0.9996 with a 500000 m false easting, so the zone's central meridian
            // maps to easting 500000.
            var UTMEasting = (0.9996 * N * (A + (1 - T + C) * A * A * A / 6.0 + (5 - 18 * T + T * T + 72 * C - 58 * EccSquared) * A * A * A * A * A / 120.0) + 500000.0);

            var UTMNorthing = (0.9996 * (M + N * Math.Tan(latRad) * (A * A / 2 + (5 - T + 9 * C + 4 * C * C) * A * A * A * A / 24.0 + (61 - 58 * T + T * T + 600 * C - 330 * EccSquared) * A * A * A * A * A * A / 720.0)));
            // Southern latitudes get a 10000000 m false northing so that northing stays positive.
            if (Latitude < 0.0)
                UTMNorthing += 10000000.0;

            _bNormal = true;
            _x = (int) UTMEasting;
            _y = (int) UTMNorthing;
        }


        /// <summary>
        /// Static and shared by all instances; it must be a valid index into _ellipsoid (0–23)
        /// before X or Y is read.
        /// </summary>
        public static int Elipsoid
        {
            get { return _refEllipsoid; }
            set { _refEllipsoid = value; }
        }

        /// <summary>
        /// Triggers the lazy projection, then adds the shared offset from SetCenter.
        /// </summary>
        public int X
        {
            get
            {
                Normalize();
                return _x + _offsetX;
            }
        }

        public int Y
        {
            get
            {
                Normalize();
                return _y + _offsetY;
            }
        }

        public override string ToString()
        {
            double absLatitudine = Math.Abs(Latitude);
            double absLongitude = Math.Abs(Longitude);

            // Prints absolute degrees with a hemisphere letter, for example "48.5 N; 11.5 W"; zero
            // gets N or E.
            var sLat = string.Format("{0} {1}", absLatitudine.ToString(CultureInfo.InvariantCulture).Replace(',', '.'), ((Latitude >= 0.0) ? "N" : "S"));
            var sLon = string.Format("{0} {1}", absLongitude.ToString(CultureInfo.InvariantCulture).Replace(',', '.'), ((Longitude >= 0.0) ? "E" : "W"));
            return $"{sLat}; {sLon}";
        }

        public override ObjectVersion Version
        {
            get { return new ObjectVersion("1.0.0"); }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // Only longitude and latitude are written, as degree strings; loading goes through
                // the string setters, which also reset the grid cache. Altitude is not serialized.
                yield return new StringAttribute("longitude", false, LongitudeAsString, s => LongitudeAsString = s);
                yield return new StringAttribute("latitude", false, LatitudeAsString, s => LatitudeAsString = s);
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            // No child nodes, so CreateFor has nothing to build and returns null.
            get { return new ISerializable[0]; }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            return null;
        }
    }
}

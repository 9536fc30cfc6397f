/*
 * Holds a latitude/longitude pair, stored internally in arc-seconds, plus an optional altitude. It
 * converts the pair to and from strings, degree/minute/second parts, great-circle distances and
 * grid positions. Factory methods and the string setters multiply degrees by 3600 on the way in,
 * and every degree-valued getter divides by 3600 on the way out. X and Y lazily run Normalize,
 * which projects the point onto the ellipsoid picked by the static Elipsoid index, caches the
 * truncated easting and northing, and adds the static offsets computed by SetCenter. Serialization
 * carries only the latitude and longitude strings, whose setters clear the cached projection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using com.mivenia.family.businessobjects.common;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.location {
    public class GeoCoordinate : SerializableObject, IGeoCoordinate {
        private static readonly ILog Logger = LogManager.GetLogger( typeof(GeoCoordinate) );

        /// <summary>
        /// Truncated value of pi, used only through Deg2Rad in the projection; DistanceInMeter uses
        /// RadiansPerDegree, which is built on Math.PI.
        /// </summary>
        private const double Pi = 3.14159265;
        private const double Deg2Rad = Pi/180.0;
        private const double RadiansPerDegree = Math.PI/180.0;

        /// <summary>
        /// Read once when the type initializes. Parsing reads the separator of the culture current
        /// at the time of the call instead.
        /// </summary>
        private static readonly String NumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        /// <summary>
        /// Latitude in arc-seconds (degrees times 3600), positive north, so 48.51 degrees is held
        /// as about 174636. The longitude below uses the same scale, positive east.
        /// </summary>
        private double _latitude;
        private double _longitude;

        /// <summary>
        /// Set by Normalize. Once it is true, _x/_y are reused even if the static Elipsoid changes
        /// later; the string setters of latitude and longitude reset it.
        /// </summary>
        private bool _bNormal;
        /// <summary>
        /// Easting and northing in whole meters from the last Normalize run, without the shared
        /// offsets; they are meaningful only while _bNormal is true.
        /// </summary>
        private int _x;
        private int _y;
        /// <summary>
        /// Shared by every instance and assigned only in SetCenter, so recentering shifts X and Y
        /// of all coordinates at once.
        /// </summary>
        private static int _offsetX;
        private static int _offsetY;

        /// <summary>
        /// Index into _ellipsoid read by Normalize; each table entry's id matches its array
        /// position, and position 0 holds a zero-radius placeholder.
        /// </summary>
        private static int _refEllipsoid = 3; // 3: Bessel
        /// <summary>
        /// Per-instance table of reference ellipsoids giving the equatorial radius in meters and a
        /// second value. As Normalize's e/(1-e) for the second eccentricity shows, that second
        /// value is used as the squared first eccentricity.
        /// </summary>
        [NonSerialized]
        private readonly Ellipsoid[] _ellipsoid = {
                                                      new Ellipsoid( -1, "Placeholder", 0.0, 0.0 ),
                                                      new Ellipsoid( 1, "Airy", 6377563.0, 0.00667054 ),
                                                      new Ellipsoid( 2, "Australian National", 6378160.0, 0.006694542 ),
                                                      new Ellipsoid( 3, "Bessel 1841", 6377397.0, 0.006674372 ),
                                                      new Ellipsoid( 4, "Bessel 1841 (Nambia) ", 6377484.0, 0.006674372 ),
                                                      new Ellipsoid( 5, "Clarke 1866", 6378206.0, 0.006768658 ),
                                                      new Ellipsoid( 6, "Clarke 1880", 6378249.0, 0.006803511 ),
                                                      new Ellipsoid( 7, "Everest", 6377276.0, 0.006637847 ),
                                                      new Ellipsoid( 8, "Fischer 1960 (Mercury) ", 6378166.0,
                                                                     0.006693422 ),
                                                      new Ellipsoid( 9, "Fischer 1968", 6378150.0, 0.006693422 ),
                                                      new Ellipsoid( 10, "GRS 1967", 6378160.0, 0.006694605 ),
                                                      new Ellipsoid( 11, "GRS 1980", 6378137.0, 0.00669438 ),
                                                      new Ellipsoid( 12, "Helmert 1906", 6378200.0, 0.006693422 ),
                                                      new Ellipsoid( 13, "Hough", 6378270.0, 0.00672267 ),
                                                      new Ellipsoid( 14, "International", 6378388.0, 0.00672267 ),
                                                      new Ellipsoid( 15, "Krassovsky", 6378245.0, 0.006693422 ),
                                                      new Ellipsoid( 16, "Modified Airy", 6377340.0, 0.00667054 ),
                                                      new Ellipsoid( 17, "Modified Everest", 6377304.0, 0.006637847 ),
                                                      new Ellipsoid( 18, "Modified Fischer 1960", 6378155.0, 0.006693422 ),
                                                      new Ellipsoid( 19, "South American 1969", 6378160.0, 0.006694542 ),
                                                      new Ellipsoid( 20, "WGS 60", 6378165.0, 0.006693422 ),
                                                      new Ellipsoid( 21, "WGS 66", 6378145.0, 0.006694542 ),
                                                      new Ellipsoid( 22, "WGS-72", 6378135.0, 0.006694318 ),
                                                      new Ellipsoid( 23, "WGS-84", 6378137.0, 0.00669438 )
                                                  };

        /// <summary>
        /// Immutable record of one reference ellipsoid; Normalize consumes Ecc as a squared
        /// eccentricity.
        /// </summary>
        public class Ellipsoid {
            public Ellipsoid( Int32 id, String name, Double radius, Double ecc ) {
                _id = id;
                _name = name;
                _radius = radius;
                _ecc = ecc;
            }

            private readonly Int32 _id;
            private readonly String _name;
            private readonly Double _radius;
            private readonly Double _ecc;

            public Int32 Id {
                get { return _id; }
            }

            public String Name {
                get { return _name; }
            }

            public Double EquatorialRadius {
                get { return _radius; }
            }

            public Double Ecc {
                get { return _ecc; }
            }
        }

        /// <summary>
        /// Starts at 0,0 with no altitude; _bNormal is false, so the first X or Y access runs the
        /// projection.
        /// </summary>
        public GeoCoordinate() {
            _latitude = 0;
            _longitude = 0;
            Altitude = null;
        }

        /// <summary>
        /// Takes values already in arc-seconds; the public factories convert from degrees before
        /// calling it.
        /// </summary>
        private GeoCoordinate( Double lat, Double lon, Double? alt ) {
            _latitude = lat;
            _longitude = lon;
            Altitude = alt;
        }

        private GeoCoordinate( Double lat, Double lon )
            : this( lat, lon, null ) {
        }

        /// <summary>
        /// Degrees in, so latitude 48.5 becomes 174600 arc-seconds; values are taken as given,
        /// without wrapping or clamping.
        /// </summary>
        public static GeoCoordinate FromDoubles( Double lat, Double lon ) {
            return new GeoCoordinate( lat * 3600.0, lon * 3600.0 );
        }

        public static GeoCoordinate FromDoubles( Double lat, Double lon, Double? alt ) {
            return new GeoCoordinate( lat * 3600.0, lon * 3600.0, alt );
        }

        /// <summary>
        /// Latitude and longitude must be non-empty, and an empty or null altitude leaves Altitude
        /// null. Each string may use '.' or ',' as its decimal mark. A string Double.Parse cannot
        /// read throws FormatException.
        /// </summary>
        public static GeoCoordinate FromStrings( String lat, String lon, String alt ) {
            Assert.AssertNotNullOrEmpty( lat, "lat" );
            Assert.AssertNotNullOrEmpty( lon, "lon" );

            var latitude = Double.Parse( ConvertDecinmalSeparator( lat ) );
            var longitude = Double.Parse( ConvertDecinmalSeparator( lon ) );
            Double? altitude = null;
            if (!String.IsNullOrEmpty( alt )) {
                altitude = Double.Parse( ConvertDecinmalSeparator( alt ) );
            }
            return new GeoCoordinate( latitude * 3600.0, longitude * 3600.0, altitude );
        }

        public static GeoCoordinate FromStrings( String lat, String lon ) {
            return FromStrings( lat, lon, String.Empty );
        }

        /// <summary>
        /// An empty string stands for a missing altitude, both when reading and when writing.
        /// </summary>
        public String AltitudeAsString {
            get {
                if (Altitude == null) {
                    return String.Empty;
                } else {
                    return Altitude.Value.ToString( CultureInfo.InvariantCulture ).Replace( ',', '.' );
                }
            }

            set {
                Altitude = String.IsNullOrEmpty( value )
                               ? (Double?) null : Double.Parse( ConvertDecinmalSeparator( value ) );
            }
        }

        /// <summary>
        /// Reads degrees. The setter multiplies by 3600, treats null or empty as 0, and clears
        /// _bNormal so the next X or Y recomputes the projection.
        /// </summary>
        public String LatitudeAsString {
            get {
                return Latitude.ToString( CultureInfo.InvariantCulture ).Replace( ',', '.' );
            }

            set {
                _latitude = 3600.0 *
                            (String.IsNullOrEmpty( value )
                                 ? 0.0
                                 : Double.Parse( ConvertDecinmalSeparator( value ) ));
                _bNormal = false;
            }
        }

        /// <summary>
        /// Same contract as LatitudeAsString, applied to the longitude.
        /// </summary>
        public String LongitudeAsString {
            get {
                return Longitude.ToString( CultureInfo.InvariantCulture ).Replace( ',', '.' );
            }

            set {
                _longitude = 3600.0 *
                             (String.IsNullOrEmpty( value )
                                  ? 0.0
                                  : Double.Parse( ConvertDecinmalSeparator( value ) ));
                _bNormal = false;
            }
        }

        /// <summary>
        /// Formats the absolute latitude as degrees followed directly by decimal minutes, so 48.51
        /// degrees gives about 4830.6; the sign is dropped. Any exception while formatting is
        /// logged and yields "??".
        /// </summary>
        public String LatitudeForLog {
            get {
                try {
                    Double lat = Math.Abs( _latitude );
                    Double latDegree = Math.Truncate( lat / 3600.0 );
                    Double latMinute = (lat - latDegree * 3600.0) / 60.0;

                    // Minutes below 10 get a leading zero, so the minutes always take two digits
                    // after the degree part.
                    String latMinuteString = latMinute < 10.0
                                                 ? "0" + latMinute.ToString( CultureInfo.InvariantCulture ).Split( '.' )[
                                                     0]
                                                 : latMinute.ToString(CultureInfo.InvariantCulture).Split('.')[0];
                    

                    String latMinuteRest = latMinute.ToString( CultureInfo.InvariantCulture ).Split( '.' )[1];
                    return (latDegree.ToString(CultureInfo.InvariantCulture).Split('.')[0] + latMinuteString + "," + latMinuteRest).Replace(',', '.');
                } catch (Exception e) {
                    Logger.Error( "Problem beim logging einer Kooridnate: " + e.Message );
                    return "??";
                }
            }
        }

        /// <summary>
        /// Like LatitudeForLog, but prefixes one zero to the degree part, so 11.51 degrees gives
        /// about 01130.6.
        /// </summary>
        public String LongitudeForLog {
            get {
                try {
                    Double lon = Math.Abs( _longitude );
                    Double lonDegree = Math.Truncate( lon / 3600.0 );
                    Double lonMinute = (lon - lonDegree * 3600.0) / 60.0;

                    String lonMinuteString = lonMinute.ToString( CultureInfo.InvariantCulture ).Split( '.' )[0];
                    String lonMinuteRest = lonMinute.ToString( CultureInfo.InvariantCulture ).Split( '.' )[1];

                    return
                        ("0" + lonDegree.ToString( CultureInfo.InvariantCulture ).Split( '.' )[0] + lonMinuteString + "." +
                         lonMinuteRest).Replace(',', '.');
                } catch (Exception e) {
                    Logger.Error( "Problem beim logging einer Kooridnate: " + e.Message );
                    return "??";
                }
            }
        }

        public Double? Altitude {
            get;
            private set;
        }

        public Double Latitude {
            get {
                return _latitude/3600.0;
            }
        }

        /// <summary>
        /// Arc-seconds truncated toward zero to an int, so 174636.7 gives 174636 and -10.5 gives
        /// -10.
        /// </summary>
        internal Int32 LatitudeGridded {
            get {
                return (Int32) _latitude;
            }
        }

        public Double Longitude {
            get {
                return _longitude/3600.0;
            }
        }

        internal Int32 LongitudeGridded {
            get {
                return (Int32) _longitude;
            }
        }

        /// <summary>
        /// Process-wide table index read by Normalize; it must lie within the 24 entries of
        /// _ellipsoid.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int" )]
        public static int Elipsoid {
            get { return _refEllipsoid; }
            set { _refEllipsoid = value; }
        }

        /// <summary>
        /// Projected easting plus the shared X offset; the first access after construction, or
        /// after a latitude or longitude string change, runs Normalize.
        /// </summary>
        public int X {
            get {
                Normalize();
                return _x + _offsetX;
            }
        }

        public int Y {
            get {
                Normalize();
                return _y + _offsetY;
            }
        }

        /// <summary>
        /// Replaces both '.' and ',' with the current culture's decimal separator, so "48,5" and
        /// "48.5" parse alike under any culture.
        /// </summary>
        private static String ConvertDecinmalSeparator( String numberString ) {
            var separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return numberString.Replace( ".", separator ).Replace( ",", separator );
        }

        #region Equals, ToString, ...

        /// <summary>
        /// Hashes the arc-second values rounded to four decimals, as Equals does, so equal
        /// coordinates share a hash; altitude is ignored by both. decimal.Round defaults to
        /// rounding half to even, and a NaN or infinite value makes Convert.ToDecimal throw
        /// OverflowException.
        /// </summary>
        public override int GetHashCode() {
            decimal dLatitude = decimal.Round( Convert.ToDecimal( _latitude ), 4 );
            decimal dLongitude = decimal.Round( Convert.ToDecimal( _longitude ), 4 );
            return (dLatitude.GetHashCode()*17 + dLongitude.GetHashCode());
        }

        /// <summary>
        /// Requires the exact same runtime type, then compares latitude and longitude after
        /// rounding each arc-second value to four decimals, so 174636.00001 and 174636.00004 count
        /// as equal.
        /// </summary>
        public override bool Equals( object obj ) {
            if (obj == null) {
                return false;
            }

            if (GetType() != obj.GetType()) {
                return false;
            }

            var other = (GeoCoordinate) obj;

            var dLatitude = decimal.Round( Convert.ToDecimal( _latitude ), 4 );
            var dLatitudeOther = decimal.Round( Convert.ToDecimal( other._latitude ), 4 );
            if (dLatitude.CompareTo( dLatitudeOther ) != 0) {
                return false;
            }

            var dLongitude = decimal.Round( Convert.ToDecimal( _longitude ), 4 );
            var dLongitudeOther = decimal.Round( Convert.ToDecimal( other._longitude ), 4 );
            if (dLongitude.CompareTo( dLongitudeOther ) != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Plain decimal degrees, the same values that Latitude and Longitude return.
        /// </summary>
        public void GetDegree( out double latitudeDegree, out double longitudeDegree ) {
            latitudeDegree = _latitude/3600.0;
            longitudeDegree = _longitude/3600.0;
        }

        /// <summary>
        /// Splits each axis into whole degrees and decimal minutes of its absolute value and moves
        /// the sign into north/east, with zero counting as north or east. For -48.51 this gives 48
        /// degrees, about 30.6 minutes and north false.
        /// </summary>
        [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )]
        //bewusste Methodenentscheidung
        public void GetDegreeMinute( out double latitudeDegree, out double latitudeMinute, out bool north,
                                     out double longitudeDegree, out double longitudeMinute, out bool east ) {
            north = _latitude >= 0;
            double lat = Math.Abs( _latitude );
            latitudeDegree = Math.Truncate( lat/3600.0 );
            latitudeMinute = (lat - latitudeDegree*3600.0)/60.0;

            east = _longitude >= 0;
            double lon = Math.Abs( _longitude );
            longitudeDegree = Math.Truncate( lon/3600.0 );
            longitudeMinute = (lon - longitudeDegree*3600.0)/60.0;
        }

        /// <summary>
        /// Like GetDegreeMinute, but also truncates the minutes and leaves the rest as seconds. For
        /// 48.51 degrees, 174636 arc-seconds minus 48*3600 leaves 1836; 1836/60 truncates to 30
        /// minutes, and 1836 - 1800 leaves 36 seconds.
        /// </summary>
        [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )]
        //bewusste Methodenentscheidung
        public void GetDegreeMinuteSecond( out double latitudeDegree, out double latitudeMinute, out double latitudeSecond,
                                           out bool north, out double longitudeDegree, out double longitudeMinute,
                                           out double longitudeSecond, out bool east ) {
            north = _latitude >= 0;
            double lat = Math.Abs( _latitude );
            latitudeDegree = Math.Truncate( lat/3600.0 );
            lat -= latitudeDegree*3600.0;
            latitudeMinute = Math.Truncate( lat/60.0 );
            latitudeSecond = lat - latitudeMinute*60.0;

            east = _longitude >= 0;
            double lon = Math.Abs( _longitude );
            longitudeDegree = Math.Truncate( lon/3600.0 );
            lon -= longitudeDegree*3600.0;
            longitudeMinute = Math.Truncate( lon/60.0 );
            longitudeSecond = lon - longitudeMinute*60.0;
        }

        /// <summary>
        /// Great-circle distance by the haversine formula. Despite their names, lon1/lon2 carry the
        /// latitudes and lat1/lat2 the negated longitudes, so the first term is the latitude
        /// difference and the cosines are of latitude. The central angle c is converted to degrees
        /// and multiplied by 111120 m, which is 60 nautical miles of 1852 m per degree on a sphere.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Distance" )]
        public Double DistanceInMeter( GeoCoordinate other ) {
            var lat1 = RadiansPerDegree*-this.Longitude;
            var lon1 = RadiansPerDegree*this.Latitude;
            var lat2 = RadiansPerDegree*-other.Longitude;
            var lon2 = RadiansPerDegree*other.Latitude;
            var c = 2.0*Math.Asin(Math.Sqrt(Math.Pow(Math.Sin((lon1 - lon2)/2.0), 2.0) +
                                            (Math.Cos(lon1)*Math.Cos(lon2)*
                                             Math.Pow(Math.Sin((lat1 - lat2)/2.0), 2.0))));
            return 111120.0*c/RadiansPerDegree;
        }

        #endregion

        /// <summary>
        /// Shifts every coordinate's X and Y so that center lands at (dimensionX, dimensionY). The
        /// offsets are zeroed first because center.X already adds them. For example, a raw easting
        /// of 500400 with dimensionX 320 gives _offsetX = -500080, and center.X then reads 320.
        /// </summary>
        public static void SetCenter( GeoCoordinate center, int dimensionX, int dimensionY ) {
            _offsetX = 0;
            _offsetY = 0;
            _offsetX = dimensionX - center.X;
            _offsetY = dimensionY - center.Y;
        }

        //Umrechnung vom Längen/Breiten-Koordinatensystem in UTM-Koordinaten
        #region UTM

        private void Normalize() {
            // Projects the point with transverse Mercator series on the ellipsoid chosen by
            // Elipsoid and caches the result; later calls return at once until a string setter
            // clears _bNormal.
            if (!_bNormal) {
                double rad = _ellipsoid[_refEllipsoid].EquatorialRadius;
                double e = _ellipsoid[_refEllipsoid].Ecc;

                // Wraps the longitude into degrees, so 190 gives 370 - 360 - 180 = -170, while
                // values in [-180, 180) pass through unchanged.
                double lambdaFrac = Longitude + 180 - ((int) ((Longitude + 180)/360))*360 - 180; // -180.00 .. 179.9;
                double phi = Latitude*Deg2Rad; // Breite in rad;
                double lambda = lambdaFrac*Deg2Rad; // Länge in rad;
                // Six-degree zone number: 11.5 degrees gives 191.5/6 truncated to 31, plus 1,
                // which is zone 32.
                int zoneCM = (int) ((lambdaFrac + 180)/6) + 1;

                // Widens zone 32 over the band from 56 to 64 degrees north between 3 and 12
                // degrees east, the usual UTM exception.
                if ((Latitude >= 56.0) && (Latitude < 64.0) && (lambdaFrac >= 3.0) && (lambdaFrac < 12.0)) {
                    zoneCM = 32;
                }

                // Spezialfall Svalbard
                if (Latitude >= 72.0 && Latitude < 84.0) {
                    // From 72 to 84 degrees north only zones 31, 33, 35 and 37 are used;
                    // longitudes outside 0 to 42 keep the computed zone.
                    if ((lambdaFrac >= 0.0) && (lambdaFrac < 9.0)) {
                        zoneCM = 31;
                    } else if ((lambdaFrac >= 9.0) && (lambdaFrac < 21.0)) {
                        zoneCM = 33;
                    } else if ((lambdaFrac >= 21.0) && (lambdaFrac < 33.0)) {
                        zoneCM = 35;
                    } else if ((lambdaFrac >= 33.0) && (lambdaFrac < 42.0)) {
                        zoneCM = 37;
                    }
                }

                // Central meridian of the zone, so zone 32 gives 31*6 - 180 + 3 = 9 degrees,
                // converted to radians.
                double lambdaCM = ((zoneCM - 1)*6 - 180 + 3)*Deg2Rad; // L0 in rad

                double ep2 = e/(1 - e); // e'^2
                double nu = rad/Math.Sqrt( 1.0 - e*Math.Sin( phi )*Math.Sin( phi ) ); // nu
                double t = Math.Tan( phi )*Math.Tan( phi );
                double c = ep2*Math.Cos( phi )*Math.Cos( phi );
                double a = Math.Cos( phi )*(lambda - lambdaCM);
                // Meridian arc length from the equator to phi, as a series in powers of the
                // squared eccentricity.
                double m = rad*((1 - e/4 - 3*e*e/64 - 5*e*e*e/256)*phi -
                                (3*e/8 + 3*e*e/32 +
                                 45*e*e*e/1024)*Math.Sin( 2*phi ) +
                                (15*e*e/256 + 45*e*e*e/1024)*Math.Sin( 4*phi ) -
                                (35*e*e*e/3072)*Math.Sin( 6*phi ));

                // Easting: scale factor 0.9996 on the central meridian plus a 500000 m false
                // easting, so a point on the central meridian gets x = 500000.
                var x = 0.9996*nu*(
                                      a + (1 - t + c)*a*a*a/6
                                      + (5 - 18*t + t*t + 72*c - 58*ep2)*a*a*a*a*a/120) +
                                      500000.0; // X
                var y = 0.9996*(m + nu*Math.Tan( phi )*
                                (a*a/2 +
                                 (5 - t + 9*c + 4*c*c)*a*a*a*a/24 +
                                 (61 - 58*t + t*t + 600*c - 330*ep2)*a*a*a*a*a*a/720));
                // Southern points get a 10000000 m false northing, which keeps y positive.
                if (Latitude < 0.0) {
                    y += 10000000.0; // Falls negative Breite -> Hemisphäre tauschen
                }

                _bNormal = true;
                // Truncated toward zero to whole meters, so X and Y never see the fractional part.
                _x = (int) x;
                _y = (int) y;
            }
        }

        #endregion

        /// <summary>
        /// Writes absolute degrees with a hemisphere letter, so -48.5 and 11.5 give "48.5 S; 11.5
        /// E"; zero counts as N or E, and altitude is left out.
        /// </summary>
        public override string ToString() {
            var latitude = Math.Abs( Latitude );
            var longitude = Math.Abs( Longitude );
            var lat = string.Format( "{0} {1}", latitude.ToString( CultureInfo.InvariantCulture ).Replace( ',', '.' ),
                                     Latitude >= 0.0 ? "N" : "S" );
            var lon = string.Format( "{0} {1}", longitude.ToString( CultureInfo.InvariantCulture ).Replace( ',', '.' ),
                                     Longitude >= 0.0 ? "E" : "W" );

            return String.Format( "{0}; {1}", lat, lon );
        }

        #region Implementation of ISerializable

        public override ObjectVersion Version {
            get { return new ObjectVersion( "1.0.0" ); }
        }

        /// <summary>
        /// Writes only longitude and then latitude, through the string properties. Reading them
        /// back goes through setters that rescale to arc-seconds and clear the cached projection;
        /// Altitude is not written.
        /// </summary>
        [SuppressMessage( "Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Ich versuche hier ja gerade, etwas bestimmtes von IEnumerable beliebig zu kapseln. Darum ist dieses generische Verhalten hier ok." )]
        public override IEnumerable<IAttribute> Attributes {
            get {
                yield
                    return
                    new StringAttribute( "longitude", false, LongitudeAsString, s => LongitudeAsString = s );
                yield
                    return
                    new StringAttribute( "latitude", false, LatitudeAsString,
                                               s => LatitudeAsString = s );
            }
        }

        /// <summary>
        /// A coordinate has no child nodes, and CreateFor correspondingly returns null for any
        /// name.
        /// </summary>
        [SuppressMessage( "Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Ich versuche hier ja gerade, etwas bestimmtes von IEnumerable beliebig zu kapseln. Darum ist dieses generische Verhalten hier ok." )]
        public override IEnumerable<ISerializable> Nodes {
            get {
                return new ISerializable[0];
            }
        }

        public override ISerializable CreateFor( string nodeName ) {
            return null;
        }

        #endregion
    }
}

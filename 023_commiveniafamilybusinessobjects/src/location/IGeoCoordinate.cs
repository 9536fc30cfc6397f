/*
 * Contract for a point given by latitude and longitude. It can be read as doubles, as strings for
 * display or logging, or split into degrees, minutes and seconds.
 */
namespace com.mivenia.family.businessobjects.location
{
    /// <summary>
    /// A point on the earth; the same surface as the framework's geo coordinate, on this
    /// library's GeoCoordinate.
    /// </summary>
    public interface IGeoCoordinate
    {
        string LatitudeAsString { get; }
        string LongitudeAsString { get; }

        string LatitudeForLog { get; }
        string LongitudeForLog { get; }

        double Latitude { get; }
        double Longitude { get; }

        int X { get; }
        int Y { get; }

        void GetDegree(out double latitudeDegree, out double longitudeDegree);

        /// <summary>
        /// Splits each axis into its parts, with north and east flags returned beside them.
        /// </summary>
        void GetDegreeMinute(out double latitudeDegree, out double latitudeMinute, out bool north,
            out double longitudeDegree, out double longitudeMinute, out bool east);

        void GetDegreeMinuteSecond(out double latitudeDegree, out double latitudeMinute, out double latitudeSecond, out bool north,
            out double longitudeDegree, out double longitudeMinute, out double longitudeSecond, out bool east);

        /// <summary>
        /// Takes the concrete GeoCoordinate, not this interface.
        /// </summary>
        double DistanceInMeter(GeoCoordinate other);
    }
}

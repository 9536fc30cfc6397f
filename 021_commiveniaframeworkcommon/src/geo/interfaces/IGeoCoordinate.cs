/*
 * Read-only contract for a geographic position: string and log forms, degrees, projected X/Y,
 * split into degree/minute/second parts, and distance to another position.
 */
namespace com.mivenia.framework.common.geo.interfaces
{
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
        int GetHashCode();
        bool Equals(object obj);

        void GetDegree(
            out double latitudeDegree,
            out double longitudeDegree);

        void GetDegreeMinute(
            out double latitudeDegree,
            out double latitudeMinute,
            out bool north,
            out double longitudeDegree,
            out double longitudeMinute,
            out bool east);

        void GetDegreeMinuteSecond(
            out double latitudeDegree,
            out double latitudeMinute,
            out double latitudeSecond,
            out bool north,
            out double longitudeDegree,
            out double longitudeMinute,
            out double longitudeSecond,
            out bool east);

        /// <summary>
        /// Takes the concrete GeoCoordinate rather than the interface.
        /// </summary>
        double DistanceInMeter(GeoCoordinate other);
        string ToString();
    }
}

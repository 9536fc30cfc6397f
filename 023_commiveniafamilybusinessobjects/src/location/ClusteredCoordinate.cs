/*
 * Identifies the grid cell a coordinate falls into by its gridded latitude and longitude integers.
 * Equals and GetHashCode compare only those two values, so every precise coordinate in the same
 * cell acts as one key in hash-based collections.
 */
namespace com.mivenia.family.businessobjects.location
{
    public class ClusteredCoordinate
    {
        private readonly int _latitude;
        private readonly int _longitude;

        public ClusteredCoordinate(GeoCoordinate preciseCoordinate)
        {
            _latitude = preciseCoordinate.LatitudeGridded;
            _longitude = preciseCoordinate.LongitudeGridded;
        }

        public override int GetHashCode()
        {
            // Multiplying the latitude hash by 17 makes cells with swapped values usually hash
            // differently. Any int overflow wraps silently in the default unchecked context.
            return _latitude.GetHashCode()*17 + _longitude.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Because the type check is exact, a subclass instance never equals a base instance,
            // and the reverse also holds.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var x = (ClusteredCoordinate) obj;

            if (_latitude.CompareTo(x._latitude) != 0)
            {
                return false;
            }

            if (_longitude.CompareTo(x._longitude) != 0)
            {
                return false;
            }

            return true;
        }
    }
}

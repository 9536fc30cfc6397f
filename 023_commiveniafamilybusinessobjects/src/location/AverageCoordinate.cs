/*
 * Keeps a running mean of geographic coordinates. The constructor seeds it with one point at
 * weight 1, each Add folds in one more point, and Average returns the current mean as a new
 * GeoCoordinate.
 */
namespace com.mivenia.family.businessobjects.location
{
    public class AverageCoordinate
    {
        private double _latitude;
        private double _longitude;
        private double _weight;

        public AverageCoordinate(GeoCoordinate geoCoordinate)
        {
            _latitude = geoCoordinate.Latitude;
            _longitude = geoCoordinate.Longitude;
            _weight = 1.0;
        }

        public GeoCoordinate Average
        {
            get { return GeoCoordinate.FromDoubles(_latitude, _longitude); }
        }

        public void Add(GeoCoordinate geoCoordinate)
        {
            // The old mean is scaled back up by its weight before the new point is added in. For
            // example, a mean latitude of 10 over 2 points plus a new 16 gives (10*2+16)/3 = 12.
            _latitude = (_latitude * _weight + geoCoordinate.Latitude) / (_weight + 1);
            _longitude = (_longitude * _weight + geoCoordinate.Longitude) / (_weight + 1);
            _weight += 1;
        }
    }
}

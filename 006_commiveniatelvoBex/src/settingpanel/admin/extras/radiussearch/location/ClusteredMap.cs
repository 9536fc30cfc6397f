/*
 * Groups map points into grid cells and averages them. ClusteredCoordinate keeps only the gridded
 * latitude and longitude of a precise coordinate, so points in the same cell compare equal and
 * hash alike and can share one dictionary key. AverageCoordinate keeps a running mean of the
 * coordinates added one at a time and returns it as a GeoCoordinate.
 */
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.geo.interfaces;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.map;


namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location
{
    public class ClusteredCoordinate
    {
        readonly int _latitude;
        readonly int _longitude;

        /// <summary>
        /// Only the gridded values are stored, so two coordinates in the same grid cell become
        /// equal keys whatever their exact position.
        /// </summary>
        public ClusteredCoordinate(GeoCoordinate preciseCoordinate)
        {
            _latitude = preciseCoordinate.LatitudeGridded;
            _longitude = preciseCoordinate.LongitudeGridded;
        }

        public override int GetHashCode()
        {
            return _latitude.GetHashCode() * 17 + _longitude.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Requires an exact type match, so an instance of a derived type never equals a base
            // instance.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            var other = (ClusteredCoordinate)obj;
            if (_latitude.CompareTo(other._latitude) != 0)
            {
                return false;
            }
            if (_longitude.CompareTo(other._longitude) != 0)
            {
                return false;
            }
            return true;
        }
    }

    public class AverageCoordinate
    {
        double _latitude;
        double _longitude;
        double _weight;

        /// <summary>
        /// The seed coordinate counts as the first sample, with weight 1.
        /// </summary>
        public AverageCoordinate(IGeoCoordinate geoCoordinate)
        {
            _latitude = geoCoordinate.Latitude;
            _longitude = geoCoordinate.Longitude;
            _weight = 1;
        }

        public GeoCoordinate Average
        {
            get
            {
                return GeoCoordinate.FromDoubles(_latitude, _longitude);
            }
        }

        /// <summary>
        /// Incremental mean: from latitude 10 with weight 1, adding 20 gives (10*1+20)/2 = 15 and
        /// weight 2. Adding 30 then gives (15*2+30)/3 = 20, which is the mean of all three values.
        /// </summary>
        public void Add(GeoCoordinate geoCoordinate)
        {
            _latitude = (_latitude * _weight + geoCoordinate.Latitude) / (_weight + 1);
            _longitude = (_longitude * _weight + geoCoordinate.Longitude) / (_weight + 1);
            _weight ++;
        }
    }
}

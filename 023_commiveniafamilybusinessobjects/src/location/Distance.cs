/*
 * Holds a non-negative length stored in meters. It is built only through factory methods or
 * division, and is converted on read into kilometers, nautical miles or arc degrees. The
 * comparison and division operators work directly on the stored meters.
 */
using System;
using System.Globalization;

namespace com.mivenia.family.businessobjects.location
{
    public class Distance
    {
        private readonly double _meters;

        private Distance(double meters)
        {
            // Math.Abs drops the sign, so FromMeters(-5) holds 5 meters.
            _meters = Math.Abs(meters);
        }

        public static Distance FromMeters(double d)
        {
            return new Distance(d);
        }

        public static Distance FromKilometers(double kilometres)
        {
            return new Distance(kilometres * 1000);
        }

        public double Meters
        {
            get { return _meters; }
        }

        public double Kilometers
        {
            get { return _meters/1000.0; }
        }

        public double NauticalMiles
        {
            get { return _meters/1852.0; }
        }

        public double Degrees
        {
            // One nautical mile is one arc minute, so 60 of them make a degree. For example,
            // 111120 m is 60 NM, which is 1 degree.
            get { return NauticalMiles / 60.0; }
        }

        public string KilometersAsString
        {
            // Formatting with the invariant culture gives a period as the decimal separator
            // whatever the current culture is.
            get { return Kilometers.ToString(CultureInfo.InvariantCulture).Replace(',', '.'); }
        }

        public string DegreesAsString
        {
            get { return Degrees.ToString(CultureInfo.InvariantCulture).Replace(',', '.'); }
        }

        public static bool operator <(Distance d1, Distance d2)
        {
            // These operators dereference both operands, so comparing against a null Distance
            // throws NullReferenceException.
            return d1._meters < d2._meters;
        }

        public static bool operator >(Distance d1, Distance d2)
        {
            return d1._meters > d2._meters;
        }

        public static Distance operator /(Distance distance, double divisor)
        {
            // The result goes through the constructor, so a negative divisor still yields a
            // positive distance. A nonzero distance divided by zero gives positive infinity.
            return new Distance(distance._meters / divisor);
        }
    }
}

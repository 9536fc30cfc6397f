/*
 * Holds a distance as the absolute number of meters and converts it to kilometers, nautical miles
 * and arc degrees, with invariant-culture text forms, ordering comparisons and division by a
 * scalar.
 */
using System;
using System.Globalization;

namespace com.mivenia.framework.common.geo {

    public class Distance {

        /// <summary>
        /// Negative input is stored as its absolute value, so FromMeters(-250) gives 250 m; the
        /// division operator also builds its result through here.
        /// </summary>
        private Distance(double meters) {
            Meters = Math.Abs(meters);
        }

        public static Distance FromMeters(double d) {
            return new Distance(d);
        }

        public static Distance FromKilometers(double kilometres) {
            return new Distance(kilometres * 1000);
        }

        public double Meters { get; }

        public double Kilometers {
            get { return Meters / 1000; }
        }

        public double NauticalMiles {
            get { return Meters / 1852; }
        }

        /// <summary>
        /// One nautical mile is one arc minute, so 60 make a degree: 111,120 m is 60 nautical miles
        /// and therefore 1 degree.
        /// </summary>
        public double Degrees {
            get { return NauticalMiles / 60; }
        }

        public string KilometersAsString {
            get { return Kilometers.ToString(CultureInfo.InvariantCulture).Replace(',', '.'); }
        }

        public string DegreesAsString {
            get { return Degrees.ToString(CultureInfo.InvariantCulture).Replace(',', '.'); }
        }

        /// <summary>
        /// Both comparisons read Meters from each operand, so a null operand throws
        /// NullReferenceException.
        /// </summary>
        public static bool operator < (Distance d1, Distance d2) {
            return d1.Meters < d2.Meters;
        }

        public static bool operator > (Distance d1, Distance d2) {
            return d1.Meters > d2.Meters;
        }

        public static Distance operator / (Distance distance, double divisor) {
            return new Distance(distance.Meters / divisor);
        }
        
    }

}

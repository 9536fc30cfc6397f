/*
 * Extension methods that test a GeoCoordinate against a GeoRange from the point's side. Each
 * method flips the direction and delegates to the range, so a point counts as north of a range
 * exactly when the range reports being south of that point.
 */
namespace com.mivenia.family.businessobjects.location
{
    internal static class GeoHelper
    {
        public static bool NorthOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.SouthOf(coordinate);
        }

        public static bool SouthOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.NorthOf(coordinate);
        }

        public static bool EastOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.WestOf(coordinate);
        }

        public static bool WestOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.EastOf(coordinate);
        }
    }
}

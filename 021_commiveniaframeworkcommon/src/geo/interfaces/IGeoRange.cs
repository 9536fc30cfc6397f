/*
 * Tests a coordinate against a geographic box: inside, or lying in one compass direction from it.
 */
namespace com.mivenia.framework.common.geo.interfaces
{
    public interface IGeoRange
    {
        bool Contains(GeoCoordinate coordinate);

        bool SouthOf(GeoCoordinate coordinate);

        bool NorthOf(GeoCoordinate coordinate);

        bool WestOf(GeoCoordinate coordinate);

        bool EastOf(GeoCoordinate coordinate);
    }
}

namespace com.mivenia.family.businessobjects.location
{
    /// <summary>
    /// A rectangle on the earth; the same surface as the framework's geo range, on this library's
    /// GeoCoordinate.
    /// </summary>
    public interface IGeoRange
    {
        /// <summary>
        /// Edges inclusive.
        /// </summary>
        bool Contains(GeoCoordinate coordinate);

        bool SouthOf(GeoCoordinate coordinate);

        bool NorthOf(GeoCoordinate coordinate);

        bool WestOf(GeoCoordinate coordinate);

        bool EastOf(GeoCoordinate coordinate);
    }
}

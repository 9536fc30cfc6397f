using System.Collections.Generic;
using com.mivenia.family.businessobjects.interfaces;

namespace com.mivenia.family.businessobjects.location
{
    /// <summary>
    /// A place as events and addresses see it; NullLocation stands for a missing one.
    /// </summary>
    public interface ILocation : IImageProvider, INullable, IShortDisplay
    {
        IEnumerable<string> PhotoDescriptions { get; set; }
        string CustomName { get; set; }
        GeoCoordinate CenterCoordinate { get; }
        GeoRange Range { get; }
        string StreetHnr { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string State { get; set; }
        string Country { get; set; }
        string Short { get; }
        void AddComponent(LocationComponent locationComponent);
        void CopyGeocoded(Location geoCoded);
    }
}

/*
 * Declares what a place must offer the radius search: editable address parts and photo
 * descriptions, a center coordinate with a range, a short display text, and ways to add address
 * components or take over a geocoded result.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// A place as the radius search sees it; NullLocation stands for a missing one.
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
        /// <summary>
        /// Takes a concrete Location, the type IGeocoding.GetLocations returns, so a geocoding
        /// result can be passed in directly.
        /// </summary>
        void CopyGeocoded(Location geoCoded);
    }
}

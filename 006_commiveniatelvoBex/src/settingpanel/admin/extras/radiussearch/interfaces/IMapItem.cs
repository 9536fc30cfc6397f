/*
 * Describes one item shown on the map: an id, a title and display texts, a coordinate with string
 * forms of longitude and latitude, and a GeoRange. It also carries attached addresses and located
 * images, with operations to update its location and to jump to the item.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    public interface IMapItem
    {
        string Id { get; }

        string Title { get; }

        IEnumerable<LinkableContent> ExtraContent { get; }

        string DateLine { get; }
        string Variable { get; }
        string Icon { get; }

        GeoCoordinate Coordinate { get; }

        string LongitudeAsString { get; }

        string LatitudeAsString { get; }

        GeoRange Range { get; }

        IEnumerable<Location> Addresses { get; }

        IEnumerable<LocatedImage> LocatedImages { get; }

        LocatedImage LocatedImage(string id);

        string LifeLine { get; }

        void UpdateLocation(Location location);

        /// <summary>
        /// Returns a bool so a caller can test this before calling GotoItem.
        /// </summary>
        bool CanGotoItem();

        void GotoItem();
    }
}

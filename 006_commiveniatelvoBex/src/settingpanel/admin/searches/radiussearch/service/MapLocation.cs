/*
 * Presents a single stored location as a point-of-interest marker on the map. The display name
 * falls back from the custom name to the geocoded name and then to a fixed text. The marker
 * position prefers the location's precise coordinate over its center coordinate. UpdateLocation
 * hands the center of another location to the wrapped one as a precise coordinate, which is the
 * value Coordinate reads first. Each instance gets its own random id.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service
{
   public class MapLocation : IMapItem
   {
      public MapLocation(ILocationService locationService, Location location)
      {
         _id = Guid.NewGuid();

         _locationService = locationService;
         _location = location;
      }

      /// <summary>
      /// Empty strings count as missing, so an empty custom name falls through to the geocoded
      /// name, and an empty geocoded name falls through to "Unnamed".
      /// </summary>
      private string Name
      {
         get
         {
            if (!string.IsNullOrEmpty(_location.CustomName))
               return _location.CustomName;

            if (!string.IsNullOrEmpty(_location.GeocodedName))
               return _location.GeocodedName;

            return "Unnamed";
         }
      }
      /// <summary>
      /// Null when the location has neither a precise nor a center coordinate, which is why the
      /// coordinate string properties check for null.
      /// </summary>
      private GeoCoordinate MyCoordinate { get { return _location.PreciseCoordinate ?? _location.CenterCoordinate; } }

      public string Id { get { return _id.ToString(); } }
      public string Title { get { return String.Format("POI: {0}", Name); } }
      public IEnumerable<LinkableContent> ExtraContent { get { return new[] { LinkableContent.Plain("Geokoordinaten"), LinkableContent.Plain("Längengrad : " + LongitudeAsString), LinkableContent.Plain("Breitengrad: " + LatitudeAsString) }; } }
      public string DateLine { get { return "-"; } }
      /// <summary>
      /// Derived from the display name, not from the random id.
      /// </summary>
      public string Variable { get { return MapItem.ConvertForCoding(Name); } }
      public string Icon { get { return "imageLocation"; } }
      public GeoCoordinate Coordinate { get { return MyCoordinate; } }
      public string LongitudeAsString { get { return Coordinate == null ? String.Empty : Coordinate.LongitudeAsString; } }
      public string LatitudeAsString { get { return Coordinate == null ? String.Empty : Coordinate.LatitudeAsString; } }
      public GeoRange Range { get{ return null; }}
      public IEnumerable<Location> Addresses { get { return new List<Location>();}}
      public IEnumerable<LocatedImage> LocatedImages { get { return new List<LocatedImage>(); } }
      public LocatedImage LocatedImage(string id) { return null;}

      public string LifeLine { get { return String.Empty; } }
      public void UpdateLocation(Location location)
      {
         // Changes the wrapped Location object itself rather than a copy held by this marker.
         _location.AddPreciseCoordinate(location.CenterCoordinate);
      }

      public bool CanGotoItem()
      {
         // True whenever a location was supplied, although GotoItem itself does nothing.
         return _location != null;
      }

      public void GotoItem()
      {
      }

      public IEnumerable<IPerson> PersonsAffected { get { return new IPerson[0]; } }

      private readonly ILocationService _locationService;
      private readonly Location _location;
      private readonly Guid _id;
   }
}

/*
 * Wraps one Location as a point-of-interest map marker for the radius search, with a Guid id
 * created per instance. Its display name and coordinate are resolved from the wrapped Location on
 * every read, so changes to that Location, including those made through UpdateLocation, show up in
 * Title, Variable, Coordinate and the coordinate strings. The image, address and person lists are
 * returned empty and the range is null.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public class MapLocation : IMapItem
    {
        private readonly Guid _id;
        private readonly ILocationService _locationService;
        private readonly Location _location;
        
        public MapLocation(ILocationService locationService, Location location)
        {
            _id = Guid.NewGuid();
            _locationService = locationService;
            _location = location;            
        }
        /// <summary>
        /// Prefers the user-given name, then the geocoded one; a location with neither, or with
        /// both set to empty strings, shows as "Unnamed".
        /// </summary>
        private string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(_location.CustomName)) return _location.CustomName;
                if (!string.IsNullOrEmpty(_location.GeocodedName)) return _location.GeocodedName;
                return "Unnamed";
            }
        }
        /// <summary>
        /// A precise coordinate, once set, wins over the center coordinate; the result is null only
        /// when both are null, which makes the longitude and latitude strings empty.
        /// </summary>
        private GeoCoordinate MyCoordinate
        {
            get { return _location.PreciseCoordinate ?? _location.CenterCoordinate; }
        }

        public string Id
        {
            get { return _id.ToString(); }
        }
        public string Title
        {
            get { return String.Format("POI: {0}", Name); }
        }
        public IEnumerable<LinkableContent> ExtraContent
        {
            get
            {
                return
                    new[]
                        {
                            LinkableContent.Plain("Geokoordinaten"),
                            LinkableContent.Plain("Längengrad : " + LongitudeAsString),
                            LinkableContent.Plain("Breitengrad: " + LatitudeAsString)
                        };
            }
        }

        public string DateLine
        {
            get
            {
                return "-";
            }
        }
        /// <summary>
        /// Derived from Name rather than the Guid id, so it follows the same CustomName,
        /// GeocodedName, "Unnamed" fallback.
        /// </summary>
        public string Variable
        {
            get { return MapItem.ConvertForCoding(Name); }
        }
        public string Icon
        {
            get { return "imageLocation"; }
        }
        public GeoCoordinate Coordinate
        {
            get { return MyCoordinate; }
        }
        public string LongitudeAsString
        {
            get { return Coordinate == null ? string.Empty : Coordinate.LongitudeAsString; }
        }
        public string LatitudeAsString
        {
            get { return Coordinate == null ? string.Empty : Coordinate.LatitudeAsString; }
        }
        public GeoRange Range
        {
            get { return null; }
        }
 
        public IEnumerable<Location> Addresses
        {
            get { return new List<Location>(); }
        }
        public IEnumerable<LocatedImage> LocatedImages
        {
            get { return new List<LocatedImage>(); }
        }
        public LocatedImage LocatedImage(string id)
        {
            return null;
        }
        
        public string LifeLine
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Only the center coordinate of the passed location is used: it becomes the precise
        /// coordinate of the wrapped location and then takes precedence in MyCoordinate. Passing
        /// null throws a NullReferenceException.
        /// </summary>
        public void UpdateLocation(Location location)
        {
            _location.AddPreciseCoordinate(location.CenterCoordinate);
        }
        /// <summary>
        /// True whenever a location was passed to the constructor; GotoItem itself does nothing.
        /// </summary>
        public bool CanGotoItem()
        {
            return _location !=null;
        }
        public void GotoItem()
        {
        }
        public IEnumerable<IPerson> PersonsAffected
        {
            get { return new IPerson[0]; }
        }
    }
}

/*
 * Presents one Location as a map item: coordinate and range come from the location, and the extra
 * content lists its address elements. Members about images return empty results, and
 * UpdateLocation always throws, so the address position cannot be changed through this item. Each
 * instance gets its own Guid, so two wrappers of the same location have different Ids.
 */
using System;
using System.Collections.Generic;

using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
  public class MapAddress : IMapItem
  {
    private readonly Guid _id;
    private readonly Location _addressLocation;

    public MapAddress(Location addressLocation)
    {
      // A new Guid is drawn per instance and never derived from the location.
      _id = Guid.NewGuid();
      _addressLocation = addressLocation;
    }

    public string Id
    {
      get { return _id.ToString(); }
    }

    public string Title
    {
      get { return "Adresse"; }
    }

    public IEnumerable<LinkableContent> ExtraContent
    {
      get
      {
        // The list starts with a blank plain entry, followed by one entry for each address
        // element.
        var result = new List<LinkableContent>
        {
          LinkableContent.Plain(string.Empty)
        };
        foreach (string address in _addressLocation.Elements())
        {
          result.Add(LinkableContent.Plain(address));
        }
        return result;
      }
    }

    public string DateLine
    {
      get { return "keine Datumsangabe zur Adresse"; }
    }

    public string Variable
    {
      // Derived from the Guid-based Id, not from any location data.
      get { return MapItem.ConvertForCoding(Id); }
    }

    public string Icon
    {
      get { return "imageLocation"; }
    }

    public GeoCoordinate Coordinate
    {
      get { return _addressLocation.CenterCoordinate; }
    }

    public string LongitudeAsString
    {
      // Yields an empty string when the location has no center coordinate.
      get { return ReferenceEquals(Coordinate, null) ? string.Empty : Coordinate.LongitudeAsString; }
    }

    public string LatitudeAsString
    {
      get { return ReferenceEquals(Coordinate, null) ? string.Empty : Coordinate.LatitudeAsString; }
    }

    public GeoRange Range
    {
      get { return _addressLocation.Range; }
    }

    public IEnumerable<Location> Addresses
    {
      get
      {
        return new[] { _addressLocation };
      }
    }

    public IEnumerable<LocatedImage> LocatedImages
    {
      get
      {
        return new List<LocatedImage>();
      }
    }

    public LocatedImage LocatedImage(string id)
    {
      return null;
    }

    public string LifeLine
    {
      get { return string.Empty; }
    }

    public void UpdateLocation(Location location)
    {
      // Always throws an ApplicationException, whatever location is passed.
      throw new ApplicationException("Should not update position of Adress explicitely!");
    }

    public void GotoItem()
    {
    }

    public bool CanGotoItem()
    {
      return true;
    }
  }
}

/*
 * Presents one LocatedImage as a map item whose coordinate is the image's own. The title is built
 * from the image id, title and description. It has no range, addresses or extra content, and
 * CanGotoItem returns false. The public LocatedImage property and the explicitly implemented
 * IMapItem.LocatedImage method both return the same wrapped image.
 */
using System;
using System.Collections.Generic;
using System.Text;

using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
  public class MapImage : IMapItem
  {
    private readonly Guid _id;
    private readonly LocatedImage _image;

    public MapImage(LocatedImage image)
    {
      _id = Guid.NewGuid();
      _image = image;
    }

    public LocatedImage LocatedImage
    {
      get { return _image; }
    }

    public IEnumerable<LocatedImage> LocatedImages
    {
      get
      {
        return new[] { _image };
      }
    }

    /// <summary>
    /// Ignores id and always returns the wrapped image, since this item holds only one.
    /// </summary>
    LocatedImage IMapItem.LocatedImage(string id)
    {
      return _image;
    }

    public string LifeLine
    {
      get { return string.Empty; }
    }

    public string Id
    {
      get { return _id.ToString(); }
    }

    public string Title
    {
      get
      {
        // Empty parts are skipped along with their comma; an image with id 7, title "Tor" and no
        // description gives "Bild 7, Tor".
        var title = new StringBuilder("Bild ");
        title.Append(_image.Id);
        if (!string.IsNullOrEmpty(_image.Title))
        {
          title.Append(", ");
          title.Append(_image.Title);
        }
        if (!string.IsNullOrEmpty(_image.Description))
        {
          title.Append(", ");
          title.Append(_image.Description);
        }
        return title.ToString();
      }
    }

    public IEnumerable<LinkableContent> ExtraContent
    {
      get
      {
        return new LinkableContent[] { };
      }
    }

    public string DateLine
    {
      get { return string.Empty; }
    }

    public string Variable
    {
      // Unlike MapAddress, Variable here comes from the image id, not from the Guid-based Id.
      get { return MapItem.ConvertForCoding(_image.Id); }
    }

    public string Icon
    {
      get { return string.Format("image{0}", _image.Id); }
    }

    public GeoCoordinate Coordinate
    {
      get { return _image.Coordinate; }
    }

    public string LongitudeAsString
    {
      get { return ReferenceEquals(Coordinate, null) ? string.Empty : Coordinate.LongitudeAsString; }
    }

    public string LatitudeAsString
    {
      get { return ReferenceEquals(Coordinate, null) ? string.Empty : Coordinate.LatitudeAsString; }
    }

    public GeoRange Range
    {
      // Null rather than an empty range, so consumers of Range must handle null.
      get { return null; }
    }

    public IEnumerable<Location> Addresses
    {
      get { return new List<Location>(); }
    }

    /// <summary>
    /// Does nothing, so the image coordinate cannot be changed through this item.
    /// </summary>
    public void UpdateLocation(Location location)
    {
    }

    public bool CanGotoItem()
    {
      return false;
    }

    public void GotoItem()
    {
    }

    public IEnumerable<IPerson> PersonsAffected {
      get { return new List<IPerson>(); }
    }
  }
}

/*
 * Groups several located images that sit at nearly the same coordinate into one map marker and
 * exposes them through the map-item members the map service reads. The constructor copies the
 * initial images into an internal list, and Add appends more. The title, the per-image link lines
 * and the marker variable are rebuilt from that list on every read. Position and coordinate
 * strings come from the last image and the variable from the first, so the list must hold at least
 * one image before those members are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service
{
   public class MapImages : IMapItem
   {
      public MapImages(IEnumerable<LocatedImage> locatedImages)
      {
         // Each group gets its own random Guid, so its id does not depend on which images it
         // contains.
         _id = Guid.NewGuid();
         _locatedImages.AddRange(locatedImages);
      }

      public void Add(LocatedImage locatedImage)
      {
         _locatedImages.Add(locatedImage);
      }

      public string Id { get { return _id.ToString(); } }
      public string Title { get { return String.Format("{0} Bilder mit ähnlicher Koordinate", _locatedImages.Count); }  }
      /// <summary>
      /// Builds one link line per image, labelled with the image id. An image without a description
      /// gets a fixed placeholder text instead of an empty suffix.
      /// </summary>
      public IEnumerable<LinkableContent> ExtraContent { get { return _locatedImages.Select((i) => LinkableContent.Link(String.Format("Bild {0}", i.Id), String.Format(": {0}", String.IsNullOrEmpty(i.Description) ? "ohne Beschreibung" : i.Description))); } }
      public string DateLine { get { return String.Empty; } }
      public string Variable { get { return MapItem.ConvertForCoding(_locatedImages.First().Id); } }
      public string Icon { get { return "imageLocation"; } }
      public string LongitudeAsString { get { return Coordinate == null ? String.Empty : Coordinate.LongitudeAsString; } }
      public string LatitudeAsString { get { return Coordinate == null ? String.Empty : Coordinate.LatitudeAsString; } }
      /// <summary>
      /// Taken from the most recently added image, so adding an image can move the marker. Last
      /// throws on an empty list.
      /// </summary>
      public GeoCoordinate Coordinate { get { return _locatedImages.Last().Coordinate; } }
      public GeoRange Range { get { return null; } }
      public IEnumerable<Location> Addresses { get { return new List<Location>(); } }
      public IEnumerable<LocatedImage> LocatedImages { get { return _locatedImages; } }
      /// <summary>
      /// Builds the same label as ExtraContent, so the link text shown for an image can be passed
      /// back here to find it. Returns null when no label matches.
      /// </summary>
      public LocatedImage LocatedImage(string id) { return _locatedImages.FirstOrDefault((LocatedImage img) => String.Format("Bild {0}", img.Id) == id); }

      public string LifeLine { get { return String.Empty; } }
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

      public IEnumerable<IPerson> PersonsAffected { get { return new List<IPerson>(); } }

      private readonly Guid _id;
      private readonly List<LocatedImage> _locatedImages = new List<LocatedImage>();
   }
}

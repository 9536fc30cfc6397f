/*
 * Groups several LocatedImage entries into one map marker that satisfies IMapItem, with a fresh
 * Guid id made at construction. The list can grow through Add afterwards, and Title, ExtraContent,
 * Variable and Coordinate are computed from its current contents on each read. ExtraContent emits
 * one link per image whose text is "Bild" plus the image id, and LocatedImage(string) resolves
 * exactly that text back to the image, so the two formats must stay identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public class MapImages : IMapItem
    {
        private readonly Guid _id;
        private readonly List<LocatedImage> _locatedImages = new List<LocatedImage>();
        
        public MapImages(IEnumerable<LocatedImage> locatedImages)
        {
            _id = Guid.NewGuid();
            _locatedImages.AddRange(locatedImages);
        }
            
        public void Add(LocatedImage locatedImage)
        {
            _locatedImages.Add(locatedImage);
        }

        public string Id
        {
            get { return _id.ToString(); }
        }
        public string Title
        {
            // Counts the list at read time, so three images give "3 Bilder mit ähnlicher
            // Koordinate", and later Add calls change the title.
            get { return String.Format("{0} Bilder mit ähnlicher Koordinate", _locatedImages.Count); }
        }
        public IEnumerable<LinkableContent> ExtraContent
        {
            get
            {
                return 
                    _locatedImages.Select(
                        i => LinkableContent.Link(
                            string.Format("Bild {0}", i.Id),
                            String.Format(": {0}", String.IsNullOrEmpty(i.Description) ? "ohne Beschreibung" : i.Description)));    
            }
        }

        public string DateLine
        {
            get
            {
                return string.Empty;
            }
        }
        public string Variable
        {
            // Taken from the first image, while Coordinate below uses the last one; on an empty
            // list First() throws InvalidOperationException.
            get { return MapItem.ConvertForCoding(_locatedImages.First().Id); }
        }
        public string Icon
        {
            get { return "imageLocation"; }
        }
        public GeoCoordinate Coordinate
        {
            // Last() also throws on an empty list; when the images sit at slightly different
            // positions, the marker is placed at the most recently added one.
            get { return _locatedImages.Last().Coordinate; }
        }
        public string LongitudeAsString
        {
            get{ return Coordinate == null ? string.Empty : Coordinate.LongitudeAsString; }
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
            get { return _locatedImages; }
        }
        /// <summary>
        /// Expects the link text produced by ExtraContent, for example "Bild 7" for id 7, not the
        /// bare id; returns null when no image matches.
        /// </summary>
        public LocatedImage LocatedImage(string id)
        {
            return _locatedImages.FirstOrDefault(img => String.Format("Bild {0}", img.Id) == id);
        }

        public string LifeLine
        {
            get
            {
                return string.Empty;
            }
        }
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
        public IEnumerable<IPerson> PersonsAffected
        {
            get { return new List<IPerson>(); }
        }
    }
}

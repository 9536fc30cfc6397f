/*
 * Stands in for a missing location, so callers get harmless values instead of a null reference.
 * Every text property returns an empty string, and both photo lists return empty arrays.
 * Silhouette is NoLocation, and the setters and methods discard their input. CenterCoordinate and
 * Range return null, so callers must check IsNotNull, which is false here, before using them.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

// ReSharper disable once CheckNamespace
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location
{
    public class NullLocation : ILocation, IImageProvider, INullable, IShortDisplay
    {
        #region Implementation of IImageProvider

        /// <summary>
        /// A new empty array is returned on each read, and assignments are ignored.
        /// </summary>
        public IEnumerable<string> PhotoPathes { get { return new string[0]; } set { } }
        public IEnumerable<string> PhotoDescriptions { get { return new string[0]; } set { } }

        #endregion Implementation of IImageProvider

        public Silhouette Silhouette { get { return Silhouette.NoLocation; } }

        #region implementation of IShortDisplay

        public string ShortDisplay { get { return string.Empty; } }

        #endregion implementation of IShortDisplay

        #region implementation of INullable

        public bool IsNotNull { get { return false; } }

        #endregion implementation of INullable

        #region implementation of ILocation

        public string ImageTitle { get { return string.Empty; } }
        public string CustomName { get { return string.Empty; } set { } }
        /// <summary>
        /// Unlike the text properties, these return null, not an empty value.
        /// </summary>
        public GeoCoordinate CenterCoordinate { get { return null; } }
        public GeoRange Range { get { return null; } }
        public string StreetHnr { get { return string.Empty; } set { } }
        public string PostCode { get { return string.Empty; } set { } }
        public string City { get { return string.Empty; } set { } }
        public string State { get { return string.Empty; } set { } }
        public string Country { get { return string.Empty; } set { } }
        public string Short { get { return string.Empty; } }

        /// <summary>
        /// Does nothing, so components or geocoded data given to this location are lost.
        /// </summary>
        public void AddComponent(LocationComponent locationComponent)
        {
        }

        public void CopyGeocoded(Location geoCoded)
        {
        }

        #endregion implementation of ILocation
    }
}

/*
 * Null-object ILocation that stands in where no location exists. Each getter returns an empty
 * sequence, an empty string, null or a fixed marker value. Every setter and method ignores its
 * input, so nothing written to it is kept. IsNotNull returning false is how code tells it apart
 * from a real location.
 */
using System.Linq;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.location
{
    public class NullLocation : ILocation
    {
        #region ILocation Members

        public System.Collections.Generic.IEnumerable<string> PhotoPathes
        {
            get { return Enumerable.Empty<string>(); }
            // Assignments are discarded, and the getter keeps returning an empty sequence.
            set { }
        }

        public System.Collections.Generic.IEnumerable<string> PhotoDescriptions
        {
            get { return Enumerable.Empty<string>(); }
            set { }
        }

        public Silhouette Silhouette
        {
            // Fixed marker value telling displays that there is no location.
            get { return Silhouette.NoLocation; }
        }

        public string ImageTitle
        {
            get { return string.Empty; }
        }

        public string CustomName
        {
            get { return string.Empty; }
            set { }
        }

        public GeoCoordinate CenterCoordinate
        {
            // Unlike the string members, the coordinate and the range return null, so callers that
            // dereference them still need a check.
            get { return null; }
        }

        public GeoRange Range
        {
            get { return null; }
        }

        public string StreetHnr
        {
            get { return string.Empty; }
            set { }
        }

        public string PostCode
        {
            get { return string.Empty; }
            set { }
        }

        public string City
        {
            get { return string.Empty; }
            set { }
        }

        public string State
        {
            get { return string.Empty; }
            set { }
        }

        public string Country
        {
            get { return string.Empty; }
            set { }
        }

        public string Short
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The component is dropped; no state is kept.
        /// </summary>
        public void AddComponent(LocationComponent locationComponent)
        {
        }

        /// <summary>
        /// The geocoded Location is ignored and nothing is copied.
        /// </summary>
        public void CopyGeocoded(Location geoCoded)
        {
        }

        #endregion

        #region IShortDisplay Members

        public string ShortDisplay
        {
            get { return string.Empty; }
        }

        #endregion

        #region INullable Members

        public bool IsNotNull
        {
            get { return false; }
        }

        #endregion
    }
}

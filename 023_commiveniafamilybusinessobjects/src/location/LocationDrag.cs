/*
 * Supports drag and drop of locations. LocationToUrl packs a location Id behind a fixed prefix
 * into the file-drop list of a DataObject. On drop, DragDataToGuid takes the first file-drop
 * entry, checks the prefix, and UrlToGuid parses the remainder as a Guid.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using DataFormats = System.Windows.Forms.DataFormats;
using DataObject = System.Windows.Forms.DataObject;
using DragEventArgs = System.Windows.Forms.DragEventArgs;

namespace com.mivenia.family.businessobjects.location
{
    public static class LocationDrag
    {
        private const string LocationUrlPrefix = "http://www.mivenia.example/location/";

        public static DataObject LocationToUrl(ILocation location)
        {
            // The cast means only Location instances work here; any other ILocation throws
            // InvalidCastException.
            var urlArray = new StringCollection
                               {
                                   LocationUrlPrefix + ((Location)location).Id
                               };

            var d = new DataObject();
            d.SetFileDropList(urlArray);

            return d;
        }

        public static bool UrlWithLocation(string url)
        {
            return url.StartsWith(LocationUrlPrefix);
        }

        public static Guid DragDataToGuid(DragEventArgs e)
        {
            // Missing data, or data that is not a string array, becomes an empty array, so a drop
            // of unrelated content returns Guid.Empty instead of throwing.
            var strings = e.Data.GetData(DataFormats.FileDrop) as string[] ?? new string[0];
            var url     = strings.Length == 0 ? string.Empty : strings[0];

            if (string.IsNullOrEmpty(url) || !UrlWithLocation(url))
            {
                return Guid.Empty;
            }

            return UrlToGuid(url);
        }

        public static Guid UrlToGuid(string url)
        {
            // Everything after the prefix must parse as a Guid, otherwise the Guid constructor
            // throws FormatException. Called directly, this method does no prefix check.
            return new Guid(url.Substring(LocationUrlPrefix.Length));
        }
    }
}

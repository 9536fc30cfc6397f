/*
 * Moves a location through Windows Forms drag and drop as one URL in a file-drop list, made of a
 * fixed prefix and the location's Guid. UrlWithLocation and UrlToGuid read such a URL back.
 */
using System.Collections.Specialized;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {
    public static class LocationDrag {
        private const string LocationUrlPrefix = "http://www.maker.example/location/";

        /// <summary>
        /// The cast means only a Location works here; any other ILocation throws
        /// InvalidCastException.
        /// </summary>
        public static DataObject LocationToUrl(ILocation location) {
            var urls = new StringCollection {
                                                         LocationUrlPrefix + ((Location)location).Id
                                                 };
            var dataObject = new DataObject();
            dataObject.SetFileDropList(urls);
            return dataObject;
        }

        public static bool UrlWithLocation(string url) {
            return url.StartsWith(LocationUrlPrefix);
        }

        public static System.Guid DragDataToGuid(DragEventArgs e) {
            // Reads only the first dropped entry; missing drop data or an empty first entry gives
            // Guid.Empty.
            var urls = e.Data.GetData(DataFormats.FileDrop) as string[] ?? new string[0];
            var url = urls.Length == 0 ? string.Empty : urls[0];
            if(string.IsNullOrEmpty(url)) {
                return System.Guid.Empty;
            }
            return UrlToGuid(url);
        }

        public static System.Guid UrlToGuid(string url) {
            // Expects the prefix, as UrlWithLocation checks; the remainder must parse as a Guid or
            // the constructor throws.
            return new System.Guid(url.Substring(LocationUrlPrefix.Length));
        }
    }
}

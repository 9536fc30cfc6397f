using System.Collections.Generic;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Object that can be shown with photos, or with a silhouette when it has none.
    /// </summary>
    public interface IImageProvider : INullable
    {
        Silhouette Silhouette { get; }
        string ImageTitle { get; }
        IEnumerable<string> PhotoPathes { get; set; }
    }
}

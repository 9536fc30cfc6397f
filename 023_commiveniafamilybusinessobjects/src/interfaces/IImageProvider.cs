using System.Collections.Generic;
using com.mivenia.family.businessobjects.enumerations;

namespace com.mivenia.family.businessobjects.interfaces
{
    /// <summary>
    /// Business object that can be shown with photos, or with a silhouette when it has none.
    /// </summary>
    public interface IImageProvider
    {
        Silhouette Silhouette { get; }
        string ImageTitle { get; }
        IEnumerable<string> PhotoPathes { get; set; }
    }
}

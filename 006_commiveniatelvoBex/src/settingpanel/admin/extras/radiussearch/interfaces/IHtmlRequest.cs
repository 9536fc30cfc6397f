using com.mivenia.framework.common.streams;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Writes the map page of the map items as HTML.
    /// </summary>
    internal interface IHtmlRequest
    {
        int NumberOfItems { get; }

        void ToHtml(ITextStream stream);
    }
}

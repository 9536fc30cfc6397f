using System.Collections.Generic;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Geocoding over a web service: the caller sends the request text, hands the XML reply in and
    /// reads the locations found.
    /// </summary>
    internal interface IGeocoding
    {
        void SetXmlResponse(string xmlResponse);

        IList<Location> GetLocations();
    }
}

using System.Collections.Generic;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Forward geocoding: turns an address into coordinate requests, tried in the given order.
    /// </summary>
    internal interface IForwardGeocoding : IGeocoding
    {
        IEnumerable<string> CreateRequests(Location location);
    }
}

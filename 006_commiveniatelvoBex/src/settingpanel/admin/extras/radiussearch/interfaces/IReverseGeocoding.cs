/*
 * Extends IGeocoding with a request string built from a GeoCoordinate, and is visible only inside
 * this assembly.
 */
using com.mivenia.framework.common.geo;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    internal interface IReverseGeocoding : IGeocoding
    {
        string CreateRequest(GeoCoordinate coordinate);
    }
}

/*
 * Read-only view of a Location for display. Each address field falls back to the matching geocoded
 * component when the user value is null or empty. The location is read on every access, so later
 * changes show through.
 */
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {

    public class LocationDisplay {
        private readonly Location _location;

        public LocationDisplay(Location location) {
            _location = location;
        }

        public Location Location {
            get {
                return _location;
            }
        }

        public string Name {
            get {
                return _location.Name;
            }
        }

        public string CustomName {
            get {
                return _location.CustomName;
            }
        }

        public string StreetHnr {
            get {
                // Falls back to Place, which joins the place name with route and house number,
                // e.g. "Station, Main St 5", rather than to the route-only StreetHnr.
                return _location.StreetHnr.NullIfEmpty() ?? _location.Place();
            }
        }

        public string PostCode {
            get {
                return _location.PostCode.NullIfEmpty() ?? _location.PostalCode();
            }
        }

        public string City {
            get {
                return _location.City.NullIfEmpty() ?? _location.Locality();
            }
        }

        public string State {
            get {
                return _location.State.NullIfEmpty() ?? _location.AdminZone1();
            }
        }

        public string Country {
            get {
                // Static call syntax is needed here: the instance property Country would win
                // over the LocationHelper extension, so it is called in this form.
                return _location.Country.NullIfEmpty() ?? LocationHelper.Country(_location);
            }
        }

        public GeoCoordinate CenterCoordinate {
            get {
                return _location.CenterCoordinate;
            }
        }
    }
}

/*
 * Wraps a Location for display. Names and the center come straight from the location. For each
 * address part it returns the location's stored value, or, when StringHelper.NullIfEmpty yields
 * null for it, the value LocationHelper derives from the location's components.
 */
using System;
using com.mivenia.family.businessobjects.common;

namespace com.mivenia.family.businessobjects.location {
    public class LocationDisplay {
        private readonly Location _location;

        public LocationDisplay( Location location ) {
            _location = location;
        }

        public Location Location {
            get { return _location; }
        }

        public String Name {
            get { return _location.Name; }
        }

        public String CustomName {
            get { return _location.CustomName; }
        }

        /// <summary>
        /// The fallback is LocationHelper.Place, which puts the place name before street and house
        /// number, rather than LocationHelper.StreetHnr.
        /// </summary>
        public String StreetHnr {
            get { return  StringHelper.NullIfEmpty(_location.StreetHnr) ?? LocationHelper.Place(_location); }
        }

        public String PostCode {
            get { return  StringHelper.NullIfEmpty(_location.PostCode) ?? LocationHelper.PostalCode(_location); }
        }

        public String City {
            get { return StringHelper.NullIfEmpty(_location.City) ?? LocationHelper.Locality(_location); }
        }

        public String State {
            get { return StringHelper.NullIfEmpty(_location.State) ?? LocationHelper.AdminZone1(_location); }
        }

        public String Country {
            get { return StringHelper.NullIfEmpty(_location.Country) ?? LocationHelper.Country(_location); }
        }

        public GeoCoordinate CenterCoordinate {
            get { return _location.CenterCoordinate; }
        }
    }
}

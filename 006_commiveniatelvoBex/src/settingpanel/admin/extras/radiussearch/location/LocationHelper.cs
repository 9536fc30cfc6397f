/*
 * Extension methods that read a Location's geocoder components by granularity and build display
 * strings from them, plus the hierarchical path used for CustomPath. Each lookup scans
 * LocationComponents in order, and the first match wins. HierarchicalPath walks up ParentLocation
 * collecting custom names, then CorrectCustomPath may drop one street name that also appears with
 * a house number.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {
    public static class LocationHelper {

        /// <summary>
        /// Returns an empty string rather than null when no component has the granularity.
        /// </summary>
        private static string ComponentOfGranularity(this Location location, Granularity granularity) {
            foreach(var component in location.LocationComponents) {
                if(component.Granularity != granularity) {
                    continue;
                }
                return component.Name;
            }
            return string.Empty;
        }

        public static string StreetHnr(this Location location) {
            // E.g. route "Main St" and number "5" give "Main St 5". Without a route the place name
            // is used and any house number is ignored.
            var route = ComponentOfGranularity(location, Granularity.Route);
            if(string.IsNullOrEmpty(route)) {
                return ComponentOfGranularity(location, Granularity.Place);
            }
            var housenumber = ComponentOfGranularity(location, Granularity.Housenumber);
            return string.IsNullOrEmpty(housenumber) ? route : string.Format(@"{0} {1}", route, housenumber);
        }

        public static string Place(this Location location) {
            // E.g. place "Station", route "Main St" and number "5" give "Station, Main St 5"; with
            // no place name only the street part is returned.
            var placeName = ComponentOfGranularity(location, Granularity.Place);
            var route = ComponentOfGranularity(location, Granularity.Route);
            var housenumber = ComponentOfGranularity(location, Granularity.Housenumber);
            var streetHnr = string.IsNullOrEmpty(housenumber) ? route : string.Format(@"{0} {1}", route, housenumber);
            return string.IsNullOrEmpty(placeName)
                            ? streetHnr
                            : string.IsNullOrEmpty(streetHnr) ? placeName : string.Format(@"{0}, {1}", placeName, streetHnr);
        }

        public static string PostalCode(this Location location) {
            return ComponentOfGranularity(location, Granularity.PostalCode);
        }

        public static string Locality(this Location location) {
            return ComponentOfGranularity(location, Granularity.Locality);
        }

        public static string AdminZone1(this Location location) {
            return ComponentOfGranularity(location, Granularity.Admin1);
        }

        public static string Country(this Location location) {
            return ComponentOfGranularity(location, Granularity.Country);
        }

        public static string HierarchicalPath(this Location location) {

            var locations = new List<string>();
            // Child first: the chain "Main St 5" -> "Main St" -> "Town" collects all three, and
            // after correction the result is "Main St 5,Town".
            for( ; location != null; location = location.ParentLocation ) {
                locations.Add( location.CustomName );
            }

            CorrectCustomPath( ref locations );

            return string.Join( "," , locations.ToArray() );
        }

        internal static bool IsHouseNumber(string number) {
            // "12" and "12a" pass. "12ab" passes this pattern, but TryParse then gets "12ab" and
            // fails, so only zero or one trailing letter counts. Values beyond Int32 also fail.
            if(!Regex.IsMatch(number,@"^\d+[A-Za-z]*$")) {
                return false;
            }

            int myInt;
            return Int32.TryParse( (Regex.IsMatch(number,@"^\d+[A-Za-z]$") ? number.Substring(0,number.Length-1) : number) , out myInt );
        }

        /// <summary>
        /// Handles only the first entry whose last space-separated token is a house number. It
        /// removes the first exact match of the rest of that entry, trimmed, from the list; with no
        /// such entry the list is unchanged.
        /// </summary>
        internal static void CorrectCustomPath(ref List<string> lstLocations) {
            var removeItem = new List<string>();
            foreach(string location in lstLocations) {
                var spaceSplit = location.Split(new char[] { ' ' } );
                if(spaceSplit.Length > 1) {
                    var lastElem = spaceSplit[spaceSplit.Length - 1];
                    if(IsHouseNumber(lastElem)) {
                        var streetName = location.Substring(0,location.Length - lastElem.Length);
                        removeItem.Add(streetName.Trim());
                        break;
                    }
                }
            }
            foreach(var item in removeItem) {
                lstLocations.Remove(item);
            }
        }
    }
}

/*
 * Turns Google Geocoding XML responses into Location objects, for use by the forward and reverse
 * geocoding classes. Success reads the response status, Results picks the result nodes, and
 * GetLocation builds one Location per result node. GetLocation reads the result's type list
 * through ResultTypes and ToGranularity and its named parts through GetLocationComponents. It then
 * adds either a precise point or an approximated area, taken from the bounds or from the single
 * location point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service {
    internal static class GoogleMapCommon {
        /// <summary>
        /// True only when a GeocodeResponse/status node exists and its text is "ok" in any letter
        /// case; a response with no status node counts as failed.
        /// </summary>
        public static bool Success(this XmlDocument document) {
            var rootNode = document.SelectSingleNode("//GeocodeResponse/status");
            return rootNode != null && rootNode.InnerText.Equals("ok", StringComparison.InvariantCultureIgnoreCase);
        }

        public static XmlNodeList Results(this XmlDocument document) {
            return document.SelectNodes("//GeocodeResponse/result");
        }

        /// <summary>
        /// Returns null when none of the result's type strings maps to a known granularity.
        /// Otherwise it builds a Location from the formatted address, adds each recognised address
        /// component, and then adds coordinates.
        /// </summary>
        public static Location GetLocation(this XmlNode xmlResultNode) {
            // FirstOrDefault picks the first type that maps to a known granularity, so the test
            // fails only when no type maps. For types "political","locality", it finds Locality
            // and goes on. When nothing matches, ToGranularity gets null, falls to the default
            // case and returns Unknown.
            if (xmlResultNode.ResultTypes().FirstOrDefault(n => n.ToGranularity() != Granularity.Unknown)
                .ToGranularity() == Granularity.Unknown) return null;

            var formattedAddressNode = xmlResultNode.SelectSingleNode(".//formatted_address");
            // A result without formatted_address still produces a Location, built from an empty
            // address text.
            var location = Location.FromGeocoder(formattedAddressNode != null ? formattedAddressNode.InnerText : "");

            foreach (var component in xmlResultNode.GetLocationComponents()) {
                location.AddComponent(component);
            }

            var boundsNode = xmlResultNode.SelectSingleNode(".//geometry/bounds");
            if (boundsNode != null) {
                var range = boundsNode.GetRange();
                if (range != null) {
                    // Bounds narrower than 10 m collapse to their center as a precise point. For
                    // example, a 4 m extension gives AddPreciseCoordinate, while a 300 m one is
                    // kept as an approximated range. Bounds missing any corner value add no
                    // coordinates at all.
                    if (range.Extension < Distance.FromMeters(10)) {
                        location.AddPreciseCoordinate(range.Center());
                    } else {
                        location.AddApproximatedRange(range);
                    }
                }
            } else {
                // Used only when there are no bounds; both lat and lng must be present, or the
                // location gets no coordinates.
                var latitudeNode = xmlResultNode.SelectSingleNode(".//geometry/location/lat");
                var longitudeNode = xmlResultNode.SelectSingleNode(".//geometry/location/lng");
                if (latitudeNode != null && longitudeNode != null) {
                    location.AddPreciseCoordinate(GeoCoordinate.FromStrings(latitudeNode.InnerText, longitudeNode.InnerText));
                }
            }
            return location;
        }

        /// <summary>
        /// The path ".//type" matches descendants, so type elements inside address_component
        /// children are collected along with the result's own types.
        /// </summary>
        private static IEnumerable<string> ResultTypes(this XmlNode xmlResultNode) {
            var types = new List<string>();
            var typesNodes = xmlResultNode.SelectNodes(".//type");
            if (typesNodes != null) {
                foreach (XmlNode t in typesNodes) {
                    types.Add(t.InnerText);
                }
            }
            return types;
        }

        /// <summary>
        /// Maps a Google type string to a Granularity; any unlisted string, and null, gives
        /// Unknown, which callers treat as "skip".
        /// </summary>
        private static Granularity ToGranularity(this String type) {
            switch (type) {
                case "street_number":
                    return Granularity.Housenumber;
                case "street_address":
                case "premise":
                case "establishment":
                case "point_of_interest":
                    return Granularity.Place;
                case "route":
                    return Granularity.Route;
                case "postal_code":
                    return Granularity.PostalCode;
                case "sublocality_level_1":
                    return Granularity.Sublocality1;
                case "sublocality_level_2":
                    return Granularity.Sublocality2;
                case "locality":
                    return Granularity.Locality;
                case "administrative_area_level_5":
                    return Granularity.Admin5;
                case "administrative_area_level_4":
                    return Granularity.Admin4;
                case "administrative_area_level_3":
                    return Granularity.Admin3;
                case "administrative_area_level_2":
                    return Granularity.Admin2;
                case "administrative_area_level_1":
                    return Granularity.Admin1;
                case "country":
                    return Granularity.Country;
                default:
                    return Granularity.Unknown;
            }
        }

        /// <summary>
        /// Yields lazily, skipping any component that GetLocationComponent rejects, so the count
        /// can be lower than the number of address_component nodes.
        /// </summary>
        private static IEnumerable<LocationComponent> GetLocationComponents(this XmlNode xmlResultNode) {
            var componentNodes = xmlResultNode.SelectNodes(".//address_component");
            if (componentNodes == null) yield break;

            foreach (System.Xml.XmlNode c in componentNodes) {
                var component = c.GetLocationComponent();
                if (component == null) continue;
                yield return component;
            }

        }

        /// <summary>
        /// Only the first type element decides the granularity. A component whose first type is
        /// unlisted is dropped even if a later type is listed, and a component without long_name is
        /// dropped too.
        /// </summary>
        private static LocationComponent GetLocationComponent(this XmlNode componentNode) {
            var nodeType = componentNode.SelectSingleNode(".//type");
            if (nodeType == null) return null;
            var type = nodeType.InnerText.ToGranularity();
            if (type == Granularity.Unknown) return null;

            var nameNode = componentNode.SelectSingleNode(".//long_name");
            if (nameNode == null) return null;

            return new LocationComponent(type, nameNode.InnerText);
        }

        /// <summary>
        /// Needs all four corner values; a missing one makes the whole range null, so GetLocation
        /// adds no coordinates for that result.
        /// </summary>
        private static GeoRange GetRange(this XmlNode boundsNode) {
            var southwestNodeLat = boundsNode.SelectSingleNode(".//southwest/lat");
            if (southwestNodeLat == null) return null;
            var southwestNodeLon = boundsNode.SelectSingleNode(".//southwest/lng");
            if (southwestNodeLon == null) return null;

            var northeastNodeLat = boundsNode.SelectSingleNode(".//northeast/lat");
            if (northeastNodeLat == null) return null;
            var northeastNodeLon = boundsNode.SelectSingleNode(".//northeast/lng");
            if (northeastNodeLon == null) return null;

            return new GeoRange(GeoCoordinate.FromStrings(southwestNodeLat.InnerText, southwestNodeLon.InnerText), GeoCoordinate.FromStrings(northeastNodeLat.InnerText, northeastNodeLon.InnerText));

        }
    }
}

/*
 * Extension methods read geocoding responses in XML and turn each result element into a Location.
 * Success and Results work on the whole document. GetLocation works on one result node and uses
 * the private helpers: ResultTypes and ToGranularity decide whether the result has any known type,
 * GetLocationComponents and GetLocationComponent add the named address parts, and GetRange or the
 * plain location point supplies the coordinates. The forward and reverse geocoding classes call
 * Success, then Results, then GetLocation on a document loaded by SetXmlResponse, and the URL
 * builders use BaseAddress as their prefix.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Helferleins für die Arbeit mit XML in Zusammenhang mit Google geo coding.
    /// </summary>
    internal static class GoogleMapCommon
    {
        /// <summary>
        /// Basisadresse der Google-Maps-Dienste (Geokodierung, Street View, Karten); in der
        /// Anwendungskonfiguration umstellbar (appSettings "GoogleMapsBaseAddress"), z.B. auf einen
        /// Ersatzdienst auf diesem Rechner.
        /// </summary>
        internal static string BaseAddress
        {
            // The ?? fallback applies only when the key is absent; a key set to an empty string
            // gives an empty base address, so the built URLs start directly with the path.
            get { return ConfigurationManager.AppSettings["GoogleMapsBaseAddress"] ?? "https://maps.googleapis.com"; }
        }

        #region Allgemeines

        /// <summary>
        /// Abfrage darüber, ob eine Anfrage positiv beantwortet wurde.
        /// </summary>
        /// <param name="document">Antwort.</param>
        /// <returns>Aussage darüber, ob die Antwort positiv ist.</returns>
        public static bool Success(this XmlDocument document)
        {
            // The leading // finds the status element at any depth. A document without it counts
            // as failed, and case is ignored, so "OK" and "ok" both succeed. Calling this on a
            // null document throws, so SetXmlResponse must run before Success.
            var statusNode = document.SelectSingleNode("//GeocodeResponse/status");
            return statusNode != null && statusNode.InnerText.Equals("ok", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Abfrage der Liste der Antwortwerte.
        /// </summary>
        /// <param name="document">Antwort.</param>
        /// <returns>Werte der Antwort.</returns>
        public static XmlNodeList Results(this XmlDocument document)
        {
            // Returns the result elements in document order; when there are none, the list is
            // empty and GetLocations returns no locations.
            return document.SelectNodes("//GeocodeResponse/result");
        }

        #endregion

        #region Hilfen zur Konvertierung von Geoinformationen

        /// <summary>
        /// Umsetzen der Informationen in einem Komponenten-Element in Ortspunkt.
        /// </summary>
        /// <param name="xmlResultNode">Lokationsoption.</param>
        /// <returns>Geoposition.</returns>
        public static Location GetLocation(this XmlNode xmlResultNode)
        {
            // prüfen, ob geeignete Darstellung gefunden.
            if (xmlResultNode.ResultTypes().FirstOrDefault(n => n.ToGranularity() != Granularity.Unknown).ToGranularity() ==
                Granularity.Unknown)
                return null;

            // Formatierter Adresstext
            var pathNode = xmlResultNode.SelectSingleNode(".//formatted_address");
            // Erstellen einer zugehörigen Lokation
            var foundLocation = Location.FromGeocoder(pathNode == null ? "" : pathNode.InnerText);

            // Ergänzen der Eigenschaften
            foreach (var cmp in xmlResultNode.GetLocationComponents())
                foundLocation.AddComponent(cmp);

            // Berücksichtigen der Angabe zum Gebiet
            var boundsNode = xmlResultNode.SelectSingleNode(".//geometry/bounds");
            if (boundsNode != null)
            {
                // Knoten zur Bestimmung des Bereichs verfügbar
                var range = boundsNode.GetRange();
                // GetRange yields null when any corner value is missing, and then no coordinate is
                // added, because the lat/lng fallback runs only when the bounds element is absent.
                // A box with an extension of 5 m counts as a precise point at its center; one of
                // 200 m is kept as an approximated range.
                if (range != null)
                {
                    // Wenn Bereich ohne größere Ausdehnung genannt wird, gilt dieser als genau bestimmt
                    // andernfalls wird die Randangabe berücksichtigt.
                    if (range.Extension < Distance.FromMeters(10))
                        foundLocation.AddPreciseCoordinate(range.Center());
                    else
                        foundLocation.AddApproximatedRange(range);
                }
            }
            else
            {
                // Angabe zu Gebiet fehlt, Fallback double coordinate
                var latNode = xmlResultNode.SelectSingleNode(".//geometry/location/lat");
                var lngNode = xmlResultNode.SelectSingleNode(".//geometry/location/lng");
                // Both values are needed. If either is missing, the location is still returned,
                // but without coordinates.
                if (latNode != null && lngNode != null)
                    foundLocation.AddPreciseCoordinate(GeoCoordinate.FromStrings(latNode.InnerText, lngNode.InnerText));
            }

            // Rückgabe gefundener Lokation
            return foundLocation;
        }

        /// <summary>
        /// Because .//type descends, this collects the types of the result itself and of every
        /// address component. GetLocation therefore accepts a result whose own types are all
        /// unknown, as long as one component type maps.
        /// </summary>
        private static IEnumerable<string> ResultTypes(this XmlNode xmlResultNode)
        {
            var types = new List<string>();
            var typeNodes = xmlResultNode.SelectNodes(".//type");
            if (typeNodes != null)
                foreach (XmlNode typeNode in typeNodes)
                    types.Add(typeNode.InnerText);
            return types;
        }

        /// <summary>
        /// Matches are exact and case-sensitive. Null falls to the default branch, and GetLocation
        /// relies on this when FirstOrDefault finds no mapped type and returns null.
        /// </summary>
        private static Granularity ToGranularity(this string type)
        {
            switch (type)
            {
                case "street_number":
                    return Granularity.Housenumber;
                // Four different type names collapse into Place, so the components cannot tell
                // them apart.
                case "establishment":
                case "street_address":
                case "premise":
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
        /// Evaluated lazily by the foreach in GetLocation; components that cannot be converted are
        /// skipped silently.
        /// </summary>
        private static IEnumerable<LocationComponent> GetLocationComponents(this XmlNode xmlResultNode)
        {
            var componentNodes = xmlResultNode.SelectNodes(".//address_component");
            if (componentNodes != null)
                foreach (XmlNode componentNode in componentNodes)
                {
                    var component = componentNode.GetLocationComponent();
                    if (component != null) 
                        yield return component;
                }
        }

        private static LocationComponent GetLocationComponent(this XmlNode componentNode)
        {
            // type erforderlich
            var typeNode = componentNode.SelectSingleNode(".//type");
            if (typeNode == null) return null;

            // Granularität aus geeignetem Typ
            var granularity = typeNode.InnerText.ToGranularity();
            // SelectSingleNode returns only the first type element, so a component is dropped when
            // its first type is unmapped, even if a later type would map.
            if (granularity == Granularity.Unknown) return null;

            // Name erforderlich
            var nameNode = componentNode.SelectSingleNode(".//long_name");
            // The long name is used; a component without one is skipped.
            if (nameNode == null) return null;

            return new LocationComponent(granularity, nameNode.InnerText);
        }

        /// <summary>
        /// All four corner values are required, and the first missing one ends the method with
        /// null. Their text is parsed by GeoCoordinate.FromStrings.
        /// </summary>
        private static GeoRange GetRange(this XmlNode boundsNode)
        {
            var southWestLatNode = boundsNode.SelectSingleNode(".//southwest/lat");
            if (southWestLatNode == null) return null;

            var southWestLngNode = boundsNode.SelectSingleNode(".//southwest/lng");
            if (southWestLngNode == null) return null;

            var northEastLatNode = boundsNode.SelectSingleNode(".//northeast/lat");
            if (northEastLatNode == null) return null;

            var northEastLngNode = boundsNode.SelectSingleNode(".//northeast/lng");
            if (northEastLngNode == null) return null;

            return new GeoRange(
                GeoCoordinate.FromStrings(southWestLatNode.InnerText, southWestLngNode.InnerText),
                GeoCoordinate.FromStrings(northEastLatNode.InnerText, northEastLngNode.InnerText));
        }

        #endregion
    }
}

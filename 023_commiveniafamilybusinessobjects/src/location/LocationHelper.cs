/*
 * Extension methods that read address parts from a Location's components by granularity and build
 * a comma-joined path up its parent chain. Each lookup takes the first component of the requested
 * granularity. The path builder drops a bare street name when another entry holds the same street
 * with a house number.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace com.mivenia.family.businessobjects.location {
    public static class LocationHelper {
        /// <summary>
        /// Returns the name of the first matching component in list order, or an empty string when
        /// none matches, so callers test the result with IsNullOrEmpty.
        /// </summary>
        private static String ComponentOfGranularity( this Location location, Granularity granularity ) {
            foreach (LocationComponent lc in location.LocationComponents) {
                if (lc.Granularity == granularity)
                    return lc.Name;
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns route plus house number when a route exists, the route alone when there is no
        /// number, and otherwise the Place component.
        /// </summary>
        public static String StreetHnr( this Location location ) {
            string street = location.ComponentOfGranularity( Granularity.Route );
            if (!string.IsNullOrEmpty( street )) {
                string hnr = location.ComponentOfGranularity( Granularity.Housenumber );
                return String.IsNullOrEmpty( hnr ) ? street : String.Format( "{0} {1}", street, hnr );
            }
            return location.ComponentOfGranularity( Granularity.Place );
        }

        /// <summary>
        /// Joins the parts as "place, street hnr": place "Town Hall", route "Main St" and number
        /// "5" give "Town Hall, Main St 5". Without a place it returns only the street part.
        /// </summary>
        public static String Place( this Location location ) {
            string place = location.ComponentOfGranularity( Granularity.Place );
            string street = location.ComponentOfGranularity( Granularity.Route );
            string hnr = location.ComponentOfGranularity( Granularity.Housenumber );
            var streetAndHnr = string.IsNullOrEmpty( hnr ) ? street : String.Format( "{0} {1}", street, hnr );
            if (!string.IsNullOrEmpty( place )) {
                return string.IsNullOrEmpty( streetAndHnr ) ? place : String.Format( "{0}, {1}", place, streetAndHnr );
            }
            return streetAndHnr;
        }

        public static String PostalCode( this Location location ) {
            return location.ComponentOfGranularity( Granularity.PostalCode );
        }

        public static String Locality( this Location location ) {
            return location.ComponentOfGranularity( Granularity.Locality );
        }

        public static String AdminZone1( this Location location ) {
            return location.ComponentOfGranularity( Granularity.Admin1 );
        }

        public static String Country( this Location location ) {
            return location.ComponentOfGranularity( Granularity.Country );
        }

        /// <summary>
        /// Collects CustomName from this location up through each ParentLocation, leaf first, and
        /// joins the entries with commas and no spaces after CorrectCustomPath.
        /// </summary>
        public static String HierarchicalPath( this Location location ) {
            var lstPath = new List<String>();
            Location loc = location;
            while (loc != null) {
                lstPath.Add( loc.CustomName );
                loc = loc.ParentLocation;
            }
            CorrectCustomPath( ref lstPath );
            return String.Join( ",", lstPath.ToArray() );
        }

        /// <summary>
        /// Accepts digits followed by optional letters, cutting one trailing letter before parsing.
        /// So "12" and "12a" pass, while "12ab" or a number too large for Int32 fails TryParse.
        /// </summary>
        internal static Boolean IsHouseNumber( string number ) {
            if (Regex.IsMatch( number, @"^\d+[A-Za-z]*$" )) {
                int iNumber;
                string number1 = Regex.IsMatch( number, @"^\d+[A-Za-z]$" )
                                     ? number.Substring( 0, number.Length - 1 )
                                     : number;

                if (Int32.TryParse( number1, out iNumber )) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first entry whose last space-separated word is a house number, such as "Main
        /// St 5", and removes the first entry equal to the part before it, "Main St". So ["Main St
        /// 5", "Main St", "Town"] becomes ["Main St 5", "Town"]. Entries must not be null, since
        /// each one is split.
        /// </summary>
        internal static void CorrectCustomPath( ref List<String> lstLocations ) {
            //Prüfen ob der erste Name eine Hausnummer enthält. Das passiert falls im neuen FS keine Hausnummer gespeichert wurde

            List<String> lstRemove = new List<String>();
            foreach (String loc in lstLocations) {
                string[] strSplit = loc.Split( new[] {' '} );
                if (strSplit.Length > 1) {
                    string lastSplitValue = strSplit[strSplit.Length - 1];
                    if (IsHouseNumber( Convert.ToString( lastSplitValue ) )) {
                        string newValue = loc.Substring( 0, loc.Length - lastSplitValue.Length );
                        lstRemove.Add( newValue.Trim() );
                        break;
                    }
                }
            }
            foreach (String s in lstRemove) {
                lstLocations.Remove( s );
            }
        }
    }
}

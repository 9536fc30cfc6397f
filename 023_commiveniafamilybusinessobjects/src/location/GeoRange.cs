/*
 * Describes a latitude/longitude box by its south-west and north-east corners and answers
 * containment, center and size questions about it. The four side tests compare plain degree
 * values, and Contains combines all of them. Extension measures the corner-to-corner great-circle
 * distance, and GoogleMapsZoom derives a zoom level from it. For serialization the corners travel
 * as two named child nodes, recreated empty through CreateFor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.location {
    public class GeoRange : SerializableObject, IGeoRange
    {
        private GeoCoordinate _southWest;
        private GeoCoordinate _northEast;

        [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int" )]
        public GeoCoordinate SouthWest {
            get {
                return _southWest;
            }
        }

        [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int" )]
        public GeoCoordinate NorthEast {
            get {
                return _northEast;
            }
        }

        /// <summary>
        /// Diagonal length from SouthWest to NorthEast; both corners must be set, which the
        /// parameterless constructor does not do.
        /// </summary>
        public Distance Extension {
            get {
                return Distance.FromMeters(_southWest.DistanceInMeter(_northEast));
            }
        }

        /// <summary>
        /// Starts at level 18 for up to 400 m and drops one level per doubling, with level 0 as the
        /// floor. For example, 1000 m exceeds 400 and 800, giving 16. Extension, and with it the
        /// distance calculation, is recomputed on every loop test.
        /// </summary>
        public Int32 GoogleMapsZoom {
            [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
            get {
                var step = 400.0;
                var level = 18;
                while ((Extension.Meters > step) && (level > 0)) {
                    level--;
                    step *= 2;
                }

                return level;
            }
        }

        /// <summary>
        /// Inclusive on all four edges, because each side test uses a strict comparison. Longitudes
        /// are compared as plain numbers, so this assumes SouthWest.Longitude is not greater than
        /// NorthEast.Longitude.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames" )]
        public Boolean Contains( GeoCoordinate coordinate ) {
            return (!NorthOf( coordinate ) && !SouthOf( coordinate ) &&
                    !EastOf( coordinate ) && !WestOf( coordinate ));
        }

        /// <summary>
        /// True when the range lies south of the coordinate, meaning the coordinate is north of the
        /// north edge; the other three tests read the same way from the range's side.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames" )]
        public Boolean SouthOf( GeoCoordinate coordinate ) {
            return (coordinate.Latitude > _northEast.Latitude);
        }

        [SuppressMessage( "Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames" )]
        public Boolean NorthOf( GeoCoordinate coordinate ) {
            return (coordinate.Latitude < _southWest.Latitude);
        }

        [SuppressMessage( "Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames" )]
        public Boolean WestOf( GeoCoordinate coordinate ) {
            return (coordinate.Longitude > _northEast.Longitude);
        }

        [SuppressMessage( "Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames" )]
        public Boolean EastOf( GeoCoordinate coordinate ) {
            return (coordinate.Longitude < _southWest.Longitude);
        }

        /// <summary>
        /// Arithmetic mean of the corner degrees, built through FromDoubles, so the center has no
        /// altitude.
        /// </summary>
        public GeoCoordinate Center() {
            double lat = (_southWest.Latitude + _northEast.Latitude)/2.0;
            double lon = (_southWest.Longitude + _northEast.Longitude)/2.0;

            return GeoCoordinate.FromDoubles( lat, lon );
        }

        public GeoRange( GeoCoordinate southWest, GeoCoordinate northEast ) {
            _southWest = southWest;
            _northEast = northEast;
        }

        /// <summary>
        /// Leaves both corners null until CreateFor assigns them.
        /// </summary>
        public GeoRange() {}

        #region Implementation of ISerializable

        public override ObjectVersion Version {
            get { return new ObjectVersion( "1.0.0" ); }
        }

        [SuppressMessage( "Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Ich versuche hier ja gerade, etwas bestimmtes von IEnumerable beliebig zu kapseln. Darum ist dieses generische Verhalten hier ok." )]
        public override IEnumerable<IAttribute> Attributes {
            get {
                return new IAttribute[0];
            }
        }

        [SuppressMessage( "Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Ich versuche hier ja gerade, etwas bestimmtes von IEnumerable beliebig zu kapseln. Darum ist dieses generische Verhalten hier ok." )]
        public override IEnumerable<ISerializable> Nodes {
            // Each corner is written as a named reference node; the names must match the cases in
            // CreateFor.
            get {
                yield
                    return
                    new SerializableReference( "SouthWest", _southWest );
                yield
                    return
                    new SerializableReference( "NorthEast", _northEast );
            }
        }

        /// <summary>
        /// The callback stores a fresh empty GeoCoordinate in the corner named by nodeName; any
        /// other name throws ArgumentException.
        /// </summary>
        public override ISerializable CreateFor( string nodeName ) {
            switch (nodeName) {
                case "SouthWest":
                    return new SerializableReference(nodeName, t => _southWest = new GeoCoordinate());
                case "NorthEast":
                    return new SerializableReference(nodeName, t => _northEast = new GeoCoordinate());
                default:
                    throw
                        new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName,
                                                            GetType().Name));
            }
        }

        #endregion
    }
}

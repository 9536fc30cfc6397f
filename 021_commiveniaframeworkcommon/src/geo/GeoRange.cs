/*
 * Describes an axis-aligned latitude/longitude box given by its south-west and north-east corners.
 * It can test where a coordinate lies relative to the box, find the box center, derive a map zoom
 * level from the corner-to-corner distance, and serialize both corners as child nodes. GeoHelper
 * restates each direction test from the coordinate's side: coordinate.NorthOf(range) is
 * range.SouthOf(coordinate).
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.geo.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.framework.common.geo
{
    internal static class GeoHelper
    {
        /// <summary>
        /// Inverts the point of view. The range is "south of" a coordinate when the coordinate's
        /// latitude is above NorthEast, so such a coordinate is north of the range.
        /// </summary>
        public static bool NorthOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.SouthOf(coordinate);
        }

        public static bool SouthOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.NorthOf(coordinate);
        }

        public static bool EastOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.WestOf(coordinate);
        }

        public static bool WestOf(this GeoCoordinate coordinate, GeoRange range)
        {
            return range.EastOf(coordinate);
        }
    }
    public class GeoRange : SerializableObject, IGeoRange
    {
        public GeoRange(GeoCoordinate southWest, GeoCoordinate northEast)
        {
            SouthWest = southWest;
            NorthEast = northEast;
        }

        public GeoRange()
        {
        }

        public GeoCoordinate SouthWest { get; private set; }
        public GeoCoordinate NorthEast { get; private set; }

        public Distance Extension
        {
            get
            {
                return Distance.FromMeters(SouthWest.DistanceInMeter(NorthEast));
            }
        }

        /// <summary>
        /// Starts at zoom 18 for a diagonal up to 400 m and steps down one level each time the
        /// threshold doubles, stopping at 0. For example, 1000 m passes 400 and 800, stops at 1600,
        /// and gives 16. Extension is recomputed on each loop test.
        /// </summary>
        public int GoogleMapsZoom
        {
            get
            {
                double thresholdMeters = 400.0d;
                int zoom = 18;

                // see:http://wiki.openstreetmap.org/wiki/Zoom_levels
                for (; (Extension.Meters > thresholdMeters) && (zoom > 0); zoom--, thresholdMeters *= 2.0) ;

                return zoom;
            }
        }

        public bool Contains(GeoCoordinate coordinate)
        {
            // Bounds are inclusive and plain numeric comparisons in degrees, with no wrapping at
            // ±180°.
            return !NorthOf(coordinate) && !SouthOf(coordinate) && !EastOf(coordinate) && !WestOf(coordinate);
        }

        public bool SouthOf(GeoCoordinate coordinate)
        {
            return (coordinate.Latitude > NorthEast.Latitude);
        }

        public bool NorthOf(GeoCoordinate coordinate)
        {
            return (coordinate.Latitude < SouthWest.Latitude);
        }

        public bool WestOf(GeoCoordinate coordinate)
        {
            return (coordinate.Longitude > NorthEast.Longitude);
        }

        public bool EastOf(GeoCoordinate coordinate)
        {
            return (coordinate.Longitude < SouthWest.Longitude);
        }

        public GeoCoordinate Center()
        {
            var lat = (SouthWest.Latitude + NorthEast.Latitude) / 2.0d;
            var lon = (SouthWest.Longitude + NorthEast.Longitude) / 2.0d;
            // Arithmetic mean of the corners in degrees, passed through FromDoubles.
            return GeoCoordinate.FromDoubles(lat, lon);
        }

        public override ObjectVersion Version
        {
            get { return new ObjectVersion("1.0.0"); }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get { return new IAttribute[0]; }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                yield return new SerializableReference("SouthWest", SouthWest);
                yield return new SerializableReference("NorthEast", NorthEast);
            }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            switch (nodeName)
            {
                case "SouthWest":
                    // Each known node name gets a reference whose delegate assigns a new empty
                    // GeoCoordinate to that corner; any other name throws ArgumentException.
                    return new SerializableReference(nodeName, t => SouthWest = new GeoCoordinate());

                case "NorthEast":
                    return new SerializableReference(nodeName, t => NorthEast = new GeoCoordinate());

                default:
                    throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
            }
        }
    }
}

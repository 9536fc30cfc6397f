/*
 * Declares the service that collects map items and coordinates, writes a map file and tracks a
 * center item with a radius. Configure hands it an ILocationService. LocationMapChanged signals
 * changes, and LocationMapCreatedStep reports each step while a map is built, taking an int and a
 * string and returning a bool.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    public interface IMapService
    {
        event Action LocationMapChanged;
        event Func<int, string, bool> LocationMapCreatedStep;

        void Configure(ILocationService locationService);

        int StepsToCreateImageMap(int countImages);

        string MapfileName { get; }

        int CountCoordinates { get; }

        IEnumerable<GeoCoordinate> CoordinatesOnMap { get; }

        void ClearCoordinates();

        bool AddAdressToMap(Location addressLocation);

        IMapItem ConflictingItem(IMapItem mapItem);

        void AddMapDisplay(IMapItem mapItem);

        void GenerateGoogleMap();

        bool ContainsLocation(Location location);

        IMapItem LocatableOfCoordinate(GeoCoordinate coordinate);

        IMapItem GetMapDisplay(string id);

        void ReplaceMapDisplay(IMapItem mapItem);

        /// <summary>
        /// Center and radius are set together here but read back separately through GetCenter and
        /// GetRadius.
        /// </summary>
        void SetCenterRadius(IMapItem center, Distance radius);

        Distance GetRadius();

        IMapItem GetCenter();
    }
}

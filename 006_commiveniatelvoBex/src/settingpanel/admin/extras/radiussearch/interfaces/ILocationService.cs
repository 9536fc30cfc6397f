/*
 * Declares the contract for a store of Location objects used by the radius search. It exposes the
 * stored locations and their counts, lookups by coordinate, id and custom name, geocoding and
 * completion of address data, and change tracking of edited locations against their originals. It
 * also keeps a history that can be walked back and forward. Three events let listeners react to
 * history changes and to the selection of a location.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.geo;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    public interface ILocationService
    {
        /// <summary>
        /// Typed with ChangedEventHandler from the dialog management namespace, while the two
        /// selection events use plain Action delegates.
        /// </summary>
        event ChangedEventHandler<Location> LocationHistoryChanged;
        event Action<Location> LocationSelected;
        event Action<Location> AfterLocationSelected;

        IEnumerable<Location> AllLocations { get; }
        int UnusedLocations { get; }
        int Count { get; }

        IList<Location> GetLocationsForGeoCoordinate(GeoCoordinate center);
        IList<Location> GetGeoCoordinatesForLocation(ILocation location);
        IEnumerable<string> GetImagesForLocation(ILocation location);
        void Clear();
        Location AddLocation(Location location);
        /// <summary>
        /// The bool result lets an implementation report that a location was not removed.
        /// </summary>
        bool RemoveLocation(Location location, bool forced);
        Location LocationByCustomName(string customName);
        bool GeocodeLocation(Location location);
        void CompleteAddressData(Location address);
        void OnLocationSelected(Location location);
        void SetFromPersistency(IEnumerable<Location> locations);
        ILocation GetLocation(Guid id);
        Location Register(Location location);
        bool HasChanged(Location location);
        Location GetOriginal(Location location);
        /// <summary>
        /// Receives the edited location together with its original, and GetOriginal returns a
        /// Location for a given one.
        /// </summary>
        void CommitChanges(Location changed, Location original);
        Location Registered(Location location);
        bool ImageInUse(string locatorId);
        void RemoveImage(string locatorId);

        bool HasPrevLocationInHistory { get; }

        bool HasNextLocationInHistory { get; }

        /// <summary>
        /// Step counts are plain ints, and HasPrevLocationInHistory and HasNextLocationInHistory
        /// let callers check before moving.
        /// </summary>
        void NavigateBack(int nrOfSteps);

        void NavigateForward(int nrOfSteps);
    }
}

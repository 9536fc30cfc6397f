/*
 * Collects map items for the radius search, answers lookups over them, and renders them to an HTML
 * map file. Items are added with AddAdressToMap, AddMapDisplay or ReplaceMapDisplay and compared
 * by coordinate through ClusteredCoordinate, so items that cluster together are treated as the
 * same spot. Configure must be called before AddAdressToMap needs to geocode. GenerateGoogleMap
 * copies the pin and script folders, builds a GoogleMapRequest over this service, writes map.html,
 * raises LocationMapChanged, and relays the request's progress steps to LocationMapCreatedStep,
 * whose result is passed back as the cancel flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.streams;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public class MapService : IMapService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (MapService));

        private ILocationService _locationService;
        private IHtmlRequest _request;
        private readonly List<IMapItem> _mapItems = new List<IMapItem>();
        
        private IMapItem _centerItem;
        private Distance _radius;
        
        public event Action LocationMapChanged;
        private void OnLocationMapChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                var handler = LocationMapChanged;
                if (handler == null) return;
                handler();
            }
        }
        
        public event Func<int, string, bool> LocationMapCreatedStep;
        /// <summary>
        /// cancel is false when nobody subscribes; with several subscribers only the last one's
        /// return value counts, as with any multicast Func delegate.
        /// </summary>
        private void OnLocationMapCreatedStep(int level, string what, out bool cancel)
        {
            using (LogManager.GetTracer(Logger))
            {
                cancel = LocationMapCreatedStep != null && LocationMapCreatedStep(level, what);
            }
        }
        public void Configure(ILocationService locationService)
        {
            using (LogManager.GetTracer(Logger))
            {
                _locationService = locationService;
            }
        }
       
        public int StepsToCreateImageMap(int countImages)
        {
            return GoogleMapRequest.StepsToCreateImageMap(countImages);
        }
        /// <summary>
        /// Empty until GenerateGoogleMap has produced a request holding at least one item;
        /// GenerateGoogleMap relies on this to skip writing the file.
        /// </summary>
        public string MapfileName
        {
            get
            {
                if (CountCoordinates <=0) return string.Empty;
                return Path.Combine(FileNames.MapFolder, "map.html");
            }
        }
        public int CountCoordinates
        {
            get { return _request == null ? 0 : _request.NumberOfItems; }
        }
        /// <summary>
        /// Reads the list lazily, so changing _mapItems while a caller is still enumerating throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerable<GeoCoordinate> CoordinatesOnMap
        {
            get
            {
                foreach (var mapItem in _mapItems)
                {
                    yield return mapItem.Coordinate;
                }
            }
        }
      
        /// <summary>
        /// Resets the center and radius as well, but keeps the last generated request, so
        /// CountCoordinates and MapfileName keep their old values until the next GenerateGoogleMap.
        /// </summary>
        public void ClearCoordinates()
        {
            using (LogManager.GetTracer(Logger))
            {
                _mapItems.Clear();
                _centerItem = null;
                _radius = null;
            }
        }
        public bool AddAdressToMap(Location addressLocation)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNull(addressLocation, "Adresse darf nicht null sein");
                // Geocodes only when the location has neither a precise coordinate nor a range,
                // and adds nothing if that geocoding fails. Duplicates are detected through
                // MapAddress equality, and a location still lacking a center coordinate is
                // rejected, so false can mean any of these cases.
                if (addressLocation.PreciseCoordinate == null && addressLocation.Range == null && !_locationService.GeocodeLocation(addressLocation)) return false;
                var mapAddress = new MapAddress(addressLocation);
                if (_mapItems.Contains(mapAddress)) return false;
                if (addressLocation.CenterCoordinate == null) return false;
                _mapItems.Add(mapAddress);
                return true;
            }
        }
        /// <summary>
        /// Returns the first stored item whose clustered coordinate equals that of the given item,
        /// which may be the item itself if it was already added.
        /// </summary>
        public IMapItem ConflictingItem(IMapItem mapItem)
        {
            using (LogManager.GetTracer(Logger))
            {
                var coordinate = mapItem.Coordinate;
                foreach (var item in _mapItems)
                {
                    if (new ClusteredCoordinate(item.Coordinate).Equals(new ClusteredCoordinate(coordinate)))
                    {
                        return item;
                    }
                }
                return null;
            }
        }
        public void AddMapDisplay(IMapItem mapItem)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Items without a coordinate are dropped silently; unlike AddAdressToMap, no
                // duplicate or cluster check is made here.
                if (mapItem.Coordinate != null) _mapItems.Add(mapItem);
            }
        }
        public void GenerateGoogleMap()
        {
            using (LogManager.GetTracer(Logger))
            {
                var mapFolder = FileNames.MapFolder;
                // The pins and js folders are taken from next to the executing assembly and copied
                // into the map folder before the HTML is written.
                var executingAssemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                CopyHelper.CopyFolderFlat(executingAssemblyLocation, mapFolder, "pins");
                CopyHelper.CopyFolderFlat(executingAssemblyLocation, mapFolder, "js");
                _request = CreateMapRequest();
                if (!string.IsNullOrEmpty(MapfileName))
                {
                    using (var stream = new com.mivenia.framework.common.streams.FileStream(MapfileName))
                    {
                        _request.ToHtml(stream);
                    }
                }
                OnLocationMapChanged();
            }
        }

        public bool ContainsLocation(Location location)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A null location, or one without a center coordinate, counts as not contained.
                var coordinate = location?.CenterCoordinate;
                var target = coordinate == null ? null : new ClusteredCoordinate(coordinate);
                if (target == null) return false;
                foreach (var item in _mapItems)
                {
                    if (new ClusteredCoordinate(item.Coordinate).Equals(target)) return true;
                }
                return false;
            }
        }
        public IMapItem LocatableOfCoordinate(GeoCoordinate coordinate)
        {
            using (LogManager.GetTracer(Logger))
            {
                var target = new ClusteredCoordinate(coordinate);
                foreach (var item in _mapItems)
                {
                    if (new ClusteredCoordinate(item.Coordinate).Equals(target)) return item;
                }
                return null;
            }
        }
        public IMapItem GetMapDisplay(string id)
        {
            using (LogManager.GetTracer(Logger))
            {
                return _mapItems.FirstOrDefault(mapItem => mapItem.Id == id);
            }
        }
        public void ReplaceMapDisplay(IMapItem mapItem)
        {
            var clustered = mapItem.Coordinate == null ? null : new ClusteredCoordinate(mapItem.Coordinate);
            if (clustered == null) return;
            // Removes every item in the same cluster, not just one, then appends the new item at
            // the end of the list.
            _mapItems.RemoveAll(i => new ClusteredCoordinate(i.Coordinate).Equals(clustered));
            _mapItems.Add(mapItem);
        }
        /// <summary>
        /// Only stores the values; nothing here regenerates the map or checks that the center is
        /// among the items.
        /// </summary>
        public void SetCenterRadius(IMapItem center, Distance radius)
        {
            _centerItem = center;
            _radius = radius;
        }
        public Distance GetRadius()
        {
            return _radius;
        }
        public IMapItem GetCenter()
        {
            return _centerItem;
        }
        
        private IHtmlRequest CreateMapRequest()
        {
            var request = new GoogleMapRequest(this);
            request.LocationMapCreatedStep += GoogleMapRequestLocationMapCreatedStep;

            return request;
        }
        private bool GoogleMapRequestLocationMapCreatedStep(int level, string what)
        {
            bool cancel;
            OnLocationMapCreatedStep(level, what, out cancel);
            return cancel;
        }
    }
}

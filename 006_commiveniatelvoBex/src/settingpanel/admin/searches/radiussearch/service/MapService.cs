/*
 * Collects the items for a radius-search map and renders them into an HTML map file. All items
 * live in one list. Lookups and replacements compare positions through ClusteredCoordinate, so
 * items whose coordinates fall into the same cluster count as the same place. GenerateGoogleMap
 * copies the pin and script folders, builds a GoogleMapRequest over this service, writes its HTML
 * and raises LocationMapChanged. Progress steps from the request are forwarded through
 * LocationMapCreatedStep, whose handler can cancel. Configure must run before AddAdressToMap,
 * which geocodes through the location service.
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
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;
using com.mivenia.telvoBex.settingpanel.admin.searches.service;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service
{
   public class MapService : IMapService
   {
      public event Action LocationMapChanged;
      private void OnLocationMapChanged()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Copying the delegate to a local before the null check means an unsubscribe between
            // the check and the call cannot lead to invoking null.
            Action e = LocationMapChanged;
            if (e != null) e();
         }
      }

      public event Func<int, string, bool> LocationMapCreatedStep;
      private void OnLocationMapCreatedStep(int level, string what, out bool cancel)
      {
         using (LogManager.GetTracer(Logger))
         {
            // With no subscriber there is no cancel. With several subscribers, only the last
            // handler's return value counts, as for any multicast Func.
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
      /// Empty until a generated request reports at least one item. GenerateGoogleMap uses this to
      /// skip writing a file when nothing is on the map.
      /// </summary>
      public string MapfileName { get { return CountCoordinates > 0 ? Path.Combine(FileNames.MapFolder, "map.html") : String.Empty; } }

      /// <summary>
      /// Read from the last built request, not from _mapItems, so it stays 0 until
      /// GenerateGoogleMap has run.
      /// </summary>
      public int CountCoordinates { get { return _request != null ? _request.NumberOfItems : 0; } }

      public IEnumerable<GeoCoordinate> CoordinatesOnMap
      {
         get
         {
            foreach (var i in _mapItems)
            {
               yield return i.Coordinate;
            }
         }
      }

      public void ClearCoordinates()
      {
         using (LogManager.GetTracer(Logger))
         {
            // _request is kept, so CountCoordinates and MapfileName still reflect the previous map
            // until it is generated again.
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

            // Geocoding is tried only when the address has neither a precise coordinate nor a
            // range. A failed geocode rejects the address.
            if ((addressLocation.PreciseCoordinate == null) && addressLocation.Range == null && !_locationService.GeocodeLocation(addressLocation))
               return false;

            MapAddress mapAddress = new MapAddress(addressLocation);
            // The duplicate check uses MapAddress equality. A duplicate returns false without
            // being added.
            if (_mapItems.Contains(mapAddress))
               return false;

            // Even after geocoding, an address without a center coordinate stays off the map.
            if (addressLocation.CenterCoordinate == null)
               return false;

            _mapItems.Add(mapAddress);

            return true;
         }
      }

      public IMapItem ConflictingItem(IMapItem mapItem)
      {
         using (LogManager.GetTracer(Logger))
         {
            var coordinate = mapItem.Coordinate;
            // Returns the first stored item in the same cluster as the given item, or null if none
            // shares it. An item already in the list finds itself.
            var cluster = new ClusteredCoordinate(coordinate);

            foreach (var m in _mapItems)
            {
               var clusteredCoordinate = new ClusteredCoordinate(m.Coordinate);
               if (clusteredCoordinate.Equals(cluster))
                  return m;
            }
            return null;
         }
      }

      public void AddMapDisplay(IMapItem mapItem)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Items without a coordinate are ignored, because every cluster comparison on the list
            // needs one.
            if (mapItem.Coordinate != null)
               _mapItems.Add(mapItem);
         }
      }

      public void GenerateGoogleMap()
      {
         using (LogManager.GetTracer(Logger))
         {
            string destFolder = FileNames.MapFolder;
            var srcFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            CopyHelper.CopyFolderFlat(srcFolder, destFolder, "pins");
            CopyHelper.CopyFolderFlat(srcFolder, destFolder, "js");

            // The request must be built before MapfileName is checked, because MapfileName depends
            // on the request's item count.
            _request = CreateMapRequest();
            if (!String.IsNullOrEmpty(MapfileName))
            {
               using (var f = new com.mivenia.framework.common.streams.FileStream(MapfileName))
               {
                  _request.ToHtml(f);
               }
            }

            // Raised even when no file was written because the map had no items.
            OnLocationMapChanged();
         }
      }

      public bool ContainsLocation(Location location)
      {
         using (LogManager.GetTracer(Logger))
         {
            // A null location or a missing center coordinate yields false instead of throwing.
            var coordinate = location?.CenterCoordinate;

            var cluster = (coordinate != null) ? new ClusteredCoordinate(coordinate) : null;
            if (cluster == null)
               return false;

            foreach (var m in _mapItems)
            {
               var clusteredCoordinate = new ClusteredCoordinate(m.Coordinate);
               if (clusteredCoordinate.Equals(cluster))
                  return true;
            }
            return false;
         }
      }

      public IMapItem LocatableOfCoordinate(GeoCoordinate coordinate)
      {
         using (LogManager.GetTracer(Logger))
         {
            var cluster = new ClusteredCoordinate(coordinate);
            foreach (var m in _mapItems)
            {
               var clusteredCoordinate = new ClusteredCoordinate(m.Coordinate);
               if (clusteredCoordinate.Equals(cluster))
                  return m;
            }
            return null;
         }
      }

      /// <summary>Gets the map display.</summary>
      /// <param name="id">The id.</param>
      public IMapItem GetMapDisplay(string id)
      {
         using (LogManager.GetTracer(Logger))
         {
            return _mapItems.FirstOrDefault((IMapItem mapItem) => mapItem.Id == id);
         }
      }

      /// <summary>Replaces the map display.</summary>
      /// <param name="mapItem">The map item.</param>
      public void ReplaceMapDisplay(IMapItem mapItem)
      {
         var clustered = (mapItem.Coordinate != null) ? new ClusteredCoordinate(mapItem.Coordinate) : null;
         if (clustered == null)
            return;
         // Removes every item in the same cluster, not just the first, then appends the new item
         // so it stands in for all of them.
         _mapItems.RemoveAll((IMapItem i) => new ClusteredCoordinate(i.Coordinate).Equals(clustered));
         _mapItems.Add(mapItem);
      }

      /// <summary>Sets the center radius.</summary>
      /// <param name="center">Center MapItem</param>
      /// <param name="radius">Search range from center</param>
      public void SetCenterRadius(IMapItem center, Distance radius)
      {
         // Only stored here; nothing checks that the center is among the map items.
         // ClearCoordinates resets both values.
         _centerItem = center;
         _radius = radius;
      }

      /// <summary>Gets the radius.</summary>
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
         // Each generation creates a new request and subscribes to it, so its steps reach this
         // service's subscribers through the handler below.
         request.LocationMapCreatedStep += GoogleMapRequestLocationMapCreatedStep;

         return request;
      }

      private bool GoogleMapRequestLocationMapCreatedStep(int level, string what)
      {
         bool cancel;
         OnLocationMapCreatedStep(level, what, out cancel);
         return cancel;
      }

      private ILocationService _locationService;
      private IHtmlRequest _request;
      private IMapItem _centerItem;
      private Distance _radius;
      private readonly List<IMapItem> _mapItems = new List<IMapItem>();
      private static readonly ILog Logger = LogManager.GetLogger(typeof (MapService));
   }
}

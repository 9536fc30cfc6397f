/*
 * Keeps an in-memory registry of locations keyed by Id, each paired with a snapshot taken at
 * registration or commit, so edits can be detected and the earlier state rebuilt. It also runs
 * forward geocoding, reverse geocoding and street-view image lookups through web requests, and
 * keeps a back/forward history of selected locations. Register and AddLocation write both
 * dictionaries, HasChanged compares a location with its snapshot, GetOriginal rebuilds from it,
 * and CommitChanges replaces it. OnLocationSelected raises LocationSelected, records the location
 * in history unless it is already the current item, then raises AfterLocationSelected;
 * NavigateBack and NavigateForward go through the same method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
  public class LocationService : ILocationService
  {
    public event ChangedEventHandler<Location> LocationHistoryChanged;
    
    public event Action<Location> LocationSelected;
    public event Action<Location> AfterLocationSelected;

    /// <summary>
    /// Its Changed event is subscribed in the constructor and forwarded as LocationHistoryChanged.
    /// </summary>
    private readonly NavigationHistory<Location> _locationHistory = new NavigationHistory<Location>();

    /// <summary>
    /// Shares its keys with _locations: Register writes both, and RemoveLocation and Clear remove
    /// from both. A location with no snapshot here counts as changed in HasChanged and makes
    /// GetOriginal throw KeyNotFoundException.
    /// </summary>
    private readonly IDictionary<Guid, BoSnapshot> _snapshots = new Dictionary<Guid, BoSnapshot>();
    private readonly IDictionary<Guid, Location> _locations = new Dictionary<Guid, Location>();

    public LocationService()
    {
      using (LogManager.GetTracer(Logger))
      {
        _locationHistory.Changed += OnLocationHistoryChanged;
      }
    }

    public IEnumerable<Location> AllLocations
    {
      get
      {
        // Empty locations stay stored but are hidden here, so Count can be lower than the number
        // of registered entries.
        return _locations.Values.Where(l => !l.IsEmpty());
      }
    }

    /// <summary>
    /// Enumerates AllLocations and counts each item, so it yields the same number as Count.
    /// </summary>
    public int UnusedLocations
    {
      get
      {
        int nrOfContents = 0;
        foreach (Location item in AllLocations)
        {
          nrOfContents++;
        }
        return nrOfContents;
      }
    }

    public int Count
    {
      get
      {
        return AllLocations.Count();
      }
    }

    public void SetFromPersistency(IEnumerable<Location> locations)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Clearing first leaves only the given locations, each with a fresh snapshot, and an empty
        // history. Entries with a duplicate Id overwrite earlier ones.
        Clear();
        foreach (var location in locations)
        {
          Register(location);
        }
      }
    }

    public ILocation GetLocation(Guid id)
    {
      using (LogManager.GetTracer(Logger))
      {
        Location location = null;
        // An unknown id yields a new NullLocation rather than null, so callers need no null check.
        ILocation returnValue = _locations.TryGetValue(id, out location)
                                  ? location
                                  : new NullLocation();
        return returnValue;
      }
    }

    public Location Registered(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Matches by CompareTo equality, not by Id, and returns the first equal entry found, or
        // null.
        return _locations.Values.FirstOrDefault(a => a.CompareTo(location) == 0);
      }
    }

    public Location Register(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The indexer overwrites an existing entry with the same Id, and the new snapshot makes
        // its current state the baseline for HasChanged.
        _locations[location.Id] = location;
        _snapshots[location.Id] = location.CreateSnapshot();
        return location;
      }
    }

    public bool HasChanged(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        BoSnapshot snapshot = null;
        // True when no snapshot exists, for example after RemoveLocation, or when the location no
        // longer equals its snapshot.
        return !_snapshots.TryGetValue(location.Id, out snapshot) ||
            !BoHelper.EqualsSnapshot(location, snapshot);
      }
    }

    public Location GetOriginal(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Builds a blank location and fills it from the snapshot, so the passed-in location itself
        // is left as it is.
        Location original = Location.FromUser(String.Empty);
        original.RestoreFromSnapshot(_snapshots[location.Id]);
        return original;
      }
    }

    public void CommitChanges(Location changed, Location original)
    {
      using (LogManager.GetTracer(Logger))
      {
        // After this, HasChanged returns false for the location until it is edited again.
        _snapshots[changed.Id] = changed.CreateSnapshot();
      }
    }

    public void Clear()
    {
      using (LogManager.GetTracer(Logger))
      {
        AddLocation(Location.FromUser(String.Empty));
        // All three stores are emptied together so no snapshot or history entry outlives its
        // location.
        _locations.Clear();
        _snapshots.Clear();
        _locationHistory.Clear();
      }
    }

    public Location AddLocation(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        // An equal location already registered is returned instead of adding a second one, so
        // callers must keep the returned instance.
        return Registered(location) ?? Register(location);
      }
    }

    public Location LocationByCustomName(string customName)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Exact, case-sensitive string match; a null name matches locations whose CustomName is
        // null.
        return _locations.Values.FirstOrDefault(l => l.CustomName == customName);
      }
    }

    public bool GeocodeLocation(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        IList<Location> coordinates = GetGeoCoordinatesForLocation(location);
        // Only the first hit is copied; with no hit the location stays unchanged and false is
        // returned.
        bool returnValue = coordinates.Any();
        if (returnValue)
        {
          location.CopyGeocoded(coordinates.First());
        }
        return returnValue;
      }
    }

    public IList<Location> GetLocationsForGeoCoordinate(GeoCoordinate center)
    {
      using (LogManager.GetTracer(Logger))
      {
        IReverseGeocoding reverseGeocoding = new GoogleMapsReverseGeocoding();
        string request = reverseGeocoding.CreateRequest(center);
        Logger.Info("Lookup location by Webservice: " + request);
        StringWebRequest webRequest = new StringWebRequest(new Uri(request));
        string response = webRequest.Execute();
        // A null or empty response gives an empty list rather than being parsed.
        if (string.IsNullOrEmpty(response))
        {
          return new List<Location>();
        }
        reverseGeocoding.SetXmlResponse(response);
        return reverseGeocoding.GetLocations();
      }
    }

    public IList<Location> GetGeoCoordinatesForLocation(ILocation location)
    {
      using (LogManager.GetTracer(Logger))
      {
        IForwardGeocoding forwardGecoding = new GoogleMapsGeocoding();
        // Any input that is not a Location produces no requests and so an empty result.
        string[] requests = location is Location ? forwardGecoding.CreateRequests((Location) location).ToArray() : new string[0];
        if (!requests.Any())
        {
          return new Location[0];
        }

        // Requests are tried in order and the first one whose response yields at least one
        // location wins; later requests are not sent. If the first response is empty, the second
        // is tried, and so on.
        foreach (string request in requests)
        {
          Logger.Info("Lookup coordinates by Webservice: " + request);
          StringWebRequest webRequest = new StringWebRequest(new Uri(request));
          string response = webRequest.Execute();
          if (!string.IsNullOrEmpty(response))
          {
            forwardGecoding.SetXmlResponse(response);
            IList<Location> coordinates = forwardGecoding.GetLocations();
            if (coordinates.Any())
            {
              return coordinates;
            }
          }
        }
        return new Location[0];
      }
    }

    public IEnumerable<string> GetImagesForLocation(ILocation location)
    {
      using (LogManager.GetTracer(Logger))
      {
        var locationWithAddress = location as Location;
        if (locationWithAddress == null)
        {
          return new string[]{};
        }

        Logger.Info("Lookup Images by Webservice");
        MetaWebRequest.Answer answer = new MetaWebRequest(locationWithAddress).Available();
        var result = new List<string>();
        string uri;
        // When the metadata says an image is available, one image is fetched without pano id or
        // heading, then one more for each heading with the pano id.
        if (answer.Available)
        {
          uri = new GoogleMapsStreetview().CreateUri(
              locationWithAddress, answer.ByUserData, null, null);
          if (!string.IsNullOrEmpty(uri))
          {
            MediaWebRequest request = new MediaWebRequest(new Uri(uri));
            result.Add(request.Execute());
          }
        }
        foreach (int heading in answer.Headings)
        {
          uri = new GoogleMapsStreetview().CreateUri(
              locationWithAddress, answer.ByUserData, answer.PanoId, heading);
          if (!string.IsNullOrEmpty(uri))
          {
            MediaWebRequest request = new MediaWebRequest(new Uri(uri));
            result.Add(request.Execute());
          }
        }

        // Responses that came back null or empty are dropped here.
        return result.Where(i => !string.IsNullOrEmpty(i));
      }
    }

    public void CompleteAddressData(Location address)
    {
      using (LogManager.GetTracer(Logger))
      {
        // complete logical address
        var coordinates = GetGeoCoordinatesForLocation(address);
        // When no hit is found the address stays untouched.
        if (coordinates == null || !coordinates.Any())
        {
          return;
        }

        Location geocoordinates = coordinates.First();
        address.CopyGeocoded(geocoordinates);

        // LocationUpdate receives both the address and the geocoded result after the coordinates
        // have been copied.
        LocationUpdate updater = new LocationUpdate(address, geocoordinates);
        updater.UpdateAddressData();
      }
    }

    public void OnLocationSelected(Location location)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (LocationSelected != null) {
          LocationSelected(location);
        }
        // Reference comparison keeps a repeat selection of the current item from adding a second
        // history entry.
        if (!ReferenceEquals(location, _locationHistory.CurrentItem))
        {
            _locationHistory.Add(location, false);
        }
        if (AfterLocationSelected != null) {
          AfterLocationSelected.Invoke(location);
        }
      }
    }

    public bool RemoveLocation(Location location, bool forced)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Removing an Id that is not present is not an error, since Dictionary.Remove simply
        // returns false.
        _locations.Remove(location.Id);
        _snapshots.Remove(location.Id);
        _locationHistory.Remove(location);
        return true;
      }
    }

    public bool ImageInUse(string locatorId)
    {
      return _locations.Values.Any(l => l.PhotoPathes.Contains(locatorId));
    }

    public void RemoveImage(string locatorId)
    {
      // Each matching location gets a copy of its photo list with every occurrence of the id
      // removed, and the copy is assigned back.
      foreach (Location photoHolder in _locations.Values.Where(l => l.PhotoPathes.Contains(locatorId)))
      {
        List<string> photos = photoHolder.PhotoPathes.ToList();
        photos.RemoveAll(s => s == locatorId);
        photoHolder.PhotoPathes = photos;
      }
    }

    public bool HasPrevLocationInHistory
    {
      get { return !ReferenceEquals(_locationHistory.BackItem, null); }
    }

    public bool HasNextLocationInHistory
    {
      get { return !ReferenceEquals(_locationHistory.ForwardItem, null); }
    }

    public void NavigateBack(int nrOfSteps)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The guard checks only that a back item exists; nrOfSteps is passed on unchanged.
        if (HasPrevLocationInHistory)
        {
          OnLocationSelected(_locationHistory.GoBackwardSteps(nrOfSteps));
        }
      }
    }

    public void NavigateForward(int nrOfSteps)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (HasNextLocationInHistory)
        {
           OnLocationSelected(_locationHistory.GoForwardSteps(nrOfSteps));
        }
      }
    }

    private void OnLocationHistoryChanged(HistoryChangedArgs<Location> args)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Copying the delegate to a local first means a handler that unsubscribes between the
        // check and the call cannot cause a null invocation.
        ChangedEventHandler<Location> handler = LocationHistoryChanged;
        if (handler != default(ChangedEventHandler<Location>))
        {
          handler(args);
        }
      }
    }

    private static readonly ILog Logger = LogManager.GetLogger(typeof(LocationService));
  }
}

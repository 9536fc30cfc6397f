/*
 * Turns the items that the map service places on the map into script text for a map page, written
 * to an ITextStream. The constructor resolves the service's coordinates to items once. ToHtml then
 * writes the page sections in a fixed order and reports each step to LocationMapCreatedStep
 * subscribers, any of whom can cancel and leave the output cut short. BuildMarkers has to run
 * before the content, image and frame sections, because it fills the lookup dictionaries and frame
 * lists those sections read. It clears them on every run, so ToHtml can be called more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.streams;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.service
{
  internal class GoogleMapRequest : IHtmlRequest
  {
    /// <summary>
    /// Handlers receive a level (0 for page sections, 1 for each image) and a message, and return
    /// true to cancel; with several handlers, only the last one's return value counts.
    /// </summary>
    public event Func<int, string, bool> LocationMapCreatedStep;

    /// <exclude/>
    private void IndicateStep(int level, string what, out bool cancel)
    {
      using(LogManager.GetTracer(Logger))
      {
        // With no subscriber, cancel stays false and generation always runs to the end.
        cancel = LocationMapCreatedStep != null && LocationMapCreatedStep.Invoke(level, what);
      }
    }

    private static readonly ILog Logger = LogManager.GetLogger(typeof(GoogleMapRequest));
    private readonly IMapService _mapService;
    /// <summary>
    /// Keyed by item Variable; if two items share a Variable, the later one overwrites the earlier
    /// one here and in _variableCoordinates.
    /// </summary>
    private readonly Dictionary<string, IMapItem> _variableItems = new Dictionary<string, IMapItem>();
    private readonly Dictionary<string, GeoCoordinate> _variableCoordinates = new Dictionary<string, GeoCoordinate>();
    private readonly IList<IMapItem> _mapItems;
    /// <summary>
    /// Maps a Variable to the suffixes of the corner variables written for it; only items with a
    /// Range get an entry, which may be an empty list.
    /// </summary>
    private readonly IDictionary<string, IList<string>> _frames = new Dictionary<string, IList<string>>();

    public GoogleMapRequest(IMapService mapService)
    {
      _mapService = mapService;
      // Coordinates that resolve to no item are dropped, so NumberOfItems counts only located
      // items.
      _mapItems = _mapService.CoordinatesOnMap.Select(
        c => _mapService.LocatableOfCoordinate(c)).Where(it => it != null).ToList();
    }

    /// <summary>
    /// ToHtml reports 13 level-0 steps, plus one level-1 step per image, so 5 images give 18 steps.
    /// </summary>
    public static int StepsToCreateImageMap(int countImages)
    {
      return 13 + countImages;
    }

    #region Implementation of IHtmlRequest

    public int NumberOfItems
    {
      get
      {
        return _mapItems.Count;
      }
    }

    public void ToHtml(ITextStream stream)
    {
      using(LogManager.GetTracer(Logger))
      {
        bool cancel;
        IndicateStep(0, @"Erstelle Überschriften", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildMapHeader(stream);

        IndicateStep(0, @"Erstelle Markierungen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        // Must come before the sections below, which look up _variableItems, _variableCoordinates
        // and _frames.
        BuildMarkers(stream);

        IndicateStep(0, @"Erstelle Bildmarkierungen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        stream.AppendLine(@"");
        // Only items with exactly one located image get a marker declaration.
        GoogleApiBuilder.BuildMarkerDeclarations(stream, _variableItems.Values.Where(mi => mi.LocatedImages.Count() == 1));

        IndicateStep(0, @"Erstelle Ortsangaben", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildLocationArray(stream,  _mapItems.Select(it => it.Variable).ToArray());

        IndicateStep(0, @"Berechne Kartenausschnitt", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildFramesArray(stream, _frames);

        IndicateStep(0, @"Erstelle Anmerkungen zu Markierungen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildContentArray(stream, _mapItems, (b, v) => GenerateContentString(b, v));

        IndicateStep(0, @"Erstelle Symbole zu Markierungen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildImageArray(stream, _mapItems, (b, v) => MarkerImage(b, v));

        IndicateStep(0, @"Erstelle allgemeine Definitionen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildMapGlobals(stream);

        IndicateStep(0, @"Erstelle Zugriff auf Inhalte", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildMapGetContent(stream);

        IndicateStep(0, @"Erstelle Markierungsinformationen", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildMapGetInfo(stream);

        IndicateStep(0, @"Erstelle Markierungsereignisse", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        GoogleApiBuilder.BuildMapOnMarkerClick(stream);

        IndicateStep(0, @"Erstelle Initialisierung der Karte", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }

        var center = _mapService.GetCenter();
        var radius = _mapService.GetRadius();
        // Without a center, an empty variable name is passed.
        GoogleApiBuilder.BuildMapInitialize(stream, center!=null? center.Variable : string.Empty,  radius);

        IndicateStep(0, @"Abschluss der Kartenerstellung", out cancel);
        if (cancel)
        {
          return; // Abbruch
        }
        
        GoogleApiBuilder.BuildMapTail(stream);
      }
    }

    private void MarkerImage(ITextStream builder, IMapItem item)
    {
       // Falls back to "imageLocation" for items not registered by BuildMarkers.
       builder.Append(_variableItems.TryGetValue(item.Variable, out var found)? found.Icon :  "imageLocation");
    }

    private void GenerateMapContent(ITextStream builder, IMapItem item)
    {
      // Writes '#'-separated key:value pairs, for example "id:7#caption:Home#date:…".
      builder.Append("id:"); builder.Append(item.Id);

      builder.Append("#"); builder.Append("caption:"); builder.Append(item.Title);

      // This loop only reports progress and writes nothing; a cancel here skips this item's extra
      // content, date and live fields, while ToHtml goes on with the next item.
      foreach (var locatedImage in item.LocatedImages)
      {
        bool cancel;
        IndicateStep(1, @"Verarbeite Bild mit Id: "+ locatedImage.Id, out cancel);
        if (cancel)
        {
          return; // Abbruch
        }
      }

      foreach (var extra in item.ExtraContent)
      {
        // The link text is optional, but the cntval entry is always written for every extra.
        if (!string.IsNullOrEmpty(extra.LinkText))
        {
          builder.Append("#"); builder.Append("cntlnk:");
          builder.Append(extra.LinkText);
        }

        builder.Append("#"); builder.Append("cntval:");
        builder.Append(extra.PlainText);
      }

      if (!string.IsNullOrEmpty(item.DateLine))
      {
        builder.Append("#"); builder.Append("date:"); builder.Append(item.DateLine);
      }

      if (!string.IsNullOrEmpty(item.LifeLine))
      {
        builder.Append("#"); builder.Append("live:"); builder.Append(item.LifeLine);
      }
    }
     
    private void GenerateContentString(ITextStream builder, IMapItem item)
    {
      // A missing coordinate or a missing item both yield the placeholder "id:?#caption:?", so
      // every item still produces a content entry.
      if (!_variableCoordinates.TryGetValue(item.Variable, out var key))
      {
        Logger.Warn(@"Zum Marker " + item.Variable + @" gibt es keine Koordinate.");
        builder.Append(@"id:?#caption:?");
        return;
      }

      if (_variableItems.TryGetValue(item.Variable, out var found))
      {
        GenerateMapContent(builder, found);
        return;
      }

      Logger.Warn(string.Format(@"Problem: Objekt zur Koordinate {0} ist unbekannt: ", key));

      builder.Append(@"id:?#caption:?");
    }

    
    private void BuildMarkers(ITextStream builder)
    {
      // Resetting here keeps a repeated ToHtml call from mixing in variables from an earlier run.
      _variableItems.Clear();
      _variableCoordinates.Clear();
      _frames.Clear();
      foreach(var it in _mapItems)
      {
        var variable = it.Variable;
        var coordinate = it.Coordinate;

        _variableCoordinates[variable] = coordinate;
        _variableItems[variable] = it;

        // A null suffix writes the item's own coordinate under its plain variable name.
        GoogleApiBuilder.BuildCoordinateVariable(builder, coordinate, variable, null);

        var range = it.Range;
        if (range != null)
        {
          _frames[variable] = new List<string>();
          // A corner is written only when it differs from the item's coordinate, so a range whose
          // NorthEast equals the coordinate yields only "_SW" in the frame list.
          if (!Equals(range.NorthEast, coordinate))
          {
            GoogleApiBuilder.BuildCoordinateVariable(builder, range.NorthEast, variable, @"_NE");
            _frames[variable].Add(@"_NE");
          }

          if (!Equals(range.SouthWest, coordinate))
          {
            GoogleApiBuilder.BuildCoordinateVariable(builder, range.SouthWest, variable, @"_SW");
            _frames[variable].Add(@"_SW");
          }
        }
      }
    }

    #endregion // Implementation of IHtmlRequest
  }
}

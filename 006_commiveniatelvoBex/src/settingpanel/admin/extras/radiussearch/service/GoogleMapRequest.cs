using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.streams;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Exportieren der in der Karte dargestellten Objekte in HTML.
    /// </summary>
    internal class GoogleMapRequest : IHtmlRequest
    {
        /// <summary>
        /// Abfrage der Anzahl der Geoobjekte im Datenbestand.
        /// </summary>
        public int NumberOfItems { get { return _mapItems.Count; }}

        /// <summary>
        /// Logging
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GoogleMapRequest));

        /// <summary>
        /// Ereignis, wenn ein Vorgang im Rahmen der Erzeugung des HTML-Streams beginnt.
        /// </summary>
        public event Func<int, string, bool> LocationMapCreatedStep;

        /// <summary>
        /// Ausgeben von Informationen.
        /// </summary>
        /// <param name="level">Ebene der Anzeige.</param>
        /// <param name="what">Beschreibung des Vorgangs.</param>
        /// <param name="cancel">Signal, dass angefragt wurde, den Vorgang anzuhalten.</param>
        private void IndicateStep(int level, string what, out bool cancel)
        {
            // A subscriber returning true requests cancellation; with no subscriber the build
            // always runs to the end.
            using (var tracer = LogManager.GetTracer(Logger))
            {
                // Freigeben des Ereignisses
                cancel = LocationMapCreatedStep != null && LocationMapCreatedStep(level, what);
            }
        }

        /// <summary>
        /// Anforderung, die in Zusammenhang mit IMapService ausgegeben wird.
        /// </summary>
        private readonly IMapService _mapService;
        /// <summary>
        /// Ausprägungen, die ausgegeben werden sollen.
        /// </summary>
        private readonly IList<IMapItem> _mapItems;
        /// <summary>
        /// Zugeordnet der IMapItems zu Variablennamen in Javascript.
        /// </summary>
        private readonly Dictionary<string, IMapItem> _variableItems = new Dictionary<string, IMapItem>();
        /// <summary>
        /// Koordinaten der IMapItems in Variablen entsprechend variable itemas.
        /// </summary>
        private readonly Dictionary<string, GeoCoordinate> _variableCoordinates = new Dictionary<string, GeoCoordinate>();
        /// <summary>
        /// Hilfsmittel für den Umgang mit Variablen im Kartenumfang.
        /// </summary>
        private readonly IDictionary<string, IList<string>> _frames = new Dictionary<string, IList<string>>();
        
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapService">Kartenschnittstelle.</param>
        public GoogleMapRequest(IMapService mapService)
        {
            _mapService = mapService;
            // Coordinates whose locatable lookup returns null are dropped, so NumberOfItems can be
            // smaller than the number of coordinates on the map.
            _mapItems = _mapService.CoordinatesOnMap.Select(c => _mapService.LocatableOfCoordinate(c)).Where(it => it != null).ToList();
        }

        #region IHTMLRequest Members

        /// <summary>
        /// Erstellen des HTML-Datenstroms.
        /// </summary>
        /// <param name="stream">Ausgaberoutine.</param>
        public void ToHtml(ITextStream stream)
        {
            using (var tracer = LogManager.GetTracer(Logger))
            {
                bool cancel;

                // Ereignis zum aufrufenden Programm senden
                IndicateStep(0, "Erstelle Überschriften", out cancel);
                if (cancel) return;

                // Verwenden der Klasse GoogleApiBuilder zur Erstellung spezieller 
                // Inhalte für Googlemaps
                GoogleApiBuilder.BuildMapHeader(stream);

                // Erzeugen eines Variablennamens und einer Wertezuweisung für die Markierungen
                IndicateStep(0, "Erstelle Markierungen", out cancel);
                if (cancel) return;
                // Must run before the later steps: it fills _variableItems, _variableCoordinates
                // and _frames, which the declarations, frames, contents and icons all read.
                BuildMarkers(stream);

                // Definition der Referenzen zum Icon der jeweiligen Markierung.
                IndicateStep(0, "Erstelle Bildmarkierungen", out cancel);
                if (cancel) return;
                stream.AppendLine("");
                // Only items with exactly one located image get their own marker declaration;
                // others fall back to the default icon in MarkerImage.
                GoogleApiBuilder.BuildMarkerDeclarations(stream, _variableItems.Values.Where(mi => mi.LocatedImages.Count() == 1));

                // Speichern der Variablennamen der Markierungen
                IndicateStep(0, "Erstelle Ortsangaben", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildLocationArray(stream, _mapItems.Select(it => it.Variable).ToArray());

                // Berechnung des darzustellenden Kartenausschnitts.
                IndicateStep(0, "Berechne Kartenausschnitt", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildFramesArray(stream, _frames);

                // Erstellen der Inhalte zu den Markierungen
                IndicateStep(0, "Erstelle Anmerkungen zu Markierungen", out cancel);
                if (cancel) return;
                // Each content string is generated per item here, and GenerateMapContent raises
                // one nested step per image, so cancel checks also happen inside this step.
                GoogleApiBuilder.BuildContentArray(stream, _mapItems, (b, v) => GenerateContentString(b, v));

                // Erstellen von Bilddarstellung für Markierungen
                IndicateStep(0, "Erstelle Symbole zu Markierungen", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildImageArray(stream, _mapItems, (b, v) => MarkerImage(b, v));

                // Definition der allgemeinen Variablen
                IndicateStep(0, "Erstelle allgemeine Definitionen", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildMapGlobals(stream);

                // Definition der Funktion zur Erfassung der Inhalte eines Markers
                IndicateStep(0, "Erstelle Zugriff auf Inhalte", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildMapGetContent(stream);

                // Definition der Funktion zur Erstellung der Markerinformationen
                IndicateStep(0, "Erstelle Markierungsinformationen", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildMapGetInfo(stream);

                // Definition des Verhaltens des Ereignisses onClick für Markierungen
                IndicateStep(0, "Erstelle Markierungsereignisse", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildMapOnMarkerClick(stream);

                // Initialisierung der Browser-Darstellung
                IndicateStep(0, "Erstelle Initialisierung der Karte", out cancel);
                if (cancel) return;
                var center = _mapService.GetCenter();
                var r = _mapService.GetRadius();
                // Without a center an empty variable name is passed, leaving the initial view to
                // the generated script.
                GoogleApiBuilder.BuildMapInitialize(stream, center != null ? center.Variable : string.Empty, r);

                // Abschluss der Darstellung
                IndicateStep(0, "Abschluss der Kartenerstellung", out cancel);
                if (cancel) return;
                GoogleApiBuilder.BuildMapTail(stream);
            }
        }

        #endregion

        /// <summary>
        /// Berechnen der Anzahl der Events, die auftreten, wenn die Exportroutine aufgerufen wird.
        /// </summary>
        /// <param name="countImages">Anzahl der verwendeten Bilder.</param>
        /// <returns>Anzahl der von der Routine ToHtml mittels LocationMapCreatedStep erzeugten Ereignisse.</returns>
        public static int StepsToCreateImageMap(int countImages)
        {
            // Counts the top-level steps plus one nested step per image raised during content
            // generation; it has to change whenever a step is added or removed in ToHtml.
            return 13 + countImages;
        }

        /// <summary>
        /// Erzeugen des Symbols zur Anzeige der Markierung.
        /// </summary>
        /// <param name="builder">Sammelbecken für Erzeugung der Symbolangabe.</param>
        /// <param name="item">Ausprägung zu der eine Kennzeichnung auszugeben ist.</param>
        private void MarkerImage(ITextStream builder, IMapItem item)
        {
            // Symbol der Ausprägung oder Standardsymbol verwenden
            IMapItem targetMapItem;
            // "imageLocation" is the fallback icon name for items not registered by BuildMarkers
            // or without exactly one located image.
            builder.Append(_variableItems.TryGetValue(item.Variable, out targetMapItem) && targetMapItem.LocatedImages.Count() == 1 ? targetMapItem.Icon : "imageLocation");
        }

        /// <summary>
        /// Erzeugen des Inhalts einen Informationsfensters.
        /// </summary>
        /// <param name="builder">Sammelbecken für Erzeugung der Koordinatenwerte.</param>
        /// <param name="item">Ausprägung, zu der der Inhalt angezeigt werden soll.</param>
        private void GenerateMapContent(ITextStream builder, IMapItem item)
        {
            // Identität
            builder.Append("id:");
            builder.Append(item.Id);
            // Fields are separated by "#" and tagged with a "name:" prefix; the generated page has
            // to split on the same markers, so field text containing "#" would break that split.
            builder.Append("#");

            // Titel
            builder.Append("caption:");
            builder.Append(item.Title);

            // Bilder
            foreach (var localpic in item.LocatedImages)
            {
                // Verbose
                bool cancel;
                // Images only raise progress steps here and add nothing to the content; a cancel
                // stops this item's content only, leaving extra content, date and life line
                // unwritten, while the build goes on.
                IndicateStep(1, "Verarbeite Bild mit Id: " + localpic.Id, out cancel);
                if (cancel) return;
            }

            // Zusatzinhalt
            foreach (var content in item.ExtraContent)
            {
                // Verweiskontext, kann leer sein, dann wird nur "#cntval" angeboten
                if (!string.IsNullOrEmpty(content.LinkText))
                {
                    builder.Append("#");
                    builder.Append("cntlnk:");
                    builder.Append(content.LinkText);
                }

                // Inhaltstext
                builder.Append("#");
                builder.Append("cntval:");
                builder.Append(content.PlainText);
            }

            // Datumsangabe
            if (!string.IsNullOrEmpty(item.DateLine))
            {
                builder.Append("#");
                builder.Append("date:");
                builder.Append(item.DateLine);
            }

            // Lebenslinie
            if (!string.IsNullOrEmpty(item.LifeLine))
            {
                builder.Append("#");
                builder.Append("live:");
                builder.Append(item.LifeLine);
            }
        }

        /// <summary>
        /// Erzeugen der Inhaltanzeige
        /// </summary>
        /// <param name="builder">Ausprägung zur Erzeugung des Anzeigeinhalts.</param>
        /// <param name="item">Position.</param>
        private void GenerateContentString(ITextStream builder, IMapItem item)
        {
            // Adressabgleich
            GeoCoordinate coordinate;
            if (!_variableCoordinates.TryGetValue(item.Variable, out coordinate))
            {
                Logger.Warn("Zum Marker " + item.Variable + " gibt es keine Koordinate.");
                // The placeholder keeps the id and caption fields present so the page can still
                // parse an entry for this marker.
                builder.Append("id:?#caption:?");
                return;
            }

            // Erzeugen der Inhalte über Funktion
            IMapItem targetMapItem;
            if (_variableItems.TryGetValue(item.Variable, out targetMapItem))
            {
                GenerateMapContent(builder, targetMapItem);
            }
            else
            {
                Logger.Warn($"Problem: Objekt zur Koordinate {coordinate} ist unbekannt: ");
                builder.Append("id:?#caption:?");
            }
        }

        /// <summary>
        /// Markierungen in Map zeichnen.
        /// </summary>
        /// <param name="builder">bei Bedarf bereitzustellende Zeichenketten.</param>
        private void BuildMarkers(ITextStream builder)
        {
            // Zurücksetzen
            _variableItems.Clear();
            // Clearing makes repeated calls to ToHtml start from a fresh state instead of keeping
            // names from an earlier run.
            _variableCoordinates.Clear();
            _frames.Clear();

            // Übergebeben der Markierungen
            foreach (var locationItem in _mapItems)
            {
                // Variablenname
                var name = locationItem.Variable;
                // Koordinate
                var coordinate = locationItem.Coordinate;

                // Verwalten der Namenszuordnung
                _variableCoordinates[name] = coordinate;
                // A repeated variable name overwrites the earlier entry, so only the last item
                // with that name is kept.
                _variableItems[name] = locationItem;

                // Ausgabe
                GoogleApiBuilder.BuildCoordinateVariable(builder, coordinate, name, null);

                // Ergänzungen bei Bereichen gemäß Variable
                var range = locationItem.Range;
                // Items without a range get no frame entry, so BuildFramesArray covers only ranged
                // items.
                if (range == null) continue;

                // Corners that match the center coordinate are skipped, so the list can hold zero,
                // one or both of the suffixes.
                _frames[name] = new List<string>();

                // Nordosten
                if (!Equals(range.NorthEast, coordinate))
                {
                    GoogleApiBuilder.BuildCoordinateVariable(builder, range.NorthEast, name, "_NE");
                    _frames[name].Add("_NE");
                }

                // Südwesten
                if (!Equals(range.SouthWest, coordinate))
                {
                    GoogleApiBuilder.BuildCoordinateVariable(builder, range.SouthWest, name, "_SW");
                    _frames[name].Add("_SW");
                }
            }
        }
    }
}

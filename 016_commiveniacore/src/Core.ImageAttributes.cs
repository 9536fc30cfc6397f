/*
 * Loads the stored attributes of one image into Core.ImageInformation and exposes them as
 * read-only properties. The constructor prepares the keyword, category, location and person lists
 * and picks a cache folder. It then calls GetImageAttributes, which fetches nearly everything in
 * one Core._getImageData call, adds version and coordinate lookups, and converts the raw strings
 * and numbers into typed properties. Afterwards the constructor resolves each location name to
 * coordinates and keeps the one with the smallest extent. Properties such as ChangeLog,
 * ImportedBy, the sidecars, the asset type and group membership query Core again each time they
 * are read. GetDuplicatesOf fills query parameters in the same order that GetDuplicateQuery
 * numbers its placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace com.mivenia.core
{
    using System.Collections;

    using com.mivenia.cmdline;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.geo;
    using com.mivenia.framework.common.logging;
    using com.mivenia.core.util;
    using com.mivenia.settinginterface;
  
    public partial class Core
    {
        public partial class ImageInformation
        {
            /// <summary>
            /// Bildinformationen vom Server holen.
            /// </summary>
            /// <param name="pathImage">Server Pfad mit Bildnamen</param>
            protected ImageInformation(string pathImage, string cacheFolder)
            {
                // The tracer scope wraps the whole construction and is disposed when the block
                // ends, also when one of the database calls throws.
                using (LogManager.GetTracer(Core.Logger))
                {
                    // All four lists are created before GetImageAttributes runs, because it
                    // appends to them. If loading fails early they stay empty rather than null, so
                    // the enumerating properties still work.
                    _keyWords = new List<string>();
                    _categories = new List<string>();
                    _locationNames = new List<string>();
                    _picturedPersonNames = new List<PersonName>();

                    // The cache folder must be set before GetImageAttributes runs, because
                    // assigning ImageId there builds ThumbnailFilename from it. An empty or null
                    // argument falls back to CacheDirectory.
                    _cachefolder = string.IsNullOrEmpty(cacheFolder) ? CacheDirectory : cacheFolder; 

                    this.GetImageAttributes(pathImage);

                    // If neither the argument nor CacheDirectory supplied a folder, the directory
                    // part of the image path is used as the cache folder from here on.
                    if (string.IsNullOrEmpty(_cachefolder))
                        _cachefolder = Path.GetDirectoryName(pathImage);

                    // This holds the smallest extent seen so far. It starts at Double.MaxValue,
                    // but the first resolved location is taken unconditionally through the null
                    // check below.
                    double bestDistance = Double.MaxValue;
                    // Each location name attached to the image is looked up. The one whose begin
                    // and end coordinates lie closest together becomes BestGeoCoordinateLocations.
                    foreach (String locationName in _locationNames)
                    {
                        // The lookup fills these by reference: a point (latitude, longitude,
                        // altitude) plus begin and end coordinates that describe how far the
                        // location stretches.
                        string dLat = String.Empty;
                        string dLong = String.Empty;
                        string dAlt = String.Empty;
                        string locBegLat = String.Empty;
                        string locBegLong = String.Empty;
                        string locEndLat = String.Empty;
                        string locEndLong = String.Empty;
                        // A location counts only if the lookup returns 0 and yields both a
                        // latitude and a longitude for the point. Altitude and the begin and end
                        // values may still be empty.
                        if (Core._getLocationCoords(locationName, ref dLat, ref dLong, ref dAlt, ref locBegLat, ref locBegLong, ref locEndLat, ref locEndLong) == 0 && !String.IsNullOrEmpty(dLat) && !String.IsNullOrEmpty(dLong))
                        {
                            // The point itself becomes the candidate result. destLoc1 and destLoc2
                            // are used only to measure the location's size.
                            GeoCoordinate bestCoordinates = new GeoCoordinate { LatitudeAsString = dLat, LongitudeAsString = dLong, AltitudeAsString = dAlt };
                            GeoCoordinate destLoc1 = new GeoCoordinate { LatitudeAsString = locBegLat, LongitudeAsString = locBegLong };
                            GeoCoordinate destLoc2 = new GeoCoordinate { LatitudeAsString = locEndLat, LongitudeAsString = locEndLong };
                            // When there is no candidate yet, the first usable location is
                            // accepted whatever its size.
                            if (ReferenceEquals(BestGeoCoordinateLocations, null))
                            {
                                BestGeoCoordinateLocations = bestCoordinates;
                                // Example: begin and end coordinates 800 m apart give bestDistance
                                // 800, and the same value is published as BestDistanceForRadius.
                                bestDistance = destLoc1.DistanceInMeter(destLoc2);
                                BestDistanceForRadius = bestDistance;
                            }
                            else
                            {
                                //Es gibt schon eine Location die zu diesem Bild passen könnte, jetzt schauen wir ob die
                                //neue besser passt
                                double newDistance = destLoc1.DistanceInMeter(destLoc2);
                                // Only a strictly smaller extent wins, so with equal extents the
                                // earlier name in _locationNames is kept. Example: extents of 5000
                                // m and then 800 m end with the 800 m location.
                                if (newDistance < bestDistance)
                                {
                                    BestGeoCoordinateLocations = bestCoordinates;
                                    bestDistance = newDistance;
                                    BestDistanceForRadius = bestDistance;
                                }
                            }

                        }
                    }
                }
            }

        // ---------- Change log ----------
        public IEnumerable<string> ChangeLog
        {
            // This is an iterator, so the query runs only when enumeration starts. It runs again
            // on every new enumeration and reflects the database at that moment.
            get
            {
                // The result is indexed by column first: list[0][i] is the date and list[1][i] the
                // login of row i, with the newest row first.
                List<List<string>> list = Core.ExecuteQueryReport(2, "select date,login from v_bild_updated where idbild=$1 order by date desc", this.ImageId);

                // With no columns there is nothing to report, and the sequence is simply empty.
                if (list.Count <= 0)
                    yield break;

                // The row count is taken from the date column.
                int count = list[0].Count;

                for(int i = 0; i < count; i++)
                {
                    DateTime date;
                    // A row whose date cannot be parsed is skipped; it does not end the sequence.
                    if (!DatabaseTypeConverter.TryParse(list[0][i], out date))
                        continue;
                    // Each entry is the short date, the short time and the login, separated by " -
                    // " and formatted with the current culture.
                    yield return date.ToShortDateString() + " - " + date.ToShortTimeString() + " - " + list[1][i];
                }
            }
        }
        // ---------- Ende Change log ----------
            
            // ---------- Duplikatsuche ----------
            /// <summary>
            /// Letztendlich baut die Funktion das Query für die Suche nach den dublizierten Datensätzen.
            /// </summary>
            /// <param name="checkExifDate"></param>
            /// <param name="checkExifTime"></param>
            /// <param name="checkExifModel"></param>
            /// <param name="numberParams"></param>
            /// <returns></returns>
            private static string GetDuplicateQuery(bool checkExifDate, bool checkExifTime, bool checkExifModel, out int numberParams)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    // Placeholders are numbered in a fixed order. $1 is the size; $2 to $4 are
                    // year, month and day when the date is checked; time and then model each take
                    // the next free number. numberParams ends as the total, which the caller uses
                    // to size its parameter array.
                    string query = "select id from bild a where a.size=$1 ";

                    // Only the size placeholder exists so far.
                    numberParams = 1;

                    if (checkExifDate)
                    {
                        // The date adds three placeholders at once, so the count jumps straight to
                        // 4 instead of being incremented.
                        numberParams = 4;
                        query += "and a.madeyear=$2 and a.mademon=$3 and a.madeday=$4 ";
                    }

                    if (checkExifTime)
                    {
                        // After the increment, 2 means there was no date check, so time uses $2.
                        // Otherwise the date took $2 to $4 and time gets $5.
                        numberParams++;
                        if (numberParams == 2)
                        {
                            query += "and a.made='$2' ";
                        }
                        else
                        {
                            query += "and a.made='$5' ";
                        }
                    }

                    if (checkExifModel)
                    {
                        // The model takes whatever number comes next. Traces: model only gives 2;
                        // time and model give 3; date and model give 5; date, time and model give
                        // 6.
                        numberParams++;
                        if (numberParams == 2)
                        {
                            query += "and a.model='$2' ";
                        }

                        if (numberParams == 3)
                        {
                            query += "and a.model='$3' ";
                        }

                        if (numberParams == 5)
                        {
                            query += "and a.model='$5' ";
                        }

                        if (numberParams == 6)
                        {
                            query += "and a.model='$6' ";
                        }
                    }

                    // When the visibility restriction is on, candidates are limited to ids listed
                    // in v_bild_restricted.
                    if (Core.Sichtbarkeitsbeschraenkung)
                    {
                        query += "and a.id in (select id from v_bild_restricted) ";
                    }

                    // Only rows without a group (idgruppe 0), or whose group id equals their own
                    // id, can match. Other members of a group are therefore excluded.
                    query += "and (a.idgruppe=0 or a.idgruppe=a.id) ";

                    return query;
                }
            }

            /// <summary>
            /// Lazily yields ids of other assets that have the same file size and, as requested,
            /// the same creation date, creation time and camera model as this instance. idAsset is
            /// excluded, and so are 0 and values that do not convert. A maxResults below 1 means no
            /// limit.
            /// </summary>
            public IEnumerable<uint> GetDuplicatesOf(uint idAsset, bool checkExifDate, bool checkExifTime, bool checkExifModel, int maxResults = 0)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    //baut die Abfrage für die Prüfung
                    int numberParams;
                    var query = GetDuplicateQuery(checkExifDate, checkExifTime, checkExifModel, out numberParams);

                    // The array is sized by GetDuplicateQuery so that each placeholder gets
                    // exactly one slot. The filling below must follow the same numbering.
                    var parameters = new object[numberParams];

                    // Slot 0, which is $1, always holds the file size.
                    parameters[0] = this.FileSize;

                    // i tracks the next free slot: 1 without a date check, 4 after one.
                    var i = 1;

                    // CreationDate must have a value when checkExifDate is set, because .Value on
                    // an empty nullable throws InvalidOperationException.
                    if (checkExifDate)
                    {
                        parameters[1] = this.CreationDate.Value.Year;
                        parameters[2] = this.CreationDate.Value.Month;
                        parameters[3] = this.CreationDate.Value.Day;
                        i = 4;
                    }

                    if (checkExifTime)
                    {
                        // Time goes into slot 1 or slot 4, matching $2 or $5 in the query.
                        parameters[i] = this.CreationTime;
                        i++;
                    }

                    if (checkExifModel)
                    {
                        // The model takes the last slot, so no increment is needed. Example with
                        // date and model: slots 0 to 4 hold size, year, month, day and model for
                        // $1 to $5.
                        parameters[i] = this.CameraModel;
                    }

                    // Only yielded ids are counted; skipped rows do not count toward maxResults.
                    var found = 0;

                    // The query runs when enumeration begins, and each element of the report is
                    // converted to an id.
                    foreach (var l in Core.ExecuteQueryReport(query, parameters))
                    {
                        // Core.ExecuteQueryReport führt die Funktion aus und gibt alle Rückgabewerte als eine Liste zurück
                        var intid = Converter.ConvertToUint32(l);

                        if (intid == null)
                            continue;
                        // The asset being compared against must not be reported as its own
                        // duplicate.
                        if (intid.Value == idAsset)
                            continue;
                        if (intid.Value == 0)
                            continue;
                        else
                            yield return intid.Value;
                         // Example with maxResults 2: after the first yield found is 1 and the
                         // loop continues. After the second yield found is 2, and the iterator
                         // stops without reading the remaining rows.
                         found++;
                         if (maxResults < 1 || found < maxResults)
                                continue;
                         yield break;
                    }
                }
            }
            // ---------- Ende Duplikatsuche ----------
        
            /// <summary>
            /// Welcher User hat das Bild angelegt.
            /// </summary>
            public string ImportedBy
            {
                get
                {
                    // Rows are ordered by date descending, so index 0 is the newest login recorded
                    // for this image.
                    var inserter = ExecuteQueryReport("select login from v_bild_inserted where idbild=$1 order by date desc", ImageId);
                    
                    // With no row the result is an empty string, never null.
                    return inserter.Count > 0 ? inserter[0] : String.Empty;
                }
            }

            /// <summary>
            /// Dateiname des Bildes.
            /// </summary>
            public string FileName
            {
                get { return _fileName; }
                private set
                {
                    // Setting the file name keeps FileNameWithoutExtension in step, as long as
                    // every assignment goes through this setter.
                    _fileName = value;
                    // Example: "photo.jpg" gives "photo"; only the last extension is removed, so
                    // "a.b.jpg" gives "a.b".
                    FileNameWithoutExtension = Path.GetFileNameWithoutExtension(_fileName);
                }
            }

            /// <summary>
            /// Dateiname ohne Dateiendung.
            /// </summary>
            public string FileNameWithoutExtension { get; private set; }

            /// <summary>
            /// Dateiendung des Bildes.
            /// </summary>
            public string FileExtension { get; private set; }

            /// <summary>
            /// Pfad+Name für Vorschaubild im Cache.
            /// </summary>
            public string ThumbnailFilename { get; private set; }

            /// <summary>
            /// Bildgröße von DB.
            /// </summary>
            public uint FileSize { get; private set; }

            /// <summary>
            /// Bildgröße in entsprechender Einheit.
            /// </summary>
            public string FileSizeInfo
            {
                get
                {
                    // Formatting the size into a unit is left to DiskInspector; FileSize itself
                    // keeps the value from the database.
                    return DiskInspector.GetFileSizeInfo(FileSize);
                }
            }  
            /// <summary>
            /// Bild ID von DB.
            /// </summary>
            public uint ImageId
            {
                get { return _imageId; }
                private set
                {
                    _imageId = value;
                    // ThumbnailFilename is derived here, so _cachefolder must already be set.
                    // Example: folder C:\cache and id 42 give C:\cache\tx42.
                    ThumbnailFilename = Path.Combine(_cachefolder, string.Concat("tx", _imageId));
                }
            }

            /// <summary>
            /// Version des Datensatzes.
            /// </summary>
            public int Version { get; private set; }

            /// <summary>
            /// Bildgruppen ID von DB.
            /// </summary>
            public uint ImageGroupId { get; private set; }

            /// <summary>
            /// Prüfen ob Bild in Gruppe (Stapel).
            /// </summary>
            public bool ImageIsInGroup
            {
                // Any non-zero group id counts, even if the group turns out to contain only this
                // image; ImageIsInRealGroup checks that.
                get { return ImageGroupId != 0; }
            }

            /// <summary>
            /// Prüfe ob Gruppe aus mehr als einem Bild besteht. Evtl.
            /// </summary>
            public bool ImageIsInRealGroup
            {
                // The group id check short-circuits, so ungrouped images cause no query. Otherwise
                // the group must contain more than one asset.
                get { return ImageGroupId != 0 && EnumeratorHelper.MoreThan(Core.GetGroupedAssets(ImageGroupId, 100), 1); }
            }

            public IEnumerable<uint> GroupedIds
            {
                get
                {
                    // The ids are fetched from Core on each enumeration rather than cached.
                    foreach (var id in Core.GetGroupedAssets(ImageGroupId))
                        yield return id;
                }
            }

            /// <summary>
            /// Info-Text von wo stammt das Bild?
            /// </summary>
            public ImageSource ImageSource { get; private set; }

            /// <summary>
            /// Index der ImageSource von DB.
            /// </summary>
            public int ImageSourceIndex { get; private set; }

            /// <summary>
            /// Bildquelle als Text.
            /// </summary>
            public string ImageSourceInfo
            {
                get
                {
                    // Any other value shows "keine Angabe", for example when GetImageAttributes
                    // left ImageSource unset because the stored index was not 1 to 4.
                    switch (this.ImageSource)
                    {
                        case ImageSource.AnalogPhoto: return "Papierbild";
                        case ImageSource.AnalogSlide: return "Dia";
                        case ImageSource.DigitalImage: return "Digitalbild";
                        case ImageSource.Artwork: return "Kunstwerk";
                        default: return "keine Angabe";
                    }
                }
            }

            /// <summary>
            /// Anzahl gleiche Bilder.
            /// </summary>
            public uint CountDuplicateImages { get; private set; }

            /// <summary>
            /// Ersteller des Assets ID.
            /// </summary>
            public int IdWebuserOwner { get; private set; }

            /// <summary>
            /// Liste der zugehörigen Besichtigungsgruppen.
            /// </summary>
            public IEnumerable<string> VisibilityGroups
            {
                get
                {
                    // The groups are looked up from Core by ImageId on each enumeration.
                    foreach (var group in Core.GetVisibilityGroups(this.ImageId))
                        yield return group;
                }
            }

            /// <summary>
            /// Enumerator über alle Schlagwörter
            /// </summary>
            public IEnumerable<string> Keywords
            {
                get
                {
                     // Yielding one element at a time hands out a read-only sequence, so callers
                     // cannot add to the underlying list or cast back to it.
                     foreach (var keyWord in _keyWords)
                         yield return keyWord;
                }
            }

            /// <summary>
            /// Enumerator über alle Kategorien
            /// </summary>
            public IEnumerable<string> Categories
            {
                get
                {
                    foreach (var category in _categories)
                        yield return category;
                }
            }

            /// <summary>
            /// Enumerator über alle LocationNamen
            /// </summary>
            public IEnumerable<string> LocationNames
            {
                get
                {
                    foreach (var locationName in _locationNames)
                        yield return locationName;
                }
            }

            public IEnumerable<PersonName> PicturedPersonNames
            {
                get
                {
                    foreach (var personName in _picturedPersonNames)
                        yield return personName;
                }
            }

            /// <summary>
            /// Enumerator über alle Namen der abgebildeten Personen
            /// </summary>
            public IEnumerable<string> PicturedPersonNamesSeparated
            {
                get 
                {
                    // The permission is read once when enumeration begins, not once per name.
                    bool seeAgrees = Core.CurrentUserMayEditDsgvoAgreements;

                    var list = PicturedPersonNames;

                    foreach (PersonName personName in list)
                    {
                        // A name is hidden when it is flagged as DSGVO-sensitive or as press and
                        // the current user may not edit DSGVO agreements. Otherwise only the plain
                        // name string is yielded.
                        bool restricted = personName.IsDsgvoSensible || personName.IsPress;

                        if (restricted && !seeAgrees)
                            continue;

                        yield return personName.Name;
                    }
                }
            }

            // ---------- Bildbeschreschreibung legacy ----------
            /// <summary>
            /// Bildbeschreibung.
            /// </summary>
            public string Description { get; private set; }

            /// <summary>
            /// Fotografen Name.
            /// </summary>
            public PersonName Author { get; private set; }

            /// <summary>
            /// Name des Künstlers.
            /// </summary>
            public PersonName Artist { get; private set; }

            /// <summary>
            /// Titel der Kunst.
            /// </summary>
            public string ArtTitle { get; private set; }

            /// <summary>
            /// Datum der Erstellung.
            /// </summary>
            public DateTime? CreationDate { get; private set; }

            /// <summary>
            /// Datum des Kunstwerkes.
            /// </summary>
            public string CreationDateApprox { get; private set; }

            /// <summary>
            /// Kreationszeit.
            /// </summary>
            public string CreationTime { get; private set; }

            /// <summary>
            /// Datum eines Kunstwerks.
            /// </summary>
            public DateTime? ArtDate { get; private set; }

            /// <summary>
            /// Datum des Hinzufügen des Bildes.
            /// </summary>
            public DateTime InsertedDate { get; private set; }

            /// <summary>
            /// Prüfen ob Bild in Farbe oder Schwarz/Weiß.
            /// </summary>
            public bool IsColoured { get; private set; }

            /// <summary>
            /// Ist das Bild markiert?
            /// </summary>
            public bool IsMarked { get; private set; }

            /// <summary>
            /// Ist das Bild im Raw-Format.
            /// </summary>
            public bool IsRaw { get; private set; }

            /// <summary>
            /// Evtl. vorhandene Sidecar vom Raw.
            /// </summary>
            public string Sidecar1
            {
                get
                {
                    // Only raw assets have sidecars; any other asset returns an empty string
                    // without a query.
                    if (!this.IsRaw)
                        return String.Empty;

                    string first, second, extension;
                    // Each sidecar property repeats the full lookup, and a failed lookup gives an
                    // empty string.
                    if (!Core.GetSideCarsForAsset(this.ImageId, out first, out second, out extension))
                        return String.Empty;

                    return first;
                }
            }

            /// <summary>
            /// Evtl. vorhandene Sidecar vom Raw.
            /// </summary>
            public string Sidecar2
            {
                get
                {
                    if (!this.IsRaw)
                        return String.Empty;

                    string first, second, extension;
                    if (!Core.GetSideCarsForAsset(this.ImageId, out first, out second, out extension))
                        return String.Empty;

                    return second;
                }
            }

            /// <summary>
            /// Sidecar Erweiterung (XMP, IRT, THM, XML, MP3, Unknown).
            /// </summary>
            public string SidecarExtension
            {
                get
                {
                    if (!this.IsRaw)
                        return String.Empty;

                    string first, second, extension;

                    // As with the sidecar names, a non-raw asset or a failed lookup gives an empty
                    // string.
                    return !Core.GetSideCarsForAsset(this.ImageId, out first, out second, out extension) ? string.Empty : extension;
                }
            }

            /// <summary>
            /// Ist das Bild Sonderformat?
            /// </summary>
            public bool IsSpecial { get; private set; }

            /// <summary>
            /// Ist das Bild Video?
            /// </summary>
            public bool IsVideo
            {
                get
                {
                    // The comparison is against the type string from AssetTypeInfo, which queries
                    // Core only for special assets that are not raw.
                    return this.AssetTypeInfo == SonderformatVideo;
                }
            }

            /// <summary>
            /// Ist das Bild ein Dokument?
            /// </summary>
            public bool IsDocument
            {
                get
                {
                    return this.AssetTypeInfo == SonderformatDokument;
                }
            }

            /// <summary>
            /// Ist das Bild eine Grafik?
            /// </summary>
            public bool IsGrafic
            {
                get
                {
                    return this.AssetTypeInfo == SonderformatGrafik;
                }
            }

            /// <summary>
            /// Ist das Bild ein Sonstiges?
            /// </summary>
            public bool IsSonderformatSonstiges
            {
                get
                {
                    return this.AssetTypeInfo == SonderformatSonstiges;
                }
            }

            /// <summary>
            /// Bildtyp.
            /// </summary>
            public string AssetTypeInfo
            {
                get
                {
                    // Raw takes precedence over special: a raw asset reports StandardformatFotoRaw
                    // even if IsSpecial is set.
                    if (this.IsRaw)
                        return StandardformatFotoRaw;
                    if (!this.IsSpecial)
                        return StandardformatFoto;

                    // Only special assets that are not raw reach the database lookup.
                    return Core.GetAssetTypeInfo(this.ImageId);
                }
            }
          
            /// <summary>
            /// Bildtyp.
            /// </summary>
            public AssetType AssetType
            {
                get
                {
                    if (this.IsRaw)
                        return AssetType.Raw;

                    // For special assets the looked-up type string is mapped to an enum value. An
                    // unrecognised string falls back to AssetType.Bild, just as a non-special
                    // asset does.
                    if (this.IsSpecial)
                    {
                        switch (Core.GetAssetTypeInfo(this.ImageId))
                        {
                            case SonderformatSonstiges:
                                return AssetType.SonderformatSonstiges;
                            case SonderformatAudio:
                                return AssetType.SonderformatAudio;
                            case SonderformatVideo:
                                return AssetType.SonderformatVideo;
                            case SonderformatDokument:
                                return AssetType.SonderformatDoKument;
                            case SonderformatGrafik:
                                return AssetType.SonderformatGrafik;
                            default:
                                return AssetType.Bild;
                        }
                    }
                    return AssetType.Bild;
                }
            }
            /// <summary>
            /// Magazin- oder Albumnummer.
            /// </summary>
            public int MagazinOrAlbumNumber { get; private set; }

            /// <summary>
            /// Magazin- oder Albumposition.
            /// </summary>
            public int MagazinOrAlbumPosition { get; private set; }
            // ---------- Ende Bildbeschreschreibung legacy ----------

            // ---------- Exif ----------

            /// <summary>
            /// Wurde das Bild mit Blitz aufgenommen?
            /// </summary>
            public bool CameraFlashUsed { get; private set; }

            /// <summary>
            /// Hat das Bild Exif-Daten?
            /// </summary>
            public bool HasExifData { get; private set; }

            /// <summary>
            /// Hersteller der Kamera.
            /// </summary>
            public string CameraMake { get; private set; }

            /// <summary>
            /// Kameramodell.
            /// </summary>
            public string CameraModel { get; private set; }

            /// <summary>
            /// Kameraobjekt Blende.
            /// </summary>
            public string CameraBlende { get; private set; }

            /// <summary>
            /// Kameraobjekt Fokussierung.
            /// </summary>
            public string CameraFocus { get; private set; }

            /// <summary>
            /// Kameraobjekt Belichtungszeit.
            /// </summary>
            public string CameraBelichtungszeit { get; private set; }

            /// <summary>
            /// Kameraobjekt ISO.
            /// </summary>
            public string CameraIso { get; private set; }

            /// <summary>
            /// Kameraobjekt Brennweite.
            /// </summary>
            public string CameraBrennweite { get; private set; }

            /// <summary>
            /// Bildbreite.
            /// </summary>
            public int ImageWidth { get; private set; }

            /// <summary>
            /// Bildhöhe.
            /// </summary>
            public int ImageHeight { get; private set; }

            /// <summary>
            /// Bildauflösung.
            /// </summary>
            public string Resolution
            {
                get 
                {
                    // -1 is the marker set by GetImageAttributes when the resolution text was
                    // missing or did not parse. If either dimension is -1 the result is
                    // "unbekannt"; otherwise it is, for example, "1920 x 1080".
                    return this.ImageHeight == -1 || this.ImageWidth == -1
                        ? "unbekannt"
                        : this.ImageWidth + " x " + this.ImageHeight;
                }
            }

            // ---------- Ende Exif ----------
            // ---------- Iptc ----------

            /// <summary>
            /// Hat das Bild Iptc-Daten?
            /// </summary>
            public bool HasIptcData { get; private set; }

            /// <summary>
            /// Autor des Bildes.
            /// </summary>
            public string IptcAutor { get; private set; }

            /// <summary>
            /// Bildtext.
            /// </summary>
            public string IptcCaption { get; private set; }

            /// <summary>
            /// Informationen zum Bild.
            /// </summary>
            public string IptcInfos { get; private set; }

            /// <summary>
            /// Name des Autors des Bildes.
            /// </summary>
            public string IptcAutorname { get; private set; }

            /// <summary>
            /// Titel des Bildes.
            /// </summary>
            public string IptcTitel { get; private set; }

            /// <summary>
            /// Rechteinhaber.
            /// </summary>
            public string IptcRights { get; private set; }

            /// <summary>
            /// Quelle des Bildes.
            /// </summary>
            public string IptcSource { get; private set; }

            /// <summary>
            /// Objektname.
            /// </summary>
            public string IptcObjectname { get; private set; }

            /// <summary>
            /// Stadt.
            /// </summary>
            public string IptcCity { get; private set; }

            /// <summary>
            /// Staat.
            /// </summary>
            public string IptcState { get; private set; }

            /// <summary>
            /// Landkreis.
            /// </summary>
            public string IptcCounty { get; private set; }

            /// <summary>
            /// Kennzeichen des Landes.
            /// </summary>
            public string IptcCode { get; private set; }

            /// <summary>
            /// Copyrightinformationen.
            /// </summary>
            public string IptcCopyright { get; private set; }

            /// <summary>
            /// Dringlichkeit des Bildes (skalierung) int.
            /// </summary>
            public int IptcUrgency { get; private set; }

            /// <summary>
            /// Dringlichkeit des Bildes (skalierung) Info.
            /// </summary>
            public string IptcUrgencyInfo
            {
                get 
                {                    
                    // 1 is the most urgent and 8 the least urgent; 0, 9 and any other value mean
                    // no information.
                    switch(this.IptcUrgency)
                    {
                        case 0: case 9: return "keine Angabe";
                        case 1: return "am dringendsten";
                        case 2: return "sehr dringend";
                        case 3: return "dringend";
                        case 4: return "etwas dringend";
                        case 5: return "normal";
                        case 6: return "wenig dringend";
                        case 7: return "weniger dringend";
                        case 8: return "nicht dringend";
                        default: return "keine Angabe";
                    }
                }
            }

            /// <summary>
            /// GPS-Koordinaten des Bildes.
            /// </summary>
            public GeoCoordinate GeoCoordiante { get; private set; }

            /// <summary>
            /// Hat das Bild GPS-Daten?
            /// </summary>
            public bool HasGpsData
            {
                get
                {
                    // GeoCoordiante is set only when the coordinate query returned at least one
                    // non-empty value.
                    return !ReferenceEquals(this.GeoCoordiante, null);
                }
            }

            /// <summary>
            /// Hat das Asset DSGVO?
            /// </summary>
            public bool HasDsgvo
            {
                get
                {
                    // The person check comes first, so images without pictured persons skip the
                    // agreement query.
                    var persons = this.PicturedPersonNames;
                    if (!persons.Any())
                        return false;

                    var agreements = Core.GetAgreementsForImage(this.ImageId);
                    // The result is true only when the image has a pictured person and at least
                    // one agreement.
                    return agreements.Any();
                }
            }
            // ---------- Ende Iptc ----------
            /// <summary>
            /// Bildbewertung anhand von Sternen: 1 - 5
            /// </summary>
            public int Ranking { get; private set; }

            /// <summary>
            /// Bildbewertung anhand von Sternen: Info
            /// </summary>
            public string RankingInfo
            {
                get
                {
                    // A Ranking outside 1 to 5, including the default 0, gives an empty string.
                    switch (this.Ranking)
                    {
                        case 1: return "schlecht";
                        case 2: return "mittelmäßig";
                        case 3: return "gut";
                        case 4: return "sehr gut";
                        case 5: return "ausgezeichnet";
                        default:
                            return String.Empty;
                    }
                }
            }

            /// <summary>
            /// Set only in the constructor, from the location with the smallest begin-to-end
            /// distance. It stays null if no location name resolved.
            /// </summary>
            public GeoCoordinate BestGeoCoordinateLocations { get; }

            /// <summary>
            /// This is the begin-to-end distance in metres of that chosen location, or 0 if none
            /// resolved.
            /// </summary>
            public double BestDistanceForRadius { get; }

            /// <summary>
            /// Bild-Attribute vom Server holen.
            /// </summary>
            /// <param name="path">Bilddateiname</param>
            private void GetImageAttributes(string path)
            {
            using (LogManager.GetTracer(Core.Logger))
            {                
                // Every local starts with a default because Core._getImageData fills them by
                // reference. Any value it does not set keeps its default.
                string filename = String.Empty;
                string fileextension = String.Empty;
                var filesize = (uint)0;
                string created = String.Empty; 
                string creationTime = String.Empty; 
                string inserted = String.Empty;
    
                string keywords = String.Empty;
                string categories = String.Empty; 
                string locationNames = String.Empty; 
                string selectedPersonNames = String.Empty; 

                string description = String.Empty; 
                string author = String.Empty;
                uint ranking = 0;

                string artist = String.Empty;
                string artdate = String.Empty; 

                string artTitle = String.Empty;
                uint magazin = 0;
                uint pos = 0;

                uint imagesource = 0;
                string iso = String.Empty;
                string make = String.Empty;
                string model = String.Empty;
                string blende = String.Empty;
                string focus = String.Empty;
                string belich = String.Empty;
                string brennw = String.Empty;
                uint flash = 0;

                string autor = String.Empty;
                string caption = String.Empty;
                string ziel = String.Empty;
                string autorname = String.Empty;
                string titel = String.Empty;
                string rights = String.Empty;
                string source = String.Empty;
                string objectname = String.Empty;
                string city = String.Empty;
                string state = String.Empty;
                string county = String.Empty;
                string code = String.Empty;
                string copyright = String.Empty;
                uint urgency = 0;
                string resolution = String.Empty;
                uint coloured = 0;
                uint marked = 0;
                uint raw = 0;

                uint special = 0;

                uint imageId = 0;
                uint imageGroup = 0;

                uint webuser = 0;
                uint countDuplicates = 0;
                uint reserved1 = 0;
                uint reserved2 = 0;

                // A non-zero return means failure. The error is logged and every property keeps
                // its type default, so ImageId is 0 and width and height are 0 rather than the -1
                // marker.
                if (Core._getImageData(path, ref keywords, ref categories, ref locationNames, ref selectedPersonNames, ref created, ref description, ref author, ref artist, ref artTitle, ref artdate, ref inserted, ref flash, ref coloured, ref make, ref model, ref creationTime, ref blende, ref focus, ref belich, ref brennw, ref fileextension, ref resolution, ref autor, ref caption, ref ziel, ref autorname, ref titel, ref rights, ref source, ref objectname, ref city, ref state, ref county, ref code, ref copyright, ref filename, ref iso, ref urgency, ref filesize, ref imageId, ref imagesource, ref magazin, ref pos, ref marked, ref reserved1, ref countDuplicates, ref webuser, ref raw, ref imageGroup, ref special, ref ranking, ref reserved2) != 0)
                    {
                        Core.Logger.Error("Problem beim DB Zugriff _getPicAttr");
                        return;
                    }

                    // Version remains -1 unless GetAssetVersion overwrites it.
                    var version = -1;
                    Core.GetAssetVersion(imageId, ref version);
                    this.Version = version;
                    this.IdWebuserOwner = (int)webuser;
                    this.CountDuplicateImages = countDuplicates;

                    // FileName is assigned through its setter, which also fills
                    // FileNameWithoutExtension.
                    this.FileName = filename;
                    this.FileExtension = fileextension;
                    this.FileSize = filesize;

                    // Erstellungsinformation
                    if (!String.IsNullOrEmpty(created))
                        if (DatabaseTypeConverter.TryParse(created, creationTime, out var createdDate))
                            this.CreationDate = createdDate;
                        else if (DateInformation.TryParse(created, out var dateInformation))
                            this.CreationDateApprox = Converter.ConvertToString<DateInformation>(dateInformation);

                    // The block above first tries an exact date built from created and
                    // creationTime. Only if that fails is created parsed as an approximate
                    // DateInformation and stored as text in CreationDateApprox, because the else
                    // binds to the inner if. CreationTime keeps the raw string in every case.
                    this.CreationTime = creationTime;

                    DateTime insertedDate;
                    // When the value is missing or does not parse, InsertedDate stays at its
                    // default, DateTime.MinValue.
                    if (!String.IsNullOrEmpty(inserted) && DatabaseTypeConverter.TryParse(inserted, out insertedDate))
                        this.InsertedDate = insertedDate;

                    // The text is split on commas without trimming, so "a, b" yields "a" and " b".
                    // An empty entry between two adjacent commas is kept.
                    if (!string.IsNullOrEmpty(keywords))
                        foreach (var keyWord in keywords.Split(new[] { ',' }))
                            this._keyWords.Add(keyWord);

                    if (!string.IsNullOrEmpty(locationNames))
                        foreach (var loc in locationNames.Split(new[] { ',' }))
                            this._locationNames.Add(loc);

                    if (!string.IsNullOrEmpty(categories))
                        foreach (var cat in categories.Split(new[] { ',' }))
                            this._categories.Add(cat);

                    // Person names are split on semicolons instead of commas, and each one becomes
                    // a PersonName.
                    if (!string.IsNullOrEmpty(selectedPersonNames))
                        foreach (var cat in selectedPersonNames.Split(new[] { ';' }))
                        {
                            var relevant = false;
                            // There is one DSGVO relevance lookup per name for this image id. The
                            // flag stays false if the lookup leaves it unchanged.
                            GetIfPersonIsDsgvoRelevantForImage(cat, imageId, ref relevant);
                            this._picturedPersonNames.Add(new PersonName(cat) { IsDsgvoSensible = relevant });
                        }

                    this.Ranking = (int)ranking;

                    this.Description = description;

                    // Bildauflösung prüfen
                    this.ImageHeight = -1;
                    // Both dimensions start at the -1 marker, so Resolution reports "unbekannt"
                    // unless the parsing below succeeds.
                    this.ImageWidth = -1;

                    if (!string.IsNullOrEmpty(resolution) && resolution.Contains("x"))
                    {
                        var resArr = resolution.Split('x');

                        int height, width;

                        // The first part is the width and the second the height, and int.TryParse
                        // tolerates surrounding spaces. Example: "1920 x 1080" gives width 1920
                        // and height 1080, while "1920x" fails on the empty second part and keeps
                        // -1.
                        if (int.TryParse(resArr[0], out width) && int.TryParse(resArr[1], out height))
                        {
                            this.ImageWidth = width;
                            this.ImageHeight = height;
                        }
                    }

                    // ImageSource
                    this.ImageSourceIndex = (int)imagesource;
                    // ImageSourceIndex keeps the raw number even when it is not 1 to 4;
                    // ImageSource is then left at its default.
                    switch (imagesource)
                    {
                        case 1:
                            this.ImageSource = ImageSource.Artwork;
                            break;
                        case 2:
                            this.ImageSource = ImageSource.DigitalImage;
                            break;
                        case 3:
                            this.ImageSource = ImageSource.AnalogPhoto;
                            break;
                        case 4:
                            this.ImageSource = ImageSource.AnalogSlide;
                            break;
                    }

                    // Bildbeschreibung Legacy
                    if (!string.IsNullOrEmpty(author))
                        this.Author = new PersonName(author);
                    else
                        this.Author = new PersonName();

                    // Unlike Author, which is always a PersonName, Artist stays null when the name
                    // is empty.
                    if (!string.IsNullOrEmpty(artist))
                        this.Artist = new PersonName(artist);

                    this.ArtTitle = artTitle;

                    DateTime artDateTime;
                    // ArtDate uses DateTime.TryParse with the current culture, unlike the database
                    // converter used for the other dates. A failed parse leaves it null.
                    if (!String.IsNullOrEmpty(artdate) && DateTime.TryParse(artdate, out artDateTime))
                        this.ArtDate = artDateTime;

                    // In the default unchecked context, values above int.MaxValue become negative
                    // in these casts.
                    this.MagazinOrAlbumNumber = (int)magazin;
                    this.MagazinOrAlbumPosition = (int)pos;

                    // Exif
                    this.CameraIso = iso;
                    this.CameraMake = make;
                    this.CameraModel = model;
                    this.CameraBlende = blende;
                    this.CameraFocus = focus;
                    this.CameraBelichtungszeit = belich;
                    this.CameraBrennweite = brennw;

                    // Any non-zero flag value counts as true. The flash setting does not count
                    // toward HasExifData.
                    this.CameraFlashUsed = flash != 0;
                    // The result is true if any of the seven camera strings is non-empty.
                    this.HasExifData = (!string.IsNullOrEmpty(iso)) || (!string.IsNullOrEmpty(make)) || (!string.IsNullOrEmpty(model)) || (!string.IsNullOrEmpty(blende)) || (!string.IsNullOrEmpty(focus)) || (!string.IsNullOrEmpty(belich)) || (!string.IsNullOrEmpty(brennw));

                    // Iptc
                    this.IptcAutor = autor;
                    this.IptcCaption = caption;
                    this.IptcInfos = ziel;
                    this.IptcAutorname = autorname;
                    this.IptcTitel = titel;
                    this.IptcRights = rights;
                    this.IptcSource = source;
                    this.IptcObjectname = objectname;
                    this.IptcCity = city;
                    this.IptcState = state;
                    this.IptcCounty = county;
                    this.IptcCode = code;
                    this.IptcCopyright = copyright;
                    this.IptcUrgency = (int)urgency;
                    // The result is true if any of the thirteen IPTC strings is non-empty; an
                    // urgency value alone does not count.
                    this.HasIptcData = (!string.IsNullOrEmpty(autor)) || (!string.IsNullOrEmpty(caption)) || (!string.IsNullOrEmpty(ziel)) || (!string.IsNullOrEmpty(autorname)) || (!string.IsNullOrEmpty(titel)) || (!string.IsNullOrEmpty(rights)) || (!string.IsNullOrEmpty(source)) || (!string.IsNullOrEmpty(objectname)) || (!string.IsNullOrEmpty(city)) || (!string.IsNullOrEmpty(state)) || (!string.IsNullOrEmpty(county)) || (!string.IsNullOrEmpty(code)) || (!string.IsNullOrEmpty(copyright));

                    // Raw + Farbe + Markierung
                    this.IsRaw = raw != 0;
                    this.IsColoured = coloured != 0;

                    this.IsMarked = marked != 0;
                     // Sonderformat möglich
                    this.IsSpecial = (special != 0);

                    // Assigning ImageId also sets ThumbnailFilename from the cache folder chosen
                    // in the constructor.
                    this.ImageId = imageId;
                    this.ImageGroupId = imageGroup;


                    // GeoCoordinaten
                    string latitude = String.Empty, longitude = String.Empty, altitude = String.Empty, created2 = String.Empty;
                    // A failed coordinate lookup ends loading quietly, after all other properties
                    // are set, and GeoCoordiante stays null.
                    if (Core._getImageCoordinate(imageId, ref latitude, ref longitude, ref altitude, ref created2) != 0)
                        return;

                    // A coordinate is created as soon as any one of latitude, longitude or
                    // altitude is present.
                    if (!string.IsNullOrEmpty(latitude) || !string.IsNullOrEmpty(longitude) || !string.IsNullOrEmpty(altitude))
                        this.GeoCoordiante = new GeoCoordinate { LatitudeAsString = latitude, LongitudeAsString = longitude, AltitudeAsString = altitude };
                }
            }
        }
    }
}

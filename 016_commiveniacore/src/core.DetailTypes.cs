/*
 * Builds database queries that return the most recently imported or changed assets, raw or not,
 * with optional visibility, geo and DSGVO filters. It also defines the detail types nested in Core
 * for persons, web users, visibility groups, special formats, consent records and asset
 * information. All four query methods assemble their text the same way and pass it, with maxCount
 * and the login, to GetLatestItemsDistinct. ImageStore keeps two process-wide maps from asset id
 * to cached media and thumbnail paths, which RegisterFile fills and the path getters read.
 * LorneRaSemaphore serializes access through one static flag that Access sets and Dispose clears,
 * and MaxListCountIgnorer switches a list length limit off and on in the same using-block style.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Die Assets mit den erst angelegtesten Assets der Elementart 1 (Raw-Daten)
        /// </summary>
        public static IEnumerable<uint> GetLatestImportedRaws(bool useLogbook = true, string user = null, int maxCount = 100)
        {
            // Which of three query texts is built depends first on useLogbook and then on whether
            // a login is given. A maxCount of zero or below drops the fetch first clause, so the
            // result is unbounded; for example, useLogbook false with maxCount 0 ends the query in
            // "order by id desc".
            using (LogManager.GetTracer(Logger))
            {
                string query;
                // The visibility filter is added only when Sichtbarkeitsbeschraenkung is set. It
                // tests oid because the logbook queries select logbook.oid, and the direct bild
                // branch below rebuilds it against id.
                var withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and oid in (select id from v_bild_restricted) " : string.Empty;
                if (!useLogbook)
                {
                    withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and id in (select id from v_bild_restricted) " : string.Empty;
                    // Without the logbook, the query reads bild directly and orders by id rather
                    // than by a logbook date; isspecial=0 and israw!=0 keep only non-special raw
                    // rows.
                    var baseQuery = @"select id from bild where isspecial=0 and israw!=0 " + withVisibilityClause;
                    // Here $1 carries the row limit. In the login branch $1 holds the login and
                    // the limit moves to $2.
                    query = maxCount > 0
                        ? baseQuery + @"order by id desc fetch first $1 rows only"
                        : baseQuery + @"order by id desc";
                }
                else if (string.IsNullOrEmpty(user))
                {
                    // Takes logbook rows with event='I' and otype='B' whose oid belongs to a raw
                    // bild row, newest date first.
                    var baseQuery = @"select oid from logbook where event='I' and otype='B' and oid in (select id from bild where israw != 0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + @"order by date desc fetch first $1 rows only"
                        : baseQuery + @"order by date desc";
                }
                else
                {
                    // Joins logbook to user on userid and matches u.login against the quoted
                    // placeholder $1, so the login sits inside string quotes in the query text.
                    var baseQuery = @"select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select id from bild where israw != 0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + @"order by log.date desc fetch first $2 rows only"
                        : baseQuery + @"order by log.date desc";
                }
                // user is passed unchanged in every branch, including the direct bild branch,
                // whose query has no login placeholder; maxCount is passed even when the query has
                // no fetch first clause.
                return GetLatestItemsDistinct(query, maxCount /* benutze das Lesepaging */, user);
            }
        }

        /// <summary>
        /// Die Assets mit den zuletzt geänderten Assets der Elementart 1 (Raw-Daten)
        /// </summary>
        public static IEnumerable<uint> GetLatestChangedRaws(string user = null, int maxCount = 100)
        {
            // Follows the scheme of GetLatestImportedRaws but always reads the logbook and selects
            // event='U' rows, so there is no direct bild branch and no ordering by id.
            using (LogManager.GetTracer(Logger))
            {
                string query;
                var withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and oid in (select id from v_bild_restricted) " : string.Empty;
                if (string.IsNullOrEmpty(user))
                {
                    // Same raw restriction as the import query, but without isspecial, newest
                    // logbook date first.
                    var baseQuery = @"select oid from logbook where event='U' and otype='B' and oid in (select id from bild where israw != 0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + @"order by date desc fetch first $1 rows only"
                        : baseQuery + @"order by date desc";
                }
                else
                {
                    // The login goes into the quoted $1 and the row limit into $2, exactly as in
                    // the import variant.
                    var baseQuery = @"select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select id from bild where israw != 0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + @"order by log.date desc fetch first $2 rows only"
                        : baseQuery + @"order by log.date desc";
                }
                // As in the import variant, GetLatestItemsDistinct receives the finished text,
                // maxCount and the unchanged user.
                return GetLatestItemsDistinct(query, maxCount /* benutze das Lesepaging */, user);
            }
        }


        /// <summary>
        /// Die Assets mit den erst angelegtesten Assets, die nicht Raw-Daten sind
        /// mit Geo und Dsgvo Information
        /// </summary>
        public static IEnumerable<uint> GetLatestImportedImages(bool useLogbook = false, string user = null, bool withGeoData = false, bool withDsgvo = false, int maxCount = 100)
        {
            // Follows the raw import query but restricts rows to non-raw assets, and it can narrow
            // the result further to assets that have geo data or a DSGVO agreement.
            using (LogManager.GetTracer(Logger))
            {
                string query;
                // Each optional filter is a subquery on bild_geo or dsgvo_bild_agreement. It keeps
                // only assets with at least one row there, and both filters can be active at once.
                var withGeoClause = withGeoData ? @"and oid in (select idbild from bild_geo) " : string.Empty;
                var withDsgvoClause = withDsgvo ? @"and oid in (select idbild from dsgvo_bild_agreement) " :  string.Empty;
                var withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and oid in (select id from v_bild_restricted) " : string.Empty;
                // The direct bild query selects id, so all three clauses are rebuilt here to test
                // id instead of oid.
                if (!useLogbook)
                {
                    withGeoClause = withGeoData ? @"and id in (select idbild from bild_geo) " : string.Empty;
                    withDsgvoClause = withDsgvo ? @"and id in (select idbild from dsgvo_bild_agreement) " : string.Empty;
                    withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and id in (select id from v_bild_restricted) " : string.Empty;
                    // Every branch of this method requires isspecial=0 and israw=0, whereas the
                    // raw logbook queries check only israw.
                    var baseQuery = @"select id from bild where isspecial=0 and israw=0 " + withVisibilityClause;
                    // Filters follow in the order visibility, DSGVO, geo, and each ends in a space
                    // so that the order by clause attaches cleanly. For example, withGeoData alone
                    // with maxCount 50 gives "... israw=0 and id in (select idbild from bild_geo)
                    // order by id desc fetch first $1 rows only".
                    query = maxCount > 0
                        ? baseQuery + withDsgvoClause + withGeoClause + @"order by id desc fetch first $1 rows only"
                        : baseQuery + withDsgvoClause + withGeoClause + @"order by id desc";
                }
                else if (string.IsNullOrEmpty(user))
                {
                    // The logbook variant keeps oid in all filters and orders by logbook date
                    // instead of id.
                    var baseQuery = @"select oid from logbook where event='I' and otype='B' and oid in (select id from bild where isspecial=0 and israw=0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + withDsgvoClause + withGeoClause + @"order by date desc fetch first $1 rows only"
                        : baseQuery + withDsgvoClause + withGeoClause + @"order by date desc";
                }
                else
                {
                    // The login is matched through the user join in quoted $1, and the row limit
                    // moves to $2.
                    var baseQuery = @"select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select id from bild where isspecial=0 and israw=0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + withDsgvoClause + withGeoClause + @"order by log.date desc fetch first $2 rows only"
                        : baseQuery + withDsgvoClause + withGeoClause + @"order by log.date desc";
                }
                // maxCount and user travel unchanged to GetLatestItemsDistinct, which receives the
                // filtered text.
                return GetLatestItemsDistinct(query, maxCount /* benutze das Lesepaging */, user);
            }
        }

        /// <summary>
        /// Die Assets mit den zuletzt geänderten Assets, die nicht Raw-Daten sind
        /// mit Geo und Dsgvo Information
        /// </summary>
        public static IEnumerable<uint> GetLatestChangedImages(string user = null, bool withGeoData = false, bool withDsgvo = false, int maxCount = 100)
        {
            // Same filters as GetLatestImportedImages, but it always reads logbook rows with
            // event='U', so every clause tests oid.
            using (LogManager.GetTracer(Logger))
            {
                string query;
                var withGeoClause = withGeoData ? @"and oid in (select idbild from bild_geo) " : string.Empty;
                var withDsgvoClause = withDsgvo ? @"and oid in (select idbild from dsgvo_bild_agreement) " : string.Empty;
                var withVisibilityClause = Sichtbarkeitsbeschraenkung ? @"and oid in (select id from v_bild_restricted) " : string.Empty;
                if (string.IsNullOrEmpty(user))
                {
                    // With no login, changes by any user count, newest logbook date first.
                    var baseQuery = @"select oid from logbook where event='U' and otype='B' and oid in (select id from bild where isspecial=0 and israw=0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + withDsgvoClause + withGeoClause + @"order by date desc fetch first $1 rows only"
                        : baseQuery + withDsgvoClause + withGeoClause + @"order by date desc";
                }
                else
                {
                    // With a login, only that user's logbook rows qualify; the limit placeholder
                    // is $2.
                    var baseQuery = @"select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select id from bild where isspecial=0 and israw=0) " + withVisibilityClause;
                    query = maxCount > 0
                        ? baseQuery + withDsgvoClause + withGeoClause + @"order by log.date desc fetch first $2 rows only"
                        : baseQuery + withDsgvoClause + withGeoClause + @"order by log.date desc";
                }
                // The finished text goes to GetLatestItemsDistinct with maxCount and user, as in
                // the other three methods.
                return GetLatestItemsDistinct(query, maxCount /* benutze das Lesepaging */, user);
            }
        }

        /// <summary>
        /// Holds a first and last name and renders it in a display form, a comma-separated display
        /// form and a technical "first,last" form. The technical form is what Id looks up and what
        /// the comma-splitting constructor reads back.
        /// </summary>
        public class PersonName
        {
            public string PreName { get; set; }
            public string LastName { get; set; }

            /// <summary>
            /// Static, so one setting applies to every instance. It matters only inside the string
            /// constructor, where it decides whether input is read as last,first; names already
            /// built are not changed when it flips.
            /// </summary>
            public static bool SortByLastname { get; set; }

            /// <summary>
            /// Die Person ist auf dem Bild DSGVO-relevant (ohne Einwilligung abgebildet).
            /// </summary>
            public bool IsDsgvoSensible { get; set; }

            /// <summary>
            /// Die Person ist als Presse abgebildet.
            /// </summary>
            public bool IsPress { get; set; }

            public string Name
            {
                get
                {
                    // Missing parts become "?", for example "Anna Muster", "Anna ?", "? Muster",
                    // or an empty string when both parts are empty.
                    if (!String.IsNullOrEmpty(PreName) && !String.IsNullOrEmpty(LastName))
                        return PreName + " " + LastName;
                    if (!String.IsNullOrEmpty(PreName))
                        return PreName + " ?";
                    return !String.IsNullOrEmpty(LastName)
                        ? "? " + LastName
                        : string.Empty;
                }
            }

            /// <summary>
            /// Name is non-empty whenever PreName is, so IsSet depends only on PreName. A person
            /// with only a last name therefore counts as not set, and Id returns 0 for it.
            /// </summary>
            public bool IsSet => !string.IsNullOrEmpty(PreName) && !string.IsNullOrEmpty(Name);

            public uint Id {
                get
                {
                    // Unset names skip the lookup and report 0.
                    if (!IsSet) return 0;
                    uint id = 0;
                    // GetPersonId receives the technical form; id stays 0 unless that call writes
                    // to it.
                    GetPersonId(TechnicalRepresentation, ref id, true);
                    return id;
                }
            }

            public string NameSeparated
            {
                get
                {
                    // Same rules as Name with ", " as separator: "Anna, Muster", "Anna, ?", "?,
                    // Muster" or an empty string.
                    if (!String.IsNullOrEmpty(PreName) && !String.IsNullOrEmpty(LastName))
                        return PreName + ", " + LastName;
                    if (!String.IsNullOrEmpty(PreName))
                        return PreName + ", ?";
                    return !String.IsNullOrEmpty(LastName)
                        ? "?, " + LastName
                        : string.Empty;
                }
            }

            /// <summary>
            /// Uses no "?" placeholders, so a missing part leaves a bare side, as in "Anna," or
            /// just ",". Reading this back through the string constructor restores the parts only
            /// while SortByLastname is false.
            /// </summary>
            public string TechnicalRepresentation { get { return PreName + "," + LastName; } }

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Expects at least one comma, which the assertion checks.
            /// </summary>
            public PersonName(string separatedName)
            {
                Assert.AssertTrue(separatedName.Contains(","), "Name muss durch Komma getrennt sein");
                // Split keeps empty parts and does not trim. ",Muster" yields an empty PreName,
                // "Anna, Muster" yields LastName " Muster", and anything after a second comma is
                // dropped.
                var parts = separatedName.Split(',');
                if (SortByLastname)
                {
                    // With SortByLastname set, "Muster,Anna" gives PreName "Anna" and LastName
                    // "Muster".
                    PreName = parts[1];
                    LastName = parts[0];
                }
                else
                {
                    PreName = parts[0];
                    LastName = parts[1];
                }
            }

            /// <summary>
            /// Empty parts rather than null parts make Name and NameSeparated return an empty
            /// string, make IsSet false, and make TechnicalRepresentation a lone comma.
            /// </summary>
            public PersonName()
            {
                PreName = string.Empty;
                LastName = string.Empty;
            }
        }

        /// <summary>
        /// Loads one webuser row by id with a single query. SuccessfullyRead tells whether all
        /// columns came back; otherwise every property keeps its default.
        /// </summary>
        public class WebuserDetail
        {
            public string Login { get; set; }
            public string Vorname { get; set; }
            public string Name { get; set; }
            public string EMail { get; set; }
            public string Sprache { get; set; }

            public bool IsAdmin { get; set; }
            public bool MayUpload { get; set; }
            public bool MayDownload { get; set; }
            public bool MaySeeIptc { get; set; }

            public uint CountDownloads { get; set; }
            public uint CountUploads { get; set; }
            public uint CountLogin { get; set; }
            public DateTime LastLogin { get; set; }
            public bool MustChangePassword { get; set; }
            public bool IsLocked { get; set; }
            public bool SuccessfullyRead { get; }

            public WebuserDetail(uint id)
            {
                SuccessfullyRead = false;
                // FIELDS must equal the number of columns in the select list. The result is
                // accepted only when exactly that many entries come back.
                int FIELDS = 14;
                var query = @"select login, vorname, name, email, language, isadmin, mayupload, maydownload, mayseeiptc, islocked, mustchangepassword, countlogin, uploads,downloads"
                          + " from webuser where id=$1";
                // The result is indexed by column first and row second, so fields[i][0] is column
                // i of the first row.
                var fields = ExecuteQueryReport(FIELDS, query, id);
                if (fields.Count == FIELDS)
                {
                    Login = fields[0][0];
                    Vorname = fields[1][0];
                    Name = fields[2][0];
                    EMail = fields[3][0];
                    Sprache = fields[4][0];

                    // bool Felder gibt es in DB nicht - aktuell als ganzzahlige Felder gespeichert (0/1)
                    var b = 0;
                    // The database stores these flags as integers. Any non-zero value means true,
                    // and text that fails to parse leaves the property false.
                    if (int.TryParse(fields[5][0], out b))
                        IsAdmin = b != 0;

                    b = 0; 
                    if (int.TryParse(fields[6][0], out b))
                        MayUpload = b != 0;

                    b = 0;
                    if (int.TryParse(fields[7][0], out b))
                        MayDownload = b != 0;

                    b = 0;
                    if (int.TryParse(fields[8][0], out  b))
                        MaySeeIptc = b != 0;

                    b = 0;
                    if (int.TryParse(fields[9][0], out b))
                        IsLocked = b != 0;

                    b = 0;
                    if (int.TryParse(fields[10][0], out b))
                        MustChangePassword = b != 0;

                    // The counters parse as uint, and a failed parse leaves 0. Column 12 (uploads)
                    // feeds CountUploads and column 13 (downloads) feeds CountDownloads.
                    uint I;
                    if (uint.TryParse(fields[11][0], out I))
                        CountLogin = I;

                    if (uint.TryParse(fields[12][0], out I))
                        CountUploads = I;

                    if (uint.TryParse(fields[13][0], out I))
                        CountDownloads = I;

                    // Set only at the end of the successful path, so a short or empty result
                    // leaves it false.
                    SuccessfullyRead = true;
                }
            }
        }

        /// <summary>
        /// Holds the name, description and color number of a visibility group; ColorName turns the
        /// number into a German label.
        /// </summary>
        public class VisibilityGroupDetail
        {
            /// <summary>
            /// Die Farbnummern, die Color annimmt (ohne Farbe, rot, gelb, grün; vgl. ColorName)
            /// </summary>
            public enum VisibilityGroupColors { VisibilityGroupAusblenden = 0, VisibilityGroupColorRed = 1, VisibilityGroupColorYellow = 2, VisibilityGroupColorGreen = 3 }
            public string Name { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Farben sollen grundsätzlich die Nummern -1 - 3 haben
            /// </summary>
            public int Color { get; set; }
            public string ColorName
            {
                get
                {
                    // Only 1, 2 and 3 get a color label. 0, -1 and any other value read as "keine
                    // Farbe", which matches VisibilityGroupAusblenden = 0 having no color.
                    switch (Color)
                    {
                        case 1:
                            return "rot";
                        case 2:
                            return "gelb";
                        case 3:
                            return "grün";
                        default:
                            return "keine Farbe";
                    }
                }
            }
        }

        /// <summary>
        /// Describes a special file format by extension, description, activity and category. The
        /// category is stored as the enum Typ, while STyp and the four-argument constructor use a
        /// GUI numbering shifted by one.
        /// </summary>
        public class SpecialFormatDetail
        {
            /// <summary>
            /// erlaubte Kategorien, neue Kategorien MÜSSEN zusätzlich an zwei (Backend und Frontend) Stellen im Code angepasst werden
            /// Achtung, die hier definierten Enum Werte dürfen sich nicht mehr ändern! Sie werden als STyp für Profile intern verwendet!
            /// </summary>
            public enum SpecialformatType { Sonstige = 0, Audio = 1, Video = 2, Dokument = 3, Grafik = 4 };
            public string Beschreibung { get; set; }

            private string _extension;
            public string Extension
            {
                get { return _extension; }
                // Stores the extension trimmed and upper-cased, so " mp3 " becomes "MP3"; a null
                // value throws from Trim.
                set { _extension = value.Trim().ToUpper(); }
            }

            public bool IsActive { get; set; }
            public uint Id { get; set; }

            public SpecialformatType Typ { get; set; }

            /// <summary>
            /// Enum.GetName yields the member name, for example "Video", or null when Typ holds a
            /// value outside the enum.
            /// </summary>
            public string TypName { get { return Enum.GetName(typeof(SpecialformatType), Typ); } }

            /// <summary>
            /// STyp GUI Darstellung
            /// </summary>
            public int STyp
            {
                get
                {
                    // The GUI number is the enum value plus one for Audio through Grafik, and
                    // Sonstige maps to 1, so STyp always lies between 1 and 5.
                    switch (Typ)
                    {
                        case SpecialformatType.Audio:
                            return 2;
                        case SpecialformatType.Video:
                            return 3;
                        case SpecialformatType.Dokument:
                            return 4;
                        case SpecialformatType.Grafik:
                            return 5;
                        default:
                            return 1;
                    }
                }
                set
                {
                    // Inverse of the getter. Any value outside 2 to 5, including 0 and 1, yields
                    // Sonstige, so values 1 to 5 round-trip while all others collapse to 1.
                    switch (value)
                    {
                        case 2:
                            Typ = SpecialformatType.Audio;
                            break;
                        case 3:
                            Typ = SpecialformatType.Video;
                            break;
                        case 4:
                            Typ = SpecialformatType.Dokument;
                            break;
                        case 5:
                            Typ = SpecialformatType.Grafik;
                            break;
                        default:
                            Typ = SpecialformatType.Sonstige;
                            break;
                    }
                }
            }

            public SpecialFormatDetail(string beschreibung, string extension, int typ, bool isActive)
            {
                Beschreibung = beschreibung;
                Extension = extension.Trim().ToUpper();
                // typ uses the STyp numbering, not the enum values. typ 2 gives Audio even though
                // Audio's enum value is 1, and typ 1 gives Sonstige.
                switch (typ)
                {
                    case 2:
                        Typ = SpecialformatType.Audio;
                        break;
                    case 3:
                        Typ = SpecialformatType.Video;
                        break;
                    case 4:
                        Typ = SpecialformatType.Dokument;
                        break;
                    case 5:
                        Typ = SpecialformatType.Grafik;
                        break;
                    default:
                        Typ = SpecialformatType.Sonstige;
                        break;
                }
                IsActive = isActive;
            }

            /// <summary>
            /// Leaves Extension null, Typ at Sonstige (the enum default 0) and IsActive false until
            /// the properties are set.
            /// </summary>
            public SpecialFormatDetail()
            {

            }
        }
        
       
        /// <summary>
        /// Pairs a term with the number of images it occurs in.
        /// </summary>
        public class BegriffMitVorkommen
        {
            public BegriffMitVorkommen(string begriff, int anzahl)
            {
                Begriff = begriff;
                AnzahlBilder = anzahl;
            }

            public BegriffMitVorkommen(string begriff, string anzahl)
            {
                Begriff = begriff;
                // Int32.Parse throws on null, non-numeric or out-of-range text, so callers of this
                // overload must pass a valid integer string.
                AnzahlBilder = Int32.Parse(anzahl);
            }
            public int AnzahlBilder { get; set; }
            public string Begriff { get; set; }
        }

        #region Thumbnails verwalten

        /// <summary>
        /// Klasse um ImageStore-Informationen leicht zugänglich zu machen/wrapping insgesamt zu verbessern.
        /// </summary>
        public static class ImageStore
        {
            /// <summary>
            /// Dictionary der für Namen in der ImageStore gültige Id (Schlüsse) und das von ihr abgeleitete physische Dateiname (Wert)
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<uint, string> MapIdFilePath = new System.Collections.Generic.Dictionary<uint, string>();
            /// <summary>
            /// Dictionary der für Namen in der ImageStore gültigen Id (Schlüssel) und das von ihr abgeleiteten physische Thumbnail-Dateiname (Wert)
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<uint, string> MapIdThumbnailPath = new System.Collections.Generic.Dictionary<uint, string>();
            /// <summary>
            /// Liefert die absolute Id, die zu einem ImageStore-Standard Dateinamens (Wurzel ohne Endung) gehört, für den Pfad also MediaAssetId.Value 
            /// Unterstützt vorerst die folgenden beiden Formenstandards "x12345" und "tx12345" (jeweils für Thumbnail Namen) und gibt in dem Fall 12345 zurück.
            /// </summary>
            /// <param name="fileName">Dateiname des ImageStore-Standard Mediums</param>
            /// <param name="result">absolute Asset-Id in der ImageStore für Medium</param>
            /// <returns>true, wenn der Wert von "fileName" eine valide Datei ist die gemäß ImageStore-Standard einen reinen Zahlenstring am Wurzeldateinamen oder am Anfang des Dateinamens hat.</returns>
            public static bool ConvertFileNameToId(string fileName, out uint result)
            {
                // result is zeroed before any check, so every false return leaves it at 0.
                Assert.AssertNotNullOrEmpty(fileName, nameof(fileName));
                result = 0;
                if (string.IsNullOrEmpty(fileName))
                {
                    return false;
                }
                // Only the root name counts, and any directory and extension are dropped;
                // "X12345.JPG" becomes "x12345" after the lower-casing below.
                var fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileName);
                Assert.AssertNotNullOrEmpty(fileNameWithoutExtension, nameof(fileNameWithoutExtension));
                if (string.IsNullOrEmpty(fileNameWithoutExtension))
                {
                    return false;
                }

                fileNameWithoutExtension = fileNameWithoutExtension.ToLower();
                // 'x' is tested before "tx", and both forms map to the same id; "x12345" and
                // "tx12345" both give 12345. Any other first letter, or a rest such as "12a" or
                // one too large for uint, returns false.
                if (fileNameWithoutExtension[0] == 'x')
                {
                    return uint.TryParse(fileNameWithoutExtension.Substring(1), out result);
                }
                if (!fileNameWithoutExtension.StartsWith("tx"))
                {
                    return false;
                }
                return uint.TryParse(fileNameWithoutExtension.Substring(2), out result);
            }

            /// <summary>
            /// Registriere einen MediaAsset am ImageStore zur Laufzeit
            /// </summary>
            /// <param name="imageFileName"></param>
            public static void RegisterFile(string imageFileName)
            {
                // GetFileName drops the directory, so the same asset registered from different
                // folders maps to the same cache path. Names not matching the x/tx pattern are
                // ignored without logging.
                var fileName = Path.GetFileName(imageFileName);
                Assert.AssertNotNull(fileName, nameof(fileName));
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }

                fileName = fileName.ToLower();
                uint id;
                if (!ConvertFileNameToId(fileName, out id))
                {
                    return;
                }
                // Paths point into Core.CacheDirectory, not to the given location. A later
                // registration of the same id overwrites both entries, and no member of ImageStore
                // removes entries.
                MapIdFilePath[id] = Path.Combine(Core.CacheDirectory, fileName);
                var filenameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                Assert.AssertNotNull(filenameWithoutExtension, nameof(filenameWithoutExtension));
                // The thumbnail path is "t" plus the root name with no extension: "x12345.jpg"
                // maps id 12345 to CacheDirectory\x12345.jpg and CacheDirectory\tx12345.
                // Registering "tx12345.jpg" also resolves to 12345 and so replaces both entries.
                MapIdThumbnailPath[id] = Path.Combine(Core.CacheDirectory, "t" + filenameWithoutExtension);
            }

            /// <summary>
            /// Liefert für eine Asset-Id den Pfad des registrierten Thumbnails, wenn dieser existiert, sonst Null
            /// </summary>
            /// <param name="idImage">Absolute mivenia Classic ImageStore Mediumid</param>
            /// <returns>Pfad des Thumbnails</returns>
            private static string GetThumbnailPath(uint idImage)
            {
                // Returns a path only when the id was registered and the file still exists at call
                // time. Both misses are logged as errors and yield null, so callers must handle
                // null.
                if (!MapIdThumbnailPath.ContainsKey(idImage))
                {
                    Logger.ErrorFormat("Kein Thumbnail zur ID {0} vorhanden.", idImage);
                    return null;
                }
                var fileName = MapIdThumbnailPath[idImage];
                if (File.Exists(fileName))
                {
                    // Reads the map again; this is the same path that was just checked on disk.
                    return MapIdThumbnailPath[idImage];
                }
                Logger.ErrorFormat("Thumbnail {0} existiert nicht mehr, vermutlich wurde mivenia Classic geschlossen und damit das Arbeitsverzeichnis geleert.", fileName);
                return null;
            }

            /// <summary>
            /// Liefert für einen ImageStore-Medien-Dateinamen den Pfad des zugehörigen Thumbnails
            /// </summary>
            /// <param name="fileName">Mediendateiname aus der mivenia Classic ImageStore</param>
            /// <returns>Pfad des Thumbnails</returns>
            public static string GetThumbnailPath(string fileName)
            {
                // Parses the name with the same x/tx rule, so "x12345.jpg" and "tx12345" both look
                // up the thumbnail of id 12345. When parsing fails, the logged id is 0 because the
                // conversion leaves it at 0.
                uint id;
                if (ConvertFileNameToId(fileName, out id))
                {
                    return GetThumbnailPath(id);
                }
                Logger.ErrorFormat("Fehler beim Zugriff auf Thumbnail zu Objekt mit ID:{0}", id);
                return null;
            }

            /// <summary>
            /// Liefert für eine Asset-Id den Pfad im Arbeitsverzeichnis, holt das Medium dorthin falls nötig; wenn das nicht funktioniert Null
            /// </summary>
            /// <param name="id">Absolute mivenia Classic ImageStore Mediumid</param>
            /// <returns>Mediumdateiname zu einer Id</returns>
            public static string GetImagePathForId(uint id)
            {
                // Unregistered ids return null without any retrieval attempt, so RegisterFile must
                // have run for the id first.
                if (!MapIdFilePath.ContainsKey(id))
                {
                    Logger.ErrorFormat("Fehler beim Zugriff auf Image zu Objekt mit ID:{0}", id);
                    return null;
                }

                var filename = MapIdFilePath[id];
                // An already cached file is returned without calling _retrieveImage.
                if (File.Exists(filename))
                {
                    return filename;
                }

                // Kopiert das Medien-Asset aus der internen Datenbank falls notwendig in den Arbeitsordner und liefert dessen Pfad zurück.
                if (_retrieveImage(filename, 0) != 0)
                {
                    // A non-zero result from _retrieveImage counts as failure.
                    Logger.ErrorFormat("Fehler beim Kopieren von Image FileName:{0}, OID:{1}", filename, id);
                    return null;
                }
                // Reached only after _retrieveImage returned 0; the path is returned without
                // checking the file again.
                return filename;
            }

        }
        #endregion
        /// <summary>
        /// Hilfsklasse für den Mivenia-Queryzugriff, der aktuell nicht thread&process-safe ist. 
        /// Mit Käfigtechnik versucht man ungewünschte Nebeneffekte, die von mivenia dabei ausgehen, zu unterbinden.
        /// Sobald ein Zugriff funktioniert, springt man raus und ist im gesicherten queryzustand und 
        /// jeder andere versucht es einfach solange bis man selbst wieder raus ist. Üblicherweise handelt es sich
        /// bei den mivenia-Queries um schnelle read-only Anfragen, sehr selten um wichtige Changes.
        /// Bitte in jedem Falle "using Access..." bei jedem mivenia-Zugriff über die API verwenden!
        /// </summary>
        private class LorneRaSemaphore : IDisposable
        {
            /// <summary>
            /// Ein globales Thema, solange, wie die Anfrage blockiert ist, gibt es keine anderen Anfragen
            /// </summary>
            private static readonly object _locker = new object();

            /// <summary>
            /// One flag shared across the process. It is true while any holder sits between Access
            /// and Dispose.
            /// </summary>
            private static bool IsBlocked { get; set; }

            private LorneRaSemaphore(string lbl)
            {
                // Spins until this caller flips the flag from false to true.
                var wait = 0;
                while (true)
                {
                    // The lock makes the test and the set one step, so two callers cannot both see
                    // false; sleeping happens outside the lock, so waiters do not hold it.
                    lock (_locker)
                    {
                        if (!IsBlocked)
                        {
                            IsBlocked = true;
                            break;
                        }
                    }
                    // Each failed try sleeps 500 ms. The exception comes once wait exceeds
                    // Core.MaxLenCategory, that is after MaxLenCategory + 1 sleeps, roughly
                    // (MaxLenCategory + 1) × 500 ms in total.
                    wait++;
                    Thread.Sleep(500);
                    if (wait > Core.MaxLenCategory)
                        throw new Exception("Verklemmung in mivenia Query.");
                }
            }

            /// <summary>
            /// Must be paired with Dispose, normally through using. The flag is not tied to a
            /// thread, so a nested Access while an outer block is still open waits on itself until
            /// the limit throws.
            /// </summary>
            public static LorneRaSemaphore Access(string lbl)
            {
                return new LorneRaSemaphore(lbl);
            }

            /// <summary>
            /// Does nothing; only Dispose releases the flag.
            /// </summary>
            public void Done()
            {
            }

            public void Dispose()
            {
                // Keeps no per-instance state, so a second Dispose of the same instance clears the
                // flag even if another holder has acquired it meanwhile.
                IsBlocked = false;
            }
        }

        /// <summary>
        /// Ein einziger Zugriff auf mivenia Informationen, der die WebUserInformationen in einem Rutsch holt
        /// und somit weniger Mutexzugriffe (Access, Done) braucht
        /// </summary>
        public class WebuserInfo
        {
            /// <summary>
            /// These backing fields exist because _readWebUser fills them through ref parameters,
            /// and C# properties cannot be passed by ref.
            /// </summary>
            private uint _id;
            private string _name;
            private string _lastname;
            private string _email;
            private string _password;
            private string _language;
            private string _lastlogin;
            private uint _countLogins;
            private uint _countDownloads;
            private uint _countUploads;

            /// <summary>
            /// Always returns an object, never null; callers must check IsValid.
            /// </summary>
            public static WebuserInfo GetWebuserInformation(string login)
            {
                using (LogManager.GetTracer(Logger))
                {
                    return new WebuserInfo(login);
                }
            }

            protected WebuserInfo(string login)
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Starts invalid, so every early return or exception leaves IsValid false.
                    IsValid = false;
                    // An empty or null login logs an error and returns before the read, leaving
                    // Login null.
                    if (String.IsNullOrEmpty(login))
                    {
                        Logger.Error("WebuserInfo braucht einen Login");
                        return;
                    }
                    Login = login;
                    // b1 to b4 receive the four integer permission flags from _readWebUser.
                    var b1 = 0;
                    var b2 = 0;
                    var b3 = 0;
                    var b4 = 0;
                    try
                    {
                        var ergebnis = _readWebUser(Login, ref _id, ref _name, ref _lastname, ref _email, ref _password, ref _language, ref _lastlogin, ref _countLogins, ref b1, ref b2, ref b3, ref b4, ref _countDownloads, ref _countUploads);
                        // Valid only when the call returns 0 and a non-zero id came back. Flags
                        // map as b1 to IsAdmin, b2 to MayDownload, b3 to MayUpload and b4 to
                        // MaySeeIptc, with any non-zero value meaning true.
                        if (ergebnis == 0 && _id != 0)
                        {
                            IsValid = true;
                            IsAdmin = b1 != 0;
                            MayDownload = b2 != 0;
                            MaySeeIptc = b4 != 0;
                            MayUpload = b3 != 0;
                        }
                        // Warns on a zero id regardless of the return code.
                        if (_id == 0)
                            Logger.WarnFormat("WebuserInfo konnte zu login='{0}' keine Daten finden", Login);

                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged; the object is returned invalid instead of
                        // the exception propagating.
                        Logger.Error("_readWebUser: " + ex.Message);
                    }
                }
            }

            public uint Id
            {
                get { return _id; }
                set { _id = value; }
            }

            public string Login { get; set; }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string Lastname
            {
                get { return _lastname; }
                set { _lastname = value; }
            }

            public string Email
            {
                get { return _email; }
                set { _email = value; }
            }

            public string Password
            {
                get { return _password; }
                set { _password = value; }
            }

            public string Language
            {
                get { return _language; }
                set { _language = value; }
            }

            public string Lastlogin
            {
                get { return _lastlogin; }
                set { _lastlogin = value; }
            }

            public uint CountLogins
            {
                get { return _countLogins; }
                set { _countLogins = value; }
            }

            public uint CountDownloads
            {
                get { return _countDownloads; }
                set { _countDownloads = value; }
            }

            public uint CountUploads
            {
                get { return _countUploads; }
                set { _countUploads = value; }
            }

            public bool IsAdmin { get; set; }

            public bool MayDownload { get; set; }

            public bool MayUpload { get; set; }

            public bool MaySeeIptc { get; set; }

            public bool IsValid { get; set; }
        }

        /// <summary>
        /// Reads one DSGVO consent record at construction into read-only properties. Instances come
        /// from GetDsgvoAgreement, which returns null for records without a file name.
        /// </summary>
        public class DsgvoAgreement
        {
            /// <summary>
            /// Suffix that ToString appends to the id for valid agreements that are not usable.
            /// </summary>
            public static string NotUsed = @" - nicht verwendet";
            public bool IsValid { get; }
            public bool IsUsable { get
                {
                    // Usable means valid, linked to an image and naming a person. A record with a
                    // file name but no assigned image is valid yet not usable.
                    if (!IsValid)
                        return false;
                    return IdImage != null && !string.IsNullOrEmpty(PersonAgreed);
                }
            }

            public uint Id { get; }
            public string FileName { get; }
            public string UrheberOfAgreement { get {
                    // Calls Core.UrheberForId on every read rather than caching the result.
                    return Core.UrheberForId(Id);
                } }
            public uint? IdImage { get; }
            public int CountAssignedImages { get; }
            public string PersonAgreed { get; }
            public string ValidFrom { get; }
            public string ValidTo { get; }
            public string UsageMode { get; }
            public string Comment { get; }
            public string ShareComment { get; }

            public string Details
            {
                get
                {
                    // problem is set only when no image is assigned, and it adds the explanatory
                    // footnote at the end of the text.
                    var problem = false;
                    var ergebnis = "DSGVO Einverständniserklärung " + Id;
                    ergebnis += Environment.NewLine;
                    ergebnis += Environment.NewLine;
                    ergebnis += "erteilt von: " + PersonAgreed;
                    var urheber = UrheberOfAgreement;
                    if (!string.IsNullOrEmpty(urheber))
                        ergebnis += " Urheber: " + urheber;
                    if (IdImage != null)
                    {
                        ergebnis += " für Bild mit ID " + IdImage;
                        ergebnis += Environment.NewLine;
                        // ValidTo is compared as text with Core.MaxDsgvoDateVal, which marks an
                        // agreement without expiry. Otherwise expired ones are flagged, and a
                        // remaining 200 days shows "Ablauf in 200 Tagen" while 400 days shows only
                        // the range.
                        if (ValidTo.Equals(Core.MaxDsgvoDateVal))
                            ergebnis += "gültig seit " + ValidFrom + " ohne Ablaufdatum";
                        else if (Core.DsgvoIsExpired(ValidTo))
                            ergebnis += "gültig von " + ValidFrom + " bis " + ValidTo + " bereits abgelaufen!";
                        else
                        {
                            var days = Core.DsgvoExpiresInDays(ValidTo);
                            if (days < 365)
                                ergebnis += "gültig von " + ValidFrom + " bis " + ValidTo + " Ablauf in " + days + " Tagen";
                            else
                                ergebnis += "gültig von " + ValidFrom + " bis " + ValidTo;
                        }
                        ergebnis += Environment.NewLine;
                        // The list is capped at 10 names while the count is the full total, so 12
                        // persons print 10 names followed by ", ...".
                        var persons = Core.CountPicturedPersonsOnAsset(IdImage.Value);
                        ergebnis += string.Format("{0} abgebildete Personen: {1} {2}", persons, EnumeratorHelper.Join(Core.PersonsPicturedOnAsset(IdImage.Value, 10), false), (persons > 10 ? ", ..." : string.Empty));
                    }
                    else
                    {
                        ergebnis += Environment.NewLine;
                        ergebnis += "keinem Bild zugeordnet (*)";
                        problem = true;
                    }
                    if (!string.IsNullOrEmpty(Comment))
                    {
                        ergebnis += Environment.NewLine;
                        ergebnis += Environment.NewLine;
                        ergebnis += "Kommentar: " + Comment;
                    }
                    if (!string.IsNullOrEmpty(UsageMode))
                    {
                        ergebnis += Environment.NewLine;
                        ergebnis += "Gestattete Medien zur Veröffentlichung: " + UsageMode;
                        if (!string.IsNullOrEmpty(ShareComment))
                        {
                            ergebnis += Environment.NewLine;
                            ergebnis += "Hinweis: " + ShareComment;
                        }
                    }

                    ergebnis += Environment.NewLine;
                    ergebnis += Environment.NewLine;
                    ergebnis += "Dateiname: " + FileName;
                    // The constructor forces the count to 1 whenever an image is assigned, so this
                    // line can appear only for agreements without an image.
                    if (CountAssignedImages > 1)
                    {
                        ergebnis += Environment.NewLine;
                        ergebnis += string.Format("Erklärungen mit demselben Dateinamen sind {0} Bildern zugeordnet", CountAssignedImages);
                    }
                    if (problem)
                    {
                        ergebnis += Environment.NewLine;
                        ergebnis += Environment.NewLine;
                        ergebnis += "(*)";
                        ergebnis += Environment.NewLine;
                        ergebnis += " ungültige Einverständniserklärungen (ohne Bild-Zuordnung) entstehen dann, wenn eine zu einem Bild";
                        ergebnis += Environment.NewLine;
                        ergebnis += " fälschlicherweise abgebildete Person dafür eine Einverständniserklärung abgegeben hat und diese Person ";
                        ergebnis += Environment.NewLine;
                        ergebnis += " später vom Bild entfernt wird. In dem Fall kann man diese Einverständniserklärung einfach löschen";
                    }
                    return ergebnis;
                }
            }

            private DsgvoAgreement(uint idAgreement)
            {
                Id = idAgreement;
                IsValid = false;
                string person = string.Empty;
                string gueltigvon = string.Empty;
                string gueltigbis = string.Empty;
                string datei = string.Empty;
                string creditline = string.Empty;
                string kommentar = string.Empty;
                string sharekommentar = string.Empty;
                var anzahlZuordnung = 0;
                var reserved1 = false;
                var reserved2 = false;
                var isSocialmedia = false;
                var isNewsletter = false;
                var isOnline = false;
                var isPrint = false;
                var isIntern = false;

                
                // GetAgreement fills the locals through ref parameters and returns whether the
                // record was read.
                var frame = GetAgreement(idAgreement,
                        ref person,
                        ref gueltigvon,
                        ref gueltigbis,
                        ref reserved1,
                        ref reserved2,
                        ref isSocialmedia,
                        ref isNewsletter,
                        ref isOnline,
                        ref isPrint,
                        ref isIntern,
                        ref creditline,
                        ref datei,
                        ref sharekommentar,
                        ref kommentar,
                        ref anzahlZuordnung);
                // When the read fails, all properties keep their defaults, and IsValid stays
                // false.
                if (frame)
                {
                    CountAssignedImages = anzahlZuordnung;
                    Comment = kommentar;
                    ShareComment = sharekommentar;
                    FileName = datei;
                    // Validity rests on the file name alone; image assignment and person are
                    // judged later by IsUsable.
                    IsValid = !string.IsNullOrEmpty(FileName);
                    // A positive id means exactly one image is linked, and in that case the count
                    // from GetAgreement is replaced by 1.
                    var id1 = AssignedImageIdOfAgreement(idAgreement);
                    if (id1 > 0)
                    {
                        CountAssignedImages = 1;
                        IdImage = id1;
                        // Joins the allowed channels with single spaces; for example, isOnline and
                        // isPrint give "online print" after Trim removes the leading space.
                        var erlaubte_medien = "";
                        // Vorsicht: wenn hier Angaben gemacht werden, muss die DSGVO-DB(!) Information auch in mivenia vorhanden sein,ansonsten kann keine Einverständniserklärung konsistent persistiert werden! siehe dsgvo.cc
                        if (isSocialmedia)
                            erlaubte_medien += " social media";
                        if (isNewsletter)
                            erlaubte_medien += " newsletter";
                        if (isOnline)
                            erlaubte_medien += " online";
                        if (isPrint)
                            erlaubte_medien += " print";
                        if (isIntern)
                            erlaubte_medien += " intern";
                        UsageMode = erlaubte_medien.Trim();
                    }
                    else
                    {
                        // Without an image, UsageMode stays null and the count keeps the value
                        // from GetAgreement.
                        IdImage = null;
                        CountAssignedImages = anzahlZuordnung;
                    }
                    // Das Komma im Domainwert "Name" verfälscht nachher die toString-Ausgabe, also wird es ersetzt
                    PersonAgreed = person.Replace(",", " ");
                    ValidFrom = gueltigvon;
                    ValidTo = gueltigbis;
                }
            }

            public static DsgvoAgreement GetDsgvoAgreement(uint id)
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Builds the record and hands it out only when valid, so callers receive null
                    // otherwise.
                    var result = new DsgvoAgreement(id);
                    return result.IsValid 
                        ? result 
                        : null;
                }
            }

            public static DsgvoAgreement GetDsgvoAgreement(string info)
            {
                using (LogManager.GetTracer(Logger))
                {
                    uint id;
                    // Non-numeric, negative or empty text returns null without any lookup.
                    if (!uint.TryParse(info, out id))
                        return null;

                    var result = new DsgvoAgreement(id);
                    return result.IsValid
                        ? result
                        : null;
                }
            }

            public override string ToString()
            {
                // Gives "42 (ungültig)" when invalid and "42 - nicht verwendet" when valid but not
                // usable.
                if (!IsValid)
                    return Id + " (ungültig)";
                if (!IsUsable)
                    return Id + NotUsed;
                // The expiry rules follow Details. For id 42 with 30 days left the text is "42 -
                // Ablauf in 30 Tagen", and with 400 days left the raw ValidTo text follows the
                // dash.
                var laufzeit = string.Empty;
                if (ValidTo.Equals(Core.MaxDsgvoDateVal))
                    laufzeit += "ohne Ablaufdatum";
                else if (Core.DsgvoIsExpired(ValidTo))
                    laufzeit += "abgelaufen";
                else
                {
                    var days = Core.DsgvoExpiresInDays(ValidTo);
                    if (days < 365)
                        laufzeit = "Ablauf in " + days + " Tagen";
                    else
                        laufzeit += ValidTo;
                }
                return Id + " - " + laufzeit;
            }
        }

        /// <summary>
        /// Konstrukt mit using(var more = new MaxListCountIgnorer()) {}
        /// um den default MaxListLen im using-Block aufzuheben und beim Dispose wieder zu aktivieren.
        /// </summary>
        public class MaxListCountIgnorer : IDisposable
        {
            /// <summary>
            /// Switches the limit off with 1 and back on with 0 at Dispose. Nesting is not counted,
            /// so an inner block's Dispose re-enables the limit while an outer block is still open.
            /// </summary>
            public MaxListCountIgnorer()
            {
                _ignoreMaxListLen(1);
            }

            public void Dispose()
            {
                _ignoreMaxListLen(0);
            }
        }

        public partial class ImageInformation
        {
            /// <summary>
            /// Schlüsselwörter nach Keywortstandard
            /// </summary>
            private readonly List<string> _keyWords;
            /// <summary>
            /// Schlüsselwörter in mivenia Kategorien
            /// </summary>
            private readonly List<string> _categories;
            /// <summary>
            /// Ortsnamen (City, ProvinceState, CountryName)
            /// </summary>
            private readonly List<string> _locationNames;
            /// <summary>
            /// Personen, die in diesem Bild abgebildet sind
            /// </summary>
            private readonly List<PersonName> _picturedPersonNames;

            private string _fileName;
            /// <summary>
            /// Pfad zum Cache
            /// </summary>
            private readonly string _cachefolder;
            private uint _imageId;

            /// <summary>
            /// Each check builds a full ImageInformation from "x" plus the id, the name form
            /// ImageStore.ConvertFileNameToId accepts (12345 becomes "x12345"), and passes a null
            /// cache folder.
            /// </summary>
            public static bool IsAssetVideo(uint id)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    var ii = new ImageInformation("x" + id, null);
                    return ii.IsVideo;
                }
            }

            /// <summary>
            /// Same construction as IsAssetVideo; only the flag read differs.
            /// </summary>
            public static bool IsAssetDocument(uint id)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    var ii = new ImageInformation("x" + id, null);
                    return ii.IsDocument;
                }
            }

            /// <summary>
            /// Same construction again, reading IsGrafic.
            /// </summary>
            public static bool IsAssetGraphic(uint id)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    var ii = new ImageInformation("x" + id, null);
                    return ii.IsGrafic;
                }
            }

            /// <summary>
            /// Returns a new instance on each call, built from the "x" plus id form with no cache
            /// folder.
            /// </summary>
            public static ImageInformation GetAssetInformation(uint id)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    return new ImageInformation("x" + id, null);
                }
            }

            /// <summary>
            /// Passes pathImage unchanged, so the caller decides between a plain asset name and a
            /// full path; cacheFolder defaults to null.
            /// </summary>
            public static ImageInformation GetAssetInformation(string pathImage, string cacheFolder=null)
            {
                using (LogManager.GetTracer(Core.Logger))
                {
                    return new ImageInformation(pathImage, cacheFolder);
                }
            }
        }
    }
}

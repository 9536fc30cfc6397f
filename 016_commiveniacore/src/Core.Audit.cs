/*
 * Measures asset data quality with SQL text. Counts and id lists are built by joining a fixed
 * condition onto a select over bild b, optionally excluding assets in audit_approved. They read
 * single-column rows through AuditCount or AuditIds, then AuditNames and ExecuteQueryReport.
 * Changes go through AuditChange, which fills in $n placeholders, runs Query and commits unless
 * the shared _keepDbLocks flag is set; KeepDbLocks(true) must later be followed by
 * KeepDbLocks(false). Audit results are stored and read back by reflecting over AuditResult's
 * public fields, which double as the columns of audit_result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using com.mivenia.core.util;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

namespace com.mivenia.core
{
    /// <summary>
    /// Audit der Datenqualität (telvoBex DlgAudit): Kennzahlen, Listen, Genehmigungen, Bereinigungen,
    /// gespeicherte Audit-Ergebnisse und das Audit-Kontingent. Alles läuft über SQL: Abfragen über
    /// ExecuteQueryReport, Änderungen über Query (die Abfragekonsole führt keine Änderungen aus).
    /// Tabellen: bild, bild_wort/bild_kategorie/bild_ort/bild_person/bild_sichtbarkeit, schlagwort,
    /// kategorie, ort, person, autor, link (Baumstruktur, Typ 1 Schlagwort, 2 Kategorie, 3 Ort),
    /// video_details, dsgvo_agreement/dsgvo_bild_agreement, webuser/websession, audit_approved (Assets),
    /// audit_approved_begriff (Begriffe), audit_result (Ergebnisse je Audit), audit_kontingent.
    /// </summary>
    public partial class Core
    {
        #region Ergebnisse und Ereignisse

        /// <summary>
        /// Ergebnis eines Audits: Kennzahlen, Bewertungen und die gewählten Prüfkriterien (set_*). Die
        /// Feldnamen sind die Spalten der Tabelle audit_result.
        /// </summary>
        public class AuditResult
        {
            /// <summary>
            /// Starts as the construction time. ReadAuditResults replaces it with the stored value
            /// when that parses. LogAuditResults never writes it, because the row takes the
            /// database's current timestamp instead.
            /// </summary>
            public DateTime date = DateTime.Now;
            /// <summary>
            /// Each public field below is a column of audit_result. A new public field is picked up
            /// by Spalten automatically, so audit_result needs a matching column or both the insert
            /// and the select fail.
            /// </summary>
            public uint assets;
            public uint assets_duplicate;
            public uint assets_not_tagged;
            public uint assets_no_author;
            public uint assets_no_exif;
            public uint assets_no_date;
            public uint assets_no_category;
            public uint assets_no_location;
            public uint assets_low_res;
            public uint categories;
            public uint categories_assigned;
            public uint categories_not_assigned;
            public uint categories_low_selectivity;
            public uint categories_temp;
            /// <summary>
            /// These person counts are int while their neighbours are uint. ReadAuditResults
            /// converts by each field's own type, so stored text that does not fit that type throws
            /// and ends the read.
            /// </summary>
            public int persons;
            public uint persons_assigned;
            public int persons_authors;
            public uint persons_dsgvo_expired;
            public uint persons_no_dsgvo;
            public int persons_dsgvo_invalid;
            public int persons_authors_no_assets;
            public int persons_not_assigned;
            public uint locations;
            public uint locations_assigned;
            public uint locations_not_assigned;
            public uint locations_temp;
            public uint keywords;
            public uint keywords_assigned;
            public uint keywords_not_assigned;
            public uint keywords_in_category;
            public uint keywords_in_location;
            public uint keywords_in_names;
            public uint keywords_in_surnames;
            public uint keywords_temp;
            public int rating;
            public int rating_gen;
            public int rating_cat;
            public int rating_per;
            public int rating_loc;
            public int rating_kw;
            // Vor dem ersten Audit sind alle Prüfungen gewählt, die Selektivität ist die des Dialogs (3).
            public bool set_gen_duplicate = true;
            public bool set_gen_no_tag = true;
            public bool set_gen_no_category = true;
            public bool set_gen_no_author = true;
            public bool set_gen_no_date = true;
            public bool set_gen_no_location = true;
            public bool set_gen_no_exif = true;
            public bool set_gen_low_res = true;
            public bool set_per_dsgvo = true;
            public bool set_per_not_assigned = true;
            public bool set_per_auth_no_asset = true;
            public bool set_per_typo = true;
            public bool set_cat_low_select = true;
            public bool set_cat_not_assigned = true;
            public bool set_cat_temp = true;
            public bool set_cat_typo = true;
            /// <summary>
            /// With the default of 3, a fresh AuditResult from LastUsedAuditSettings carries the
            /// same selectivity as a stored one with the dialog's default.
            /// </summary>
            public uint set_cat_selectivity = 3;
            public bool set_loc_not_assigned = true;
            public bool set_loc_temp = true;
            public bool set_loc_typo = true;
            public bool set_kwd_not_needed = true;
            public bool set_kwd_not_assigned = true;
            public bool set_kwd_temp = true;
            public bool set_kwd_typo = true;

            /// <summary>
            /// Die Spalten außer date, in der Reihenfolge der Deklaration.
            /// </summary>
            internal static FieldInfo[] Spalten
            {
                // GetFields promises no order, so sorting by MetadataToken keeps the column list
                // stable between calls. Within one call the same array supplies both the names and
                // the values or indices, which keeps them aligned. Here the array holds the 64
                // fields from assets through set_kwd_typo.
                get { return typeof(AuditResult).GetFields().Where(f => f.Name != "date").OrderBy(f => f.MetadataToken).ToArray(); }
            }
        }

        /// <summary>
        /// Kind of change reported through ItemChangedEvent.
        /// </summary>
        public enum ChangeType
        {
            Created,
            Deleted,
            Modified
        }

        /// <summary>
        /// name is the text of the item that was created, deleted or modified.
        /// </summary>
        public delegate void ItemChangedHandler(ItemType itemType, ChangeType changeType, string name);

        /// <summary>
        /// Wird bei jedem Begriff, jeder Person usw. ausgelöst, den die Audit-Bereinigung anlegt, ändert
        /// oder löscht.
        /// </summary>
        public static event ItemChangedHandler ItemChangedEvent;

        /// <summary>
        /// The null-conditional call makes raising the event a no-op while nobody has subscribed.
        /// </summary>
        private static void OnItemChanged(ItemType itemType, ChangeType changeType, string name)
        {
            ItemChangedEvent?.Invoke(itemType, changeType, name);
        }

        /// <summary>
        /// Speichert das Ergebnis mit Zeitpunkt und Benutzer in audit_result.
        /// </summary>
        public static bool LogAuditResults(AuditResult result)
        {
            using (LogManager.GetTracer(Logger))
            {
                var spalten = AuditResult.Spalten;
                // The logged-on user becomes parameter $1, which is the only quoted value in the
                // insert.
                var werte = new List<object> { User.LoggedOnUser };
                werte.AddRange(spalten.Select(f => f.GetValue(result)));
                // With 64 columns, the values read '$1', current timestamp, $2 … $65. AuditChange
                // replaces them from $65 down, so $1 never rewrites the start of $10–$19. Bool
                // fields arrive as 1 or 0 through AuditParameter.
                var sql = "insert into audit_result (login, date, " + string.Join(", ", spalten.Select(f => f.Name)) +
                          ") values ('$1', current timestamp, " + string.Join(", ", spalten.Select((f, i) => "$" + (i + 2))) + ")";
                return AuditChange(sql, werte.ToArray());
            }
        }

        /// <summary>
        /// Die gespeicherten Ergebnisse im Zeitraum (null: offen), nach Datum aufsteigend.
        /// </summary>
        public static IEnumerable<AuditResult> GetAuditResults(DateTime? startDate, DateTime? endDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The always-true start lets each optional limit be appended with " and " whether
                // or not another one came before it.
                var bedingung = "1 = 1";
                var parameter = new List<object>();
                if (startDate.HasValue)
                {
                    parameter.Add(DatabaseTypeConverter.DbDateTime(startDate.Value));
                    // The placeholder number is taken after Add. If only endDate is given,
                    // parameter.Count is 1 and the condition becomes "1 = 1 and date <= '$1'".
                    bedingung += " and date >= '$" + parameter.Count + "'";
                }
                if (endDate.HasValue)
                {
                    parameter.Add(DatabaseTypeConverter.DbDateTime(endDate.Value));
                    bedingung += " and date <= '$" + parameter.Count + "'";
                }
                // A failed read yields an empty sequence, not an exception.
                return ReadAuditResults(0, "where " + bedingung + " order by date", parameter.ToArray());
            }
        }

        /// <summary>
        /// Die Prüfkriterien des letzten Audits; vor dem ersten Audit alle.
        /// </summary>
        public static AuditResult LastUsedAuditSettings
        {
            // Reads only the newest row. With no stored audit, or when the read fails, a fresh
            // AuditResult with every set_* true and selectivity 3 is returned.
            get { return ReadAuditResults(1, "order by date desc").FirstOrDefault() ?? new AuditResult(); }
        }

        /// <summary>
        /// Zeitpunkt des letzten Audits ("dd.MM.yyyy um hh:mm"), leer, wenn es noch keines gab.
        /// </summary>
        public static string LastExecutedAuditDate
        {
            get
            {
                // A null first row means either no audit yet or a failed query; both give an empty
                // string.
                var zeile = AuditNames("select date from audit_result order by date desc fetch first 1 rows only").FirstOrDefault();
                return zeile == null ? string.Empty : DatabaseTypeConverter.ShortDateTime(zeile);
            }
        }

        /// <summary>
        /// Benutzer des letzten Audits, leer, wenn es noch keines gab.
        /// </summary>
        public static string LastExecutedAuditUser
        {
            // Reads the same newest row as LastExecutedAuditDate but returns the login column.
            get { return AuditNames("select login from audit_result order by date desc fetch first 1 rows only").FirstOrDefault() ?? string.Empty; }
        }

        /// <summary>
        /// Reads rows of date plus every Spalten column. ExecuteQueryReport returns the values
        /// column by column, so werte[0] holds the dates and werte[i + 1][zeile] the i-th field of
        /// a row. The row count is taken from the date column. An exception ends the loop, but the
        /// rows already converted are still returned.
        /// </summary>
        private static List<AuditResult> ReadAuditResults(int maxResults, string rest, params object[] parameters)
        {
            var ergebnisse = new List<AuditResult>();
            var spalten = AuditResult.Spalten;
            try
            {
                var sql = "select date, " + string.Join(", ", spalten.Select(f => f.Name)) + " from audit_result " + rest;
                // Parameters pass through AuditParameter, so dates and numbers are formatted the
                // same way as in AuditChange.
                var werte = ExecuteQueryReport(maxResults, spalten.Length + 1, sql, parameters.Select(AuditParameter).ToArray());
                if (werte == null)
                    return ergebnisse;
                for (var zeile = 0; zeile < werte[0].Count; zeile++)
                {
                    var ergebnis = new AuditResult();
                    // An unparsable date keeps the construction-time default rather than skipping
                    // the row.
                    if (DatabaseTypeConverter.TryParse(werte[0][zeile], out DateTime date))
                        ergebnis.date = date;
                    for (var i = 0; i < spalten.Length; i++)
                    {
                        // For example, the text "12" for a uint field becomes 12 through the
                        // invariant culture.
                        var text = werte[i + 1][zeile];
                        var typ = spalten[i].FieldType;
                        // bool steht als 0/1 in der Tabelle
                        spalten[i].SetValue(ergebnis, typ == typeof(bool)
                            ? (object)(text.Trim() != "0")
                            : Convert.ChangeType(text, typ, CultureInfo.InvariantCulture));
                    }
                    ergebnisse.Add(ergebnis);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller gets the rows read so far, possibly none.
                Logger.ErrorFormat("Audit-Ergebnisse lesen: {0}", ex.Message);
            }
            return ergebnisse;
        }

        #endregion

        #region Kontingent und Version

        /// <summary>
        /// Verbleibende Audits des aktivierten Kontingents (Tabelle audit_kontingent); 0 ohne Kontingent.
        /// </summary>
        public static int AuditContingent
        {
            get
            {
                // Only the first row counts. No row, a failed query or non-numeric text all give
                // 0.
                var zeile = AuditNames("select kontingent from audit_kontingent fetch first 1 rows only").FirstOrDefault();
                return int.TryParse(zeile, out int kontingent) ? kontingent : 0;
            }
        }

        /// <summary>
        /// Verbraucht ein Audit des Kontingents; remaining ist danach der Rest. false, wenn kein Kontingent
        /// mehr da ist oder die Änderung scheitert.
        /// </summary>
        public static bool DecreaseContingent(out int remaining)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reads the count before changing it, so an exhausted quota is caught without
                // touching the table.
                remaining = AuditContingent;
                if (remaining <= 0)
                {
                    Logger.Warn("Audit-Kontingent ist aufgebraucht.");
                    // A negative stored value is reported to the caller as 0.
                    remaining = 0;
                    return false;
                }
                // The "kontingent > 0" guard keeps the update itself from going below zero. If the
                // update fails, remaining still holds the value read before it.
                if (!AuditChange("update audit_kontingent set kontingent = kontingent - 1 where kontingent > 0"))
                    return false;
                // Re-reads after the update, so remaining is the stored value: 5 before gives 4
                // here.
                remaining = AuditContingent;
                return true;
            }
        }

        /// <summary>
        /// Version des DB2-Servers, z.B. "10.5.0.5" (major 10, minor 5, fix 0, build 5); leer und 0, wenn
        /// sie nicht gelesen werden kann.
        /// </summary>
        public static string GetDB2Version(out int major, out int minor, out int fix, out int build)
        {
            using (LogManager.GetTracer(Logger))
            {
                // All four outputs are zeroed first, so the failure path returns zeros.
                major = minor = fix = build = 0;
                var level = AuditNames("select service_level from sysibmadm.env_inst_info").FirstOrDefault();
                var match = Regex.Match(level ?? string.Empty, @"(\d+)\.(\d+)\.(\d+)\.(\d+)");
                if (!match.Success)
                {
                    Logger.WarnFormat("DB2 Version nicht lesbar: {0}", level);
                    return string.Empty;
                }
                major = int.Parse(match.Groups[1].Value);
                minor = int.Parse(match.Groups[2].Value);
                fix = int.Parse(match.Groups[3].Value);
                build = int.Parse(match.Groups[4].Value);
                return match.Value;
            }
        }

        #endregion

        #region Assets

        /// <summary>
        /// Einschränkung auf Assets, die nicht im Audit genehmigt (ignoriert) sind.
        /// </summary>
        private const string OhneGenehmigteAssets = " and b.id not in (select idbild from audit_approved)";

        /// <summary>
        /// These fragments are appended after "b.id &gt; 0 and " by CountAssetsWhere and
        /// GetAssetsWhere. Each is therefore a complete condition on alias b without a leading
        /// "and".
        /// </summary>
        private const string AssetOhneAutor = "b.autor = 0";
        private const string AssetOhneKategorie = "b.id not in (select idbild from bild_kategorie)";
        private const string AssetOhneSchlagwort = "b.id not in (select idbild from bild_wort)";
        private const string AssetOhneOrt = "b.id not in (select idbild from bild_ort)";
        private const string AssetOhnePerson = "b.id not in (select idbild from bild_person)";
        private const string AssetOhneSichtbarkeitsgruppe = "b.id not in (select idbild from bild_sichtbarkeit)";
        private const string AssetOhneDatum = "b.madeyear = 0";
        /// <summary>
        /// Applies only when a year is set, so it never overlaps AssetOhneDatum. A month of 13, a
        /// day of 32 or a year after the current one each marks the asset.
        /// </summary>
        private const string AssetUngueltigesDatum = "b.madeyear <> 0 and (b.mademon > 12 or b.madeday > 31 or b.madeyear > year(current date))";
        /// <summary>
        /// Requires all four assignment tables to be empty for the asset. Visibility groups are not
        /// part of this test.
        /// </summary>
        private const string AssetUnbeschriftet = AssetOhneKategorie + " and " + AssetOhneSchlagwort + " and " + AssetOhneOrt + " and " + AssetOhnePerson;
        /// <summary>
        /// One linked agreement past its valid_to is enough, even if another agreement for the
        /// asset is still valid.
        /// </summary>
        private const string AssetAbgelaufeneDsgvo = "b.id in (select ba.idbild from dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.valid_to < date(current date))";
        /// <summary>
        /// An assigned person needs an agreement linked to this very asset. An agreement of the
        /// same person on another asset does not count.
        /// </summary>
        private const string AssetPersonOhneDsgvo = "b.id in (select bp.idbild from bild_person bp where not exists (select da.id from dsgvo_agreement da, dsgvo_bild_agreement ba where ba.idagreement = da.id and ba.idbild = bp.idbild and da.idperson = bp.idpers))";
        private const string AssetGenehmigt = "b.id in (select idbild from audit_approved)";
        /// <summary>
        /// Correlated subquery that counts the persons assigned to the current asset b.
        /// </summary>
        private const string AnzahlPersonen = "(select count(*) from bild_person bp where bp.idbild = b.id)";
        /// <summary>
        /// Ends in "and ", so it always has to be followed by a condition. It restricts the image
        /// criteria below to rows with isspecial = 0.
        /// </summary>
        private const string Bild = "b.isspecial = 0 and ";
        private const string BildSchwarzWeiss = Bild + "b.iscolor = 0";
        private const string BildHochformat = Bild + "b.height > b.width";
        private const string BildQuerformat = Bild + "b.width > b.height";
        /// <summary>
        /// The width &gt; 0 test keeps 0×0 entries out of the square images.
        /// </summary>
        private const string BildQuadratformat = Bild + "b.width = b.height and b.width > 0";
        /// <summary>
        /// Upright format with exactly one assigned person.
        /// </summary>
        private const string BildPortrait = BildHochformat + " and " + AnzahlPersonen + " = 1";
        /// <summary>
        /// No Bild prefix, so rows with isspecial other than 0 are included too.
        /// </summary>
        private const string BildSelbstportrait = "b.autor <> 0 and b.autor in (select bp.idpers from bild_person bp where bp.idbild = b.id)";
        private const string BildOhneExif = Bild + "b.hasexif = 0";
        // Größe in kB: 0 bis 100 sind die Bilder bis 102399 Byte
        private const string BildGroesse = Bild + "b.size between $1 * 1024 and $2 * 1024 + 1023";
        private const string BildBreite = Bild + "b.width between $1 and $2";
        private const string BildHoehe = Bild + "b.height between $1 and $2";
        /// <summary>
        /// Also without the Bild prefix, so every asset with assigned persons can match.
        /// </summary>
        private const string BildPersonen = AnzahlPersonen + " between $1 and $2";
        // Dauer in Sekunden, von einschließlich bis ausschließlich
        private const string VideoDauer = "b.id in (select v.idvideo from video_details v where v.attribut = 'Duration' and double(v.daten) >= $1 and double(v.daten) < $2)";

        /// <summary>
        /// Every asset query here excludes ids of 0 and below. This total ignores audit_approved.
        /// </summary>
        public static uint CountAssets
        {
            get { return AuditCount("select count(*) from bild b where b.id > 0"); }
        }

        /// <summary>
        /// Each Count/Get pair uses the same condition. With maxResults 0 and the same flag, the
        /// list therefore holds as many ids as the count reports. Count defaults to including
        /// approved assets, while Get requires the choice.
        /// </summary>
        public static uint CountAssetsNoAuthor(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneAutor, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoAuthor(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneAutor, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNoCategory(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneKategorie, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoCategory(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneKategorie, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNoKeyword(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneSchlagwort, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoKeyword(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneSchlagwort, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNoLocation(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneOrt, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoLocation(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneOrt, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNoVisibilityGroup(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneSichtbarkeitsgruppe, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoVisibilityGroup(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneSichtbarkeitsgruppe, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNoDate(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetOhneDatum, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNoDate(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetOhneDatum, maxResults, ohneGenehmigte); }
        public static uint CountAssetsInvalidDate(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetUngueltigesDatum, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsInvalidDate(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetUngueltigesDatum, maxResults, ohneGenehmigte); }
        public static uint CountAssetsNotTagged(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetUnbeschriftet, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsNotTagged(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetUnbeschriftet, maxResults, ohneGenehmigte); }
        public static uint CountAssetsWithExpiredDsgvo(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetAbgelaufeneDsgvo, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetsWithExpiredDsgvo(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetAbgelaufeneDsgvo, maxResults, ohneGenehmigte); }
        /// <summary>
        /// Counts assets, not persons: the condition selects asset ids.
        /// </summary>
        public static uint CountPersonsOnAssetWithoutDsgvo(bool ohneGenehmigte = false) { return CountAssetsWhere(AssetPersonOhneDsgvo, ohneGenehmigte); }
        public static IEnumerable<uint> GetAssetWithPersonsWithoutDsgvo(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(AssetPersonOhneDsgvo, maxResults, ohneGenehmigte); }

        /// <summary>
        /// Die im Audit genehmigten (ignorierten) Assets, siehe ApproveAsset.
        /// </summary>
        public static uint CountAssetsAuditApproved() { return CountAssetsWhere(AssetGenehmigt, false); }
        /// <summary>
        /// Passes false, since excluding approved assets would leave nothing to list here.
        /// </summary>
        public static IEnumerable<uint> GetAssetsAuditApproved(int maxResults) { return GetAssetsWhere(AssetGenehmigt, maxResults, false); }

        public static uint CountImagesBlackWhite(bool ohneGenehmigte = false) { return CountAssetsWhere(BildSchwarzWeiss, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesBlackWhite(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildSchwarzWeiss, maxResults, ohneGenehmigte); }
        public static uint CountImagesHochformat(bool ohneGenehmigte = false) { return CountAssetsWhere(BildHochformat, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesHochformat(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildHochformat, maxResults, ohneGenehmigte); }
        public static uint CountImagesQuerformat(bool ohneGenehmigte = false) { return CountAssetsWhere(BildQuerformat, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesQuerformat(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildQuerformat, maxResults, ohneGenehmigte); }
        public static uint CountImagesQuadratformat(bool ohneGenehmigte = false) { return CountAssetsWhere(BildQuadratformat, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesQuadratformat(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildQuadratformat, maxResults, ohneGenehmigte); }
        public static uint CountImagesPortrait(bool ohneGenehmigte = false) { return CountAssetsWhere(BildPortrait, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesPortrait(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildPortrait, maxResults, ohneGenehmigte); }
        public static uint CountImagesSelfPortrait(bool ohneGenehmigte = false) { return CountAssetsWhere(BildSelbstportrait, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesSelfPortrait(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildSelbstportrait, maxResults, ohneGenehmigte); }
        public static uint CountImagesNoExif(bool ohneGenehmigte = false) { return CountAssetsWhere(BildOhneExif, ohneGenehmigte); }
        public static IEnumerable<uint> GetImagesNoExif(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildOhneExif, maxResults, ohneGenehmigte); }

        /// <summary>
        /// Bilder mit einer Dateigröße von fromKb bis toKb (einschließlich).
        /// </summary>
        public static uint CountImagesSizeRange(int fromKb, int toKb, bool ohneGenehmigte = false) { return CountAssetsWhere(BildGroesse, ohneGenehmigte, fromKb, toKb); }
        /// <summary>
        /// The two bounds become parameters $1 and $2 in the order given.
        /// </summary>
        public static IEnumerable<uint> GetImagesSizeRange(int fromKb, int toKb, int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildGroesse, maxResults, ohneGenehmigte, fromKb, toKb); }
        public static uint CountImagesWidthRange(int from, int to, bool ohneGenehmigte = false) { return CountAssetsWhere(BildBreite, ohneGenehmigte, from, to); }
        public static IEnumerable<uint> GetImagesWidthRange(int from, int to, int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildBreite, maxResults, ohneGenehmigte, from, to); }
        public static uint CountImagesHeightRange(int from, int to, bool ohneGenehmigte = false) { return CountAssetsWhere(BildHoehe, ohneGenehmigte, from, to); }
        public static IEnumerable<uint> GetImagesHeightRange(int from, int to, int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildHoehe, maxResults, ohneGenehmigte, from, to); }

        /// <summary>
        /// Assets mit from bis to (einschließlich) abgebildeten Personen; 0, 0 sind die ohne Personen.
        /// </summary>
        public static uint CountImagesPersonGroupRange(int from, int to, bool ohneGenehmigte = false) { return CountAssetsWhere(BildPersonen, ohneGenehmigte, from, to); }
        public static IEnumerable<uint> GetImagesPersonGroupRange(int from, int to, int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildPersonen, maxResults, ohneGenehmigte, from, to); }

        /// <summary>
        /// Videos, die mindestens fromSeconds und weniger als toSeconds lang sind.
        /// </summary>
        public static uint CountVideosDurationtRange(int fromSeconds, int toSeconds, bool ohneGenehmigte = false) { return CountAssetsWhere(VideoDauer, ohneGenehmigte, fromSeconds, toSeconds); }
        public static IEnumerable<uint> GetVideosDurationRange(int fromSeconds, int toSeconds, int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(VideoDauer, maxResults, ohneGenehmigte, fromSeconds, toSeconds); }

        /// <summary>
        /// Builds, for example, "select count(*) from bild b where b.id &gt; 0 and b.autor = 0 and
        /// b.id not in (select idbild from audit_approved)" when ohneGenehmigte is set.
        /// </summary>
        private static uint CountAssetsWhere(string bedingung, bool ohneGenehmigte, params object[] parameters)
        {
            return AuditCount("select count(*) from bild b where b.id > 0 and " + bedingung + (ohneGenehmigte ? OhneGenehmigteAssets : string.Empty), parameters);
        }

        /// <summary>
        /// Ids nach Id aufsteigend, höchstens maxResults (0 = alle).
        /// </summary>
        private static IEnumerable<uint> GetAssetsWhere(string bedingung, int maxResults, bool ohneGenehmigte, params object[] parameters)
        {
            // The order by comes last, so AuditIds can still append its fetch clause after it.
            return AuditIds("select b.id from bild b where b.id > 0 and " + bedingung + (ohneGenehmigte ? OhneGenehmigteAssets : string.Empty) + " order by b.id", maxResults, parameters);
        }

        #endregion

        #region SQL

        /// <summary>
        /// Solange gesetzt (KeepDbLocks), werden Änderungen nicht einzeln bestätigt.
        /// </summary>
        private static bool _keepDbLocks;

        /// <summary>
        /// true: sperrt die Begriffs- und Zuordnungstabellen bis KeepDbLocks(false), das die bis dahin
        /// gemachten Änderungen bestätigt und damit die Sperren freigibt.
        /// </summary>
        public static bool KeepDbLocks(bool keep)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the flag before committing. AuditChange calls made later then commit on
                // their own again.
                if (!keep)
                {
                    _keepDbLocks = false;
                    return Commit();
                }
                // Set before locking, so the lock statements run through AuditChange without a
                // commit that would release the locks at once.
                _keepDbLocks = true;
                var ok = true;
                foreach (var tabelle in new[] { "kategorie", "bild_kategorie", "schlagwort", "bild_wort", "link" })
                    ok &= AuditChange("lock table " + tabelle + " in exclusive mode");
                return ok;
            }
        }

        /// <summary>
        /// Wert für einen Parameter $n: invariant formatiert, Hochkommas verdoppelt (im SQL steht '$n' für
        /// Texte, $n für Zahlen).
        /// </summary>
        private static string AuditParameter(object value)
        {
            // Checked before the general conversion, because Convert.ToString would give "True"
            // instead of the 1/0 stored in the tables.
            if (value is bool b)
                return b ? "1" : "0";
            // The invariant culture writes 1.5 as "1.5", and doubling turns "it's" into "it''s" so
            // that '$n' stays one SQL string. Null becomes an empty string.
            return (Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Erste Zeile der Abfrage als Zahl, 0 wenn die Abfrage scheitert.
        /// </summary>
        private static uint AuditCount(string sql, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A failed query and an empty or non-numeric result all give 0, so 0 cannot tell
                // "none" from "error".
                var zeile = AuditNames(sql, parameters).FirstOrDefault();
                return uint.TryParse(zeile, out uint anzahl) ? anzahl : 0;
            }
        }

        /// <summary>
        /// An iterator: the query runs only when the sequence is enumerated, and again on every
        /// enumeration. Rows that do not parse as uint are skipped.
        /// </summary>
        private static IEnumerable<uint> AuditIds(string sql, int maxResults, params object[] parameters)
        {
            if (maxResults > 0)
            {
                // The limit becomes the next parameter number. With BildGroesse's two bounds and
                // maxResults 50, the parameters are from, to, 50 and the SQL ends "fetch first $3
                // rows only".
                parameters = parameters.Concat(new object[] { maxResults }).ToArray();
                sql += " fetch first $" + parameters.Length + " rows only";
            }
            foreach (var zeile in AuditNames(sql, parameters))
            {
                if (uint.TryParse(zeile, out uint id))
                    yield return id;
            }
        }

        /// <summary>
        /// Zeilen der Abfrage (eine Spalte), leer wenn sie scheitert.
        /// </summary>
        private static List<string> AuditNames(string sql, params object[] parameters)
        {
            try
            {
                // A null result from ExecuteQueryReport is turned into an empty list.
                return ExecuteQueryReport(sql, parameters.Select(AuditParameter).ToArray()) ?? new List<string>();
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging the SQL, so callers only see an empty
                // result.
                Logger.ErrorFormat("Audit-Abfrage {0}: {1}", sql, ex.Message);
            }
            return new List<string>();
        }

        /// <summary>
        /// Führt eine Änderung aus; die Parameter $1 … werden wie in der Abfragekonsole durch ihre Werte
        /// ersetzt (höchste Nummer zuerst, damit $1 nicht in $10 greift). Bestätigt sie, außer während
        /// KeepDbLocks.
        /// </summary>
        private static bool AuditChange(string sql, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Counting down matters: with 12 parameters, replacing $1 first would turn "$12"
                // into the first value followed by "2".
                for (var i = parameters.Length; i > 0; i--)
                    sql = sql.Replace("$" + i, AuditParameter(parameters[i - 1]));
                long anzahl = 0;
                // The affected-row count is not checked, so an update that matches no row still
                // counts as success.
                if (!Query(sql, ref anzahl))
                {
                    Logger.WarnFormat("Audit-Änderung fehlgeschlagen: {0}", sql);
                    return false;
                }
                // While KeepDbLocks is active this returns true without committing. The change
                // stays open until KeepDbLocks(false) commits it.
                return _keepDbLocks || Commit();
            }
        }

        #endregion
    }
}

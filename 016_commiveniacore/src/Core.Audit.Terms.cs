/*
 * Runs audit checks on keywords, categories, locations, persons, authors, web users, consent
 * agreements and duplicate assets, and provides the corrections and deletions that act on their
 * findings. Each condition constant for the three term kinds uses placeholders that an
 * AuditBegriffsart instance fills with its table, name column, type number and assignment table.
 * As a result, each Count/Get pair runs the same condition, once as count(*) and once as a sorted
 * name list. Names recorded in audit_approved_begriff are excluded from several findings. Most
 * changing methods first read the affected names or ids completely, then process them one by one,
 * report each success through OnItemChanged and return false if any step failed. Duplicate removal
 * has two phases: PrepareRemoveDuplicateAssets marks assets, then repeated calls to
 * RemoveDuplicateAssets export and delete them in batches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        #region Begriffe

        /// <summary>
        /// Eine Begriffsart im SQL: Tabelle {t} mit Namensspalte {n}, Typ {k} in link und
        /// audit_approved_begriff, Zuordnungstabelle {a} mit Spalte {c}. Der Begriff heißt im SQL x.
        /// </summary>
        private sealed class AuditBegriffsart
        {
            /// <summary>
            /// The kind used for renaming and deleting a term and in OnItemChanged notifications,
            /// so it must belong to the table the placeholders point at.
            /// </summary>
            public readonly ItemType ItemType;
            /// <summary>
            /// Placeholder values by position: 0 is the table for {t}, 1 the name column for {n}, 2
            /// the type number as text for {k}, 3 the assignment table for {a} and 4 that table's
            /// term id column for {c}.
            /// </summary>
            private readonly string[] _werte;

            public AuditBegriffsart(ItemType itemType, string tabelle, string spalte, int typ, string zuordnung, string zuordnungSpalte)
            {
                ItemType = itemType;
                _werte = new[] { tabelle, spalte, typ.ToString(), zuordnung, zuordnungSpalte };
            }

            /// <summary>
            /// Fills the placeholders one after another; for the category instance "x.id in (select
            /// {c} from {a})" becomes "x.id in (select idkat from bild_kategorie)", and every {k}
            /// becomes 2.
            /// </summary>
            public string Sql(string vorlage)
            {
                return vorlage.Replace("{t}", _werte[0]).Replace("{n}", _werte[1]).Replace("{k}", _werte[2]).Replace("{a}", _werte[3]).Replace("{c}", _werte[4]);
            }

            /// <summary>
            /// Wraps the condition in a count over the term table aliased x, which is why every
            /// condition constant refers to the term as x; parameters are handed on to AuditCount
            /// unchanged.
            /// </summary>
            public uint Count(string bedingung, params object[] parameters)
            {
                return AuditCount(Sql("select count(*) from {t} x where " + bedingung), parameters);
            }

            /// <summary>
            /// Uses the same condition as Count but returns the names sorted by the name column, so
            /// a Count and Get pair agree on which terms they see.
            /// </summary>
            public List<string> Names(string bedingung, params object[] parameters)
            {
                return AuditNames(Sql("select x.{n} from {t} x where " + bedingung + " order by x.{n}"), parameters);
            }
        }

        /// <summary>
        /// The numbers 1, 2 and 3 are what {k} inserts into link.srctype, link.dsttype and
        /// audit_approved_begriff.typ; the structure conditions only follow links whose source and
        /// target type are both this number.
        /// </summary>
        private static readonly AuditBegriffsart AuditSchlagworte = new AuditBegriffsart(ItemType.Schlagwort, "schlagwort", "wort", 1, "bild_wort", "idwort");
        private static readonly AuditBegriffsart AuditKategorien = new AuditBegriffsart(ItemType.Kategorie, "kategorie", "kat", 2, "bild_kategorie", "idkat");
        private static readonly AuditBegriffsart AuditOrte = new AuditBegriffsart(ItemType.Ort, "ort", "ort", 3, "bild_ort", "idort");

        /// <summary>
        /// A term counts as assigned when its id appears at least once in the assignment table, no
        /// matter how many assets use it.
        /// </summary>
        private const string BegriffZugeordnet = "x.id in (select {c} from {a})";
        /// <summary>
        /// A structure node is a term that is the source of at least one link of its own kind, i.e.
        /// a parent; a leaf that is only a link target does not match.
        /// </summary>
        private const string BegriffStrukturknoten = "x.id in (select idsrc from link where srctype = {k} and dsttype = {k})";
        /// <summary>
        /// Matches every term that takes part in the hierarchy, as parent or as child.
        /// </summary>
        private const string BegriffInStruktur = "(" + BegriffStrukturknoten + " or x.id in (select iddst from link where srctype = {k} and dsttype = {k}))";
        /// <summary>
        /// Top level means a parent that is nobody's child: with the links A→B and B→C only A
        /// matches, since B is a target and C is not a source.
        /// </summary>
        private const string BegriffOberste = BegriffStrukturknoten + " and x.id not in (select iddst from link where srctype = {k} and dsttype = {k})";
        private const string BegriffGenehmigt = "x.{n} in (select begriff from audit_approved_begriff where typ = {k})";
        /// <summary>
        /// Unassigned leaves and terms outside the hierarchy match, but parent nodes and approved
        /// names are left out even without assets; Cleanup deletes exactly this set for the
        /// NotReferenced keys.
        /// </summary>
        private const string BegriffNichtZugeordnet = "x.id not in (select {c} from {a}) and not " + BegriffStrukturknoten + " and not " + BegriffGenehmigt;
        private const string BegriffMehrfacheLeerzeichen = "x.{n} like '%  %'";
        // Leerzeichen vor Satzzeichen oder nach einer öffnenden Klammer, z.B. "Rom , Italien"
        private const string BegriffFalscheReihenfolge = "(x.{n} like '% ,%' or x.{n} like '% .%' or x.{n} like '% ;%' or x.{n} like '% :%' or x.{n} like '% )%' or x.{n} like '%( %')";
        /// <summary>
        /// Applied to a related term aliased d: true for a four-character name made only of digits,
        /// such as "1987", because removing every digit and trimming leaves an empty string, while
        /// "198a" keeps the "a" and fails.
        /// </summary>
        private const string Jahreszahl = "length(trim(d.{n})) = 4 and trim(translate(d.{n}, '', '0123456789')) = ''";
        /// <summary>
        /// Finds children one level below a year node by joining each link's source d and applying
        /// the year test to its name.
        /// </summary>
        private const string BegriffUnterDatumsknoten = "x.id in (select l.iddst from link l, {t} d where l.idsrc = d.id and l.srctype = {k} and l.dsttype = {k} and " + Jahreszahl + ")";
        /// <summary>
        /// Matches the year terms themselves, and only those that still are parents; a year term
        /// without children is not included.
        /// </summary>
        private const string BegriffDatumsknoten = "x.id in (select d.id from {t} d where " + Jahreszahl + ") and " + BegriffStrukturknoten;
        private const string BegriffAuditknoten = "x.{n} like ':Audit-%'";
        /// <summary>
        /// Only direct children of an ":Audit-" node match; terms further down are not reached.
        /// </summary>
        private const string BegriffUnterAuditknoten = "x.id in (select l.iddst from link l, {t} d where l.idsrc = d.id and l.srctype = {k} and l.dsttype = {k} and d.{n} like ':Audit-%')";
        // Blatt der Struktur ohne Assets
        private const string BegriffLeereStruktur = "x.id in (select iddst from link where srctype = {k} and dsttype = {k}) and not " + BegriffStrukturknoten + " and x.id not in (select {c} from {a})";
        private const string SchlagwortInKategorien = "x.wort in (select kat from kategorie)";
        private const string SchlagwortInOrten = "x.wort in (select ort from ort)";
        private const string SchlagwortInVornamen = "x.wort in (select vorname from person)";
        private const string SchlagwortInNachnamen = "x.wort in (select name from person)";
        /// <summary>
        /// Matches keywords of at least four characters that consist only of digits, dots, hyphens
        /// and slashes, such as "1999", "12.05.1999" or "2001-03".
        /// </summary>
        private const string SchlagwortDatum = "length(trim(x.wort)) >= 4 and trim(translate(x.wort, '', '0123456789.-/')) = ''";
        private const string UngenehmigtesSchlagwort = " and not " + BegriffGenehmigt;
        private const string KategorieAnzahlAssets = "(select count(*) from bild_kategorie z where z.idkat = x.id)";
        /// <summary>
        /// Categories with at least one but fewer than $1 assets: with 3 the range is 1 to 2, so a
        /// category with 2 assets matches and one with 3 does not; with 1 the range 1 to 0 is empty
        /// and nothing matches.
        /// </summary>
        private const string KategorieGeringeSelektivitaet = KategorieAnzahlAssets + " between 1 and $1 - 1 and not " + BegriffStrukturknoten + " and not " + BegriffGenehmigt;

        public static uint CountKeywordsAssigned() { return AuditSchlagworte.Count(BegriffZugeordnet); }
        public static uint CountCategoriesAssigned() { return AuditKategorien.Count(BegriffZugeordnet); }
        public static uint CountLocationsAssigned() { return AuditOrte.Count(BegriffZugeordnet); }

        /// <summary>
        /// Begriffe ohne Asset, die weder Strukturknoten noch genehmigt sind.
        /// </summary>
        public static uint CountKeywordsNotAssigned() { return AuditSchlagworte.Count(BegriffNichtZugeordnet); }
        public static IEnumerable<string> GetKeywordsNotAssigned() { return AuditSchlagworte.Names(BegriffNichtZugeordnet); }
        public static uint CountCategoriesNotAssigned() { return AuditKategorien.Count(BegriffNichtZugeordnet); }
        public static IEnumerable<string> GetCategoriesNotAssigned() { return AuditKategorien.Names(BegriffNichtZugeordnet); }
        public static uint CountLocationsNotAssigned() { return AuditOrte.Count(BegriffNichtZugeordnet); }
        public static IEnumerable<string> GetLocationsNotAssigned() { return AuditOrte.Names(BegriffNichtZugeordnet); }

        public static uint CountKeywordsMultiSpaces() { return AuditSchlagworte.Count(BegriffMehrfacheLeerzeichen); }
        public static IEnumerable<string> GetKeywordsMultiSpaces() { return AuditSchlagworte.Names(BegriffMehrfacheLeerzeichen); }
        public static uint CountCategoriesMultiSpaces() { return AuditKategorien.Count(BegriffMehrfacheLeerzeichen); }
        public static IEnumerable<string> GetCategoriesMultiSpaces() { return AuditKategorien.Names(BegriffMehrfacheLeerzeichen); }
        public static uint CountLocationsMultiSpaces() { return AuditOrte.Count(BegriffMehrfacheLeerzeichen); }
        public static IEnumerable<string> GetLocationsMultiSpaces() { return AuditOrte.Names(BegriffMehrfacheLeerzeichen); }

        public static uint CountKeywordsBadSequence() { return AuditSchlagworte.Count(BegriffFalscheReihenfolge); }
        public static IEnumerable<string> GetKeywordsBadSequence() { return AuditSchlagworte.Names(BegriffFalscheReihenfolge); }
        public static uint CountCategoriesBadSequence() { return AuditKategorien.Count(BegriffFalscheReihenfolge); }
        public static IEnumerable<string> GetCategoriesBadSequence() { return AuditKategorien.Names(BegriffFalscheReihenfolge); }
        public static uint CountLocationsBadSequence() { return AuditOrte.Count(BegriffFalscheReihenfolge); }
        public static IEnumerable<string> GetLocationsBadSequence() { return AuditOrte.Names(BegriffFalscheReihenfolge); }

        public static uint CountStructureKeywords() { return AuditSchlagworte.Count(BegriffInStruktur); }
        public static uint CountStructureCategories() { return AuditKategorien.Count(BegriffInStruktur); }
        public static uint CountStructureLocations() { return AuditOrte.Count(BegriffInStruktur); }
        public static uint CountNodeKeywords() { return AuditSchlagworte.Count(BegriffStrukturknoten); }
        public static uint CountNodeCategories() { return AuditKategorien.Count(BegriffStrukturknoten); }
        public static uint CountNodeLocations() { return AuditOrte.Count(BegriffStrukturknoten); }
        public static uint CountToplevelCategories() { return AuditKategorien.Count(BegriffOberste); }
        public static uint CountToplevelLocations() { return AuditOrte.Count(BegriffOberste); }

        /// <summary>
        /// Begriffe unterhalb von (temporären) Jahreszahl-Knoten.
        /// </summary>
        public static uint CountKeywordDateNodes() { return AuditSchlagworte.Count(BegriffUnterDatumsknoten); }
        public static uint CountCategoriesDateNodes() { return AuditKategorien.Count(BegriffUnterDatumsknoten); }
        public static uint CountLocationDateNodes() { return AuditOrte.Count(BegriffUnterDatumsknoten); }

        /// <summary>
        /// Every check in this group appends the approval exclusion, so approving a keyword removes
        /// it from all of them at once.
        /// </summary>
        public static uint CountKeywordsInKategories() { return AuditSchlagworte.Count(SchlagwortInKategorien + UngenehmigtesSchlagwort); }
        public static IEnumerable<string> GetKeywordsInKategories() { return AuditSchlagworte.Names(SchlagwortInKategorien + UngenehmigtesSchlagwort); }
        public static uint CountKeywordsInLocations() { return AuditSchlagworte.Count(SchlagwortInOrten + UngenehmigtesSchlagwort); }
        public static IEnumerable<string> GetKeywordsInLocations() { return AuditSchlagworte.Names(SchlagwortInOrten + UngenehmigtesSchlagwort); }
        public static uint CountKeywordsInNames() { return AuditSchlagworte.Count(SchlagwortInVornamen + UngenehmigtesSchlagwort); }
        public static IEnumerable<string> GetKeywordsInNames() { return AuditSchlagworte.Names(SchlagwortInVornamen + UngenehmigtesSchlagwort); }
        public static uint CountKeywordsInSurNames() { return AuditSchlagworte.Count(SchlagwortInNachnamen + UngenehmigtesSchlagwort); }
        public static IEnumerable<string> GetKeywordsInSurNames() { return AuditSchlagworte.Names(SchlagwortInNachnamen + UngenehmigtesSchlagwort); }
        public static uint CountKeywordsLikeDates() { return AuditSchlagworte.Count(SchlagwortDatum + UngenehmigtesSchlagwort); }
        public static IEnumerable<string> GetKeywordsLikeDates() { return AuditSchlagworte.Names(SchlagwortDatum + UngenehmigtesSchlagwort); }

        /// <summary>
        /// Schlagworte, die schon als Kategorie, Ort, Vor- oder Nachname stehen (ohne genehmigte).
        /// </summary>
        public static uint CountKeywordsNotNeeded()
        {
            // Combines the four checks above in one query, so a keyword that matches both a
            // category and a location is counted only once.
            return AuditSchlagworte.Count("(" + SchlagwortInKategorien + " or " + SchlagwortInOrten + " or " + SchlagwortInVornamen + " or " + SchlagwortInNachnamen + ")" + UngenehmigtesSchlagwort);
        }

        /// <summary>
        /// Kategorien mit mindestens einem, aber weniger als minAssets Assets (ohne Strukturknoten und
        /// genehmigte); withCount hängt die Anzahl an: "Name (2)".
        /// </summary>
        public static uint CountCategoriesTooLowSelectivity(uint minAssets) { return AuditKategorien.Count(KategorieGeringeSelektivitaet, minAssets); }

        public static IEnumerable<string> GetCategoriesTooLowSelectivity(uint minAssets, bool withCount)
        {
            // The display variant reuses the filter's subquery for the number, so the 2 in "Name
            // (2)" is exactly the count that made the category match; rtrim removes trailing
            // blanks from the converted number, and minAssets goes with the $1 of the shared
            // condition in both branches.
            return withCount
                ? AuditNames(AuditKategorien.Sql("select x.kat || ' (' || rtrim(char(" + KategorieAnzahlAssets + ")) || ')' from kategorie x where " + KategorieGeringeSelektivitaet + " order by x.kat"), minAssets)
                : AuditKategorien.Names(KategorieGeringeSelektivitaet, minAssets);
        }

        /// <summary>
        /// Macht aus jeder Kategorie mit zu geringer Selektivität ein gleichnamiges Schlagwort an ihren
        /// Assets und löscht die Kategorie.
        /// </summary>
        public static bool MigrateCategoriesWithLowSelectivity(uint minAssets)
        {
            using (LogManager.GetTracer(Logger))
            {
                var ok = true;
                // The list is read completely before the loop, so deleting categories inside it
                // does not disturb the enumeration.
                foreach (var kategorie in AuditKategorien.Names(KategorieGeringeSelektivitaet, minAssets))
                {
                    // An existing keyword with the same name is reused, and only the assignments
                    // are added to it.
                    if (!CheckKeywordExists(kategorie))
                    {
                        // If the keyword cannot be created, the category is skipped and keeps its
                        // assets, so no assignment is lost.
                        if (!InsertKeyword(kategorie))
                        {
                            ok = false;
                            continue;
                        }
                        OnItemChanged(ItemType.Schlagwort, ChangeType.Created, kategorie);
                    }
                    // Assignments are copied before the category is deleted, because afterwards
                    // the category's asset links could no longer be found; the same name fills
                    // both '$1', and the not-in subquery skips assets that already carry the
                    // keyword, so a rerun adds no second pair. Because || short-circuits,
                    // KnotenLoeschen runs only after a successful copy.
                    if (!AuditChange("insert into bild_wort (idbild, idwort) select bk.idbild, w.id from bild_kategorie bk, kategorie k, schlagwort w " +
                                     "where bk.idkat = k.id and k.kat = '$1' and w.wort = '$1' and bk.idbild not in (select idbild from bild_wort where idwort = w.id)", kategorie)
                        || !KnotenLoeschen(ItemType.Kategorie, kategorie))
                    {
                        ok = false;
                        continue;
                    }
                    // Only the deletion is reported for each category; the keyword assignments
                    // added above raise no notification of their own.
                    OnItemChanged(ItemType.Kategorie, ChangeType.Deleted, kategorie);
                }
                return ok;
            }
        }

        #endregion

        #region Genehmigte Begriffe

        public static bool ApproveKeyword(string keyword, bool approve = true) { return ApproveBegriff(AuditSchlagworte, keyword, approve); }
        public static bool ApproveCategory(string category, bool approve = true) { return ApproveBegriff(AuditKategorien, category, approve); }
        public static bool ApproveLocation(string location, bool approve = true) { return ApproveBegriff(AuditOrte, location, approve); }
        /// <summary>
        /// Counts terms in the term table whose name is approved, while GetApprovedKeywords lists
        /// all approval rows of the type, including names no longer present as terms, so the two
        /// results can differ.
        /// </summary>
        public static uint CountApprovedKeywords() { return AuditSchlagworte.Count(BegriffGenehmigt); }
        public static IEnumerable<string> GetApprovedKeywords() { return ApprovedBegriffe(AuditSchlagworte); }
        public static uint CountApprovedCategories() { return AuditKategorien.Count(BegriffGenehmigt); }
        public static IEnumerable<string> GetApprovedCategories() { return ApprovedBegriffe(AuditKategorien); }
        public static uint CountApprovedLocations() { return AuditOrte.Count(BegriffGenehmigt); }
        public static IEnumerable<string> GetApprovedLocations() { return ApprovedBegriffe(AuditOrte); }

        /// <summary>
        /// Reads the approval table directly by type number, regardless of whether the term table
        /// still holds the name.
        /// </summary>
        private static IEnumerable<string> ApprovedBegriffe(AuditBegriffsart art)
        {
            return AuditNames(art.Sql("select begriff from audit_approved_begriff where typ = {k} order by begriff"));
        }

        /// <summary>
        /// Genehmigt einen Begriff (er zählt im Audit nicht mehr als Auffälligkeit) oder hebt die
        /// Genehmigung auf.
        /// </summary>
        private static bool ApproveBegriff(AuditBegriffsart art, string begriff, bool approve)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Null or empty names are rejected before any SQL is built.
                if (string.IsNullOrEmpty(begriff))
                    return false;
                // Revoking deletes the row for this type and name; approvals are keyed by both, so
                // the same word can be approved as a keyword but not as a location.
                if (!approve)
                    return AuditChange(art.Sql("delete from audit_approved_begriff where typ = {k} and begriff = '$1'"), begriff);
                // The existence check keeps this method from inserting a second row, and approving
                // an already approved term returns true without writing.
                if (AuditCount(art.Sql("select count(*) from audit_approved_begriff where typ = {k} and begriff = '$1'"), begriff) > 0)
                    return true;
                return AuditChange(art.Sql("insert into audit_approved_begriff (typ, begriff) values ({k}, '$1')"), begriff);
            }
        }

        #endregion

        #region Korrekturen

        public static bool FixKeywordMultiSpaces() { return FixBegriffe(AuditSchlagworte, AuditSchlagworte.Names(BegriffMehrfacheLeerzeichen), OhneMehrfacheLeerzeichen); }
        public static bool FixCategoryMultiSpaces() { return FixBegriffe(AuditKategorien, AuditKategorien.Names(BegriffMehrfacheLeerzeichen), OhneMehrfacheLeerzeichen); }
        public static bool FixLocationMultiSpaces() { return FixBegriffe(AuditOrte, AuditOrte.Names(BegriffMehrfacheLeerzeichen), OhneMehrfacheLeerzeichen); }
        public static bool FixKeywordBadSequence() { return FixBegriffe(AuditSchlagworte, AuditSchlagworte.Names(BegriffFalscheReihenfolge), MitRichtigerReihenfolge); }
        public static bool FixCategoryBadSequence() { return FixBegriffe(AuditKategorien, AuditKategorien.Names(BegriffFalscheReihenfolge), MitRichtigerReihenfolge); }
        public static bool FixLocationBadSequence() { return FixBegriffe(AuditOrte, AuditOrte.Names(BegriffFalscheReihenfolge), MitRichtigerReihenfolge); }

        private static string OhneMehrfacheLeerzeichen(string text)
        {
            // Collapses each run of two or more spaces into one, e.g. "Rom   Nord" becomes "Rom
            // Nord"; single leading or trailing spaces remain.
            return Regex.Replace(text, " {2,}", " ");
        }

        private static string MitRichtigerReihenfolge(string text)
        {
            // First removes spaces before , . ; : and ), then spaces after (: "( Rom , Italien )"
            // becomes "( Rom, Italien)" after the first step and "(Rom, Italien)" after the
            // second.
            return Regex.Replace(Regex.Replace(text, @" +([,.;:)])", "$1"), @"\( +", "(");
        }

        /// <summary>
        /// Renames term by term and carries on after a failed rename, so the remaining terms are
        /// still corrected; the result is false if any rename failed.
        /// </summary>
        private static bool FixBegriffe(AuditBegriffsart art, IEnumerable<string> begriffe, Func<string, string> korrektur)
        {
            using (LogManager.GetTracer(Logger))
            {
                var ok = true;
                foreach (var begriff in begriffe)
                {
                    // The notification carries the old name, not the corrected one.
                    if (Rename(art.ItemType, begriff, korrektur(begriff)))
                        OnItemChanged(art.ItemType, ChangeType.Modified, begriff);
                    else
                        ok = false;
                }
                return ok;
            }
        }

        #endregion

        #region Personen, Autoren und Webuser

        private const string PersonMehrfacheLeerzeichen = "(p.name like '%  %' or p.vorname like '%  %')";
        /// <summary>
        /// A person is unreferenced only if all three hold: no asset shows them, they are the
        /// author of no asset, and no consent agreement refers to them.
        /// </summary>
        private const string PersonNichtReferenziert = "p.id not in (select idpers from bild_person) and p.id not in (select autor from bild) and p.id not in (select idperson from dsgvo_agreement)";
        private const string AutorOhneAssets = "from autor a, person p where a.id = p.id and a.id not in (select autor from bild)";
        /// <summary>
        /// A login without any session newer than $1 days counts as inactive, including users who
        /// never had a session; with 90, a last login 100 days ago makes the user inactive.
        /// </summary>
        private const string WebuserInaktiv = "u.login not in (select s.login from websession s where s.loggedin > current timestamp - $1 days)";
        private const string WebuserOhneEmail = "(u.email is null or u.email not like '%_@_%._%')";

        /// <summary>
        /// Personen, die auf mindestens einem Asset abgebildet sind.
        /// </summary>
        public static uint CountPersonsShown
        {
            get { return AuditCount("select count(distinct idpers) from bild_person"); }
        }

        /// <summary>
        /// Personen, die auf keinem Asset abgebildet sind ("Nachname, Vorname").
        /// </summary>
        public static IEnumerable<string> GetPersonsNotAssigned()
        {
            // Persons are listed as surname, comma, first name, the same format as the other
            // person lists here.
            return AuditNames("select p.name || ', ' || p.vorname from person p where p.id not in (select idpers from bild_person) order by p.name, p.vorname");
        }

        /// <summary>
        /// Personen ohne jeden Bezug: nicht abgebildet, nicht Autor, ohne Einverständniserklärung.
        /// </summary>
        public static int CountNotReferencedPersons()
        {
            return (int)AuditCount("select count(*) from person p where " + PersonNichtReferenziert);
        }

        public static uint CountPersonsMultiSpaces() { return AuditCount("select count(*) from person p where " + PersonMehrfacheLeerzeichen); }

        public static IEnumerable<string> GetPersonsMultiSpaces()
        {
            return AuditNames("select p.name || ', ' || p.vorname from person p where " + PersonMehrfacheLeerzeichen + " order by p.name, p.vorname");
        }

        /// <summary>
        /// Benennt die Personen mit mehrfachen Leerzeichen um (Rename erwartet "Vorname,Nachname").
        /// </summary>
        public static bool FixPersonsMultiSpaces()
        {
            using (LogManager.GetTracer(Logger))
            {
                var ok = true;
                // Built as first name, comma, surname without a space, the form Rename expects,
                // unlike the display format of GetPersonsMultiSpaces; the collapse runs over the
                // whole string, so both parts are corrected in one rename.
                foreach (var person in AuditNames("select p.vorname || ',' || p.name from person p where " + PersonMehrfacheLeerzeichen))
                {
                    if (Rename(ItemType.Person, person, OhneMehrfacheLeerzeichen(person)))
                        OnItemChanged(ItemType.Person, ChangeType.Modified, person);
                    else
                        ok = false;
                }
                return ok;
            }
        }

        /// <summary>
        /// Personen, die Autor mindestens eines Assets sind.
        /// </summary>
        public static int CountAuthorsOfAssets()
        {
            // Entries with 0 in the autor column are excluded and do not count as an author.
            return (int)AuditCount("select count(distinct autor) from bild where autor <> 0");
        }

        /// <summary>
        /// Als Autor geführte Personen ohne Assets.
        /// </summary>
        public static int CountAuthorsWithoutAssets()
        {
            return (int)AuditCount("select count(*) " + AutorOhneAssets);
        }

        public static IEnumerable<string> GetAuthorsWithoutAssets()
        {
            return AuditNames("select p.name || ', ' || p.vorname " + AutorOhneAssets + " order by p.name, p.vorname");
        }

        /// <summary>
        /// Webuser ohne Anmeldung in den letzten days Tagen.
        /// </summary>
        public static int CountInActiveWebusers(int days)
        {
            return (int)AuditCount("select count(*) from webuser u where " + WebuserInaktiv, days);
        }

        public static IEnumerable<string> GetInactiveWebusers(int days)
        {
            return AuditNames("select u.login from webuser u where " + WebuserInaktiv + " order by u.login", days);
        }

        public static bool DeleteInActiveWebusers(int days)
        {
            // ToList materializes the logins before deleting, so the deletions do not affect the
            // sequence being read.
            return DeleteWebusers(GetInactiveWebusers(days).ToList());
        }

        /// <summary>
        /// Webuser ohne (gültige) E-Mail-Adresse.
        /// </summary>
        public static int CountWebusersInvalidEmail
        {
            get { return (int)AuditCount("select count(*) from webuser u where " + WebuserOhneEmail); }
        }

        /// <summary>
        /// Logins der Webuser ohne gültige E-Mail-Adresse; withEmail hängt die Adresse an: "login (adresse)".
        /// </summary>
        public static IEnumerable<string> GetWebusersInvalidEmail(bool withEmail)
        {
            // Only the plain logins can be passed on for deletion, so the variant with the address
            // is for display; coalesce turns a null address into an empty one, giving "login ()".
            return AuditNames((withEmail ? "select u.login || ' (' || coalesce(u.email, '') || ')'" : "select u.login") +
                              " from webuser u where " + WebuserOhneEmail + " order by u.login");
        }

        public static bool DeleteWebusersWithInvalidEmail()
        {
            // Passes false so the list holds plain logins that DeleteWebuser can match.
            return DeleteWebusers(GetWebusersInvalidEmail(false).ToList());
        }

        private static bool DeleteWebusers(IEnumerable<string> logins)
        {
            using (LogManager.GetTracer(Logger))
            {
                var ok = true;
                foreach (var login in logins)
                {
                    if (DeleteWebuser(login))
                        OnItemChanged(ItemType.Webuser, ChangeType.Deleted, login);
                    else
                        ok = false;
                }
                return ok;
            }
        }

        /// <summary>
        /// Ids der abgelaufenen Einverständniserklärungen, höchstens maxResults (0 = alle).
        /// </summary>
        public static IEnumerable<string> GetAbgelaufeneAgreements(int maxResults)
        {
            // Expired means valid_to lies before today's date; maxResults is passed to AuditIds,
            // where 0 means all according to the summary, and the numeric ids are returned as
            // strings.
            return AuditIds("select id from dsgvo_agreement where valid_to < date(current date) order by id", maxResults).Select(id => id.ToString());
        }

        #endregion

        #region Duplikate

        /// <summary>
        /// Two assets count as equal when their size and all capture date and time fields agree;
        /// file names and contents are not compared.
        /// </summary>
        private const string GleichesBild = "select d.id from bild d where d.size = b.size and d.madeyear = b.madeyear and d.mademon = b.mademon and d.madeday = b.madeday and d.made = b.made";
        // Bilder, zu denen es ein gleiches gibt (Originale und Duplikate)
        private const string BildMitDuplikaten = "exists (" + GleichesBild + " and d.id <> b.id)";
        // Duplikate: gleiche Bilder nach dem ersten (dem Original mit der kleinsten Id)
        private const string BildIstDuplikat = "exists (" + GleichesBild + " and d.id < b.id)";

        /// <summary>
        /// For three equal assets with ids 5, 9 and 12, the "with duplicates" condition matches all
        /// three, while the "is duplicate" condition matches 9 and 12, because only they have an
        /// equal asset with a smaller id; 5 remains the original.
        /// </summary>
        public static uint CountDuplicated(bool ohneGenehmigte = false) { return CountAssetsWhere(BildMitDuplikaten, ohneGenehmigte); }
        public static IEnumerable<uint> GetDuplicateImages(int maxResults, bool ohneGenehmigte) { return GetAssetsWhere(BildMitDuplikaten, maxResults, ohneGenehmigte); }
        public static uint CountDuplicates(bool ohneGenehmigte = false) { return CountAssetsWhere(BildIstDuplikat, ohneGenehmigte); }

        /// <summary>
        /// Anzahl der Duplikate (ohne Originale); size ist ihre Dateigröße zusammen in Byte.
        /// </summary>
        public static uint CountDuplicatedAssets(out ulong size)
        {
            // The sum is read as text through AuditNames; coalesce yields 0 when there are no
            // duplicates, and if parsing fails, TryParse leaves size at 0.
            ulong.TryParse(AuditNames("select coalesce(sum(b.size), 0) from bild b where b.id > 0 and " + BildIstDuplikat).FirstOrDefault(), out size);
            return CountDuplicates();
        }

        /// <summary>
        /// Markiert die Duplikate (mit Originalen: alle gleichen Bilder) für RemoveDuplicateAssets. Ist ein
        /// Exportverzeichnis angegeben, wird es angelegt; false, wenn das nicht geht.
        /// </summary>
        public static bool PrepareRemoveDuplicateAssets(string exportFolder, bool withOriginals)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Without an export folder nothing is created; CreateDirectory also succeeds
                    // when the directory already exists.
                    if (exportFolder != null)
                        Directory.CreateDirectory(exportFolder);
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Exportverzeichnis {0}: {1}", exportFolder, ex.Message);
                    return false;
                }
                var ok = true;
                // The ids are read completely before marking; with withOriginals false the
                // smallest id of each group stays unmarked and so survives RemoveDuplicateAssets,
                // and ok &= keeps marking the remaining ids after a failure.
                foreach (var id in GetAssetsWhere(withOriginals ? BildMitDuplikaten : BildIstDuplikat, 0, false).ToList())
                    ok &= MarkAsset(id, true);
                return ok;
            }
        }

        /// <summary>
        /// Kopiert die nächsten (bis zu 10) markierten Assets ins Exportverzeichnis und löscht sie aus der
        /// Datenbank. false, wenn keines mehr markiert ist oder ein Asset nicht exportiert werden kann.
        /// </summary>
        public static bool RemoveDuplicateAssets(string exportFolder)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Works in batches of at most ten, so callers repeat the call until it returns
                // false; that result means either nothing is left or an asset failed, and whether
                // marked ids remain tells the two apart.
                var ids = IdsOfMarkedImages.Take(10).ToList();
                if (ids.Count == 0)
                    return false;
                foreach (var id in ids)
                {
                    try
                    {
                        var datei = GetImageInformation(id).FileName;
                        // Keeps the file name; if a file with that name is already in the folder,
                        // the id is prefixed, so asset 42 with IMG_1.jpg becomes 42_IMG_1.jpg. If
                        // that name exists too, File.Copy without overwrite throws and the batch
                        // stops.
                        var ziel = Path.Combine(exportFolder, Path.GetFileName(datei));
                        if (File.Exists(ziel))
                            ziel = Path.Combine(exportFolder, id + "_" + Path.GetFileName(datei));
                        File.Copy(datei, ziel);
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorFormat("Duplikat {0} nicht exportiert: {1}", id, ex.Message);
                        return false;
                    }
                    // The asset is deleted only after its file was copied, so a failed copy leaves
                    // it in the database and still marked for the next call.
                    if (!DeleteAsset(id))
                        return false;
                    // Unmarking after deletion keeps the id from being picked up again by the next
                    // batch.
                    MarkAsset(id, false);
                }
                return true;
            }
        }

        #endregion

        #region Kategorien der Audit-Erweiterung

        /// <summary>
        /// Hängt die Kategorie unter die Oberkategorie.
        /// </summary>
        public static bool ChangeCategory(string kategorie, string oberkategorie)
        {
            return KnotenVerschieben(ItemType.Kategorie, kategorie, oberkategorie);
        }

        public static bool AssignCategoryToAsset(uint idKategorie, uint idAsset)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Returns true without writing when the pair already exists, so repeated calls add
                // no second row; the asset id fills $1 and the category id $2, matching the column
                // order of the insert.
                if (AuditCount("select count(*) from bild_kategorie where idbild = $1 and idkat = $2", idAsset, idKategorie) > 0)
                    return true;
                return AuditChange("insert into bild_kategorie (idbild, idkat) values ($1, $2)", idAsset, idKategorie);
            }
        }

        #endregion

        #region Bereinigung

        /// <summary>
        /// Eine Bereinigung der Optimierung: RedundantKeywordsFrom{Categories,Locations,Persons},
        /// RedundantKeywordsAsDates, NotReferenced{Keywords,Categories,Locations,Dsgvo,Persons,Authors},
        /// {EmptyStructure,AuditStructure,DateStructure}{Categories,Locations,Keywords}.
        /// </summary>
        public static bool Cleanup(string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (key)
                {
                    case "RedundantKeywordsFromCategories":
                        // Removes a keyword from an asset only where that same asset also carries
                        // a category with exactly the keyword's name; other assets keep the
                        // keyword.
                        return EntferneSchlagwortZuordnungen("bw.idbild in (select bk.idbild from bild_kategorie bk, kategorie k where bk.idkat = k.id and k.kat = w.wort)");
                    case "RedundantKeywordsFromLocations":
                        return EntferneSchlagwortZuordnungen("bw.idbild in (select bo.idbild from bild_ort bo, ort o where bo.idort = o.id and o.ort = w.wort)");
                    case "RedundantKeywordsFromPersons":
                        return EntferneSchlagwortZuordnungen("bw.idbild in (select bp.idbild from bild_person bp, person p where bp.idpers = p.id and (p.vorname = w.wort or p.name = w.wort))");
                    case "RedundantKeywordsAsDates":
                        // The condition templates use the alias x, so "x." is rewritten to "w." to
                        // point them at the joined keyword, and Sql then fills the keyword
                        // placeholders; the approval part becomes "w.wort in (select begriff from
                        // audit_approved_begriff where typ = 1)". Only assets with madeyear not 0
                        // lose their date-like keywords.
                        return EntferneSchlagwortZuordnungen("bw.idbild in (select id from bild where madeyear <> 0) and " +
                                                             AuditSchlagworte.Sql(SchlagwortDatum.Replace("x.", "w.") + " and not " + BegriffGenehmigt.Replace("x.", "w.")));
                    case "NotReferencedKeywords": return LoescheBegriffe(AuditSchlagworte, BegriffNichtZugeordnet);
                    case "NotReferencedCategories": return LoescheBegriffe(AuditKategorien, BegriffNichtZugeordnet);
                    case "NotReferencedLocations": return LoescheBegriffe(AuditOrte, BegriffNichtZugeordnet);
                    case "EmptyStructureKeywords": return LoescheBegriffe(AuditSchlagworte, BegriffLeereStruktur);
                    case "EmptyStructureCategories": return LoescheBegriffe(AuditKategorien, BegriffLeereStruktur);
                    case "EmptyStructureLocations": return LoescheBegriffe(AuditOrte, BegriffLeereStruktur);
                    case "DateStructureKeywords": return LoescheBegriffe(AuditSchlagworte, BegriffDatumsknoten);
                    case "DateStructureCategories": return LoescheBegriffe(AuditKategorien, BegriffDatumsknoten);
                    case "DateStructureLocations": return LoescheBegriffe(AuditOrte, BegriffDatumsknoten);
                    // die vom Audit angelegten Knoten ":Audit-<Datum>" und die Begriffe darunter
                    case "AuditStructureKeywords": return LoescheBegriffe(AuditSchlagworte, BegriffUnterAuditknoten) & LoescheBegriffe(AuditSchlagworte, BegriffAuditknoten);
                    // The non-short-circuit & runs both deletions left to right, so the children
                    // are deleted while their ":Audit-" parent still exists, because the child
                    // condition finds them through that parent's name.
                    case "AuditStructureCategories": return LoescheBegriffe(AuditKategorien, BegriffUnterAuditknoten) & LoescheBegriffe(AuditKategorien, BegriffAuditknoten);
                    case "AuditStructureLocations": return LoescheBegriffe(AuditOrte, BegriffUnterAuditknoten) & LoescheBegriffe(AuditOrte, BegriffAuditknoten);
                    case "NotReferencedDsgvo":
                        // Deletes, by id, every agreement that dsgvo_bild_agreement does not link
                        // to any asset.
                        return LoeschePerId(ItemType.Dsgvo, "select id from dsgvo_agreement where id not in (select idagreement from dsgvo_bild_agreement)", id => DeleteDsgvoAgreement(id, true));
                    case "NotReferencedPersons":
                        return LoeschePerId(ItemType.Person, "select p.id from person p where " + PersonNichtReferenziert, DeletePerson);
                    case "NotReferencedAuthors":
                        return LoeschePerId(ItemType.Autor, "select a.id " + AutorOhneAssets, id => AuditChange("delete from autor where id = $1", id));
                }
                // Any key not handled by the switch ends here and changes nothing.
                Logger.ErrorFormat("Cleanup: unbekannte Bereinigung {0}", key);
                return false;
            }
        }

        /// <summary>
        /// Löst die Schlagworte w von den Assets bw, für die die Bedingung gilt.
        /// </summary>
        private static bool EntferneSchlagwortZuordnungen(string bedingung)
        {
            // The shared from clause joins each assignment bw to its keyword w, so conditions can
            // use w.wort and bw.idbild.
            var von = " from bild_wort bw, schlagwort w where bw.idwort = w.id and " + bedingung;
            // The affected names are read before the delete, because afterwards the join would no
            // longer find them and no notifications could be sent.
            var schlagworte = AuditNames("select distinct w.wort" + von + " order by w.wort");
            // When nothing matches, no delete is issued and the call counts as successful.
            if (schlagworte.Count == 0)
                return true;
            // One statement removes all matching asset-keyword pairs, selected through the same
            // join and condition as the name list above.
            if (!AuditChange("delete from bild_wort where (idbild, idwort) in (select bw.idbild, bw.idwort" + von + ")"))
                return false;
            foreach (var schlagwort in schlagworte)
                OnItemChanged(ItemType.Schlagwort, ChangeType.Modified, schlagwort);
            return true;
        }

        private static bool LoescheBegriffe(AuditBegriffsart art, string bedingung)
        {
            var ok = true;
            // The names are read completely first; a failed deletion is recorded and the loop goes
            // on with the next term.
            foreach (var begriff in art.Names(bedingung))
            {
                if (KnotenLoeschen(art.ItemType, begriff))
                    OnItemChanged(art.ItemType, ChangeType.Deleted, begriff);
                else
                    ok = false;
            }
            return ok;
        }

        private static bool LoeschePerId(ItemType itemType, string sql, Func<uint, bool> loeschen)
        {
            var ok = true;
            // Passing 0 requests all ids, which are materialized before deleting so the deletions
            // do not affect the query being read; each notification carries the id as text.
            foreach (var id in AuditIds(sql, 0).ToList())
            {
                if (loeschen(id))
                    OnItemChanged(itemType, ChangeType.Deleted, id.ToString());
                else
                    ok = false;
            }
            return ok;
        }

        #endregion
    }
}

using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

using System.Xml.Serialization;


namespace com.mivenia.core
{
    /// <summary>
    /// Die Core-Klasse stellt die Schnittstelle zur mivenia-DLL bereit
    /// </summary>
    public partial class Core
	{
		#region DSGVO agreements

		/// <summary>
		/// Alle Assets zu einem Urheber
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static IEnumerable<uint> GetAssetsForUrheber(uint id, int maxResults = 0)
		{
			// distinct makes an image covered by several agreements of the same Urheber appear
			// once.
			var query = String.Format("select distinct idbild from dsgvo_bild_agreement where idagreement in (select id from dsgvo_agreement where idurheber=$1)");
			if (maxResults > 0)
				query += " LIMIT " + maxResults;
			query += ";";

			// The query runs lazily on enumeration, and non-numeric rows are skipped.
			foreach (var s in ExecuteQueryReport(query, id))
			{
				uint assetId;
				if (uint.TryParse(s, out assetId))
					yield return assetId;
			}
		}

		public static uint CountAgreementsForUrheber(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			// count(*) returns a single row. A missing or unparseable row gives 0.
			var res = Core.ExecuteQueryReport(String.Format("select count(*) from dsgvo_agreement where idurheber=$1"), id);
			if (res != null && res.Count > 0)
			{
				uint num;
				return uint.TryParse(res[0], out num) ? num : 0;
			}
			return 0;
		}

		public static uint CountAssetsForUrheber(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			// This counts distinct images, consistent with GetAssetsForUrheber, so an image
			// covered by two agreements counts once.
			var res = Core.ExecuteQueryReport(String.Format("select count(*) from (select distinct idbild from dsgvo_bild_agreement where idagreement in (select id from dsgvo_agreement where idurheber=$1))"), id);
			if (res != null && res.Count > 0)
			{
				uint num;
				return uint.TryParse(res[0], out num) ? num : 0;
			}
			return 0;
		}


		/// <summary>
		/// alle Personennamen der verwalteten Bilder, die von der DSGVO Komponente betreut werden
		/// </summary>
		public static IEnumerable<string> BetroffenePersonen
		{
			get
			{
				// Each enumeration runs the query again, and it yields the flat string list that
				// ExecuteQueryReport returns for the two columns.
				foreach (var name in Core.ExecuteQueryReport("select distinct p.name, p.vorname from person p, dsgvo_bild_person dp where dp.idperson = p.id"))
					yield return name;
			}
		}

		/// <summary>
		/// Anzahl Personen, welche auf Bildern vorkommen, die von der DSGVO Komponente betreut werden
		/// </summary>
		public static int CountBetroffenePersonen
		{
			get
			{
				// Counting enumerates BetroffenePersonen, so each read of this property runs the
				// full query.
				return EnumeratorHelper.Count(BetroffenePersonen);
			}
		}


		/// <summary>
		/// Ist die Person in diesem Bild DSGVO-Relevant?
		/// (eine Einwilligung einzelner Personen wird mit IsDSGVORelevant = false gekennzeichnet, beides wird gespeichert)
		/// </summary>
		/// <param name="person"></param>
		/// <param name="idBild"></param>
		/// <param name="isRelevant"></param>
		/// <returns></returns>
		public static bool GetIfPersonIsDsgvoRelevantForImage(String person, uint idBild, ref bool isRelevant)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			bool ok = false;

			try
			{
				var relevant = 0;
				// The native call reports relevance as an int, and any nonzero value means
				// relevant.
				var ret = _isPersonDsgvoRelevant(person, idBild, ref relevant);
				// isRelevant is assigned even when ret is nonzero. Callers should trust it only
				// when true is returned. After an exception it is left unchanged.
				isRelevant = (relevant != 0);
				ok = (ret == 0);
			}
			catch (Exception ex)
			{
				Logger.Error("Fehler bei GetIfPersonIsDsgvoRelevantForImage: " + ex.Message);
			}
			return ok;
		}







		/// <summary>
		/// Markiert eine Person auf einem Bild als DSGVO-Relevant bzw. nicht relevant
		/// (eine Einwilligung einzelner Personen wird mit IsDSGVORelevant = false gekennzeichnet, beides wird gespeichert)
		/// </summary>
		/// <param name="person"></param>
		/// <param name="idBild"></param>
		/// <param name="isRelevant"></param>
		/// <returns></returns>
		public static bool SetIfPersonIsDsgvoRelevantForImage(string person, uint idBild, bool isRelevant)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			bool ok = false;

			try
			{
				// The flag is passed to native code as 1 or 0. Success is return code 0.
				var ret = _markPersonDsgvoRelevant(person, idBild, isRelevant ? 1 : 0);
				ok = (ret == 0);
				if (ok)
					Logger.InfoFormat("Person {0} für Bild {1} als {2} definiert", person, idBild, isRelevant ? "relevant" : "irrelvant" );

			}
			catch (Exception ex)
			{
				Logger.Error("Fehler bei SetIfPersonIsDsgvoRelevantForImage: " + ex.Message);
			}
			return ok;
		}


		/// <summary>
		/// Zeitpunkt des nächsten Ablaufs einer Nutzungserlaubnis
		/// </summary>
		public static DateTime NextAblaufDatum
		{
			get
			{
				// The query returns four columns and the fourth (index 3) holds the expiry date as
				// a TT.MM.JJJJ string. Rows come sorted by valid_to, so the first parseable date
				// still in the future is the next expiry.
				var retval = Core.ExecuteQueryReport(0, 4, "select  da.id, p.name,p.vorname, case when day(da.valid_to) < 10 then '0' ||  rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end  || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else  rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) as Ablaufdatum from person p, dsgvo_agreement da where da.idperson = p.id and da.valid_to > date(current date) and da.valid_to < date('9999-12-1') order by da.valid_to;");
				// Ergebnisliste hat 4 Spalten, die letzte ist des Ablaufdatum, von dem wir den ersten nutzen, der >= [Now]

				if (retval == null || retval.Count != 4)
				{
					Logger.ErrorFormat("unerwartetes Query-Ergebnis");
					return DateTime.Now;
				}
				foreach (var s in retval[3])
				{
					DateTime check;
					if (DateTime.TryParse(s, out check) && check >= DateTime.Now)
						return check;
				}
				// No future date could be parsed, so nothing is due to expire. MaxValue is the
				// "never" marker that NextAblaufDatumBezeichnung checks for.
				return DateTime.MaxValue;
			}
		}


		/// <summary>
		/// Bezeichung für Zeitpunkt des nächsten Ablaufs einer Nutzungserlaubnis
		/// </summary>
		public static string NextAblaufDatumBezeichnung
		{
			get
			{
				string val = NextAblaufDatum.ToShortDateString();
				// The comparison is on short-date strings in the current culture. Both MaxValue
				// and the configured MaxDsgvoDateVal count as "unlimited".
				if (val == DateTime.MaxValue.ToShortDateString() || val.Equals(MaxDsgvoDateVal))
					return "alle unbegrenzt";
				return val;
			}
		}

		/// <summary>
		/// Baut das Datum im SQL-kompatiblen Format auf
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private static string ConvertDsgvoDate(DateTime date)
		{
            using var Tracer = LogManager.GetTracer(Logger);

			int day = date.Day;
			int month = date.Month;
			int year = date.Year;

			// Padding to two digits keeps the TT.MM.JJJJ layout that the SQL side compares
			// against.
			string dd = (day < 10) ? "0" + day.ToString(CultureInfo.InvariantCulture) : day.ToString(CultureInfo.InvariantCulture);
			string mm = (month < 10) ? "0" + month.ToString(CultureInfo.InvariantCulture) : month.ToString(CultureInfo.InvariantCulture);
			return dd + "." + mm + "." + year;
		}

		/// <summary>
		/// Ist die Einwilligung abgelaufen?
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static bool DsgvoIsExpired(string date)
		{
            using var Tracer = LogManager.GetTracer(Logger);

			// A missing date is logged and treated as not expired.
			if (string.IsNullOrEmpty(date))
			{
				Logger.WarnFormat("Fehlendes DSGVO Ablaufdatum!");
				return false;
			}

			// MaxDsgvoDateVal marks an unlimited agreement and is checked before any date parsing.
			if (date.Equals(MaxDsgvoDateVal)) return false;

			DateTime check;
			// A date that cannot be parsed falls through and counts as expired. A date equal to
			// now also counts as expired, because the check is strictly greater than.
			if ( DateTime.TryParse(date, out check) && check > DateTime.Now)
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Nach wievielen Tagen läuft die Einwilligung ab?
		/// </summary>
		/// <param name="date"></param>
		/// <returns>
		/// 1. Rückgaewert: Anzahl Tage, nachdem die Komponente ablaufen wird (0 = bereits abgelaufen;
		/// Int32.MaxValue = wird nicht ablaufen)
		/// </returns>
		public static int DsgvoExpiresInDays(string date)
		{
            using var Tracer = LogManager.GetTracer(Logger);

			// A missing date counts as 0 days here, but DsgvoIsExpired reports the same input as
			// not expired.
			if (string.IsNullOrEmpty(date))
			{
				Logger.WarnFormat("Fehlendes DSGVO Ablaufdatum!");
				return 0;
			}

			if (date.Equals(MaxDsgvoDateVal))
				return Int32.MaxValue;

			DateTime exp;
			if (!DateTime.TryParse(date, out exp))
			{
				Logger.WarnFormat("ungültiges Ablaufdatum {0}", date);
				return 0;
			}

			if (exp <= DateTime.Now)
				return 0;

			// TimeSpan.Days truncates. An expiry 36 hours away gives 1, and anything under 24
			// hours gives 0, the same value as "already expired".
			TimeSpan diff = exp - DateTime.Now;
			return diff.Days;
		}

		/// <summary>
		/// Aktiviert und deaktiviert die mivenia Privacy Manager Komponente
		/// respektive "DSGVO-Komponente"
		/// eine Aktiviuerung sollte einmatlig im Setup beim Wizard "Lizenzbestandteile auswählen"
		/// vorkommen
		/// Eine Deaktivierung kann nur nach vollständiger Löschung der DSGVO-Agreements erfolgen
		/// </summary>
		/// <param name="activation"></param>
		/// <returns></returns>
		public static bool ActivateDsgvoComponent(bool activation)
		{
            using var Tracer = LogManager.GetTracer(Logger);

			// Deactivation is refused while any agreement exists. Activation is never blocked
			// here.
			if (!activation && CountAgreements > 0)
			{
				Logger.WarnFormat("DSGVO Komponente kann nicht deaktiviert werden, da es noch {0} " +
					"Einverständniserklärungen gibt.", CountAgreements);
				return false;
			}

			try
			{
				// The native call returns 0 on success. Exceptions are logged and turn into false.
				return _activateDsgvo(activation ? 1 : 0) == 0;
			}
			catch (Exception ex)
			{
				Logger.Error("Fehler bei _activateDsgvo: " + ex.Message);
			}
			return false;
		}

		#endregion
		/// <summary>
        /// Bezeichnung der Konfiguration zurückgeben
        /// </summary>
        public static string telvoBexLongName
        {
            get
			{
				return "mivenia Cockpit";
			}
        }

		/// <summary>
		/// Instanziieren der Core-DLL
		/// </summary>
		static Core()
		{
			// Logger must be assigned before the tracer is created, because the tracer is built
			// from it.
			Logger = LogManager.GetLogger(typeof(Core));
			LstVideosWithWebSurrogates = new List<long>();

			using var Tracer = LogManager.GetTracer(Logger);

			var miveniaLib = GetMiveniaPath();
			// wir wollen sicher sein, dass die Abhängigkeiten zur unseren Lib aufgelöst werden
			LoadLibraryEx(miveniaLib, IntPtr.Zero, 8);

			MiveniaProgramPath = Path.GetDirectoryName(miveniaLib);
			IsDbConnected = false;
		}

		/// <summary>
		/// den Surrogatdateinamen aus Asset-Id generieren
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string GetSurrogateName(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			// The prefix "x" is what GetIdForSurrogat strips off again, so both methods must
			// change together.
			return "x" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Asset-Id aus dem Dateinamen extrahieren
		/// </summary>
		/// <param name="surrogat"></param>
		/// <returns></returns>
		public static uint GetIdForSurrogat(string surrogat)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			string surrogatFileName = Path.GetFileNameWithoutExtension(surrogat);
			// A null or empty path, or one that is only an extension, has no file name to parse
			// and maps to 0.
			if (string.IsNullOrEmpty(surrogatFileName))
				return 0;

			uint res;
			{
				// This is the inverse of GetSurrogateName: the first character is dropped and the
				// rest is parsed. For example, "x42.jpg" gives 42. A name without digits after its
				// first character gives 0, so 0 also means "not a surrogate".
				return uint.TryParse(surrogatFileName.Substring(1), out res) ? res : 0;
			}
		}


		/// <summary>
		/// Bilddaten aus der Datenbank abholen nach einer Suche
		/// call wird vom core zurückgegeben und entspricht einem Session Handler
		/// "intern" muss call frei sein 
		/// ImageFile => temporäre Datei, die mit den Bilddaten der gefunden Bilder gefüllt ist
		/// thumbnail => Verweis auf die Thumbnails
		/// </summary>
		/// <param name="call"></param>
		/// <param name="imageFile"></param>
		/// <param name="thumbnailFile"></param>
		/// <returns></returns>
		public static bool RetrieveQueryResult(uint call, ref string imageFile, ref string thumbnailFile)
		{
			uint endIndicator = 0;
			uint numberRows = 0;
			string fileName = string.Empty;
			// A nonzero return code means the access failed; the ref values are then only logged.
			if (_retrieveQueryResult(call, ref endIndicator, ref numberRows, ref fileName) == 0)
			{
				// A nonzero endIndicator means there are no more results for this call. In that
				// case false is returned with no error, and imageFile and thumbnailFile are left
				// unchanged.
				if (endIndicator == 0)
				{
					// The file is registered with the ImageStore before its path is handed out, so
					// the thumbnail lookup below can find it.
					Core.ImageStore.RegisterFile(fileName);
					imageFile = fileName;
					thumbnailFile = Core.ImageStore.GetThumbnailPath(fileName);
					return true;
				}
				return false;
			}
			Logger.ErrorFormat("Problem beim Datenbankzugriff call:{0}, endIndicator:{1}, numberRows:{2}, fileName:{3}", call, endIndicator, numberRows, fileName);
			return false;
		}







		/// <summary>
		/// Anzahl der Bilder zu einem Begriff
		/// </summary>
		/// <param name="typ">Typ des Begriffs</param>
		/// <param name="begriff">Begriff</param>
		/// <param name="datumVon">Beginn des Zeitraums im Format TT.MM.JJJJ</param>
		/// <param name="datumBis">Ende des Zeitraums im Format TT.MM.JJJJ</param>
		/// <returns>Anzahl Bilder</returns>
		public static int GetAnzahlBilderZuBegriff(ItemType typ, string begriff, string datumVon, string datumBis)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			// Type codes for the native count: 1 keyword, 2 category, 3 location, 4 person. An
			// unknown ItemType is logged but still queried with code 1.
			int intTyp = 1;				// Schlagworte default
			string name = begriff;
			int count;

			switch (typ)
			{
				case ItemType.Schlagwort:
					intTyp = 1;
					break;
				case ItemType.Ort:
					intTyp = 3;
					break;
				case ItemType.Kategorie:
					intTyp = 2;
					break;
				case ItemType.Person:
					intTyp = 4;
					// Person terms are passed through SwapPersonName before the native lookup,
					// while all other terms are passed unchanged.
					name = SwapPersonName(begriff);
					break;
				default:
					Logger.Error("Fehler in GetAnzahlBilderZuBegriff (unbekannter Typ): " + typ);
					break;
			}

			// count stays 0 if the native call throws. A nonzero return code is only logged, and
			// whatever count holds is still returned.
			count = 0;

			try
			{
				var retval = _getCountPicForBegriff(intTyp, name, datumVon, datumBis, ref count);
				if (retval != 0)
					Logger.Warn("Fehler in GetAnzahlBilderZuBegriff, Returnwert: " + retval);
			}
			catch (Exception ex)
			{
				Logger.Error("Fehler in GetAnzahlBilderZuBegriff: " + ex.Message);
			}
			return count;
		}


		/// <summary>
		/// Zeigt die letzte Datenbankabfrage in der mivenia NG Client-Version an
		/// </summary>
		/// <returns></returns>
		public static bool ShowQueryInClassic()
		{
			using var Tracer = LogManager.GetTracer(Logger);

			// A query is only sent when one exists and no earlier exchange file is still waiting.
			if (!CanShowDBQueryResultsInClassic)
				return false;

			try
			{
				// The exchange file holds one request. "PQL#" marks a query, and the existence of
				// the file tells the next caller that it has not been consumed yet. Writing
				// overwrites any file created since the check.
				File.WriteAllText(ClassicExchangeFilePath, "PQL#" + LatestQuery);
				return true;
			}
			catch (Exception ex)
			{
				Logger.ErrorFormat("Konnte DSGVO Austauschdatei nicht schreiben, {0}.", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Zeigt das Bild in der mivenia NG Client-Version an
		/// </summary>
		/// <returns></returns>
		public static bool ShowImageInClassic(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			// The file's presence means the classic client has not yet picked up the previous
			// request.
			if (!CanShowDBImageInClassic)
				return false;

			try
			{
				// The "IMG#" prefix followed by the invariant-culture id tells the classic client
				// to open one image.
				File.WriteAllText(ClassicExchangeFilePath, "IMG#" + id.ToString(CultureInfo.InvariantCulture));
				return true;
			}
			catch (Exception ex)
			{
				Logger.WarnFormat("Konnte Austauschdatei {0} nicht schreiben: {1}", ClassicExchangeFilePath, ex.Message );
			}
			return false;
		}

		/// <summary>
		/// kann der Datenbankzugriff gezeigt werden?
		/// </summary>
		public static bool CanShowDBQueryResultsInClassic
		{
			get
			{
				if (string.IsNullOrEmpty(LatestQuery))
				{
					Logger.Info("Es gibt aktuell keine Query, die in Classic angezeigt werden könnte, LatestQuery ist leer.");
					return false;
				}
				if (File.Exists(ClassicExchangeFilePath))
				{
					Logger.InfoFormat("Query kann in Classic nicht betrachtet werden, da " +
						"die Austausch-Datei {0} existiert.", ClassicExchangeFilePath);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Kann mivenia NG Classic mittels Austauschdatei ein Bild anzeigen?
		/// eine Existenz der Datei besagt, dass die vorherige Anfrage noch nicht verarbeitet wurde
		/// </summary>
		public static bool CanShowDBImageInClassic
		{
			get
			{
				return !File.Exists(ClassicExchangeFilePath);
			}
		}


		/// <summary>
		/// Baut das Kommando für die Kombisuche mit den zu berücksichtigenden Auswahlentitäten auf
		/// </summary>
		/// <param name="idWebUser"></param>
		/// <param name="keywords"></param>
		/// <param name="categories"></param>
		/// <param name="locations"></param>
		/// <param name="persons"></param>
		/// <param name="author"></param>
		/// <param name="assetDate"></param>
		/// <returns></returns>
		private static string BuildCombiSearchCommand(int idWebUser, string keywords, string categories, string locations, string persons, string author, string assetDate)
		{

			using var Tracer = LogManager.GetTracer(Logger);
			// The result has the shape "dynamicselect -a Meier -s Berg -u 7". Empty criteria are
			// left out, while -u with the web user id is always appended last.
			var builder = new StringBuilder();
			builder.Append("dynamicselect");
			if (!string.IsNullOrEmpty(author))
				builder.Append(" -a " + author);
			if (!string.IsNullOrEmpty(keywords))
				builder.Append(" -s " + keywords);
			if (!string.IsNullOrEmpty(persons))
				builder.Append(" -p " + persons);
			if (!string.IsNullOrEmpty(locations))
				builder.Append(" -o " + locations);
			if (!string.IsNullOrEmpty(categories))
				builder.Append(" -k " + categories);
			if (!string.IsNullOrEmpty(assetDate))
				builder.Append(" -d " + assetDate);
			builder.Append(" -u " + idWebUser);
			return builder.ToString();
		}

		/// <summary>
		/// This maps filter values to English labels. Note that both Unbekannt ("no filter") and
		/// Unknown ("others") exist as separate values.
		/// </summary>
		private static string FilterDescription(int enumValue)
		{
			switch (enumValue)
			{
				case (int)AssetType.Unbekannt:
					return "no filter";
				case (int)AssetType.Foto:
					return "foto";
				case (int)AssetType.Unknown:
					return "others";
				case (int)AssetType.Audio:
					return "audio";
				case (int)AssetType.Video:
					return "video";
				case (int)AssetType.Document:
					return "document";
				case (int)AssetType.Graph:
					return "graphic";
				default:
					return "unexpected filter value";
			}
		}

		/// <summary>
		/// zyklischer Aufruf von pequery_ng_execute1 mit Kombisuch-Command
		/// </summary>
		/// <param name="webSessionId">Id Websession des Räume NG Clients</param>
		/// <param name="idWebUser">Id des Web Benutzer</param>
		/// <param name="idGuestUser">Id des Gästebenutzer</param>
		/// <param name="keywords">Schlagworte</param>
		/// <param name="categories">Kategorien</param>
		/// <param name="locations">Orte</param>
		/// <param name="persons">Personen</param>
		/// <param name="author">Autoren</param>
		/// <param name="assetDate">Einspielung</param>
		/// <param name="count">Anzahl Ergebnissätze</param>
		/// <param name="results">Pfad zur Ergebnisdatei mit den Websurrogaten </param>
		public static void CombiSearch(int webSessionId, int idWebUser, int idGuestUser, string keywords, string categories, string locations,
			string persons, string author, string assetDate, ref uint count, ref string results)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			try
			{

				// Without any criterion the search is skipped, and count and results keep the
				// values the caller passed in.
				if (string.IsNullOrEmpty(keywords) && string.IsNullOrEmpty(categories) && string.IsNullOrEmpty(locations) &&
							string.IsNullOrEmpty(persons) && string.IsNullOrEmpty(assetDate) && string.IsNullOrEmpty(author))
				{
					Logger.Warn("Kombisuche ohne Angabe von Suchkriterien");
					return;
				}

				var command = BuildCombiSearchCommand(idWebUser, keywords, categories, locations, persons, author, assetDate);
				int end = 0;
				// Call handle 0 and a local end indicator are passed; only count and results go
				// back to the caller.
				_dynamicSelect(0, command, ref end, ref count, ref results, idWebUser, idGuestUser);
			}
			catch (Exception ex)
			{
				Logger.Error("Kombisuche: " + ex.Message);
			}
		}

		/// <summary>
		/// Führt eine Schnellsuche aus
		/// szQuery muss nur ausgefüllt werden, wenn in der UI tatsächlich eine Suchbegriff angegeben wurde
		/// Parameter mit besonderer Beziehung in Classic:
		/// filter => nur für den Coremedia-Connector unterstützt;	Classic Filter-Liste defaulted auf alle
		/// Fälle außer Unknown
		/// IPTCData == 1 &lt;=&gt; InfoTexte
		/// Komponisten &lt;=&gt; PREIS_INTERPRET
		/// Dateiname &lt;=&gt; Dateiname
		/// </summary>
		/// <param name="webSessionId"></param>
		/// <param name="idWebUser"></param>
		/// <param name="idGuestUser"></param>
		/// <param name="szQuery"></param>
		/// <param name="filter"></param>
		/// <param name="schlagworte"></param>
		/// <param name="kategorien"></param>
		/// <param name="orte"></param>
		/// <param name="beschreibung"></param>
		/// <param name="dateiname"></param>
		/// <param name="kuenstler"></param>
		/// <param name="vorname"></param>
		/// <param name="nachname"></param>
		/// <param name="autoren"></param>
		/// <param name="personen"></param>
		/// <param name="iptcdaten"></param>
		/// <returns></returns>
		public static bool QuickSearchInternal(int webSessionId, int idWebUser, int idGuestUser, string szQuery,
				int filter, bool schlagworte, bool kategorien, bool orte, bool beschreibung,
				bool dateiname, bool kuenstler, bool vorname, bool nachname, bool autoren, bool personen, bool iptcdaten)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			try
			{
				// At least one search area has to be enabled, otherwise the native marking would
				// have nothing to search.
				if (!schlagworte && !kategorien && !orte && !beschreibung && !dateiname && !kuenstler
						&& !vorname && !nachname && !autoren && !personen && !iptcdaten)
				{
					Logger.Warn("Schnellsuche ohne Angabe der AssetArea");
					return false;
				}

				if (string.IsNullOrEmpty(szQuery))
				{
					Logger.Warn("Schnellsuche ohne Suchkriterium");
					return false;
				}

				// The bools are passed positionally, so their order must match the native
				// signature exactly. Success is return code 0.
				return _WebMarkTemp(webSessionId, szQuery,	// Suchmuster
				schlagworte,															// Schlagworte
				kategorien,																// Kategorien
				orte,																			// Orte
				beschreibung,															// Infotexte
				dateiname,																// Dateinamen
				kuenstler,																// Kunstwerk
				vorname,																	// Name
				nachname,																	// Nachname
				autoren,																	// Autoren
				personen,																// Personen
				iptcdaten,																// iptc data
				filter,												// Filter
				idWebUser,
				idGuestUser) == 0;
			}
			catch (Exception ex)
			{
				Logger.Error("SchnellsucheZeigeTreffer: " + ex.Message);
			}
			return false;
		}


		/// <summary>
		/// Schnellsuche ausführen, gehört zum Package HomeDashboard
		/// </summary>
		/// <param name="idWebSession"></param>
		/// <param name="idWebUser"></param>
		/// <param name="idGuestUser"></param>
		/// <param name="szQuery"></param>
		/// <param name="filterDocumentTpe"></param>
		/// <param name="schlagworte"></param>
		/// <param name="kategorien"></param>
		/// <param name="orte"></param>
		/// <param name="beschreibung"></param>
		/// <param name="dateiname"></param>
		/// <param name="kuenstler"></param>
		/// <param name="vorname"></param>
		/// <param name="nachname"></param>
		/// <param name="autoren"></param>
		/// <param name="personen"></param>
		/// <param name="iptcdaten"></param>
		/// <param name="count"></param>
		/// <param name="results"></param>
		public static void QuickSearch(int idWebSession, int idWebUser, int idGuestUser, string szQuery,
				int filterDocumentTpe, bool schlagworte, bool kategorien, bool orte, bool beschreibung,
				bool dateiname, bool kuenstler, bool vorname, bool nachname, bool autoren, bool personen, bool iptcdaten,
				ref uint count, ref string results)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			// results and count are only filled when the marking succeeded; otherwise they keep
			// the caller's values.
			if (QuickSearchInternal( idWebSession,  idWebUser,  idGuestUser,  szQuery,
					filterDocumentTpe,  schlagworte,  kategorien,  orte,  beschreibung,
					 dateiname, kuenstler, vorname,  nachname,  autoren, personen, iptcdaten))
			{
				GetMarkedByUser(idWebSession.ToString(), ref results, ref count);
			}
		}



		/// <summary>
		/// Liefert die markierten Assets der Websession
		/// </summary>
		/// <param name="webSessionId"></param>
		/// <param name="path"></param>
		/// <param name="rows"></param>
		public static void GetMarkedByUser(string webSessionId, ref string path, ref uint rows)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			try
			{
				int end = 0;
				// This reads the assets currently marked in the session, so a marking search must
				// run first. On an exception path and rows keep their previous values.
				_WebSelectMarked2(0, webSessionId, ref end, ref rows, ref path);
			}
			catch (Exception ex)
			{
				Logger.Error("_WebSelectMarked2: " + ex.Message);
			}
		}



		/// <summary>
		/// Ermittelt die gesamte Anzahl der für den aktuellen Webuser zu findenden Bilder pro Asset-Typ
		/// </summary>
		/// <param name="idWebSession"></param>
		/// <param name="idWebUser"></param>
		/// <param name="idGuestUser"></param>
		/// <param name="assets"></param>
		/// <param name="fotos"></param>
		/// <param name="videos"></param>
		/// <param name="audios"></param>
		/// <param name="grafics"></param>
		/// <param name="documents"></param>
		/// <param name="others"></param>
		public static void GetVisibleItemsForUser(int idWebSession, int idWebUser, int idGuestUser, out uint assets,
	out uint fotos, out uint videos, out uint audios, out uint grafics, out uint documents, out uint others)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			var defaultVal = 0;
			others = 0;
			assets = fotos = videos = audios = grafics = documents = (uint)defaultVal;

			// Wir holen die Anzahl der Objekte je Classic Filter ab
			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Unbekannt, true, true, true, true, true, true, true, true, true, true, true))
			{
				// On the first failed search the method returns at once. The counts for this
				// filter and all later filters stay 0, and counts already read are kept.
				return;
			}

			// The result path is overwritten by every call and never used; only the row counts are
			// kept.
			string path = string.Empty;
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref assets);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Foto, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref fotos);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Unknown, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref others);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Audio, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref audios);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Video, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref videos);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Document, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref documents);

			if (!QuickSearchInternal(idWebSession, idWebUser, idGuestUser, "%", (int)Core.AssetType.Graph, true, true, true, true, true, true, true, true, true, true, true))
			{
				return;
			}
			Core.GetMarkedByUser(idWebSession.ToString(), ref path, ref grafics);
		}


		/// <summary>
		/// Schnellsuche
		/// Es wird QuickSearchMatchCount angesprochen, damit wird zuerst bestimmt, wiviele zu treffende
		/// markierte Sätze ermittelt werden
		/// </summary>
		/// <param name="idUsersession">Session Handler vom Klienten verwaltet (KLIENT_HANDLER)</param>
		/// <param name="szQuery">Suchbegriff</param>
		/// <param name="schlagworte">Schlagworte</param>
		/// <param name="kategorien">Kategorien</param>
		/// <param name="orte">Orte</param>
		/// <param name="beschreibung">beschreibung</param>
		/// <param name="dateiname">Dateiname</param>
		/// <param name="kuenstler">Künstler (Kunstwerke)</param>
		/// <param name="vorname">Vorname</param>
		/// <param name="nachname">Nachname</param>
		/// <param name="autoren">autoren</param>
		/// <param name="personen">Personen</param>
		/// <param name="iptcdaten"></param>
		/// <param name="filter">Einschränkung nach Datentyp</param>
		/// <param name="idWebUser">lokale Unterscheidung, ob miveniaNGWeb angesprochen wird</param>
		/// <param name="idGuestUser">lokale Unterscheidung, ob miveniaNGWeb im Gastmodus angesprochen wird</param>
		/// <returns></returns>
		public static int QuickSearchMatchCount(int idUsersession, string szQuery, bool schlagworte, bool kategorien, bool orte,
			bool beschreibung, bool dateiname, bool kuenstler, bool vorname, bool nachname, bool autoren, bool personen, bool iptcdaten, int filter,
			int idWebUser, int idGuestUser)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			int nCount = 0;

			try
			{
				// Any nonzero return code, or an exception, is reported as 0 matches, so 0 cannot
				// tell "nothing found" apart from a failure.
				if (_webGetCount(idUsersession, szQuery, ref nCount, schlagworte, kategorien,		// Auswahl
				orte, beschreibung, dateiname, kuenstler, vorname, nachname, autoren, personen,			// Auswahl
				iptcdaten, filter, idWebUser, idGuestUser) != 0)
				{
					nCount = 0;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("_WebGetCount: " + ex.Message);
				nCount = 0;
			}
			return nCount;
		}


		/// <summary>
		/// Assets nach Einfügedatum abrufen
		/// </summary>
		/// <param name="call"></param>
		/// <param name="date"></param>
		/// <param name="end"></param>
		/// <param name="rows"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool SelectToInsDatum(int call, string date, ref int end, ref int rows, ref string path, int idWebUser, int idGuestUser)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			// The date is trimmed only after this check, so a date of only spaces is passed on as
			// an empty string.
			if (string.IsNullOrEmpty(date))
			{
				Logger.WarnFormat("SelectToInsDatum ohne Angabe eines Datums");
				return false;
			}
			string date2 = date.Trim();

			try
			{
				return _SelectToInsDatum(call, date2, ref end, ref rows, ref path, idWebUser, idGuestUser) == 0;
			}
			catch (Exception ex)
			{
				Logger.Error("_SelectToInsDatum: " + ex.Message);
			}
			return false;
		}


		/// <summary>
		/// Anzeige der Bilder, deren Urheber dem gefundenen Autor entsprechen
		/// </summary>
		/// <param name="call"></param>
		/// <param name="prename"></param>
		/// <param name="lastname"></param>
		/// <param name="end"></param>
		/// <param name="rows"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool SelectToAutorName(int call, string prename, string lastname, ref int end, ref int rows, ref string path, int idWebUser, int idGuestUser)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			if (string.IsNullOrEmpty(prename))
			{
				Logger.WarnFormat("SelectToAutorName ohne Angabe eines Vornamens");
				return false;
			}
			if (string.IsNullOrEmpty(lastname))
			{
				Logger.WarnFormat("SelectToAutorName ohne Angabe eines Nachnamens");
				return false;
			}

			// The native side receives "Vorname,Nachname", for example "Anna,Berg", with both
			// parts trimmed.
			string autorname = prename.Trim() + "," + lastname.Trim();
			try
			{
				return _SelectToAutorname(call, autorname, ref end, ref rows, ref path, idWebUser, idGuestUser) == 0;
			}
			catch (Exception ex)
			{
				Logger.Error("_SelectToAutorname: " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Get properties of given image if available in database
		/// </summary>
		/// <param name="path">path of Image</param>
		/// <param name="schlagworte">keywords</param>
		/// <param name="kategorien">categories</param>
		/// <param name="orte">places</param>
		/// <param name="personen">persons</param>
		/// <param name="datmade">time creation of image</param>
		/// <param name="text">information as to the picture</param>
		/// <param name="autor">camerman</param>
		/// <param name="kuenstler">artist</param>
		/// <param name="kunstTitel">title of artwork</param>
		/// <param name="kunstDatum">time of creation</param>
		/// <param name="einfuegeDatum">insertion information</param>
		/// <param name="blitz">flash</param>
		/// <param name="farbe">
		/// This value defines the status of usage, although being per definition the
		/// property for color of a picture. You may want to extend its usage according to http://www.exif.org/Exif2-2.PDF
		/// </param>
		/// <param name="marke">vendor</param>
		/// <param name="modell">modell</param>
		/// <param name="zeit">time</param>
		/// <param name="blende">focus number</param>
		/// <param name="fokus">focus range</param>
		/// <param name="belichtung">adjustment to ambient light</param>
		/// <param name="brennweite">focus distance</param>
		/// <param name="extension">picture format</param>
		/// <param name="resolution">resolution of direct material</param>
		/// <param name="iptcAutor">writer of iptc</param>
		/// <param name="iptcCaption">usually the subject line of the iptc</param>
		/// <param name="iptcInfos">auxilliary information</param>
		/// <param name="iptcAutorname">name of writer</param>
		/// <param name="iptcTitel">title</param>
		/// <param name="iptcRights">allow to edit flag</param>
		/// <param name="iptcSource">information of origin</param>
		/// <param name="iptcObjectname">objectname</param>
		/// <param name="iptcCity">city</param>
		/// <param name="iptcState">state</param>
		/// <param name="iptcCounty">country</param>
		/// <param name="iptcCode">identification code</param>
		/// <param name="iptcCopyright">copy right</param>
		/// <param name="origfilename">name of original file</param>
		/// <param name="iso">iso film speed</param>
		/// <param name="iptcUrgency">urgency of image event</param>
		/// <param name="bytes">size</param>
		/// <param name="id">asset id in database</param>
		/// <param name="src">camera model</param>
		/// <param name="magAlb">mag_album: each asset belongs to a magazine</param>
		/// <param name="diaBild">special value to mark images that belong to a series</param>
		/// <param name="mark">marked status in ng client session</param>
		/// <param name="order">current item in the list of marked assets</param>
		/// <param name="countDoubletten">number of doubletten</param>
		/// <param name="nIdWebuser">user whose session operates on the image</param>
		/// <param name="nIsRaw">not false or true, a choice of redefinition according to exif's value</param>
		/// <param name="idGroup">grouping</param>
		/// <param name="isSpecial">marks assets in a special format</param>
		/// <param name="isVideo">as stated</param>
		/// <param name="isDocument">as stated</param>
		/// <returns>if ran successfully returns 0</returns>
		public static int GetImgAttr(string path, [MarshalAs(UnmanagedType.AnsiBStr)] ref string schlagworte, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kategorien,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string orte, [MarshalAs(UnmanagedType.AnsiBStr)] ref string personen, [MarshalAs(UnmanagedType.AnsiBStr)] ref string datmade,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string text, [MarshalAs(UnmanagedType.AnsiBStr)] ref string autor, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kuenstler,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string kunstTitel, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kunstDatum, [MarshalAs(UnmanagedType.AnsiBStr)] ref string einfuegeDatum,
			ref uint blitz, ref uint farbe, [MarshalAs(UnmanagedType.AnsiBStr)] ref string marke,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string modell, [MarshalAs(UnmanagedType.AnsiBStr)] ref string zeit, [MarshalAs(UnmanagedType.AnsiBStr)] ref string blende,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string fokus, [MarshalAs(UnmanagedType.AnsiBStr)] ref string belichtung, [MarshalAs(UnmanagedType.AnsiBStr)] ref string brennweite,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string extension, [MarshalAs(UnmanagedType.AnsiBStr)] ref string resolution,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcAutor, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCaption, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcInfos,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcAutorname, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcTitel, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcRights,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcSource, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcObjectname, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCity,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcState, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCounty, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCode,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCopyright,
			[MarshalAs(UnmanagedType.AnsiBStr)] ref string origfilename, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iso, ref uint iptcUrgency, ref uint bytes, ref uint id, ref uint src, ref uint magAlb, ref uint diaBild,
			ref uint mark, ref uint order, ref uint countDoubletten, ref uint nIdWebuser, ref uint nIsRaw, ref uint idGroup, ref uint isSpecial, ref bool isVideo, ref bool isDocument)
		{
			uint count = 0;
			uint assetType = 0;
			uint maxItem = 0;
			int rv = 0;
			try
			{
				// maxItem is passed for two parameters, and count and assetType are received but
				// not used. The order of the arguments must match the native signature.
				rv = _getImageData(path,
					ref schlagworte, ref kategorien, ref orte, ref personen,
					ref datmade, ref text, ref autor, ref kuenstler, ref kunstTitel, ref kunstDatum, ref einfuegeDatum,
					ref blitz,
					ref farbe, ref marke, ref modell, ref zeit, ref blende, ref fokus, ref belichtung, ref brennweite, ref extension, ref resolution,
					ref iptcAutor, ref iptcCaption, ref iptcInfos, ref iptcAutorname, ref iptcTitel, ref iptcRights, ref iptcSource,
					ref iptcObjectname, ref iptcCity, ref iptcState, ref iptcCounty, ref iptcCode, ref iptcCopyright,
					ref origfilename, ref iso, ref iptcUrgency, ref bytes, ref id, ref src,
					ref magAlb, ref diaBild, ref mark, ref order, ref count, ref nIdWebuser, ref assetType, ref idGroup, ref isSpecial, ref maxItem, ref maxItem);
				// The format type is only looked up for special-format assets. Otherwise isVideo
				// and isDocument keep the values the caller passed in.
				if (rv == 0 && isSpecial != 0)
				{
					uint type = 0;
					// rv is overwritten, so a failure here makes the whole method report failure
					// even though the image data was read.
					rv = _getSonderformatType(path, ref type);
					// Type 3 is treated as video and type 4 as document; any other type clears
					// both flags.
					isVideo = (rv == 0 && type == 3);
					isDocument = (rv == 0 && type == 4);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("getImgAttr: " + ex.Message);
			}
			return rv;
		}

		/// <summary>
		/// Informationstext für die Image-Source
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static string ImageSourceInfo(ImageSource source)
		{
			switch (source)
			{
				case ImageSource.DigitalImage:
					return "Digitalbild";
				case ImageSource.AnalogSlide:
					return "Dia";
				case ImageSource.AnalogPhoto:
					return "Papierbild";
				case ImageSource.Artwork:
					return "Kunstwerk";
			}
			return "unbekannt";
		}

		/// <summary>
		/// retrieves the asset properties from database. If id is wrong then empty ImageInformation is returned
		/// </summary>
		/// <param name="id"></param>
		/// <returns>non-null properties instance</returns>
		public static ImageInformation GetImageInformation(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			return ImageInformation.GetAssetInformation(id);
		}

		/// <summary>
		/// Ist das Asset ein Video?
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static bool IsAssetVideo(uint id)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			return ImageInformation.GetAssetInformation(id).IsVideo;
		}

		/// <summary>
		/// retrieves the asset properties from database. If pathImage does not exist in database then empty ImageInformation is returned
		/// </summary>
		/// <param name="pathImage"></param>
		/// <returns>non-null properties instance</returns>
		public static ImageInformation GetImageInformation(String pathImage, String cacheFolder = null)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			return ImageInformation.GetAssetInformation(pathImage, cacheFolder);
		}



		/// <summary>
		/// Originaldateiname im Archiv
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetImageOrigfileName(string path)
		{
			using var Tracer = LogManager.GetTracer(Logger);
			var fileName = ImageInformation.GetAssetInformation(path).FileName;
			// If the archive has no original name, the given path is returned instead, so the
			// result is never empty for a non-empty path.
			return (string.IsNullOrEmpty(fileName)) ? path : fileName;
		}

		/// <summary>
		/// Feststellung, ob ein Bild RAW-konvertiert wurde
		/// </summary>
		/// <param name="path"></param>
		/// <param name="origfilename">Originaldateiname im Archiv</param>
		/// <returns></returns>
		public static bool IsRawImage(string path, out string origfilename)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			var info = ImageInformation.GetAssetInformation(path);
			origfilename =  info.FileName;

			return info.IsRaw;
		}

		/// <summary>
		/// Feststellung des Asset-Typs
		/// </summary>
		/// <param name="path"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static bool GetAssetType(string path, out AssetType type, out string assetOrigFileName, out uint assetId)
		{
			using var Tracer = LogManager.GetTracer(Logger);

			type = AssetType.Unbekannt;
			assetOrigFileName = string.Empty;
			assetId = 0;

			var info = ImageInformation.GetAssetInformation(path);
			// When info is null, false is returned with type Unbekannt, an empty name and id 0.
			if (info == null)
				return false;

			assetOrigFileName = info.FileName;
			assetId = info.ImageId;

			type = info.AssetType;
			return true;
		}

		/// <summary>
		/// die Personen im Bild
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static IEnumerable<string> GetPersonsOnImage(uint id)
		{
			// bp.pfad is joined against p.id. Rows come from ExecuteQueryReport as it returns
			// them, and the query runs on each enumeration.
			foreach (var p in ExecuteQueryReport("select p.name, p.vorname from person p, bild_person bp where bp.idbild=$1 and bp.pfad = p.id", id))
				yield return p;
		}
	}
}

/*
 * Provides lazily enumerated asset queries for the partial Core class: an asset's visibility
 * groups, asset ids by capture date or by group, archive folders that exist on disk, and linked
 * item lists. The id queries send SQL with positional parameters through ExecuteQueryReport. When
 * Sichtbarkeitsbeschraenkung is set they are narrowed to ids in v_bild_restricted, and a nonzero
 * limit adds a fetch-first clause. Each member is an iterator, so no query runs and no tracer
 * opens until the caller enumerates. The tracer is disposed when enumeration finishes or the
 * enumerator is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core {
	public partial class Core {
		/// <summary>
		/// Asks _getSichtbarFuer about each group in VisibilityGroups. A group is yielded only when
		/// the call returns 0 and leaves visible nonzero, and SichtbarkeitsgruppeAlleObjekte is
		/// never yielded.
		/// </summary>
		public static IEnumerable<string> GetVisibilityGroups(uint idAsset) {
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger)) {
				Int32 visible = 0;
				foreach (String group in VisibilityGroups) {
					if (_getSichtbarFuer(0, group, ref visible, idAsset) == 0 && visible != 0 && !group.Equals(SichtbarkeitsgruppeAlleObjekte))
						yield return group;
				}
			}
		}

		public static IEnumerable<uint> GetAssetsByDate(DateTime date, Int32 maxResults) {
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger)) {
				String restriction = Sichtbarkeitsbeschraenkung ? " and id in (select id from v_bild_restricted) " : String.Empty;
				// A maxResults of 0 leaves the query unlimited, while 5 appends " fetch first 5
				// rows only".
				String limit = maxResults != 0 ? String.Format(" fetch first {0} rows only", maxResults) : String.Empty;
				List<String> rows = ExecuteQueryReport("select id from bild where madeday=$1 and mademon=$2 and madeyear=$3" + restriction + limit, new Object[] { date.Day, date.Month, date.Year });
				if (rows == null)
					yield break;
				Int32 count = rows.Count;
				// Caps the rows again on the client side. Rows that fail to parse are skipped, so
				// fewer than count ids may come back, and duplicate ids are kept, unlike in
				// GetAssetsOfGroup.
				if (maxResults > 0 && count > maxResults)
					count = maxResults;
				for (Int32 i = 0; i < count; i++) {
					UInt32 id;
					if (UInt32.TryParse(rows[i], out id))
						yield return id;
				}
			}
		}

		public static IEnumerable<uint> GetAssetsOfGroup(uint idAssetGroup, Int32 maxCount) {
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger)) {
				// This clause has no leading space because the base query already ends with a
				// space after $1.
				String restriction = Sichtbarkeitsbeschraenkung ? "and id in (select id from v_bild_restricted) " : String.Empty;
				String limit = maxCount != 0 ? String.Format(" fetch first {0} rows only", maxCount) : String.Empty;
				// As in GetAssetsByDate, a null rows list yields nothing.
				List<String> rows = ExecuteQueryReport("select id from bild where idgruppe=$1 " + restriction + limit, new Object[] { idAssetGroup });
				if (rows == null)
					yield break;
				// Drops duplicate and empty rows and keeps first-seen order, so rows "7","3","7"
				// yield 7 then 3.
				List<UInt32> ids = new List<UInt32>();
				foreach (String row in rows) {
					UInt32 parsed;
					if (!String.IsNullOrEmpty(row) && UInt32.TryParse(row, out parsed) && !ids.Contains(parsed))
						ids.Add(parsed);
				}
				foreach (UInt32 id in ids)
					yield return id;
			}
		}

		private static IEnumerable<uint> QueryAssetIds(String user, Int32 maxCount, String query) {
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger)) {
				List<String> rows;
				// The argument list must match the placeholders in query: with a user it is passed
				// first and maxCount follows, and without one maxCount stands alone. A maxCount of
				// 0 or less passes no limit argument.
				if (String.IsNullOrEmpty(user))
					rows = maxCount > 0 ? ExecuteQueryReport(query, new Object[] { maxCount }) : ExecuteQueryReport(query, new Object[0]);
				else
					rows = maxCount > 0 ? ExecuteQueryReport(query, new Object[] { user, maxCount }) : ExecuteQueryReport(query, new Object[] { user });
				if (rows == null)
					yield break;
				List<UInt32> ids = new List<UInt32>();
				foreach (String row in rows) {
					UInt32 parsed;
					if (!String.IsNullOrEmpty(row) && UInt32.TryParse(row, out parsed) && !ids.Contains(parsed))
						ids.Add(parsed);
				}
				foreach (UInt32 id in ids)
					yield return id;
			}
		}

		public static IEnumerable<string> ArchiveWebImageFolders {
			get {
				foreach (String folder in AssetFolders) {
					// An asset folder whose "web" subfolder is missing at enumeration time is
					// skipped without notice.
					String archiv = Path.Combine(folder, "web");
					if (Directory.Exists(archiv))
						yield return archiv;
				}
			}
		}

		public static IEnumerable<string> ArchiveDsgvoFolders {
			get {
				foreach (String folder in AssetFolders) {
					// Builds the path folder/DsgvoFolderName/eve.
					String archiv = Path.Combine(Path.Combine(folder, DsgvoFolderName), "eve");
					if (Directory.Exists(archiv))
						yield return archiv;
				}
			}
		}

		/// <summary>
		/// This property and the three Linked* properties after it relay GetItems for their item
		/// kind, passing false as the second argument.
		/// </summary>
		public static IEnumerable<String> LinkedKeywords {
			get {
				foreach (String item in GetItems(Item.LinkedKeywords, false))
					yield return item;
			}
		}

		public static IEnumerable<String> LinkedLocations {
			get {
				foreach (String item in GetItems(Item.LinkedLocationNames, false))
					yield return item;
			}
		}

		public static IEnumerable<String> LinkedPersons {
			get {
				foreach (String item in GetItems(Item.LinkedPersons, false))
					yield return item;
			}
		}

		public static IEnumerable<String> LinkedCategories {
			get {
				foreach (String item in GetItems(Item.LinkedCategories, false))
					yield return item;
			}
		}
	}
}

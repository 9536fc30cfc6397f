using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.cmdline;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.core
{
	public partial class Core
	{
		/// <summary>
		/// Lazy iterator: the query runs only when enumeration starts, and again on each fresh
		/// enumeration, so callers that enumerate twice hit the database twice.
		/// </summary>
		public static IEnumerable<string> LinkedCategories(uint id)
		{
			// The tracer is disposed when enumeration ends or the caller stops early, since
			// disposing the enumerator runs this using block's cleanup.
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				// Source type 1 with the keyword as idsrc, destination type 2; the id goes in as
				// parameter $1, never spliced into the SQL text.
				List<string> ids = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=1 and dsttype=2", new object[] { id });
				// A null result ends the sequence with no items, so callers see it as empty, not
				// as an error.
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					// Rows that do not parse as uint, such as negative or non-numeric text, are
					// skipped silently, so the result can be shorter than the row count.
					if (uint.TryParse(ids[i], out linkedId))
						yield return CategoryForId(linkedId);
				}
			}
		}

		public static IEnumerable<string> LinkedLocations(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=1 and dsttype=3", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return LocationForId(linkedId);
				}
			}
		}

		public static IEnumerable<string> LinkedPersons(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=1 and dsttype=4", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return PersonForId(linkedId, false);
				}
			}
		}

		public static IEnumerable<string> KeywordsLinkingTo(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				// Reverse direction: reads idsrc where this id is the destination, so both ends of
				// the link are keywords.
				List<string> ids = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=1 and dsttype=1", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return KeywordForId(linkedId);
				}
			}
		}

		public static IEnumerable<string> CategoriesLinkingTo(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=2 and dsttype=1", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return CategoryForId(linkedId);
				}
			}
		}

		public static IEnumerable<string> LocationsLinkingTo(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=3 and dsttype=1", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return LocationForId(linkedId);
				}
			}
		}

		public static IEnumerable<string> PersonsLinkingTo(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=4 and dsttype=1", new object[] { id });
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					if (uint.TryParse(ids[i], out linkedId))
						yield return PersonForId(linkedId, false);
				}
			}
		}

		/// <summary>
		/// Lists every category with no user filter and no tracer, unlike the overload below.
		/// </summary>
		public static IEnumerable<string> AllCategories()
		{
			foreach (string category in GetItems(Item.Categories, false))
				yield return category;
		}

		public static IEnumerable<string> AllCategories(int idWebUser, int idGuestUser)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				// An empty string is passed as the second GetItems argument, with the two user ids
				// passed through unchanged.
				foreach (string category in GetItems(Item.Categories, string.Empty, false, idWebUser, idGuestUser))
					yield return category;
			}
		}
	}
}

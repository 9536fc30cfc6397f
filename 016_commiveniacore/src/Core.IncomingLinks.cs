/*
 * Looks up which keywords, categories, locations and persons link to a given destination id
 * through the link table, and lists all categories. Each LinkingTo method queries link rows with
 * dsttype 1 and its own srctype (1 to 4), then turns each source id into a name with the matching
 * ForId lookup. The methods are lazy iterators: the query runs only when enumeration begins, and
 * the tracer stays open until enumeration ends or the enumerator is disposed.
 */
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
		public static IEnumerable<string> KeywordsLinkingTo(uint id)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				List<string> ids = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=1 and dsttype=1", new object[] { id });
				// A null query result gives an empty sequence instead of an exception.
				if (ids == null)
					yield break;

				int idsCount = ids.Count;
				for (int i = 0; i < idsCount; i++)
				{
					uint linkedId;
					// Rows whose idsrc is not a valid uint, such as "-1" or "abc", are skipped
					// without notice, so the output can be shorter than the row count.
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
					// The same parse filter applies here; each parsed id costs one further
					// CategoryForId call.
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

		public static IEnumerable<string> AllCategories()
		{
			// Unlike the overload below, this one opens no tracer and passes no user ids.
			foreach (string category in GetItems(Item.Categories, false))
				yield return category;
		}

		public static IEnumerable<string> AllCategories(int idWebUser, int idGuestUser)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger))
			{
				// Both user ids are passed through unchanged to GetItems.
				foreach (string category in GetItems(Item.Categories, string.Empty, false, idWebUser, idGuestUser))
					yield return category;
			}
		}
	}
}

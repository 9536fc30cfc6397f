/*
 * Builds lazy string and id lists for the partial Core class. Source ids linked to a given id
 * through the link table are parsed and resolved to strings by CategoryForId, LocationForId or
 * PersonForId. The marke and modell tables are streamed whole, bild ids are filtered by
 * Sichtbarkeitsbeschraenkung and an optional row limit, and camera and web-user lists come from
 * GetItems. Every method is an iterator, so no query runs until the caller enumerates it. Tracers
 * opened in a using block stay alive until enumeration ends or the enumerator is disposed. Rows
 * that fail uint parsing are skipped without error.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;

namespace com.mivenia.core
{
	public partial class Core
	{
		private static IEnumerable<string> GetAccountTypesForPerson(uint id)
		{
			using (LogManager.Tracer logger = LogManager.GetTracer(Logger))
			{
			  	// Selects source ids whose link row has srctype 2 and destination type 3 pointing
			  	// at id; a null query result yields an empty sequence.
			  	List<string> query = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=2 and dsttype=3", new object[]{id});

			  	if (query != null)
				{
					int count = query.Count;
					for (int i = 0; i < count; i++)
					{
						uint categoryId;
						if (uint.TryParse(query[i], out categoryId))
						{
							yield return CategoryForId(categoryId);
						}
					}
				}
			}
			yield break;
		}
		
		private static IEnumerable<string> GetAccountTypesForLocation(uint id)
		{
			using (LogManager.Tracer logger = LogManager.GetTracer(Logger))
			{
			  	List<string> query = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=3 and dsttype=3", new object[]{id});

			  	if (query != null)
				{
					int count = query.Count;
					for (int i = 0; i < count; i++)
					{
						uint locationId;
						if (uint.TryParse(query[i], out locationId))
						{
							yield return LocationForId(locationId);
						}
					}
				}
			}
			yield break;
		}

		
		private static IEnumerable<string> GetAccountTypesForPhotoScout(uint id)
		{
			uint num;
			using (LogManager.Tracer logger = LogManager.GetTracer(Logger))
			{
				List<string> photoScouts = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=4 and dsttype=3", new object[]{id});

			  	if (photoScouts != null)
				{
					int count = photoScouts.Count;
					for (int i = 0; i < count; i++)
					{
						// The shared num variable is overwritten on each iteration; PersonForId
						// receives false as its second argument for every id.
						if (uint.TryParse(photoScouts[i], out num))
						{
							yield return PersonForId(num, false);
						}
					}
				}
			}
			yield break;
		}

		
		private static IEnumerable<string> GetAllMarke()
		{
			List<string> allMarkens = ExecuteQueryReport("select marke from marke");
		  	
			foreach (var allMarke in allMarkens)
			{
				yield return allMarke;
			}
			yield break;
		}
		
		private static IEnumerable<uint> GetBildIds(uint id, int maxResults)
		{
			using (LogManager.Tracer logger = LogManager.GetTracer(Logger))
			{
				// The visibility clause is added only while Sichtbarkeitsbeschraenkung is set; a
				// maxResults of 5 appends " fetch first 5 rows only", while 0 adds no limit.
				string least1Restriction = Sichtbarkeitsbeschraenkung ? " and id in (select id from v_bild_restricted) " : string.Empty;
				string resultRestriction = maxResults != 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;
				List<string> query = ExecuteQueryReport("select id from bild where marke=$1"+ least1Restriction + resultRestriction, new object[]{id});

			  	if (query != null)
				{
					int count = query.Count;

					// The row count is also capped here, so with maxResults 5 and 8 returned rows
					// only the first 5 are parsed.
					if(maxResults > 0 && count > maxResults)
						count = maxResults;

					for (int i = 0; i < count; i++)
					{
						uint retId;
						if (uint.TryParse(query[i], out retId))
						{
							yield return retId;
						}
					}
				}
			}
			yield break;
		}
		
		private static IEnumerable<string> GetAllCameraMakes()
		{
			foreach (var make in GetItems(Item.CameraMakes, false))
			{
				yield return make;
			}
			yield break;
		}
		
		private static IEnumerable<string> GetAllCameraModels()
		{
			foreach (var model in GetItems(Item.CameraModels, false))
			{
				yield return model;
			}
			yield break;
		}
		
		private static IEnumerable<string> GetAllModel()
		{
			List<string> allModels = ExecuteQueryReport("select modell from modell");
		  	
			foreach (var allModel in allModels)
			{
				yield return allModel;
			}
			yield break;
		}
		
		private static IEnumerable<string> GetModells(string marke)
		{
			using (LogManager.Tracer logger = LogManager.GetTracer(Logger))
			{
				List<string> query = ExecuteQueryReport("select modell from modell where id in (select modell from bild where marke in (select id from marke where marke='$1'))", new object[]{marke});
				List<string> result = new List<string>();

				foreach (string entry in query)
				{
					// Collection stops at the first null or empty entry, so rows "A", "", "B"
					// yield only "A"; the whole list is built before anything is yielded.
					if (string.IsNullOrEmpty(entry))
						break;
					result.Add(entry);
				}

				foreach (var modells in result)
				{
					yield return modells;
				}
			}
			yield break;
		}
		
		private static IEnumerable<string> GetAllWebUsers()
		{
			foreach (var webUser in GetItems(Item.WebUser, false))
			{
				// Entries without '@' are dropped; "name@host" yields "host", and "a@b@c" yields
				// only "b".
				if (webUser.Contains("@"))
				{
					var split = webUser.Split('@');
					yield return split[1];
				}
			}
			yield break;
		}
  	}
}

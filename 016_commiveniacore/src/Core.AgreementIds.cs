/*
 * Reads agreement, image and creator lists and turns them into lazily enumerated uint or string
 * sequences. Agreement lists come back from _getDsgvoAgreementList as one dash-separated string
 * filled through a ref argument. Each agreement reader splits that string, drops empty pieces and
 * pieces that fail UInt32.TryParse, and yields the rest. The image readers run a parameterized
 * report, narrowed to v_bild_restricted when Sichtbarkeitsbeschraenkung is set, and parse each
 * returned row. Every member is an iterator, so no query or list call runs until the caller starts
 * enumerating.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Globalization;
using com.mivenia.framework.common.logging;
#endregion

namespace com.mivenia.core
{
    public partial class Core
    {
		#region DSGVO

        public static IEnumerable<uint> DsgvoAgreements
        {
            get
            {
                string agreementList = "";
                int result = -1;
                // A failure of the list call is only logged. result then stays -1, so the sequence
                // comes out empty instead of throwing inside the caller's foreach.
                try
                {
                    result = _getDsgvoAgreementList(ref agreementList, null);
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei _getDsgvoAgreementList: " + ex.Message);
                }
                // Only a return of 0 counts as success. For example, a list "12-7--x-3" yields 12,
                // 7 and 3: the empty piece from the double dash is skipped by the length check,
                // and "x" is skipped by TryParse.
                if (result == 0)
                {
                    string[] parts = agreementList.Split(new char[] { '-' });
                    foreach (string p in parts)
                    {
                        uint agreement;
                        if (p.Length > 0 && UInt32.TryParse(p, out agreement))
                        {
                            yield return agreement;
                        }
                    }
                }
            }
        }

        public static IEnumerable<uint> GetAgreementsForImage(uint idImage)
        {
            string agreementList = "";
            // The filter key is "image:" followed by the id in invariant digits. Unlike
            // DsgvoAgreements there is no catch here, so an exception from the list call surfaces
            // in the caller's enumeration.
            if (_getDsgvoAgreementList(ref agreementList, "image:" + idImage.ToString(CultureInfo.InvariantCulture).Trim()) == 0)
            {
                string[] parts = agreementList.Split(new char[] { '-' });
                foreach (string p in parts)
                {
                    uint agreement;
                    if (p.Length > 0 && UInt32.TryParse(p, out agreement))
                    {
                        yield return agreement;
                    }
                }
            }
        }

        public static IEnumerable<uint> GetAgreementsForPerson(uint idPerson)
        {
            // The tracer spans the whole enumeration. It is disposed when the loop ends or when
            // the caller disposes the enumerator early.
            using (LogManager.Tracer t = LogManager.GetTracer(Logger))
            {
                string agreementList = "";
                // Same parsing as the image variant, but keyed with "user:" and the person id.
                if (_getDsgvoAgreementList(ref agreementList, "user:" + idPerson.ToString(CultureInfo.InvariantCulture).Trim()) == 0)
                {
                    string[] parts = agreementList.Split(new char[] {'-'});
                    foreach (string p in parts)
                    {
                        uint agreement;
                        if (p.Length > 0 && UInt32.TryParse(p, out agreement))
                        {
                            yield return agreement;
                        }
                    }
                }
            }
        }

        public static IEnumerable<uint> GetAssingableAgreementsForPerson(string name)
        {
            using (LogManager.Tracer t = LogManager.GetTracer(Logger))
            {
                uint id = 0;
                // A name that GetPersonId cannot resolve ends the sequence with no items.
                if (!GetPersonId(name, ref id, false))
                {
                    yield break;
                }
                foreach (uint idAgreement in GetAgreementsForPerson(id))
                {
                    yield return idAgreement;
                }                
            }
        }

        public static IEnumerable<uint> GetUnassignedAgreements()
        {
            // Selects agreements with no row in dsgvo_bild_agreement. A null report yields
            // nothing, and rows that are not valid uints are skipped.
            List<string> list = Core.ExecuteQueryReport("select id from dsgvo_agreement where id not in (select idagreement from dsgvo_bild_agreement)");
            if (list == null)
                yield break;
            int nList = list.Count;
            for (int i = 0; i < nList; ++i)
            {
                uint id;
                if (!uint.TryParse(list[i], out id))
                    continue;
                yield return id;
            }
        }


        public static IEnumerable<uint> GetAssignableAgreementsForImage(uint idImage)
        {
            // Walks the full DsgvoAgreements sequence, so it inherits that property's logging and
            // empty-on-failure behaviour, and keeps only agreements that IsAgreementAssigned
            // accepts.
            foreach (uint agreement in DsgvoAgreements)
            {
                if (IsAgreementAssigned(agreement))
                {
                    yield return agreement;
                }
            }
        }

		#endregion

        public static IEnumerable<uint> GetLastMarkedImages(uint id, int maxResults)
        {
            using (LogManager.Tracer t = LogManager.GetTracer(Logger))
            {
                // When visibility restriction is on, only image ids listed in v_bild_restricted
                // are returned.
                string sqlsti = Sichtbarkeitsbeschraenkung ? " and idbild in (select id from v_bild_restricted) " : string.Empty;
                // A maxResults of 0 means no row limit. A value of 5, for example, appends " fetch
                // first 5 rows only".
                string limit = maxResults == 0 ? string.Empty : string.Format(" fetch first {0} rows only", maxResults);
                List<string> resultList = Core.ExecuteQueryReport("select idbild from markierung where iduser=$1" + sqlsti + limit,
                    id);
                if (resultList == null)
                {
                    yield break;
                }
                int nresult = resultList.Count;
                // The count is also capped here, so at most maxResults ids are yielded even if the
                // report returns more rows.
                if (maxResults > 0 && nresult > maxResults)
                {
                    nresult = maxResults;
                }
                for (int i = 0; i < nresult; ++i)
                {
                    uint x;
                    if (!UInt32.TryParse(resultList[i], out x))
                    {
                        continue;
                    }
                    yield return x;
                }
                resultList = null;
            }
        }
        public static IEnumerable<uint> GetLastDownloadedImages(uint id, int maxResults)
        {
            using (LogManager.Tracer t = LogManager.GetTracer(Logger))
            {
                // Same pattern as GetLastMarkedImages. It reads the user's logbook rows with otype
                // 'B' and event 'I' and restricts on oid instead of idbild.
                string sqlsti = Sichtbarkeitsbeschraenkung ? " and oid in (select id from v_bild_restricted) " : string.Empty;
                string limit = maxResults == 0 ? string.Empty : string.Format(" fetch first {0} rows only", maxResults);
                // The row limit follows the ordering, so the first rows kept are the newest by
                // date.
                List<string> resultList = Core.ExecuteQueryReport("select oid from logbook where otype ='B' and event='I' and userid=$1 " + sqlsti + " order by date desc" + limit,
                    id);
                if (resultList == null)
                {
                    yield break;
                }
                int nresult = resultList.Count;
                if (maxResults > 0 && nresult > maxResults)
                {
                    nresult = maxResults;
                }
                for (int i = 0; i < nresult; ++i)
                {
                    uint x;
                    if (!UInt32.TryParse(resultList[i], out x))
                    {
                        continue;
                    }
                    yield return x;
                }
                resultList = null;
            }
        }

        private static IEnumerable<string> UrheberList
        {
            get
            {
                string urheberList = "";
                // Whatever string the list call leaves in urheberList is split on '~', and each
                // non-empty piece is yielded unchanged. For example, "A~~B" gives "A" and "B".
                _getUrheberList(ref urheberList, "");
                string[] parts = urheberList.Split(new char[] { '~' });
                foreach (string p in parts)
                {
                    if (p.Length > 0)
                    {
                        yield return p;
                    }
                }
            }
        }
    }
}

using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.gedcom
{
    /// <summary>
    /// Placeholder GEDCOM ids for persons that were not imported; every id in use is registered so
    /// a new placeholder never repeats one.
    /// </summary>
    public static class UnknownGedcomId
    {
        private static readonly HashSet<string> UsedIds = new HashSet<string>();
        private static int _lastNumber;

        public static string Create()
        {
            string id;
            do
            {
                id = "@U" + ++_lastNumber + "@";
            } while (UsedIds.Contains(id));
            return id;
        }

        public static void Register(string gedcomId)
        {
            if (!string.IsNullOrEmpty(gedcomId))
            {
                UsedIds.Add(gedcomId);
            }
        }
    }
}

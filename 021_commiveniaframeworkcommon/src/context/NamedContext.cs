using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// NamedContexts sind Zustände, die nur gewusst/gesetzt/zurückgesetzt werden müssen. 
    /// Ein Objekt kann mehrere NamedContexts gleichzeitig haben.
    /// Beispiel: Man ist gerade irgendwo eingebettet in einer verschachtelten Funktion und möchte wissen, ob man in einem Tag steckt.
    /// Dann könnte man setzen: using (item.DefineContext("Taginfo")) {} und an passender Stelle con==true
    /// 
    /// ***** Verwendung *****
    /// - Using-Statement gegen Vergesslichkeit in "item.DefineContext("context")"
    /// - Oft verwendete Varianten des Grundkontextes
    /// - Zustands-Flags setzen, eingegrenzt auf Zeitraum
    /// 
    /// ***** Nutzen *****
    /// - Kein Cast in IContext etc
    /// </summary>
    public class NamedContext : IDisposable
    {
        /// <summary>
        /// Per item, a nesting count per name. Entries are never removed, so every item used here
        /// stays referenced for the process lifetime. Not thread-safe.
        /// </summary>
        private static readonly IDictionary<object, IDictionary<string, int>> All = new Dictionary<object, IDictionary<string, int>>();

        private readonly object _item;
        private readonly string _name;


        private NamedContext(object item, string name)
        {
            _item = item;
            _name = name;

            if (!All.ContainsKey(item))
            {
                All[item] = new Dictionary<string, int>();
            }
            if (!All[item].ContainsKey(name))
            {
                All[item][name] = 0;
            }
            // A count rather than a flag, so nested scopes with the same name work and the context
            // ends only when the outermost one is disposed.
            All[item][name]++;
        }
        public static IDisposable Create(object item, string name)
        {
            return new NamedContext(item, name);
        }

        /// <summary>
        /// Requires a positive count, so a name disposed back to 0 reads as absent.
        /// </summary>
        public static bool Exists(object item, string name)
        {
            return (All.ContainsKey(item) && All[item].ContainsKey(name) && All[item][name] > 0);
        }

        /// <summary>
        /// Disposing twice drives the count below zero, and later defines then fail to re-enable
        /// the context until the count is positive again.
        /// </summary>
        public void Dispose()
        {
            All[_item][_name]--;
        }
    }
}

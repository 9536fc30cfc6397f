using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// ObjectContext: Um einen ObjectType-Based Context handeln zu können :-)
    /// </summary>
    public static class ObjectContextHelper
    {
        /// <summary>
        /// Ist der Context noch gueltig?
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Val</param>
        /// <returns>true: valide, false: nicht valide</returns>
        public static bool InContextOf(this object item, string name, out object val)
        {
            // A null value was stored, and a null val with true means a null value was stored.
            return ValuedContext<object>.Exists(item, name, out val);
        }
        
        /// <summary>
        /// Context definieren
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Wert</param>
        /// <returns>IDisposable</returns>
        public static IDisposable DefineContext(this object item, string name, object val)
        {
            // The stored value is held by reference for the life of the scope.
            return ValuedContext<object>.Create(item, name, val);
        }
    }
}

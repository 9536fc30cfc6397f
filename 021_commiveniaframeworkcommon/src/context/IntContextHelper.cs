using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// IntContext: Um einen Int-Based Context handeln zu können :-)
    /// </summary>
    public static class IntContextHelper
    {
        /// <summary>
        /// Ist der Context noch gueltig?
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Val</param>
        /// <returns>true: valide, false: nicht valide</returns>
        public static bool InContextOf(this object item, string name, out int val)
        {
            // The value is 0 when not in context, so use the return value, not val, to detect
            // absence.
            return ValuedContext<int>.Exists(item, name, out val);
        }

        /// <summary>
        /// Prueft, ob der Context enthalten ist, ohne den Wert zu nennen
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <returns>true: valide, false: invalide</returns>
        public static bool InContextOfAnyInt(this object item, string name)
        {
            // Only the return value is used; the looked-up value is discarded.
            int i;
            return ValuedContext<int>.Exists(item, name, out i);
        }


        /// <summary>
        /// Context definieren
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Wert</param>
        /// <returns>IDisposable</returns>
        public static IDisposable DefineContext(this object item, string name, int val)
        {
            // Nested definitions stack; disposing restores the outer value.
            return ValuedContext<int>.Create(item, name, val);
        }
    }
}

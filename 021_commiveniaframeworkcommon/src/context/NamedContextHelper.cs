using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// NamedContext - Helper
    /// </summary>
    public static class NamedContextHelper
    {
        /// <summary>
        /// Context im Scope?
        /// </summary>
        /// <param name="item">item</param>
        /// <param name="name">name</param>
        /// <returns>true/false</returns>
        public static bool InContextOf(this object item, string name)
        {
            // True while at least one undisposed definition exists for this item and name.
            return NamedContext.Exists(item, name);
        }

        /// <summary>
        /// Context setzen
        /// </summary>
        /// <param name="item">item</param>
        /// <param name="name">name</param>
        /// <returns>IDisposable</returns>
        public static IDisposable DefineContext(this object item, string name)
        {
            // Must be disposed, normally with using, or the flag stays set for good.
            return NamedContext.Create(item, name);
        }
    }
}

using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Mit Hilfe dieser Klasse laesst sich eine beliebige Variable f?r einen bestimmten Scope ĵndern.
    /// Am Ende des Scopes wird die ursprungliche Variable und ihr ursprünglicher Wert automatisch zurueckgesetzt.
    /// </summary>
    /// <typeparam name="T">A&#x3b;nderbarer Typ</typeparam>
    public class ScopedReset<T> : IDisposable
    {
        /// <summary>
        /// Dieser Wert wird am Ende des Scopes zurückgesetzt
        /// </summary>
        private readonly T _originalValue;

        /// <summary>
        /// Setzer der Variable
        /// </summary>
        private readonly Action<T> _setter;

        /// <summary>
        /// Legt explizit fest, innerhalb des Scopes den Wert der Variablen zu veraendern
        /// </summary>
        /// <param name="getter">Getter der Variable</param>
        /// <param name="setter">Setter der Variable</param>
        /// <param name="variable">Neuer Wert fuer die Variable</param>
        public ScopedReset(Func<T> getter, Action<T> setter, T variable)
        {
            // The getter runs before the setter, so the old value is captured before it is
            // overwritten; swapping the order would restore the new value.
            _originalValue = getter();
            setter(variable);
            _setter = setter;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Setzt die ursprüngliche Variable wieder zurück
            _setter(_originalValue);
        }
    }
}

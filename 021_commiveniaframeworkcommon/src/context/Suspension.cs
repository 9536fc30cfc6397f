using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Suspendiert einen Zustand. Nach Beenden des Contexts werden zusaetzliche zustandseitige AufraeumAktionen durchgefuehrt
    /// </summary>
    public class Suspension : IDisposable
    {
        /// <summary>
        /// Aufrauemen
        /// </summary>
        private readonly Action _afterSuspension;

        /// <summary>
        /// Zustand setzen
        /// </summary>
        private readonly Action<bool> _setSuspended;

        /// <summary>
        /// Ctor: Initial wird ein Zustand gesetzt
        /// </summary>
        /// <param name="afterSuspension">Aufrauemen</param>
        /// <param name="setSuspended">Zustand setzen</param>
        public Suspension(Action afterSuspension, Action<bool> setSuspended)
        {
            // The suspended flag is set in the constructor, so the state is active as soon as the
            // object exists.
            _afterSuspension = afterSuspension;
            _setSuspended = setSuspended;

            // set suspended by default
            _setSuspended(true);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // disable suspension
            _setSuspended(false);

            // but still process everything thats suspended
            _afterSuspension();
        }
    }
}

/*
 * Disposable scope that sets a suspended flag through a callback on creation. On Dispose it clears
 * the flag before running the follow-up action, so that action runs unsuspended.
 */
using System;

namespace com.mivenia.framework
{
    public class Suspension : IDisposable
    {
        private readonly Action _afterSuspension;
        private readonly Action<bool> _setSuspended;

        public Suspension(Action afterSuspension, Action<bool> setSuspended)
        {
            _afterSuspension = afterSuspension;
            _setSuspended = setSuspended;

            _setSuspended(true);
        }

        public void Dispose()
        {
            _setSuspended(false);
            _afterSuspension();
        }
    }
}

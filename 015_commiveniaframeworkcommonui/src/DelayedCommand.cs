/*
 * Runs a callback once after a delay, using a Windows Forms timer that starts when the instance is
 * constructed. On the timer's first tick it stops the timer and raises DelayIsOver. CallMeBack is
 * the public entry point: it builds the instance and attaches the given callback to that event.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    public class DelayedCommand
    {
        private Timer _delayedCommandTimer;
        private static Reminder _callbackReminder;

        public delegate void Reminder();
       
        public event EventHandler DelayIsOver;

        public static void CallMeBack(int afterMilliseconds, Reminder callback)
        {
            // The latest callback is also kept in a static field, but each delay invokes the
            // callback it was started with.
            _callbackReminder = callback;
            var dc = new DelayedCommand(afterMilliseconds);
            // The subscription comes after the timer has started but still precedes the first
            // tick, because a Windows Forms timer raises Tick through the UI thread's message
            // loop.
            dc.DelayIsOver += (sender, e) => callback();
        }

        private static void OnDelayIsOver(object sender, EventArgs e)
        {
            _callbackReminder();
        }

        protected DelayedCommand(int timeOut)
        {
            DelayedUpdateTimeout = timeOut;
            InitializeDelayedTextChangedEvent();
        }

        public int DelayedUpdateTimeout { get; set; }

        public void Dispose()
        {
            if (_delayedCommandTimer == null) return;
            _delayedCommandTimer.Stop();
            _delayedCommandTimer.Dispose();
        }
        
        private void HandleDelayOver(object sender, EventArgs e)
        {
            var timer = sender as Timer;
            if (timer == null) return;
            // Stopping here makes the command fire once instead of on every interval.
            timer.Stop();
            OnDelayOver();
        }
        private void InitializeDelayedTextChangedEvent()
        {
            if (_delayedCommandTimer != null)
            {
                _delayedCommandTimer.Stop();
            }

            // A new timer is created when none exists or its interval differs from
            // DelayedUpdateTimeout. Otherwise the stopped timer is restarted, so the full delay
            // starts over.
            if ((_delayedCommandTimer == null || (_delayedCommandTimer.Interval != DelayedUpdateTimeout)))
            {
                _delayedCommandTimer = new Timer();
                _delayedCommandTimer.Tick += HandleDelayOver;
                _delayedCommandTimer.Interval = DelayedUpdateTimeout;
            }

            _delayedCommandTimer.Start();
        }

        private void OnDelayOver()
        {
            EventHandler handler = DelayIsOver;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}

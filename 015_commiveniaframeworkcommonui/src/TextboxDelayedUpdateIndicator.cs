/*
 * Debounces text changes on a control: each TextChanged restarts a Windows Forms timer, and only
 * after DelayedUpdateTimeout milliseconds pass with no further change does a tick stop the timer
 * and raise DelayedUpdateTimeOver. The event is raised only when Active is true and a handler is
 * attached, and the shared _enabled flag marks that an edit is pending.
 */
namespace com.mivenia.framework.common.ui
{
    using System;
    using System.Windows.Forms;

    public class TextboxDelayedUpdateIndicator
    {
        /// <summary>
        /// Created on the first text change, and created again whenever DelayedUpdateTimeout no
        /// longer matches its interval.
        /// </summary>
        private Timer _delayedTextChangedTimer;

        private bool _enabled;

        public event EventHandler DelayedUpdateTimeOver;

        public TextboxDelayedUpdateIndicator(Control textbox, int timeOut)
        {
            this.DelayedUpdateTimeout = timeOut;

            textbox.TextChanged += this.TextboxTextChanged;

            this._enabled = false;

            // Active starts false, so no event is raised until a caller sets it.
            this.Active = false;
        }

        public TextboxDelayedUpdateIndicator(Control textbox, bool activate)
            : this(textbox, 1000)
        {
            Active = activate;
        }

        public TextboxDelayedUpdateIndicator(Control textbox)
            : this(textbox, 1000)
        {
            Active = false;
        }

        public int DelayedUpdateTimeout { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Returns early when no text change has ever created a timer.
        /// </summary>
        public void Dispose()
        {
            if (this._delayedTextChangedTimer == null)
            {
                return;
            }

            this._enabled = false;
            this._delayedTextChangedTimer.Stop();
            this._delayedTextChangedTimer.Dispose();
        }

        private void TextboxTextChanged(object sender, EventArgs e)
        {
            this._enabled = true;
            this.InitializeDelayedTextChangedEvent();
        }

        private void HandleDelayOver(object sender, EventArgs e)
        {
            Timer timer = sender as Timer;

            if (timer == null)
            {
                return;
            }

            timer.Stop();
            this.OnDelayOver();
            this._enabled = false;
        }

        private void InitializeDelayedTextChangedEvent()
        {
            // Stopping before Start restarts the countdown: with a 1000 ms timeout, edits at 0 and
            // 600 ms raise one event at about 1600 ms.
            this._delayedTextChangedTimer?.Stop();

            if (this._delayedTextChangedTimer == null || this._delayedTextChangedTimer.Interval != this.DelayedUpdateTimeout)
            {
                this._delayedTextChangedTimer = new Timer();
                this._delayedTextChangedTimer.Tick += this.HandleDelayOver;
                this._delayedTextChangedTimer.Interval = this.DelayedUpdateTimeout;
            }

            this._delayedTextChangedTimer.Start();
        }

        private void OnDelayOver()
        {
            if (this.DelayedUpdateTimeOver == null || !this._enabled || !this.Active)
            {
                return;
            }

            // Cleared before raising, so a later tick without a new edit raises nothing.
            this._enabled = false;
            this.DelayedUpdateTimeOver(this, EventArgs.Empty);
        }
    }
}

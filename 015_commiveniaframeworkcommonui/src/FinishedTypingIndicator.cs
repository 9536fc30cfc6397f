using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// verschiedene Helferklasse, um zu erkennen,
    /// dass der user die Eingabe in einem Textfeld oder einem anderen Control
    /// abgeschlossen hat. Ziel ist ein schnelleres Reaktieren auf sich ändernde Werte.
    /// </summary>
    public class FinishedTypingIndicator : IDisposable
    {
        private Timer _delayedTextChangedTimer;
        private bool _enabled;

        /// <summary>
        /// Event auf das wir warten.
        /// Gibt an, dass der benutzer im Control einen Text eingegeben hat,
        /// der FinieshedTypingTimeout-Millisekunden unverändert geblieben ist.
        /// </summary>
        public event EventHandler FinishedTyping;

        /// <summary>
        /// Monitoring starts inactive, so FinishedTyping is not raised until Active is set to true.
        /// </summary>
        public FinishedTypingIndicator(Control textbox, int timeOut)
        {
            FinieshedTypingTimeout = timeOut;
            textbox.TextChanged += TextboxTextChanged;
            _enabled = false;
            Active = false;
            Control = textbox;
        }

        /// <summary>
        /// Uses the default pause of 1000 ms.
        /// </summary>
        public FinishedTypingIndicator(Control textbox, bool activate)
            : this(textbox, 1000)
        {
            Active = activate;
        }

        public FinishedTypingIndicator(Control textbox)
            : this(textbox, 1000)
        {
            Active = false;
        }

        /// <summary>
        /// The indicators are not returned. Each one stays reachable through the control's
        /// TextChanged subscription, so it lives as long as the control.
        /// </summary>
        public static void ConfigureFinishedTypingOpertaion(
            EventHandler operation,
            int timeout,
            params Control[] controls)
        {
            foreach (var c in controls)
            {
                var f = new FinishedTypingIndicator(c, timeout);
                f.FinishedTyping += operation;
                f.Active = true;
            }
        }

        public static void ConfigureFinishedTypingOpertaion(
            EventHandler operation,
            params Control[] controls)
        {
            ConfigureFinishedTypingOpertaion(operation, 1000, controls);
        }

        /// <summary>
        /// Wartezeit in Millisekunden, die das Control inaktiv bleiben muss, bis der
        /// Benutzer als inaktiv markiert wird
        /// </summary>
        public int FinieshedTypingTimeout { get; set; }

        /// <summary>
        /// Aktiviert der Inaktiv-Überwachung.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Zugriff auf  das Control
        /// </summary>
        public Control Control { get; }

        /// <summary>
        /// den nutzer Dispose-en
        /// </summary>
        public void Dispose()
        {
            Control.TextChanged -= TextboxTextChanged;

            // Before the first text change no timer exists, so there is nothing to stop.
            if (_delayedTextChangedTimer == null)
                return;

            _enabled = false;
            _delayedTextChangedTimer.Stop();
            _delayedTextChangedTimer.Dispose();
        }

        /// <summary>
        /// ein TextChanged-Event aus dem Control wurde getriggert
        /// der Timer wird neu initialisiert
        /// </summary>
        private void TextboxTextChanged(object sender, EventArgs e)
        {
            // Marks a pending change, so the event fires only once per burst of typing.
            _enabled = true;
            InitializeDelayedTextChangedEvent();
        }

        /// <summary>
        /// der Timer hat abgelaufen und das Event kann gefeuert werden.
        /// </summary>
        private void HandleFinishedTyping(object sender, EventArgs e)
        {
            var source = sender as Timer;
            if (source == null)
            {
                return;
            }

            // Stopping the timer makes it fire once per pause. The next text change starts it
            // again.
            source.Stop();
            OnFinishedTyping();
            _enabled = false;
        }

        /// <summary>
        /// Der Timer für das Event wird initialisiert. (Alle Vorgänger-,-wenn er schon existiert-,
        /// angaben gelöscht).
        /// </summary>
        private void InitializeDelayedTextChangedEvent()
        {
            // Restarting resets the countdown. With a 1000 ms timeout and a keystroke every 500
            // ms, nothing fires until a full second passes without typing.
            _delayedTextChangedTimer?.Stop();

            // A new FinieshedTypingTimeout takes effect at the next text change, when a timer with
            // the new interval is created.
            if (_delayedTextChangedTimer == null ||
                (_delayedTextChangedTimer.Interval != FinieshedTypingTimeout))
            {
                _delayedTextChangedTimer = new Timer();
                _delayedTextChangedTimer.Tick += HandleFinishedTyping;
                _delayedTextChangedTimer.Interval = FinieshedTypingTimeout;
            }

            _delayedTextChangedTimer.Start();
        }

        /// <summary>
        /// Feuert das Finished-Typed Event
        /// </summary>
        private void OnFinishedTyping()
        {
            // Pauses that end while Active is false are not raised later, because _enabled is
            // cleared right after this call.
            if ((FinishedTyping == null) ||
                (!_enabled) ||
                (!Active))
            {
                return;
            }

            _enabled = false;
            FinishedTyping(this, EventArgs.Empty);
        }
    }
}

#region Using Directives

using System;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using com.mivenia.framework.common.logging;

#endregion

namespace com.mivenia.framework.common {
    public delegate void OnlineStateChanged(bool onLineState);
    public interface INetworkConnectionAvailability {
        /// <summary>
        /// Event, der ausgelöst wird, wenn sich der Netzwerkzustand ändert.
        /// </summary>
        event OnlineStateChanged OnlineStateChangedEvent;

        /// <summary>
        /// Prüft, ob das Netzwerk verfügbar ist.
        /// </summary>
        bool IsOnline { get; }
    }

    /// <summary>
    /// Klasse, welche den Netzwerkzustand prüft
    /// Singleton Muster
    /// </summary>
    public class NetworkConnectionAvailability : INetworkConnectionAvailability {
        #region static / instanz

        private static readonly ILog Logger = LogManager.GetLogger(typeof(NetworkConnectionAvailability));

        private bool _isOnline;
        private static NetworkConnectionAvailability _instanz;

        #region Events / Delegates

        public event OnlineStateChanged OnlineStateChangedEvent;
        #endregion

        #region Getter / Setter

        /// <summary>
        /// Lazy creation without a lock, so two threads reading this at the same time can each
        /// build an instance and subscribe twice to NetworkChange.
        /// </summary>
        public static NetworkConnectionAvailability Instanz => _instanz ?? (_instanz = new NetworkConnectionAvailability());

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        protected NetworkConnectionAvailability() {
            using (LogManager.GetTracer(Logger)) {
                // wenn sich die Netzwerkverbindung ändert wird der neue Zustand gesetzt.
                NetworkChange.NetworkAvailabilityChanged += NetworkChangeNetworkAvailabilityChanged;
                // setze den aktuellen Status.
                _isOnline = NetworkInterface.GetIsNetworkAvailable();
                CheckOnlineMode();
            }
        }

        #endregion

        #endregion

        #region Methoden-Deklarationen

        public bool IsOnline {
            get {
                using (LogManager.GetTracer(Logger)) {
                    return _isOnline;
                }
            }
            // The event is raised on every assignment, even when the value does not change.
            set {
                using (LogManager.GetTracer(Logger)) {
                    _isOnline = value;
                    OnOnlineStateChanged(value);
                }
            }
        }

        /// <summary>
        /// Returns false with no ping when the cached state is offline. Otherwise it sends a
        /// 32-byte ping with a 10 s timeout and TTL 64. The message holds "OK", an exception text
        /// (the inner one if present), or the IPStatus name.
        /// </summary>
        public static bool CheckDomainName(string domainName, out string message) {
            using (LogManager.GetTracer(Logger)) {
                if (!Instanz.IsOnline) {
                    message = "Bitte prüfen Sie die Netzwerkverbindung.";
                    return false;
                }
                message = "OK";
                var ping = new Ping();
                var buff = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                var options = new PingOptions(64, true);
                PingReply myReply;
                try {
                    myReply = ping.Send(domainName, 10000, buff, options);
                } catch (Exception e) {
                    message = e.InnerException != null ? e.InnerException.Message : e.Message;
                    return false;
                }
                if (myReply == null) {
                    return false;
                }
                if (myReply.Status != IPStatus.Success) {
                    message = myReply.Status.ToString();
                    return false;
                } else {
                    return true;
                }
            }
        }

        /// <summary>
        /// Löst den EventHandler des online Zustandes aus.
        /// </summary>
        /// <param name="bOnlineState"></param>
        private void OnOnlineStateChanged(bool bOnlineState) {
            using (LogManager.GetTracer(Logger)) {
                // Copies the handler first, so a subscriber leaving between the null check and the
                // call cannot cause a NullReferenceException.
                var tmp = OnlineStateChangedEvent;
                if (tmp != null) {
                    tmp(bOnlineState);
                }
            }
        }

        /// <summary>
        /// NetworkChange raises this on a thread-pool thread, so subscribers may be called off the
        /// UI thread.
        /// </summary>
        private void NetworkChangeNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                IsOnline = e.IsAvailable;
            }
        }

        /// <summary>
        /// Prüft den Zustand der Verbindung.
        /// </summary>
        private void CheckOnlineMode() {
            // The ping is asynchronous, so the constructor returns before IsOnline is set. Until
            // the reply comes, IsOnline holds the local network availability. Nothing waits on the AutoResetEvent; it only
            // travels as the user state and is signalled on completion.
            using (LogManager.GetTracer(Logger)) {
                var waiter = new AutoResetEvent(false);
                var pingSender = new Ping();


                // When the PingCompleted event is raised,
                // the PingSenderPingCompleted method is called.
                pingSender.PingCompleted += PingSenderPingCompleted;

                // Create a buffer of 32 bytes of data to be transmitted.
                var buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

                // Create Ping options with a TTL of 64 and no fragmentation.
                var pingOptions = new PingOptions(64, true);

                // The host can be set in the application's config (appSettings OnlineCheckHost); a send
                // that fails at once (no name resolution) counts as offline.
                try {
                    pingSender.SendAsync(System.Configuration.ConfigurationManager.AppSettings["OnlineCheckHost"] ?? "www.google.com", 10000, buffer, pingOptions, waiter);
                } catch (Exception) {
                    IsOnline = false;
                }
            }
        }

        #endregion

        #region Interne Ereignisbehandlungsroutinen

        /// <summary>
        /// Any ping error or cancellation counts as offline. A reply of any status without an error
        /// counts as online, even a timeout status. If the user state cast fails, the catch sets
        /// IsOnline to false a second time and raises the event again.
        /// </summary>
        private void PingSenderPingCompleted(object sender, PingCompletedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                try {
                    if (e.Cancelled) {
                        IsOnline = false;
                        ((AutoResetEvent) e.UserState).Set();
                    } else if (e.Error != null) {
                        IsOnline = false;
                        ((AutoResetEvent) e.UserState).Set();
                    } else {
                        IsOnline = true;
                        ((AutoResetEvent) e.UserState).Set();
                    }
                } catch (Exception) {
                    IsOnline = false;
                }
            }
        }

        #endregion
    }
}

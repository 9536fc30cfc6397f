using System;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using Microsoft.Win32;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Application singleton that owns the root service manager; a subclass instance must be
    /// assigned to Instanz before any service can be fetched.
    /// </summary>
    public class Application
    {
        private readonly NetworkConnectionAvailability _networkConnectionAvailability;
        private readonly Id _applicationId;
        private static Application _instance;
        private readonly IRootServiceManager _rootServiceManager;
        private ServiceRegistered _serviceRegisteredEvent;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Application));
        /// <summary>
        /// Removing the handler before adding it keeps a subscriber from being registered twice, so
        /// each handler receives a registration notice at most once.
        /// </summary>
        public event ServiceRegistered ServiceRegisteredEvent
        {
            add
            {
                if (_serviceRegisteredEvent != null)
                    _serviceRegisteredEvent -= value;

                _serviceRegisteredEvent += value;
            }
            // Removing a delegate that was never added leaves the event unchanged.
            remove
            {
                if (_serviceRegisteredEvent != null)
                    _serviceRegisteredEvent -= value;
            }
        }

        private void OnServiceRegistered(string name)
        {
            // Forwards the root service manager's notice to this application's own subscribers.
            if (_serviceRegisteredEvent != null) _serviceRegisteredEvent(name);
        }

        /// <summary>
        /// The service manager and network availability object are created here so
        /// RegistrerTechnicalServices can register them right after assignment.
        /// </summary>
        protected Application()
        {
            _rootServiceManager = new DefaultRootServiceManager();
            _rootServiceManager.ServiceRegisteredEvent += OnServiceRegistered;
            _applicationId = new Id();
            _networkConnectionAvailability = NetworkConnectionAvailability.Instanz;
        }

        public static Application Instanz
        {
            get
            {
                // Reading Instanz before a subclass has been assigned always throws.
                if (_instance == null)
                {
                    throw new Exception("Anwendungsspezifische Application wurde noch nicht zugewiesen!");
                }

                return _instance;
            }

            set
            {
                // Only the first non-null assignment is kept; later assignments are ignored, so
                // registration runs once. Technical services go first because business services
                // may depend on them, and the dialog factory is initialised last.
                if (_instance == null && value != null)
                {
                    _instance = value;
                    _instance.RegistrerTechnicalServices();
                    _instance.RegistrerBusinessServices();
                    _instance.InitDialogFactory();
                }
            }
        }

        public static bool InstanzAssigned => _instance != null;

        public Id ApplicationId
        {
            get { return _applicationId; }
        }

        public NetworkConnectionAvailability NetworkConnectionAvailability => _networkConnectionAvailability;

        protected virtual void InitDialogFactory()
        {
        }

        /// <summary>
        /// Die Technischen Services sind alle globale und darüberhinaus auch GUI-Angnostische Services, deren 
        /// Verfügbarkeit vor den Business Services ebenfalls sichergestellt sein muss
        /// </summary>
        protected virtual void RegistrerTechnicalServices()
        {
            RegisterRootService<INetworkConnectionAvailability>(NetworkConnectionAvailability);
        }

        /// <summary>
        /// Die Business ist alle globale Services, die Businesslogik enthalten, aber GUI-agnostisch sind.
        /// </summary>
        protected virtual void RegistrerBusinessServices()
        {
        }

        /// <summary>
        /// Die Dialog Services sind den Business Services nachgelagert, sie dienen zum erzeugen von UI-spezifischen 
        /// Services. Sie setzen daher ebenfalls auf bereits registrierten technischen Services und den Business Services auf.
        /// </summary>
        protected virtual void RegistrerDialogServices()
        {
        }

        /// <summary>
        /// UI fertig geladen (Splash Screen), also ggf. nachgelagerte Services registrieren
        /// </summary>
        public void SetUiIsLoaded()
        {
            // Dialog services are registered only here, after the UI has loaded, because they rely
            // on technical and business services that are already registered.
            RegistrerDialogServices();
        }

        /// <summary>
        /// The service is keyed by TService, not by the runtime type of the instance.
        /// </summary>
        public void RegisterRootService<TService>(TService serviceInstance)
        {
            Logger.Debug("registrering Root Service: " + serviceInstance);
            _rootServiceManager.RegisterService(serviceInstance);
        }

        public TService GetRootService<TService>()
        {
            return _rootServiceManager.GetService<TService>();
        }

        public bool HasRootService<T>()
        {
            return _rootServiceManager.HasService<T>();
        }

        /// <summary>
        /// Disposes all services held by the root service manager.
        /// </summary>
        public void DisposeService()
        {
            _rootServiceManager.DisposeServices();
        }
    }
}

using com.mivenia.framework.common.services.interfaces;
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.services
{
    /// <summary>
    /// Type-keyed registry with one instance per type; registering again replaces the previous
    /// instance without disposing it.
    /// </summary>
    public class ServiceNode : IServiceCollection
    {
        private readonly Dictionary<System.Type, object> _serviceCollection = new Dictionary<System.Type, object>();

        /// <summary>
        /// Register a new service using its instance
        /// </summary>
        /// <typeparam name="TService">type of the service</typeparam>
        /// <param name="serviceInstance">service instance</param>
        public void RegisterService<TService>(TService serviceInstance)
        {
            // The key is typeof(TService), so a null instance is stored and later reported by
            // HasService as present.
            _serviceCollection[typeof(TService)] = serviceInstance;
        }

        /// <summary>
        /// Register a new service using its type
        /// </summary>
        /// <typeparam name="TService">type of the service</typeparam>
        /// <returns>new service instance</returns>
        public TService RegisterNewService<TService>()
        {
            // Requires a public parameterless constructor; Activator throws otherwise.
            var service = Activator.CreateInstance(typeof(TService));
            _serviceCollection[typeof(TService)] = service;
            return (TService)service;
        }

        public void RegisterService(System.Type serviceType, object serviceInstance)
        {
            _serviceCollection[serviceType] = serviceInstance;
        }

        /// <summary>
        /// Check whether a given service exists
        /// </summary>
        /// <typeparam name="TService">type of the service</typeparam>
        /// <returns>true if the TService exists</returns>
        public bool HasService<TService>()
        {
            return _serviceCollection.ContainsKey(typeof(TService));
        }

        public bool HasService(System.Type serviceType)
        {
            return _serviceCollection.ContainsKey(serviceType);
        }

        /// <summary>
        /// Get the desired service
        /// </summary>
        /// <typeparam name="TService">type of the service</typeparam>
        /// <returns>An instance of the desired service</returns>
        public TService GetService<TService>()
        {
            // Throws KeyNotFoundException when the type is not registered; callers check
            // HasService first.
            return (TService)_serviceCollection[typeof(TService)];
        }

        public object GetService(System.Type serviceType)
        {
            return _serviceCollection[serviceType];
        }

        /// <summary>
        /// Unregister the desired service
        /// </summary>
        /// <typeparam name="TService">type of the service</typeparam>
        public void UnregisterService<TService>()
        {
            _serviceCollection.Remove(typeof(TService));
        }

        public void UnregisterService(System.Type serviceType)
        {
            _serviceCollection.Remove(serviceType);
        }

        /// <summary>
        /// The instance is ignored, so this removes any service registered under the type.
        /// </summary>
        public void UnregisterService(System.Type serviceType, object serviceInstance)
        {
            _serviceCollection.Remove(serviceType);
        }

        public void DisposeServices()
        {
            // Values are enumerated as object, so entries that are not an IApplicationService,
            // including values added through the generic overloads, are simply skipped.
            foreach (object service in _serviceCollection.Values )
            {
                // Disposal runs in three passes, dialog services first, then business, then
                // technical, so lower layers are still alive while upper ones release. A service
                // implementing more than one of these interfaces is disposed once per pass.
                if (service is IDialogService && service is IDisposable)
                    (service as IDisposable).Dispose();
            }
            foreach (object service in _serviceCollection.Values)
            {
                if (service is IBusinessService && service is IDisposable)
                    (service as IDisposable).Dispose();
            }
            foreach (object service in _serviceCollection.Values)
            {
                if (service is ITechnicalService && service is IDisposable)
                    (service as IDisposable).Dispose();
            }

        }
    }
}

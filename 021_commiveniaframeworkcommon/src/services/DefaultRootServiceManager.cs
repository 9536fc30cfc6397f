/*
 * Wraps a ServiceNode, a registry holding one instance per service Type, and every method takes
 * the same lock on this object before touching it. Registrations raise ServiceRegisteredEvent with
 * the type's name. Registering a type again replaces the earlier instance.
 */
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.framework.common.services
{
    public class DefaultRootServiceManager : IRootServiceManager
    {
        private readonly ServiceNode _serviceNode;


        public event ServiceRegistered ServiceRegisteredEvent;

        private void OnServiceRegistered(string name)
        {
            if(ServiceRegisteredEvent != null)
            {
                ServiceRegisteredEvent.Invoke(name);
            }
        }

        public DefaultRootServiceManager()
        {
            _serviceNode = new ServiceNode();
        }

        public virtual void RegisterService(System.Type service, IApplicationService implementation)
        {
            lock (this)
            {
                // The event is raised after the node is updated and while the lock is held, so a
                // handler sees the new registration and any blocking in a handler stalls all other
                // callers.
                _serviceNode.RegisterService(service, implementation);
                OnServiceRegistered(service.ToString());
            }
        }

        /// <summary>
        /// Keys the entry by the type argument, not by the instance's runtime type. An object
        /// registered as an interface is therefore found only under that interface.
        /// </summary>
        public virtual void RegisterService<TService>(TService serviceInstance)
        {
            lock (this)
            {

                _serviceNode.RegisterService(typeof(TService), serviceInstance);
                OnServiceRegistered(typeof(TService).ToString());
            }
        }

        /// <summary>
        /// The implementation is passed on, but ServiceNode removes by type alone, so whatever
        /// instance is registered under the type goes. No event is raised.
        /// </summary>
        public virtual void UnregisterService(System.Type service, IApplicationService implementation)
        {
            lock (this)
            {
                _serviceNode.UnregisterService(service, implementation);
            }
        }

        public virtual void UnregisterService<TService>(TService serviceInstance)
        {
            lock (this)
            {
                _serviceNode.UnregisterService(typeof(TService), serviceInstance);
            }
        }


        public virtual bool HasService(System.Type service)
        {
            lock (this)
            {
                return _serviceNode.HasService(service);
            }
        }

        public virtual bool HasService<TService>()
        {
            lock (this)
            {
                return _serviceNode.HasService(typeof(TService));
            }
        }

        /// <summary>
        /// HasService takes the same lock again, which lock allows on one thread. The cast throws
        /// InvalidCastException if the stored object does not implement IApplicationService.
        /// </summary>
        public virtual IApplicationService GetService(System.Type service)
        {
            lock (this)
            {
                if (!HasService(service))
                {
                    throw new System.ArgumentException("Service " + service.FullName + " is not available");
                }
                return (IApplicationService)_serviceNode.GetService(service);
            }
        }

        public virtual TService GetService<TService>()
        {
            lock (this)
            {
                if (!HasService(typeof(TService)))
                {
                    throw new System.ArgumentException("Service " + typeof(TService).FullName + " is not available");
                }
                return (TService)_serviceNode.GetService(typeof(TService));
            }
        }


        /// <summary>
        /// Disposes dialog services first, then business services, then technical services, but
        /// leaves them registered, so GetService still returns the disposed instances.
        /// </summary>
        public void DisposeServices()
        {
            lock (this)
            {
                _serviceNode.DisposeServices();
            }
        }
    }
}

/*
 * Service registry bound to a dialog hierarchy. Registration, lookup and removal go to the
 * Generic* methods of AbstractServiceManager. This class adds typed and generic overloads, casts
 * the results, and raises its own ServiceRegisteredEvent after each successful registration.
 */
using System;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
    public class DefaultDialogServiceManager
        : AbstractServiceManager, IDialogServiceManager, IDialogServiceProvider
    {

        /// <summary>
        /// The new modifier hides the base class's event of the same name. Handlers attached
        /// through a base-class reference are not raised by OnServiceRegistered.
        /// </summary>
        public new event ServiceRegistered ServiceRegisteredEvent;
        /// <summary>
        /// Passes the service type's ToString text, which is the full type name, to subscribers.
        /// With no subscribers it does nothing.
        /// </summary>
        private void OnServiceRegistered(string name)
        {
            if (ServiceRegisteredEvent != null)
            {
                ServiceRegisteredEvent(name);
            }
        }

        #region constructors


        /// <summary>
        /// Passes only the hierarchy to the base class.
        /// </summary>
        public DefaultDialogServiceManager(IHierarchyManager hierarchyProvider)
            : base(hierarchyProvider) {}

        /// <summary>
        /// Also hands the base class a virtual root node and a parent root service manager.
        /// </summary>
        public DefaultDialogServiceManager(IHierarchyManager hierarchyProvider, Id virtualRootNode, 
            IRootServiceManager parentServiceManager)
            : base(hierarchyProvider, virtualRootNode, parentServiceManager) {}

        #endregion

        #region IDialogServiceManager Members

        public virtual void RegisterService(Id providerId, System.Type service, IApplicationService implementation)
        {
            // The event is raised after registration, so it does not fire when
            // GenericRegisterService throws.
            GenericRegisterService(providerId, service, implementation);
            OnServiceRegistered(service.ToString());
        }

        /// <summary>
        /// The generic overload keys the registration by TService rather than by the instance's
        /// runtime type.
        /// </summary>
        public virtual void RegisterService<TService>(Id providerId, TService serviceInstance)
        {
            GenericRegisterService(providerId, typeof(TService), serviceInstance);
            OnServiceRegistered(typeof(TService).ToString());
        }

        /// <summary>
        /// Unregistering raises no event.
        /// </summary>
        public virtual void UnregisterService(Id providerId, System.Type service, IApplicationService implementation)
        {
            GenericUnregisterService(providerId, service, implementation);
        }

        public virtual void UnregisterService<TService>(Id providerId, TService serviceInstance)
        {
            GenericUnregisterService(providerId, typeof(TService), serviceInstance);
        }

        #endregion

        #region IDialogServiceProvider Members

        public virtual bool HasServiceInHierarchy(Id id, System.Type service)
        {

            return GenericHasServiceInHierarchy(id, service);
        }

        public virtual bool HasServiceInHierarchy<TService>(Id id)
        {
            return GenericHasServiceInHierarchy(id, typeof(TService));
        }

        /// <summary>
        /// Casts the untyped base result. A registered object that is not an IApplicationService
        /// throws InvalidCastException here.
        /// </summary>
        public virtual IApplicationService FindServiceInHierarchy(Id id, System.Type service)
        {
            return (IApplicationService)GenericFindServiceInHierarchy(id, service);
        }

        /// <summary>
        /// Casts straight to TService, so a stored object of another type throws
        /// InvalidCastException.
        /// </summary>
        public virtual TService FindServiceInHierarchy<TService>(Id id)
        {
            return (TService)GenericFindServiceInHierarchy(id, typeof(TService));
        }

        public virtual bool HasServiceDirect(Id id, System.Type service)
        {
            return GenericHasServiceDirect(id, service);
        }

        public virtual bool HasServiceDirect<TService>(Id id)
        {
            return GenericHasServiceDirect(id, typeof(TService));
        }

        public virtual IApplicationService GetServiceDirect(Id id, System.Type service)
        {
            return (IApplicationService)GenericGetServiceDirect(id, service);
        }

        public virtual TService GetServiceDirect<TService>(Id id)
        {
            return (TService)GenericGetServiceDirect(id, typeof(TService));
        }

        public virtual bool IsKnownId(Id id)
        {
            return GenericIsKnownId(id);
        }

        #endregion


    }
}

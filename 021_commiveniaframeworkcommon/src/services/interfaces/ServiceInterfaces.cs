using System;

namespace com.mivenia.framework.common.services.interfaces
{
    /// <summary>
    /// Is raised with the name of the service type that is registered.
    /// </summary>
    public delegate void ServiceRegistered(string name);

    /// <summary>
    /// Marker of every service that an application registers.
    /// </summary>
    public interface IApplicationService
    {
    }

    /// <summary>
    /// Services of the dialogs; disposed first.
    /// </summary>
    public interface IDialogService : IApplicationService
    {
    }

    /// <summary>
    /// Services with business logic, GUI-agnostic; disposed after the dialog services.
    /// </summary>
    public interface IBusinessService : IApplicationService
    {
    }

    /// <summary>
    /// Global technical services; disposed last.
    /// </summary>
    public interface ITechnicalService : IApplicationService
    {
    }

    public interface IServiceCollection
    {
        void RegisterService<TService>(TService serviceInstance);
        TService RegisterNewService<TService>();
        void RegisterService(Type serviceType, object serviceInstance);
        bool HasService<TService>();
        bool HasService(Type serviceType);
        TService GetService<TService>();
        object GetService(Type serviceType);
        void UnregisterService<TService>();
        void UnregisterService(Type serviceType);
        void UnregisterService(Type serviceType, object serviceInstance);
        void DisposeServices();
    }

    public interface IRootServiceManager
    {
        event ServiceRegistered ServiceRegisteredEvent;
        void RegisterService(Type service, IApplicationService implementation);
        void RegisterService<TService>(TService serviceInstance);
        void UnregisterService(Type service, IApplicationService implementation);
        void UnregisterService<TService>(TService serviceInstance);
        bool HasService(Type service);
        bool HasService<TService>();
        IApplicationService GetService(Type service);
        TService GetService<TService>();
        void DisposeServices();
    }

    /// <summary>
    /// Texts of the labels and messages in the current language.
    /// </summary>
    public interface IResourceManager
    {
        event Action LanguageChangedEvent;
        string GetLabel(string key);
        string GetMessage(string key, params object[] args);
    }
}

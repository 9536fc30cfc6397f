using System;
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui.command;
using com.mivenia.framework.gui.dialog;

namespace com.mivenia.framework.gui.service.interfaces
{
    /// <summary>
    /// Is told about every root and child added to or removed from a hierarchy.
    /// </summary>
    public interface IHierarchyProviderListener
    {
        void RootAdded(Id rootId);
        void RootRemoved(Id rootId);
        void ChildAdded(Id parentId, Id childId);
        void ChildRemoved(Id parentId, Id childId);
    }

    /// <summary>
    /// Read access to a tree of ids (the dialog hierarchy); a root has no parent.
    /// </summary>
    public interface IHierarchyProvider
    {
        bool IsKnownNode(Id id);
        List<Id> GetChildren(Id parentId);
        Id GetParentForChild(Id id);
        List<Id> RootNodes { get; }
        void AddHierarchyProviderListener(IHierarchyProviderListener listener);
        void RemoveHierarchyProviderListener(IHierarchyProviderListener listener);
    }

    /// <summary>
    /// A hierarchy that can be changed.
    /// </summary>
    public interface IHierarchyManager : IHierarchyProvider
    {
        void AddRoot(Id rootId);
        void RemoveRoot(Id rootId);
        void AddChild(Id parentId, Id childId);
        void RemoveChild(Id parentId, Id childId);
    }

    /// <summary>
    /// The hierarchy as a service of the application.
    /// </summary>
    public interface IHierarchyProviderService : IHierarchyProvider, IApplicationService
    {
    }

    /// <summary>
    /// Registers services for a node of the hierarchy.
    /// </summary>
    public interface IDialogServiceManager
    {
        void RegisterService(Id providerId, Type service, IApplicationService implementation);
        void RegisterService<TService>(Id providerId, TService serviceInstance);
        void UnregisterService(Id providerId, Type service, IApplicationService implementation);
        void UnregisterService<TService>(Id providerId, TService serviceInstance);
    }

    /// <summary>
    /// Finds the services of a node, directly or along its parents.
    /// </summary>
    public interface IDialogServiceProvider
    {
        bool HasServiceInHierarchy(Id id, Type service);
        bool HasServiceInHierarchy<TService>(Id id);
        IApplicationService FindServiceInHierarchy(Id id, Type service);
        TService FindServiceInHierarchy<TService>(Id id);
        bool HasServiceDirect(Id id, Type service);
        bool HasServiceDirect<TService>(Id id);
        IApplicationService GetServiceDirect(Id id, Type service);
        TService GetServiceDirect<TService>(Id id);
        bool IsKnownId(Id id);
    }

    /// <summary>
    /// Registers commands for a node of the hierarchy.
    /// </summary>
    public interface IDialogCommandManager
    {
        void RegisterCommand(Id providerId, Command cmd);
        void UnregisterCommand(Id providerId, Command cmd);
    }

    /// <summary>
    /// Finds the commands of a node, directly or along its parents.
    /// </summary>
    public interface IDialogCommandProvider
    {
        bool HasCommandInHierarchy(Id providerId, string commandName);
        Command FindCommandInHierarchy(Id providerId, string commandName);
        bool HasCommandDirect(Id providerId, string commandName);
        Command GetCommandDirect(Id providerId, string commandName);
        bool IsKnownId(Id providerId);
        Command GetCommandOfCurrentDialog(string commandName);
    }

    public interface IInstanceIdGenerator
    {
        string GetNewUniqueInstanceId();
    }

    public delegate void CountErrorsChangedEvent(DialogBase dialogSource, int nErrors);

    public delegate void CountWarningsChangedEvent(DialogBase dialogSource, int nWarnings);

    public delegate void CountInfosChangedEvent(DialogBase dialogSource, int nInfos);

    /// <summary>
    /// Counts the errors, warnings and infos the dialogs report.
    /// </summary>
    public interface IApplicationStatusFacilityService
    {
        event CountErrorsChangedEvent CountErrorsChanged;
        event CountWarningsChangedEvent CountWarningsChanged;
        event CountInfosChangedEvent CountInfosChanged;
        int CountErrors { get; }
        int CountWarnings { get; }
        int CountInfos { get; }
        string ErrorToolTip { get; }
        string WarningToolTip { get; }
        string InfoToolTip { get; }
        void NoticeAdviceStatus(DialogBase dlgInput, Severity severity, int count);
        DialogBase NextErrorDialog(DialogBase dlg);
        DialogBase NextWarningDialog(DialogBase dlg);
        DialogBase NextInfoDialog(DialogBase dlg);
        Severity GetMaximalSeverity(DialogBase dlg);
    }
}

using System.Collections.Generic;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    /// <summary>
    /// Collects the rule violations of business objects of type T and counts them by severity.
    /// </summary>
    public interface IBusinessobjectStatusFacility<T>
    {
        int CountErrors { get; }
        int CountWarnings { get; }
        int CountInformations { get; }
        int Count { get; }
        void AddState(T obj, IRule<T> rule, object memberToCheck);
        bool RemoveState(T obj, Severity severity, string description);
        bool RemoveStates(T obj, Severity severity);
        bool RemoveStates(T obj);
        void RemoveAll();
        IEnumerable<IObjectStatus<T>> States { get; }
    }
}

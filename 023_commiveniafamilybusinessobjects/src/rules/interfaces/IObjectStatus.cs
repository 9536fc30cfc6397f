using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    /// <summary>
    /// One rule violation found on an object.
    /// </summary>
    public interface IObjectStatus<T>
    {
        Severity Severity { get; }
        string Description { get; }
        T Object { get; }
        IRule<T> Rule { get; }
        object MemberToCheck { get; }
        string Rulename { get; }
    }
}

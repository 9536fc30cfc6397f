using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    /// <summary>
    /// A plausibility rule on objects of type T; a failing check is written to the status facility.
    /// </summary>
    public interface IRule<T>
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        Severity Severity { get; set; }
        string ValidationDescr { get; }
        string ViolationDescr { get; }
        bool HasCounterObject { get; }
        T CounterObject(T thisObject);
        void Validate(IBusinessobjectStatusFacility<T> bosf, T objectToValidate);
        int? GetIntLimit();
    }
}

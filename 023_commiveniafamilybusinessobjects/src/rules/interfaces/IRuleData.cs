namespace com.mivenia.family.businessobjects.rules.interfaces
{
    /// <summary>
    /// The integer limit of a rule, for rules that check against one.
    /// </summary>
    public interface IRuleData
    {
        bool HasIntLimit { get; }
        void SetIntLimit(int i);
        int? GetIntLimit();
    }
}

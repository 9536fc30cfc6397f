namespace com.mivenia.family.businessobjects.assertions
{
    /// <summary>
    /// A formal check on an object that logs a violation as error or warning.
    /// </summary>
    public interface IAssertion<T> where T : class
    {
        string Name { get; }
        string Description { get; }
        void Assert(T objectToAssert);
    }
}
